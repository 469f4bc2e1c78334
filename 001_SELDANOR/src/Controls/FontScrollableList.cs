/*
 * Builds the rows of a scrollable list of document fonts and the fonts that replace them. SetLists
 * copies each font that has at least one replacement into a FontsPair held in ItemsLists, and
 * RefreshControls turns those pairs into row controls in _GridControls. With GroupFonts off, each
 * pair gives a header row for the original font followed by its sorted replacements. With
 * GroupFonts on, pairs with the same original font name are merged and configured replacement
 * names are added as empty placeholders. The sub-lists of a group are then clustered by size and
 * shared names, each cluster getting a header whose tooltip joins its names with commas.
 * LinkLabel_LinkClicked forwards a link click to the base list's expand handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Common = SELDANOR.Scripts.Common;
using SELDANOR.Scripts.Fonts;

namespace SELDANOR.Controls
{
    public partial class FontScrollableList : BaseScrollableList
    {
        /// <summary>
        /// Chooses which of the two layouts RefreshControls builds. It is read on each refresh, so
        /// a change shows after the next rebuild.
        /// </summary>
        [Browsable(true), Description("Группировать шрифты по имени"), DefaultValue(false)]
        public bool GroupFonts { get; set; }

        /// <summary>
        /// Passed to each FontInfoList made in the ungrouped layout; the grouped layout does not
        /// read it.
        /// </summary>
        [Browsable(true), Description("Проверять каждый символ текста"), DefaultValue(false)]
        public bool CheckEverySymbol { get; set; }

        #region ILocalizable Members

        /// <summary>
        /// Always true, whatever the list holds.
        /// </summary>
        [Browsable(false)]
        public bool IsChanged { get { return true; } }

        #endregion

        /// <summary>
        /// Null until SetLists runs. After that it holds the same FontsPair objects as ItemsLists,
        /// so placeholders added by a grouped refresh show in it too.
        /// </summary>
        private List<FontsPair> _UngrouppedItems;
        public List<FontsPair> UngrouppedItems
        {
            get { return _UngrouppedItems; }
        }

        public FontScrollableList()
        {
            InitializeComponent();

            // Matches the DefaultValue attributes of both properties.
            GroupFonts = false;
            CheckEverySymbol = false;

            LoadLocalizedNames();
        }

        /// <summary>
        /// Обновить шрифты актуальными данными.
        /// </summary>
        /// <param name="itemsList">Список шрифтов с актуальными данными.</param>
        public void SetLists(List<FontInfo> itemsList)
        {
            // ItemsLists and _GridControls are rebuilt between BeginUpdateControls and
            // EndUpdateControls.
            BeginUpdateControls();

            ItemsLists.Clear();
            _GridControls.Clear();

            // A font with no replacements (f stays false) gets no pair. A kept pair's original and
            // replacements are new FontInfo objects made from the input's.
            foreach (FontInfo item in itemsList)
            {
                FontsPair pair = new FontsPair();
                bool f = false;

                foreach (FontInfo pair_item in item.ReplacedFonts.Values)
                {
                    pair.ReplacedFonts.Add(new FontInfo(pair_item));
                    f = true;
                }

                if (f)
                {
                    pair.OriginalFont = new FontInfo(item);

                    ItemsLists.Add(pair);
                }
            }
            // A separate list of the same pairs, in input order. Sorting ItemsLists in place
            // later, as the ungrouped refresh does, does not reorder it.
            _UngrouppedItems = new List<FontsPair>(ItemsLists);

            if (IsFontToolTipDisabled)
            {
                foreach (BaseScrollableItem bsi in _GridControls)
                {
                    if (bsi is FontScrollableItem)
                        ((FontScrollableItem)bsi).IsFontToolTipDisabled = ItemsLists != null;
                }
            }

            EndUpdateControls();
        }

        /// <summary>
        /// Appends rows to _GridControls from ItemsLists; this method does not clear _GridControls.
        /// The grouped branch adds placeholder replacements into the shared FontsPair objects, and
        /// the ungrouped branch sorts ItemsLists in place.
        /// </summary>
        protected override void RefreshControls()
        {
            /// Если группируем шрифты по имени.
            if (GroupFonts)
            {
                /// Создаём список сгруппированных шрифтов.
                List<GroupFontsPair> pairs = new List<GroupFontsPair>();

                /// Пробегаем все пары
                foreach (FontsPair sp in ItemsLists)
                {
                    // Each pair joins the first group whose original font name equals its own.
                    // Groups keep first-seen order until the sort further down.
                    bool found = false;

                    /// Пробегаем все сгруппированные пары (которые мы добавили в pairs)
                    foreach (GroupFontsPair pair in pairs)
                    {
                        /// Если имена шрифтов совпадают закидываем пару в группу и переключаем флаг.
                        if (((FontInfo)pair.OriginalFont).FontName ==
                                ((FontInfo)sp.OriginalFont).FontName)
                        {
                            pair.AddSubList(sp);
                            found = true;
                            break;
                        }
                    }

                    /// Если не нашли группу с таким именем - создаём новую.
                    if (found == false)
                    {
                        GroupFontsPair pair = new GroupFontsPair();
                        pair.AddSubList(sp);
                        pairs.Add(pair);
                    }
                }

                /// Добавляем в лист весь возможный список заменяющих шрифтов, даже тех, которых нет в документе.
                foreach (GroupFontsPair pair in pairs)
                {
                    // Gathers every replacement name across the group's sub-lists, duplicates
                    // allowed, so configured names already used anywhere in the group are skipped
                    // below.
                    List<string> repl_names = new List<string>();

                    foreach (FontsPair sub_list in pair)
                    {
                        foreach (FontInfo fi in sub_list.ReplacedFonts.Values)
                        {
                            repl_names.Add(fi.FontName);
                        }
                    }
                    string[] names = Common.GetStringArrayFromTextLines(ScriptOptions.Default.ReplaceFontsList);
                    // Keeps only configured names that replace nothing in this group yet. The
                    // result follows the order of the configured list.
                    names = Array.FindAll<string>(names, n => !repl_names.Contains(n));

                    if (names != null)
                    {
                        string[] both = Array.FindAll(names, n =>
                            pair.Exists(fp2 => fp2.ReplacedFonts.Exists(fi2 => fi2.FontName == n)));

                        string[] left = Array.FindAll(names, n => both == null || !Array.Exists(both, n1 => n1 == n));

                        if (left != null)
                        {
                            // Worked example: configured names Arial, Tahoma and Verdana, and one
                            // sub-list replacing Tahoma. left is Arial and Verdana, so two
                            // placeholders marked IsEmpty are added. The sub-list holds Tahoma,
                            // Arial, Verdana until the sort further down.
                            if (pair.Count == 1)
                            {
                                FontsPair pair0 = pair[0];

                                // Placeholders from an earlier refresh are already replacements,
                                // so they are filtered out here and by repl_names, and no
                                // placeholder is added twice.
                                List<string> add0 = new List<string>(left);

                                foreach (FontInfo fi in pair0.ReplacedFonts.Values)
                                {
                                    if (add0.Contains(fi.FontName))
                                        add0.Remove(fi.FontName);
                                }

                                foreach (string name in add0)
                                {
                                    FontInfo placeholder = new FontInfo(name);
                                    placeholder.IsEmpty = true;
                                    pair0.ReplacedFonts.Add(placeholder);
                                }
                            }
                            else
                            {
                                // Keyed by each sub-list's original font name. One placeholder
                                // object is made per name, and that same object goes into every
                                // list that lacks the name, so sub-lists can end up sharing it.
                                Dictionary<string, List<FontInfo>> add = new Dictionary<string, List<FontInfo>>();

                                foreach (string name in left)
                                {
                                    FontInfo placeholder = new FontInfo(name);
                                    placeholder.IsEmpty = true;

                                    foreach (FontsPair fp in pair)
                                    {
                                        if (!add.ContainsKey(fp.OriginalFont.FontName))
                                            add.Add(fp.OriginalFont.FontName, new List<FontInfo>());

                                        if (!add[fp.OriginalFont.FontName].Exists(fi => fi.FontName == name))
                                            add[fp.OriginalFont.FontName].Add(placeholder);
                                    }
                                }

                                // Each sub-list takes the placeholders stored under its original
                                // font name, skipping any name it already replaces.
                                foreach (FontsPair fp in pair)
                                {
                                    if (add.ContainsKey(fp.OriginalFont.FontName))
                                    {
                                        foreach (FontInfo fi in add[fp.OriginalFont.FontName])
                                        {
                                            if (!fp.ReplacedFonts.Exists(fi1 => fi1.FontName == fi.FontName))
                                                fp.ReplacedFonts.Add(fi);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                /// Сортируем элементы в листе по имени шрифта.
                pairs.Sort(delegate(GroupFontsPair p1, GroupFontsPair p2)
                {
                    // String.Compare with two strings compares by the current culture, so groups
                    // end up in that order, not in first-seen order.
                    return String.Compare(p1.OriginalFont.FontName, p2.OriginalFont.FontName);
                });

                /// Создаём контролы.
                FontScrollableItem groupFso;
                ScrollableItem<FontInfo> scrollItem;

                /// Пробегаем все сгруппированные пары.
                foreach (GroupFontsPair pair in pairs)
                {
                    /// Добавляем группирующий контрол (попросту только с именем шрифта).
                    groupFso = new FontScrollableItem();
                    // Header rows mark the group with IsGroupItem; the expand button is hidden
                    // when the group has no sub-lists.
                    groupFso.HideExpandButton = pair.Count == 0;
                    groupFso.IsFontToolTipDisabled = false;
                    groupFso.IsGroupItem = true;

                    groupFso.SetFontInfo(pair.OriginalFont);

                    _GridControls.Add(groupFso);

                    /// Если в группе 1 элемент.
                    if (pair.Count == 1)
                    {
                        // One sub-list: its replacements, placeholders included, are sorted by
                        // ToString, and each gets a plain row under the header with no cluster
                        // header.
                        FontsPair pair1 = pair[0];
                        /// Если нашли сразу шрифты
                        if (pair1.ReplacedFonts.Count > 0)
                        {
                            /// Сортируем их.
                            pair1.ReplacedFonts.Sort(delegate(FontInfo fi1, FontInfo fi2)
                            {
                                return String.Compare(fi1.ToString(), fi2.ToString());
                            });

                            /// И закидываем как обычно.
                            foreach (FontInfo kvp in pair1.ReplacedFonts)
                            {
                                scrollItem = new ScrollableItem<FontInfo>();
                                scrollItem.SetItem(kvp);

                                _GridControls.Add(scrollItem);
                            }
                        }
                    }
                    else
                    {
                        // Several sub-lists: they are clustered so that sub-lists replacing the
                        // same fonts share a header. Empty sub-lists are skipped, so every
                        // clustered sub-list has at least one replacement.
                        List<GroupFontsPair> clusters = new List<GroupFontsPair>();
                        /// Пробегаем все подсписки
                        foreach (FontsPair pair1 in pair)
                        {
                            if (pair1.ReplacedFonts.Count == 0) continue;
                            // Example: S1 replaces A and B, S2 replaces B and C, S3 replaces D. S1
                            // opens cluster 1; S2 has the same count and shares B, so it joins
                            // cluster 1; S3 has count 1, not 2, so it opens cluster 2. A sub-list
                            // joins the first matching cluster only.
                            bool found = false;

                            /// Ищем среди групп такие, которые совпадают по кол-ву элементов и именам.
                            foreach (GroupFontsPair cluster in clusters)
                            {
                                // A sub-list joins a cluster when the cluster's first sub-list
                                // has as many replacements as it has and at least one replacement
                                // name is shared; a single shared name is enough.
                                if (cluster[0].ReplacedFonts.Count == pair1.ReplacedFonts.Count)
                                {
                                    foreach (FontsPair clusterList in cluster)
                                    {
                                        foreach (FontInfo clusterFont in clusterList.ReplacedFonts.Values)
                                        {
                                            if (pair1.ReplacedFonts.Exists(
                                                delegate(FontInfo f) { return f.FontName == clusterFont.FontName; }))
                                            {
                                                found = true;
                                                break;
                                            }
                                        }
                                        if (found) break;
                                    }
                                }
                                if (found)
                                {
                                    /// Добавляем список в существующую группу групп (тех, которые имеют одинаковое кол-во 
                                    /// элементов и состоят из элементов с одинаковыми именами).
                                    cluster.AddSubList(pair1);
                                    break;
                                }
                            }

                            /// Если не нашли группу - создаём новую и добавляем список в неё.
                            if (found == false)
                            {
                                GroupFontsPair newCluster = new GroupFontsPair();
                                newCluster.AddSubList(pair1);
                                clusters.Add(newCluster);
                            }
                        }

                        // A cluster of two or more sub-lists gets a header whose tooltip lists the
                        // first sub-list's names. Then each sub-list gets a sub-header indented 15
                        // px with its own names, and its replacements are indented 30 px. A
                        // cluster of one sub-list gets one unindented header and its rows.
                        foreach (GroupFontsPair pair0 in clusters)
                        {
                            /// Если в группе групп несколько групп.
                            if (pair0.Count > 1)
                            {
                                /// Добавляем имена замен из первого списка.
                                StringBuilder sb = new StringBuilder();
                                FontsPair firstList = pair0[0];
                                foreach (FontInfo kvp in firstList.ReplacedFonts.Values)
                                {
                                    sb.AppendFormat("{0},", kvp.FontName);
                                }
                                // Drops the trailing comma: Arial and Tahoma give Arial,Tahoma,
                                // and then Arial,Tahoma. This needs at least one name, which the
                                // skip of empty sub-lists above gives.
                                sb.Remove(sb.Length - 1, 1);

                                /// Дубликатный код для создания группирующего контрола.
                                groupFso = new FontScrollableItem();
                                groupFso.HideExpandButton = pair0.Count == 0;
                                groupFso.IsFontToolTipDisabled = false;
                                groupFso.IsGroupItem = true;
                                groupFso.ToolTipText = sb.ToString();
                                groupFso.LinkLabel.Enabled = false;

                                _GridControls.Add(groupFso);

                                /// Если список из 1 элемета - закидываем контролы без группирующего подразделения
                                if (pair0.Count == 0 || pair0.Count == 1)
                                {
                                    FontsPair fp_ = pair0[0];
                                    foreach (FontInfo kvp in fp_.ReplacedFonts.Values)
                                    {
                                        scrollItem = new ScrollableItem<FontInfo>();
                                        scrollItem.SetItem(kvp);
                                        _GridControls.Add(scrollItem);
                                    }
                                }
                                else
                                {
                                    /// Добавляем имена замен из остальных списков.
                                    foreach (FontsPair vp in pair0)
                                    {
                                        FontScrollableItem groupFso_;
                                        ScrollableItem<FontInfo> fi_;

                                        sb = new StringBuilder();

                                        foreach (FontInfo kvp in vp.ReplacedFonts.Values)
                                        {
                                            sb.AppendFormat("{0},", kvp.FontName);
                                        }
                                        sb.Remove(sb.Length - 1, 1);

                                        /// Дубликатный код для создания группирующего контрола.
                                        groupFso_ = new FontScrollableItem();
                                        // Sub-headers are not group items and have the link
                                        // disabled, like the cluster header above them.
                                        groupFso_.HideExpandButton = vp.Count == 0;
                                        groupFso_.IsFontToolTipDisabled = false;
                                        groupFso_.IsGroupItem = false;
                                        groupFso_.Padding = new Padding(15, 0, 0, 0);
                                        groupFso_.ToolTipText = sb.ToString();
                                        groupFso_.LinkLabel.Enabled = false;

                                        _GridControls.Add(groupFso_);

                                        /// Закидываем замены.
                                        foreach (FontInfo kvp in vp.ReplacedFonts.Values)
                                        {
                                            fi_ = new ScrollableItem<FontInfo>();
                                            fi_.SetItem(kvp);
                                            fi_.Padding = new Padding(30, 0, 0, 0);
                                            _GridControls.Add(fi_);
                                        }
                                    }
                                }
                            }
                            /// Иначе закидываем как обычно (с группирующим подразделением).
                            else
                            {
                                if (pair0.Count == 0) continue;

                                FontsPair fp = pair0[0];

                                StringBuilder sb = new StringBuilder();
                                if (fp.ReplacedFonts.Count > 0)
                                {
                                    foreach (FontInfo kvp in fp.ReplacedFonts.Values)
                                    {
                                        sb.AppendFormat("{0},", kvp.FontName);
                                    }
                                    sb.Remove(sb.Length - 1, 1);
                                }
                                else
                                {
                                    foreach (FontsPair f1 in pair)
                                    {
                                        foreach (FontInfo kvp in f1.ReplacedFonts.Values)
                                        {
                                            sb.AppendFormat("{0},", kvp.FontName);
                                        }
                                        break;
                                    }
                                    sb.Remove(sb.Length - 1, 1);
                                }

                                // Unlike the font group header, this cluster header is not a group
                                // item and has no indent.
                                groupFso = new FontScrollableItem();
                                groupFso.HideExpandButton = fp.Count == 0;
                                groupFso.IsFontToolTipDisabled = false;
                                groupFso.IsGroupItem = false;
                                groupFso.ToolTipText = sb.ToString();
                                groupFso.LinkLabel.Enabled = false;

                                _GridControls.Add(groupFso);

                                foreach (FontInfo fi1 in fp.ReplacedFonts.Values)
                                {
                                    scrollItem = new ScrollableItem<FontInfo>();
                                    scrollItem.SetItem(fi1);

                                    _GridControls.Add(scrollItem);
                                }                                
                            }
                        }

                    }
                }
            }
            /// Если шрифты не группируются по имени.
            else
            {
                /// Просто отсортируем 2 списка шрифтов: где находится исходный 
                /// и список замен
                ItemsLists.Sort(delegate(FontsPair p1, FontsPair p2) 
                    {
                        // Sorts ItemsLists itself in place by each pair's ToString under
                        // current-culture comparison; UngrouppedItems keeps the SetLists order.
                        return String.Compare(p1.ToString(), p2.ToString());
                    });

                foreach (FontsPair vp in ItemsLists)
                {
                    /// Создаём контрол для шрифта-источника
                    FontScrollableItem fso = new FontScrollableItem();
                    // IsGroupItem is set here too, so the ungrouped header uses the same style as
                    // a grouped font header.
                    fso.HideExpandButton = vp.Count == 0;
                    fso.IsFontToolTipDisabled = false;
                    fso.IsGroupItem = true;

                    fso.SetFontInfo((FontInfo)vp.OriginalFont);

                    _GridControls.Add(fso);

                    /// Добавляем фонтолист. - список фонтов, которые могут быть заменены (вместо 
                    /// исходного.
                    FontInfoList list = new FontInfoList(CheckEverySymbol);
                    // Replacements go into a FontInfoList made with CheckEverySymbol, and that
                    // list's own Sort sets the row order.
                    foreach (KeyValuePair<string, FontInfo> kvp1 in vp.ReplacedFonts)
                    {
                        FontInfo fi = kvp1.Value;
                        list.Add(fi);
                    }
                    list.Sort();

                    int i = 0;
                    /// Вытаскиваем + сортируем и закидываем.
                    foreach (FontInfo fi in list)
                    {
                        ScrollableItem<FontInfo> fi1;

                        fi1 = new ScrollableItem<FontInfo>();
                        fi1.SetItem(fi);

                        // Every row but the last has its separator turned off, and so does the
                        // header once there are two or more rows. Example: with three
                        // replacements, rows 0 and 1 and the header are turned off, and row 2
                        // keeps its setting. With one replacement nothing is changed.
                        if (i++ != list.Count - 1)
                        {
                            fi1.SeparatorEnabled = false;
                            fso.SeparatorEnabled = false;
                        }

                        _GridControls.Add(fi1);
                    }
                }
            }
        }

        private void _RefreshItemsCheckedState()
        {
        }

        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
            // Clears the row's own handlers first. Then, for font header rows only, it unhooks the
            // link click and clears the link's Tag; other rows need only the first step.
            ctrl.RemoveEventsProcessorsForControl();

            FontScrollableItem sp = ctrl as FontScrollableItem;
            if (sp == null) return;

            sp.LinkLabel.LinkClicked -= LinkLabel_LinkClicked;
            sp.LinkLabel.Tag = null;
        }

        private void _DropDownStripItem_Control_ValueChanged(object _sender, EventArgs _e)
        {
        }

        /// <summary>
        /// Обработчик кликов на кнопке.
        /// </summary>
        /// <param name="sender">Отправитель события.</param>
        /// <param name="e">Аргументы события.</param>
        private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sender passed on is the link label, not the row that holds it.
            base.InvokeExpandButtonClicked(sender, e);
        }

        public override void LoadLocalizedNames()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
