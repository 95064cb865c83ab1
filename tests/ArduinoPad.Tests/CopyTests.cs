/*
 * Drives the release and backup copy dialog inside a Sandbox and checks the folder trees it
 * writes. Copy shows the dialog and pumps messages until its OK button is enabled, which marks the
 * copy as done. Tree turns a copy folder into a sorted list of relative paths with forward
 * slashes, so it can be compared with a literal array.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace ArduinoPad.Tests {
	public class CopyTests {
		/// <summary>
		/// Shows CreateReleaseProjectForm for the job as the main window's Project menu does and waits until its OK button is enabled.
		/// </summary>
		static CreateReleaseProjectForm Copy(Sandbox box, string work, bool libCopy, string message) {
			var form = new CreateReleaseProjectForm() { work = work, LibCopy = libCopy, message = message };
			form.Show();
			// Polls for up to 20 seconds with 10 ms sleeps. Each Pump also fails the test if the
			// program recorded a thread exception. If the button is still disabled at the
			// deadline, the assert below fails.
			Control ok = form.Controls["button1"];
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!ok.Enabled && DateTime.Now < end) {
				box.Pump();
				System.Threading.Thread.Sleep(10);
			}
			Assert.True(ok.Enabled);
			return form;
		}

		static string[] Tree(string folder) {
			return Directory.GetFileSystemEntries(folder, "*", SearchOption.AllDirectories)
				.Select(path => path.Substring(folder.Length + 1).Replace('\\', '/')).OrderBy(path => path).ToArray();
		}

		[Fact]
		public void AReleaseCopiesTheProjectWithoutEarlierCopies() {
			using (var box = new Sandbox()) {
				Directory.CreateDirectory("libs/Servo");
				File.WriteAllText("libs/Servo/keywords.txt", "");
				box.WriteSettings("{\"LibPaths\":[\"" + box.Folder + "/nolibs\",\"" + box.Folder + "/libs\"],\"CheckUpdate\":false}");
				MainForm main = box.Start();
				string project = MainForm.ProjectJSON.Path.Replace('\\', '/');
				Directory.CreateDirectory(project + "/main/data");
				File.WriteAllText(project + "/main/data/config.txt", "");
				Directory.CreateDirectory(project + "/Release/0.9.0.1");
				Directory.CreateDirectory(project + "/Backup/0.9.0.1");

				using (var form = Copy(box, "Release", false, "")) {
					Assert.Equal(new[] { "main", "main/data", "main/data/config.txt", "main/main.ino", "temp", "temp/Project.json" }, Tree(project + "/Release/1.0.0.0"));
					// The label reads 6\6, the same count as the six entries listed above.
					Assert.Equal("6\\6", form.Controls["label1"].Text);
					Assert.InRange(form.Controls["panel1"].Width, 288, 289);
				}

				// After a save, the next release goes to 1.0.0.1. With LibCopy, Servo is found
				// through the second LibPaths entry and copied under libraries, and the label
				// reads 2\2 for its two entries.
				main.Save();
				using (var form = Copy(box, "Release", true, "")) {
					Assert.Equal(new[] { "Servo", "Servo/keywords.txt" }, Tree(project + "/Release/1.0.0.1/libraries"));
					Assert.Equal("2\\2", form.Controls["label1"].Text);
				}
			}
		}

		[Fact]
		public void ABackupCopiesTheSketchAndTempWithTheNote() {
			using (var box = new Sandbox()) {
				box.Start();
				string project = MainForm.ProjectJSON.Path.Replace('\\', '/');
				Directory.CreateDirectory(project + "/main/data");

				using (Copy(box, "Backup", false, "before servo")) {
					string backup = project + "/Backup/1.0.0.0";
					// The empty main/data folder is not in the backup, while temp gains
					// Message.bin, the note serialized with BinaryFormatter.
					Assert.Equal(new[] { "main", "main/main.ino", "temp", "temp/Message.bin", "temp/Project.json" }, Tree(backup));
					using (Stream stream = File.OpenRead(backup + "/temp/Message.bin")) {
						Assert.Equal("before servo", ((Message)new BinaryFormatter().Deserialize(stream)).InfoMessage);
					}
				}
			}
		}
	}
}
