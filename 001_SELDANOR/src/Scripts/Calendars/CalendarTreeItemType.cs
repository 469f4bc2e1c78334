using System.Collections.Generic;

namespace SELDANOR.Scripts.Calendars
{
	/// <summary>
	/// The kind of element a calendar tree item prints as.
	/// </summary>
	public class CalendarPrinterElement
	{
		public CalendarTreeItemEnum Type { get; set; }
	}

	/// <summary>
	/// A node of the calendar's pattern that the row and column dialog edits: its title's string
	/// id, its place among the pattern's nodes, the kind it prints as, its value and whether the
	/// default value stands in for it.
	/// </summary>
	public class CalendarTreeItemType
	{
		public CalendarTreeItemType()
		{
			SubItems = new List<CalendarTreeItemType>();
		}

		/// <summary>
		/// The string id of the node's title.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// The node that holds this one; null for a node at the top of the pattern.
		/// </summary>
		public CalendarTreeItemType ParentType { get; set; }

		public List<CalendarTreeItemType> SubItems { get; set; }

		public CalendarPrinterElement PrinterElementType { get; set; }

		/// <summary>
		/// The node's value: for the grid's rows and columns, their number.
		/// </summary>
		public int Value { get; set; }

		/// <summary>
		/// True when the default value stands in for the node's own.
		/// </summary>
		public bool UseDefaultValue { get; set; }
	}
}
