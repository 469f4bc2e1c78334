namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    ///     поддержка выбора языка 
    /// </summary>
    public interface ICFLLanguageSupport
    {
        /// <summary>
        ///     язык, на котором выводить текст значения
        /// </summary>
        long LanguageID { get; set; }
    }
}
