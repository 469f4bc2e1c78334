using SELDANOR.Scripts;

namespace RS.Localization
{
	/// <summary>
	/// Translation by key, in the application's culture, from the add-in's one string store.
	/// </summary>
	public static class StringLocalizer
	{
		public static string Translate(string key)
		{
			return SELDANOR.Scripts.Localization.GetString(key, SELDANOR.Scripts.Localization.GetCultureOfApplication());
		}
	}
}
