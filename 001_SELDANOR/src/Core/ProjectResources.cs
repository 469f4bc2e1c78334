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
		/// The fonts the font lists edit; Serialize stores them, and they are read back when
		/// first used.
		/// </summary>
		public static readonly List<ProjectResourceFont> Fonts = Deserialize();

		/// <summary>
		/// Where Serialize writes: ProjectResources.xml in the add-in's data folder.
		/// </summary>
		private static string FileName
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SELDANOR", "ProjectResources.xml"); }
		}

		/// <summary>
		/// Writes and reads the fonts; a font's style and unit go as values of their own types.
		/// </summary>
		private static DataContractSerializer Serializer
		{
			get { return new DataContractSerializer(typeof(List<ProjectResourceFont>), new[] { typeof(System.Drawing.FontStyle), typeof(System.Drawing.GraphicsUnit) }); }
		}

		/// <summary>
		/// Writes the resources to FileName.
		/// </summary>
		public static void Serialize()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FileName));
			using (var stream = File.Create(FileName))
				Serializer.WriteObject(stream, Fonts);
		}

		/// <summary>
		/// The fonts Serialize wrote to FileName; none before it first wrote.
		/// </summary>
		private static List<ProjectResourceFont> Deserialize()
		{
			if (!File.Exists(FileName))
				return new List<ProjectResourceFont>();
			using (var stream = File.OpenRead(FileName))
				return (List<ProjectResourceFont>)Serializer.ReadObject(stream);
		}
	}
}
