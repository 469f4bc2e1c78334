using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SELDANOR.Common;
using SELDANOR.Scripts;

namespace SELDANOR.Controls
{
	public class ProcessAreaSelectorEventArgs : EventArgs
	{
		public ProcessAreaSelectorEventArgs(ProcessArea area)
		{
			Area = area;
		}

		public ProcessArea Area { get; private set; }
	}

	/// <summary>
	/// One choice a process area offered by the script window; reports the area chosen.
	/// </summary>
	public class ProcessAreaSelector : FlowLayoutPanel
	{
		private readonly List<RadioButton> buttons = new List<RadioButton>();

		public event EventHandler<ProcessAreaSelectorEventArgs> ProcessAreaChanged;

		/// <summary>
		/// The areas offered were laid out anew.
		/// </summary>
		public event EventHandler ProcessAreaListChanged;

		public ProcessAreaSelector()
		{
			AutoSize = true;
			FlowDirection = FlowDirection.TopDown;
		}

		/// <summary>
		/// The areas offered; the first one is chosen unless the default is among them.
		/// </summary>
		public void SetAreas(IEnumerable<ProcessArea> areas, ProcessArea? defaultArea)
		{
			Controls.Clear();
			buttons.Clear();
			foreach (var area in areas)
			{
				var button = new RadioButton
				{
					AutoSize = true,
					Tag = area
				};
				button.CheckedChanged += Button_CheckedChanged;
				buttons.Add(button);
				Controls.Add(button);
			}
			var chosen = buttons.FirstOrDefault(b => defaultArea.HasValue && (ProcessArea)b.Tag == defaultArea.Value) ?? buttons.FirstOrDefault();
			if (chosen != null)
				chosen.Checked = true;
			RefreshPanel();
		}

		/// <summary>
		/// Names the areas offered in the interface language and reports the list, so the window
		/// follows the area chosen.
		/// </summary>
		public void RefreshPanel()
		{
			foreach (var button in buttons)
				button.Text = Localization.GetString("PROCESS_AREA_" + button.Tag.ToString().ToUpperInvariant(), Localization.GetCultureOfApplication());
			if (ProcessAreaListChanged != null)
				ProcessAreaListChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The area chosen; null while nothing is offered.
		/// </summary>
		public ProcessArea? CurrentProcessArea
		{
			get
			{
				var chosen = buttons.FirstOrDefault(b => b.Checked);
				return chosen == null ? (ProcessArea?)null : (ProcessArea)chosen.Tag;
			}
		}

		/// <summary>
		/// The area chosen; None while nothing is offered.
		/// </summary>
		public ProcessArea Area
		{
			get { return CurrentProcessArea ?? ProcessArea.None; }
			set
			{
				var button = buttons.FirstOrDefault(b => (ProcessArea)b.Tag == value);
				if (button != null)
					button.Checked = true;
			}
		}

		private void Button_CheckedChanged(object sender, EventArgs e)
		{
			var button = (RadioButton)sender;
			if (button.Checked && ProcessAreaChanged != null)
				ProcessAreaChanged(this, new ProcessAreaSelectorEventArgs((ProcessArea)button.Tag));
		}
	}
}
