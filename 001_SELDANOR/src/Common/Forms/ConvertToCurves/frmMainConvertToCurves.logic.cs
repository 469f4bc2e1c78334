using System.Windows.Forms;
using Corel.Interop.CorelDRAW;
using SELDANOR.Scripts;
using SELDANOR.Scripts.ConvertToCurves;

namespace SELDANOR.Common.Forms.ConvertToCurves
{
    public partial class frmMainConvertToCurves
    {
        /// <summary>
        /// Set while the window applies a preset, so the user-change handler does not run.
        /// </summary>
        private bool ignoreChangedBySoftware;

        /// <summary>
        /// The conversion's settings, which its script holds.
        /// </summary>
        private ConvertToCurvesSettings ConvertToCurvesSettings
        {
            get { return (ConvertToCurvesSettings)Script.ScriptSpecificSettings; }
        }

        /// <summary>
        /// Counts the pages of each kind anew in the active document and sets the buttons by the
        /// counts.
        /// </summary>
        private void _setupScript()
        {
            GetSelectionAmounts();
            SetupButtons();
        }

        /// <summary>
        /// Counts the pages of each scope in the active document and shows the counts on the
        /// scope buttons; the chosen scope keeps its own options, the others count with the same
        /// range and object rules.
        /// </summary>
        private void GetSelectionAmounts()
        {
            Document document = AppAgent == null ? null : AppAgent.ActiveDocument;
            if (document == null)
            {
                return;
            }
            SelectableSavingOptions chosen = ConvertToCurvesSettings.ExportOptions;
            foreach (ExportType type in new[] { ExportType.AllPages, ExportType.CurrentPage, ExportType.MultiPage, ExportType.Selection })
            {
                SelectableSavingOptions options = type == chosen.Type ? chosen : chosen.WithType<SelectableSavingOptions>(type);
                options.Amount = options.GetPagesAmount(document);
                OnAmountOfPagesChanged(document.Pages.Count, options, false);
            }
        }

        /// <summary>
        /// The show-pages button works only for the custom scope with pages in its range.
        /// </summary>
        private void SetupButtons()
        {
            btnShowCustomPages.Enabled = rbExportPagesCustom.Checked && ConvertToCurvesSettings.ExportOptions.Amount > 0;
        }

        private void SetCheckedMarkToRadioButton(ExportType type)
        {
            GetJpegExportOptionRadioButton(type).Checked = true;
        }

        /// <summary>
        /// The scope button for a process area: the document for all pages, the objects for the
        /// selection and the page for the current page, or for the custom pages while they are
        /// chosen; null for any other area.
        /// </summary>
        private RadioButton GetJpegExportOptionsFromProcessArea(ProcessArea area)
        {
            switch (area)
            {
                case ProcessArea.Document:
                    return rbExportPagesAll;
                case ProcessArea.Object:
                case ProcessArea.Selection:
                    return rbExportPagesSelected;
                case ProcessArea.Page:
                    return rbExportPagesCustom.Checked ? rbExportPagesCustom : rbExportPagesCurrent;
                default:
                    return null;
            }
        }
    }
}
