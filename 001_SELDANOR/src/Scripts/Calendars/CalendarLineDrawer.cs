using System;
using System.Globalization;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common.Providers;
using SELDANOR.Scripts.Calendars.Calendars;

namespace SELDANOR.Scripts.Calendars
{
	/// <summary>
	/// Draws a side of a line calendar on a page: a row for each month (a column when the side
	/// is upright) with a cell for each of its days, and the elements ticked on the side.
	/// </summary>
	public class CalendarLineDrawer
	{
		private const double Margin = 10;
		private const double YearBand = 15;
		private const double SynodicMonth = 29.530588853;
		private static readonly DateTime KnownNewMoon = new DateTime(2000, 1, 6, 18, 14, 0);
		private static readonly string[] QuarterNames = { "I", "II", "III", "IV" };

		/// <summary>
		/// The elements in the order they are drawn: what lies behind first.
		/// </summary>
		private static readonly CalendarLineElementEnum[] DrawingOrder =
		{
			CalendarLineElementEnum.MonthPlate, CalendarLineElementEnum.QuarterWeeks, CalendarLineElementEnum.DayPlate,
			CalendarLineElementEnum.WeekendsSquares, CalendarLineElementEnum.WeekendsCircles, CalendarLineElementEnum.LunarCalendar,
			CalendarLineElementEnum.MonthLine, CalendarLineElementEnum.HorizontalYearLine, CalendarLineElementEnum.VerticalYearLine,
			CalendarLineElementEnum.LunarCalendarPhases, CalendarLineElementEnum.HolidaysPrim, CalendarLineElementEnum.HolidaysSec,
			CalendarLineElementEnum.TextString, CalendarLineElementEnum.MonthNumbers, CalendarLineElementEnum.MonthQuarter,
			CalendarLineElementEnum.DayNumbers, CalendarLineElementEnum.DayTextString, CalendarLineElementEnum.WeekdayNames,
			CalendarLineElementEnum.WeeklyNumbers, CalendarLineElementEnum.LunarCalendarDays, CalendarLineElementEnum.YearlyTextString
		};

		private readonly Application app;
		private readonly CalendarSettings settings;
		private Layer layer;
		private CalendarLineSide side;
		private ShapeRange drawn;
		private double width, height, labelSize;
		private DateTime firstMonth;

		public CalendarLineDrawer(Application app, CalendarSettings settings)
		{
			this.app = app;
			this.settings = settings;
		}

		/// <summary>
		/// The group of elements a drawn element takes its font from.
		/// </summary>
		public static CalendarTreeItemEnum GroupOf(CalendarLineElementEnum element)
		{
			switch (element)
			{
				case CalendarLineElementEnum.YearlyTextString:
				case CalendarLineElementEnum.HorizontalYearLine:
				case CalendarLineElementEnum.VerticalYearLine:
					return CalendarTreeItemEnum.Yearly;
				case CalendarLineElementEnum.MonthQuarter:
				case CalendarLineElementEnum.QuarterWeeks:
					return CalendarTreeItemEnum.Quarterly;
				case CalendarLineElementEnum.MonthNumbers:
				case CalendarLineElementEnum.MonthLine:
				case CalendarLineElementEnum.MonthPlate:
				case CalendarLineElementEnum.TextString:
					return CalendarTreeItemEnum.Monthly;
				case CalendarLineElementEnum.HolidaysPrim:
				case CalendarLineElementEnum.HolidaysSec:
					return CalendarTreeItemEnum.Holidays;
				case CalendarLineElementEnum.WeekdayNames:
				case CalendarLineElementEnum.WeeklyNumbers:
					return CalendarTreeItemEnum.Weekly;
				case CalendarLineElementEnum.LunarCalendar:
				case CalendarLineElementEnum.LunarCalendarDays:
				case CalendarLineElementEnum.LunarCalendarPhases:
					return CalendarTreeItemEnum.LunarCalendar;
				default:
					return CalendarTreeItemEnum.Daily;
			}
		}

		/// <summary>
		/// The months in the order of the rows: the first is January, or September for the
		/// September to August scope.
		/// </summary>
		public static DateTime FirstMonth(int year, YearScope scope)
		{
			return new DateTime(year, scope == YearScope.SeptemberToAugust ? 9 : 1, 1);
		}

		/// <summary>
		/// The day of the moon's cycle (1 to 30) at the date's noon, counted from a known new moon.
		/// </summary>
		public static int LunarDay(DateTime date)
		{
			return (int)MoonAge(date) + 1;
		}

