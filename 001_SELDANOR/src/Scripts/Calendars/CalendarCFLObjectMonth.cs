using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using SELDANOR.Common;
using SELDANOR.Classes;
using SELDANOR.Common.Astronomy;

namespace SELDANOR.Scripts.Calendars
{
	#region CFLObjectMonthName
	/// <summary>
	/// Объект CFL - название месяца для указанной даты и языка, без окончания. Именительный падеж.
	/// </summary>
	public class CFLObjectMonthName : CFLBaseObject, ICFLLanguageSupport, ICFLBlockNameTextObject
	{
        #region Свойства

        /// <summary>
        /// Регистр вывода текста.
        /// </summary>
        [XmlElement("textCase")]
        public TextCaseEnum TextCase { get; set; }

        /// <summary>
        /// Вариант отображения текса.
        /// </summary>
        [XmlElement("textValueVariant")]
        public BlockTextVariantEnum TextValueVariant {get;set;}

        /// <summary>
        /// ID языка на котором требуется отображать текст (Т.е. название месяца на каком языке требуется отображать).
        /// </summary>
        [XmlElement("languageID")]
        public long LanguageID { get; set; }

        /// <summary>
        /// Признак геозависимости (от координат). Влияет на необходимость вычисления.
        /// </summary>
        public override bool GeoDependent
        {
            get
            {
                return true;
            }
        }
        #endregion

        /// <summary>
		/// Конструктор по умолчанию.
		/// </summary>
		public CFLObjectMonthName()
			:base()
		{
		}

		/// <summary>
		/// Получить описание объекта CFL.
		/// </summary>
		/// <param name="settings">Параметры основного календаря.</param>
		/// <returns>Описание объекта.</returns>
		public override string Dscr(CalendarSettings settings)
		{
			// The description comes from the translation table by text ID.
			return T(191); //Название месяца, без окончания.
		}

		/// <summary>
		/// Изображение объекта для показа в списке объектов CFL.
		/// </summary>
		public override Image Img
		{
			get
			{
				return global::SELDANOR.Scripts.Properties.Resources.img_calMonthName;
			}
		}

		/// <summary>
		/// Тип значения, вырабатываемого объектом CFL.
		/// </summary>
		public override CFLObjectValueKindEnum ValueKind
		{
			get
			{
				return CFLObjectValueKindEnum.Text;
			}
		}

		/// <summary>
		/// Вид объекта (одинарный, составной).
		/// </summary>
		public override CFLObjectKind Kind
		{
			get
			{
				return CFLObjectKind.CFLObjectMonthName;
			}
		}

		/// <summary>
		/// Получить значение объекта для указанной даты.
		/// </summary>
		/// <param name="dt">Дата (и время).</param>
		/// <param name="project">Проект календаря.</param>
		/// <param name="languageID">ID текущего языка отображения.</param>
		/// <param name="settings">Параметры календаря.</param>
		/// <returns>Значение объекта для переданной даты.</returns>
		public override string GetObjectValueForDate(DateTime dt, CalendarFreeLayoutProject project, long languageID, CalendarSettings settings)
		{
			var calendarLanguageCacheList = project.Languages;
			// A languageID of zero or less means no explicit choice, and the project's settings
			// language is used instead.
			var langID = languageID > 0 ? languageID : project.LanguageIDForSettings;
			// List.Find returns null when no entry matches, which starts the fallback chain below.
			var langFilter = calendarLanguageCacheList.Find(d => d.id == langID);
			long monthID;

			//Пытаемся найти язык с таким ID
			//Если не нашли - пытаемся взять язык по умолчанию для проекта
			//Если его тоже не существует - пытаемся взять первый попавшийся из базы данных, в противном случае возвращаем текст об ошибке
			if (langFilter == null)
				langFilter = calendarLanguageCacheList.Find(d => d.id == project.LanguageIDForSettings);

			if (langFilter == null)
				langFilter = calendarLanguageCacheList.Find(d => d.id > 0);

			if (langFilter == null)
				return T(46); //Требуется создать словари и заполнить их данными.

			// The month number 1 to 12 picks the language's month name. For example, March is
			// name 3; the digit variants give the number itself.
			monthID = dt.Month;

			if (TextValueVariant == BlockTextVariantEnum.TwoDigits || TextValueVariant == BlockTextVariantEnum.Digits)
				return monthID.ToString().PadWithNoneOrZeroes(TextValueVariant == BlockTextVariantEnum.TwoDigits);
			return NameText(langFilter.months[monthID - 1], TextValueVariant == BlockTextVariantEnum.ShortText, TextCase);
		}
	}
	#endregion CFLObjectMonthName


