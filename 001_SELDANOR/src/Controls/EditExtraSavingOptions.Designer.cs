namespace SELDANOR.Controls
{
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class EditExtraSavingOptions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.Name = "EditExtraSavingOptions";
            base.Size = new System.Drawing.Size(0x139, 0x122);
            base.ResumeLayout(false);
        }
    }
}
