namespace SELDANOR.Scripts.VDP
{
    /// <summary>
    /// Направление вывода ячеек страниц шаблона при размещении вариантов: линия или колонна
    /// </summary>
    public enum VDPOutputDirectionEnum
    {
        /// <summary>
        /// LeftToRight is 0, so cells fill rows first by default.
        /// </summary>
        LeftToRight,
        TopToBottom
    }
}
