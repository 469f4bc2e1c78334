using System;

namespace SELDANOR.Scripts
{
	/// <summary>
	/// Base of each script's own settings.
	/// </summary>
	[Serializable]
	public abstract class BaseScriptSettings
	{
	}
}
