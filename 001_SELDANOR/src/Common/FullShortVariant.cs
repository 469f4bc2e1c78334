using System;

namespace SELDANOR.Common
{
	/// <summary>
	/// A name in its full form and its abbreviation.
	/// </summary>
	[Serializable]
	public class FullShortVariant
	{
		public string name { get; set; }

		public string abbr { get; set; }
	}
}
