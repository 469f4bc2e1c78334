namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    ///     Режим масштабирования объектов
    /// </summary>
    public enum CFLObjectScaleKindEnum
    {
        /// <summary>
        /// Proportionally is 0 and so is the default for an unset field.
        /// </summary>
        Proportionally,         // пропорционально
        NonProportionally       // непропорционально
    }
}
