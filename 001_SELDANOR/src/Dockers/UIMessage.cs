using SELDANOR.Scripts;

namespace SELDANOR.Dockers
{
	/// <summary>
	/// The Pro actions docker's messages, from the string store in the application's language.
	/// </summary>
	internal static class UIMessage
	{
		private static string Get(string id)
		{
			return Localization.GetString(id, Localization.GetCultureOfApplication());
		}

		public static string ScriptNotLicensed { get { return Get("PRO_SCRIPT_NOT_LICENSED"); } }
		public static string ProActionsNoSelection { get { return Get("PRO_ACTIONS_NO_SELECTION"); } }
		public static string ProActionsExecute { get { return Get("PRO_ACTIONS_EXECUTE"); } }
		public static string ProActionsExecuting { get { return Get("PRO_ACTIONS_EXECUTING"); } }
		public static string AdjacentAlignRunning { get { return Get("PRO_ADJACENT_ALIGN_RUNNING"); } }
		public static string AdjacentAlignFinished { get { return Get("PRO_ADJACENT_ALIGN_FINISHED"); } }
		public static string DeleteGuidesRunning { get { return Get("PRO_DELETE_GUIDES_RUNNING"); } }
		public static string DeleteGuidesFinished { get { return Get("PRO_DELETE_GUIDES_FINISHED"); } }
		public static string PowerclipActionsRunning { get { return Get("PRO_POWERCLIP_ACTIONS_RUNNING"); } }
		public static string PowerclipActionsFinished { get { return Get("PRO_POWERCLIP_ACTIONS_FINISHED"); } }
		public static string RevertSymbolsRunning { get { return Get("PRO_REVERT_SYMBOLS_RUNNING"); } }
		public static string RevertSymbolsFinished { get { return Get("PRO_REVERT_SYMBOLS_FINISHED"); } }
		public static string ShapeSplitRunning { get { return Get("PRO_SHAPE_SPLIT_RUNNING"); } }
		public static string ShapeSplitFinished { get { return Get("PRO_SHAPE_SPLIT_FINISHED"); } }
	}

	/// <summary>
	/// The dockers' settings of the installation and of the collected document data.
	/// </summary>
	internal static class Settings
	{
		public static InstallationSettings Instalation { get; } = new InstallationSettings();

		/// <summary>
		/// The value collected under the name; null when none was.
		/// </summary>
		public static string GetSettingValue(string name, System.Collections.Generic.Dictionary<string, string> data)
		{
			string value;
			return data != null && data.TryGetValue(name, out value) ? value : null;
		}
	}

	internal class InstallationSettings
	{
		public ProInterfaceSettings ProInterface { get; } = new ProInterfaceSettings();
	}

	internal class ProInterfaceSettings
	{
		/// <summary>
		/// What the labels of the Pro functions begin with.
		/// </summary>
		public string ProFunctionsLabelPrefix { get { return Localization.GetString("PRO_FUNCTIONS_LABEL_PREFIX", Localization.GetCultureOfApplication()); } }
	}
}
