/*
 * Declares a handler, derived from BasePreparationProgressFinish, that holds a CorelDRAW
 * application, ink coverage settings and a list of per-ink records, together with the record type
 * that list holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Corel.Interop.CorelDRAW;
using Corel.Interop.VGCore;

using RSBaseLib;

using RSClasses;
using RSClasses.Addons;

using SELDANOR.Base;

using InksCoverageSettings = SELDANOR.Base.ScriptSettings.Classes.ScriptSettingsCommon.InksCoverageSettings;

namespace SELDANOR.Scripts.Info
{
    public class InksCoverageHandler : BasePreparationProgressFinish
    {
        private Corel.Interop.CorelDRAW.Application _corelApp;
        private InksCoverageSettings _settings;
        private List<InksCoverageImageInfo> _coverageList;

        /// <summary>
        /// This auto-property has its own hidden backing field, so reading or setting it does not
        /// touch _coverageList.
        /// </summary>
        public List<InksCoverageImageInfo> CoverageList { get; set; }

        public InksCoverageHandler(Corel.Interop.CorelDRAW.Application corelApp, InksCoverageSettings settings)
        {
        }

        public SELDANOR.Common.ValueStatusResult Action()
        {
            return null;
        }

        public static void ProcessSeparatedImage(Bitmap processedBitmap, InksCoverageImageInfo info)
        {
        }

        /// <summary>
        /// Returns true for every printer passed in, null included, so no printer is filtered out.
        /// </summary>
        private bool IsPrinterAccepted(IPrnVBAPrinter p)
        {
            return true;
        }
    }

    /// <summary>
    /// Each record describes one ink on one page: its name, sort order, page index, three
    /// percentage values and a maximum, plus the image's pixel size and bytes per pixel. Nothing
    /// here checks ranges or consistency.
    /// </summary>
    public class InksCoverageImageInfo
    {
        public string inkName { get; set; }
        public int inkSortOrder { get; set; }
        public int pageIndex { get; set; }
        public double totalPercents { get; set; }
        public double filledPercents { get; set; }
        public double percent { get; set; }
        public double maxValue { get; set; }

        public long heightInPixels { get; set; }
        public long widthInPixels { get; set; }
        public int bytesPerPixel { get; set; }
    }
}
