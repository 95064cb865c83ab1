namespace ArduinoPad {
	/// <summary>
	/// Requests that the settings dialog leaves for the main window.
	/// </summary>
	class Command {
		/// <summary>
		/// Set when the project's folder name is edited; the main window then moves the folder to SettingsForm.ProjectFolderName.
		/// </summary>
		public static bool RenameProject;
	}
}
