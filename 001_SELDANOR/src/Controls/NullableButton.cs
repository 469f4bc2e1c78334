using System;
using System.Windows.Forms;

namespace SELDANOR.Controls
{
	/// <summary>
	/// A button that stands for a value that may be unset: each click switches it between set and
	/// unset (IsNull) and tells IsNullableChanged.
	/// </summary>
	public class NullableButton : Button
	{
		private bool isNull;

		/// <summary>
		/// The arguments of IsNullableChanged.
		/// </summary>
		public class IsNullableEventArgs : EventArgs
		{
		}

		/// <summary>
		/// The button went from set to unset or back.
		/// </summary>
		public event EventHandler<IsNullableEventArgs> IsNullableChanged;

		/// <summary>
		/// Whether the value the button stands for is unset.
		/// </summary>
		public bool IsNull
		{
			get { return isNull; }
			set
			{
				if (isNull == value) return;
				isNull = value;
				if (IsNullableChanged != null) IsNullableChanged(this, new IsNullableEventArgs());
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			IsNull = !IsNull;
		}
	}
}
