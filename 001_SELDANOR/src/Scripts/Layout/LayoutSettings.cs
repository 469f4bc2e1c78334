using SELDANOR.Common;

namespace SELDANOR.Scripts.Layout
{
	/// <summary>
	/// The presses and papers the imposing scripts offer; each list's entries leave it when
	/// disposed.
	/// </summary>
	public class LayoutSettings
	{
		public EntryList<PrintingPress> Presses { get; } = new EntryList<PrintingPress>();

		public EntryList<PrintingPress> PrintingPresses { get; } = new EntryList<PrintingPress>();

		public EntryList<PressPaper> PressPapers { get; } = new EntryList<PressPaper>();
	}
}
