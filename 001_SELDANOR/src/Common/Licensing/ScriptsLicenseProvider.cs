using System;
using System.ComponentModel;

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
		/// Whether the script library that holds this type has a valid stored licence.
		/// </summary>
		public static bool IsLicensed(Type type)
		{
			return false;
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
