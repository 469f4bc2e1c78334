namespace SELDANOR.Common.Forms.VDP
{
    partial class frmImportTicketFromFile
    {
        /// <summary>
        /// Designer components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imageList1;

        public frmImportTicketFromFile()
        {
            InitializeComponent();
        }
    }
}