	#region CFLObjectMoonPhase
	/// <summary>
	/// Объект формата CFL - вывод текста фаза Луны.
	/// </summary>
	public class CFLObjectMoonPhase : CFLBaseObject, ICFLLanguageSupport, ICFLNameTextObject
	{
        #region Свойства

        /// <summary>
        /// Регистр вывода текста.
        /// </summary>
        [XmlElement("textCase")]
        public TextCaseEnum TextCase { get; set; }

        /// <summary>
        /// Вариант отображения текста.
        /// </summary>
        [XmlElement("textValueVariant")]
        public NameTextVariantEnum TextValueVariant {get;set;}

		/// <summary>
		/// ID языка на котором требуется отображать текст.
		/// </summary>
		[XmlElement("languageID")] 
		public long LanguageID { get; set; }

		/// <summary>
		/// Признак геозависимости (от координат). Влияет на необходимость вычисления.
		/// </summary>
		public override bool GeoDependent
		{
			get
			{
				return true;
			}
		}
        #endregion

        /// <summary>
		/// Конструктор по умолчанию.
		/// </summary>
		public CFLObjectMoonPhase()
			:base()
		{
		}

		/// <summary>
		/// Получить описание объекта CFL.
		/// </summary>
		/// <param name="settings">Параметры основного календаря.</param>
		/// <returns>Описание объекта.</returns>
		public override string Dscr(CalendarSettings settings)
		{
			return T(193); //Фаза Луны
		}

		/// <summary>
		/// Изображение объекта для показа в списке объектов CFL.
		/// </summary>
		public override Image Img
		{
			get
			{
				return global::SELDANOR.Scripts.Properties.Resources.img_calMoonPhase;
			}
		}

		/// <summary>
		/// Тип значения, вырабатываемого объектом CFL.
		/// </summary>
		public override CFLObjectValueKindEnum ValueKind
		{
			get
			{
				return CFLObjectValueKindEnum.Text;
			}
		}

		/// <summary>
		/// Вид объекта (одинарный, составной).
		/// </summary>
		public override CFLObjectKind Kind
		{
			get
			{
				return CFLObjectKind.CFLObjectMoonPhase;
			}
		}

