using System;
using System.Windows.Forms;
using SELDANOR.Common.Forms;

namespace SELDANOR.Common.Forms.VDP
{
    public partial class frmImportTicketFromFile : frmBaseScriptForm
    {
        #region Инициализация

        private void frmImportTicketFromFile_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region Локализация . . .
        public override void LoadLocalizedStrings()
        {
          
        }

        #endregion

        #region Вспомогательные методы . . .

        public void EnableOK()
        {

            btnOK.Enabled = true;
        }

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so that ShowDialog in the caller returns OK; the
            // main form continues the import only on that value.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel makes the caller return without running any of its follow-up steps.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private int LoadIntSetting(ref string colValue, string[] className, int defValue, int minVal, bool useLimitation, string limitationRule, char splitChar)
        {
            return 0;
        }

        private void frmImportTicketFromFile_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes only the image at index 3, and only when the list holds more than three, so
            // the first three entries always survive a close.
            if (imageList1.Images.Count > 3) imageList1.Images.RemoveAt(3);
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
        }

        #region Ресурсы и dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        #endregion    

        /// <summary>
        /// Column and split settings for one bound of a range; ImportParams holds four of these,
        /// one each for row from/till and seat from/till.
        /// </summary>
        public class ImportParamsSplit
        {
            public int ColN { get; set; }
            public bool Split { get; set; }
            public string SplitChar { get; set; }
            public int WordN { get; set; }
        }

        /// <summary>
        /// The zone and price columns are paired with SkipZone and SkipPrice flags, so each can be
        /// turned off on its own.
        /// </summary>
        public class ImportParams
        {
            public string SplitChar { get; set; }
            public bool SkipZone { get; set; }
            public int ZoneColN { get; set; }
            public bool SkipPrice { get; set; }
            public int PriceColN { get; set; }
            public ImportParamsSplit RowFrom { get; set; }
            public ImportParamsSplit RowTill { get; set; }
            public ImportParamsSplit SeatFrom { get; set; }
            public ImportParamsSplit SeatTill { get; set; }
            public bool StopOnError { get; set; }
        }
    }
}
