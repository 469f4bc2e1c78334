namespace SELDANOR.Scripts.VDP
{
	/// <summary>
	/// The texts the variable-data-print window asks the user with, from the string store in the
	/// application's language.
	/// </summary>
	public static class AppSettings
	{
		public enum Texts
		{
			/// <summary>
			/// The question whether a job being prepared is stopped.
			/// </summary>
			Message_Export
		}

		/// <summary>
		/// The text; its id in the store is VDP_ and the name in capitals.
		/// </summary>
		public static string GetText(Texts text)
		{
			return Localization.GetString("VDP_" + text.ToString().ToUpperInvariant(), Localization.GetCultureOfApplication());
		}

		/// <summary>
		/// The caption of the export's messages.
		/// </summary>
		public static string CaptionExport
		{
			get { return Localization.GetString("VDP_CAPTION_EXPORT", Localization.GetCultureOfApplication()); }
		}
	}
}
