using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Preflight;

namespace SELDANOR.Common.Controls
{
	/// <summary>
	/// A report block: named elements, each a caption (the string REPORT_&lt;NAME&gt; of the
	/// string store) with its value, and the options listed by name; the block's background is
	/// filled with a brush when UseFilling is on.
	/// </summary>
	public class ReportPanel : UserControl
	{
		private const string OptionRowTag = "option";
		private readonly FlowLayoutPanel elements = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Transparent };

		public ReportPanel()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
			Controls.Add(elements);
		}

		[Browsable(false)]
		public Brush ItemFillBrush { get; set; }

		[DefaultValue(false)]
		public bool UseFilling { get; set; }

		/// <summary>
		/// Shows the value in the element of the property, adding the element the first time.
		/// </summary>
		public void SetElementValueForProperty(string property, string value)
		{
			Label valueLabel = elements.Controls.Find(property, true).OfType<Label>().FirstOrDefault();
			if (valueLabel == null)
			{
				var row = new Panel { Width = 290, Height = 18, BackColor = Color.Transparent };
				valueLabel = new Label { Name = property, Dock = DockStyle.Fill, BackColor = Color.Transparent, Font = new Font(Font, FontStyle.Bold) };
				var caption = new Label { Dock = DockStyle.Left, Width = 200, BackColor = Color.Transparent, Text = Localization.GetString("REPORT_" + property.ToUpperInvariant(), Localization.GetCultureOfApplication()) };
				row.Controls.Add(valueLabel);
				row.Controls.Add(caption);
				elements.Controls.Add(row);
			}
			valueLabel.Text = value;
		}

		/// <summary>
		/// Lists the options by name ahead of the elements, in place of the options listed before.
		/// </summary>
		public void SetElementValueForProperty(List<PreflightOption> options)
		{
			foreach (Control old in elements.Controls.Cast<Control>().Where(c => OptionRowTag.Equals(c.Tag)).ToList())
			{
				elements.Controls.Remove(old);
				old.Dispose();
			}
			for (int i = 0; i < options.Count; i++)
			{
				elements.Controls.Add(new Label { Tag = OptionRowTag, Width = 290, Height = 18, BackColor = Color.Transparent, Text = "\u2713 " + options[i].Name });
				elements.Controls.SetChildIndex(elements.Controls[elements.Controls.Count - 1], i);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (UseFilling && ItemFillBrush != null)
				e.Graphics.FillRectangle(ItemFillBrush, ClientRectangle);
			else
				base.OnPaintBackground(e);
		}
	}
}
