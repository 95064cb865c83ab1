using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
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

			if (SettingsJSON.LastProject == null || !OpenProject(SettingsJSON.LastProject)) {
				NewProject();
			}

			ApplySettings();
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
		}

		internal void OpenInEditor(string file) {
			OpenFile = file;
			Editor.Text = File.ReadAllText(file, Encoding.UTF8);
			Changed = false;
			FilesList.SelectedIndex = ProjectJSON.LoadFiles.IndexOf(file);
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

			Editor.Font = new System.Drawing.Font(Editor.Font.FontFamily, SettingsJSON.FontSizeRedactor);
			FilesList.Font = new System.Drawing.Font(FilesList.Font.FontFamily, SettingsJSON.FontSizeFiles);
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
							Main.Invoke(new Action(Main.Close));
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
