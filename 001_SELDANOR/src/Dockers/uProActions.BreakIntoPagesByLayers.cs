/*
 * Runs the break-into-pages-by-layers script on a background thread and reports coarse progress in
 * pbProgress. BreakIntoPagesByLayers calls the Begin step, which sets Running, zeroes the bar and
 * turns off application optimization and events. It then starts a worker whose DoWork reports 0,
 * runs Scripts.Pro.BreakIntoPagesByLayers and reports 100. The completed handler runs the End
 * step, which restores the application state and schedules the finished message to clear after
 * 2000 ms. It then shows any exception or non-empty script message.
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
        private void BreakIntoPagesByLayersBegin()
        {
            Running = true;
            // The bar is reset here so a run does not start from the previous run's 100.
            pbProgress.Value = 0;
            SetState(UIMessage.DeleteGuidesRunning, false, 0, false);
            corelApp.Optimization = false;
            corelApp.EventsEnabled = false;
            Cursor = System.Windows.Input.Cursors.Wait;
        }
        private void BreakIntoPagesByLayersEnd()
        {
            Cursor = System.Windows.Input.Cursors.Arrow;
            corelApp.Optimization = true;
            corelApp.EventsEnabled = true;
            Running = false;
            SetState(UIMessage.DeleteGuidesFinished, false, 2000, false);
            corelApp.Refresh();
        }
        private void BreakIntoPagesByLayers()
        {
            BreakIntoPagesByLayersBegin();
            bgWorker = new BackgroundWorker();
            // ReportProgress throws unless WorkerReportsProgress is set, so this line must come
            // before RunWorkerAsync.
            bgWorker.WorkerReportsProgress = true;
            bgWorker.DoWork += BreakIntoPagesByLayers_DoWork;
            bgWorker.RunWorkerCompleted += BreakIntoPagesByLayers_RunWorkerCompleted;
            bgWorker.ProgressChanged += BreakIntoPagesByLayers_ProgressChanged;
            bgWorker.RunWorkerAsync();
        }
        private void BreakIntoPagesByLayers_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            // Progress moves only from 0 to 100 around the whole Run call; there are no
            // intermediate steps.
            worker.ReportProgress(0);
            Scripts.Pro.BreakIntoPagesByLayers bipl = new Scripts.Pro.BreakIntoPagesByLayers(corelApp);
            bipl.Run();
            worker.ReportProgress(100);
            e.Result = bipl.Message;
        }
        private void BreakIntoPagesByLayers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BreakIntoPagesByLayersEnd();
            // A worker exception is shown in a dialog, else only a non-empty result message
            // produces one; the End step has already restored the application state.
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
            if (e.Error == null && !String.IsNullOrEmpty(e.Result as string))
            {
                MessageBox.Show((string)e.Result);
            }
        }
        /// <summary>
        /// ProgressChanged is raised on the thread that created the worker, the UI thread here, so
        /// the bar can be set directly.
        /// </summary>
        private void BreakIntoPagesByLayers_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbProgress.Value = e.ProgressPercentage;
        }
    }
}
