using System;
using System.Drawing;
using System.Windows.Forms;
using SELDANOR.Controls;
using SELDANOR.Scripts.Layout;

namespace SELDANOR.Common.Forms.BrochureMaker
{
	partial class frmMainBrochureMaker
	{
		private TabControl mainTabControl;
		private HideableTabPage preparationTab;
		private HideableTabPage productionTab;
		private LayoutProductsControl productsControl;
		private StandardPressPapersControl standardPressPapersControl;
		private StandardPrintingPressesControl standardPrintingPressesControl;
		private StandardPressesControl standardPressesControl;
		private AutomaticPaperSelectionControl automaticPaperSelectionControl;
		private ToolStrip coatingStrip;
		private ToolStripButton uvCoatingOp;
		private ToolStripButton varnishExtensionOp;
		private Button nextButton;
		private TableLayoutPanel contentTable;
		private BrochureMakerParametersControl brochureMakerParametersControl;
		private SheetsOverviewControl sheetsOverviewControlBM;
		private ToggleLabelsControl toggleLablesControl;
		private GroupBox imageAreaGroupBox;
		private FlowLayoutPanel actionPanel;
		private ControlButton controlButtonSwitchDocumentBM;
		private ControlButton controlButtonAction;

		private void InitializeComponent()
		{
			this.mainTabControl = new TabControl { Dock = DockStyle.Fill };
			this.preparationTab = new HideableTabPage { Text = "Preparation" };
			this.productionTab = new HideableTabPage { Text = "Production" };
			this.productsControl = new LayoutProductsControl { Dock = DockStyle.Fill };
			this.availablePressesControl = new AvailablePressesControl { Dock = DockStyle.Fill };
			this.standardPressPapersControl = new StandardPressPapersControl { Dock = DockStyle.Fill };
			this.standardPrintingPressesControl = new StandardPrintingPressesControl { Dock = DockStyle.Fill };
			this.standardPressesControl = new StandardPressesControl { Dock = DockStyle.Fill };
			this.automaticPaperSelectionControl = new AutomaticPaperSelectionControl { Dock = DockStyle.Top };
			this.coatingStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
			this.uvCoatingOp = new ToolStripButton("UV coating") { CheckOnClick = true };
			this.varnishExtensionOp = new ToolStripButton("Varnish extension") { CheckOnClick = true };
			this.nextButton = new Button { Text = "Production >", Dock = DockStyle.Bottom, Enabled = false };
			this.contentTable = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
			this.brochureMakerParametersControl = new BrochureMakerParametersControl { Dock = DockStyle.Fill };
			this.sheetsOverviewControlBM = new SheetsOverviewControl { Dock = DockStyle.Fill };
			this.toggleLablesControl = new ToggleLabelsControl("Cut marks", "Fold line marks", "Gluing part", "Bounding box added marks", "Margin") { Dock = DockStyle.Bottom, Height = 110 };
			this.imageAreaGroupBox = new GroupBox { Text = "Image areas", Dock = DockStyle.Bottom, Height = 80, Visible = false };
			this.actionPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
			this.controlButtonSwitchDocumentBM = new ControlButton { Text = "Switch document", AutoSize = true };
			this.controlButtonAction = new ControlButton { Text = "Make brochure", AutoSize = true };
			this.mainTabControl.SuspendLayout();
			this.SuspendLayout();

			// Preparation: the jobs, the presses and papers, the paper and coating options.
			var presses = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 1 };
			for (int i = 0; i < 4; i++)
				presses.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
			presses.Controls.Add(this.availablePressesControl, 0, 0);
			presses.Controls.Add(this.standardPressPapersControl, 1, 0);
			presses.Controls.Add(this.standardPrintingPressesControl, 2, 0);
			presses.Controls.Add(this.standardPressesControl, 3, 0);
			var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
			split.Panel1.Controls.Add(this.productsControl);
			split.Panel2.Controls.Add(presses);
			this.coatingStrip.Items.Add(this.uvCoatingOp);
			this.coatingStrip.Items.Add(this.varnishExtensionOp);
			this.preparationTab.Controls.Add(split);
			this.preparationTab.Controls.Add(this.automaticPaperSelectionControl);
			this.preparationTab.Controls.Add(this.coatingStrip);
			this.preparationTab.Controls.Add(this.nextButton);

			// Production: the brochure's parameters beside the sheets, the preview's labels, the
			// buttons.
			this.contentTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			this.contentTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			this.contentTable.Controls.Add(this.brochureMakerParametersControl, 0, 0);
			this.contentTable.Controls.Add(this.sheetsOverviewControlBM, 1, 0);
			this.actionPanel.Controls.Add(this.controlButtonAction);
			this.actionPanel.Controls.Add(this.controlButtonSwitchDocumentBM);
			this.productionTab.Controls.Add(this.contentTable);
			this.productionTab.Controls.Add(this.imageAreaGroupBox);
			this.productionTab.Controls.Add(this.toggleLablesControl);
			this.productionTab.Controls.Add(this.actionPanel);

			this.mainTabControl.TabPages.Add(this.preparationTab);
			this.mainTabControl.TabPages.Add(this.productionTab);

