namespace SELDANOR.Scripts.ExportToJpeg
{
    /// <summary>
    /// Variant of resampling mode for export pdf
    /// </summary>
    public enum ExportPdfQualityEnum
    {
        /// <summary>
        /// Web is 0 and is the default when no quality is set.
        /// </summary>
        Web,     // Web mode
        Prepress // Prepress mode
    }
}
