using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using RS;
using SELDANOR.Scripts.Nesting;
using SELDANOR.Scripts.ProcessSettings;
using SELDANOR.Scripts.Versions;


namespace SELDANOR.Controls
{
    /// <summary>
    /// Параметры нестинга для запуска из cdr
    /// </summary>
    [ToolboxItem(true)]
    public partial class NestingCdrParams : BaseLocalizableControl
    {
        /// <summary>
        /// Localized texts are loaded after InitializeComponent, because the labels and check boxes
        /// must exist before their Text can be set.
        /// </summary>
        public NestingCdrParams()
        {
            InitializeComponent();
            
            LoadLocalizedNames();
        }

        /// <summary>
        /// Ссылка на приложение Corel
        /// </summary>
        [Browsable(false)]
        public Corel.Interop.CorelDRAW.Application CorelApp { get; set; }

        /// <summary>
        /// Параметры для chl файла
        /// </summary>
        [Browsable(false)]
        public NestingCdrResultParams CdrParams { get; set; }

        
        /// <summary>
        /// Строковые ресурсы
        /// </summary>
        override public void LoadLocalizedNames()
        {
            // In the designer the lookups are skipped, so it shows the texts set in
            // InitializeComponent.
            if (!DesignMode)
            {                
                _groupBoxChlParams.Text = LocveeEnu.GetValueOrKey("Nesting_Chl_Params");
                _checkBoxCommonCut.Text = LocveeEnu.GetValueOrKey("Nesting_CommonCut");
                _checkBoxUseImposition.Text = LocveeEnu.GetValueOrKey("Nesting_UseImposition");
                _labelDelayTime.Text = LocveeEnu.GetValueOrKey("Nesting_DelayTime");
                _labelCommonStep.Text = LocveeEnu.GetValueOrKey("Nesting_CommonStep");
                _labelSheetsCount.Text = LocveeEnu.GetValueOrKey("Nesting_SheetsCount");
                _checkBoxMetrics.Text = LocveeEnu.GetValueOrKey("Nesting_MetricsUnits");
                _checkBoxOpenInCDR.Text = LocveeEnu.GetValueOrKey("Nesting_OpenCdrAfterRendering");
                _labelMaterialsIgnore.Text = LocveeEnu.GetValueOrKey("Nesting_MaterialsIgnore");
            }
        }
          
        /// <summary>
        /// Sender is this control and the args are empty, so a handler has to read the new values
        /// from the control itself. Does nothing when no handler is attached.
        /// </summary>
        private void RaiseOnChangedEvent()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Событие о том, что значение в каком-либо из свойств изменилось. Требуется пользователю, т.к. в чистом виде событий об этом не приходит
        /// </summary>
        [Browsable(true)]
        [Description("Значение изменилось")]
        public event EventHandler Changed;
    }
}
