namespace SELDANOR.Scripts.VDP
{
    public enum ImageNameMatchEnum
    {
        /// <summary>
        /// ExactlyMatch is 0, so names must match exactly unless Contains is set.
        /// </summary>
        ExactlyMatch,   // точное соответствие имени
        Contains        // вхождение имени
    }
}
