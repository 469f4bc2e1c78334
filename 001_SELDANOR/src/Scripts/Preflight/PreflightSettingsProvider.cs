using System.Linq;

namespace SELDANOR.Scripts.Preflight
{
	/// <summary>
	/// Reads the options of one profile.
	/// </summary>
	public class PreflightSettingsProvider
	{
		private readonly PreflightProfile profile;

		public PreflightSettingsProvider(PreflightProfile profile)
		{
			this.profile = profile;
		}

		/// <summary>
		/// The profile's first option of the kind; null when there is no profile or no such
		/// option.
		/// </summary>
		public T GetOption<T>() where T : PreflightOption
		{
			return profile == null ? null : profile.Options.OfType<T>().FirstOrDefault();
		}
	}
}
