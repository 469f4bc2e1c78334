namespace SELDANOR.Common.Forms.ExportToJpeg
{
    partial class frmMainExportToJpeg
    {
        private System.Windows.Forms.RadioButton rbExportPagesAll;
        private System.Windows.Forms.RadioButton rbExportPagesCurrent;
        private System.Windows.Forms.RadioButton rbExportPagesCustom;
        private System.Windows.Forms.RadioButton rbExportPagesSelected;
        private System.Windows.Forms.Button btnShowCustomPages;
        private System.Windows.Forms.Label lblSave;
        private SELDANOR.Common.Forms.Controls.PagesBase pagesBase1;

        private void InitializeComponent()
        {
            this.rbExportPagesAll = new System.Windows.Forms.RadioButton();
            this.rbExportPagesCurrent = new System.Windows.Forms.RadioButton();
            this.rbExportPagesCustom = new System.Windows.Forms.RadioButton();
            this.rbExportPagesSelected = new System.Windows.Forms.RadioButton();
            this.btnShowCustomPages = new System.Windows.Forms.Button();
            this.lblSave = new System.Windows.Forms.Label();
            this.pagesBase1 = new SELDANOR.Common.Forms.Controls.PagesBase();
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
            // pagesBase1
            // 
            this.pagesBase1.Location = new System.Drawing.Point(12, 140);
            this.pagesBase1.Name = "pagesBase1";
            this.pagesBase1.Size = new System.Drawing.Size(260, 80);
            this.pagesBase1.TabIndex = 5;
            // 
            // lblSave
            // 
            this.lblSave.AutoSize = true;
            this.lblSave.Location = new System.Drawing.Point(12, 228);
            this.lblSave.Name = "lblSave";
            this.lblSave.Click += new System.EventHandler(this.lblSave_Click);
            this.lblSave.TabIndex = 6;
            // 
            // frmMainExportToJpeg
            // 
            this.ClientSize = new System.Drawing.Size(284, 300);
            this.Controls.Add(this.rbExportPagesAll);
            this.Controls.Add(this.rbExportPagesCurrent);
            this.Controls.Add(this.rbExportPagesCustom);
            this.Controls.Add(this.rbExportPagesSelected);
            this.Controls.Add(this.btnShowCustomPages);
            this.Controls.Add(this.pagesBase1);
            this.Controls.Add(this.lblSave);
            this.Name = "frmMainExportToJpeg";
            this.Load += new System.EventHandler(this.ClearBlendForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
