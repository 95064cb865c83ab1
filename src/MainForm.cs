using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Nancy.Json;

namespace ArduinoPad {
	public partial class MainForm : Form {
		/// <summary>
		/// False: Program catches the errors and writes them to Errors\.
		/// </summary>
		public const bool DEBUG = false;
		public static Settings SettingsJSON = new Settings();
		public static Project ProjectJSON = new Project();

		static MainForm Main;
		static string SettingsFile { get { return Directory.GetCurrentDirectory() + "\\Settings\\Settings.json"; } }
		static readonly JavaScriptSerializer Json = new JavaScriptSerializer() { RetainCasing = true };

		/// <summary>
		/// Full path of the file open in the editor, "" when none.
		/// </summary>
		string OpenFile = "";
		bool Changed;

		/// <summary>
		/// The headers the open file includes, as the keywords were last built.
		/// </summary>
		List<string> Includes = new List<string>();

		static readonly Dictionary<string, Color> StyleColors = new Dictionary<string, Color>() {
			{ "orange", Color.Orange },
			{ "dark_orange", Color.DarkOrange },
			{ "Light_blue", Color.DodgerBlue },
			{ "DarkOliveGreen", Color.DarkOliveGreen }
		};

		public MainForm() {
			InitializeComponent();
			Main = this;
		}

		private void MainForm_Load(object sender, EventArgs e) {
			LibrariesAndParameters.CreateFodlerFiles();

			if (File.Exists(SettingsFile)) {
				SettingsJSON = Json.Deserialize<Settings>(File.ReadAllText(SettingsFile, Encoding.UTF8));
			}

			LibrariesAndParameters.LoadLibCustom();
			LibrariesAndParameters.Load();
			LibrariesAndParameters.FindAllLib();

			ApplySettings();
			if (SettingsJSON.LastProject == null || !OpenProject(SettingsJSON.LastProject)) {
				NewProject();
			}

			new Thread(() => CheckCorrectFiles(false, SettingsJSON.CheckUpdate)) { IsBackground = true }.Start();
		}

		/// <summary>
		/// Creates Projects\Name with main\main.ino and temp\Project.json, and opens it.
		/// </summary>
		internal void NewProject() {
			Project project = new Project();
			project.Path = Directory.GetCurrentDirectory() + "\\Projects\\" + project.Name;
			project.FolderInoFiles = project.Path + project.ShortFolderInoFiles;
			Directory.CreateDirectory(project.FolderInoFiles);
			File.WriteAllText(project.FolderInoFiles + "\\main.ino", "void setup() {\n\n}\n\nvoid loop() {\n\n}\n");
			ProjectJSON = project;
			SaveProject();
			OpenProject(project.Path);
		}

		/// <summary>
		/// Opens the project in folder path; false when it holds no temp\Project.json.
		/// </summary>
		internal bool OpenProject(string path) {
			if (!File.Exists(path + "\\temp\\Project.json")) {
				return false;
			}

			ProjectJSON = Json.Deserialize<Project>(File.ReadAllText(path + "\\temp\\Project.json", Encoding.UTF8));
			ProjectJSON.Path = path;
			ProjectJSON.FolderInoFiles = path + ProjectJSON.ShortFolderInoFiles;
			SettingsJSON.LastProject = path;
			CustomType.CustomTypeList = ProjectJSON.CustomType;
			Text = "ArduinoPad - " + ProjectJSON.Name;

			CloseFile();
			LoadFileList();
			if (ProjectJSON.LoadFiles.Count > 0) {
				OpenInEditor(ProjectJSON.LoadFiles[0]);
			}

			return true;
		}

		/// <summary>
		/// Lists the sketch files whose extension is in FilterFiles and that are not hidden.
		/// </summary>
		internal void LoadFileList() {
			ProjectJSON.LoadFiles.Clear();
			FilesList.Items.Clear();

			foreach (string file in Directory.GetFiles(ProjectJSON.FolderInoFiles)) {
				if (SettingsJSON.FilterFiles.Contains(file.Split('.').Last()) && !ProjectJSON.ListHide.Contains(file)) {
					ProjectJSON.LoadFiles.Add(file);
					FilesList.Items.Add(file.Split('\\', '/').Last());
				}
			}

			FilesList.SelectedIndex = ProjectJSON.LoadFiles.IndexOf(OpenFile);
		}

