namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    ///     общие параметры вывода текста значения блока
    /// </summary>
    public interface ICFLBlockNameTextObject
    {
        /// <summary>
        ///     вариант использования текста значения (полное имя или сокращение)
        /// </summary>
        BlockTextVariantEnum TextValueVariant { get; set; }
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