		/// <summary>
		/// Получить значение объекта для указанной даты.
		/// </summary>
		/// <param name="dt">Дата (и время).</param>
		/// <param name="project">Проект календаря.</param>
		/// <param name="languageID">ID текущего языка отображения.</param>
		/// <param name="settings">Параметры календаря.</param>
		/// <returns>Значение объекта для переданной даты.</returns>
		public override string GetObjectValueForDate(DateTime dt, CalendarFreeLayoutProject project, long languageID, CalendarSettings settings)
		{
			var calendarLanguageCacheList = project.Languages;
			var langID = languageID > 0 ? languageID : project.LanguageIDForSettings;
			var langFilter = calendarLanguageCacheList.Find(d => d.id == langID);
            // n, the phase's word number in the former dictionaries, is set but no longer read.
            int n;
            int phase;
            MoonPhadeType moonPhadeType;

            // The phase is computed for the observer's latitude, longitude and elevation taken
            // from settings, so the result depends on the configured location.
            MoonPhaseCalculator.GetMoonPhase(dt, settings.AstPointLatitude, settings.AstPointLongitude, settings.AstPointElevation, out phase, out moonPhadeType);

            // The switch only turns an unknown phase type away; the name below is the language's
            // name of the type. CFLObjectMoonPhaseIcon uses the same numbers as symbol positions.
            switch(moonPhadeType)
			{
				case MoonPhadeType.NewMoon:     // Новолуние

					n = 39;
					break;

				case MoonPhadeType.WaxingCrescentMoon:     // Молодая луна

					n = 36;
					break;

				case MoonPhadeType.FirstQuarter:     // Первая четверть

					n = 42;
					break;

				case MoonPhadeType.WaxingGibbousMoon:    // Прибывающая луна

					n = 37;
					break;

				case MoonPhadeType.FullMoon:     // Полнолуние

					n = 44;
					break;

				case MoonPhadeType.WaningGibbousMoon:     // Убывающая луна

					n = 40;
					break;

				case MoonPhadeType.LastQuarter:     // Последняя четверть

					n = 43;
					break;

				case MoonPhadeType.WaningCrescentMoon:     // Старая луна

					n = 38;
					break;

				// An unknown phase type returns a fixed English text before any language lookup,
				// so it is returned even when no language exists.
				default: // Нет значения

					return "Value undefined.";
			}

			//Пытаемся найти язык с таким ID
			//Если не нашли - пытаемся взять язык по умолчанию для проекта
			//Если его тоже не существует - пытаемся взять первый попавшийся из базы данных, в противном случае возвращаем текст об ошибке
			if (langFilter == null)
				langFilter = calendarLanguageCacheList.Find(d => d.id == project.LanguageIDForSettings);

			if (langFilter == null)
				langFilter = calendarLanguageCacheList.Find(d => d.id > 0);

			if (langFilter == null)
				return T(46); //Требуется создать словари и заполнить их данными.

			// The language's phase names follow the phase types' order.
			return NameText(langFilter.moonPhases[(int)moonPhadeType], TextValueVariant == NameTextVariantEnum.ShortName, TextCase);
		}
	}
	#endregion CFLObjectMoonPhase



	#region CFLObjectMoonPhaseIcon
	/// <summary>
	/// Объект формата CFL - вывод символа в шрифте для обозначения фазы Луны и угла её положения.
	/// </summary>
	public class CFLObjectMoonPhaseIcon : CFLBaseObject, ICFLIconOrDrawObject
	{
        #region Свойства

        /// <summary>
        /// Как выводить текстовое поле в дизайнере - по умолчанию, как дату или как регулярный текст.
        /// </summary>
        [XmlElement("iconKind")]
        public CFLIconDrawingKindEnum IconKind { get; set; }

        /// <summary>
        /// ID символьного шрифта в бд.
        /// </summary>
        [XmlElement("symbolFontID")]
        public long SymbolFontID { get; set; }

        /// <summary>
        /// Признак геозависимости (от координат). Влияет на необходимость вычисления.
        /// </summary>
        public override bool GeoDependent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Угол наклона.
        /// </summary>
        [XmlElement("angle")] 
        public Int32 Angle { get; set; }
        #endregion

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public CFLObjectMoonPhaseIcon()
			: base()
		{
		}

		/// <summary>
		/// Получить описание объекта CFL.
		/// </summary>
		/// <param name="settings">Параметры основного календаря.</param>
		/// <returns>Описание объекта.</returns>
		public override String Dscr(CalendarSettings settings)
		{
			return T(3284); //Символ фазы Луны
		}

		/// <summary>
		/// Изображение объекта для показа в списке объектов CFL.
		/// </summary>
		public override Image Img
		{
			get
			{
				return global::SELDANOR.Scripts.Properties.Resources.cal_mon_phd;
			}
		}

		/// <summary>
		/// Тип значения, вырабатываемого объектом CFL.
		/// </summary>
		public override CFLObjectValueKindEnum ValueKind
		{
			get
			{
				return CFLObjectValueKindEnum.Draw;
			}
		}

