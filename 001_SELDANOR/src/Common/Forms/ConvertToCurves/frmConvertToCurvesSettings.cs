using System;
using System.Windows.Forms;
using RS.Base;
using SELDANOR.Controls;
using RS.Contracts;
using RS.Localization;
using SELDANOR.Common.Forms.Controls;

namespace SELDANOR.Common.Forms.ConvertToCurves
{
    public partial class frmConvertToCurvesSettings : frmBaseScriptForm
    {
        /// <summary>
        /// Reopens on the preset stored under ConvertToCurves_SelectedPreset.
        /// </summary>
        private void frmExportEPSSettings_Shown(object sender, EventArgs e)
        {
            presetSelector.SelectScriptPresetByName(SettingsProvider.WorkspaceSettings.ConvertToCurves_SelectedPreset);
        }

        /// <summary>
        /// Only an OK close stores the preset name, and no pending edits are processed here.
        /// </summary>
        private void frmExportEPSSettings_FormClosing(object sender, EventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                SettingsProvider.WorkspaceSettings.ConvertToCurves_SelectedPreset = presetSelector.SelectedPresetName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
