namespace SELDANOR.Scripts.Info
{
    /// <summary>
    /// Объекты, экспортируемые в XML-сводку
    /// </summary>
    public interface IXmlInfoExportable
    {
        /// <summary>
        /// Получить XML-сводку
        /// </summary>
        string ToXml();
    }
}
