/*
 * Splits shapes on a background thread, either into a grid of rows and columns or by guides.
 * ShapeSplit builds a three-byte array of method, rows and columns and saves the method. It calls
 * the Begin step, which sets Running and turns off application optimization and events, and passes
 * the array to the worker. DoWork runs Scripts.Pro.ShapeSplit with the settings. The completed
 * handler calls the End step and then reports any error or message.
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
        private void ShapeSplitBegin()
        {
            Running = true;
            SetState(UIMessage.ShapeSplitRunning, false, 0, false);
            corelApp.Optimization = false;
            corelApp.EventsEnabled = false;
            Cursor = System.Windows.Input.Cursors.Wait;
        }
        private void ShapeSplitEnd()
        {
            Cursor = System.Windows.Input.Cursors.Arrow;
            corelApp.Optimization = true;
            corelApp.EventsEnabled = true;
            Running = false;
            SetState(UIMessage.ShapeSplitFinished, false, 2000, false);
            corelApp.Refresh();
        }
        private void ShapeSplit()
        {
            // Method 1 means the guides option is checked; anything else, including an unset
            // IsChecked, gives method 0.
            byte method = (byte)(opSsGuides.IsChecked == true ? 1 : 0);
            // For method 0 the counts come from ssRows and ssCols, falling back to the settings
            // defaults when a box is empty; method 1 sends zeros because no grid is used. For
            // example, method 0 with 3 rows and an empty column box gives {0, 3, DefaultColumn}.
            byte[] methodOptions = method == 0 ? new byte[] { 
                method,
                (byte)(Convert.ToInt32(ssRows.Value == null ? settings.ShapeSplit.DefaultRow : ssRows.Value)), 
                (byte)(Convert.ToInt32(ssCols.Value == null ? settings.ShapeSplit.DefaultColumn : ssCols.Value))
            } : new byte[] { 
                method,
                (byte)0,
                (byte)0
            };
            // Only the method is saved; LoadLastSetedActionSettings resets rows and columns to the
            // defaults.
            dch.Save(this, method.ToString(), ProActionsEnum.ShapeSplit.ToString(), "Actions", "Method");
            ShapeSplitBegin();
            bgWorker = new BackgroundWorker();
            bgWorker.DoWork += ShapeSplit_DoWork;
            bgWorker.RunWorkerCompleted += ShapeSplit_RunWorkerCompleted;
            bgWorker.RunWorkerAsync(methodOptions);
        }
        private void ShapeSplit_DoWork(object sender, DoWorkEventArgs e)
        {
            // The settings are passed in as well, unlike the other actions, which get only the
            // application.
            Scripts.Pro.ShapeSplit ss = new Scripts.Pro.ShapeSplit(corelApp, settings);
            ss.Run((byte[])e.Argument);
            e.Result = ss.Message;
        }
        private void ShapeSplit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ShapeSplitEnd();
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
            if (e.Error == null && !String.IsNullOrEmpty(e.Result as string))
            {
                MessageBox.Show((string)e.Result);
            }
        }
    }
}
