using System.Drawing;
using System.Windows.Forms;
using SELDANOR.Common;

namespace SELDANOR.Common.UI
{
	/// <summary>
	/// A script window's status bar: a message coloured by its kind and the progress of the
	/// running command.
	/// </summary>
	public class ScriptStatusBar : StatusStrip
	{
		private readonly ToolStripStatusLabel messageLabel = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
		private readonly ToolStripProgressBar progress = new ToolStripProgressBar { Visible = false };
		private MessageKindEnum messageKind;

		public ScriptStatusBar()
		{
			SizingGrip = false;
			Items.Add(messageLabel);
			Items.Add(progress);
		}

		public string Message
		{
			get { return messageLabel.Text; }
			set { messageLabel.Text = value; }
		}

		public MessageKindEnum MessageKind
		{
			get { return messageKind; }
			set
			{
				messageKind = value;
				messageLabel.ForeColor = value == MessageKindEnum.Error ? Color.Red : value == MessageKindEnum.Warning ? Color.DarkOrange : SystemColors.ControlText;
			}
		}

		/// <summary>
		/// Whether the progress part is shown.
		/// </summary>
		public bool ProgressVisible
		{
			get { return progress.Visible; }
			set { progress.Visible = value; }
		}

		public int Maximum
		{
			get { return progress.Maximum; }
			set { progress.Maximum = value; }
		}

		/// <summary>
		/// The finished steps, kept within the progress range.
		/// </summary>
		public long Current
		{
			get { return progress.Value; }
			set { progress.Value = (int)System.Math.Max(progress.Minimum, System.Math.Min(progress.Maximum, value)); }
		}

		public void Step(int step)
		{
			Current = Current + step;
		}
	}
}
