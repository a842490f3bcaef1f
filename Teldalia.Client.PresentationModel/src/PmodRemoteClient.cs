namespace Teldalia.Client.PresentationModel
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using EventInstance = Teldalia.Common.EventSystem.EventInstance;

    using Teldalia.Client.PresentationModel.AlarmManager;
    using Teldalia.Client.PresentationModel.DVRSearch;
    using Teldalia.Client.PresentationModel.NewAlarmManager;
    using Teldalia.Client.PresentationModel.RecognitionModel;
    using Teldalia.Client.PresentationModel.RemoteClient;
    using Teldalia.Client.PresentationModel.Search;
    using Teldalia.Client.PresentationModel.Ves;
    using Teldalia.Client.PresentationModel.RiverEye;
    using Teldalia.Client.Shared;
    using Teldalia.Client.Shared.Commands;
    using Teldalia.Client.Shared.Controls.Maps.Common;
    using Teldalia.Client.Shared.Generic;
    using Teldalia.Client.Shared.HelperClass.Entities;
    using Teldalia.Client.Shared.Interfaces;
    using Teldalia.Common;
    using Teldalia.Common.Data;
    using Teldalia.Common.Entities;
    using Teldalia.Common.EventSystem;
    using Teldalia.Common.Generic;

    #endregion

    public class PmodRemoteClient : IRemoteClientPM
    {
        #region Fields

        private IRemoteClientContext context;

        private IClientModule activeModule;

        private bool isLogOff;

        private SortedBindingList<IClientModule> clientModules = new SortedBindingList<IClientModule>();
        private RibbonStatusManager<ClientModuleType> ribbonManager = new RibbonStatusManager<ClientModuleType>();

        #endregion

        #region Constructors and Destructors

        public PmodRemoteClient(IRemoteClientContext clientContext)
        {
            context = clientContext;

            context.AutoLogOffSetting.AutoLogOffHandlerEvent += this.AutoLogOffSetting_AutoLogOffHandlerEvent;

            Initialize();
        }

        #endregion

        #region Public Events

        public event ClientModuleOpenedHandler ClientModuleOpened;

        protected void OnClientModuleOpened(IClientModulePM model, ClientModuleType clientType)
        {
            if (null != this.ClientModuleOpened)
                this.ClientModuleOpened(model, clientType);
        }

        public event ClientModuleOpenedHandler MapModuleOpened;

        protected void OnMapModuleOpened(IClientModulePM model, ClientModuleType clientType)
        {
            if (null != this.MapModuleOpened)
                this.MapModuleOpened(model, clientType);
        }

        public event ClientModuleChangeHandler ClientModuleLoaded;

        protected void OnClientModuleLoaded(IClientModule closedModule)
        {
            // Load 시에는 dispose 될일 없음.
            if (null != this.ClientModuleLoaded)
                this.ClientModuleLoaded(this, closedModule, false);
        }

        public event EventHandler ClientModuleActivated;

        protected void OnClientModuleActivated()
        {
            if (null != this.ClientModuleActivated)
                this.ClientModuleActivated(this, EventArgs.Empty);
        }

        public event CancelableEventHandler ClosingCurrentModule;

        protected void OnClosingCurrentModule(CancelEventArgs e)
        {
            if (null != this.ClosingCurrentModule)
                this.ClosingCurrentModule(e);
        }

        public event ClientModuleChangeHandler ClientModuleClosed;

        protected void OnClientModuleClosed(IClientModule closedModule, bool dispose)
        {
            if (null != this.ClientModuleClosed)
                this.ClientModuleClosed(this, closedModule, dispose);
        }

        public event ClientModuleChangeHandler ClientModuleUndocked;

        protected void OnClientModuleUndocked(IClientModule undockedModule)
        {
            if (null != this.ClientModuleUndocked)
                this.ClientModuleUndocked(this, undockedModule, false);
        }

        public event VoidDelegate ClientModuleListChanged;

        protected void OnClientModuleListChanged()
        {
            if (null != this.ClientModuleListChanged)
                this.ClientModuleListChanged();
        }

        public event VoidDelegate AppModuleListChanged;

        protected void OnAppModuleListChanged()
        {
            if (null != this.AppModuleListChanged)
                this.AppModuleListChanged();
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Public Properties

        public IRemoteClientContext Context
        {
            get { return this.context; }
        }

        /// <summary>
        /// Source Connection의 정보를 얻어오는 Property
        /// </summary>
        public BRANELORConnection Connection
        {
            get { return this.context.Connection as BRANELORConnection; }
        }

        /// <summary>
        /// Source Connection의 정보를 얻어오는 WCF 기반의 DataModel
        /// </summary>
        public DataModel DataModel
        {
            get { return this.context.Connection.Data as DataModel; }
        }

        /// <summary>
        /// Source Connection의 정보를 얻어오는 유저 정보
        /// </summary>
        public User CurrentUser
        {
            get { return this.Connection.User; }
        }


        public RemoteClientSettings UserSettings
        {
            get { return this.DataModel.UserSettings as RemoteClientSettings; }
        }

        public VideoManager VideoManager
        {
            get
            {
                return this.context.Connection.VideoManager as VideoManager;
            }
        }

        #region UI Data and BRANELOR Query Wrapper

        public IClientModulePM ActivePresentationModel
        {
            get
            {
                return (this.activeModule == null) ? null : this.activeModule.ModulePresentationModel;
            }
        }

        public IClientModule ActiveModule
        {
            get { return activeModule; }
            set
            {
                // Setting the same module again does nothing, so ClientModuleActivated is raised
                // only on an actual change.
                if (activeModule == value)
                    return;

                this.activeModule = value;
                OnClientModuleActivated();
            }
        }




        /// <summary>
        /// layout needs some validation.
        /// </summary>
        public SortedBindingList<Layout> AvailableLayouts
        {
            get
            {
                // Each read filters the entity list again and calls InitializeTiles on every
                // layout it returns.
                SortedBindingList<Layout> layouts = DataModel.GetEntityList<Layout>().FilterByMethod(IsValidLayout);

                foreach (Layout layout in layouts)
                    layout.InitializeTiles();

                return layouts;
            }
        }

        private bool IsValidLayout(Layout layout)
        {
            // Only layouts with a base size of at most 4 and a non-empty description are offered.
            if (layout.BaseSize > 4)
                return false;
            
            if (layout.Description == string.Empty)
                return false;
                
            return true;
        }

        public SystemSettingsManager SystemSettings
        {
            get { return this.DataModel.SystemSettings; }
        }

        public IRibbonStatusManager<ClientModuleType> RibbonManager
        {
            get
            {
                return this.ribbonManager;
            }
            set
            {
                this.ribbonManager = value as RibbonStatusManager<ClientModuleType>;
            }
        }

        public bool LockTiles { get; set; }

        /// <summary>
        /// Module 이 2개 이상이면 좌측 상단 툴팁에 Undock 버튼이 나타나게 만들어 준다.
        /// </summary>
        public bool CanUndock
        {
            get
            {
                // True once this window holds two or more modules. Undocking the only module would
                // leave the window empty.
                return !(this.clientModules.Count <= 1);
            }
        }

        public bool CheckUsagePurpose
        {
            get
            {
                // The usage-purpose check applies only while at most one main window is open.
                return this.Context.MainWindows.Count <= 1 && this.SystemSettings.General_CheckUsagePurpose;
            }
        }

        public RibbonStatus<RibbonItemEnum> ActiveRibbonStatus
        {
            get {
                // Returns null while no module is active. Otherwise the status is looked up by the
                // active module's type and its instance number.
                if (ActiveModule == null)
                    return null;

                return RibbonManager.GetRibbonStatus(ActiveModule.ClientModuleType, ActiveModule.ModulePresentationModel.Count) as RibbonStatus<RibbonItemEnum>; 
            }
        }
        #endregion
        #endregion

        #region Private Methods

        private void Initialize()
        {
            // Each main window's model subscribes to the context. Dispose removes the handler so a
            // closed window stops receiving updates.
            Context.MainWindowsUpdated += Context_MainWindowsUpdated;
        }
        private void Uninitialize()
        {
            Context.MainWindowsUpdated -= Context_MainWindowsUpdated;
            context.AutoLogOffSetting.AutoLogOffHandlerEvent -= this.AutoLogOffSetting_AutoLogOffHandlerEvent;
        }

        /// <summary>
        /// ClientType별로 clientModuleCount를 세서 리턴해 줌.
        /// 이 카운트값은 LiveViewer에 있는 Title 옆에 있는 숫자로 받아들여진다. (ex: 'Live Viewer 3'에서 3이 바로 이 카운트)
        /// 사용 중이지 않은 가장 작은 번호를 반환한다.
        /// </summary>
        /// <param name="clientType"></param>
        /// <returns></returns>
        protected int GetNextCountByClientType(ClientModuleType clientType)
        {
            // Only modules whose number is above zero are collected, so an unnumbered module never
            // takes a slot. Numbers are gathered from every main window, so a type is numbered
            // across windows and not per window.
            int maxModuleInstanceIndex = 0;

            Dictionary<int, IClientModulePM> moduleListWithCount = new Dictionary<int, IClientModulePM>();

            foreach (IMainForm mainForm in this.context.MainWindows)
            {
                // The cast assumes every main window's model is a PmodRemoteClient. A window with
                // any other model type throws InvalidCastException here and in the two scans
                // below.
                foreach (IClientModule module in ((PmodRemoteClient)mainForm.MainFormModel).GetClientModules())
                {
                    if (module.ClientModuleType == clientType && module.ModulePresentationModel.Count > maxModuleInstanceIndex)
                        moduleListWithCount.Add(module.ModulePresentationModel.Count, module.ModulePresentationModel);
                }
            }

            // Returns the smallest unused number from 1 upward. For example, with 1, 2 and 4 in
            // use, the loop checks 1, 2 and 3 and returns 3. With 1, 2 and 3 in use, no gap is
            // found and Count + 1 gives 4.
            for (int i = 0; i < moduleListWithCount.Count; i++)
            {
                if (!moduleListWithCount.ContainsKey(i + 1))
                    return i + 1;
            }

            return moduleListWithCount.Count + 1;
        }

        private int GetModuleCount(ClientModuleType clientType)
        {
            int result = 0;

            foreach (IMainForm mainForm in this.context.MainWindows)
            {
                foreach (IClientModule module in ((PmodRemoteClient)mainForm.MainFormModel).GetClientModules())
                {
                    if (module.ClientModuleType == clientType)
                        result++;
                }
            }

            return result;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Refered from ClientModuleListBinder (ClientModuleTree)
        /// </summary>
        /// <returns></returns>
        public SortedBindingList<IClientModule> GetClientModules()
        {
            return this.clientModules;
        }

        /// <summary>
        /// 현재 RemoteClient에서 주어진 ModuleType을 갖는 모든 컨트롤을 찾음. 멀티를 고려하여 만들어짐
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<IClientModule> FindAllClientModules(ClientModuleType type)
        {
            List<IClientModule> result = new List<IClientModule>();

            foreach (IMainForm mainForm in this.context.MainWindows)
            {
                foreach (IClientModule module in ((PmodRemoteClient)mainForm.MainFormModel).GetClientModules())
                {
                    if (module.ClientModuleType == type)
                        result.Add(module);
                }
            }

            return result;
        }
        public int FindAllClientModulesCount(ClientModuleType type)
        {
            return FindAllClientModules(type).Count;
        }
        public void AddClientModule(IClientModule module)
        {
            this.clientModules.Add(module);
            OnClientModuleListChanged();
        }

        public void RemoveClientModule(IClientModule module)
        {
            this.clientModules.Remove(module);
            OnClientModuleListChanged();
        }

        public IClientModulePM OpenNewClientModule(ClientModuleType clientType)
        {
            return OpenNewClientModule(clientType, null);
        }

        public bool CheckModuleCount(ClientModuleType clientType)
        {
            // Counts open modules of this type across all main windows against the context's
            // per-type maximum. Returns false once the count reaches or exceeds the maximum.
            if (GetModuleCount(clientType) >= this.Context.GetMaxModuleCount(clientType))
                return false;
            
            return true;
        }

        /// <summary>
        /// Note that this process should only be used by the PM layer only.
        ///  Do not call this method in the View layer.
        /// </summary>
        /// <param name="clientType"> type of model to open </param>
        /// <param name="objParam"> type of parameter for module open </param>
        /// <returns> PM for the opened module </returns>
        public IClientModulePM OpenNewClientModule(ClientModuleType clientType, object objParam)
        {
            IClientModulePM clientModel = null;

            // The number is worked out before the limit check so that the map path below can still
            // give its model a number when the limit has been reached.
            int count = this.GetNextCountByClientType(clientType);

            // When the limit is reached, a live map is still created and announced through
            // MapModuleOpened instead of ClientModuleOpened. The method returns null anyway, so
            // callers cannot tell this case from a type that produces no module.
            if (!CheckModuleCount(clientType))
            {
                LogWriter.WriteLogEntry("The maximum number of open modules of the requested type has been reached.");

                if (clientType == ClientModuleType.Maps)
                {
#if ADDON_MODULE_MODELS
                    clientModel = new PmodLiveViewMap(count, this, objParam as MapLinkArgs);
#endif
                    OnMapModuleOpened(clientModel, clientType);
                }

                return null;
            }

            // Types that launch a companion tool or have no module leave clientModel null. For
            // those, no event is raised and null is returned.
            switch (clientType)
            {
                case ClientModuleType.AlarmManager:
                    // The alarm manager model depends on the system setting. PlateLogManager
                    // reuses the general alarm model with its own type.
                    if (this.SystemSettings.General_UseNewAlarmManager)                        
                        clientModel = new PmodNewAlarmManager(count, this, ClientModuleType.AlarmManager);
                    else
                        clientModel = new PmodAlarmGeneral(count, this, ClientModuleType.AlarmManager);
                    break;
                case ClientModuleType.Live:
                    {
                        // Any parameter that is not a string falls back to an empty view type.
                        string viewType = (objParam != null && objParam is string) ? (string)objParam : ""; 
                        clientModel = new PmodLiveViewer(count, this, viewType);
                    }
                    break;
                case ClientModuleType.Search:
                    clientModel = new PmodSearch(count, this);
                    break;
                case ClientModuleType.Maps:
#if ADDON_MODULE_MODELS
                    clientModel = new PmodLiveViewMap(count, this, objParam as MapLinkArgs);
#endif
                    break;
                case ClientModuleType.AlarmDetails:
                    // Alarm detail views open only under the old alarm manager. With the new one,
                    // nothing is opened and null is returned.
                    if(!(this.DataModel.SystemSettings.General_UseNewAlarmManager))
                        clientModel = new PmodAlarmDetail(count, this, objParam as List<EventInstance>);
                    break;
                case ClientModuleType.Recognition:
                    clientModel = new PmodRecognition(count, this);
                    break;
                case ClientModuleType.DVRSearch:
                    clientModel = new PmodDVRSearch(count, this);
                    break;
                case ClientModuleType.VES:
                    clientModel = new PmodVES(count, this);
                    break;
                case ClientModuleType.PlateLogManager:
                    clientModel = new PmodAlarmGeneral(count, this, ClientModuleType.PlateLogManager);
                    break;
                case ClientModuleType.RiverEye:
                    clientModel = new PmodRiverEye(count, this);
                    break;
                case ClientModuleType.ConfigManger:
                    break;
                case ClientModuleType.LicenseManger:
                    break;
                case ClientModuleType.SystemEventMonitor:
                    break;
                case ClientModuleType.DataExportMonitor:
                    break;
                case ClientModuleType.EventPlayer:
                    break;
                case ClientModuleType.Schedule:
                    break;
                case ClientModuleType.GISModule:
                    break;
                case ClientModuleType.DatabaseAdmin:
                    break;
                case ClientModuleType.Login:
                    break;
                default:
                    break;
            }

            if (clientModel != null)
                OnClientModuleOpened(clientModel, clientType);

            return clientModel;
        }

        public void LoadExistingClientModule(IClientModule clientModule)
        {
            OnClientModuleLoaded(clientModule);
        }

        public void ChangeActiveModule(IClientModulePM clientModulePM)
        {
            foreach (IClientModule module in this.clientModules)
            {
                if (module.ModulePresentationModel == clientModulePM)
                {
                    ActiveModule = module;
                    break;
                }
            }
        }

        public void CloseCurrentModule()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnClosingCurrentModule(e);

            // Any ClosingCurrentModule handler can set Cancel to keep the active module open. If
            // none does, the module is closed and disposed.
            if (!e.Cancel)
                this.CloseClientModule(this.activeModule, true);
        }

        public void CloseClientModule(IClientModule clientModule, bool dispose)
        {
            // The module leaves this window's list before ClientModuleClosed is raised, so
            // handlers already see the updated list.
            RemoveClientModule(clientModule);
            OnClientModuleClosed(clientModule, dispose);
        }

        public Layout UpdateLayoutForLiveView(LayoutEnum layoutEnum)
        {
            // A layout change is rejected with an exception while tiles are locked. If no stored
            // layout matches the description, null is returned and no command is sent.
            if (this.LockTiles)
                throw new InvalidOperationException("Cannot change layout while LockTiles is enabled.");

            string description = Layout.GetLayoutDescription(layoutEnum);
            Layout selected = this.DataModel.Layouts.Find(EntityField.Layout_Description, description);

            if (selected == null)
                return null;

            // The command goes to the active module's presentation model. There must be an active
            // module at this point.
            ExecuteCommandForActiveModule(this, CommandEnum.ChangeDisplayLayout, selected);
            return selected;
        }

        /// <summary>
        /// undock active client module.
        /// </summary>
        public void UndockClientModule()
        {
            UndockClientModule(activeModule);
        }

        public void UndockClientModule(IClientModule clientModule)
        {
            // If the count of client modules are 1 or 0, do not nothing.
            if (this.clientModules.Count < 2)
                return;

            // Create new ModulePM & View  by current client module type
            Context.UndockClientModule(clientModule, RibbonManager.GetRibbonStatus(clientModule.ClientModuleType, clientModule.ModulePresentationModel.Count));

            // Callout notify to tab view that will have closed.
            CloseClientModule(clientModule, false);

            OnClientModuleUndocked(clientModule);
        }

        public void ImportClientModule(IClientModule clientModule)
        {
            Context.ImportClientModule(this, clientModule);
        }

        public void Dispose()
        {
            Uninitialize();
        }

        public void ExitApplication()
        {
            Context.ExitApplication();
        }

        public void LogOff()
        {
            LogOff(null);
        }

        public void LogOff(BRANELORConnection connection)
        {
            Context.LogOff(connection);
            // The flag is set after the context log-off call returns. If that call throws, the
            // flag stays false.
            isLogOff = true;

        }

        public bool IsLogOff
        {
            get { return isLogOff; }
            set { isLogOff = value; }
        }
        
        public void RunConfigManager()
        {
            string exepath = GlobalProperties.ConfigManagerPath;

            // Each Run method checks that the executable exists and shows a not-found message
            // instead of launching when it does not.
            if (File.Exists(exepath))
            {
                context.ExecuteClient(exepath);
            }
            else
            {
                Global.FileNotFoundMessage(exepath);
            }
        }
        public bool CanExecuteConfigManager()
        {
            return File.Exists(GlobalProperties.ConfigManagerPath);
        }
        public bool IsRunningConfigManager()
        {
            // Matches running processes by the executable name without its extension.
            return Utilities.IsProcessRunning(Path.GetFileNameWithoutExtension(GlobalProperties.ConfigManagerPath));
        }
        public void RunAdminTool()
        {
            string exepath = GlobalProperties.AdminToolPath;
            
            if (File.Exists(exepath))
            {
                context.ExecuteClient(exepath);
            }
            else
            {
                Global.FileNotFoundMessage(exepath);
            }
        }
        public bool CanExecuteAdminTool()
        {
            // The admin tool is offered only in non-package installs. The GIS client and the
            // system event monitor below are offered only in package installs.
            return !this.SystemSettings.General_IsPackageType
                && File.Exists(GlobalProperties.AdminToolPath);
        }
        public void RunExportMonitor()
        {
            string exepath = GlobalProperties.ExportMonitorPath;
            if (File.Exists(exepath))
            {
                context.ExecuteClient(exepath);
            }
            else
            {
                Global.FileNotFoundMessage(exepath);
            }
        }
        public bool CanExecuteMonitor()
        {
            return File.Exists(GlobalProperties.ExportMonitorPath);
        }
        public void RunGISClient()
        {
            string exepath = GlobalProperties.GISClientPath;
            if (File.Exists(exepath))
            {
                context.ExecuteClient(exepath);
            }
            else
            {
                Global.FileNotFoundMessage(exepath);
            }
        }
        public bool CanExecuteGISClient()
        {
            return this.SystemSettings.General_IsPackageType
                && File.Exists(GlobalProperties.GISClientPath);
        }
        public void RunSystemEventMonitor()
        {
            string exepath = GlobalProperties.SystemEventMonitorPath;

            if (File.Exists(exepath))
            {
                context.ExecuteClient(exepath);
            }
            else
            {
                Global.FileNotFoundMessage(exepath);
            }
        }
        public bool CanExecuteSystemEventMonitor()
        {
            return this.SystemSettings.General_IsPackageType
                && File.Exists(GlobalProperties.SystemEventMonitorPath);
        }
        public int GetMaxDisplayTileCount()
        {
            // The tile limit starts from the licensed channel total. For VMS products, the
            // configured display limit is used instead. Values of zero or below, or values above
            // the configured maximum, are clamped to that maximum.
            int ret = this.DataModel.LicenseManager.CurrentCapacity.SSTotalChannel;

            if (this.DataModel.SystemSettings.General_ProductTypeEnum == ProductTypeEnum.VMS)
                ret = this.DataModel.SystemSettings.Live_MaxDisplayTileCount;

            if (ret <= 0 || ret > this.SystemSettings.Live_MaxDisplayTileCount)
                ret = this.SystemSettings.Live_MaxDisplayTileCount;

            // The result is then raised to the tile count of the first stored layout that holds at
            // least that many tiles. For example, with a limit of 10 and layouts of 4, 9 and 16
            // tiles in that order, the result is 16. If no layout qualifies, the limit stays as it
            // is.
            foreach (Layout item in this.DataModel.Layouts)
            {
                if (item.ActualTileCount >= ret)
                {
                    ret = item.ActualTileCount;
                    break;
                }
            }

            return ret;
        }
        #endregion
        #region Delegation Commands

        private void Context_MainWindowsUpdated(object sender, EventArgs e)
        {
            OnAppModuleListChanged();
        }

        public void ExecuteCommandForAllModule(object sender, CommandEnum command, object param)
        {
            foreach (IClientModule module in this.clientModules)
            {
                // Modules without a presentation model are skipped. The active-module variants
                // below do no such check and need an active model.
                if (module.ModulePresentationModel != null)
                    module.ModulePresentationModel.CommandsModel.ExecuteCommand(sender, command, param);
            }
        }

        public object ExecuteCommandForActiveModule(object sender, CommandEnum command)
        {
            return this.ExecuteCommandForActiveModule(sender, command, null);
        }

        public object ExecuteCommandForActiveModule(object sender, CommandEnum command, object param)
        {
            return this.ActivePresentationModel.CommandsModel.ExecuteCommand(sender, command, param);
        }

        public void ExecuteAsyncCommandForActiveModule(object sender, CommandEnum command)
        {
            this.ExecuteAsyncCommandForActiveModule(sender, command, null);
        }

        public void ExecuteAsyncCommandForActiveModule(object sender, CommandEnum command, object param)
        {
            this.ActivePresentationModel.CommandsModel.ExecuteAsyncCommand(sender, command, param);
        }

        #endregion

        private void AutoLogOffSetting_AutoLogOffHandlerEvent(object sender, AutoLogOffHandlerArgs e)
        {
            // Only the flag is set here. The log-off itself is left to whoever reads IsLogOff.
            this.isLogOff = true;
        }

    }
}
