using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELDANOR.Controls;
using SELDANOR.Scripts;
using SELDANOR.Scripts.VDP;

namespace SELDANOR.Common.Forms.VDP
{
    /// <summary>
    /// The job of the variable-data-print window: the project it works on, the state of its run,
    /// the monitoring of the area it works on while a job is prepared, and the window's choices
    /// that are stored when it closes.
    /// </summary>
    partial class frmMainVDP
    {
        private enum ProcessState
        {
            Idle,
            Preparing,
            Rendering,
            Aborting
        }

        private ProcessState mProcess = ProcessState.Idle;
        private VdpProject projectOne = new VdpProject();
        private VdpProgressWindow progress;
        private string endPreparingErrors = "";
        private readonly VdpPrinterDevice PrinterDevice = new VdpPrinterDevice();
        private Timer monitor;

        private readonly VDPSettings vdpSettings;

        /// <summary>
        /// The filter of the project files' dialogs.
        /// </summary>
        private const string ProjectFilter = "VDP|*.vdp|XML|*.xml";

        /// <summary>
        /// Asks the queued work of the job to stop.
        /// </summary>
        private event EventHandler abortWorkQueue;

        /// <summary>
        /// Stores the window's choices (report name, hidden constants, what the output saves);
        /// withProject also writes the project to its file.
        /// </summary>
        private void SaveAllSettings(bool withProject = false)
        {
            var store = new DataHandler();
            store.Save(this, textBoxReportName.Text, "VDP", "Window", "ReportName");
            store.Save(this, checkBoxHideConstant.Checked, "VDP", "Window", "HideConstant");
            store.Save(this, cbPropertySaveTickets.Checked, "VDP", "Window", "SaveTickets");
            store.Save(this, cdPropertySaveFrontImage.Checked, "VDP", "Window", "SaveFrontImage");
            store.Save(this, cbPropertySaveReverseImage.Checked, "VDP", "Window", "SaveReverseImage");
            if (withProject)
                projectOne.Save();
        }

        /// <summary>
        /// The area the job works on may have changed: it is taken anew.
        /// </summary>
        private void GroupArea_GroupChanged(object sender, EventArgs e)
        {
            SetProcessArea();
            UpdateControls();
        }

        /// <summary>
        /// Follows the area the job works on every second until StopMonitorProcess.
        /// </summary>
        private void StartMonitorProcess_Groups()
        {
            if (monitor == null)
            {
                monitor = new Timer(components) { Interval = 1000 };
                monitor.Tick += GroupArea_GroupChanged;
            }
            monitor.Start();
            // A run's queue goes on with the monitoring.
            if (workTimer != null && mProcess == ProcessState.Preparing)
                workTimer.Start();
        }

        /// <summary>
        /// Stops following the area, and the run's queue with it.
        /// </summary>
        private void StopMonitorProcess()
        {
            if (monitor != null)
                monitor.Stop();
            if (workTimer != null)
                workTimer.Stop();
        }

        private VdpGenerator generator;
        private Timer workTimer;

        /// <summary>
        /// Makes the project's records into the document's pages or a PPML document: the
        /// generator makes a record on each tick of the work timer, so that Pause and Abort are
        /// heard between records; FinishWork writes the output.
        /// </summary>
        private void RunGenerator()
        {
            UpdateFieldsList();
            generator = new VdpGenerator(AppAgent.ActiveDocument, projectOne);
            generator.PageImages = PrinterDevice.Printing;
            generator.RecordStart += generator_RecordStart;
            generator.Progress += generator_Progress;
            abortWorkQueue = (sender, e) =>
            {
                generator.Abort();
                FinishWork();
            };
            progress = new VdpProgressWindow();
            progress.Show(this);
            progress.UpdateProgress(0);
            mProcess = ProcessState.Preparing;
            EnableWorkControls(false);
            if (workTimer == null)
            {
                workTimer = new Timer(components) { Interval = 10 };
                workTimer.Tick += (sender, e) =>
                {
                    if (!generator.Step())
                        FinishWork();
                };
            }
            workTimer.Start();
        }

