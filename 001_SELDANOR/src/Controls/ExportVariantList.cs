using System;
using System.ComponentModel;
using System.Windows.Forms;

using SELDANOR.Common;
using SELDANOR.Scripts;
using SELDANOR.Scripts.ExportToJpeg;

namespace SELDANOR.Controls
{
    public partial class ExportVariantList : BaseScrollableList
    {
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
        }

        private void _RemoveButton_SetButtonEnabledStateAndIconsOnTheFly()
        {
        }

        /// <summary>
        /// Adds no rows, so this list shows no entries after a refresh.
        /// </summary>
        protected override void RefreshControls()
        {}

        private void _RefreshItemsCheckedState()
        {}

        /// <summary>
        /// Only the base unhooking; the list attaches no handlers of its own.
        /// </summary>
        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        { ctrl.RemoveEventsProcessorsForControl();}

        private void _DropDownStripItem_Control_ValueChanged(object _sender, EventArgs _e)
        {}

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
