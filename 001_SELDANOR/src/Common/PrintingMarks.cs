using System;

namespace SELDANOR.Common
{
	/// <summary>
	/// The press's own set of printing marks, used in place of the project's when the press has
	/// custom marks.
	/// </summary>
	[Serializable]
	public class PrintingMarks : BaseClonableClass
	{
	}

	/// <summary>
	/// An element a press places on its plates.
	/// </summary>
	[Serializable]
	public class PlateElement : BaseClonableClass
	{
	}
}
