using System.ComponentModel;

namespace SELDANOR.Controls.Wpf
{
    /// <summary>
    /// Класс объекта для отображения в списке выбора спед-информации штриходов
    /// </summary>
    [LicenseProvider(typeof(ScriptsLicenseProvider))]
    public class BarcodeListItem : ValueLabelListItem<Scripts.BarCodes.BarCodeKindEnum>
    {
        /// <summary>
        /// Если является 2d-кодом
        /// </summary>
        public bool Is2D { get; set; } = true;

        /// <summary>
        /// Validates the license once, before first use of the type.
        /// </summary>
        static BarcodeListItem()
        {
            LicenseManager.Validate(typeof(BarcodeListItem));
        }
    }
}
