using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using SELDANOR.Common;
using SELDANOR.Scripts;
using SELDANOR.Scripts.Info;
using CorelApp = Corel.Interop.CorelDRAW;
using OSkinManager = SELDANOR.Controls.Wpf.SkinManager;
using WPFBag;
using SELDANOR.Controls.Wpf;

namespace SELDANOR.Dockers
{
    /// <summary>
    /// Interaction logic for uAreaPerimeter.xaml
    /// </summary>
    public partial class uAreaPerimeter  : System.Windows.Controls.UserControl , System.ComponentModel.INotifyPropertyChanged
    {
        #region Variables and Constructor

        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

        /// <summary>
        /// Reference to CorelDRAW instance
        /// </summary>
        private Corel.Interop.CorelDRAW.Application corelApp;

        private CommonScriptsSettings settings;

        private APInfoSetings selectorSetings;

        /// <summary>
        /// Class for handling xml data collected in text fields
        /// </summary>
        private SELDANOR.Common.DataHandler fieldDataHandler;

        /// <summary>
        /// The script licence status.
        /// </summary>
        private SELDANOR.Common.ScriptLicenseStatus scriptLicStatus;

        /// <summary>
        /// The Alert Message processor
        /// </summary>
       private SELDANOR.Common.AlertMessageProcessor m_MessageProcessor;

        /// <summary>
        /// This is to put on sinking the links of objects to script
        /// </summary>
        private bool sinkLocked = false;

