using System;

namespace SELDANOR.Common
{
	/// <summary>
	/// An entry of a user-kept list: its id, its name, and whether it is the active one.
	/// </summary>
	[Serializable]
	public abstract class BaseIdNameActiveClass : BaseClonableClass
	{
		public long Id { get; set; }

		public virtual string Name { get; set; }

		public bool Active { get; set; }
	}
}
