using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELDANOR.Controls.Editors
{
	/// <summary>
	/// One line of a font list: the font's description, its class, the font selector and a reset
	/// button.
	/// </summary>
	[ToolboxItem(true)]
	public class ListEditorLineFont : UserControl
	{
		private readonly Label lblDescription;
		private readonly Label lblClass;
		private readonly FontPropertySelector selector;
		private readonly Button btnReset;
		private Font initialValue;
		private bool fillWithoutAlpha;

		[Description("Изменился только размер шрифта")]
		public event EventHandler FontPropertySizeChanged;

		[Description("Изменился шрифт")]
		public event EventHandler FontPropertyChanged;

		/// <summary>
		/// Raised with the line's font selector as sender; the selector carries the line's Tag.
		/// </summary>
		[Description("Нажата кнопка раскрытия шрифта")]
		public event EventHandler FontPropertyExpandChanged;

		public ListEditorLineFont()
		{
			lblDescription = new Label { Dock = DockStyle.Left, Width = 140, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
			lblClass = new Label { Dock = DockStyle.Left, Width = 60, TextAlign = ContentAlignment.MiddleLeft };
			selector = new FontPropertySelector { Dock = DockStyle.Fill };
			btnReset = new Button { Dock = DockStyle.Right, Width = 24, Text = "×" };
			selector.FontPropertyChanged += (sender, e) => FontPropertyChanged?.Invoke(this, e);
			selector.FontPropertySizeChanged += (sender, e) => FontPropertySizeChanged?.Invoke(this, e);
			selector.ExpandChanged += selector_ExpandChanged;
			btnReset.Click += btnReset_Click;
			Controls.Add(selector);
			Controls.Add(btnReset);
			Controls.Add(lblClass);
			Controls.Add(lblDescription);
			Size = new Size(360, 30);
		}

		/// <summary>
		/// The line's font; the first font given is the one Reset goes back to.
		/// </summary>
		[Browsable(false)]
		public Font LineValue
		{
			get { return selector.FontPropertySelected; }
			set
			{
				if (initialValue == null)
					initialValue = value;
				selector.FontPropertySelected = value;
			}
		}

		public string LabelDescription
		{
			get { return lblDescription.Text; }
			set { lblDescription.Text = value; }
		}

		/// <summary>
		/// Draws the line on an opaque background, whatever the parent's colour.
		/// </summary>
		public bool FillWithoutAlpha
		{
			get { return fillWithoutAlpha; }
			set
			{
				fillWithoutAlpha = value;
				BackColor = value ? SystemColors.Control : Color.Transparent;
			}
		}

		public void HideClass()
		{
			lblClass.Visible = false;
		}

		public void HideReset()
		{
			btnReset.Visible = false;
		}

		private void selector_ExpandChanged(object sender, EventArgs e)
		{
			selector.Tag = Tag;
			FontPropertyExpandChanged?.Invoke(selector, e);
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			selector.FontPropertySelected = initialValue;
			FontPropertyChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
