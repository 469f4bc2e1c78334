using System;

namespace SELDANOR.Common
{
	/// <summary>
	/// An entry of a user-kept list: its id, its name, and whether it is the active one.
	/// </summary>
	[Serializable]
	public abstract class BaseIdNameActiveClass : BaseClonableClass, IDisposable
	{
		// How the entry leaves the EntryList it is in; a copy shares it, and leaves nothing.
		[NonSerialized]
		private Action<BaseIdNameActiveClass> leaveList;

		public long Id { get; set; }

		public virtual string Name { get; set; }

		public bool Active { get; set; }

		internal void JoinList(Action<BaseIdNameActiveClass> leave)
		{
			leaveList = leave;
		}

		/// <summary>
		/// The entry leaves the list it is in.
		/// </summary>
		public void Dispose()
		{
			var leave = leaveList;
			leaveList = null;
			if (leave != null)
				leave(this);
		}
	}
}
