using System.Collections.Generic;

namespace SELDANOR.Scripts.Preflight
{
	/// <summary>
	/// A named set of preflight checks.
	/// </summary>
	public class PreflightProfile
	{
		public PreflightProfile()
		{
			Options = new List<PreflightOption>();
		}

		public string Name { get; set; }

		public List<PreflightOption> Options { get; private set; }
	}

	/// <summary>
	/// A profile that a policy prescribes, known by the policy's id.
	/// </summary>
	public class PreflightPolicyProfile : PreflightProfile
	{
		public long PolicyId { get; set; }
	}

	/// <summary>
	/// The profile the add-in brings along; IsDefaultProfile while no other profile replaced it.
	/// </summary>
	public class PreflightDefaultProfile : PreflightProfile
	{
		public bool IsDefaultProfile { get; set; }
	}
}
