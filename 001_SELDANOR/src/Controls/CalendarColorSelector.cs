using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel;
using SELDANOR.Lib;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Calendars;


namespace SELDANOR.Controls
{
    /// <summary>
    /// Listed in the designer toolbox so it can be placed on forms.
    /// </summary>
    [ToolboxItem(true)]
    public class CalendarColorSelector : SELDANOR.BaseLocalizableControl
    {
        #region Свойства

        /// <summary>
        /// Hidden from the property grid, so the project's colours are always supplied from code,
        /// never from designer-generated code.
        /// </summary>
        [Description("Список цветов проекта"), Browsable(false)]
        public List<ProjectResourceColor> ColorsList
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Also hidden from the property grid, so the designer never serialises the edited colour.
        /// </summary>
        [Description("Редактируемый цвет"), Browsable(false)]
        public DecParamColor ElementColor
        {
            get { return null; }
            set { }
        }
        [Description("Родительский элемент редактируемого цвета"), Browsable(false)]
        public DecParamColor NullRefrenceElementColor
        {
            get { return null; }
            set { }
        }

        private bool inDesignMode
        {
            get { return true; }
        }

        #endregion 

        #region Events
        /// <summary>
        /// A plain EventHandler carries no data, so subscribers read the new colour from
        /// ElementColor.
        /// </summary>
        [Description("Значение было отредактировано")]
        public event EventHandler Changed;
        #endregion
        
        #region Construct

        private void init_components()
        {
        }

        public CalendarColorSelector()
        {
        }

        /// <summary>
        /// Создание панелей компонентов
        /// </summary>
        private void create_layout()
        {
        }

        private void control_resize()
        {
        }

        #endregion
        
        #region Destruct
        /// <summary>
        /// disposing is false on the finalizer path, where managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }
        #endregion
        #region ControlsSubs

        private void combo_fontColor_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void  CalendarColorSelector_Resize(object sender, EventArgs e)
        {
        }

        private void combo_fontColor_Canceled(object sender, NullableButton.IsNullableEventArgs e)
        {
        }

        // обработчик отрисовки ComboBox
        private void combo_fontColor_DrawItem(object sender, DrawItemEventArgs e)
        {

        }

        #endregion

        #region Misc

        private void clear_combo()
        {
        }

        private void fill_combo()
        {
        }
        #endregion

    }
}
