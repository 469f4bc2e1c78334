namespace SELDANOR.Scripts.VDP
{
    /// <summary>
    /// Варианты поворота объектов VDP
    /// </summary>
    public enum VdpObjectRotationKindEnum
    {
        /// <summary>
        /// Без поворота
        /// </summary>
        Angle0 = 0,
        /// <summary>
        /// По часовой стрелке на 90 градусов
        /// </summary>
        Angle90 = 90,
        /// <summary>
        /// На 180 градусов
        /// </summary>
        Angle180 = 180,
        /// <summary>
        /// Против часовой стрелки на 90 градусов
        /// </summary>
        Angle270 = 270
    }
}
