using System;
using SELDANOR.Common;

namespace SELDANOR.Common.Logging
{
	/// <summary>
	/// The calendar windows' error log: writes what went wrong to the debug log of errors.
	/// </summary>
	public static class FileLogger
	{
		/// <summary>
		/// Writes the exception, with its type and stack, to the errors debug file.
		/// </summary>
		public static void LogError(Exception exc)
		{
			DebugService.WriteLine(exc.ToString(), DebugFile.Errors);
		}
	}
}
