namespace SELDANOR.Scripts
{
	/// <summary>
	/// Which pages an export takes.
	/// </summary>
	public enum ExportType
	{
		AllPages,
		CurrentPage,
		MultiPage,
		Selection
	}
}
