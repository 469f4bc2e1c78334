using System;
using System.Windows.Forms;
using SELDANOR.Common;

namespace SELDANOR.Controls
{
	/// <summary>
	/// A drop-down list of the units a length can be shown in: millimetres, centimetres, inches.
	/// A choice of the user tells AfterChangeEvent.
	/// </summary>
	public class UnitsComboBox : ComboBox
	{
		private static readonly UnitsEnum[] units = { UnitsEnum.Milimeters, UnitsEnum.Centimeters, UnitsEnum.Inches };
		private static readonly string[] names = { "UNITS_MILIMETERS", "UNITS_CENTIMETERS", "UNITS_INCHES" };

		/// <summary>
		/// The user chose other units.
		/// </summary>
		public event EventHandler AfterChangeEvent;

		public UnitsComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (string name in names)
				Items.Add(Scripts.Localization.GetString(name, Scripts.Localization.GetCultureOfApplication()));
			SelectedIndex = 0;
		}

		/// <summary>
		/// The units chosen. Inch is shown as inches.
		/// </summary>
		public UnitsEnum Units
		{
			get { return units[SelectedIndex]; }
			set
			{
				int index = Array.IndexOf(units, value == UnitsEnum.Inch ? UnitsEnum.Inches : value);
				if (index < 0) throw new ArgumentOutOfRangeException("value", value, "These units are not in the list.");
				SelectedIndex = index;
			}
		}

		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			base.OnSelectionChangeCommitted(e);
			if (AfterChangeEvent != null) AfterChangeEvent(this, EventArgs.Empty);
		}
	}
}
