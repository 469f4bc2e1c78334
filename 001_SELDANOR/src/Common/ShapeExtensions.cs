using Corel.Interop.CorelDRAW;

namespace SELDANOR.Common
{
	public static class ShapeExtensions
	{
		/// <summary>
		/// Whether the shape is a guideline.
		/// </summary>
		public static bool BelongsToGuides(this Shape shape)
		{
			return shape.Type == cdrShapeType.cdrGuidelineShape;
		}
	}
}
