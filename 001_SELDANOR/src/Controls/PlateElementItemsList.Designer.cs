using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SELDANOR.Common;

using SELDANOR.Scripts;

namespace SELDANOR.Controls
{
    [LicenseProvider(typeof(MyLicenseProvider)), ToolboxItem(true)]
    public partial class PlateElementItemsList : BaseScrollableList
    {
        #region Properties
        [Browsable(false)]
        public CommonScriptsSettings CommonSettings { get; set; }
        [Browsable(false)]
        public List<PlateElement> ItemsList { get; set; }
        #endregion

        #region Constructor
        public PlateElementItemsList()
        {
        }
        #endregion

        #region Methods
        private void _ReloadList(long Id = 0)
        {
        }

        //на свой обработчик удаления команд и подготовки объекта к удалению
        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
        }
        private void InitComponents()
        {
        }

        private void _ItemsList_AfterAdd(object sender, EventArgs e)
        {
        }
        private void _ItemsList_AfterClear(object sender, EventArgs e)
        {
        }
        private void _ItemsList_BeforeRemove(object sender, EventArgs e)
        {
        }
        protected override void Dispose(bool disposing)
        {
        }
        private void _CommonSettings_MyValueChanged()
        {
        }
        #endregion

        static PlateElementItemsList()
        {
            LicenseManager.Validate(typeof(PlateElementItemsList));
        }
    }
}
