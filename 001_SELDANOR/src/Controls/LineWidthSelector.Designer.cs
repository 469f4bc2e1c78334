namespace SELDANOR.Controls
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class LineWidthSelector
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.size = new SELDANOR.Controls.NumericValueBox();
            this.unitChanged = new SELDANOR.Controls.UnitsComboBox();
            this.px = new SELDANOR.Controls.NullableButton();
            base.SuspendLayout();
            this.size.Location = new System.Drawing.Point(0, 1);
            this.size.Name = "size";
            this.size.Size = new System.Drawing.Size(60, 20);
            this.size.TabIndex = 0;
            this.unitChanged.Location = new System.Drawing.Point(63, 0);
            this.unitChanged.Name = "unitChanged";
            this.unitChanged.Size = new System.Drawing.Size(60, 21);
            this.unitChanged.TabIndex = 1;
            this.unitChanged.VisibleChanged += new System.EventHandler(this.unitChanged_VisibleChanged);
            this.px.Location = new System.Drawing.Point(126, 0);
            this.px.Name = "px";
            this.px.Size = new System.Drawing.Size(30, 21);
            this.px.TabIndex = 2;
            this.px.Text = "px";
            base.Controls.Add(this.size);
            base.Controls.Add(this.unitChanged);
            base.Controls.Add(this.px);
            this.Name = "LineWidthSelector";
            base.Size = new System.Drawing.Size(160, 22);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        private SELDANOR.Controls.NumericValueBox size;

        private SELDANOR.Controls.UnitsComboBox unitChanged;

        private SELDANOR.Controls.NullableButton px;
    }
}
