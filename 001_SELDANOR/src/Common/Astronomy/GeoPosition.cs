namespace SELDANOR.Common.Astronomy
{
	/// <summary>
	/// The place on the earth that the calendars' astronomical data are reckoned for.
	/// </summary>
	public class GeoPosition
	{
	}
}
