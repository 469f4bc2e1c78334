namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    /// Implicit values follow member order; FullText is 0 and so the default.
    /// </summary>
    public enum BlockTextVariantEnum
    {
        FullText,
        ShortText,
        TwoDigits,
        Digits
    }

    /// <summary>
    /// None is 0, so an unset value never blanks a field.
    /// </summary>
    public enum CFLValueEmptyIf
    {
        None,
        BeyondCurrentMonth,
        BeyondCurrentWeek
    }

}
