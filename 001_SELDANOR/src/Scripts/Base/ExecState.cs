namespace SELDANOR.Scripts
{
	/// <summary>
	/// State of one process area of a script: Initialized until it first runs.
	/// </summary>
	public enum ExecState
	{
		Initialized,
		Running,
		Finished,
		Aborted,
		Failed
	}
}
