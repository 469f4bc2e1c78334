using Corel.Interop.CorelDRAW;
using SELDANOR.Common;

namespace SELDANOR.Scripts.ExportToJpeg
{
	/// <summary>
	/// The JPEG export of the pages the settings choose.
	/// </summary>
	public class ExportToJpegScript : BaseScript
	{
		public ExportToJpegScript(Application corelApp, ExportToJpegSettings settings)
			: base(corelApp)
		{
			ScriptSpecificSettings = settings;
		}

		/// <summary>
		/// A run writes no file: the writer of a page as a JPEG image, with the settings'
		/// quality and colours, is not in the build yet.
		/// </summary>
		protected override void Execute(ProcessArea area)
		{
		}
	}
}