		/// <summary>
		/// Вид объекта (одинарный, составной).
		/// </summary>
		public override CFLObjectKind Kind
		{
			get
			{
				return CFLObjectKind.CFLObjectMoonPhaseIcon;
			}
		}

		/// <summary>
		/// Получить значение шрифта для указанной даты.
		/// </summary>
		/// <param name="dt">Дата (и время).</param>
		/// <param name="project">Проект календаря.</param>
		/// <param name="languageID">ID текущего языка отображения.</param>
		/// <param name="settings">Параметры календаря.</param>
		/// <returns>Значение объекта для переданной даты.</returns>
		public override string GetObjectValueForDate(DateTime dt, CalendarFreeLayoutProject project, long languageID, CalendarSettings settings)
		{
			var calendarLanguageCacheList = project.Languages;
			var langID = languageID > 0 ? languageID : project.LanguageIDForSettings;
			var langFilter = calendarLanguageCacheList.Find(d => d.id == langID);
            // csf is assigned on every path that reaches the format call; the paths that find no
            // font return first.
            CalendarSymbolFont csf;
            int n;
            int phase;
            MoonPhadeType moonPhadeType;

            MoonPhaseCalculator.GetMoonPhase(dt, settings.AstPointLatitude, settings.AstPointLongitude, settings.AstPointElevation, out phase, out moonPhadeType);

            // These numbers match those in CFLObjectMoonPhase. Here they are written into
            // the tag as the symbol position, so both switches must change together.
            switch(moonPhadeType)
			{
				case MoonPhadeType.NewMoon:     // Новолуние

					n = 39;
					break;

				case MoonPhadeType.WaxingCrescentMoon:     // Молодая луна

					n = 36;
					break;

				case MoonPhadeType.FirstQuarter:     // Первая четверть

					n = 42;
					break;

				case MoonPhadeType.WaxingGibbousMoon:    // Прибывающая луна

					n = 37;
					break;

				case MoonPhadeType.FullMoon:     // Полнолуние

					n = 44;
					break;

				case MoonPhadeType.WaningGibbousMoon:     // Убывающая луна

					n = 40;
					break;

				case MoonPhadeType.LastQuarter:     // Последняя четверть

					n = 43;
					break;

				case MoonPhadeType.WaningCrescentMoon:     // Старая луна

					n = 38;
					break;

				default: // Нет значения

					return "Value undefined.";
			}

			// If the project has no language at all, the T(46) text is returned in place of a
			// symbol.
			if (langFilter == null)
				langFilter = calendarLanguageCacheList.Find(d => d.id == project.LanguageIDForSettings);

			if (langFilter == null)
				langFilter = calendarLanguageCacheList.Find(d => d.id > 0);

			if (langFilter == null)
				return T(46); //Требуется создать словари и заполнить их данными.

			// The symbol font is the calendar settings' font of SymbolFontID; with none chosen
			// (or none of that id) the object has no symbol and gives an empty string.
			csf = settings.symbolFonts == null ? null : settings.symbolFonts.Find(f => f.ID == SymbolFontID);
			if (csf == null)
				return "";

			// The result has the form "<Tag> id - n</Tag>", where Tag is the text of
			// CandleSymbolFont.Tag. For example, font 5 and full moon give "<Tag> 5 - 44</Tag>".
			return String.Format("<{2}> {0} - {1}</{2}>",
				csf.ID, n, SELDANOR.Common.Calendar.CandleSymbolFont.Tag);
		}
	}
	#endregion

    #region CFLObjectMoonrise
    /// <summary>
    /// Вывод времени восхода и захода луны для заданной даты календаря.
    /// </summary>
    public class CFLObjectMoonrise : CFLBaseObject, ICFLTimeObject
    {

        #region Свойства

        /// <summary>
        /// Отображать ли в поле часа восхода/захода луны минимум 2 символа. Если час состоит из 1 символа - 
        /// автоматом добавляется лидирующий 0.
        /// </summary>
        [XmlElement("alwaysTwoDigitsH")]
        public bool AlwaysTwoDigitsH { get; set; }