		internal void OpenInEditor(string file) {
			OpenFile = file;
			Editor.Text = File.ReadAllText(file, Encoding.UTF8);
			Changed = false;
			FilesList.SelectedIndex = ProjectJSON.LoadFiles.IndexOf(file);
			LoadKeyWords();
		}

		/// <summary>
		/// Builds the keywords of the default libraries, of the headers the open file includes and of the project's types, then colours the text.
		/// </summary>
		internal void LoadKeyWords() {
			LibrariesAndParameters.Style.Clear();
			LibrariesAndParameters.IncludeLib.Clear();
			List<string> words = LibrariesAndParameters.LoadArduinoKeyWords();

			Includes = FindIncludes();
			foreach (string header in Includes) {
				if (SettingsJSON.DefaultLib.Contains(header) || LibrariesAndParameters.AllLibFind.ContainsKey(header)) {
					words.AddRange(LibrariesAndParameters.LoadSyntactic(header) ?? new List<string>());
				}
			}

			foreach (string type in CustomType.CustomTypeList) {
				LibrariesAndParameters.SortOnColor(type, "DarkOliveGreen");
				words.Add(type);
			}

			autocompleteMenu1.SetAutocompleteItems(words);
			ColorText();
		}

		List<string> FindIncludes() {
			return Regex.Matches(Editor.Text, "#include\\s*[<\"]([^>\"]+)[>\"]").Cast<Match>().Select(match => match.Groups[1].Value).Distinct().ToList();
		}

		void ColorText() {
			Editor.ClearStyle();

			foreach (var style in LibrariesAndParameters.Style) {
				List<string> words = style.Value.Where(word => !string.IsNullOrEmpty(word)).Distinct().ToList();
				if (words.Count > 0 && StyleColors.ContainsKey(style.Key)) {
					Editor.SetStyle(StyleColors[style.Key], string.Join("|", words.Select(Regex.Escape)));
				}
			}
		}

		/// <summary>
		/// Adds the types that the open file declares with class, struct or enum to the project's types.
		/// </summary>
		void AddCustomTypes() {
			int count = CustomType.CustomTypeList.Count;

			foreach (Match match in Regex.Matches(Editor.Text, @"\b(?:class|struct|enum(?:\s+class)?)\s+([A-Za-z_]\w*)")) {
				if (!CustomType.CustomTypeList.Contains(match.Groups[1].Value)) {
					CustomType.CustomTypeList.Add(match.Groups[1].Value);
				}
			}

			if (CustomType.CustomTypeList.Count != count) {
				LoadKeyWords();
			}
		}

		void CloseFile() {
			OpenFile = "";
			Editor.Text = "";
			Changed = false;
		}

		/// <summary>
		/// Writes the open file, counts the change and writes temp\Project.json.
		/// </summary>
		internal void Save() {
			if (OpenFile != "") {
				File.WriteAllText(OpenFile, Editor.Text);
			}

			Changed = false;
			AddCustomTypes();
			ProjectJSON.CountChanges++;
			ProjectJSON.TimeChanges.Add(DateTime.Now.ToString());
			SaveProject();
		}

		/// <summary>
		/// Saves the open file when it was edited, else only the project.
		/// </summary>
		void SaveAll() {
			if (Changed) {
				Save();
			} else {
				SaveProject();
			}
		}

		void SaveProject() {
			Directory.CreateDirectory(ProjectJSON.Path + "\\temp");
			File.WriteAllText(ProjectJSON.Path + "\\temp\\Project.json", Json.Serialize(ProjectJSON));
		}

		void SaveSettings() {
			Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Settings");
			File.WriteAllText(SettingsFile, Json.Serialize(SettingsJSON));
		}

