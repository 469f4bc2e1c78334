using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SELDANOR.Common.Forms.Controls
{
	/// <summary>
	/// The document's pages as numbered marks, with the number of pages an export takes.
	/// </summary>
	public class PagesBase : FlowLayoutPanel
	{
		private readonly Label lblRecords = new Label { AutoSize = true };
		private readonly List<CheckBox> marks = new List<CheckBox>();

		public PagesBase()
		{
			AutoScroll = true;
			Controls.Add(lblRecords);
			SetFlowBreak(lblRecords, true);
		}

		/// <summary>
		/// Shows a mark for each of the pages, numbered from 1; none is marked.
		/// </summary>
		public void UpdateAmountOfPages(int amount)
		{
			foreach (var mark in marks)
				Controls.Remove(mark);
			marks.Clear();
			for (int page = 1; page <= amount; page++)
			{
				var mark = new CheckBox { AutoSize = true, AutoCheck = false, Text = page.ToString() };
				marks.Add(mark);
				Controls.Add(mark);
			}
		}

		/// <summary>
		/// Shows how many pages the export takes.
		/// </summary>
		public void UpdateAmountOfRecords(int amount)
		{
			lblRecords.Text = RS.Localization.StringLocalizer.Translate("RS.Base|Export|PagesAmount") + " " + amount;
		}

		/// <summary>
		/// Marks a page (numbered from 1) as cleared or not; a page taken with the whole document
		/// is shown greyed. A number without a mark is passed over.
		/// </summary>
		public void SetClearedState(int page, bool cleared, bool wholeDocument)
		{
			if (page < 1 || page > marks.Count)
				return;
			marks[page - 1].Checked = cleared;
			marks[page - 1].ForeColor = wholeDocument ? SystemColors.GrayText : SystemColors.ControlText;
		}
	}
}
