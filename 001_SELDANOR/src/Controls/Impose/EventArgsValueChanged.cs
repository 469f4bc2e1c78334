using System;

namespace SELDANOR.Controls
{
	/// <summary>
	/// A control's value changed.
	/// </summary>
	public class EventArgsValueChanged : EventArgs
	{
	}
}
