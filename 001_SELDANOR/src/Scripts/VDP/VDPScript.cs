using Corel.Interop.CorelDRAW;
using SELDANOR.Common;

namespace SELDANOR.Scripts.VDP
{
	/// <summary>
	/// The variable-data-print script, with the VDP settings as its own settings.
	/// </summary>
	public class VDPScript : BaseScript
	{
		public VDPScript(Application corelApp, VDPSettings settings)
			: base(corelApp)
		{
			ScriptSpecificSettings = settings;
		}

		/// <summary>
		/// A run changes nothing in the document: the generator that lays the records out is not
		/// in the build yet.
		/// </summary>
		protected override void Execute(ProcessArea area)
		{
		}
	}
}
