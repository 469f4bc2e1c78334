/*
 * Runs the docker actions against documents that StandIn.Open builds from a small indented text
 * format, then checks the results by shape name. In that format, each deeper level of two spaces
 * puts a line inside the one above it. Each test opens its own document and runs one action object
 * with its option bytes or scope. The actions cover guides, PowerClips, symbols, page breaking,
 * alignment, splitting and area pricing. The test then reads the page back. Several tests share
 * the Document text, so changing it moves their expectations.
 */
using System.IO;
using System.Linq;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Scripts.Info;
using SELDANOR.Scripts.Iterators;
using SELDANOR.Scripts.Pro;
using Xunit;

namespace SELDANOR.Tests
{
    public class DockerActionTests
    {
        /// <summary>
        /// One page and one layer: a free guideline, a group nesting a second guideline beside an
        /// ellipse, and a rectangle whose clip line makes the small ellipse its PowerClip content.
        /// </summary>
        private const string Document =
            "seldanor-document 1\n" +
            "page id=1 name=\"P1\" width=210 height=297\n" +
            "  layer name=\"L1\"\n" +
            "    shape id=2 type=cdrGuidelineShape name=\"guide\" x=50 y=0 w=0 h=297\n" +
            "    shape id=3 type=cdrGroupShape name=\"group\" x=0 y=0 w=10 h=10\n" +
            "      shape id=4 type=cdrGuidelineShape name=\"inner\" x=0 y=5 w=10 h=0\n" +
            "      shape id=5 type=cdrEllipseShape name=\"member\" x=0 y=0 w=10 h=10\n" +
            "    shape id=6 type=cdrRectangleShape name=\"frame\" x=20 y=20 w=30 h=30\n" +
            "      clip id=7 type=cdrEllipseShape name=\"content\" x=25 y=25 w=5 h=5\n";

        [Fact]
        public void TheDockersVerdictFromAScriptNameIsNotValidWithoutAStoredLicence()
        {
            // The status is built only from the script name, with no licence written before; the
            // assertions require a third verdict from it, neither Valid nor None.
            var status = new ScriptLicenseStatus(ActiveScript.AreaPerimeter);
            Assert.True(status != ScriptLicenseStatus.Valid);
            Assert.True(status != ScriptLicenseStatus.None);
        }

        [Fact]
        public void DeletingTheGuidesOfThePageRemovesGuidelinesInGroupsTooAndKeepsTheShapes()
        {
            var app = StandIn.Open(Document);
            // The zone value carries the description "Page" and nothing is selected; the
            // assertions expect every guideline on the page to go, the one nested in the group
            // too, while the group's ellipse and the frame remain.
            new GuidesManager(app).DeleteGuides(Tools.EnumWithDesc("Page", GuidesZones.Selected));

            var shapes = app.ActivePage.Shapes;
            Assert.Null(shapes["guide"]);
            Assert.Null(shapes["group"].Shapes["inner"]);
            Assert.NotNull(shapes["group"].Shapes["member"]);
            Assert.NotNull(shapes["frame"]);
        }

        [Fact]
        public void PowerclipDeleteContentEmptiesTheContainer()
        {
            var app = StandIn.Open(Document);
            var actions = new PowerclipActions(app);
            // The first option byte picks the PowerClip action and the second what follows it; the
            // assertions expect the content to be deleted and Message to stay empty.
            actions.Run(GuidesZones.CurrentPage, new byte[] { 2, 3 });

            Assert.Equal("", actions.Message);
            Assert.Equal(0, app.ActivePage.Shapes["frame"].PowerClip.Shapes.Count);
        }

