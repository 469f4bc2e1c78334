using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Corel.Interop.CorelDRAW;

namespace SELDANOR.Scripts.VDP
{
	/// <summary>
	/// Makes the records of a job, one a step: each record's values go into a copy of the
	/// layout's page (the document's active page when the generator is made), in the shapes the
	/// project's objects name: a text takes the value, an image placeholder the image it names. The output is the document with a page for each record, saved as
	/// &lt;name&gt;.cdr, or a PPML document &lt;name&gt;.ppml whose pages are the records' page images;
	/// the tickets' texts (&lt;name&gt;_&lt;record&gt;.txt) are saved when the parameters ask for them.
	/// The name is the context's __ProjectFileName.
	/// </summary>
	public class VdpGenerator
	{
		private readonly Document document;
		private readonly VdpProject project;
		private readonly Page layout;
		private readonly Queue<int> workQueue;
		private readonly List<string> pageFiles = new List<string>();
		private readonly List<Page> sheets = new List<Page>();
		private Page sheet;
		private int cell;

		public VdpGenerator(Document document, VdpProject project)
		{
			this.document = document;
			this.project = project;
			layout = document.ActivePage;
			RecordsCount = project.RecordsCount;
			workQueue = new Queue<int>(Enumerable.Range(0, RecordsCount));
			// On a chosen paper, CorelDRAW output puts as many layouts on a sheet as it holds.
			var parameters = project.Parameters;
			bool onPaper = parameters.PaperId > 0 && parameters.OutputFormat == VDPOutputFormatEnum.CorelDraw;
			SheetWidth = onPaper ? (double)parameters.PaperWidthMM : layout.SizeWidth;
			SheetHeight = onPaper ? (double)parameters.PaperHeightMM : layout.SizeHeight;
			CellsAcross = Math.Max(1, (int)Math.Floor(SheetWidth / layout.SizeWidth));
			CellsDown = Math.Max(1, (int)Math.Floor(SheetHeight / layout.SizeHeight));
		}

		public double SheetWidth { get; private set; }

		public double SheetHeight { get; private set; }

		/// <summary>
		/// How many layouts a sheet holds across and down.
		/// </summary>
		public int CellsAcross { get; private set; }

		public int CellsDown { get; private set; }

		/// <summary>
		/// A record is started.
		/// </summary>
		public event EventHandler<EventArgsRecordStart> RecordStart;

		/// <summary>
		/// A record is made.
		/// </summary>
		public event EventHandler<EventArgsGeneratorProgress<VdpProgressData>> Progress;

		public int RecordsCount { get; private set; }

		/// <summary>
		/// True when each record's page is saved as an image too, named in the record's context
		/// under __PageImage: a print run prints it. Each record then takes a sheet of its own.
		/// </summary>
		public bool PageImages { get; set; }

		/// <summary>
		/// True once the queue was stopped before its end.
		/// </summary>
		public bool IsAborted { get; private set; }

		/// <summary>
		/// The folder the output is saved in: the parameters' folder, else the project's, else the
		/// document's.
		/// </summary>
		public string OutputFolder
		{
			get
			{
				if (!string.IsNullOrEmpty(project.Parameters.SaveFolderName))
					return project.Parameters.SaveFolderName;
				return Path.GetDirectoryName(!string.IsNullOrEmpty(project.ProjectFileName) ? project.ProjectFileName : document.FilePath);
			}
		}

		/// <summary>
		/// The name of the output's files.
		/// </summary>
		public string OutputName
		{
			get
			{
				string name;
				project.Context.TryGetValue("__ProjectFileName", out name);
				return string.IsNullOrEmpty(name) ? "VDP" : name;
			}
		}

		/// <summary>
		/// Stops the queue: the records not made yet are left out, and the pages the run added go.
		/// </summary>
		public void Abort()
		{
			IsAborted = true;
			workQueue.Clear();
			sheets.ForEach(p => p.Delete());
		}

		/// <summary>
		/// Makes the next record; false when none is left.
		/// </summary>
		public bool Step()
		{
			if (workQueue.Count == 0)
				return false;
			int record = workQueue.Dequeue();
			if (RecordStart != null) RecordStart(this, new EventArgsRecordStart(record));

			// A record none of whose fields has a value makes no page.
			var data = new VdpProgressData();
			if (project.FillContext(record))
			{
				data.Contex = new Dictionary<string, string>(project.Context);
				string image = MakePage(record);
				if (image != null)
					data.Contex["__PageImage"] = image;
			}
			if (Progress != null) Progress(this, new EventArgsGeneratorProgress<VdpProgressData>(record, data));
			return true;
		}

		/// <summary>
		/// Writes the output of the records made.
		/// </summary>
		public string Finish()
		{
			Directory.CreateDirectory(OutputFolder);
			if (project.Parameters.OutputFormat == VDPOutputFormatEnum.PPML)
			{
				var ppml = new DOCUMENT { PageCount = pageFiles.Count.ToString(), PAGES = new List<PAGE>() };
				foreach (string file in pageFiles)
					ppml.PAGES.Add(new PAGE { EXTERNAL_DATA = { new EXTERNAL_DATA { Src = file } } });
				string path = Path.Combine(OutputFolder, OutputName + ".ppml");
				using (var stream = File.Create(path))
					new XmlSerializer(typeof(DOCUMENT)).Serialize(stream, ppml);
				return path;
			}
			if (project.Parameters.TemplatePlacement == VDPOutuputCorelTemplatePlacementEnum.SkipTemplate)
				layout.Delete();
			string cdr = Path.Combine(OutputFolder, OutputName + "." + LastStartOutputFormatEnum.cdr);
			document.SaveAs(cdr);
			return cdr;
		}