			this.availablePressesControl.PressPapersList = this.layoutSettings.PressPapers;
			this.standardPressPapersControl.PressPapersList = this.layoutSettings.PressPapers;
			this.standardPrintingPressesControl.PrintingPressList = this.layoutSettings.PrintingPresses;
			this.standardPressesControl.PressList = this.layoutSettings.Presses;

			this.productsControl.ProjectCreated += ProductCreatedHandler;
			this.productsControl.ProjectClosed += ProductClosedHandler;
			this.productsControl.CountChanged += ProductsControlCountChanged;
			this.productsControl.SelectedProjectChanged += ProductsControlSelectedProjectChanged;
			this.uvCoatingOp.CheckedChanged += UVCoatingCheckedChanged;
			this.varnishExtensionOp.CheckedChanged += VarnishExtensionCheckedChanged;
			this.nextButton.Click += NextButtonClick;
			this.brochureMakerParametersControl.ValueChanged += BrochureMakerParametersControl_ValueChanged;
			this.brochureMakerParametersControl.MovePositionButtonClicked += BrochureMakerParametersControlMovePositionButtonClicked;
			this.brochureMakerParametersControl.RotatePositionButtonClicked += BrochureMakerParametersControlRotatePositionButtonClicked;
			this.brochureMakerParametersControl.ImpositionChanged += BrochureMakerParameters_ImpositionChanged;
			this.brochureMakerParametersControl.ImpositionStepEvent += ParametersControlBM_ImpositionStepEvent;
			this.sheetsOverviewControlBM.ImpositionStepEvent += BrochureMakerParametersSheetOverviewImpositionStepEvent;
			this.sheetsOverviewControlBM.ValueChanged += BrochureMakerParametersValueChanged;
			this.sheetsOverviewControlBM.SheetRemoved += SheetRemoveBrochureMaker;
			this.controlButtonSwitchDocumentBM.ButtonClick += ControlButtonSwitchDocumentButtonClick;
			this.controlButtonAction.ButtonClick += ControlButtonActionButtonClick;
			this.availablePressesControl.PressPapersList.ListChanged += PressListChanged;
			this.standardPressPapersControl.PressPapersList.ListChanged += PressListChanged;
			this.standardPrintingPressesControl.PrintingPressList.ListChanged += PressListChanged;
			this.standardPressesControl.PressList.ListChanged += PressListChanged;
			this.automaticPaperSelectionControl.AutomaticPaperSelectionChanged += AutomaticPaperSelectionControlChanged;
			this.toggleLablesControl.CutMarksCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.FoldLineMarksCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.GluingPartCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.BoundingBoxAddedMarksCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.MarginCheckedChanged += ToggleLabelsGutterCheckedChanged;

			this.ClientSize = new Size(760, 560);
			this.Text = "BrochureMaker";
			this.Controls.Add(this.mainTabControl);
			this.mainTabControl.BringToFront();
			this.mainTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
			EnableControls();
		}

		/// <summary>
		/// The way to the production tab is open only for a job that can be imposed.
		/// </summary>
		private void SetNavigationButtonsEnabled(bool readyToImpose)
		{
			nextButton.Enabled = readyToImpose;
		}

		private void NextButtonClick(object sender, EventArgs e)
		{
			productionTab.Visibility = true;
			mainTabControl.SelectedTab = productionTab;
		}

		private void BrochureMakerParametersControl_ValueChanged(object sender, EventArgs e)
		{
			if (activeProject != null)
				SwitchImpositionFormat(activeProject, false, sheetsOverviewControlBM.SelectedSheet as ImpositionSheet);
		}

		/// <summary>
		/// The parts were moved or turned: the sheets are shown anew.
		/// </summary>
		private void BrochureMakerParameters_ImpositionChanged(object sender, EventArgs e)
		{
			sheetsOverviewControlBM.ProjectChangedFromOutside();
		}

		/// <summary>
		/// The imposition's steps are told in the status line.
		/// </summary>
		private void ParametersControlBM_ImpositionStepEvent(object sender, ImpositionStepEventEventArgs e)
		{
			if (e.Msg != null)
				CoreFormElements.StatusLabel = e.Msg;
		}

		/// <summary>
		/// Empties the production tab; clearPreparation empties the job's options too.
		/// </summary>
		private void ClearUI(bool clearPreparation)
		{
			sheetsOverviewControlBM.Project = null;
			brochureMakerParametersControl.AbortImposition();
			SetNavigationButtonsEnabled(false);
			ShowImageAreaParametersGroup(false);
			if (clearPreparation)
			{
				uvCoatingOp.Checked = false;
				varnishExtensionOp.Checked = false;
			}
		}

		/// <summary>
		/// The job's controls work while a job is active; the run needs a job that can be imposed.
		/// </summary>
		protected override void EnableControls(bool newSelection = false)
		{
			base.EnableControls(newSelection);
			bool hasJob = activeProject != null;
			uvCoatingOp.Enabled = hasJob;
			varnishExtensionOp.Enabled = hasJob;
			contentTable.Enabled = hasJob;
			controlButtonSwitchDocumentBM.Enabled = hasJob;
			controlButtonAction.Enabled = activeProjectReadyToImpose && !IsActionInProgress;
			SetNavigationButtonsEnabled(activeProjectReadyToImpose);
			if (sheetsOverviewControlBM.Project != activeProject)
				sheetsOverviewControlBM.Project = activeProject;
		}
	}
}
