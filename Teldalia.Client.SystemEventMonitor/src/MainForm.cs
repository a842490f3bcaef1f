/*
 * Hosts each client module's view as a tab in a DevExpress tab control and keeps the ribbon in
 * step with a PmodSystemEventMonitor presentation model. The model drives the flow: the open event
 * makes the form build the view when needed and add its tab, the activation event selects that tab
 * and copies the module's ribbon status into the bar items, and the close event removes the tab,
 * selects a neighbour and closes the form once no module is left. The shared state is dicModules,
 * which maps each module to its tab and is read by selection, closing and ribbon enabling. Tabs
 * can be reordered by dragging inside the tab control, and a tab dragged in from another tab
 * control is imported into this model and exported from its source. Initialize must run before any
 * model event is expected, and Uninitialize detaches the handlers again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTreeList.Localization;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;        
using Teldalia.Common.Generic;
using Teldalia.SharedResources;
using Teldalia.Client.PresentationModel.Generic;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using Teldalia.Client.Shared.Controls.ResourceProvider;
using Teldalia.Client.SystemEventMonitorResources;

namespace Teldalia.Client.SystemEventMonitor
{
    /// <summary>
    /// Ribbon main window implementing IMainForm. Tab order, ribbon page visibility and bar item
    /// states are all derived from the presentation model's events and never from direct user
    /// edits.
    /// </summary>
    public class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMainForm
    {
        #region Field

        /// <summary>
        /// Set once by Initialize from the constructor. Uninitialize tests it for null before
        /// detaching handlers.
        /// </summary>
        private PmodSystemEventMonitor presentationModel;

        /// <summary>
        /// One entry per hosted module, and the same module sits in its tab's Tag. The count
        /// decides the close-button mode, whether Close and Undock are enabled, and whether the
        /// form closes itself.
        /// </summary>
        private Dictionary<IClientModuleEx, XtraTabPage> dicModules = new Dictionary<IClientModuleEx, XtraTabPage>();
        /// <summary>
        /// Module type passed to the constructor. OnLoad opens it unless it is
        /// ClientModuleType.None.
        /// </summary>
        private ClientModuleType startUpModuleType;
        /// <summary>
        /// Yellow 4-pixel border over the tab control, shown while a tab page from another tab
        /// control is dragged over this form.
        /// </summary>
        private HighlightBorder dragHighlight;
        /// <summary>
        /// After a reorder swap in tabControlModules_DragOver, the next DragOver never swaps and
        /// only clears this flag, so one swap happens per pair of DragOver events.
        /// </summary>
        private bool ignoreNextDrag = false;
        /// <summary>
        /// Box around the last mouse-down point. It stays Rectangle.Empty until the first
        /// mouse-down, and a drag only starts once the pointer leaves it.
        /// </summary>
        private Rectangle dragRect;
        #endregion

        #region Constructor

        /// <summary>
        /// The model must be a PmodSystemEventMonitor: the as-cast gives null for any other type,
        /// and the event subscriptions in Initialize then fail. clientType is kept for OnLoad.
        /// </summary>
        public MainForm(IPresentationModel model, ClientModuleType clientType)
        {
            InitializeComponent();
            DevTreeListLocalizer.Active = new DevTreeListLocalizer();
            ribbon.ApplicationIcon = Utilities.GetImageBitMap(Teldalia.SharedResources.SharedResources.ResourceManager,
                                      System.Threading.Thread.CurrentThread.CurrentUICulture, "ApplicationIcon");
            // Removes the designer's placeholder page, so every tab from here on belongs to a
            // module in dicModules and has the module in its Tag.
            tabControlModules.TabPages.Clear();
            ribbon.SelectedPage = this.ribPageMonitoring;

            this.Icon = Teldalia.SharedResources.SharedResources.SystemEventMonitor;
            startUpModuleType = clientType;
            // Must run before the lines below, which read PresentationModel.
            Initialize(model as PmodSystemEventMonitor);
                        
            // For every product type except OpenEventAnalyzer, the settings button gets its
            // caption from OEMResourcesEx and image 28 of imageCollection1 for both its large and
            // small image.
            if (this.PresentationModel.DataModel.SystemSettings.General_ProductTypeEnum != ProductTypeEnum.OpenEventAnalyzer)
            {
                this.barItemSetting.Caption = OEMResourcesEx.GetString("Settings", this.barItemSetting.Caption);
                this.barItemSetting.LargeImageIndex = 28;
                this.barItemSetting.ImageIndex = 28;
            }
            // Status text takes the form "<CurrentUser label> : <server RealIP> / <user display
            // text>".
            this.barItemCurrentUser.Caption = string.Format("{0} : {1} / {2}", Teldalia.SharedResources.SharedResources.CurrentUser, this.PresentationModel.Connection.BranelorServerRecord.RealIP, this.PresentationModel.CurrentUser.DisplayText);
            // Created after InitializeComponent, because it needs the form and the tab control it
            // outlines.
            this.dragHighlight = new HighlightBorder(Color.Yellow, 4, this, this.tabControlModules);
        }

        #endregion Constructor

        #region Properties               
        protected PmodSystemEventMonitor PresentationModel
        {
            get
            {
                return this.presentationModel;
            }
        }

        /// <summary>
        /// Ribbon status registry of the presentation model. CreateClientModule adds an entry per
        /// module type, the closed handler removes it, and Initialize listens for its changes.
        /// </summary>
        private IRibbonStatusManager<ClientModuleType> RibbonManager
        {
            get { return PresentationModel.RibbonManager; }
        }

        /// <summary>
        /// Null when the context is not a MainContext. UpdateRibbonControls reads the log-search
        /// switches from it.
        /// </summary>
        protected MainContext MainContext
        {
            get
            {
                return this.PresentationModel.Context as MainContext;
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Stores the model first, because every subscription below goes through the
        /// PresentationModel property, which reads this field.
        /// </summary>
        private void Initialize(PmodSystemEventMonitor model)
        {
            this.presentationModel = model;
            this.PresentationModel.ClientModuleOpened += new EventHandler<ClientModuleEventArgs>(PresentationModel_ClientModuleOpened);
            this.PresentationModel.ClosingCurrentModule += new EventHandler<System.ComponentModel.CancelEventArgs>(PresentationModel_ClosingCurrentModule);
            this.PresentationModel.ClientModuleClosed += new EventHandler<ClientModuleEventArgs>(PresentationModel_ClientModuleClosed);
            this.PresentationModel.ClientModuleActivated += new EventHandler<ClientModuleEventArgs>(PresentationModel_ClientModuleActivated);
            this.PresentationModel.MessageRaised += new Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
            this.RibbonManager.RibbonStatusChanged += new RibbonStatusEventHandler<ClientModuleType>(RibbonManager_RibbonStatusChanged);
            // The connection error page shows the state of the model's connection.
            this.pageBRANELORConnectionError1.LoadData(model.Connection);
        }

        /// <summary>
        /// Each -= builds a new delegate for the same method on this form, and such a delegate
        /// compares equal to the one added in Initialize, so the earlier subscription is removed.
        /// </summary>
        private void Uninitialize()
        {
            if(this.presentationModel != null)
            {
                this.PresentationModel.ClientModuleOpened -= new EventHandler<ClientModuleEventArgs>(PresentationModel_ClientModuleOpened);
                this.PresentationModel.ClosingCurrentModule -= new EventHandler<System.ComponentModel.CancelEventArgs>(PresentationModel_ClosingCurrentModule);
                this.PresentationModel.ClientModuleClosed -= new EventHandler<ClientModuleEventArgs>(PresentationModel_ClientModuleClosed);
                this.PresentationModel.ClientModuleActivated -= new EventHandler<ClientModuleEventArgs>(PresentationModel_ClientModuleActivated);
                this.PresentationModel.MessageRaised -= new Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
                this.RibbonManager.RibbonStatusChanged -= new RibbonStatusEventHandler<ClientModuleType>(RibbonManager_RibbonStatusChanged);
            }
        }
               
        /// <summary>
        /// Registers a fresh ribbon status for clientType with RibbonManager, then picks the view
        /// class. All five search types share LogSearchModule and are told apart by the clientType
        /// argument. Any other type returns null after the status has been registered.
        /// </summary>
        private IClientModuleEx CreateClientModule(ClientModuleType clientType, IClientModuleModelEx model)
        {
            // model.Count is passed here, and the closed handler passes e.PresentationModel.Count
            // to RemoveClient, so the two calls are paired by type and count.
            RibbonStatus<RibbonItemEnum> ribbonStatus = new RibbonStatus<RibbonItemEnum>(model.Count);
            // The count must match the loops in UpdateRibbonControls and UpdateRibbonToolTip, which
            // read the same items by index.
            for (int i = 0; i < (int)RibbonItemEnum.CountOfType; i++)
            {
                // The item type comes from RibbonUtilities.GetRibbonItemType. UpdateRibbonControls
                // uses the same lookup to decide which items are check items whose Down state it
                // must set.
                ribbonStatus.AddItem((RibbonItemEnum)i, RibbonUtilities.GetRibbonItemType((RibbonItemEnum)i));
            }
            RibbonManager.AddClient(clientType, ribbonStatus);
            switch (clientType)
            {
                case ClientModuleType.DeviceStatus:
                    return new DeviceStatusModule(model);
                case ClientModuleType.HostStatus:
                    return new HostStatusModule(model);
                case ClientModuleType.DeviceLogSearch:
                case ClientModuleType.HostLogSearch:
                case ClientModuleType.SystemLogSearch:
                case ClientModuleType.FailureSearch:
                case ClientModuleType.HealthCheckSearch:
                    return new LogSearchModule(model, clientType);
                case ClientModuleType.AssetHistory:
                    return new AssetHistoryModule(model, clientType);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Hosts a module view in a new tab and selects it. The module is both the key in
        /// dicModules and the tab's Tag, which the selection and close handlers read back. Adding
        /// the same module twice throws, and the view must derive from TeldaliaPageBase.
        /// </summary>
        protected void LoadClientModule(IClientModuleEx module)
        {
            // A view that is not a TeldaliaPageBase yields null here, and the next line throws.
            TeldaliaPageBase clientModule = module as TeldaliaPageBase;
            // The view is sized to the tab area before CreateControl, so its handle is created at
            // that size rather than at a default size.
            clientModule.Size = this.tabControlModules.ClientSize;
            clientModule.Dock = DockStyle.Fill;
            clientModule.CreateControl();
            XtraTabPage tabPage = new XtraTabPage();
            tabPage.Text = module.PresentationModel.Title;
            tabPage.Tag = module;
            tabPage.Controls.Add(clientModule);
            // The dictionary add comes before the tab is inserted. A duplicate module therefore
            // throws before any orphan tab appears.
            dicModules.Add(module, tabPage);
            this.tabControlModules.TabPages.Add(tabPage);
            // Selecting the tab raises SelectedPageChanged, which makes this module the active
            // module of the presentation model.
            this.tabControlModules.SelectedTabPage = tabPage;            
        }
                    
        /// <summary>
        /// Centres a box of the system drag size on the point. With a 4x4 DragSize at (100, 20),
        /// the box is at (98, 18) and is 4x4.
        /// </summary>
        private void CalcRectDragBox(int x, int y)
        {
            Size dragSize = SystemInformation.DragSize;
            this.dragRect = new Rectangle(new Point(x - (dragSize.Width / 2), y - (dragSize.Height / 2)),
                                          dragSize);
        }

        /// <summary>
        /// Reacts only to an XtraTabPage coming from another tab control. Pages from this control
        /// are left to tabControlModules_DragOver, which reorders them.
        /// </summary>
        private void OnModuleDragOver(DragEventArgs e)
        {
            if(!e.Data.GetDataPresent(typeof(XtraTabPage)))
            {
                return;
            }

            XtraTabPage tabPage = (XtraTabPage)e.Data.GetData(typeof(XtraTabPage));

            if(tabPage.TabControl.Equals(this.tabControlModules))
            {
                return;
            }

            e.Effect = DragDropEffects.Move;

            this.dragHighlight.Show();
        }

        private void OnModuleDragLeave()
        {
            this.dragHighlight.Hide();
        }

        /// <summary>
        /// Hides the highlight first, so it disappears even when the drop is rejected below.
        /// </summary>
        private void OnModuleDragDrop(DragEventArgs e)
        {
            this.dragHighlight.Hide();
            if(!e.Data.GetDataPresent(typeof(XtraTabPage)))
                return;
            XtraTabPage tabPage = (XtraTabPage)e.Data.GetData(typeof(XtraTabPage));
            if (tabPage.TabControl.Equals(this.tabControlModules) == true)
                return;            
            // The first child of the page is taken as the module view, since LoadClientModule adds
            // only that control to each tab.
            IClientModuleEx clientModule = tabPage.Controls[0] as IClientModuleEx;
            if (clientModule == null)
                return;            
            // Read before the import, from the source module's own app presentation model.
            IExportableAppModel appModel = clientModule.PresentationModel.AppPresentationModel as IExportableAppModel;
            // Import into this form's model comes first, then the export from the source with
            // false as the second argument. barItemUndock passes true to the same export call.
            this.PresentationModel.ImportClientModule(clientModule);
            appModel.ExportClientModule(clientModule, false);            
        }

        /// <summary>
        /// Hides all three module pages, then shows and selects the one matching the active
        /// module's type. A type outside these cases leaves all three hidden.
        /// </summary>
        private void SelectActiveRibbonTab()
        {
            this.ribPageMonitoring.Visible = false;
            this.ribPageLog.Visible = false;
            this.ribAssetHistory.Visible = false;

            switch (this.PresentationModel.ActiveModule.ClientModuleType)
            {
                case ClientModuleType.DeviceStatus:
                case ClientModuleType.HostStatus:
                    this.ribPageMonitoring.Visible = true;
                    ribbon.SelectedPage = this.ribPageMonitoring;
                    break;
                case ClientModuleType.DeviceLogSearch:
                case ClientModuleType.HostLogSearch:
                case ClientModuleType.SystemLogSearch:
                case ClientModuleType.FailureSearch:
                case ClientModuleType.HealthCheckSearch:
                    this.ribPageLog.Visible = true;
                    ribbon.SelectedPage = this.ribPageLog;
                    break;
                case ClientModuleType.AssetHistory:
                    this.ribAssetHistory.Visible = true;
                    this.ribbon.SelectedPage = ribAssetHistory;
                    break;
            }
            
            // With one module, headers use the default close-button mode and Close and Undock are
            // disabled. From two modules up, every header gets a close button and both items are
            // enabled.
            this.tabControlModules.ClosePageButtonShowMode = (this.dicModules.Count > 1) ? ClosePageButtonShowMode.InAllTabPageHeaders : ClosePageButtonShowMode.Default;
            this.barItemClose.Enabled = (this.dicModules.Count > 1) ? true : false;
            this.barItemUndock.Enabled = (this.dicModules.Count > 1) ? true : false;
        }
                
        /// <summary>
        /// Does nothing when the status is null. Otherwise it copies Enabled and Visible for every
        /// ribbon item into its bar item, sets Down on check items, applies the settings-driven
        /// items, and hides empty groups on the selected page.
        /// </summary>
        private void UpdateRibbonControls(RibbonStatus<RibbonItemEnum> ribbonStatus)
        {
            if(ribbonStatus == null)
                return;
            for (int i = 0; i < (int)RibbonItemEnum.CountOfType; i++)
            {
                RibbonItemEnum itemEnum = (RibbonItemEnum)i;
                // Some enum values have no bar item on this ribbon, and those are skipped.
                BarItem barItem = RibbonUtilities.GetBarItemBy(this.ribbon, itemEnum);

                if(barItem == null)
                    continue;

                barItem.Enabled = ribbonStatus.Items[itemEnum].Enabled;
                barItem.Visibility = ribbonStatus.Items[itemEnum].Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                switch (RibbonUtilities.GetRibbonItemType(itemEnum))
                {
                    case RibbonItemType.ButtonItem:
                        break;
                    case RibbonItemType.CheckItem:
                        RibbonItemStatus<RibbonItemEnum> itemStateEx = ribbonStatus.Items[itemEnum];
                        CheckItemStatus<RibbonItemEnum> checkItemStatus = itemStateEx as CheckItemStatus<RibbonItemEnum>;
                        BarButtonItem barButtonItem = barItem as BarButtonItem;
                        // A check item must come with a CheckItemStatus and map to a
                        // BarButtonItem. Both casts are used without a null test.
                        barButtonItem.Down = checkItemStatus.Checked;
                        break;
                    case RibbonItemType.SubItem:
                        break;
                }
            }

            // These lines run after the loop, so for these items settings and capabilities
            // override any visibility the ribbon status gave them.
            barItemGeneralDeviceLog.Visibility = ConvertToVisibility(MainContext.UseDeviceLogSearch);
            barItemGeneralFailures.Visibility = ConvertToVisibility(PresentationModel.UseFailuresManagement);
            barItemGeneralHostLog.Visibility = ConvertToVisibility(MainContext.UseHostLogSearch);
            barItemConfigManager.Visibility = ConvertToVisibility(PresentationModel.CanExecuteConfigManager());
            barItemRemoteClient.Visibility = ConvertToVisibility(PresentationModel.CanExecuteRemoteClient());

            barItemAssetHistory.Visibility = ConvertToVisibility(PresentationModel.Capability.IsSupportAssetHistory && this.PresentationModel.DataModel.SystemSettings.General_UseAssetHistory);

            // Only groups on the currently selected page are checked. Each group is first made
            // visible again, so a group hidden last time is checked again. Example:
            // ribPageGroupLog holds DeviceLogSearch, HostLogSearch, FailureLog and HealthCheck,
            // and it is hidden only when all four end at Never or have hidden links.
            foreach (RibbonPageGroup group in ribbon.SelectedPage.Groups)
            {
                bool bAllItemsAreHidden = true;
                group.Visible = true;
                foreach (BarItemLink link in group.ItemLinks)
                {
                    if (link.Visible && (link.Item.Visibility != BarItemVisibility.Never))
                    {
                        bAllItemsAreHidden = false;
                        break;
                    }
                }

                if (bAllItemsAreHidden)
                    group.Visible = false;
            }

            // Runs last, after every item's state has been set.
            UpdateRibbonToolTip(ribbonStatus);
        }

        protected BarItemVisibility ConvertToVisibility(bool visible)
        {
            return visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        private void UpdateRibbonToolTip(RibbonStatus<RibbonItemEnum> ribbonStatus, RibbonItemEnum itemType)
        {
        }

        /// <summary>
        /// Calls the per-item overload once for each RibbonItemEnum value below CountOfType.
        /// </summary>
        private void UpdateRibbonToolTip(RibbonStatus<RibbonItemEnum> ribbonStatus)
        {
            for (int i = 0; i < (int)RibbonItemEnum.CountOfType; i++)
            {
                RibbonItemEnum itemEnum = (RibbonItemEnum)i;
                UpdateRibbonToolTip(ribbonStatus, itemEnum);
            }
        }
        #endregion

        #region Event Handler

        #region Main Form Event
        /// <summary>
        /// Sizes the ribbon and status bar to the form, sets the bar localizer, and queues the
        /// startup module if one was given.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.ribbon.Size = this.Size;
            this.ribbonStatusBar.Size = this.Size;

            // BarLocalizer.Active is static, so this localizer applies to every bar control in the
            // process, not only to this form.
            BarLocalizer.Active = new RibbonBarLocalizer();

            this.InitRibbonControl();

            if (startUpModuleType != ClientModuleType.None)
            {
                // Queued with BeginInvoke so the startup module opens after OnLoad returns.
                // ClientModuleType.None means no module opens at startup.
                this.BeginInvoke(new VoidDelegate(() =>
                {
                    PresentationModel.OpenNewClientModule(startUpModuleType);
                }));
            }
        }

        private void InitRibbonControl()
        {
        }
        /// <summary>
        /// Copies and clears dicModules before closing the modules. If closing a module raises
        /// ClientModuleClosed, that handler finds no entry and returns, so it neither edits tabs
        /// nor calls Close again while the copy is being walked.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Dictionary<IClientModuleEx, XtraTabPage> dicTempModules = new Dictionary<IClientModuleEx, XtraTabPage> (this.dicModules);
            this.dicModules.Clear();

            foreach(IClientModuleEx moduleEx in dicTempModules.Keys)
            {
                this.PresentationModel.CloseClientModule(moduleEx.PresentationModel, true);
            }

            // Handlers are detached only after every module has been closed, so events raised
            // while closing still reach this form.
            this.Uninitialize();

            base.OnFormClosed(e);
        }

        #region IMainForm Implementation

        /// <summary>
        /// On a call from another thread, the method re-invokes itself on the UI thread and
        /// returns. Global.ActivateWindow always runs on the UI thread.
        /// </summary>
        public void ActivateWindow()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.ActivateWindow));
                return;
            }

            Global.ActivateWindow(this);
        }

        public object MainFormModel
        {
            get{return this.presentationModel;}
        }
        #endregion IMainForm Implementation

        /// <summary>
        /// When the event carries no view, one is built and stored back on the module's
        /// presentation model. An unsupported type yields null and no tab is added.
        /// </summary>
        private void PresentationModel_ClientModuleOpened(object sender, ClientModuleEventArgs e)
        {
            IClientModuleEx clientModule = e.ClientModule; 
            if(clientModule == null)
            {
                clientModule = CreateClientModule(e.ClientModuleType, e.PresentationModel);
                e.PresentationModel.ClientModule = clientModule;
            }
            if(clientModule == null)
            {
                return;
            }
            LoadClientModule(clientModule);
            // Runs after the tab exists and is selected.
            PresentationModel.Context.UpdateRibbonWindows();
        }

        private void PresentationModel_ClosingCurrentModule(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Ignores modules this form does not host. Otherwise it removes the tab, selects its left
        /// neighbour (or the new first tab), unregisters the ribbon status, and closes the form
        /// once no module remains.
        /// </summary>
        private void PresentationModel_ClientModuleClosed(object sender, ClientModuleEventArgs e)
        {
            if (!dicModules.ContainsKey(e.ClientModule))
                return;
            XtraTabPage tabPage = dicModules[e.ClientModule];

            // Detached so that removing and reselecting tabs does not push intermediate pages into
            // ActiveModuleModel through the selection handler.
            this.tabControlModules.SelectedPageChanged -= this.tabControlModules_SelectedPageChanged;
            dicModules.Remove(e.ClientModule);
            int nIndex = tabControlModules.TabPages.IndexOf(tabPage);
            tabControlModules.TabPages.Remove(tabPage);
            // Example: with tabs A, B, C, closing B (index 1) selects A at index 0, and closing A
            // (index 0) selects B, which now sits at index 0. Closing the last tab leaves the
            // count at 0, so this block is skipped.
            if (nIndex > 0)
                nIndex--;

            if (nIndex >= 0 && nIndex < tabControlModules.TabPages.Count)
            {
                tabControlModules.SelectedTabPage = tabControlModules.TabPages[nIndex];
                tabControlModules.SelectedPageChanged += this.tabControlModules_SelectedPageChanged;
                // The selection handler is re-attached one line earlier but was detached while the
                // page was selected, so the active module is set explicitly here.
                PresentationModel.ActiveModuleModel = ((IClientModuleEx)tabControlModules.SelectedTabPage.Tag).PresentationModel;
            }
            this.RibbonManager.RemoveClient(e.ClientModuleType, e.PresentationModel.Count);
            PresentationModel.Context.UpdateRibbonWindows();

            // Closing the last module closes the window, and OnFormClosed then finds dicModules
            // already empty.
            if (dicModules.Count <= 0)
                this.Close();
        }

        /// <summary>
        /// Only the first entry of e.Messages is shown, with this form as owner.
        /// </summary>
        private void PresentationModel_MessageRaised(object sender, Shared.EventHandlers.MessageRaisedEventArgs e)
        {
            e.Messages[0].ShowMessageBox(this);
        }

        private void PresentationModel_ClientModuleActivated(object sender, ClientModuleEventArgs e)
        {
            // The module must be hosted here: the dictionary indexer throws for an unknown key.
            XtraTabPage tabPage = dicModules[e.ClientModule];
            this.tabControlModules.SelectedTabPage = tabPage;
            // Title
            this.Text = this.tabControlModules.SelectedTabPage.Text;
            // Ribbon
            this.SelectActiveRibbonTab();
            // Ribbon buttons
            this.UpdateRibbonControls(this.PresentationModel.ActiveRibbonStatus);
        }

        /// <summary>
        /// Applies a single changed item. It ignores changes that are not updates and changes for a
        /// module type other than the active module's type, then updates only the property named in
        /// the event. IsAllowed sets both Enabled and Visibility, and an unknown name only
        /// refreshes the tooltip.
        /// </summary>
        private void RibbonManager_RibbonStatusChanged(object sender, RibbonStatusEventArgs<ClientModuleType> e)
        {
            if (e.ChangedType != RibbonChangeType.Update || PresentationModel.ActiveModule == null || PresentationModel.ActiveModule.ClientModuleType != e.ModuleType)
                return;
            RibbonStatus<RibbonItemEnum> ribbonStatus = e.ChangedStatus as RibbonStatus<RibbonItemEnum>;
            RibbonItemStatus<RibbonItemEnum> itemStatusEx = ribbonStatus.Items[(RibbonItemEnum)e.ChangedItemKey];

            BarItem barItem = RibbonUtilities.GetBarItemBy(this.ribbon, (RibbonItemEnum)e.ChangedItemKey);
            if (barItem == null)
                return;
            switch (e.ChangedPropertyName)
            {
                case "IsAllowed":
                    barItem.Enabled = itemStatusEx.Enabled;
                    barItem.Visibility = itemStatusEx.Visible ? BarItemVisibility.Always : BarItemVisibility.Never;
                    break;
                case "Enabled":
                    barItem.Enabled = itemStatusEx.Enabled;
                    break;
                case "Visible":
                    barItem.Visibility = (itemStatusEx.Visible == true)?BarItemVisibility.Always:BarItemVisibility.Never;
                    break;
                case "Checked":
                    (barItem as BarButtonItem).Down = (itemStatusEx as CheckItemStatus<RibbonItemEnum>).Checked;
                    break;
            }

            UpdateRibbonToolTip(ribbonStatus, (RibbonItemEnum)e.ChangedItemKey);
        }

        #endregion Main Form Event

        #region Tab Drag
        private void tabControlModules_DragDrop(object sender, DragEventArgs e)
        {
            OnModuleDragDrop(e);
        }

        private void tabControlModules_DragLeave(object sender, EventArgs e)
        {
            OnModuleDragLeave();
        }

        /// <summary>
        /// Foreign pages are handled first by OnModuleDragOver. Over a header of this control, the
        /// dragged page and the page under the cursor swap places. Away from the headers, a move is
        /// still allowed only within 50 pixels of the control's top edge.
        /// </summary>
        private void tabControlModules_DragOver(object sender, DragEventArgs e)
        {
            OnModuleDragOver(e);
            XtraTabHitInfo info = null;
            XtraTabPage targetPage = null;
            XtraTabPage sourcePage = null;
            XtraTabPage secondPage = null;
            XtraTabPage firstPage = null;

            int nSrcIdx = 0;
            int nTarIdx = 0;

            // Drag coordinates are in screen space and are converted to tab-control client space
            // before the hit test.
            info = this.tabControlModules.CalcHitInfo(this.tabControlModules.PointToClient(new Point(e.X, e.Y)));
            if (info.Page != null)
            {
                targetPage = info.Page;
                if (e.Data.GetDataPresent(typeof(XtraTabPage)))
                {
                    e.Effect = DragDropEffects.Move;
                    sourcePage = (XtraTabPage)e.Data.GetData(typeof(XtraTabPage));
                    nSrcIdx = this.tabControlModules.TabPages.IndexOf(sourcePage);
                    // Index -1 means the page belongs to another tab control. The effect stays
                    // Move, and the drop is handled by OnModuleDragDrop.
                    if (nSrcIdx == -1)
                    {
                        e.Effect = DragDropEffects.Move;
                        return;
                    }
                    nTarIdx = this.tabControlModules.TabPages.IndexOf(targetPage);
                    if (nSrcIdx != nTarIdx && ignoreNextDrag == false)
                    {
                        ignoreNextDrag = true;
                        secondPage = this.tabControlModules.TabPages[nSrcIdx];
                        firstPage = this.tabControlModules.TabPages[nTarIdx];
                        // The two moves exchange the dragged page and the target page. For
                        // example, dragging A over C in A, B, C gives C, B, A.
                        this.tabControlModules.TabPages.Move(nTarIdx, secondPage);
                        this.tabControlModules.TabPages.Move(nSrcIdx, firstPage);
                        this.tabControlModules.SelectedTabPage = secondPage;
                    }
                    else
                        ignoreNextDrag = false;
                }
            }
            else
            {
                // HitPoint is in the tab control's client coordinates, so the test measures from
                // the control's top edge.
                if (info.HitPoint.Y < 50)
                    e.Effect = DragDropEffects.Move;
                else
                    e.Effect = DragDropEffects.None;
            }
        }

        private void tabControlModules_MouseDown(object sender, MouseEventArgs e)
        {
            this.CalcRectDragBox(e.X, e.Y);
        }

        /// <summary>
        /// Only the left button can start a drag, and only after the pointer leaves the box from
        /// the last mouse-down. The drag carries the selected page, not the page under the cursor.
        /// </summary>
        private void tabControlModules_MouseMove(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (this.dragRect == Rectangle.Empty)
                        return;
                    if (this.dragRect.Contains(e.X, e.Y))
                        return;
                    // DoDragDrop returns only when the drag ends. The box is then re-centred on
                    // this point, so a new drag needs another move beyond the drag size.
                    this.DoDragDrop(this.tabControlModules.SelectedTabPage, DragDropEffects.Move);
                    this.CalcRectDragBox(e.X, e.Y);
                    this.Invalidate();
                    break;
            }
        }

        private void tabControlModules_MouseUp(object sender, MouseEventArgs e)
        {
            XtraTabHitInfo info;

            switch (e.Button)
            {
                case MouseButtons.Right:
                    info = this.tabControlModules.CalcHitInfo(new Point(e.X, e.Y));
                    if (info.HitTest == XtraTabHitTest.PageHeader)
                    {
                        int nTabCount = this.dicModules.Count;
                    }
                    break;
            }
        }

        /// <summary>
        /// The form-level drag handlers use the same methods as the tab control's handlers, so a
        /// page dropped anywhere on the form is imported.
        /// </summary>
        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            OnModuleDragDrop(e);
        }

        private void MainForm_DragLeave(object sender, EventArgs e)
        {
            OnModuleDragLeave();
        }

        private void MainForm_DragOver(object sender, DragEventArgs e)
        {
            OnModuleDragOver(e);
        }

        #endregion Tab Drag           

        #region Ribbon - event handler

        /// <summary>
        /// A null page, as when the last tab goes away, is ignored. Every other tab is expected to
        /// carry its module in Tag.
        /// </summary>
        private void tabControlModules_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == null)
                return;
            PresentationModel.ActiveModuleModel = ((IClientModuleEx)e.Page.Tag).PresentationModel;
        }

        /// <summary>
        /// Closes the module whose header button was clicked. When the arguments carry no page or
        /// no module, it falls back to the overload without a module.
        /// </summary>
        private void tabControlModules_CloseButtonClick(object sender, EventArgs e)
        {
            ClosePageButtonEventArgs closeArgs = e as ClosePageButtonEventArgs;
            XtraTabPage closePage = (closeArgs != null) ? closeArgs.Page as XtraTabPage : null;
            IClientModuleEx closeModule = (closePage != null) ? closePage.Tag as IClientModuleEx : null;
            if (closeModule != null)
                this.PresentationModel.CloseClientModule(closeModule.PresentationModel, true);
            else
                this.PresentationModel.CloseClientModule(true);
        }

        /// <summary>
        /// Suppresses the ribbon's right-click customization menu.
        /// </summary>
        private void ribbon_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            e.ShowCustomizationMenu = false;
        }

        #region Main Menu
        private void barItemDeviceStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            PresentationModel.OpenNewClientModule(ClientModuleType.DeviceStatus);
        }

        /// <summary>
        /// The opened model is used only when it is a PmodLogSearchModule. Otherwise nothing more
        /// happens. A new, empty Device is then set as the selected entity.
        /// </summary>
        private void barItemGeneralDeviceLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            PmodLogSearchModule logSearch = PresentationModel.OpenNewClientModule(ClientModuleType.DeviceLogSearch) as PmodLogSearchModule;
            if (logSearch == null)
                return;
            logSearch.SelectedEntity = new Device();
        }

        /// <summary>
        /// Same pattern as the device log, also with a new Device as the selected entity.
        /// </summary>
        private void barItemGeneralFailures_ItemClick(object sender, ItemClickEventArgs e)
        {
            PmodLogSearchModule logSearch = PresentationModel.OpenNewClientModule(ClientModuleType.FailureSearch) as PmodLogSearchModule;
            if (logSearch == null)
                return;
            logSearch.SelectedEntity = new Device();
        }

        private void barItemHostStatus_ItemClick(object sender, ItemClickEventArgs e)
        {
            PresentationModel.OpenNewClientModule(ClientModuleType.HostStatus);
        }

        /// <summary>
        /// Same pattern, with a new Host as the selected entity.
        /// </summary>
        private void barItemGeneralHostLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            PmodLogSearchModule logSearch = PresentationModel.OpenNewClientModule(ClientModuleType.HostLogSearch) as PmodLogSearchModule;
            if (logSearch == null)
                return;
            logSearch.SelectedEntity = new Host();
        }


        /// <summary>
        /// Same pattern, with a new Server as the selected entity.
        /// </summary>
        private void barItemSystemLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            PmodLogSearchModule logSearch = PresentationModel.OpenNewClientModule(ClientModuleType.SystemLogSearch) as PmodLogSearchModule;
            if (logSearch == null)
                return;
            logSearch.SelectedEntity = new Server();
        }

        private void barItemAssetHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            PresentationModel.OpenNewClientModule(ClientModuleType.AssetHistory);
        }

        private void barItemConfigManager_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.RunConfigManager();
        }

        private void barItemLogOff_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.LogOff();
        }

        private void barItemExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.ExitApplication();
        }

        /// <summary>
        /// Runs each time the application menu opens. Five open items are enabled according to
        /// IsOpenableNewModule, while the system log and asset history items are not changed here.
        /// </summary>
        private void applicationMenu1_Popup(object sender, EventArgs e)
        {
            barItemDeviceStatus.Enabled = PresentationModel.IsOpenableNewModule(ClientModuleType.DeviceStatus);
            barItemHostStatus.Enabled = PresentationModel.IsOpenableNewModule(ClientModuleType.HostStatus);
            barItemGeneralDeviceLog.Enabled = PresentationModel.IsOpenableNewModule(ClientModuleType.DeviceLogSearch);
            barItemGeneralHostLog.Enabled = PresentationModel.IsOpenableNewModule(ClientModuleType.HostLogSearch);
            barItemGeneralFailures.Enabled = PresentationModel.IsOpenableNewModule(ClientModuleType.FailureSearch);
        }
        #endregion Main Menu

        #region Monitoring Ribbon
        private void barItemFullScreen_ItemClick(object sender, ItemClickEventArgs e)
        {
            PresentationModel.FullScreen();
        }

        /// <summary>
        /// DownChanged fires on press and on release. Normal view and group view share GroupIndex
        /// 1, so pressing one releases the other, and only the press acts.
        /// </summary>
        private void barItemNormalView_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (!barItemNormalView.Down)
                return;
            this.PresentationModel.ShowNormalView();
        }

        private void barItemGroupView_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (!barItemGroupView.Down)
                return;
            this.PresentationModel.ShowGroupView();
        }

        private void barItemMasterPassword_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.RunMasterPassword();
        }

        /// <summary>
        /// Exports the active module with true as the second argument, unlike the drag-drop path,
        /// which passes false.
        /// </summary>
        private void barItemUndock_ItemClick(object sender, ItemClickEventArgs e)
        {            
            this.PresentationModel.ExportClientModule(this.PresentationModel.ActiveModule, true);
        }
        private void barItemSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.Save();
        }

        private void barItemPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.Print();
        }

        private void barItemDetailInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.ShowDetailInformation();
        }
        private void barItemLiveEvent_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.ShowLiveEvent();
        }
        #endregion Monitoring Ribbon

        #region Log Ribbon

        /// <summary>
        /// The device and host search buttons both call the same OpenLogSearch method.
        /// </summary>
        private void barItemDeviceLogSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.OpenLogSearch();
        }

        private void barItemHostLogSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.OpenLogSearch();
        }

        private void barItemRemoteClient_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.RunRemoteClient();
        }

        private void barItemLiveVideo_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.ShowLiveVideo();
        }

        private void barItemSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.ShowSetting();
        }
        #endregion Log Ribbon

        #region AssetHistory Ribbon
        private void barItemAHSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.SaveAssetHistory();
        }

        private void barItemAHPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.PrintAssetHistory();
        }
        #endregion AssetHistory Ribbon

        #region System Ribbon
        private void barItemFailureLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.OpenFailureLog();
        }

        private void barItemHealthCheck_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.OpenHealthCheckLog();
        }

        private void barItemRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.PresentationModel.Refresh();
        }
        #endregion  System Ribbon
        #endregion Ribbon
        #endregion Event Handler

        #region Designer Code
        /// <summary>
        /// Disposes the designer container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon with its three pages, the application menu, the status bar and the tab
        /// control. The ribbon contains 31 bar items plus the expand/collapse item, all with
        /// distinct Ids, and MaxItemId is 43, above the highest Id of 42. The log and asset-history
        /// pages and several items start hidden until SelectActiveRibbonTab or a ribbon status
        /// shows them. The tab control starts with placeholder page xtraTabPage1, which the
        /// constructor removes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.barItemDeviceStatus = new DevExpress.XtraBars.BarButtonItem();
            this.barItemGeneralDeviceLog = new DevExpress.XtraBars.BarButtonItem();
            this.barItemGeneralFailures = new DevExpress.XtraBars.BarButtonItem();
            this.barItemAssetHistory = new DevExpress.XtraBars.BarButtonItem();
            this.barItemHostStatus = new DevExpress.XtraBars.BarButtonItem();
            this.barItemGeneralHostLog = new DevExpress.XtraBars.BarButtonItem();
            this.barItemSystemLog = new DevExpress.XtraBars.BarButtonItem();
            this.barItemConfigManager = new DevExpress.XtraBars.BarButtonItem();
            this.barItemRemoteClient = new DevExpress.XtraBars.BarButtonItem();
            this.barItemLogOff = new DevExpress.XtraBars.BarButtonItem();
            this.barItemExit = new DevExpress.XtraBars.BarButtonItem();
            this.customBarAndDockingController1 = new Teldalia.Client.Shared.Controls.CustomBarAndDockingController();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barItemCurrentUser = new DevExpress.XtraBars.BarStaticItem();
            this.barItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barItemFullScreen = new DevExpress.XtraBars.BarButtonItem();
            this.barItemDetailInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barItemLiveEvent = new DevExpress.XtraBars.BarButtonItem();
            this.barItemNormalView = new DevExpress.XtraBars.BarButtonItem();
            this.barItemGroupView = new DevExpress.XtraBars.BarButtonItem();
            this.barItemDeviceLogSearch = new DevExpress.XtraBars.BarButtonItem();
            this.barItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barItemMasterPassword = new DevExpress.XtraBars.BarButtonItem();
            this.barItemUndock = new DevExpress.XtraBars.BarButtonItem();
            this.barItemHostLogSearch = new DevExpress.XtraBars.BarButtonItem();
            this.barItemLiveVideo = new DevExpress.XtraBars.BarButtonItem();
            this.barItemSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barItemAHPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barItemAHSave = new DevExpress.XtraBars.BarButtonItem();
            this.barItemFailureLog = new DevExpress.XtraBars.BarButtonItem();
            this.barItemHealthCheck = new DevExpress.XtraBars.BarButtonItem();
            this.barItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.ribPageMonitoring = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribPageGroupDisplay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribPageGroupLog = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSave = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribPageGroupTool = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribPageLog = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribPageGroupLogDisplay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribPageGroupSave = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribAssetHistory = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribPageGroupAHDisplay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribPageGroupAHSave = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribPageGroupEtc = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.tabControlModules = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.pageBRANELORConnectionError1 = new Teldalia.Client.Shared.Controls.PageBRANELORConnectionError();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlModules)).BeginInit();
            this.tabControlModules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.applicationMenu1;
            this.ribbon.ApplicationButtonKeyTip = "M";
            this.ribbon.ApplicationIcon = global::Teldalia.SharedResources.SharedResources.ApplicationIcon;
            this.ribbon.Controller = this.customBarAndDockingController1;
            this.ribbon.ExpandCollapseItem.Id = 0;
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.GalleryAnimationLength = 1000;
            this.ribbon.GroupAnimationLength = 1000;
            this.ribbon.Images = this.imageCollection1;
            this.ribbon.ItemAnimationLength = 1000;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barItemCurrentUser,
            this.barItemConfigManager,
            this.barItemClose,
            this.barItemLogOff,
            this.barItemExit,
            this.barItemDeviceStatus,
            this.barItemHostStatus,
            this.barItemFullScreen,
            this.barItemDetailInfo,
            this.barItemLiveEvent,
            this.barItemNormalView,
            this.barItemGroupView,
            this.barItemDeviceLogSearch,
            this.barItemSave,
            this.barItemPrint,
            this.barItemMasterPassword,
            this.barItemUndock,
            this.barItemHostLogSearch,
            this.barItemGeneralDeviceLog,
            this.barItemGeneralHostLog,
            this.barItemRemoteClient,
            this.barItemLiveVideo,
            this.barItemSystemLog,
            this.barItemSetting,
            this.barItemAssetHistory,
            this.barItemAHPrint,
            this.barItemAHSave,
            this.barItemFailureLog,
            this.barItemHealthCheck,
            this.barItemRefresh,
            this.barItemGeneralFailures});
            this.ribbon.LargeImages = this.imageCollection1;
            this.ribbon.MaxItemId = 43;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribPageMonitoring,
            this.ribPageLog,
            this.ribAssetHistory});
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            this.ribbon.TransparentEditors = true;
            this.ribbon.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbon_ShowCustomizationMenu);
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.ItemLinks.Add(this.barItemDeviceStatus, true);
            this.applicationMenu1.ItemLinks.Add(this.barItemGeneralDeviceLog);
            this.applicationMenu1.ItemLinks.Add(this.barItemGeneralFailures);
            this.applicationMenu1.ItemLinks.Add(this.barItemAssetHistory);
            this.applicationMenu1.ItemLinks.Add(this.barItemHostStatus);
            this.applicationMenu1.ItemLinks.Add(this.barItemGeneralHostLog);
            this.applicationMenu1.ItemLinks.Add(this.barItemSystemLog);
            this.applicationMenu1.ItemLinks.Add(this.barItemConfigManager, true);
            this.applicationMenu1.ItemLinks.Add(this.barItemRemoteClient);
            this.applicationMenu1.ItemLinks.Add(this.barItemLogOff, true);
            this.applicationMenu1.ItemLinks.Add(this.barItemExit);
            this.applicationMenu1.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesText;
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.ribbon;
            this.applicationMenu1.Popup += new System.EventHandler(this.applicationMenu1_Popup);
            // 
            // barItemDeviceStatus
            // 
            resources.ApplyResources(this.barItemDeviceStatus, "barItemDeviceStatus");
            this.barItemDeviceStatus.Id = 7;
            this.barItemDeviceStatus.ImageIndex = 4;
            this.barItemDeviceStatus.LargeImageIndex = 4;
            this.barItemDeviceStatus.Name = "barItemDeviceStatus";
            this.barItemDeviceStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemDeviceStatus_ItemClick);
            // 
            // barItemGeneralDeviceLog
            // 
            resources.ApplyResources(this.barItemGeneralDeviceLog, "barItemGeneralDeviceLog");
            this.barItemGeneralDeviceLog.Id = 24;
            this.barItemGeneralDeviceLog.ImageIndex = 8;
            this.barItemGeneralDeviceLog.LargeImageIndex = 8;
            this.barItemGeneralDeviceLog.Name = "barItemGeneralDeviceLog";
            this.barItemGeneralDeviceLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemGeneralDeviceLog_ItemClick);
            // 
            // barItemGeneralFailures
            // 
            resources.ApplyResources(this.barItemGeneralFailures, "barItemGeneralFailures");
            this.barItemGeneralFailures.Id = 42;
            this.barItemGeneralFailures.ImageIndex = 25;
            this.barItemGeneralFailures.LargeImageIndex = 25;
            this.barItemGeneralFailures.Name = "barItemGeneralFailures";
            this.barItemGeneralFailures.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemGeneralFailures_ItemClick);
            // 
            // barItemAssetHistory
            // 
            resources.ApplyResources(this.barItemAssetHistory, "barItemAssetHistory");
            this.barItemAssetHistory.Id = 30;
            this.barItemAssetHistory.ImageIndex = 22;
            this.barItemAssetHistory.LargeImageIndex = 22;
            this.barItemAssetHistory.Name = "barItemAssetHistory";
            this.barItemAssetHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemAssetHistory_ItemClick);
            // 
            // barItemHostStatus
            // 
            resources.ApplyResources(this.barItemHostStatus, "barItemHostStatus");
            this.barItemHostStatus.Id = 8;
            this.barItemHostStatus.ImageIndex = 5;
            this.barItemHostStatus.LargeImageIndex = 5;
            this.barItemHostStatus.Name = "barItemHostStatus";
            this.barItemHostStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemHostStatus_ItemClick);
            // 
            // barItemGeneralHostLog
            // 
            resources.ApplyResources(this.barItemGeneralHostLog, "barItemGeneralHostLog");
            this.barItemGeneralHostLog.Id = 25;
            this.barItemGeneralHostLog.ImageIndex = 17;
            this.barItemGeneralHostLog.LargeImageIndex = 17;
            this.barItemGeneralHostLog.Name = "barItemGeneralHostLog";
            this.barItemGeneralHostLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemGeneralHostLog_ItemClick);
            // 
            // barItemSystemLog
            // 
            resources.ApplyResources(this.barItemSystemLog, "barItemSystemLog");
            this.barItemSystemLog.Id = 28;
            this.barItemSystemLog.ImageIndex = 20;
            this.barItemSystemLog.LargeImageIndex = 20;
            this.barItemSystemLog.Name = "barItemSystemLog";
            this.barItemSystemLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemSystemLog_ItemClick);
            // 
            // barItemConfigManager
            // 
            resources.ApplyResources(this.barItemConfigManager, "barItemConfigManager");
            this.barItemConfigManager.Id = 2;
            this.barItemConfigManager.ImageIndex = 0;
            this.barItemConfigManager.LargeImageIndex = 0;
            this.barItemConfigManager.Name = "barItemConfigManager";
            this.barItemConfigManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemConfigManager_ItemClick);
            // 
            // barItemRemoteClient
            // 
            resources.ApplyResources(this.barItemRemoteClient, "barItemRemoteClient");
            this.barItemRemoteClient.Id = 26;
            this.barItemRemoteClient.ImageIndex = 18;
            this.barItemRemoteClient.LargeImageIndex = 18;
            this.barItemRemoteClient.Name = "barItemRemoteClient";
            this.barItemRemoteClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemRemoteClient_ItemClick);
            // 
            // barItemLogOff
            // 
            resources.ApplyResources(this.barItemLogOff, "barItemLogOff");
            this.barItemLogOff.Id = 5;
            this.barItemLogOff.ImageIndex = 2;
            this.barItemLogOff.LargeImageIndex = 2;
            this.barItemLogOff.Name = "barItemLogOff";
            this.barItemLogOff.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemLogOff_ItemClick);
            // 
            // barItemExit
            // 
            resources.ApplyResources(this.barItemExit, "barItemExit");
            this.barItemExit.Id = 6;
            this.barItemExit.ImageIndex = 3;
            this.barItemExit.LargeImageIndex = 3;
            this.barItemExit.Name = "barItemExit";
            this.barItemExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemExit_ItemClick);
            // 
            // customBarAndDockingController1
            // 
            this.customBarAndDockingController1.AppearancesBar.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("customBarAndDockingController1.AppearancesBar.BarAppearance.Normal.BackColor")));
            this.customBarAndDockingController1.AppearancesBar.BarAppearance.Normal.Options.UseBackColor = true;
            this.customBarAndDockingController1.AppearancesDocking.ActiveTab.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.FloatFormCaption.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.FloatFormCaptionActive.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.HideContainer.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.HidePanelButton.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.HidePanelButtonActive.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.Panel.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.PanelCaption.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.PanelCaptionActive.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.Tabs.Options.UseFont = true;
            this.customBarAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // barItemCurrentUser
            // 
            resources.ApplyResources(this.barItemCurrentUser, "barItemCurrentUser");
            this.barItemCurrentUser.Id = 0;
            this.barItemCurrentUser.Name = "barItemCurrentUser";
            this.barItemCurrentUser.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barItemClose
            // 
            resources.ApplyResources(this.barItemClose, "barItemClose");
            this.barItemClose.Id = 4;
            this.barItemClose.ImageIndex = 1;
            this.barItemClose.LargeImageIndex = 1;
            this.barItemClose.Name = "barItemClose";
            // 
            // barItemFullScreen
            // 
            resources.ApplyResources(this.barItemFullScreen, "barItemFullScreen");
            this.barItemFullScreen.Id = 9;
            this.barItemFullScreen.ImageIndex = 9;
            this.barItemFullScreen.LargeImageIndex = 9;
            this.barItemFullScreen.Name = "barItemFullScreen";
            this.barItemFullScreen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemFullScreen_ItemClick);
            // 
            // barItemDetailInfo
            // 
            resources.ApplyResources(this.barItemDetailInfo, "barItemDetailInfo");
            this.barItemDetailInfo.Id = 11;
            this.barItemDetailInfo.ImageIndex = 7;
            this.barItemDetailInfo.LargeImageIndex = 7;
            this.barItemDetailInfo.Name = "barItemDetailInfo";
            this.barItemDetailInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemDetailInfo_ItemClick);
            // 
            // barItemLiveEvent
            // 
            resources.ApplyResources(this.barItemLiveEvent, "barItemLiveEvent");
            this.barItemLiveEvent.Id = 12;
            this.barItemLiveEvent.ImageIndex = 10;
            this.barItemLiveEvent.LargeImageIndex = 10;
            this.barItemLiveEvent.Name = "barItemLiveEvent";
            this.barItemLiveEvent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemLiveEvent_ItemClick);
            // 
            // barItemNormalView
            // 
            this.barItemNormalView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barItemNormalView, "barItemNormalView");
            this.barItemNormalView.Down = true;
            this.barItemNormalView.GroupIndex = 1;
            this.barItemNormalView.Id = 13;
            this.barItemNormalView.ImageIndex = 11;
            this.barItemNormalView.LargeImageIndex = 11;
            this.barItemNormalView.Name = "barItemNormalView";
            this.barItemNormalView.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemNormalView_DownChanged);
            // 
            // barItemGroupView
            // 
            this.barItemGroupView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barItemGroupView, "barItemGroupView");
            this.barItemGroupView.GroupIndex = 1;
            this.barItemGroupView.Id = 14;
            this.barItemGroupView.ImageIndex = 12;
            this.barItemGroupView.LargeImageIndex = 12;
            this.barItemGroupView.Name = "barItemGroupView";
            this.barItemGroupView.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemGroupView_DownChanged);
            // 
            // barItemDeviceLogSearch
            // 
            resources.ApplyResources(this.barItemDeviceLogSearch, "barItemDeviceLogSearch");
            this.barItemDeviceLogSearch.Id = 15;
            this.barItemDeviceLogSearch.ImageIndex = 8;
            this.barItemDeviceLogSearch.LargeImageIndex = 8;
            this.barItemDeviceLogSearch.Name = "barItemDeviceLogSearch";
            this.barItemDeviceLogSearch.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barItemDeviceLogSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemDeviceLogSearch_ItemClick);
            // 
            // barItemSave
            // 
            resources.ApplyResources(this.barItemSave, "barItemSave");
            this.barItemSave.Id = 17;
            this.barItemSave.ImageIndex = 14;
            this.barItemSave.LargeImageIndex = 14;
            this.barItemSave.Name = "barItemSave";
            this.barItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemSave_ItemClick);
            // 
            // barItemPrint
            // 
            resources.ApplyResources(this.barItemPrint, "barItemPrint");
            this.barItemPrint.Id = 18;
            this.barItemPrint.ImageIndex = 13;
            this.barItemPrint.LargeImageIndex = 13;
            this.barItemPrint.Name = "barItemPrint";
            this.barItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemPrint_ItemClick);
            // 
            // barItemMasterPassword
            // 
            resources.ApplyResources(this.barItemMasterPassword, "barItemMasterPassword");
            this.barItemMasterPassword.Id = 19;
            this.barItemMasterPassword.ImageIndex = 15;
            this.barItemMasterPassword.LargeImageIndex = 15;
            this.barItemMasterPassword.Name = "barItemMasterPassword";
            this.barItemMasterPassword.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barItemMasterPassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemMasterPassword_ItemClick);
            // 
            // barItemUndock
            // 
            resources.ApplyResources(this.barItemUndock, "barItemUndock");
            this.barItemUndock.Id = 20;
            this.barItemUndock.ImageIndex = 16;
            this.barItemUndock.LargeImageIndex = 16;
            this.barItemUndock.Name = "barItemUndock";
            this.barItemUndock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemUndock_ItemClick);
            // 
            // barItemHostLogSearch
            // 
            resources.ApplyResources(this.barItemHostLogSearch, "barItemHostLogSearch");
            this.barItemHostLogSearch.Id = 23;
            this.barItemHostLogSearch.ImageIndex = 17;
            this.barItemHostLogSearch.LargeImageIndex = 17;
            this.barItemHostLogSearch.Name = "barItemHostLogSearch";
            this.barItemHostLogSearch.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barItemHostLogSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemHostLogSearch_ItemClick);
            // 
            // barItemLiveVideo
            // 
            resources.ApplyResources(this.barItemLiveVideo, "barItemLiveVideo");
            this.barItemLiveVideo.Id = 27;
            this.barItemLiveVideo.ImageIndex = 19;
            this.barItemLiveVideo.LargeImageIndex = 19;
            this.barItemLiveVideo.Name = "barItemLiveVideo";
            this.barItemLiveVideo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barItemLiveVideo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemLiveVideo_ItemClick);
            // 
            // barItemSetting
            // 
            resources.ApplyResources(this.barItemSetting, "barItemSetting");
            this.barItemSetting.Id = 29;
            this.barItemSetting.ImageIndex = 21;
            this.barItemSetting.LargeImageIndex = 21;
            this.barItemSetting.Name = "barItemSetting";
            this.barItemSetting.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barItemSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemSetting_ItemClick);
            // 
            // barItemAHPrint
            // 
            resources.ApplyResources(this.barItemAHPrint, "barItemAHPrint");
            this.barItemAHPrint.Id = 31;
            this.barItemAHPrint.ImageIndex = 23;
            this.barItemAHPrint.LargeImageIndex = 23;
            this.barItemAHPrint.Name = "barItemAHPrint";
            this.barItemAHPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barItemAHPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemAHPrint_ItemClick);
            // 
            // barItemAHSave
            // 
            resources.ApplyResources(this.barItemAHSave, "barItemAHSave");
            this.barItemAHSave.Id = 32;
            this.barItemAHSave.ImageIndex = 24;
            this.barItemAHSave.LargeImageIndex = 24;
            this.barItemAHSave.Name = "barItemAHSave";
            this.barItemAHSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barItemAHSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemAHSave_ItemClick);
            // 
            // barItemFailureLog
            // 
            resources.ApplyResources(this.barItemFailureLog, "barItemFailureLog");
            this.barItemFailureLog.Id = 39;
            this.barItemFailureLog.ImageIndex = 25;
            this.barItemFailureLog.LargeImageIndex = 25;
            this.barItemFailureLog.Name = "barItemFailureLog";
            this.barItemFailureLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemFailureLog_ItemClick);
            // 
            // barItemHealthCheck
            // 
            resources.ApplyResources(this.barItemHealthCheck, "barItemHealthCheck");
            this.barItemHealthCheck.Id = 40;
            this.barItemHealthCheck.ImageIndex = 26;
            this.barItemHealthCheck.LargeImageIndex = 26;
            this.barItemHealthCheck.Name = "barItemHealthCheck";
            this.barItemHealthCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemHealthCheck_ItemClick);
            // 
            // barItemRefresh
            // 
            resources.ApplyResources(this.barItemRefresh, "barItemRefresh");
            this.barItemRefresh.Id = 41;
            this.barItemRefresh.ImageIndex = 27;
            this.barItemRefresh.LargeImageIndex = 27;
            this.barItemRefresh.Name = "barItemRefresh";
            this.barItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barItemRefresh_ItemClick);
            // 
            // ribPageMonitoring
            // 
            this.ribPageMonitoring.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribPageGroupDisplay,
            this.ribPageGroupLog,
            this.ribbonPageGroupSave,
            this.ribPageGroupTool});
            this.ribPageMonitoring.Name = "ribPageMonitoring";
            resources.ApplyResources(this.ribPageMonitoring, "ribPageMonitoring");
            // 
            // ribPageGroupDisplay
            // 
            this.ribPageGroupDisplay.ItemLinks.Add(this.barItemFullScreen);
            this.ribPageGroupDisplay.ItemLinks.Add(this.barItemNormalView);
            this.ribPageGroupDisplay.ItemLinks.Add(this.barItemGroupView);
            this.ribPageGroupDisplay.ItemLinks.Add(this.barItemUndock);
            this.ribPageGroupDisplay.ItemLinks.Add(this.barItemRefresh);
            this.ribPageGroupDisplay.Name = "ribPageGroupDisplay";
            this.ribPageGroupDisplay.ShowCaptionButton = false;
            resources.ApplyResources(this.ribPageGroupDisplay, "ribPageGroupDisplay");
            // 
            // ribPageGroupLog
            // 
            this.ribPageGroupLog.ItemLinks.Add(this.barItemDeviceLogSearch);
            this.ribPageGroupLog.ItemLinks.Add(this.barItemHostLogSearch);
            this.ribPageGroupLog.ItemLinks.Add(this.barItemFailureLog);
            this.ribPageGroupLog.ItemLinks.Add(this.barItemHealthCheck);
            this.ribPageGroupLog.Name = "ribPageGroupLog";
            this.ribPageGroupLog.ShowCaptionButton = false;
            resources.ApplyResources(this.ribPageGroupLog, "ribPageGroupLog");
            this.ribPageGroupLog.Visible = false;
            // 
            // ribbonPageGroupSave
            // 
            this.ribbonPageGroupSave.ItemLinks.Add(this.barItemSave);
            this.ribbonPageGroupSave.Name = "ribbonPageGroupSave";
            this.ribbonPageGroupSave.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupSave, "ribbonPageGroupSave");
            // 
            // ribPageGroupTool
            // 
            this.ribPageGroupTool.ItemLinks.Add(this.barItemDetailInfo);
            this.ribPageGroupTool.ItemLinks.Add(this.barItemLiveVideo);
            this.ribPageGroupTool.ItemLinks.Add(this.barItemLiveEvent);
            this.ribPageGroupTool.ItemLinks.Add(this.barItemMasterPassword);
            this.ribPageGroupTool.ItemLinks.Add(this.barItemSetting);
            this.ribPageGroupTool.Name = "ribPageGroupTool";
            this.ribPageGroupTool.ShowCaptionButton = false;
            resources.ApplyResources(this.ribPageGroupTool, "ribPageGroupTool");
            // 
            // ribPageLog
            // 
            this.ribPageLog.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribPageGroupLogDisplay,
            this.ribPageGroupSave});
            this.ribPageLog.Name = "ribPageLog";
            resources.ApplyResources(this.ribPageLog, "ribPageLog");
            this.ribPageLog.Visible = false;
            // 
            // ribPageGroupLogDisplay
            // 
            this.ribPageGroupLogDisplay.ItemLinks.Add(this.barItemFullScreen);
            this.ribPageGroupLogDisplay.ItemLinks.Add(this.barItemUndock);
            this.ribPageGroupLogDisplay.Name = "ribPageGroupLogDisplay";
            this.ribPageGroupLogDisplay.ShowCaptionButton = false;
            resources.ApplyResources(this.ribPageGroupLogDisplay, "ribPageGroupLogDisplay");
            // 
            // ribPageGroupSave
            // 
            this.ribPageGroupSave.ItemLinks.Add(this.barItemSave);
            this.ribPageGroupSave.ItemLinks.Add(this.barItemPrint);
            this.ribPageGroupSave.Name = "ribPageGroupSave";
            this.ribPageGroupSave.ShowCaptionButton = false;
            resources.ApplyResources(this.ribPageGroupSave, "ribPageGroupSave");
            // 
            // ribAssetHistory
            // 
            this.ribAssetHistory.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribPageGroupAHDisplay,
            this.ribPageGroupAHSave,
            this.ribPageGroupEtc});
            this.ribAssetHistory.Name = "ribAssetHistory";
            resources.ApplyResources(this.ribAssetHistory, "ribAssetHistory");
            this.ribAssetHistory.Visible = false;
            // 
            // ribPageGroupAHDisplay
            // 
            this.ribPageGroupAHDisplay.ItemLinks.Add(this.barItemFullScreen);
            this.ribPageGroupAHDisplay.ItemLinks.Add(this.barItemUndock);
            this.ribPageGroupAHDisplay.Name = "ribPageGroupAHDisplay";
            this.ribPageGroupAHDisplay.ShowCaptionButton = false;
            resources.ApplyResources(this.ribPageGroupAHDisplay, "ribPageGroupAHDisplay");
            // 
            // ribPageGroupAHSave
            // 
            this.ribPageGroupAHSave.ItemLinks.Add(this.barItemSave);
            this.ribPageGroupAHSave.ItemLinks.Add(this.barItemPrint);
            this.ribPageGroupAHSave.ItemLinks.Add(this.barItemAHSave, true);
            this.ribPageGroupAHSave.ItemLinks.Add(this.barItemAHPrint);
            this.ribPageGroupAHSave.Name = "ribPageGroupAHSave";
            this.ribPageGroupAHSave.ShowCaptionButton = false;
            resources.ApplyResources(this.ribPageGroupAHSave, "ribPageGroupAHSave");
            // 
            // ribPageGroupEtc
            // 
            this.ribPageGroupEtc.ItemLinks.Add(this.barItemDetailInfo);
            this.ribPageGroupEtc.Name = "ribPageGroupEtc";
            this.ribPageGroupEtc.ShowCaptionButton = false;
            resources.ApplyResources(this.ribPageGroupEtc, "ribPageGroupEtc");
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barItemCurrentUser);
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.tabControlModules);
            this.clientPanel.Controls.Add(this.pageBRANELORConnectionError1);
            resources.ApplyResources(this.clientPanel, "clientPanel");
            this.clientPanel.Name = "clientPanel";
            // 
            // tabControlModules
            // 
            this.tabControlModules.AllowDrop = true;
            resources.ApplyResources(this.tabControlModules, "tabControlModules");
            this.tabControlModules.Name = "tabControlModules";
            this.tabControlModules.SelectedTabPage = this.xtraTabPage1;
            this.tabControlModules.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            this.tabControlModules.CloseButtonClick += new System.EventHandler(this.tabControlModules_CloseButtonClick);
            this.tabControlModules.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlModules_MouseUp);
            this.tabControlModules.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlModules_SelectedPageChanged);
            this.tabControlModules.DragLeave += new System.EventHandler(this.tabControlModules_DragLeave);
            this.tabControlModules.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabControlModules_DragDrop);
            this.tabControlModules.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlModules_MouseMove);
            this.tabControlModules.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlModules_MouseDown);
            this.tabControlModules.DragOver += new System.Windows.Forms.DragEventHandler(this.tabControlModules_DragOver);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            // 
            // pageBRANELORConnectionError1
            // 
            this.pageBRANELORConnectionError1.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.pageBRANELORConnectionError1, "pageBRANELORConnectionError1");
            this.pageBRANELORConnectionError1.Name = "pageBRANELORConnectionError1";
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.ConfigManager,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.CloseWindow,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.LogOff,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.Exit,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.DeviceStatus,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.HostStatus,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.Computer,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.DetailInformation,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.DeviceLogSearch,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.FullScreen,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.Alarm,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.NormalList,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.GroupList,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.Print,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.SaveList,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.GeneratePassword,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.NewWindow,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.HostLogSearch,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.RemoteClient,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.Live,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.SystemLogSearch,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.Settings,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.AssetHistory,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.AssetHistory_Print,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.AssetHistory_Save,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.FailureSearch,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.HealthCheckSearch,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.Client.SystemEventMonitorResources.LocalResources.Refresh,
                Image = null,
                ResourceType = typeof(global::Teldalia.Client.SystemEventMonitorResources.LocalResources)
            }
            );
            this.resourceProvider1.ResourceImages.Add(new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem() {
                Icon = global::Teldalia.SharedResources.SharedResources.Remote_Setup,
                Image = null,
                ResourceType = typeof(global::Teldalia.SharedResources.SharedResources)
            }
            );
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "MainForm";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.DragLeave += new System.EventHandler(this.MainForm_DragLeave);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MainForm_DragOver);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlModules)).EndInit();
            this.tabControlModules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Designer Code

        #region Field

        /// <summary>
        /// Owns the application menu, image collection and resource provider, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RibbonControl ribbon;
        private RibbonPage ribPageMonitoring;
        private RibbonPageGroup ribPageGroupDisplay;
        private RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private ApplicationMenu applicationMenu1;
        /// <summary>
        /// Status bar text set by the constructor to the server address and the current user.
        /// </summary>
        private BarStaticItem barItemCurrentUser;
        private CustomBarAndDockingController customBarAndDockingController1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barItemConfigManager;
        private ResourceProvider resourceProvider1;
        /// <summary>
        /// Enabled only while two or more modules are hosted.
        /// </summary>
        private BarButtonItem barItemClose;
        private BarButtonItem barItemLogOff;
        private BarButtonItem barItemExit;
        private BarButtonItem barItemDeviceStatus;
        private BarButtonItem barItemHostStatus;
        private BarButtonItem barItemFullScreen;
        private BarButtonItem barItemDetailInfo;
        private BarButtonItem barItemLiveEvent;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribPageGroupTool;
        /// <summary>
        /// Holds one tab per hosted module, reorderable by dragging, and accepts tabs dropped from
        /// other tab controls.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabControlModules;
        /// <summary>
        /// Designer placeholder, removed in the constructor.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribPageGroupLog;
        /// <summary>
        /// Check button in group 1 together with barItemGroupView, and it starts down.
        /// </summary>
        private BarButtonItem barItemNormalView;
        private BarButtonItem barItemGroupView;
        private DevExpress.XtraBars.BarButtonItem barItemDeviceLogSearch;
        private BarButtonItem barItemSave;
        private BarButtonItem barItemPrint;
        private RibbonPage ribPageLog;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribPageGroupLogDisplay;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribPageGroupSave;
        private DevExpress.XtraBars.BarButtonItem barItemMasterPassword;
        private BarButtonItem barItemUndock;
        private DevExpress.XtraBars.BarButtonItem barItemHostLogSearch;
        private DevExpress.XtraBars.BarButtonItem barItemGeneralDeviceLog;
        private DevExpress.XtraBars.BarButtonItem barItemGeneralHostLog;
        private DevExpress.XtraBars.BarButtonItem barItemRemoteClient;
        private BarButtonItem barItemLiveVideo;
        private DevExpress.XtraBars.BarButtonItem barItemSystemLog;
        private BarButtonItem barItemSetting;
        private RibbonPageGroup ribbonPageGroupSave;
        private RibbonPage ribAssetHistory;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribPageGroupAHDisplay;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribPageGroupAHSave;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribPageGroupEtc;
        private DevExpress.XtraBars.BarButtonItem barItemAssetHistory;
        private DevExpress.XtraBars.BarButtonItem barItemAHPrint;
        private DevExpress.XtraBars.BarButtonItem barItemAHSave;
        /// <summary>
        /// Shown beside the tab control in clientPanel, and given the model's connection in
        /// Initialize.
        /// </summary>
        private PageBRANELORConnectionError pageBRANELORConnectionError1;
        private BarButtonItem barItemFailureLog;
        private BarButtonItem barItemHealthCheck;
        private BarButtonItem barItemRefresh;
        /// <summary>
        /// Visible only while the presentation model reports UseFailuresManagement.
        /// </summary>
        private BarButtonItem barItemGeneralFailures;
        #endregion
    }
}
