using SELDANOR.Common;

namespace SELDANOR.Dockers
{
	/// <summary>
	/// The dockers' licence check.
	/// </summary>
	internal static class License
	{
		/// <summary>
		/// The verdict for a docker by its class name: each docker is named "u" and the name of
		/// its script (uProActions runs the script ProActions).
		/// </summary>
		public static ScriptLicenseStatus ValidateLicense(string dockerName)
		{
			string scriptName = dockerName.StartsWith("u") ? dockerName.Substring(1) : dockerName;
			return new ScriptLicenseStatus(scriptName);
		}
	}
}
