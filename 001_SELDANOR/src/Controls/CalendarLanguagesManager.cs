using System;
using System.Collections.Generic;
using SELDANOR.Scripts.Calendars;
using System.ComponentModel;
using System.Windows.Forms;
using SELDANOR.Common;
using RS.Base;
using RS.Menu;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Управление языками
    /// </summary>
    [ToolboxItem(true)]
    public partial class CalendarLanguagesManager : BaseLocalizableControl
    {
        /// <summary>
        /// Текущие настройки языка
        /// </summary>
        [Browsable(false)]
        public CalendarSettings calendarSettings { get; set; }

        /// <summary>
        /// Активный язык (ID)
        /// </summary>
        [Browsable(false)]
        public long activeLanguage { get; set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public CalendarLanguagesManager()
        {
        }

        /// <summary>
        /// Скрыть астрономический ряд
        /// </summary>
        public void HideAstronomy()
        {
            // The five astronomy items and label10 are hidden together as one row.
            astronomyItem1.Visible = false;
            astronomyItem2.Visible = false;
            astronomyItem3.Visible = false;
            astronomyItem4.Visible = false;
            astronomyItem5.Visible = false;
            label10.Visible = false;
        }

        /// <summary>
        /// Выбор языка
        /// </summary>
        void SelectLanguageClick(object sender, EventArgs e)
        {
            // Returns in the designer so no menu is built there.
            if (Method.IsDesignTime())
                return;
            // Lists calendarSettings.Languages by name and marks the one whose Id equals
            // activeLanguage; calendarSettings must be set before the first click.
            ToolStripDropDownItem tj = FormToMenuConverter.GetToolStripDropDownItem<CalendarLanguage>(calendarSettings.Languages,
                (d) => d.Name,
                (d) => d.Name, false, (d) => IsActiveLanguage(d));
            ShowDropDownMenu(tj, (d) =>
            {
                // Only the Id is stored, then UpdateControls runs so the controls show the newly
                // chosen language.
                activeLanguage = d.Id;

              UpdateControls();
            });
        }

        /// <summary>
        /// Изменить выбранный язык
        /// </summary>
        void ChangeSelectedLanguage()
        {
        }

        /// <summary>
        /// Обработчик на изменение мозможных значений интерфейса (смена языка)
        /// </summary>
        void InterfaceValuesChanged(object sender, EventArgs e)
        {
            if (Method.IsDesignTime())
            {
                // In the designer two sample languages are used, with Id 0 active, so the control
                // has something to show, and nothing is reloaded.
                activeLanguage = 0;
                calendarSettings = new CalendarSettings() { Languages = new List<CalendarLanguage>() { new CalendarLanguage() { Id = 0, Name = "Русский" }, new CalendarLanguage() { Id = 1, Name = "Английский" } } };
                return;
            }

            // At run time values are reloaded from the current settings.
            ReloadValues();
        }

        /// <summary>
        /// Очистка
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            DisposeDataBindings();

            if (Disposed)
                return;
            Disposed = true;
        }

        /// <summary>
        /// Уничтожить объекты привязанные к данным
        /// </summary>
        void DisposeDataBindings()
        {
        }

        /// <summary>
        /// Возвращает локализованные названия для редактора
        /// </summary>
        public override void LoadLocalizedNames()
        {
        }

        /// <summary>
        /// Повешена обработка на нажатие клавиши Enter и выбор текущей группы в этом случае
        /// </summary>
        void LanguageKeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter (Return) acts; other keys are ignored.
            if (e.KeyCode == Keys.Return)
                ChangeSelectedLanguage();
        }

        /// <summary>
        /// По клику на кнопку добавления записи календаря
        /// </summary>
        void AddClick(object sender, EventArgs e)
        {
            if (RS.Base.Method.IsDesignTime())
                return;
        }

        /// <summary>
        /// По клику на кнопку списка кнопки календарей
        /// </summary>
        void ListButtonClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// При переключении года календаря
        /// </summary>
        void YearSwitched(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// Вернуть true если выбран язык
        /// </summary>
        bool IsSelected(CalendarLanguage c)
        {
            return IsActiveLanguage(c);
        }


        /// <summary>
        /// Проверяет текущий язык и возвращает true если равен, иначе false
        /// </summary>
        bool IsActiveLanguage(CalendarLanguage c)
        {
            // The static object.Equals compares boxed values, so it is true only when c.Id is also
            // a long with the same value; an int Id of 1 against 1L gives false.
            return Equals(c.Id, activeLanguage);
        }
    }
}
