namespace SELDANOR.Common.Forms.Calendars
{
	partial class frmMainCalendarBlock
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tsProject = new System.Windows.Forms.ToolStrip();
			this.btnNewProject = new System.Windows.Forms.ToolStripButton();
			this.btnOpenProject = new System.Windows.Forms.ToolStripButton();
			this.btnSaveProject = new System.Windows.Forms.ToolStripButton();
			this.btnSaveProjectAs = new System.Windows.Forms.ToolStripButton();
			this.tssProject1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnUndo = new System.Windows.Forms.ToolStripButton();
			this.btnRedo = new System.Windows.Forms.ToolStripButton();
			this.tssProject2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnImport = new System.Windows.Forms.ToolStripButton();
			this.btnExport = new System.Windows.Forms.ToolStripButton();
			this.tssProject3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnFonts = new System.Windows.Forms.ToolStripButton();
			this.btnLanguages = new System.Windows.Forms.ToolStripButton();
			this.btnSettings = new System.Windows.Forms.ToolStripButton();
			this.btnPrint = new System.Windows.Forms.ToolStripButton();
			this.splitMain = new System.Windows.Forms.SplitContainer();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabStructure = new System.Windows.Forms.TabPage();
			this.tvwBDVox2 = new System.Windows.Forms.TreeView();
			this.tsTree = new System.Windows.Forms.ToolStrip();
			this.btnNewRow = new System.Windows.Forms.ToolStripButton();
			this.btnNewColumn = new System.Windows.Forms.ToolStripButton();
			this.btnDuplicate = new System.Windows.Forms.ToolStripButton();
			this.btnDelete = new System.Windows.Forms.ToolStripButton();
			this.btnMoveUp = new System.Windows.Forms.ToolStripButton();
			this.btnMoveDown = new System.Windows.Forms.ToolStripButton();
			this.btnEdit = new System.Windows.Forms.ToolStripButton();
			this.btnExpandAll = new System.Windows.Forms.ToolStripButton();
			this.btnCollapseAll = new System.Windows.Forms.ToolStripButton();
			this.tabFonts = new System.Windows.Forms.TabPage();
			this.ucFontsItemsList = new SELDANOR.Controls.CalendarFontItemsList();
			this.linkLabel = new System.Windows.Forms.LinkLabel();
			this.preview = new System.Windows.Forms.Panel();
			this.tsPreview = new System.Windows.Forms.ToolStrip();
			this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
			this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
			this.btnFitToPage = new System.Windows.Forms.ToolStripButton();
			this.btnRefresh = new System.Windows.Forms.ToolStripButton();
			this.tsProject.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
			this.splitMain.Panel1.SuspendLayout();
			this.splitMain.Panel2.SuspendLayout();
			this.splitMain.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabStructure.SuspendLayout();
			this.tsTree.SuspendLayout();
			this.tabFonts.SuspendLayout();
			this.tsPreview.SuspendLayout();
			this.SuspendLayout();
			// 
			// tsProject
			// 
			this.tsProject.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnNewProject,
			this.btnOpenProject,
			this.btnSaveProject,
			this.btnSaveProjectAs,
			this.tssProject1,
			this.btnUndo,
			this.btnRedo,
			this.tssProject2,
			this.btnImport,
			this.btnExport,
			this.tssProject3,
			this.btnFonts,
			this.btnLanguages,
			this.btnSettings,
			this.btnPrint});
			this.tsProject.Location = new System.Drawing.Point(0, 0);
			this.tsProject.Name = "tsProject";
			this.tsProject.Size = new System.Drawing.Size(900, 25);
			this.tsProject.TabIndex = 0;
			// 
			// btnNewProject
			// 
			this.btnNewProject.Name = "btnNewProject";
			this.btnNewProject.Text = "New";
			this.btnNewProject.Click += new System.EventHandler(this.btnNewProject_Click);
			// 
			// btnOpenProject
			// 
			this.btnOpenProject.Name = "btnOpenProject";
			this.btnOpenProject.Text = "Open";
			this.btnOpenProject.Click += new System.EventHandler(this.btnOpenProject_Click);
			// 
			// btnSaveProject
			// 
			this.btnSaveProject.Name = "btnSaveProject";
			this.btnSaveProject.Text = "Save";
			this.btnSaveProject.Click += new System.EventHandler(this.btnSaveProject_Click);
			// 
			// btnSaveProjectAs
			// 
			this.btnSaveProjectAs.Name = "btnSaveProjectAs";
			this.btnSaveProjectAs.Text = "Save as";
			this.btnSaveProjectAs.Click += new System.EventHandler(this.btnSaveProjectAs_Click);
			// 
			// tssProject1
			// 
			this.tssProject1.Name = "tssProject1";
			// 
			// btnUndo
			// 
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Text = "Undo";
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnRedo
			// 
			this.btnRedo.Name = "btnRedo";
			this.btnRedo.Text = "Redo";
			this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
			// 
			// tssProject2
			// 
			this.tssProject2.Name = "tssProject2";
			// 
			// btnImport
			// 
			this.btnImport.Name = "btnImport";
			this.btnImport.Text = "Import";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// btnExport
			// 
			this.btnExport.Name = "btnExport";
			this.btnExport.Text = "Export";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// tssProject3
			// 
			this.tssProject3.Name = "tssProject3";
			// 
			// btnFonts
			// 
			this.btnFonts.Name = "btnFonts";
			this.btnFonts.Text = "Fonts";
			this.btnFonts.Click += new System.EventHandler(this.btnFonts_Click);
			// 
			// btnLanguages
			// 
			this.btnLanguages.Name = "btnLanguages";
			this.btnLanguages.Text = "Languages";
			this.btnLanguages.Click += new System.EventHandler(this.btnLanguages_Click);
			// 
			// btnSettings
			// 
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Text = "Settings";
			this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// splitMain
			// 
			this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMain.Location = new System.Drawing.Point(0, 25);
			this.splitMain.Name = "splitMain";
			// 
			// splitMain.Panel1
			// 
			this.splitMain.Panel1.Controls.Add(this.tabControl);
			this.splitMain.Panel1.Controls.Add(this.linkLabel);
			// 
			// splitMain.Panel2
			// 
			this.splitMain.Panel2.Controls.Add(this.preview);
			this.splitMain.Panel2.Controls.Add(this.tsPreview);
			this.splitMain.Size = new System.Drawing.Size(900, 525);
			this.splitMain.SplitterDistance = 320;
			this.splitMain.TabIndex = 1;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabStructure);
			this.tabControl.Controls.Add(this.tabFonts);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(320, 507);
			this.tabControl.TabIndex = 0;
			this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
			// 
			// tabStructure
			// 
			this.tabStructure.Controls.Add(this.tvwBDVox2);
			this.tabStructure.Controls.Add(this.tsTree);
			this.tabStructure.Location = new System.Drawing.Point(4, 22);
			this.tabStructure.Name = "tabStructure";
			this.tabStructure.Size = new System.Drawing.Size(312, 481);
			this.tabStructure.TabIndex = 0;
			this.tabStructure.Text = "Calendar";
			this.tabStructure.UseVisualStyleBackColor = true;
			// 
			// tvwBDVox2
			// 
			this.tvwBDVox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvwBDVox2.HideSelection = false;
			this.tvwBDVox2.Location = new System.Drawing.Point(0, 25);
			this.tvwBDVox2.Name = "tvwBDVox2";
			this.tvwBDVox2.Size = new System.Drawing.Size(312, 456);
			this.tvwBDVox2.TabIndex = 1;
			this.tvwBDVox2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwBDVox2_SelectionChanged);
			// 
			// tsTree
			// 
			this.tsTree.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnNewRow,
			this.btnNewColumn,
			this.btnDuplicate,
			this.btnDelete,
			this.btnMoveUp,
			this.btnMoveDown,
			this.btnEdit,
			this.btnExpandAll,
			this.btnCollapseAll});
			this.tsTree.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.tsTree.Location = new System.Drawing.Point(0, 0);
			this.tsTree.Name = "tsTree";
			this.tsTree.Size = new System.Drawing.Size(312, 25);
			this.tsTree.TabIndex = 0;
			// 
			// btnNewRow
			// 
			this.btnNewRow.Name = "btnNewRow";
			this.btnNewRow.Text = "Row";
			this.btnNewRow.ToolTipText = "New row";
			this.btnNewRow.Click += new System.EventHandler(this.btnNewRow_Click);
			// 
			// btnNewColumn
			// 
			this.btnNewColumn.Name = "btnNewColumn";
			this.btnNewColumn.Text = "Column";
			this.btnNewColumn.ToolTipText = "New column";
			this.btnNewColumn.Click += new System.EventHandler(this.btnNewColumn_Click);
			// 
			// btnDuplicate
			// 
			this.btnDuplicate.Name = "btnDuplicate";
			this.btnDuplicate.Text = "Duplicate";
			this.btnDuplicate.Click += new System.EventHandler(this.btnDuplicate_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Text = "Up";
			this.btnMoveUp.ToolTipText = "Move up";
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Text = "Down";
			this.btnMoveDown.ToolTipText = "Move down";
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnExpandAll
			// 
			this.btnExpandAll.Name = "btnExpandAll";
			this.btnExpandAll.Text = "Expand";
			this.btnExpandAll.ToolTipText = "Expand all";
			this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
			// 
			// btnCollapseAll
			// 
			this.btnCollapseAll.Name = "btnCollapseAll";
			this.btnCollapseAll.Text = "Collapse";
			this.btnCollapseAll.ToolTipText = "Collapse all";
			this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
			// 
			// tabFonts
			// 
			this.tabFonts.Controls.Add(this.ucFontsItemsList);
			this.tabFonts.Location = new System.Drawing.Point(4, 22);
			this.tabFonts.Name = "tabFonts";
			this.tabFonts.Size = new System.Drawing.Size(312, 481);
			this.tabFonts.TabIndex = 1;
			this.tabFonts.Text = "Fonts";
			this.tabFonts.UseVisualStyleBackColor = true;
			// 
			// ucFontsItemsList
			// 
			this.ucFontsItemsList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucFontsItemsList.Location = new System.Drawing.Point(0, 0);
			this.ucFontsItemsList.MaxFontsInTheList = 100;
			this.ucFontsItemsList.Name = "ucFontsItemsList";
			this.ucFontsItemsList.Size = new System.Drawing.Size(312, 481);
			this.ucFontsItemsList.TabIndex = 0;
			this.ucFontsItemsList.FontItemChanged += new System.EventHandler<SELDANOR.Controls.CalendarFontItemsList.FontItemChangedEventArgs>(this.ucFontsItemsList_FontItemChanged);
			// 
			// linkLabel
			// 
			this.linkLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.linkLabel.Location = new System.Drawing.Point(0, 507);
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.Size = new System.Drawing.Size(320, 18);
			this.linkLabel.TabIndex = 1;
			this.linkLabel.TabStop = true;
			this.linkLabel.Text = "Help";
			this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// preview
			// 
			this.preview.AutoScroll = true;
			this.preview.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.preview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.preview.Location = new System.Drawing.Point(0, 25);
			this.preview.Name = "preview";
			this.preview.Size = new System.Drawing.Size(576, 500);
			this.preview.TabIndex = 1;
			this.preview.Paint += new System.Windows.Forms.PaintEventHandler(this.preview_Paint);
			// 
			// tsPreview
			// 
			this.tsPreview.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsPreview.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnZoomIn,
			this.btnZoomOut,
			this.btnFitToPage,
			this.btnRefresh});
			this.tsPreview.Location = new System.Drawing.Point(0, 0);
			this.tsPreview.Name = "tsPreview";
			this.tsPreview.Size = new System.Drawing.Size(576, 25);
			this.tsPreview.TabIndex = 0;
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.Text = "Zoom in";
			this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.Text = "Zoom out";
			this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
			// 
			// btnFitToPage
			// 
			this.btnFitToPage.Name = "btnFitToPage";
			this.btnFitToPage.Text = "Fit to page";
			this.btnFitToPage.Click += new System.EventHandler(this.btnFitToPage_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// frmMainCalendarBlock
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Controls.Add(this.tsProject);
			this.Controls.Add(this.splitMain);
			this.Controls.SetChildIndex(this.splitMain, 0);
			this.MinimumSize = new System.Drawing.Size(640, 420);
			this.Name = "frmMainCalendarBlock";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Block calendar";
			this.Activated += new System.EventHandler(this.frmMainCalendarBlock_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainCalendarBlock_FormClosing);
			this.Load += new System.EventHandler(this.frmMainCalendarBlock_Load);
			this.Shown += new System.EventHandler(this.frmMainCalendarBlock_Shown);
			this.tsProject.ResumeLayout(false);
			this.tsProject.PerformLayout();
			this.splitMain.Panel1.ResumeLayout(false);
			this.splitMain.Panel2.ResumeLayout(false);
			this.splitMain.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
			this.splitMain.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabStructure.ResumeLayout(false);
			this.tabStructure.PerformLayout();
			this.tsTree.ResumeLayout(false);
			this.tsTree.PerformLayout();
			this.tabFonts.ResumeLayout(false);
			this.tsPreview.ResumeLayout(false);
			this.tsPreview.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip tsProject;
		private System.Windows.Forms.ToolStripButton btnNewProject;
		private System.Windows.Forms.ToolStripButton btnOpenProject;
		private System.Windows.Forms.ToolStripButton btnSaveProject;
		private System.Windows.Forms.ToolStripButton btnSaveProjectAs;
		private System.Windows.Forms.ToolStripSeparator tssProject1;
		private System.Windows.Forms.ToolStripButton btnUndo;
		private System.Windows.Forms.ToolStripButton btnRedo;
		private System.Windows.Forms.ToolStripSeparator tssProject2;
		private System.Windows.Forms.ToolStripButton btnImport;
		private System.Windows.Forms.ToolStripButton btnExport;
		private System.Windows.Forms.ToolStripSeparator tssProject3;
		private System.Windows.Forms.ToolStripButton btnFonts;
		private System.Windows.Forms.ToolStripButton btnLanguages;
		private System.Windows.Forms.ToolStripButton btnSettings;
		private System.Windows.Forms.ToolStripButton btnPrint;
		private System.Windows.Forms.SplitContainer splitMain;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabStructure;
		private System.Windows.Forms.TreeView tvwBDVox2;
		private System.Windows.Forms.ToolStrip tsTree;
		private System.Windows.Forms.ToolStripButton btnNewRow;
		private System.Windows.Forms.ToolStripButton btnNewColumn;
		private System.Windows.Forms.ToolStripButton btnDuplicate;
		private System.Windows.Forms.ToolStripButton btnDelete;
		private System.Windows.Forms.ToolStripButton btnMoveUp;
		private System.Windows.Forms.ToolStripButton btnMoveDown;
		private System.Windows.Forms.ToolStripButton btnEdit;
		private System.Windows.Forms.ToolStripButton btnExpandAll;
		private System.Windows.Forms.ToolStripButton btnCollapseAll;
		private System.Windows.Forms.TabPage tabFonts;
		private SELDANOR.Controls.CalendarFontItemsList ucFontsItemsList;
		private System.Windows.Forms.LinkLabel linkLabel;
		private System.Windows.Forms.Panel preview;
		private System.Windows.Forms.ToolStrip tsPreview;
		private System.Windows.Forms.ToolStripButton btnZoomIn;
		private System.Windows.Forms.ToolStripButton btnZoomOut;
		private System.Windows.Forms.ToolStripButton btnFitToPage;
		private System.Windows.Forms.ToolStripButton btnRefresh;
	}
}
