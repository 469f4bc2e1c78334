using System;

namespace SELDANOR.Common
{
	/// <summary>
	/// A paper a press prints on, with its size in millimetres.
	/// </summary>
	[Serializable]
	public class PressPaper : BaseIdNameActiveClass
	{
		public decimal WidthMM { get; set; }

		public decimal HeightMM { get; set; }

		public override string ToString()
		{
			return String.Format("{0} ({1:0.#} x {2:0.#} mm)", Name, WidthMM, HeightMM);
		}
	}
}
