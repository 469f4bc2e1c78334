using Corel.Interop.CorelDRAW;
using SELDANOR.Scripts.Iterators;

namespace SELDANOR.Scripts.Pro
{
	/// <summary>
	/// Acts on the PowerClips in a zone: on their contents and on the containers.
	/// </summary>
	public class PowerclipActions : ProScript
	{
		public PowerclipActions(Application corelApp) : base(corelApp)
		{
		}

		/// <summary>
		/// options[0] for containers with content: 0 to group, 1 extract, 2 delete, else no
		/// change; options[1] for the containers: 1 remove frame, 2 delete, else no change.
		/// </summary>
		public void Run(GuidesZones zone, byte[] options)
		{
			if (!CanRun(zone))
				return;
			ProPwcContentActionEnum content = options[0] == 0 ? ProPwcContentActionEnum.ToGroup : options[0] == 1 ? ProPwcContentActionEnum.Extract : options[0] == 2 ? ProPwcContentActionEnum.Delete : ProPwcContentActionEnum.None;
			ProPwcEmptyActionEnum empty = options[1] == 1 ? ProPwcEmptyActionEnum.RemoveFrame : options[1] == 2 ? ProPwcEmptyActionEnum.Delete : ProPwcEmptyActionEnum.None;
			new ITPowerclipActions(Document, content, empty).Action(ToArea(zone));
		}
	}
}
