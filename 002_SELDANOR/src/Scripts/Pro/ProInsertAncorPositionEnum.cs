namespace SELDANOR.Scripts.Pro
{
    /// <summary>
    /// Режим вставки другого файла PRO
    /// </summary>
    public enum ProInsertAncorPositionEnum
    {
        /// <summary>
        /// Current is 0, so insertion happens only at the current page by default.
        /// </summary>
        Current,
        EveryOdd,
        EveryEven,
        AllPages
    }
}
