namespace SELDANOR.Scripts.Calendars
{
    public enum CFLValueEmptyIf
    {
        /// <summary>
        /// None is 0 and is the default, so a day is never blanked unless a rule is set.
        /// </summary>
        None = 0,
        /// Если день выходит за пределы текущего месяца
        BeyondCurrentMonth,
        /// Если день выходит за пределы текущей недели
        BeyondCurrentWeek,
    }
}
