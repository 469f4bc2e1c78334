namespace SELDANOR.Scripts.Pro
{
    /// <summary>
    /// Варианты вставки других файлов
    /// </summary>
    public enum ProInsertPagesKindEnum
    {
        /// <summary>
        /// The Description strings equal the member names. EmptyPages is 0 and the default.
        /// </summary>
        [System.ComponentModel.Description("EmptyPages")]
        EmptyPages, 		    // Вставить на пустые страницы
        [System.ComponentModel.Description("InsertWhole")]
        InsertWhole, 		    // все страницы вставляются в целом
        [System.ComponentModel.Description("MixThroughOne")]
        MixThroughOne,          // перемешать вставку через одну
    }
}
