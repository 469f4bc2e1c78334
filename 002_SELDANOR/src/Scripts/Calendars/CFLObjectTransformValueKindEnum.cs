using System;

namespace SELDANOR.Scripts.Calendars
{
    public enum CFLObjectTransformValueKindEnum
    {
        /// <summary>
        /// Selects which calendar quantity a transform condition compares. Month and Year refer to
        /// the page's month and year, not to a day count.
        /// </summary>
        DayOfMonth,     // День в месяце
        DayOfWeek,      // День недели
        DayOfYear,      // День в году
        WeekNo,         // Номер недели
        Month,          // Месяц в году
        Year,           // Год в календаре
    }
}
