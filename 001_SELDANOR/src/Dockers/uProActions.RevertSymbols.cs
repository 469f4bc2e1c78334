/*
 * Runs the revert-symbols script on the current selection in a background worker. RevertSymbols
 * maps the combo index to a state code, saves it and calls the Begin step, which sets Running and
 * turns off application optimization and events. It then passes the code to the worker. DoWork
 * runs Scripts.Pro.RevertSymbols and returns its Message. The completed handler restores the state
 * through the End step, then shows an error or a non-empty message.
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
        private void RevertSymbolsBegin()
        {
            Running = true;
            SetState(UIMessage.RevertSymbolsRunning, false, 0, false);
            corelApp.Optimization = false;
            corelApp.EventsEnabled = false;
            Cursor = System.Windows.Input.Cursors.Wait;
        }
        private void RevertSymbolsEnd()
        {
            Cursor = System.Windows.Input.Cursors.Arrow;
            corelApp.Optimization = true;
            corelApp.EventsEnabled = true;
            Running = false;
            SetState(UIMessage.RevertSymbolsFinished, false, 2000, false);
            corelApp.Refresh();
        }
        private void RevertSymbols()
        {
            string state = string.Empty;
            // The indexes follow the combo's item order IN, AU, OUT, EP; index 0, -1 for no
            // selection or any other value gives "IN". So index 2 saves and runs "OUT".
            switch (cboRevertSymbols.SelectedIndex)
            {
                case 1:
                    state = "AU";
                    break;
                case 2:
                    state = "OUT";
                    break;
                case 3:
                    state = "EP";
                    break;
                default:
                    state = "IN";
                    break;
            }
            // The code saved here equals the combo item, so LoadLastSetedActionSettings can
            // reselect it through SelectedValue.
            dch.Save(this, state, ProActionsEnum.RevertSymbols.ToString(), "Actions", "RevertSymbolsState");
            RevertSymbolsBegin();
            bgWorker = new BackgroundWorker();
            bgWorker.DoWork += RevertSymbols_DoWork;
            bgWorker.RunWorkerCompleted += RevertSymbols_RunWorkerCompleted;
            bgWorker.RunWorkerAsync(state);
        }
        private void RevertSymbols_DoWork(object sender, DoWorkEventArgs e)
        {
            Scripts.Pro.RevertSymbols rs = new Scripts.Pro.RevertSymbols(corelApp);
            string state = e.Argument as string;
            // Unlike the zone-based actions, this one always runs with GuidesZones.Selected.
            rs.Run(GuidesZones.Selected, state);
            e.Result = rs.Message;
        }
        private void RevertSymbols_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RevertSymbolsEnd();
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
            if (e.Error == null && !String.IsNullOrEmpty(e.Result as string))
            {
                MessageBox.Show((string)e.Result);
            }
        }
    }
}