		void ApplySettings() {
			if (SettingsJSON.FullScreen) {
				FormBorderStyle = FormBorderStyle.None;
				WindowState = FormWindowState.Maximized;
			} else {
				FormBorderStyle = FormBorderStyle.Sizable;
				WindowState = FormWindowState.Normal;
			}

			Editor.Font = new Font(Editor.Font.FontFamily, SettingsJSON.FontSizeRedactor);
			FilesList.Font = new Font(FilesList.Font.FontFamily, SettingsJSON.FontSizeFiles);
			AutoSaveTimer.Interval = SettingsJSON.TimeDeltaAutoSave * 1000;
			AutoSaveTimer.Enabled = SettingsJSON.AutoSave;
			SetColorInterval();
			// A new font clears the colours.
			ColorText();
		}

		/// <summary>
		/// The delay of the colouring after the last edit: the setting, or with ColorSyntacticAutoChangeInterval one that follows the length of the text.
		/// </summary>
		void SetColorInterval() {
			Editor.DelayedTextChangedInterval = SettingsJSON.ColorSyntacticAutoChangeInterval ? Math.Max(1, Math.Min(2000, Editor.TextLength / 10)) : SettingsJSON.ColorSyntacticInterval;
		}

		/// <summary>
		/// Applies what the settings dialog changed and writes the settings.
		/// </summary>
		internal void ApplySettingsForm(string projectFolderName) {
			if (SettingsJSON.Command.Contains("ExitNoSave")) {
				// The reset has started the program anew; under Mono this one's message loop still waits after the dialog.
				Environment.Exit(0);
				return;
			}

			Dictionary<string, string> flags = LibrariesAndParameters.ChangeSettingsCheck;

			if (Command.RenameProject) {
				Command.RenameProject = false;
				RenameProject(projectFolderName);
			}

			if (flags["RestartFiles"] == "1") {
				LoadFileList();
				if (OpenFile != "" && !File.Exists(OpenFile)) {
					CloseFile();
				}
			}

			if (flags["RestartStyle"] == "1" || flags["SaveCustomStyle"] == "1") {
				LoadKeyWords();
			}

			if (flags["WriteInfoProject"] == "1" || flags["SaveCustomStyle"] == "1") {
				Text = "ArduinoPad - " + ProjectJSON.Name;
				SaveProject();
			}

			foreach (string flag in flags.Keys.ToList()) {
				flags[flag] = "0";
			}

			ApplySettings();
			SaveSettings();
		}

		/// <summary>
		/// Moves the project's folder to the sibling folder name.
		/// </summary>
		void RenameProject(string name) {
			string old = ProjectJSON.Path;
			string path = old.Substring(0, old.LastIndexOfAny(new[] { '\\', '/' }) + 1) + name;
			if (name == "" || path == old) {
				return;
			}

			Directory.Move(old, path);
			ProjectJSON.Path = path;
			ProjectJSON.FolderInoFiles = path + ProjectJSON.ShortFolderInoFiles;
			ProjectJSON.ListHide = ProjectJSON.ListHide.Select(file => file.StartsWith(old) ? path + file.Substring(old.Length) : file).ToList();
			SettingsJSON.LastProject = path;
			if (OpenFile != "") {
				OpenFile = path + OpenFile.Substring(old.Length);
			}

			SaveProject();
			LoadFileList();
		}

		public static void WriteToBinaryFile<T>(string filePath, T objectToWrite, bool append = false) {
			using (Stream stream = File.Open(filePath, append ? FileMode.Append : FileMode.Create)) {
				new BinaryFormatter().Serialize(stream, objectToWrite);
			}
		}

