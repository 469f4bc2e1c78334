using Corel.Interop.CorelDRAW;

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

		public Application CorelApp { get; private set; }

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
}
