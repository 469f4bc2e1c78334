namespace SELDANOR.Scripts.VDP
{
    /// <summary>
    /// Варианты подгонки изображения под рамку
    /// </summary>
    public enum ImageFitEnum
    {
        /// <summary>
        /// None keeps the original scale and crops to the frame. Only Nonproportional changes the
        /// aspect ratio.
        /// </summary>
        None,               // обрезать по рамке
        ProportionalMin,    // пропорционально вместить целиком
        ProportionalMax,    // пропорционально обрезать по ближнюю границу
        Nonproportional     // исказить пропорции
    }
}
