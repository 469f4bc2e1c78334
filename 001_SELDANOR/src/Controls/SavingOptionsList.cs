/*
 * A licensed scrollable list of saving options for a file, built on BaseScrollableList. The
 * license is checked once per type, in the static constructor. Disposal releases the components
 * container, when there is one, before the base list.
 */
namespace SELDANOR.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using SELDANOR.Scripts;

    /// <summary>
    /// Список опций сохранения для файла
    /// </summary>
    [LicenseProvider(typeof(ControlsLicenseProvider))]
    public partial class SavingOptionsList : SELDANOR.Controls.BaseScrollableList
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SavingOptionsList()
        {
            // A failed license check throws here and makes the type unusable, so no list can be
            // constructed afterwards.
            LicenseManager.Validate(typeof(SavingOptionsList));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ctrl_RecordChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ctrl_NeedMoveForward(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ctrl_NeedMoveBack(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ctrl_NeedDelete(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The null check covers a control whose container was never created; base.Dispose runs
            // in every case.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
