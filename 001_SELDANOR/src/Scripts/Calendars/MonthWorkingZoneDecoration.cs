using System.Xml.Serialization;
using System.Xml.Xsl;

using SELDANOR.Common;

namespace SELDANOR.Scripts.Calendars
{
	//
	// РАЗМЕР РАБОЧЕЙ ОБЛАСТИ МЕСЯЦА (содержит дни, рамки, линии, расстояния, запрет деления на страницы )
	//
 
	/// <summary>
	///		рабочая область месяца
	/// </summary>
	public class MonthWorkingZoneDecoration : BaseTextFrame
	{
		/// <summary>
		/// Adds nothing to the base block; it is its own XML type for the month's working area.
		/// </summary>
		public MonthWorkingZoneDecoration()
		{ 
		}
	}
}
