using System;
using System.Windows.Forms;
using SELDANOR.Common;
using SELDANOR.Controls;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Calendars;

namespace SELDANOR.Common.Forms.Calendars
{
	public partial class frmCalendarsSettings : frmBaseScriptForm
	{
		private void RegisterEvents()
		{
			this.cbxUseDefaultValue.CheckedChanged += new EventHandler(this.cbxUseDefaultValue_CheckedChanged);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
		}

		/// <summary>
		/// With default values on, font size and line spacing come from the defaults, so their
		/// inputs are locked. Unchecking unlocks both.
		/// </summary>
		private void cbxUseDefaultValue_CheckedChanged(object sender, EventArgs e)
		{
			this.nudFontSize.Enabled = !this.cbxUseDefaultValue.Checked;
			this.nudLineSpace.Enabled = !this.cbxUseDefaultValue.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
