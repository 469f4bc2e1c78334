using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using SELDANOR.Common;
using SELDANOR.Scripts;
using SELDANOR.Common.Forms.ExportToJpeg;
using SELDANOR.Scripts.ExportToJpeg;

namespace SELDANOR.Controls
{
    public partial class ExportVariantList : BaseScrollableList
    {
        /// <summary>
        /// A row was double clicked: its edit waits for the mouse to be let go.
        /// </summary>
        private bool editOnRelease;

        [Browsable(false)]
        [Description("Настройки экспорта в jpeg")]
        public ExportToJpegSettings Settings { get; set; }

        /// <summary>
        /// The auto-property replaces Control.Text's accessors, so the title is stored here and the
        /// base setter is not called.
        /// </summary>
        [Browsable(true)]
        [Description("Заголовок списка")]
        public override string Text { get; set; }

        [Browsable(false)]
        [Description("Единицы измерения")]
        public UnitsEnum Units { get; set; }

        public ExportVariantList()
        {
            InitializeComponent();
            // The window system takes the title when it makes the list's window: none is empty.
            Text = string.Empty;
            btnAddVariant.Text = Localization("EXPORT_VARIANT_ADD");
            btnEditVariant.Text = Localization("EXPORT_VARIANT_EDIT");
            btnRemoveVariant.Text = Localization("EXPORT_VARIANT_REMOVE");
        }

        /// <summary>
        /// Shows the settings' variants anew, one row each with its check box.
        /// </summary>
        public void ShowVariants()
        {
            RefreshControls();
        }

        /// <summary>
        /// Edit and remove work on the row chosen; the last variant cannot be removed.
        /// </summary>
        private void _RemoveButton_SetButtonEnabledStateAndIconsOnTheFly()
        {
            btnEditVariant.Enabled = EditingItem != null;
            btnRemoveVariant.Enabled = EditingItem != null && Settings != null && Settings.Variants.Count > 1;
        }

        /// <summary>
        /// One row for each of the settings' variants: a check box (the variant is written) with
        /// the variant's description; a click chooses the row, a double click edits it.
        /// </summary>
        protected override void RefreshControls()
        {
            base.RefreshControls();
            if (Settings != null)
            {
                foreach (ExportVariant variant in Settings.Variants.AsEnumerable().Reverse())
                {
                    var item = new BaseScrollableItem { Height = BaseItemsSize, Dock = DockStyle.Top };
                    item.Controls.Add(new CheckBox { Text = variant.ToString(), Dock = DockStyle.Fill, Tag = item });
                    ControlToObjectList[item] = variant;
                    ControlsList.Controls.Add(item);
                }
            }
            OnItemControlsCreated();
            _RefreshItemsCheckedState();
            _RemoveButton_SetButtonEnabledStateAndIconsOnTheFly();
        }

        /// <summary>
        /// Sets each row's check box from its variant.
        /// </summary>
        private void _RefreshItemsCheckedState()
        {
            foreach (BaseScrollableItem item in Items)
            {
                var check = (CheckBox)item.Controls[0];
                check.CheckedChanged -= _DropDownStripItem_Control_ValueChanged;
                check.Checked = ((ExportVariant)ControlToObjectList[item]).Checked;
                check.CheckedChanged += _DropDownStripItem_Control_ValueChanged;
            }
        }

        /// <summary>
        /// The row's check box: a click chooses the row, a double click edits it.
        /// </summary>
        protected override void RegisterEventProcessorForControl(BaseScrollableItem ctrl)
        {
            var check = (CheckBox)ctrl.Controls[0];
            check.CheckedChanged += _DropDownStripItem_Control_ValueChanged;
            check.Click += Check_Click;
            check.DoubleClick += Check_DoubleClick;
            check.MouseUp += Check_MouseUp;
        }

        /// <summary>
        /// The row's handlers and its check box's go with the row: a row no longer listed is left alone.
        /// </summary>
        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
            ctrl.RemoveEventsProcessorsForControl();
            var check = (CheckBox)ctrl.Controls[0];
            check.CheckedChanged -= _DropDownStripItem_Control_ValueChanged;
            check.Click -= Check_Click;
            check.DoubleClick -= Check_DoubleClick;
            check.MouseUp -= Check_MouseUp;
        }

        /// <summary>
        /// A row's check box changed: its variant is written or not.
        /// </summary>
        private void _DropDownStripItem_Control_ValueChanged(object _sender, EventArgs _e)
        {
            var check = (CheckBox)_sender;
            ((ExportVariant)ControlToObjectList[(BaseScrollableItem)check.Tag]).Checked = check.Checked;
            SendChanged();
        }

        private void Check_Click(object sender, EventArgs e)
        {
            ChooseItem((BaseScrollableItem)((CheckBox)sender).Tag);
        }

        /// <summary>
        /// A double click edits the row's variant once its second press is let go: that release
        /// is the second click, which turns the tick back to where it was before the first (the
        /// check box is the whole row), and it frees the mouse before the dialog opens.
        /// </summary>
        private void Check_DoubleClick(object sender, EventArgs e)
        {
            editOnRelease = true;
        }

        private void Check_MouseUp(object sender, MouseEventArgs e)
        {
            if (!editOnRelease)
                return;
            editOnRelease = false;
            btnEditVariant_Click(sender, e);
        }

        private void ChooseItem(BaseScrollableItem item)
        {
            foreach (BaseScrollableItem row in Items)
                row.BackColor = row == item ? System.Drawing.SystemColors.Highlight : System.Drawing.SystemColors.Control;
            EditingItem = item;
            _RemoveButton_SetButtonEnabledStateAndIconsOnTheFly();
        }

        /// <summary>
        /// A new variant, from the dialog, starting with the settings' JPEG quality.
        /// </summary>
        private void btnAddVariant_Click(object sender, EventArgs e)
        {
            using (var dialog = new frmAddEditExportVariant(new ExportVariant { Quality = Settings.Quality }))
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                Settings.Variants.Add(dialog.Variant);
            }
            RefreshControls();
            SendChanged();
        }

        private void btnEditVariant_Click(object sender, EventArgs e)
        {
            if (EditingItem == null)
                return;
            var variant = (ExportVariant)ControlToObjectList[EditingItem];
            using (var dialog = new frmAddEditExportVariant(variant))
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                Settings.Variants[Settings.Variants.IndexOf(variant)] = dialog.Variant;
            }
            RefreshControls();
            SendChanged();
        }

        private void btnRemoveVariant_Click(object sender, EventArgs e)
        {
            if (EditingItem == null || Settings.Variants.Count < 2)
                return;
            Settings.Variants.Remove((ExportVariant)ControlToObjectList[EditingItem]);
            RefreshControls();
            SendChanged();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
