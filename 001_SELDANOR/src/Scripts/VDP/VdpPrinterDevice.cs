using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace SELDANOR.Scripts.VDP
{
	/// <summary>
	/// The printer the records of a job go to: the default printer.
	/// </summary>
	public class VdpPrinterDevice
	{
		/// <summary>
		/// True during a print run.
		/// </summary>
		public bool Printing { get; set; }

		/// <summary>
		/// How the pages are printed; null prints them on the default printer as the system does.
		/// </summary>
		public PrintController PrintController { get; set; }

		/// <summary>
		/// Prints the record's page: the image its context names under __PageImage, at its size,
		/// from the top left of the margins. A record without a page image prints nothing.
		/// </summary>
		public void SendToPrinter(Dictionary<string, string> context)
		{
			// Records go to the printer only during a print run.
			string file;
			if (!Printing || !context.TryGetValue("__PageImage", out file))
				return;
			using (var image = Image.FromFile(file))
			using (var document = new PrintDocument())
			{
				document.DocumentName = Path.GetFileNameWithoutExtension(file);
				document.PrintPage += (sender, e) => e.Graphics.DrawImage(image, e.MarginBounds.Location);
				if (PrintController != null)
					document.PrintController = PrintController;
				document.Print();
			}
		}
	}
}
