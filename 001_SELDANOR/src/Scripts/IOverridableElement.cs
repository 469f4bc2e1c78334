namespace SELDANOR.Scripts
{
	/// <summary>
	/// A decoration parameter that can stay unset (isNull) and that takes the values of another
	/// parameter of its kind laid over it.
	/// </summary>
	public interface IOverridableElement
	{
		/// <summary>
		/// Whether the parameter is unset, so that laying it over another one changes nothing.
		/// </summary>
		bool isNull { get; set; }

		/// <summary>
		/// Takes the values of the source parameter.
		/// </summary>
		void Load(IOverridableElement source);
	}
}
