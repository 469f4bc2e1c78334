using System;
using SELDANOR.Controls;
using SELDANOR.Common;
using SELDANOR.Common.UI;
using SELDANOR.Common.UI.Animation;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows;
using Corel.Interop.CorelDRAW;
using System.Xml.Serialization;
using SELDANOR.Common.Barcodes;
using SELDANOR.Common.Forms;
using BitMiracle.LibTiff.Classic;
using com.google.zxing;
using com.google.zxing.common;
using SELDANOR.Common.UI.UIComponents;

using System.Runtime;

namespace SELDANOR.Scripts.BarCodes
{
    [global::System.ComponentModel.LicenseProviderAttribute(typeof(ScriptsLicenseProvider))]
    public static class BarCodesHandler
    {
        /// <summary>
        /// Evaluated once when the type is initialized, so every call in one process shares this
        /// name. The tick suffix gives separate runs different names. The value holds no directory,
        /// so as a path it resolves against the current directory.
        /// </summary>
        static readonly string ExportTempFilePath = "JalmeNexBarCodesTempFile" + DateTime.Now.Ticks.ToString();

        /// <summary>
        /// Updates.
        /// </summary>
        /// <param name="corelApp">The corel application.</param>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public static ValueStatusResult UpdateBarcode(Corel.Interop.CorelDRAW.Application corelApp, BarCodesData data)
        {
            return null;
        }

        /// <summary>
        /// Creates the barcode in layer.
        /// </summary>
        /// <param name="data">The barcode data.</param>
        /// <param name="value">The value of the data.</param>
        /// <param name="wDPI">resoulution in Horisontal DPI.</param>
        /// <param name="dpi">The dpi.</param>
        /// <param name="layer">The layer.</param>
        /// <returns></returns>
        public static long CreateBarcodeInLayer(IBarcodeData data, string value, int wDPI, int hDPI, int dpi, Corel.Interop.CorelDRAW.Layer layer)
        {
            return 0;
        }

        /// <summary>
        /// Creates the barcode in layer.
        /// </summary>
        /// <param name="zebraBits">The zebra bits.</param>
        /// <param name="design">The design.</param>
        /// <param name="layer">The layer.</param>
        /// <returns>Success of operation.</returns>
        public static bool CreateBarcodeInLayer(QRZebraBits zebraBits, SELDANOR.Common.Barcodes.QRDesign design, Corel.Interop.CorelDRAW.Layer layer)
        {
            return true;
        }

        public static string GetStrokeScribeError(long result)
        {
            return null;
        }

        public static ValueStatusResult CreateBarcode(Corel.Interop.CorelDRAW.Application corelApp, IBarcodeData data, bool optimize = true, Corel.Interop.CorelDRAW.Shape sampleShape = null, bool cleanup = true)
        {
            return null;
        }

        public static bool CheckBarCodePresence(Corel.Interop.CorelDRAW.Shape shape)
        {
            return true;
        }

        public static BarCodesData GetObjectBarCodesData(Shape shape)
        {
            return null;
        }
    }
}
