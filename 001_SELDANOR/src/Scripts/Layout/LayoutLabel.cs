using CorelDRAW = Corel.Interop.CorelDRAW;
using SELDANOR.Common;
using SELDANOR.Common.Collections.Csv;
using SELDANOR.Common.Collections.Xml;
using SELDANOR.Common.Extensions;
using SELDANOR.Common.Logging;
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using SELDANOR.Base;
using SELDANOR.Common.Linq;
using System.Windows.Forms;
using SELDANOR.Common.Managed;
using SELDANOR.Classes;
using SELDANOR.Scripts.RipSetup.HotFolder;

namespace SELDANOR.Scripts.Layout
{
	/// <summary>
	/// Описание этикетки
	/// </summary>
	public class LayoutLabel
	{
		/// <summary>
		/// Имя этикетки
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Горизонатальный размер страницы под этикетку
		/// </summary>
		public decimal PageSizeX { get; set; }

		/// <summary>
		/// Вертикальный размер страницы под этикетку
		/// </summary>
		public decimal PageSizeY { get; set; }

		/// <summary>
		/// Горизонтальный размер этикетки
		/// </summary>
		public decimal SizeX { get; set; }

		/// <summary>
		/// Вертикальный размер этикетки
		/// </summary>
		public decimal SizeY { get; set; }

		/// <summary>
		/// Дельта по горизонтали
		/// </summary>
		public decimal DeltaX { get; set; }

		/// <summary>
		/// Дельта по вертикали
		/// </summary>
		public decimal DeltaY { get; set; }

		/// <summary>
		/// Дата последнего использования
		/// </summary>
		public DateTime LastUsed { get; set; }

		/// <summary>
		/// Выравнивание картинки по горизонтали
		/// </summary>
		public HAlignEnum ImageAlignH { get; set; }
		/// <summary>
		/// Выравнивание картинки по вертикали
		/// </summary>
		public VAlignEnum ImageAlignV { get; set; }
		/// <summary>
		/// Смещение картинки по вертикали
		/// </summary>
		public decimal ImageShiftV { get; set; }
		/// <summary>
		/// Смещение картинки по горизонтали
		/// </summary>
		public decimal ImageShiftH { get; set; }
		/// <summary>
		/// Уменьшать изображение до размера этикетки
		/// </summary>
		public bool ScaleDown { get; set; }
		/// <summary>
		/// Увеличивать изображение до размера этикетки
		/// </summary>
		public bool ScaleUp { get; set; }
		/// <summary>
		/// На сколько % увеличивать или уменьшать изображение
		/// </summary>
		public decimal ScalePercent { get; set; }

		/// <summary>
		/// Описание этикетки в виде строки
		/// </summary>
		public string Dscr(UnitsEnum units)
		{
			// Deltas are stored in inches and converted to the requested units only for display.
			return string.Format("<{0}> {1:F5} x {2:F5} {3}", Name, UnitsHelper.Convert(0, UnitsEnum.Inch, units, DeltaX), UnitsHelper.Convert(0, UnitsEnum.Inch, units, DeltaY), UnitsHelper.UnitName(units));
		}

		/// <summary>
		/// Кол-во этикеток по горизонтали
		/// </summary>
		[XmlIgnore] 
		public int QuantityX
		{
			get
			{
				var pairs = GlobalData.AppDataXml.SettingsCollection.GetList;
				// The shorter page side is the key used to look up a standard page size in the
				// stored settings.
				decimal min = PageSizeX > PageSizeY ? PageSizeY : PageSizeX;
				RSPageSize rSPageSize = pairs.Where(p => p.PageSizeX == min).FirstOrDefault();

				if (rSPageSize != null)
					min = PageSizeY > rSPageSize.PageSizeY ? rSPageSize.PageSizeY : rSPageSize.PageSizeX;
				else
					min = decimal.MaxValue;

				decimal par = min != decimal.MaxValue && min != 0 ? PageSizeX / min : 0;

				return PageSizeX > 0 && SizeX > 0 ?
					(int)Math.Floor((PageSizeX - 2 * DeltaX + ((int)par == 0 ? 1 : (int)par) * DeltaX) / SizeX) : 0;
			}
		}

		/// <summary>
		/// Кол-во этикеток по вертикали
		/// </summary>
		[XmlIgnore] 
		public int QuantityY
		{
			get
			{
				return PageSizeY > 0 && SizeY > 0 ?
					(int)Math.Floor((PageSizeY - 2 * DeltaY + DeltaY) / SizeY) : 0;
			}
		}

		/// <summary>
		/// Кол-во этикеток на листе
		/// </summary>
		[XmlIgnore]
		public int Quantity
		{
			get
			{
				// Zero whenever either side has a non-positive page or label size.
				return QuantityX * QuantityY;
			}
		}

	}
}
