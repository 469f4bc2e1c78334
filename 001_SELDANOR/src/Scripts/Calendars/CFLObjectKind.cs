namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    /// No explicit values, so each kind's number is its position. Inserting a member anywhere but
    /// the end renumbers every later kind and changes any stored values.
    /// </summary>
    public enum CFLObjectKind
    {
        CFLObjectDay,
        CFLObjectDayNo,
        CFLObjectLightDayLength,
        CFLObjectMonthBlock,
        CFLObjectMonthName,
        CFLObjectMoonPhase,
        CFLObjectMoonrise,
        CFLObjectMoonset,
        CFLObjectShape,
        CFLObjectSunrise,
        CFLObjectSunset,
        CFLObjectWeekday,
        CFLObjectWeekNo,
        CFLObjectYear,
        CFLObjectZodiak,
        CFLObjectMoonPhaseIcon,
        CFLObjectZodiakIcon,
        CFLObjectShapeTransform,
        CFLObjectCombination,
        CFLObjectDaysLeft
    }
}
