using System;
using System.Linq;
using System.Windows.Forms;
using SELDANOR.Classes;
using SELDANOR.Common.Forms.Calendars;
using SELDANOR.Common.Forms.Project.Specific;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Calendars;
using Xunit;

namespace SELDANOR.Tests
{
    public class FreeLayoutTests
    {
        [Fact]
        public void PagePropertiesDialogShowsItsTitleAndTellsOfAHeightChange()
        {
            var app = new Corel.Interop.CorelDRAW.Application();
            var script = new CalendarBlockScript(app, new CalendarSettings());
            using (var dialog = new frmEditCFLPageProperties(script, new CommonScriptsSettings(app), Tuple.Create(true, true, true)))
            {
                dialog.Show();
                var panel = (CFLPagePropertiesPanel)dialog.Controls.Find("panel", true)[0];
                Assert.Equal(RTMessages.GetMessage(MsgESTranslationKeys.gfrmEditCFLPageProperties_frmEditCFLPageProperties), dialog.Text);
                Assert.NotEqual(MsgESTranslationKeys.gfrmEditCFLPageProperties_frmEditCFLPageProperties, dialog.Text);
                Assert.False(panel.ShowMessageBox);

                panel.Controls.OfType<NumericUpDown>().Single().Value = 210;

                Assert.True(panel.ShowMessageBox);
                Assert.True(dialog.calendarSettingsChanged);
            }
        }
    }
}
