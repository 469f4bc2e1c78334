using SELDANOR.Scripts;
using SELDANOR.Scripts.Calendars;

namespace SELDANOR.Common.Forms
{
	/// <summary>
	/// The part of the base script window that the calendar windows stand on: the calendar
	/// settings they work with.
	/// </summary>
	public partial class frmBaseScriptMainForm
	{
		/// <summary>
		/// The calendar settings the window works with.
		/// </summary>
		protected CalendarSettings calendarSetting;

		public frmBaseScriptMainForm(BaseScript script, CalendarSettings calendarSetting, CommonScriptsSettings commonSettings)
			: this(script, commonSettings)
		{
			this.calendarSetting = calendarSetting;
			this.commonSettings = commonSettings;
		}
	}
}
