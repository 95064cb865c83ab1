/*
 * Keeps the editor's shared static state (settings, library search paths, file filters, default
 * libraries and keyword colour groups) and moves it between memory and text files under Settings
 * in the working directory. CreateFodlerFiles has to run first: it creates the folders and default
 * files that Load later reads without checking, and it fills the flag and project dictionaries.
 * Load parses those files, then repairs Settings through CheckSettings and prunes DefaultLib
 * through CheckDefaulLib. Save writes the same files back in the key=value and one-item-per-line
 * formats that Load expects. The other methods read keywords.txt files or KeyWord tables as
 * tab-separated word and type lines, and pass each pair to SortOnColor, which groups the words
 * into Style by colour name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography;
using AutocompleteMenuNS;
using System.Media;
using System.Net.NetworkInformation;
using FastColoredTextBoxNS;
using System.IO;

namespace ArduinoPad
{
    /// <summary>
    /// Класс позволяет записывать значения всех настроек, логику взаимодействия с файловой системой и загрузку библиотек.
    /// </summary> 
    class LoadSettings
    {
        /// <summary>
        /// Load fills this from Settings.cfg, one key=value line per entry, and CheckSettings then
        /// adds a default for each key it knows that is missing.
        /// </summary>
        public static Dictionary<string, string> Settings = new Dictionary<string, string>(); /// Содержит все значения настроек.
        public static Dictionary<string, string> Project = new Dictionary<string, string>(); /// Содержит все значения настроек данного проекта.
        /// <summary>
        /// In the shown code every flag is the string "0", and Save sets SaveSettings back to "0".
        /// </summary>
        public static Dictionary<string, string> ChangeSettingsCheck = new Dictionary<string, string>(); /// Словарь с настройками с флагами, требующих перезагрузку всего ПО.
        public static List<string> ListPaths = new List<string>(); /// Список всех показываемых путей.
        public static List<string> ListHidePath = new List<string>(); /// Список всех сокрытых путей.
        public static List<string> FilterFiles = new List<string>(); /// Список файлов, которые могут различимыми.
        public static List<string> LibPaths = new List<string>(); /// Список путей в которых находятся все библиотеки.
        public static List<string> NeedLoadFile = new List<string>();
        /// <summary>
        /// Load appends the names from DefaultLib.cfg without repeats, CheckDefaulLib drops names
        /// that neither KeyWord.CustomLib nor KeyWord.Libraries holds, and Save writes the list
        /// back, so these two starting names reach the file on the first save.
        /// </summary>
        public static List<string> DefaultLib = new List<string>() { "Arduino", "SoftwareSerial" }; /// Cписок с библиотеками, которые всегда загружаются при запуске программы.
        /// <summary>
        /// LoadArduinoKeyWords reads a default library named here even when IncludeLib has no entry
        /// for it.
        /// </summary>
        public static List<string> LibNeeded = new List<string>() { "Arduino", "SoftwareSerial" }; /// Список библиотек, которые содержаться в файле без заголовка(h-файл).

        /// <summary>
        /// The keys are exactly "orange", "dark_orange" and "Light_blue", as SortOnColor spells
        /// them. A list can hold the same word more than once because SortOnColor never checks for
        /// it.
        /// </summary>
        public static Dictionary<string, List<string>> Style = new Dictionary<string, List<string>>(); /// Словарь, который содержит ключевые слова, логруппированные по цветам. Например, "orange" - стандартные библиотеки, "dark_orange" - операторы/ключевые слова стандартной библиотеки, "light_blue" - названия констант
        /// <summary>
        /// FindAllLib fills this with file name to full path, and the first file found for a name
        /// wins.
        /// </summary>
        public static Dictionary<string, string> AllLibFind = new Dictionary<string, string>(); /// Cловарь, в котором ключами являются названия библиотек, а значениями - пути к ним.
        /// <summary>
        /// LoadSyntactic fills this, keyed by the header file name exactly as it was passed, for
        /// example "Servo.h".
        /// </summary>
        public static Dictionary<string, List<string>> IncludeLib = new Dictionary<string, List<string>>(); /// Словарь, ключами которого являются полное название библиотеки, а в значении список из все ключевых слов данной библиотеки.
        /// <summary>
        /// The path is fixed when the class is first used and depends on the working directory at
        /// that moment.
        /// </summary>
        public static IniFiles SettingsFiles = new IniFiles(Directory.GetCurrentDirectory() + "\\config.ini" ); /// Класс по записи и чтению файлов

        /// <summary>
        /// Создает при необходимости исходные папки/файлы.
        /// </summary> 
        public static void CreateFodlerFiles()
        {
            ///Проверка на существование папки настроек и при необходимости создает
            if (!Directory.Exists(Directory.GetCurrentDirectory() + "\\Settings"))
            {
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Settings");
            }
            ///Проверка на существование папки с проектам пользователя и при необходимости создает
            if (!Directory.Exists(Directory.GetCurrentDirectory() + "\\Projects"))
            {
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Projects");
            }
            ///Проверка на существование папки со стандартными библиотеками и при необходимости создает
            if (!Directory.Exists(Directory.GetCurrentDirectory() + "\\Lib"))
            {
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Lib");
            }
            ///Проверка на существование файла с настройками и при необходимости создает
            if (!File.Exists(Directory.GetCurrentDirectory() + "\\Settings\\Settings.cfg"))
            {
                // ProjectsFolder is not in these defaults, so on a first run CheckSettings adds it
                // and rewrites the file. ScaleDocumentMap is stored as the text "0,3" with a
                // comma.
                string writer = "FontSizeRedactor=12\nLastProject=None\nFontSizeFiles=10\nTimeDeltaAutoSave=300\nAutoSave=0\nFullScreen=0\n" +
                    "ColorSyntacticInterval=500\n" +
                    "ColorSyntacticAutoChangeInterval=1\n" +
                    "ScaleDocumentMap=0,3\n" +
                    "InfoFile=1\n" +
                    "InfoDirectory=1";
                File.WriteAllText(Directory.GetCurrentDirectory() + "\\Settings\\Settings.cfg", writer, Encoding.UTF8);
            }
            ///Проверка на существование файла с директорией доп папок и при необходимости создает
            if (!File.Exists(Directory.GetCurrentDirectory() + "\\Settings\\ListPath.cfg"))
            {
                // An empty file is enough: Load's ReadAllText needs the file to exist, and blank
                // content yields no entries.
                StreamWriter file_liststart = new StreamWriter(Directory.GetCurrentDirectory() + "\\Settings\\ListPath.cfg");
                file_liststart.Close();
            }
            ///Проверка на существование файла с директорией всех основных библиотек и при необходимости создает
            if (!File.Exists(Directory.GetCurrentDirectory() + "\\Settings\\DefaultLib.cfg"))
            {
                StreamWriter file_DefaultLibstart = new StreamWriter(Directory.GetCurrentDirectory() + "\\Settings\\DefaultLib.cfg");
                file_DefaultLibstart.Close();
            }
            ///Проверка на существование файла с директорией всех полезных путей и при необходимости создает
            if (!File.Exists(Directory.GetCurrentDirectory() + "\\Settings\\ListLib.cfg"))
            {
                // The default library search path is built from the current Windows user name and
                // is written as a single line. Load and Save use one path per line.
                File.WriteAllText(Directory.GetCurrentDirectory() + "\\Settings\\ListLib.cfg", "C:\\Users\\" + Environment.UserName + "\\Documents\\Arduino\\libraries", Encoding.UTF8);
            }
            ///Проверка на существование файла с фильтрами для файлов и при необходимости создает
            if (!File.Exists(Directory.GetCurrentDirectory() + "\\Settings\\FilterFiles.cfg"))
            {
                StreamWriter file_filter = new StreamWriter(Directory.GetCurrentDirectory() + "\\Settings\\FilterFiles.cfg");
                // Load turns this into the two filter entries "txt" and "ino".
                file_filter.Write("txt\nino");
                file_filter.Close();
            }

            ///Словарь с настройками с флагами, требующих перезагрузку всего ПО.
            ChangeSettingsCheck.Add("RestartFiles", "0");
            // These Add calls, like the Project ones below, throw if the keys already exist, so
            // the method can run only once per process. The folder and file steps above can be
            // repeated.
            ChangeSettingsCheck.Add("RestartStyle", "0");
            ChangeSettingsCheck.Add("WriteInfoProject", "0");
            ChangeSettingsCheck.Add("SaveSettings", "0");
            ChangeSettingsCheck.Add("SaveCustomStyle", "0");
            ChangeSettingsCheck.Add("RestartAll", "0");

            ///Словарь с ключевыми значения для проекта
            Project.Add("NameProject", "");
            Project.Add("Vesrion", "");
            Project.Add("NameFolderProject", "");
        }

        /// <summary>
        /// Reads every file in the Lib folder as a custom library. Its first line becomes the key
        /// in KeyWord.CustomLib, and only lines containing a tab are kept as word and type entries.
        /// For a file with the lines MyLib, foo\tKEYWORD2 and bar, CustomLib["MyLib"] becomes
        /// ["foo\tKEYWORD2"]. Empty files are skipped, and a later file with the same first line
        /// replaces the earlier entry.
        /// </summary>
        public static void LoadLibCustom()
        {
            foreach (string path_lib in Directory.GetFiles(Directory.GetCurrentDirectory() + "\\Lib"))
            {
                ///Загужает ключевые слова пользовательских библиотек.
                string[] lib = File.ReadAllLines(path_lib, Encoding.UTF8);
                if (lib.Length == 0)
                {
                    continue;
                }
                List<string> lib_split = new List<string>();
                string name = lib[0];
                foreach (string i in lib)
                {
                    // A line counts only if splitting on tab gives at least two parts, so the name
                    // line is also kept if it contains a tab.
                    string[] go = i.Split('\t');
                    if (go.Count() > 1)
                    {
                        lib_split.Add(i);
                    }
                }
                KeyWord.CustomLib[lib[0]] = lib_split;
            }
        }

        /// <summary>
        /// Save(Сохраняет все настройки т.е. перезаписывает файлы в папке Settings, которые помогли в настройке среды разработки).
        /// </summary> 
        public static void Save()
        {
            LoadSettings.ChangeSettingsCheck["SaveSettings"] = "0";
            File.WriteAllText(Directory.GetCurrentDirectory() + "\\Settings\\FilterFiles.cfg", String.Join("\n", FilterFiles), Encoding.UTF8); ///Сохраняет все фильтры для поиска в файлах.
            // Each entry becomes a key=value line ending in a newline, which is the format Load
            // splits on '\n' and '='. A value containing '=' would come back cut off at that sign.
            string write = "";
            foreach (string value in LoadSettings.Settings.Keys)
            {
                write = write + value + "=" + LoadSettings.Settings[value] + "\n";
            }
            File.WriteAllText(Directory.GetCurrentDirectory() + "\\Settings\\Settings.cfg", write, Encoding.UTF8); ///Сохраняет все основные настрйоки.
            File.WriteAllText(Directory.GetCurrentDirectory() + "\\Settings\\ListLib.cfg", String.Join("\n", LibPaths), Encoding.UTF8); ///Сохраняет пути к доп папкам со стандартными библиотеками.
            // DefaultLib holds the two built-in names unless CheckDefaulLib removed them, so this
            // file normally lists them after a save.
            File.WriteAllText(Directory.GetCurrentDirectory() + "\\Settings\\DefaultLib.cfg", String.Join("\n", DefaultLib), Encoding.UTF8); ///Сохраняет все полезне библиотеки.
        }

        /// <summary>
        /// Ищет все заголовочные файлы в папках с библиотеками.
        /// </summary> 
        public static void FindAllLib()
        {
            AllLibFind.Clear();///Ищет все заголовочные файлы в библиотеках

            // Searches one level deep in each existing LibPaths entry: first each subfolder's own
            // files, then its src folder. Deeper folders are not searched, and paths that do not
            // exist are skipped.
            for (int i = 0; i < LibPaths.Count; i++)
            {
                if (!Directory.Exists(LibPaths[i]))
                {
                    continue;
                }
                foreach (string dir in Directory.GetDirectories(LibPaths[i]))
                {
                    foreach (string fil in Directory.GetFiles(dir))
                    {
                        // The last backslash-separated part is the file name, which matches the
                        // backslash-joined paths built in this class.
                        string name = fil.Split('\\').Last();
                        // The test matches any name containing ".h", so .hpp files count too. The
                        // ContainsKey check keeps the first hit: if Servo.h exists under an
                        // earlier and a later library path, the earlier path is stored, and a
                        // library folder's root beats its src.
                        if (name.Contains(".h") && !AllLibFind.ContainsKey(name))
                        {
                            AllLibFind.Add(name, fil);
                        }

                    }
                    if (Directory.Exists(dir + "\\src"))///Ищет заголовочные файлы в папке с src
                    {

                        foreach (string fil in Directory.GetFiles(dir + "\\src"))
                        {
                            string name = fil.Split('\\').Last();
                            if (name.Contains(".h") && !AllLibFind.ContainsKey(name))
                            {
                                AllLibFind.Add(name, fil);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Загружает ключевые слова кастомной библиотеки и прописывает их в словарь цветов.
        /// </summary> 
        /// <param name="lib"> Кастомная библиотека.</param>
        /// <returns> Возвращает список с ключевыми словами библиотеки.</returns>
        public static List<string> LoadCustomLib(string lib)
        {
            // The library name itself is coloured as a KEYWORD3 word (dark_orange) before its
            // entries.
            SortOnColor(lib, "KEYWORD3");
            List<string> commands = new List<string>();
            // KeyWord.CustomLib must contain lib, otherwise the indexer throws. LoadSyntactic
            // checks this before calling.
            foreach (string i in KeyWord.CustomLib[lib])
            {
                string[] i_split = i.Split('\t');
                // Blank lines, lines without a tab and words already collected are skipped, so a
                // word listed twice is coloured once. Trim('\\') removes backslashes at both ends
                // of the word before it is stored and coloured.
                if (i == "" || i_split.Count() < 2 || commands.Contains(i_split[0]))
                {
                    continue;
                }
                commands.Add(i_split[0].Trim('\\') ?? "");
                SortOnColor(i_split[0].Trim('\\'), i_split[1]);
            }
            return commands;
        }

        /// <summary>
        /// Returns the keywords for one library name from one of three sources. A custom library
        /// that is also in DefaultLib comes from KeyWord.CustomLib. Any other DefaultLib entry
        /// comes through LoadArduinoKeyWords. Everything else comes from the keywords.txt of the
        /// library folder that holds a file with exactly this name. The result is null when that
        /// folder has no keywords.txt, and an empty list when no folder holds the file.
        /// </summary>
        public static List<string> LoadSyntactic(string lib_name)
        {

            if (KeyWord.CustomLib.ContainsKey(lib_name) && DefaultLib.Contains(lib_name))
            {
                return LoadCustomLib(lib_name);
            }
            else if (DefaultLib.Contains(lib_name))
            {
                return LoadArduinoKeyWords(lib_name);
            }
            else
            {

                int find = 0;
                List<string> commands = new List<string>();
                // The first library subfolder whose root, or failing that its src, holds the file
                // decides the result, and the search ends there.
                foreach (string dir in LibPaths.Where(Directory.Exists))
                {
                    foreach (string lib in Directory.GetDirectories(dir))
                    {
                        find = 0;
                        foreach (string fil in Directory.GetFiles(lib))
                        {
                            if (fil.Split('\\').Last() == lib_name)
                            {
                                find = 1;
                                if (!File.Exists(lib + "\\keywords.txt"))
                                {
                                    return null;
                                }
                                // Splitting on both '\r' and '\n' leaves an empty string inside
                                // each CRLF pair, and the blank check below discards it.
                                foreach (string i in File.ReadAllText(lib + "\\keywords.txt", Encoding.UTF8).Split('\r', '\n'))
                                {
                                    // Skips any line containing # anywhere, blank lines, lines
                                    // without a tab, and words already collected in this call. For
                                    // the line "attach\tKEYWORD2", attach is added to
                                    // IncludeLib[lib_name] and to the returned list, and goes into
                                    // Style["orange"].
                                    if ((i.IndexOf("#") != -1 || i == "" || i.Split('\t').Count() < 2) || commands.Contains(i.Split('\t')[0])) { continue; }

                                    // IncludeLib lives across calls, and the repeat check only
                                    // looks at this call's list, so loading the same library again
                                    // appends its words a second time.
                                    if (!IncludeLib.ContainsKey(lib_name))
                                    {
                                        List<string> temp = new List<string>() { i.Split('\t')[0] };
                                        IncludeLib.Add(lib_name, temp);
                                    }
                                    else
                                    {
                                        IncludeLib[lib_name].Add(i.Split('\t')[0]);
                                    }

                                    commands.Add(i.Split('\t')[0]);
                                    SortOnColor(i.Split('\t')[0], i.Split('\t')[1]);
                                }
                                return commands;
                            }
                        }
                        // Reached when the folder root has no matching file. Even then
                        // keywords.txt is read from the library folder itself, not from src.
                        if (find == 0 && Directory.Exists(lib + "\\src"))///Ищет заголовочные файлы в папке с src
                        {
                            foreach (string fil in Directory.GetFiles(lib + "\\src"))
                            {
                                if (fil.Split('\\').Last() == lib_name)
                                {
                                    if (!File.Exists(lib + "\\keywords.txt"))
                                    {
                                        return null;
                                    }
                                    foreach (string i in File.ReadAllText(lib + "\\keywords.txt", Encoding.UTF8).Split('\r', '\n'))
                                    {

                                        if ((i.IndexOf("#") != -1 || i == "" || i.Split('\t').Count() < 2) || commands.Contains(i.Split('\t')[0])) { continue; }
                                        if (!IncludeLib.ContainsKey(lib_name))
                                        {
                                            List<string> temp = new List<string>() { i.Split('\t')[0] };
                                            IncludeLib.Add(lib_name, temp);
                                        }
                                        else
                                        {
                                            IncludeLib[lib_name].Add(i.Split('\t')[0]);
                                        }

                                        commands.Add(i.Split('\t')[0] ?? "");
                                        SortOnColor(i.Split('\t')[0], i.Split('\t')[1]);
                                    }
                                    return commands;
                                }
                            }
                        }
                    }
                }
                // An empty list here means no library folder under the existing paths holds a file
                // with this name.
                return commands;
            }
        }
        /// <summary>
        /// Сортирует ключевые слова библиотек по цветам.
        /// </summary>
        /// <param name="command">Ключевое слово.</param>
        /// <param name="color">Цвет ключевого слова.</param>
        public static void SortOnColor(string command, string color)
        {
            // Maps keyword types to Style keys: KEYWORD2 to orange, KEYWORD1 and KEYWORD3 to
            // dark_orange, and LITERAL1 to Light_blue with a capital L. Any other type is ignored,
            // including one with trailing spaces. Each list is created on first use.
            if (color == "KEYWORD2")
            {
                if (!Style.ContainsKey("orange"))
                {
                    Style.Add("orange", new List<string>() { command });
                }
                else { Style["orange"].Add(command); }
            }
            else if (color == "KEYWORD1" || color == "KEYWORD3")
            {
                if (!Style.ContainsKey("dark_orange"))
                {
                    Style.Add("dark_orange", new List<string>() { command });
                }
                else { Style["dark_orange"].Add(command); }
            }
            else if (color == "LITERAL1")
            {
                if (!Style.ContainsKey("Light_blue"))
                {
                    Style.Add("Light_blue", new List<string>() { command });
                }
                else { Style["Light_blue"].Add(command); }
            }
        }

        /// <summary>
        /// Загружает все ключевые слова библиотек из keywords.txt
        /// </summary>
        /// <param name="lib"> Папка с libraries.</param>
        /// <returns>Список с ключевыми словами.</returns>
        public static List<string> GetKeyWords(string lib)
        {
            List<string> commands = new List<string>();
            // Reads only a file named keywords.txt that sits directly in the folder. Unlike
            // LoadSyntactic, it keeps repeated words and does not touch IncludeLib.
            foreach (string fil in Directory.GetFiles(lib))
            {
                if (fil.Split('\\').Last() == "keywords.txt")
                {
                    foreach (string i in File.ReadAllText(fil, Encoding.UTF8).Split('\r', '\n'))
                    {
                        if ((i.IndexOf("#") != -1 || i == "" || i.Split('\t').Count() < 2))
                        {
                            continue;
                        }
                        commands.Add(i.Split('\t')[0]);
                        SortOnColor(i.Split('\t')[0], i.Split('\t')[1]);
                    }
                }
            }
            return commands;
        }


        /// <summary>
        /// Loader( загружает ключевые слова библиотек keywords.txt, если folder не указана - загружает все
        /// </summary>
        /// <param name="folder"> папка с библиотеками</param>
        /// <returns> Список ключевых слов, в случае если команда пуста - загружает все ключевые слова библиотек, иначе загружает указанную библиотеку.</returns> 
        public static List<string> LoadLibStyle(string folder = "")
        {
            List<string> commands = new List<string>();
            // With no folder, every library under every existing LibPaths entry is read. With a
            // folder name, only the first subfolder whose path string equals dir plus backslash
            // plus that name is read, and its words are returned at once. A name that matches
            // nothing gives an empty list.
            foreach (string dir in LibPaths.Where(Directory.Exists))
            {
                foreach (string lib in Directory.GetDirectories(dir))
                {
                    if (folder == "")
                    {
                        commands.AddRange(GetKeyWords(lib));
                    }
                    else if (dir + "\\" + folder == lib)
                    {
                        commands.AddRange(GetKeyWords(lib));
                        return commands;
                    }
                }
            }
            return commands;
        }

        /// <summary>
        /// Loader( Загружает ключевые слова о стандартных библиотеках.
        /// </summary>
        /// <param name="LoadIsNotInclude">Библиотека, которая не была указана в коде.</param>
        /// <returns>Список ключевых слов.</returns> 
        public static List<string> LoadArduinoKeyWords(string LoadIsNotInclude = "")
        {

            List<string> commands = new List<string>();

            // Each DefaultLib name is itself returned and coloured dark_orange before any
            // keywords, so it also counts in the repeat checks below.
            foreach (string j in DefaultLib)
            {
                commands.Add(j);
                SortOnColor(j, "KEYWORD3");
            }

            // With a name given, only KeyWord.Libraries is read for it, and the indexer throws if
            // the name is absent. Entries are separated by ';' and each has the form word, tab,
            // type.
            if (LoadIsNotInclude != "")
            {
                foreach (string i in KeyWord.Libraries[LoadIsNotInclude].Split(';'))
                {
                    string[] i_split = i.Split('\t');
                    if (i == "" || i_split.Count() < 2 || commands.Contains(i_split[0]))
                    {
                        continue;
                    }
                    commands.Add(i_split[0].Trim('\\') ?? "");
                    SortOnColor(i_split[0].Trim('\\'), i_split[1]);
                }
            }
            else
            {
                // With no name, a default library is read only if IncludeLib has an entry for it,
                // it is in LibNeeded, or its name contains ".custom".
                foreach (string lib in LoadSettings.DefaultLib)
                {
                    if (IncludeLib.ContainsKey(lib) || LoadSettings.LibNeeded.Contains(lib) || lib.Contains(".custom"))
                    {
                        // KeyWord.Libraries is tried first. Otherwise KeyWord.CustomLib must hold
                        // the name, which CheckDefaulLib made true for the entries present when
                        // Load ran.
                        if (KeyWord.Libraries.ContainsKey(lib))
                        {
                            foreach (string i in KeyWord.Libraries[lib].Split(';'))
                            {
                                string[] i_split = i.Split('\t');
                                if (i == "" || i_split.Count() < 2 || commands.Contains(i_split[0]))
                                {
                                    continue;
                                }
                                commands.Add(i_split[0].Trim('\\') ?? "");
                                SortOnColor(i_split[0].Trim('\\'), i_split[1]);

                            }
                        }
                        else
                        {
                            foreach (string i in KeyWord.CustomLib[lib])
                            {
                                string[] i_split = i.Split('\t');
                                if (i == "" || i_split.Count() < 2 || commands.Contains(i_split[0]))
                                {
                                    continue;
                                }
                                commands.Add(i_split[0].Trim('\\') ?? "");
                                SortOnColor(i_split[0].Trim('\\'), i_split[1]);
                            }
                        }
                    }
                }
            }
            return commands;
        }

        /// <summary>
        /// Служит для проверки спаршеного файла с настройками, при нарушении данной структурый записывает настройки по умолчанию.
        /// </summary>
        public static void CheckSettings()
        {
            // restart records whether a default was added, so Settings.cfg is rewritten only when
            // a key was missing.
            bool restart = false;

            if (!Settings.ContainsKey("FontSizeRedactor")) { Settings.Add("FontSizeRedactor", "12"); restart = true; }
            if (!Settings.ContainsKey("LastProject")) { Settings.Add("LastProject", "None"); restart = true; }
            if (!Settings.ContainsKey("FontSizeFiles")) { Settings.Add("FontSizeFiles", "10"); restart = true; }
            if (!Settings.ContainsKey("TimeDeltaAutoSave")) { Settings.Add("TimeDeltaAutoSave", "300"); restart = true; }
            if (!Settings.ContainsKey("AutoSave")) { Settings.Add("AutoSave", "0"); restart = true; }
            if (!Settings.ContainsKey("FullScreen")) { Settings.Add("FullScreen", "0"); restart = true; }
            // The defaults written by CreateFodlerFiles lack this key, so a first run sets restart
            // here and the file is rewritten with ProjectsFolder=None.
            if (!Settings.ContainsKey("ProjectsFolder")) { Settings.Add("ProjectsFolder", "None"); restart = true; }
            if (!Settings.ContainsKey("ColorSyntacticInterval")) { Settings.Add("ColorSyntacticInterval", "500"); restart = true; }
            else
            {
                int temp;
                // A value that is present but not an integer, such as "fast", is replaced by "500"
                // in memory only. restart is not set for this case, so the file keeps the old text
                // unless some key was missing.
                if (!int.TryParse(Settings["ColorSyntacticInterval"], out temp)) { Settings["ColorSyntacticInterval"] = "500"; }
            }

            if (!Settings.ContainsKey("ScaleDocumentMap")) { Settings.Add("ScaleDocumentMap", "0,3"); restart = true; }
            if (!Settings.ContainsKey("ColorSyntacticAutoChangeInterval")) { Settings.Add("ColorSyntacticAutoChangeInterval", "1"); restart = true; }
            if (!Settings.ContainsKey("InfoFile")) { Settings.Add("InfoFile", "1"); restart = true; }
            if (!Settings.ContainsKey("InfoDirectory")) { Settings.Add("InfoDirectory", "1"); restart = true; }

            if (restart)
            {
                // Uses the same key=value-per-line format as Save, so Load can parse the rewritten
                // file.
                string write = "";
                foreach (string value in LoadSettings.Settings.Keys)
                {
                    write = write + value + "=" + LoadSettings.Settings[value] + "\n";
                }
                File.WriteAllText(Directory.GetCurrentDirectory() + "\\Settings\\Settings.cfg", write, Encoding.UTF8);
            }


        }

        /// <summary>
        /// Проверяет основные библиотеки среды разработки(Arduino/SotfwareSerial и тд) на наличие.
        /// </summary>
        static private void CheckDefaulLib()
        {
            // Names are collected first and removed afterwards because removing from DefaultLib
            // while enumerating it would throw.
            List<string> lists = new List<string>();
            foreach (string i in DefaultLib)
            {
                // A name survives if either KeyWord table holds it. Custom libraries must already
                // be in KeyWord.CustomLib, as LoadLibCustom puts them, when Load runs, or they are
                // dropped here.
                if (!KeyWord.CustomLib.ContainsKey(i) && !KeyWord.Libraries.ContainsKey(i))
                {
                    lists.Add(i);
                }
            }
            foreach (string i in lists)
            {
                DefaultLib.Remove(i);
            }
        }

        /// <summary>
        /// Чтение файла с настройкой для среды разработки с расширением .ini
        /// </summary>
        static private void ReadIniFiles()
        {
            string temp = "FontSizeRedactor=12\n" +
                "LastProject=None\nFontSizeFiles=10\nTimeDeltaAutoSave=300\nAutoSave=0\nFullScreen=0" +
                "ColorSyntacticInterval=500" +
                "ColorSyntacticAutoChangeInterval=1" +
                "ScaleDocumentMap=0,3";
            // Reads the MainSettings section of config.ini through SettingsFiles. Settings.Add
            // throws on a key that is already present, so this expects a Settings without these
            // keys.
            if (SettingsFiles.KeyExists("MainSettings", "FontSizeRedactor"))
            {
                LoadSettings.Settings.Add("FontSizeRedactor", SettingsFiles.ReadINI("MainSettings", "FontSizeRedactor"));
            }
            else
            {
                LoadSettings.Settings.Add("FontSizeRedactor", "12");
            }
            // When LastProject or FontSizeFiles exists in the INI, nothing is added for it; only
            // missing keys get defaults.
            if (SettingsFiles.KeyExists("MainSettings", "LastProject"))
            {

            }
            else
            {
                LoadSettings.Settings.Add("LastProject", "None");
            }
            if (SettingsFiles.KeyExists("MainSettings", "FontSizeFiles"))
            {

            }
            else
            {
                LoadSettings.Settings.Add("FontSizeFiles", "10");
            }
        }

        /// <summary>
        /// Проверяет загружает все настройки.
        /// </summary>
        static public void Load()
        {
            // Needs the four files created by CreateFodlerFiles, because ReadAllText throws on a
            // missing file. FilterFiles and Settings are cleared first, while LibPaths and
            // DefaultLib are only appended to.
            FilterFiles.Clear();
            Settings.Clear();

            // Lines are split on '\n' only, and empty entries are dropped, so a trailing newline
            // adds nothing.
            foreach (string i in File.ReadAllText(Directory.GetCurrentDirectory() + "\\Settings\\FilterFiles.cfg", Encoding.UTF8).Split('\n'))
            {
                if (i != "")
                {
                    FilterFiles.Add(i);
                }
            }
            foreach (string i in File.ReadAllText(Directory.GetCurrentDirectory() + "\\Settings\\ListLib.cfg", Encoding.UTF8).Split('\n'))
            {
                if (i != "")
                {
                    LibPaths.Add(i);
                }
            }

            foreach (string i in File.ReadAllText(Directory.GetCurrentDirectory() + "\\Settings\\DefaultLib.cfg", Encoding.UTF8).Split('\n'))
            {
                // The Contains check keeps DefaultLib free of repeats, including the two built-in
                // names that Save writes into the file.
                if (i != "" && !DefaultLib.Contains(i))
                {
                    DefaultLib.Add(i);
                }
            }
            foreach (string i in File.ReadAllText(Directory.GetCurrentDirectory() + "\\Settings\\Settings.cfg", Encoding.UTF8).Split('\n'))
            {
                if (i != "")
                {
                    // Each non-empty line must contain '=' and a key not seen before. The key is
                    // the text before the first '=', the value is the text between the first and
                    // second '=', and Dictionary.Add throws on a repeated key. For
                    // "ScaleDocumentMap=0,3" the key is ScaleDocumentMap and the value is 0,3.
                    Settings.Add(i.Split('=')[0], i.Split('=')[1]);
                }
            }

            // CheckSettings runs after parsing so missing keys get defaults. CheckDefaulLib then
            // tests DefaultLib against the KeyWord tables as they stand at this moment.
            CheckSettings();
            CheckDefaulLib();
        }
    }
}