        /// <summary>
        /// Отображать ли в поле минут восхода/захода луны минимум 2 символа. Если минута состоит из 1 символа - 
        /// автоматом добавляется лидирующий 0.
        /// </summary>
        [XmlElement("alwaysTwoDigitsM")]
        public bool AlwaysTwoDigitsM { get; set; }

        /// <summary>
        /// Текст, ставящийся после часов.
        /// </summary>
        [XmlElement("postHoursText")]
        public string PostHoursText { get; set; }

        /// <summary>
        /// Текст, ставящийся после минут.
        /// </summary>
        [XmlElement("postMinitesText")]
        public string PostMinitesText { get; set; }

        /// <summary>
        /// Признак геозависимости (от координат). Влияет на необходимость вычисления.
        /// </summary>
        public override bool GeoDependent
        {
            get
            {
                return true;
            }
        }
        #endregion

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public CFLObjectMoonrise()
            : base()
		{
			// The defaults give zero-padded hours and minutes joined by a colon, with nothing
			// after the minutes.
			AlwaysTwoDigitsH = true;
			AlwaysTwoDigitsM = true;

			// A null PostHoursText or PostMinitesText also formats as empty.
			PostHoursText  =  ":";
			PostMinitesText = "";
		}

		/// <summary>
		/// Получить описание объекта CFL.
		/// </summary>
		/// <param name="settings">Параметры основного календаря.</param>
		/// <returns>Описание объекта.</returns>
		public override string Dscr(CalendarSettings settings)
		{
			return T(2732); //объект 3DD для заход/восход луны
		}

		/// <summary>
		/// Изображение объекта для показа в списке объектов CFL.
		/// </summary>
		public override Image Img
		{
			get
			{
				return global::SELDANOR.Scripts.Properties.Resources.img_calMoon;
			}
		}

		/// <summary>
		/// Тип значения, вырабатываемого объектом CFL.
		/// </summary>
		public override CFLObjectValueKindEnum ValueKind
		{
			get
			{
				return CFLObjectValueKindEnum.Text;
			}
		}

		/// <summary>
		/// Вид объекта (одинарный, составной).
		/// </summary>
		public override CFLObjectKind Kind
		{
			get
			{
				return CFLObjectKind.CFLObjectMoonrise;
			}
		}

		/// <summary>
		/// Получить значение объекта для указанной даты.
		/// </summary>
		/// <param name="dt">Дата (и время).</param>
		/// <param name="project">Проект календаря.</param>
		/// <param name="languageID">ID текущего языка отображения.</param>
		/// <param name="settings">Параметры календаря.</param>
		/// <returns>Значение объекта для переданной даты.</returns>
		public override string GetObjectValueForDate(DateTime dt, CalendarFreeLayoutProject project, long languageID, CalendarSettings settings)
		{
            // The moonrise of dt at the settings' place, in their time zone. With no moonrise
            // every part is empty.
            var moonRise = TZAdjustedTime(SELDANOR.Scripts.Moon.PhaseCycle.GetMoonriseTime(DateHelper.DayStart(dt), settings.Latitude, settings.Longitude), settings.TimeZoneID);

            var hourText = moonRise == null
                ? ""
                : moonRise.Value.Hour.ToString().PadWithNoneOrZeroes(AlwaysTwoDigitsH);

            // A null separator formats as an empty string. When there is no moonrise the
            // separators are dropped too, so the result is empty rather than a lone ":".
            var postHoursText = moonRise == null ? null : PostHoursText;

            var minuteText = moonRise == null
                                 ? ""
                                 : moonRise.Value.Minute.ToString().PadWithNoneOrZeroes(AlwaysTwoDigitsM);

            var postMinutesText = moonRise == null ? null : PostMinitesText;

            // Parts are joined with nothing in between. For example, hour "07", ":" , minute "05"
            // and "" give "07:05".
            return String.Format("{0}{1}{2}{3}", hourText, postHoursText, minuteText, postMinutesText);
		}
	}
	#endregion CFLObjectMoonrise

}
