using System;
using System.Collections.Generic;

namespace SELDANOR.Scripts.Preflight
{
	/// <summary>
	/// The errors a preflight found, to be shown to the user.
	/// </summary>
	public class ShowPreflightErrorsEventArgs : EventArgs
	{
		public ShowPreflightErrorsEventArgs(IList<string> errors)
		{
			Errors = errors;
		}

		public IList<string> Errors { get; private set; }
	}
}
