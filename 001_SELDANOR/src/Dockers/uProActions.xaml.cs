/*
 * Hosts the pro-actions panel and coordinates the per-action code. InitUI connects it to the
 * drawing application, builds the settings and license state, fills the selectors and restores the
 * last action and its options. Choosing an action shows its panel and stores the choice.
 * Execute_Click sends the chosen action to its start method, and each start method runs a
 * background worker guarded by Running and CanExecute. All status changes go through SetState,
 * which marshals to the UI thread. A dispatcher timer clears timed messages without touching the
 * execute button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using SELDANOR.Common;
using Corel.Interop.CorelDRAW;
using SELDANOR.Controls.Wpf;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Pro;

namespace SELDANOR.Dockers
{
    /// <summary>
    /// Interaction logic for uProActions.xaml
    /// </summary>
    public partial class uProActions : UserControl, IDisposable
    {
        /// <summary>
        /// Null when the control is built without an application; CanExecute and InitUI check for
        /// that.
        /// </summary>
        private Corel.Interop.CorelDRAW.Application corelApp;
        private CommonScriptsSettings commonSettings;
        private ProSettings settings;
        private DataHandler dch;
        /// <summary>
        /// False while InitUI is restoring values, so the selection changes made during loading do
        /// not write settings back.
        /// </summary>
        private bool controlsLoaded;
        private SELDANOR.Common.ScriptLicenseStatus ScriptLicStatud;
        private DispatcherTimer messageTimer;
        /// <summary>
        /// Holds only the latest worker; each run replaces it, and Dispose disposes only this one.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgWorker;
        private SkinManager skinManager;
        /// <summary>
        /// True from a Begin step to its End step; it blocks new runs in CanExecute and disables
        /// the execute button in SetStateUI.
        /// </summary>
        private bool Running;

        #region Initialization
        public void Dispose()
        {
            // !Important!: Unhook all event handlers to avoid memory leak
            if (corelApp != null)
            {
                corelApp.WindowActivate -= CorelApp_WindowActivate;
                corelApp.WindowDeactivate -= CorelApp_WindowDeactivate;
            }
            if (messageTimer != null)
            {
                messageTimer.Stop();
                messageTimer.Tick -= MessageTimer_Tick;
            }
            if (bgWorker != null)
                bgWorker.Dispose();
            // The object is cleaned up here, so the finalizer does not need to run.
            GC.SuppressFinalize(this);
        }
        public void InitUI(object corelApp = null)
        {
            // A cast that fails leaves corelApp null, and the control then stays in its disabled
            // state.
            this.corelApp = corelApp as Corel.Interop.CorelDRAW.Application;
            // dch must exist before both settings objects, which are built from it.
            dch = new DataHandler();
            commonSettings = new CommonScriptsSettings(dch);
            settings = new ProSettings(dch);
            ScriptLicStatud = License.ValidateLicense(GetType().Name);
            skinManager = new SkinManager(this);
            // The timer must exist before any SetState call that uses a timer; it runs at
            // ApplicationIdle priority on this control's dispatcher.
            messageTimer = new DispatcherTimer(DispatcherPriority.ApplicationIdle, this.Dispatcher);
            messageTimer.Tick += MessageTimer_Tick;
            if (this.corelApp != null)
            {
                this.corelApp.WindowActivate += CorelApp_WindowActivate;
                this.corelApp.WindowDeactivate += CorelApp_WindowDeactivate;
            }
            // Item sources are set before LoadControlsValues, so the saved action and options can
            // be matched to items.
            SetControlsData();
            LoadControlsValues();
            controlsLoaded = true;
            // With no application or no open document this counts as an error state, so the
            // execute button starts disabled with an empty message.
            SetState(string.Empty, this.corelApp == null || this.corelApp.ActiveDocument == null);
        }
        #region Constructors and initializers
        public uProActions() : this(null) { }
        public uProActions(object corelApp)
        {
            InitializeComponent();
            // UpdateActionsPanels hides every panel while the drop-down is open, so it runs again
            // on close to show the chosen panel.
            cboActions.DropDownClosed += (sender, e) => UpdateActionsPanels();
            InitUI(corelApp);
            // Set after InitUI because commonSettings is created there.
            lblMessage.Foreground = commonSettings.optionsScriptUI.successMsgColor.SolidColorBrush;
        }
        void CorelApp_WindowActivate(Document doc, Corel.Interop.CorelDRAW.Window window)
        {
            // Activating a window enables execution again; the button stays disabled if Running is
            // still true.
            SetState(string.Empty, false);
        }
        void CorelApp_WindowDeactivate(Document doc, Corel.Interop.CorelDRAW.Window window)
        {
            SetState(string.Empty, true);
        }
        /// <summary>
        /// Restores the saved options of the selected action only; with no selection it does
        /// nothing. Values come back in the formats the action methods save.
        /// </summary>
        private void LoadLastSetedActionSettings()
        {
            ActionItem item = cboActions.SelectedItem as ActionItem;
            if (item == null)
                return;
            switch (item.key)
            {
                case ProActionsEnum.DeleteGuides:
                    object DeleteGuidesZone = dch.Load(this, ProActionsEnum.DeleteGuides.ToString(), "Actions", "DeleteGuidesZone");
                    cboDeleteGuidesZone.SelectedValue = DeleteGuidesZone as string;
                    break;
                case ProActionsEnum.PowerclipActions:
                    object PowerclipActionsZone = dch.Load(this, ProActionsEnum.PowerclipActions.ToString(), "Actions", "PowerclipActionsZone");
                    cboPowerclipActionsZone.SelectedValue = PowerclipActionsZone as string;
                    object PowerclipActionsSelectedOptions = dch.Load(this, ProActionsEnum.PowerclipActions.ToString(), "Actions", "SelectedOptions");
                    // A missing entry becomes an empty string, which splits into one empty piece
                    // that the length check skips. For example, "02;13" checks delete-with-content
                    // and, because 3 falls to default, no-change-without-content.
                    string[] vals = ((string)(PowerclipActionsSelectedOptions ?? string.Empty)).Split(new string[] { ";" }, StringSplitOptions.None);
                    foreach (string val in vals)
                    {
                        // Each piece is a one-character group key followed by a one-character
                        // value; shorter pieces are ignored.
                        if (val.Length < 2)
                            continue;
                        var key = val.Substring(0, 1);
                        var value = val.Substring(1, 1);
                        if (key == "0")
                            switch (value)
                            {
                                case "0":
                                    opPW_WithContent_ToGroup.IsChecked = true;
                                    break;
                                case "1":
                                    opPW_WithContent_Extract.IsChecked = true;
                                    break;
                                case "2":
                                    opPW_WithContent_Delete.IsChecked = true;
                                    break;
                                default:
                                    opPW_WithContent_NoChange.IsChecked = true;
                                    break;
                            }
                        else
                            switch (value)
                            {
                                case "1":
                                    opPW_WithoutContent_RemoveFrame.IsChecked = true;
                                    break;
                                case "2":
                                    opPW_WithoutContent_Delete.IsChecked = true;
                                    break;
                                default:
                                    opPW_WithoutContent_NoChange.IsChecked = true;
                                    break;
                            }
                    }
                    break;
                case ProActionsEnum.ShapeSplit:
                    object ShapeSplitMethod = dch.Load(this, ProActionsEnum.ShapeSplit.ToString(), "Actions", "Method");
                    // Only a stored 1 selects guides; a missing value or any other number selects
                    // parts.
                    if (ShapeSplitMethod != null && Convert.ToInt16(ShapeSplitMethod) == 1)
                        opSsGuides.IsChecked = true;
                    else
                        opSsParts.IsChecked = true;
                    // Rows and columns always return to the configured defaults, not the last
                    // values used.
                    ssRows.Value = settings.ShapeSplit.DefaultRow;
                    ssCols.Value = settings.ShapeSplit.DefaultColumn;
                    break;
                case ProActionsEnum.RevertSymbols:
                    object RevertSymbolsState = dch.Load(this, ProActionsEnum.RevertSymbols.ToString(), "Actions", "RevertSymbolsState");
                    cboRevertSymbols.SelectedValue = RevertSymbolsState as string;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Refuses while a run is active or there is no document; otherwise a Valid or None license
        /// is enough.
        /// </summary>
        private bool CanExecute()
        {
            if (Running || corelApp == null || corelApp.ActiveDocument == null)
                return false;
            return ScriptLicStatud == SELDANOR.Common.ScriptLicenseStatus.Valid || ScriptLicStatud == SELDANOR.Common.ScriptLicenseStatus.None;
        }
        #endregion
        #endregion
        #region UI Utils
        /// <summary>
        /// During loading only the panels update. After loading, the choice is stored, the status
        /// message is reset and the action's saved options are restored.
        /// </summary>
        private void cboActions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateActionsPanels();
            if (controlsLoaded)
            {
                ActionItem item = cboActions.SelectedItem as ActionItem;
                if (item != null)
                    settings.Action = item.key;
                SetState(UIMessage.ProActionsNoSelection, false);
                LoadLastSetedActionSettings();
            }
        }
        private void UpdateActionsPanels()
        {
            grDeleteGuides.Visibility = Visibility.Collapsed;
            grBreakIntoPages.Visibility = Visibility.Collapsed;
            grPowerclipActions.Visibility = Visibility.Collapsed;
            grShapeSplit.Visibility = Visibility.Collapsed;
            grAdjacentAlign.Visibility = Visibility.Collapsed;
            grRevertSymbols.Visibility = Visibility.Collapsed;
            // While the drop-down is open every panel stays hidden; the chosen action's panel
            // appears when it closes.
            if (cboActions.IsDropDownOpen) return;
            ActionItem item = cboActions.SelectedItem as ActionItem;
            if (item == null) return;
            switch (item.key)
            {
                case ProActionsEnum.DeleteGuides:
                    grDeleteGuides.Visibility = Visibility.Visible;
                    break;
                case ProActionsEnum.BreakIntoPages:
                    grBreakIntoPages.Visibility = Visibility.Visible;
                    break;
                case ProActionsEnum.PowerclipActions:
                    grPowerclipActions.Visibility = Visibility.Visible;
                    break;
                case ProActionsEnum.ShapeSplit:
                    grShapeSplit.Visibility = Visibility.Visible;
                    break;
                case ProActionsEnum.AdjacentAlign:
                    grAdjacentAlign.Visibility = Visibility.Visible;
                    break;
                case ProActionsEnum.RevertSymbols:
                    grRevertSymbols.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The six entries become the action list in this order. Both zone combos show the zone
        /// codes from settings. The RevertSymbols item order must match the index mapping in
        /// RevertSymbols.
        /// </summary>
        private void SetControlsData()
        {
            cboActions.ItemsSource = new ActionItem[]
            {
                new ActionItem(ProActionsEnum.DeleteGuides),
                new ActionItem(ProActionsEnum.BreakIntoPages),
                new ActionItem(ProActionsEnum.PowerclipActions),
                new ActionItem(ProActionsEnum.ShapeSplit),
                new ActionItem(ProActionsEnum.AdjacentAlign),
                new ActionItem(ProActionsEnum.RevertSymbols)
            };
            cboDeleteGuidesZone.ItemsSource = settings.Zones.List.Select(f => f.Code);
            cboPowerclipActionsZone.ItemsSource = settings.Zones.List.Select(f => f.Code);
            cboRevertSymbols.ItemsSource = new string[] { "IN", "AU", "OUT", "EP" };
        }
        private void LoadControlsValues()
        {
            // Selecting the saved action raises SelectionChanged while controlsLoaded is false, so
            // options are restored explicitly on the next line.
            cboActions.SelectedValue = settings.Action;
            LoadLastSetedActionSettings();
        }
        #endregion
        #region Misc Functions
        private void Execute_Click(object sender, RoutedEventArgs e)
        {
            ActionItem item = cboActions.SelectedItem as ActionItem;
            if (item == null || !CanExecute())
                return;
            // AdjacentAlign has no case and falls to default; AdjacentAlign_Click starts it
            // separately.
            switch (item.key)
            {
                case ProActionsEnum.DeleteGuides:
                    DeleteGuides();
                    break;
                case ProActionsEnum.BreakIntoPages:
                    BreakIntoPagesByLayers();
                    break;
                case ProActionsEnum.PowerclipActions:
                    PowerclipActions();
                    break;
                case ProActionsEnum.ShapeSplit:
                    ShapeSplit();
                    break;
                case ProActionsEnum.RevertSymbols:
                    RevertSymbols();
                    break;
                default:
                    break;
            }
        }
        private void SetState(string msg = "", bool isError = true, int timer = 0, bool doNotChangeExecuteState = false)
        {
            // Invoke runs SetStateUI on the control's dispatcher and blocks the caller until it
            // finishes, so SetState can be called from worker or UI code.
            this.Dispatcher.Invoke(new Action(() => SetStateUI(msg, isError, timer, doNotChangeExecuteState)));
        }
        private void SetStateUI(string msg = "", bool isError = true, int timer = 0, bool doNotChangeExecuteState = false)
        {
            // An invalid license overrides everything: the button stays disabled, and the
            // licensing message replaces msg and the execute-state settings.
            if (ScriptLicStatud != SELDANOR.Common.ScriptLicenseStatus.Valid && ScriptLicStatud != SELDANOR.Common.ScriptLicenseStatus.None)
            {
                btnExecute.IsEnabled = false;
                lblMessage.Text = UIMessage.ScriptNotLicensed;
            }
            else
            {
                if (!doNotChangeExecuteState)
                {
                    // The button is enabled only for a non-error state while nothing is running;
                    // the images, caption and progress bar follow from that.
                    btnExecute.IsEnabled = !isError && !Running;
                    imgExecuteEnabled.Visibility = btnExecute.IsEnabled ? Visibility.Visible : Visibility.Collapsed;
                    imgExecuteDisabled.Visibility = btnExecute.IsEnabled ? Visibility.Collapsed : Visibility.Visible;
                    lblExecuteCaption.Text = Running ? UIMessage.ProActionsExecute + " " + UIMessage.ProActionsExecuting : UIMessage.ProActionsExecute;
                    pbProgress.Visibility = Running ? Visibility.Visible : Visibility.Collapsed;
                }
                lblMessage.Text = msg;
            }
            // Stopping the timer before restarting it gives the new message a full interval. A
            // second 2000 ms message set 1500 ms after the first is cleared 2000 ms after the
            // second, not 500 ms.
            if (timer > 0)
            {
                messageTimer.Stop();
                messageTimer.Interval = TimeSpan.FromMilliseconds(timer);
                messageTimer.Start();
            }
        }
        /// <summary>
        /// Runs once per timed message: it stops itself, then clears the text but leaves the
        /// execute button and progress bar as they are.
        /// </summary>
        private void MessageTimer_Tick(object sender, EventArgs e)
        {
            messageTimer.Stop();
            SetStateUI(string.Empty, false, 0, true);
        }
        #endregion
    }
}
