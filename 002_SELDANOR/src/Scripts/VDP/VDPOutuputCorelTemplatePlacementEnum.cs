namespace SELDANOR.Scripts.VDP
{
    /// <summary>
    /// Способ вывода шаблонов листа в Corel
    /// </summary>
    public enum VDPOutuputCorelTemplatePlacementEnum
    {
        /// <summary>
        /// MasterTemplate is 0 and the default. Only DuplicateTemplate repeats the layouts on every
        /// following sheet.
        /// </summary>
        MasterTemplate,     // все Layout-ы объединяются в единый мастер-слой этого листа
        SkipTemplate,       // все Layout-ы пропускаются (удаляются)
        DuplicateTemplate   // все Layout-ы дублируются в каждый последующий лист
    }
}
