/*
 * A settings dialog that edits the shared MainForm.SettingsJSON and MainForm.ProjectJSON objects
 * directly as each control changes, with no separate apply step. SettingsForm_Load fills every
 * control from those objects while check_load is raised, so the text-box handlers skip writing
 * values back. Actions that need follow-up work elsewhere record a "1" under a key in
 * LibrariesAndParameters.ChangeSettingsCheck, such as RestartFiles, RestartStyle, WriteInfoProject
 * and SaveCustomStyle. The tree view on the left picks which tab page is shown. An update check
 * runs on a background thread, and a 16 ms timer disables its button while the static CheckUpdate
 * flag is set.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

#endregion

// ReSharper disable ArrangeAccessorOwnerBody
// ReSharper disable UseStringInterpolation
// ReSharper disable UseObjectOrCollectionInitializer

namespace ArduinoPad
{
    /// <summary>
    ///     Main settings dialog.
    /// </summary>
    public class SettingsForm : Form
    {
        /// <summary>
        /// Static flag for an update check in progress: button7_Click sets it before starting the
        /// worker thread, and timer1_Tick disables button7 while it is true. This form only ever
        /// sets it to true.
        /// </summary>
        public static bool CheckUpdate;
        /// <summary>
        /// Raised only for the duration of SettingsForm_Load. Only the name, version and
        /// folder-name TextChanged handlers test it; the checkbox and combo handlers still fire
        /// during load and write the just-loaded values back unchanged.
        /// </summary>
        private bool check_load;
        private IContainer components;

        #region Property

        /// <summary>
        /// Maps a bare file name to its full path, so list boxes can show short names while
        /// handlers act on real paths; the first path seen for a name wins.
        /// </summary>
        public Dictionary<string, string> ListPath = new Dictionary<string, string>();
        /// <summary>
        /// New project folder name typed by the user, set together with Command.RenameProject.
        /// </summary>
        public string ProjectFolderName = "";
        private TabControl tabControl2;
        private TabPage HideFiles;
        private TabPage NameProjectAndVersion;
        private GroupBox groupBox1;
        private Button button1;
        private ListBox RemoveListFiles;
        private GroupBox groupBox2;
        private Button button2;
        private Button button3;
        private ListBox ListFilesProject;
        private GroupBox groupBox3;
        private TextBox VersionProject;
        private TextBox NameProject;
        private Label label3;
        private Label label1;
        private TabPage CustomTypePage;
        private GroupBox groupBox7;
        private Button button6;
        private ListBox CustomTypeBox;
        private TabPage Redactor;
        private GroupBox groupBox6;
        private ComboBox FullScreen;
        private Label label4;
        private GroupBox groupBox4;
        private CheckBox CheckAutoSave;
        private Label label2;
        private ComboBox TimeDeltaAutoSave;
        private TabPage StandartLib;
        private GroupBox groupBox5;
        private Button button5;
        private Button button4;
        private ListBox DefaulLibIsNotInclude;
        private ListBox DefaulLibInclude;
        private TreeView treeView1;
        private TabPage White;
        private Label label6;
        private Label label5;
        private TabPage ColorSyntacticPage;
        private GroupBox groupBox8;
        private Label label7;
        private ComboBox comboBox1;
        private CheckBox checkBox1;
        private TabPage ReleaseBackup;
        private GroupBox groupBox9;
        private CheckBox InfoDirectory;
        private CheckBox InfoFile;
        private TextBox NameFolderProject;
        private Label label8;
        private GroupBox groupBox10;
        private CheckBox checkBox2;
        private Button button7;
        private System.Windows.Forms.Timer timer1;

        #endregion

        #region Settings

        public SettingsForm() { InitializeComponent(); }

        /// <summary>
        ///     Load custom types.
        /// </summary>
        private void LoadListCustomType()
        {
            // Cleared first so repeated loads do not append duplicates.
            CustomTypeBox.Items.Clear();
            CustomTypeBox.Items.AddRange(CustomType.CustomTypeList.ToArray());
        }

        /// <summary>
        /// Rebuilds ListPath, the hidden-file list and the visible-file list, first trimming
        /// duplicate entries out of ProjectJSON.LoadFiles and ProjectJSON.ListHide in place.
        /// </summary>
        private void LoadListFiles()
        {
            ListPath.Clear();
            RemoveListFiles.Items.Clear();
            ListFilesProject.Items.Clear();
            var duplicates = new List<string>();
            var duplicatesHide = new List<string>();
            foreach (var i in MainForm.ProjectJSON.LoadFiles)
            {
                var count = 0;
                foreach (var other in MainForm.ProjectJSON.LoadFiles) { if (i == other) { count++; } }

                // Collects count - 1 copies of each repeated path so one survives. For
                // ["a","b","a","a"], "a" has count 3 and is added on its first two sightings,
                // giving ["a","a"]; removing both leaves ["b","a"].
                if (count > 1 && duplicates.Count(d => d == i) < count - 1) { duplicates.Add(i); }
            }

            foreach (var i in MainForm.ProjectJSON.ListHide)
            {
                var count = 0;
                foreach (var other in MainForm.ProjectJSON.ListHide) { if (i == other) { count++; } }

                if (count > 1 && duplicatesHide.Count(d => d == i) < count - 1) { duplicatesHide.Add(i); }
            }

            foreach (var i in duplicates) { MainForm.ProjectJSON.LoadFiles.Remove(i); }

            foreach (var i in duplicatesHide) { MainForm.ProjectJSON.ListHide.Remove(i); }

            // Hidden paths are registered before the folder scan so their names claim ListPath
            // first; a second hidden path with the same file name is not listed.
            foreach (var i in MainForm.ProjectJSON.ListHide)
            {
                if (!ListPath.ContainsKey(i.Split('\\', '/').Last()))
                {
                    RemoveListFiles.Items.Add(i.Split('\\', '/').Last());
                    ListPath.Add(i.Split('\\', '/').Last(), i);
                }
            }

            // The folder scan runs only when a folder is set. Files in it and extra NeedLoadFile
            // entries are listed when their extension is accepted and their full path is not
            // hidden.
            if (MainForm.ProjectJSON.FolderInoFiles != "")
            {
                foreach (var i in Directory.GetFiles(MainForm.ProjectJSON.FolderInoFiles))
                {
                    var name = i.Split('\\', '/').Last();
                    if (!ListPath.ContainsKey(name)) { ListPath.Add(name, i); }

                    // The extension is the text after the last '.', so "C:\p\main.ino" gives
                    // "ino"; a path without a dot yields the whole path and will not match.
                    if ((MainForm.SettingsJSON.FilterFiles.Contains(i.Split('.').Last())) &&
                        (!MainForm.ProjectJSON.ListHide.Contains(i)))
                    {
                        ListFilesProject.Items.Add(name);
                    }
                }

                // These entries are filtered by LibrariesAndParameters.FilterFiles, not the
                // settings filter, and empty strings are skipped.
                foreach (var i in LibrariesAndParameters.NeedLoadFile)
                    if (i != "")
                    {
                        var name = i.Split('\\', '/').Last();
                        if (!ListPath.ContainsKey(name)) { ListPath.Add(name, i); }

                        if ((LibrariesAndParameters.FilterFiles.Contains(i.Split('.').Last())) &&
                            (!MainForm.ProjectJSON.ListHide.Contains(i)))
                        {
                            ListFilesProject.Items.Add(name);
                        }
                    }
            }
        }

        /// <summary>
        /// Included libraries come straight from DefaultLib. The other list gathers library names
        /// from KeyWord.Libraries and then KeyWord.CustomLib, skipping included ones and names
        /// already listed, so a name in both dictionaries appears once.
        /// </summary>
        private void LoadDefaultLib()
        {
            DefaulLibInclude.Items.Clear();
            DefaulLibIsNotInclude.Items.Clear();
            foreach (var i in MainForm.SettingsJSON.DefaultLib) { DefaulLibInclude.Items.Add(i); }

            foreach (var i in KeyWord.Libraries.Keys)
            {
                if (!MainForm.SettingsJSON.DefaultLib.Contains(i)) { DefaulLibIsNotInclude.Items.Add(i); }
            }

            foreach (var i in KeyWord.CustomLib.Keys)
                if ((!MainForm.SettingsJSON.DefaultLib.Contains(i)) &&
                    (!DefaulLibIsNotInclude.Items.Contains(i)))
                {
                    DefaulLibIsNotInclude.Items.Add(i);
                }
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            // Selects the empty "White" page until a tree node is clicked.
            treeView1.ExpandAll();
            tabControl2.SelectedTab = tabControl2.TabPages["White"];
            check_load = true;
            LoadListFiles();
            LoadDefaultLib();
            LoadListCustomType();
            // Assigning the selection raises comboBox1_SelectedIndexChanged, which parses the same
            // interval back into settings.
            comboBox1.SelectedItem = MainForm.SettingsJSON.ColorSyntacticInterval.ToString();
            comboBox1.Enabled = !MainForm.SettingsJSON.ColorSyntacticAutoChangeInterval;
            checkBox1.Checked = MainForm.SettingsJSON.ColorSyntacticAutoChangeInterval;
            // The combo holds exactly the two strings compared here, so settings map to its first
            // item when true and its second when false.
            if (MainForm.SettingsJSON.FullScreen) { FullScreen.SelectedItem = "Вкл"; }
            else { FullScreen.SelectedItem = "Выкл"; }

            // Raises CheckAutoSave_CheckedChanged only when the value differs from the designer
            // default of unchecked, which is what enables the interval controls disabled at design
            // time.
            CheckAutoSave.Checked = MainForm.SettingsJSON.AutoSave;
            InfoFile.Checked = MainForm.SettingsJSON.InfoFile;
            InfoDirectory.Checked = MainForm.SettingsJSON.InfoDirectory;
            // Shows only the last path segment; a path ending in a separator would show an empty
            // name.
            NameFolderProject.Text = MainForm.ProjectJSON.Path.Split('\\', '/').Last();
            // Because the combo is a drop-down list, setting Text selects the matching item, and
            // its handler parses it back into settings.
            TimeDeltaAutoSave.Text = MainForm.SettingsJSON.TimeDeltaAutoSave.ToString();

            NameProject.Text = MainForm.ProjectJSON.Name;
            VersionProject.Text = MainForm.ProjectJSON.Version;
            checkBox2.Checked = MainForm.SettingsJSON.CheckUpdate;
            check_load = false;
        }

        /// <summary>
        ///     Restore hidden file.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Moves the full path from ListHide back to LoadFiles and the short name between the
            // list boxes, then flags a file reload.
            if (RemoveListFiles.SelectedItem != null)
            {
                MainForm.ProjectJSON.LoadFiles.Add(ListPath[RemoveListFiles.SelectedItem.ToString()]);
                MainForm.ProjectJSON.ListHide.Remove(ListPath[RemoveListFiles.SelectedItem.ToString()]);
                ListFilesProject.Items.Add(RemoveListFiles.SelectedItem);
                RemoveListFiles.Items.Remove(RemoveListFiles.SelectedItem);
                LibrariesAndParameters.ChangeSettingsCheck["RestartFiles"] = "1";
            }
        }

        /// <summary>
        ///     Hide file.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (ListFilesProject.SelectedItem != null)
            {
                // The reverse of restore: the path leaves LoadFiles for ListHide.
                MainForm.ProjectJSON.ListHide.Add(ListPath[ListFilesProject.SelectedItem.ToString()]);
                MainForm.ProjectJSON.LoadFiles.Remove(ListPath[ListFilesProject.SelectedItem.ToString()]);
                RemoveListFiles.Items.Add(ListFilesProject.SelectedItem);
                ListFilesProject.Items.Remove(ListFilesProject.SelectedItem);
                LibrariesAndParameters.ChangeSettingsCheck["RestartFiles"] = "1";
            }
        }

        /// <summary>
        ///     Delete file
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (ListFilesProject.SelectedItem != null)
            {
                // The file is removed from disk and both lists are rebuilt from the folder, since
                // the directory contents changed.
                File.Delete(ListPath[ListFilesProject.SelectedItem.ToString()]);
                LoadListFiles();
                LibrariesAndParameters.ChangeSettingsCheck["RestartFiles"] = "1";
            }
        }

        private void NameProject_TextChanged(object sender, EventArgs e)
        {
            // Ignores the value assigned during load so no project write is flagged just for
            // opening the form.
            if (check_load) { return; }

            MainForm.ProjectJSON.Name = NameProject.Text;
            LibrariesAndParameters.ChangeSettingsCheck["WriteInfoProject"] = "1";
        }

        private void VersionProject_TextChanged(object sender, EventArgs e)
        {
            if (check_load) { return; }

            MainForm.ProjectJSON.Version = VersionProject.Text;
            LibrariesAndParameters.ChangeSettingsCheck["WriteInfoProject"] = "1";
        }

        private void CheckAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            // Interval controls are usable only while auto-save is on.
            label2.Enabled = CheckAutoSave.Checked;
            TimeDeltaAutoSave.Enabled = CheckAutoSave.Checked;
            MainForm.SettingsJSON.AutoSave = CheckAutoSave.Checked;
        }

        private void TimeDeltaAutoSave_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Safe to parse because every item is a number of seconds, e.g. "300" gives 300.
            MainForm.SettingsJSON.TimeDeltaAutoSave = int.Parse(TimeDeltaAutoSave.Text);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (DefaulLibIsNotInclude.SelectedItem != null)
            {
                MainForm.SettingsJSON.DefaultLib.Add(DefaulLibIsNotInclude.SelectedItem.ToString());
                LoadDefaultLib();
                LibrariesAndParameters.ChangeSettingsCheck["RestartStyle"] = "1";
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Libraries listed in LibrariesAndParameters.LibNeeded stay included; the click is
            // ignored for them.
            if ((DefaulLibInclude.SelectedItem != null) &&
                (!LibrariesAndParameters.LibNeeded.Contains(DefaulLibInclude.SelectedItem.ToString())))
            {
                MainForm.SettingsJSON.DefaultLib.Remove(DefaulLibInclude.SelectedItem.ToString());
                LoadDefaultLib();
                LibrariesAndParameters.ChangeSettingsCheck["RestartStyle"] = "1";
            }
        }

        private void FullScreen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FullScreen.SelectedItem.ToString() == "Вкл") { MainForm.SettingsJSON.FullScreen = true; }
            else { MainForm.SettingsJSON.FullScreen = false; }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // The custom-style save is flagged even when nothing was selected.
            if (CustomTypeBox.SelectedItem != null)
            {
                CustomType.CustomTypeList.Remove(CustomTypeBox.SelectedItem.ToString());
                CustomTypeBox.Items.Remove(CustomTypeBox.SelectedItem);
            }

            LibrariesAndParameters.ChangeSettingsCheck["SaveCustomStyle"] = "1";
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a double-click on the reset node acts, and only after a Yes answer.
            if (e.Node.Name == "ResetSettings")
            {
                if (MessageBox.Show("Вы уверены что хотите сбросить настройки?",
                    "Информация",
                    MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    // Deletes the Settings folder under the startup path with its contents, queues
                    // "ExitNoSave" and restarts the application.
                    Directory.Delete(Application.StartupPath + "\\Settings", true);
                    MainForm.SettingsJSON.Command.Add("ExitNoSave");
                    Application.Restart();
                }
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are all numeric strings, e.g. "250" becomes 250.
            MainForm.SettingsJSON.ColorSyntacticInterval = int.Parse(comboBox1.Text);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Automatic interval mode and a manual choice are mutually exclusive, so the combo is
            // disabled while the box is checked.
            MainForm.SettingsJSON.ColorSyntacticAutoChangeInterval = checkBox1.Checked;
            comboBox1.Enabled = !checkBox1.Checked;
        }

        private void InfoFile_CheckedChanged(object sender, EventArgs e) { MainForm.SettingsJSON.InfoFile = InfoFile.Checked; }

        private void InfoDirectory_CheckedChanged(object sender, EventArgs e) { MainForm.SettingsJSON.InfoDirectory = InfoDirectory.Checked; }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Each tree node name maps to one tab page name; nodes without a branch here, such as
            // the group nodes and the reset node, leave the current tab unchanged.
            if (e.Node.Name == "CustomTypeNode") { tabControl2.SelectedTab = tabControl2.TabPages["CustomTypePage"]; }
            else if (e.Node.Name == "NameProject") { tabControl2.SelectedTab = tabControl2.TabPages["NameProjectAndVersion"]; }
            else if (e.Node.Name == "File") { tabControl2.SelectedTab = tabControl2.TabPages["HideFiles"]; }
            else if (e.Node.Name == "Lib") { tabControl2.SelectedTab = tabControl2.TabPages["StandartLib"]; }
            else if (e.Node.Name == "Redactor") { tabControl2.SelectedTab = tabControl2.TabPages["Redactor"]; }
            else if (e.Node.Name == "SyntacticColor") { tabControl2.SelectedTab = tabControl2.TabPages["ColorSyntacticPage"]; }
            else if (e.Node.Name == "CreateBackupRealease") { tabControl2.SelectedTab = tabControl2.TabPages["ReleaseBackup"]; }
        }

        private void NameFolderProject_TextChanged(object sender, EventArgs e)
        {
            // Skipped during load so filling the box does not request a rename.
            if (check_load) { return; }

            Command.RenameProject = true;
            ProjectFolderName = NameFolderProject.Text;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            MainForm.SettingsJSON.CheckUpdate = checkBox2.Checked;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            // The static flag stops a second check from starting while one is running.
            if (!CheckUpdate)
            {
                CheckUpdate = true;
                new Thread(
                    () =>
                    {
                        // Runs on a worker thread so the dialog stays responsive during the check.
                        MainForm.CheckCorrectFiles(true, true);
                    }).Start();
            }
        }
        #endregion

        #region DesignerGenerate

        /// <summary>
        /// Polls the flag every 16 ms, so the button re-enables once CheckUpdate becomes false
        /// without the worker touching the control.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) { button7.Enabled = !CheckUpdate; }

        /// <summary>
        ///     Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // timer1 is created with components, so disposing it here also stops the polling
            // timer.
            if (disposing && (components != null)) { components.Dispose(); }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     Требуемый метод для поддержки конструктора — не изменяйте
        ///     содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var treeNode4 = new TreeNode("Редактор");
            var treeNode5 = new TreeNode("Создание копий");
            var treeNode6 = new TreeNode("Библиотеки");
            var treeNode1 = new TreeNode("Имя и версия");
            var treeNode2 = new TreeNode("Типы данных");
            var treeNode3 = new TreeNode("Файлы");
            var treeNode7 = new TreeNode("Проект", new[] {treeNode1, treeNode2, treeNode3});
            var treeNode8 = new TreeNode("Сброс настроек");
            var treeNode9 = new TreeNode("Настройки", new[] {treeNode4, treeNode5, treeNode6, treeNode7, treeNode8});
            var treeNode10 = new TreeNode("Подсветка синтаксиса");
            var treeNode11 = new TreeNode("Форматирование", new[] {treeNode10});
            tabControl2 = new TabControl();
            StandartLib = new TabPage();
            groupBox5 = new GroupBox();
            label6 = new Label();
            label5 = new Label();
            button5 = new Button();
            button4 = new Button();
            DefaulLibIsNotInclude = new ListBox();
            DefaulLibInclude = new ListBox();
            Redactor = new TabPage();
            groupBox10 = new GroupBox();
            checkBox2 = new CheckBox();
            groupBox6 = new GroupBox();
            FullScreen = new ComboBox();
            label4 = new Label();
            groupBox4 = new GroupBox();
            CheckAutoSave = new CheckBox();
            label2 = new Label();
            TimeDeltaAutoSave = new ComboBox();
            HideFiles = new TabPage();
            groupBox2 = new GroupBox();
            button2 = new Button();
            button3 = new Button();
            ListFilesProject = new ListBox();
            groupBox1 = new GroupBox();
            button1 = new Button();
            RemoveListFiles = new ListBox();
            NameProjectAndVersion = new TabPage();
            groupBox3 = new GroupBox();
            NameFolderProject = new TextBox();
            label8 = new Label();
            VersionProject = new TextBox();
            NameProject = new TextBox();
            label3 = new Label();
            label1 = new Label();
            ReleaseBackup = new TabPage();
            groupBox9 = new GroupBox();
            InfoDirectory = new CheckBox();
            InfoFile = new CheckBox();
            ColorSyntacticPage = new TabPage();
            groupBox8 = new GroupBox();
            checkBox1 = new CheckBox();
            comboBox1 = new ComboBox();
            label7 = new Label();
            CustomTypePage = new TabPage();
            groupBox7 = new GroupBox();
            button6 = new Button();
            CustomTypeBox = new ListBox();
            White = new TabPage();
            treeView1 = new TreeView();
            button7 = new Button();
            timer1 = new System.Windows.Forms.Timer(components);
            tabControl2.SuspendLayout();
            StandartLib.SuspendLayout();
            groupBox5.SuspendLayout();
            Redactor.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox4.SuspendLayout();
            HideFiles.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            NameProjectAndVersion.SuspendLayout();
            groupBox3.SuspendLayout();
            ReleaseBackup.SuspendLayout();
            groupBox9.SuspendLayout();
            ColorSyntacticPage.SuspendLayout();
            groupBox8.SuspendLayout();
            CustomTypePage.SuspendLayout();
            groupBox7.SuspendLayout();
            SuspendLayout();
            // tabControl2
            tabControl2.Controls.Add(Redactor);
            tabControl2.Controls.Add(StandartLib);
            tabControl2.Controls.Add(HideFiles);
            tabControl2.Controls.Add(NameProjectAndVersion);
            tabControl2.Controls.Add(ReleaseBackup);
            tabControl2.Controls.Add(ColorSyntacticPage);
            tabControl2.Controls.Add(CustomTypePage);
            tabControl2.Controls.Add(White);
            tabControl2.Location = new System.Drawing.Point(317, -27);
            tabControl2.Margin = new Padding(4);
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new System.Drawing.Size(489, 426);
            tabControl2.TabIndex = 0;
            // StandartLib
            StandartLib.Controls.Add(groupBox5);
            StandartLib.Location = new System.Drawing.Point(4, 25);
            StandartLib.Margin = new Padding(4);
            StandartLib.Name = "StandartLib";
            StandartLib.Size = new System.Drawing.Size(481, 397);
            StandartLib.TabIndex = 4;
            StandartLib.Text = "StandartLib";
            StandartLib.UseVisualStyleBackColor = true;
            // groupBox5
            groupBox5.Controls.Add(label6);
            groupBox5.Controls.Add(label5);
            groupBox5.Controls.Add(button5);
            groupBox5.Controls.Add(button4);
            groupBox5.Controls.Add(DefaulLibIsNotInclude);
            groupBox5.Controls.Add(DefaulLibInclude);
            groupBox5.Location = new System.Drawing.Point(9, 15);
            groupBox5.Margin = new Padding(4);
            groupBox5.Name = "groupBox5";
            groupBox5.Padding = new Padding(4);
            groupBox5.Size = new System.Drawing.Size(452, 363);
            groupBox5.TabIndex = 1;
            groupBox5.TabStop = false;
            groupBox5.Text = "Стандартные библиотеки";
            // label6
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(7, 234);
            label6.Margin = new Padding(4, 0, 4, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(129, 17);
            label6.TabIndex = 5;
            label6.Text = "Не подключенные";
            // label5
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(8, 30);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(109, 17);
            label5.TabIndex = 4;
            label5.Text = "Подключенные";
            // button5
            button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            button5.Location = new System.Drawing.Point(8, 158);
            button5.Margin = new Padding(4);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(41, 69);
            button5.TabIndex = 3;
            button5.Text = "↓";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // button4
            button4.FlatStyle = FlatStyle.System;
            button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            button4.Location = new System.Drawing.Point(403, 158);
            button4.Margin = new Padding(4);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(41, 69);
            button4.TabIndex = 2;
            button4.Text = "↑";
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            // DefaulLibIsNotInclude
            DefaulLibIsNotInclude.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            DefaulLibIsNotInclude.FormattingEnabled = true;
            DefaulLibIsNotInclude.ItemHeight = 20;
            DefaulLibIsNotInclude.Location = new System.Drawing.Point(7, 254);
            DefaulLibIsNotInclude.Margin = new Padding(4);
            DefaulLibIsNotInclude.Name = "DefaulLibIsNotInclude";
            DefaulLibIsNotInclude.Size = new System.Drawing.Size(436, 84);
            DefaulLibIsNotInclude.TabIndex = 1;
            // DefaulLibInclude
            DefaulLibInclude.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            DefaulLibInclude.FormattingEnabled = true;
            DefaulLibInclude.ItemHeight = 20;
            DefaulLibInclude.Location = new System.Drawing.Point(5, 47);
            DefaulLibInclude.Margin = new Padding(4);
            DefaulLibInclude.Name = "DefaulLibInclude";
            DefaulLibInclude.Size = new System.Drawing.Size(437, 84);
            DefaulLibInclude.TabIndex = 0;
            // Redactor
            Redactor.Controls.Add(groupBox10);
            Redactor.Controls.Add(groupBox6);
            Redactor.Controls.Add(groupBox4);
            Redactor.Location = new System.Drawing.Point(4, 25);
            Redactor.Margin = new Padding(4);
            Redactor.Name = "Redactor";
            Redactor.Size = new System.Drawing.Size(481, 397);
            Redactor.TabIndex = 3;
            Redactor.Text = "Redactor";
            Redactor.UseVisualStyleBackColor = true;
            // groupBox10
            groupBox10.Controls.Add(button7);
            groupBox10.Controls.Add(checkBox2);
            groupBox10.Location = new System.Drawing.Point(9, 240);
            groupBox10.Margin = new Padding(4);
            groupBox10.Name = "groupBox10";
            groupBox10.Padding = new Padding(4);
            groupBox10.Size = new System.Drawing.Size(452, 96);
            groupBox10.TabIndex = 4;
            groupBox10.TabStop = false;
            groupBox10.Text = "Обновления ArduinoPad";
            // checkBox2
            checkBox2.AutoSize = true;
            checkBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            checkBox2.Location = new System.Drawing.Point(8, 23);
            checkBox2.Margin = new Padding(4);
            checkBox2.Name = "checkBox2";
            checkBox2.RightToLeft = RightToLeft.Yes;
            checkBox2.Size = new System.Drawing.Size(262, 24);
            checkBox2.TabIndex = 4;
            checkBox2.Text = "Авто проверка обновлений";
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.CheckedChanged += checkBox2_CheckedChanged;
            // groupBox6
            groupBox6.Controls.Add(FullScreen);
            groupBox6.Controls.Add(label4);
            groupBox6.Location = new System.Drawing.Point(9, 145);
            groupBox6.Margin = new Padding(4);
            groupBox6.Name = "groupBox6";
            groupBox6.Padding = new Padding(4);
            groupBox6.Size = new System.Drawing.Size(452, 87);
            groupBox6.TabIndex = 3;
            groupBox6.TabStop = false;
            groupBox6.Text = "Окно";
            // FullScreen
            FullScreen.DropDownStyle = ComboBoxStyle.DropDownList;
            FullScreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            FullScreen.FormattingEnabled = true;
            FullScreen.Items.AddRange(new object[] {"Вкл", "Выкл"});
            FullScreen.Location = new System.Drawing.Point(228, 39);
            FullScreen.Margin = new Padding(4);
            FullScreen.Name = "FullScreen";
            FullScreen.Size = new System.Drawing.Size(81, 28);
            FullScreen.TabIndex = 1;
            FullScreen.SelectedIndexChanged += FullScreen_SelectedIndexChanged;
            // label4
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label4.Location = new System.Drawing.Point(8, 43);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(202, 20);
            label4.TabIndex = 0;
            label4.Text = "Полноэкранный режим";
            // groupBox4
            groupBox4.Controls.Add(CheckAutoSave);
            groupBox4.Controls.Add(label2);
            groupBox4.Controls.Add(TimeDeltaAutoSave);
            groupBox4.Location = new System.Drawing.Point(9, 15);
            groupBox4.Margin = new Padding(4);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new Padding(4);
            groupBox4.Size = new System.Drawing.Size(452, 123);
            groupBox4.TabIndex = 2;
            groupBox4.TabStop = false;
            groupBox4.Text = "Авто сохранение";
            // CheckAutoSave
            CheckAutoSave.AutoSize = true;
            CheckAutoSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            CheckAutoSave.Location = new System.Drawing.Point(8, 43);
            CheckAutoSave.Margin = new Padding(4);
            CheckAutoSave.Name = "CheckAutoSave";
            CheckAutoSave.RightToLeft = RightToLeft.Yes;
            CheckAutoSave.Size = new System.Drawing.Size(175, 24);
            CheckAutoSave.TabIndex = 3;
            CheckAutoSave.Text = "Авто сохранение";
            CheckAutoSave.UseVisualStyleBackColor = true;
            CheckAutoSave.CheckedChanged += CheckAutoSave_CheckedChanged;
            // label2
            label2.AutoSize = true;
            label2.Enabled = false;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label2.Location = new System.Drawing.Point(8, 82);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(221, 20);
            label2.TabIndex = 1;
            label2.Text = "Период авто сохранения";
            // TimeDeltaAutoSave
            TimeDeltaAutoSave.DropDownStyle = ComboBoxStyle.DropDownList;
            TimeDeltaAutoSave.Enabled = false;
            TimeDeltaAutoSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            TimeDeltaAutoSave.FormattingEnabled = true;
            TimeDeltaAutoSave.Items.AddRange(new object[] {"30", "60", "120", "300", "600", "900", "1800", "3600"});
            TimeDeltaAutoSave.Location = new System.Drawing.Point(244, 79);
            TimeDeltaAutoSave.Margin = new Padding(4);
            TimeDeltaAutoSave.Name = "TimeDeltaAutoSave";
            TimeDeltaAutoSave.Size = new System.Drawing.Size(83, 28);
            TimeDeltaAutoSave.TabIndex = 0;
            TimeDeltaAutoSave.SelectedIndexChanged += TimeDeltaAutoSave_SelectedIndexChanged;
            // HideFiles
            HideFiles.Controls.Add(groupBox2);
            HideFiles.Controls.Add(groupBox1);
            HideFiles.Location = new System.Drawing.Point(4, 25);
            HideFiles.Margin = new Padding(4);
            HideFiles.Name = "HideFiles";
            HideFiles.Padding = new Padding(4);
            HideFiles.Size = new System.Drawing.Size(481, 397);
            HideFiles.TabIndex = 0;
            HideFiles.Text = "HideFiles";
            HideFiles.UseVisualStyleBackColor = true;
            // groupBox2
            groupBox2.Controls.Add(button2);
            groupBox2.Controls.Add(button3);
            groupBox2.Controls.Add(ListFilesProject);
            groupBox2.Location = new System.Drawing.Point(9, 194);
            groupBox2.Margin = new Padding(4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(4);
            groupBox2.Size = new System.Drawing.Size(452, 177);
            groupBox2.TabIndex = 5;
            groupBox2.TabStop = false;
            groupBox2.Text = "Файлы проекта";
            // button2
            button2.AutoSize = true;
            button2.Location = new System.Drawing.Point(8, 137);
            button2.Margin = new Padding(4);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(100, 33);
            button2.TabIndex = 3;
            button2.Text = "Удалить";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // button3
            button3.AutoSize = true;
            button3.Location = new System.Drawing.Point(344, 137);
            button3.Margin = new Padding(4);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(100, 33);
            button3.TabIndex = 4;
            button3.Text = "Скрыть";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // ListFilesProject
            ListFilesProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ListFilesProject.FormattingEnabled = true;
            ListFilesProject.HorizontalScrollbar = true;
            ListFilesProject.ItemHeight = 20;
            ListFilesProject.Location = new System.Drawing.Point(8, 26);
            ListFilesProject.Margin = new Padding(4);
            ListFilesProject.Name = "ListFilesProject";
            ListFilesProject.Size = new System.Drawing.Size(435, 84);
            ListFilesProject.TabIndex = 0;
            // groupBox1
            groupBox1.Controls.Add(button1);
            groupBox1.Controls.Add(RemoveListFiles);
            groupBox1.Location = new System.Drawing.Point(9, 15);
            groupBox1.Margin = new Padding(4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4);
            groupBox1.Size = new System.Drawing.Size(452, 177);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Скрытые файлы";
            // button1
            button1.AutoSize = true;
            button1.Location = new System.Drawing.Point(8, 137);
            button1.Margin = new Padding(4);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(147, 33);
            button1.TabIndex = 2;
            button1.Text = "Восстановить";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // RemoveListFiles
            RemoveListFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            RemoveListFiles.FormattingEnabled = true;
            RemoveListFiles.HorizontalScrollbar = true;
            RemoveListFiles.ItemHeight = 20;
            RemoveListFiles.Location = new System.Drawing.Point(8, 26);
            RemoveListFiles.Margin = new Padding(4);
            RemoveListFiles.Name = "RemoveListFiles";
            RemoveListFiles.Size = new System.Drawing.Size(435, 84);
            RemoveListFiles.TabIndex = 0;
            // NameProjectAndVersion
            NameProjectAndVersion.Controls.Add(groupBox3);
            NameProjectAndVersion.Location = new System.Drawing.Point(4, 25);
            NameProjectAndVersion.Margin = new Padding(4);
            NameProjectAndVersion.Name = "NameProjectAndVersion";
            NameProjectAndVersion.Padding = new Padding(4);
            NameProjectAndVersion.Size = new System.Drawing.Size(481, 397);
            NameProjectAndVersion.TabIndex = 1;
            NameProjectAndVersion.Text = "NameProjectAndVersion";
            NameProjectAndVersion.UseVisualStyleBackColor = true;
            // groupBox3
            groupBox3.Controls.Add(NameFolderProject);
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(VersionProject);
            groupBox3.Controls.Add(NameProject);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(label1);
            groupBox3.Location = new System.Drawing.Point(9, 15);
            groupBox3.Margin = new Padding(4);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(4);
            groupBox3.Size = new System.Drawing.Size(452, 187);
            groupBox3.TabIndex = 6;
            groupBox3.TabStop = false;
            groupBox3.Text = "Имя проекта и версия";
            // NameFolderProject
            NameFolderProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NameFolderProject.Location = new System.Drawing.Point(217, 114);
            NameFolderProject.Margin = new Padding(4);
            NameFolderProject.Name = "NameFolderProject";
            NameFolderProject.Size = new System.Drawing.Size(140, 30);
            NameFolderProject.TabIndex = 6;
            NameFolderProject.TextChanged += NameFolderProject_TextChanged;
            // label8
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label8.Location = new System.Drawing.Point(8, 118);
            label8.Margin = new Padding(4, 0, 4, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(193, 25);
            label8.TabIndex = 5;
            label8.Text = "Имя папки проекта";
            // VersionProject
            VersionProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            VersionProject.Location = new System.Drawing.Point(217, 69);
            VersionProject.Margin = new Padding(4);
            VersionProject.Name = "VersionProject";
            VersionProject.Size = new System.Drawing.Size(140, 30);
            VersionProject.TabIndex = 4;
            VersionProject.TextChanged += VersionProject_TextChanged;
            // NameProject
            NameProject.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            NameProject.Location = new System.Drawing.Point(217, 22);
            NameProject.Margin = new Padding(4);
            NameProject.Name = "NameProject";
            NameProject.Size = new System.Drawing.Size(140, 30);
            NameProject.TabIndex = 3;
            NameProject.TextChanged += NameProject_TextChanged;
            // label3
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label3.Location = new System.Drawing.Point(31, 73);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(165, 25);
            label3.TabIndex = 2;
            label3.Text = "Версия проекта:";
            // label1
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label1.Location = new System.Drawing.Point(63, 26);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(141, 25);
            label1.TabIndex = 0;
            label1.Text = "Имя проекта:";
            // ReleaseBackup
            ReleaseBackup.Controls.Add(groupBox9);
            ReleaseBackup.Location = new System.Drawing.Point(4, 25);
            ReleaseBackup.Margin = new Padding(4);
            ReleaseBackup.Name = "ReleaseBackup";
            ReleaseBackup.Size = new System.Drawing.Size(481, 397);
            ReleaseBackup.TabIndex = 7;
            ReleaseBackup.Text = "ReleaseBackup";
            ReleaseBackup.UseVisualStyleBackColor = true;
            // groupBox9
            groupBox9.Controls.Add(InfoDirectory);
            groupBox9.Controls.Add(InfoFile);
            groupBox9.Location = new System.Drawing.Point(9, 15);
            groupBox9.Margin = new Padding(4);
            groupBox9.Name = "groupBox9";
            groupBox9.Padding = new Padding(4);
            groupBox9.Size = new System.Drawing.Size(452, 102);
            groupBox9.TabIndex = 3;
            groupBox9.TabStop = false;
            groupBox9.Text = "Общие настройки показа информации";
            // InfoDirectory
            InfoDirectory.AutoSize = true;
            InfoDirectory.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            InfoDirectory.Location = new System.Drawing.Point(20, 58);
            InfoDirectory.Margin = new Padding(4);
            InfoDirectory.Name = "InfoDirectory";
            InfoDirectory.RightToLeft = RightToLeft.Yes;
            InfoDirectory.Size = new System.Drawing.Size(197, 28);
            InfoDirectory.TabIndex = 1;
            InfoDirectory.Text = "Показывать папки";
            InfoDirectory.UseVisualStyleBackColor = true;
            InfoDirectory.CheckedChanged += InfoDirectory_CheckedChanged;
            // InfoFile
            InfoFile.AutoSize = true;
            InfoFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            InfoFile.Location = new System.Drawing.Point(8, 23);
            InfoFile.Margin = new Padding(4);
            InfoFile.Name = "InfoFile";
            InfoFile.RightToLeft = RightToLeft.Yes;
            InfoFile.Size = new System.Drawing.Size(203, 28);
            InfoFile.TabIndex = 0;
            InfoFile.Text = "Показывать файлы";
            InfoFile.UseVisualStyleBackColor = true;
            InfoFile.CheckedChanged += InfoFile_CheckedChanged;
            // ColorSyntacticPage
            ColorSyntacticPage.Controls.Add(groupBox8);
            ColorSyntacticPage.Location = new System.Drawing.Point(4, 25);
            ColorSyntacticPage.Margin = new Padding(4);
            ColorSyntacticPage.Name = "ColorSyntacticPage";
            ColorSyntacticPage.Size = new System.Drawing.Size(481, 397);
            ColorSyntacticPage.TabIndex = 6;
            ColorSyntacticPage.Text = "ColorSyntacticPage";
            ColorSyntacticPage.UseVisualStyleBackColor = true;
            // groupBox8
            groupBox8.Controls.Add(checkBox1);
            groupBox8.Controls.Add(comboBox1);
            groupBox8.Controls.Add(label7);
            groupBox8.Location = new System.Drawing.Point(9, 15);
            groupBox8.Margin = new Padding(4);
            groupBox8.Name = "groupBox8";
            groupBox8.Padding = new Padding(4);
            groupBox8.Size = new System.Drawing.Size(452, 154);
            groupBox8.TabIndex = 0;
            groupBox8.TabStop = false;
            groupBox8.Text = "Подсветка синтаксиса";
            // checkBox1
            checkBox1.AutoSize = true;
            checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            checkBox1.Location = new System.Drawing.Point(8, 27);
            checkBox1.Margin = new Padding(4);
            checkBox1.Name = "checkBox1";
            checkBox1.RightToLeft = RightToLeft.Yes;
            checkBox1.Size = new System.Drawing.Size(273, 28);
            checkBox1.TabIndex = 2;
            checkBox1.Text = "Автоматическое значение\r\n";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += checkBox1_CheckedChanged;
            // comboBox1
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] {"1", "16", "50", "100", "250", "500", "1000", "2000"});
            comboBox1.Location = new System.Drawing.Point(224, 62);
            comboBox1.Margin = new Padding(4);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new System.Drawing.Size(104, 33);
            comboBox1.TabIndex = 1;
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            // label7
            label7.AutoEllipsis = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            label7.Location = new System.Drawing.Point(8, 68);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(208, 28);
            label7.TabIndex = 0;
            label7.Text = "Частота обновления подсветки синтаксиса (мск)";
            // CustomTypePage
            CustomTypePage.Controls.Add(groupBox7);
            CustomTypePage.Location = new System.Drawing.Point(4, 25);
            CustomTypePage.Margin = new Padding(4);
            CustomTypePage.Name = "CustomTypePage";
            CustomTypePage.Size = new System.Drawing.Size(481, 397);
            CustomTypePage.TabIndex = 2;
            CustomTypePage.Text = "CustomType";
            CustomTypePage.UseVisualStyleBackColor = true;
            // groupBox7
            groupBox7.Controls.Add(button6);
            groupBox7.Controls.Add(CustomTypeBox);
            groupBox7.Location = new System.Drawing.Point(9, 15);
            groupBox7.Margin = new Padding(4);
            groupBox7.Name = "groupBox7";
            groupBox7.Padding = new Padding(4);
            groupBox7.Size = new System.Drawing.Size(452, 207);
            groupBox7.TabIndex = 7;
            groupBox7.TabStop = false;
            groupBox7.Text = "Типы проекта";
            // button6
            button6.Location = new System.Drawing.Point(344, 171);
            button6.Margin = new Padding(4);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(100, 28);
            button6.TabIndex = 1;
            button6.Text = "Удалить";
            button6.UseVisualStyleBackColor = true;
            button6.Click += button6_Click;
            // CustomTypeBox
            CustomTypeBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            CustomTypeBox.FormattingEnabled = true;
            CustomTypeBox.ItemHeight = 20;
            CustomTypeBox.Location = new System.Drawing.Point(8, 22);
            CustomTypeBox.Margin = new Padding(4);
            CustomTypeBox.Name = "CustomTypeBox";
            CustomTypeBox.Size = new System.Drawing.Size(435, 124);
            CustomTypeBox.TabIndex = 0;
            // White
            White.Location = new System.Drawing.Point(4, 25);
            White.Margin = new Padding(4);
            White.Name = "White";
            White.Size = new System.Drawing.Size(481, 397);
            White.TabIndex = 5;
            White.Text = "White";
            White.UseVisualStyleBackColor = true;
            // treeView1
            treeView1.Dock = DockStyle.Left;
            treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            treeView1.Location = new System.Drawing.Point(0, 0);
            treeView1.Margin = new Padding(4);
            treeView1.Name = "treeView1";
            treeNode4.Name = "Redactor";
            treeNode4.Text = "Редактор";
            treeNode5.Name = "CreateBackupRealease";
            treeNode5.Text = "Создание копий";
            treeNode6.Name = "Lib";
            treeNode6.Text = "Библиотеки";
            treeNode1.Name = "NameProject";
            treeNode1.Text = "Имя и версия";
            treeNode2.Name = "CustomTypeNode";
            treeNode2.Text = "Типы данных";
            treeNode3.Name = "File";
            treeNode3.Text = "Файлы";
            treeNode7.Name = "Project";
            treeNode7.Text = "Проект";
            treeNode8.Name = "ResetSettings";
            treeNode8.Text = "Сброс настроек";
            treeNode9.Name = "Settings";
            treeNode9.Text = "Настройки";
            treeNode10.Name = "SyntacticColor";
            treeNode10.Text = "Подсветка синтаксиса";
            treeNode11.Name = "Format";
            treeNode11.Text = "Форматирование";
            treeView1.Nodes.AddRange(new[] {treeNode9, treeNode11});
            treeView1.Size = new System.Drawing.Size(321, 386);
            treeView1.TabIndex = 1;
            treeView1.NodeMouseClick += treeView1_NodeMouseClick;
            treeView1.NodeMouseDoubleClick += treeView1_NodeMouseDoubleClick;
            // button7
            button7.AutoSize = true;
            button7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            button7.Location = new System.Drawing.Point(12, 54);
            button7.Name = "button7";
            button7.Size = new System.Drawing.Size(292, 30);
            button7.TabIndex = 5;
            button7.Text = "Проверить наличие обновления";
            button7.UseVisualStyleBackColor = true;
            button7.Click += button7_Click;
            // timer1
            timer1.Enabled = true;
            timer1.Interval = 16;
            timer1.Tick += timer1_Tick;
            // SettingsForm
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 386);
            Controls.Add(treeView1);
            Controls.Add(tabControl2);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Настройки";
            Load += SettingsForm_Load;
            tabControl2.ResumeLayout(false);
            StandartLib.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            Redactor.ResumeLayout(false);
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            HideFiles.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            NameProjectAndVersion.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ReleaseBackup.ResumeLayout(false);
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            ColorSyntacticPage.ResumeLayout(false);
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            CustomTypePage.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
