/*
 * Exercises the main window through a Sandbox: creating and reopening a project, saving, keeping
 * settings, closing without saving, logging errors and pruning default libraries at load. Tests
 * act on the window or on MainForm's static ProjectJSON and SettingsJSON, then often Restart to
 * check that what was written is read back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ArduinoPad.Tests {
	public class MainFormTests {
		[Fact]
		public void NewProjectIsCreatedAndReopened() {
			using (var box = new Sandbox()) {
				MainForm form = box.Start();
				string name = MainForm.ProjectJSON.Name;
				Assert.True(File.Exists(box.Folder + "/Projects/" + name + "/main/main.ino"));
				Assert.Equal(new[] { "main.ino" }, form.FilesList.Items.Cast<string>());
				Assert.Contains("void setup()", form.Editor.Text);

				// Restart reopens the same project rather than creating another, so Projects still
				// holds a single folder.
				form = box.Restart();
				Assert.Equal(name, MainForm.ProjectJSON.Name);
				Assert.Equal("1.0.0", MainForm.ProjectJSON.Version);
				Assert.Single(Directory.GetDirectories(box.Folder + "/Projects"));

				// A folder without temp\Project.json is no project: the open one stays.
				Directory.CreateDirectory(box.Folder + "/Other");
				Assert.False(form.OpenProject(box.Folder + "/Other"));
				Assert.Equal(name, MainForm.ProjectJSON.Name);
			}
		}

		[Fact]
		public void SaveWritesTheFileAndCountsTheChange() {
			using (var box = new Sandbox()) {
				MainForm form = box.Start();
				form.Editor.Text = "void loop() {}\n";
				// Save writes the editor text to the first loaded file. After a restart, the
				// project shows one change with one time entry.
				form.Save();

				Assert.Equal("void loop() {}\n", File.ReadAllText(MainForm.ProjectJSON.LoadFiles[0]));
				box.Restart();
				Assert.Equal(1, MainForm.ProjectJSON.CountChanges);
				Assert.Single(MainForm.ProjectJSON.TimeChanges);
				Assert.Equal("void loop() {}\n", box.Form.Editor.Text);
			}
		}

		[Fact]
		public void SettingsSurviveARestart() {
			using (var box = new Sandbox()) {
				box.Start();
				MainForm.SettingsJSON.FontSizeRedactor = 16f;
				MainForm.SettingsJSON.FilterFiles.Add("h");

				// Only in-memory settings were changed. Closing the window during Restart writes
				// Settings.json, and the next start applies the font size to the editor.
				MainForm form = box.Restart();
				Assert.True(File.Exists(box.Folder + "/Settings/Settings.json"));
				Assert.Equal(16f, MainForm.SettingsJSON.FontSizeRedactor);
				Assert.Equal(16f, form.Editor.Font.Size);
				Assert.Contains("h", MainForm.SettingsJSON.FilterFiles);
			}
		}

		[Fact]
		public void ExitNoSaveWritesNothing() {
			using (var box = new Sandbox()) {
				MainForm form = box.Start();
				string file = MainForm.ProjectJSON.LoadFiles[0];
				string text = File.ReadAllText(file);
				form.Editor.Text = "changed";
				// With ExitNoSave queued, closing creates no Settings.json and leaves the sketch
				// unchanged.
				MainForm.SettingsJSON.Command.Add("ExitNoSave");
				form.Close();

				Assert.False(File.Exists(box.Folder + "/Settings/Settings.json"));
				Assert.Equal(text, File.ReadAllText(file));
			}
		}

		[Fact]
		public void AnErrorIsLoggedWhateverTheDateFormat() {
			using (var box = new Sandbox()) {
				CultureInfo culture = Thread.CurrentThread.CurrentCulture;
				// The culture is forced to en-US for the call and restored in finally, so later
				// tests run under the original one.
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				// Closes the error's message box once it is shown.
				var timer = new System.Windows.Forms.Timer() { Interval = 100 };
				timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(form => form.Text == "ошибка").ToList().ForEach(form => form.Close());
				timer.Start();
				try {
					// The handler is private and static, so it is reached by reflection with a
					// null sender. Single fails unless exactly one file appears in Errors.
					typeof(Program).GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static)
						.Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new Exception("broken")) });
				} finally {
					timer.Dispose();
					Thread.CurrentThread.CurrentCulture = culture;
				}

				Assert.Contains("broken", File.ReadAllText(Directory.GetFiles(box.Folder + "/Errors").Single()));
			}
		}

		[Fact]
		public void LoadDropsADefaultLibThatNoLibraryHolds() {
			using (var box = new Sandbox()) {
				Directory.CreateDirectory("Lib");
				// The Lib file's first line names the library Mine.custom. Nothing matches no
				// library and is dropped, and the order of the rest is kept.
				File.WriteAllText("Lib/Mine.txt", "Mine.custom\nfoo\tKEYWORD2\n");
				box.WriteSettings("{\"DefaultLib\":[\"Arduino\",\"Nothing\",\"Mine.custom\"],\"CheckUpdate\":false}");

				box.Start();
				Assert.Equal(new[] { "Arduino", "Mine.custom" }, MainForm.SettingsJSON.DefaultLib);
			}
		}
	}
}
