using System;
using System.IO;
using System.Reflection;
using System.Xml;
using SELDANOR.Common;

namespace SELDANOR
{
	/// <summary>
	/// Facts about an embedded data file: the interface language it is read for.
	/// </summary>
	public class Metadata
	{
		/// <summary>
		/// The interface language of the application as a SupportedLanguagesEnum code: Russian
		/// for a Russian interface, else English.
		/// </summary>
		public static int LingvoCodeID
		{
			get
			{
				var culture = Scripts.Localization.GetCultureOfApplication();
				return (int)(culture.TwoLetterISOLanguageName == "ru" ? SupportedLanguagesEnum.Русский : SupportedLanguagesEnum.Английский);
			}
		}

		/// <summary>
		/// The file's interface language: its root element's lingvo attribute, or the
		/// application's when the file names none.
		/// </summary>
		public int lingvo;

		/// <summary>
		/// Reads the metadata of an embedded XML file of the assembly.
		/// </summary>
		public static Metadata LoadFromAssembly(Assembly assembly, string resourceName)
		{
			using (var stream = assembly.GetManifestResourceStream(resourceName))
			{
				if (stream == null)
					throw new FileNotFoundException("The assembly holds no resource " + resourceName + ".", resourceName);
				using (var reader = XmlReader.Create(stream))
				{
					reader.MoveToContent();
					var value = reader.GetAttribute("lingvo");
					return new Metadata { lingvo = value == null ? LingvoCodeID : Int32.Parse(value) };
				}
			}
		}
	}
}
