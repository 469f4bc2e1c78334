using System;

namespace SELDANOR.Common
{
	/// <summary>
	/// A script's licence verdict as the dockers read it: Valid when the script's library holds a
	/// valid licence stored for this machine (LicenseHandler.IsScriptLicensed), NotLicensed
	/// otherwise. None is the verdict of a script that needs no licence.
	/// </summary>
	public sealed class ScriptLicenseStatus : IEquatable<ScriptLicenseStatus>
	{
		private enum Verdict
		{
			None,
			Valid,
			NotLicensed,
		}

		public static readonly ScriptLicenseStatus None = new ScriptLicenseStatus(Verdict.None);
		public static readonly ScriptLicenseStatus Valid = new ScriptLicenseStatus(Verdict.Valid);

		private readonly Verdict verdict;

		private ScriptLicenseStatus(Verdict verdict)
		{
			this.verdict = verdict;
		}

		/// <summary>
		/// The verdict for the script of that name (as SoftwareHandler lists the scripts).
		/// </summary>
		public ScriptLicenseStatus(string scriptName)
			: this(LicenseHandler.IsScriptLicensed(scriptName) ? Verdict.Valid : Verdict.NotLicensed)
		{
		}

		public bool Equals(ScriptLicenseStatus other)
		{
			return !ReferenceEquals(other, null) && other.verdict == verdict;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as ScriptLicenseStatus);
		}

		public override int GetHashCode()
		{
			return (int)verdict;
		}

		public override string ToString()
		{
			return verdict.ToString();
		}

		public static bool operator ==(ScriptLicenseStatus a, ScriptLicenseStatus b)
		{
			return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
		}

		public static bool operator !=(ScriptLicenseStatus a, ScriptLicenseStatus b)
		{
			return !(a == b);
		}
	}

	/// <summary>
	/// The names of the scripts as SoftwareHandler lists them, for the dockers.
	/// </summary>
	public static class ActiveScript
	{
		public const string AreaPerimeter = "AreaPerimeter";
	}
}
