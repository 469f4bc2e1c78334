using System;

namespace SELDANOR.Controls
{
	/// <summary>
	/// The list of papers offered changed.
	/// </summary>
	public class EventArgsPaperListChanged : EventArgs
	{
	}
}
