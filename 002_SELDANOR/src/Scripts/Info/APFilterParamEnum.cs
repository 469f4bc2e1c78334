using SELDANOR.Scripts;

namespace SELDANOR.Scripts.Info
{
    /// <summary>
    /// Условия фильтрации по эффекту
    /// </summary>
    public enum APFilterParamEnum
    {
        /// <summary>
        /// The Description strings equal the member names, and Ignore is 0, so a new filter ignores
        /// this condition by default.
        /// </summary>
        [System.ComponentModel.Description("Ignore")]
        Ignore,    // Условие игнорируется
        [System.ComponentModel.Description("Empty")]
        Empty,  // Эффект отсутствует
        [System.ComponentModel.Description("NotEmpty")]
        NotEmpty,  // Эффект применен
        [System.ComponentModel.Description("Color")]
        Color,  // Цвет объекта совпадает с указанным
    }
}
