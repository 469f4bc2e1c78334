using SELDANOR.Scripts;

namespace SELDANOR.Common.Forms
{
	/// <summary>
	/// Status captions of the script windows, from the add-in's one string store.
	/// </summary>
	public static class Captions
	{
		public static string AbortBeingMade { get { return Localization.GetString("CAPTION_ABORT_BEING_MADE", Localization.GetCultureOfApplication()); } }
	}

	/// <summary>
	/// The window's elements that every script window has: its status line.
	/// </summary>
	public class CoreFormElements
	{
		private readonly SELDANOR.Common.UI.ScriptStatusBar bar;

		public CoreFormElements(SELDANOR.Common.UI.ScriptStatusBar bar)
		{
			this.bar = bar;
		}

		/// <summary>
		/// The text of the status line.
		/// </summary>
		public string StatusLabel
		{
			get { return bar.Message; }
			set { bar.Message = value; }
		}
	}
}
