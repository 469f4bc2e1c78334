namespace SELDANOR.Scripts.Layout
{
    public enum LabelsSortOrderEnum
    {
        /// <summary>
        /// LastUsed is 0 and the default, sorting the newest first.
        /// </summary>
        LastUsed,                   // по дате последнего использования, новые сначала
        Name,                       // по имени
        PageSize,                   // по размеру
        Quantity,                   // по количеству/тиражу
    }
}
