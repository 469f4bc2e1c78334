/*
 * A licensed user control for choosing the outline colour used by macros. It is built from a
 * bordered swatch panel with a colour picker beside it. The license check runs once, in the static
 * constructor, before the type can be used.
 */
namespace SELDANOR.Controls
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Corel.Interop.CorelDRAW;
    using SELDANOR.Scripts;

    /// <summary>
    /// Выбор цвета обведения для макросов
    /// </summary>
    [ToolboxItem(true), LicenseProvider(typeof(ControlsLicenseProvider))]
    public partial class ColorSelector : SELDANOR.BaseLocalizableControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ColorSelector()
        {
            // Throws if there is no valid license, and an exception here leaves the type unusable,
            // so every later construction fails with TypeInitializationException.
            LicenseManager.Validate(typeof(ColorSelector));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectColor()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bt_OpenInCorel_ClickMouseButton(object sender, EventArgs e)
        {
            this.SelectColor();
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
