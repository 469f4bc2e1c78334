using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RS.CtpImpose;
using SELDANOR.Controls;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Layout;
using Xunit;

namespace SELDANOR.Tests
{
    public class BrochureRunTests
    {
        /// <summary>
        /// An A5 page of 148 by 210 with a bleed of 3; the offsets expected in the creep and
        /// trim-mark tests are built on these three numbers.
        /// </summary>
        private static BrochureLayoutValues Values(PageRearrangeKindEnum kind, int pages)
        {
            return new BrochureLayoutValues { Kind = kind, Pages = pages, PageWidth = 148, PageHeight = 210, Bleed = 3 };
        }

        private static string Order(BrochureLayoutValues values)
        {
            // Joins each signature's DesignN values with commas and the signatures with "|". For
            // example, "8,1|2,7" means the first signature holds designs 8 then 1 and the second
            // holds 2 then 7.
            return String.Join("|", BrochureMakerHandler.BuildSignatures(values).Select(s => String.Join(",", s.Items.Select(i => i.DesignN))));
        }

        /// <summary>
        /// The brochure window on an eight-page A5 document, in a custom data folder whose
        /// settings give new jobs a block size of 8.
        /// </summary>
        private static void InWindow(Action<string, Corel.Interop.CorelDRAW.Application, SELDANOR.Common.Forms.frmBaseScriptMainForm> test)
        {
            ImposeRunTests.WithCustomData(folder =>
            {
                // This key is the one whose 8 the first fact reads back as the new job's
                // BlockSize.
                File.WriteAllText(Path.Combine(folder, "Settings.ini"), "AutomaticBrochureMakerWithForceNewSettingsWhenNoImpoFileApplied_BlockSize_IfSheetCanHoldMore=8\n");
                // A header line, then eight pages with ids 1 to 8, each 148 by 210 and each with a
                // single layer L1.
                var app = StandIn.Open("seldanor-document 1\n" + String.Concat(Enumerable.Range(1, 8).Select(i => "page id=" + i + " name=\"P" + i + "\" width=148 height=210\n  layer name=\"L1\"\n")));
                using (var window = ScriptStart.Run(app, "BrochureMaker"))
                    test(folder, app, window);
                return 0;
            });
        }

        [Fact]
        public void ANewJobTakesTheBlockSizeAndIsReadyAndItsRunStopsAtTheBrochureParamsLicenceCheck()
        {
            InWindow((folder, app, window) =>
            {
                var path = ImposeRunTests.NewJob(window);

                // The 8 comes from the Settings.ini written in InWindow.
                Assert.Equal(8, new LayoutProject(path).BlockSize);
                Assert.True(ImposeRunTests.Get<Button>(window, "nextButton").Enabled);
                var action = ImposeRunTests.Get<ControlButton>(window, "controlButtonAction");
                Assert.True(action.Enabled);

                // After the run, the status bar names BrochureMakerProjectParams, the action
                // button is no longer checked, and the document still has its eight pages.
                ImposeRunTests.RunToFailure(window, action);

                Assert.Contains(typeof(BrochureMakerProjectParams).FullName, ImposeRunTests.Get<SELDANOR.Common.UI.ScriptStatusBar>(window, "barMain").Message);
                Assert.False(action.Checked);
                Assert.Equal(8, app.ActiveDocument.Pages.Count);
            });
        }

