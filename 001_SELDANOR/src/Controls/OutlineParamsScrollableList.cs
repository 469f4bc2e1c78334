using System;
using System.Drawing;
using System.Windows.Forms;

using SELDANOR.Common;
using SELDANOR.Scripts;
using System.Diagnostics;
using SELDANOR.Scripts.AdjustOutlines;
using System.ComponentModel;

namespace SELDANOR.Controls
{
    public partial class OutlineParamsScrollableList : BaseScrollableList
    {
        /// <summary>
        /// Kept for callers; RefreshControls does not read it.
        /// </summary>
        private UnitsEnum _Units;
        [Browsable(false)]
        [Description("Единицы измерения")]
        [DefaultValue(UnitsEnum.FRACS)]
        public UnitsEnum Units
        {
            get { return _Units; }
            set { _Units = value; }
        }

        #region ILocalizableObject Members

        /// <summary>
        /// Always reports true.
        /// </summary>
        [Browsable(false)]
        public bool IsChanged { get { return true; } }

        #endregion

        [Browsable(false)]
        [Description("Настройки скрипта")]
        public AdjustOutlinesSettings ScriptSettings { get; set; }

        /// <summary>
        /// Must be set before RefreshControls runs, since the refresh reads it without a null
        /// check.
        /// </summary>
        private AdjustOulineInfoCollection _OulineInfoList;
        [Description("Список отображаемых элементов")]
        [Browsable(false)]
        public AdjustOulineInfoCollection Items
        {
            get { return _OulineInfoList; }
            set
            {
                _OulineInfoList = value;
                // The rows are built anew for the list given.
                _GridControls.Clear();
                if (value != null) RefreshControls();
                OnItemControlsCreated();
            }
        }

        public OutlineParamsScrollableList()
        {
            InitializeComponent();
            LoadLocalizedNames();
        }

        private void _DropDownStripItem_Control_ValueChanged(object _sender, EventArgs _e)
        {
        }

