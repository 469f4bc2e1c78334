using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using SELDANOR.Common.Forms.VDP;
using SELDANOR.Scripts;
using SELDANOR.Scripts.VDP;
using Xunit;

namespace SELDANOR.Tests
{
    public class VdpStartTests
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
        public void TheStartOpensTheVdpWindowHoldingTheEditorsApplication()
        {
            var app = OpenApplication();
            using (var window = ScriptStart.Run(app, "VDP"))
            {
                Assert.IsType<frmMainVDP>(window);
                Assert.IsType<VDPScript>(window.Script);
                Assert.IsType<VDPSettings>((object)window.Settings);
                Assert.True(window.Visible);
                Assert.Same(app, window.CorelApp);
            }
        }

        [Fact]
        public void TheQuestionWhetherToStopPreparingIsInTheApplicationsLanguage()
        {
            var culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
                Assert.Equal("Прервать подготовку задания?", AppSettings.GetText(AppSettings.Texts.Message_Export));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                Assert.Equal("Stop preparing the job?", AppSettings.GetText(AppSettings.Texts.Message_Export));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void AProjectIsWrittenToItsFileWithoutTheRecordsValues()
        {
            var unsaved = new VdpProject();
            unsaved.Save();

            var path = Path.GetTempFileName();
            File.Delete(path);
            var project = new VdpProject { ProjectFileName = path };
            project.Parameters.SaveTickets = true;
            project.Parameters.SaveFolderName = "out";
            project.Template.TicketFields.Add(new VdpFieldTicket { DisplayName = "Seat", Enabled = false });
            project.Context["Seat"] = "12";
            project.Save();

            VdpProject read;
            using (var stream = File.OpenRead(path))
                read = (VdpProject)new XmlSerializer(typeof(VdpProject)).Deserialize(stream);
            File.Delete(path);
            Assert.True(read.Parameters.SaveTickets);
            Assert.Equal("out", read.Parameters.SaveFolderName);
            Assert.Equal("Seat", Assert.Single(read.Template.TicketFields).DisplayName);
            Assert.False(read.Template.TicketFields[0].Enabled);
            Assert.Empty(read.Context);
        }

        [Fact]
        public void TheOutputChoicesStartFromTheProjectsParameters()
        {
            var parameters = new VdpProjectParameters { SaveTickets = true, SaveReverseImage = true };
            using (var dialog = new FormDistributeSettings(parameters))
            {
                Assert.True(dialog.CheckBoxCreateTxt.Checked);
                Assert.False(dialog.SaveFrontImage.Checked);
                Assert.True(dialog.SaveReverseImage.Checked);
            }
        }

        [Fact]
        public void APpmlDocumentReadsThePagesOfItsOwnNamespaceAndKeepsThePageCountAsText()
        {
            const string ppml = "<DOCUMENT xmlns='urn://www.podi.org/ppml/ppml3' PageCount='two'><PAGE/><PAGE/><PAGE xmlns='urn:other'/></DOCUMENT>";

            var document = (DOCUMENT)new XmlSerializer(typeof(DOCUMENT)).Deserialize(new StringReader(ppml));

            Assert.Equal(2, document.PAGES.Count);
            Assert.Equal("two", document.PageCount);
        }
    }
}
