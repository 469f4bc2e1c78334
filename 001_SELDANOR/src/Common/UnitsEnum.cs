namespace SELDANOR.Common
{
	/// <summary>
	/// Units that sizes are shown in.
	/// </summary>
	public enum UnitsEnum
	{
		Milimeters,
		Centimeters,
		Inch,
		Inches,
		FRACS,
		Col12
	}
}