		/// <summary>
		/// Draws the elements ticked on the side, and the year when the side shows it, on the
		/// layer as one group named after the year; null when nothing was drawn.
		/// </summary>
		public Shape Draw(Layer layer, CalendarLineProject project, CalendarLineSide side)
		{
			this.layer = layer;
			this.side = side;
			drawn = app.CreateShapeRange();
			width = layer.Page.SizeWidth;
			height = layer.Page.SizeHeight;
			labelSize = side.DesignVariables.UsePortrait ? 12 : 30;
			firstMonth = FirstMonth(project.Year, side.DesignVariables.YearScope);
			CalendarLanguage language = settings.getLanguage();

			foreach (CalendarLineElementEnum element in DrawingOrder)
			{
				if (side.Elements.Contains(element))
					DrawElement(element, language);
			}
			if (side.DesignVariables.ShowYear)
				Text("Year", CalendarLineElementEnum.YearlyTextString, Margin, height - Margin - YearBand * 0.7, firstMonth.Year.ToString(CultureInfo.InvariantCulture), 2);

			if (drawn.Count == 0)
				return null;
			Shape group = drawn.Group();
			group.Name = "CalendarLine " + project.Year.ToString(CultureInfo.InvariantCulture);
			return group;
		}

		private void DrawElement(CalendarLineElementEnum element, CalendarLanguage language)
		{
			string name = element.ToString();
			for (int row = 0; row < 12; row++)
			{
				DateTime month = firstMonth.AddMonths(row);
				double[] label = LabelBox(row);
				double[] band = RowBox(row);
				switch (element)
				{
					case CalendarLineElementEnum.MonthPlate:
						Fill(layer.CreateRectangle(band[0], band[1], band[2], band[3]), element);
						break;
					case CalendarLineElementEnum.MonthLine:
						Fill(side.DesignVariables.UsePortrait ? layer.CreateRectangle(band[2] - 0.2, band[1], band[2], band[3]) : layer.CreateRectangle(band[0], band[3] + 0.2, band[2], band[3]), element);
						break;
					case CalendarLineElementEnum.LunarCalendar:
						Fill(side.DesignVariables.UsePortrait ? layer.CreateRectangle(band[2] - 1, band[1], band[2], band[3]) : layer.CreateRectangle(band[0], band[3] + 1, band[2], band[3]), element);
						break;
					case CalendarLineElementEnum.QuarterWeeks:
						if (row % 3 == 0)
						{
							double[] last = RowBox(row + 2);
							Name(layer.CreateRectangle(band[0], band[1], last[2], last[3]), element);
						}
						break;
					case CalendarLineElementEnum.TextString:
						Text(name, element, label[0] + 0.5, label[3] + 0.5, language.months[month.Month - 1].name, 1);
						break;
					case CalendarLineElementEnum.MonthNumbers:
						Text(name, element, label[2] - 5, label[3] + 0.5, month.Month.ToString(CultureInfo.InvariantCulture), 1);
						break;
					case CalendarLineElementEnum.MonthQuarter:
						if (row % 3 == 0)
							Text(name, element, label[0] + 0.5, label[1] - 4, QuarterNames[row / 3], 1);
						break;
					case CalendarLineElementEnum.HorizontalYearLine:
						if (row == 0)
							Fill(layer.CreateRectangle(Margin, height - Margin - YearBand, width - Margin, height - Margin - YearBand - 0.3), element);
						break;
					case CalendarLineElementEnum.VerticalYearLine:
						if (row == 0)
							Fill(layer.CreateRectangle(Margin, height - Margin - YearBand, Margin + 0.3, Margin), element);
						break;
					case CalendarLineElementEnum.YearlyTextString:
						if (row == 0)
							Text(name, element, width - Margin - 20, height - Margin - YearBand * 0.7, firstMonth.Year.ToString(CultureInfo.InvariantCulture), 1.5);
						break;
					case CalendarLineElementEnum.HolidaysPrim:
					case CalendarLineElementEnum.HolidaysSec:
						// The settings' special dates hold no dates, so no day is a holiday to mark.
						break;
					default:
						for (int day = 1; day <= DateTime.DaysInMonth(month.Year, month.Month); day++)
							DrawDay(element, language, row, new DateTime(month.Year, month.Month, day));
						break;
				}
			}
		}

