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
            // Per-type license check, run once before first use. It throws when
            // ControlsLicenseProvider grants no license.
            LicenseManager.Validate(typeof(EditExtraSavingOptions));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EditExtraSavingOptions()
        {
        }

        [Browsable(true), DefaultValue(true), Description("Показать опции английского текста")]
        public bool ShowTransliterateOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [Browsable(true), DefaultValue(true), Description("Показать опции наименования")]
        public bool ShowNamingOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => true;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Browsable(false) keeps the record out of the designer property grid.
        /// </summary>
        [Browsable(false), Description("Рабочая запись")]
        public SelectableSavingOptions Record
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
        /// No Browsable attribute is set here, so unlike Record this size appears in the designer
        /// property grid.
        /// </summary>
        [Description("Размер списка версий")]
        public int VersionsListSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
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
        protected void RefreshControls()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshRecords()
        {
        }

        /// <summary>
        /// Choosing in this combo checks radioButton8, so the radio choice follows the combo the
        /// user touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboSelect(object sender, EventArgs e)
        {
            this.radioButton8.Checked = true;
        }

        /// <summary>
        /// Choosing in the first/last-parts combo checks radioButton10, in the same way as
        /// ComboSelect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ComboFirstLastPartsSelect(object sender, EventArgs e)
        {
            this.radioButton10.Checked = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the explicit disposing path.
            // base.Dispose always runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
