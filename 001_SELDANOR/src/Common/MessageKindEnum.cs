namespace SELDANOR.Common
{
	/// <summary>
	/// Kind of a message shown in a script window's status bar.
	/// </summary>
	public enum MessageKindEnum
	{
		Info,
		Error,
		Warning
	}
}
