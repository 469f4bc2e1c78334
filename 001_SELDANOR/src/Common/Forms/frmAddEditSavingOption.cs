/*
 * Form whose two buttons hand control back to CorelDRAW to show the shapes of the chosen group.
 * The form hides itself and the drawing window gets user control. The page matching the group's
 * selected index becomes active, and the group's base shapes are selected and zoomed to.
 */
using System;
using System.Windows.Forms;
using Corel.Interop.CorelDRAW;
using SELDANOR.Scripts;
using SELDANOR.Controls;
using SELDANOR.Scripts.VDP;
using System.ComponentModel;
using PelleVelApps.Scripts.Statuses;
using SELDANOR.Controls.Wpf;

namespace SELDANOR.Common.Forms
{
    [LicenseProvider(typeof(ScriptsLicenseProvider))]
    public partial class frmAddEditSavingOption : frmBaseScriptForm
    {
        private void LoadData()
        {
            
        }

        /// <summary>
        /// Hides the form first so the drawing window can take input. SelectedIndex counts from
        /// zero while ActivePageNumber counts from one, so index 0 opens page 1.
        /// </summary>
        private void cmdSelectPageDraw_Click(object sender, EventArgs e)
        {
            Hide();
            vdprojectSavingItemsList.CorelApp.SetUserControl(true);
            vdprojectSavingItemsList.ActiveShape.CreateSelection();

            vdprojectSavingItemsList.CorelApp.ActiveWindow.ActivePageNumber = vdpcontrolGroup.Group.SelectedIndex + 1;
            vdprojectSavingItemsList.CorelApp.ActiveWindow.ActivePage.Selection.AddRange(vdpcontrolGroup.BaseShapes);
            // Zooming is skipped for an empty shape set, but the page change and selection still
            // happen.
            if (vdpcontrolGroup.BaseShapes.Count  > 0)
                vdprojectSavingItemsList.CorelApp.ActivePage.ZoomToObjects(vdpcontrolGroup.BaseShapes);
            
        }

        private void cmdSelectPagePDF_Click(object sender, System.EventArgs e)
        {
            // Same steps as the drawing button, but they run only while this button is checked, so
            // unchecking it leaves the form shown and the selection untouched.
            if (cmdSelectPagePDF.Checked)
            {
                Hide();
                vdprojectSavingItemsList.CorelApp.SetUserControl(true);
                vdprojectSavingItemsList.ActiveShape.CreateSelection();
                vdprojectSavingItemsList.CorelApp.ActiveWindow.ActivePageNumber = vdpcontrolGroup.Group.SelectedIndex + 1;
                vdprojectSavingItemsList.CorelApp.ActiveWindow.ActivePage.Selection.AddRange(vdpcontrolGroup.BaseShapes);
                if (vdpcontrolGroup.BaseShapes.Count > 0)
                    vdprojectSavingItemsList.CorelApp.ActivePage.ZoomToObjects(vdpcontrolGroup.BaseShapes);
            }
        }

        public override void LoadLocalizedStrings()
        {
            base.LoadLocalizedStrings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once before the type is first used; if the license check fails, Validate throws and
        /// the type cannot be initialised.
        /// </summary>
        static frmAddEditSavingOption()
        {
            LicenseManager.Validate(typeof(frmAddEditSavingOption));
        }
        
    }
}
