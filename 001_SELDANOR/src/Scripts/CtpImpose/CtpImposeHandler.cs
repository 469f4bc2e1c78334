using System;
using System.Collections.Generic;
using System.Linq;
using SELDANOR.Common;
using SELDANOR.Common.Logging;
using SELDANOR.Controls;
using SELDANOR.Scripts.Layout;
using CorelDRAW = Corel.Interop.CorelDRAW;

namespace RS.CtpImpose
{
	/// <summary>
	/// An imposition of the active document's pages on a standard paper: the designs are the
	/// document's pages, the media the paper.
	/// </summary>
	public abstract class DocumentImpositionHandler : ImpositionHandlerSignatureBase
	{
		protected readonly PressPaper paper;

		protected DocumentImpositionHandler(CorelDRAW.Application corelApp, string sourcePath, long paperId)
		{
			CorelApp = corelApp;
			SingleSourceDocument = corelApp.ActiveDocument;
			SourceDocumentsExporter.SourcePathsList.Add(new SourceDocument(sourcePath, SingleSourceDocument));
			paper = PressPaperItemsList.DefaultPapers.FirstOrDefault(p => p.Id == paperId);
		}

		/// <summary>
		/// The imposition the job gets, without laying it out.
		/// </summary>
		public Imposition Preview()
		{
			return BuildImposition();
		}

		protected override IDesignShapesList CreateDesignsLoader(Logger log, ImpositionHandlerSignatureBase impositionHandler)
		{
			var media = new DesignMediaList();
			if (paper != null)
				media.Add(paper);
			return new DocumentDesignShapesList(impositionHandler.SingleSourceDocument, media);
		}
	}

	/// <summary>
	/// Imposes a layout job: each of the job's designs (the pages of the active document) takes
	/// one place of the grid that fits the job's paper, at its own size; each sheet is a signature.
	/// </summary>
	public class CtpImposeHandler : DocumentImpositionHandler
	{
		private readonly LayoutProject project;

		public CtpImposeHandler(CorelDRAW.Application corelApp, LayoutProject project)
			: base(corelApp, corelApp.ActiveDocument.FilePath, project.Params.PaperID)
		{
			this.project = project;
		}

		/// <summary>
		/// Lays the job out in the document; the protocol, or null when the imposition failed
		/// (ErrorLog holds why).
		/// </summary>
		public Logger Impose()
		{
			LoadedDesigns = CreateDesignsLoader(null, this);
			return CreateImpositionFile(CorelApp, project.Params, project.ToString());
		}

		protected override Imposition BuildImposition()
		{
			var imposition = new Imposition();
			if (paper == null)
				throw new InvalidOperationException("The job has no paper.");
			imposition.Signatures = BuildSignatures(project.Params, project.Stations.Items, paper.WidthMM, paper.HeightMM);
			imposition.SheetSizeX = (double)paper.WidthMM;
			imposition.SheetSizeY = (double)paper.HeightMM;
			imposition.Stocks.Add(new StockSheetItem { StockSheet = paper, Sheets = imposition.Signatures.Count });
			imposition.ImpositionScheme = FaceBackSpreadEnum.Single;
			return imposition;
		}

		/// <summary>
		/// The sheets of the designs, each design once, filling the places of the grid that fits the
		/// paper row by row, centred on the paper: the places take the tallest and the widest design,
		/// and the grid's bleed on each side that borders another; each design keeps its own size,
		/// centred on its place. The last sheet's places past the last design stay blank (design 0).
		/// </summary>
		public static List<ImpositionSignature> BuildSignatures(ILayoutGridData layoutParams, IList<SourceStation> designs, decimal paperWidth, decimal paperHeight)
		{
			// The grid counts its rows down the paper's height and its columns across its width.
			var grid = new LayoutGrid(layoutParams, (decimal)designs.Max(d => d.Height), (decimal)designs.Max(d => d.Width), paperHeight, paperWidth);
			var signatures = new List<ImpositionSignature>();
			int places = grid.Rows * grid.Cols;
			if (places == 0)
				return signatures;
			decimal stationWidth = grid.Height;
			decimal stationHeight = grid.Width;
			for (int first = 0; first < designs.Count; first += places)
			{
				var signature = new ImpositionSignature { Name = "Sheet " + (signatures.Count + 1), Items = new List<ImpositionSignatureItem>(), Grid = grid };
				decimal top = 0;
				for (int row = 0; row < grid.Rows; row++)
				{
					top -= (decimal)grid.RowBleedTop(row);
					decimal left = 0;
					for (int col = 0; col < grid.Cols; col++)
					{
						left += (decimal)grid.ColumnBleedLeft(col);
						int design = first + row * grid.Cols + col + 1;
						bool blank = design > designs.Count;
						decimal width = blank ? stationWidth : (decimal)designs[design - 1].Width;
						decimal height = blank ? stationHeight : (decimal)designs[design - 1].Height;
						decimal x = left + (stationWidth - width) / 2;
						decimal y = top - (stationHeight - height) / 2;
						signature.Items.Add(new ImpositionSignatureItem
						{
							DesignN = blank ? 0 : design,
							Left = x,
							Right = x + width,
							Top = y,
							Bottom = y - height,
							LeftTrim = (decimal)grid.ColumnBleedLeft(col),
							RightTrim = (decimal)grid.ColumnBleedRight(col),
							TopTrim = (decimal)grid.RowBleedTop(row),
							BottomTrim = (decimal)grid.RowBleedBottom(row)
						});
						left += stationWidth + (decimal)grid.ColumnBleedRight(col);
					}
					signature.Width = left;
					top -= stationHeight + (decimal)grid.RowBleedBottom(row);
				}
				signature.Height = -top;
				foreach (ImpositionSignatureItem item in signature.Items)
				{
					item.Top += signature.Height;
					item.Bottom += signature.Height;
				}
				signature.LeftX = (paperWidth - signature.Width) / 2;
				signature.BottomY = (paperHeight - signature.Height) / 2;
				signatures.Add(signature);
			}
			return signatures;
		}
	}
}
