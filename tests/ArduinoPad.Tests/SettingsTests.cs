/*
 * Drives SettingsForm inside a Sandbox and checks the main window and the files on disk once the
 * settings are applied. UseSettings shows the dialog, runs a test's changes on it and closes it,
 * and only then calls ApplySettingsForm with the folder name entered. Pick and Find reach controls
 * by their designer names, searching nested controls. Several tests restart the window to check
 * that a change was saved and reloaded.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArduinoPad.Tests {
	public class SettingsTests {
		/// <summary>
		/// Opens the settings dialog, lets change run on it, closes it and hands it to the main window as its menu item does.
		/// </summary>
		static void UseSettings(Sandbox box, System.Action<SettingsForm> change) {
			using (var form = new SettingsForm()) {
				form.Show();
				box.Pump();
				change(form);
				form.Close();
				box.Form.ApplySettingsForm(form.ProjectFolderName);
			}
		}

		static T Find<T>(Form form, string name) where T : Control {
			// Searches child controls recursively and takes the first match. An unknown name
			// throws an index error rather than returning null.
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Shows the page of the button, selects item in list and clicks the button.
		/// </summary>
		static void Pick(SettingsForm form, string list, string item, string button) {
			Button click = Find<Button>(form, button);
			// The button's grandparent is taken to be the TabPage holding it, and the TabPage's
			// parent the TabControl.
			TabPage page = (TabPage)click.Parent.Parent;
			((TabControl)page.Parent).SelectedTab = page;
			Find<ListBox>(form, list).SelectedItem = item;
			click.PerformClick();
		}

		[Fact]
		public void AHiddenFileStaysOutOfTheListAfterARestart() {
			using (var box = new Sandbox()) {
				MainForm form = box.Start();
				File.WriteAllText(MainForm.ProjectJSON.FolderInoFiles + "/helper.ino", "");
				// Reloads the list so helper.ino is listed before it is hidden.
				form.LoadFileList();

				UseSettings(box, settings => Pick(settings, "ListFilesProject", "helper.ino", "button3"));
				Assert.Equal(new[] { "main.ino" }, form.FilesList.Items.Cast<string>());

				box.Restart();
				Assert.Equal(new[] { "main.ino" }, box.Form.FilesList.Items.Cast<string>());
				// After the restart, the hidden file is offered in RemoveListFiles, and button1
				// there brings it back. OrderBy is used because the restored order is not
				// asserted.
				UseSettings(box, settings => {
					Assert.Equal(new[] { "main.ino" }, Find<ListBox>(settings, "ListFilesProject").Items.Cast<string>());
					Assert.Equal(new[] { "helper.ino" }, Find<ListBox>(settings, "RemoveListFiles").Items.Cast<string>());
					Pick(settings, "RemoveListFiles", "helper.ino", "button1");
				});
				Assert.Equal(new[] { "helper.ino", "main.ino" }, box.Form.FilesList.Items.Cast<string>().OrderBy(name => name));
			}
		}

		[Fact]
		public void RenamingTheFolderMovesTheProjectAndItReopens() {
			using (var box = new Sandbox()) {
				box.Start();
				string old = MainForm.ProjectJSON.Path;

				UseSettings(box, settings => Find<TextBox>(settings, "NameFolderProject").Text = "Blink");
				Assert.False(Directory.Exists(old));
				Assert.True(File.Exists(box.Folder + "/Projects/Blink/main/main.ino"));
				// The rename completes inside ApplySettingsForm: the old folder is gone, the
				// sketch is under Projects/Blink and RenameProject is cleared. Split takes both
				// separators because Path may use either.
				Assert.False(Command.RenameProject);

				MainForm form = box.Restart();
				Assert.Equal("Blink", MainForm.ProjectJSON.Path.Split('\\', '/').Last());
				Assert.Contains("void setup()", form.Editor.Text);
			}
		}

		[Fact]
		public void AnAddedLibraryColoursUntilItIsRemoved() {
			using (var box = new Sandbox()) {
				Directory.CreateDirectory("Lib");
				File.WriteAllText("Lib/always.txt", "Always.custom\nspin\tKEYWORD2\n");
				MainForm form = box.Start();
				form.Editor.Text = "spin();\n";

				UseSettings(box, settings => Pick(settings, "DefaulLibIsNotInclude", "Always.custom", "button4"));
				// No wait for delayed colouring is needed: the colour is already set when
				// ApplySettingsForm returns.
				Assert.Equal(Color.Orange, box.ColorOf("spin"));

				UseSettings(box, settings => Pick(settings, "DefaulLibInclude", "Always.custom", "button5"));
				Assert.Equal(form.Editor.ForeColor, box.ColorOf("spin"));
				Assert.DoesNotContain("Always.custom", MainForm.SettingsJSON.DefaultLib);
				// Removing the library restores the plain colour and drops it from DefaultLib, and
				// the RestartStyle flag stays "0".
				Assert.Equal("0", LibrariesAndParameters.ChangeSettingsCheck["RestartStyle"]);
			}
		}

		[Fact]
		public void DeletingTheOpenFileLeavesTheEditor() {
			using (var box = new Sandbox()) {
				MainForm form = box.Start();

				UseSettings(box, settings => Pick(settings, "ListFilesProject", "main.ino", "button2"));
				Assert.Empty(form.FilesList.Items);
				Assert.Equal("", form.Editor.Text);
				form.Save();
				Assert.Empty(Directory.GetFiles(MainForm.ProjectJSON.FolderInoFiles));
			}
		}

		[Fact]
		public void ProjectChangesAreWrittenAtOnce() {
			using (var box = new Sandbox()) {
				MainForm form = box.Start();
				form.Editor.Text = "struct Motor {};\nMotor m;\n";
				// Saving first puts Motor among the project's custom types, so button6 can remove
				// it from CustomTypeBox.
				form.Save();

				UseSettings(box, settings => {
					Find<TextBox>(settings, "NameProject").Text = "Blink";
					Find<TextBox>(settings, "VersionProject").Text = "2.0.0";
					Pick(settings, "CustomTypeBox", "Motor", "button6");
					Find<CheckBox>(settings, "CheckAutoSave").Checked = true;
				});
				// The file is read straight after the dialog, with no save or restart, so the new
				// name, version and empty type list are written at once. The auto-save timer runs
				// every 300000 ms, five minutes.
				string json = File.ReadAllText(MainForm.ProjectJSON.Path + "/temp/Project.json");
				Assert.Contains("\"Name\":\"Blink\"", json);
				Assert.Equal("ArduinoPad - Blink", form.Text);
				Assert.Contains("\"Version\":\"2.0.0\"", json);
				Assert.Contains("\"CustomType\":[]", json);
				Assert.Equal(form.Editor.ForeColor, box.ColorOf("Motor"));
				Assert.True(form.AutoSaveTimer.Enabled);
				Assert.Equal(300000, form.AutoSaveTimer.Interval);
				Assert.Contains("\"AutoSave\":true", File.ReadAllText(box.Folder + "/Settings/Settings.json"));
			}
		}
	}
}
