namespace SELDANOR.Scripts.Calendars
{
	/// <summary>
	/// A symbol font the calendars draw their signs with.
	/// </summary>
	public class CalendarSymbolFont
	{
	}
}
