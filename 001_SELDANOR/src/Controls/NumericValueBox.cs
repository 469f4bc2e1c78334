using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace SELDANOR.Controls
{
	/// <summary>
	/// A text box for a number. The user's text is taken when the box is left: a number becomes the
	/// Value and tells ValueChanged; an empty box is an unset value where Nullable allows it; any
	/// other text goes back to the last value.
	/// </summary>
	public class NumericValueBox : TextBox
	{
		private decimal? value;

		/// <summary>
		/// The user changed the value.
		/// </summary>
		public event PropertyChangedEventHandler ValueChanged;

		/// <summary>
		/// Whether the box may be left empty (no value).
		/// </summary>
		public bool Nullable { get; set; }

		/// <summary>
		/// The number shown; null when the box is empty.
		/// </summary>
		public decimal? Value
		{
			get { return value; }
			set
			{
				this.value = value;
				Text = value.HasValue ? value.Value.ToString(CultureInfo.CurrentCulture) : string.Empty;
			}
		}

		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);
			decimal? entered = Parse(Text);
			bool allowedEmpty = Nullable && Text.Trim().Length == 0;
			if ((!entered.HasValue && !allowedEmpty) || entered == value)
			{
				Value = value;
				return;
			}
			Value = entered;
			if (ValueChanged != null) ValueChanged(this, new PropertyChangedEventArgs("Value"));
		}

		private static decimal? Parse(string text)
		{
			decimal number;
			if (decimal.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				return number;
			return null;
		}
	}
}
