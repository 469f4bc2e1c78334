using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace SELDANOR.Scripts.VDP
{
	/// <summary>
	/// The printer the records of a job go to: the default printer.
	/// </summary>
	public class VdpPrinterDevice
	{
		/// <summary>
		/// Prints one page for the record: a line "name: value" for each of its values.
		/// </summary>
		public void SendToPrinter(Dictionary<string, string> context)
		{
			using (var document = new PrintDocument())
			using (var font = new Font(FontFamily.GenericSansSerif, 10))
			{
				document.PrintPage += (sender, e) =>
				{
					float y = e.MarginBounds.Top;
					foreach (var value in context)
					{
						e.Graphics.DrawString(value.Key + ": " + value.Value, font, Brushes.Black, e.MarginBounds.Left, y);
						y += font.GetHeight(e.Graphics);
					}
				};
				document.Print();
			}
		}
	}
}
