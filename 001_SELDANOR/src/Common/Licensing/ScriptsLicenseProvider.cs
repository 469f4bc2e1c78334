using System;
using System.ComponentModel;
using System.Linq;

namespace SELDANOR.Common
{
	/// <summary>
	/// The add-in's one licence provider: every provider name the code uses points here (see
	/// GlobalUsings.cs). It grants a licence only for a type whose script library holds a valid
	/// licence that a successful activation stored; otherwise LicenseManager.Validate throws.
	/// </summary>
	public class ScriptsLicenseProvider : LicenseProvider
	{
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (IsLicensed(type))
			{
				return new ScriptsLicense(type.FullName);
			}
			if (allowExceptions)
			{
				throw new LicenseException(type, instance, "No valid licence is stored for " + type.FullName + ".");
			}
			return null;
		}

		/// <summary>
		/// The shared types serve every library: a type is licensed while any library of the
		/// product holds a valid licence that an activation stored for this machine.
		/// </summary>
		public static bool IsLicensed(Type type)
		{
			return SoftwareHandler.CorelScriptsLibsList.Any(lib => lib.scriptNames.Any(LicenseHandler.IsScriptLicensed));
		}

		private class ScriptsLicense : License
		{
			private readonly string key;

			public ScriptsLicense(string key)
			{
				this.key = key;
			}

			public override string LicenseKey
			{
				get { return key; }
			}

			public override void Dispose()
			{
			}
		}
	}
}
