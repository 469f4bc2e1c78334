namespace SELDANOR.Scripts.VDP
{
    /// <summary>
    /// Формат экспорта последнего открытого результата вычислений
    /// </summary>
    public enum LastStartOutputFormatEnum
    {
        /// <summary>
        /// The lower-case names read as file types; cdr is 0 and the default.
        /// </summary>
        cdr,
        pdf,
        ppml,
    }
}
