namespace SELDANOR
{
	/// <summary>
	/// Horizontal alignment of an image or text in its frame.
	/// </summary>
	public enum HAlignEnum
	{
		Left,
		Center,
		Right
	}

	/// <summary>
	/// Vertical alignment of an image or text in its frame.
	/// </summary>
	public enum VAlignEnum
	{
		Top,
		Center,
		Bottom
	}
}
