using System;

namespace SELDANOR.Scripts
{
	/// <summary>
	/// A walker began a page.
	/// </summary>
	public class ProcessingPageEventArgs : EventArgs
	{
	}
}
