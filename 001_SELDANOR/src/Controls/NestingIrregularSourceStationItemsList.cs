using System.Windows.Forms;
using SELDANOR.Scripts.Nesting;
using RS.Classes.Actions;
using Corel.Interop.CorelDRAW;
using System.ComponentModel;
using RS.Classes;

namespace SELDANOR.Controls
{
	/// <summary>
	/// Контрол списка станций
	/// </summary>
	[ToolboxItem(true)]
	public partial class NestingIrregularSourceStationItemsList : SELDANOR.Controls.BaseScrollableList
	{
		/// <summary>
		/// Вызывается до отображения произвольного элемента
		/// </summary>
		private void OnBeforeRedraw_()
		{
		}

		/// <summary>
		/// Объект Corel Draw
		/// </summary>
		[Description("CorelDraw"), Browsable(false)]
		public Corel.Interop.CorelDRAW.Application CorelApp { get; set; }

		/// <summary>
		/// Единицы измерения
		/// </summary>
		/// <value>Истинно, если текущие единицы измерения - Метры</value>
		[Description("Единицы измерения"), Browsable(false)]
		public bool MetricUnits { get; set; }

		/// <summary>
		/// Выбранные объекты в короле
		/// </summary>
		[Description("Активные выбранные фигуры"), Browsable(false)]
		public Shapes ActiveShapes { get; set; }

		/// <summary>
		/// Список станций в проекте для редактирования
		/// </summary>
		[Description("Список для редактирования"), Browsable(false)]
		public NestingStationsList ItemsList { get; set; }

		#region Конструктор

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="RS.Controls.NestingIrregularSourceStationItemsList"/>
		/// </summary>
		public NestingIrregularSourceStationItemsList()
		{
		}

		/// <summary>
		/// Загрузка локализованных имен
		/// </summary>
		public override void LoadLocalizedNames()
		{
			// Passing false applies no pending layout at once; layout happens on the next layout
			// pass.
			this.ResumeLayout(false);
		}

		#endregion

		#region Обработчики событий

		/// <summary>
		/// Удалить обработчики событий для элемента
		/// </summary>
		/// <param name="ctrl">Элемент</param>
		protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
		{
			// Only NestingIrregularSourceStationItem rows are handled; any other item, and null,
			// return here.
			NestingIrregularSourceStationItem item = ctrl as SELDANOR.Controls.NestingIrregularSourceStationItem;
			if (item == null)
				return;
		}

		/// <summary>
		/// Выделить объект
		/// </summary>
		/// <param name="pResetShapesList">Истина, если сбросить список фигур</param>
		private void OnActivateShape(bool pResetShapesList = true)
		{
			// ActiveShapes must be set before this runs. All() gathers the shapes into one range,
			// so they move as a group to the origin and keep their spacing.
			this.ActiveShapes.All().SetPosition(0.0, 0.0);
		}

        #endregion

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
