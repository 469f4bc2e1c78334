using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SELDANOR.Common.Controls;
using SELDANOR.Common.Forms.Preflight;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Preflight;
using Xunit;

namespace SELDANOR.Tests
{
    public class PreflightTests
    {
        private const string Document =
            "seldanor-document 1\n" +
            "page id=1 name=\"P1\" width=210 height=297\n" +
            "  layer name=\"L1\"\n" +
            "    shape id=2 type=cdrRectangleShape name=\"box\" x=0 y=0 w=10 h=10\n";

        private static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static string Header(frmMainPreflight window, string property)
        {
            return Get<ReportPanel>(window, "repHeader").Controls.Find(property, true).Single().Text;
        }

        [Fact]
        public void TheWindowListsAJobForEachOpenDocumentAndCountsTheCheckedOptions()
        {
            using (var window = (frmMainPreflight)ScriptStart.Run(StandIn.Open(Document, 2), "Preflight"))
            {
                Assert.Equal(2, Get<ScrollableListBox>(window, "sLBoxItems").ClientArea.Controls.Count);
                Assert.Equal("4", Header(window, "SelectedOptions"));
                Assert.Equal("5", Header(window, "AllOptions"));
                Assert.Equal("2", Header(window, "SelectedJobs"));
                Assert.Equal("", Header(window, "SelectedOptionsPolicyID"));
            }
        }

        [Fact]
        public void TakingBackTheExecutingMarkKeepsFinishedResultsAndRefreshesTheHeader()
        {
            var app = StandIn.Open(Document, 2);
            var settings = new PreflightSettings(app);
            using (var window = new frmMainPreflight(new PreflightScript(app, settings), settings))
            {
                window.AssignCorelApplication(app);
                window.Show();
                settings.Jobs[0].Action = JobActionTypes.Success;
                settings.Jobs[1].Action = JobActionTypes.Executing;
                settings.CurrentProfile.Options[0].Checked = false;

                window.AbortAction();

                Assert.Equal(JobActionTypes.None, settings.Jobs[1].Action);
                Assert.Equal("1", Header(window, "ExecutedJobsSuccess"));
                Assert.Equal("0", Header(window, "ExecutingJobs"));
                Assert.Equal("3", Header(window, "SelectedOptions"));
            }
        }

        [Fact]
        public void AnAbortShowsItsStatusAndLeavesTheWindowOpen()
        {
            using (var window = (frmMainPreflight)ScriptStart.Run(StandIn.Open(Document), "Preflight"))
            {
                window.GetType().GetMethod("btnAbort_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { window, System.EventArgs.Empty });

                Assert.Equal("Preflight aborted", Get<Label>(window, "lblStatus").Text);
                Assert.True(window.Visible);
            }
        }

        [Fact]
        public void TheIndacollBoxTurnsOnOnlyWhenTheStandardProfileChecksIndacollLayouts()
        {
            var app = StandIn.Open(Document);
            var settings = new PreflightSettings(app);
            using (var window = new frmMainPreflight(new PreflightScript(app, settings), settings))
                Assert.False(Get<CheckBox>(window, "cbIndacoll").Enabled);

            settings.Profiles[0].Options.OfType<PreflightOptionIndacollSupportedLayouts>().Single().Checked = true;
            using (var window = new frmMainPreflight(new PreflightScript(app, settings), settings))
            {
                Assert.True(Get<CheckBox>(window, "cbIndacoll").Enabled);
                Assert.True(Get<CheckBox>(window, "cbIndacoll").Checked);
            }
        }

        [Fact]
        public void MarkingJobsExecutingTakesOnlyTheSelectedOnes()
        {
            var settings = new PreflightSettings(StandIn.Open(Document, 2));
            settings.Jobs[1].JobSelected = false;
            settings.MarkJobsExecuteid(true);
            Assert.Equal(JobActionTypes.Executing, settings.Jobs[0].Action);
            Assert.Equal(JobActionTypes.None, settings.Jobs[1].Action);
        }

        [Fact]
        public void TheProgressStaysWithinTheProgressBarsRange()
        {
            var settings = new PreflightSettings(StandIn.Open(Document));
            settings.PercentComplete = 150;
            Assert.Equal(100, settings.PercentComplete);
            settings.PercentComplete = -5;
            Assert.Equal(0, settings.PercentComplete);
        }
    }
}
