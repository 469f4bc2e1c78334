using System;
using System.Collections.Generic;
using System.Linq;
using Corel.Interop.CorelDRAW;

namespace SELDANOR.Scripts.Calendars
{
	/// <summary>
	/// The part of the holder the free-layout generator uses: the resources of a template file
	/// opened in the editor.
	/// </summary>
	public partial class CalendarCdrResourcesHolder
	{
		/// <summary>
		/// Holds the resources of the template document opened from the file.
		/// </summary>
		public CalendarCdrResourcesHolder(string uri, Document document)
		{
			this.uri = uri;
			this.document = document;
		}

		/// <summary>
		/// The template's file.
		/// </summary>
		public string uri { get; private set; }

		/// <summary>
		/// The template's document.
		/// </summary>
		public Document document { get; private set; }

		/// <summary>
		/// The colours the template's shapes fill with, numbered from 1 in their order; the first
		/// is the default.
		/// </summary>
		public IEnumerable<ProjectResourceColor> GetColors()
		{
			return document.Palette.Colors.Select((c, i) => new ProjectResourceColor { resourceNo = i + 1, Name = c.Name, isDefault = i == 0, Color = System.Drawing.Color.FromArgb(c.RGBRed, c.RGBGreen, c.RGBBlue) });
		}

		/// <summary>
		/// Returns a color object as context of the app and properties: the document's colour of
		/// the number (from 1, as GetColors numbers them), tinted by the percent given (lighter
		/// towards white, below 0 darker towards black, as ColorCalculation.AdjustColorTint on
		/// screen); a CMYK colour stays CMYK, another one tinted turns RGB. Null for no such colour.
		/// </summary>
		public Corel.Interop.CorelDRAW.Color GetColor(int no, int tint)
		{
			var palette = document.Palette.Colors;
			if (no < 1 || no > palette.Length)
				return null;
			var color = palette[no - 1];
			double factor = tint / 100.0;
			if (color.Type == cdrColorType.cdrColorCMYK)
			{
				if (factor < 0)
					return document.Application.CreateCMYKColor(color.CMYKCyan, color.CMYKMagenta, color.CMYKYellow, (int)Math.Round(color.CMYKBlack - (100 - color.CMYKBlack) * factor));
				Func<int, int> lighter = ink => (int)Math.Round(ink * (1 - factor));
				return document.Application.CreateCMYKColor(lighter(color.CMYKCyan), lighter(color.CMYKMagenta), lighter(color.CMYKYellow), lighter(color.CMYKBlack));
			}
			if (tint == 0)
				return color;
			var rgb = SELDANOR.Common.ColorCalculation.AdjustColorTint(System.Drawing.Color.FromArgb(color.RGBRed, color.RGBGreen, color.RGBBlue), factor);
			return document.Application.CreateRGBColor(rgb.R, rgb.G, rgb.B);
		}

		/// <summary>
		/// The template's symbol fonts: each text shape named "moon" (a moon font) or "symbols",
		/// its font the symbol font and its characters the font's symbols.
		/// </summary>
		public IEnumerable<CalendarSymbolFont> GetSymbolFonts()
		{
			foreach (Page page in document.Pages)
				foreach (Shape shape in page.Shapes)
					if (shape.Text != null && (shape.Name == "moon" || shape.Name == "symbols"))
						yield return new CalendarSymbolFont { fileName = shape.Text.Story.Font.Name, isMoonFont = shape.Name == "moon", symbols = shape.Text.Story.Text };
		}
	}
}
