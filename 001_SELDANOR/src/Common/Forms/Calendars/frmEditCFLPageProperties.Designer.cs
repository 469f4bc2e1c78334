namespace SELDANOR.Common.Forms.Calendars
{
    partial class frmEditCFLPageProperties
    {
        /// <summary>
        /// Designer components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SELDANOR.Common.Forms.Project.Specific.CFLPagePropertiesPanel panel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel = new SELDANOR.Common.Forms.Project.Specific.CFLPagePropertiesPanel();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Name = "panel";
            this.panel.HeightChanged += new System.EventHandler(this.HeightChangedEvent);
            // 
            // frmEditCFLPageProperties
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 100);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditCFLPageProperties";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The panel's message box shows only once the pages' height was changed.
        /// </summary>
        private void InitializeGUIElements()
        {
            this.panel.ShowMessageBox = false;
        }
    }
}
