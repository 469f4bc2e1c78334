#region Used Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Common.Astronomy;
using System.Globalization;

#endregion

// ReSharper disable once CheckNamespace
namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    /// Provide methoods for draw block calendar.
    /// </summary>
    public class BlockCalendarCalcHandler
    {
        #region Constructors

        /// <summary>
        /// Settings and the application instance are fixed at construction.
        /// </summary>
        private readonly CalendarSettings _settings;
        private readonly Corel.Interop.CorelDRAW.Application _corel;
        /// <summary>
        /// Supplies the block size percentages and the row and column counts used to size cells.
        /// </summary>
        private CalendarBlockProjectParams _calendarParams;

        /// <summary>Initializes a new instance of the <see cref="BlockCalendarCalcHandler"/> class.</summary>
        /// <param name="calendarParams">The calendar parameters.</param>
        /// <param name="settings">The settings.</param>
        /// <param name="corel">The corel.</param>
        public BlockCalendarCalcHandler(CalendarBlockProjectParams calendarParams, CalendarSettings settings, Corel.Interop.CorelDRAW.Application corel)
        {
            _settings = settings;
            _corel = corel;
            _calendarParams = calendarParams;
        }

        /// <summary>Prevents a default instance of the <see cref="BlockCalendarCalcHandler"/> class from being created.</summary>
        private BlockCalendarCalcHandler()
        {
        }

        #endregion

        #region Methods

      
        /// <summary>
        /// Method create calendat tree that conteins calendar information
        /// </summary>
        /// <returns>Return calendar tree for current params.</returns>
        // ReSharper disable once UnusedMember.Global
        public CalendarTree BuildCalendarTree()
        {
            var tree = new CalendarTree { Tree = new List<CalendarItemDrawer>() };
            var yearDate = new DateTime(_calendarParams.Year, 1, 1);
            var language = _settings.getLanguage(_calendarParams.LanguageID);

            // The page the calendar is drawn on bounds it; without one, an A4 page.
            var page = _corel == null ? null : _corel.ActivePage;
            var pageBounds = new BoxeSizes { Width = page == null ? 210 : page.SizeWidth, Height = page == null ? 297 : page.SizeHeight };
            var blockBounds = new BoxeSizes { Width = pageBounds.Width / 100 * _calendarParams.BlockWidth, Height = pageBounds.Height / 100 * _calendarParams.BlockHeight };

            var yearPosition = _calendarParams.YearPosition;
            var strip = yearPosition == YearBlockPositionEnum.OddLeft || yearPosition == YearBlockPositionEnum.OddRight ? _calendarParams.YearBlockWidth : 0;
            // Without a strip, the year's name stands in a heading above the months.
            var heading = strip == 0 ? blockBounds.Height * 0.06 : 0;

            var year = new CalendarItemDrawer(CalendarItemDrawerKind.Plain, 0, 0, (float)blockBounds.Width, (float)blockBounds.Height, 0, yearDate, 0)
            {
                ItemKind = CalendarTreeItemEnum.Year,
                HasFrame = true
            };
            tree.Tree.Add(year);

            // One cell of the grid: the page's part that the months take, shared by the columns and rows.
            var gridBounds = new BoxeSizes
            {
                Width = pageBounds.Width * (blockBounds.Width - strip) / blockBounds.Width,
                Height = pageBounds.Height * (blockBounds.Height - heading) / blockBounds.Height
            };
            var cell = GetCalendarItemDrawer(null, gridBounds, new BoxeSizes { Width = -1, Height = -1 }, 0, 0, YearBlockPositionEnum.None, 0, 0, year.Children, yearDate, 0, 0);
            var cellSizes = new BoxeSizes { Width = cell.Width, Height = cell.Height };

            CalendarItemDrawer yearName;
            if (strip == 0)
                yearName = new CalendarItemDrawer(CalendarItemDrawerKind.Plain, 0, 0, (float)blockBounds.Width, (float)heading, 0, yearDate, 0);
            else
                yearName = GetCalendarItemDrawer(cell, blockBounds, cellSizes, strip, strip, yearPosition, 0, 0, year.Children, yearDate, 1, 0);
            yearName.ItemKind = CalendarTreeItemEnum.YearName;
            yearName.HasFrame = strip != 0;
            yearName.Text = _calendarParams.Year.ToString(CultureInfo.InvariantCulture);
            yearName.FontSize = FontSizeFor(Math.Min(yearName.Height, yearName.Width));
            year.AddChild(yearName);

            var left = yearPosition == YearBlockPositionEnum.OddLeft ? strip : 0;
            var months = _calendarParams.Months ?? new int[0];
            for (int i = 0; i < months.Length && i < _calendarParams.RowsCount * _calendarParams.ColumnCount; i++)
            {
                var monthDate = new DateTime(_calendarParams.Year, months[i], 1);
                var p = new CalendarItemDrawer(CalendarItemDrawerKind.Plain, 0, 0, cell.Width, cell.Height, 1, monthDate, months[i]);
                var month = GetCalendarItemDrawer(p, blockBounds, cellSizes, strip, strip, YearBlockPositionEnum.None,
                    left + (i % _calendarParams.ColumnCount) * cell.Width, heading + (i / _calendarParams.ColumnCount) * cell.Height,
                    year.Children, monthDate, 1, i);
                month.ItemKind = CalendarTreeItemEnum.Month;
                month.HasFrame = true;
                year.AddChild(month);
                AddMonthBlocks(month, monthDate, language);
            }
            // Each block takes the decoration of its kind, its frame the decoration's outline
            // colour (one of the document's colours, on screen and as the document holds it), and
            // its text the decoration's font (one of the project's fonts), style and size where
            // they are given.
            var colors = GetColors(_corel);
            var documentColors = colors.Count == 0 ? null : new CalendarCdrResourcesHolder(null, _corel.ActiveDocument);
            foreach (var item in year.SelfAndDescendants())
            {
                item.Decoration = _calendarParams.GetDecoration(item.ItemKind);
                var outline = item.Decoration == null || item.Decoration.frame == null || item.Decoration.frame.isNull ? null : item.Decoration.frame.outlineColor;
                var color = outline == null || outline.isNull ? null : colors.Find(c => c.resourceNo == outline.resourceColorNo);
                // Tinted as DecParamColor.GetRgbColor does, from the colour itself rather than its
                // WPF brush.
                if (color != null)
                {
                    item.FrameOutlineColor = ColorCalculation.AdjustColorTint(color.Color, outline.tint / 100.0);
                    item.FrameOutlineDocumentColor = documentColors.GetColor(outline.resourceColorNo, outline.tint);
                }
                var font = item.Decoration == null || item.Decoration.text == null ? null : item.Decoration.text.font;
                if (font == null || font.isNull)
                    continue;
                var resource = SELDANOR.Core.ProjectResources.Fonts.Find(f => f.Id == font.FontId);
                if (resource != null)
                    item.FontName = resource.Value;
                if (font.Size > 0)
                    item.FontSize = (float)font.Size.Value;
                item.FontStyle = font.FontStyle;
            }
            return tree;
        }

        /// <summary>
        /// The colours a block calendar's frames take: those of the active document's shapes,
        /// numbered from 1; none without a document.
        /// </summary>
        public static List<ProjectResourceColor> GetColors(Corel.Interop.CorelDRAW.Application corel)
        {
            if (corel == null || corel.ActiveDocument == null)
                return new List<ProjectResourceColor>();
            return new CalendarCdrResourcesHolder(null, corel.ActiveDocument).GetColors().ToList();
        }

        /// <summary>
        /// Fills a month's block: its name above, then a row per week with the week's number and
        /// its seven days; days of the neighbouring months are empty.
        /// </summary>
        private void AddMonthBlocks(CalendarItemDrawer month, DateTime monthDate, CalendarLanguage language)
        {
            var nameHeight = month.Height * 0.15f;
            var name = month.AddChild(new CalendarItemDrawer(CalendarItemDrawerKind.Plain, month.X, month.Y, month.Width, nameHeight, 1, monthDate, month.Month));
            name.ItemKind = CalendarTreeItemEnum.MonthName;
            name.Text = language == null ? CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month.Month) : language.months[month.Month - 1].name;
            name.FontSize = FontSizeFor(nameHeight);

            var zone = month.AddChild(new CalendarItemDrawer(CalendarItemDrawerKind.Plain, month.X, month.Y + nameHeight, month.Width, month.Height - nameHeight, 1, monthDate, month.Month));
            zone.ItemKind = CalendarTreeItemEnum.MonthWorkingZone;

            var weeks = GetWeeksForDate(monthDate);
            // The settings' own text size, unless the calendar sizes its texts itself.
            var supporting = _settings.blockPSS;
            var columnWidth = zone.Width / 8;
            var weekStart = monthDate.AddDays(-(((int)monthDate.DayOfWeek - (int)DayOfWeek.Monday + 7) % 7));
            // A week with fewer of the month's days than the month's neighbour dates allow is
            // left out.
            var monthDecoration = _calendarParams.GetDecoration(CalendarTreeItemEnum.Month) as MonthFrameDecoration;
            var limit = monthDecoration == null || monthDecoration.adjacentDates == null ? 0 : monthDecoration.adjacentDates.incompleteWeekLimit;
            var rows = new List<int>();
            for (int r = 0; r < weeks.Count; r++)
                if (Enumerable.Range(0, 7).Count(d => weekStart.AddDays(7 * r + d).Month == month.Month) >= limit)
                    rows.Add(r);
            var rowHeight = zone.Height / rows.Count;
            for (int k = 0; k < rows.Count; k++)
            {
                var r = rows[k];
                var rowY = zone.Y + k * rowHeight;
                var week = zone.AddChild(new CalendarItemDrawer(CalendarItemDrawerKind.Plain, zone.X, rowY, zone.Width, rowHeight, 1, weekStart.AddDays(7 * r), month.Month));
                week.ItemKind = CalendarTreeItemEnum.Week;
                week.IsMonthWeek = true;

                var weekNo = week.AddChild(new CalendarItemDrawer(CalendarItemDrawerKind.Plain, zone.X, rowY, columnWidth, rowHeight, 2, week.Date, month.Month));
                weekNo.ItemKind = CalendarTreeItemEnum.WeekNo;
                weekNo.Text = weeks[r].ToString(CultureInfo.InvariantCulture);
                weekNo.FontSize = FontSizeFor(Math.Min(rowHeight, columnWidth)) * 0.7f;

                var rowItems = new List<CalendarItemDrawer> { week };
                for (int d = 0; d < 7; d++)
                {
                    var date = week.Date.AddDays(d);
                    var day = week.AddChild(new CalendarItemDrawer(CalendarItemDrawerKind.Plain, zone.X + (d + 1) * columnWidth, rowY, columnWidth, rowHeight, 1, date, date.Month));
                    day.ItemKind = CalendarTreeItemEnum.Day;
                    day.HasFrame = true;
                    day.Text = date.Day.ToString(CultureInfo.InvariantCulture);
                    day.FontSize = supporting != null && !supporting.UseDefaultValues ? (float)supporting.FontSize : FontSizeFor(Math.Min(rowHeight, columnWidth));
                    rowItems.Add(day);
                }
                foreach (var day in rowItems)
                    day.IsEmpty = IsEmptyItem(rowItems, day.X, false, day);
            }
        }

        /// <summary>
        /// A text size (points) that fills about half of a box of the height given (millimetres).
        /// </summary>
        private static float FontSizeFor(float heightMm)
        {
            return (float)Math.Round(heightMm * 0.5f * 72 / 25.4f, 1);
        }

        /// <summary>
        /// The numbers of the weeks of a year, one for each week from the one holding 1 January
        /// to the one holding 31 December; weekStart is the weeks' first day (a DayOfWeek) and
        /// _yearOption the rule of the year's first week (a CalendarWeekRule). A week takes the
        /// number of its fourth day.
        /// </summary>
        List<int> GetWeeksInYear(int year, int weekStart, int _yearOption)
        {
            var calendar = CultureInfo.InvariantCulture.Calendar;
            var first = new DateTime(year, 1, 1);
            var weeks = new List<int>();
            for (var day = first.AddDays(-(((int)first.DayOfWeek - weekStart + 7) % 7)); day.Year <= year; day = day.AddDays(7))
                weeks.Add(calendar.GetWeekOfYear(day.AddDays(3), (CalendarWeekRule)_yearOption, (DayOfWeek)weekStart));
            return weeks;
        }

        /// <summary>
        /// The numbers of the weeks, starting on Monday, that the month of the date spans.
        /// </summary>
        List<int> GetWeeksForDate(DateTime date)
        {
            var weeks = GetWeeksInYear(date.Year, (int)DayOfWeek.Monday, (int)CalendarWeekRule.FirstFourDayWeek);
            var offset = ((int)new DateTime(date.Year, 1, 1).DayOfWeek - (int)DayOfWeek.Monday + 7) % 7;
            var first = new DateTime(date.Year, date.Month, 1);
            var firstRow = (first.DayOfYear - 1 + offset) / 7;
            var lastRow = (first.AddMonths(1).AddDays(-1).DayOfYear - 1 + offset) / 7;
            return weeks.GetRange(firstRow, lastRow - firstRow + 1);
        }


        /// <summary>
        /// An item already marked empty stays empty. Otherwise the item is empty when it is not
        /// itself a month-week block and its month differs from a month-week block's month.
        /// </summary>
        private bool IsEmptyItem(List<CalendarItemDrawer> calendarItems, double x, bool ret, CalendarItemDrawer cid)
        {
            if (ret)
                return ret;
            
            // The second search skips the first hit by reference. With a single month-week item,
            // _monthWeekBlock2 stays null.
            var _monthWeekBlock1 = calendarItems.Find(c => c.IsMonthWeek);
            var _monthWeekBlock2 = calendarItems.Find(c => c.IsMonthWeek && !ReferenceEquals(c, _monthWeekBlock1));

            // Two month-week blocks exist and cid is neither of them, so it counts as empty
            // without comparing months.
            if (_monthWeekBlock1 != null && !ReferenceEquals(cid, _monthWeekBlock1) && _monthWeekBlock2 != null && !ReferenceEquals(cid, _monthWeekBlock2))
               return true;
            if (_monthWeekBlock1 != null && !ReferenceEquals(cid, _monthWeekBlock1))
                return _monthWeekBlock1.Month == cid.Month ? ret : true;
            // Reached with a second block only when cid is the first one. cid is then compared
            // with the second block's month.
            if (_monthWeekBlock2 != null && !ReferenceEquals(cid, _monthWeekBlock2))
                return _monthWeekBlock2.Month == cid.Month ? ret : true;

            // There are no month-week blocks, or cid is the only one, so the incoming flag
            // decides.
            return ret;
        }

        private CalendarItemDrawer GetCalendarItemDrawer(CalendarItemDrawer p, BoxeSizes _mainBlockBoundSizes, BoxeSizes combinedMonthBoxeSizes, int oddLeft, int oddRight, YearBlockPositionEnum yearPosition, double oldWidth, double oldHeight, List<CalendarItemDrawer> calendarItems, DateTime _calcDate, int blockCalendarItemHintColorIndex, int i)
        {
            CalendarItemDrawer resCd;


            // A main block of known width and no combined month box (width -1) selects a plain
            // item at the origin, one cell of the grid, with hint colour index 0.
            if (_mainBlockBoundSizes.Width != -1 && combinedMonthBoxeSizes.Width == -1)
            {
                const CalendarItemDrawerKind drawerKind = CalendarItemDrawerKind.Plain;
                const int correctedBlockCalendarItemHintColorIndex = 0;
                var dX = (0);
                var dY = (0);


                var width = Convert.ToInt32(Convert.ToInt32(_mainBlockBoundSizes.Width / 100f * _calendarParams.BlockWidth) / _calendarParams.ColumnCount);

                var height = Convert.ToInt32(Convert.ToInt32(_mainBlockBoundSizes.Height / 100f * _calendarParams.BlockHeight) / _calendarParams.RowsCount);
                resCd = new CalendarItemDrawer(drawerKind, (float)0, (float)dY, (float)width, (float)height,
                    correctedBlockCalendarItemHintColorIndex,
                    _calcDate, 0);
            }
            else
            {
                // Every non-plain item uses hint colour index 1.
                const int correctedBlockCalendarItemHintColorIndex = 1;

                double dX;
                double dY;

                CalendarItemDrawerKind drawerKind;
                var width = p.Width;
                var height = p.Height;


                // Every branch starts from the previous item's width and height. Only the year
                // block changes dX further down.
                switch (yearPosition)
                {
                    case YearBlockPositionEnum.OddLeft:
                        dX = oldWidth;
                        dY = oldHeight;
                        break;
                    case YearBlockPositionEnum.OddRight:
                        dX = oldWidth;
                        dY = oldHeight;
                        break;
                    default:
                        dX = oldWidth;
                        dY = oldHeight;
                        break;
                }

                CalendarItemDrawer cid;
                // Without a year block, the item keeps p's kind and month and takes the combined
                // month box size.
                if (yearPosition == YearBlockPositionEnum.None)
                {
                    cid = p;
                    drawerKind = p.KindOfCalendarItemDrawer;
                    width = (float)combinedMonthBoxeSizes.Width;
                    height = (float)combinedMonthBoxeSizes.Height;
                }
                else
                {
                    drawerKind = CalendarItemDrawerKind.HeadlessYear;

                    switch (yearPosition)
                    {
                        case YearBlockPositionEnum.OddLeft:
                            dX = oldWidth;
                            break;
                        case YearBlockPositionEnum.OddRight:
                            // The year block's left edge lies oddRight from the main block's right
                            // edge. For example, width 1000 and oddRight 150 give dX 850.
                            dX = _mainBlockBoundSizes.Width - oddRight;
                            break;
                    }

                    width = yearPosition == YearBlockPositionEnum.OddRight ? oddRight : oddLeft;
                    // A year block always spans the full height of the main block.
                    height = (float)_mainBlockBoundSizes.Height;
                    cid = new CalendarItemDrawer(drawerKind, 0, (float)dY, width, height,
                            correctedBlockCalendarItemHintColorIndex,
                            _calcDate, 0);
                    cid.Year++;
                }

                // The month comes from cid, which is either p or the temporary year drawer built
                // from _calcDate.
                resCd = new CalendarItemDrawer(drawerKind,
                    (float)dX,
                    (float)dY,
                    width,
                    height,
                    correctedBlockCalendarItemHintColorIndex,
                    _calcDate, cid.Month);
            }

            return resCd;
        }
        #endregion
    }
}
