using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArduinoPad.Tests {
	/// <summary>
	/// A fresh program folder as the current folder, and the main window started in it as Program starts it.
	/// </summary>
	class Sandbox : IDisposable {
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "ArduinoPadTest" + Guid.NewGuid().ToString("N"));
		public MainForm Form;
		Exception error;

		public Sandbox() {
			Directory.CreateDirectory(Folder);
			Directory.SetCurrentDirectory(Folder);
			foreach (string file in new[] { "AutocompleteMenu.dll", "FastColoredTextBox.dll", "Nancy.dll" }) {
				File.WriteAllText(file, "");
			}
			Application.ThreadException += Record;
		}

		void Record(object sender, System.Threading.ThreadExceptionEventArgs e) {
			error = e.Exception;
		}

		/// <summary>
		/// Starts the program as a new process would: static state as at start, then the main window shown.
		/// </summary>
		public MainForm Start() {
			LibrariesAndParameters.ChangeSettingsCheck.Clear();
			KeyWord.CustomLib.Clear();
			MainForm.SettingsJSON = new Settings() { CheckUpdate = false };
			MainForm.ProjectJSON = new Project();
			Form = new MainForm();
			Form.Show();
			Pump();
			return Form;
		}

		/// <summary>
		/// Settings\Settings.json as the user left it before the start.
		/// </summary>
		public void WriteSettings(string json) {
			Directory.CreateDirectory("Settings");
			File.WriteAllText("Settings/Settings.json", json);
		}

		public MainForm Restart() {
			Form.Close();
			Form.Dispose();
			return Start();
		}

		public void Pump() {
			Application.DoEvents();
			Assert.Null(error);
		}

		/// <summary>
		/// Pumps messages until the editor's delayed "text changed" event has had time to run.
		/// </summary>
		public void WaitForColours() {
			DateTime end = DateTime.Now.AddMilliseconds(Form.Editor.DelayedTextChangedInterval + 300);
			while (DateTime.Now < end) {
				Pump();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>
		/// The colour the editor shows the first whole-word occurrence of word in.
		/// </summary>
		public Color ColorOf(string word) {
			int index = Regex.Match(Form.Editor.Text, @"\b" + Regex.Escape(word) + @"\b").Index;
			Form.Editor.Select(index, 1);
			return Form.Editor.SelectionColor;
		}

		public void Dispose() {
			Application.ThreadException -= Record;
			if (Form != null && !Form.IsDisposed) {
				MainForm.SettingsJSON.Command.Add("ExitNoSave");
				Form.Close();
				Form.Dispose();
			}
			Directory.SetCurrentDirectory(Path.GetTempPath());
			Directory.Delete(Folder, true);
			Assert.Null(error);
		}
	}
}
