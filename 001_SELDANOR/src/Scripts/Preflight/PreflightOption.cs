namespace SELDANOR.Scripts.Preflight
{
	/// <summary>
	/// One check of a preflight profile: its name and whether the profile runs it (null while
	/// the profile leaves it undecided).
	/// </summary>
	public class PreflightOption
	{
		public string Name { get; set; }

		public bool? Checked { get; set; }
	}

	/// <summary>
	/// The check that the job's layouts are ones the Indacoll press supports.
	/// </summary>
	public class PreflightOptionIndacollSupportedLayouts : PreflightOption
	{
	}
}
