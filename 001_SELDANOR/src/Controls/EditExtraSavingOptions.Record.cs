/*
 * Edits one SelectableSavingOptions record. When naming options are shown, it wires the versions
 * list control so that it adds versions to the record and tracks their count. It also wires
 * converter activation to copy the record's namingOption into the naming selector. Each change of
 * Record.code recomputes its CodeOrLabelVariable from ShowNamingOptions and namingOption.
 * RefreshControls has to run after Record is set, and it does nothing while Record is null.
 */
using SELDANOR.Scripts;
using System;
using System.ComponentModel;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Позволяет редактировать доп. настройки сохранения.
    /// </summary>
    public partial class EditExtraSavingOptions : BaseLocalizableControl
    {
        /// <summary>
        /// Надо ли показывать свойства наименования
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Показать опции наименования")]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowNamingOptions { get; set; } = true;

        /// <summary>
        /// Надо ли показывать свойства английского текста?
        /// </summary>
        [System.ComponentModel.Description("Показать опции английского текста")]
        [System.ComponentModel.Browsable(true)]
        [DefaultValue(true)]
        public bool ShowTransliterateOptions { get; set; } = true;

        /// <summary>
        /// Текущая запись
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Рабочая запись")]
        public SelectableSavingOptions Record { get; set; }

        /// <summary>
        /// Размер списка версий
        /// </summary>
        [Description("Размер списка версий")]
        public int VersionsListSize { get; set; }

        void VersionsListSize_CountChangedEvents(int obj)
        {
            // Keeps the count the versions list last reported.
            VersionsListSize = obj;
        }

        /// <summary>
        /// инициализация компонента
        /// </summary>
        public EditExtraSavingOptions()
        {
            InitializeComponent();
        }

        void VersionsListSize_AddNewEvents_(object c, EventArgs d)
        {
            // Clicks on add are ignored while no record is set.
            if (Record != null) Record.extraDocumentVersions.Add();
        }

        /// <summary>
        /// Обновление списка версий
        /// </summary>
        protected void RefreshControls()
        {
            if (Record == null) return;
            // The versions list handlers are removed before they are added, so repeated refreshes
            // leave at most one subscription of each.
            versionsListSize.OnAddNewClick -= VersionsListSize_AddNewEvents_;
            versionsListSize.CountChangedEvents -= VersionsListSize_CountChangedEvents;
            if (ShowNamingOptions)
            {
                // When the converter already shows code, the sync runs at once, and it runs again
                // on each later IsActive.
                if (converter.ShowCode) converter_IsActive();
                converter.IsActive += converter_IsActive;
                Record.code.Changed += Record_code_naming_Changed;
                versionsListSize.OnAddNewClick += VersionsListSize_AddNewEvents_;
                versionsListSize.CountChangedEvents += VersionsListSize_CountChangedEvents;
            }
            // With ShowNamingOptions off, the naming selector is hidden and the versions list
            // handlers are not attached again.
            naming.Visible = ShowNamingOptions;
        }

        /// <summary>
        /// Делаем компонент активным
        /// </summary>
        void converter_IsActive()
        {
            Record.code.SetValue();
            // For example, with ShowCode set and namingOption 2 the selector gets index 2. With
            // ShowCode clear it gets index 0.
            naming.SelectedIndex = (int)(converter.ShowCode ? Record.namingOption.Value : 0);
        }

        void Record_code_naming_Changed(object c, EventArgs d)
        {
            if (Record == null) return;
            bool flag = ShowNamingOptions;
            // The comparison binds before the &. With ShowNamingOptions off the result is
            // mute_variables. With it on, namingOption 0 gives code_variable and any other value
            // gives label_variable.
            Record.code.CodeOrLabelVariable = flag ? (flag & Record.namingOption.Value == 0 ?
                SelectableSavingOptions.CodeChangedEnum.code_variable :
                SelectableSavingOptions.CodeChangedEnum.label_variable) :
                SelectableSavingOptions.CodeChangedEnum.mute_variables;
        }
    }
}
