namespace SELDANOR.Scripts
{
	/// <summary>
	/// A set of special dates (days off and short days) the calendars mark.
	/// </summary>
	public class SpecialDatesCollection
	{
	}
}
