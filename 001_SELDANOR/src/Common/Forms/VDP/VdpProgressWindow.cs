using System;
using System.Windows.Forms;
using SELDANOR.Scripts;

namespace SELDANOR.Common.Forms.VDP
{
    /// <summary>
    /// Shows how many records of a job are made.
    /// </summary>
    public class VdpProgressWindow : Form
    {
        private readonly Label lblRecords = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public VdpProgressWindow()
        {
            Controls.Add(lblRecords);
            ClientSize = new System.Drawing.Size(280, 60);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The count of the records made so far.
        /// </summary>
        public void UpdateProgress(int records)
        {
            lblRecords.Text = String.Format(Localization.GetString("VDP_RECORDS_DONE", Localization.GetCultureOfApplication()), records);
        }
    }
}
