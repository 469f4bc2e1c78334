using System;
using System.ComponentModel;
using System.Windows.Forms;
using RS.Localization;

namespace SELDANOR.Common.Forms.ExportToJpeg
{
    public partial class frmExportToJpegSettings : frmBaseScriptForm
    {
        /// <summary>
        /// Base strings load first. The keys below then set this dialog's own captions, with a
        /// separate "|tt" key for the cut-paths tooltip.
        /// </summary>
        public override void LoadLocalizedStrings()
        {
            base.LoadLocalizedStrings();
            rbBackgroundTransparent.Text =       RS.Localization.StringLocalizer.Translate("RS.Base|Export|Background|Transparent");
            rbBackgroundWhite.Text =             RS.Localization.StringLocalizer.Translate("RS.Base|Export|Background|White");
            rbBackgroundBlack.Text =             RS.Localization.StringLocalizer.Translate("RS.Base|Export|Background|Black");
            rbBackgroundDocument.Text =          RS.Localization.StringLocalizer.Translate("RS.Base|Export|Background|Document");
            rbBackgroundCustom.Text =            RS.Localization.StringLocalizer.Translate("RS.Base|Export|Background|Custom");
            gbBackground.Text =                  RS.Localization.StringLocalizer.Translate("RS.Base|Export|Background");
            lbTransparentColor.Text =            RS.Localization.StringLocalizer.Translate("RS.Base|Export|Background|TransparentColor");
            gbQuality1.Text =                    RS.Localization.StringLocalizer.Translate("RS.Base|Export|Quality");
            gbColor.Text =                       RS.Localization.StringLocalizer.Translate("RS.Base|Export|Color");
            lbDPIPixels.Text =                   RS.Localization.StringLocalizer.Translate("RS.Base|Export|DPI");
            lbResample.Text =                    RS.Localization.StringLocalizer.Translate("RS.Base|Export|Resample");
            gbOptions5.Text =                    RS.Localization.StringLocalizer.Translate("RS.Base|Export|Options");
            gbAntialiasing.Text =                RS.Localization.StringLocalizer.Translate("RS.Base|Export|Antialiasing");

            cbAlwaysCreateCutPaths.Text =        RS.Localization.StringLocalizer.Translate("RS.Base|ClearFill|AlwaysCreateCutPaths");
            cbAlwaysCreateCutPaths.ToolTipText = RS.Localization.StringLocalizer.Translate("RS.Base|ClearFill|AlwaysCreateCutPaths|tt");
        }

        /// <summary>
        /// On show, reselects the preset stored under ExportToJpeg_SelectedPreset, so the dialog
        /// reopens on the last preset accepted with OK.
        /// </summary>
        private void frmExportEPSSettings_Shown(object sender, EventArgs e)
        {
            presetSelector.SelectScriptPresetByName(SettingsProvider.WorkspaceSettings.ExportToJpeg_SelectedPreset);
        }

        /// <summary>
        /// ProcessUserChangedSettings runs on every close, OK or not. Only an OK close stores the
        /// preset name, so closing any other way keeps the previously remembered preset.
        /// </summary>
        private void frmExportEPSSettings_FormClosing(object sender, CancelEventArgs e)
        {
            ProcessUserChangedSettings();
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                SettingsProvider.WorkspaceSettings.ExportToJpeg_SelectedPreset = presetSelector.SelectedPresetName;
            }
        }

        private void IncomingPresetChanged(object sender, EventArgs e)
        {
            if (this.IsLoading) { return; }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
