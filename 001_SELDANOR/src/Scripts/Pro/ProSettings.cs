using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SELDANOR.Common;

namespace SELDANOR.Scripts.Pro
{
	/// <summary>
	/// Where a Pro action works: the codes (descriptions) are what the docker lists and stores.
	/// </summary>
	public enum GuidesZones
	{
		[Description("Selection")]
		Selected,
		[Description("Page")]
		CurrentPage,
		[Description("Document")]
		AllPages,
	}

	/// <summary>
	/// The settings of the Pro actions docker: the action chosen last (stored with the
	/// DataHandler), the zones and the shape split's defaults.
	/// </summary>
	public class ProSettings
	{
		private readonly DataHandler dch;

		public ProSettings(DataHandler dch)
		{
			this.dch = dch;
		}

		/// <summary>
		/// The action chosen last; DeleteGuides until one is stored.
		/// </summary>
		public ProActionsEnum Action
		{
			get
			{
				ProActionsEnum action;
				string stored = dch.Load(this, "Pro", "Actions", "Action") as string;
				return Enum.TryParse(stored, out action) && Enum.IsDefined(typeof(ProActionsEnum), action) ? action : ProActionsEnum.DeleteGuides;
			}
			set { dch.Save(this, value.ToString(), "Pro", "Actions", "Action"); }
		}

		public ShapeSplitSettings ShapeSplit { get; } = new ShapeSplitSettings();

		public ZonesList Zones { get; } = new ZonesList();
	}

	public class ShapeSplitSettings
	{
		public int DefaultRow { get; } = 2;
		public int DefaultColumn { get; } = 2;
	}

	/// <summary>
	/// The zones an action can work in, in the order the docker lists them.
	/// </summary>
	public class ZonesList
	{
		public IList<ZoneItem> List { get; } = Enum.GetValues(typeof(GuidesZones)).Cast<GuidesZones>().Select(z => new ZoneItem(z)).ToList();
	}

	public class ZoneItem
	{
		public ZoneItem(GuidesZones zone)
		{
			Zone = zone;
			Code = Tools.Description(zone);
		}

		public GuidesZones Zone { get; private set; }
		public string Code { get; private set; }
	}
}
