/*
 * Holds two serializable data classes, both filled with defaults on construction: Project
 * describes one sketch project, and Settings holds the editor's options. LibrariesAndParameters
 * reads Settings through MainForm.SettingsJSON. It uses LibPaths as the library folders to scan
 * and DefaultLib as the libraries whose keywords load without an include.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ArduinoPad {
    [Serializable]
    public class Project {
        public int CountChanges { get; set; }
        /// <summary>
        /// The default name is the first 8 characters of the Base64 text of a fresh Guid string, so
        /// it can hold letters, digits, '+' or '/'.
        /// </summary>
        public string Name { get; set; } = Convert.ToBase64String(Encoding.UTF8.GetBytes(Guid.NewGuid().ToString())).Remove(8);
        public string Version { get; set; } = "1.0.0";
        public List<string> ListHide { get; set; } = new List<string>();
        public List<string> CustomType { get; set; } = new List<string>();
        public List<string> LoadFiles { get; set; } = new List<string>();
        public List<string> TimeChanges { get; set; } = new List<string>();
        /// <summary>
        /// Draws its own Guid, so the default folder suffix differs from the default Name.
        /// </summary>
        public string Path { get; set; } = Directory.GetCurrentDirectory() + "\\Projects\\" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Guid.NewGuid().ToString())).Remove(8);
        
        /// <summary>
        /// Full path to the folder with INO files.
        /// </summary>
        public string FolderInoFiles { get; set; } = "\\main";

        /// <summary>
        /// Folder path with INO files relative to project path.
        /// </summary>
        public string ShortFolderInoFiles { get; set; } = "\\main";
    }

    [Serializable]
    public class Settings {
        public List<string> Command { get; set; } = new List<string>();

        public bool FullScreen { get; set; }
        public bool AutoSave { get; set; }

        public string LastProject { get; set; }
        public string ProjectsFolder { get; set; }

        public List<string> FilterFiles { get; set; } = new List<string>() { "txt", "ino" };

        /// <summary>
        /// The library scans skip folders that don't exist rather than raising an error.
        /// </summary>
        public List<string> LibPaths { get; set; } = new List<string>() { @"C:\Users\" + Environment.UserName + @"\Documents\Arduino\libraries" };
        /// <summary>
        /// Load removes any entry that is found in neither KeyWord.CustomLib nor KeyWord.Libraries.
        /// </summary>
        public List<string> DefaultLib { get; set; } = new List<string>() { "Arduino", "SoftwareSerial", "StyleC/CPP" };

        public float FontSizeFiles { get; set; } = 12f;
        public float FontSizeRedactor { get; set; } = 12f;
        public float ScaleDocumentMap { get; set; } = 0.3f;
        public bool InfoFile { get; set; } = true;
        public bool InfoDirectory { get; set; } = true;
        public bool CheckUpdate { get; set; } = true;
        public int TimeDeltaAutoSave { get; set; } = 300;
        public int ColorSyntacticInterval { get; set; } = 500;
        public bool ColorSyntacticAutoChangeInterval { get; set; } = true;
        public string UpdateServer { get; set; } = "http://localhost:8125/";
    }
}
