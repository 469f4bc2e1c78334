using SELDANOR.Controls;
using SELDANOR.Scripts;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Предоставляет возможность редактировать список корневых папок
    /// </summary>
    [System.ComponentModel.LicenseProvider(typeof(LicenseProviderRs))]
    public partial class RootFolderList : BaseScrollableList
    {
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Список элементов")]
        public RootFoldersList Items { get; set; }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Заголовок списка")]
        public override string Text { get; set; }

        static RootFolderList()
        {
            // Validated once per type, before any list is built.
            System.ComponentModel.LicenseManager.Validate(typeof(RootFolderList));
        }

        /// <summary>
        /// инициализация
        /// </summary>
        public RootFolderList()
        {
            InitializeComponent();
            // Items is still null here, so only the base refresh runs.
            RefreshControls();
        }

        /// <summary>
        /// Обновляет отображаемые контролы
        /// </summary>
        protected override void RefreshControls()
        {
            base.RefreshControls();

            // Without Items the base refresh leaves the list empty.
            if (Items == null) return;
            /// для каждой папки создаёт запись
            Items.ForEach(c =>
            {
                // Each entry is sized to the panel width at the moment of refresh.
                RootFolderEntry entry_ = new RootFolderEntry(c) { Width = RSList.Width };
                // The entry is placed in the panel and then also passed to Add of the base list.
                RSList.Controls.Add(entry_);
                Add(entry_);
            });
        }

        /// <summary>
        /// Прибиывает события к отображаемой записи
        /// </summary>
        /// <param name="ctrl">Запись</param>
        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
            // Called with each entry being dropped. Detaching all four handlers stops that entry
            // from calling back into this list.
            base.RemoveEventsProcessorsForControl(ctrl);
            /// прибиваем событие редактирования названия
            ((RootFolderEntry)ctrl).NameChanged -= RootFolderList_NameChanged;
            /// прибиваем событие открытия списка поддиректорий
            ((RootFolderEntry)ctrl).MoreButtonClick -= RootFolderList_MoreButtonClick;
            /// прибиваем событие попытки удаления директории
            ((RootFolderEntry)ctrl).DeleteDirectory -= RootFolderList_DeleteDirectory;
            /// прибиваем событие удаления директории
            ((RootFolderEntry)ctrl).DeleteButtonClick -= RootFolderList_DeleteButtonClick;
        }

        void RootFolderList_NameChanged(object c, EventArgs d)
        {
            RootFolderEntry control_ = ((RootFolderEntry)c);
            // Copies the edited text into the model label on every change, with no check of the
            // value.
            control_.Item.Label = control_.control_name.Text;
        }

        void RootFolderList_MoreButtonClick(object c, EventArgs d)
        {
            ((RootFolderEntry)c).subdirectories.Visible = !((RootFolderEntry)c).subdirectories.Visible;
        }

        /// <summary>
        /// Спрашивает, что надо сделать с поддиректорией, в которой есть другие директории
        /// </summary>
        /// <param name="c">запись</param>
        /// <returns>да, переместить все поддиректории, нет - удалить эти директории</returns>
        bool RootFolderList_DeleteDirectory(RootFolderInfo c)
        {
            // Only Yes returns true, meaning the sub-subfolders are moved. No returns false.
            DialogResult dr = MessageBox.Show("В подкаталогах есть другие подкаталоги.\nПеренести все под-подкаталоги в " + c.Label + "?",
                    "Перемещение файлов", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes) return true;
            return false;
            
        }
        
        /// <summary>
        /// Удаляет поддиректорию из записи
        /// </summary>
        /// <param name="c">запись</param>
        /// <param name="d">событие</param>
        void RootFolderList_DeleteButtonClick(object c, EventArgs d)
        {
           
            RootFolderEntry control_ = ((RootFolderEntry)c);
            // Entries are matched by Item reference, so every entry bound to the same folder is
            // removed from Items and ScrollableItemsList.
            foreach (RootFolderEntry item_ in RSList.Controls)
                if (item_.Item == control_.Item)
                {
                    Items.Remove(item_.Item);
                    ScrollableItemsList.Remove(item_);
                }
            // The clicked entry is only hidden. It remains in RSList.Controls.
            control_.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
