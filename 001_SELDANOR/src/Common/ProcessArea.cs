namespace SELDANOR.Common
{
	/// <summary>
	/// The part of the document a script command works on.
	/// </summary>
	public enum ProcessArea
	{
		None,
		Page,
		Spread,
		Document,
		Object,
		Layer,
		AllPages,
		Export,
		Import,
		Preprocess,
		Selection,
		WorkingPage
	}
}