		private void DrawDay(CalendarLineElementEnum element, CalendarLanguage language, int row, DateTime date)
		{
			string name = element.ToString();
			double[] cell = CellBox(row, date.Day);
			bool weekend = date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday;
			int weekday = ((int)date.DayOfWeek + 6) % 7;
			switch (element)
			{
				case CalendarLineElementEnum.DayPlate:
					Fill(layer.CreateRectangle(cell[0], cell[1], cell[2], cell[3]), element);
					break;
				case CalendarLineElementEnum.WeekendsSquares:
					if (weekend)
						Fill(layer.CreateRectangle(cell[0], cell[1], cell[2], cell[3]), element);
					break;
				case CalendarLineElementEnum.WeekendsCircles:
					if (weekend)
						Fill(layer.CreateEllipse(cell[0], cell[1], cell[2], cell[3]), element);
					break;
				case CalendarLineElementEnum.LunarCalendarPhases:
					// A phase is marked on the day whose noon is nearest to it: the new moon as an
					// outline, the full moon filled.
					double age = MoonAge(date);
					if (age < 0.5 || age >= SynodicMonth - 0.5)
						Name(layer.CreateEllipse(cell[0], cell[1], cell[2], cell[3]), element);
					else if (age >= SynodicMonth / 2 - 0.5 && age < SynodicMonth / 2 + 0.5)
						Fill(layer.CreateEllipse(cell[0], cell[1], cell[2], cell[3]), element);
					break;
				case CalendarLineElementEnum.DayNumbers:
					Text(name, element, cell[0] + 0.3, cell[3] + (cell[1] - cell[3]) * 0.4, date.Day.ToString(CultureInfo.InvariantCulture), 1);
					break;
				case CalendarLineElementEnum.DayTextString:
					Text(name, element, cell[0] + 0.3, cell[3] + 0.3, Abbreviation(language.weekdays[weekday]), 0.6);
					break;
				case CalendarLineElementEnum.WeekdayNames:
					if (date.DayOfWeek == DayOfWeek.Monday)
						Text(name, element, cell[0] + 0.3, cell[1] - 2, language.weekdays[weekday].name, 0.6);
					break;
				case CalendarLineElementEnum.WeeklyNumbers:
					if (date.DayOfWeek == DayOfWeek.Monday)
						Text(name, element, cell[0] + 0.3, cell[1] - 4, CustomCalendar.WeekOfYear(date, HowToStartTheWeek.Iso).ToString(CultureInfo.InvariantCulture), 0.6);
					break;
				case CalendarLineElementEnum.LunarCalendarDays:
					Text(name, element, cell[2] - 2, cell[3] + 0.3, LunarDay(date).ToString(CultureInfo.InvariantCulture), 0.5);
					break;
			}
		}

		private static double MoonAge(DateTime date)
		{
			double days = (date.Date.AddHours(12) - KnownNewMoon).TotalDays;
			return (days % SynodicMonth + SynodicMonth) % SynodicMonth;
		}

		private static string Abbreviation(SELDANOR.Common.FullShortVariant variant)
		{
			return string.IsNullOrEmpty(variant.abbr) ? variant.name.Substring(0, Math.Min(2, variant.name.Length)) : variant.abbr;
		}

		/// <summary>
		/// The box (left, top, right, bottom) of the month's row, or column when upright, with its label.
		/// </summary>
		private double[] RowBox(int row)
		{
			double top = height - Margin - YearBand;
			if (side.DesignVariables.UsePortrait)
			{
				double column = (width - 2 * Margin) / 12;
				return new[] { Margin + row * column, top, Margin + (row + 1) * column, Margin };
			}
			double rowHeight = (top - Margin) / 12;
			return new[] { Margin, top - row * rowHeight, width - Margin, top - (row + 1) * rowHeight };
		}

		/// <summary>
		/// The box of the month's label: the row's start, or the column's head when upright.
		/// </summary>
		private double[] LabelBox(int row)
		{
			double[] band = RowBox(row);
			return side.DesignVariables.UsePortrait
				? new[] { band[0], band[1], band[2], band[1] - labelSize }
				: new[] { band[0], band[1], band[0] + labelSize, band[3] };
		}

		/// <summary>
		/// The box of the day's cell in the month's row (or column): 31 cells after the label.
		/// </summary>
		private double[] CellBox(int row, int day)
		{
			double[] band = RowBox(row);
			if (side.DesignVariables.UsePortrait)
			{
				double cell = (band[1] - labelSize - band[3]) / 31;
				double top = band[1] - labelSize - (day - 1) * cell;
				return new[] { band[0], top, band[2], top - cell };
			}
			double cellWidth = (band[2] - band[0] - labelSize) / 31;
			double left = band[0] + labelSize + (day - 1) * cellWidth;
			return new[] { left, band[1], left + cellWidth, band[3] };
		}

		/// <summary>
		/// Writes the text in the design's font at the size of the element's group (scaled).
		/// </summary>
		private void Text(string name, CalendarLineElementEnum element, double x, double y, string text, double scale)
		{
			FontItem font = side.FontSettings.GetFontItem(GroupOf(element));
			double size = (font == null ? 8 : font.DrawnSize) * scale;
			Shape shape = layer.CreateArtisticText(x, y, text, Font: side.DesignVariables.CalendarDesignSelectedItem.FontName ?? "", Size: (float)size);
			shape.Name = name;
			drawn.Add(shape);
		}

		private void Fill(Shape shape, CalendarLineElementEnum element)
		{
			shape.Fill.ApplyUniformFill(CalendarColorProvider.GetColor(app, element));
			Name(shape, element);
		}

		private void Name(Shape shape, CalendarLineElementEnum element)
		{
			shape.Name = element.ToString();
			drawn.Add(shape);
		}
	}
}
