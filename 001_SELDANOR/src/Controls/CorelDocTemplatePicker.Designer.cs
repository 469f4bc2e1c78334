namespace SELDANOR.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class CorelDocTemplatePicker
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.bt_refresh_text = new SELDANOR.Controls.NullableButton();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_OpenInCorel = new SELDANOR.Controls.NullableButton();
            this.LineHeadStyle = new SELDANOR.Controls.NullableButton();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tag = "2";
            this.panel1.Controls.Add(this.bt_refresh_text);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.bt_OpenInCorel);
            this.panel1.Controls.Add(this.LineHeadStyle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(337, 26);
            this.panel1.TabIndex = 2;
            this.bt_refresh_text.AdditionalButtonPadding = 0;
            this.bt_refresh_text.BackColor = System.Drawing.Color.White;
            this.bt_refresh_text.ButtonType = SELDANOR.Controls.NullableButton.ImageTypeEnum.MaskImageButton;
            this.bt_refresh_text.EmptyButtonImage = global::Resources_RS.EmptyRefresh;
            this.bt_refresh_text.EmptyToolTipText = SELDANOR.Controls.ExpertControlsConstants.Текст_такой_же_как_у_линии_обведения;
            this.bt_refresh_text.Image = null;
            this.bt_refresh_text.ImageText = "";
            this.bt_refresh_text.IsNull_Receive = false;
            this.bt_refresh_text.Location = new System.Drawing.Point(311, 2);
            this.bt_refresh_text.Margin = new System.Windows.Forms.Padding(0);
            this.bt_refresh_text.Name = "bt_refresh_text";
            this.bt_refresh_text.NullableImageButtonImageSize = new System.Drawing.Size(20, 20);
            this.bt_refresh_text.NullableImageButtonImageVerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
            this.bt_refresh_text.Size = new System.Drawing.Size(20, 20);
            this.bt_refresh_text.TabIndex = 5;
            this.bt_refresh_text.ToolTipQueue.Text = SELDANOR.Controls.ExpertControlsConstants.Текст_такой_же_как_у_линии_обведения;
            this.bt_refresh_text.Click += new System.EventHandler(this.bt_refresh_text_ClickMouseButton);
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(307, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = SELDANOR.Controls.ExpertControlsConstants.Поле_выбора_шаблона_из_БД;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_OpenInCorel.AdditionalButtonPadding = 0;
            this.bt_OpenInCorel.BackColor = System.Drawing.Color.White;
            this.bt_OpenInCorel.ButtonType = SELDANOR.Controls.NullableButton.ImageTypeEnum.MaskImageButton;
            this.bt_OpenInCorel.EmptyButtonImage = global::Resources_RS.EmptyOpenFile;
            this.bt_OpenInCorel.Image = null;
            this.bt_OpenInCorel.ImageText = "";
            this.bt_OpenInCorel.IsNull_Receive = false;
            this.bt_OpenInCorel.Location = new System.Drawing.Point(311, 2);
            this.bt_OpenInCorel.Margin = new System.Windows.Forms.Padding(0);
            this.bt_OpenInCorel.Name = "bt_OpenInCorel";
            this.bt_OpenInCorel.NullableImageButtonImageSize = new System.Drawing.Size(20, 20);
            this.bt_OpenInCorel.NullableImageButtonImageVerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
            this.bt_OpenInCorel.Size = new System.Drawing.Size(20, 20);
            this.bt_OpenInCorel.TabIndex = 2;
            this.bt_OpenInCorel.ToolTipQueue.Text = SELDANOR.Expert.StaticLocalization.ExpertLocalization.CorelDocTemplatePicker_UseLocal;
            this.bt_OpenInCorel.Click += new System.EventHandler(this.bt_OpenInCorel_ClickMouseButton);
            this.LineHeadStyle.ActualRightClick = false;
            this.LineHeadStyle.AdditionalButtonPadding = 0;
            this.LineHeadStyle.BackColor = System.Drawing.Color.White;
            this.LineHeadStyle.ButtonType = SELDANOR.Controls.NullableButton.ImageTypeEnum.MaskImageButton;
            this.LineHeadStyle.EmptyButtonImage = global::Resources_RS.Edit1;
            this.LineHeadStyle.Image = null;
            this.LineHeadStyle.ImageText = "";
            this.LineHeadStyle.IsNull_Receive = false;
            this.LineHeadStyle.Location = new System.Drawing.Point(285, 2);
            this.LineHeadStyle.Margin = new System.Windows.Forms.Padding(0);
            this.LineHeadStyle.Name = "LineHeadStyle";
            this.LineHeadStyle.NullableImageButtonImageSize = new System.Drawing.Size(20, 20);
            this.LineHeadStyle.NullableImageButtonImageVerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
            this.LineHeadStyle.Size = new System.Drawing.Size(20, 20);
            this.LineHeadStyle.TabIndex = 6;
            this.LineHeadStyle.Click += new System.EventHandler(this.bt_LocalTemplate_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.panel1);
            base.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            base.Name = "CorelDocTemplatePicker";
            base.Size = new System.Drawing.Size(357, 365);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