		/// <summary>
		/// The image file a value names: the file itself, or beside the data file (or the project);
		/// with ImageNameMatch Contains, the first file there whose name holds the value. Null when
		/// none is found.
		/// </summary>
		private string FindImage(string value)
		{
			if (string.IsNullOrEmpty(value))
				return null;
			DSFile data;
			string folder = project.FileDictionary.TryGetValue(project.CurrentFileId, out data) ? Path.GetDirectoryName(data.FileName) : OutputFolder;
			string path = Path.IsPathRooted(value) ? value : Path.Combine(folder, value);
			if (File.Exists(path))
				return path;
			if (project.Parameters.ImageNameMatch != ImageNameMatchEnum.Contains || !Directory.Exists(folder))
				return null;
			return Directory.GetFiles(folder).OrderBy(f => f).FirstOrDefault(f => Path.GetFileName(f).IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0);
		}

		/// <summary>
		/// The value's image takes the placeholder's place, fitted to its frame as the parameters'
		/// ImageFit says (centred in it); a value without an image leaves the placeholder.
		/// </summary>
		private void PlaceImage(Shape placeholder, Layer target, string value)
		{
			string file = FindImage(value);
			if (file == null)
				return;
			target.Import(file);
			Shape image = document.SelectionRange[1];
			double w = placeholder.SizeWidth, h = placeholder.SizeHeight;
			double iw = image.SizeWidth, ih = image.SizeHeight;
			switch (project.Parameters.ImageFit)
			{
				case ImageFitEnum.ProportionalMin:
					double fit = Math.Min(w / iw, h / ih);
					iw *= fit; ih *= fit;
					break;
				case ImageFitEnum.ProportionalMax:
					double fill = Math.Max(w / iw, h / ih);
					iw *= fill; ih *= fill;
					break;
				case ImageFitEnum.Nonproportional:
					iw = w; ih = h;
					break;
			}
			image.SetBoundingBox(placeholder.LeftX + (w - iw) / 2, placeholder.BottomY + (h - ih) / 2, iw, ih);
			image.Name = placeholder.Name;
			placeholder.Delete();
		}

		/// <summary>
		/// A copy of the layout's page with the record's values in the objects' shapes; for a
		/// PPML document, the page's image, after which the page goes. Returns the path of the
		/// page's image, null when none is saved.
		/// </summary>
		private string MakePage(int record)
		{
			Directory.CreateDirectory(OutputFolder);
			// A new sheet when the last is full; the cells fill rows first (LeftToRight) or
			// columns first, from the top left.
			if (sheet == null || cell == CellsAcross * CellsDown || PageImages)
			{
				sheet = document.AddPages(1);
				sheets.Add(sheet);
				sheet.SizeWidth = SheetWidth;
				sheet.SizeHeight = SheetHeight;
				sheet.Name = OutputName + " " + (record + 1);
				cell = 0;
			}
			Page page = sheet;
			int across = project.Parameters.OutputDirection == VDPOutputDirectionEnum.LeftToRight ? cell % CellsAcross : cell / CellsDown;
			int down = project.Parameters.OutputDirection == VDPOutputDirectionEnum.LeftToRight ? cell / CellsAcross : cell % CellsDown;
			double dx = across * layout.SizeWidth, dy = SheetHeight - (down + 1) * layout.SizeHeight;
			cell++;
			Layer target = page.Layers[1];
			var made = new List<Shape>();
			foreach (Layer layer in Enumerable.Range(1, layout.Layers.Count).Select(i => layout.Layers[i]))
			{
				// Each copy goes to the front of the page's layer, so the last shape goes first.
				foreach (Shape shape in Enumerable.Range(1, layer.Shapes.Count).Reverse().Select(i => layer.Shapes[i]).ToList())
				{
					Shape copy = shape.Duplicate();
					copy.MoveToLayer(target);
					if (dx != 0 || dy != 0)
						copy.SetPosition(copy.LeftX + dx, (document.ReferencePoint == cdrReferencePoint.cdrTopLeft ? copy.TopY : copy.BottomY) + dy);
					made.Add(copy);
				}
			}
			foreach (var obj in project.Objects)
			{
				Shape shape = made.FirstOrDefault(s => s.Name == obj.ShapeName && !s.IsDeleted);
				var field = project.FindField(obj.LinkedFieldName);
				if (shape == null || field == null)
					continue;
				if (obj.ObjectType == VdpObjectKindEnum.ArtisticText || obj.ObjectType == VdpObjectKindEnum.ParagraphText)
					shape.Text.Story.Text = project.Context[field.DisplayName];
				else if (obj.ObjectType == VdpObjectKindEnum.Image)
					PlaceImage(shape, target, project.Context[field.DisplayName]);
			}

			string baseName = OutputName + "_" + (record + 1);
			if (project.Parameters.SaveTickets)
				File.WriteAllLines(Path.Combine(OutputFolder, baseName + ".txt"), project.Context.Where(v => !v.Key.StartsWith("__")).Select(v => v.Key + ": " + v.Value));
			if (project.Parameters.OutputFormat != VDPOutputFormatEnum.PPML && !PageImages)
				return null;
			string image = Path.Combine(OutputFolder, baseName + ".png");
			document.ExportPage(page, image, project.Parameters.Resolution);
			if (project.Parameters.OutputFormat == VDPOutputFormatEnum.PPML)
			{
				pageFiles.Add(baseName + ".png");
				page.Delete();
				sheets.Remove(page);
			}
			return image;
		}
	}
}
