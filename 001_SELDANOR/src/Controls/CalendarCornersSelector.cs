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
    /// Listed in the designer toolbox like the align and colour selectors.
    /// </summary>
    [ToolboxItem(true)]
    public class CalendarCornersSelector : SELDANOR.BaseLocalizableControl
    {

        #region Свойства

        private bool KindIsHierarchy
        {
            get { return true; }
        }
        /// <summary>
        /// Hidden from the property grid, so designer code never sets it and it is assigned at run
        /// time.
        /// </summary>
        [Browsable(false), Description("Редактируемые параметры уголков")]
        public DecParamCorners ElementCorners
        {
            get { return null; }
            set { }
        }
        [Description("Родительский элемент"), Browsable(false)] 
        public DecParamCorners NullRefrenceElementCorners
        {
            get { return null; }
            set { }
        }
        #endregion

        #region Events
        /// <summary>
        /// A plain EventHandler gives no details, so subscribers read the corner values back from
        /// ElementCorners.
        /// </summary>
        [Description("Значение было отредактировано")]
        public event EventHandler Changed;
        #endregion

        private void init_components()
        {
        }

        public CalendarCornersSelector()
        {
        }


        public override void LoadLocalizedNames()
        {
        }

        private void createLayoutView()
        {
        }

        private void control_resize()
        {
        }

        private void capValuesToRangeBox_ValueChanged(object sender, EventArgs e)
        {
        }

        private void colorView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Takes NullableButton.IsNullableEventArgs, so it can only be attached to an event
        /// declared with that argument type.
        /// </summary>
        private void cornerView_SelectedIndexChanged(object sender, NullableButton.IsNullableEventArgs e)
        {
        }

        /// <summary>
        /// Managed members are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }

        private void clear_layout()
        {
        }

    }
}
