// A stand-in for the editor's object model (namespace Corel.Interop.CorelDRAW), NOT the editor:
// a plain in-memory document for machines without CorelDRAW. It holds only the types and members
// that the add-in's code calls, in the shapes those calls need (collections are 1-based, as the
// callers index them), and each member really changes or reads the in-memory model.
//
// Documents are opened from and saved to a plain line-based text file of the stand-in's own:
//
//   seldanor-document 1                  first line, always
//   document name="Doc" refpoint=cdrBottomLeft editacrosslayers=False
//   symbol id=7 name="Logo" custom2=True                     a symbol definition
//   page id=1 name="Page 1" width=210 height=297 [master]    the master page comes first
//     layer name="Layer 1" [desktop] [masterlayer]
//       shape id=3 type=cdrRectangleShape name="r" x=10 y=20 w=30 h=40 ...
//         shape ...                      a member of the group above (two spaces deeper)
//         clip ...                       a PowerClip content of the shape above
//         run font="Arial" size=12 bold=False fill="CMYK:0,0,0,100" text="Hello"
//
// Nesting is by indentation (two spaces a level). Values are bare tokens or "quoted" (with \" \\
// \n escapes). Shape keys: id, type (a cdrShapeType name), name, x/y (left and bottom),
// w/h, hidden, static, paths (sub-paths of a curve), powerclip (True: a PowerClip frame, kept when
// it holds no content), points (a curve's closed outline: "x,y x,y ..."), symbol (a definition id),
// outline (a cdrOutlineType name), outlinewidth, outlinecolor, outlinescale, behindfill,
// corners and cornertype (a rectangle's corner radii "ul,ur,lr,ll" and its cdrCornerType name),
// fill (a cdrFillType name), fillcolor, image, imagecolor and resolution (a bitmap's cdrImageType,
// average colour and dpi, 300 unless given), selected (True: the shape is in the document's
// selection, SelectionRange). Colours are "MODEL:v1,v2,...[:name]" with MODEL one of
// RGB, CMYK, Gray, Lab, Pantone (a spot: its CMYK values and name). A "run" line is a stretch of
// text characters that share one font (font, size, bold, italic when set, fill colour, outline colour).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Corel.Interop.CorelDRAW
{
    public enum cdrShapeType
    {
        cdrNoShape = 0,
        cdrRectangleShape = 1,
        cdrEllipseShape = 2,
        cdrCurveShape = 3,
        cdrBitmapShape = 5,
        cdrTextShape = 6,
        cdrGroupShape = 7,
        cdrGuidelineShape = 9,
        cdrSymbolShape = 23
    }

    public enum cdrOutlineType { cdrNoOutline, cdrOutline }

    public enum cdrFillType { cdrNoFill, cdrUniformFill }

    public enum cdrColorType { cdrColorPantone, cdrColorCMYK, cdrColorRGB, cdrColorGray, cdrColorLab, cdrColorMixed, cdrColorDuotone }

    public enum cdrTriState { cdrFalse = 0, cdrTrue = -1, cdrUndefined = -2 }

    public enum cdrReferencePoint { cdrTopLeft = 3, cdrBottomLeft = 5 }

    public enum cdrTextCharType { cdrCharType, cdrInlineGraphicType }

    public enum cdrEffectType { cdrOutlineEffect }

    public enum cdrImageType { cdrGrayscaleImage = 2, cdrRGBColorImage = 4, cdrCMYKColorImage = 5 }

    public enum cdrRenderStatus { cdrNoRender, cdrRendered }

    public enum CdrUngroupOptions { cdrUngroupModeDoNotRecurse }

    public enum cdrFilter { cdrBMP = 769, cdrJPEG = 774, cdrTIFF = 777, cdrPNG = 802 }

    public enum cdrExportRange { cdrAllPages = 0, cdrCurrentPage = 1, cdrSelection = 2 }

    public enum cdrAntiAliasingType { cdrNoAntiAliasing = 0, cdrNormalAntiAliasing = 1, cdrSupersampling = 2 }

    public enum cdrCornerType { cdrCornerTypeRound, cdrCornerTypeScallop, cdrCornerTypeChamfer }

    public delegate void ApplicationEventHandler();

    public delegate void WindowEventHandler(Document doc, Window window);

    /// <summary>The running editor: its documents, windows and the active ones.</summary>
    public class Application
    {
        private readonly List<Document> documents = new List<Document>();
        private Document activeDocument;
        private int suspended;

        public Application()
        {
            EventsEnabled = true;
            Version = 20;
            AppWindow = new Window(this, null);
        }

        public event ApplicationEventHandler ApplicationEvent;
        public event ApplicationEventHandler DocumentBeforeClose;
        public event ApplicationEventHandler DocumentBeforeCreate;
        public event WindowEventHandler WindowActivate;
        public event WindowEventHandler WindowDeactivate;

        public int Version { get; set; }
        public bool Optimization { get; set; }
        public bool EventsEnabled { get; set; }
        public Window AppWindow { get; private set; }
        public Documents Documents { get { return new Documents(documents); } }
        public Windows Windows { get { return new Windows(documents.Select(d => d.Window).ToList()); } }
        public Document ActiveDocument { get { return activeDocument; } }
        public Window ActiveWindow { get { return activeDocument == null ? null : activeDocument.Window; } }
        public Page ActivePage { get { return activeDocument == null ? null : activeDocument.ActivePage; } }
        public ShapeRange ActiveSelectionRange { get { return activeDocument == null ? null : activeDocument.SelectionRange; } }

        public Document CreateDocument()
        {
            Raise(DocumentBeforeCreate);
            Document doc = new Document(this);
            doc.AddPage(new Page(doc, true));
            doc.masterPage.AddLayer(new Layer(doc.masterPage, "Desktop") { IsDesktop = true, IsMasterPageLayer = true });
            doc.masterPage.AddLayer(new Layer(doc.masterPage, "Guides") { IsMasterPageLayer = true });
            Page page = new Page(doc, false) { Name = "Page 1", SizeWidth = 210, SizeHeight = 297 };
            doc.AddPage(page);
            page.AddLayer(new Layer(page, "Layer 1"));
            Attach(doc);
            return doc;
        }

        /// <summary>Opens a document from the stand-in's text file (format at the top of this file).</summary>
        public Document OpenDocument(string fileName)
        {
            Raise(DocumentBeforeCreate);
            Document doc = DocumentFile.Read(this, fileName);
            doc.FilePath = Path.GetFullPath(fileName);
            doc.Name = Path.GetFileName(fileName);
            Attach(doc);
            return doc;
        }

        /// <summary>A new CMYK colour (values 0 to 100).</summary>
        public Color CreateCMYKColor(int c, int m, int y, int k) { return new Color(cdrColorType.cdrColorCMYK, new double[] { c, m, y, k }); }

        /// <summary>A new empty range to collect shapes in.</summary>
        public ShapeRange CreateShapeRange() { return new ShapeRange(activeDocument); }

        public bool GetApplicationSuspended() { return suspended > 0; }
        public void SuspendCommands() { suspended++; }
        public void ResumeCommands() { if (suspended > 0) suspended--; }

        /// <summary>Tells listeners that the application's state changed.</summary>
        public void Refresh() { Raise(ApplicationEvent); }

        /// <summary>A new RGB colour (each part 0 to 255).</summary>
        public Color CreateRGBColor(int red, int green, int blue) { return new Color(cdrColorType.cdrColorRGB, new double[] { red, green, blue }); }

        private void Attach(Document doc)
        {
            documents.Add(doc);
            doc.Activate();
        }

        internal void Activate(Document doc)
        {
            if (activeDocument == doc) return;
            Document old = activeDocument;
            activeDocument = doc;
            if (old != null && EventsEnabled && WindowDeactivate != null) WindowDeactivate(old, old.Window);
            if (doc != null && EventsEnabled && WindowActivate != null) WindowActivate(doc, doc.Window);
        }

        internal void Close(Document doc)
        {
            Raise(DocumentBeforeClose);
            documents.Remove(doc);
            if (activeDocument == doc) Activate(documents.LastOrDefault());
        }

        private void Raise(ApplicationEventHandler handler)
        {
            if (EventsEnabled && handler != null) handler();
        }
    }

    public class Documents
    {
        private readonly List<Document> items;
        internal Documents(List<Document> items) { this.items = items; }
        public int Count { get { return items.Count; } }
        public Document this[int index] { get { return items[index - 1]; } }
    }

    /// <summary>A window: the application's main one or a document's view.</summary>
    public class Window
    {
        private static int lastHandle;
        private readonly Application application;
        private readonly Document document;
        private readonly List<Window> children = new List<Window>();
        internal Window(Application application, Document document) { this.application = application; this.document = document; Handle = ++lastHandle; }
        public Page ActivePage { get { return document != null ? document.ActivePage : application.ActivePage; } }
        public int Handle { get; private set; }
        public string Name { get; internal set; }
        /// <summary>The windows inside this one (a named one is made on first request).</summary>
        public Windows Windows { get { return new Windows(children, this); } }
        /// <summary>Raised when something happens in the window (a docker's content changed).</summary>
        public event WindowEventHandler OnEvent;

        internal Window Child(string name)
        {
            Window child = children.FirstOrDefault(w => w.Name == name);
            if (child == null) children.Add(child = new Window(application, document) { Name = name });
            return child;
        }
    }

    public class Windows
    {
        private readonly List<Window> items;
        private readonly Window parent;
        internal Windows(List<Window> items, Window parent = null) { this.items = items; this.parent = parent; }
        public int Count { get { return items.Count; } }
        /// <summary>The windows again, for Item[...] lookups.</summary>
        public Windows Item { get { return this; } }
        /// <summary>A window by its handle (a number) or by name; inside a window, a name not yet there makes that window.</summary>
        [System.Runtime.CompilerServices.IndexerName("ByHandleOrName")]
        public Window this[object handleOrName]
        {
            get
            {
                string name = handleOrName as string;
                if (name != null) return parent != null ? parent.Child(name) : items.FirstOrDefault(w => w.Name == name);
                int handle = Convert.ToInt32(handleOrName);
                return items.FirstOrDefault(w => w.Handle == handle);
            }
        }
    }

    /// <summary>A drawing: its pages (the master page first), symbols and selection.</summary>
    public class Document
    {
        internal readonly List<Page> pages = new List<Page>();
        internal readonly List<SymbolDefinition> symbols = new List<SymbolDefinition>();
        internal readonly List<Shape> selection = new List<Shape>();
        private readonly Stack<List<Action>> undoStack = new Stack<List<Action>>();
        internal Page masterPage;
        private Page activePage;
        /// <summary>The shapes Copy took (as copies off any layer), for Paste.</summary>
        internal List<Shape> clipboard = new List<Shape>();
        private int nextStaticID = 1;

        internal Document(Application application)
        {
            Application = application;
            Window = new Window(application, this);
            Name = "Untitled";
            FilePath = string.Empty;
            ReferencePoint = cdrReferencePoint.cdrBottomLeft;
        }

        public Application Application { get; private set; }
        public string Name { get; set; }
        /// <summary>The folder and name of the document's file, empty while never saved.</summary>
        public string FilePath { get; internal set; }
        public bool EditAcrossLayers { get; set; }
        public cdrReferencePoint ReferencePoint { get; set; }
        internal Window Window { get; private set; }
        public Window AppWindow { get { return Application.AppWindow; } }
        /// <summary>The document's windows: its own and, as the editor's frame holds it, the application's.</summary>
        public Windows Windows { get { return new Windows(new List<Window> { Window, AppWindow }); } }
        public Pages Pages { get { return new Pages(this); } }
        /// <summary>The document's palette: the uniform fill colours its shapes use.</summary>
        public Palette Palette { get { return new Palette(pages.SelectMany(p => p.layers).SelectMany(l => l.shapes).SelectMany(s => s.SelfAndMembers())); } }
        public Page ActivePage { get { return activePage; } internal set { activePage = value; } }
        /// <summary>The layers of the active page.</summary>
        public Layers Layers { get { return activePage.Layers; } }

        /// <summary>The selected shapes, as a range (also reachable as Selection()).</summary>
        public ShapeRange Selection { get { return SelectionRange; } }
        public ShapeRange SelectionRange { get { return new ShapeRange(this, selection.Where(s => !s.IsDeleted)); } }
        public ShapeRange SelectedShapes { get { return SelectionRange; } }
        public ShapeRange ActiveSelectionRange { get { return SelectionRange; } }

        public void Activate() { Application.Activate(this); }

        /// <summary>Adds pages (of the active page's size, each with one layer) at the end; returns the first.</summary>
        public Page AddPages(int count)
        {
            Page first = null;
            for (int i = 0; i < count; i++)
            {
                Page page = new Page(this, false) { Name = "Page " + (Pages.Count + 1), SizeWidth = activePage.SizeWidth, SizeHeight = activePage.SizeHeight };
                page.AddLayer(new Layer(page, "Layer 1"));
                AddPage(page);
                Record(() => pages.Remove(page));
                first = first ?? page;
            }
            return first;
        }

        public void Close() { Application.Close(this); }

        /// <summary>Empties the selection and returns a new empty range to collect shapes in.</summary>
        public ShapeRange CreateSelection()
        {
            selection.Clear();
            return new ShapeRange(this);
        }

        public Statistics GetStatistics()
        {
            return new Statistics(pages.SelectMany(p => p.layers).SelectMany(l => l.shapes).Sum(s => 1 + s.DescendantCount()));
        }

        /// <summary>Reverts the last <paramref name="levels"/> changes made through the model.</summary>
        public void Undo(int levels = 1)
        {
            for (int i = 0; i < levels && undoStack.Count > 0; i++)
            {
                List<Action> steps = undoStack.Pop();
                for (int j = steps.Count - 1; j >= 0; j--) steps[j]();
            }
        }

        public void Save()
        {
            if (string.IsNullOrEmpty(FilePath)) throw new InvalidOperationException("The document has no file yet: use SaveAs.");
            DocumentFile.Write(this, FilePath);
        }

        public void SaveAs(string fileName)
        {
            FilePath = Path.GetFullPath(fileName);
            Name = Path.GetFileName(fileName);
            DocumentFile.Write(this, fileName);
        }

        /// <summary>
        /// Prepares an export of the range as a bitmap of width x height pixels; the returned filter
        /// writes the file when it finishes.
        /// </summary>
        public ExportFilter ExportBitmap(string fileName, cdrFilter filter, cdrExportRange range = cdrExportRange.cdrCurrentPage,
            cdrImageType imageType = cdrImageType.cdrRGBColorImage, int width = 0, int height = 0, int resolutionX = 72, int resolutionY = 72,
            cdrAntiAliasingType antiAliasingType = cdrAntiAliasingType.cdrNormalAntiAliasing, bool dithered = false, bool transparent = false)
        {
            return new ExportFilter(fileName, filter, width, height, resolutionX, resolutionY, transparent);
        }

        /// <summary>Exports a page as a PNG image of its size at the resolution (dots per inch); the
        /// stand-in renders nothing, so the image is blank (white).</summary>
        public void ExportPage(Page page, string fileName, int resolution)
        {
            int width = Math.Max(1, (int)Math.Round(page.SizeWidth / 25.4 * resolution));
            int height = Math.Max(1, (int)Math.Round(page.SizeHeight / 25.4 * resolution));
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(width, height))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image)) g.Clear(System.Drawing.Color.White);
                image.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>Records how to revert one change; each public change is one undo step.</summary>
        internal void Record(Action undo) { undoStack.Push(new List<Action> { undo }); }

        internal int NewStaticID() { return nextStaticID++; }

        internal void UseStaticID(int id) { if (id >= nextStaticID) nextStaticID = id + 1; }

        internal void AddPage(Page page)
        {
            if (page.IsMasterPage) masterPage = page;
            pages.Add(page);
            if (activePage == null && !page.IsMasterPage) activePage = page;
        }

        internal SymbolDefinition FindSymbol(int id) { return symbols.FirstOrDefault(s => s.StaticID == id); }
    }

    /// <summary>
    /// A bitmap export under way. The stand-in renders nothing: Finish writes a blank image of the
    /// export's pixel size and resolution, white or transparent, in the filter's format.
    /// </summary>
    public class ExportFilter
    {
        private readonly string fileName;
        private readonly cdrFilter filter;
        private readonly int width, height, resolutionX, resolutionY;
        private readonly bool transparent;

        internal ExportFilter(string fileName, cdrFilter filter, int width, int height, int resolutionX, int resolutionY, bool transparent)
        {
            this.fileName = fileName;
            this.filter = filter;
            this.width = width;
            this.height = height;
            this.resolutionX = resolutionX;
            this.resolutionY = resolutionY;
            this.transparent = transparent;
        }

        /// <summary>A JPEG's compression, 0 to 100: the quality it keeps is 100 less it.</summary>
        public int Compression { get; set; }

        public void Finish()
        {
            using (var image = new System.Drawing.Bitmap(Math.Max(1, width), Math.Max(1, height)))
            {
                image.SetResolution(resolutionX, resolutionY);
                using (var graphics = System.Drawing.Graphics.FromImage(image))
                    graphics.Clear(transparent ? System.Drawing.Color.Transparent : System.Drawing.Color.White);
                if (filter == cdrFilter.cdrJPEG)
                {
                    var jpeg = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == System.Drawing.Imaging.ImageFormat.Jpeg.Guid);
                    using (var parameters = new System.Drawing.Imaging.EncoderParameters(1))
                    {
                        parameters.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)(100 - Compression));
                        image.Save(fileName, jpeg, parameters);
                    }
                }
                else
                {
                    image.Save(fileName, filter == cdrFilter.cdrPNG ? System.Drawing.Imaging.ImageFormat.Png
                        : filter == cdrFilter.cdrTIFF ? System.Drawing.Imaging.ImageFormat.Tiff : System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
        }
    }

    public class Palette
    {
        private readonly IEnumerable<Shape> shapes;
        internal Palette(IEnumerable<Shape> shapes) { this.shapes = shapes; }

        /// <summary>Each colour once, in the order the shapes use them.</summary>
        public Color[] Colors
        {
            get
            {
                List<Color> colors = new List<Color>();
                foreach (Color c in shapes.Where(s => !s.IsDeleted).Select(s => s.Fill.UniformColor).Where(c => c != null))
                    if (!colors.Any(k => k.Type == c.Type && k.Name == c.Name && k.values.SequenceEqual(c.values))) colors.Add(c);
                return colors.ToArray();
            }
        }
    }

    public class Statistics
    {
        internal Statistics(int allObjectsCount) { AllObjectsCount = allObjectsCount; }
        public int AllObjectsCount { get; private set; }
    }

    /// <summary>Pages, 1-based: a document's (its master page is index 0 and not enumerated) or a shape's.</summary>
    public class Pages : IEnumerable
    {
        private readonly Func<IEnumerable<Page>> source;
        private readonly Page master;
        internal Pages(Document document) : this(() => document.pages.Where(p => !p.IsMasterPage), document.masterPage) { }
        internal Pages(Func<IEnumerable<Page>> source, Page master) { this.source = source; this.master = master; }
        public int Count { get { return source().Count(); } }
        public Page this[int index] { get { return index == 0 ? master : source().ElementAt(index - 1); } }
        public Page FirstPage { get { return source().FirstOrDefault(); } }
        public IEnumerator GetEnumerator() { return source().ToList().GetEnumerator(); }

        /// <summary>Adds a page (of the active page's size, with one layer) at the document's end.</summary>
        public Page Add()
        {
            return master.Document.AddPages(1);
        }
    }

    public class Page
    {
        internal readonly List<Layer> layers = new List<Layer>();
        private Layer activeLayer;

        internal Page(Document document, bool isMaster)
        {
            Document = document;
            IsMasterPage = isMaster;
            Name = isMaster ? "Master Page" : string.Empty;
            StaticID = document.NewStaticID();
        }

        public int StaticID { get; internal set; }

        internal Document Document { get; private set; }
        public string Name { get; set; }
        public double SizeWidth { get; set; }
        public double SizeHeight { get; set; }
        public bool IsMasterPage { get; private set; }
        public int Index { get { return IsMasterPage ? 0 : Document.pages.Where(p => !p.IsMasterPage).ToList().IndexOf(this) + 1; } }
        public Layers Layers { get { return new Layers(layers); } }
        public Layer ActiveLayer
        {
            get { return activeLayer ?? layers.FirstOrDefault(l => !l.IsMasterPageLayer) ?? layers.FirstOrDefault(); }
        }
        /// <summary>The shapes on all the page's layers.</summary>
        public Shapes Shapes { get { return new Shapes(() => layers.SelectMany(l => l.shapes)); } }

        public void Delete()
        {
            Document doc = Document;
            int at = doc.pages.IndexOf(this);
            if (at < 0 || IsMasterPage) return;
            doc.pages.RemoveAt(at);
            if (doc.ActivePage == this) doc.ActivePage = doc.pages.FirstOrDefault(p => !p.IsMasterPage);
            doc.Record(() => doc.pages.Insert(at, this));
        }

        /// <summary>Adds a copy of the page (its size, layers and shapes) right after it; returns the copy.</summary>
        public Page Duplicate()
        {
            Document doc = Document;
            Page copy = new Page(doc, false) { Name = Name, SizeWidth = SizeWidth, SizeHeight = SizeHeight };
            foreach (Layer l in layers)
            {
                Layer c = new Layer(copy, l.Name) { IsDesktop = l.IsDesktop, IsMasterPageLayer = l.IsMasterPageLayer };
                copy.AddLayer(c);
                foreach (Shape s in l.shapes.Where(s => !s.IsDeleted).ToList())
                    s.Duplicate().MoveToLayer(c);
            }
            doc.pages.Insert(doc.pages.IndexOf(this) + 1, copy);
            doc.Record(() => doc.pages.Remove(copy));
            return copy;
        }

        /// <summary>Moves the page's shapes so that their common bounds' left-bottom lands on (x, y).</summary>
        public void SetPosition(double x, double y)
        {
            List<Shape> all = layers.SelectMany(l => l.shapes).Where(s => !s.IsDeleted).ToList();
            if (all.Count == 0) return;
            double dx = x - all.Min(s => s.LeftX), dy = y - all.Min(s => s.BottomY);
            foreach (Shape s in all) s.Move(dx, dy);
        }

        /// <summary>Puts copies of what Copy took on the page's active layer; returns them.</summary>
        public ShapeRange Paste()
        {
            ShapeRange pasted = new ShapeRange(Document);
            foreach (Shape s in Document.clipboard)
            {
                Shape c = s.Duplicate();
                c.Place(ActiveLayer, null, ActiveLayer.shapes, ActiveLayer.shapes.Count);
                pasted.Add(c);
            }
            return pasted;
        }

        /// <summary>Makes this page the document's active one.</summary>
        public void Activate()
        {
            Document.ActivePage = this;
        }

        /// <summary>Shows the shapes: makes this page the document's active one.</summary>
        public void ZoomToObjects(ShapeRange shapes)
        {
            Document.ActivePage = this;
        }

        internal void AddLayer(Layer layer) { layers.Add(layer); }
    }

    public class Layers
    {
        private readonly List<Layer> items;
        internal Layers(List<Layer> items) { this.items = items; }

        /// <summary>Adds a layer on top of the page's layers; returns it.</summary>
        public Layer Create(string name = null)
        {
            Page page = items.Select(l => l.Page).FirstOrDefault();
            Layer layer = new Layer(page, name ?? "Layer " + (items.Count + 1));
            items.Add(layer);
            page.Document.Record(() => items.Remove(layer));
            return layer;
        }
        public int Count { get { return items.Count; } }
        /// <summary>A layer by 1-based index or by name.</summary>
        public Layer this[object indexOrName]
        {
            get
            {
                string name = indexOrName as string;
                if (name != null) return items.FirstOrDefault(l => l.Name == name);
                return items[Convert.ToInt32(indexOrName) - 1];
            }
        }
    }

    public class Layer
    {
        internal readonly List<Shape> shapes = new List<Shape>();

        internal Layer(Page page, string name) { Page = page; Name = name; }

        public Page Page { get; private set; }
        public string Name { get; set; }
        public bool IsDesktop { get; internal set; }
        public bool IsMasterPageLayer { get; internal set; }
        public int Index { get { return Page.layers.IndexOf(this) + 1; } }
        public Shapes Shapes { get { return new Shapes(() => shapes); } }

        /// <summary>A new rectangle with its bottom-left corner at (x, y), on top of the layer, with the corner radii given.</summary>
        public Shape CreateRectangle2(double x, double y, double width, double height, double RadiusUL = 0, double RadiusUR = 0, double RadiusLR = 0, double RadiusLL = 0)
        {
            Shape shape = new Shape(Page.Document, cdrShapeType.cdrRectangleShape);
            shape.SetBounds(x, y, width, height);
            shape.Rectangle.SetRadius(RadiusUL, RadiusUR, RadiusLR, RadiusLL);
            return Add(shape);
        }

        /// <summary>A new one-line text whose baseline starts at (left, bottom), in the font and size (points) given.</summary>
        public Shape CreateArtisticText(double Left, double Bottom, string Text, object LanguageID = null, object CharSet = null, string Font = "", float Size = 0)
        {
            Shape shape = new Shape(Page.Document, cdrShapeType.cdrTextShape);
            TextFont textFont = new TextFont { Name = Font ?? string.Empty };
            if (Size > 0) textFont.Size = Size;
            foreach (char c in Text ?? string.Empty) shape.Text.Story.characters.Add(new Character(c.ToString(), textFont.Clone()));
            double heightMm = textFont.Size * 25.4 / 72;
            shape.SetBounds(Left, Bottom, (Text ?? string.Empty).Length * heightMm * 0.6, heightMm);
            return Add(shape);
        }

        /// <summary>A straight line from (x1, y1) to (x2, y2), as a curve of one sub-path.</summary>
        public Shape CreateLineSegment(double x1, double y1, double x2, double y2)
        {
            Shape shape = Create(cdrShapeType.cdrCurveShape, Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x2 - x1), Math.Abs(y2 - y1));
            shape.points = new List<double[]> { new[] { x1, y1 }, new[] { x2, y2 } };
            return shape;
        }

        public Shape CreateRectangle(double left, double top, double right, double bottom)
        {
            return Create(cdrShapeType.cdrRectangleShape, Math.Min(left, right), Math.Min(top, bottom), Math.Abs(right - left), Math.Abs(top - bottom));
        }

        private Shape Add(Shape shape)
        {
            shape.Place(this, null, shapes, 0);
            Page.Document.Record(() => { shapes.Remove(shape); shape.layer = null; });
            return shape;
        }

        private Shape Create(cdrShapeType type, double x, double y, double w, double h)
        {
            Shape shape = new Shape(Page.Document, type);
            shape.SetBounds(x, y, w, h);
            shape.Outline.Type = cdrOutlineType.cdrOutline;
            return Add(shape);
        }

        /// <summary>Imports an image file as a bitmap shape of the image's size (at its resolution),
        /// at the front of the layer, and selects it, as the editor leaves an import selected.</summary>
        public void Import(string fileName)
        {
            Document doc = Page.Document;
            Shape s = new Shape(doc, cdrShapeType.cdrBitmapShape) { Name = Path.GetFileName(fileName) };
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(fileName))
                s.SetBounds(0, 0, image.Width / image.HorizontalResolution * 25.4, image.Height / image.VerticalResolution * 25.4);
            s.Bitmap = new CorelBitmapX(cdrImageType.cdrRGBColorImage, Color.Parse("RGB:255,255,255"));
            s.Place(this, null, shapes, 0);
            doc.selection.Clear();
            doc.selection.Add(s);
            doc.Record(() => { shapes.Remove(s); doc.selection.Remove(s); });
        }

        /// <summary>A new ellipse on top of the layer, in the box of its sides.</summary>
        public Shape CreateEllipse(double left, double top, double right, double bottom)
        {
            return Create(cdrShapeType.cdrEllipseShape, Math.Min(left, right), Math.Min(top, bottom), Math.Abs(right - left), Math.Abs(top - bottom));
        }

        public void Delete()
        {
            List<Layer> owner = Page.layers;
            int at = owner.IndexOf(this);
            if (at < 0) return;
            owner.RemoveAt(at);
            Page.Document.Record(() => owner.Insert(at, this));
        }
    }

    /// <summary>A live list of shapes (a layer's, a group's, a PowerClip's or a page's), 1-based.</summary>
    public class Shapes : IEnumerable
    {
        private readonly Func<IEnumerable<Shape>> source;
        internal Shapes(Func<IEnumerable<Shape>> source) { this.source = source; }
        private List<Shape> Items { get { return source().Where(s => !s.IsDeleted).ToList(); } }
        public int Count { get { return Items.Count; } }
        /// <summary>A shape by 1-based index or by name.</summary>
        public Shape this[object indexOrName]
        {
            get
            {
                string name = indexOrName as string;
                if (name != null) return Items.FirstOrDefault(s => s.Name == name);
                return Items[System.Convert.ToInt32(indexOrName) - 1];
            }
        }
        public ShapeRange All() { return new ShapeRange(null, Items); }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }

        /// <summary>Moves the shapes together so that their left-most edge lands on x.</summary>
        public void MoveToX(double x)
        {
            List<Shape> all = Items;
            if (all.Count == 0) return;
            double dx = x - all.Min(s => s.LeftX);
            foreach (Shape s in all) s.Move(dx, 0);
        }

        /// <summary>Converts every shape of the list to curves.</summary>
        public void Convert()
        {
            foreach (Shape shape in Items) shape.ConvertToCurves();
        }
    }

    /// <summary>A set of shapes picked by the caller, 1-based.</summary>
    public class ShapeRange : IEnumerable<Shape>
    {
        private readonly List<Shape> items;
        private readonly Document document;

        internal ShapeRange(Document document, IEnumerable<Shape> shapes = null)
        {
            items = shapes == null ? new List<Shape>() : shapes.ToList();
            this.document = document ?? items.Select(s => s.Document).FirstOrDefault();
        }

        public int Count { get { return items.Count; } }
        public Shape this[int index] { get { return items[index - 1]; } }
        public Shapes Shapes { get { return new Shapes(() => items); } }
        public ShapeRange All() { return new ShapeRange(document, items); }
        /// <summary>The outline of every shape in the range.</summary>
        public RangeOutline Outline { get { return new RangeOutline(items); } }

        public void Add(Shape shape) { if (shape != null && !items.Contains(shape)) items.Add(shape); }

        /// <summary>Empties the range; the document's selection range empties the selection.</summary>
        public void Clear()
        {
            if (document != null && items.SequenceEqual(document.selection)) document.selection.Clear();
            items.Clear();
        }

        /// <summary>Adds the shapes of the pages first to last (0 for the active page), also to the selection when the range is it.</summary>
        public void AddPageInrange(int first, int last)
        {
            bool isSelection = items.SequenceEqual(document.selection);
            List<Page> pages = document.pages.Where(p => !p.IsMasterPage).ToList();
            IEnumerable<Page> range = first == 0 ? new[] { document.ActivePage } : pages.Skip(first - 1).Take(Math.Max(0, last - first + 1));
            foreach (Shape s in range.SelectMany(p => p.layers).Where(l => !l.IsMasterPageLayer).SelectMany(l => l.shapes).Where(s => !s.IsDeleted).ToList())
            {
                Add(s);
                if (isSelection && !document.selection.Contains(s)) document.selection.Add(s);
            }
        }

        /// <summary>Takes copies of the shapes for a later Paste.</summary>
        public void Copy()
        {
            document.clipboard = items.Select(s => s.Duplicate()).ToList();
            foreach (Shape c in document.clipboard) { c.owner.Remove(c); c.owner = null; c.layer = null; }
        }

        /// <summary>The box around the shapes: left, bottom, width, height.</summary>
        public System.Drawing.RectangleF BoundRectangle
        {
            get
            {
                if (items.Count == 0) return System.Drawing.RectangleF.Empty;
                double l = items.Min(s => s.LeftX), b = items.Min(s => s.BottomY);
                return new System.Drawing.RectangleF((float)l, (float)b, (float)(items.Max(s => s.RightX) - l), (float)(items.Max(s => s.TopY) - b));
            }
        }

        public double RightX { get { return items.Count == 0 ? 0 : items.Max(s => s.RightX); } }

        public void Remove(Shape shape) { items.Remove(shape); }
        public void RemoveAll() { items.Clear(); }

        /// <summary>Shapes of the range and the groups in it whose name matches (a "*"-pattern, "" for any).</summary>
        public ShapeRange FindShapes(object name = null, object type = null, object recursive = null)
        {
            string pattern = name as string;
            bool deep = !(recursive is bool) || (bool)recursive;
            IEnumerable<Shape> all = deep ? items.SelectMany(s => s.SelfAndMembers()) : items;
            return new ShapeRange(document, all.Where(s => !s.IsDeleted && NameMatches(s.Name, pattern)
                && (!(type is cdrShapeType) || s.Type == (cdrShapeType)type)));
        }

        /// <summary>Makes the range the document's selection.</summary>
        public void CreateSelection()
        {
            Document doc = document ?? items.Select(s => s.Document).FirstOrDefault();
            if (doc == null) return;
            doc.selection.Clear();
            doc.selection.AddRange(items);
        }

        public void Delete()
        {
            foreach (Shape shape in items.ToList()) shape.Delete();
        }

        /// <summary>Puts the shapes into a new group in the place of the first one; returns the group.</summary>
        public Shape Group()
        {
            Shape first = items.FirstOrDefault(s => !s.IsDeleted && s.owner != null);
            if (first == null) return null;
            Document doc = first.Document;
            Shape group = new Shape(doc, cdrShapeType.cdrGroupShape);
            List<Shape> list = first.owner;
            int at = list.IndexOf(first);
            Layer onLayer = first.layer;
            Shape parent = first.Parent;
            var moved = items.Where(s => !s.IsDeleted && s.owner != null).Select(s => new { Shape = s, Owner = s.owner, At = s.owner.IndexOf(s), Layer = s.layer, Parent = s.Parent }).ToList();
            foreach (var m in moved)
            {
                m.Owner.Remove(m.Shape);
                m.Shape.Place(null, group, group.members, group.members.Count);
            }
            group.Place(onLayer, parent, list, Math.Min(at, list.Count));
            group.SetBounds(moved.Min(m => m.Shape.LeftX), moved.Min(m => m.Shape.BottomY),
                moved.Max(m => m.Shape.RightX) - moved.Min(m => m.Shape.LeftX), moved.Max(m => m.Shape.TopY) - moved.Min(m => m.Shape.BottomY));
            doc.Record(() =>
            {
                list.Remove(group);
                group.members.Clear();
                foreach (var m in moved.AsEnumerable().Reverse()) m.Shape.Place(m.Layer, m.Parent, m.Owner, m.At);
            });
            return group;
        }

        /// <summary>Copies every shape next to its original; returns the copies.</summary>
        public ShapeRange Duplicate()
        {
            return new ShapeRange(document, items.Select(s => s.Duplicate()).ToList());
        }

        /// <summary>Moves the range so that its reference point lands on (x, y).</summary>
        public void SetPosition(double x, double y)
        {
            if (items.Count == 0) return;
            bool top = (document ?? items[0].Document).ReferencePoint == cdrReferencePoint.cdrTopLeft;
            double left = items.Min(s => s.LeftX);
            double refY = top ? items.Max(s => s.TopY) : items.Min(s => s.BottomY);
            foreach (Shape shape in items) shape.Move(x - left, y - refY);
        }

        public IEnumerator<Shape> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        /// <summary>A range passed where a shape list is expected: the list of the range's shapes.</summary>
        public static implicit operator Shapes(ShapeRange range) { return range == null ? null : range.Shapes; }

        private static bool NameMatches(string name, string pattern)
        {
            if (string.IsNullOrEmpty(pattern) || pattern == "*") return true;
            if (!pattern.Contains("*")) return name == pattern;
            string[] parts = pattern.Split('*');
            int at = 0;
            for (int i = 0; i < parts.Length; i++)
            {
                int found = (name ?? string.Empty).IndexOf(parts[i], at, StringComparison.Ordinal);
                if (found < 0 || (i == 0 && found != 0)) return false;
                at = found + parts[i].Length;
            }
            return parts[parts.Length - 1].Length == 0 || at == (name ?? string.Empty).Length;
        }
    }

    /// <summary>An object on a layer, inside a group or inside a PowerClip.</summary>
    public class Shape
    {
        internal readonly List<Shape> members = new List<Shape>();
        internal readonly List<Shape> clipContents = new List<Shape>();
        internal List<Shape> owner;
        internal Layer layer;
        internal double left, bottom, width, height;
        internal int subPaths = 1;
        /// <summary>Whether the shape is a PowerClip frame: it stays one when its contents go.</summary>
        internal bool clipFrame;
        /// <summary>A curve's closed outline (x, y pairs), a line's two ends; empty for other shapes.</summary>
        internal List<double[]> points = new List<double[]>();

        internal Shape(Document document, cdrShapeType type)
        {
            Document = document;
            Type = type;
            Name = string.Empty;
            StaticID = document.NewStaticID();
            Outline = new Outline(this);
            Fill = new Fill(this);
            if (type == cdrShapeType.cdrTextShape) Text = new Text(this);
            if (type == cdrShapeType.cdrRectangleShape) Rectangle = new Rectangle();
        }

        /// <summary>A rectangle's corners; null for other shapes.</summary>
        public Rectangle Rectangle { get; private set; }

        internal Document Document { get; private set; }
        public cdrShapeType Type { get; internal set; }
        public string Name { get; set; }
        /// <summary>The shape's id; setting it gives the shape another's id (no new shape is numbered with it).</summary>
        public int StaticID { get { return staticID; } set { staticID = value; Document.UseStaticID(value); } }
        private int staticID;
        public bool Hidden { get; set; }
        /// <summary>Whether the shape is kept where it is (not moved by arranging commands).</summary>
        public bool Static { get; set; }
        /// <summary>Whether a conversion to another type keeps the name (otherwise it is emptied).</summary>
        public bool PreserveNameWhenTypeChanged { get; set; }
        public bool IsDeleted { get; internal set; }
        public Outline Outline { get; private set; }
        public Fill Fill { get; private set; }
        public Text Text { get; private set; }
        /// <summary>A bitmap's image data; null for other shapes.</summary>
        public CorelBitmapX Bitmap { get; internal set; }
        /// <summary>The file of the shape's preview image; the stand-in renders none, so null.</summary>
        public PreviewBitmap PreviewBitmap { get; internal set; }
        /// <summary>The symbol instance; null unless the shape is a symbol.</summary>
        public Symbol Symbol { get; internal set; }
        /// <summary>The PowerClip container; null unless the shape is a PowerClip frame (with contents or empty).</summary>
        public PowerClip PowerClip { get { return clipFrame || clipContents.Count(s => !s.IsDeleted) > 0 ? new PowerClip(this) : null; } }
        /// <summary>The shape's outline as a curve (its length and the area it encloses).</summary>
        public Curve DisplayCurve { get { return new Curve(this); } }
        public Shapes Shapes { get { return new Shapes(() => members); } }
        /// <summary>The pages the shape lies on.</summary>
        public Pages Pages { get { Layer l = Layer; return new Pages(() => l == null ? new Page[0] : new[] { l.Page }, null); } }
        /// <summary>The group that holds the shape, or null.</summary>
        public Shape Parent { get; internal set; }
        public Layer Layer { get { return layer ?? (Parent != null ? Parent.Layer : ClipParent != null ? ClipParent.Layer : null); } }
        internal Shape ClipParent { get; set; }
        public int Index { get { return owner == null ? 0 : owner.IndexOf(this) + 1; } }
        public cdrRenderStatus RenderStatus { get { return Hidden || IsDeleted ? cdrRenderStatus.cdrNoRender : cdrRenderStatus.cdrRendered; } }

        public double LeftX { get { return left; } }
        public double RightX { get { return left + width; } }
        public double TopY { get { return bottom + height; } }
        public double BottomY { get { return bottom; } }
        public double SizeWidth { get { return width; } }
        public double SizeHeight { get { return height; } }

        /// <summary>Moves and sizes the shape to the box with its bottom-left corner at (x, y).</summary>
        public void SetBoundingBox(double x, double y, double width, double height)
        {
            double oldX = left, oldY = bottom, oldW = this.width, oldH = this.height;
            SetBounds(x, y, width, height);
            Document.Record(() => SetBounds(oldX, oldY, oldW, oldH));
        }

        public void Delete()
        {
            if (IsDeleted) return;
            List<Shape> list = owner;
            int at = list == null ? -1 : list.IndexOf(this);
            if (at >= 0) list.RemoveAt(at);
            IsDeleted = true;
            Document.selection.Remove(this);
            Document.Record(() => { IsDeleted = false; if (at >= 0) list.Insert(at, this); });
        }

        /// <summary>Turns the shape (with its members) about its centre by a multiple of 90 degrees, counter-clockwise.</summary>
        public void Rotate(double angle)
        {
            int quarters = ((int)Math.Round(angle / 90) % 4 + 4) % 4;
            if (quarters == 0) return;
            double cx = left + width / 2, cy = bottom + height / 2;
            TurnAbout(cx, cy, quarters);
            Document.Record(() => TurnAbout(cx, cy, 4 - quarters));
        }

        private void TurnAbout(double cx, double cy, int quarters)
        {
            for (int q = 0; q < quarters; q++)
            {
                double x = left + width / 2 - cx, y = bottom + height / 2 - cy;
                SetBounds(cx - y - height / 2, cy + x - width / 2, height, width);
            }
            foreach (Shape s in members.Concat(clipContents)) s.TurnAbout(cx, cy, quarters);
        }

        /// <summary>Moves the shape so that its reference point (the document's) lands on (x, y).</summary>
        public void SetPosition(double x, double y)
        {
            double refY = Document.ReferencePoint == cdrReferencePoint.cdrTopLeft ? TopY : bottom;
            Move(x - left, y - refY);
        }

        public void MoveToLayer(Layer target)
        {
            if (target == null || IsDeleted) return;
            List<Shape> list = owner;
            int at = list == null ? -1 : list.IndexOf(this);
            Layer oldLayer = layer;
            Shape oldParent = Parent, oldClip = ClipParent;
            if (at >= 0) list.RemoveAt(at);
            Place(target, null, target.shapes, 0);
            Document.Record(() => { target.shapes.Remove(this); if (at >= 0) Place(oldLayer, oldParent, list, at); ClipParent = oldClip; });
        }

        /// <summary>Puts the shape at the back of its layer or group.</summary>
        public void SendToBack()
        {
            if (owner == null) return;
            List<Shape> list = owner;
            int at = list.IndexOf(this);
            list.RemoveAt(at);
            list.Add(this);
            Document.Record(() => { list.Remove(this); list.Insert(at, this); });
        }

        /// <summary>Copies the shape (with its members and contents) on top of another layer; returns the copy.</summary>
        public Shape CopyToLayer(Layer target)
        {
            Shape copy = Clone(null);
            copy.Place(target, null, target.shapes, 0);
            Document.Record(() => { target.shapes.Remove(copy); copy.IsDeleted = true; });
            return copy;
        }

        /// <summary>Copies the shape (with its members and contents) just in front of itself.</summary>
        public Shape Duplicate()
        {
            Shape copy = Clone(Parent);
            copy.ClipParent = ClipParent;
            if (owner != null) owner.Insert(owner.IndexOf(this), copy);
            List<Shape> list = owner;
            Document.Record(() => { if (list != null) list.Remove(copy); copy.IsDeleted = true; });
            return copy;
        }

        /// <summary>A shape that can be split: a curve of more than one sub-path.</summary>
        public bool CanBreakApart() { return Type == cdrShapeType.cdrCurveShape && subPaths > 1; }

        /// <summary>Splits a curve into one curve per sub-path, in its place; an empty PowerClip frame stops being one.</summary>
        public ShapeRange BreakApart()
        {
            ShapeRange result = new ShapeRange(Document, new[] { this });
            if (clipFrame && PowerClip.Shapes.Count == 0)
            {
                // An empty PowerClip frame broken apart is a plain object again.
                clipFrame = false;
                Document.Record(() => clipFrame = true);
            }
            if (!CanBreakApart() || owner == null) return result;
            int parts = subPaths;
            List<Shape> list = owner;
            List<Shape> made = new List<Shape>();
            subPaths = 1;
            for (int i = 1; i < parts; i++)
            {
                Shape part = Clone(Parent);
                list.Insert(list.IndexOf(this) + 1, part);
                made.Add(part);
                result.Add(part);
            }
            Document.Record(() => { subPaths = parts; foreach (Shape s in made) { list.Remove(s); s.IsDeleted = true; } });
            return result;
        }

        /// <summary>Ungroups one level: the members take the group's place; returns them.</summary>
        public ShapeRange UngroupEx(CdrUngroupOptions options = CdrUngroupOptions.cdrUngroupModeDoNotRecurse)
        {
            if (Type != cdrShapeType.cdrGroupShape || owner == null) return new ShapeRange(Document, new[] { this });
            List<Shape> list = owner;
            int at = list.IndexOf(this);
            List<Shape> freed = members.Where(s => !s.IsDeleted).ToList();
            list.RemoveAt(at);
            list.InsertRange(at, freed);
            foreach (Shape s in freed) { s.owner = list; s.Parent = Parent; s.layer = layer; }
            members.Clear();
            IsDeleted = true;
            Document.selection.Remove(this);
            Document.Record(() =>
            {
                foreach (Shape s in freed) { list.Remove(s); s.owner = members; s.Parent = this; s.layer = null; }
                members.AddRange(freed);
                list.Insert(at, this);
                IsDeleted = false;
            });
            return new ShapeRange(Document, freed);
        }

        /// <summary>Selects the members of the group (added to the selection or in its place).</summary>
        public void SelectShapesFromGroup(bool addToSelection)
        {
            if (!addToSelection) Document.selection.Clear();
            foreach (Shape s in members.Where(s => !s.IsDeleted && !Document.selection.Contains(s))) Document.selection.Add(s);
        }

        public ShapeRange ToShapeRange() { return new ShapeRange(Document, new[] { this }); }

        /// <summary>Makes this shape the whole selection.</summary>
        public void CreateSelection()
        {
            Document.selection.Clear();
            Document.selection.Add(this);
        }

        internal void ConvertToCurves()
        {
            if (IsDeleted || Type == cdrShapeType.cdrCurveShape || Type == cdrShapeType.cdrGroupShape
                || Type == cdrShapeType.cdrBitmapShape || Type == cdrShapeType.cdrGuidelineShape) return;
            cdrShapeType oldType = Type;
            string oldName = Name;
            Text oldText = Text;
            Symbol oldSymbol = Symbol;
            Type = cdrShapeType.cdrCurveShape;
            if (oldType == cdrShapeType.cdrTextShape) subPaths = Math.Max(1, oldText.Story.Count);
            Text = null;
            Symbol = null;
            if (!PreserveNameWhenTypeChanged) Name = string.Empty;
            Document.Record(() => { Type = oldType; Name = oldName; Text = oldText; Symbol = oldSymbol; subPaths = 1; });
        }

        internal void Move(double dx, double dy)
        {
            if (dx == 0 && dy == 0) return;
            Shift(dx, dy);
            Document.Record(() => Shift(-dx, -dy));
        }

        private void Shift(double dx, double dy)
        {
            left += dx;
            bottom += dy;
            foreach (double[] p in points) { p[0] += dx; p[1] += dy; }
            foreach (Shape s in members.Concat(clipContents)) s.Shift(dx, dy);
        }

        internal void Place(Layer onLayer, Shape parent, List<Shape> list, int at)
        {
            layer = parent == null ? onLayer : null;
            Parent = parent;
            owner = list;
            list.Insert(Math.Min(at, list.Count), this);
        }

        internal void SetBounds(double x, double y, double w, double h)
        {
            // The outline's points keep their place in the box.
            foreach (double[] p in points)
            {
                p[0] = x + (width == 0 ? 0 : (p[0] - left) * w / width);
                p[1] = y + (height == 0 ? 0 : (p[1] - bottom) * h / height);
            }
            left = x; bottom = y; width = w; height = h;
        }

        internal IEnumerable<Shape> SelfAndMembers()
        {
            yield return this;
            foreach (Shape s in members.Where(m => !m.IsDeleted).SelectMany(m => m.SelfAndMembers())) yield return s;
        }

        internal int DescendantCount()
        {
            return members.Concat(clipContents).Where(s => !s.IsDeleted).Sum(s => 1 + s.DescendantCount());
        }

        private Shape Clone(Shape parent)
        {
            Shape copy = new Shape(Document, Type)
            {
                Name = Name, Hidden = Hidden, Static = Static, PreserveNameWhenTypeChanged = PreserveNameWhenTypeChanged,
                subPaths = subPaths, Parent = parent, layer = parent == null ? layer : null, owner = owner,
                clipFrame = clipFrame, points = points.Select(p => (double[])p.Clone()).ToList(),
            };
            copy.SetBounds(left, bottom, width, height);
            copy.Outline.CopyFrom(Outline);
            if (Rectangle != null) { copy.Rectangle.SetRadius(Rectangle.CornerUpperLeft, Rectangle.CornerUpperRight, Rectangle.CornerLowerRight, Rectangle.CornerLowerLeft); copy.Rectangle.CornerType = Rectangle.CornerType; }
            copy.Fill.CopyFrom(Fill);
            if (Text != null) copy.Text.Story.characters.AddRange(Text.Story.characters.Select(c => c.Clone()));
            if (Bitmap != null) copy.Bitmap = new CorelBitmapX(Bitmap.Type, Bitmap.AverageColor, Bitmap.ResolutionX);
            if (Symbol != null) copy.Symbol = new Symbol(Symbol.Master, copy);
            foreach (Shape m in members.Where(m => !m.IsDeleted))
            {
                Shape c = m.Clone(copy);
                c.owner = copy.members;
                copy.members.Add(c);
            }
            foreach (Shape m in clipContents.Where(m => !m.IsDeleted))
            {
                Shape c = m.Clone(null);
                c.layer = null;
                c.ClipParent = copy;
                c.owner = copy.clipContents;
                copy.clipContents.Add(c);
            }
            return copy;
        }
    }

    /// <summary>The shapes a shape clips.</summary>
    public class PowerClip
    {
        private readonly Shape container;
        internal PowerClip(Shape container) { this.container = container; }
        public Shapes Shapes { get { return new Shapes(() => container.clipContents); } }

        /// <summary>Moves the contents out in front of the frame, which stays an empty frame; returns them.</summary>
        public ShapeRange ExtractShapes()
        {
            List<Shape> freed = container.clipContents.Where(s => !s.IsDeleted).ToList();
            List<Shape> list = container.owner;
            container.clipContents.RemoveAll(s => freed.Contains(s));
            container.clipFrame = true;
            foreach (Shape s in freed)
            {
                s.ClipParent = null;
                s.Place(container.layer, container.Parent, list, list.IndexOf(container));
            }
            container.Document.Record(() =>
            {
                foreach (Shape s in freed) { list.Remove(s); s.Place(null, null, container.clipContents, container.clipContents.Count); s.ClipParent = container; }
            });
            return new ShapeRange(container.Document, freed);
        }
    }

    /// <summary>A shape's outline as a curve: rectangles and ellipses from their box, curves from their points.</summary>
    public class Curve
    {
        private readonly Shape shape;
        internal Curve(Shape shape) { this.shape = shape; }

        /// <summary>The length of the outline.</summary>
        public double Length
        {
            get
            {
                double a = shape.width / 2, b = shape.height / 2;
                switch (shape.Type)
                {
                    case cdrShapeType.cdrRectangleShape:
                        return 2 * (shape.width + shape.height);
                    case cdrShapeType.cdrEllipseShape:
                        // Ramanujan's approximation.
                        return Math.PI * (3 * (a + b) - Math.Sqrt((3 * a + b) * (a + 3 * b)));
                    case cdrShapeType.cdrCurveShape:
                        List<double[]> p = shape.points;
                        // A line (two ends) is not closed: its length counts once.
                        return Enumerable.Range(0, p.Count == 2 ? 1 : p.Count).Sum(i => Math.Sqrt(Math.Pow(p[(i + 1) % p.Count][0] - p[i][0], 2) + Math.Pow(p[(i + 1) % p.Count][1] - p[i][1], 2)));
                    default:
                        return 0;
                }
            }
        }

        /// <summary>The area the outline encloses.</summary>
        public double Area
        {
            get
            {
                switch (shape.Type)
                {
                    case cdrShapeType.cdrRectangleShape:
                        return shape.width * shape.height;
                    case cdrShapeType.cdrEllipseShape:
                        return Math.PI * shape.width * shape.height / 4;
                    case cdrShapeType.cdrCurveShape:
                        List<double[]> p = shape.points;
                        return Math.Abs(Enumerable.Range(0, p.Count).Sum(i => p[i][0] * p[(i + 1) % p.Count][1] - p[(i + 1) % p.Count][0] * p[i][1])) / 2;
                    default:
                        return 0;
                }
            }
        }
    }

    /// <summary>A bitmap's image data: its colour mode, average colour and resolution.</summary>
    public class CorelBitmapX
    {
        internal CorelBitmapX(cdrImageType type, Color averageColor, int resolution = 300) { Type = type; AverageColor = averageColor; ResolutionX = ResolutionY = resolution; }
        public cdrImageType Type { get; internal set; }
        internal Color AverageColor { get; set; }
        /// <summary>The horizontal and vertical dots per inch.</summary>
        public int ResolutionX { get; internal set; }
        public int ResolutionY { get; internal set; }
    }

    /// <summary>A preview image of a shape, written to a file.</summary>
    public class PreviewBitmap
    {
        public string Filename { get; internal set; }
    }

    public class Symbol
    {
        private readonly Shape instance;
        internal Symbol(SymbolDefinition master, Shape instance) { Master = master; this.instance = instance; }
        public SymbolDefinition Master { get; private set; }

        /// <summary>
        /// Turns the instance into plain objects in its place; the stand-in keeps no shapes in a
        /// definition, so the instance becomes a curve of its box. Returns the objects.
        /// </summary>
        public ShapeRange RevertToShapes()
        {
            Shape s = instance;
            s.Type = cdrShapeType.cdrCurveShape;
            s.Symbol = null;
            s.points = new List<double[]> { new[] { s.left, s.bottom }, new[] { s.RightX, s.bottom }, new[] { s.RightX, s.TopY }, new[] { s.left, s.TopY } };
            s.Document.Record(() => { s.Type = cdrShapeType.cdrSymbolShape; s.Symbol = this; s.points = new List<double[]>(); });
            return new ShapeRange(s.Document, new[] { s });
        }
    }

    /// <summary>A symbol definition in the document's symbol library.</summary>
    public class SymbolDefinition
    {
        internal SymbolDefinition(int staticID, string name) { StaticID = staticID; Name = name; }
        public int StaticID { get; private set; }
        internal string Name { get; set; }
        /// <summary>A user flag kept with the definition.</summary>
        public bool Custom2 { get; set; }
    }

    /// <summary>A colour: its model, its values in that model and, for a spot colour, its name.</summary>
    public class Color
    {
        internal double[] values;

        internal Color() : this(cdrColorType.cdrColorRGB, new double[] { 0, 0, 0 }) { }

        internal Color(cdrColorType type, double[] values, string name = "")
        {
            Type = type;
            this.values = values;
            Name = name ?? string.Empty;
        }

        public cdrColorType Type { get; private set; }
        public string Name { get; set; }

        public void CopyAssign(Color source)
        {
            if (source == null) return;
            Type = source.Type;
            values = (double[])source.values.Clone();
            Name = source.Name;
        }

        /// <summary>Turns a CMYK, gray or spot colour into its RGB equivalent; RGB and Lab stay.</summary>
        public void ConvertToDeviceIndependentColor()
        {
            double r, g, b;
            switch (Type)
            {
                case cdrColorType.cdrColorGray:
                    r = g = b = values[0];
                    break;
                case cdrColorType.cdrColorCMYK:
                case cdrColorType.cdrColorPantone:
                    double k = values[3] / 100.0;
                    r = 255 * (1 - values[0] / 100.0) * (1 - k);
                    g = 255 * (1 - values[1] / 100.0) * (1 - k);
                    b = 255 * (1 - values[2] / 100.0) * (1 - k);
                    break;
                default:
                    return;
            }
            Type = cdrColorType.cdrColorRGB;
            values = new[] { Math.Round(r), Math.Round(g), Math.Round(b) };
            Name = string.Empty;
        }

        /// <summary>The red, green and blue (0 to 255) of the colour's RGB equivalent; a Lab colour gives its own values, kept in range.</summary>
        public int RGBRed { get { return RgbPart(0); } }
        public int RGBGreen { get { return RgbPart(1); } }
        public int RGBBlue { get { return RgbPart(2); } }

        private int RgbPart(int index)
        {
            Color rgb = Clone();
            rgb.ConvertToDeviceIndependentColor();
            return (int)Math.Max(0, Math.Min(255, Math.Round(rgb.values[index])));
        }

        /// <summary>The cyan, magenta, yellow and black (0 to 100) of a CMYK or spot colour; 0 for other models.</summary>
        public int CMYKCyan { get { return CmykPart(0); } }
        public int CMYKMagenta { get { return CmykPart(1); } }
        public int CMYKYellow { get { return CmykPart(2); } }
        public int CMYKBlack { get { return CmykPart(3); } }

        private int CmykPart(int index)
        {
            bool cmyk = Type == cdrColorType.cdrColorCMYK || Type == cdrColorType.cdrColorPantone;
            return cmyk ? (int)Math.Round(values[index]) : 0;
        }

        internal Color Clone() { return new Color(Type, (double[])values.Clone(), Name); }

        internal bool IsSpot { get { return Type == cdrColorType.cdrColorPantone; } }

        internal string Format()
        {
            string model = Type == cdrColorType.cdrColorPantone ? "Pantone" : Type.ToString().Substring("cdrColor".Length);
            string text = model + ":" + string.Join(",", values.Select(v => v.ToString(CultureInfo.InvariantCulture)));
            return Name.Length > 0 ? text + ":" + Name : text;
        }

        internal static Color Parse(string text)
        {
            string[] parts = text.Split(new[] { ':' }, 3);
            cdrColorType type = parts[0] == "Pantone" ? cdrColorType.cdrColorPantone
                : (cdrColorType)Enum.Parse(typeof(cdrColorType), "cdrColor" + parts[0]);
            double[] values = parts[1].Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            return new Color(type, values, parts.Length > 2 ? parts[2] : string.Empty);
        }
    }

    /// <summary>A rectangle's corners: their radii (in the document's units) and their kind.</summary>
    public class Rectangle
    {
        public double CornerUpperLeft { get; private set; }
        public double CornerUpperRight { get; private set; }
        public double CornerLowerRight { get; private set; }
        public double CornerLowerLeft { get; private set; }
        public cdrCornerType CornerType { get; set; }

        public void SetRadius(double radiusUL, double radiusUR, double radiusLR, double radiusLL)
        {
            CornerUpperLeft = radiusUL;
            CornerUpperRight = radiusUR;
            CornerLowerRight = radiusLR;
            CornerLowerLeft = radiusLL;
        }
    }

    public class Outline
    {
        private readonly Shape shape;
        internal Outline(Shape shape)
        {
            this.shape = shape;
            Color = new Color();
            Width = 0.2;
            ScaleOn = false;
        }

        public cdrOutlineType Type { get; set; }
        public double Width { get; set; }
        public Color Color { get; private set; }
        internal bool ScaleOn { get; set; }
        internal bool BehindFillOn { get; set; }

        /// <summary>Whether the width follows the shape's scaling.</summary>
        public cdrTriState? Scale
        {
            get { return ScaleOn ? cdrTriState.cdrTrue : cdrTriState.cdrFalse; }
            set { if (value.HasValue && value != cdrTriState.cdrUndefined) ScaleOn = value == cdrTriState.cdrTrue; }
        }

        /// <summary>Whether the outline is drawn behind the fill.</summary>
        public cdrTriState? BehindFill
        {
            get { return BehindFillOn ? cdrTriState.cdrTrue : cdrTriState.cdrFalse; }
            set { if (value.HasValue && value != cdrTriState.cdrUndefined) BehindFillOn = value == cdrTriState.cdrTrue; }
        }

        /// <summary>The outline colour when it is a spot colour, otherwise null.</summary>
        public Color SpotOutlineColor { get { return Color.IsSpot ? Color : null; } }

        /// <summary>Sets several properties at once; a negative width, or cdrUndefined, leaves that one as it is.</summary>
        public void SetProperties(double width = -1, int rounded = -1, cdrTriState scale = cdrTriState.cdrUndefined, cdrTriState behindFill = cdrTriState.cdrUndefined)
        {
            double oldWidth = Width;
            bool oldScale = ScaleOn, oldBehind = BehindFillOn;
            cdrOutlineType oldType = Type;
            if (width >= 0) { Width = width; Type = width > 0 ? cdrOutlineType.cdrOutline : cdrOutlineType.cdrNoOutline; }
            Scale = scale;
            BehindFill = behindFill;
            shape.Document.Record(() => { Width = oldWidth; ScaleOn = oldScale; BehindFillOn = oldBehind; Type = oldType; });
        }

        internal void CopyFrom(Outline other)
        {
            Type = other.Type;
            Width = other.Width;
            Color = other.Color.Clone();
            ScaleOn = other.ScaleOn;
            BehindFillOn = other.BehindFillOn;
        }
    }

    /// <summary>The outlines of all the shapes in a range, set together.</summary>
    public class RangeOutline
    {
        private readonly List<Shape> shapes;
        internal RangeOutline(List<Shape> shapes) { this.shapes = shapes; }

        /// <summary>cdrTrue or cdrFalse when all shapes agree, otherwise cdrUndefined.</summary>
        public cdrTriState? Scale
        {
            get
            {
                List<bool> on = shapes.Select(s => s.Outline.ScaleOn).Distinct().ToList();
                return on.Count == 1 ? (on[0] ? cdrTriState.cdrTrue : cdrTriState.cdrFalse) : cdrTriState.cdrUndefined;
            }
            set { foreach (Shape s in shapes) s.Outline.Scale = value; }
        }
    }

    public class Fill
    {
        private readonly Shape shape;
        private Color uniformColor;

        internal Fill(Shape shape) { this.shape = shape; }

        public cdrFillType Type { get; private set; }
        /// <summary>Whether the shape has a fill at all.</summary>
        public bool Visible { get { return Type != cdrFillType.cdrNoFill; } }
        /// <summary>The uniform fill's colour, or null without a uniform fill.</summary>
        public Color UniformColor { get { return Type == cdrFillType.cdrUniformFill ? uniformColor : null; } }
        /// <summary>The fill colour when it is a spot colour, otherwise null.</summary>
        public Color SpotColor { get { return UniformColor != null && UniformColor.IsSpot ? UniformColor : null; } }

        public void ApplyNoFill()
        {
            cdrFillType oldType = Type;
            Type = cdrFillType.cdrNoFill;
            shape.Document.Record(() => Type = oldType);
        }

        /// <summary>Fills the shape with the colour (a copy of it); a text shape's characters take it too.</summary>
        public void ApplyUniformFill(Color color)
        {
            cdrFillType oldType = Type;
            Color oldColor = uniformColor;
            SetUniform(color.Clone());
            List<TextFont> fonts = shape.Text == null ? new List<TextFont>() : shape.Text.Story.characters.Select(c => c.Font).ToList();
            List<Color> oldFills = fonts.Select(f => f.FillColor).ToList();
            foreach (TextFont f in fonts) f.FillColor = color.Clone();
            shape.Document.Record(() => { Type = oldType; uniformColor = oldColor; for (int i = 0; i < fonts.Count; i++) fonts[i].FillColor = oldFills[i]; });
        }

        internal void SetUniform(Color color)
        {
            Type = cdrFillType.cdrUniformFill;
            uniformColor = color;
        }

        internal void CopyFrom(Fill other)
        {
            Type = other.Type;
            uniformColor = other.uniformColor == null ? null : other.uniformColor.Clone();
        }
    }

    /// <summary>The text of a text shape.</summary>
    public class Text
    {
        internal Text(Shape shape) { Story = new TextRange(new List<Character>()); }
        /// <summary>All the characters of the text.</summary>
        public TextRange Story { get; private set; }
    }

    /// <summary>A run of characters of a text, 1-based; changes made through it change the characters.</summary>
    public class TextRange
    {
        internal readonly List<Character> characters;
        internal TextRange(List<Character> characters) { this.characters = characters; }

        public int Count { get { return characters.Count; } }
        public bool IsEmpty { get { return characters.Count == 0; } }
        public Character this[int index] { get { return characters[index - 1]; } }
        /// <summary>The range's text; setting it replaces the characters, each new one in the first one's font.</summary>
        public string Text
        {
            get { return string.Concat(characters.Select(c => c.Text)); }
            set
            {
                TextFont font = characters.Count == 0 ? new TextFont() : characters[0].Font;
                characters.Clear();
                foreach (char c in value ?? string.Empty) characters.Add(new Character(c.ToString(), font.Clone()));
            }
        }
        /// <summary>The characters of the range, one by one.</summary>
        public TextRange Characters { get { return this; } }
        /// <summary>The range's paragraphs, as one range of their characters.</summary>
        public TextRange Paragraphs { get { return this; } }
        public TextRange All() { return this; }

        /// <summary>The first character's font; setting it gives every character that font name.</summary>
        public TextFont Font
        {
            get { return characters.Count == 0 ? new TextFont() : characters[0].Font; }
            set { foreach (Character c in characters) c.Font.Name = value.Name; }
        }

        public bool Bold
        {
            get { return characters.Count > 0 && characters.All(c => c.Font.Bold); }
            set { foreach (Character c in characters) c.Font.Bold = value; }
        }

        public bool Italic
        {
            get { return characters.Count > 0 && characters.All(c => c.Font.Italic); }
            set { foreach (Character c in characters) c.Font.Italic = value; }
        }

        public double Size
        {
            get { return characters.Count == 0 ? 0 : characters[0].Font.Size; }
            set { foreach (Character c in characters) c.Font.Size = value; }
        }
    }

    public class Character
    {
        internal Character(string text, TextFont font) { Text = text; Font = font; }
        public string Text { get; private set; }
        public TextFont Font { get; private set; }
        public cdrTextCharType Type { get { return cdrTextCharType.cdrCharType; } }
        /// <summary>Effects of an inline graphic; plain characters have none.</summary>
        public Effects Effects { get { return new Effects(); } }
        internal Character Clone() { return new Character(Text, Font.Clone()); }
    }

    /// <summary>A character's font: name, size, weight and colours.</summary>
    public class TextFont
    {
        internal TextFont() { Name = string.Empty; Size = 12; FillColor = new Color(); }
        public string Name { get; set; }
        public double Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public Color FillColor { get; internal set; }
        /// <summary>The characters' outline colour, or null when they have no outline.</summary>
        public Color OutlineColor { get; internal set; }
        public string ToLower() { return Name.ToLowerInvariant(); }
        public override string ToString() { return Name; }
        public static implicit operator TextFont(string name) { return new TextFont { Name = name }; }

        internal TextFont Clone()
        {
            return new TextFont { Name = Name, Size = Size, Bold = Bold, Italic = Italic, FillColor = FillColor.Clone(), OutlineColor = OutlineColor == null ? null : OutlineColor.Clone() };
        }
    }

    public class Effects
    {
        private readonly List<Effect> items = new List<Effect>();
        public int Count { get { return items.Count; } }
        public Effect this[int index] { get { return items[index - 1]; } }
    }

    public class Effect
    {
        public cdrEffectType Type { get; internal set; }
        public Outline Outline { get; internal set; }
    }

    /// <summary>Document.Selection as a call, next to the Selection property.</summary>
    public static class DocumentSelectionExtensions
    {
        public static ShapeRange Selection(this Document document) { return document.SelectionRange; }
    }

    /// <summary>Reads and writes the stand-in's document file (format at the top of this file).</summary>
    internal static class DocumentFile
    {
        private const string Header = "seldanor-document 1";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        internal static void Write(Document doc, string fileName)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Header);
            sb.AppendLine(Line("document", "name", Q(doc.Name), "refpoint", doc.ReferencePoint.ToString(), "editacrosslayers", doc.EditAcrossLayers.ToString()));
            foreach (SymbolDefinition s in doc.symbols)
                sb.AppendLine(Line("symbol", "id", N(s.StaticID), "name", Q(s.Name), "custom2", s.Custom2.ToString()));
            foreach (Page page in doc.pages)
            {
                sb.AppendLine(Line("page", "id", N(page.StaticID), "name", Q(page.Name), "width", N(page.SizeWidth), "height", N(page.SizeHeight)) + (page.IsMasterPage ? " master" : ""));
                foreach (Layer layer in page.layers)
                {
                    sb.AppendLine("  " + Line("layer", "name", Q(layer.Name)) + (layer.IsDesktop ? " desktop" : "") + (layer.IsMasterPageLayer ? " masterlayer" : ""));
                    foreach (Shape shape in layer.shapes.Where(s => !s.IsDeleted)) WriteShape(sb, "shape", shape, 4);
                }
            }
            File.WriteAllText(fileName, sb.ToString(), new UTF8Encoding(false));
        }

        private static void WriteShape(StringBuilder sb, string keyword, Shape s, int indent)
        {
            List<string> kv = new List<string>
            {
                "id", N(s.StaticID), "type", s.Type.ToString(), "name", Q(s.Name),
                "x", N(s.left), "y", N(s.bottom), "w", N(s.width), "h", N(s.height),
                "hidden", s.Hidden.ToString(), "static", s.Static.ToString(), "paths", N(s.subPaths),
                "outline", s.Outline.Type.ToString(), "outlinewidth", N(s.Outline.Width), "outlinecolor", Q(s.Outline.Color.Format()),
                "outlinescale", s.Outline.ScaleOn.ToString(), "behindfill", s.Outline.BehindFillOn.ToString(),
                "fill", s.Fill.Type.ToString(),
            };
            if (s.Fill.UniformColor != null) kv.AddRange(new[] { "fillcolor", Q(s.Fill.UniformColor.Format()) });
            if (s.Rectangle != null) kv.AddRange(new[] { "corners", Q(string.Join(",", new[] { s.Rectangle.CornerUpperLeft, s.Rectangle.CornerUpperRight, s.Rectangle.CornerLowerRight, s.Rectangle.CornerLowerLeft }.Select(N))), "cornertype", s.Rectangle.CornerType.ToString() });
            if (s.Symbol != null) kv.AddRange(new[] { "symbol", N(s.Symbol.Master.StaticID) });
            if (s.clipFrame) kv.AddRange(new[] { "powerclip", "True" });
            if (s.points.Count > 0) kv.AddRange(new[] { "points", Q(string.Join(" ", s.points.Select(p => N(p[0]) + "," + N(p[1])))) });
            if (s.Bitmap != null) kv.AddRange(new[] { "image", s.Bitmap.Type.ToString(), "imagecolor", Q(s.Bitmap.AverageColor.Format()), "resolution", N(s.Bitmap.ResolutionX) });
            if (s.Document.selection.Contains(s)) kv.AddRange(new[] { "selected", "True" });
            sb.AppendLine(new string(' ', indent) + Line(keyword, kv.ToArray()));
            if (s.Text != null)
            {
                List<Character> chars = s.Text.Story.characters;
                for (int i = 0; i < chars.Count;)
                {
                    int j = i;
                    StringBuilder run = new StringBuilder();
                    while (j < chars.Count && SameFont(chars[i].Font, chars[j].Font)) run.Append(chars[j++].Text);
                    TextFont f = chars[i].Font;
                    List<string> rkv = new List<string> { "font", Q(f.Name), "size", N(f.Size), "bold", f.Bold.ToString(), "fill", Q(f.FillColor.Format()) };
                    if (f.OutlineColor != null) rkv.AddRange(new[] { "outlinecolor", Q(f.OutlineColor.Format()) });
                    if (f.Italic) rkv.AddRange(new[] { "italic", "True" });
                    rkv.AddRange(new[] { "text", Q(run.ToString()) });
                    sb.AppendLine(new string(' ', indent + 2) + Line("run", rkv.ToArray()));
                    i = j;
                }
            }
            foreach (Shape m in s.members.Where(m => !m.IsDeleted)) WriteShape(sb, "shape", m, indent + 2);
            foreach (Shape c in s.clipContents.Where(m => !m.IsDeleted)) WriteShape(sb, "clip", c, indent + 2);
        }

        private static bool SameFont(TextFont a, TextFont b)
        {
            return a.Name == b.Name && a.Size == b.Size && a.Bold == b.Bold && a.Italic == b.Italic && a.FillColor.Format() == b.FillColor.Format()
                && (a.OutlineColor == null ? b.OutlineColor == null : b.OutlineColor != null && a.OutlineColor.Format() == b.OutlineColor.Format());
        }

        internal static Document Read(Application app, string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);
            if (lines.Length == 0 || lines[0].Trim() != Header) throw new FormatException(fileName + ": not a stand-in document (first line must be \"" + Header + "\").");
            Document doc = new Document(app);
            // Ids given in the file are kept; new ones are numbered above the highest of them.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(string.Join("\n", lines), @"(?<=\s)id=(\d+)"))
                doc.UseStaticID(int.Parse(m.Groups[1].Value, Inv));
            Page page = null;
            Layer layer = null;
            // The shapes open at each depth of indentation, to hang members and contents on.
            List<Tuple<int, Shape>> open = new List<Tuple<int, Shape>>();
            for (int n = 1; n < lines.Length; n++)
            {
                string raw = lines[n];
                if (raw.Trim().Length == 0 || raw.TrimStart().StartsWith("#")) continue;
                int indent = raw.Length - raw.TrimStart(' ').Length;
                Dictionary<string, string> kv;
                string keyword = Parse(raw.Trim(), out kv);
                switch (keyword)
                {
                    case "document":
                        doc.Name = Get(kv, "name", doc.Name);
                        doc.ReferencePoint = (cdrReferencePoint)Enum.Parse(typeof(cdrReferencePoint), Get(kv, "refpoint", "cdrBottomLeft"));
                        doc.EditAcrossLayers = bool.Parse(Get(kv, "editacrosslayers", "False"));
                        break;
                    case "symbol":
                        int sid = int.Parse(kv["id"], Inv);
                        doc.UseStaticID(sid);
                        doc.symbols.Add(new SymbolDefinition(sid, Get(kv, "name", "")) { Custom2 = bool.Parse(Get(kv, "custom2", "False")) });
                        break;
                    case "page":
                        page = new Page(doc, kv.ContainsKey("master"))
                        {
                            Name = Get(kv, "name", ""),
                            SizeWidth = D(Get(kv, "width", "0")),
                            SizeHeight = D(Get(kv, "height", "0")),
                        };
                        if (kv.ContainsKey("id")) { page.StaticID = int.Parse(kv["id"], Inv); doc.UseStaticID(page.StaticID); }
                        doc.AddPage(page);
                        layer = null;
                        break;
                    case "layer":
                        if (page == null) throw new FormatException(fileName + ":" + (n + 1) + ": a layer outside a page.");
                        layer = new Layer(page, Get(kv, "name", "")) { IsDesktop = kv.ContainsKey("desktop"), IsMasterPageLayer = kv.ContainsKey("masterlayer") };
                        page.AddLayer(layer);
                        open.Clear();
                        break;
                    case "shape":
                    case "clip":
                        if (layer == null) throw new FormatException(fileName + ":" + (n + 1) + ": a shape outside a layer.");
                        open.RemoveAll(t => t.Item1 >= indent);
                        Shape holder = open.Count > 0 ? open[open.Count - 1].Item2 : null;
                        Shape shape = ReadShape(doc, kv);
                        if (holder == null) shape.Place(layer, null, layer.shapes, layer.shapes.Count);
                        else if (keyword == "clip") { shape.ClipParent = holder; holder.clipFrame = true; shape.Place(null, null, holder.clipContents, holder.clipContents.Count); }
                        else shape.Place(null, holder, holder.members, holder.members.Count);
                        open.Add(Tuple.Create(indent, shape));
                        break;
                    case "run":
                        open.RemoveAll(t => t.Item1 >= indent);
                        Shape textShape = open.Count > 0 ? open[open.Count - 1].Item2 : null;
                        if (textShape == null || textShape.Text == null) throw new FormatException(fileName + ":" + (n + 1) + ": a run outside a text shape.");
                        TextFont font = new TextFont
                        {
                            Name = Get(kv, "font", ""),
                            Size = D(Get(kv, "size", "12")),
                            Bold = bool.Parse(Get(kv, "bold", "False")),
                            Italic = bool.Parse(Get(kv, "italic", "False")),
                            FillColor = Color.Parse(Get(kv, "fill", "RGB:0,0,0")),
                            OutlineColor = kv.ContainsKey("outlinecolor") ? Color.Parse(kv["outlinecolor"]) : null,
                        };
                        foreach (char c in Get(kv, "text", "")) textShape.Text.Story.characters.Add(new Character(c.ToString(), font.Clone()));
                        break;
                    default:
                        throw new FormatException(fileName + ":" + (n + 1) + ": unknown line \"" + keyword + "\".");
                }
            }
            if (doc.masterPage == null)
            {
                Page master = new Page(doc, true);
                doc.pages.Insert(0, master);
                doc.masterPage = master;
            }
            return doc;
        }

        private static Shape ReadShape(Document doc, Dictionary<string, string> kv)
        {
            Shape s = new Shape(doc, (cdrShapeType)Enum.Parse(typeof(cdrShapeType), Get(kv, "type", "cdrRectangleShape")));
            if (kv.ContainsKey("id")) { s.StaticID = int.Parse(kv["id"], Inv); doc.UseStaticID(s.StaticID); }
            s.Name = Get(kv, "name", "");
            s.SetBounds(D(Get(kv, "x", "0")), D(Get(kv, "y", "0")), D(Get(kv, "w", "0")), D(Get(kv, "h", "0")));
            s.Hidden = bool.Parse(Get(kv, "hidden", "False"));
            s.Static = bool.Parse(Get(kv, "static", "False"));
            s.subPaths = int.Parse(Get(kv, "paths", "1"), Inv);
            s.Outline.Type = (cdrOutlineType)Enum.Parse(typeof(cdrOutlineType), Get(kv, "outline", "cdrNoOutline"));
            s.Outline.Width = D(Get(kv, "outlinewidth", "0.2"));
            if (kv.ContainsKey("outlinecolor")) s.Outline.Color.CopyAssign(Color.Parse(kv["outlinecolor"]));
            s.Outline.ScaleOn = bool.Parse(Get(kv, "outlinescale", "False"));
            s.Outline.BehindFillOn = bool.Parse(Get(kv, "behindfill", "False"));
            if (Get(kv, "fill", "cdrNoFill") == "cdrUniformFill") s.Fill.SetUniform(Color.Parse(Get(kv, "fillcolor", "RGB:0,0,0")));
            if (kv.ContainsKey("symbol")) s.Symbol = new Symbol(doc.FindSymbol(int.Parse(kv["symbol"], Inv)), s);
            s.clipFrame = bool.Parse(Get(kv, "powerclip", "False"));
            if (s.Rectangle != null && kv.ContainsKey("corners"))
            {
                double[] r = kv["corners"].Split(',').Select(D).ToArray();
                s.Rectangle.SetRadius(r[0], r[1], r[2], r[3]);
                s.Rectangle.CornerType = (cdrCornerType)Enum.Parse(typeof(cdrCornerType), Get(kv, "cornertype", "cdrCornerTypeRound"));
            }
            if (kv.ContainsKey("points"))
                s.points = kv["points"].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(',').Select(D).ToArray()).ToList();
            if (kv.ContainsKey("image"))
                s.Bitmap = new CorelBitmapX((cdrImageType)Enum.Parse(typeof(cdrImageType), kv["image"]), Color.Parse(Get(kv, "imagecolor", "RGB:128,128,128")),
                    int.Parse(Get(kv, "resolution", "300"), Inv));
            if (bool.Parse(Get(kv, "selected", "False"))) doc.selection.Add(s);
            return s;
        }

        private static string Get(Dictionary<string, string> kv, string key, string fallback)
        {
            string value;
            return kv.TryGetValue(key, out value) ? value : fallback;
        }

        private static double D(string text) { return double.Parse(text, Inv); }

        private static string N(double value) { return value.ToString("R", Inv); }

        private static string N(int value) { return value.ToString(Inv); }

        private static string Line(string keyword, params string[] keyValues)
        {
            StringBuilder sb = new StringBuilder(keyword);
            for (int i = 0; i + 1 < keyValues.Length; i += 2) sb.Append(' ').Append(keyValues[i]).Append('=').Append(keyValues[i + 1]);
            return sb.ToString();
        }

        private static string Q(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "\\r") + "\"";
        }

        /// <summary>Splits "keyword k=v k="v" flag" into the keyword and its values (a bare flag maps to "").</summary>
        private static string Parse(string line, out Dictionary<string, string> kv)
        {
            kv = new Dictionary<string, string>();
            int i = 0;
            string keyword = Token(line, ref i);
            while (i < line.Length)
            {
                while (i < line.Length && line[i] == ' ') i++;
                if (i >= line.Length) break;
                int eq = i;
                while (eq < line.Length && line[eq] != '=' && line[eq] != ' ') eq++;
                string key = line.Substring(i, eq - i);
                if (eq >= line.Length || line[eq] == ' ') { kv[key] = string.Empty; i = eq; continue; }
                i = eq + 1;
                if (i < line.Length && line[i] == '"')
                {
                    StringBuilder sb = new StringBuilder();
                    for (i++; i < line.Length && line[i] != '"'; i++)
                    {
                        if (line[i] == '\\' && i + 1 < line.Length)
                        {
                            char e = line[++i];
                            sb.Append(e == 'n' ? '\n' : e == 'r' ? '\r' : e);
                        }
                        else sb.Append(line[i]);
                    }
                    i++;
                    kv[key] = sb.ToString();
                }
                else kv[key] = Token(line, ref i);
            }
            return keyword;
        }

        private static string Token(string line, ref int i)
        {
            int start = i;
            while (i < line.Length && line[i] != ' ') i++;
            return line.Substring(start, i - start);
        }
    }
}
