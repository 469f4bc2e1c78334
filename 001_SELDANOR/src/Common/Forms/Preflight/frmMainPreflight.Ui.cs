using System.Drawing;
using System.Windows.Forms;
using SELDANOR.Common.Controls;

namespace SELDANOR.Common.Forms.Preflight
{
	public partial class frmMainPreflight
	{
		/// <summary>
		/// Fills the buttons' faces with the window's gradient.
		/// </summary>
		private static void SetUixButtonButtonFillBrush(params UixButton[] buttons)
		{
			foreach (UixButton button in buttons)
				button.ButtonFillBrush = GraphicsUtils.CreateGradientBrush(button.ClientRectangle, SystemBrushes.Control, Color.WhiteSmoke, 90);
		}

		/// <summary>
		/// Gives the buttons their plain faces back.
		/// </summary>
		private static void ReSetUixButtonButtonFillBrush(params UixButton[] buttons)
		{
			foreach (UixButton button in buttons)
				button.ButtonFillBrush = null;
		}

		/// <summary>
		/// The select-collapse images for single selection: a blank image for each control (their
		/// art is missing).
		/// </summary>
		private static ImageList CreateImageListForSelectCollapse(params Control[] controls)
		{
			var list = new ImageList { ImageSize = new Size(16, 16) };
			foreach (Control control in controls)
				list.Images.Add(new Bitmap(16, 16));
			return list;
		}
	}
}
