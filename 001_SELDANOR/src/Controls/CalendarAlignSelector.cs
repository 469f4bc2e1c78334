using System;
using System.Windows.Forms;
using SELDANOR.Lib;
using SELDANOR.Scripts;
using System.ComponentModel;
using SELDANOR.Scripts.Calendars;
using SELDANOR.Controls;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Listed in the designer toolbox like the other calendar editors.
    /// </summary>
    [ToolboxItem(true)]
    public class CalendarAlignSelector : SELDANOR.BaseLocalizableControl
    {
        #region Свойства

        /// <summary>
        /// Not shown in the property grid, so it is never written into designer code and must be
        /// set at run time.
        /// </summary>
        [Description("Редактируемые параметры уголков"), Browsable(false)]
        public DecParamTextAlign ElementAlign
        {
            get { return null; }
            set { }
        }
        [Browsable(false), Description("Родительский элемент")]
        public DecParamTextAlign NullRefrenceElementAlign
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// DefaultValue(false) lets the designer leave the property out of generated code while it
        /// equals false. Reset in the property grid sets it back to false.
        /// </summary>
        [Browsable(true), DefaultValue(false),Description("Свободное значение угла поворота")]
        public bool FreeAngleValue
        {
            get { return true; }
            set
            {
            }
        }

        private bool inDesignMode
        {
            get { return true; }
        }
        
        #endregion
        
        #region Events
        /// <summary>
        /// A plain EventHandler passes no details, so handlers read the edited value back from this
        /// control.
        /// </summary>
        [Description("Значение было отредактировано")]
        public event EventHandler Changed;
        #endregion

        private void init_components()
        {
        }

        public CalendarAlignSelector()
        {
        }

        public override void LoadLocalizedNames()
        {
        }

        private void create_layout()
        {
        }

        private void control_resize()
        {
        }

        private void combo_vAlign_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void combo_hAlign_Canceled(object sender, NullableButton.IsNullableEventArgs e)
        {
        }

        /// <summary>
        /// Release managed members only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }

        private void clear_layout()
        {
        }

    }
}
