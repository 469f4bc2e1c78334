/*
 * Holds what the host supplies to describe one nesting variant: the open variant, whether it is
 * the best one, the unit choice and the station list. Toggling the place-graphics checkbox is
 * reported to the host through PlaceGraphicsClick.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using RS;
using SELDANOR.Scripts.Nesting;
using SELDANOR.Scripts.ProcessSettings;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Информация о лучшем варианте
    /// </summary>
    [ToolboxItem(true)]
    public partial class NestingGenerationVariantInfo : BaseLocalizableControl
    {
        public NestingGenerationVariantInfo()
        {
            // InitializeComponent runs first so the designer-built child controls exist before
            // LoadLocalizedNames sets their text.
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
        /// Размещать графику в corel draw
        /// </summary>
        [Browsable(true)]
        [Description("Размещать графику в готовом файле CorelDraw")]
        public bool PlaceGraphicsIntoCdr
        {
            get
            {
                return true;
            }
            set
            {                
            }
        }

        /// <summary>
        /// Вариант является наилучшим в полученном списке
        /// По сути - первый элемент
        /// </summary>
        [Browsable(false)]
        [Description("Вариант является лучшим в списке")]
        public bool Best { get; set; }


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
        /// CheckedChanged fires on both checking and unchecking, so PlaceGraphicsClick is raised on
        /// every toggle. It carries EventArgs.Empty, so subscribers learn nothing about the new
        /// checked state from the event itself.
        /// </summary>
        private void _checkBoxPlaceCdr_CheckedChanged(object sender, EventArgs e)
        {
            RaiseOnPlaceGraphicsClickEvent();
        }

        /// <summary>
        /// The null test skips raising when nobody has subscribed; invoking a null delegate would
        /// throw a NullReferenceException.
        /// </summary>
        private void RaiseOnPlaceGraphicsClickEvent()
        {
            if (PlaceGraphicsClick != null)
                PlaceGraphicsClick(this, EventArgs.Empty);
        }

        [Browsable(true)]
        [Description("Клик на чекбоксе помещения графики")]
        public event EventHandler PlaceGraphicsClick;
    }
}