        /// <summary>
        /// Обновляет контролы в основной панели, создавая их (если они не были
        /// созданы ранее);
        /// </summary>
        protected override void RefreshControls()
        {
            // hasCategories is true when the collection holds at least one category. It switches on the
            // category rows below.
            AdjustOulineInfoCollection collection =
                _OulineInfoList.FindAll(delegate(AdjustOutlineInfo c) { return c.IsCategory; });
            bool hasCategories = collection != null && collection.Count > 0;
            int height = 0;
            // Row height is the larger of 0 and the grid's font-based height, plus (font height +
            // 1) raised to 1.65. For example, a 12 px font adds 13^1.65 ≈ 68.9, truncated to 68.
            height = Math.Max(height, (int)_GridControls.GetMaxFontSizeForSubControlDrawingAreaHeight());
            height += (int)Math.Pow(Font.GetHeight() + 1, 1.65);
            foreach (AdjustOutlineInfo item in _OulineInfoList)
            {
                // Only the item at position 0 is treated as first when sizing and showing
                // properties.
                bool first = _OulineInfoList.IndexOf(item) == 0;
                // When categories exist, each adjustable item first gets an unindented header
                // control.
                if (hasCategories && item.IsAdjustable)
                {
                    AdjustOutlineInfoControl spControlCategory = 
                        new AdjustOutlineInfoControl(this);
                    spControlCategory.Font = Font;
                    spControlCategory.SetOutlineInfo(item, ItemsScrollableControl);
                    ControlExpandButtonAndShowProperties(spControlCategory, height, first);
                    spControlCategory.Padding = new Padding(0);
                    spControlCategory.Margin = new Padding(0);
                    _GridControls.Add(spControlCategory);
                }

                /// См далее.
                bool lastInGroup = (_OulineInfoList.IndexOf(item) ==
                    _OulineInfoList.Count - 1 ||
                    _OulineInfoList[_OulineInfoList.IndexOf(item) + 1].IsCategory);

                /// Не указывать разделитель, если скрипт для
                /// элементов=false и объект is IsCategory.
                bool unchangedInGroup = false;

                /// Если это объект может быть изменён в принципе
                /// или он категория, у следующих элементов которой должны меняться настройки
                if (item.IsAdjustable || (_OulineInfoList.Count > _OulineInfoList.IndexOf(item) + 1 &&
                    _OulineInfoList[_OulineInfoList.IndexOf(item) + 1].IsCategory))
                {
                    /// Проверяем, изменены ли в нём какие-то настройки.
                    Debug.WriteLine(item.Filled.ToString());
                    // Debug.WriteLine is compiled only into DEBUG builds, so these three trace
                    // lines do not affect release behaviour.
                    Debug.WriteLine(item.OutlineWidth);
                    Debug.WriteLine(item.Offset.Horizontal != 0 || item.Offset.Vertical != 0);
                    // An item counts as changed when it is filled, has a non-zero outline width,
                    // or has a non-zero offset on either axis.
                    if (item.Filled || item.OutlineWidth != 0 ||
                        item.Offset.Horizontal != 0 || item.Offset.Vertical != 0)
                    /// Если да - создаём объект параметров для данного объекта
                    {
                        // The changed item's row is indented 30 px. It shows a separator when it
                        // is the last item or the next item is a category (lastInGroup).
                        AdjustOutlineInfoControl spControl = new AdjustOutlineInfoControl(this);
                        spControl.Font = Font;
                        spControl.SetOutlineInfo(item, ItemsScrollableControl);
                        spControl.LabelText = item.Name;
                        spControl.Padding = new Padding(30, 0, 0, 0);
                        spControl.Margin = new Padding(0);
                        spControl.SeparatorEnabled = lastInGroup;
                        spControl.HideExpandButton = true;
                        spControl.ShowSpotColorExamples = false;
                        // Reduces the maximum width by the horizontal padding. For example, with
                        // 30 px left padding a maximum width of 400 becomes 370, so the indented
                        // row stays within the same right edge.
                        spControl.MaximumSize = new Size(spControl.MaximumSize.Width -
                            spControl.Padding.Horizontal, spControl.MaximumSize.Height);
                        ControlExpandButtonAndShowProperties(spControl, height, first);
                        _GridControls.Add(spControl);
                    }
                    else
                    {
                        /// Если объект isCategory, следующие за ним объекты не теряют категорию.
                        if (item.IsCategory)
                        {
                            // An unchanged category adds no row. If it ends the list, or the next
                            // item is not a category, the last row already added gets a separator.
                            if (_OulineInfoList.Count == _OulineInfoList.IndexOf(item) + 1 ||
                                !_OulineInfoList[_OulineInfoList.IndexOf(item) + 1].IsCategory)
                            {
                                _GridControls[_GridControls.Count - 1].SeparatorEnabled = true;
                            }
                            // Moves straight to the next item, so an unchanged category skips the
                            // category-only block below.
                            continue;
                        }
                        else
                        {
                            /// Нужно добавить дополнительную проверку, если подобные объекты
                            /// уже были созданы для той категории, в которую входит данный
                            /// объект.
                            bool groupRowFound = false;
                            // The foreach casts every control in _GridControls to
                            // ScrollableItem<AdjustOutlineInfo>. A row of any other type throws
                            // InvalidCastException.
                            foreach (ScrollableItem<AdjustOutlineInfo> itm in _GridControls)
                            {
                                // The 30 px left padding is what marks a child row here. Changing
                                // the indentation of child rows would break this check.
                                if (itm.Padding.Left == 30 &&
                                    itm.Item.Category == item.Category)
                                {
                                    groupRowFound = true;
                                    break;
                                }
                            }

                            /// Если не нашли - значит необходимо добавить группирующий
                            /// контрол. Если нашли, значит речь идёт просто о замене 
                            /// или обводке, в этом случае если какие-то характеристики
                            /// изменены - нужно пересоздать контрол или аккуратнее
                            /// с ним обходиться.
                            if (!groupRowFound)
                            {
                                /// Если не найдены группы объектов замен и обводки - 
                                /// добавляем группирующий контрол и добавляем параметры.
                                AdjustOutlineInfoControl spControlCategory = 
                                    new AdjustOutlineInfoControl(this);
                                spControlCategory.Font = Font;
                                spControlCategory.SetOutlineInfo(item, ItemsScrollableControl);
                                spControlCategory.HideExpandButton = false;
                                spControlCategory.SeparatorEnabled = lastInGroup;
                                // The grouping control added for an unchanged item hides its label
                                // and keeps the expand button.
                                spControlCategory.LabelEnabled = false;

                                ControlExpandButtonAndShowProperties(spControlCategory, height, first);
                                spControlCategory.Padding = new Padding(30, 0, 0, 0);
                                spControlCategory.Margin = new Padding(0);

                                _GridControls.Add(spControlCategory);
                            }
                        }
                        unchangedInGroup = true;
                    }
                }

                /// Если нужно изменять только для категорий.
                if (hasCategories)
                {
                    /// И без разницы нужно ли изменять настройки данной категории 
                    if (item.IsCategory)
                    {
                        /// Если следующий элемент групппы не какая-то категория (конец
                        /// списка тоже)
                        if (_OulineInfoList.Count == _OulineInfoList.IndexOf(item) + 1 ||
                            !_OulineInfoList[_OulineInfoList.IndexOf(item) + 1].IsCategory)
                        {
                            /// помечаем последний разделителем.
                            if (_GridControls.Count > 0)
                                _GridControls[_GridControls.Count - 1].SeparatorEnabled = true;

                            if (unchangedInGroup)
                            {
                                /// И добавляем контрол
                                AdjustOutlineInfoControl spControl = 
                                    new AdjustOutlineInfoControl(this);
                                spControl.Font = Font;
                                spControl.SetOutlineInfo(item, ItemsScrollableControl);
                                spControl.LabelText = "";

                                spControl.Padding = new Padding(30, 0, 0, 0);
                                spControl.Margin = new Padding(0);
                                spControl.HideExpandButton = true;
                                spControl.ShowSpotColorExamples = true;
                                ControlExpandButtonAndShowProperties(spControl, height, first);
                                _GridControls.Add(spControl);
                            }
                        }
                    }
                    else if (_OulineInfoList.Count > _OulineInfoList.IndexOf(item) + 1 &&
                        _OulineInfoList[_OulineInfoList.IndexOf(item) + 1].IsCategory)
                    {
                        // In category mode, an item directly followed by a category gets an extra
                        // row with its name and spot colour examples.
                        AdjustOutlineInfoControl spControl = new AdjustOutlineInfoControl(this);
                        spControl.Font = Font;
                        spControl.SetOutlineInfo(item, ItemsScrollableControl);
                        spControl.LabelText = item.Name;

                        spControl.Padding = new Padding(30, 0, 0, 0);
                        spControl.Margin = new Padding(0);
                        spControl.HideExpandButton = true;
                        spControl.ShowSpotColorExamples = true;
                        spControl.MaximumSize = new Size(spControl.MaximumSize.Width -
                            spControl.Padding.Horizontal, spControl.MaximumSize.Height);
                        ControlExpandButtonAndShowProperties(spControl, height, first);
                        _GridControls.Add(spControl);
                    }
                }
            }
        }

        private void _RefreshItemsCheckedState()
        {
        }

        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
            // Only the base unhooking is needed; this list attaches no handlers of its own.
            ctrl.RemoveEventsProcessorsForControl();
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
