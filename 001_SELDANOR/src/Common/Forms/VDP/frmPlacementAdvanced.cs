using SELDANOR.Scripts;

namespace SELDANOR.Common.Forms.VDP
{
    /// <summary>
    /// The advanced placement of a job's layouts on the sheet.
    /// </summary>
    public class frmPlacementAdvanced : frmBaseScriptForm
    {
        public override void LoadLocalizedStrings()
        {
            Text = Localization.GetString("VDP_PLACEMENT_ADVANCED", Localization.GetCultureOfApplication());
        }
    }
}
