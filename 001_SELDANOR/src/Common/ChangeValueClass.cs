using System;

namespace SELDANOR.Common
{
	/// <summary>
	/// Converts a length shown in one kind of units into another.
	/// </summary>
	public static class ChangeValueClass
	{
		/// <summary>
		/// The value, given in the units "from", in the units "to".
		/// </summary>
		public static decimal ChangeRebootValue(UnitsEnum to, double value, UnitsEnum from)
		{
			return (decimal)value * Millimetres(from) / Millimetres(to);
		}

		private static decimal Millimetres(UnitsEnum units)
		{
			switch (units)
			{
				case UnitsEnum.Milimeters:
					return 1m;
				case UnitsEnum.Centimeters:
					return 10m;
				case UnitsEnum.Inch:
				case UnitsEnum.Inches:
					return 25.4m;
				default:
					throw new ArgumentOutOfRangeException("units", units, "No length in millimetres is known for these units.");
			}
		}
	}
}
