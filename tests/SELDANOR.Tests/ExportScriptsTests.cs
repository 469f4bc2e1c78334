using System.IO;
using System.Threading.Tasks;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Common.Forms.ConvertToCurves;
using SELDANOR.Common.Forms.ExportToJpeg;
using SELDANOR.Scripts;
using SELDANOR.Scripts.ConvertToCurves;
using SELDANOR.Scripts.ExportToJpeg;
using Xunit;

namespace SELDANOR.Tests
{
    public class ExportScriptsTests
    {
        private const string Document =
            "seldanor-document 1\n" +
            "page id=1 name=\"P1\" width=210 height=297\n" +
            "  layer name=\"L1\"\n" +
            "    shape id=2 type=cdrRectangleShape name=\"r1\" x=0 y=0 w=10 h=10\n" +
            "page id=3 name=\"P2\" width=210 height=297\n" +
            "  layer name=\"L1\"\n" +
            "    shape id=4 type=cdrTextShape name=\"t2\" x=0 y=0 w=10 h=10\n" +
            "page id=5 name=\"P3\" width=210 height=297\n" +
            "  layer name=\"L1\"\n" +
            "    shape id=6 type=cdrRectangleShape name=\"r3\" x=0 y=0 w=10 h=10 hidden=True\n" +
            "    shape id=7 type=cdrEllipseShape name=\"e3\" x=0 y=0 w=10 h=10\n";

        [Fact]
        public async Task ACurvesRunConvertsTheShapesOfTheActivePageOnly()
        {
            var app = StandIn.Open(Document);
            var script = new ConvertToCurvesScript(app, new ConvertToCurvesSettings());

            await script.ExecuteAsync(ProcessArea.Page);

            Assert.Equal(cdrShapeType.cdrCurveShape, app.ActiveDocument.Pages[1].Shapes[1].Type);
            Assert.Equal(cdrShapeType.cdrTextShape, app.ActiveDocument.Pages[2].Shapes["t2"].Type);
            Assert.Equal(ExecState.Finished, script.AreaState(ProcessArea.Page));
        }

        [Fact]
        public void EachKindOfExportCountsItsPagesInTheDocument()
        {
            var document = StandIn.Open(Document).ActiveDocument;
            var selection = document.CreateSelection();
            selection.Add(document.Pages[1].Shapes["r1"]);
            selection.Add(document.Pages[3].Shapes["r3"]);
            selection.Add(document.Pages[3].Shapes["e3"]);
            selection.CreateSelection();

            Assert.Equal(3, new ExportOptions { Type = ExportType.AllPages }.GetPagesAmount(document));
            Assert.Equal(1, new ExportOptions { Type = ExportType.CurrentPage }.GetPagesAmount(document));
            Assert.Equal(2, new ExportOptions { Type = ExportType.MultiPage, CustomRange = "2-3, 7" }.GetPagesAmount(document));
            Assert.Equal(0, new ExportOptions { Type = ExportType.MultiPage }.GetPagesAmount(document));
            Assert.Equal(2, new ExportOptions { Type = ExportType.Selection }.GetPagesAmount(document));
        }

        [Fact]
        public void ASelectionLeavesOutPagesOfHiddenShapesAndOfKindsNotTaken()
        {
            var document = StandIn.Open(Document).ActiveDocument;
            var selection = document.CreateSelection();
            selection.Add(document.Pages[1].Shapes["r1"]);
            selection.Add(document.Pages[3].Shapes["r3"]);
            selection.CreateSelection();

            var options = new ExportOptions { Type = ExportType.Selection, IgnoreHiddenObjects = true };
            Assert.Equal(1, options.GetPagesAmount(document));
            options.IgnoreHiddenObjects = false;
            options.SelectableObjectTypes.Add(cdrShapeType.cdrEllipseShape);
            Assert.Equal(0, options.GetPagesAmount(document));
        }

        [Fact]
        public void APageRangeTakesEachPageOnceWithinTheDocument()
        {
            Assert.Equal(new[] { 1, 2, 3, 5 }, new PagesRangeParser("3-1; 5, x, 2, 9", 6).Parse());
            Assert.Equal(new[] { 1, 2, 3 }, new PagesRangeParser("all", 3).Parse());
        }
    }
}
