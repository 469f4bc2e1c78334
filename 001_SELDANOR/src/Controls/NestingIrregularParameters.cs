/*
 * Edits the nesting parameters for irregular shapes: sheet geometry, detail spacing and steps,
 * cutter settings and laser transfer options. LoadLocalizedNames labels the groups and fields from
 * LocveeEnu, and the Load handler adds English tooltips. When a numeric field loses focus and
 * holds a value, its handler writes that value into Parameters, or into Parameters.SheetsParams
 * for sheet size and margin, and raises Changed with a change kind. Width, height, margin and
 * detail offset each have their own kind; the step, cutter and laser fields all share
 * ParametersLineChanged. Parameters must be assigned before the user can leave any field, since
 * every handler dereferences it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using RS;
using SELDANOR.Common;
using SELDANOR.Scripts.Materials;
using SELDANOR.Scripts.Nesting;
using SELDANOR.Scripts.Nesting.NestingLineIterator;
using SELDANOR.Scripts.ProcessSettings;
using SELDANOR.Scripts.Versions;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Параметры
    /// </summary>
    [ToolboxItem(true)]
    public partial class NestingIrregularParameters : BaseLocalizableControl
    {
        public NestingIrregularParameters()
        {
            // Child controls must exist before LoadLocalizedNames sets their labels, hence this
            // order.
            InitializeComponent();

            LoadLocalizedNames();
        }

        [Browsable(false)]
        public UnitsEnum Units {
            get { return default(UnitsEnum); } 
            set 
            {                                       
            }
        } 

        /// <summary>
        /// Параметры
        /// </summary>
        [Browsable(false)]
        [Description("Параметры которые редактируются")]
        public NestingIrregularParams Parameters { get; set; }

        /// <summary>
        /// Используются настройки лазера
        /// </summary>
        [Browsable(true)]
        [Description("Используются опции для лазерной резки")]
        public bool LaserOptionsVisible
        {
            get
            {
                return true;                
            }
            set
            {
            }
        }
        
        /// <summary>
        /// The DesignMode check keeps the designer from calling LocveeEnu, so design-time text
        /// stays as drawn. At run time each group box and labelled field takes its text from a
        /// dotted resource key.
        /// </summary>
        override public void LoadLocalizedNames()
        {
            if (!DesignMode)
            {                
                _groupBoxSheetGeom.Text = LocveeEnu.GetValueOrKey("Nesting.Geometry");
                _numTexBoxWidth.Label = LocveeEnu.GetValueOrKey("Nesting.SheetWidth");
                _numTextBoxHeigth.Label = LocveeEnu.GetValueOrKey("Nesting.SheetHeigth");
                _numTextBoxMargin.Label = LocveeEnu.GetValueOrKey("Nesting.SheetMargin");

                _groupBoxDetailGeom.Text = LocveeEnu.GetValueOrKey("Complex_DetailsAdjustment");
                _numTextBoxOffsetForWhites.Label = LocveeEnu.GetValueOrKey("Nesting.DetailOffset");
                _numTextBoxStepAlongSheet.Label = LocveeEnu.GetValueOrKey("Nesting.StepVertical");
                _numTextMinStepAlongSheet.Label = LocveeEnu.GetValueOrKey("Nesting.MinStepVertical");
                _numTextBoxStepPerpSheet.Label = LocveeEnu.GetValueOrKey("Nesting.StepHorizontal");
                _numTextBoxMinStepPerpSheet.Label = LocveeEnu.GetValueOrKey("Nesting.MinStepHorizontal");

                _groupBoxUsedKnives.Text = LocveeEnu.GetValueOrKey("Nesting.UsedKnives");
                _numIntCutDiameter.Label = LocveeEnu.GetValueOrKey("Nesting.CutDiameter");
                _numIntCutAngle.Label = LocveeEnu.GetValueOrKey("Nesting.CutAngle");
                _numIntFirstCutLenght.Label = LocveeEnu.GetValueOrKey("Nesting.FirstCutLength");
                _comboBoxKnifeCorner.Label = LocveeEnu.GetValueOrKey("Nesting.KnifeTurnMode");


                _groupBoxLaserOptions.Text = LocveeEnu.GetValueOrKey("Nesting.LaserOptions");
                _numLaserDistance.Label = LocveeEnu.GetValueOrKey("Nesting.DistanceForLaserTransfer");
                _numLaserSpeed.Label = LocveeEnu.GetValueOrKey("Nesting.LaserTransferSpeed");
                
            }
        }

        /// <summary>
        /// Example: typing 1200 and tabbing away stores 1200.0 in SheetsParams.Width and raises
        /// Changed with SheetWidthChanged. If the field is left unfilled, it is cleared, no event
        /// is raised and the previous width in Parameters stays.
        /// </summary>
        private void _numTexBoxWidth_LeaveFocus(object sender, EventArgs e)
        {
            if (_numTexBoxWidth.IsFilled)
            {
                Parameters.SheetsParams.Width = _numTexBoxWidth.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.SheetWidthChanged);
            }
            else
                _numTexBoxWidth.ClearValue();
        }

        /// <summary>
        /// Follows the same pattern as width: a filled value goes to SheetsParams.Height with
        /// SheetHeightChanged, and an empty field is only cleared.
        /// </summary>
        private void _numTextBoxHeigth_LeaveFocus(object sender, EventArgs e)
        {
            if (_numTextBoxHeigth.IsFilled)
            {
                Parameters.SheetsParams.Height = _numTextBoxHeigth.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.SheetHeightChanged);
            }
            else
                _numTextBoxHeigth.ClearValue();
        }

        /// <summary>
        /// The margin is also stored on SheetsParams and gets its own change kind,
        /// SheetMarginChanged.
        /// </summary>
        private void _numTextBoxMargin_LeaveFocus(object sender, EventArgs e)
        {
            if (_numTextBoxMargin.IsFilled)
            {
                Parameters.SheetsParams.Margin = _numTextBoxMargin.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.SheetMarginChanged);
            }
            else
                _numTextBoxMargin.ClearValue();
        }

        /// <summary>
        /// The detail offset lives on Parameters itself, not on SheetsParams, and is reported with
        /// the DeetailOffsetChanged kind.
        /// </summary>
        private void _numTextBoxOffsetForWhites_LeaveFocus(object sender, EventArgs e)
        {
            if (_numTextBoxOffsetForWhites.IsFilled)
            {
                Parameters.DetailOffset = _numTextBoxOffsetForWhites.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.DeetailOffsetChanged);
            }
            else
                _numTextBoxOffsetForWhites.ClearValue();
        }

        /// <summary>
        /// From this handler on, the step, cutter and laser handlers all report
        /// ParametersLineChanged, so the event alone does not say which of these values changed.
        /// </summary>
        private void _numTextBoxStepAlongSheet_LeaveFocus(object sender, EventArgs e)
        {
            if (_numTextBoxStepAlongSheet.IsFilled)
            {
                Parameters.StepAlongSheet = _numTextBoxStepAlongSheet.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.ParametersLineChanged);
            }
            else
                _numTextBoxStepAlongSheet.ClearValue();
        }

        private void _numTextMinStepAlongSheet_LeaveFocus(object sender, EventArgs e)
        {
            if (_numTextMinStepAlongSheet.IsFilled)
            {
                Parameters.MinStepAlongSheet = _numTextMinStepAlongSheet.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.ParametersLineChanged);
            }
            else
                _numTextMinStepAlongSheet.ClearValue();
        }

        private void _numTextBoxStepPerpSheet_LeaveFocus(object sender, EventArgs e)
        {
            if (_numTextBoxStepPerpSheet.IsFilled)
            {
                Parameters.StepPerpSheet = _numTextBoxStepPerpSheet.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.ParametersLineChanged);
            }
            else
                _numTextBoxStepPerpSheet.ClearValue();
        }

        private void _numTextBoxMinStepPerpSheet_LeaveFocus(object sender, EventArgs e)
        {
            if (_numTextBoxMinStepPerpSheet.IsFilled)
            {
                Parameters.MinStepPerpSheet = _numTextBoxMinStepPerpSheet.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.ParametersLineChanged);
            }
            else
                _numTextBoxMinStepPerpSheet.ClearValue();
        }

        /// <summary>
        /// The cutter diameter is read as a double, like every other field here, and written to
        /// CutterDiameter.
        /// </summary>
        private void _numIntCutDiameter_LeaveFocus(object sender, EventArgs e)
        {
            if (_numIntCutDiameter.IsFilled)
            {
                Parameters.CutterDiameter = _numIntCutDiameter.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.ParametersLineChanged);
            }
            else
                _numIntCutDiameter.ClearValue();
        } 

        /// <summary>
        /// Wraps the change kind in EventArgsNestingIrregularParamsChanged. The null test skips
        /// raising when Changed has no subscribers.
        /// </summary>
        private void RaiseOnChangedEvent(NestingIrregularParamsChangedType changedType)
        {
            if (Changed != null)
            {
                Changed(this, new EventArgsNestingIrregularParamsChanged(changedType));
            }
        }

        /// <summary>
        /// Tooltips are fixed English strings set once on Load. Unlike the labels, they do not come
        /// from LocveeEnu, so they stay in English whatever language is chosen.
        /// </summary>
        private void NestingIrregularParameters_Load(object sender, EventArgs e)
        {
            _numTexBoxWidth.ToolTipText = "Enter sheet width"; 
            _numTextBoxHeigth.ToolTipText = "Enter sheet height";
            _numTextBoxMargin.ToolTipText = "Enter sheet margin";
            _numTextBoxOffsetForWhites.ToolTipText = "Enter minimum gap between nests";
            _numTextBoxStepAlongSheet.ToolTipText = "Enter maximum vertical step"; 
            _numTextMinStepAlongSheet.ToolTipText = "Enter minimum vertical step";
            _numTextBoxStepPerpSheet.ToolTipText = "Enter maximum horizontal step";
            _numTextBoxMinStepPerpSheet.ToolTipText = "Enter minimum horizontal step";
            _numIntCutDiameter.ToolTipText = "Enter cutter diameter";
            _numIntCutAngle.ToolTipText = "Enter knife sharpening angl";
            _numIntFirstCutLenght.ToolTipText = "Enter trimming length"; 
            _comboBoxKnifeCorner.ToolTipText = "Choose direction to turn the cutter";
            _numLaserDistance.ToolTipText = "Enter distance to disable laser";
            _numLaserSpeed.ToolTipText = "Enter laser speed when disabled";
        }

        /// <summary>
        /// Событие о том, что значение в каком-либо из свойств изменилось. Требуется пользователю, т.к. в чистом виде событий об этом не приходит
        /// Подключается на событие Leave каждого из контролов
        /// </summary>
        [Browsable(true)]
        [Description("Изменилось значение параметров")]
        public event EventHandler<EventArgsNestingIrregularParamsChanged> Changed;

        /// <summary>
        /// Cut angle, first cut length and both laser fields follow the same filled-or-clear
        /// pattern and report ParametersLineChanged.
        /// </summary>
        private void _numIntCutAngle_LeaveFocus(object sender, EventArgs e)
        {
            if (_numIntCutAngle.IsFilled)
            {
                Parameters.CuttingAngle = _numIntCutAngle.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.ParametersLineChanged);
            }
            else
                _numIntCutAngle.ClearValue();
        }

        private void _numIntFirstCutLenght_LeaveFocus(object sender, EventArgs e)
        {
            if (_numIntFirstCutLenght.IsFilled)
            {
                Parameters.FirstCutLenght = _numIntFirstCutLenght.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.ParametersLineChanged);
            }
            else
                _numIntFirstCutLenght.ClearValue();
        }

        /// <summary>
        /// Writes the laser transfer distance straight into Parameters. Like every handler here, it
        /// needs Parameters assigned before this field can lose focus.
        /// </summary>
        private void _numLaserDistance_LeaveFocus(object sender, EventArgs e)
        {
            if (_numLaserDistance.IsFilled)
            {
                Parameters.DistanceForLaserTransfer = _numLaserDistance.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.ParametersLineChanged);
            }
            else
                _numLaserDistance.ClearValue();
        }

        /// <summary>
        /// A blank laser speed field is reset by ClearValue and raises no Changed, leaving
        /// LaserTransferSpeed as it was.
        /// </summary>
        private void _numLaserSpeed_LeaveFocus(object sender, EventArgs e)
        {
            if (_numLaserSpeed.IsFilled)
            {
                Parameters.LaserTransferSpeed = _numLaserSpeed.GetValue<double>();
                RaiseOnChangedEvent(NestingIrregularParamsChangedType.ParametersLineChanged);
            }
            else
                _numLaserSpeed.ClearValue();
        }



        private void Parameters_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateUI();
        }

        private void UpdateUI()
        {
        }
    }
}
