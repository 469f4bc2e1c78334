/*
 * A licensed control for choosing extra saving options for a mask. Its two combo-box handlers each
 * switch on a fixed radio button, so picking a value in a combo also selects the option that combo
 * goes with.
 */
namespace SELDANOR.Controls
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using SELDANOR.Scripts;

    /// <summary>
    /// Выбор доп. опций сохранения для маски
    /// </summary>
    [LicenseProvider(typeof(ControlsLicenseProvider))]
    public partial class EditExtraSavingOptions : SELDANOR.BaseLocalizableControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static EditExtraSavingOptions()
        {
            // The license check runs once per type, before the first instance; a failure here
            // blocks every later construction.
            LicenseManager.Validate(typeof(EditExtraSavingOptions));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetVersionsListSize(int newValue)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EditExtraSavingOptions_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshRecords()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboSelect(object sender, EventArgs e)
        {
            // Selecting in this combo marks radioButton8 as checked, keeping the radio choice in
            // step with the combo.
            this.radioButton8.Checked = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboFirstLastPartsSelect(object sender, EventArgs e)
        {
            // Follows the same pattern for the first/last-parts combo, which selects
            // radioButton10.
            this.radioButton10.Checked = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
