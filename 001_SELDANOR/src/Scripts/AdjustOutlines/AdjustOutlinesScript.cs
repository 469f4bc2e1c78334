using System;
using System.Collections.Generic;
using System.Linq;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;

namespace SELDANOR.Scripts
{
	/// <summary>
	/// What is wrong with the data a run would export.
	/// </summary>
	public enum Runtime
	{
		Unknown,
		NoData
	}

	public static class RuntimeHelper
	{
		/// <summary>
		/// The string id of the message that tells what is wrong.
		/// </summary>
		public static string CreateResourceTag(Runtime runtime)
		{
			return "TXT_RUNTIME_" + runtime.ToString().ToUpperInvariant();
		}
	}

	/// <summary>
	/// The outline script: brings the outlines of the shapes in the chosen area to the settings'
	/// minimum and rounded-up width, scaling and position behind the fill.
	/// </summary>
	public class AdjustOutlinesScript : BaseScript
	{
		private ProcessArea validatedArea = ProcessArea.None;

		public AdjustOutlinesScript(Application corelApp, AdjustOutlinesSettings settings)
			: base(corelApp)
		{
			Settings = settings;
			ScriptSpecificSettings = settings;
		}

		public AdjustOutlinesSettings Settings { get; private set; }

		/// <summary>
		/// Whether the area has a value and there is something in it to work on; a valid area is
		/// the one the next run works on.
		/// </summary>
		public bool ValidateSelection(ProcessArea? area)
		{
			if (!area.HasValue || area.Value == ProcessArea.None || CorelApp.ActiveDocument == null)
				return false;
			if (!ShapesIn(area.Value).Any())
				return false;
			validatedArea = area.Value;
			return true;
		}

		/// <summary>
		/// Starts the run on the area that passed ValidateSelection.
		/// </summary>
		public void OnForumInitDataRun()
		{
			if (validatedArea != ProcessArea.None)
				ExecuteAsync(validatedArea);
		}

		/// <summary>
		/// Whether the project data can be exported; runtime tells what is wrong when it cannot.
		/// </summary>
		public static bool DataIsValidForExport(object data, out Runtime runtime)
		{
			runtime = data == null ? Runtime.NoData : Runtime.Unknown;
			return data != null;
		}

		protected override void Execute(ProcessArea area)
		{
			if (area == ProcessArea.Preprocess)
				return;
			int finished = 0;
			foreach (var shape in ShapesIn(area))
			{
				if (IsAbortRequested)
					return;
				Adjust(shape.Outline);
				ReportStep(area, ++finished);
			}
		}

		private void Adjust(Outline outline)
		{
			if (outline.Type == cdrOutlineType.cdrNoOutline)
				return;
			if (Settings.ChangeWidth)
			{
				var width = Math.Max(outline.Width, Settings.MinWidthPt);
				if (Settings.RoundUpWidthPt > 0)
					width = Math.Ceiling(Math.Round(width / Settings.RoundUpWidthPt, 9)) * Settings.RoundUpWidthPt;
				outline.Width = width;
			}
			if (Settings.ChangeScaling)
				outline.Scale = Settings.ScalingOn ? cdrTriState.cdrTrue : cdrTriState.cdrFalse;
			if (Settings.ChangePosition)
				outline.BehindFill = Settings.PositionBehind ? cdrTriState.cdrTrue : cdrTriState.cdrFalse;
		}

		/// <summary>
		/// The shapes of the area with the members of their groups; the export and import areas
		/// cover the whole document.
		/// </summary>
		private IEnumerable<Shape> ShapesIn(ProcessArea area)
		{
			var document = CorelApp.ActiveDocument;
			IEnumerable<Shape> top;
			switch (area)
			{
				case ProcessArea.Selection:
				case ProcessArea.Object:
					top = CorelApp.ActiveSelectionRange;
					break;
				case ProcessArea.Page:
				case ProcessArea.WorkingPage:
					top = CorelApp.ActivePage.Shapes.All();
					break;
				case ProcessArea.Layer:
					top = CorelApp.ActivePage.ActiveLayer.Shapes.All();
					break;
				default:
					top = document.Pages.Cast<Page>().SelectMany(p => p.Shapes.All());
					break;
			}
			return top.SelectMany(WithGroupMembers).ToList();
		}

		private static IEnumerable<Shape> WithGroupMembers(Shape shape)
		{
			if (shape.Type != cdrShapeType.cdrGroupShape)
				return new[] { shape };
			return shape.Shapes.All().SelectMany(WithGroupMembers);
		}
	}
}
