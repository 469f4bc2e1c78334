namespace SELDANOR.Scripts.Calendars
{
	/// <summary>
	/// A block calendar project: the one the block calendar window loads into its view.
	/// </summary>
	public class CalendarBlockProject
	{
	}
}
