using System;
using System.Drawing;
using System.Windows.Forms;

namespace SELDANOR.Controls
{
	/// <summary>
	/// A button that shows a checked state; clicking raises ButtonClick and leaves the state to
	/// its owner.
	/// </summary>
	public class ControlButton : Button
	{
		private bool isChecked;

		public event EventHandler ButtonClick;

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				isChecked = value;
				BackColor = value ? SystemColors.Highlight : SystemColors.Control;
				ForeColor = value ? SystemColors.HighlightText : SystemColors.ControlText;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			var handler = ButtonClick;
			if (handler != null)
				handler(this, e);
		}
	}
}
