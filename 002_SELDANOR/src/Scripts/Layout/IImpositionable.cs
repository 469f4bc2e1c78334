namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// Printer's marks and settings chosen for an imposition sheet. Each Element flag turns on one
    /// kind of mark on its own.
    /// </summary>
    public interface IImpositionable
    {
        /// <summary>
        /// Рисовать риски
        /// </summary>
        bool ElementTrimMarks { get; set; }
        /// <summary>
        /// Рисовать кресты
        /// </summary>
        bool ElementCrosses { get; set; }
        /// <summary>
        /// Рисовать шкалу
        /// </summary>
        bool ElementScale { get; set; }
        /// <summary>
        /// Рисовать тест красок
        /// </summary>
        bool ElementInks { get; set; }
        /// <summary>
        /// Печатаемые кресты
        /// </summary>
        bool ElementPrintableCrosses { get; set; }
        /// <summary>
        /// Рисовать финишные направляющие
        /// </summary>
        bool ElementGuides { get; set; }
        /// <summary>
        /// Произвольный текст
        /// </summary>
        string ExtraText { get; set; }
        /// <summary>
        /// Выбранные для полосы краски
        /// </summary>
        SeparationColorInfoList Inks { get; set; }
        /// <summary>
        /// Размещать дизайнерские макеты в раскладку
        /// </summary>
        bool PlaceDesignsIntoImposition { get; }
        /// <summary>
        /// Угол поворота макета
        /// </summary>
        int ForceRotateAngle { get; set; }
        /// <summary>
        /// Перевести объект в кривые
        /// </summary>
        bool ConvertToCurves { get; set; }
    }
}
