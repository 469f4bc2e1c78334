/*
 * Scrollable list of the sheets in one nesting variant. The close, open-result and open-folder
 * buttons only raise events for the host to handle. The two to-best buttons move sheets to the
 * best pack position, either every sheet or only the checked rows. Each moved sheet gets an undo
 * action registered first, and positions are copied back to properties after the loop.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using RS;
using SELDANOR.Scripts.Nesting;
using SELDANOR.Scripts.ProcessSettings;
using SELDANOR.Scripts.Common;
using SELDANOR.Controls.Nesting;
using SELDANOR.Scripts.Nesting.NestingLineIterator;
using SELDANOR.Scripts.Versions;

namespace SELDANOR.Controls
{
    [ToolboxItem(true)]
    public partial class NestingIrregularVariantSheetsList : BaseScrollableList
    {
        public NestingIrregularVariantSheetsList()
        {
            InitializeComponent();
        } 

        /// <summary>
        /// Единицы измерения
        /// </summary>
        [Browsable(false)]
        [Description("Единицы измерения")]
        public bool MetricUnits { get; set; }

        /// <summary>
        /// Список станций
        /// </summary>
        [Browsable(false)]
        [Description("Список станций в проекте")]
        public NestingStationsList Stations { get; set; }

        /// <summary>
        /// Вариант
        /// </summary>
        [Browsable(false)]
        [Description("Вариант для отображения")]
        public NestingVariant Variant { get; set; }

        [Browsable(false)]
        public bool ActionsEnabled { get; set; }

        public NestingTarget Target { get; set; }

        [Browsable(true)]
        [Description("Закрыть вариант")]
        public event EventHandler CloseVariant;

        [Browsable(true)]
        [Description("Открыть последний сформированный результат")]
        public event EventHandler OpenRenderedFile;

        [Browsable(true)]
        [Description("Открыть папку последнего сформированного результата")]
        public event EventHandler OpenRenderedFileFolder;
        
        /// <summary>
        /// The all-rows button moves every sheet in the variant.
        /// </summary>
        private void _imageButtonToBest_Click(object sender, EventArgs e)
        {
            RaiseOnClickToBestButton(ActionRowsType.AllRows);
        }

        /// <summary>
        /// The selected-rows button moves only the sheets whose row is checked.
        /// </summary>
        private void _imageButtonMyBest_Click(object sender, EventArgs e)
        {
            RaiseOnClickToBestButton(ActionRowsType.Selected); 
        }

        /// <summary>
        /// Does nothing while Variant is null, so the buttons can be clicked before a variant is
        /// assigned.
        /// </summary>
        private void RaiseOnClickToBestButton(ActionRowsType actionsType)
        {
            if (Variant != null)
            {
                switch (actionsType)
                {
                    case ActionRowsType.AllRows:
                        for (int i = 0; i < Variant.Content.Count; i++)
                        {
                            // Each sheet gets one undo action, built from the best pack position
                            // and that sheet and registered before SetBestPackPosition moves it,
                            // so undo entries follow the order of the moves.
                            Variant.Content.Actions.Undo.RegisterUndoableAction(GoToBestAction.Create(Variant.Content.BestPack.Position, Variant.Content[i]));
                            Variant.Content[i].SetBestPackPosition();
                        }

                        // после распределения листы могли сместиться - надо перерасчитать положение
                        Variant.Content.CopyPositionsToProperties();
                        break;
                    case ActionRowsType.Selected:
                        for (int i = 0; i < Variant.Content.Count; i++)
                        {
                            // Row control i is taken to match Content[i], so the list must hold at
                            // least Content.Count rows in the same order. Example: with three
                            // sheets and rows 0 and 2 checked, two undo actions are registered,
                            // two sheets move, and positions are copied back once.
                            if (Controls[i].IsChecked)
                            {
                                Variant.Content.Actions.Undo.RegisterUndoableAction(GoToBestAction.Create(Variant.Content.BestPack.Position, Variant.Content[i]));
                                Variant.Content[i].SetBestPackPosition();
                            }
                        }
                        // после распределения листы могли сместиться - надо перерасчитать положение
                        Variant.Content.CopyPositionsToProperties();
                        break;
                }
            }
        } 

        

        /// <summary>
        /// The close, open-file and open-folder handlers do no work themselves; each just raises
        /// its event when it has subscribers.
        /// </summary>
        private void _imageButtonClose_Click(object sender, EventArgs e)
        {
            if (CloseVariant != null)
                CloseVariant(this, EventArgs.Empty);
        }      

        private void _imageButtonDownloadRenderedPack_Click(object sender, EventArgs e)
        {
            if (OpenRenderedFile != null)
                OpenRenderedFile(this, EventArgs.Empty);
        }

        private void _imageButtonVariantFolder_Click(object sender, EventArgs e)
        {
            if (OpenRenderedFileFolder != null)
                OpenRenderedFileFolder(this, EventArgs.Empty);
        }
    } 
}
