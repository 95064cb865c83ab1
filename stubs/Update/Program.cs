/*
 * Stand-in for Update.exe, the separate updater that ArduinoPad starts with the argument
 * "ArduinoPad.exe". It installs nothing: it appends the request (its arguments and the time) to
 * Update.log in the current folder and exits.
 */
using System;
using System.IO;

namespace Update {
	static class Program {
		static void Main(string[] args) {
			File.AppendAllText("Update.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + string.Join(" ", args) + Environment.NewLine);
		}
	}
}
