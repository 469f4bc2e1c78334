namespace SELDANOR.Scripts.VDP
{
    // цветовые модели вывода изображений
    public enum ImageOutputFormatEnum
    {
        /// <summary>
        /// CMYK is 0 and is the default here, unlike ExportColorModelEnum, where RGB is 0.
        /// </summary>
        CMYK,
        RGB,
        Grayscale
    }
}
