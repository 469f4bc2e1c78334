/*
 * Runs the adjacent-align action on a background thread. AdjacentAlign_Click checks CanExecute and
 * reads a byte option from the clicked button's Tag. AdjacentAlignBegin then marks the control as
 * running and turns off the application's optimization and events. AdjacentAlign_DoWork runs
 * Scripts.Pro.AdjacentAlign with that option and returns its Message as the result. The completed
 * handler calls AdjacentAlignEnd to restore that state before showing an error or the message.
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
        private void AdjacentAlignBegin()
        {
            Running = true;
            SetState(UIMessage.AdjacentAlignRunning, false, 0, false);
            corelApp.Optimization = false;
            corelApp.EventsEnabled = false;
            Cursor = System.Windows.Input.Cursors.Wait;
        }
        private void AdjacentAlignEnd()
        {
            Cursor = System.Windows.Input.Cursors.Arrow;
            corelApp.Optimization = true;
            corelApp.EventsEnabled = true;
            // Running must be cleared before SetState, because SetStateUI enables the execute
            // button only when Running is false.
            Running = false;
            SetState(UIMessage.AdjacentAlignFinished, false, 2000, false);
            corelApp.Refresh();
        }
        private void AdjacentAlign_Click(object sender, RoutedEventArgs e)
        {
            if (!CanExecute())
                return;
            // Convert.ToByte turns a Tag of "2" or 2 into option 2; a non-numeric Tag, or one
            // outside 0 to 255, throws before any state has changed.
            byte option = Convert.ToByte((sender as Button).Tag);
            AdjacentAlignBegin();
            bgWorker = new BackgroundWorker();
            bgWorker.DoWork += AdjacentAlign_DoWork;
            bgWorker.RunWorkerCompleted += AdjacentAlign_RunWorkerCompleted;
            // The option travels as the worker argument, so DoWork never reads the button from the
            // background thread.
            bgWorker.RunWorkerAsync(option);
        }
        private void AdjacentAlign_DoWork(object sender, DoWorkEventArgs e)
        {
            Scripts.Pro.AdjacentAlign aa = new Scripts.Pro.AdjacentAlign(corelApp);
            byte option = (byte)e.Argument;
            aa.Run(option);
            e.Result = aa.Message;
        }
        private void AdjacentAlign_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            AdjacentAlignEnd();
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
            // A message is shown only if the run succeeded and the script left a non-empty
            // Message.
            if (e.Error == null && !String.IsNullOrEmpty(e.Result as string))
            {
                MessageBox.Show((string)e.Result);
            }
        }
    }
}
