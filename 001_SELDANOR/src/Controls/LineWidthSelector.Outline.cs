using SELDANOR.Common;
using SELDANOR.Scripts;
using System;
using System.Windows.Forms;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Сконтролл выбора атрибутов линии с двумя текстбоксами
    /// </summary>
    public partial class LineWidthSelector : BaseLocalizableControl
    {
        /// <summary>
        /// Событие. Значение было отредактировано
        /// </summary>
        [System.ComponentModel.Description("Значение было отредактировано")]
        public event EventHandler Changed;

        /// <summary>
        /// Событие. Единицы измерения были изменены
        /// </summary>
        [System.ComponentModel.Description("Изменились единицы измерения")]
        public event EventHandler ChangedUnits;

        /// <summary>
        /// Единицы измерения
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public UnitsEnum units { get; set; }

        /// <summary>
        /// Редактируемый объект
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Редактируемые параметры линии")]
        public BaseOutlineInfo ElementLine { get; set; }

        /// <summary>
        /// Создание контролла
        /// </summary>
        public LineWidthSelector()
        {
            InitializeComponent();
            // ElementLine is null here, so the default width is shown.
            RefreshForm();
        }

        /// <summary>
        /// Обновление контроллов
        /// </summary>
        void RefreshForm()
        {
            // All three handlers are detached before values are set, so setting size.Value does
            // not re-enter size_ValueChanged and RefreshForm.
            unitChanged.AfterChangeEvent -= unitChanged_AfterChanges;
            px.IsNullableChanged -= px_IsNullableChanged;
            size.ValueChanged -= size_ValueChanged;
            if (ElementLine == null || ElementLine.Outline == null)
            {
                // The default is 0.25 when the units are millimetres and 1 for any other units.
                size.Value = Equals(units, UnitsEnum.Milimeters) ? 0.25m : 1m;
                unitChanged.Units = units;
                px.IsNullableChanged += px_IsNullableChanged;
                size.ValueChanged += size_ValueChanged;
                unitChanged.AfterChangeEvent += unitChanged_AfterChanges;
                return;
            }
            // The shown value comes from Outline.Width through ChangeRebootValue with the current
            // units and UnitsEnum.Milimeters.
            size.Value = ChangeValueClass.ChangeRebootValue(units, ElementLine.Outline.Width, UnitsEnum.Milimeters);
            unitChanged.Units = units;
            // The px toggle appears only in millimetres. Size accepts an empty value only in other
            // units.
            px.Visible = Equals(units, UnitsEnum.Milimeters);
            size.Nullable = !Equals(units, UnitsEnum.Milimeters);
            // Handlers are re-attached only after all values above have been set.
            px.IsNullableChanged += px_IsNullableChanged;
            size.ValueChanged += size_ValueChanged;
            unitChanged.AfterChangeEvent += unitChanged_AfterChanges;
        }

        void px_IsNullableChanged(object sender, NullableButton.IsNullableEventArgs e)
        {
            // Reported as a Value change of size, so subscribers handle it the same way as a width
            // edit.
            if (Changed != null) Changed(size, new System.ComponentModel.PropertyChangedEventArgs("Value"));
        }

        void size_ValueChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The entered width goes to the outline (in millimetres) and the controls are refreshed
            // from it before Changed fires; with no outline the entry stays as typed.
            if (ElementLine != null && ElementLine.Outline != null)
            {
                if (size.Value.HasValue) ElementLine.Outline.Width = (double)ChangeValueClass.ChangeRebootValue(UnitsEnum.Milimeters, (double)size.Value.Value, units);
                RefreshForm();
            }
            if (Changed != null) Changed(sender, e);
        }

        /// <summary>
        /// Обработчик. При изменении единиц измерения, перегружаем контроллы
        /// </summary>
        /// <param name="sender">Элемент</param>
        /// <param name="e">Событие</param>
        void unitChanged_AfterChanges(object sender, EventArgs e)
        {
            // The units chosen are taken first, so ChangedUnits and the refresh see them.
            units = unitChanged.Units;
            if (ChangedUnits != null) ChangedUnits(unitChanged, null);
            RefreshForm();
        }

        void unitChanged_VisibleChanged(object sender, EventArgs e)
        {
            units = unitChanged.Units;
        }
    }
}
