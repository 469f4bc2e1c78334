namespace SELDANOR.Scripts.Pro
{
    /// <summary>
    /// Варианты действий над выделенными объектами
    /// </summary>
    public enum ProSelectActionEnum
    {
        /// <summary>
        /// The Description strings equal the names; Select is 0 and the default.
        /// </summary>
        [System.ComponentModel.Description("Select")]
        Select,
        [System.ComponentModel.Description("Delete")]
        Delete,
        [System.ComponentModel.Description("Change")]
        Change,
    }
}
