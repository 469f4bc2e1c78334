namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    ///     вывод времени
    /// </summary>
    public interface ICFLTimeObject
    {
        /// <summary>
        ///     двухзначный вывод часов
        /// </summary>
        bool AlwaysTwoDigitsH { get; set; }
        /// <summary>
        ///     двухзначный вывод минут
        /// </summary>
        bool AlwaysTwoDigitsM { get; set; }
        /// <summary>
        ///     продолжение для текста часов
        /// </summary>
        string PostHoursText { get; set; }
        /// <summary>
        ///     продолжение для текста минут
        /// </summary>
        string PostMinitesText { get; set; }
    }
}
