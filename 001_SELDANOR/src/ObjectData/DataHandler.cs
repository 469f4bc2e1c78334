namespace SELDANOR.ObjectData
{
	/// <summary>
	/// The data handler as the dockers name it from the ObjectData namespace: the same storage
	/// as SELDANOR.Common.DataHandler.
	/// </summary>
	public class DataHandler : SELDANOR.Common.DataHandler
	{
	}
}
