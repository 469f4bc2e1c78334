namespace SELDANOR.Ribbon
{
	/// <summary>
	/// Helpers for sizes in millimetres as the layout compares them.
	/// </summary>
	public static class RsRibbonHelpers
	{
		/// <summary>
		/// Sizes closer than a thousandth of a millimetre count as equal.
		/// </summary>
		private const double Tolerance = 0.001;

		public static bool IsSmallerOrEqual(double a, double b)
		{
			return a <= b + Tolerance;
		}
	}
}
