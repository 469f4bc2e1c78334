using System.Windows.Forms;

namespace SELDANOR.Controls
{
	/// <summary>
	/// A tab page that can be taken out of its tab control and put back in its place.
	/// </summary>
	public class HideableTabPage : TabPage
	{
		private TabControl owner;
		private int index;

		/// <summary>
		/// Whether the page is among its tab control's pages.
		/// </summary>
		public bool Visibility
		{
			get { return Parent != null; }
			set
			{
				var tabs = Parent as TabControl;
				if (!value && tabs != null)
				{
					owner = tabs;
					index = tabs.TabPages.IndexOf(this);
					tabs.TabPages.Remove(this);
				}
				else if (value && tabs == null && owner != null)
				{
					owner.TabPages.Insert(System.Math.Min(index, owner.TabPages.Count), this);
				}
			}
		}
	}
}