        /// <summary>
        /// The tickets of the import make a ticket field named after their file, with an element
        /// for each part the import reads, and the field list shows it.
        /// </summary>
        private void ImportTickets(frmImportTicketFromFile import)
        {
            var parameters = import.Params;
            var field = new VdpFieldTicket { DisplayName = Path.GetFileNameWithoutExtension(import.FileName), Project = projectOne, Tickets = import.ReadTickets() };
            if (!parameters.SkipZone)
                field.Elements.Add(new VdpFieldTicketElement(VDPTicketElementPartEnum.Zone));
            field.Elements.Add(new VdpFieldTicketElement(VDPTicketElementPartEnum.Row));
            field.Elements.Add(new VdpFieldTicketElement(VDPTicketElementPartEnum.Seat));
            if (!parameters.SkipPrice)
                field.Elements.Add(new VdpFieldTicketElement(VDPTicketElementPartEnum.Price));
            projectOne.Template.TicketFields.Add(field);
            projectOne.SavingWithWarningsWasConfirmed = false;
            RefreshFieldsView();
            ShowProjectInLicensedLists();
        }

        /// <summary>
        /// The tickets' zones with how many tickets each has.
        /// </summary>
        private readonly System.Collections.Generic.SortedDictionary<string, int> zones = new System.Collections.Generic.SortedDictionary<string, int>();

        /// <summary>
        /// The papers the paper list offers: the project's that hold the layout.
        /// </summary>
        private System.Collections.Generic.List<SELDANOR.Common.PressPaper> offeredPapers = new System.Collections.Generic.List<SELDANOR.Common.PressPaper>();

        /// <summary>
        /// Whether Hide constant was checked when the field list was last shown.
        /// </summary>
        private bool listHidesConstant;

        private VDPObjectItemsList objectsList;
        private VDPFieldTicketElementItemsList ticketElementsList;

        /// <summary>
        /// The objects of the page and the elements of a ticket field are listed on the Objects
        /// tab; these lists need a licence, and where it is refused the tab says so in their
        /// place.
        /// </summary>
        private void CreateLicensedLists()
        {
            ticketElementsList = CreateLicensed(() => new VDPFieldTicketElementItemsList(), "ticketElementsList");
            objectsList = CreateLicensed(() => new VDPObjectItemsList(), "objectsList");
        }

        private T CreateLicensed<T>(Func<T> create, string name) where T : Control
        {
            Control shown;
            T list = null;
            try
            {
                list = create();
                shown = list;
                list.Height = 200;
            }
            catch (Exception e) when (e is System.ComponentModel.LicenseException || e.InnerException is System.ComponentModel.LicenseException)
            {
                shown = new Label { Text = SELDANOR.Dockers.UIMessage.ScriptNotLicensed, AutoSize = false, Height = 24 };
                name += "NotLicensed";
            }
            shown.Name = name;
            shown.Dock = DockStyle.Top;
            tabObjects.Controls.Add(shown);
            return list;
        }

        /// <summary>
        /// The licensed lists show the project: its objects, and the elements of its first ticket
        /// field.
        /// </summary>
        private void ShowProjectInLicensedLists()
        {
            // The objects' shapes are found on the layout's page by their names.
            foreach (var obj in projectOne.Objects)
                obj.Base.Base = AppAgent == null || AppAgent.ActivePage == null ? null : AppAgent.ActivePage.Shapes[obj.ShapeName];
            UpdateZonesList();
            if (objectsList != null)
            {
                objectsList.Project = projectOne;
                objectsList.CorelApp = AppAgent;
                int errors, warnings;
                objectsList.CheckObjects(out errors, out warnings);
            }
            if (ticketElementsList != null)
            {
                ticketElementsList.Project = projectOne;
                ticketElementsList.Settings = vdpSettings;
                ticketElementsList.Field = projectOne.Template.TicketFields.FirstOrDefault();
            }
        }

        /// <summary>
        /// A text of the window from the string store, in the application's language.
        /// </summary>
        private static string Text_(string id)
        {
            return Localization.GetString(id, Localization.GetCultureOfApplication());
        }

