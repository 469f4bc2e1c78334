namespace SELDANOR.Common.Forms.ConvertToCurves
{
    partial class frmMainConvertToCurves
    {
        private System.Windows.Forms.RadioButton rbExportPagesAll;
        private System.Windows.Forms.RadioButton rbExportPagesCurrent;
        private System.Windows.Forms.RadioButton rbExportPagesCustom;
        private System.Windows.Forms.RadioButton rbExportPagesSelected;
        private System.Windows.Forms.Button btnShowCustomPages;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.ToolStrip tsObjectProperties;
        private System.Windows.Forms.ToolStripLabel ebConvertToCurvesProperties;
        private System.Windows.Forms.ToolStripButton cbConvertToCurvesEffects;
        private System.Windows.Forms.ToolStripLabel ebEffectsAmount;
        private System.Windows.Forms.ToolStripButton cbConvertToCurvesPowerClips;
        private System.Windows.Forms.ToolStripLabel ebPowerClipsAmount;
        private System.Windows.Forms.ToolStripButton cbRasterImages;
        private System.Windows.Forms.ToolStripLabel ebRasterImagesAmount;
        private System.Windows.Forms.ToolStripButton cbPlaceholders;
        private System.Windows.Forms.ToolStripLabel ebPlaceholdersAmount;

        private void InitializeComponent()
        {
            this.rbExportPagesAll = new System.Windows.Forms.RadioButton();
            this.rbExportPagesCurrent = new System.Windows.Forms.RadioButton();
            this.rbExportPagesCustom = new System.Windows.Forms.RadioButton();
            this.rbExportPagesSelected = new System.Windows.Forms.RadioButton();
            this.btnShowCustomPages = new System.Windows.Forms.Button();
            this.lblSave = new System.Windows.Forms.Label();
            this.tsObjectProperties = new System.Windows.Forms.ToolStrip();
            this.ebConvertToCurvesProperties = new System.Windows.Forms.ToolStripLabel();
            this.cbConvertToCurvesEffects = new System.Windows.Forms.ToolStripButton();
            this.ebEffectsAmount = new System.Windows.Forms.ToolStripLabel();
            this.cbConvertToCurvesPowerClips = new System.Windows.Forms.ToolStripButton();
            this.ebPowerClipsAmount = new System.Windows.Forms.ToolStripLabel();
            this.cbRasterImages = new System.Windows.Forms.ToolStripButton();
            this.ebRasterImagesAmount = new System.Windows.Forms.ToolStripLabel();
            this.cbPlaceholders = new System.Windows.Forms.ToolStripButton();
            this.ebPlaceholdersAmount = new System.Windows.Forms.ToolStripLabel();
            this.tsObjectProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbExportPagesAll
            // 
            this.rbExportPagesAll.AutoSize = true;
            this.rbExportPagesAll.Location = new System.Drawing.Point(12, 40);
            this.rbExportPagesAll.Name = "rbExportPagesAll";
            this.rbExportPagesAll.CheckedChanged += new System.EventHandler(this.rbExportPages_CheckedChanged);
            this.rbExportPagesAll.TabIndex = 0;
            // 
            // rbExportPagesCurrent
            // 
            this.rbExportPagesCurrent.AutoSize = true;
            this.rbExportPagesCurrent.Location = new System.Drawing.Point(12, 64);
            this.rbExportPagesCurrent.Name = "rbExportPagesCurrent";
            this.rbExportPagesCurrent.CheckedChanged += new System.EventHandler(this.rbExportPages_CheckedChanged);
            this.rbExportPagesCurrent.TabIndex = 1;
            // 
            // rbExportPagesCustom
            // 
            this.rbExportPagesCustom.AutoSize = true;
            this.rbExportPagesCustom.Location = new System.Drawing.Point(12, 88);
            this.rbExportPagesCustom.Name = "rbExportPagesCustom";
            this.rbExportPagesCustom.CheckedChanged += new System.EventHandler(this.rbExportPages_CheckedChanged);
            this.rbExportPagesCustom.TabIndex = 2;
            // 
            // rbExportPagesSelected
            // 
            this.rbExportPagesSelected.AutoSize = true;
            this.rbExportPagesSelected.Location = new System.Drawing.Point(12, 112);
            this.rbExportPagesSelected.Name = "rbExportPagesSelected";
            this.rbExportPagesSelected.CheckedChanged += new System.EventHandler(this.rbExportPages_CheckedChanged);
            this.rbExportPagesSelected.TabIndex = 3;
            // 
            // btnShowCustomPages
            // 
            this.btnShowCustomPages.Location = new System.Drawing.Point(200, 86);
            this.btnShowCustomPages.Name = "btnShowCustomPages";
            this.btnShowCustomPages.Size = new System.Drawing.Size(32, 23);
            this.btnShowCustomPages.TabIndex = 4;
            this.btnShowCustomPages.Text = "...";
            this.btnShowCustomPages.Click += new System.EventHandler(this.btnSelectCustomPages_Click);
            // 
            // tsObjectProperties
            // 
            this.tsObjectProperties.Dock = System.Windows.Forms.DockStyle.None;
            this.tsObjectProperties.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsObjectProperties.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.tsObjectProperties.Location = new System.Drawing.Point(12, 140);
            this.tsObjectProperties.Name = "tsObjectProperties";
            this.tsObjectProperties.TabIndex = 5;
            this.tsObjectProperties.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ebConvertToCurvesProperties,
            this.cbConvertToCurvesEffects,
            this.ebEffectsAmount,
            this.cbConvertToCurvesPowerClips,
            this.ebPowerClipsAmount,
            this.cbRasterImages,
            this.ebRasterImagesAmount,
            this.cbPlaceholders,
            this.ebPlaceholdersAmount});
            // 
            // ebConvertToCurvesProperties
            // 
            this.ebConvertToCurvesProperties.Name = "ebConvertToCurvesProperties";
            // 
            // cbConvertToCurvesEffects
            // 
            this.cbConvertToCurvesEffects.CheckOnClick = true;
            this.cbConvertToCurvesEffects.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cbConvertToCurvesEffects.Name = "cbConvertToCurvesEffects";
            // 
            // ebEffectsAmount
            // 
            this.ebEffectsAmount.Name = "ebEffectsAmount";
            // 
            // cbConvertToCurvesPowerClips
            // 
            this.cbConvertToCurvesPowerClips.CheckOnClick = true;
            this.cbConvertToCurvesPowerClips.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cbConvertToCurvesPowerClips.Name = "cbConvertToCurvesPowerClips";
            // 
            // ebPowerClipsAmount
            // 
            this.ebPowerClipsAmount.Name = "ebPowerClipsAmount";
            // 
            // cbRasterImages
            // 
            this.cbRasterImages.CheckOnClick = true;
            this.cbRasterImages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cbRasterImages.Name = "cbRasterImages";
            // 
            // ebRasterImagesAmount
            // 
            this.ebRasterImagesAmount.Name = "ebRasterImagesAmount";
            // 
            // cbPlaceholders
            // 
            this.cbPlaceholders.CheckOnClick = true;
            this.cbPlaceholders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cbPlaceholders.Name = "cbPlaceholders";
            // 
            // ebPlaceholdersAmount
            // 
            this.ebPlaceholdersAmount.Name = "ebPlaceholdersAmount";
            // 
            // lblSave
            // 
            this.lblSave.AutoSize = true;
            this.lblSave.Location = new System.Drawing.Point(12, 400);
            this.lblSave.Name = "lblSave";
            this.lblSave.Click += new System.EventHandler(this.lblSave_Click);
            this.lblSave.TabIndex = 6;
            // 
            // frmMainConvertToCurves
            // 
            this.ClientSize = new System.Drawing.Size(284, 460);
            this.Controls.Add(this.rbExportPagesAll);
            this.Controls.Add(this.rbExportPagesCurrent);
            this.Controls.Add(this.rbExportPagesCustom);
            this.Controls.Add(this.rbExportPagesSelected);
            this.Controls.Add(this.btnShowCustomPages);
            this.Controls.Add(this.tsObjectProperties);
            this.Controls.Add(this.lblSave);
            this.Name = "frmMainConvertToCurves";
            this.Load += new System.EventHandler(this.ClearBlendForm_Load);
            this.tsObjectProperties.ResumeLayout(false);
            this.tsObjectProperties.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