        [Fact]
        public void PowerclipToGroupLeavesTheFrameAndItsContentAsOneGroupWithNoPowerclip()
        {
            var app = StandIn.Open(Document);
            new PowerclipActions(app).Run(GuidesZones.CurrentPage, new byte[] { 0, 3 });

            // After grouping, the frame is a member of a new group rather than a page-level shape,
            // so the group is found as the only group holding a shape named frame.
            var group = app.ActivePage.Shapes.All().Single(s => s.Type == cdrShapeType.cdrGroupShape && s.Shapes["frame"] != null);
            Assert.Null(group.Shapes["frame"].PowerClip);
            Assert.NotNull(group.Shapes["content"]);
            Assert.Null(app.ActivePage.Shapes["frame"]);
        }

        [Theory]
        [InlineData(3, true)]
        [InlineData(2, false)]
        public void PowerclipExtractPutsTheContentsOnTheLayerAndLeavesTheFrameEmpty(byte emptyAction, bool frameStays)
        {
            // The added line sits at the clip depth, which gives the frame a second content shape,
            // so extraction must move both onto the layer.
            var app = StandIn.Open(Document + "      clip id=8 type=cdrRectangleShape name=\"second\" x=30 y=30 w=5 h=5\n");
            new PowerclipActions(app).Run(GuidesZones.CurrentPage, new byte[] { 1, emptyAction });

            var layer = app.ActivePage.Layers["L1"];
            Assert.NotNull(layer.Shapes["content"]);
            Assert.NotNull(layer.Shapes["second"]);
            // The second byte decides the emptied frame: 3 keeps it with an empty PowerClip, while
            // 2 removes it.
            Assert.Equal(frameStays, layer.Shapes["frame"] != null);
            if (frameStays)
                Assert.Equal(0, layer.Shapes["frame"].PowerClip.Shapes.Count);
        }

        /// <summary>
        /// One rectangle flagged as a PowerClip with no content, and a two-path curve that is not a
        /// container; only the first may be touched.
        /// </summary>
        private const string Containers =
            "seldanor-document 1\n" +
            "page id=1 name=\"P1\" width=210 height=297\n" +
            "  layer name=\"L1\"\n" +
            "    shape id=2 type=cdrRectangleShape name=\"empty\" x=0 y=0 w=10 h=10 powerclip=True\n" +
            "    shape id=3 type=cdrCurveShape name=\"twopaths\" x=20 y=0 w=10 h=10 paths=2\n";

        [Theory]
        [InlineData(2, false)]
        [InlineData(1, true)]
        public void EmptyContainerActionsTakeOnlyEmptyPowerclips(byte emptyAction, bool frameStays)
        {
            var app = StandIn.Open(Containers);
            new PowerclipActions(app).Run(GuidesZones.CurrentPage, new byte[] { 3, emptyAction });

            var shapes = app.ActivePage.Shapes;
            // Removing the empty frame leaves one page-level shape and keeping it leaves two;
            // either way the curve stays, and a kept frame has lost its PowerClip.
            Assert.Equal(frameStays, shapes["empty"] != null);
            if (frameStays)
                Assert.Null(shapes["empty"].PowerClip);
            Assert.Equal(frameStays ? 2 : 1, shapes.Count);
            Assert.NotNull(shapes["twopaths"]);
        }

        [Fact]
        public void RevertSymbolsTurnsTheSelectedInstanceIntoObjects()
        {
            // Symbol 9 is defined once with Custom2 set, and both shapes are instances of it; only
            // "logo" is selected before the revert.
            var app = StandIn.Open("seldanor-document 1\nsymbol id=9 name=\"Logo\" custom2=True\n" +
                "page id=1 name=\"P1\" width=210 height=297\n  layer name=\"L1\"\n" +
                "    shape id=2 type=cdrSymbolShape name=\"logo\" x=0 y=0 w=10 h=20 symbol=9\n" +
                "    shape id=3 type=cdrSymbolShape name=\"other\" x=50 y=0 w=10 h=20 symbol=9\n");
            var shapes = app.ActivePage.Shapes;
            var master = shapes["logo"].Symbol.Master;
            shapes["logo"].CreateSelection();
            // The reverted instance must become a curve of its own size, 10 × 20 giving area 200,
            // with the master's Custom2 cleared, while the unselected instance stays a symbol.
            new RevertSymbols(app).Run(GuidesZones.Selected, "IN");

            Assert.Equal(cdrShapeType.cdrCurveShape, shapes["logo"].Type);
            Assert.Null(shapes["logo"].Symbol);
            Assert.Equal(200, shapes["logo"].DisplayCurve.Area);
            Assert.False(master.Custom2);
            Assert.Equal(cdrShapeType.cdrSymbolShape, shapes["other"].Type);
        }

