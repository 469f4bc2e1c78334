namespace SELDANOR.Scripts
{
	/// <summary>
	/// A country whose holidays the calendars mark.
	/// </summary>
	public class HolidayCountry
	{
	}
}
