using System;
using System.Globalization;
using SELDANOR.Scripts;

namespace SELDANOR.Common
{
	/// <summary>
	/// A message from the string store by its id.
	/// </summary>
	public static class ParametredStringResult
	{
		/// <summary>
		/// The message in the culture; for an id the store lacks, the id itself when fallbackToId
		/// is set, else an empty string.
		/// </summary>
		public static string GetString(CultureInfo culture, bool fallbackToId, string id)
		{
			var text = Localization.GetString(id, culture);
			return text == id && !fallbackToId ? String.Empty : text;
		}
	}
}