        [Fact]
        public void BreakIntoPagesMovesTheSecondLayerToANewPage()
        {
            // StandIn.OnePage supplies page 1 and its first layer; the text then adds a second
            // layer L2 holding two shapes.
            var app = StandIn.Open(StandIn.OnePage + "    shape id=2 type=cdrRectangleShape name=\"a\" x=0 y=0 w=10 h=10\n" +
                "  layer name=\"L2\"\n    shape id=3 type=cdrRectangleShape name=\"b\" x=0 y=0 w=10 h=10\n" +
                "    shape id=4 type=cdrEllipseShape name=\"back\" x=0 y=0 w=10 h=10\n");
            new BreakIntoPagesByLayers(app).Run();

            var doc = app.ActiveDocument;
            Assert.Equal(2, doc.Pages.Count);
            Assert.NotNull(doc.Pages[1].Shapes["a"]);
            Assert.Null(doc.Pages[1].Shapes["b"]);
            Assert.NotNull(doc.Pages[2].Shapes["b"]);
            Assert.Equal("L2", doc.Pages[2].Shapes["b"].Layer.Name);
            // The moved layer keeps its name, and its shapes keep their order on the new page.
            Assert.Equal(new[] { "b", "back" }, doc.Pages[2].Shapes.All().Select(s => s.Name));
        }

        [Fact]
        public void AlignRightMovesTheSelectedShapeToItsNeighbour()
        {
            // Shape a spans x 0–10 and b spans 40–50. Aligning right must slide a to LeftX 30, so
            // that its right edge, 30 + 10, meets b's left edge at 40, without taking b's bottom
            // of 5.
            var app = StandIn.Open(StandIn.OnePage + "    shape id=2 type=cdrRectangleShape name=\"a\" x=0 y=0 w=10 h=10\n" +
                "    shape id=3 type=cdrRectangleShape name=\"b\" x=40 y=5 w=10 h=10\n");
            var a = app.ActivePage.Shapes["a"];
            a.CreateSelection();
            new AdjacentAlign(app).Run(1);

            Assert.Equal(30, a.LeftX);
            Assert.Equal(0, a.BottomY);
        }

        [Fact]
        public void SplitIntoTwoRowsOfThreePartsReplacesTheShape()
        {
            var app = StandIn.Open(StandIn.OnePage + "    shape id=2 type=cdrRectangleShape name=\"a\" x=0 y=0 w=30 h=20\n");
            app.ActivePage.Shapes["a"].CreateSelection();
            // Bytes 2 and 3 split the 30 × 20 rectangle into 2 rows and 3 columns: 20 / 2 and 30 /
            // 3 give six 10 × 10 parts whose left edges are 0, 10 and 20.
            new ShapeSplit(app, new ProSettings(new DataHandler())).Run(new byte[] { 0, 2, 3 });

            var parts = app.ActivePage.Shapes.All();
            Assert.Equal(6, parts.Count);
            Assert.All(parts, p => { Assert.Equal(10, p.SizeWidth); Assert.Equal(10, p.SizeHeight); });
            Assert.Equal(new[] { 0.0, 10, 20 }, parts.Select(p => p.LeftX).Distinct().OrderBy(x => x));
        }

