using System;
using System.Drawing;
using System.Windows.Forms;
using SELDANOR.Controls;
using SELDANOR.Scripts.Layout;

namespace SELDANOR.Common.Forms.CtpImpose
{
	partial class frmMainCtpImpose
	{
		private TabControl mainTabControl;
		private TabPage preparationTab;
		private TabPage impositionTab;
		private ImageList tabImages;
		private LayoutProductsControl productsControl;
		private StandardPressPapersControl standardPressPapersControl;
		private StandardPrintingPressesControl standardPrintingPressesControl;
		private StandardPressesControl standardPressesControl;
		private AutomaticPaperSelectionControl automaticPaperSelectionControl;
		private AddNewQuarterSheetAutomaticallyControl addNewQuarterSheetAutomaticallyControl;
		private ToolStrip coatingStrip;
		private ToolStripButton uvCoatingOp;
		private ToolStripButton varnishExtensionOp;
		private TableLayoutPanel contentTable;
		private ImpositionBlockParametersControl impositionBlockParametersControl;
		private SheetsOverviewControl sheetsOverviewControl;
		private ToggleLabelsControl toggleLablesControl;
		private GroupBox imageAreaGroupBox;
		private FlowLayoutPanel actionPanel;
		private ControlButton controlButtonSwitchDocument;
		private ControlButton controlButtonAction;

