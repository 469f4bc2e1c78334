namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    /// Records why a day's work or holiday flag differs from the normal weekly rule; None means no
    /// override applied.
    /// </summary>
    public enum DecorationOverrideReasonEnum
    {
        None,           // обычный режим, все анализы проставлены как надо
        Weekday,        // праздник не по порядковой нумерации, а по виду заранее заданного дня календаря
        SpecialDates,   // дата (не-)рабочая по причине нахождения ее в поле "Даты переопределения"
        Parity,         // признак рабочести/нерабочести установлен по четности недели
        Empty,          // день-недели - пустографка
        Month,          // признак рабочести/нерабочести установлен однократным переопределением для месяца
        /// <summary>
        /// DatesSplitter is set to 1000, far above the other values, so new reasons can be added
        /// before it without clashing.
        /// </summary>
        DatesSplitter = 1000// служебный признак - разделитель
    }
}
