/*
 * Shows one EditExtraSavingOptions editor for each SelectableSavingOptions record, added to the
 * RSList panel at the panel's width. The constructor's refresh finds Settings null and does only
 * the base refresh, so RefreshControls must run again once Settings is assigned.
 */
using SELDANOR.Controls;
using SELDANOR.Scripts;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Позволяет редактировать доп. настройки сохранения
    /// </summary>
    public partial class SavingOptionsList : BaseScrollableList
    {
        /// <summary>
        /// Список записей
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Список опций")]
        public List<SelectableSavingOptions> Settings { get; set; }

        /// <summary>
        /// Заголовок списка
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Заголовок списка")]
        public override string Text { get; set; }

        /// <summary>
        /// инициализация компонента
        /// </summary>
        public SavingOptionsList()
        {
            InitializeComponent();
            RefreshControls();
        }

        /// <summary>
        /// Обновляет компонент
        /// </summary>
        protected override void RefreshControls()
        {
            base.RefreshControls();

            if (Settings == null) return;
            // GoalVariable receives a check that treats a null visibility function as visible and
            // otherwise calls it. Settings is replaced by the filtered list, so records dropped
            // here are also gone for later refreshes.
            Settings = Settings.Where(i => i.GoalVariable(visibleFunction => visibleFunction == null ||
                visibleFunction())).ToList();
            Settings.ForEach(c =>
            {
                // Record is assigned through the initializer, after the editor's constructor has
                // already run.
                EditExtraSavingOptions entry_ = new EditExtraSavingOptions { Width = RSList.Width, Record = c };
                RSList.Controls.Add(entry_);
                Add(entry_);
            });
        }
    }
}
