/*
 * Scrollable list that shows one item control per element of a field ticket and carries edits in
 * those controls back into the elements. Items are built from Field.Elements, wired to handlers,
 * and stored both in this list and in their element's Controls, which is how later passes find
 * them again. While the list is in edit mode, value, text and formatting events write the
 * control's state into its element; outside edit mode they are ignored. Every SendChanged raises
 * ListUpdated before the base notification.
 */
using System;
using System.Linq;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using SELDANOR.Scripts;
using SELDANOR.Utils;
using SELDANOR.Scripts.VDP;
using SELDANOR.Common;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Представляет сборку объектов полей бланка заказа
    /// </summary>
    [ToolboxItem(true)]
    [LicenseProvider(typeof(ScriptsLicenseProvider))]
    public class VDPFieldTicketElementItemsList : BaseScrollableList
    {
        [Description("Произошло обновление списка")]
        public event EventHandler<EventArgsTicketListChanged> ListUpdated;

        /// <summary>
        /// Raises ListUpdated only when a handler is attached; with no subscribers the call does
        /// nothing.
        /// </summary>
        private void OnListUpdated()
        {
            if (ListUpdated != null)
            {
                ListUpdated(this, new EventArgsTicketListChanged
                {
                    Msg = ""
                });
            }
        }

        /// <summary>
        /// Отправляет информацию об изменениях
        /// </summary>
        protected override void SendChanged()
        {
            OnListUpdated();
            base.SendChanged();
        }

        /// <summary>
        /// Возвращает или задает используемое поле бланка заказа
        /// </summary>
        [Browsable(false)]
        public VdpFieldTicket Field { get; set; }

        /// <summary>
        /// Точность представления цены
        /// </summary>
        [Description("Точность представления цены")]
        [Browsable(false)]
        public int PricePrecision { get; set; }

        [Browsable(false)]
        public VdpProject Project { get; set; }

        [Browsable(false)]
        public VDPSettings Settings { get; set; }

        /// <summary>
        /// Создает новый экземпляр класса
        /// </summary>
        public VDPFieldTicketElementItemsList()
        {
        }
        
        /// <summary>
        /// Заполняет список объектов полей заказа
        /// </summary>
        /// <param name="src">Используемый элемент поля</param>
        private void UpdateData(VdpFieldTicketElement src = null)
        {

            // Without a field there are no elements to show, so the list is left as it is.
            if (Field == null)
                return;
            foreach (VdpFieldTicketElement el in Field.Elements)
            {
                // In a full pass (src is null), elements that already have any control are
                // skipped. When src is given, every element is visited and existing items are
                // refreshed instead.
                if (src == null && el.Controls.Count > 0)
                {
                    continue;
                }
                // An element may hold controls from several lists; only the one owned by this list
                // counts here.
                VDPFieldTicketElementItem item = el.Controls.FirstOrDefault(p => p.Owner == this) as VDPFieldTicketElementItem;
                if (item == null)
                {
                    item = new VDPFieldTicketElementItem()
                    {
                        Owner = this,
                        AllowDrop = true,
                        FieldTicketElement = el,
                        Dock = DockStyle.Top,
                    };

                    // Handlers go on before the item is stored, so its edits reach the element
                    // through this list's handlers.
                    RegisterEventProcessorForControl(item);

                    // New items go to index 0 and are sent to the back; with DockStyle.Top, the
                    // z-order decides where the docked item appears.
                    Items.Insert(0, item);
                    item.DeleteLastSpliter();
                    item.SendToBack();

                    // Adding the item to the element's Controls lets the owner lookup above find
                    // it on the next pass, and makes a full pass skip this element.
                    el.Controls.Add(item);
                    item.Update();
                    item.AdjustWidth(this.IsActive);
                }
                else item.UpdateData();
            }
        }

        /// <summary>
        /// Attaches the handlers that carry an item's edits to its element; items of other types
        /// fall through to the base class.
        /// </summary>
        protected override void RegisterEventProcessorForControl(BaseScrollableItem ctrl)
        {
            VDPFieldTicketElementItem obj = ctrl as VDPFieldTicketElementItem;
            if(obj != null)
            {
                obj.SelectedValueChanged += new EventHandler(Item_SelectedValueChanged);
                obj.TextChanged += new EventHandler(Item_TextChanged);
                obj.FormatChanged += new EventHandler(EditingCommonPropertiesChanged);
                obj.HorizAlignChanged += new EventHandler(EditingCommonPropertiesChanged);
                obj.AutoShrinkChanged += new EventHandler(EditingCommonPropertiesChanged);
                obj.FontSizeChanged += new EventHandler(EditingCommonPropertiesChanged);
                obj.FontNameChanged += new EventHandler(EditingCommonPropertiesChanged);
                obj.FontStyleChanged += new EventHandler(EditingCommonPropertiesChanged);
            }
            else base.RegisterEventProcessorForControl(ctrl);
        }

        /// <summary>
        /// Mirror of RegisterEventProcessorForControl. Unsubscribing with a new delegate of the
        /// same method and target removes the earlier one, since delegates compare by target and
        /// method.
        /// </summary>
        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
            VDPFieldTicketElementItem obj = ctrl as VDPFieldTicketElementItem;
            if(obj != null)
            {
                obj.SelectedValueChanged -= new EventHandler(Item_SelectedValueChanged);
                obj.TextChanged -= new EventHandler(Item_TextChanged);
                obj.FormatChanged -= new EventHandler(EditingCommonPropertiesChanged);
                obj.HorizAlignChanged -= new EventHandler(EditingCommonPropertiesChanged);
                obj.AutoShrinkChanged -= new EventHandler(EditingCommonPropertiesChanged);
                obj.FontSizeChanged -= new EventHandler(EditingCommonPropertiesChanged);
                obj.FontNameChanged -= new EventHandler(EditingCommonPropertiesChanged);
                obj.FontStyleChanged -= new EventHandler(EditingCommonPropertiesChanged);
            }
            else base.RemoveEventsProcessorsForControl(ctrl);
        }

        

        private void Item_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only marks the element with AddEditVar = 1; the selected value itself is not copied.
            if (IsInEditMode)
            {
                VDPFieldTicketElementItem ctrl = (VDPFieldTicketElementItem)sender;
                if (ctrl != null)
                {
                    ctrl.FieldTicketElement.AddEditVar = 1;
                }
            }
        }

        protected override void AdjustControlsWidth()
        {
            base.AdjustControlsWidth();
            // After the base layout, every entry of Items is taken as a VDPFieldTicketElementItem
            // and resized for the list's current active state.
            foreach (VDPFieldTicketElementItem i in Items)
            {
                i.AdjustWidth(this.IsActive);
            }
        }

        /// <summary>
        /// Событие, срабатывающее при изменении текста объекта
        /// </summary>
        private void Item_TextChanged(object sender, EventArgs e)
        {
            if (IsInEditMode)
            {
                VDPFieldTicketElementItem ctrl = (VDPFieldTicketElementItem)sender;
                if (ctrl != null)
                {
                    // Copies the control's Value into the element's Data on each text change made
                    // in edit mode.
                    ctrl.FieldTicketElement.Data = ctrl.Value;
                }
            }
        }

        /// <summary>
        /// Shared handler for the six formatting events: any one of them copies the whole set of
        /// properties, so the element always gets the control's full current formatting.
        /// </summary>
        private void EditingCommonPropertiesChanged(object sender, EventArgs e)
        {
            if (IsInEditMode)
            {
                VDPFieldTicketElementItem ctrl = (VDPFieldTicketElementItem)sender;
                if (ctrl != null)
                {
                    VdpFieldTicketElement el = ctrl.FieldTicketElement;
                    // Font name, style and size go to both the element and its FormInfo;
                    // alignment, auto-shrink, uppercase and format are stored on the element only.
                    el.FontName = el.FormInfo.FontName = ctrl.FontName;
                    el.FontStyle = el.FormInfo.FontStyle = ctrl.FontStyle;
                    el.FontSize = el.FormInfo.FontSize = ctrl.FontSize;
                    el.HorizAlign = ctrl.HorizAlign;
                    el.AutoAdjustFontSize = ctrl.AutoAdjustFontSize;
                    el.ForceUppercase = ctrl.ForceUppercase;
                    el.Format = ctrl.Format;
                }
            }
        }

        /// <summary>
        /// Загружает локализованные константы
        /// </summary>
        public override void LoadLocalizedNames()
        {
            base.LoadLocalizedNames();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs the license check once, before the list type is first used.
        /// </summary>
        static VDPFieldTicketElementItemsList()
        {
            LicenseManager.Validate(typeof(VDPFieldTicketElementItemsList));
        }

        /// <summary>
        /// Аргументы события обновления списка
        /// </summary>
        [LicenseProvider(typeof(ScriptsLicenseProvider))]
        public class EventArgsTicketListChanged : EventArgs
        {
            /// <summary>
            /// Сообщение об изменении
            /// </summary>
            public string Msg { get; set; }

            public EventArgsTicketListChanged()
            {
            }

            /// <summary>
            /// Runs the license check once, before the event-args type is first used.
            /// </summary>
            static EventArgsTicketListChanged()
            {
                LicenseManager.Validate(typeof(EventArgsTicketListChanged));
            }
        }
    }
}
