using System;
using System.Collections.Generic;
using System.Linq;

namespace SELDANOR.Common
{
	/// <summary>
	/// Reads a range of page numbers as the user types it: numbers and from-to spans separated
	/// by commas or semicolons ("1-3, 5"), or "all".
	/// </summary>
	public class PagesRangeParser
	{
		private readonly string range;
		private readonly int pagesCount;

		public PagesRangeParser(string range, int pagesCount)
		{
			this.range = range ?? string.Empty;
			this.pagesCount = pagesCount;
		}

		/// <summary>
		/// The pages of the range in ascending order, each once; numbers outside 1..pagesCount
		/// and parts that are not numbers are left out, and a span may run downwards ("5-3").
		/// </summary>
		public int[] Parse()
		{
			if (range.Trim().Equals("all", StringComparison.OrdinalIgnoreCase))
				return Enumerable.Range(1, Math.Max(pagesCount, 0)).ToArray();
			var pages = new SortedSet<int>();
			foreach (var part in range.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var ends = part.Split('-');
				int from, to;
				if (ends.Length == 1 && int.TryParse(ends[0].Trim(), out from))
					to = from;
				else if (ends.Length != 2 || !int.TryParse(ends[0].Trim(), out from) || !int.TryParse(ends[1].Trim(), out to))
					continue;
				for (int page = Math.Max(Math.Min(from, to), 1); page <= Math.Min(Math.Max(from, to), pagesCount); page++)
					pages.Add(page);
			}
			return pages.ToArray();
		}
	}
}
