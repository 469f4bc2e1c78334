namespace SELDANOR.Common.Forms
{
	partial class frmEditFrameParams
	{
		/// <summary>
		/// Designer components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Panel pnlEditors;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Button btnCancel;

		public frmEditFrameParams()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Releases the designer components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlEditors = new System.Windows.Forms.Panel();
			this.btnDone = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pnlEditors
			// 
			this.pnlEditors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlEditors.AutoScroll = true;
			this.pnlEditors.Location = new System.Drawing.Point(12, 12);
			this.pnlEditors.Name = "pnlEditors";
			this.pnlEditors.Size = new System.Drawing.Size(396, 347);
			this.pnlEditors.TabIndex = 0;
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnDone.Location = new System.Drawing.Point(252, 367);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(75, 23);
			this.btnDone.TabIndex = 1;
			this.btnDone.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(333, 367);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmEditFrameParams
			// 
			this.AcceptButton = this.btnDone;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 402);
			this.Controls.Add(this.pnlEditors);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "frmEditFrameParams";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
			this.Resize += new System.EventHandler(this.frmEditFrameParams_Resize);
			this.Load += new System.EventHandler(this.frmEditFrameParams_Load);
			this.ResumeLayout(false);
		}
	}
}
