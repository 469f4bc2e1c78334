/*
 * Barcode layout choices; Description gives display text, zero is Default.
 */
using System.ComponentModel;

namespace SELDANOR.Controls.Wpf
{
    public enum BarcodeDesignLayoutEnum
    {
        [Description("Default")]
        Default = 0,
        [Description("QRCode")]
        QRCode = 1, 
    }
}
