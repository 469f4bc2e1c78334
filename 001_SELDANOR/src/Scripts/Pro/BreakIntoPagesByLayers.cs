using System.Collections.Generic;
using System.Linq;
using Corel.Interop.CorelDRAW;

namespace SELDANOR.Scripts.Pro
{
	/// <summary>
	/// Moves every layer of the active page but the first that holds shapes onto a page of its
	/// own, added at the end of the document; the new page's layer takes the layer's name.
	/// </summary>
	public class BreakIntoPagesByLayers : ProScript
	{
		public BreakIntoPagesByLayers(Application corelApp) : base(corelApp)
		{
		}

		public void Run()
		{
			if (Document == null)
			{
				Fail("PRO_NO_DOCUMENT");
				return;
			}
			Page page = Document.ActivePage;
			List<Layer> layers = new List<Layer>();
			for (int i = 1; i <= page.Layers.Count; i++)
			{
				Layer layer = page.Layers[i];
				if (!layer.IsDesktop && !layer.IsMasterPageLayer && layer.Shapes.Count > 0)
					layers.Add(layer);
			}
			if (layers.Count < 2)
			{
				Fail("PRO_ONE_LAYER");
				return;
			}
			foreach (Layer layer in layers.Skip(1))
			{
				Layer target = Document.AddPages(1).ActiveLayer;
				target.Name = layer.Name;
				// Back to front, each onto the top, so that they keep their stacking order.
				foreach (Shape shape in layer.Shapes.All().Reverse().ToList())
					shape.MoveToLayer(target);
			}
		}
	}
}
