namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// Вид раскладки
    /// </summary>
    public enum ImpositionKindEnum
    {
        /// <summary>
        /// Auto is 0 and is the default kind of imposition.
        /// </summary>
        Auto,
        Manual,
    }
}
