namespace SELDANOR.Controls
{
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class RootFolderList
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.Name = "RootFolderList";
            base.Size = new System.Drawing.Size(0x229, 0x160);
            base.ResumeLayout(false);
        }
    }
}
