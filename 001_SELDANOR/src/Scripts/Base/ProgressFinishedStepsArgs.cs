using System;
using SELDANOR.Common;

namespace SELDANOR.Scripts
{
	/// <summary>
	/// A script finished one more step of the area it runs.
	/// </summary>
	public class ProgressFinishedStepsArgs : EventArgs
	{
		public ProgressFinishedStepsArgs(ProcessArea area, int finishedSteps)
		{
			Area = area;
			FinishedSteps = finishedSteps;
		}

		public ProcessArea Area { get; private set; }

		public int FinishedSteps { get; private set; }
	}
}