		private void InitializeComponent()
		{
			this.mainTabControl = new TabControl { Dock = DockStyle.Fill };
			this.preparationTab = new TabPage("Preparation");
			this.impositionTab = new TabPage("Imposition");
			this.tabImages = new ImageList(this.components);
			this.productsControl = new LayoutProductsControl { Dock = DockStyle.Fill };
			this.availablePressesControl = new AvailablePressesControl { Dock = DockStyle.Fill };
			this.standardPressPapersControl = new StandardPressPapersControl { Dock = DockStyle.Fill };
			this.standardPrintingPressesControl = new StandardPrintingPressesControl { Dock = DockStyle.Fill };
			this.standardPressesControl = new StandardPressesControl { Dock = DockStyle.Fill };
			this.automaticPaperSelectionControl = new AutomaticPaperSelectionControl { Dock = DockStyle.Top };
			this.addNewQuarterSheetAutomaticallyControl = new AddNewQuarterSheetAutomaticallyControl { Dock = DockStyle.Top };
			this.coatingStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
			this.uvCoatingOp = new ToolStripButton("UV coating") { CheckOnClick = true };
			this.varnishExtensionOp = new ToolStripButton("Varnish extension") { CheckOnClick = true };
			this.contentTable = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
			this.impositionBlockParametersControl = new ImpositionBlockParametersControl { Dock = DockStyle.Fill };
			this.sheetsOverviewControl = new SheetsOverviewControl { Dock = DockStyle.Fill };
			this.toggleLablesControl = new ToggleLabelsControl { Dock = DockStyle.Bottom, Height = 130 };
			this.imageAreaGroupBox = new GroupBox { Text = "Image areas", Dock = DockStyle.Bottom, Height = 80, Visible = false };
			this.actionPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
			this.controlButtonSwitchDocument = new ControlButton { Text = "Switch document", AutoSize = true };
			this.controlButtonAction = new ControlButton { Text = "Impose", AutoSize = true };
			this.mainTabControl.SuspendLayout();
			this.SuspendLayout();

			this.tabImages.Images.Add(GreenCircle());
			this.mainTabControl.ImageList = this.tabImages;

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
			this.preparationTab.Controls.Add(this.addNewQuarterSheetAutomaticallyControl);
			this.preparationTab.Controls.Add(this.automaticPaperSelectionControl);
			this.preparationTab.Controls.Add(this.coatingStrip);

			// Imposition: the block's parameters beside the sheets, the preview's labels, the
			// buttons.
			this.contentTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			this.contentTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
			this.contentTable.Controls.Add(this.impositionBlockParametersControl, 0, 0);
			this.contentTable.Controls.Add(this.sheetsOverviewControl, 1, 0);
			this.actionPanel.Controls.Add(this.controlButtonAction);
			this.actionPanel.Controls.Add(this.controlButtonSwitchDocument);
			this.impositionTab.Controls.Add(this.contentTable);
			this.impositionTab.Controls.Add(this.imageAreaGroupBox);
			this.impositionTab.Controls.Add(this.toggleLablesControl);
			this.impositionTab.Controls.Add(this.actionPanel);

			this.mainTabControl.TabPages.Add(this.preparationTab);
			this.mainTabControl.TabPages.Add(this.impositionTab);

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
			this.impositionBlockParametersControl.ValueChanged += ImpositionBlockParametersControl_ValueChanged;
			this.impositionBlockParametersControl.MovePositionButtonClicked += ImpositionBlockParametersControlMovePositionButtonClicked;
			this.impositionBlockParametersControl.RotatePositionButtonClicked += ImpositionBlockParametersControlRotatePositionButtonClicked;
			this.sheetsOverviewControl.ValueChanged += SheetsOverviewControlValueChanged;
			this.sheetsOverviewControl.ImpositionStepEvent += ParametersControlImpositionStepEvent;
			this.sheetsOverviewControl.SheetRemoved += SheetsOverviewControlSheetRemoveCtpImpose;
			this.controlButtonSwitchDocument.ButtonClick += ControlButtonSwitchDocumentButtonClick;
			this.controlButtonAction.ButtonClick += ControlButtonActionButtonClick;
			this.availablePressesControl.PressPapersList.ListChanged += PressListChanged;
			this.standardPressPapersControl.PressPapersList.ListChanged += PressListChanged;
			this.standardPrintingPressesControl.PrintingPressList.ListChanged += PressListChanged;
			this.standardPressesControl.PressList.ListChanged += PressListChanged;
			this.automaticPaperSelectionControl.AutomaticPaperSelectionChanged += AutomaticPaperSelectionControlChanged;
			this.addNewQuarterSheetAutomaticallyControl.AutoAddChanged += AutoCreateNewQuarterSheetControlCheckedChanged;
			this.toggleLablesControl.BleedCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.CrossesCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.FlippedLabelsCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.GutterCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.MarginCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.PaperAttackAsGuttersCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.PaperPathCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.RipmarkCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.TrimCheckedChanged += ToggleLabelsGutterCheckedChanged;
			this.toggleLablesControl.BoundingBoxAddedMarksCheckedChanged += ToggleLabelsGutterCheckedChanged;

			this.ClientSize = new Size(760, 560);
			this.Text = "CtpImpose";
			this.Controls.Add(this.mainTabControl);
			this.mainTabControl.BringToFront();
			this.mainTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// A green circle on the imposition tab tells that the job can be imposed.
		/// </summary>
		private void SetImpositionTabGreenCircle(bool readyToImpose)
		{
			impositionTab.ImageIndex = readyToImpose ? 0 : -1;
		}

		private void EnableAutomaticPaperSelectionControlForActiveProject()
		{
			automaticPaperSelectionControl.Enabled = activeProject != null;
		}

		/// <summary>
		/// Another sheet type: the settings take it and the job is imposed anew.
		/// </summary>
		private void ImpositionBlockParametersControl_ValueChanged(object sender, EventArgs e)
		{
			var ctpSettings = script.ScriptSpecificSettings as CtpImposeSettings;
			if (ctpSettings != null)
				ctpSettings.SheetType = impositionBlockParametersControl.ActiveSheetType;
			if (activeProject != null)
			{
				SwitchImpositionFormat(activeProject, false, sheetsOverviewControl.SelectedSheet as ImpositionSheet);
				sheetsOverviewControl.ProjectChangedFromOutside();
			}
		}

		/// <summary>
		/// Empties the imposition tab; clearPreparation empties the job's options too.
		/// </summary>
		private void ClearUI(bool clearPreparation)
		{
			sheetsOverviewControl.Project = null;
			var ctpSettings = script.ScriptSpecificSettings as CtpImposeSettings;
			impositionBlockParametersControl.SetParameters(new ImpositionBlockDefinition(ctpSettings != null ? ctpSettings.SheetType : impositionBlockParametersControl.ActiveSheetType));
			SetImpositionTabGreenCircle(false);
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
			controlButtonSwitchDocument.Enabled = hasJob;
			controlButtonAction.Enabled = activeProjectReadyToImpose && !IsActionInProgress;
			if (sheetsOverviewControl.Project != activeProject)
			{
				sheetsOverviewControl.Project = activeProject;
				ReadActiveProject();
			}
		}

		/// <summary>
		/// The settings keep which labels the preview shows.
		/// </summary>
		protected override void ToggleLabelsGutterCheckedChanged(object sender, EventArgs e)
		{
			var ctpSettings = script.ScriptSpecificSettings as CtpImposeSettings;
			if (ctpSettings != null)
			{
				ctpSettings.BleedVisibility = toggleLablesControl.Bleed;
				ctpSettings.CrossesVisibility = toggleLablesControl.Crosses;
				ctpSettings.FlippedVisibility = toggleLablesControl.FlippedLabels;
				ctpSettings.GutterVisibility = toggleLablesControl.Gutter;
				ctpSettings.MarginVisibility = toggleLablesControl.Margin;
				ctpSettings.PaperAttackAsGuttersVisibility = toggleLablesControl.PaperAttackAsGutters;
				ctpSettings.PaperPathVisibility = toggleLablesControl.PaperPath;
				ctpSettings.RipMarkVisibilty = toggleLablesControl.Ripmark;
				ctpSettings.TrimVisibility = toggleLablesControl.Trim;
				ctpSettings.BoundingBoxAddedMarksVisibility = toggleLablesControl.BoundingBoxAddedMarks;
			}
			base.ToggleLabelsGutterCheckedChanged(sender, e);
		}

		private static Bitmap GreenCircle()
		{
			var bitmap = new Bitmap(12, 12);
			using (var g = Graphics.FromImage(bitmap))
			using (var brush = new SolidBrush(Color.LimeGreen))
				g.FillEllipse(brush, 1, 1, 10, 10);
			return bitmap;
		}
	}
}
