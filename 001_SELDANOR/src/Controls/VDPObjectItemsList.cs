/*
 * Scrollable list with one item per VDP object of a project, which checks the objects and writes
 * item choices back into them. CheckObjects counts problems for existing items, refreshes the
 * error state and barcode settings of linked element controls, then adds items for project objects
 * that have none. Item events either select and zoom to an object's shape in CorelDRAW or, in edit
 * mode, store the chosen type, plugin, options and linked field on the object. Where needed, that
 * edit step also regroups a linked element into a new field ticket.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Corel.Interop.CorelDRAW;
using SELDANOR.Scripts;
using SELDANOR.Utils;
using SELDANOR.Scripts.VDP;
using SELDANOR.Common;

namespace SELDANOR.Controls
{
    /// <summary>
    /// Представляет список объектов VDP, присутствующих на активной странице CorelDRAW
    /// </summary>
    [ToolboxItem(true)]
    [LicenseProvider(typeof(ScriptsLicenseProvider))]
    public class VDPObjectItemsList : BaseScrollableList
    {

        /// <summary>
        /// Raises ActiveShapeAdded only when handlers are attached.
        /// </summary>
        private void OnActiveShapeAdded()
        {
            if(ActiveShapeAdded != null)
            {
                ActiveShapeAdded(this, new EventArgs());
            }
        }

        [Description("Событие добавления активной формы в список")]
        public event EventHandler ActiveShapeAdded;

        /// <summary>
        /// Возвращает или задает используемый в настоящее время проект
        /// </summary>
        [Browsable(false)]
        public VdpProject Project { get; set; }

        [Browsable(false)]
        public Shape ActiveShape { get; set; }

        [Browsable(false)]
        public Application CorelApp { get; set; }

        /// <summary>
        /// Проверяет связанные фреймы
        /// </summary>
        public void CheckObjects(out int errors, out int warnings)
        {
            // warnings is set to zero here, and this method never raises it.
            errors = 0;
            warnings = 0;
            // With no project, every item counts as one error: for 3 items the result is errors =
            // 3.
            if(Project == null)
            {
                errors = Items.Count;
                return;
            }
            // An object missing from Project.Objects adds one error and ends its checks. A failed
            // placeholder check adds one error but checking goes on, so one object can add two
            // errors.
            foreach (VDPObjectItem i in Items)
            {
                if(Project.Objects.FirstOrDefault(p => p == i.VDPObject) == null)
                {
                    errors++;
                    continue;
                }
                if(!i.VDPObject.ValidatePlaceholder())
                {
                    errors++;
                    
                }
                VdpFieldTicketElement el = i.VDPObject.LinkedField as VdpFieldTicketElement;
                if(el != null)
                {
                    // A linked element with no controls counts as an error, and checking for that
                    // item stops here.
                    if(el.Controls.Count == 0)
                    {
                        errors++;
                        continue;
                    }
                    foreach(VDPFieldTicketElementItem item in el.Controls)
                    {
                        // Each control of the element has its error cleared, then takes Is2D and
                        // BarCodeKind from the first control of its owner, so barcode settings
                        // match across that owner.
                        item.ErrorProvider.SetError(item, string.Empty);
                        item.ErrorProvider.Clear();
                        if (item.Owner.Controls.Count > 0 && item.Owner.Controls[0] is VDPFieldTicketElementItem)
                        {
                            item.Is2D = ((VDPFieldTicketElementItem)item.Owner.Controls[0]).Is2D;
                            item.BarCodeKind = ((VDPFieldTicketElementItem)item.Owner.Controls[0]).BarCodeKind;
                        }
                    }
                }
            }
            // Project objects with no item get one; OnFrameAdded does nothing outside edit mode,
            // so in that case they stay unlisted.
            foreach (VdpObjectBase obj in Project.Objects)
            {
                if (Items.OfType<VDPObjectItem>().FirstOrDefault(p => p.VDPObject == obj) == null)
                    OnFrameAdded(obj);
            }
        }

        /// <summary>
        /// Создает новый экземпляр класса
        /// </summary>
        public VDPObjectItemsList()
        {
            
        }

        /// <summary>
        /// Событие добавления нового VDP-фрейма
        /// </summary>
        private void OnFrameAdded(VdpObjectBase obj = null)
        {
            // Outside edit mode no item is created and no change is sent.
            if (this.IsInEditMode)
            {
                // The starting Y gives each existing item its default height plus 2 pixels, with a
                // 2-pixel top margin. With 3 items and a default height of 40, Y = 3 × 42 + 2 =
                // 128.
                VDPObjectItem item = new VDPObjectItem()
                {
                    Location = new System.Drawing.Point(0, Items.Count * (VDPObjectItem.DefaultSize.Height + 2) + 2),
                    AllowDrop = true,
                    VDPObject = obj,
                    Owner = this,
                    Dock = System.Windows.Forms.DockStyle.Top,
                };

                RegisterEventProcessorForControl(item);
                // The item goes in at index 0, but the list is then re-sorted with
                // ControlsLocationComparer, so its final place comes from that comparer.
                Items.Insert(0, item);
                item.DeleteLastSpliter();
                item.ApplyData(item.VDPObject);
                item.AdjustWidth(this.IsActive);
                this.Items.Sort(new ControlsLocationComparer());

                item.SendToBack();
                // After positioning, the list keeps hidden items where they are, and SendChanged
                // notifies listeners of the new entry.
                NotChangeInvisibleListItemsPositions();
                SendChanged();
            }
            
        }

        protected override void RemoveEventsProcessorsForControl(BaseScrollableItem ctrl)
        {
            VDPObjectItem obj = ctrl as VDPObjectItem;
            if (obj != null)
            {
                // Removing with a new delegate of the same method detaches the handler added
                // earlier, because delegates are equal when method and target match.
                obj.OnShowShape -= new EventHandler<EventArgsShowShape>(CmdCurrentShapeItem_OnShowShape);
                obj.SelectedValueChanged -= new EventHandler(Item_SelectedValueChanged);
            }
            else base.RemoveEventsProcessorsForControl(ctrl);
        }

        private void CmdCurrentShapeItem_OnShowShape(object sender, EventArgsShowShape e)
        {
            VDPObjectItem ctrl = (VDPObjectItem)sender;
            // Does nothing unless the item has an object with a base. The current selection is
            // emptied, so only this shape ends up selected and zoomed to.
            if (ctrl != null && ctrl.VDPObject != null && ctrl.VDPObject.Base != null)
            {
                ShapeRange selection = CorelApp.ActiveSelectionRange;
                selection.RemoveAll();
                selection.Add(ctrl.VDPObject.Base.Base as Shape);
                CorelApp.ActiveWindow.ActivePage.ZoomToObjects(selection);
            }
        }

        /// <summary>
        /// Событие, срабатывающее при изменении выделенного значения
        /// </summary>
        private void Item_SelectedValueChanged(object sender, EventArgs e)
        {
            if (IsInEditMode)
            {
                VDPObjectItem ctrl = (VDPObjectItem)sender;
                if (ctrl != null)
                {
                    // The chosen type is stored first; the remaining writes depend on whether it
                    // is a barcode.
                    ctrl.VDPObject.ObjectType = ctrl.ObjectType;
                    if(ctrl.ObjectType == VdpObjectKindEnum.BarCode)
                    {
                        // A plain QRCode encoding is switched to QRCodeBinary on the control
                        // itself, so both the item and the stored Options hold the binary variant.
                        if(ctrl.BarCodeEncoding == SELDANOR.Scripts.BarCodes.BarCodeEncodingMethodEnum.QRCode)
                        {
                            ctrl.BarCodeEncoding = SELDANOR.Scripts.BarCodes.BarCodeEncodingMethodEnum.QRCodeBinary;

                        }
                        ctrl.VDPObject.Plugin = ctrl.BarCodeKind;
                        ctrl.VDPObject.Options = ctrl.BarCodeEncoding;
                        ctrl.VDPObject.VarText = ctrl.BarCodeKind.ToString();
                        
                    }
                    else
                    {
                        // Non-barcode objects use the VPRes plugin, with the item's autofit kind
                        // as options.
                        ctrl.VDPObject.Plugin = "VPRes";
                        ctrl.VDPObject.Options = ctrl.AutofitKind;
                    }
                    ctrl.VDPObject.LinkedField = ctrl.FieldTicketItem;
                    // Clearing the link also removes the object's linked field element.
                    if(ctrl.VDPObject.LinkedField == null)
                    {
                        ctrl.VDPObject.RemoveLinkedFieldElement();
                    }
                    else
                    {
                        VdpFieldTicket field = ctrl.VDPObject.LinkedField as VdpFieldTicket;
                        if (field == null)
                        {

                            // A linked single element is wrapped into a new VdpFieldTicket when
                            // the object is a barcode or the element holds a string. For other
                            // element types, the direct link set above stays.
                            if(ctrl.VDPObject.LinkedField is VdpFieldTicketElement && (ctrl.ObjectType == VdpObjectKindEnum.BarCode ||
                                ((VdpFieldTicketElement)(ctrl.VDPObject.LinkedField)).Type == VdpVarType.String))
                            {
                                field = new VdpFieldTicket()
                                {
                                    Project = ctrl.VDPObject.Project,
                                };
                                field._LinkTo(ctrl.VDPObject.LinkedField);
                                // The object leaves Project.Objects while its link is rebuilt: the
                                // direct link is cleared, the object joins the new field, and then
                                // it is added back.
                                ctrl.VDPObject.Project.Objects.Remove(ctrl.VDPObject);
                                ctrl.VDPObject.LinkedField = null;
                                field.Add(ctrl.VDPObject);
                                ctrl.VDPObject.Project.Objects.Add(ctrl.VDPObject);
                            }
                        }
                        else
                        {
                            // For an existing field ticket, each element's matching control is
                            // moved from its current owner into this item's Controls; only the
                            // first match per element is moved.
                            foreach (VdpFieldTicketElement fld in field.Elements)
                            {
                                foreach (BaseScrollableItem li in fld.Controls)
                                {
                                    VDPFieldTicketElementItem item = (VDPFieldTicketElementItem)li;
                                    if (item.FieldTicketElement == fld)
                                    {
                                        item.Owner.Controls.Remove(item);
                                        ctrl.Controls.Add(item);
                                        break;
                                    }
                                }
                            }
                        }
                    }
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
        static VDPObjectItemsList()
        {
            LicenseManager.Validate(typeof(VDPObjectItemsList));
        }
    }
}
