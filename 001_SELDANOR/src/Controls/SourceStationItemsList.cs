/*
 * Presents the source stations of a layout as a scrollable list in a CorelDRAW add-in. The host
 * supplies the CorelDRAW application, the active document and selection, the rounding precision,
 * the units and the station collection through properties. The base list's filter and search
 * events are routed to refresh methods, and Dispose detaches them. Per-item event cleanup is
 * replaced by an empty override, so removing an item detaches nothing in this class.
 */
using System;
using RS.Drawing;
using SELDANOR.Controls;
using SELDANOR.Scripts.Layout;
using SELDANOR.Common;
using SELDANOR.Common.Geometry;
using Corel.Interop.CorelDRAW;
using System.ComponentModel;

namespace SELDANOR.Controls
{
	/// <summary>
	/// Список исходных станций
	/// </summary>
	[LicenseProvider(typeof(MyLicenseProvider))]
	[ToolboxItem(true)]
	public partial class SourceStationItemsList : BaseScrollableList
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
		/// Активный документ
		/// </summary>
		[Browsable(false)]
		[Description("Активный документ")]
		public Document ActiveDocument { get; set; }

		/// <summary>
		/// Активное выделение
		/// </summary>
		[Browsable(false)]
		[Description("Активное выделение")]
		public ShapeRange ActiveSelection { get; set; }

		/// <summary>
		/// Rounding precision for sizes when shapes are processed, per its description; as an
		/// auto-property with no initial value it is 0 until the host assigns it.
		/// </summary>
		[Browsable(false)]
		[Description("Точность округления размеров при обработке форм")]
		public int PickPrecision { get; set; }

		/// <summary>
		/// Единицы измерения
		/// </summary>
		[Browsable(false)]
		public UnitsEnum Units { get; set; }

		/// <summary>
		/// Список исходных станций 
		/// </summary>
		[Browsable(false)]
		public SourceStationsList ItemsList { set; get; }

		/// <summary>
		/// Констурктор
		/// </summary>
		public SourceStationItemsList()
		{
			// There is no explicit base() call, but the base constructor still runs before these
			// two subscriptions.
			FilterProcessor += SourceStationItemsList_FilterProcessor;
			SearchProcessor += SourceStationItemsList_SearchProcessor;
		}

		void SourceStationItemsList_FilterProcessor(object sender, EventArgs eventArgs)
		{
			Filter_Update();
		} 

		void SourceStationItemsList_SearchProcessor(object sender, EventArgs eventArgs)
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

		#region Внутренние процедуры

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
		/// Mirrors the constructor: the two handlers are removed and the components container is
		/// disposed only when disposing is true, and base.Dispose runs either way.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				FilterProcessor -= SourceStationItemsList_FilterProcessor;
				SearchProcessor -= SourceStationItemsList_SearchProcessor;

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
	}
}
