using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace SELDANOR.Scripts.Fonts
{
	/// <summary>
	/// The fonts that come with the add-in's licences, in lists under a key each.
	/// </summary>
	public class LicenseFontContainer
	{
		public Dictionary<string, List<FontInfo>> Fonts { get; set; } = new Dictionary<string, List<FontInfo>>();

		/// <summary>
		/// Where the licensed fonts are kept: LicensedFonts.xml in the add-in's data folder.
		/// </summary>
		private static string FileName
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SELDANOR", "LicensedFonts.xml"); }
		}

		/// <summary>
		/// Reads the licensed fonts; none while the file is missing.
		/// </summary>
		public static LicenseFontContainer Deserialize()
		{
			if (!File.Exists(FileName))
				return new LicenseFontContainer();
			using (var stream = File.OpenRead(FileName))
				return (LicenseFontContainer)new DataContractSerializer(typeof(LicenseFontContainer)).ReadObject(stream);
		}
	}
}
