namespace SELDANOR.Controls
{
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class SavingOptionsList
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.Name = "SavingOptionsList";
            base.Size = new System.Drawing.Size(0x199, 0x1dd);
            base.ResumeLayout(false);
        }
    }
}
