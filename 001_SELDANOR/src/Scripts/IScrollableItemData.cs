namespace SELDANOR
{
	/// <summary>
	/// Marks an object that a scrollable list shows as one of its items.
	/// </summary>
	public interface IScrollableItemData
	{
	}
}