        [Fact]
        public void EachListedJobKeepsItsDesignsBlockSizeAndThePaperPickedForItAndShowsIt()
        {
            InWindow((folder, app, window) =>
            {
                var jobs = ImposeRunTests.Get<LayoutProductsControl>(window, "productsControl");
                var a = ImposeRunTests.NewJob(window);
                var b = Path.Combine(folder, "B" + LayoutProject.ProjectsExtension);
                File.Copy(a, b);
                // AddJob is private, so reflection lists the copied file as a second job.
                typeof(LayoutProductsControl).GetMethod("AddJob", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(jobs, new object[] { b });
                // Both picks go to the selected job: B after it is added, then A once index 0 is
                // selected. Each picked position maps to a paper ID one higher: position 4 gives 5
                // and position 6 gives 7.
                ImposeRunTests.PickPaper(window, 4);
                jobs.SelectedIndex = 0;
                ImposeRunTests.PickPaper(window, 6);
                // Job C is created after A has paper 7, and the assertion below expects C to have
                // 7 too.
                var c = ImposeRunTests.NewJob(window);

                var jobA = new LayoutProject(a);
                Assert.Equal(new[] { 8, 7, 8 }, new[] { jobA.Stations.Items.Count, (int)jobA.Params.PaperID, jobA.BlockSize });
                Assert.Equal(7, new LayoutProject(c).Params.PaperID);
                jobs.SelectedIndex = 1;
                // Selecting job B makes the presses control show B's own paper 5 again.
                Assert.Equal(5, ImposeRunTests.Get<AvailablePressesControl>(window, "availablePressesControl").SelectedPaper.Id);
                Assert.Equal(5, new LayoutProject(b).Params.PaperID);
            });
        }

        /// <summary>
        /// For the 8-page saddle stitch at 4 per sheet, the outer sheet holds 8,1 on its front and
        /// 2,7 on its back. At 8 per sheet a side holds four pages. In the 20-page perfect-bound
        /// cases, the four pages past the two groups of 8 either join the last group (9 to 20) or
        /// form their own group (17 to 20). The 6- and 12-page cases show 0 in the places a full
        /// group of 8 would hold its missing pages.
        /// </summary>
        [Theory]
        [InlineData(PageRearrangeKindEnum.SaddleStitch, 8, 0, false, 4, "8,1|2,7|6,3|4,5")]
        [InlineData(PageRearrangeKindEnum.SaddleStitch, 6, 0, false, 4, "0,1|2,0|6,3|4,5")]
        [InlineData(PageRearrangeKindEnum.SaddleStitch, 8, 0, false, 8, "8,1,6,3|2,7,4,5")]
        [InlineData(PageRearrangeKindEnum.PerfectBound, 20, 8, true, 4, "8,1|2,7|6,3|4,5|20,9|10,19|18,11|12,17|16,13|14,15")]
        [InlineData(PageRearrangeKindEnum.PerfectBound, 20, 8, false, 4, "8,1|2,7|6,3|4,5|16,9|10,15|14,11|12,13|20,17|18,19")]
        [InlineData(PageRearrangeKindEnum.PerfectBound, 12, 6, false, 4, "0,1|2,0|6,3|4,5|0,7|8,0|12,9|10,11")]
        [InlineData(PageRearrangeKindEnum.CutStack, 8, 0, false, 4, "1,5|6,2|3,7|8,4")]
        [InlineData(PageRearrangeKindEnum.CutStack, 4, 0, true, 2, "1,3|2,4")]
        public void ThePagesLieOnTheSheetsInBindingOrder(PageRearrangeKindEnum kind, int pages, int group, bool extraOrSingle, int perSheet, string order)
        {
            var values = Values(kind, pages);
            // extraOrSingle sets both flags, because each row's kind makes use of only one of
            // them.
            values.GroupSize = group;
            values.AddExtraPagesIntoLastGroup = extraOrSingle;
            values.SingleSidedCutStack = extraOrSingle;
            values.PagesPerSheet = perSheet;

            Assert.Equal(order, Order(values));
        }

        [Fact]
        public void InnerSheetsCreepTowardTheSpineAndOddAndEvenPagesShiftTheirOwnWay()
        {
            var values = Values(PageRearrangeKindEnum.SaddleStitch, 8);
            values.Creep = 0.2m;
            values.ShiftContent = true;
            values.ShiftOddH = 2;
            values.ShiftOddV = 0.5m;
            values.ShiftEvenH = -2;
            values.ShiftEvenV = 0.5m;

            // sides[0] is the outer sheet's front (8,1) and sides[2] is the next sheet's front
            // (6,3).
            var sides = BrochureMakerHandler.BuildSignatures(values);

            // Even page 8 starts at bleed 3 shifted -2, giving 1. Odd page 1 starts at 3 + 148
            // shifted +2, giving 153. The inner sheet moves 0.2 toward the spine on both sides:
            // 1.2 and 152.8.
            Assert.Equal(new[] { 1m, 153m, 1.2m, 152.8m }, new[] { sides[0].Items[0].Left, sides[0].Items[1].Left, sides[2].Items[0].Left, sides[2].Items[1].Left });
            Assert.Equal(213.5m, sides[0].Items[1].Top);
            // Each page keeps its bleed of 3 only on its outer edge; the spine edges get 0.
            Assert.Equal(new[] { 3m, 0m, 0m, 3m }, new[] { sides[0].Items[0].LeftTrim, sides[0].Items[0].RightTrim, sides[0].Items[1].LeftTrim, sides[0].Items[1].RightTrim });
        }

        [Fact]
        public void ATwoUpSignatureHasTrimMarksAtBothOuterEdgesAndTheSpine()
        {
            var signature = BrochureMakerHandler.BuildSignatures(Values(PageRearrangeKindEnum.SaddleStitch, 8))[0];
            var marks = new PrintingMarksResolver(5, 1, 3);

            // The three positions are the bleed (3), the spine (3 + 148) and the far edge (3 +
            // 296).
            Assert.Equal(new[] { 3m, 151m, 299m }, signature.VTrimMarksPositions());
            var vertical = signature.VTrimMarks(marks);
            // There is a mark above and below each of the three positions; the spine's pair runs
            // 217 to 222 and -6 to -1.
            Assert.Equal(6, vertical.Count);
            Assert.Contains(new LineSegment(151, 222, 151, 217), vertical);
            Assert.Contains(new LineSegment(151, -6, 151, -1), vertical);
            Assert.Equal(4, signature.HTrimMarks(marks).Count);
        }

        [Fact]
        public void AnEditOfTheJobAfterTheDocumentIsActivatedAgainBuildsItsSheetsAnew()
        {
            InWindow((folder, app, window) =>
            {
                ImposeRunTests.NewJob(window);
                // The private handler is invoked as if the document had been activated again. The
                // message is then cleared so that the assertion below can only see text written by
                // the edit.
                typeof(SELDANOR.Common.Forms.frmBaseScriptMainForm).GetMethod("ActiveDocumentChangedEventHandler", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, null);
                var bar = ImposeRunTests.Get<SELDANOR.Common.UI.ScriptStatusBar>(window, "barMain");
                bar.Message = "";

                ((LayoutProject)ImposeRunTests.Get<LayoutProductsControl>(window, "productsControl").SelectedProject).UVOverprint = true;

                Assert.Contains(typeof(BrochureMakerProjectParams).FullName, bar.Message);
            });
        }
    }
}
