using System;
using System.ComponentModel;
using System.Windows.Forms;

using CorelDRAW = Corel.Interop.CorelDRAW;
using CorelShape = Corel.Interop.CorelDRAW.Shape;
using CorelApp = Corel.Interop.CorelDRAW.Application;
using CorelSel = Corel.Interop.CorelDRAW.ShapeRange;
using CorelShapes = Corel.Interop.CorelDRAW.Shapes;

namespace SELDANOR.Controls

{
    [ToolboxItem(true)]
    [LicenseProvider(typeof(MyLicenseProvider))]
    public partial class PreflightShapesRangeList : BaseScrollableList
    {
        [Description("Спрятать список")]
        public event EventHandler HideMe;

        [Browsable(false)]
        public Corel.Interop.CorelDRAW.Shapes Items { get; set; }

        [Description("Объекты для какой проблемы отображаются")]
        [Browsable(false)]
        public SELDANOR.Scripts.Preflight.PreflightOption Problem { get; set; }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PreflightShapesRangeList
            // 
            this.Name = "PreflightShapesRangeList";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        protected void PerformLoadListControls()
        {
        }

        //на свой обработчик удаления команд и подготовки объекта к удалению
        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
        }

        public void ArrangeControls()
        {
        }

        private void ListControls_ShowMe(object sender, Scripts.Preflight.ShowShapeEventArgs e)
        {
        }
        public PreflightShapesRangeList()
        {
        }

        private void _Disposed(object sender, EventArgs e)
        {
        }

        private void OnHideMe()
        {
        }

        private void SelectAllBt_Click(object sender, EventArgs e)
        {
        }

        private void DeSelectAllBt_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitComponents()
        {
        }

        static PreflightShapesRangeList()
        {
            LicenseManager.Validate(typeof(PreflightShapesRangeList));
        }
    }
}
