namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// Источник данных об отступах страницы, X1, X2, Y1, Y2
    /// </summary>
    public enum BorderSourceEnum
    {
        /// <summary>
        /// None is 0, which means no source for the page margins has been decided yet.
        /// </summary>
        None,               // Источник не определен
        FoundBySize,        // Границы первой страницы определены по ее размеру
        MarkedByDesigner,   // Допечатные поля проставлены дизайнером 
        /// <summary>
        /// The members run from an automatic guess to explicit input by the designer and then by
        /// the operator.
        /// </summary>
        AddedManually,      // Допечатные поля проставлены заказчиком/оператором
    }
}