		/// <summary>
		/// Starts the updater when one of the program's files is missing; when checkUpdate, asks the update server for a newer version.
		/// </summary>
		public static void CheckCorrectFiles(bool showMessage, bool checkUpdate) {
			if (Program.CheckFiles()) {
				ShowMessage("Файлы были повреждены, необходимо установить заново!", "Ошибка 0x02", MessageBoxButtons.OK);
				Process.Start("Update.exe", "ArduinoPad.exe");
			}

			if (checkUpdate) {
				try {
					string version = new WebClient().DownloadString(SettingsJSON.UpdateServer + "version.txt").Trim();

					if (new Version(version) > Assembly.GetExecutingAssembly().GetName().Version) {
						if (ShowMessage("Доступна новая версия " + version + ". Обновить?", "Обновление", MessageBoxButtons.YesNo) == DialogResult.Yes) {
							Process.Start("Update.exe", "ArduinoPad.exe");
							Main.Invoke(new Action(() => {
								// Closes every window, saving as the main window's closing does; under Mono a dialog open over it leaves the message loop waiting, so the process ends here.
								Application.Exit();
								Environment.Exit(0);
							}));
						}
					} else if (showMessage) {
						ShowMessage("Установлена последняя версия.", "Обновление", MessageBoxButtons.OK);
					}
				} catch (Exception) {
					if (showMessage) {
						ShowMessage("Не удалось проверить наличие обновления.", "Обновление", MessageBoxButtons.OK);
					}
				}
			}

			SettingsForm.CheckUpdate = false;
		}

		static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons) {
			return (DialogResult)Main.Invoke(new Func<DialogResult>(() => MessageBox.Show(Main, text, caption, buttons)));
		}

		private void Editor_TextChanged(object sender, EventArgs e) {
			Changed = true;
			SetColorInterval();
		}

		private void Editor_TextChangedDelayed(object sender, EventArgs e) {
			if (FindIncludes().SequenceEqual(Includes)) {
				ColorText();
			} else {
				LoadKeyWords();
			}
		}

		private void FilesList_Click(object sender, EventArgs e) {
			if (FilesList.SelectedIndex >= 0 && ProjectJSON.LoadFiles[FilesList.SelectedIndex] != OpenFile) {
				SaveAll();
				OpenInEditor(ProjectJSON.LoadFiles[FilesList.SelectedIndex]);
			}
		}

		private void NewProjectMenu_Click(object sender, EventArgs e) {
			SaveAll();
			NewProject();
		}

		private void OpenProjectMenu_Click(object sender, EventArgs e) {
			if (folderBrowserDialog1.ShowDialog(this) != DialogResult.OK) {
				return;
			}

			if (!File.Exists(folderBrowserDialog1.SelectedPath + "\\temp\\Project.json")) {
				MessageBox.Show("В этой папке нет проекта (temp\\Project.json).", "Открыть проект");
				return;
			}

			SaveAll();
			OpenProject(folderBrowserDialog1.SelectedPath);
		}

		/// <summary>
		/// Saves, then makes a release ("Release") or backup ("Backup") copy of the project in CreateReleaseProjectForm.
		/// </summary>
		void CreateCopy(string work, bool libCopy, string message) {
			SaveAll();
			using (CreateReleaseProjectForm form = new CreateReleaseProjectForm()) {
				form.work = work;
				form.LibCopy = libCopy;
				form.message = message;
				form.ShowDialog(this);
			}
		}

		private void ReleaseMenu_Click(object sender, EventArgs e) {
			CreateCopy("Release", false, "");
		}

		private void ReleaseLibrariesMenu_Click(object sender, EventArgs e) {
			CreateCopy("Release", true, "");
		}

		private void BackupMenu_Click(object sender, EventArgs e) {
			CreateCopy("Backup", false, Interaction.InputBox("Заметка к резервной копии:", "Резервная копия", ""));
		}

		private void SettingsMenu_Click(object sender, EventArgs e) {
			using (SettingsForm form = new SettingsForm()) {
				form.ShowDialog(this);
				ApplySettingsForm(form.ProjectFolderName);
			}
		}

		private void AutoSaveTimer_Tick(object sender, EventArgs e) {
			SaveAll();
		}

		private void SaveMenu_Click(object sender, EventArgs e) {
			Save();
		}

		private void ExitMenu_Click(object sender, EventArgs e) {
			Close();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			if (SettingsJSON.Command.Contains("ExitNoSave")) {
				return;
			}

			SaveAll();
			SaveSettings();
		}
	}
}
