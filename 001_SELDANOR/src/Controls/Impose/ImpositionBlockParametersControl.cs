using System;
using System.Windows.Forms;
using SELDANOR.Scripts.Layout;

namespace SELDANOR.Controls
{
	/// <summary>
	/// An imposition block's parameters: the sheet type, the places and turns of its parts, the
	/// buttons that move or turn them all, and whether the preview shows only the chosen sheet.
	/// </summary>
	public class ImpositionBlockParametersControl : UserControl
	{
		private readonly ComboBox sheetType = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
		private readonly CheckBox preview = new CheckBox { Dock = DockStyle.Top, Text = "Preview the selected sheet" };
		private readonly ListBox positions = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
		protected readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };

		public event EventHandler ValueChanged;
		public event EventHandler MovePositionButtonClicked;
		public event EventHandler RotatePositionButtonClicked;

		public ImpositionBlockParametersControl()
		{
			foreach (SheetTypeEnum type in Enum.GetValues(typeof(SheetTypeEnum)))
				sheetType.Items.Add(type);
			sheetType.SelectedIndex = 0;
			sheetType.SelectedIndexChanged += (s, e) => Raise(ValueChanged);
			buttons.Controls.Add(Button("Move", (s, e) => OnMovePosition()));
			buttons.Controls.Add(Button("Rotate 180°", (s, e) => OnRotatePosition()));
			Controls.Add(positions);
			Controls.Add(preview);
			Controls.Add(sheetType);
			Controls.Add(buttons);
		}

		public SheetTypeEnum ActiveSheetType
		{
			get { return (SheetTypeEnum)sheetType.SelectedItem; }
			set { sheetType.SelectedItem = value; }
		}

		public bool Preview
		{
			get { return preview.Checked; }
			set { preview.Checked = value; }
		}

		/// <summary>
		/// Shows the block's sheet type and the places and turns of its parts.
		/// </summary>
		public void SetParameters(ImpositionBlockDefinition block)
		{
			ActiveSheetType = block.SheetType;
			positions.Items.Clear();
			foreach (var position in block.Positions)
				positions.Items.Add(position);
		}

		protected virtual void OnMovePosition()
		{
			Raise(MovePositionButtonClicked);
		}

		protected virtual void OnRotatePosition()
		{
			Raise(RotatePositionButtonClicked);
		}

		protected static Button Button(string text, EventHandler click)
		{
			var button = new Button { Text = text, AutoSize = true };
			button.Click += click;
			return button;
		}

		protected void Raise(EventHandler handler)
		{
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// The brochure's block parameters: moving or turning the parts changes the imposition, and
	/// Step reports the imposition's next step; AbortImposition starts the steps over.
	/// </summary>
	public class BrochureMakerParametersControl : ImpositionBlockParametersControl
	{
		private int step;

		public event EventHandler ImpositionChanged;
		public event EventHandler<ImpositionStepEventEventArgs> ImpositionStepEvent;

		public BrochureMakerParametersControl()
		{
			buttons.Controls.Add(Button("Step", (s, e) => Step()));
		}

		/// <summary>
		/// Ends the stepping: the next step starts at the first place again.
		/// </summary>
		public void AbortImposition()
		{
			step = 0;
		}

		protected override void OnMovePosition()
		{
			base.OnMovePosition();
			Raise(ImpositionChanged);
		}

		protected override void OnRotatePosition()
		{
			base.OnRotatePosition();
			Raise(ImpositionChanged);
		}

		private void Step()
		{
			step++;
			var handler = ImpositionStepEvent;
			if (handler != null)
				handler(this, new ImpositionStepEventEventArgs { Msg = "Step " + step });
		}
	}
}
