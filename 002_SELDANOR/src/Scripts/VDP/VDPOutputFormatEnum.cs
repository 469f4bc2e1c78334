namespace SELDANOR.Scripts.VDP
{
    /// <summary>
    /// Выбор одного из форматов вывода для VDP
    /// </summary>
    public enum VDPOutputFormatEnum 
    { 
        /// <summary>
        /// CorelDraw is 0 and is the default output format.
        /// </summary>
        CorelDraw, 
        PPML 
    }
}
