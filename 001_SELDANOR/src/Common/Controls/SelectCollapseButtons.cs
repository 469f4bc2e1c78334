using System.Windows.Forms;

namespace SELDANOR.Common.Controls
{
	/// <summary>
	/// Two image buttons side by side: select and collapse.
	/// </summary>
	public class SelectCollapseButtons : UserControl
	{
		private readonly Button button1 = new Button { Dock = DockStyle.Left, Width = 28 };
		private readonly Button button2 = new Button { Dock = DockStyle.Left, Width = 28 };

		public SelectCollapseButtons()
		{
			Controls.Add(button2);
			Controls.Add(button1);
		}

		/// <summary>
		/// The images of the first button, which shows the first of them.
		/// </summary>
		public ImageList Button1ImageList
		{
			get { return button1.ImageList; }
			set
			{
				button1.ImageList = value;
				button1.ImageIndex = value != null && value.Images.Count > 0 ? 0 : -1;
			}
		}
	}
}
