using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SELDANOR.Scripts;
using SELDANOR.Scripts.Layout;

namespace SELDANOR.Controls
{
    [LicenseProvider(typeof(MyLicenseProvider)), ToolboxItem(true)]
    public partial class PrintingPressItemsList : BaseScrollableList
    {
        #region Properties
        [Browsable(false)]
        public CommonScriptsSettings CommonSettings { get; set; }
        [Browsable(false)]
        public List<PrintingPress> ItemsList { get; set; }
        #endregion

        public PrintingPressItemsList()
        {
        }
        #region Private methods
        private void _ReloadList(long Id = 0)//это именно метод перезагрузки. Вызывается из сеттера и обработчика события._PrintingPress_CharacteristicsChanged
        {
        }
        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
        }

        private void _ItemsList_AfterAdd(object sender, EventArgs e)
        {
        }

        private void DelBt_Click(object sender, EventArgs e)
        {
        }

        private void _ItemsList_AfterClear(object sender, EventArgs e)
        {
        }
        private void _ItemsList_BeforeRemove(object sender, EventArgs e)
        {
        }
        private void _ItemsList_Changed(object sender, EventArgs e)
        {
        }
        private void _PrintingPress_CharacteristicsChanged(PrintingPress c)
        {
            if (ItemsList != null && c != null)
                _ReloadList(c.Id);
        }
        protected override void Dispose(bool disposing)
        {
        }
        private void CoomonSettings_MyValueChanged()
        {
        }
        #endregion

        private void InitComponents()
        {
        }

        static PrintingPressItemsList()
        {
            LicenseManager.Validate(typeof(PrintingPressItemsList));
        }
    }
}
