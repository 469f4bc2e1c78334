using System.Collections.Generic;
using System.Linq;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;

namespace SELDANOR.Scripts.Pro
{
	/// <summary>
	/// Splits each selected shape into the cells of a grid: equal rows and columns, or the cells
	/// that the page's guidelines cut it into. The parts take the shape's place.
	/// </summary>
	public class ShapeSplit : ProScript
	{
		private readonly ProSettings settings;

		public ShapeSplit(Application corelApp, ProSettings settings) : base(corelApp)
		{
			this.settings = settings;
		}

		/// <summary>
		/// options: [method (0 parts, 1 guidelines), rows, columns]; rows or columns of 0 take
		/// the defaults.
		/// </summary>
		public void Run(byte[] options)
		{
			if (!CanRun(GuidesZones.Selected))
				return;
			int rows = options[1] > 0 ? options[1] : settings.ShapeSplit.DefaultRow;
			int cols = options[2] > 0 ? options[2] : settings.ShapeSplit.DefaultColumn;
			List<Shape> guides = options[0] == 1 ? Guides() : null;
			int split = 0;
			foreach (Shape shape in Document.SelectionRange.ToList())
			{
				if (shape.BelongsToGuides())
					continue;
				List<double> xs, ys;
				if (guides == null)
				{
					xs = Enumerable.Range(0, cols + 1).Select(i => shape.LeftX + shape.SizeWidth * i / cols).ToList();
					ys = Enumerable.Range(0, rows + 1).Select(i => shape.BottomY + shape.SizeHeight * i / rows).ToList();
				}
				else
				{
					xs = Cuts(shape.LeftX, shape.RightX, guides.Where(g => g.SizeWidth == 0).Select(g => g.LeftX));
					ys = Cuts(shape.BottomY, shape.TopY, guides.Where(g => g.SizeHeight == 0).Select(g => g.BottomY));
					if (xs.Count == 2 && ys.Count == 2)
						continue;
				}
				for (int r = 0; r < ys.Count - 1; r++)
					for (int c = 0; c < xs.Count - 1; c++)
						shape.Duplicate().SetBoundingBox(xs[c], ys[r], xs[c + 1] - xs[c], ys[r + 1] - ys[r]);
				shape.Delete();
				split++;
			}
			if (split == 0)
				Fail("PRO_NOTHING_SPLIT");
		}

		/// <summary>
		/// The guidelines of the active page and of the master page.
		/// </summary>
		private List<Shape> Guides()
		{
			return Document.ActivePage.Shapes.All().Concat(Document.Pages[0].Shapes.All()).Where(s => s.BelongsToGuides()).ToList();
		}

		private static List<double> Cuts(double from, double to, IEnumerable<double> at)
		{
			return new[] { from }.Concat(at.Where(v => v > from && v < to).Distinct().OrderBy(v => v)).Concat(new[] { to }).ToList();
		}
	}
}
