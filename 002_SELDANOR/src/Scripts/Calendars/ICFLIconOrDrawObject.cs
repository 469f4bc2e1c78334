namespace SELDANOR.Scripts.Calendars
{
    /// <summary>
    ///     Объект, выводимый символом шрифта или отрисовкой
    /// </summary>
    public interface ICFLIconOrDrawObject
    {
        /// <summary>
        ///     Способ вывода (отрисовка программными средствами или шрифт)
        /// </summary>
        CFLIconDrawingKindEnum IconKind { get; set; }
        /// <summary>
        ///     Шрифт
        /// </summary>
        long SymbolFontID { get; set; }
        /// <summary>
        ///     Угол поворота
        /// </summary>
        int Angle { get; set; }
    }
}
