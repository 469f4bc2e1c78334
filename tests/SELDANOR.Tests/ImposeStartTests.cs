using System.IO;
using SELDANOR.Common;
using SELDANOR.Common.Forms.BrochureMaker;
using SELDANOR.Common.Forms.CtpImpose;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Layout;
using Xunit;

namespace SELDANOR.Tests
{
    public class ImposeStartTests
    {
        private static Corel.Interop.CorelDRAW.Application OpenApplication()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "seldanor-document 1\npage id=1 name=\"P1\" width=210 height=297\n  layer name=\"L1\"\n");
            var app = new Corel.Interop.CorelDRAW.Application();
            app.OpenDocument(path);
            File.Delete(path);
            return app;
        }

        [Fact]
        public void TheStartOpensTheImpositionWindowHoldingTheEditorsApplication()
        {
            var app = OpenApplication();
            using (var window = ScriptStart.Run(app, "CtpImpose"))
            {
                Assert.IsType<frmMainCtpImpose>(window);
                Assert.IsType<RS.CtpImpose.CtpImpose>(window.Script);
                Assert.True(window.Visible);
                Assert.Same(app, window.CorelApp);
            }
        }

        [Fact]
        public void TheStartOpensTheBrochureWindowHoldingTheEditorsApplication()
        {
            var app = OpenApplication();
            using (var window = ScriptStart.Run(app, "BrochureMaker"))
            {
                Assert.IsType<frmMainBrochureMaker>(window);
                Assert.IsType<RS.CtpImpose.BrochureMaker>(window.Script);
                Assert.True(window.Visible);
                Assert.Same(app, window.CorelApp);
            }
        }

        [Fact]
        public void ClosingTheWindowDisposesThePapersOfferedAndTheyLeaveTheirList()
        {
            var app = OpenApplication();
            var settings = new CtpImposeSettings();
            var layoutSettings = new LayoutSettings();
            layoutSettings.PressPapers.Add(new PressPaper { Id = 1, WidthMM = 488m, HeightMM = 330m });
            layoutSettings.PressPapers.Add(new PressPaper { Id = 2, WidthMM = 610m, HeightMM = 430m });

            new frmMainCtpImpose(new RS.CtpImpose.CtpImpose(app, settings), new CommonScriptsSettings(app), layoutSettings).Dispose();

            Assert.Empty(layoutSettings.PressPapers);
        }

        [Fact]
        public void AJobIsReadyOnceASheetHoldsAPartAndEachImageAreaHasItsFit()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "<LayoutProject><Sheet><Front Position='1' Of='2' Rotation='0'/></Sheet><ImageArea Fit='None'/></LayoutProject>");
            var job = new LayoutProject(path);

            Assert.False(new LayoutProject().ReadyToImposeCheck());
            Assert.True(job.ReadyToImposeCheck());
            Assert.False(job.ReadyToImposeAndContainsImageAreasCheck(true));
            Assert.True(job.ReadyToImposeAndContainsImageAreasCheck(false));
            job.GetImageAreas[0].Fit = ImageAreaFitEnum.Crop;
            Assert.True(job.ReadyToImposeAndContainsImageAreasCheck(true));
            File.Delete(path);
        }

        [Fact]
        public void AMovedAndTurnedPartWrapsToTheBlocksFirstPlaceAndIsSavedWithTheJob()
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, "<LayoutProject><Sheet><Front Position='1' Of='2' Rotation='0'/></Sheet></LayoutProject>");
            var job = new LayoutProject(path);
            var part = job.ImpositionSheets[0].FrontProductPartPositions[0];

            part.Move();
            part.Rotate180Degrees();
            job.SaveIfChanged();

            var saved = new LayoutProject(path).ImpositionSheets[0].FrontProductPartPositions[0];
            Assert.Equal(0, saved.Position);
            Assert.Equal(180, saved.Rotation);
            File.Delete(path);
        }
    }
}
