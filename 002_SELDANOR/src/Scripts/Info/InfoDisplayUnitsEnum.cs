namespace SELDANOR.Scripts.Info
{
    /// <summary>
    /// Единицы измерения для вывода информации
    /// </summary>
    public enum InfoDisplayUnitsEnum
    {
        /// <summary>
        /// Auto is 0 and the default. U1 to U3 carry explicit values, so reordering them keeps
        /// their numbers.
        /// </summary>
        Auto = 0,
        U1 = 1,
        U2 = 2,
        U3 = 3,
    }
}
