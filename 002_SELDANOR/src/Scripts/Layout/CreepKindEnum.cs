namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// Способы задания смещения страниц при скручивании
    /// </summary>
    public enum CreepKindEnum
    { 
        /// <summary>
        /// None is 0, so pages are not shifted unless a creep method is chosen.
        /// </summary>
        None,           // Нет смещения
        ByPaperWeight,  // по плотности бумаги
        ByCaliper       // по толщине листа
    }

    /// <summary>
    /// Тип бумаги: офсетная, мелованная, матовая
    /// </summary>
    public enum CreepPaperKindEnum
    {
        /// <summary>
        /// The paper kind is listed next to ByPaperWeight.
        /// </summary>
        Offset,
        Gloss,
        Matt
    }
}
