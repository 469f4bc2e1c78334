namespace SELDANOR.Controls
{
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class ColorSelector
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.Name = "ColorSelector";
            base.Size = new System.Drawing.Size(0x19f, 0x184);
            base.ResumeLayout(false);
        }
    }
}
