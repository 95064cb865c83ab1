/*
 * Checks the editor's syntax colours for sketches that use standard, installed and custom
 * libraries and declared types. Each test prepares library files, starts the window, sets the text
 * and waits out the delayed text-changed event before ColorOf reads a word's colour. KEYWORD1
 * words show DarkOrange, KEYWORD2 Orange, LITERAL1 DodgerBlue and project types DarkOliveGreen.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace ArduinoPad.Tests {
	public class SyntaxTests {
		[Fact]
		public void AnIncludedLibraryIsColouredByItsKeywords() {
			using (var box = new Sandbox()) {
				Directory.CreateDirectory("libs/Servo/src");
				File.WriteAllText("libs/Servo/src/Servo.h", "");
				File.WriteAllText("libs/Servo/keywords.txt", "# Servo\nServo\tKEYWORD1\nattach\tKEYWORD2\nSERVO_MAX\tLITERAL1\n");
				// A keywords.txt saved on Windows, and a library folder that does not exist before the one that holds the headers.
				Directory.CreateDirectory("libs/Stepper");
				File.WriteAllText("libs/Stepper/Stepper.h", "");
				File.WriteAllText("libs/Stepper/keywords.txt", "Stepper\tKEYWORD1\r\nstep\tKEYWORD2\r\n");
				box.WriteSettings("{\"LibPaths\":[\"" + box.Folder + "/nolibs\",\"" + box.Folder + "/libs\"],\"CheckUpdate\":false}");

				MainForm form = box.Start();
				form.Editor.Text = "#include <Servo.h>\n#include <Stepper.h>\nServo s;\nvoid setup() { s.attach(SERVO_MAX); step(); }\n";
				box.WaitForColours();

				// Searching "Servo s" lands on the declaration; plain Servo would first match
				// inside Servo.h on the include line. step is Orange, so the CRLF endings still
				// give Stepper's keywords.
				Assert.Equal(Color.DarkOrange, box.ColorOf("Servo s"));
				Assert.Equal(Color.Orange, box.ColorOf("attach"));
				Assert.Equal(Color.DodgerBlue, box.ColorOf("SERVO_MAX"));
				Assert.Equal(Color.Orange, box.ColorOf("step"));
			}
		}

		[Fact]
		public void TheDefaultLibrariesColourANewSketch() {
			using (var box = new Sandbox()) {
				MainForm form = box.Start();
				form.Editor.Text = "void setup() { int x; pinMode(LED_BUILTIN, OUTPUT); digitalWrite(13, HIGH); }\nvoid loop() {}\nmotor();\n";
				box.WaitForColours();

				// No settings file is written, so only the defaults colour setup, pinMode and
				// HIGH; motor belongs to no library.
				Assert.Equal(Color.DarkOrange, box.ColorOf("setup"));
				Assert.Equal(Color.DarkOrange, box.ColorOf("int"));
				Assert.Equal(Color.Orange, box.ColorOf("pinMode"));
				Assert.Equal(Color.DodgerBlue, box.ColorOf("HIGH"));
				Assert.Equal(form.Editor.ForeColor, box.ColorOf("motor"));
			}
		}

		[Fact]
		public void ACustomLibraryFromLibIsColouredWhenPickedOrIncluded() {
			using (var box = new Sandbox()) {
				Directory.CreateDirectory("Lib");
				File.WriteAllText("Lib/always.txt", "Always.custom\nspin\tKEYWORD2\n");
				File.WriteAllText("Lib/motors.txt", "Motors.h\nturn\tLITERAL1\n");
				box.WriteSettings("{\"DefaultLib\":[\"Arduino\",\"SoftwareSerial\",\"StyleC/CPP\",\"Always.custom\",\"Motors.h\"],\"CheckUpdate\":false}");

				MainForm form = box.Start();
				form.Editor.Text = "spin(); turn();\n";
				box.WaitForColours();
				Assert.Equal(Color.Orange, box.ColorOf("spin"));
				// Both libraries are in DefaultLib, yet only Always.custom colours without an
				// include. turn from Motors.h stays plain until the sketch includes Motors.h in
				// quotes.
				Assert.Equal(form.Editor.ForeColor, box.ColorOf("turn"));

				form.Editor.Text = "#include \"Motors.h\"\nspin(); turn();\n";
				box.WaitForColours();
				Assert.Equal(Color.DodgerBlue, box.ColorOf("turn"));
			}
		}

		[Fact]
		public void AHeaderWithoutKeywordsColoursOnlyItsName() {
			using (var box = new Sandbox()) {
				Directory.CreateDirectory("libs/Plain");
				File.WriteAllText("libs/Plain/Plain.h", "");
				box.WriteSettings("{\"LibPaths\":[\"" + box.Folder + "/libs\"],\"CheckUpdate\":false}");

				MainForm form = box.Start();
				form.Editor.Text = "#include <Plain.h>\nplain();\n";
				box.WaitForColours();

				// Plain has a header but no keywords.txt, so only the header name in the include
				// is coloured.
				Assert.Equal(Color.Orange, box.ColorOf("Plain.h"));
				Assert.Equal(form.Editor.ForeColor, box.ColorOf("plain"));
			}
		}

		[Fact]
		public void ADeclaredTypeBecomesAColouredProjectType() {
			using (var box = new Sandbox()) {
				MainForm form = box.Start();
				form.Editor.Text = "struct Motor {};\nenum class Mode { A };\nMotor m;\n";
				form.Save();

				// Save collects the struct and the enum class in declaration order.
				// ProjectJSON.CustomType is the very list held by CustomType.CustomTypeList, and
				// the colour returns after a restart.
				Assert.Equal(new[] { "Motor", "Mode" }, MainForm.ProjectJSON.CustomType);
				Assert.Same(MainForm.ProjectJSON.CustomType, CustomType.CustomTypeList);
				Assert.Equal(Color.DarkOliveGreen, box.ColorOf("Motor"));
				box.Restart();
				Assert.Equal(Color.DarkOliveGreen, box.ColorOf("Motor"));
			}
		}
	}
}
