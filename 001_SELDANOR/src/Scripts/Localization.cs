using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace SELDANOR.Scripts
{
	/// <summary>
	/// The add-in's one string store. Every entry point that the code reaches its strings through
	/// (StringLocalizer.Translate, ResStrings, the controls' localization) reads from here. The
	/// strings are the embedded Resources/strings.tsv: one id a line, then its English and its
	/// Russian text, separated by tabs.
	/// </summary>
	public static class Localization
	{
		private static readonly Dictionary<string, string[]> strings = Load();

		/// <summary>
		/// The interface culture of the running application.
		/// </summary>
		public static CultureInfo GetCultureOfApplication()
		{
			return CultureInfo.CurrentUICulture;
		}

		/// <summary>
		/// The culture that a script's strings are shown in.
		/// </summary>
		public static CultureInfo GetCultureCompatibleResources(BaseScript script)
		{
			return GetCultureOfApplication();
		}

		public static string GetString(string id, BaseScript script)
		{
			return GetString(id, GetCultureCompatibleResources(script));
		}

		/// <summary>
		/// The text of the id in the culture's language (Russian or else English); the id itself
		/// when the store does not hold it.
		/// </summary>
		public static string GetString(string id, CultureInfo culture)
		{
			string[] texts;
			if (id == null || !strings.TryGetValue(id, out texts))
				return id;
			bool russian = culture != null && culture.TwoLetterISOLanguageName == "ru";
			return russian && texts.Length > 1 && texts[1].Length > 0 ? texts[1] : texts[0];
		}

		private static Dictionary<string, string[]> Load()
		{
			var result = new Dictionary<string, string[]>(StringComparer.Ordinal);
			using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SELDANOR.Resources.strings.tsv"))
			using (var reader = new StreamReader(stream, Encoding.UTF8))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					var columns = line.Split('\t');
					if (columns.Length < 2 || line.StartsWith("#"))
						continue;
					result[columns[0]] = new[] { columns[1], columns.Length > 2 ? columns[2] : "" };
				}
			}
			return result;
		}
	}
}
