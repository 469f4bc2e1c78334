/*
 * Deletes guides in the zone chosen in cboDeleteGuidesZone, using a background worker.
 * DeleteGuides saves the chosen zone code, calls the Begin step and passes the code to the worker.
 * The Begin step sets Running and turns off the application's optimization and events. The worker
 * builds a GuidesZones value from the code and hands it to Scripts.Pro.GuidesManager.DeleteGuides.
 * On completion the End step restores the state, and an exception is shown if one occurred.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using SELDANOR.Common;
using SELDANOR.Scripts.Pro;
using SELDANOR.Scripts;

namespace SELDANOR.Dockers
{
    public partial class uProActions : UserControl, IDisposable
    {
        private void DeleteGuidesBegin()
        {
            Running = true;
            SetState(UIMessage.DeleteGuidesRunning, false, 0, false);
            corelApp.Optimization = false;
            corelApp.EventsEnabled = false;
            Cursor = System.Windows.Input.Cursors.Wait;
        }
        private void DeleteGuidesEnd()
        {
            Cursor = System.Windows.Input.Cursors.Arrow;
            corelApp.Optimization = true;
            corelApp.EventsEnabled = true;
            Running = false;
            SetState(UIMessage.DeleteGuidesFinished, false, 2000, false);
            corelApp.Refresh();
        }
        private void DeleteGuides()
        {
            string zoneKey = cboDeleteGuidesZone.SelectedItem as string;
            // The zone is saved before the run, so LoadLastSetedActionSettings can restore it the
            // next time this action is selected.
            dch.Save(this, zoneKey, ProActionsEnum.DeleteGuides.ToString(), "Actions", "DeleteGuidesZone");
            DeleteGuidesBegin();
            bgWorker = new BackgroundWorker();
            bgWorker.DoWork += DeleteGuides_DoWork;
            bgWorker.RunWorkerCompleted += DeleteGuides_RunWorkerCompleted;
            // The zone code is read on the UI thread and passed as the argument, so the worker
            // never touches the combo box.
            bgWorker.RunWorkerAsync(zoneKey);
        }
        private void DeleteGuides_DoWork(object sender, DoWorkEventArgs e)
        {
            Scripts.Pro.GuidesManager gm = new Scripts.Pro.GuidesManager(corelApp);
            string zoneKey = e.Argument as string;
            gm.DeleteGuides(SELDANOR.Common.Tools.EnumWithDesc<GuidesZones>(zoneKey, GuidesZones.Selected));
        }
        /// <summary>
        /// DoWork sets no result, so unlike the other actions only an exception produces a dialog.
        /// </summary>
        private void DeleteGuides_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeleteGuidesEnd();
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
        }
    }
}
