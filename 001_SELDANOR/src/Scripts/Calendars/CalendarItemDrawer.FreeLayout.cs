using System.Collections.Generic;
using Corel.Interop.CorelDRAW;

namespace SELDANOR.Scripts.Calendars
{
	/// <summary>
	/// The part of the drawer that the free-layout generator uses: an item of a bound object,
	/// with the shapes drawn for it.
	/// </summary>
	public partial class CalendarItemDrawer
	{
		private readonly List<Shape> shapes = new List<Shape>();

		/// <summary>
		/// An item of the free-layout object whose id is given (null for none).
		/// </summary>
		public CalendarItemDrawer(string itemId)
		{
			ItemId = itemId;
		}

		public CalendarItemDrawer()
			: this(null)
		{
		}

		/// <summary>
		/// The id of the free-layout object the item was drawn for.
		/// </summary>
		public string ItemId { get; private set; }

		/// <summary>
		/// The shapes drawn for the item.
		/// </summary>
		public List<Shape> Shapes
		{
			get { return shapes; }
		}

		public Shape AddChild(Shape shape)
		{
			shapes.Add(shape);
			return shape;
		}
	}
}
