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
		}

		public Application CorelApp { get; private set; }
	}
}
