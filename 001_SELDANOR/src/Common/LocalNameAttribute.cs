using System;

namespace SELDANOR.Common
{
	/// <summary>
	/// The English and Russian names that the interface shows for an enum value.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class LocalNameAttribute : Attribute
	{
		public LocalNameAttribute(string en, string ru)
		{
			En = en;
			Ru = ru;
		}

		public string En { get; private set; }

		public string Ru { get; private set; }
	}
}
