using System;
using System.Collections.Generic;
using System.Linq;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Scripts.AdjustOutlines;
using SELDANOR.Scripts.Iterators;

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
	/// The outline script: counts the outline widths of the document, then brings the outlines to
	/// the targets of their widths and sets their scaling and position behind the fill.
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
		public void OnFormInitDataRun()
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

		/// <summary>
		/// The outline widths of the active document, one entry for each width with its target;
		/// null until CountOutlines runs.
		/// </summary>
		public AdjustOulineInfoCollection OutlinesList { get; private set; }

		/// <summary>
		/// Counts the outline widths of the active document into OutlinesList, in the settings'
		/// units; with ChangeWidth the settings' minimum width and rounding step set the targets.
		/// </summary>
		public void CountOutlines()
		{
			if (CorelApp.ActiveDocument == null)
			{
				OutlinesList = new AdjustOulineInfoCollection();
				return;
			}
			var counter = new ITCountShapesAndGetOutlinesList(CorelApp.ActiveDocument);
			counter.Action(ProcessArea.Document);
			OutlinesList = counter.OutlinesList;
			OutlinesList.SetUnits(Settings.Units);
			if (Settings.ChangeWidth)
			{
				OutlinesList.SetMinWidth(Settings.MinWidthPt);
				OutlinesList.RoundUpWidth(Settings.RoundUpWidthPt);
			}
		}

		/// <summary>
		/// Gives the outlines of the changed entries their targets, then sets the scaling and the
		/// position behind the fill where the settings change them.
		/// </summary>
		protected override void Execute(ProcessArea area)
		{
			if (area == ProcessArea.Preprocess)
				return;
			Document document = CorelApp.ActiveDocument;
			if (OutlinesList != null && OutlinesList.IsChanged())
				Walk(new ITApplyOutlinesList(document, Settings, OutlinesList), area);
			if ((Settings.ChangeScaling || Settings.ChangePosition) && !IsAbortRequested)
				Walk(new ITApplyOutlineProperties(document, Settings.ChangeScaling ? Settings.ScalingOn : (bool?)null, Settings.ChangePosition ? Settings.PositionBehind : (bool?)null), area);
		}

		/// <summary>
		/// Walks the area with the walker, reporting its steps; an abort asked for stops the walk
		/// at its next check.
		/// </summary>
		private void Walk(ITBase walker, ProcessArea area)
		{
			walker.ProgressFinishedSteps += (sender, e) =>
			{
				ReportStep(area, e.FinishedSteps);
				if (IsAbortRequested)
					walker.Abort();
			};
			walker.Action(WalkedZone(area));
		}

		/// <summary>
		/// The zone a walker takes for the area: the selection, the active page, else every page.
		/// </summary>
		private static ProcessArea WalkedZone(ProcessArea area)
		{
			switch (area)
			{
				case ProcessArea.Selection:
				case ProcessArea.Object:
					return ProcessArea.Selection;
				case ProcessArea.Page:
				case ProcessArea.WorkingPage:
				case ProcessArea.Layer:
					return ProcessArea.Page;
				default:
					return ProcessArea.Document;
			}
		}

		/// <summary>
		/// The shapes at the top of the area; the export and import areas cover the whole document.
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
			return top.ToList();
		}
	}
}
