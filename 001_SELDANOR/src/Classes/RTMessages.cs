using SELDANOR.Scripts;

namespace SELDANOR.Classes
{
	/// <summary>
	/// The free-layout calendar windows' messages: the text of a key (MsgESTranslationKeys) in the
	/// interface language, from the add-in's string store.
	/// </summary>
	public static class RTMessages
	{
		public static string GetMessage(string key)
		{
			return Localization.GetString(key, Localization.GetCultureOfApplication());
		}
	}
}
