using System.Xml.Serialization;
using System.Xml.Xsl;

using SELDANOR.Common;

namespace SELDANOR.Scripts.Calendars
{
	//
	// РАМКА ДЛЯ ДАТ ВНЕ МЕСЯЦА НА ЭКРАНЕ МЕСЯЦА ПРИ НЕПОЛНИХ НЕДЕЛЯХ
	//

	/// <summary>
	///		место для даты соседнего месяца 
	/// </summary>
	public class MonthPlaceholderDecoration : BaseTextFrame
	{
		/// <summary>
		/// Adds nothing to the base block; it marks frames for dates of an adjacent month in
		/// incomplete weeks.
		/// </summary>
		public MonthPlaceholderDecoration()
		{
		}
	}
}
