/*
 * Applies powerclip actions to a zone on a background thread. PowerclipActions turns the two radio
 * groups into a two-byte option array and saves the zone and the options. It then calls the Begin
 * step, which sets Running and turns off the application's optimization and events. The worker
 * runs Scripts.Pro.PowerclipActions with the zone and options. The End step restores that state
 * before any error or script message is shown.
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
        private void PowerclipActionsBegin()
        {
            Running = true;
            SetState(UIMessage.PowerclipActionsRunning, false, 0, false);
            corelApp.Optimization = false;
            corelApp.EventsEnabled = false;
            Cursor = System.Windows.Input.Cursors.Wait;
        }
        private void PowerclipActionsEnd()
        {
            Cursor = System.Windows.Input.Cursors.Arrow;
            corelApp.Optimization = true;
            corelApp.EventsEnabled = true;
            Running = false;
            SetState(UIMessage.PowerclipActionsFinished, false, 2000, false);
            corelApp.Refresh();
        }
        private void PowerclipActions()
        {
            string zoneKey = cboPowerclipActionsZone.SelectedItem as string;
            // Byte 0 covers powerclips with content: 0 to group, 1 extract, 2 delete, 3 no choice
            // matched. Byte 1 covers powerclips without content: 1 remove frame, 2 delete, 3 no
            // choice matched. This group never produces 0.
            byte[] options = new byte[] 
            { 
                opPW_WithContent_ToGroup.IsChecked == true ? (byte)0 : opPW_WithContent_Extract.IsChecked == true ? (byte)1 : opPW_WithContent_Delete.IsChecked == true ? (byte)2 : (byte)3, 
                opPW_WithoutContent_RemoveFrame.IsChecked == true ? (byte)1 : opPW_WithoutContent_Delete.IsChecked == true ? (byte)2 : (byte)3 
            };
            dch.Save(this, zoneKey, ProActionsEnum.PowerclipActions.ToString(), "Actions", "PowerclipActionsZone");
            // Saved as "0<a>;1<b>", for example "02;11" for delete with content and remove frame
            // without. LoadLastSetedActionSettings parses this format back into the radio buttons.
            dch.Save(this, String.Format("0{0};1{1}", options[0], options[1]), ProActionsEnum.PowerclipActions.ToString(), "Actions", "SelectedOptions");
            PowerclipActionsBegin();
            bgWorker = new BackgroundWorker();
            bgWorker.DoWork += PowerclipActions_DoWork;
            bgWorker.RunWorkerCompleted += PowerclipActions_RunWorkerCompleted;
            // Zone and options are packed into one object array because RunWorkerAsync takes a
            // single argument; DoWork unpacks them by position.
            bgWorker.RunWorkerAsync(new object[] { zoneKey, options });
        }
        private void PowerclipActions_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            Scripts.Pro.PowerclipActions pca = new Scripts.Pro.PowerclipActions(corelApp);
            string zoneKey = args[0] as string;
            byte[] options = (byte[])args[1];
            // The zone code goes through EnumWithDesc with GuidesZones.Selected as its second
            // argument, the same way DeleteGuides handles its zone.
            pca.Run(SELDANOR.Common.Tools.EnumWithDesc<GuidesZones>(zoneKey, GuidesZones.Selected), options);
            e.Result = pca.Message;
        }
        private void PowerclipActions_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            PowerclipActionsEnd();
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
            if (e.Error == null && !String.IsNullOrEmpty(e.Result as string))
            {
                MessageBox.Show((string)e.Result);
            }
        }
    }
}
