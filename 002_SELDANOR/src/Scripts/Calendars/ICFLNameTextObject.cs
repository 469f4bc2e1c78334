namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    ///     общие параметры вывода текста названия для года, месяца, дня недели
    /// </summary>
    public interface ICFLNameTextObject
    {
        /// <summary>
        ///     вариант использования текста значения (полное имя или сокращение)
        /// </summary>
        NameTextVariantEnum TextValueVariant { get; set; }
        /// <summary>
        ///     как конвертировать (переводить в верхний / нижний регистр и т.п.)
        /// </summary>
        SELDANOR.Common.TextCaseEnum TextCase { get; set; }
        /// <summary>
        ///     язык, на котором выводить текст значения
        /// </summary>
        long LanguageID { get; set; }
    }
}
