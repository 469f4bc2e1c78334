using System;
using System.Windows.Forms;

namespace SELDANOR.Controls
{
	/// <summary>
	/// An option: a check box with an info button whose tooltip tells what it does.
	/// </summary>
	public class InfoCheckControl : UserControl
	{
		protected readonly CheckBox checkBox = new CheckBox { AutoSize = true, Dock = DockStyle.Fill };
		protected readonly ToolStripButton infoButton = new ToolStripButton("i");

		public InfoCheckControl(string text)
		{
			checkBox.Text = text;
			var strip = new ToolStrip { Dock = DockStyle.Right, GripStyle = ToolStripGripStyle.Hidden, AutoSize = true };
			strip.Items.Add(infoButton);
			Controls.Add(checkBox);
			Controls.Add(strip);
			Height = 26;
		}
	}

	/// <summary>
	/// Whether the job's paper is chosen automatically.
	/// </summary>
	public class AutomaticPaperSelectionControl : InfoCheckControl
	{
		public AutomaticPaperSelectionControl() : base("Automatic paper selection") { }

		public ToolStripButton InfoSettingsButton { get { return infoButton; } }

		public bool AutomaticPaperSelection { get { return checkBox.Checked; } set { checkBox.Checked = value; } }

		public event EventHandler AutomaticPaperSelectionChanged { add { checkBox.CheckedChanged += value; } remove { checkBox.CheckedChanged -= value; } }
	}

	/// <summary>
	/// Whether a quarter sheet is added to the job automatically.
	/// </summary>
	public class AddNewQuarterSheetAutomaticallyControl : InfoCheckControl
	{
		public AddNewQuarterSheetAutomaticallyControl() : base("Add new quarter sheets automatically") { }

		public ToolStripButton InfoAutoAddButton { get { return infoButton; } }

		public bool AutoAdd { get { return checkBox.Checked; } set { checkBox.Checked = value; } }

		public event EventHandler AutoAddChanged { add { checkBox.CheckedChanged += value; } remove { checkBox.CheckedChanged -= value; } }
	}
}
