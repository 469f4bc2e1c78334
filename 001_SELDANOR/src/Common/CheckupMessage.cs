namespace SELDANOR.Common
{
	/// <summary>
	/// The message a check leaves for the window to show; empty while all is right.
	/// </summary>
	public class CheckupMessage
	{
		public string Text { get; set; }

		/// <summary>
		/// Clears the message.
		/// </summary>
		public void Reset()
		{
			Text = null;
		}

		/// <summary>
		/// Takes over another check's message; clears it when there is none.
		/// </summary>
		public void Reset(CheckupMessage message)
		{
			Text = message == null ? null : message.Text;
		}
	}
}
