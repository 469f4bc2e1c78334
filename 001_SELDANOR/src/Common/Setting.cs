using System;
using System.IO;

namespace SELDANOR.Common
{
	/// <summary>
	/// The user's named settings: lines "name=value" in Settings.ini in the custom data folder.
	/// </summary>
	public static class Setting
	{
		/// <summary>
		/// The value of the named setting; null when the file or the name is missing.
		/// </summary>
		public static string GetValue(string name)
		{
			var path = Path.Combine(AppGlobal.CustomDataFolder, "Settings.ini");
			if (!File.Exists(path))
				return null;
			foreach (var line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				if (eq > 0 && line.Substring(0, eq).Trim() == name)
					return line.Substring(eq + 1).Trim();
			}
			return null;
		}
	}
}
