namespace SELDANOR.Common.Forms.Calendars
{
	partial class frmCalendarsSettings
	{
		/// <summary>
		/// Designer components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.CheckBox cbxUseDefaultValue;
		private System.Windows.Forms.NumericUpDown nudFontSize;
		private System.Windows.Forms.NumericUpDown nudLineSpace;
		private System.Windows.Forms.Button btnOK;

		/// <summary>
		/// The handlers are attached in RegisterEvents.
		/// </summary>
		public frmCalendarsSettings()
		{
			InitializeComponent();
			RegisterEvents();
		}

		private void InitializeComponent()
		{
			this.cbxUseDefaultValue = new System.Windows.Forms.CheckBox();
			this.nudFontSize = new System.Windows.Forms.NumericUpDown();
			this.nudLineSpace = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudFontSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLineSpace)).BeginInit();
			this.SuspendLayout();
			// 
			// cbxUseDefaultValue
			// 
			this.cbxUseDefaultValue.AutoSize = true;
			this.cbxUseDefaultValue.Location = new System.Drawing.Point(12, 12);
			this.cbxUseDefaultValue.Name = "cbxUseDefaultValue";
			this.cbxUseDefaultValue.Size = new System.Drawing.Size(120, 17);
			this.cbxUseDefaultValue.TabIndex = 0;
			this.cbxUseDefaultValue.Text = "Use default values";
			this.cbxUseDefaultValue.UseVisualStyleBackColor = true;
			// 
			// nudFontSize
			// 
			this.nudFontSize.DecimalPlaces = 1;
			this.nudFontSize.Location = new System.Drawing.Point(12, 40);
			this.nudFontSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudFontSize.Name = "nudFontSize";
			this.nudFontSize.Size = new System.Drawing.Size(80, 20);
			this.nudFontSize.TabIndex = 1;
			this.nudFontSize.Value = new decimal(new int[] { 12, 0, 0, 0 });
			// 
			// nudLineSpace
			// 
			this.nudLineSpace.DecimalPlaces = 1;
			this.nudLineSpace.Location = new System.Drawing.Point(12, 70);
			this.nudLineSpace.Name = "nudLineSpace";
			this.nudLineSpace.Size = new System.Drawing.Size(80, 20);
			this.nudLineSpace.TabIndex = 2;
			this.nudLineSpace.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.nudLineSpace.Value = new decimal(new int[] { 100, 0, 0, 0 });
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(157, 105);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// frmCalendarsSettings
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(244, 140);
			this.Controls.Add(this.cbxUseDefaultValue);
			this.Controls.Add(this.nudFontSize);
			this.Controls.Add(this.nudLineSpace);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCalendarsSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.nudFontSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLineSpace)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
