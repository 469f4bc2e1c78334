using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SELDANOR.Common.Forms.Preflight
{
	public static class ErrorReportHelper
	{
		/// <summary>
		/// Shows the errors a preflight found, one a line.
		/// </summary>
		public static void ShowPreflightErrorListReport(IList<string> errors)
		{
			MessageBox.Show(String.Join(Environment.NewLine, errors), "Preflight", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
