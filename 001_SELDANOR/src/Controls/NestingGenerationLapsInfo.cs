/*
 * Shows how far the nesting search has got. UpdateControls puts the status text that
 * LaysUtils.GetStatus builds from LapsInfo and Stations into the iteration counter. A click on the
 * link is only passed on as ShowBestVariant.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using RS;
using SELDANOR.Scripts.Nesting;
using SELDANOR.Scripts.ProcessSettings;
using SELDANOR.Scripts.Nesting.NestingLineIterator;
using SELDANOR.Scripts.Versions;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Информация о лучшем варианте
    /// </summary>
    [ToolboxItem(true)]
    public partial class NestingGenerationLapsInfo : BaseLocalizableControl
    {
        public NestingGenerationLapsInfo()
        {
            // InitializeComponent runs first so the child controls exist before LoadLocalizedNames
            // gives them text.
            InitializeComponent();

            LoadLocalizedNames();
        }

        /// <summary>
        /// Вариант
        /// </summary>
        [Browsable(false)]
        [Description("Вариант который открыт для просмотра")]
        public NestingVariant OpenVariant { get; set; }

        /// <summary>
        /// Пройденные итерации
        /// </summary>
        [Browsable(false)]
        [Description("Текущий список пройденных поисков")]
        public NestingGenerationLaps LapsInfo { get; set; }

        /// <summary>
        /// Список станций
        /// </summary>
        [Browsable(false)]
        [Description("Список станций в проекте")]
        public NestingStationsList Stations { get; set; }

        /// <summary>
        /// Only forwards the click; which variant gets shown is left to the ShowBestVariant
        /// subscriber.
        /// </summary>
        private void _linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ShowBestVariant != null)
                ShowBestVariant(this, EventArgs.Empty);
        }


        [Browsable(true)]
        [Description("Показать лучший вариант")]
        public event EventHandler ShowBestVariant;

        /// <summary>
        /// Setting LapsInfo or Stations does not refresh the label, so the host calls this after
        /// setting them, and again each time they change.
        /// </summary>
        public void UpdateControls()
        {            
            _iterationСounter.Text = LaysUtils.GetStatus(LapsInfo, Stations);
        }
    }
}
