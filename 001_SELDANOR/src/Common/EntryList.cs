using System;
using System.ComponentModel;

namespace SELDANOR.Common
{
	/// <summary>
	/// A user-kept list of entries; an entry disposed leaves the list it is in.
	/// </summary>
	public class EntryList<T> : BindingList<T> where T : BaseIdNameActiveClass
	{
		protected override void InsertItem(int index, T item)
		{
			base.InsertItem(index, item);
			item.JoinList(e => Remove((T)e));
		}

		protected override void SetItem(int index, T item)
		{
			this[index].JoinList(null);
			base.SetItem(index, item);
			item.JoinList(e => Remove((T)e));
		}

		protected override void RemoveItem(int index)
		{
			this[index].JoinList(null);
			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			foreach (var item in this)
				item.JoinList(null);
			base.ClearItems();
		}
	}
}
