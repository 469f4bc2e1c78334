using System;
using System.Drawing;
using System.Windows.Forms;

namespace SELDANOR.Common.Controls
{
	/// <summary>
	/// A text box with a font style of its own and a text colour of its own while it has the
	/// focus.
	/// </summary>
	public class FontTextEdit : TextBox
	{
		private Color unfocusedTextColor;

		public FontStyle FontStyle
		{
			get { return Font.Style; }
			set { Font = new Font(Font, value); }
		}

		public Color FocusedTextColor { get; set; }

		protected override void OnEnter(EventArgs e)
		{
			unfocusedTextColor = ForeColor;
			ForeColor = FocusedTextColor;
			base.OnEnter(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			ForeColor = unfocusedTextColor;
			base.OnLeave(e);
		}
	}
}
