using Corel.Interop.CorelDRAW;
using SELDANOR.Common;

namespace SELDANOR.Scripts.Calendars
{
	/// <summary>
	/// The block calendar script: the script that the block calendar window works for, with the
	/// calendar settings as its own settings.
	/// </summary>
	public class CalendarBlockScript : BaseScript
	{
		public CalendarBlockScript(Application corelApp, CalendarSettings settings)
			: base(corelApp)
		{
			ScriptSpecificSettings = settings;
		}

		/// <summary>
		/// A run changes nothing in the document: the block calendar's tree
		/// (BlockCalendarCalcHandler.BuildCalendarTree) comes out empty and its items are drawn
		/// by nobody yet, so there is nothing to draw in any area.
		/// </summary>
		protected override void Execute(ProcessArea area)
		{
		}
	}
}
