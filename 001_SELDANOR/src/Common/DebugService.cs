using System;
using System.IO;

namespace SELDANOR.Common
{
	/// <summary>
	/// The debug logs a script window writes to.
	/// </summary>
	public enum DebugFile
	{
		Main,
		Errors,
		Basic
	}

	/// <summary>
	/// Appends time-stamped lines to the debug logs in the temporary folder's SELDANOR folder.
	/// </summary>
	public static class DebugService
	{
		private static readonly object writeLock = new object();

		public static string Folder
		{
			get { return Path.Combine(Path.GetTempPath(), "SELDANOR"); }
		}

		public static void WriteLine(string line, DebugFile file)
		{
			lock (writeLock)
			{
				Directory.CreateDirectory(Folder);
				File.AppendAllText(Path.Combine(Folder, file + ".log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + line + Environment.NewLine);
			}
		}

		/// <summary>
		/// Writes the line after what the file already holds; the same as WriteLine, with the file
		/// first.
		/// </summary>
		public static void WriteLineAfter(DebugFile file, string line)
		{
			WriteLine(line, file);
		}
	}
}
