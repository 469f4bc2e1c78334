using System;
using System.ComponentModel;
using System.Windows.Forms;
using SELDANOR.Scripts.AdjustOutlines;

namespace SELDANOR.Controls
{
	/// <summary>
	/// A row of the outline widths list: whether the width takes part in the run, the width with
	/// the number of shapes that have it, and the target width in a line width selector.
	/// </summary>
	public class AdjustOutlineInfoControl : ScrollableItem<AdjustOutlineInfo>
	{
		private readonly CheckBox chkIncluded;
		private readonly Label lblName;
		private readonly Label lblTarget;
		private LineWidthSelector selector;

		/// <summary>
		/// A row of the owner's list.
		/// </summary>
		public AdjustOutlineInfoControl(OutlineParamsScrollableList owner)
		{
			chkIncluded = new CheckBox { Dock = DockStyle.Left, Width = 20 };
			lblName = new Label { Dock = DockStyle.Left, Width = 110, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
			lblTarget = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
			Controls.Add(lblTarget);
			Controls.Add(lblName);
			Controls.Add(chkIncluded);
			chkIncluded.CheckedChanged += chkIncluded_CheckedChanged;
		}

		/// <summary>
		/// The text that names the row.
		/// </summary>
		[Browsable(false)]
		public string LabelText
		{
			get { return lblName.Text; }
			set { lblName.Text = value; }
		}

		/// <summary>
		/// Whether the row shows its name.
		/// </summary>
		[Browsable(false)]
		public bool LabelEnabled
		{
			get { return lblName.Visible; }
			set { lblName.Visible = value; }
		}

		[Browsable(false)]
		public bool HideExpandButton { get; set; }

		[Browsable(false)]
		public bool ShowSpotColorExamples { get; set; }

		/// <summary>
		/// Shows the entry. The target is edited in a line width selector; where the selector is
		/// not licensed it cannot be created, and the row shows the target as text.
		/// </summary>
		public void SetOutlineInfo(AdjustOutlineInfo info, Control scrollableControl)
		{
			Item = info;
			// The row is as wide as the list's panel at most; the list narrows the indented rows.
			MaximumSize = new System.Drawing.Size(scrollableControl.ClientSize.Width, 0);
			Width = scrollableControl.ClientSize.Width;
			chkIncluded.Checked = info.IsIncludedByUser;
			LabelText = info.Name;
			lblTarget.Text = "→ " + info.TargetWidthText();
			try
			{
				selector = new LineWidthSelector { ElementLine = info, units = info.Units, Dock = DockStyle.Right };
				Controls.Add(selector);
				selector.Changed += selector_Changed;
			}
			catch (TypeInitializationException error)
			{
				lblTarget.Text += " (" + error.InnerException.Message + ")";
			}
		}

		public override void RemoveEventsProcessorsForControl()
		{
			base.RemoveEventsProcessorsForControl();
			if (selector != null)
				selector.Changed -= selector_Changed;
		}

		private void chkIncluded_CheckedChanged(object sender, EventArgs e)
		{
			if (Item == null)
				return;
			Item.IsIncludedByUser = chkIncluded.Checked;
			OnChanged();
		}

		private void selector_Changed(object sender, EventArgs e)
		{
			OnChanged();
		}
	}
}