        /// <summary>
        /// Manager of wpf skins.
        /// </summary>
        private SELDANOR.Controls.Wpf.SkinManager m_SkinManager;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this.m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(this.m_PropertyChanged, value);
            }
            remove
            {
                this.m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(this.m_PropertyChanged, value);
            }
        }

        /// <summary>
        /// Handle notification to UI that property has changed
        /// </summary>
        /// <param name="propertyName">Name of property that changed</param>
        private void NotifyUI(string propertyName)
        {
            if (this.m_PropertyChanged != null)
            {
                this.m_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Gets or sets the message processor.
        /// </summary>
        /// <value>
        /// The message processor.
        /// </value>
        public SELDANOR.Common.AlertMessageProcessor MessageProcessor
        {
            get { return m_MessageProcessor; }
            set { m_MessageProcessor = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="uAreaPerimeter" /> is active.
        /// </summary>
        /// <value>
        ///   <c>true</c> if active; otherwise, <c>false</c>.
        /// </value>
        public bool IsActive { get; set; } = false;

        /// <summary>
        /// Releases the control.
        /// </summary>
        public void Dispose()
        {
            if (this.corelApp != null)
            {
                this.corelApp.ApplicationEvent -= corelApp_ApplicationEvent;
                this.corelApp.DocumentBeforeClose -= corelApp_DocumentBeforeClose;
                this.corelApp.DocumentBeforeCreate -= corelApp_DocumentBeforeCreate;
            }
            this.m_MessageProcessor?.Close();
        }

        /// <summary>
        /// Initializes the UI.
        /// </summary>
        /// <param name="corelApp">The corel application.</param>
        public void InitUI(object corelApp = null)
        {
            if (corelApp is Corel.Interop.CorelDRAW.Application) this.corelApp = (Corel.Interop.CorelDRAW.Application)corelApp;
            if (this.m_MessageProcessor == null) this.m_MessageProcessor = new SELDANOR.Common.AlertMessageProcessor();
            if (this.selectorSetings == null) this.selectorSetings = new APInfoSetings();
            this.scriptLicStatus = License.ValidateLicense(GetType().Name);

            this.ResetAllFieldsState();
            // As in uProActions, only a valid licence or none lets the docker work.
            if (this.corelApp == null || this.corelApp.ActiveDocument == null
                || (this.scriptLicStatus != ScriptLicenseStatus.Valid && this.scriptLicStatus != ScriptLicenseStatus.None))
                return;

            this.fieldDataHandler.CdrFileName = DataHandler.DocumentFileName(this.corelApp.ActiveDocument);
            this.fieldDataHandler.ReadData();
            string pricePerimeter = Settings.GetSettingValue("PricePerimeter", fieldDataHandler.CurrentData);
            AreaPerimeterInfo info = new AreaPerimeterInfo(this.corelApp);
            info.Run(pricePerimeter);
            double unitPrice = AreaPerimeterInfo.UnitPrice(pricePerimeter);

            this.selectorSetings.SelectorItemsInfoListCorel7.AddRange(info.Items);
            this.selectorSetings.SelectorItemsInfoListCorelX6.AddRange(info.Items);
            foreach (APSelectionInfoItem item in info.Items)
                this.lstItems.Items.Add(new APItemsListData { Id = item.Id, Name = item.Name, Area = item.Area, Perimeter = item.Perimeter, Price = item.Perimeter * unitPrice });
            if (info.Items.Count > 0)
                this.lstItems.Items.Add(new APItemsListData { Id = Guid.Empty, Name = SELDANOR.Scripts.Localization.GetString("AP_TOTAL", SELDANOR.Scripts.Localization.GetCultureOfApplication()), Area = info.Area, Perimeter = info.Perimeter, Price = info.Price });
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="uAreaPerimeter" /> class.
        /// </summary>
        public uAreaPerimeter()
        {
           
            this.InitializeComponent();

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="uAreaPerimeter" /> class.
        /// </summary>
        /// <param name="corelApp">The corel application.</param>
        public uAreaPerimeter(object corelApp)
        {
            this.InitializeComponent();
            if (corelApp is Corel.Interop.CorelDRAW.Application)
            {
                this.corelApp = (Corel.Interop.CorelDRAW.Application)corelApp;
                this.settings = new CommonScriptsSettings(this.corelApp);

                this.corelApp.ApplicationEvent += corelApp_ApplicationEvent;
                this.corelApp.DocumentBeforeClose += corelApp_DocumentBeforeClose;
                this.corelApp.DocumentBeforeCreate += corelApp_DocumentBeforeCreate;

                this.fieldDataHandler = new ObjectData.DataHandler();

                this.m_SkinManager = new SELDANOR.Controls.Wpf.SkinManager();
                this.m_SkinManager.RegisterSkin(typeof(SELDANOR.Controls.Wpf.SkinManager).Assembly, "Scripts", "Default", "blue");
                this.m_SkinManager.RegisterSkin(typeof(SELDANOR.Controls.Wpf.SkinManager).Assembly, "Scripts", "Default", "Blue", "dark");
                this.m_SkinManager.RegisterSkin(typeof(SELDANOR.Controls.Wpf.SkinManager).Assembly, "Scripts", "Default", "VistaAero");
                this.m_SkinManager.RegisterSkin(typeof(SELDANOR.Controls.Wpf.SkinManager).Assembly, "Scripts", "Default", "VistaGlass");
                this.m_SkinManager.RegisterSkin(typeof(SELDANOR.Controls.Wpf.SkinManager).Assembly, "Scripts", "Default", "Win7");
                this.m_SkinManager.RegisterSkin(typeof(SELDANOR.Controls.Wpf.SkinManager).Assembly, "Scripts", "Default", "OXY_Red");
                this.m_SkinManager.RegisterSkin(typeof(SELDANOR.Controls.Wpf.SkinManager).Assembly, "Scripts", "Default", "Black");
                this.m_SkinManager.RegisterSkin(typeof(SELDANOR.Controls.Wpf.SkinManager).Assembly, "Scripts", "Curve", "Yellow");
                this.m_SkinManager.SkinChanged += new System.EventHandler((sd, ed) =>
                {
                    this.DataContext = null;
                    this.DataContext = this;
                });

                this.InitUI();



                if (this.corelApp.ActiveDocument != null)
                {
                    CorelApp.Document activeDoc = this.corelApp.ActiveDocument;
                    this.ActiveDocumentSelectionChanged(activeDoc, activeDoc.SelectedShapes.Count > 0,
                       activeDoc.FilePath, false);

                    this.UpdateAlertMessageAndContolState(activeDoc, null);
                }
            }
        }

        #endregion

        #region UI and related funct

        /// <summary>
        /// Handle UI when active document selection changes
        /// </summary>
        /// <param name="doc">Active document</param>
        /// <param name="selectionIsValid">Selection is valid</param>
        /// <param name="corelFilePath">Path of corel document</param>
        /// <param name="IsNewDocument">if set to <c>true</c> [is new document].</param>
        private void ActiveDocumentSelectionChanged(CorelApp.Document doc, bool selectionIsValid, string corelFilePath, bool IsNewDocument )
        {
            if (selectionIsValid)
            {
                this.m_MessageProcessor.Close();

                this.fieldDataHandler = new DataHandler();

                this.scriptLicStatus = new ScriptLicenseStatus(ActiveScript.AreaPerimeter);

                IList<object> corelSelection;
                string corelDocName;


                if (this.m_SkinManager.ActiveTheme.Name == "dark") this.m_SkinManager.SetCurrentSkin("Blue");

                if (doc.FilePath.Length == 0)
                {
                    corelDocName = doc.Name + ".cdr";
                }
                else
                {
                    if (System.IO.Path.GetDirectoryName(doc.FilePath) != AppDomain.CurrentDomain.BaseDirectory)
                    {
                        corelDocName = System.IO.Path.GetFileName(doc.FilePath);
                    }
                    else
                    {
                        corelDocName = "opened document";
                    }
                }

                this.fieldDataHandler.CdrFileName = corelDocName;

                this.AdjustUIElementsState(doc, this.m_SkinManager);
            }
            else
            {
                
                this.ResetAllFieldsState();
            }
        }

        /// <summary>
        /// Clears the collected field data.
        /// </summary>
        /// <param name="doc">Currently active document</param>
        /// <param name="scale">The value for scale recommended by the execution </param>
        private void UpdateAlertMessageAndContolState(CorelApp.Document doc, string scale)
        {
            this.fieldDataHandler.ClearData();
        }

        private void DetachDocumentEvents(CorelApp.Document doc)
        {
            doc.Windows[doc.AppWindow.Handle].Windows.Item["DataManagerUI"].OnEvent -= doc_DocumentDataManagerChanged;
            this.m_MessageProcessor?.Close();
        }

        private void doc_DocumentActiveWindowChanged(CorelApp.Document doc, CorelApp.Window window)
        {
            this.m_MessageProcessor.ProcessAlertMessages(doc.SelectedShapes, window);
        }

        private void doc_DocumentDataManagerChanged(CorelApp.Document doc, CorelApp.Window window)
        {
            List<SELDANOR.Scripts.Info.APItemsListData> currentItemsList = this.lstItems.Items.Cast<SELDANOR.Scripts.Info.APItemsListData>().ToList();
            APScriptHelperFunctions.CurrentDataLiveUpdating(doc.SelectedShapes,
                                                            (alerts) => this.m_MessageProcessor.ProcessAlertMessages(alerts,  window),
                                                            currentItemsList);
        }

        private void corelApp_ApplicationEvent()
        {
            CorelApp.Document activeDoc = this.corelApp.ActiveDocument;

            DataHandler fieldCollectedData = new DataHandler();

            if (activeDoc != null)
            {            

                if (CommonScriptsSettings.ActualScriptToRun?.Info.Name == ActiveScript.AreaPerimeter)
                {

                    this.fieldDataHandler.Write(activeDoc);
                    this.ResetAllFieldsState();
                }
                else
                {

                    fieldCollectedData.Write(activeDoc);
                }

                this.InitUI();
            }
        }

        private void corelApp_DocumentBeforeClose()
        {
            if (this.corelApp.ActiveDocument != null) this.DetachDocumentEvents(this.corelApp.ActiveDocument);
        }

        private void corelApp_DocumentBeforeCreate()
        {
            if (this.corelApp.ActiveDocument != null) this.DetachDocumentEvents(this.corelApp.ActiveDocument);
            this.ResetAllFieldsState();
        }

        /// <summary>
        /// Checks whether the CorelDRAW selection allows changes on related UI fields.
        /// </summary>
        private bool ChcekForCorelSelction()
        {
            return true;
        }

        /// <summary>
        /// Resets the content and state of UI elements.
        /// </summary>
        private void ResetAllFieldsState()
        {
            this.lstItems.Items.Clear();
            this.stackItems.IsEnabled = false;
            if (this.selectorSetings == null) return;
            this.selectorSetings.SelectorItemsInfoListCorel7.Clear();
            this.selectorSetings.SelectorItemsInfoListCorelX6.Clear();
        }

        /// <summary> 
        /// Event for handling changes when slider control is changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void sldItem_ValueChanged(object sender, RoutedEventArgs e)
        {
            Slider slider = sender as Slider;
#if DEBUG
            this.fieldDataHandler.ReadData();
#endif
        
            var pricePerimeter = Settings.GetSettingValue("PricePerimeter", fieldDataHandler.CurrentData);


            var itemIdPair = e as RoutedPropertyChangedEventArgs<string>;
            var passedId = itemIdPair.NewValue;

            List<APSelectionInfoItem> info;

            switch  (Corel.Interop.CorelDRAW.ListFor.ListForCorel)
            {
                default:
                    info = this.selectorSetings.SelectorItemsInfoListCorel7;
                    break;
                case CorelApp.ListFor.CorelX6:
                    info = this.selectorSetings.SelectorItemsInfoListCorelX6;
                    break;
            }

            
            var it = info.FirstOrDefault(item =>item.Id.ToString()== passedId );
            if (it == null) return;
            this.ChangeUIContolsContent(it);
        }

        private void ChangeUIContolsContent(APSelectionInfoItem it)
        {
            if (it == null) return;

            var passedId = it.Id;

            foreach (UIElement itemControl in stackItems.Children)
            {
                if (itemControl is ColorChooser)
                {
                    ColorChooser picker = (itemControl as ColorChooser);

                    var newblack = HandleColorsPairObjects(APScriptHelperFunctions.CheckUIInformationAppearance(passedId, picker.Name, 1));
                    var newcolor = APScriptHelperFunctions.CheckUIInformationAppearance(passedId, picker.Name, 2);
                    picker.AvailableColors = HandleColorsPairObjects(newblack);

                }
            }

            ItemSelected(it.Name, it.Id);

            this.fieldDataHandler.ReadData();

            List<APItemsListData> currentItemsList = this.lstItems.Items.Cast<APItemsListData>().ToList();
            APScriptHelperFunctions.Update(corelApp,
                                           passedId,
                                           currentItemsList,
                                           fieldDataHandler.CurrentData,
                                           (alerts) => this.m_MessageProcessor.ProcessAlertMessages(alerts));
        }

        private void lstItems_SelectedItemChanged(object sender, RoutedEventArgs e)
        {
#if DEBUG
            this.fieldDataHandler.ReadData();
#endif
            var pricePerimeter = Settings.GetSettingValue("PricePerimeter", fieldDataHandler.CurrentData);


            var itemIdPair = e as RoutedPropertyChangedEventArgs<Guid>;
            var passedId = itemIdPair.NewValue;

            List<APSelectionInfoItem> info;

            switch (Corel.Interop.CorelDRAW.ListFor.ListForCorel)
            {
                default:
                    info = this.selectorSetings.SelectorItemsInfoListCorel7;
                    break;
                case CorelApp.ListFor.CorelX6:
                    info = this.selectorSetings.SelectorItemsInfoListCorelX6;
                    break;
            }


            var it = info.FirstOrDefault(item => item.Id == passedId);
            if (it == null) return;

            foreach (UIElement itemControl in stackItems.Children)
            {
                if (itemControl is ColorChooser)
                {
                    ColorChooser picker = (itemControl as ColorChooser);

                    var newblack = HandleColorsPairObjects(APScriptHelperFunctions.CheckUIInformationAppearance(passedId, picker.Name, 1));
                    var newcolor = APScriptHelperFunctions.CheckUIInformationAppearance(passedId, picker.Name, 2);
                    picker.AvailableColors = HandleColorsPairObjects(newblack);

                }
            }

            ItemSelected(it.Name, it.Id);

            APScriptHelperFunctions.Update(corelApp,
                                           passedId,
                                           lstItems.Items.Cast<APItemsListData>().ToList(),
                                           fieldDataHandler.CurrentData,
                                           (alerts) => this.m_MessageProcessor.ProcessAlertMessages(alerts));
        }

        private void lstItems_ValueChanged(object sender, RoutedEventArgs e)
        {
                   
                    var itemIdPair = e as RoutedPropertyChangedEventArgs<Guid>;
                    var passedId = itemIdPair.NewValue;

                    
                    List<APSelectionInfoItem> info;

                    switch (Corel.Interop.CorelDRAW.ListFor.ListForCorel)
                    {
                        default:
                            info = this.selectorSetings.SelectorItemsInfoListCorel7;
                            break;
                        case CorelApp.ListFor.CorelX6:
                            info = this.selectorSetings.SelectorItemsInfoListCorelX6;
                            break;
                    }

                    var it = info.FirstOrDefault(item => item.Id == passedId);
                    if (it == null) return;

                    foreach (UIElement itemControl in stackItems.Children)
                    {
                        if (itemControl is ColorChooser)
                        {
                            ColorChooser picker = (itemControl as ColorChooser);

                            var newblack = HandleColorsPairObjects(APScriptHelperFunctions.CheckUIInformationAppearance(passedId, picker.Name, 1));
                            var newcolor = APScriptHelperFunctions.CheckUIInformationAppearance(passedId, picker.Name, 2);
                            picker.AvailableColors = HandleColorsPairObjects(newblack);
                        }
                    }

                    ItemSelected(it.Name, it.Id);

                    }

            private void btnMirror_H_ValueChanged(object sender, RoutedEventArgs e)
        {
            var itemIdPair = e as RoutedPropertyChangedEventArgs<Guid>;
            var passedId = itemIdPair.NewValue;

            List<APSelectionInfoItem> info;

            switch (Corel.Interop.CorelDRAW.ListFor.ListForCorel)
            {
                default:
                    info = this.selectorSetings.SelectorItemsInfoListCorel7;
                    break;
                case CorelApp.ListFor.CorelX6:
                    info = this.selectorSetings.SelectorItemsInfoListCorelX6;
                    break;
            }


            var it = info.FirstOrDefault(item => item.Id == passedId);
            APScriptHelperFunctions.MirrorHorizontal(this.m_MessageProcessor);
        }

        private void btnMirror_V_ValueChanged(object sender, RoutedEventArgs e)
        {
            var itemIdPair = e as RoutedPropertyChangedEventArgs<Guid>;
            var passedId = itemIdPair.NewValue;

            List<APSelectionInfoItem> info;

            switch (Corel.Interop.CorelDRAW.ListFor.ListForCorel)
            {
                default:
                    info = this.selectorSetings.SelectorItemsInfoListCorel7;
                    break;
                case CorelApp.ListFor.CorelX6:
                    info = this.selectorSetings.SelectorItemsInfoListCorelX6;
                    break;
            }

            var it = info.FirstOrDefault(item => item.Id == passedId);
            APScriptHelperFunctions.MirrorVertical(this.m_MessageProcessor);
        }

        #endregion
    }
}
