/*
 * Shows one font editor line for each project resource font, sorted by name, and keeps ItemsList
 * in step with edits made on those lines. A line's Tag is its item's index in the sorted list.
 * FontPropertyChanged writes the new value back through that index, raises FontItemChanged and
 * saves all project resources. A font selector's expand event adds or reuses an extra line below
 * the regular ones, kept in _fontItems under the same index. RefreshAllFontLines must run before
 * any of this and rebuilds everything, clearing the extra lines too.
 */
namespace SELDANOR.Controls
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Linq;
    using global::System.Windows.Forms;
    using global::System.Windows.Forms.Design;
    using global::SELDANOR.Scripts.Fonts;
    using Scripts;

    [ToolboxItem(true)]
    public class CalendarFontItemsList : BaseScrollableList
    {
        /// <summary>
        /// No carries the index of the changed font line.
        /// </summary>
        public class FontItemChangedEventArgs : EventArgs
        {
            public int No { get; set; }
        }

        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The list's scrolling panel, which holds the font lines.
        /// </summary>
        private Panel miContainer { get { return ControlsList; } }

        #region Properties
        [Browsable(true), DefaultValue(100), Description("Максимальное количество шрифтов в списке")]
        public int MaxFontsInTheList
        {
            get;
            set;
        }

        [Browsable(false)]
        public List<ProjectResourceFont> ItemsList
        {
            get;
            set;
        }

        #endregion
        [Description("Изменился один из шрифтов")]
        public event EventHandler<FontItemChangedEventArgs> FontItemChanged;
        /// <summary>
        /// Does nothing when no handler is attached to FontItemChanged.
        /// </summary>
        public void SendFontItemChanged(int no)
        {
            FontItemChanged?.Invoke(this, new FontItemChangedEventArgs() { No = no });
        }

        public CalendarFontItemsList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding a font only rebuilds the lines from the current ItemsList.
        /// </summary>
        private void btnAddFont_OnClick(object sender, EventArgs e)
        {
            RefreshAllFontLines();
        }

        /// <summary>
        /// Clears the container and _fontItems together, so no extra line outlives the regular
        /// lines it was placed under. ItemsList is then sorted in place, and each line's position
        /// and Tag come from the item's index in that sorted list.
        /// </summary>
        public void RefreshAllFontLines()
        {
            miContainer.Controls.Clear();
            _fontItems.Clear();
            ItemsList.Sort(delegate (ProjectResourceFont v1, ProjectResourceFont v2)
            {
                return v1.Name.CompareTo(v2.Name);
            });
            foreach (ProjectResourceFont prf in ItemsList)
            {
                var lc = new Controls.Editors.ListEditorLineFont();
                // IndexOf returns the first equal entry. If two entries compare equal, both lines
                // take the first one's row and Tag. With a height of 30, index 3 sits at y = 34 *
                // 3 + 4 = 106.
                lc.Location = new System.Drawing.Point(4, (lc.Height + 4) * ItemsList.IndexOf(prf) + 4);
                miContainer.Controls.Add(lc);
                lc.FillWithoutAlpha = true;
                lc.HideClass();
                lc.HideReset();
                lc.LineValue = prf.FontProperty;
                lc.LabelDescription = Core.ProjectResources.PROJECT_RES_STRINGTABLE.GetLocalizedString(prf.Name);
                lc.FontPropertySizeChanged += Lc_FontPropertySizeChanged;
                lc.FontPropertyChanged += Lc_FontPropertyChanged;
                lc.FontPropertyExpandChanged += Lc_FontPropertyExpandChanged;
                lc.Tag = ItemsList.IndexOf(prf);
            }
        }

        /// <summary>
        /// Extra font lines keyed by the Tag index of the selector that raised the expand event.
        /// Each one is created the first time its index is seen and reused until the lines are
        /// refreshed.
        /// </summary>
        Dictionary<int, Controls.Editors.ListEditorLineFont> _fontItems = new Dictionary<int, Controls.Editors.ListEditorLineFont>();
        /// <summary>
        /// The sender is the font selector, not the editor line, and its Tag must hold a boxed int
        /// index, or the casts throw. With 5 regular lines, one extra line already present and a
        /// height of 30, a new extra line goes to y = 34 * 6 + 4 = 208.
        /// </summary>
        private void Lc_FontPropertyExpandChanged(object sender, EventArgs e)
        {
            var selector = ((FontPropertySelector)sender);
            Controls.Editors.ListEditorLineFont extraLine;

            if (!_fontItems.TryGetValue((int)selector.Tag, out extraLine))
            {
                extraLine = new Controls.Editors.ListEditorLineFont();
                // Each new extra line goes one row below the regular lines and the extra lines
                // before it.
                extraLine.Location = new System.Drawing.Point(4, (extraLine.Height + 4) * (ItemsList.Count + _fontItems.Count) + 4);
                miContainer.Controls.Add(extraLine);
                extraLine.FillWithoutAlpha = true;
                extraLine.HideClass();
                extraLine.HideReset();
                _fontItems.Add((int)selector.Tag, extraLine);
            }
            // Tag and value are set on both new and reused lines, so a reused line shows the
            // latest selection.
            extraLine.Tag = (int)selector.Tag;
            extraLine.LineValue = selector.FontPropertySelected;
            // Reports the index, as Lc_FontPropertyChanged does.
            SendFontItemChanged(extraLine.Tag.ToInt());
        }

        private void Lc_FontPropertySizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The value is written to the item before FontItemChanged is raised, so handlers see the
        /// updated font. Saving happens after they run.
        /// </summary>
        private void Lc_FontPropertyChanged(object sender, EventArgs e)
        {
            var lc = (Controls.Editors.ListEditorLineFont)sender;
            ProjectResourceFont pi = ItemsList[lc.Tag.ToInt()];
            pi.FontProperty = lc.LineValue;
            SendFontItemChanged(lc.Tag.ToInt());
            Core.ProjectResources.Serialize();
        }

        /// <summary>
        /// Reads the licence font container again on each call and searches only the list under the
        /// first key it enumerates. Find gives null when no font has that FileId. First throws when
        /// the container holds no keys.
        /// </summary>
        private FontInfo getLicenseFont(string id)
        {
            LicenseFontContainer licensedFonts = LicenseFontContainer.Deserialize();
            return licensedFonts.Fonts[licensedFonts.Fonts.Keys.First()].Find(x => x.FileId == id);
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
            // CalendarFontItemsList
            // 
            this.Name = "CalendarFontItemsList";
            this.ResumeLayout(false);
        }
    }
}
