using System;
using System.Linq;
using System.Windows.Forms;
using SELDANOR.Common;
using SELDANOR.Scripts.Layout;

namespace SELDANOR.Controls
{
	/// <summary>
	/// Shows a list of presses or papers; Remove takes the selected entry out of it.
	/// </summary>
	public class EntryListControl<T> : UserControl where T : BaseIdNameActiveClass
	{
		protected readonly ListBox listBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
		private EntryList<T> entries;

		public EntryListControl()
		{
			var remove = new Button { Text = "Remove", Dock = DockStyle.Bottom };
			remove.Click += (sender, e) =>
			{
				var entry = listBox.SelectedItem as T;
				if (entry != null)
					entry.Dispose();
			};
			Controls.Add(listBox);
			Controls.Add(remove);
			Entries = new EntryList<T>();
		}

		protected EntryList<T> Entries
		{
			get { return entries; }
			set
			{
				entries = value;
				listBox.DataSource = value;
			}
		}
	}

	/// <summary>
	/// The papers the job can be printed on; the one the user picks is the job's paper. The
	/// window's own settings of the list (SelectedIndex, ShowPaper) pick nothing.
	/// </summary>
	public class AvailablePressesControl : EntryListControl<PressPaper>
	{
		private bool showing;
		private PressPaper chosen;

		public AvailablePressesControl()
		{
			listBox.SelectedIndexChanged += (sender, e) =>
			{
				if (showing)
					return;
				chosen = SelectedPaper;
				var handler = SelectedIndexChanged;
				if (handler != null)
					handler(this, EventArgs.Empty);
			};
		}

		/// <summary>
		/// The user picked another paper.
		/// </summary>
		public event EventHandler SelectedIndexChanged;

		/// <summary>
		/// Shows a job's paper; for a job with none, the paper picked or shown for a job last.
		/// </summary>
		public void ShowPaper(long id)
		{
			chosen = Entries.FirstOrDefault(p => p.Id == id) ?? chosen;
			if (chosen != null)
				Show(() => listBox.SelectedItem = chosen);
		}

		private void Show(Action show)
		{
			showing = true;
			try
			{
				show();
			}
			finally
			{
				showing = false;
			}
		}

		public EntryList<PressPaper> PressPapersList { get { return Entries; } set { Entries = value; } }

		/// <summary>
		/// The selected paper, or null.
		/// </summary>
		public PressPaper SelectedPaper
		{
			get { return listBox.SelectedItem as PressPaper; }
		}

		/// <summary>
		/// The selected paper's place; a place past the list's end selects nothing new.
		/// </summary>
		public int SelectedIndex
		{
			get { return listBox.SelectedIndex; }
			set
			{
				if (value < listBox.Items.Count)
					Show(() => listBox.SelectedIndex = value);
			}
		}
	}

	public class StandardPressPapersControl : EntryListControl<PressPaper>
	{
		public EntryList<PressPaper> PressPapersList { get { return Entries; } set { Entries = value; } }
	}

	public class StandardPrintingPressesControl : EntryListControl<PrintingPress>
	{
		public EntryList<PrintingPress> PrintingPressList { get { return Entries; } set { Entries = value; } }
	}

	public class StandardPressesControl : EntryListControl<PrintingPress>
	{
		public EntryList<PrintingPress> PressList { get { return Entries; } set { Entries = value; } }
	}
}
