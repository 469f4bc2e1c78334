namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// Тип припуска, станции или Лист печатного производства
    /// </summary>
    public enum ImpositionBleedKindEnum
    {
        /// <summary>
        /// Station is 0, so per-station bleed is the default.
        /// </summary>
        Station = 0,    // станция
        Sheet   = 1,    // Лист печатного производства
        EqualScale = 2  // один припуск на все стороны
    }
}
