using System;

namespace SELDANOR.Common
{
	/// <summary>
	/// A script created a new project; the path is where its file was written.
	/// </summary>
	public class ProjectCreatedEventArgs : EventArgs
	{
		public ProjectCreatedEventArgs(string createdProductPath)
		{
			CreatedProductPath = createdProductPath;
		}

		public string CreatedProductPath { get; private set; }
	}
}
