using System;
using System.Xml.Serialization;
using SELDANOR.Common;

namespace SELDANOR.Scripts.ExportToJpeg
{
	/// <summary>
	/// Settings of the JPEG export: the pages it takes and the area it works on.
	/// </summary>
	[Serializable]
	public class ExportToJpegSettings : BaseScriptSettings
	{
		public ExportToJpegSettings()
		{
			ExportOptions = new ExportOptions();
			ProcessArea = ProcessArea.Document;
		}

		public ExportOptions ExportOptions { get; set; }

		public ProcessArea ProcessArea { get; set; }

		/// <summary>
		/// The even-odd rule of the export; the window's page panel shows the pages taken as
		/// cleared while it is off.
		/// </summary>
		public bool EvenOddRule { get; set; }

		/// <summary>
		/// The colours of the active document's palette.
		/// </summary>
		[XmlIgnore]
		public Corel.Interop.CorelDRAW.Color[] DocumentColorPalette { get; set; }

		/// <summary>
		/// True while the settings are being replaced as a whole, as by a preset.
		/// </summary>
		[XmlIgnore]
		public bool IsUpdating { get; set; }
	}
}
