/*
 * Holds a colour and shows it as the background of colorBox. The colour can be set through the
 * Color property or picked in the nested corelRSt control. Its ColorChanged handler stores the
 * first picked colour, repaints the box and raises Changed. Setting Color directly never raises
 * Changed. The picker is visible only while a CorelDRAW application is assigned.
 */
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.CorelColorSelector;
using SELDANOR.Scripts;
using System;
using System.Windows.Forms;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Сконтролл выбор с цветом
    /// </summary>
    public partial class ColorSelector : BaseLocalizableControl
    {
        BaseColorString ElementColor;

        /// <summary>
        /// Событие. При изменении данных
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Значение изменилось")]
        public event EventHandler Changed;

        /// <summary>
        /// Информация о цвете
        /// </summary>
        public BaseColorString Color {
            get { return ElementColor; }
            set
            {
                ElementColor = value;
                // The value is stored in every case, but the box keeps its previous background
                // when the value is null, its Get array is null, or the first Get element is null
                // or zero.
                if (value == null ? true : value.Get == null ? true : value.Get[0] == null || value.Get[0] == 0) return;
                colorBox.BackColor = ElementColor.Color;
            }
        }

        /// <summary>
        /// Текущее приложение
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Corel.Interop.CorelDRAW.Application CorelApp
        {
            get { return corelRSt.CorelApp; }
            set { 
                corelRSt.CorelApp = value;
                // Assigning a null application hides the picker, and assigning a non-null one
                // shows it.
                corelRSt.Visible = CorelApp != null;
            }
        }

        /// <summary>
        /// инициализация компонента
        /// </summary>
        public ColorSelector()
        {
            InitializeComponent();
            // CorelApp is read back from corelRSt, so the picker starts hidden unless that control
            // already carries an application.
            corelRSt.Visible = CorelApp != null;
        }

        void corelRSt_ColorChanged(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                // A minimized or maximized parent form is set back to normal and focused before
                // the picked colour is applied.
                ParentForm.WindowState = FormWindowState.Normal;
                ParentForm.Focus();
            }

            // Only the first colour of the event's list is used. If it is null, the handler
            // returns without repainting or raising Changed.
            ElementColor = ((ColorsEventArgs)e).Colors[0];
            if (ElementColor == null) return;
            colorBox.BackColor = ElementColor.Color;
            if (Changed != null) Changed(this, null);
        }
    }
}
