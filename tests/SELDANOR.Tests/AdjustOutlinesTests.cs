/*
 * Tests the outline-adjusting script, both through its window (filling target widths in the list
 * and pressing Execute) and by calling it directly, checking how outlines are counted by width,
 * how targets in points come from the minimum and rounding step, and how position, scaling and an
 * abort act on the shapes. The document-driven tests read the widths back in millimetres, while
 * targets are set and compared in points.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Corel.Interop.CorelDRAW;
using Application = System.Windows.Forms.Application;
using SELDANOR.Common;
using SELDANOR.Controls;
using SELDANOR.Scripts;
using SELDANOR.Scripts.AdjustOutlines;
using Xunit;

namespace SELDANOR.Tests
{
    public class AdjustOutlinesTests
    {
        private const string Sample =
            "seldanor-document 1\n" +
            "page id=1 name=\"Page 1\" width=210 height=297\n" +
            "  layer name=\"Layer 1\"\n" +
            "    shape id=2 type=cdrRectangleShape name=\"frame\" x=10 y=10 w=190 h=277 outline=cdrOutline outlinewidth=0.1\n" +
            "    shape id=3 type=cdrGroupShape name=\"logo\" x=20 y=240 w=40 h=40\n" +
            "      shape id=4 type=cdrEllipseShape name=\"ring\" x=20 y=240 w=40 h=40 outline=cdrOutline outlinewidth=0.05\n" +
            "      shape id=5 type=cdrCurveShape name=\"mark\" x=25 y=245 w=30 h=30 outline=cdrNoOutline\n";

        private const double PointsInMillimetre = 72 / 25.4;

        /// <summary>
        /// Searches all nested controls by name; with no match the index into the empty result
        /// throws, failing the test.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Presses the button of the message box that the next action shows.
        /// </summary>
        private static void Answer(string button)
        {
            // The timer must be started before the click, because PerformClick does not return
            // until the modal box closes; the box's own message loop keeps this timer ticking
            // every 50 ms meanwhile.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Until the box has opened no modal form exists, so the tick does nothing and the
                // timer tries again.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box == null)
                    return;
                timer.Stop();
                // The '&' is removed because it only marks the mnemonic letter in a button's text,
                // as in "&OK".
                foreach (Button b in Descendants(box).OfType<Button>())
                    if (b.Text.Replace("&", "") == button)
                        b.PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Yields controls depth-first, each parent before its children, so buttons inside panels
        /// of the box are reached too.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child))
                    yield return inner;
            }
        }

        [Theory]
        [InlineData("OK", 0.2, 0.2)]
        [InlineData("Cancel", 0.1, 0.05)]
        public void ExecuteAsksAndThenGivesTheOutlinesTheTargetsOfTheirRows(string answer, double frame, double ring)
        {
            var app = StandIn.Open(Sample);
            using (var window = ScriptStart.Run(app, "AdjustOutlines"))
            {
                var list = Find<OutlineParamsScrollableList>(window, "lstOutlines");
                // The rows come sorted by width: the ring's 0.05 and the frame's 0.1, one outline
                // each; the mark has no outline and makes no row.
                Assert.Equal(new[] { 0.05, 0.1 }, list.Items.Select(r => r.Width));
                Assert.Equal(new long[] { 1, 1 }, list.Items.Select(r => r.Count));
                foreach (AdjustOutlineInfo row in list.Items)
                    row.TargetWidth = 0.2;
                bool finished = false;
                // Subscribed before the click so the end of a run started by OK cannot be missed.
                window.Script.Finished += (sender, e) => finished = true;

                Answer(answer);
                Find<Button>(window, "btnExecute").PerformClick();

                // Only OK starts a run; after Cancel the shapes must still hold 0.1 and 0.05,
                // which is what the Cancel row of data expects.
                if (answer == "OK")
                    StandIn.Pump(() => finished && list.Items.Count == 1, 10000);
                var shapes = app.ActivePage.Shapes;
                Assert.Equal(frame, shapes["frame"].Outline.Width);
                Assert.Equal(ring, shapes["logo"].Shapes["ring"].Outline.Width);
                Assert.Equal(cdrOutlineType.cdrNoOutline, shapes["logo"].Shapes["mark"].Outline.Type);
                if (answer == "OK")
                    Assert.Equal(new[] { Tuple.Create(0.2, 2L) }, list.Items.Select(r => Tuple.Create(r.Width, r.Count)));
            }
        }

        [Fact]
        public void TheCountMeetsEachOutlineOnceInGroupsAndPowerClips()
        {
            var script = new AdjustOutlinesScript(StandIn.Open(StandIn.OnePage
                + "    shape id=1 type=cdrRectangleShape name=\"box\" outline=cdrOutline outlinewidth=0.1\n"
                + "      clip id=2 type=cdrEllipseShape name=\"inside\" outline=cdrOutline outlinewidth=0.3\n"
                + "      clip id=3 type=cdrGroupShape name=\"clipped\"\n"
                + "        shape id=4 type=cdrEllipseShape outline=cdrOutline outlinewidth=0.1\n"
                + "    shape id=5 type=cdrGroupShape name=\"outer\"\n"
                + "      shape id=6 type=cdrGroupShape name=\"inner\"\n"
                + "        shape id=7 type=cdrEllipseShape outline=cdrOutline outlinewidth=0.3\n"
                + "        shape id=8 type=cdrEllipseShape outline=cdrNoOutline\n"), new AdjustOutlinesSettings());

            script.CountOutlines();

            // Outlines are found inside the power clip of "box" (its "inside" shape and the group
            // "clipped") and inside nested groups; groups add no row of their own and the shape
            // without an outline is skipped, so 0.1 comes from ids 1 and 4 and 0.3 from ids 2 and
            // 7.
            Assert.Equal(new[] { Tuple.Create(0.1, 2L), Tuple.Create(0.3, 2L) }, script.OutlinesList.Select(r => Tuple.Create(r.Width, r.Count)));
        }

        /// <summary>
        /// From the data: 0.1 mm is about 0.283 pt, raised to the 0.5 pt minimum, and a 0.4 step
        /// lifts 0.5 to 0.8; 1.0 mm is 72/25.4, about 2.835 pt, kept with no step and rounded up to
        /// 3.0 with a 0.5 step.
        /// </summary>
        [Theory]
        [InlineData(0.1, 0.5, 0, 0.5)]
        [InlineData(0.1, 0.5, 0.4, 0.8)]
        [InlineData(1.0, 0.5, 0, 72 / 25.4)]
        [InlineData(1.0, 0.5, 0.5, 3.0)]
        public void TheMinimumAndTheRoundingStepSetTheTargetsInPoints(double widthMm, double minPt, double stepPt, double targetPt)
        {
            var script = new AdjustOutlinesScript(StandIn.Open(StandIn.OnePage
                + "    shape id=1 type=cdrRectangleShape outline=cdrOutline outlinewidth=" + widthMm.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\n"),
                new AdjustOutlinesSettings { ChangeWidth = true, MinWidthPt = minPt, RoundUpWidthPt = stepPt });

            script.CountOutlines();

            Assert.Equal(targetPt, script.OutlinesList.Single().TargetWidthPt, 9);
        }

        [Fact]
        public void APlainShapesOutlineGoesBehindTheFill()
        {
            var app = StandIn.Open(StandIn.OnePage
                + "    shape id=1 type=cdrRectangleShape name=\"plain\" outline=cdrOutline outlinewidth=0.1\n");
            var script = new AdjustOutlinesScript(app, new AdjustOutlinesSettings { ChangePosition = true, PositionBehind = true });

            script.ExecuteAsync(ProcessArea.Document).Wait();

            Assert.Equal(cdrTriState.cdrTrue, app.ActivePage.Shapes["plain"].Outline.BehindFill);
        }

        [Fact]
        public void AnAbortStopsTheRunAtItsNextRange()
        {
            var app = StandIn.Open(StandIn.OnePage
                + "    shape id=1 type=cdrGroupShape name=\"group\"\n"
                + "      shape id=2 type=cdrEllipseShape name=\"member\" outline=cdrOutline outlinewidth=0.1\n"
                + "    shape id=3 type=cdrRectangleShape name=\"top\" outline=cdrOutline outlinewidth=0.1\n");
            var script = new AdjustOutlinesScript(app, new AdjustOutlinesSettings());
            script.CountOutlines();
            // Both outlines are 0.1 mm, so a single row holds them; 1 pt is the 25.4/72 mm checked
            // below.
            script.OutlinesList.Single().TargetWidthPt = 1;
            // Aborting from the end of each step lets only the first one run: the group's member
            // is changed, while "top" keeps 0.1 and the document's state reads Aborted.
            script.FinishedStep += (sender, e) => script.AbortProcessAsync();

            script.ExecuteAsync(ProcessArea.Document).Wait();

            Assert.Equal(ExecState.Aborted, script.AreaState(ProcessArea.Document));
            Assert.Equal(25.4 / 72, app.ActivePage.Shapes["group"].Shapes["member"].Outline.Width, 9);
            Assert.Equal(0.1, app.ActivePage.Shapes["top"].Outline.Width);
        }

        [Fact]
        public void ScalingIsSetOnAnOutlineWhosePositionAlreadyMatches()
        {
            var app = StandIn.Open(StandIn.OnePage
                + "    shape id=1 type=cdrRectangleShape name=\"plain\" outline=cdrOutline outlinewidth=0.1\n");
            // PositionBehind false matches a plain outline as it stands, so only the scaling has
            // to change; the test checks that scaling is still applied in that case.
            var script = new AdjustOutlinesScript(app, new AdjustOutlinesSettings { ChangeScaling = true, ScalingOn = true, ChangePosition = true, PositionBehind = false });

            script.ExecuteAsync(ProcessArea.Document).Wait();

            Assert.Equal(cdrTriState.cdrTrue, app.ActivePage.Shapes["plain"].Outline.Scale);
        }
    }
}
