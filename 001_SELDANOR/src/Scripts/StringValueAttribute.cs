using System;

namespace SELDANOR.Scripts
{
	/// <summary>
	/// The text an enum value is shown as.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class StringValueAttribute : Attribute
	{
		public StringValueAttribute(string value)
		{
			Value = value;
		}

		public string Value { get; private set; }
	}
}
