using System;
using System.Collections.Generic;
using System.Linq;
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
            InitializeComponent();
        }

        /// <summary>
        /// True once the control has been disposed.
        /// </summary>
        new bool Disposed;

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
            ToolStripDropDownItem menu = FormToMenuConverter.GetToolStripDropDownItem<CalendarLanguage>(calendarSettings.languages,
                (d) => d.Name,
                (d) => d.Name, false, (d) => IsActiveLanguage(d));
            ShowDropDownMenu(menu, (d) =>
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
            SelectLanguageClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the menu's items under the language button; a click on one passes its language on.
        /// </summary>
        void ShowDropDownMenu(ToolStripDropDownItem menu, Action<CalendarLanguage> chosen)
        {
            var strip = new ContextMenuStrip();
            foreach (ToolStripMenuItem item in menu.DropDownItems)
            {
                var shown = new ToolStripMenuItem(item.Text) { Checked = item.Checked, ToolTipText = item.ToolTipText, Tag = item.Tag };
                shown.Click += (sender, e) => chosen((CalendarLanguage)((ToolStripItem)sender).Tag);
                strip.Items.Add(shown);
            }
            strip.Closed += (sender, e) => BeginInvoke((Action)strip.Dispose);
            strip.Show(btnLanguage, new System.Drawing.Point(0, btnLanguage.Height));
        }

        /// <summary>
        /// Takes the settings' active language when the control shows none of the settings'
        /// languages, then shows the values.
        /// </summary>
        public void ReloadValues()
        {
            if (calendarSettings == null)
                return;
            var active = calendarSettings.getLanguage();
            if (!calendarSettings.languages.Exists(l => l.id == activeLanguage))
                activeLanguage = active.id;
            UpdateControls();
        }

        /// <summary>
        /// Shows the chosen language's name, its month and weekday names and its moon phases.
        /// </summary>
        public void UpdateControls()
        {
            lstNames.Items.Clear();
            var astronomy = new[] { astronomyItem1, astronomyItem2, astronomyItem3, astronomyItem4, astronomyItem5 };
            var language = calendarSettings == null ? null : calendarSettings.getLanguage(activeLanguage);
            btnLanguage.Text = language == null ? string.Empty : language.Name;
            for (int i = 0; i < astronomy.Length; i++)
                astronomy[i].Text = language != null && language.moonPhases != null && i < language.moonPhases.Length ? language.moonPhases[i].name : string.Empty;
            if (language == null)
                return;
            foreach (var name in language.months)
                lstNames.Items.Add(name.name);
            foreach (var name in language.weekdays)
                lstNames.Items.Add(name.name);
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
                calendarSettings = new CalendarSettings() { languages = new List<CalendarLanguage>() { new CalendarLanguage() { Id = 0, Name = "Русский" }, new CalendarLanguage() { Id = 1, Name = "Английский" } } };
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
            UpdateControls();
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
            // The new language starts as a copy of the chosen one, under the next free id.
            var source = calendarSettings.getLanguage(activeLanguage);
            var added = (CalendarLanguage)source.Clone();
            added.id = calendarSettings.languages.Max(l => l.id) + 1;
            added.Name = source.Name + " " + added.id;
            added.active = false;
            calendarSettings.languages.Add(added);
            activeLanguage = added.id;
            UpdateControls();
        }

        /// <summary>
        /// По клику на кнопку списка кнопки календарей
        /// </summary>
        void ListButtonClick(object sender, EventArgs e)
        {
            SelectLanguageClick(sender, e);
        }

        /// <summary>
        /// При переключении года календаря
        /// </summary>
        void YearSwitched(object sender, EventArgs e)
        {
            UpdateControls();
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
