/*
 * Drives a step-by-step install wizard on one form. After the form is shown it scans for host
 * installations, lets the user pick a language and then a mode (install, add/remove, update,
 * uninstall or activate), checks that the host program is closed and that the registered version
 * is not newer, and then runs the chosen work. Each step is a Prepare method, which calls
 * ResetStep, and a Load method, which fills flDisplay with generated labels, checkboxes and
 * buttons; currentStep, set by ResetStep, is what btnNext_Click, btnPrev_Click_1 and the
 * activation retry button dispatch on. Installation runs synchronously through
 * InstallationHandler, while activation posts a serialized request with WebClient and finishes in
 * a completion handler. License statuses in licenseData are gathered once and shared by all
 * activation steps, and forceRunMode also records that an install succeeded, which later changes
 * navigation and the finish texts.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Collections.Generic;
using System.Net;
using System.Collections.Specialized;
using System.Text;
using SELDANOR.Common;
using SELDANOR.Common.Install;
using System.Diagnostics;
using SELDANOR.Common.Logging;
using System.Drawing;
using System.Text.RegularExpressions;

namespace SELDANOR.Install
{
    public partial class frmInstall : Form
    {
        /// <summary>
        /// Wizard positions. The value stored in currentStep decides what the shared Next and Prev
        /// buttons and the activation retry button do; steps with no matching case in those
        /// switches leave the buttons doing nothing.
        /// </summary>
        enum InstallStepsEnum
        {
            Language,
            InstallationModeSelection,
            CheckInstallerVersion,
            LaunchedInstances,
            Eula,
            InstallScriptsConfirm,
            InstallProcess,
            UninstallScriptsConfirm,
            UninstallProcess,
            UpdateScriptsConfirm,
            UpdateProcess,
            ActivationModeSelector,
            ActivationTrial,
            ActivationFull,
            ActivationDeactivate,
            ActivationTrialAction,
            ActivationFullAction,
            ActivationRefreshAction,
            ActivationDeactivateAction,
            Finish
        }

        /// <summary>
        /// Language used for every GetInterfaceString lookup. Until a language is picked it holds
        /// the enum's default value, and the first captions set in the Load and Shown handlers use
        /// that value.
        /// </summary>
        SupportedLanguagesEnum installationLanguage;
        /// <summary>
        /// Mode actually being run, chosen by a menu button or copied from forceRunMode. It selects
        /// the branch taken in InstallationModeSelected, StepCheckInstallerVersionLoad and
        /// PerformInstall.
        /// </summary>
        ForceRunModeEnum installationMode;
        /// <summary>
        /// When not None before the form is shown, the mode menu is skipped and this mode is used.
        /// PerformInstall also sets it to Install after a successful install started from the menu,
        /// which hides Prev on later steps, shows Next on the activation menu and adds install text
        /// to the finish message.
        /// </summary>
        public ForceRunModeEnum forceRunMode { get; set; }
        /// <summary>
        /// When set before the form is shown, the language buttons are skipped and this language is
        /// used directly.
        /// </summary>
        public SupportedLanguagesEnum? forceRunLanguage { get; set; }

        InstallStepsEnum currentStep;
        /// <summary>
        /// True while checkboxes are being built, so the activation CheckedChanged handler ignores
        /// changes made during construction.
        /// </summary>
        bool loading;
        /// <summary>
        /// Filled by PerformScriptLibsInstallion through its out parameter; when true, closing the
        /// form calls InstallationHandler.RemoveInstaller.
        /// </summary>
        bool removeInstallerOnExit;
        /// <summary>
        /// Stays true unless some installation already has libraries; when true, the EULA is shown
        /// and every library checkbox starts checked.
        /// </summary>
        bool freshInstallation;

        /// <summary>
        /// Cache of the serial-number pattern, built on the first text change in the full
        /// activation box. Because it is static it is built once per process, not once per form.
        /// </summary>
        static string serialNumberRegExPattern;
        /// <summary>
        /// Host installations found when the form is shown. Nearly every step reads it, and a null
        /// or empty list stops the mode, selection and activation steps with an error label.
        /// </summary>
        List<CorelInstallationScriptsInfo> corelDrawInstallationList;

        /// <summary>
        /// Result of the last PerformInstall run; the copy button and a double-click on the logo
        /// both put its text on the clipboard.
        /// </summary>
        Logger installLog;
        /// <summary>
        /// License status per installed library, built by the activation menu only while null. The
        /// activation checkboxes hold these same entries in their Tag, so the selected and
        /// newSerialNumber flags set through them are what the action steps send.
        /// </summary>
        List<ScriptLibActivationInfo> licenseData;

        /// <summary>
        /// Folder that contains the entry executable.
        /// </summary>
        public static string ExeDirectory
        {
            get
            {
                return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            }
        }

        public frmInstall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Toggling TopMost raises the window above others without leaving it pinned there. The
        /// scan for installations runs here rather than in Load so that the window, with the
        /// marquee bar placed in Load, is already on screen while the scan blocks; the wizard then
        /// starts at the language step.
        /// </summary>
        private void frmInstall_Shown(object sender, EventArgs e)
        {
            TopMost = true;
            BringToFront();
            TopMost = false;

            lblPrompt.Text = "";
            lblCaption.Text = GetInterfaceString("Install_Checking_Corels_List");
            btnNext.Visible = false;

            // Scanned once per form; later steps, including returning to the mode menu, reuse this
            // list.
            corelDrawInstallationList = InstallationHandler.GetInstalledCorels();
            StepLanguagePrepare();
        }

        /// <summary>
        /// Places the marquee progress bar across the top of flDisplay and shows it, so the form
        /// signals activity while Shown scans for installations.
        /// </summary>
        private void frmInstall_Load(object sender, EventArgs e)
        {
            lblCaption.Text = GetInterfaceString("Install_Checking_Corels_List");
            progressBar.BringToFront();
            progressBar.Top = flDisplay.Top + 20;
            progressBar.Left = flDisplay.Left;
            progressBar.Width = flDisplay.Width;
            progressBar.Visible = true;
        }

        /// <summary>
        /// Runs on every close, whichever step the wizard is on, so an installer marked for removal
        /// is removed even when the user quits early.
        /// </summary>
        private void frmInstall_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (removeInstallerOnExit)
            {
                InstallationHandler.RemoveInstaller();
            }
        }

        /// <summary>
        /// Blank IDs give an empty string, so ResetStep can be called without caption or prompt IDs
        /// to clear both labels.
        /// </summary>
        private string GetInterfaceString(string id)
        {
            if (String.IsNullOrWhiteSpace(id))
            {
                return String.Empty;
            }
            else
            {
               return InterfaceStringsHandler.GetStringbyID(id, installationLanguage);
            }
        }

        /// <summary>
        /// Each tilde in the text becomes a line break, so message strings can carry several lines;
        /// for example "A~B" shows A and B on two lines. Width is capped at 360 so text wraps
        /// inside flDisplay. With the default minHeight of 40, short messages still take 40 pixels;
        /// passing null lets the label shrink to fit its text. Refresh paints the label at once
        /// because callers often go on with blocking work.
        /// </summary>
        private void AddLabel(string text, bool isError = false, int? minHeight = 40)
        {
            var label = new Label
                    {
                        Text = (text ?? "").Replace("~", Environment.NewLine),
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 10),
                        MaximumSize = new Size(360,10000),
                        AutoSize = true
                    };
            if (minHeight != null)
            {
                label.MinimumSize = new Size(360, minHeight.Value);
            }
            if (isError)
            {
                label.ForeColor = Color.Red;
            }
            flDisplay.Controls.Add(label);
            flDisplay.Refresh();
        }

        /// <summary>
        /// Counts running processes whose name contains the given text rather than matching it
        /// exactly. The current process is counted too when its own name contains the text.
        /// </summary>
        public int ProcessOpenCount(string name)
        {
            var count = 0;
            foreach (var proc in Process.GetProcesses())
            {
                // A process that ends while the list is read has no name left to read.
                try
                {
                if (proc.ProcessName.Contains(name))
                {
                    count++;
                }
                }
                catch (InvalidOperationException)
                {
                }
            }
            return count;
        }

        /// <summary>
        /// Every step's Prepare method calls this first. It records the step for the button
        /// dispatch, removes the previous step's controls, hides flDisplay, both buttons and the
        /// progress bar, re-enables the buttons and restores the default Next text, so each step
        /// only has to turn on what it needs. Caption and prompt IDs left blank clear the labels.
        /// DoEvents lets the cleared form repaint before the step does any blocking work.
        /// </summary>
        private void ResetStep(InstallStepsEnum step, string captionStringID = "", string promptStringID = "")
        {
            currentStep = step;

            flDisplay.Controls.Clear();
            flDisplay.Refresh();
            flDisplay.Visible = false;
            flDisplay.AutoScroll = false;
            btnNext.Visible = false;
            btnPrev.Visible = false;
            btnNext.Enabled = true;
            btnPrev.Enabled = true;
            btnNext.Text = GetInterfaceString("Install_btnNext_Text");
            progressBar.Visible = false;

            lblCaption.Text = GetInterfaceString(captionStringID);
            lblPrompt.Text = GetInterfaceString(promptStringID);
            Application.DoEvents();
        }

        /// <summary>
        /// Moves forward according to currentStep. InstallProcess leads to the activation menu,
        /// Next on the activation menu skips activation, every activation action step leads to the
        /// finish page, and Next on the finish page closes the form. Steps without a case do
        /// nothing here, so steps that advance through their own generated buttons keep Next
        /// hidden.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            switch (currentStep)
            {
                case InstallStepsEnum.InstallScriptsConfirm:
                    StepInstallationProcessPrepare();
                    break;
                case InstallStepsEnum.InstallProcess:
                    StepActivationModeSelectorPrepare();
                    break;
                case InstallStepsEnum.ActivationTrial:
                    StepActivationTrialActionPrepare();
                    break;
                case InstallStepsEnum.ActivationFull:
                    StepActivationFullActionPrepare();
                    break;
                case InstallStepsEnum.ActivationDeactivate:
                    StepActivationDeactivateActionPrepare();
                    break;
                case InstallStepsEnum.ActivationModeSelector:
                    // Next on this step carries the skip caption, so leaving the menu this way
                    // reports the install as finished without any activation.
                    StepFinishPrepare(FinishStatusEnum.InstallFinished);
                    break;
                case InstallStepsEnum.ActivationTrialAction:
                case InstallStepsEnum.ActivationFullAction:
                case InstallStepsEnum.ActivationRefreshAction:
                case InstallStepsEnum.ActivationDeactivateAction:
                    StepFinishPrepare(FinishStatusEnum.ActivationFinished);
                    break;
                case InstallStepsEnum.Finish:
                    this.Close();
                    break;
                case InstallStepsEnum.UpdateScriptsConfirm:
                    StepUpdateProcessPrepare();
                    break;
                case InstallStepsEnum.UninstallScriptsConfirm:
                    StepUnistallProcessPrepare();
                    break;
                case InstallStepsEnum.Eula:
                    break;
                default:
                    break;
            }
            this.Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Goes back one level: the three confirmation steps and the activation menu return to the
        /// mode menu, and the activation choice pages return to the activation menu. Prev is shown
        /// only on steps that have a case here.
        /// </summary>
        private void btnPrev_Click_1(object sender, EventArgs e)
        {
            switch (currentStep)
            {
                case InstallStepsEnum.InstallScriptsConfirm:
                case InstallStepsEnum.UninstallScriptsConfirm:
                case InstallStepsEnum.UpdateScriptsConfirm:
                case InstallStepsEnum.ActivationModeSelector:
                    StepInstallationModePrepare();
                    break;
                case InstallStepsEnum.ActivationTrial:
                case InstallStepsEnum.ActivationFull:
                case InstallStepsEnum.ActivationDeactivate:
                case InstallStepsEnum.ActivationRefreshAction:
                    StepActivationModeSelectorPrepare();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Errors from starting the page are swallowed so that they do not end the wizard.
        /// </summary>
        private void lnkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(SELDANOR.Common.SoftwareHandler.URLInfoAbout);
            }
            catch
            {
            }
        }

        //----------------------------------------------------------------------------------------
        //---------------------------------------------LANGUAGE-----------------------------------
        //----------------------------------------------------------------------------------------
        private void StepLanguagePrepare()
        {
            // The step recorded here is LaunchedInstances. Neither navigation button has a case
            // for it, and both buttons are hidden while languages are offered.
            ResetStep(InstallStepsEnum.LaunchedInstances);
            flDisplay.Visible = true;
            StepLanguageLoad();
        }

        private void StepLanguageLoad()
        {
            // NONE is left out of the choices. Buttons appear only when no language was forced and
            // more than one remains; otherwise the forced language, or the first remaining one, is
            // used and the wizard moves straight on.
            var langList = GlobalizationHandler.SupportedLanguages.Where(d=>d.Key!=SupportedLanguagesEnum.NONE).ToList();
            if (forceRunLanguage == null && langList.Count > 1)
            {
                foreach (var lang in langList)
                {
                    var btn = new Button
                    {
                        Text = String.Format("{0} > {1}", lang.Key.ToString().ToUpper(), lang.Value),
                        Width = 250,
                        Tag = lang.Key
                    };
                    btn.Click += new EventHandler(btn_ClickLanguage);
                    flDisplay.Controls.Add(btn);
                }
            }
            else
            {
                // With no forced language and an empty list, the enum's default value is used.
                installationLanguage = forceRunLanguage ?? (langList.Count > 0 ? langList[0].Key : default(SupportedLanguagesEnum));
                LoadFormControlsText();
                StepInstallationModePrepare();
            }
            this.Refresh();
        }

        /// <summary>
        /// Must run after installationLanguage is set, because every text comes from
        /// GetInterfaceString in that language. The EULA panel's Next button gets the same caption
        /// as the main Next button.
        /// </summary>
        private void LoadFormControlsText()
        {
            Text               = GetInterfaceString("Install_InstallFormTitle");
            btnEulaNext.Text   = btnNext.Text = GetInterfaceString("Install_btnNext_Text");
            chEulaAgree.Text   = GetInterfaceString("Install_chEulaAgree_Text");
            btnPrev.Text       = GetInterfaceString("Install_btnPrev_Text");
            lnkSite.Visible    = true;
        }

        /// <summary>
        /// Each language button carries its enum value in Tag.
        /// </summary>
        private void btn_ClickLanguage(object sender, EventArgs e)
        {
            installationLanguage = (SupportedLanguagesEnum)(sender as Button).Tag;
            LoadFormControlsText();
            StepInstallationModePrepare();
        }

        //----------------------------------------------------------------------------------------
        //---------------------------------------------MODE---------------------------------------
        //----------------------------------------------------------------------------------------
        private void StepInstallationModePrepare()
        {
            // freshInstallation is set to true each time the menu is built, and the load step
            // clears it if any installation already has libraries, so returning here evaluates it
            // again.
            ResetStep(InstallStepsEnum.InstallationModeSelection);
            flDisplay.Visible = true;
            freshInstallation = true;
            StepInstallationModeLoad();
        }

        private void StepInstallationModeLoad()
        {
            // The count includes this installer's own process, so a count above one means a second
            // copy is running; the wizard then stops with only an error label.
            if (ProcessOpenCount("SELDANOR.Install") > 1)
            {
                AddLabel(GetInterfaceString("Install_AnotherInstallerIsRunning"), true);
                return;
            }

            // Without any host installation there is nothing to install into, so the wizard stops
            // here with an error.
            if (corelDrawInstallationList == null || corelDrawInstallationList.Count == 0)
            {
                lblCaption.Text = GetInterfaceString("Install_Checking_Corels_List");
                flDisplay.Controls.Clear();
                AddLabel(GetInterfaceString("Install_CorelDrawMissing"), true);
                return;
            }

            // A forced mode skips the menu and goes straight to the mode's next step.
            if (forceRunMode != ForceRunModeEnum.None)
            {
                installationMode = forceRunMode;
                InstallationModeSelected();
            }
            else
            {
                lblCaption.Text = GetInterfaceString("Install_InstallationModeTitle");
                lblPrompt.Text = GetInterfaceString("Install_InstallationModePrompt");

                // Buttons are gathered in a list before being shown so that a single option can be
                // taken automatically. For example, with a payload folder present and no libraries
                // installed, only Install is gathered and is chosen without showing the menu; with
                // libraries installed and no payload folder, Activate and Uninstall are offered.
                var modes = new List<Button>();
                Button btn;
                Button btnInstall=null;

                // Install is offered only when the payload folder to install from exists.
                if (Directory.Exists(InstallationHandler.GetPayloadFolder()))
                {
                    btnInstall = new Button
                    {
                        Text = GetInterfaceString("Install_ModePromptInstall"),
                        Width = 250,
                        Tag = ForceRunModeEnum.Install
                    };
                    btnInstall.Click += new EventHandler(btn_ClickInstallerMode);
                    modes.Add(btnInstall);
                }

                foreach (var item in corelDrawInstallationList)
                {
                    // The first installation that already has libraries turns this into a
                    // maintenance run: Install is relabelled as add/remove, and Update (with a
                    // payload folder), Activate and Uninstall are added. The break keeps these
                    // buttons from being added again for further installations.
                    if (item.ScriptLibs.Any())
                    {
                        freshInstallation = false;
                        if (btnInstall != null)
                        {
                            btnInstall.Text = GetInterfaceString("Install_ModePromptAddRemove");
                        }

                        if (Directory.Exists(InstallationHandler.GetPayloadFolder()))
                        {
                            btn = new Button
                            {
                                Text = GetInterfaceString("Install_ModePromptUpdate"),
                                Width = 250,
                                Tag = ForceRunModeEnum.Update
                            };
                            btn.Click += new EventHandler(btn_ClickInstallerMode);
                            modes.Add(btn);
                        }

                        btn = new Button
                        {
                            Text = GetInterfaceString("Install_ModePromptActivate"),
                            Width = 250,
                            Tag = ForceRunModeEnum.Activate
                        };
                        btn.Click += new EventHandler(btn_ClickInstallerMode);
                        modes.Add(btn);

                        btn = new Button
                        {
                            Text = GetInterfaceString("Install_ModePromptUninstall"),
                            Width = 250,
                            Tag = ForceRunModeEnum.Uninstall
                        };

                        btn.Click += new EventHandler(btn_ClickInstallerMode);
                        modes.Add(btn);
                        break;
                    }
                }

                if (modes.Count > 0)
                {
                    if (modes.Count == 1)
                    {
                        installationMode = (ForceRunModeEnum)modes[0].Tag;
                        InstallationModeSelected();
                    }
                    else
                    {
                        foreach (var mode in modes)
                        {
                            flDisplay.Controls.Add(mode);
                        }
                    }
                }
                else
                {
                    // No payload folder and nothing installed leaves nothing to offer.
                    AddLabel(GetInterfaceString("Install_EmptyInstallerMode"), true);
                    return;
                }
            }

            this.Refresh();
        }

        /// <summary>
        /// The clicked button's Tag holds its mode.
        /// </summary>
        private void btn_ClickInstallerMode(object sender, EventArgs e)
        {
            installationMode = (ForceRunModeEnum)(sender as Button).Tag;
            InstallationModeSelected();
            this.Refresh();
        }

        /// <summary>
        /// Install, Update and Uninstall must first pass the running-program and version checks,
        /// while Activate goes straight to the activation menu. None, or any other value, only adds
        /// an error label.
        /// </summary>
        private void InstallationModeSelected()
        {
            switch (installationMode)
            {
                case ForceRunModeEnum.Install:
                case ForceRunModeEnum.Update:
                case ForceRunModeEnum.Uninstall:
                    StepLaunchedInstancesPrepare();
                    break;

                case ForceRunModeEnum.Activate:
                    StepActivationModeSelectorPrepare();
                    break;

                default:
                    AddLabel(GetInterfaceString("Install_EmptyInstallerMode"), true);
                    break;
            }
            this.Refresh();
        }

        //----------------------------------------------------------------------------------------
        //---------------------------------------------CHECK IF CORELDRAW OPEN--------------------
        //----------------------------------------------------------------------------------------
        private void StepLaunchedInstancesPrepare()
        {
            // Every visit rescans the running processes, including visits from the Check again
            // button.
            ResetStep(InstallStepsEnum.LaunchedInstances, "Install_IsCorelRunning");
            flDisplay.Visible = true;
            StepLaunchedInstancesLoad();
        }

        /// <summary>
        /// Looks for the generic process name first, then for a release-specific name built from
        /// each installation's Release; for example, Release 17 gives Draw17. Both checks are
        /// substring matches through ProcessOpenCount, and installations with a blank Release are
        /// skipped.
        /// </summary>
        private bool IsCorelAppRunning()
        {
            //check Core.app
            if (ProcessOpenCount("CorelDRW") > 0)
            {
                return true;
            }
            //check Core Release versions
            foreach (var corel in corelDrawInstallationList)
            {
                if (!String.IsNullOrWhiteSpace(corel.Release) && ProcessOpenCount(String.Format("Draw{0}",corel.Release)) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// While the host program runs, the wizard stays here with a Check again button that
        /// rebuilds this step; once no such process is found, it moves on to the version check.
        /// </summary>
        private void StepLaunchedInstancesLoad()
        {
            if (IsCorelAppRunning())
            {
                AddLabel(GetInterfaceString("Install_CloseCorelDraw"),true);

                var btn = new Button
                {
                    Text = GetInterfaceString("Install_CheckAgain"),
                    Width = 150
                };
                btn.Click += new EventHandler(btn_ClickLaunchedInstances);
                flDisplay.Controls.Add(btn);
            }
            else
            {
                StepCheckInstallerVersionPrepare();
            }
            this.Refresh();
        }

        private void btn_ClickLaunchedInstances(object sender, EventArgs e)
        {
            StepLaunchedInstancesPrepare();
        }

        //----------------------------------------------------------------------------------------
        //---------------------------------------------CHECK VERSION------------------------------
        //----------------------------------------------------------------------------------------
        private void StepCheckInstallerVersionPrepare()
        {
            ResetStep(InstallStepsEnum.CheckInstallerVersion, "Install_CheckInstallerVersionTitle");
            flDisplay.AutoScroll = true;
            flDisplay.Visible = true;
            StepCheckInstallerVersionLoad();
        }

        /// <summary>
        /// Compares this installer's version with the one stored under the registry Install key.
        /// newerVersion is true when this installer is not newer than or the same as the stored
        /// version, that is, when a newer version is already registered, and the wizard then stops
        /// with an error. Otherwise the mode picks the next step, and the registry handler is
        /// disposed only after that step has run.
        /// </summary>
        private void StepCheckInstallerVersionLoad()
        {
            using (var reg = new RegistryHandler("Install", SoftwareHandler.SoftwareCode, true))
            {
                var currentVersion = new SoftwareVersion(reg.ReadRegString("Version", ""));
                var newerVersion = !InstallationHandler.installerVersion.IsNewerOrSameThan(currentVersion);

                if (newerVersion)
                {
                    AddLabel(GetInterfaceString("Install_OldInstallerVersion"), true);
                }
                else
                {
                    switch (installationMode)
                    {
                        case ForceRunModeEnum.Install:
                            StepScriptsSelectionPrepare();
                            break;
                        case ForceRunModeEnum.Uninstall:
                            StepUninstallScriptsConfirmPrepare();
                            break;
                        case ForceRunModeEnum.Update:
                            StepUpdateScriptsConfirm();
                            break;
                        default:
                            AddLabel(GetInterfaceString("Install_EmptyInstallerMode"), true);
                            break;
                    }
                }
            }
            this.Refresh();
        }

        //----------------------------------------------------------------------------------------
        //---------------------------------------------ScriptLibs Selection tool------------------
        //----------------------------------------------------------------------------------------
        private void StepScriptsSelectionPrepare()
        {
            // The EULA panel is shown before the step is reset and filled, so the selection list
            // is built behind it. The panel's bounds cover the Next and Prev buttons, so the user
            // cannot continue until agreeing and pressing the panel's own Next.
            if (freshInstallation)
            {
                ShowEula();
            }
            ResetStep(InstallStepsEnum.InstallScriptsConfirm, "Install_LibsSelectionTitle", "Install_LibsSelectionPrompt");
            flDisplay.AutoScroll = true;
            btnNext.Visible = true;
            // Prev is offered only when the mode came from the menu, since a forced mode has no
            // menu choice to go back to.
            btnPrev.Visible = forceRunMode == ForceRunModeEnum.None;
            flDisplay.Visible = true;
            StepScriptsSelectionLoad();
        }

        /// <summary>
        /// Clears the agree box on each call so that an earlier agreement is not carried over, then
        /// loads the agreement text from the RTF resource.
        /// </summary>
        private void ShowEula()
        {
            pnEula.BringToFront();
            chEulaAgree.Checked = false;
            pnEula.Visible = true;
            txtEula.Rtf = Properties.Resources.License_Agreement;
            txtEula.AutoScrollOffset = new Point(0, 0);
            this.Refresh();
        }

        /// <summary>
        /// For every installation, builds a bold heading, one checkbox per offered library and an
        /// empty spacer label. Each checkbox's Tag holds the installation's Version, Platform and
        /// Release together with the library ID, and StepInstallationProcessPrepare later reads
        /// these back. A box starts checked on a fresh installation; otherwise it starts checked
        /// only when that library is already installed there.
        /// </summary>
        private void StepScriptsSelectionLoad()
        {
            loading = true;
            if (corelDrawInstallationList == null || corelDrawInstallationList.Count == 0)
            {
                flDisplay.Controls.Clear();
                AddLabel(GetInterfaceString("Install_CorelDrawMissing"), true);
            }
            else
            {
                foreach (var corel in corelDrawInstallationList)
                {
                    var lblCorel = new Label
                    {
                        Text = InstallationHandler.CorelDrawSuiteName(corel.ProgramsDir, corel.ProgramDataDir),
                        Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold),
                        Width = 250,
                        Height = 18,
                        AutoSize = false
                    };
                    flDisplay.Controls.Add(lblCorel);
                    // Only libraries with a positive istallListOrder are offered, in that order.
                    foreach (CorelScriptInfo lib in SoftwareHandler.CorelScriptsLibsList.Where(d=>d.istallListOrder>0).OrderBy(d=>d.istallListOrder))
                    {
                        var chb = new CheckBox
                        {
                            Text = String.Format("{0} {1}", SoftwareHandler.SoftwareName, lib.softwareLibID),
                            Tag = new ScriptSelectionInfo
                            {
                                Version = corel.Version,
                                Platform = corel.Platform,
                                Release = corel.Release,
                                LibID = lib.softwareLibID
                            },
                            Height = 18,
                            Width = 350,
                            Checked = freshInstallation || corel.ScriptLibs.Where(d => d.SoftwareLibID == lib.softwareLibID).Any()
                        };
                        flDisplay.Controls.Add(chb);
                    }
                    lblCorel = new Label
                    {
                        Text = "",
                        Width = 350,
                        Height = 20,
                        AutoSize = false
                    };
                    flDisplay.Controls.Add(lblCorel);
                }
            }
            loading = false;
            this.Refresh();
        }

        //----------------------------------------------------------------------------------------
        //---------------------------------------------INSTALLATION PROCESS-----------------------
        //----------------------------------------------------------------------------------------
        private void StepInstallationProcessPrepare()
        {
            // Collects every library checkbox, checked or not, copying its state into IsChecked,
            // so the install handler receives the wanted state of each library in each
            // installation rather than only the additions. Headings and spacers are skipped
            // because their Tag is not a ScriptSelectionInfo.
            List<ScriptSelectionInfo> installInfo = new List<ScriptSelectionInfo>();
            for (int i = 0; i < flDisplay.Controls.Count; i++)
            {
                var cb = flDisplay.Controls[i] as CheckBox;
                if (cb != null && cb.Tag != null && (cb.Tag is ScriptSelectionInfo))
                {
                    (cb.Tag as ScriptSelectionInfo).IsChecked = cb.Checked;
                    installInfo.Add(cb.Tag as ScriptSelectionInfo);
                }
            }
            // With no library checkboxes at all, the step falls through to the uninstall process
            // with an empty list.
            if (installInfo.Count > 0)
            {
                ResetStep(InstallStepsEnum.InstallProcess, "Install_InstallingTitle", "Install_InstallingPrompt");
                PerformInstall(installInfo);
            }
            else
            {
                StepUnistallProcessPrepare();
            }
        }

        /// <summary>
        /// Shared by install, update and uninstall. The handler call blocks the UI thread, so the
        /// marquee bar is shown and flDisplay hidden around it. The returned log decides the
        /// outcome: any error message shows a mode-specific failure label and a button that copies
        /// the log. On success, uninstall and update jump to the finish page, while install enables
        /// Next so that the user continues to the activation menu.
        /// </summary>
        private void PerformInstall(List<ScriptSelectionInfo> installLst)
        {
            // Cleared first so that a value from an earlier run cannot remove the installer on
            // exit; the handler's out argument sets it again.
            removeInstallerOnExit = false;
            installLog = null;
            switch (installationMode)
            {
                case ForceRunModeEnum.Install:
                    // In Install mode Next stays on screen but disabled until the run succeeds.
                    btnNext.Visible = true;
                    btnNext.Enabled = false;
                    break;
            }
            switch (installationMode)
            {
                case ForceRunModeEnum.Uninstall:
                case ForceRunModeEnum.Install:
                case ForceRunModeEnum.Update:
                    progressBar.Visible = true;
                    flDisplay.Visible = false;
                    installLog = InstallationHandler.PerformScriptLibsInstallion(installLst, corelDrawInstallationList, installationLanguage, out removeInstallerOnExit);
                    lblPrompt.Text = "";
                    progressBar.Visible = false;
                    flDisplay.Visible = true;
                    if (installLog.ErrorMessagesCount > 0)
                    {
                        switch (installationMode)
                        {
                            case ForceRunModeEnum.Install:
                                AddLabel(GetInterfaceString("Install_InstallFailed"), true);
                                break;
                            case ForceRunModeEnum.Uninstall:
                                AddLabel(GetInterfaceString("Install_UninstallFailed"), true);
                                break;
                            case ForceRunModeEnum.Update:
                                AddLabel(GetInterfaceString("Install_UpdateFailed"), true);
                                break;
                        }
                        //add log to clipboard
                        var clipBtn = new Button
                        {
                            Text = GetInterfaceString("Install_CopyToClipboard"),
                            Width = 250
                        };
                        clipBtn.Click += new EventHandler(btn_ClickInstallationProcess);
                        flDisplay.Controls.Add(clipBtn);
                    }
                    else
                    {
                        switch (installationMode)
                        {
                            case ForceRunModeEnum.Install:
                                AddLabel(GetInterfaceString("Install_InstallationSucceeded"));
                                btnNext.Enabled = true;
                                // Marks the session as having installed. This later adds install
                                // text to the finish page, hides Prev on the following steps and
                                // shows Next on the activation menu.
                                if (forceRunMode == ForceRunModeEnum.None)
                                {
                                    forceRunMode = ForceRunModeEnum.Install;
                                }
                                break;
                            case ForceRunModeEnum.Uninstall:
                                StepFinishPrepare(FinishStatusEnum.UninstallFinished);
                                break;
                            case ForceRunModeEnum.Update:
                                StepFinishPrepare(FinishStatusEnum.UpdateFinished);
                                break;
                        }

                    }
                    this.Refresh();
                    break;
                // Modes other than the three install kinds go straight to the finish page as an
                // install.
                default:
                    StepFinishPrepare(FinishStatusEnum.InstallFinished);
                    break;
            }
        }

        /// <summary>
        /// Copies the full text of the last run's log to the clipboard.
        /// </summary>
        private void btn_ClickInstallationProcess(object sender, EventArgs e)
        {
            Clipboard.SetText(installLog.ToString());
        }

        /// <summary>
        /// Double-clicking the logo also copies the last log, and does nothing before any run has
        /// happened.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            if (installLog != null)
            {
                Clipboard.SetText(installLog.ToString());
            }
        }

        //----------------------------------------------------------------------------------------
        //---------------------------------------------UNINSTALL-----------------------
        //----------------------------------------------------------------------------------------
        private void StepUninstallScriptsConfirmPrepare()
        {
            // This page only explains what will happen; Next, relabelled as Uninstall, starts
            // StepUnistallProcessPrepare.
            ResetStep(InstallStepsEnum.UninstallScriptsConfirm, "Install_UninstallLibsConfirmTitle");
            btnPrev.Visible = forceRunMode == ForceRunModeEnum.None;
            btnNext.Visible = true;
            btnNext.Text = GetInterfaceString("Install_ModePromptUninstall");
            flDisplay.Visible = true;
            AddLabel(GetInterfaceString("Install_UninstallLibsPrompt"));
        }

        /// <summary>
        /// Runs the uninstall through PerformInstall with an empty selection list. The selection
        /// step also comes here when it has no library checkboxes.
        /// </summary>
        private void StepUnistallProcessPrepare()
        {
            ResetStep(InstallStepsEnum.UninstallProcess, "Install_UninstallLibsProcessTitle", "Install_UninstallLibsProcessPrompt");
            flDisplay.AutoScroll = true;
            btnNext.Visible = true;
            flDisplay.Visible = true;
            PerformInstall(new List<ScriptSelectionInfo>());
        }

        //----------------------------------------------------------------------------------------
        //---------------------------------------------UPDATE-----------------------
        //----------------------------------------------------------------------------------------
        private void StepUpdateScriptsConfirm()
        {
            // Prev is shown even with a forced mode; in that case the mode step picks the forced
            // mode again, and the wizard returns through the checks to this page.
            ResetStep(InstallStepsEnum.UpdateScriptsConfirm, "Install_UpdateLibsTitle");
            btnPrev.Visible = true;
            btnNext.Visible = true;
            btnNext.Text = GetInterfaceString("Install_ModePromptUpdate");
            flDisplay.Visible = true;
            AddLabel(GetInterfaceString("Install_UpdateLibsPrompt"));
        }

        /// <summary>
        /// Update needs no selection: every library already installed in every installation is
        /// queued with IsChecked true, so each is installed again where it already is. If no
        /// library is installed anywhere, the wizard goes straight to the finish page.
        /// </summary>
        private void StepUpdateProcessPrepare()
        {
            List<ScriptSelectionInfo> installInfo = new List<ScriptSelectionInfo>();
            foreach (var corel in corelDrawInstallationList)
            {
                foreach (var scriptLib in corel.ScriptLibs)
                {
                    var instInfo = new ScriptSelectionInfo
                    {
                        Version = corel.Version,
                        Platform = corel.Platform,
                        Release = corel.Release,
                        LibID = scriptLib.SoftwareLibID,
                        IsChecked=true
                    };
                    installInfo.Add(instInfo);
                }
            }
            if (installInfo.Count > 0)
            {
                ResetStep(InstallStepsEnum.UpdateProcess, "Install_UpdateLibsTitle", "Install_UpdateLibsProcessPrompt");
                PerformInstall(installInfo);
            }
            else
            {
                StepFinishPrepare(FinishStatusEnum.UpdateFinished);
            }
        }

        //----------------------------------------------------------------------------------------
        //---------------------------------------------ACTIVATION MODE SELECTOR-------------------
        //----------------------------------------------------------------------------------------
        private void StepActivationModeSelectorPrepare()
        {
            // Next here carries the skip caption. StepactivationModeSelectorLoad may replace this
            // page at once with a single activation page or with the finish page.
            ResetStep(InstallStepsEnum.ActivationModeSelector, "Install_ActivationModeSelectionTitle", "Install_ActivationModeSelectionPrompt");
            flDisplay.AutoScroll = true;
            btnNext.Text = GetInterfaceString("Install_Skip_Step");
            flDisplay.Visible = true;
            StepactivationModeSelectorLoad();

            this.Refresh();
        }

        /// <summary>
        /// Builds the activation menu from licenseData. On first use it asks LicenseHandler for the
        /// status of each installed library that has an install order, once per library ID even
        /// when several installations have it. Nothing in this form sets licenseData back to null,
        /// so later visits reuse the first statuses.
        /// </summary>
        private void StepactivationModeSelectorLoad()
        {
            if (corelDrawInstallationList == null || corelDrawInstallationList.Count == 0)
            {
                AddLabel(GetInterfaceString("Install_CorelDrawMissing"), true);
                return;
            }
            else
            {
                // Statuses are collected only once. Each status call blocks, so the progress bar
                // and a collecting prompt cover the wait.
                if (licenseData == null)
                {
                    progressBar.Visible = true;
                    flDisplay.Visible = false;
                    lblPrompt.Text = GetInterfaceString("Install_ActivationCollectingDataPrompt");
                    
                    licenseData = new List<ScriptLibActivationInfo>();
                    var licHandler = new LicenseHandler();

                    foreach (var corel in corelDrawInstallationList)
                    {
                        foreach (var scriptLibInfo in corel.ScriptLibs)
                        {
                            var libInfo = SoftwareHandler.CorelScriptsLibsList.Where(d => d.softwareLibID == scriptLibInfo.SoftwareLibID).FirstOrDefault();
                            // Skips IDs that are not in the library list, libraries with no
                            // install order, and IDs already collected from another installation.
                            if (libInfo != null && libInfo.istallListOrder > 0 && !licenseData.Where(d => d.scriptLibEnumID == scriptLibInfo.SoftwareLibID).Any())
                            {
                                licenseData.Add(new ScriptLibActivationInfo
                                {
                                    scriptLibEnumID = scriptLibInfo.SoftwareLibID,
                                    licenseStatus = licHandler.GetScriptLicenseStatus(scriptLibInfo.SoftwareLibID, installationLanguage)
                                });
                            }
                        }
                    }

                    progressBar.Visible = false;
                    flDisplay.Visible = true;
                }

                // Buttons are offered by status: Full for libraries without a license or with an
                // expired one, Trial for libraries without a license, Refresh whenever any library
                // is known, and Deactivate for libraries with a full or trial license.
                var modes = new List<Button>();

                if (licenseData.Where(d => d.licenseStatus.LicenseType == LicenseTypeEnum.NoLicense || d.licenseStatus.LicenseType == LicenseTypeEnum.Expired).Any())
                {
                    var btn = new Button
                    {
                        Text = GetInterfaceString("Install_ActivationFullButton"),
                        Width = 250,
                        Tag = ActivationModeEnum.FullActivation
                    };
                    btn.Click += new EventHandler(btn_ActivationFullClick);
                    modes.Add(btn);
                }

                if (licenseData.Where(d => d.licenseStatus.LicenseType == LicenseTypeEnum.NoLicense).Any())
                {
                    var btn = new Button
                    {
                        Text = GetInterfaceString("Install_ActivationTrialButton"),
                        Width = 250,
                        Tag = ActivationModeEnum.TrialActivation
                    };
                    btn.Click += new EventHandler(btn_ActivationTrialClick);
                    modes.Add(btn);
                }

                if (licenseData.Count>0)
                {
                    var btn = new Button
                    {
                        Text = GetInterfaceString("Install_ActivationRefreshButton"),
                        Width = 250,
                        Tag = ActivationModeEnum.RefreshLicenses
                    };
                    btn.Click += new EventHandler(btn_ActivationRefreshClick);
                    modes.Add(btn);
                } 

                if (licenseData.Where(d => d.licenseStatus.LicenseType == LicenseTypeEnum.Full || d.licenseStatus.LicenseType == LicenseTypeEnum.Trial).Any())
                {
                    var btn = new Button
                    {
                        Text = GetInterfaceString("Install_ActivationDeactivateButton"),
                        Width = 250,
                        Tag = ActivationModeEnum.Deactivation
                    };
                    btn.Click += new EventHandler(btn_ActivationDeactivateClick);
                    modes.Add(btn);
                }

                if (modes.Count > 0)
                {
                    // After an install or update, the menu is skipped when no library lacks a
                    // license or is expired, since only refresh or deactivate would remain.
                    if (installationMode == ForceRunModeEnum.Install || installationMode == ForceRunModeEnum.Update)
                    {
                        if (!licenseData.Where(d => d.licenseStatus.LicenseType == LicenseTypeEnum.NoLicense || d.licenseStatus.LicenseType == LicenseTypeEnum.Expired).Any())
                        {
                            //nothing to activate all are activated
                            StepFinishPrepare(FinishStatusEnum.NoActivationRequired);
                            this.Refresh();
                            return;
                        }
                    }

                    // Clears any selection left from an earlier visit so that Next starts disabled
                    // on the chosen page.
                    licenseData.ForEach(d =>
                        {
                            d.selected = false;
                        });

                    // A single option opens its page directly and sets singleActivationModeEnum,
                    // which hides Prev on that page because going back would only open the same
                    // page again. The default branch covers the full-activation button.
                    if (modes.Count == 1)
                    {
                        singleActivationModeEnum = true;
                        switch ((ActivationModeEnum)modes[0].Tag)
                        {
                            case ActivationModeEnum.TrialActivation: StepActivationTrialPrepare(); break;
                            case ActivationModeEnum.Deactivation: StepActivationDeactivatePrepare(); break;
                            case ActivationModeEnum.RefreshLicenses: StepActivationRefreshActionPrepare(); break;
                            default: StepActivationFullPrepare(); break;
                        }
                    }
                    else
                    {
                        singleActivationModeEnum = false;
                        lblPrompt.Text = GetInterfaceString("Install_ActivationModeSelectionPrompt");
                        foreach (var mode in modes)
                        {
                            flDisplay.Controls.Add(mode);
                        }
                        btnPrev.Visible = forceRunMode == ForceRunModeEnum.None;
                        // Next (skip) appears only when forceRunMode is Install, as after an
                        // install in this session; otherwise one of the activation buttons must be
                        // chosen.
                        btnNext.Visible = forceRunMode == ForceRunModeEnum.Install;
                    }
                }
                else
                {
                    // No library to act on, so activation is reported as not required.
                    StepFinishPrepare(FinishStatusEnum.NoActivationRequired);
                }
            }
            this.Refresh();
        }

        /// <summary>
        /// True when the activation menu had a single option and opened it directly; the activation
        /// pages read it to hide Prev.
        /// </summary>
        private bool singleActivationModeEnum;

        #region Activation mode switches: full activation, trial activation, deactivation, refresh
        private void btn_ActivationFullClick(object sender, EventArgs e)
        {
            StepActivationFullPrepare();
        }

        private void btn_ActivationTrialClick(object sender, EventArgs e)
        {
            StepActivationTrialPrepare();
        }

        private void btn_ActivationDeactivateClick(object sender, EventArgs e)
        {
            StepActivationDeactivatePrepare();
        }

        private void btn_ActivationRefreshClick(object sender, EventArgs e)
        {
            StepActivationRefreshActionPrepare();
        }
        #endregion

        #region Activation tools
        /// <summary>
        /// Full activation is driven by pasted serial numbers. The text box takes them, and the
        /// library checkboxes below are disabled and only show which libraries received a matching
        /// serial. Next starts disabled because nothing is selected yet.
        /// </summary>
        private void StepActivationFullPrepare()
        {
            ResetStep(InstallStepsEnum.ActivationFull, "Install_ActivationFullTitle", "Install_ActivationFullPrompt");
            flDisplay.AutoScroll = true;
            btnNext.Visible = true;
            btnNext.Text = GetInterfaceString("Install_ModePromptActivate");
            btnPrev.Visible = !singleActivationModeEnum;
            flDisplay.Visible = true;

            var tb = new TextBox
            {
                Width = 350,
                Height = 100,
                Multiline=true,
                WordWrap = true,
                Margin = new Padding()
                {
                    Bottom = 10
                }
            };
            tb.TextChanged += new EventHandler(_tb_SerialNumbersTextChanged);
            flDisplay.Controls.Add(tb);
            AddScriptsForActivation(ActivationModeEnum.FullActivation);
            AddLabel(GetInterfaceString("Install_AddSerialNumbersListPrompt"));
            EnableActivationNextButton();
        }

        /// <summary>
        /// The pattern is the software code, then one character from the set of all library codes,
        /// then the remaining characters as digits or letters. For example, with software code AB,
        /// library codes x and y and a serial length of 12, valsCount is 12 - 2 - 1 = 9 and the
        /// pattern is AB([xy]{1})([0-9a-z]{9}).
        /// </summary>
        private void _tb_SerialNumbersTextChanged(object sender, EventArgs e)
        {
            //build regexpattern once
            if (String.IsNullOrWhiteSpace(serialNumberRegExPattern))
            {
                serialNumberRegExPattern = SoftwareHandler.SoftwareCode + "([";
                SoftwareHandler.CorelScriptsLibsList.ForEach(d => serialNumberRegExPattern += d.softwareCode);
                var valsCount = SerialNumbersHandler.SerialNumberSymbolsCount - SoftwareHandler.SoftwareCode.Length - 1;
                serialNumberRegExPattern += "]{1})([0-9a-z]{" + valsCount + "})";
            }


            //reset all active CheckBoxes
            foreach (var child in flDisplay.Controls)
            {
                // Every change starts from a clean state: each library box loses its serial, tick
                // and selection before the text is parsed again, so deleting a serial also
                // deselects its library.
                var chb = child as CheckBox;
                if (chb != null)
                {
                    var scriptInfo = chb.Tag as ScriptLibActivationInfo;
                    if (scriptInfo != null)
                    {
                        var libName = String.Format("{1} {0}", scriptInfo.scriptLibEnumID, SoftwareHandler.SoftwareName);
                        chb.Text = libName;
                        chb.Checked = false;
                        scriptInfo.newSerialNumber=null;
                        scriptInfo.selected = false;
                    }
                }
            }

            var text = (sender as TextBox).Text;
            if (!String.IsNullOrWhiteSpace(text))
            {
                // Spaces and the serial separator are removed before matching, so serials typed in
                // groups still match as one run of characters. Matching ignores case, and each hit
                // is upper-cased.
                text = text.Replace(" ", "").Replace(SerialNumbersHandler.SerialNumberSeparator.ToString(), "");
                MatchCollection matchList = Regex.Matches(text, serialNumberRegExPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);

                //if identified serial numbers count isn't 0 
                if (matchList.Count > 0)
                {
                    // Every serial found is tried against every library, and IsValidSoftwareLibSN
                    // decides which library it belongs to; a later valid serial for the same
                    // library replaces an earlier one.
                    foreach (Match match in matchList)
                    {
                        var serialNumber = match.Groups[0].Value.ToUpper().Replace(" ", "");

                        foreach (var child in flDisplay.Controls)
                        {
                            var chb = child as CheckBox;
                            if (chb != null)
                            {
                                var scriptInfo = chb.Tag as ScriptLibActivationInfo;
                                if (scriptInfo != null)
                                {
                                    if (SerialNumbersHandler.IsValidSoftwareLibSN(SoftwareHandler.SoftwareCode, SoftwareHandler.GetCode(scriptInfo.scriptLibEnumID).ToString(), serialNumber))
                                    {
                                        scriptInfo.newSerialNumber = serialNumber;
                                        scriptInfo.selected = true;
                                        var libNameWithSN = String.Format("{2} {0} > {1}", scriptInfo.scriptLibEnumID, serialNumber, SoftwareHandler.SoftwareName);
                                        chb.Text = libNameWithSN;
                                        chb.Checked = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Next is enabled once any library has received a serial.
            EnableActivationNextButton();
        }

        /// <summary>
        /// Adds one checkbox per licenseData entry that applies to the mode: no license or expired
        /// for full activation, no license only for trial, full or trial for deactivation. The Tag
        /// is the licenseData entry itself, so ticking a box changes the shared selection. In full
        /// mode the boxes are disabled and get no handler because the serial text sets them; in
        /// deactivation mode the remaining deactivations count is appended when it is zero or more.
        /// </summary>
        private void AddScriptsForActivation(ActivationModeEnum mode)
        {
            loading = true;
            var scriptList = licenseData.Where(d => d.licenseStatus.LicenseType == LicenseTypeEnum.NoLicense || d.licenseStatus.LicenseType == LicenseTypeEnum.Expired);
            if (mode == ActivationModeEnum.TrialActivation)
            {
                scriptList = licenseData.Where(d => d.licenseStatus.LicenseType == LicenseTypeEnum.NoLicense);
            }
            if (mode == ActivationModeEnum.Deactivation)
            {
                scriptList = licenseData.Where(d => d.licenseStatus.LicenseType == LicenseTypeEnum.Trial || d.licenseStatus.LicenseType == LicenseTypeEnum.Full);
            }
            foreach (var scriptLibInfo in scriptList)
            {
                var libName = String.Format("{1} {0}", scriptLibInfo.scriptLibEnumID, SoftwareHandler.SoftwareName);
                var chb = new CheckBox
                {
                    Text = libName + ((mode == ActivationModeEnum.Deactivation && scriptLibInfo.licenseStatus.DeactivationsRemained >= 0) ? String.Format(" " + GetInterfaceString("Install_ActivationDeactivateDeactivationsRemained"), scriptLibInfo.licenseStatus.DeactivationsRemained) : ""),
                    Tag = scriptLibInfo,
                    Width = 350,
                    Padding = new Padding(0, 0, 0, 0),
                    Margin = new Padding(0, 0, 0, 0),
                    Enabled = mode!=ActivationModeEnum.FullActivation
                };
                if (mode != ActivationModeEnum.FullActivation)
                {
                    chb.CheckedChanged += new EventHandler(_ch_CheckedChangedActivation);
                }
                flDisplay.Controls.Add(chb);
            }
            loading = false;
        }

        /// <summary>
        /// Copies the tick into the entry's selected flag and rechecks Next; changes are ignored
        /// while boxes are being built.
        /// </summary>
        private void _ch_CheckedChangedActivation(object sender, EventArgs e)
        {
            if (loading) return;

            (((sender as CheckBox).Tag) as ScriptLibActivationInfo).selected = (sender as CheckBox).Checked;
            EnableActivationNextButton();
        }

        /// <summary>
        /// Shared by all three activation pages: Next is enabled when any licenseData entry is
        /// selected.
        /// </summary>
        private void EnableActivationNextButton()
        {
            btnNext.Enabled = licenseData != null && licenseData.Where(d => d.selected).Any();
            this.Refresh();
        }
        #endregion

        #region Activation Trial
        /// <summary>
        /// Trial page: lists the libraries without a license, and the ticked boxes become the
        /// selection that Next sends.
        /// </summary>
        private void StepActivationTrialPrepare()
        {
            ResetStep(InstallStepsEnum.ActivationTrial, "Install_ActivationTrialTitle", "Install_ActivationTrialPrompt");
            flDisplay.AutoScroll = true;
            btnNext.Visible = true;
            btnNext.Text = GetInterfaceString("Install_ModePromptActivate");
            btnPrev.Visible = !singleActivationModeEnum;
            flDisplay.Visible = true;
            AddScriptsForActivation(ActivationModeEnum.TrialActivation);
            EnableActivationNextButton();
        }

        private void StepActivationRefreshActionPrepare()
        {
            ResetStep(InstallStepsEnum.ActivationRefreshAction, "Install_ActivationRefreshTitle", "Install_ActivationRefreshPrompt");
            flDisplay.AutoScroll = true;
            flDisplay.Visible = true;
            StepActivationRefreshActionLoad();
        }
        /// <summary>
        /// A refresh request carries only the mode, software code, language and encrypted hardware
        /// ID, with no items. The hardware ID comes from the first license status that has one.
        /// </summary>
        private void StepActivationRefreshActionLoad()
        {
            using (EncryptionHandlerRS enc = new EncryptionHandlerRS())
            {
                var hwid = licenseData.Where(d => d.licenseStatus != null && !String.IsNullOrWhiteSpace(d.licenseStatus.HWID)).Select(d => d.licenseStatus.HWID).FirstOrDefault();
                var encHWID = String.Empty;
                enc.TryEncryptToString(hwid, out encHWID);

                var request = new SoftwareActivationRequestListUnited
                {
                    mode = ActivationModeEnum.RefreshLicenses,
                    softwareCode = SELDANOR.Common.SoftwareHandler.SoftwareCode,
                    encodedHWID = encHWID,
                    language = installationLanguage
                };

                Refresh();
                StartActivationProcess(request);
                Refresh();
            }
            Application.DoEvents();
        }

        private void StepActivationTrialActionPrepare()
        {
            ResetStep(InstallStepsEnum.ActivationTrialAction, "Install_ActivationTrialTitle", "Install_ActivationInProgress");
            flDisplay.AutoScroll = true;
            flDisplay.Visible = true;
            StepActivationTrialActionLoad();
        }

        /// <summary>
        /// Trial items carry only the library code of each selected entry, with no serial.
        /// </summary>
        private void StepActivationTrialActionLoad()
        {
            using (EncryptionHandlerRS enc = new EncryptionHandlerRS())
            {
                var hwid = licenseData.Where(d => d.licenseStatus != null && !String.IsNullOrWhiteSpace(d.licenseStatus.HWID)).Select(d => d.licenseStatus.HWID).FirstOrDefault();
                var encHWID = String.Empty;
                enc.TryEncryptToString(hwid, out encHWID);

                var request = new SoftwareActivationRequestListUnited
                {
                    language = installationLanguage,
                    mode = ActivationModeEnum.TrialActivation,
                    softwareCode = SELDANOR.Common.SoftwareHandler.SoftwareCode,
                    encodedHWID = encHWID
                };

                foreach (var scriptLibInfo in licenseData.Where(d => d.selected))
                {
                    var serialInfo = new SoftwareActivationRequestUnited
                    {
                        softwareLibCode = SELDANOR.Common.SoftwareHandler.GetCode(scriptLibInfo.scriptLibEnumID).ToString()
                    };
                    request.items.Add(serialInfo);
                }
                Refresh();
                StartActivationProcess(request);
                Refresh();
            }
            Application.DoEvents();
        }
        #endregion

        #region Activation full
        private void StepActivationFullActionPrepare()
        {
            ResetStep(InstallStepsEnum.ActivationFullAction, "Install_ActivationFullTitle", "Install_ActivationInProgress");
            flDisplay.AutoScroll = true;
            flDisplay.Visible = true;
            StepActivationFullActionLoad();
        }

        /// <summary>
        /// Items are built only for entries that received a serial from the text box. encHWID is
        /// reused as the output for each encrypted serial; the request already holds the hardware
        /// ID string, so reusing the variable does not change it. A serial that fails to encrypt is
        /// sent without one.
        /// </summary>
        private void StepActivationFullActionLoad()
        {
            using (EncryptionHandlerRS enc = new EncryptionHandlerRS())
            {
                var hwid = licenseData.Where(d => d.licenseStatus != null && !String.IsNullOrWhiteSpace(d.licenseStatus.HWID)).Select(d => d.licenseStatus.HWID).FirstOrDefault();
                var encHWID = String.Empty;
                enc.TryEncryptToString(hwid, out encHWID);

                var request = new SoftwareActivationRequestListUnited
                {
                    language = installationLanguage,
                    mode = ActivationModeEnum.FullActivation,
                    softwareCode = SELDANOR.Common.SoftwareHandler.SoftwareCode,
                    encodedHWID = encHWID
                };

                foreach (var scriptLibInfo in licenseData.Where(d => !String.IsNullOrWhiteSpace(d.newSerialNumber)))
                {
                    var serialInfo = new SoftwareActivationRequestUnited
                    {
                        softwareLibCode = SELDANOR.Common.SoftwareHandler.GetCode(scriptLibInfo.scriptLibEnumID).ToString()
                    };
                    if (enc.TryEncryptToString(scriptLibInfo.newSerialNumber, out encHWID))
                    {
                        serialInfo.encodedSerialNumber = encHWID;
                    }
                    request.items.Add(serialInfo);
                }
                Refresh();
                StartActivationProcess(request);
                Refresh();
            }
            Application.DoEvents();
        }
        #endregion

        #region Start activation process
        /// <summary>
        /// Serializes and compresses the request into a single form field, requestsList, and posts
        /// it asynchronously, so this method returns while the request runs and
        /// client_ActivationRequestComplete finishes the step. WebClient raises that event through
        /// the synchronization context captured at the call, here the UI thread, so the handler can
        /// update controls. An exception while starting the upload shows the connection error with
        /// a retry button instead.
        /// </summary>
        private void StartActivationProcess(SoftwareActivationRequestListUnited request)
        {
            progressBar.Visible = true;
            flDisplay.Visible = false;
            Application.DoEvents();

            using (var webClient = new WebClient())
            {
                var postData = new NameValueCollection();
                postData["requestsList"] = SerializationHandler.Serialize(request, false, false).Compress();
                webClient.UploadValuesCompleted += new UploadValuesCompletedEventHandler(client_ActivationRequestComplete);
                try
                {
                    webClient.UploadValuesAsync(new Uri(SoftwareHandler.activationURL), "POST", postData);
                }
                catch
                {
                    SetActivationErrorMessage();
                }
            }
            Refresh();
            Application.DoEvents();
        }

        /// <summary>
        /// Retry reruns the action step recorded in currentStep, which builds a fresh request from
        /// the current licenseData.
        /// </summary>
        private void btn_ClickTryActivationAgain(object sender, EventArgs e)
        {
            switch (currentStep)
            {
                case InstallStepsEnum.ActivationTrialAction:
                    StepActivationTrialActionPrepare();
                    break;
                case InstallStepsEnum.ActivationFullAction:
                    StepActivationFullActionPrepare();
                    break;
                case InstallStepsEnum.ActivationDeactivateAction:
                    StepActivationDeactivateActionPrepare();
                    break;
                case InstallStepsEnum.ActivationRefreshAction:
                    StepActivationRefreshActionPrepare();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A transport error shows the connection error with retry. Otherwise the UTF-8 body is
        /// deserialized, and an unreadable body is treated like a transport error. A server error
        /// message is shown in red with no retry. On success, the compressed license is saved in
        /// the registry License key under the software code plus .Libs, and each item's outcome is
        /// listed. In every case Next is then shown and leads to the finish page.
        /// </summary>
        private void client_ActivationRequestComplete(object sender, UploadValuesCompletedEventArgs e)
        {
            progressBar.Visible = false;
            flDisplay.Visible = true;
            if (e.Error != null)
            {
                lblPrompt.Text = "";
                SetActivationErrorMessage();
            }
            else
            {
                lblPrompt.Text = GetInterfaceString("Install_Activation_Finished"); 
                
                SoftwareActivationResponseListUnited response = null;
                try
                {
                    response = SerializationHandler.Deserialize<SoftwareActivationResponseListUnited>(Encoding.UTF8.GetString(e.Result));
                }
                catch
                {
                }

                if (response != null)
                {
                    if (!String.IsNullOrWhiteSpace(response.errorMessage))
                    {
                        AddLabel(response.errorMessage, true);
                    }
                    else
                    {
                        flDisplay.Controls.Clear();

                        using (var reg = new RegistryHandler("License", SoftwareHandler.SoftwareCode, true))
                        {
                            if (!String.IsNullOrWhiteSpace(response.infoMessage))
                            {
                                AddLabel(response.infoMessage, false);
                            }
                            //save license code
                            var codeName = SoftwareHandler.SoftwareCode + ".Libs";
                            var lic = response.compressedLicense;
                            reg.SaveRegString(codeName, lic);

                            //show results
                            foreach (var result in response.items)
                            {
                                // Tildes become line breaks in AddLabel, so each result shows as a
                                // dashed separator line, then the library name, then the outcome
                                // text and a trailing blank line; for a library named Lib with a
                                // full license installed and description D, the label reads ----,
                                // Lib, then the localized full-license text followed by D.
                                var scriptName = String.Format("----~{0}~", SoftwareHandler.GetName(result.softwareLibCode));
                                // A result value without a case here adds nothing for that item.
                                switch (result.result)
                                {
                                    case ActivationResultEnum.Error:
                                        AddLabel(String.Format("{2}{0} {1}~", GetInterfaceString("Install_ActivationError"), result.dscr, scriptName), true);
                                        break;
                                    case ActivationResultEnum.TrialLicenseInstalled:
                                        AddLabel(String.Format("{2}{0} {1}~", GetInterfaceString("Install_Activated_NewTrialLicense"), result.dscr, scriptName));
                                        break;
                                    case ActivationResultEnum.TrialLicenseRefreshed:
                                        AddLabel(String.Format("{2}{0} {1}~", GetInterfaceString("Install_Activated_TrialRefreshLicense"), result.dscr, scriptName));
                                        break;
                                    case ActivationResultEnum.FullLicenseInstalled:
                                        AddLabel(String.Format("{2}{0} {1}~", GetInterfaceString("Install_Activated_NewFullLicense"), result.dscr, scriptName));
                                        break;
                                    case ActivationResultEnum.FullLicenseRefreshed:
                                        AddLabel(String.Format("{2}{0} {1}~", GetInterfaceString("Install_Activated_FullRefreshLicense"), result.dscr, scriptName));
                                        break;
                                    case ActivationResultEnum.Deactivated:
                                        AddLabel(String.Format("{2}{0} {1}~", GetInterfaceString("Install_Activated_Deactivated"), result.dscr, scriptName));
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    SetActivationErrorMessage();
                }
            }
            btnNext.Visible = true;
            this.Refresh();
        }

        /// <summary>
        /// Shows _debugData in place of the generic connection error when it is given, and by
        /// default adds a Try again button that reruns the current action step.
        /// </summary>
        private void SetActivationErrorMessage(bool addRepeatButton = true, string _debugData = "")
        {
            if (!String.IsNullOrWhiteSpace(_debugData))
            {
                AddLabel(_debugData);
            }
            else
            {
                AddLabel(GetInterfaceString("ACTIVATION_CONNECTION_ERROR"), true);
            }
            if (addRepeatButton)
            {
                var btn = new Button
                {
                    Text = GetInterfaceString("Install_TryAgain"),
                    Width = 150,
                    Margin = new Padding()
                    {
                        Top = 10,
                        Bottom = 10,
                    }
                };
                btn.Click += new EventHandler(btn_ClickTryActivationAgain);
                flDisplay.Controls.Add(btn);
            }
        }
        #endregion

        #region Deactivation
        /// <summary>
        /// Deactivation page: lists libraries with a full or trial license, each with its remaining
        /// deactivations when that count is zero or more.
        /// </summary>
        private void StepActivationDeactivatePrepare()
        {
            ResetStep(InstallStepsEnum.ActivationDeactivate, "Install_ActivationDeactivateTitle", "Install_ActivationDeactivatePrompt");
            flDisplay.AutoScroll = true;
            btnNext.Visible = true;
            btnPrev.Visible = !singleActivationModeEnum;
            flDisplay.Visible = true;
            AddLabel(GetInterfaceString("Install_DeactivationDscr"));

            AddScriptsForActivation(ActivationModeEnum.Deactivation);
            EnableActivationNextButton();
        }

        private void StepActivationDeactivateActionPrepare()
        {
            ResetStep(InstallStepsEnum.ActivationDeactivateAction, "Install_ActivationDeactivateTitle", "Install_ActivationInProgress");
            flDisplay.AutoScroll = true;
            flDisplay.Visible = true;
            StepActivationDeactivateActionLoad();
        }

        /// <summary>
        /// Each selected library is sent with its current serial from ParamSerialNumber, encrypted,
        /// so the request names the license to release; an item whose serial fails to encrypt is
        /// sent without it.
        /// </summary>
        private void StepActivationDeactivateActionLoad()
        {
            using (EncryptionHandlerRS enc = new EncryptionHandlerRS())
            {
                var hwid = licenseData.Where(d => d.licenseStatus != null && !String.IsNullOrWhiteSpace(d.licenseStatus.HWID)).Select(d => d.licenseStatus.HWID).FirstOrDefault();
                var encHWID = String.Empty;
                enc.TryEncryptToString(hwid, out encHWID);

                var request = new SoftwareActivationRequestListUnited
                {
                    language = installationLanguage,
                    mode = ActivationModeEnum.Deactivation,
                    softwareCode = SELDANOR.Common.SoftwareHandler.SoftwareCode,
                    encodedHWID = encHWID
                };

                foreach (var scriptLibInfo in licenseData.Where(d => d.selected))
                {
                    var serialInfo = new SoftwareActivationRequestUnited
                    {
                        softwareLibCode = SELDANOR.Common.SoftwareHandler.GetCode(scriptLibInfo.scriptLibEnumID).ToString()
                    };
                    if (enc.TryEncryptToString(scriptLibInfo.licenseStatus.ParamSerialNumber, out encHWID))
                    {
                        serialInfo.encodedSerialNumber = encHWID;
                    }
                    request.items.Add(serialInfo);
                }
                Refresh();
                StartActivationProcess(request);
                Refresh();
            }
            Application.DoEvents();
        }
        #endregion

        //----------------------------------------------------------------------------------------
        //---------------------------------------------FINISH1 WITH SHOWING RESULT----------------
        //----------------------------------------------------------------------------------------
        enum FinishStatusEnum { InstallFinished, UninstallFinished, UpdateFinished, ActivationFinished, NoActivationRequired }
        /// <summary>
        /// Final page: Next becomes Finish and closes the form. The message depends on status and
        /// on forceRunMode. After activation, a forced Activate run adds a restart notice and an
        /// install in this session adds the install-finished text; the ~~ between them becomes two
        /// line breaks, leaving a blank line.
        /// </summary>
        private void StepFinishPrepare(FinishStatusEnum status)
        {
            ResetStep(InstallStepsEnum.Finish, "Install_FinishStepTitle");
            flDisplay.AutoScroll = true;
            btnNext.Visible = true;
            btnNext.Text = GetInterfaceString("Install_FinishButton");
            flDisplay.Visible = true;
            var lblTex = String.Empty;
            switch (status)
            {
                case FinishStatusEnum.ActivationFinished:
                    lblTex = GetInterfaceString("Install_FinishStepPromptActivate");
                    switch (forceRunMode)
                    {
                        case ForceRunModeEnum.Activate:
                            lblTex += "~~"+ GetInterfaceString("Install_Corel_Restart_Required");
                            break;
                        case ForceRunModeEnum.Install:
                            lblTex += "~~" + GetInterfaceString("Install_FinishStepPromptInstall");
                            break;
                    }
                    break;
                case FinishStatusEnum.UninstallFinished:
                    lblTex = GetInterfaceString("Install_FinishStepPromptUnInstall");
                    break;
                case FinishStatusEnum.NoActivationRequired:
                    lblTex = GetInterfaceString("Install_NoActivationRequired");
                    // When an install happened in this session, the install-finished text follows
                    // on the next line.
                    if (forceRunMode == ForceRunModeEnum.Install)
                    {
                        lblTex += "~"+GetInterfaceString("Install_FinishStepPromptInstall");
                    }
                    break;
                case FinishStatusEnum.UpdateFinished:
                    lblTex = GetInterfaceString("Install_FinishStepPromptUpdate");
                    break;
                case FinishStatusEnum.InstallFinished:
                    lblTex = GetInterfaceString("Install_FinishStepPromptInstall");
                    break;
            }
            AddLabel(lblTex);

            Application.DoEvents();
            this.Refresh();
            Application.DoEvents();
        }

        #region Eula
        /// <summary>
        /// The EULA Next button can be pressed only while the agree box is checked.
        /// </summary>
        private void chEulaAgree_CheckedChanged(object sender, EventArgs e)
        {
            btnEulaNext.Enabled = chEulaAgree.Checked;
        }

        /// <summary>
        /// Only hides the panel, which reveals the selection step already built behind it.
        /// </summary>
        private void btnEulaNext_Click(object sender, EventArgs e)
        {
            pnEula.Visible = false;
        }
        #endregion
    }
}
