using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace SELDANOR.Controls.Wpf
{
	/// <summary>
	/// A text box for a whole number: it takes digits only; Value is null while it is empty.
	/// </summary>
	public class NumericIntBox : TextBox
	{
		public int? Value
		{
			get
			{
				int value;
				return int.TryParse(Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value) ? value : (int?)null;
			}
			set { Text = value.HasValue ? value.Value.ToString(CultureInfo.CurrentCulture) : string.Empty; }
		}

		protected override void OnPreviewTextInput(TextCompositionEventArgs e)
		{
			if (!e.Text.All(char.IsDigit))
				e.Handled = true;
			base.OnPreviewTextInput(e);
		}
	}
}
