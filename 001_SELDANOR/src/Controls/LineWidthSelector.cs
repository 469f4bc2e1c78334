/*
 * A licensed control for outline line settings, laid out in one 160-pixel-wide row as a numeric
 * width box, a units combo box and a button labelled px. The license is validated once, in the
 * static constructor. Disposal releases the optional components container before the base control.
 */
namespace SELDANOR.Controls
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using SELDANOR.Common;
    using SELDANOR.Scripts;

    /// <summary>
    /// Выбор параметров линии обведения
    /// </summary>
    [ToolboxItem(true), LicenseProvider(typeof(ControlsLicenseProvider))]
    public partial class LineWidthSelector : SELDANOR.BaseLocalizableControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadNames()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveValues()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ElementLine_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bt_Units_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bt_Width_IsNullChanged(object sender, NullableButton.IsNullableEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bt_Color_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components may be null here, because InitializeComponent never creates a container
            // for this control.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LineWidthSelector()
        {
            // Throws when the license check fails, which makes the type unusable for the rest of
            // the application domain.
            LicenseManager.Validate(typeof(LineWidthSelector));
        }
    }
}
