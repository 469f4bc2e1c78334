using System;
using System.ComponentModel;
using System.Windows.Forms;
using SELDANOR.Controls;
using SELDANOR.Scripts.VDP;
using SELDANOR.Scripts;
using System.Xml.Serialization;
using System.IO;

namespace SELDANOR.Common.Forms.VDP
{
    public partial class frmMainVDP : frmBaseScriptMainForm
    {
        #region Инициализация и локализация . . .

        public frmMainVDP(BaseScript script, VDPSettings settings, CommonScriptsSettings commonSettings) : base ( script, settings, commonSettings )
        {
        }

        private void mnuExit_Click ( object sender, EventArgs e )
        {
            // Application.Exit also raises FormClosing, so unless a job is rendering or preparing,
            // settings are saved a second time there without the argument.
            SaveAllSettings(true);
            Application.Exit();
        }

        private void frmMainVDP_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are not saved while a job is rendering or preparing; once AbortAction has
            // moved the state to Aborting, closing saves them again.
            if (!(this.mProcess == ProcessState.Rendering || this.mProcess == ProcessState.Preparing))
            {
                SaveAllSettings();
            }
        }

        protected override void ReadSettings ()
        {
        }

        public override void LoadLocalizedStrings ()
        {

        }

        #endregion

        #region Обработчики событий управляющих элементов . . .

        private void mnuLinkHomePage_Click(object sender, EventArgs e)
        {
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
        }

        private void UpdateControls()
        {
           
        }

        private void btnOpenProject_Click(object sender, EventArgs e)
        {
        }

        private void btnSaveProject_Click(object sender, EventArgs e)
        {
        }

        protected override void CallSetup ()
        {
        }

        private void ReadReportTable ( VdpProject project )
        {
            
        }

        private void RefreshFieldsView()
        {
        }

        private void RefreshZonesView()
        {

        }

        private void lbPreview_DoubleClick(object sender, EventArgs e)
        {
        }

        private void tabWindow_Selecting(object sender, TabControlCancelEventArgs e)
        {
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            test();
        }

        private void btnQuestion_Click(object sender, EventArgs e)
        {
            question();
        }

        public override void ProcessAreaChanged ()
        {

            // Called with null sender and arguments, so the handler must not rely on either.
            GroupArea_GroupChanged(null, null);
        }

        void test()
        {
        }

        void question()
        {
           
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            UpdateProjectTitle();
            WriteFieldList();
        }

        private void btnClearReportName_Click(object sender, EventArgs e)
        {
            textBoxReportName.Text = "";
        }

        private void InitSampleImageGrid()
        {
        }

        private void btnCountFields_Click(object sender, EventArgs e)
        {
        }

        private void btnImportFromFile_Click(object sender, EventArgs e)
        {

            button2.Enabled = false;
            button3.Enabled = false;
            button4.Enabled = false;
            checkBoxHideConstant.Enabled = false;

            frmImportTicketFromFile r = new frmImportTicketFromFile();
            r.LoadLocalizedStrings();
            // Any result other than OK, including closing the dialog, stops here and skips
            // question and test.
            if (!(r.ShowDialog() == DialogResult.OK))
            {
                return;
            }

            // question runs before test, the same pair the two toolbar buttons call separately.
            question();
			test();
            return;
        }

        private void btnHideGray_Click ( object sender, EventArgs e )
        {
            // The same toggle is also done by btnHideVisible and btnHideConstant.
            checkBoxHideConstant.Checked = !checkBoxHideConstant.Checked;
        }

        private void btnHideVisible_Click ( object sender, EventArgs e )
        {
            checkBoxHideConstant.Checked = !checkBoxHideConstant.Checked;
        }

        private void btnPreview_Click ( object sender, EventArgs e )
        {
            FillPreviewBox();
            test();
        }

        private void UpdateZonesList()
        {
            
        }

        private void UpdateEventsList()
        {
        }

        public void UpdateTargetsList()
        {
        }

        private void UpdateFieldsList()
        {
           

        }

        private void UpdateModifiersList()
        {


        }

        public void LoadOutputInfo()
        {
           
        }

        private void btnOutputInfo_Click(object sender, EventArgs e)
        {
        }

        private void btnDistributeSettings_Click(object sender, EventArgs e)
        {
            // Context and possible fields are prepared before the dialog is shown, so the dialog
            // opens on current project data.
            InitContext(projectOne);
            FormDistributeSettings r = new FormDistributeSettings(projectOne.Parameters);
            r.LoadLocalizedStrings();

            LookupPossilbleFields(projectOne.Template.TicketFields);

            // Only on OK are the three check boxes copied back; Cancel leaves the main form's
            // choices unchanged.
            if (r.ShowDialog() == DialogResult.OK)
            {               
                cbPropertySaveTickets.Checked = r.CheckBoxCreateTxt.Checked;
                cdPropertySaveFrontImage.Checked = r.SaveFrontImage.Checked;
                cbPropertySaveReverseImage.Checked = r.SaveReverseImage.Checked;
            }
        }

