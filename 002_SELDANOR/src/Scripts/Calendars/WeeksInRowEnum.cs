namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    ///     Количество в ряду в Блоке календаря на странице (на листе)
    /// </summary>
    public enum WeeksInRowEnum
    {
        ///<summary>
        ///     Столько, сколько указано в параметрах конфигурации выбранного календаря
        ///</summary>
        All=0,
        ///<summary>
        ///     Располагаются в три ряда
        ///</summary>
        Three = 3,
        /// Располагаются в два ряда
        Two=2,
        /// Располагаются в один ряд
        One=1,
    }
}
