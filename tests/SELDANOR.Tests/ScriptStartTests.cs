using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Common.Forms.Calendars;
using SELDANOR.Scripts;
using Xunit;

namespace SELDANOR.Tests
{
    public class ScriptStartTests
    {
        private const string Document =
            "seldanor-document 1\n" +
            "page id=1 name=\"P1\" width=210 height=297\n" +
            "  layer name=\"L1\"\n" +
            "    shape id=2 type=cdrRectangleShape name=\"thin\" x=0 y=0 w=10 h=10 outline=cdrOutline outlinewidth=0.1\n" +
            "    shape id=3 type=cdrGroupShape name=\"group\" x=0 y=0 w=10 h=10\n" +
            "      shape id=4 type=cdrEllipseShape name=\"member\" x=0 y=0 w=10 h=10 outline=cdrOutline outlinewidth=0.3\n" +
            "    shape id=5 type=cdrCurveShape name=\"bare\" x=0 y=0 w=10 h=10 outline=cdrNoOutline\n";

        private static Corel.Interop.CorelDRAW.Application OpenApplication()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, Document);
            var app = new Corel.Interop.CorelDRAW.Application();
            app.OpenDocument(path);
            File.Delete(path);
            return app;
        }

        [Fact]
        public void TheStartOpensTheScriptWindowHoldingTheEditorsApplication()
        {
            var app = OpenApplication();
            using (var window = ScriptStart.Run(app, "AdjustOutlines"))
            {
                Assert.True(window.Visible);
                Assert.Same(app, window.CorelApp);
                Assert.IsType<AdjustOutlinesScript>(window.Script);
                Assert.Equal(ProcessArea.Page, window.CurrentProcessArea);
            }
        }

        [Fact]
        public void TheStartOpensTheBlockCalendarWindowHoldingTheEditorsApplication()
        {
            var app = OpenApplication();
            using (var window = ScriptStart.Run(app, "CalendarBlock"))
            {
                Assert.IsType<frmMainCalendarBlock>(window);
                Assert.True(window.Visible);
                Assert.Same(app, window.CorelApp);
            }
        }

        [Fact]
        public async Task AnOutlineRunRaisesThinOutlinesToTheRoundedMinimumInGroupsToo()
        {
            var app = OpenApplication();
            var settings = new AdjustOutlinesSettings { ChangeWidth = true, MinWidthPt = 0.2, RoundUpWidthPt = 0.25, ChangePosition = true, PositionBehind = true };
            var script = new AdjustOutlinesScript(app, settings);

            Assert.True(script.ValidateSelection(ProcessArea.Page));
            await script.ExecuteAsync(ProcessArea.Page);

            var shapes = app.ActivePage.Shapes;
            Assert.Equal(0.25, shapes["thin"].Outline.Width, 9);
            Assert.Equal(0.5, shapes["group"].Shapes["member"].Outline.Width, 9);
            Assert.Equal(cdrTriState.cdrTrue, shapes["thin"].Outline.BehindFill);
            Assert.Equal(cdrOutlineType.cdrNoOutline, shapes["bare"].Outline.Type);
            Assert.Equal(ExecState.Finished, script.AreaState(ProcessArea.Page));
        }

        [Fact]
        public void AnEmptySelectionIsNotAnAreaToRunOn()
        {
            var script = new AdjustOutlinesScript(OpenApplication(), new AdjustOutlinesSettings());
            Assert.False(script.ValidateSelection(ProcessArea.Selection));
            Assert.False(script.ValidateSelection(null));
        }
    }
}
