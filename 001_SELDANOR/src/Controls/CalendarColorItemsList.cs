/*
 * Shows one colour editor line for each project resource colour in ItemsList, sorted by name,
 * inside the list's scrolling container. Each line's Tag holds its item's position in the sorted
 * list. When a line's colour changes, the handler uses that position to write the new colour back
 * into the matching ProjectResourceColor and then saves all project resources. ItemsList has to be
 * set before LoadListControls runs, and the list must not be re-sorted or changed while the lines
 * are shown.
 */
namespace SELDANOR.Controls
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Windows.Forms;
    using global::System.Windows.Forms.Design;
    using global::SELDANOR.Scripts;

    [ToolboxItem(true)]
    public class CalendarColorItemsList : BaseScrollableList
    {

        #region Properties
        /// <summary>
        /// DefaultValue only guides the designer and does not set the value, so the auto-property
        /// starts at 0.
        /// </summary>
        [Browsable(true), DefaultValue(100), Description("Максимальное количество цветов в списке")]
        public int MaxColorsInTheList
        {
            get;
            set;
        }

        [Browsable(false), Description("CorelDraw")]
        public Corel.Interop.CorelDRAW.Application CorelApp { get; set; }

        [Browsable(true), DefaultValue("CalendarColorItemsList_lblTitle"), Description("Идентификатор текста строки заголовка")]
        public string TitleStringID { get; set; }

        [Browsable(false)]
        public List<ProjectResourceColor> ItemsList
        {
            get;
            set;
        }

        #endregion
        public CalendarColorItemsList()
        {
            // This call is required by the designer.
            InitializeComponent();
        }

        public void LoadListControls()
        {
            ItemsList.Sort(delegate (ProjectResourceColor v1, ProjectResourceColor v2)
            {
                return v1.Name.CompareTo(v2.Name);
            });
            for (int i = 0; i < ItemsList.Count; i++)
            {
                var lc = new Controls.Editors.ListEditorLineColor();
                lc.Location = new System.Drawing.Point(4, (lc.Height + 4) * i + 4);
                miContainer.Controls.Add(lc);
                lc.FillWithoutAlpha = true;
                lc.HideClass();
                lc.HideReset();
                lc.LineValue = ItemsList[i].Color;
                // Name is used as a string-table key, so the label shows the localized text rather
                // than the raw name.
                lc.LabelDescription = Core.ProjectResources.PROJECT_RES_STRINGTABLE.GetLocalizedString(ItemsList[i].Name);
                lc.ColorCaptionChanged += new EventHandler(Lc_ColorCaptionChanged);
                lc.ColorChanged += new EventHandler(Lc_ColorChanged);
                lc.Tag = i;
            }
        }

        private void Lc_ColorCaptionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The sender's Tag is read back as the index that LoadListControls gave it. The changed
        /// colour is written to the shared item and saved at once, so every edit is persisted.
        /// </summary>
        private void Lc_ColorChanged(object sender, EventArgs e)
        {
            ProjectResourceColor pi = ItemsList[((Controls.Editors.ListEditorLineColor)sender).Tag.ToInt()];
            pi.Color = ((Controls.Editors.ListEditorLineColor)sender).LineValue;
            Core.ProjectResources.Serialize();
        }

        private void hideControls()
        {
            miContainer.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CalendarColorItemsList
            // 
            this.Name = "CalendarColorItemsList";
            this.ResumeLayout(false);
        }
    }
}
