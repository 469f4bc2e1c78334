namespace SELDANOR.Scripts.Calendars
{
    public enum YearBlockPositionEnum
    {
        /// <summary>
        /// None is 0, meaning no year block is placed; the other members pair an axis with a side.
        /// </summary>
        None,
        HorizontalTop,
        HorizontalMiddle,
        HorizontalBottom,
        VerticalLeft,
        VerticalCenter,
        VerticalRight
    }
}