        #endregion

        #region Функции создания макетов

        private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void btnPapers_Click(object sender, EventArgs e)
        {
        }

        private void paperList_PaperListChanged(object sender, EventArgsPaperListChanged e)
        {
        }

        private void control_ValueChanged(object sender, EventArgsValueChanged e)
        {
           
        }

        private void UpdatePapersList ()
        {
           
          
        }

        private void StartMonitor(DateTime? value = null)
        {
          
            StartMonitorProcess_Groups();
        }

        private void btnConstraints_Click(object sender, EventArgs e)
        {

        }

        private void btnLayout_Click(object sender, EventArgs e)
        {
        }

        private void btnPlacementAdvanced_Click ( object sender, EventArgs e )
        {
            frmPlacementAdvanced dlg = new frmPlacementAdvanced();
            dlg.LoadLocalizedStrings();
           

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
        }

        private void PreparePrint()
        {
        }

        #endregion

        public override void AbortAction()
        {
            // Does nothing when no progress window exists, and acts only while preparing.
            if (progress == null)
                return;
            if (mProcess == ProcessState.Preparing)
            {
                // Monitoring is paused while the question is open; answering No resumes it through
                // StartMonitorProcess_Groups.
                StopMonitorProcess();
                if (MessageBox.Show(AppSettings.GetText(AppSettings.Texts.Message_Export), AppSettings.CaptionExport,
                                    MessageBoxButtons.YesNo) == DialogResult.No)
                    StartMonitorProcess_Groups();
                else
                {
                    // The state changes before abortWorkQueue is raised, so handlers of that event
                    // already see Aborting; the handler is raised only if subscribed.
                    mProcess = ProcessState.Aborting;
                    endPreparingErrors = "";
                    if (abortWorkQueue != null) abortWorkQueue(null, null);
                }

            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
        }

        #region Печать макетов

        private void generator_Progress(object sender, EventArgsGeneratorProgress<VdpProgressData> e)
        {
            // Progress can arrive from a worker thread; BeginInvoke queues the call on the UI
            // thread and returns at once, so the generator does not wait for the UI.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<EventArgsGeneratorProgress<VdpProgressData>>(generator_Progress), sender, e);
                return;
            }

            // The progress window may already be closed or disposed when a queued call runs.
            if (progress != null && !progress.IsDisposed)
            {
                // CurrentIndex counts from zero, so index 0 shows as 1 and index 9 as 10.
                progress.UpdateProgress(e.CurrentIndex + 1);
            }

            // Records without a context are counted but not sent to the printer.
            if (e.Data.Contex != null)
                PrinterDevice.SendToPrinter(e.Data.Contex);
        }

        #endregion

        #region События печати макетов

        private void btnAbort_Click(object sender, EventArgs e)
        {
            AbortAction();
        }

        private void btnPause_Click ( object sender, EventArgs e )
        {
           
        }

        private void generator_RecordStart(object sender, EventArgsRecordStart e)
        {
         
        }

        private void btnPrepare_Click ( object sender, EventArgs e )
        {
        }

        private void EnableWorkControls(bool enable)
        {
           
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The check box values are copied into the project parameters before export, so export
            // reads the current UI state.
            projectOne.Parameters.SaveTickets = cbPropertySaveTickets.Checked;
            // Both reverse settings are taken from the same check box, cbPropertySaveReverseImage.
            projectOne.Parameters.SaveTicketsReverse = cbPropertySaveReverseImage.Checked;
            WriteLog(projectOne.Parameters.SaveFolderName);
            projectOne.Parameters.SaveFrontImage = cdPropertySaveFrontImage.Checked;
            projectOne.Parameters.SaveReverseImage = cbPropertySaveReverseImage.Checked;
            try
            {
                StopMonitorProcess();
                // Only the bare name goes into the context, e.g. "show.vdp" becomes "show".
                projectOne.Context["__ProjectFileName"] = Path.GetFileNameWithoutExtension(projectOne.ProjectFileName);

                if (loggerBox.Lines != null)
                    loggerBox.Clear();
            }
            catch (Exception)
            {
            }
        }

        private void WriteLog(string text)
        {
        }

        private void FinishWork()
        {
            
        }

        private void btnHideConstant_Click(object sender, EventArgs e)
        {
            checkBoxHideConstant.Checked = !checkBoxHideConstant.Checked;
        }

        #endregion

        #region Functions dispose

        protected override void Dispose ( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
        }

        #endregion

        private bool IsFieldVisible(VdpFieldBase field)
        {
            return true;
        }

        private bool IsPaperSelected(PressPaper paper)
        {
            return true;
        }

        private bool IsPaperAvailable(PressPaper paper)
        {
            return true;
        }

        private void FillPapersList()
        {
          

        }

        private void ClearPapersList()
        {

        }
    }
}
