/*
 * Shows the flexo impose settings' inserted source stations as items of a scrollable list control
 * in a CorelDRAW add-in. The constructor subscribes to the base list's filter and search events so
 * that each one calls a refresh method, and Dispose removes those same subscriptions.
 * LoadListControls rebuilds the items from Settings, so Settings must be assigned before it is
 * called. PickSeparationsFromActivePage reads a station's vector objects and needs CorelApp
 * assigned first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using RS.Drawing;
using SELDANOR.Controls;
using Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Common.Geometry;
using SELDANOR.Controls.Flexo;
using System.ComponentModel;
using SELDANOR.Scripts.FlexoImpose;
using CorelDrawColor = System.Drawing.Color;

namespace SELDANOR.Controls
{
	/// <summary>
	/// Список исходных станций
	/// </summary>
	[LicenseProvider(typeof(MyLicenseProvider))]
	[ToolboxItem(true)]
	public partial class FlexoSourceStationItemsList : BaseScrollableList
	{
		[Description("Начало выбора данных из документа")]
		public event EventHandler PickingItemsStart;

		[Description("завершение выбора данных из документа")]
		public event EventHandler PickingItemsEnd;

		/// <summary>
		/// CorelDraw-приложение
		/// </summary>
		[Browsable(false)]
		[Description("CorelDraw")]
		public Corel.Interop.CorelDRAW.Application CorelApp { get; set; }

		/// <summary>
		/// Настройки раскладки, из которой результыться списки исходных станций
		/// </summary>
		public FlexoImposeSettings Settings { get; set; }

		/// <summary>
		/// Активный проект
		/// </summary>
		[Browsable(false)]
		public FlexoImposeProject ActiveProject { get; set; }

		[Browsable(false)]
		public Scripts.CommonScriptsSettings CommonSettings { get; set; }

		public FlexoSourceStationItemsList()
			: base()
		{
			// Dispose detaches these same two delegates, so handler names here and there must stay
			// in step.
			FilterProcessor += FlexoMachineItemsList_FilterProcessor;
			SearchProcessor += FlexoMachineItemsList_SearchProcessor;
		}

		/// <summary>
		/// Загрузка списка станций из раскладки
		/// </summary>
		public void LoadListControls()
		{
			// Without settings the method returns before Clear, so the items already shown are
			// left in place.
			if (Settings == null)
			{
				return;
			}

			// Clear is called before any adding, so each load starts from the cleared base list;
			// three inserted stations then give three AddControlMy calls, in the order the
			// settings enumerate them.
			Clear();

			foreach (var eSourceStation in Settings.ИсходныеСтанции.ВставленныеИсходныеСтанции)
			{
				AddControlMy(eSourceStation);
			}
		}

		void FlexoMachineItemsList_FilterProcessor(object sender, EventArgs eventArgs)
		{
			Filter_Update();
		} 

		void FlexoMachineItemsList_SearchProcessor(object sender, EventArgs eventArgs)
		{
			Search_Update();
		} 

		#region Управление контролом

		/// <summary>
		/// Переопределение очистки событий у контрола
		/// </summary>
		/// <param name="ctrl"></param>
		protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
		{
		}

		#endregion		
		#region device-методы
		
		#endregion

		#region device-методы
		/// <summary>
		/// Выборка кривых из активной страницы
		/// </summary>
		/// <param name="station"></param>
		public void PickSeparationsFromActivePage(FlexoSourceStation station)
		{
			// When no document is open, nothing is collected.
			if (CorelApp.ActiveDocument == null)
			{
				return;
			}

			//Считываем в список все значения цветов
			List<Corel.Interop.CorelDRAW.Color> AllColorInCorel = new List<Corel.Interop.CorelDRAW.Color>();

			// An element's outline colour is added only if List.Contains finds no equal entry, so
			// a shared colour appears once; elements with colours A, B, A give the list [A, B].
			foreach (var ePageVec in station.ВекторныеОбъекты.ВставленныеЭлементы())
			{
				if (AllColorInCorel.Contains(ePageVec.Контур.Color) == false)
				{
					AllColorInCorel.Add(ePageVec.Контур.Color);
				}
			}
		}
		#endregion
		#region Переопределение
		#endregion

		#region Внутренний обработчик событий
		#endregion

		#region Реализция IDesignerStrings

		public override void LoadLocalizedNames()
		{
			//В типовом случае просто берем подтягиваем сохраненный вариант
			base.LoadLocalizedNames();

		}

		#endregion
		

		/// <summary>
		/// The two constructor subscriptions are removed only when disposing is true; base.Dispose
		/// runs in either case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				FilterProcessor -= FlexoMachineItemsList_FilterProcessor;
				SearchProcessor -= FlexoMachineItemsList_SearchProcessor;

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
	}
}
