using System.Collections.Generic;
using System.Linq;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;

namespace SELDANOR.Scripts.ConvertToCurves
{
	/// <summary>
	/// Converts the shapes of the chosen area to curves.
	/// </summary>
	public class ConvertToCurvesScript : BaseScript
	{
		public ConvertToCurvesScript(Application corelApp, ConvertToCurvesSettings settings)
			: base(corelApp)
		{
			ScriptSpecificSettings = settings;
		}

		/// <summary>
		/// Converts the area's shapes list by list (a page's, a layer's or the selection's),
		/// reporting each list done.
		/// </summary>
		protected override void Execute(ProcessArea area)
		{
			if (area == ProcessArea.Preprocess || CorelApp.ActiveDocument == null)
				return;
			int finished = 0;
			foreach (var shapes in ShapeListsIn(area))
			{
				if (IsAbortRequested)
					return;
				shapes.Convert();
				ReportStep(area, ++finished);
			}
		}

		private IEnumerable<Shapes> ShapeListsIn(ProcessArea area)
		{
			switch (area)
			{
				case ProcessArea.Selection:
				case ProcessArea.Object:
					return new[] { CorelApp.ActiveSelectionRange.Shapes };
				case ProcessArea.Page:
				case ProcessArea.Spread:
				case ProcessArea.WorkingPage:
					return new[] { CorelApp.ActivePage.Shapes };
				case ProcessArea.Layer:
					return new[] { CorelApp.ActivePage.ActiveLayer.Shapes };
				default:
					return CorelApp.ActiveDocument.Pages.Cast<Page>().Select(p => p.Shapes).ToList();
			}
		}
	}
}
