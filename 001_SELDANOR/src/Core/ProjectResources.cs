using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using SELDANOR.Scripts;

namespace SELDANOR.Core
{
	/// <summary>
	/// The resources the projects share: their fonts, stored in the add-in's data folder, and
	/// the string table that shows the resources' names.
	/// </summary>
	public static class ProjectResources
	{
		/// <summary>
		/// Shows a resource's name in the application's language.
		/// </summary>
		public class StringTable
		{
			/// <summary>
			/// The text of the name's string id; the name itself when the store has no such id.
			/// </summary>
			public string GetLocalizedString(string name)
			{
				return Localization.GetString(name, Localization.GetCultureOfApplication());
			}
		}

		public static readonly StringTable PROJECT_RES_STRINGTABLE = new StringTable();

		/// <summary>
		/// The fonts the font lists edit; Serialize stores them.
		/// </summary>
		public static readonly List<ProjectResourceFont> Fonts = new List<ProjectResourceFont>();

		/// <summary>
		/// Where Serialize writes: ProjectResources.xml in the add-in's data folder.
		/// </summary>
		private static string FileName
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SELDANOR", "ProjectResources.xml"); }
		}

		/// <summary>
		/// Writes the resources to FileName.
		/// </summary>
		public static void Serialize()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FileName));
			using (var stream = File.Create(FileName))
				new DataContractSerializer(typeof(List<ProjectResourceFont>)).WriteObject(stream, Fonts);
		}
	}
}
