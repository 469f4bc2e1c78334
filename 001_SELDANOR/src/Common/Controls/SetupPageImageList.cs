using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELDANOR.Common.Controls
{
	/// <summary>
	/// Makes image lists out of the controls of a setup page.
	/// </summary>
	public class SetupPageImageList : Component
	{
		public SetupPageImageList()
		{
		}

		public SetupPageImageList(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// An image list with a picture of each control as it is drawn now, in the order given.
		/// </summary>
		public ImageList CreateImageList(params Control[] controls)
		{
			var list = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
			foreach (Control control in controls)
			{
				var picture = new Bitmap(System.Math.Max(1, control.Width), System.Math.Max(1, control.Height));
				control.DrawToBitmap(picture, new Rectangle(Point.Empty, picture.Size));
				list.Images.Add(picture);
			}
			return list;
		}
	}
}
