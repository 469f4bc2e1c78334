using System;

namespace SELDANOR.Common
{
	/// <summary>
	/// The add-in's run-time switches, read from the environment.
	/// </summary>
	public static class Config
	{
		/// <summary>
		/// SELDANOR_DEBUG_KEY: "RUN" lets a script window react as if the editor's window were
		/// open.
		/// </summary>
		public static string DebugKey
		{
			get { return Environment.GetEnvironmentVariable("SELDANOR_DEBUG_KEY") ?? String.Empty; }
		}

		public static class Kernel
		{
			/// <summary>
			/// Info messages in the status bar are cleared after AutoHideTimerInterval ms.
			/// </summary>
			public static bool AutoHideTimer
			{
				get { return AutoHideTimerInterval > 0; }
			}

			/// <summary>
			/// SELDANOR_AUTOHIDE_MS, 5000 when unset; 0 keeps the messages.
			/// </summary>
			public static int AutoHideTimerInterval
			{
				get
				{
					int interval;
					return Int32.TryParse(Environment.GetEnvironmentVariable("SELDANOR_AUTOHIDE_MS"), out interval) ? interval : 5000;
				}
			}
		}
	}
}
