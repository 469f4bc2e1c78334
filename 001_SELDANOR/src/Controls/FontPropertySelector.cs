using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELDANOR.Controls
{
	/// <summary>
	/// Shows a font and lets the user pick another in the font dialog; a second button asks for
	/// the font to be opened out in a line of its own.
	/// </summary>
	[ToolboxItem(true)]
	public class FontPropertySelector : UserControl
	{
		private readonly Button btnFont;
		private readonly Button btnExpand;
		private Font fontPropertySelected;

		[Description("Выбран другой шрифт")]
		public event EventHandler FontPropertyChanged;

		[Description("Изменился только размер шрифта")]
		public event EventHandler FontPropertySizeChanged;

		[Description("Нажата кнопка раскрытия")]
		public event EventHandler ExpandChanged;

		public FontPropertySelector()
		{
			btnExpand = new Button { Dock = DockStyle.Right, Width = 24, Text = "…" };
			btnFont = new Button { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
			btnFont.Click += btnFont_Click;
			btnExpand.Click += (sender, e) => ExpandChanged?.Invoke(this, EventArgs.Empty);
			Controls.Add(btnFont);
			Controls.Add(btnExpand);
			Height = 24;
		}

		/// <summary>
		/// The font shown; its name and size are the button's caption.
		/// </summary>
		[Browsable(false)]
		public Font FontPropertySelected
		{
			get { return fontPropertySelected; }
			set
			{
				fontPropertySelected = value;
				btnFont.Text = value == null ? String.Empty : value.Name + ", " + value.SizeInPoints + " pt";
			}
		}

		/// <summary>
		/// Takes the font chosen in the dialog: a change of the size alone raises
		/// FontPropertySizeChanged, any other change FontPropertyChanged.
		/// </summary>
		private void btnFont_Click(object sender, EventArgs e)
		{
			using (var dialog = new FontDialog { Font = FontPropertySelected, ShowEffects = false })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				var old = FontPropertySelected;
				FontPropertySelected = dialog.Font;
				bool sizeOnly = old != null && old.Name == dialog.Font.Name && old.Style == dialog.Font.Style;
				var handler = sizeOnly ? FontPropertySizeChanged : FontPropertyChanged;
				handler?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
