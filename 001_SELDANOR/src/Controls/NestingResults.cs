using System;
using System.Windows.Forms;
using Corel.Interop.CorelDRAW;
using SELDANOR.Scripts.Nesting;
using RS.Classes;
using RS.ExtensionMethods;
using System.ComponentModel;

namespace SELDANOR.Controls
{
	/// <summary>
	/// Контрол "Результаты" в окне "Состояние поиска"
	/// </summary>
	[ToolboxItem(true)]	
	public partial class NestingResults : BaseLocalizableControl
	{
		/// <summary>
		/// Изменение варианта или показ списка вариантов
		/// </summary>
		[Browsable(true), Description("Показать список вариантов")]
		public event EventHandler<EventArgsNestingVariant> OpenVariantChanged = null;

		/// <summary>
		/// Удалить вариант из списка
		/// </summary>
		[Browsable(true), Description("Удалить вариант из списка")]
		public event EventHandler<EventArgsNestingVariant> RemoveVariant = null;

		/// <summary>
		/// Произошли изменения в статусе варианта, который открыт для редактирования
		/// </summary>
		[Browsable(true), Description("Изменения в выбранном варианте")]
		public event EventHandler OpenVariantCheckStatusChanged = null;

		/// <summary>
		/// Вызывается до отображения произвольного элемента
		/// </summary>
		private void OnBeforeRedraw_()
		{
		}

		/// <summary>
		/// Объект Corel Draw
		/// </summary>
		[Browsable(false)]
		[Description("CorelDraw")]
		public Corel.Interop.CorelDRAW.Application CorelApp { get; set; }

		/// <summary>
		/// Текущий список пройденных поисков
		/// </summary>
		[Browsable(false)]
		[Description("Текущий список пройденных поисков")]
		public NestingGenerationLaps LapsInfo { get; set; }

		/// <summary>
		/// Вариант, который открыт для редактирования
		/// </summary>
		[Browsable(false), Description("Вариант который открыт для просмотра")]
		public NestingVariant OpenVariant { get; set; }

		/// <summary>
		/// Единицы измерения
		/// </summary>
		/// <value>Истинно, если текущие единицы измерения - Метры</value>
		[Browsable(false)]
		[Description("Единицы измерения")]
		public bool MetricUnits { get; set; }

		/// <summary>
		/// Список станций в проекте
		/// </summary>
		[Browsable(false), Description("Список станций в проекте")]
		public NestingStationsList Stations { get; set; }

		/// <summary>
		/// Цель раскроя
		/// </summary>
		public NestingTarget Target { get; set; }

		/// <summary>
		/// Отобразить лучший вариант
		/// </summary>
		public void ShowBestResult()
		{
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public NestingResults()
		{
		}

		/// <summary>
		/// Обновить контролы
		/// </summary>
		public void UpdateControls()
		{
		}

		#region Просмотр списка деталей

		/// <summary>
		/// Обработчик события удаления варианта
		/// </summary>
		private void varList_RemoveVariant(object sender, EventArgsNestingVariant e)
		{
            // With no subscribers the removal request is dropped here.
            if (this.RemoveVariant != null)
            {
                // Re-raised with this control as sender, so subscribers see NestingResults rather
                // than the list that raised it; the args, and so the variant, pass through
                // unchanged.
                this.RemoveVariant(this, e);
            }
		}

		/// <summary>
		/// Обработчик события нажатия на кнопку "Открыть вариант"
		/// </summary>
		private void varList_OpenVariantChanged(object sender, EventArgsNestingVariant e)
		{
            if (this.OpenVariantChanged != null)
            {
                // Same forwarding as removal: the chosen variant reaches subscribers in e
                // unchanged.
                this.OpenVariantChanged(this, e);
            }
		}

		/// <summary>
		/// Обработчик события изменения состояния галочек в выбранном варианте
		/// </summary>
		private void varList_OpenVariantCheckStatusChanged(object sender, EventArgs e)
		{
            if (this.OpenVariantCheckStatusChanged != null)
            {
                // Forwarded with this control as sender; e carries no variant data.
                this.OpenVariantCheckStatusChanged(this, e);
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
