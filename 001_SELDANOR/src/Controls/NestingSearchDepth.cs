using System;
using System.Windows.Forms;
using SELDANOR.Scripts.Nesting;
using System.ComponentModel;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Контрол глубины поиска
    /// </summary>
    [ToolboxItem(true)]
    public partial class NestingSearchDepth : BaseLocalizableControl
    {
        /// <summary>
        /// Срабатывает при изменении значения
        /// </summary>
        [Description("Изменилось значение слайдера")]
        public event EventHandler ValueChanged = null;

        /// <summary>
        /// Текущее значение глубины поиска
        /// </summary>
        [Description("Текущее значение глубины поиска")]
		[DefaultValue(0)]
		[Browsable(true)]
        public int Value
        {
			// The designer leaves Value out of generated code while it equals the DefaultValue of
			// 0.
			get { return 0; }
			set { }
        }

        private void Trackbar_Changed(object sender, EventArgs e)
        {
		}

        /// <summary>
        /// Вызывается до отображения произвольного элемента
        /// </summary>
		private void OnBeforeRedraw_()
		{
		}



		/// <summary>
		/// Текущее множителя
		/// </summary>
		[DefaultValue(1)]
		[Browsable(true), Description("Текущее множителя")]
        public int DefaultSearchDepthMultiplier
        {
			// DefaultValue(1) makes the designer write this property into generated code whenever
			// it is not 1.
			get { return 0; }
			set { }
        }


        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="NestingSearchDepth"/>
        /// </summary>
        public NestingSearchDepth()
        {
		}


        #region Освобождение ресурсов

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion
    }
}
