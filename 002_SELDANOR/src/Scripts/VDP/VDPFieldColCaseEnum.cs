namespace SELDANOR.Scripts.VDP
{
    /// <summary>
    /// Регистр символов
    /// </summary>
    public enum VDPFieldColCaseEnum
    {
        /// <summary>
        /// None is 0 and leaves the case as it is, which differs from CapitalNone.
        /// </summary>
        None, CapitalFirst, CapitalAll, CapitalNone
    }
}
