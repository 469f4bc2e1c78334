using System;

namespace SELDANOR.Scripts.Layout
{
	public partial class LayoutGrid
	{
		/// <summary>
		/// How many stations of the size fit along the paper, with the bleed on both sides of each
		/// gutter between two of them (the paper's edges take none); gapMM, when given, is added to
		/// each gutter. The station's size along the paper comes back as size.
		/// </summary>
		private static void CalculateGridSize(decimal bleedMM, double stationSize, double stationOtherSize, double? gapMM, decimal paperSize, out int count, out decimal size)
		{
			decimal station = (decimal)stationSize;
			decimal gutter = 2 * bleedMM + (decimal)(gapMM ?? 0);
			count = 0;
			if (station > 0)
				count = Math.Max(0, (int)Math.Floor((paperSize + gutter) / (station + gutter)));
			size = station;
		}
	}
}
