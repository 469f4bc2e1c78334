namespace SELDANOR.Scripts.VDP
{
    /// <summary>
    /// Вариант объекта для обработки VDP
    /// </summary>
    public enum VdpObjectKindEnum
    {
        /// <summary>
        /// None is explicitly 0 and marks an object that VDP does not process; the other kinds
        /// follow in declaration order.
        /// </summary>
        None = 0,
        ArtisticText,       // фигурный текст
        ParagraphText,      // параграфный текст
        BarCode,            // штрихкод
        Image,              // картинка-файл
    }
}
