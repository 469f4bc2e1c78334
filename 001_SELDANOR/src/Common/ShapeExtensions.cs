using System.Collections.Generic;
using System.Linq;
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

		/// <summary>
		/// The pages the shape lies on when it is of one of the types, or a group holding one;
		/// no types at all take every shape.
		/// </summary>
		public static List<Page> EnumPages(this Shape shape, List<cdrShapeType> types)
		{
			if (!IsOfTypes(shape, types))
				return new List<Page>();
			return shape.Pages.Cast<Page>().ToList();
		}

		private static bool IsOfTypes(Shape shape, List<cdrShapeType> types)
		{
			if (types == null || types.Count == 0 || types.Contains(shape.Type))
				return true;
			return shape.Type == cdrShapeType.cdrGroupShape && shape.Shapes.Cast<Shape>().Any(s => IsOfTypes(s, types));
		}
	}
}
