namespace SELDANOR.Scripts.VDP
{
    /// <summary>
    /// The parts follow the order of a seat address, from zone down to seat, with price last. Zone
    /// is 0 and the default part.
    /// </summary>
    public enum VDPTicketElementPartEnum
    {
        /// <summary>
        /// Зона
        /// </summary>
        Zone,
        /// <summary>
        /// Ряд
        /// </summary>
        Row,
        /// <summary>
        /// Место
        /// </summary>
        Seat,
        /// <summary>
        /// Цена
        /// </summary>
        Price
    }
}