        [Theory]
        [InlineData("2.5", 150)]
        [InlineData(null, 0)]
        public void TheAreaDockerMeasuresTheSelectedRectangleAndPricesItsPerimeterByTheDocumentsData(string pricePerimeter, double price)
        {
            // Rectangle r is 10 × 20, so its area is 200 and its perimeter 2 × (10 + 20) = 60. At
            // 2.5 per unit of perimeter that prices at 150, and with no stored price at 0.
            var app = StandIn.Open(StandIn.OnePage + "    shape id=2 type=cdrRectangleShape name=\"r\" x=5 y=5 w=10 h=20\n" +
                "    shape id=3 type=cdrRectangleShape name=\"other\" x=50 y=5 w=10 h=10\n");
            app.ActivePage.Shapes["r"].CreateSelection();
            var stored = new DataHandler();
            if (pricePerimeter != null)
                stored.CurrentData["PricePerimeter"] = pricePerimeter;
            stored.Write(app.ActiveDocument);
            // The 150 case requires the stored PricePerimeter to survive this later write by a
            // fresh handler.
            new DataHandler().Write(app.ActiveDocument);
            var walker = new ITCountShapesAndGetInfo(app.ActiveDocument);
            // The walker counts only the selection, so the other rectangle at x 50 must not appear
            // in its Info.
            walker.Action(ProcessArea.Selection);
            // As the docker's InitUI reads the data and prices the selection.
            var data = new SELDANOR.ObjectData.DataHandler { CdrFileName = DataHandler.DocumentFileName(app.ActiveDocument) };
            data.ReadData();
            string read;
            // When no price was stored, TryGetValue leaves read null, and Run must then price at
            // 0.
            data.CurrentData.TryGetValue("PricePerimeter", out read);
            var info = new AreaPerimeterInfo(app);
            info.Run(read);

            var item = Assert.Single(walker.Info);
            Assert.Equal("r", item.Name);
            Assert.Equal(200, item.Area);
            Assert.Equal(60, item.Perimeter);
            Assert.Equal(new[] { 200.0, 60, price }, new[] { info.Area, info.Perimeter, info.Price });
        }

        [Fact]
        public void TheAreaDockerTakesTheMembersOfAGroupAndNotTheGroupOrItsGuides()
        {
            // The added curve is a 3–4–5 right triangle, with area 6 and perimeter 12. The group's
            // ellipse is 10 across, with area 25π and perimeter 10π ≈ 31.4159.
            var app = StandIn.Open(Document + "    shape id=8 type=cdrCurveShape name=\"tri\" x=0 y=0 w=4 h=3 points=\"0,0 4,0 0,3\"\n");
            var range = app.ActivePage.Shapes.All();
            range.Remove(app.ActivePage.Shapes["guide"]);
            range.Remove(app.ActivePage.Shapes["frame"]);
            // Only the group and the triangle are selected; the group's nested guideline must be
            // left out, and the group counted through its ellipse alone.
            range.CreateSelection();
            var info = new AreaPerimeterInfo(app);
            info.Run("1");

            Assert.Equal(new[] { "member", "tri" }, info.Items.Select(i => i.Name).OrderBy(n => n));
            Assert.Equal(System.Math.PI * 25 + 6, info.Area, 6);
            // A price of 1 per unit makes the price equal to the perimeter.
            Assert.Equal(info.Perimeter, info.Price);
            Assert.Equal(31.4159 + 12, info.Perimeter, 3);
        }

        [Fact]
        public void ASelectionActionWithNothingSelectedOnlyTellsSo()
        {
            var app = StandIn.Open(Document);
            var split = new ShapeSplit(app, new ProSettings(new DataHandler()));
            // Nothing is selected in a fresh document, so the split only reports that and leaves
            // the frame untouched.
            split.Run(new byte[] { 0, 2, 2 });

            Assert.Equal("Select the shapes first.", split.Message);
            Assert.NotNull(app.ActivePage.Shapes["frame"]);
        }
    }
}
