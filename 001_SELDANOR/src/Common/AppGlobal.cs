using System;
using System.IO;

namespace SELDANOR.Common
{
	/// <summary>
	/// Facts about the add-in's installation that every script shares.
	/// </summary>
	public static class AppGlobal
	{
		/// <summary>
		/// The folder of the user's own data: SELDANOR_CUSTOM_DATA, else SELDANOR in the user's
		/// application data.
		/// </summary>
		public static string CustomDataFolder
		{
			get
			{
				return Environment.GetEnvironmentVariable("SELDANOR_CUSTOM_DATA")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SELDANOR");
			}
		}

		/// <summary>
		/// Whether the user keeps own layout defaults (LayoutDefaults.xml in CustomDataFolder).
		/// </summary>
		public static bool IsRsCustomData
		{
			get { return File.Exists(Path.Combine(CustomDataFolder, "LayoutDefaults.xml")); }
		}
	}
}
