namespace Teldalia.Client.PresentationModel.ConfigManager
{
    #region Namespace reference

    using System.ComponentModel;
    using Teldalia.Common.Entities;
    using Teldalia.Common.Generic;
    using Teldalia.Common.Data;
    using Teldalia.Client.PresentationModel.Properties;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Teldalia.Client.Shared;
    using Client.Shared.EventHandlers;

    #endregion

    public class PmodLPRServerConnection : PmodPageBase
    ,IEditableItem
    ,IEditableNewItem
    {
        #region Events
        
        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished() {
            if (SaveChangesFinished == null) return;
            SaveChangesFinished(this, EventArgs.Empty);
        }
        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished() {
            if (CancelChangesFinished == null) return;
            CancelChangesFinished(this, EventArgs.Empty);
        }
        #endregion

        #region Local Variable

        ServerSettingsManager serverSettings = null;

        #endregion
        #region Constructor

        public PmodLPRServerConnection(PmodConfigManager model)
            : base(model) {
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Gets or sets the selected Entity in the model
        /// </summary>
        public override object SelectedEntity {
            get { return selectedEntity; }
            // This always raises OnSelectedObjectChanged, even when the same entity is assigned
            // again.
            set {
                selectedEntity = value;
                OnSelectedObjectChanged(selectedEntity);
            }
        }

        /// <summary>
        /// Gets or sets selected server 
        /// </summary>
        public Server SelectedServer
        {
            get
            {
                return (Server)SelectedEntity;
            }
            set
            {
                SelectedEntity = value;
            }
        }

        /// <summary>
        /// Gets index of selected display server in the DataModel.Servers
        /// </summary>
        public int SelectedServerIndex
        {
            get
            {
                // Returns -1 when the selected server is not in Servers, for example a server
                // created by AddNew that has not been saved yet.
                return Servers.IndexOf(SelectedServer);
            }
        }

        /// <summary>
        /// Gets the flag which indicates whether page has unsaved changes or not
        /// </summary>
        public bool IsUnsavedChanges {
            get {
                // A server being added counts as unsaved even before any field is edited.
                if (isAddingNew
                || (SelectedServer != null && SelectedServer.HasChanged())
                || (serverSettings != null && serverSettings.HasChanged()))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Gets or sets custom site prppeties of Current DisplayServer.Server instance
        /// </summary>
        public int SiteID
        {
            // This requires SelectedServer to be set. GetSiteBySelectedServer checks for null
            // before reading it.
            get
            {
                return SelectedServer.SiteID;
            }
            set
            {
                // Assigning an equal value raises no PropertyChanged and so no edit notification.
                if (SelectedServer.SiteID == value)
                    return;
                SelectedServer.SiteID = value;
                OnPropertyChanged("SiteID");
            }
        }

        /// <summary>
        /// [공통 설정]
        /// Gets or sets A value determingin whether host name is set manul for connection
        /// </summary>
        public bool UseHostName {
            get {
                return serverSettings.General_UseHostName;
            }
            set {
                if (serverSettings.General_UseHostName == value)
                    return;
                serverSettings.General_UseHostName = value;
                OnPropertyChanged("UseHostName");
            }
        }

        public bool UseIP {
            get {
                // This is always the inverse of UseHostName, so the two modes cannot both be on.
                return !UseHostName;
            }
        }

        /// <summary>
        /// Gets or sets IP address of current DisplayServer.Server
        /// </summary>
        public string IP {
            get {
                return SelectedServer.IP;
            }
            set {
                if (SelectedServer.IP == value)
                    return;
                SelectedServer.IP = value;
                OnPropertyChanged("IP");
            }
        }

        /// <summary>
        /// Gets or sets Hostname of current DisplayServer.Server
        /// </summary>
        public string HostName {
            get {
                return SelectedServer.HostName;
            }
            set {
                if (SelectedServer.HostName == value)
                    return;
                SelectedServer.HostName = value;
                OnPropertyChanged("HostName");
            }
        }

        /// <summary>
        /// Gets or sets internal port for communication 
        /// </summary>
        public int InternalPort {
            get {
                return SelectedServer.Port;
            }
            set {
                if (SelectedServer.Port == value)
                    return;
                SelectedServer.Port = value;
                OnPropertyChanged("InternalPort");
            }
        }

        /// <summary>
        /// Gets or sets external part 
        /// </summary>
        public int ExternalPort {
            get {
                return serverSettings.InteropServer_ExternalPort;
            }
            set {
                if (serverSettings.InteropServer_ExternalPort == value)
                    return;
                serverSettings.InteropServer_ExternalPort = value;
                OnPropertyChanged("ExternalPort");
            }
        }

        SortedBindingList<Site> customSites = new SortedBindingList<Site>();
        /// <summary>
		/// Gets the custome site collection
		/// </summary>
		public SortedBindingList<Site> CustomSites {
			get { return customSites; }
		}

        /// <summary>
        /// Gets display Servers collection 를 Hold
        /// </summary>
        public SortedBindingList<Server> Servers
        {
            get
            {
                return DataModel.Servers;
            }
        }

        /// <summary>
		/// Gets the entity data collection to use show or set prompt property list
		/// </summary>
		protected SortedBindingList<Site> Sites {
			get { return DataModel.Sites; }
		}

        #region Settings

        /// <summary>
        /// Gets the Proxy Settings manager for Settings which is common for all server
        /// </summary>
        public SystemSettingsManager SystemSettings {
            get {
                return DataModel.SystemSettings;
            }
        }

        #endregion
        #endregion
        #region Methods

        protected override void InitPmod()
        {
            // skip resolving Hostname
            Server.ResolveHostname = false;
            // Enable Property Change Notification  on Entity
            Servers.EnableChangeNotification(true);
            Servers.EnableListChangeTracking(true);
        }

        /// <summary>
        /// Create custome site
        /// </summary>
        private void MakeCustomSites()
        {

            customSites.Clear();
            Site general = new Site();
            // SiteID 0 stands for no assigned site.
            general.SiteID = 0;
            general.DisplayText = "[" + Resources.Unassigned + "]";
            foreach (Site site in Sites)
            {
                // Sites that belong to a custom group of type Site are left out of the selectable
                // list.
                if (site.CustomGroup == null || site.CustomGroup.GroupType != CustomGroupType.SiteGroup)
                    customSites.Add(site);
            }
            // The Unassigned entry is inserted after sorting so it always stays first. For
            // example, sites "B" and "A" give [Unassigned], A, B.
            customSites.Sort("DisplayText");
            customSites.Insert(0, general);
        }

        /// <summary>
        /// Save the server connection infomation  
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                // Host name resolution runs only when the IP or host name was edited, so saving
                // other fields never waits on a lookup. The static flag is enabled just for this
                // call and turned off again, matching InitPmod.
                if (SelectedServer.IPChanged()
                    || SelectedServer.HostNameChanged()
                )
                {
                    // data transfer시 연결설정 때문에 Hostname resolving을 시도
                    Server.ResolveHostname = true;
                    if (UseHostName)
                        SelectedServer.SetIPByHostName();
                    else
                        SelectedServer.SetHostNameByIP();
                    // skip resolving Hostname
                    Server.ResolveHostname = false;
                }

                // Settings and the server row share one transaction. Nothing is committed before
                // Commit, and an exception skips Commit and SaveChangesFinished and is logged and
                // reported instead.
                using (TransactionTask tr = new TransactionTask(DataModel))
                {
                    
                    serverSettings.SaveChanges(tr);
                    tr.UpdateEntity(SelectedServer);
                    tr.Commit();
                }
                OnSaveChangesFinished();
            }
            catch (Exception e)
            {
                Server.ResolveHostname = false;
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
            }
        }
        
        public void CancelChanges()
        {
            // The working copy and its settings are both rolled back before listeners are told the
            // cancel finished.
            SelectedServer.Reset();
            serverSettings.CancelChanges();
            OnCancelChangesFinished();
        }

        /// <summary>
        /// Load server with Entity
        /// </summary>
        public void Load(object objEntity)
        {
            Server originalServer = objEntity as Server;
            // Load accepts only a Server; any other object, or null, throws.
            if (originalServer == null)
                throw new Exception("Not selected entity");

            isAddingNew = false;
            // server resetting
            originalServer.ResetChangeFlags();
            // copy and reset server
            Server newServer = originalServer.Clone();
            newServer.DataStore = this.DataModel;
            newServer.PropertyChanged += SelectedServer_PropertyChanged;
            // Base(Common) Settings Update
            if (serverSettings != null)
                serverSettings.Dispose();
            serverSettings = new ServerSettingsManager(DataModel, newServer);
            serverSettings.UseTransaction = true;
            serverSettings.PropertyChanged += serverSettings_PropertyChanged;
            serverSettings.ListChanged += serverSettings_ListChanged;
            // BeginChanges opens the edit that CancelChanges or SaveChanges later ends.
            serverSettings.BeginChanges();
            // Update custom Site list
            MakeCustomSites();

            // Set selected Server
            SelectedServer = newServer;

        }

        /// <summary>
        /// Load display servers list and selected Server
        /// </summary>
        public void LoadData(Server server)
        {
            Load(server);
        }
        
        /// IEditableNewItem Implement
        public object AddNew(object objParam)
        {
            Server newServer = new Server();

            // IsUnsavedChanges, EndNew and CancelNew depend on this flag being set here and
            // cleared in Load.
            isAddingNew = true;
            // The defaults give a new server the enabled state, the LPR server type and an
            // initial port.
            newServer.Enabled = true;
            newServer.ServerType = ServerType.LPRServer;
            newServer.Port = 8750;

            newServer.PropertyChanged += SelectedServer_PropertyChanged;

            if (serverSettings != null)
                serverSettings.Dispose();
            serverSettings = new ServerSettingsManager(DataModel, newServer);
            serverSettings.UseTransaction = true;
            serverSettings.PropertyChanged += serverSettings_PropertyChanged;
            serverSettings.BeginChanges();
            // Update custom Site list
            MakeCustomSites();

            // Set selected Server
            SelectedServer = newServer;

            return SelectedServer;
        }

        public object AddNew()
        {
            return AddNew(null);
        }

        /// <summary>
        /// Save the new server display
        /// </summary>
        public void EndNew()
        {
            // This returns without effect unless a server is being added through AddNew.
            if (!IsAddingNew) return;
            try
            {
                // The new server is added to the transaction before its settings are saved, and
                // both are committed together or not at all.
                using (TransactionTask tr = new TransactionTask(DataModel))
                {
                    // 서버 추가시 Hostname 해석기능 활성화
                    // OnOffline 서비스을 동적으로 등록할수 있도록
                    // Hostname 해석기능 활성화[Boot 성능 개선(해석실패시 timeout 때문에 서버가 지연됨) 중요함]
                    Server.ResolveHostname = true;
                    if (UseHostName)
                        SelectedServer.SetIPByHostName();
                    else
                        SelectedServer.SetHostNameByIP();
                    // skip resolving Hostname
                    Server.ResolveHostname = false;

                    tr.AddEntity(SelectedServer);
                    serverSettings.SaveChanges(tr);
                    tr.Commit();
                }
                OnSaveChangesFinished();
            }
            catch (Exception e)
            {
                Server.ResolveHostname = false;
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(
                    string.Format(Resources.SaveFailedWithError, Resources.Save),
                    Resources.ServerConnectionSetup,
                    e
                );
            }
        }

        public void CancelNew()
        {
            // This returns without effect unless a server is being added through AddNew.
            if (!IsAddingNew) return;
            serverSettings.CancelChanges();
            OnCancelChangesFinished();
        }

        public bool IsSaveOK()
        {
            List<ValidationError> validationResult = new List<ValidationError>();
            // Validata Host name or IP
            // 1) HostName-unique check
            SelectedServer.HostName = SelectedServer.HostName.Trim();
            if (UseHostName)
            {
                if (string.IsNullOrEmpty(SelectedServer.HostName))
                    validationResult.Add(new ValidationError(SelectedServer.HostName.ToString(), Resources.MsgEmptyHostName));
                else
                    if (Servers.Filter(EntityField.Server_ServerType, ServerType.RemoteGateway)
                        .Filter(EntityField.Server_HostName, SelectedServer.HostName).Count() > 0)
                        validationResult.Add(new ValidationError(
                            EntityField.Server_HostName
                            , Resources.MsgAlreadyExistHostName));
            }
            // Validata Host name or IP  
            // IP is valid form?
            else
            {
                // An empty IP and an invalid format are mutually exclusive messages. The
                // uniqueness check below still runs for any non-empty IP.
                if (SelectedServer.IP == null || SelectedServer.IP.Length <= 0)
                    validationResult.Add(new ValidationError(string.Empty, Resources.MsgEmptyIP));
                // IP is valid form?
                else
                    if (SelectedServer.IP.Length > 0 && !NetUtilities.IsIPAddress(SelectedServer.IP))
                        validationResult.Add(new ValidationError(EntityField.Server_IP, Resources.MsgInvalidIP));
                // IP Unique check
                if (SelectedServer.IP != null && SelectedServer.IP.Length > 0)
                    /// filter가 Proxy Home에서만 적용되도록 - ServerType.Home필터 추가
                    /// 와치독,와치캣,GWA4U,X-프로토콜 커넥터서버의 IP는 상관 없도록, 프락시서버(홈)의 IP만 중복 되지 않도록
                    if (Servers.Filter(EntityField.Server_ServerType, ServerType.MediaControlServer)
                                .Filter(EntityField.Server_IP, SelectedServer.IP).Count() > 1)
                        validationResult.Add(new ValidationError(
                            EntityField.Server_IP, Resources.MsgAlreadyExistIP));
            }

            // Validate port  
            if (!NetUtilities.IsValidPortAddress(SelectedServer.Port))
                validationResult.Add(new ValidationError(
                        EntityField.Server_Port, Resources.MsgInvalidPort));

            // All errors are collected first and reported in one OnValidationError call, so the
            // user sees every problem at once.
            if (validationResult.Count > 0)
            {
                OnValidationError(validationResult);
                return false;
            }
            return true;
        }

        public override void Dispose()
        {
            // The settings manager is the only resource released here, and it may still be null if
            // nothing was loaded.
            if (serverSettings != null)
                serverSettings.Dispose();
        }
        /// <summary>
        /// Custom site가 변경되는 경우를 대비하여 
        /// </summary>
        public void UpdateSites()
        {
            MakeCustomSites();
        }

        /// <summary>
        /// 현재 선택된 DisplayServer에 지정된 Custom Site 찾기
        /// </summary>
        public Site GetSiteBySelectedServer()
        {
            if (SelectedServer == null)
                return null;
            return GetSiteByID(this.SiteID);
        }

        /// <summary>
        /// ID로 Site 찾기
        /// </summary>
        public Site GetSiteByID(int id)
        {
            return Sites.Find(EntityField.Site_SiteID, id);
        }

        #endregion
        #region Event handlers

        private void SelectedServer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every edit to the server, its settings or the settings list is forwarded as one
            // editable-data notification.
            OnEditableDataChanged();
        }
        private void serverSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        private void serverSettings_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnEditableDataChanged();
        }
        #endregion
    }
}
