using System;
using System.Drawing;
using System.Windows.Forms;
using SELDANOR.Scripts;

namespace SELDANOR.Common.Forms.Project.Specific
{
	/// <summary>
	/// The properties of the free-layout calendar's pages: their height, and a message box that
	/// tells that the pages are laid out again once the height changed.
	/// </summary>
	public class CFLPagePropertiesPanel : UserControl
	{
		private readonly Label lblHeight = new Label { AutoSize = true, Location = new Point(8, 12) };
		private readonly NumericUpDown nudHeight = new NumericUpDown { Location = new Point(120, 10), Width = 80, DecimalPlaces = 1, Minimum = 10, Maximum = 2000, Value = 297 };
		private readonly Label lblMessage = new Label { Location = new Point(8, 44), Size = new Size(300, 36), BorderStyle = BorderStyle.FixedSingle, Visible = false };
		private bool showMessageBox;

		/// <summary>
		/// The pages' height was changed.
		/// </summary>
		public event EventHandler HeightChanged;

		public CFLPagePropertiesPanel()
		{
			var culture = Localization.GetCultureOfApplication();
			lblHeight.Text = Localization.GetString("CFL_PAGE_HEIGHT", culture);
			lblMessage.Text = Localization.GetString("CFL_PAGE_HEIGHT_CHANGED", culture);
			nudHeight.ValueChanged += (sender, e) =>
			{
				var handler = HeightChanged;
				if (handler != null)
					handler(this, EventArgs.Empty);
			};
			Controls.Add(lblHeight);
			Controls.Add(nudHeight);
			Controls.Add(lblMessage);
		}

		/// <summary>
		/// Whether the panel shows its message box.
		/// </summary>
		public bool ShowMessageBox
		{
			get { return showMessageBox; }
			set
			{
				showMessageBox = value;
				lblMessage.Visible = value;
			}
		}
	}
}
