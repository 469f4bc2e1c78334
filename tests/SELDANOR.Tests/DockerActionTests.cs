using System.IO;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Scripts.Pro;
using Xunit;

namespace SELDANOR.Tests
{
    public class DockerActionTests
    {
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
            var status = new ScriptLicenseStatus(ActiveScript.AreaPerimeter);
            Assert.True(status != ScriptLicenseStatus.Valid);
            Assert.True(status != ScriptLicenseStatus.None);
        }

        [Fact]
        public void DeletingTheGuidesOfThePageRemovesGuidelinesInGroupsTooAndKeepsTheShapes()
        {
            var app = StandIn.Open(Document);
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
            actions.Run(GuidesZones.CurrentPage, new byte[] { 2, 3 });

            Assert.Equal("", actions.Message);
            Assert.Null(app.ActivePage.Shapes["frame"].PowerClip);
        }

        [Fact]
        public void ASelectionActionWithNothingSelectedOnlyTellsSo()
        {
            var app = StandIn.Open(Document);
            var split = new ShapeSplit(app, new ProSettings(new DataHandler()));
            split.Run(new byte[] { 0, 2, 2 });

            Assert.Equal("Select the shapes first.", split.Message);
            Assert.NotNull(app.ActivePage.Shapes["frame"]);
        }
    }
}
