using System;

namespace SELDANOR.Scripts.VDP
{
	/// <summary>
	/// The settings of the variable-data-print script.
	/// </summary>
	[Serializable]
	public class VDPSettings : BaseScriptSettings
	{
	}
}
