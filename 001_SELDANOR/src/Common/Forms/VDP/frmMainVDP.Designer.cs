using System.Windows.Forms;

namespace SELDANOR.Common.Forms.VDP
{
    partial class frmMainVDP
    {
        // The controls the window's code works with. Its InitializeComponent and constructor are
        // empty, so they are made here and not laid out on the window.
        private Button button2 = new Button { Name = "button2" };
        private Button button3 = new Button { Name = "button3" };
        private Button button4 = new Button { Name = "button4" };
        private CheckBox checkBoxHideConstant = new CheckBox { Name = "checkBoxHideConstant" };
        private CheckBox cbPropertySaveTickets = new CheckBox { Name = "cbPropertySaveTickets" };
        private CheckBox cdPropertySaveFrontImage = new CheckBox { Name = "cdPropertySaveFrontImage" };
        private CheckBox cbPropertySaveReverseImage = new CheckBox { Name = "cbPropertySaveReverseImage" };
        private TextBox textBoxReportName = new TextBox { Name = "textBoxReportName" };
        private TextBox loggerBox = new TextBox { Name = "loggerBox", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private ListBox lbPreview = new ListBox { Name = "lbPreview" };
    }
}
