using System.Windows.Forms;

namespace SELDANOR.Controls
{
    partial class NestingSearchDepth : BaseLocalizableControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NestingSearchDepth
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.Name = "NestingSearchDepth";
            this.Size = new System.Drawing.Size(134, 44);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
