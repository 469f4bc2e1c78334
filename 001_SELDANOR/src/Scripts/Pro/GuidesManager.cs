using Corel.Interop.CorelDRAW;
using SELDANOR.Scripts.Iterators;

namespace SELDANOR.Scripts.Pro
{
	/// <summary>
	/// Deletes the guidelines in a zone.
	/// </summary>
	public class GuidesManager : ProScript
	{
		public GuidesManager(Application corelApp) : base(corelApp)
		{
		}

		public void DeleteGuides(GuidesZones zone)
		{
			if (!CanRun(zone))
				return;
			new ITDeleteGuides(Document).Action(ToArea(zone));
		}
	}
}
