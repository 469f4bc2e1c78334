namespace SELDANOR.Common
{
	/// <summary>
	/// The settings that go with the projects of one kind of calendar.
	/// </summary>
	public class ProjectSupportingSettings
	{
	}
}
