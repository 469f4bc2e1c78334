using System;
using System.Windows.Forms;
using SELDANOR.Scripts.Nesting;
using System.Collections.Generic;
using RS.Classes.Actions;
using RS.Classes;
using System.ComponentModel;

namespace SELDANOR.Controls
{
	/// <summary>
	/// Контрол списка вариантов раскроя
	/// </summary>
	[ToolboxItem(true)]
	public partial class NestingIrregularVariantItemsList : SELDANOR.Controls.BaseScrollableList
	{
		/// <summary>
		/// Удалить вариант из списка
		/// </summary>
		[Description("Удалить вариант из списка"), Browsable(true)]
		public event EventHandler<EventArgsNestingVariant> RemoveVariant = null;

		/// <summary>
		/// Открыть вариант из списка
		/// </summary>
		[Description("Открыть вариант из списка"), Browsable(true)]
		public event EventHandler<EventArgsNestingVariant> OpenVariant = null;

		/// <summary>
		/// Вызывается до отображения произвольного элемента
		/// </summary>
		private void OnBeforeRedraw_()
		{
		}

		/// <summary>
		/// Единицы измерения
		/// </summary>
		/// <value>Истинно, если текущие единицы измерения - Метры</value>
		[Description("Единицы измерения"), Browsable(false)]
		public bool MetricUnits { get; set; }

		/// <summary>
		/// Список станций в проекте
		/// </summary>
		[Description("Список станций в проекте"), Browsable(false)]
		public NestingStationsList Stations { get; set; }

		/// <summary>
		/// Цель раскроя
		/// </summary>
		public NestingTarget Target { get; set; }

		/// <summary>
		/// Список для выбора варианта
		/// </summary>
        [Browsable(false), Description("Список для выбора варианта")]
		public List<NestingVariant> ItemsList { get; set; }

		/// <summary>
		/// Истина, если кнопки действий должны быть доступны
		/// </summary>
		/// <value>Истинно, если кнопки действий доступны</value>
		[Browsable(false)]
		public bool ActionsEnabled { get; set; }

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="NestingIrregularVariantItemsList"/>
		/// </summary>
		public NestingIrregularVariantItemsList()
		{
		}

		/// <summary>
		/// Удалить обработчики событий для элемента
		/// </summary>
		/// <param name="ctrl">Элемент</param>
		protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
		{
			// Only NestingIrregularVariantItem rows are handled; any other item, and null, return
			// here at once.
			NestingIrregularVariantItem item = ctrl as SELDANOR.Controls.NestingIrregularVariantItem;
			if (item == null)
				return;
		}

		#region Обработчики событий

		private void item_ExpandCollapseChanged(object sender, EventArgs e)
		{
		}

		private void item_RemoveVariant(object sender, EventArgs e)
		{
			// Direct cast: wiring this handler to anything but a NestingIrregularVariantItem
			// throws InvalidCastException.
			var item = (NestingIrregularVariantItem)sender;
            // With no subscribers nothing is raised and ItemsList is not read.
            if (this.RemoveVariant != null)
            {
                // ListIndex maps the row back into ItemsList, so ItemsList must still hold the
                // variant at that position; an index past its end throws
                // ArgumentOutOfRangeException.
                this.RemoveVariant(this, new EventArgsNestingVariant(this.ItemsList[item.ListIndex]));
            }
		}

		private void item_OpenVariant(object sender, EventArgs e)
		{
			var item = (NestingIrregularVariantItem)sender;
			if (this.OpenVariant != null)
			{
				// Same index rule as removal; subscribers get this list as sender, not the row.
				this.OpenVariant(this, new EventArgsNestingVariant(this.ItemsList[item.ListIndex]));
			}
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
