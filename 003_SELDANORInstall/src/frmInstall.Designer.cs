namespace SELDANOR.Install
{
    partial class frmInstall
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInstall));
            this.flDisplay = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lnkSite = new System.Windows.Forms.LinkLabel();
            this.pnEula = new System.Windows.Forms.Panel();
            this.btnEulaNext = new System.Windows.Forms.Button();
            this.chEulaAgree = new System.Windows.Forms.CheckBox();
            this.txtEula = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnEula.SuspendLayout();
            this.SuspendLayout();
            // 
            // flDisplay
            // 
            this.flDisplay.Location = new System.Drawing.Point(212, 57);
            this.flDisplay.Name = "flDisplay";
            this.flDisplay.Size = new System.Drawing.Size(384, 372);
            this.flDisplay.TabIndex = 8;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(214, 36);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(16, 13);
            this.lblPrompt.TabIndex = 6;
            this.lblPrompt.Text = "...";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblCaption.Location = new System.Drawing.Point(211, 13);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(240, 20);
            this.lblCaption.TabIndex = 7;
            this.lblCaption.Text = "Checking CorelDraw installations";
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(431, 435);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(166, 27);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "Next >>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(180, 81);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 96);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(180, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 9;
            this.progressBar.Visible = false;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(212, 435);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(166, 27);
            this.btnPrev.TabIndex = 10;
            this.btnPrev.Text = "<< Prev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Visible = false;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click_1);
            // 
            // lnkSite
            // 
            this.lnkSite.AutoSize = true;
            this.lnkSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lnkSite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkSite.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkSite.Location = new System.Drawing.Point(12, 442);
            this.lnkSite.Name = "lnkSite";
            this.lnkSite.Size = new System.Drawing.Size(150, 17);
            this.lnkSite.TabIndex = 12;
            this.lnkSite.TabStop = true;
            this.lnkSite.Text = "IXDATRO.COM";
            this.lnkSite.Visible = false;
            this.lnkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSite_LinkClicked);
            // 
            // pnEula
            // 
            this.pnEula.Controls.Add(this.btnEulaNext);
            this.pnEula.Controls.Add(this.chEulaAgree);
            this.pnEula.Controls.Add(this.txtEula);
            this.pnEula.Location = new System.Drawing.Point(212, 9);
            this.pnEula.Name = "pnEula";
            this.pnEula.Size = new System.Drawing.Size(388, 463);
            this.pnEula.TabIndex = 13;
            this.pnEula.Visible = false;
            // 
            // btnEulaNext
            // 
            this.btnEulaNext.Enabled = false;
            this.btnEulaNext.Location = new System.Drawing.Point(219, 426);
            this.btnEulaNext.Name = "btnEulaNext";
            this.btnEulaNext.Size = new System.Drawing.Size(166, 27);
            this.btnEulaNext.TabIndex = 6;
            this.btnEulaNext.Text = "Next >>";
            this.btnEulaNext.UseVisualStyleBackColor = true;
            this.btnEulaNext.Click += new System.EventHandler(this.btnEulaNext_Click);
            // 
            // chEulaAgree
            // 
            this.chEulaAgree.AutoSize = true;
            this.chEulaAgree.Location = new System.Drawing.Point(5, 432);
            this.chEulaAgree.Name = "chEulaAgree";
            this.chEulaAgree.Size = new System.Drawing.Size(99, 17);
            this.chEulaAgree.TabIndex = 1;
            this.chEulaAgree.Text = "I agree to terms";
            this.chEulaAgree.UseVisualStyleBackColor = true;
            this.chEulaAgree.CheckedChanged += new System.EventHandler(this.chEulaAgree_CheckedChanged);
            // 
            // txtEula
            // 
            this.txtEula.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEula.Location = new System.Drawing.Point(5, 6);
            this.txtEula.Name = "txtEula";
            this.txtEula.ReadOnly = true;
            this.txtEula.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtEula.Size = new System.Drawing.Size(379, 414);
            this.txtEula.TabIndex = 0;
            this.txtEula.Text = "";
            // 
            // frmInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 474);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lnkSite);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.flDisplay);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pnEula);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxdaTro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInstall_FormClosing);
            this.Load += new System.EventHandler(this.frmInstall_Load);
            this.Shown += new System.EventHandler(this.frmInstall_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnEula.ResumeLayout(false);
            this.pnEula.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flDisplay;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.LinkLabel lnkSite;
        private System.Windows.Forms.Panel pnEula;
        private System.Windows.Forms.Button btnEulaNext;
        private System.Windows.Forms.CheckBox chEulaAgree;
        private System.Windows.Forms.RichTextBox txtEula;
    }
}
