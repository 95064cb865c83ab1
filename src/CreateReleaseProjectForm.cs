/*
 * Copies a sketch project into a release folder named Version.CountChanges under the project's
 * Release directory, optionally with every configured library folder, or copies the sketch and
 * temp files into a matching Backup folder together with a serialized note. Shown hands the chosen
 * job to a BackgroundWorker. The copy methods run on that thread, update the shared counters and
 * path_now, and then marshal ShowProgress onto the UI thread with Invoke to redraw the bar, the
 * counter and the log. Counting always runs before copying, because the bar's scale comes from the
 * count. The OK button becomes usable only when a job reaches its end.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Diagnostics;
namespace ArduinoPad
{
    public partial class CreateReleaseProjectForm : Form
    {
        /// <summary>
        /// Read in Shown to choose the job: "Release" or "Backup". Any other value starts nothing
        /// and leaves OK disabled.
        /// </summary>
        public string work = "";
        /// <summary>
        /// Note text that CreateBackup stores with the backup as Message.bin.
        /// </summary>
        public string message = "";
        /// <summary>
        /// Number of items the current phase expects. It is reset for each phase and sets the bar's
        /// scale.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Number of items copied so far in the current phase.
        /// </summary>
        private int count_now = 0;
        /// <summary>
        /// When true, the release also copies every existing folder in LibPaths into its
        /// libraries subfolder.
        /// </summary>
        public bool LibCopy;
        /// <summary>
        /// Relative path or multi-line banner that ShowProgress displays next. The worker writes it
        /// just before each Invoke.
        /// </summary>
        private string path_now = "";
        /// <summary>
        /// Counted folders and files across all phases. It is never reset, so after a release with
        /// libraries it covers both phases and is reported as the total number of copies.
        /// </summary>
        private int all_count = 0;
        private long time_to_copy_project = 0;
        private long time_to_copy_lib = 0;
        /// <summary>
        /// count divided by ten. ShowProgress uses it to scale the bar.
        /// </summary>
        private float gradation;
        /// <summary>
        /// True while the detailed log box is shown instead of the one-line label.
        /// </summary>
        private bool Moreinfo = false;
        /// <summary>
        /// Lines buffered in compact mode so that the log box can be filled in order when it is
        /// opened.
        /// </summary>
        private string Alltext = "";
        public CreateReleaseProjectForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The form starts compact with an empty bar. The log box stays hidden until the details
        /// button is pressed.
        /// </summary>
        private void CreateReleaseProjectForm_Load(object sender, EventArgs e)
        {
            panel1.Width = 0;
            Height = 153;
            DoubleBuffered = true;
            CopyInfo.Visible = false;
        }
        /// <summary>
        /// Recursively counts every folder and file under path into both count and all_count. Any
        /// folder whose last name segment is Release or Backup is skipped with everything inside
        /// it, at any depth. Release copies are written under the project's own Release folder, so
        /// this keeps earlier outputs out of the count. gradation is recomputed after every call,
        /// so the value left by the outermost call, which covers all counts so far, is the one
        /// used.
        /// </summary>
        private void CheckCountFiles(string path)
        {
            foreach (var dir in Directory.GetDirectories(path))
            {
                if (dir.Split('\\', '/').Last() != "Release" && dir.Split('\\', '/').Last() != "Backup")
                {
                    ++all_count;
                    ++count;
                    CheckCountFiles(dir);
                }
            }
            foreach (var file in Directory.GetFiles(path))
            {
                ++count;
                ++all_count;
            }
            // For example, 40 items give 4.0, and ShowProgress then draws 28.9 * count_now / 4.0
            // pixels. That reaches 289, the full panel width, when all 40 items are copied.
            gradation = (float)(count / 10d);
        }
        /// <summary>
        /// Mirrors the tree under path into path_to by removing main_dir from each source path.
        /// With main_dir C:\P, the file C:\P\src\a.ino lands at path_to plus \src\a.ino. Release
        /// and Backup folders are skipped exactly as in CheckCountFiles, so counts match copies and
        /// the destination is never copied into itself. Each directory is created before the method
        /// recurses into it, so its files have a target.
        /// </summary>
        private void CopyDirectory(string path, string path_to, string main_dir)
        {
            foreach (var dir in Directory.GetDirectories(path))
            {
                if (dir.Split('\\', '/').Last() != "Release" && dir.Split('\\', '/').Last() != "Backup")
                {
                    Directory.CreateDirectory(path_to + "\\" + dir.Replace(main_dir, ""));
                    ++count_now;
                    path_now = dir.Replace(main_dir, "");
                    try
                    {
                        // Progress is shown for folders only when InfoDirectory is on, and for
                        // files only when InfoFile is on. The counters advance either way.
                        if (MainForm.SettingsJSON.InfoDirectory)
                            Invoke(new EventHandler(ShowProgress));
                    }
                    catch
                    {
                        // If Invoke fails, for example because the form's window no longer exists,
                        // the release's libraries folder, once the library phase has made it, is
                        // deleted recursively and this level of the recursion stops. Callers further
                        // up keep going.
                        DeleteReleaseLibraries();
                        return;
                    }
                    CopyDirectory(dir, path_to, main_dir);
                }
            }
            foreach (var file in Directory.GetFiles(path))
            {
                File.Copy(file, path_to + "\\" + file.Replace(main_dir, ""));
                ++count_now;
                path_now = file.Replace(main_dir, "");
                try
                {
                    if (MainForm.SettingsJSON.InfoFile)
                        Invoke(new EventHandler(ShowProgress));
                }
                catch
                {
                    // Same cleanup as for folders, but break only leaves the file loop, which is
                    // already the method's last step.
                    DeleteReleaseLibraries();
                    break;
                }
            }
        }
        /// <summary>
        /// Deletes the release's libraries folder recursively, if the library phase has made it.
        /// </summary>
        private void DeleteReleaseLibraries()
        {
            var libraries = string.Format("{0}\\Release\\{1}.{2}\\libraries", MainForm.SettingsJSON.LastProject, MainForm.ProjectJSON.Version, MainForm.ProjectJSON.CountChanges);
            if (Directory.Exists(libraries))
                Directory.Delete(libraries, true);
        }
        private void ExitForm(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Enables OK, which the designer creates disabled. It is called once a job finishes.
        /// </summary>
        private void EnableOk(object sender, EventArgs e)
        {
            button1.Enabled = true;
        }
        /// <summary>
        /// Runs on the UI thread through Invoke and reads the fields the worker set just before the
        /// call.
        /// </summary>
        private void ShowProgress(object sender, EventArgs e)
        {
            // This equals 289 * count_now / count, so the bar grows in proportion to the share of
            // items copied.
            panel1.Width = (int)(28.9 * count_now / gradation);
            // Shows copied and expected items, for example 12\40.
            label1.Text = String.Format("{0}\\{1}", count_now, count);
            if (Moreinfo)
            {
                // Lines buffered while the form was compact are flushed first, so the log keeps
                // its order.
                if (Alltext != "")
                    CopyInfo.AppendText(Alltext);
                Alltext = "";
                CopyInfo.AppendText(path_now + "\n");
            }
            else
            {
                // Multi-line banners stay out of the one-line label but are still buffered for the
                // log.
                if (!path_now.Contains("\n"))
                    label2.Text = path_now;
                Alltext += path_now + "\n";
            }
        }
        /// <summary>
        /// Counts only the top-level files of the sketch folder and of the project's temp folder,
        /// without subfolders. It copies them into Backup\Version.CountChanges and then writes the
        /// note. Runs on backgroundWorker2.
        /// </summary>
        public void CreateBackup()
        {
            // The note takes the text that message holds when the backup starts.
            Message info_message = new Message();
            info_message.InfoMessage = message;
            count = 0;
            count_now = 0;
            var backup_path = string.Format("{0}\\Backup\\{1}.{2}", MainForm.SettingsJSON.LastProject, MainForm.ProjectJSON.Version, MainForm.ProjectJSON.CountChanges);
            foreach(var file in Directory.GetFiles(MainForm.ProjectJSON.FolderInoFiles))
            {
                ++count;
            }
            foreach (var file in Directory.GetFiles(MainForm.SettingsJSON.LastProject + "\\temp"))
            {
                ++count;
            }
            gradation = (float)(count / 10d);
            path_now = string.Format("===============================\nСоздание резервной копии.\nКоличество файлов: {0}\n===============================", count);
            Invoke(new EventHandler(ShowProgress));
            // The Backup root is created on first use.
            if (!Directory.Exists(MainForm.SettingsJSON.LastProject + "\\Backup"))
                  Directory.CreateDirectory(MainForm.SettingsJSON.LastProject + "\\Backup");
            // If a backup already exists for this version, Yes deletes it and recreates it empty.
            // No closes the form and copies nothing.
            if (!Directory.Exists(backup_path)){
                Directory.CreateDirectory(backup_path);
            }
            else if (MessageBox.Show("Резервная копия уже создана.\nПересоздать?", "Резервное копирование", MessageBoxButtons.YesNo) == DialogResult.Yes) { 
                Directory.Delete(backup_path, true);
                Directory.CreateDirectory(backup_path);
            }
            else {
                Invoke(new EventHandler(ExitForm));
                return;
            }
            // Temp files go into backup_path\temp. Sketch files go into a subfolder named after the
            // last segment of FolderInoFiles, so C:\P\sketch gives backup_path\sketch.
            if (!Directory.Exists(backup_path + "\\temp"))
                Directory.CreateDirectory(backup_path + "\\temp");
            if (!Directory.Exists(backup_path + "\\" + MainForm.ProjectJSON.FolderInoFiles.Split('\\').Last()))
                Directory.CreateDirectory(backup_path + "\\" + MainForm.ProjectJSON.FolderInoFiles.Split('\\').Last());
            Stopwatch stWatch = new Stopwatch();
            stWatch.Start();
            foreach (var file in Directory.GetFiles(MainForm.SettingsJSON.LastProject + "\\temp"))
            {
                // Each temp file is copied under its bare file name.
                File.Copy(file, backup_path + "\\temp\\" + file.Split('\\', '/').Last());
                ++count_now;
                path_now = file.Replace(MainForm.SettingsJSON.LastProject, "");
                try
                {
                    Invoke(new EventHandler(ShowProgress));
                }
                catch
                {
                    // If Invoke fails, the backup stops with a warning. Files already copied stay,
                    // and Message.bin is not written.
                    MessageBox.Show("Резервное копирование не завершено корректно", "Предупреждение");
                    return;
                }
            }
            foreach (var file in Directory.GetFiles(MainForm.ProjectJSON.FolderInoFiles))
            {
                File.Copy(file, backup_path + "\\" + MainForm.ProjectJSON.FolderInoFiles.Split('\\').Last() + "\\" + file.Replace(MainForm.ProjectJSON.FolderInoFiles, ""));
                ++count_now;
                path_now = file.Replace(MainForm.SettingsJSON.LastProject, "");
                try
                {
                    Invoke(new EventHandler(ShowProgress));
                }
                catch
                {
                    MessageBox.Show("Резервное копирование не завершено корректно", "Предупреждение");
                    return;
                }
            }
            // The note is written into the temp copy last, only after every file copy has
            // succeeded.
            MainForm.WriteToBinaryFile(backup_path + "\\temp\\Message.bin", info_message, false);
            stWatch.Stop();
            // Elapsed time in seconds, rounded to two places. For example, 1234 ms gives 1.23.
            path_now = string.Format("=====копирование завершено=====\nСоздание резервной копии: {0} сек.\n===============================", Math.Round((float)stWatch.ElapsedMilliseconds / 1000, 2));
            // If the form is already gone, the empty catch lets the job end quietly.
            try{
                Invoke(new EventHandler(ShowProgress));
                Invoke(new EventHandler(EnableOk));
            }
            catch{}
        }
        /// <summary>
        /// Counts the project, creates or recreates Release\Version.CountChanges, copies the
        /// project and optionally the libraries, then reports the timings. Runs on
        /// backgroundWorker1.
        /// </summary>
        public void CreateRelease()
        {
            Stopwatch stWatch = new Stopwatch();
            stWatch.Start();
            count = 0;
            count_now = 0;
            // all_count is not reset here, so it starts from whatever earlier calls on this form
            // left.
            CheckCountFiles(MainForm.SettingsJSON.LastProject);
            path_now = string.Format("===============================\nКопирование проекта.\nКоличество папок и файлов: {0}\n===============================", count);
            Invoke(new EventHandler(ShowProgress));
            // Set when the user agrees to rebuild a release that already exists.
            bool rebuild = false;
            if (!Directory.Exists(MainForm.SettingsJSON.LastProject + "\\Release"))
                Directory.CreateDirectory(MainForm.SettingsJSON.LastProject + "\\Release");
            if (!Directory.Exists(string.Format("{0}\\Release\\{1}.{2}", MainForm.SettingsJSON.LastProject, MainForm.ProjectJSON.Version, MainForm.ProjectJSON.CountChanges)))
                Directory.CreateDirectory(string.Format("{0}\\Release\\{1}.{2}", MainForm.SettingsJSON.LastProject, MainForm.ProjectJSON.Version, MainForm.ProjectJSON.CountChanges));
            else
            {
                // The stopwatch is paused while the question is open, so time spent waiting on the
                // user is not counted. Start later resumes it without resetting.
                stWatch.Stop();
                time_to_copy_project = stWatch.ElapsedMilliseconds;
                if (MessageBox.Show("Такой проект уже собран.\nПересобрать его?", "Финальная сборка", MessageBoxButtons.YesNo) == DialogResult.Yes){
                    rebuild = true;
                }
                else {
                    // Declining closes the form and leaves the existing release untouched.
                    Invoke(new EventHandler(ExitForm));
                    return;
                }
                    
                stWatch.Start();
            }
            // Deleting and recreating the release gives an empty target, so File.Copy meets no
            // existing files.
            if (rebuild)
            {
                Directory.Delete(string.Format("{0}\\Release\\{1}.{2}", MainForm.SettingsJSON.LastProject, MainForm.ProjectJSON.Version, MainForm.ProjectJSON.CountChanges), true);
                Directory.CreateDirectory(string.Format("{0}\\Release\\{1}.{2}", MainForm.SettingsJSON.LastProject, MainForm.ProjectJSON.Version, MainForm.ProjectJSON.CountChanges));
            }
            // The project root serves as main_dir, so the copy keeps the project's layout.
            CopyDirectory(MainForm.SettingsJSON.LastProject, string.Format("{0}\\Release\\{1}.{2}", MainForm.SettingsJSON.LastProject, MainForm.ProjectJSON.Version, MainForm.ProjectJSON.CountChanges), MainForm.SettingsJSON.LastProject);
            stWatch.Stop();
            time_to_copy_project = stWatch.ElapsedMilliseconds;
            stWatch.Restart();
            if (LibCopy)
            {
                if (!Directory.Exists(string.Format("{0}\\Release\\{1}.{2}\\libraries", MainForm.SettingsJSON.LastProject, MainForm.ProjectJSON.Version, MainForm.ProjectJSON.CountChanges)))
                    Directory.CreateDirectory(string.Format("{0}\\Release\\{1}.{2}\\libraries", MainForm.SettingsJSON.LastProject, MainForm.ProjectJSON.Version, MainForm.ProjectJSON.CountChanges));
                // The library phase gets its own count and its own bar, starting from zero.
                // all_count keeps growing.
                count = 0;
                count_now = 0;
                foreach(var path in MainForm.SettingsJSON.LibPaths.Where(Directory.Exists)) {
                    CheckCountFiles(path);
                }
                path_now = string.Format("===============================\nКопирование библиотек\nКоличество папок и файлов: {0}\n===============================", count);
                Invoke(new EventHandler(ShowProgress));
                foreach (var path in MainForm.SettingsJSON.LibPaths.Where(Directory.Exists))
                {
                    // Each library path serves as its own main_dir, so its contents land directly
                    // under libraries rather than under its parent path.
                    CopyDirectory(path, string.Format("{0}\\Release\\{1}.{2}\\libraries", MainForm.SettingsJSON.LastProject, MainForm.ProjectJSON.Version, MainForm.ProjectJSON.CountChanges), path);
                }
                stWatch.Stop();
                time_to_copy_lib = stWatch.ElapsedMilliseconds;
            }
            // Reports times in seconds, rounded to two places, and all_count as the total number
            // of copies.
            path_now = string.Format("=====копирование завершено=====\nКопирование проекта: {0} сек.\nКопирование библиотек: {1} сек.\nВсего потрачено времени: {2} сек.\nВсего копирований: {3}\n===============================", Math.Round((float)time_to_copy_project/1000, 2), Math.Round((float)time_to_copy_lib/1000, 2), Math.Round((float)(time_to_copy_project+time_to_copy_lib)/1000, 2), all_count);
            try{
                Invoke(new EventHandler(ShowProgress));
                Invoke(new EventHandler(EnableOk));
            }
            catch{}
        }
        /// <summary>
        /// The job starts from Shown rather than Load, so the window is already visible when work
        /// begins.
        /// </summary>
        private void CreateReleaseProjectForm_Shown(object sender, EventArgs e)
        {
            if (work == "Release") { Text = "Создание финальной сборки"; backgroundWorker1.RunWorkerAsync(); }
            else if(work == "Backup") { Text = "Создание резервной копии"; backgroundWorker2.RunWorkerAsync(); }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            CreateRelease();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void backgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            CreateBackup();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Toggles between the compact label and the detailed log. The form is resized and OK
            // moves below the log box. Opening the log flushes the buffered lines into it.
            Moreinfo = !Moreinfo;
            if (Moreinfo)
            {
                button2.Text = "Кратко";
                Height = 230;
                button1.Top = 164;
                CopyInfo.Visible = true;
                label2.Visible = false;
                CopyInfo.Focus();
                if (Alltext != "")
                    CopyInfo.AppendText(Alltext);
                Alltext = "";
            }
            else
            {
                button2.Text = "Подробней";
                Height = 153;
                CopyInfo.Visible = false;
                label2.Visible = true;
            }
        }
    }
}
