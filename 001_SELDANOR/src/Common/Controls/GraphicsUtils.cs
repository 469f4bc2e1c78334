using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SELDANOR.Common.Controls
{
	public static class GraphicsUtils
	{
		/// <summary>
		/// A gradient over the rectangle from the colour of a solid brush (else from the end
		/// colour) to the end colour, along the angle in degrees (0: left to right).
		/// </summary>
		public static Brush CreateGradientBrush(Rectangle rect, Brush from, Color to, float angle)
		{
			var solid = from as SolidBrush;
			var area = new Rectangle(rect.X, rect.Y, Math.Max(1, rect.Width), Math.Max(1, rect.Height));
			return new LinearGradientBrush(area, solid != null ? solid.Color : to, to, angle);
		}
	}
}
