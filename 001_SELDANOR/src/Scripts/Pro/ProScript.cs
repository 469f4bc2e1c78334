using Corel.Interop.CorelDRAW;
using SELDANOR.Common;

namespace SELDANOR.Scripts.Pro
{
	/// <summary>
	/// A Pro action on the editor's active document; Message is what the docker shows after it
	/// (empty when all went well).
	/// </summary>
	public abstract class ProScript
	{
		protected readonly Application corelApp;

		protected ProScript(Application corelApp)
		{
			this.corelApp = corelApp;
			Message = string.Empty;
		}

		public string Message { get; protected set; }

		protected Document Document
		{
			get { return corelApp.ActiveDocument; }
		}

		/// <summary>
		/// Sets the message of the string id; returns false.
		/// </summary>
		protected bool Fail(string id)
		{
			Message = Localization.GetString(id, Localization.GetCultureOfApplication());
			return false;
		}

		/// <summary>
		/// False (with the message) when there is no document, or when the zone is the selection
		/// and nothing is selected.
		/// </summary>
		protected bool CanRun(GuidesZones zone)
		{
			if (Document == null)
				return Fail("PRO_NO_DOCUMENT");
			if (zone == GuidesZones.Selected && Document.SelectionRange.Count == 0)
				return Fail("PRO_NO_SELECTION");
			return true;
		}

		protected static ProcessArea ToArea(GuidesZones zone)
		{
			switch (zone)
			{
				case GuidesZones.CurrentPage:
					return ProcessArea.Page;
				case GuidesZones.AllPages:
					return ProcessArea.AllPages;
				default:
					return ProcessArea.Selection;
			}
		}
	}
}
