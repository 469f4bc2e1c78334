using System;
using System.ComponentModel;
using System.Linq;

namespace SELDANOR.Common
{
	public static class Tools
	{
		/// <summary>
		/// The enum value whose Description (or name) is the text; the fallback when none is.
		/// </summary>
		public static T EnumWithDesc<T>(string text, T fallback) where T : struct
		{
			if (String.IsNullOrEmpty(text))
				return fallback;
			foreach (T value in Enum.GetValues(typeof(T)).Cast<T>())
			{
				if (Description(value) == text || value.ToString() == text)
					return value;
			}
			return fallback;
		}

		/// <summary>
		/// The Description attribute's text of an enum value, else its name.
		/// </summary>
		public static string Description(object value)
		{
			var field = value.GetType().GetField(value.ToString());
			var attribute = field == null ? null : field.GetCustomAttributes(typeof(DescriptionAttribute), false).OfType<DescriptionAttribute>().FirstOrDefault();
			return attribute == null ? value.ToString() : attribute.Description;
		}
	}
}
