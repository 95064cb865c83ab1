/*
 * Builds syntax-highlighting vocabularies for Arduino libraries from tab-separated keyword lines.
 * These come from keywords.txt in the library folders, from files under Lib, and from the built-in
 * KeyWord.Libraries tables. Every loader passes each keyword and its token type to SortOnColor,
 * which files it into the shared static Style dictionary under a colour name. LoadSyntactic also
 * records per-header keywords in IncludeLib. Load should follow LoadLibCustom, because its pruning
 * of DefaultLib consults KeyWord.CustomLib.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ArduinoPad {
	class LibrariesAndParameters {
		public static Dictionary<string, string> Settings = new Dictionary<string, string>();
		public static Dictionary<string, string> ChangeSettingsCheck = new Dictionary<string, string>();
		public static List<string> ListPaths = new List<string>();
		public static List<string> FilterFiles = new List<string>();
		public static List<string> NeedLoadFile = new List<string>();

		public static List<string> LibNeeded = new List<string>() { "Arduino", "SoftwareSerial", "StyleC/CPP" };


		/// <summary>
		/// Maps a colour name (orange, dark_orange, Light_blue, DarkOliveGreen) to the keywords
		/// drawn in it. Nothing here clears it, and lists may hold duplicates.
		/// </summary>
		public static Dictionary<string, List<string>> Style = new Dictionary<string, List<string>>();

		/// <summary>
		/// Maps a header file name to the full path where FindAllLib first found it.
		/// </summary>
		public static Dictionary<string, string> AllLibFind = new Dictionary<string, string>();
		public static Dictionary<string, List<string>> IncludeLib = new Dictionary<string, List<string>>();

		public static void CreateFodlerFiles() {
			Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Settings");
			Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Controllers");
			Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Controllers\\esp32");
			Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Projects");
			Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Lib");

			// Dictionary.Add throws on an existing key, so this method can run only once per
			// process unless ChangeSettingsCheck is cleared first.
			ChangeSettingsCheck.Add("RestartFiles", "0");
			ChangeSettingsCheck.Add("RestartStyle", "0");
			ChangeSettingsCheck.Add("WriteInfoProject", "0");
			ChangeSettingsCheck.Add("SaveSettings", "0");
			ChangeSettingsCheck.Add("SaveCustomStyle", "0");
			ChangeSettingsCheck.Add("RestartAll", "0");
		}

		public static void LoadLibCustom() {
			// Each file's first line is its library name and its key in KeyWord.CustomLib. Only
			// lines containing a tab are kept as entries, so the name line itself is dropped
			// unless it has a tab.
			foreach (string el in Directory.GetFiles(Directory.GetCurrentDirectory() + "\\Lib")) {
				string[] data = File.ReadAllLines(el, Encoding.UTF8);
				if (data.Length == 0) {
					continue;
				}
				List<string> list = new List<string>();

				for (int i = 0; i < data.Length; i++) {
					if (data[i].Split('\t').Count() > 1) {
						list.Add(data[i]);
					}
				}

				KeyWord.CustomLib[data[0]] = list;
			}
		}

		public static void FindAllLib() {
			AllLibFind.Clear();

			// Scans each immediate subfolder of every existing library path, then that subfolder's
			// src folder. Because of the ContainsKey check, the first hit in LibPaths order wins
			// when a header name is duplicated.
			foreach (string path in MainForm.SettingsJSON.LibPaths) {
				if (Directory.Exists(path)) {
					foreach (string dir in Directory.GetDirectories(path)) {
						foreach (string file in Directory.GetFiles(dir)) {
							string name = file.Split('\\', '/').Last();
							
							// This is a substring test, so names such as Servo.hpp match as well
							// as Servo.h.
							if (name.Contains(".h") && !AllLibFind.ContainsKey(name)) {
								AllLibFind.Add(name, file);

							}
						}

						if (Directory.Exists(dir + "\\src")) {
							foreach (string file in Directory.GetFiles(dir + "\\src")) {
								string name = file.Split('\\', '/').Last();
								
								if (name.Contains(".h") && !AllLibFind.ContainsKey(name)) {
									AllLibFind.Add(name, file);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Загружает информацию переданной библиотеки
		/// </summary>
		public static List<string> LoadCustomLib(string lib) {
			// The library name itself is coloured as KEYWORD3. lib must be a key of
			// KeyWord.CustomLib, or the indexer below throws.
			SortOnColor(lib, "KEYWORD3");

			List<string> command_custom = new List<string>();

			foreach (string el in KeyWord.CustomLib[lib]) {
				var split = el.Split('\t');
				if (el != "" && split.Count() >= 2) {
					if (!command_custom.Contains(split[0])) {
						command_custom.Add(split[0].Trim('\\'));
						SortOnColor(split[0].Trim('\\'), split[1]);
					}
				}
			}

			return command_custom;
		}

		/// <summary>
		/// Загрузка лексимов (нужно, чтобы можно было { new: include, header которое написал Пользователь;.. })
		/// </summary>
		/// <returns>Список Команд библиотеки</returns>
		public static List<string> LoadSyntactic(string lib_name) {
			// Libraries listed in DefaultLib come from the built-in tables, and the custom table
			// wins when both hold the name. LoadArduinoKeyWords then expects lib_name to be a key
			// of KeyWord.Libraries.
			if (KeyWord.CustomLib.ContainsKey(lib_name) && MainForm.SettingsJSON.DefaultLib.Contains(lib_name)) {
				return LoadCustomLib(lib_name);
			} else if (MainForm.SettingsJSON.DefaultLib.Contains(lib_name)) {
				return LoadArduinoKeyWords(lib_name);
			}

			// Any other name is treated as a header file to find on disk, e.g. Servo.h, and the
			// name itself is coloured orange.
			SortOnColor(lib_name, "KEYWORD2");
			int check = 0;
			List<string> command = new List<string>();

			#region Читает каждый файл библиотеки
			foreach (string path in MainForm.SettingsJSON.LibPaths.Where(Directory.Exists)) {
				foreach (string dir in Directory.GetDirectories(path)) {
					// check is reset for each library folder. Since a match returns at once, the
					// src search below runs only when the folder root had no file named lib_name.
					check = 0;

					foreach (string file in Directory.GetFiles(dir)) {
						if (file.Split('\\', '/').Last() == lib_name) {
							check = 1;

							// keywords.txt is read from the library folder root even when the
							// header sits in src. Without that file the method returns null rather
							// than an empty list.
							if (!File.Exists(dir + @"\keywords.txt")) {
								return null;
							}

							var data = File.ReadAllText(dir + @"\keywords.txt", Encoding.UTF8).Split('\r', '\n');
							foreach (var item in data) {
								// A line of "attach", a tab and "KEYWORD2" yields the command
								// "attach" coloured orange. Any line containing '#' anywhere is
								// skipped as a comment.
								if (item.IndexOf("#") == -1 && item != "") {
									if (item.Split('\t').Count() >= 2) {

										// Duplicates are filtered only within this call.
										// IncludeLib keeps its entries between calls, so loading
										// the same header twice appends its keywords again.
										if (!command.Contains(item.Split('\t')[0])) {
											if (!IncludeLib.ContainsKey(lib_name)) {
												IncludeLib.Add(lib_name, new List<string>() { item.Split('\t')[0] });
											} else {
												IncludeLib[lib_name].Add(item.Split('\t')[0]);
											}
											command.Add(item.Split('\t')[0]);

											SortOnColor(item.Split('\t')[0], item.Split('\t')[1]);
										}
									}
								}
							}
							
							return command;
						}
					}

					if (check == 0) {
						if (Directory.Exists(dir + "\\src")) {
							foreach (var file in Directory.GetFiles(dir + "\\src")) {
								if (file.Split('\\', '/').Last() == lib_name) {
									if (!File.Exists(dir + @"\keywords.txt")) {
										return null;
									}
									
									var data = File.ReadAllText(dir + @"\keywords.txt", Encoding.UTF8).Split('\r', '\n');
									foreach (var item in data) {
										if (item.IndexOf("#") == -1 && item != "") {
											if (item.Split('\t').Count() >= 2) {

												if (!command.Contains(item.Split('\t')[0])) {
													if (!IncludeLib.ContainsKey(lib_name)) {
														IncludeLib.Add(lib_name, new List<string>() { item.Split('\t')[0] });
													} else {
														IncludeLib[lib_name].Add(item.Split('\t')[0]);
													}
													command.Add(item.Split('\t')[0]);

													SortOnColor(item.Split('\t')[0], item.Split('\t')[1]);
												}
											}
										}
									}
									
									return command;
								}
							}
						}
					}
				}
			}
			#endregion

			return command;
		}

		/// <summary>
		/// Сортировка KeyWords. B зависимости от color.
		/// </summary>
		public static void SortOnColor(string command, string color) {
			// Any token type not listed here, e.g. LITERAL2, is ignored and the keyword gets no
			// colour. Each colour key is created on first use.
			if (color == "KEYWORD2") {
				if (!Style.ContainsKey("orange")) {
					Style.Add("orange", new List<string>() { command });
				} else {
					Style["orange"].Add(command);
				}
			} else if (color == "KEYWORD1" || color == "KEYWORD3") {
				if (!Style.ContainsKey("dark_orange")) {
					Style.Add("dark_orange", new List<string>() { command });
				} else {
					Style["dark_orange"].Add(command);
				}
			} else if (color == "LITERAL1") {
				if (!Style.ContainsKey("Light_blue")) {
					Style.Add("Light_blue", new List<string>() { command });
				} else {
					Style["Light_blue"].Add(command);
				}
			} else if (color == "DarkOliveGreen") {
				if (!Style.ContainsKey("DarkOliveGreen")) {
					Style.Add("DarkOliveGreen", new List<string>() { command });
				} else {
					Style["DarkOliveGreen"].Add(command);
				}
			}
		}

		/// <summary>
		/// Загружает информацию "keywords.txt" из указанной папки 
		/// <param name="lib">Путь к папке библиотеки</param>
		/// </summary>
		public static List<string> GetKeyWords(string lib) {
			List<string> command = new List<string>();

			// Only a file named exactly keywords.txt directly in lib is read. Keywords are not
			// deduplicated, and an absent file gives an empty list.
			foreach (var file in Directory.GetFiles(lib)) {
				if (file.Split('\\', '/').Last() == "keywords.txt") {

					var data = File.ReadAllText(file, Encoding.UTF8).Split('\r', '\n');
					foreach (var item in data) {
						if (item.IndexOf("#") == -1 && item != "") {
							if (item.Split('\t').Count() >= 2) {
								command.Add(item.Split('\t')[0]);

								SortOnColor(item.Split('\t')[0], item.Split('\t')[1]);
							}
						}
					}
				}
			}

			return command;
		}

		/// <summary>
		/// Загружает стили библиотек
		/// </summary>
		/// <param name="folder">Не обязательный параметр, можно указать для поиска синтаксиса в папке.</param>
		/// <returns>Список всех Style кодов библиотек</returns>
		public static List<string> LoadLibStyle(string folder = "") {
			List<string> keywords = new List<string>();

			// With folder empty, the keywords of every library folder are concatenated. Otherwise
			// path plus a backslash plus folder must equal a subfolder path exactly, and the first
			// match returns.
			foreach (var path in MainForm.SettingsJSON.LibPaths.Where(Directory.Exists)) {
				foreach (var lib in Directory.GetDirectories(path)) {
					if (folder == "") {
						keywords.AddRange(GetKeyWords(lib));
					} else {
						if ((path + @"\" + folder) == lib) {
							keywords.AddRange(GetKeyWords(lib));
							return keywords;
						}
					}
				}
			}

			return keywords;
		}

		/// <summary>
		/// Загружает хидеры стандартных библиотек
		/// </summary>
		public static List<string> LoadArduinoKeyWords(string LoadIsNotInclude = "") {
			List<string> keywords = new List<string>();

			if (LoadIsNotInclude != "") {
				// A built-in entry is one string of ';'-separated items, each a keyword and its
				// token type split by a tab. Backslashes around the keyword are trimmed.
				foreach (var item in KeyWord.Libraries[LoadIsNotInclude].Split(';')) {
					var split = item.Split('\t');
					if (item != "" && split.Count() >= 2) {
						if (!keywords.Contains(split[0])) {
							keywords.Add(split[0].Trim('\\'));
							SortOnColor(split[0].Trim('\\'), split[1]);
						}
					}
				}
			} else {
				foreach (var el in MainForm.SettingsJSON.DefaultLib) {
					// Without an argument, a default library loads only if a header has already
					// filled IncludeLib for it, it is in LibNeeded, or its name contains .custom.
					if (IncludeLib.ContainsKey(el) || LibNeeded.Contains(el) || el.Contains(".custom")) {
						if (KeyWord.Libraries.ContainsKey(el)) {
							foreach (var item in KeyWord.Libraries[el].Split(';')) {
								var split = item.Split('\t');
								if (item != "" && split.Count() >= 2) {
									if (!keywords.Contains(split[0])) {
										keywords.Add(split[0].Trim('\\'));
										SortOnColor(split[0].Trim('\\'), split[1]);
									}
								}
							}
						} else {
							// Falls back to KeyWord.CustomLib. After Load, CheckDefaulLib has
							// removed default names found in neither table, so this lookup finds
							// its key.
							foreach (var item in KeyWord.CustomLib[el]) {
								var split = item.Split('\t');
								if (item != "" && split.Count() >= 2) {
									if (!keywords.Contains(split[0])) {
										keywords.Add(split[0].Trim('\\'));
										SortOnColor(split[0].Trim('\\'), split[1]);
									}
								}
							}
						}
					}
				}
			}

			return keywords;
		}

		/// <summary>
		/// Collects the unknown names first and removes them afterwards, because removing from
		/// DefaultLib while enumerating it would throw.
		/// </summary>
		private static void CheckDefaulLib() {
			List<string> lib = new List<string>();

			foreach (var el in MainForm.SettingsJSON.DefaultLib) {
				if (KeyWord.CustomLib.ContainsKey(el) || KeyWord.Libraries.ContainsKey(el)) {
					continue;
				} else {
					lib.Add(el);
				}
			}

			foreach (var item in lib) {
				MainForm.SettingsJSON.DefaultLib.Remove(item);
			}
		}

		/// <summary>
		/// Resets Settings and FilterFiles and prunes DefaultLib, while the other static
		/// collections keep their contents.
		/// </summary>
		public static void Load() {
			FilterFiles.Clear();
			Settings.Clear();
			CheckDefaulLib();
		}
	}
}
