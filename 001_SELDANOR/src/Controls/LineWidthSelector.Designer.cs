namespace SELDANOR.Controls
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class LineWidthSelector
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.Name = "LineWidthSelector";
            base.ResumeLayout(false);
        }
    }
}
