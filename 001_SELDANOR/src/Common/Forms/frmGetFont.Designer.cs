namespace SELDANOR.Common.Forms
{
	partial class frmGetFont
	{
		/// <summary>
		/// Designer components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ListBox FontList;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// The result of the chosen font's check.
		/// </summary>
		private readonly CheckupMessage checkupMessage = new CheckupMessage();

		/// <summary>
		/// The list offers the installed font families; each choice is applied at once.
		/// </summary>
		public frmGetFont()
		{
			InitializeComponent();
			FontList.Items.AddRange(System.Drawing.FontFamily.Families);
			FontList.SelectedIndexChanged += delegate { ApplySetup(); };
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
			this.FontList = new System.Windows.Forms.ListBox();
			this.btnDone = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// FontList
			// 
			this.FontList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.FontList.DisplayMember = "Name";
			this.FontList.FormattingEnabled = true;
			this.FontList.IntegralHeight = false;
			this.FontList.Location = new System.Drawing.Point(12, 12);
			this.FontList.Name = "FontList";
			this.FontList.Size = new System.Drawing.Size(276, 290);
			this.FontList.TabIndex = 0;
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnDone.Enabled = false;
			this.btnDone.Location = new System.Drawing.Point(132, 310);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(75, 23);
			this.btnDone.TabIndex = 1;
			this.btnDone.UseVisualStyleBackColor = true;
			this.btnDone.Click += new System.EventHandler(this.BtnDoneClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(213, 310);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// frmGetFont
			// 
			this.AcceptButton = this.btnDone;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(300, 370);
			this.Controls.Add(this.FontList);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "frmGetFont";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGetFont_FormClosing);
			this.Load += new System.EventHandler(this.frmGetFont_Load);
			this.ResumeLayout(false);
		}
	}
}
