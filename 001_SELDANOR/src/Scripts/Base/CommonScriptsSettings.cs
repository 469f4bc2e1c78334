using System.Windows.Media;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;

namespace SELDANOR.Scripts
{
	/// <summary>
	/// Settings that every script shares, for the editor's application it runs in.
	/// </summary>
	public class CommonScriptsSettings
	{
		public CommonScriptsSettings(Application corelApp)
		{
			CorelApp = corelApp;
			ImportSettings = new ImportSettings();
			BDVox2OutlineSettings = new BDVox2OutlineSettings();
		}

		/// <summary>
		/// Settings for a docker, which keeps its own with the data handler.
		/// </summary>
		public CommonScriptsSettings(DataHandler dataHandler)
		{
			ImportSettings = new ImportSettings();
			BDVox2OutlineSettings = new BDVox2OutlineSettings();
		}

		/// <summary>
		/// The script the start opened last; null until it opens one.
		/// </summary>
		public static ScriptToRun ActualScriptToRun { get; internal set; }

		public Application CorelApp { get; private set; }

		public ScriptUIOptions optionsScriptUI { get; } = new ScriptUIOptions();

		/// <summary>
		/// Where a script may take its data from.
		/// </summary>
		public ImportSettings ImportSettings { get; private set; }

		public BDVox2OutlineSettings BDVox2OutlineSettings { get; private set; }
	}

	/// <summary>
	/// The data sources a script may import from: each can be offered and chosen.
	/// </summary>
	public class ImportSettings
	{
		public ScriptDataSettings FIXXScriptDataSettings { get; } = new ScriptDataSettings();
		public ScriptDataSettings ODBCScriptDataSettings { get; } = new ScriptDataSettings();
		public ScriptDataSettings CalendarScriptDataSettings { get; } = new ScriptDataSettings();
	}

	public class ScriptDataSettings
	{
		public bool IsEnabled { get; set; } = true;
		public bool IsSelected { get; set; }
	}

	public class BDVox2OutlineSettings
	{
		/// <summary>
		/// Whether the stamp editor opens after outlines are built.
		/// </summary>
		public bool OpenStampEditor { get; set; } = true;
	}

	public class ScriptToRun
	{
		public ScriptToRun(string name)
		{
			Info = new ScriptToRunInfo { Name = name };
		}

		public ScriptToRunInfo Info { get; private set; }
	}

	public class ScriptToRunInfo
	{
		public string Name { get; internal set; }
	}

	/// <summary>
	/// How the scripts' windows and dockers show themselves.
	/// </summary>
	public class ScriptUIOptions
	{
		/// <summary>
		/// The colour of a message that tells of success.
		/// </summary>
		public UIColor successMsgColor { get; } = new UIColor(Colors.DarkGreen);
	}

	public class UIColor
	{
		public UIColor(System.Windows.Media.Color color)
		{
			SolidColorBrush = new SolidColorBrush(color);
			SolidColorBrush.Freeze();
		}

		public SolidColorBrush SolidColorBrush { get; private set; }
	}
}
