using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SELDANOR.Scripts;

namespace SELDANOR.Controls
{
    [LicenseProvider(typeof(MyLicenseProvider)), ToolboxItem(true)]
    public partial class SeparationColorItemsList : BaseScrollableList
    {
        [Description("Начало выбора данных из документа")]
        public event EventHandler PickingItemsStart;
        [Description("завершение выбора данных из документа")]
        public event EventHandler PickingItemsEnd;
        #region Properties
        [Description("CorelDraw")]
        [Browsable(false)]
        public Corel.Interop.CorelDRAW.Application CorelApp { get; set; }
        [Browsable(false)]
        public SeparationColorInfoList ItemsList { get; set; }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SeparationColorItemsList
            // 
            this.Name = "SeparationColorItemsList";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Constructor
        public SeparationColorItemsList()
        {
        }
        #endregion

        #region Private methods
        private void _ItemsList_PickItemsMethod()//вызывается из картинки UI при нажатии кнопки для выбора плашек из активного документа
        {
        }

        //на свой обработчик удаления команд и подготовки объекта к удалению
        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
        }
        private void InitComponents()
        {
        }

        private void _ItemsList_BeforeRemove(object sender, EventArgs e)
        {
        }
        private void _ItemsList_AfterRemove(object sender, EventArgs e)
        {
        }
        private void _ItemsList_AfterAdd(object sender, EventArgs e)
        {
        }
        private void _ItemsList_AfterClear(object sender, EventArgs e)
        {
        }


        public void PickSeparationsFromActiveDocument(bool silent = true) //выбирает плашки из активного документа
        {
        }

        private void AddBt_Click(object sender, EventArgs e)
        {
        }

        private int _GetColorKey(Corel.Interop.CorelDRAW.Color c)
        {
            return 0;
        }

        private void PickBt_Click(object sender, EventArgs e)
        {
        }

        private void DelBt_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        static SeparationColorItemsList()
        {
            LicenseManager.Validate(typeof(SeparationColorItemsList));
        }
    }
}
