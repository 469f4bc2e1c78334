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
            this.colorBox = new System.Windows.Forms.Panel();
            this.corelRSt = new SELDANOR.CorelColorSelector.CorelColorPicker();
            base.SuspendLayout();
            this.colorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorBox.Location = new System.Drawing.Point(0, 0);
            this.colorBox.Name = "colorBox";
            this.colorBox.Size = new System.Drawing.Size(24, 24);
            this.colorBox.TabIndex = 0;
            this.corelRSt.Location = new System.Drawing.Point(30, 0);
            this.corelRSt.Name = "corelRSt";
            this.corelRSt.Size = new System.Drawing.Size(120, 24);
            this.corelRSt.TabIndex = 1;
            this.corelRSt.ColorChanged += new System.EventHandler(this.corelRSt_ColorChanged);
            base.Controls.Add(this.colorBox);
            base.Controls.Add(this.corelRSt);
            this.Name = "ColorSelector";
            base.Size = new System.Drawing.Size(0x19f, 0x184);
            base.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel colorBox;

        private SELDANOR.CorelColorSelector.CorelColorPicker corelRSt;
    }
}
