using System.Drawing;

namespace SELDANOR.Scripts
{
	/// <summary>
	/// A colour taken from the editor, kept as its alpha, red, green and blue components.
	/// </summary>
	public class BaseColorString
	{
		/// <summary>
		/// The editor's colour, opaque, by its RGB equivalent.
		/// </summary>
		public BaseColorString(Corel.Interop.CorelDRAW.Color color)
		{
			Get = new int?[] { 255, color.RGBRed, color.RGBGreen, color.RGBBlue };
		}

		/// <summary>
		/// The components: alpha (0 is no colour), red, green, blue; a component may be unknown.
		/// </summary>
		public int?[] Get { get; private set; }

		/// <summary>
		/// The colour to paint with; an unknown component counts as 0.
		/// </summary>
		public Color Color
		{
			get { return Color.FromArgb(Get[0] ?? 0, Get[1] ?? 0, Get[2] ?? 0, Get[3] ?? 0); }
		}
	}
}
