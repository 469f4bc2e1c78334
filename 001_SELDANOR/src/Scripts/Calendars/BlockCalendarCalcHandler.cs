#region Used Directives

using System;
using System.Collections.Generic;
using System.Windows;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Common.Astronomy;
using SELDANOR.Scripts.CoreExtensions;
using SELDANOR.Scripts.RMBackMatter.V12;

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
            return new CalendarTree();
        }

        List<int> GetWeeksInYear(int year, int weekStart, int _yearOption)
        {
            return null;
        }

        List<int> GetWeeksForDate(DateTime date)
        {
            return null;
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


            // A width of -1 on both boxes selects a plain item at the origin with hint colour
            // index 0.
            if (_mainBlockBoundSizes.Width == -1 && combinedMonthBoxeSizes.Width == -1)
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

                    width = oddLeft;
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
