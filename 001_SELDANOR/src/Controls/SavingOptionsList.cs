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
            // Per-type license check, run once before first use. It throws when
            // ControlsLicenseProvider grants no license.
            LicenseManager.Validate(typeof(SavingOptionsList));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SavingOptionsList()
        {
        }

        /// <summary>
        /// Overrides Text with Browsable(true), so the list title can be set in the designer.
        /// </summary>
        [Description("Заголовок списка"), Browsable(true)]
        public override string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Browsable(false) keeps the options list out of the designer property grid.
        /// </summary>
        [Description("Список опций"), Browsable(false)]
        public List<SelectableSavingOptions> Settings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RefreshControls()
        {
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
            // The components container is disposed only when disposing. base.Dispose always runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
