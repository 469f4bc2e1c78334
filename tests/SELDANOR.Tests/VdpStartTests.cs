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
