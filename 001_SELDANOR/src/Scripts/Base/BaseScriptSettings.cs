using System;

namespace SELDANOR.Scripts
{
	/// <summary>
	/// Base of each script's own settings, which carry the settings all scripts share.
	/// </summary>
	[Serializable]
	public abstract class BaseScriptSettings
	{
		public CommonScriptsSettings CommonScriptsSettings { get; set; }
	}
}