        /// <summary>
        /// Reads the project from its file and shows it.
        /// </summary>
        private void OpenProject(string fileName)
        {
            projectOne = VdpProject.Load(fileName);
            ShowProject();
        }

        /// <summary>
        /// Shows the project: its title, its data files with the chosen one (the first where
        /// none is chosen), the fields read from it and the preview of its first record.
        /// </summary>
        private void ShowProject()
        {
            UpdateProjectTitle();
            fieldsList.Project = projectOne;
            showingProject = true;
            csvFileSelector.Project = projectOne;
            csvFileSelector.RefreshFilesInTheProject();
            if (!projectOne.FileDictionary.ContainsKey(projectOne.CurrentFileId))
                projectOne.CurrentFileId = projectOne.FileDictionary.Keys.DefaultIfEmpty(0).Min();
            csvFileSelector.CurrentFileId = projectOne.CurrentFileId;
            showingProject = false;
            ReadReportTable(projectOne);
            RefreshFieldsView();
            ShowProjectInLicensedLists();
            UpdatePapersList();
            test();
        }

        /// <summary>
        /// While a project is shown, the selector's changes are not the user's picks: the project
        /// keeps its own data file.
        /// </summary>
        private bool showingProject;

        /// <summary>
        /// Another data file was chosen: the list fields of the former file's columns go, and the
        /// fields are read from the new one.
        /// </summary>
        private void csvFileSelector_Changed(object sender, EventArgs e)
        {
            var file = csvFileSelector.CurrentFile;
            if (showingProject || file == null || file.Id == projectOne.CurrentFileId)
                return;
            DSFile former;
            if (projectOne.FileDictionary.TryGetValue(projectOne.CurrentFileId, out former))
                projectOne.Template.Fields.RemoveAll(f => f is VdpFieldList && former.Columns.Contains(f.DisplayName));
            projectOne.CurrentFileId = file.Id;
            ReadReportTable(projectOne);
            RefreshFieldsView();
        }

        private void checkBoxHideConstant_CheckedChanged(object sender, EventArgs e)
        {
            UpdateFieldsList();
            RefreshFieldsView();
        }

        private void fieldsList_Changed(object sender, EventArgs e)
        {
            UpdateFieldsList();
            UpdateControls();
        }

        /// <summary>
        /// The title names the project's file.
        /// </summary>
        private void UpdateProjectTitle()
        {
            string title = Localization.GetString("VDP_TITLE", Localization.GetCultureOfApplication());
            Text = String.IsNullOrEmpty(projectOne.ProjectFileName) ? title : title + " - " + Path.GetFileName(projectOne.ProjectFileName);
        }

        /// <summary>
        /// Lists the names of the visible fields in the log box.
        /// </summary>
        private void WriteFieldList()
        {
            loggerBox.Lines = projectOne.Template.TicketFields.Where(IsFieldVisible).Select(f => f.DisplayName).ToArray();
        }

        /// <summary>
        /// Shows the values of the record being made, "name = value" a line, without the
        /// project's own values (named from "__").
        /// </summary>
        private void FillPreviewBox()
        {
            lbPreview.Items.Clear();
            foreach (var value in projectOne.Context.Where(v => !v.Key.StartsWith("__")))
                lbPreview.Items.Add(value.Key + " = " + value.Value);
        }

        /// <summary>
        /// Starts the project's values anew with the bare name of its file.
        /// </summary>
        private void InitContext(VdpProject project)
        {
            project.Context.Clear();
            project.Context["__ProjectFileName"] = Path.GetFileNameWithoutExtension(project.ProjectFileName ?? "");
        }

        /// <summary>
        /// Each field that takes part in the job gives the values a name, empty until a record
        /// fills it.
        /// </summary>
        private void LookupPossilbleFields(System.Collections.Generic.IEnumerable<VdpFieldTicket> fields)
        {
            foreach (var field in fields.Where(f => f.Enabled && !String.IsNullOrEmpty(f.DisplayName)))
            {
                if (!projectOne.Context.ContainsKey(field.DisplayName))
                    projectOne.Context[field.DisplayName] = "";
            }
        }
    }
}
