using System;

namespace SELDANOR.Scripts.Layout
{
	/// <summary>
	/// A bleed given per side, with Main as the value all sides share.
	/// </summary>
	[Serializable]
	public class FourValueParam
	{
		public double Main { get; set; }
		public double Left { get; set; }
		public double Right { get; set; }
		public double Top { get; set; }
		public double Bottom { get; set; }
	}

	/// <summary>
	/// A sheet bleed: Main as the shared value and Left.
	/// </summary>
	[Serializable]
	public class TwoValueParam
	{
		public double Main { get; set; }
		public double Left { get; set; }
	}
}
