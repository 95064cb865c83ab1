/*
 * Starts the WinForms main window. Outside DEBUG, unhandled UI-thread exceptions go to a handler
 * that writes each one to a file under Errors and shows it in a message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;

namespace ArduinoPad {
	static class Program {
		static int CountError = 0;
		static List<string> Files = new List<string>() { "AutocompleteMenu.dll", "FastColoredTextBox.dll", "Nancy.dll" };

		/// <summary>
		///  The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			if (!MainForm.DEBUG) {
				Application.ThreadException += Application_ThreadException;

				try {
					Application.Run(CreateMainForm());
				} catch (Exception ex) {
					// A failure escaping Application.Run is blamed on the installation when any
					// listed DLL is missing, and Update.exe is started with the executable name.
					// Otherwise the failure goes to the same handler.
					if (CheckFiles()) {
						MessageBox.Show("Файлы были повреждены, необходимо установить заново!", "Ошибка 0x02");
						Process.Start("Update.exe", "ArduinoPad.exe");
					} else {
						Application_ThreadException(null, new System.Threading.ThreadExceptionEventArgs(ex));
					}
				}
			} else {
				Application.Run(new MainForm());
			}
		}

		/// <summary>
		/// Mono compiles a method with every type it names: apart from Main, a missing DLL of the main window fails inside Main's try.
		/// </summary>
		static Form CreateMainForm() {
			return new MainForm();
		}

		/// <summary>
		/// Returns true when any file in Files is absent, with names resolved against the current
		/// directory.
		/// </summary>
		internal static bool CheckFiles() {
			foreach (var file in Files) {
				if (!File.Exists(file)) {
					return true;
				}
			}

			return false;
		}

		static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) {
			// CountError counts handled errors. On the sixth call, when the count is 5,
			// Application.Exit is requested, yet the log and message below still run.
			if (CountError == 5) {
				Application.Exit();
			}

			CountError++;

			Directory.CreateDirectory("Errors");
			File.WriteAllText("Errors\\" + DateTime.Now.ToString("dd.MM.yyyy-H.mm.ss") + ".txt",
				$"{e.Exception.Message}\n\n{e.Exception.StackTrace}\n\n{e.Exception.TargetSite}\n\n{e.Exception}");

			MessageBox.Show($"{e.Exception.Message}\n\n{e.Exception.StackTrace}\n\n{e.Exception.TargetSite}\n\n{e.Exception}", "ошибка");
		}
	}
}
