namespace SELDANOR.Common
{
	/// <summary>
	/// What an action gives back: a value, whether it succeeded, and a message saying why not.
	/// </summary>
	public class ValueStatusResult
	{
		public dynamic Value { get; set; }

		public bool Status { get; set; }

		public string Message { get; set; }

		/// <summary>
		/// Sets all three at once and returns this result.
		/// </summary>
		public ValueStatusResult SetValue(object value, bool status, string message = null)
		{
			Value = value;
			Status = status;
			Message = message;
			return this;
		}
	}
}
