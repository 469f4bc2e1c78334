namespace SELDANOR.Common
{
	/// <summary>
	/// What a script window shows of the product: its name and version in the title, the rest in
	/// the title's tool tip.
	/// </summary>
	public class AppMetadata
	{
		public AppMetadata(string productName, int majorPart, int minorPart, int buildPart, string copyright, string companyName, string hotline, string address)
		{
			ProductName = productName;
			Version = majorPart + "." + minorPart + "." + buildPart;
			Copyright = copyright;
			CompanyName = companyName;
			Hotline = hotline;
			Address = address;
		}

		public string ProductName { get; private set; }
		public string Version { get; private set; }
		public string Copyright { get; private set; }
		public string CompanyName { get; private set; }
		public string Hotline { get; private set; }
		public string Address { get; private set; }

		public string Title
		{
			get { return ProductName + " " + Version; }
		}
	}

	/// <summary>
	/// Which of the window's bar links show: the script's settings and the update link.
	/// </summary>
	public class APPBarSettings
	{
		public APPBarSettings(bool showSetupButton, bool showUpdateLink)
		{
			ShowSetupButton = showSetupButton;
			ShowUpdateLink = showUpdateLink;
		}

		public bool ShowSetupButton { get; private set; }
		public bool ShowUpdateLink { get; private set; }
	}

	/// <summary>
	/// The items of a script window's menu.
	/// </summary>
	public class MenuItemCollection : System.Collections.ObjectModel.Collection<System.Windows.Forms.ToolStripMenuItem>
	{
	}
}
