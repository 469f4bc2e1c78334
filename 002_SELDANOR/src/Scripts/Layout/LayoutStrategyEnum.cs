namespace SELDANOR.Scripts.Layout
{
    /// <summary>
    /// Стратегия раскладки заказов
    /// </summary>
    public enum LayoutStrategyEnum
    {
        /// <summary>
        /// None is 0, so no orders are laid out unless a strategy is set. The other members name
        /// the quantity each strategy minimises or the limit it keeps.
        /// </summary>
        None,               // Без раскладки
        MinPaperWaste,      // Отходы бумаги
        MinPressForms,      // Количество печатных форм
        OneJobOnSheet,      // Тираж заказа на лист
        SingleDesign,       // Один дизайн
    }
}
