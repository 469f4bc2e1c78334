/*
 * Edits export format options. SetOptions fills the radio buttons, check boxes and textboxes from
 * an ExportFormatOptions, converting each length from FRACS into Units, and enables controls from
 * the format and the JPEG settings. GetOptions reads the controls back into a new
 * ExportFormatOptions, parsing each length in Units and converting it to FRACS, and
 * GetExportFormat picks the format. Both directions use the same Units property. Set it before
 * SetOptions and keep it until GetOptions, or a value is read back in a different unit than it was
 * written in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SELDANOR.Common;
using SELDANOR.Scripts;
using SELDANOR.Scripts.ExportToJpeg;

namespace SELDANOR.Controls
{
    public partial class ExportOptionsEditor : BaseLocalizableControl
    {
        /// <summary>
        /// The unit of every length textbox. The DefaultValue attribute only tells the designer
        /// what to serialize; it does not set the property.
        /// </summary>
        [Browsable(true)]
        [Description("Единицы изменения")]
        [DefaultValue(UnitsEnum.Milimeters)]
        public UnitsEnum Units { get; set; }

        public ExportOptionsEditor()
        {
            InitializeComponent();
            LoadLocalizedNames();
        }

        /// <summary>
        /// Every textbox is parsed with double.Parse in Units and then converted to FRACS. Empty,
        /// non-numeric or out-of-range text throws FormatException or OverflowException.
        /// </summary>
        public ExportFormatOptions GetOptions()
        {
            // Read once, so every length below is converted from the same unit.
            UnitsEnum units = Units;

            ExportFormatOptions result = ExportFormatOptions.Blank;
            result.Format = GetExportFormat();
            result.PageWidth = new UnitSelector(
                Common.ConvertInAnyUnits(double.Parse(Textbox_PageWidth.Text),
                units, UnitsEnum.FRACS));
            result.PageHeight = new UnitSelector(
                    Common.ConvertInAnyUnits(double.Parse(Textbox_PageHeight.Text), 
                    units, UnitsEnum.FRACS));
            // Bleeds come from one of two textboxes: the opposite-bleeds box when the split
            // container's first panel is shown, otherwise the plain box. SetOptions writes the
            // same value into both, so either one reads back what was set.
            result.CacheBleeds = new UnitSelector(
                    Common.ConvertInAnyUnits(double.Parse(
                    SplitContainerBleedsTextboxes.Panel1Visible ?
                    Textbox_OppositeBleeds.Text :
                    Textbox_Bleeds.Text), units, UnitsEnum.FRACS));
            result.OuterMarginMin = new UnitSelector(
                    Common.ConvertInAnyUnits(double.Parse(Textbox_MinMargins.Text),
                    units, UnitsEnum.FRACS));
            // The first checked box wins, in the order Filled, Horizontal, Vertical. With none
            // checked the result is Filled.
            result.FitType = (Fit_FilledCheckbox.Checked) ? FitType.Filled :
                (Fit_HFittedCheckbox.Checked) ? FitType.Horizontal :
                (Fit_VFittedCheckbox.Checked) ? FitType.Vertical : FitType.Filled;

            result.EnhanceThinnedLines = EnhanceThinnedLines_Checkbox.Checked;

            return result;
        }

        /// <summary>
        /// Fills the controls from options. The settings decide only whether
        /// ColorEliteMode_CheckBox is enabled.
        /// </summary>
        public void SetOptions(ExportFormatOptions options,
            ExportToJpegSettings settings)
        {
            foreach (Control panel in MainPanel.Controls)
            {
                if (panel is GroupBox && panel.Controls.Count > 0)
                {
                    foreach (Control ctrl in panel.Controls)
                    {
                        // Every control directly inside a GroupBox of MainPanel is enabled only
                        // for AlwaysColor and AlwaysGray. Group boxes with no controls are passed
                        // over.
                        ctrl.Enabled = (options.Format == ExportFormatEnum.AlwaysColor ||
                            options.Format == ExportFormatEnum.AlwaysGray);
                    }
                }
            }

            ColorEliteMode_CheckBox.Enabled = settings.QualityMode == ExportJpegQualityMode.Advanced &&
                settings.BlackMode == ExportJpegBlackMode.Vector;

            // For NeverChange none of the three radio buttons is checked. The preview check box
            // below carries that format instead, and GetExportFormat tests it first.
            ClassicMono_RadionButton.Checked = options.Format == ExportFormatEnum.Bitmap1Bit;
            GrayScale_RadioButton.Checked = options.Format == ExportFormatEnum.AlwaysGray;
            ColorElite_RadioButton.Checked = options.Format == ExportFormatEnum.AlwaysColor;
            if (options.Format == ExportFormatEnum.NeverChange)
            {
                PreviewCheckbox.CheckState = CheckState.Checked;
                PreviewFormatLabel.Text =
                    Localization.Keys.JpegExportSettingsPreserveVectorGraphicsLabelFormat;
            }
            else
            {
                PreviewCheckbox.CheckState = CheckState.Unchecked;
                PreviewFormatLabel.Text =
                    Localization.Keys.JpegExportSettingsRasterGraphicsLabelFormat;
            }

            // Only the four listed units relabel the unit captions; any other value leaves them as
            // they were.
            switch (Units)
            {
                case UnitsEnum.Centimeters:
                    PageHeight_Unit.Text = Localization.Units.Centimeters;
                    ptrsCacheBleedsPanel.Text = Localization.Units.Centimeters; break;
                case UnitsEnum.Inches: 
                    PageHeight_Unit.Text = Localization.Units.Inches;
                    ptrsCacheBleedsPanel.Text = Localization.Units.Inches; break;
                case UnitsEnum.Milimeters: 
                    PageHeight_Unit.Text = Localization.Units.Millimeters;
                    ptrsCacheBleedsPanel.Text = Localization.Units.Millimeters; break;
                case UnitsEnum.Col12:
                    PageHeight_Unit.Text = Localization.Units.Col12;
                    ptrsCacheBleedsPanel.Text = Localization.Units.Col12; break;
            }

            // The text is written with ToString. GetOptions reads it back with double.Parse, so a
            // converted value with a fractional part reads back too.
            Textbox_PageWidth.Text = Common.ConvertInAnyUnits(
                options.PageWidth, UnitsEnum.FRACS, Units).ToString();
            Textbox_PageHeight.Text = Common.ConvertInAnyUnits(
                options.PageHeight, UnitsEnum.FRACS, Units).ToString();
            Textbox_Bleeds.Text = Common.ConvertInAnyUnits(
                options.CacheBleeds, UnitsEnum.FRACS, Units).ToString();
            Textbox_OppositeBleeds.Text = Common.ConvertInAnyUnits(
                options.CacheBleeds, UnitsEnum.FRACS, Units).ToString();
            Textbox_MinMargins.Text = Common.ConvertInAnyUnits(
                options.OuterMarginMin, UnitsEnum.FRACS, Units).ToString();

            // One box is checked for each of the three fit types. Any other FitType leaves all
            // three clear, which GetOptions reads back as Filled.
            Fit_FilledCheckbox.Checked = options.FitType == FitType.Filled;
            Fit_HFittedCheckbox.Checked = options.FitType == FitType.Horizontal;
            Fit_VFittedCheckbox.Checked = options.FitType == FitType.Vertical;

            EnhanceThinnedLines_Checkbox.Checked = options.EnhanceThinnedLines;
        }

        /// <summary>
        /// Checks in order: the preview box gives NeverChange; then the mono radio button or the
        /// keep-colors check box gives Bitmap1Bit; then gray, then color. With nothing set it falls
        /// back to Common.ExportFormatDefault. Example: preview checked with gray selected gives
        /// NeverChange.
        /// </summary>
        private ExportFormatEnum GetExportFormat()
        {
            if (PreviewCheckbox.Checked) return ExportFormatEnum.NeverChange;
            else if (ClassicMono_RadionButton.Checked ||
                ClassicMono_KeepColors_CheckBox.CheckState == CheckState.Checked)
                return ExportFormatEnum.Bitmap1Bit;
            else if (GrayScale_RadioButton.Checked)
                return ExportFormatEnum.AlwaysGray;
            else if (ColorElite_RadioButton.Checked)
                return ExportFormatEnum.AlwaysColor;

            return Common.ExportFormatDefault;
        }

        private void _QualityMode_RadioButton_EliteMode_Click(object _sender, EventArgs _e)
        {
        }

        private void _QualityMode_RadioButton_BlockMode_Click(object _sender, EventArgs _e)
        {
        }

        private int _GetMaxStringWidth(GroupBox sender)
        {
            return 0;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void _InitializeTranslations()
        {
        }
    }
}
