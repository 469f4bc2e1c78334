using Corel.Interop.CorelDRAW;
using SELDANOR.Common;

namespace SELDANOR.Scripts.Preflight
{
	/// <summary>
	/// The preflight script: the script that the preflight window works for, with the preflight
	/// settings as its own settings.
	/// </summary>
	public class PreflightScript : BaseScript
	{
		public PreflightScript(Application corelApp, PreflightSettings settings)
			: base(corelApp)
		{
			ScriptSpecificSettings = settings;
		}

		/// <summary>
		/// A run checks nothing in the document: the profiles' options are plain data that no
		/// check reads yet, and the window starts no run.
		/// </summary>
		protected override void Execute(ProcessArea area)
		{
		}
	}
}
