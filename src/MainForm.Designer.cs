namespace ArduinoPad
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.NewProjectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenProjectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ProjectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ReleaseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ReleaseLibrariesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BackupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.FilesList = new System.Windows.Forms.ListBox();
            this.Editor = new FastColoredTextBoxNS.FastColoredTextBox();
            this.autocompleteMenu1 = new AutocompleteMenuNS.AutocompleteMenu();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.AutoSaveTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.ProjectMenu,
            this.SettingsMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(900, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewProjectMenu,
            this.OpenProjectMenu,
            this.SaveMenu,
            this.ExitMenu});
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Text = "Файл";
            // 
            // NewProjectMenu
            // 
            this.NewProjectMenu.Name = "NewProjectMenu";
            this.NewProjectMenu.Text = "Новый проект";
            this.NewProjectMenu.Click += new System.EventHandler(this.NewProjectMenu_Click);
            // 
            // OpenProjectMenu
            // 
            this.OpenProjectMenu.Name = "OpenProjectMenu";
            this.OpenProjectMenu.Text = "Открыть проект…";
            this.OpenProjectMenu.Click += new System.EventHandler(this.OpenProjectMenu_Click);
            // 
            // SaveMenu
            // 
            this.SaveMenu.Name = "SaveMenu";
            this.SaveMenu.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.SaveMenu.Text = "Сохранить";
            this.SaveMenu.Click += new System.EventHandler(this.SaveMenu_Click);
            // 
            // ExitMenu
            // 
            this.ExitMenu.Name = "ExitMenu";
            this.ExitMenu.Text = "Выход";
            this.ExitMenu.Click += new System.EventHandler(this.ExitMenu_Click);
            // 
            // ProjectMenu
            // 
            this.ProjectMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReleaseMenu,
            this.ReleaseLibrariesMenu,
            this.BackupMenu});
            this.ProjectMenu.Name = "ProjectMenu";
            this.ProjectMenu.Text = "Проект";
            // 
            // ReleaseMenu
            // 
            this.ReleaseMenu.Name = "ReleaseMenu";
            this.ReleaseMenu.Text = "Финальная сборка";
            this.ReleaseMenu.Click += new System.EventHandler(this.ReleaseMenu_Click);
            // 
            // ReleaseLibrariesMenu
            // 
            this.ReleaseLibrariesMenu.Name = "ReleaseLibrariesMenu";
            this.ReleaseLibrariesMenu.Text = "Финальная сборка с библиотеками";
            this.ReleaseLibrariesMenu.Click += new System.EventHandler(this.ReleaseLibrariesMenu_Click);
            // 
            // BackupMenu
            // 
            this.BackupMenu.Name = "BackupMenu";
            this.BackupMenu.Text = "Резервная копия";
            this.BackupMenu.Click += new System.EventHandler(this.BackupMenu_Click);
            // 
            // SettingsMenu
            // 
            this.SettingsMenu.Name = "SettingsMenu";
            this.SettingsMenu.Text = "Настройки";
            this.SettingsMenu.Click += new System.EventHandler(this.SettingsMenu_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.FilesList);
            this.splitContainer1.Panel2.Controls.Add(this.Editor);
            this.splitContainer1.Size = new System.Drawing.Size(900, 576);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 1;
            // 
            // FilesList
            // 
            this.FilesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilesList.IntegralHeight = false;
            this.FilesList.Name = "FilesList";
            this.FilesList.TabIndex = 0;
            this.FilesList.Click += new System.EventHandler(this.FilesList_Click);
            // 
            // Editor
            // 
            this.Editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Editor.Font = new System.Drawing.Font("Courier New", 12F);
            this.Editor.Name = "Editor";
            this.Editor.TabIndex = 1;
            this.Editor.TextChanged += new System.EventHandler(this.Editor_TextChanged);
            this.Editor.TextChangedDelayed += new System.EventHandler(this.Editor_TextChangedDelayed);
            // 
            // autocompleteMenu1
            // 
            this.autocompleteMenu1.SetAutocompleteMenu(this.Editor);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Папка проекта";
            // 
            // AutoSaveTimer
            // 
            this.AutoSaveTimer.Tick += new System.EventHandler(this.AutoSaveTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ArduinoPad";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem FileMenu;
        private System.Windows.Forms.ToolStripMenuItem NewProjectMenu;
        private System.Windows.Forms.ToolStripMenuItem OpenProjectMenu;
        private System.Windows.Forms.ToolStripMenuItem SaveMenu;
        private System.Windows.Forms.ToolStripMenuItem ExitMenu;
        private System.Windows.Forms.ToolStripMenuItem SettingsMenu;
        private System.Windows.Forms.ToolStripMenuItem ProjectMenu;
        private System.Windows.Forms.ToolStripMenuItem ReleaseMenu;
        private System.Windows.Forms.ToolStripMenuItem ReleaseLibrariesMenu;
        private System.Windows.Forms.ToolStripMenuItem BackupMenu;
        private System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.ListBox FilesList;
        internal FastColoredTextBoxNS.FastColoredTextBox Editor;
        private AutocompleteMenuNS.AutocompleteMenu autocompleteMenu1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        internal System.Windows.Forms.Timer AutoSaveTimer;
    }
}
