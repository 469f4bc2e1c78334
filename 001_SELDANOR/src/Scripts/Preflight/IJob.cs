namespace SELDANOR.Scripts.Preflight
{
	/// <summary>
	/// Where a job stands: not run, running, or how its run ended.
	/// </summary>
	public enum JobActionTypes
	{
		None,
		Executing,
		Success,
		SuccessWithWarnings,
		Fail,
		Ignore
	}

	/// <summary>
	/// One thing a preflight checks.
	/// </summary>
	public interface IJob
	{
		bool JobVisible { get; set; }

		bool JobSelected { get; set; }

		JobActionTypes Action { get; set; }
	}
}
