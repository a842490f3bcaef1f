/*
 * Presentation model for editing one interop-server connection entry in the configuration manager.
 * Load clones an existing Server, or AddNew builds a new one with defaults. Either call then
 * creates a ServerSettingsManager for that server, rebuilds the site picker list and finally sets
 * the selection. The bindable properties forward to the selected Server (site, address, port) or
 * to the settings manager (external, RTSP and FTP settings, file retention, failure server, health
 * check), and raise a change notification only when the value really differs. SaveChanges and
 * EndNew resolve the address and write server and settings through one TransactionTask;
 * CancelChanges and CancelNew revert, and any edit on either object is reported through
 * OnEditableDataChanged.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodISConnection : PmodPageBase, IEditableItem, IEditableNewItem
    {
        /// <summary>
        /// Settings for the current server; null until the first Load or AddNew, and replaced by
        /// each of them after disposing the previous one, so the properties that read it need one
        /// of those calls first.
        /// </summary>
        private ServerSettingsManager serverSettings = null;

        #region Events

        ///// <summary>
        ///// Save Finished.
        ///// </summary>
        public event EventHandler SaveChangesFinished;

        /// <summary>
        /// Raised only after SaveChanges or EndNew reaches the end of its try block; on an
        /// exception the error message is raised instead.
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished != null)
                SaveChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Cancel Finished.
        /// </summary>
        public event EventHandler CancelChangesFinished;

        /// <summary>
        /// Raised by CancelChanges and CancelNew after they have reverted the settings.
        /// </summary>
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished != null)
                CancelChangesFinished(this, EventArgs.Empty);
        }

        #endregion

        #region Member Fields

        /// <summary>
        /// The same list instance is cleared and refilled by MakeCustomSites, so anything holding
        /// CustomSites sees the new contents without re-reading the property.
        /// </summary>
        private SortedBindingList<Site> customSites = new SortedBindingList<Site>();

        #endregion

        #region Constructors

        public PmodISConnection(PmodConfigManager model)
            : base(model)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter notifies through OnSelectedObjectChanged on every assignment, even when the
        /// same object is assigned again.
        /// </summary>
        public override object SelectedEntity
        {
            get { return selectedEntity; }
            set
            {
                selectedEntity = value;
                OnSelectedObjectChanged(selectedEntity);
            }
        }

        /// <summary>
        /// Typed view of SelectedEntity; the cast relies on Load and AddNew being the only places
        /// that set a Server here.
        /// </summary>
        public Server SelectedServer
        {
            get { return (Server)SelectedEntity; }
            set
            {
                SelectedEntity = value;
            }
        }

        /// <summary>
        /// Returns -1 when IndexOf finds no match, for example for the server built by AddNew,
        /// which this class never adds to Servers.
        /// </summary>
        public int SelectedServerIndex
        {
            get { return Servers.IndexOf(SelectedServer); }
        }

        ///// <summary>
        ///// Gets the unsaved changes to check if any changes are missing.
        ///// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                // Adding a new server counts as unsaved even before any field is edited; a null
                // server or settings object counts as unchanged.
                if (isAddingNew
                    || (SelectedServer != null && SelectedServer.HasChanged())
                    || (serverSettings != null && serverSettings.HasChanged()))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Value 0 is the "[Unassigned]" placeholder that MakeCustomSites puts at the top of
        /// CustomSites.
        /// </summary>
        public int SiteID
        {
            get
            {
                return SelectedServer.SiteID;
            }
            set
            {
                if (SelectedServer.SiteID == value)
                    return;

                SelectedServer.SiteID = value;
                OnPropertyChanged("SiteID");
            }
        }

        /// <summary>
        /// Chooses which address IsSaveOK validates and which direction SaveChanges and EndNew
        /// resolve: hostname to IP when true, IP to hostname when false.
        /// </summary>
        public bool UseHostName
        {
            get { return serverSettings.General_UseHostName; }
            set
            {
                if (serverSettings.General_UseHostName == value)
                    return;

                serverSettings.General_UseHostName = value;
                OnPropertyChanged("UseHostName");
            }
        }

        /// <summary>
        /// Derived from UseHostName and has no own change notification, so only "UseHostName" is
        /// raised when it flips.
        /// </summary>
        public bool UseIP
        {
            get { return !UseHostName; }
        }

        public string IP
        {
            get
            {
                return SelectedServer.IP;
            }
            set
            {
                if (SelectedServer.IP == value)
                    return;

                SelectedServer.IP = value;
                OnPropertyChanged("IP");
            }
        }

        public string HostName
        {
            get
            {
                return SelectedServer.HostName;
            }
            set
            {
                if (SelectedServer.HostName == value)
                    return;

                SelectedServer.HostName = value;
                OnPropertyChanged("HostName");
            }
        }

        /// <summary>
        /// Maps to the Server entity's own Port, the only port IsSaveOK validates; ExternalPort and
        /// the other ports below are stored in the settings manager.
        /// </summary>
        public int InternalPort
        {
            get
            {
                return SelectedServer.Port;
            }
            set
            {
                if (SelectedServer.Port == value)
                    return;

                SelectedServer.Port = value;
                OnPropertyChanged("InternalPort");
            }
        }

        public int ExternalPort
        {
            get
            {
                return serverSettings.InteropServer_ExternalPort;
            }
            set
            {
                if (serverSettings.InteropServer_ExternalPort == value)
                    return;

                serverSettings.InteropServer_ExternalPort = value;
                OnPropertyChanged("ExternalPort");
            }
        }

        /// <summary>
        /// Read-only and taken from the system-wide settings, not from the per-server settings
        /// manager, so CancelChanges does not affect it.
        /// </summary>
        public bool SupportRtspServer
        {
            get
            {
                return DataModel.SystemSettings.InteropServer_SupportRtspServer;
            }
        }

        public bool EnableRtspServer
        {
            get
            {
                return serverSettings.InteropServer_EnableRtspServer;
            }
            set
            {
                if (serverSettings.InteropServer_EnableRtspServer == value)
                    return;

                serverSettings.InteropServer_EnableRtspServer = value;
                OnPropertyChanged("EnableRtspServer");
            }
        }

        public int RtspPort
        {
            get
            {
                return serverSettings.InteropServer_RtspPort;
            }
            set
            {
                if (serverSettings.InteropServer_RtspPort == value)
                    return;

                serverSettings.InteropServer_RtspPort = value;
                OnPropertyChanged("RtspPort");
            }
        }

        public SortedBindingList<Site> CustomSites
        {
            get { return customSites; }
        }

        public SortedBindingList<Server> Servers
        {
            get { return DataModel.Servers; }
        }

        protected SortedBindingList<Site> Sites
        {
            get { return DataModel.Sites; }
        }

        public SystemSettingsManager SystemSettings
        {
            get { return DataModel.SystemSettings; }
        }

        public bool EnableLogFileWatcher
        {
            get
            {
                return serverSettings.InteropServer_EnableLogFileWatcher;
            }
            set
            {
                if (serverSettings.InteropServer_EnableLogFileWatcher == value)
                    return;

                serverSettings.InteropServer_EnableLogFileWatcher = value;
                OnPropertyChanged("EnableLogFileWatcher");
            }
        }

        public int FtpPort
        {
            get
            {
                return serverSettings.InteropServer_FtpPort;
            }
            set
            {
                if (serverSettings.InteropServer_FtpPort == value)
                    return;

                serverSettings.InteropServer_FtpPort = value;
                OnPropertyChanged("FtpPort");
            }
        }

        public string FtpUser
        {
            get
            {
                return serverSettings.InteropServer_FtpUser;
            }
            set
            {
                if (serverSettings.InteropServer_FtpUser == value)
                    return;

                serverSettings.InteropServer_FtpUser = value;
                OnPropertyChanged("FtpUser");
            }
        }

        public string FtpPassword
        {
            get
            {
                return serverSettings.InteropServer_FtpPassword;
            }
            set
            {
                if (serverSettings.InteropServer_FtpPassword == value)
                    return;

                serverSettings.InteropServer_FtpPassword = value;
                OnPropertyChanged("FtpPassword");
            }
        }

        public string FtpUploadPath
        {
            get
            {
                return serverSettings.InteropServer_FtpUploadPath;
            }
            set
            {
                if (serverSettings.InteropServer_FtpUploadPath == value)
                    return;

                serverSettings.InteropServer_FtpUploadPath = value;
                OnPropertyChanged("FtpUploadPath");
            }
        }

        public string FileStorePath
        {
            get
            {
                return serverSettings.InteropServer_FileStorePath;
            }
            set
            {
                if (serverSettings.InteropServer_FileStorePath == value)
                    return;

                serverSettings.InteropServer_FileStorePath = value;
                OnPropertyChanged("FileStorePath");
            }
        }

        /// <summary>
        /// Derived from FileRetentionPeriod being above 0; turning it on always writes 30, so a
        /// period of 90 switched off (0) and on again becomes 30. The only notification raised is
        /// "FileRetentionPeriod".
        /// </summary>
        public bool UseRetentionPeriod
        {
            get
            {
                return serverSettings.InteropServer_FileRetentionPeriod > 0;
            }
            set
            {
                if (value)
                    FileRetentionPeriod = 30;
                else
                    FileRetentionPeriod = 0;
            }
        }

        public int FileRetentionPeriod
        {
            get
            {
                return serverSettings.InteropServer_FileRetentionPeriod;
            }
            set
            {
                if (serverSettings.InteropServer_FileRetentionPeriod == value)
                    return;

                serverSettings.InteropServer_FileRetentionPeriod = value;
                OnPropertyChanged("FileRetentionPeriod");
            }
        }

        /// <summary>
        /// Has no change notification of its own; it changes whenever EnableLogFileWatcher or
        /// FileRetentionPeriod changes.
        /// </summary>
        public bool IsRetentionPeriodEnabled
        {
            get
            {
                return EnableLogFileWatcher && UseRetentionPeriod;
            }
        }

        public bool SupportFailureServer
        {
            get { return serverSettings.InteropServer_SupportFailureServer; }
            set
            {
                if (serverSettings.InteropServer_SupportFailureServer == value)
                    return;

                serverSettings.InteropServer_SupportFailureServer = value;
                OnPropertyChanged("SupportFailureServer");
            }
        }

        public string FailureReportUrl
        {
            get { return serverSettings.InteropServer_FailureReportUrl; }
            set
            {
                if (serverSettings.InteropServer_FailureReportUrl == value)
                    return;

                serverSettings.InteropServer_FailureReportUrl = value;
                OnPropertyChanged("FailureReportUrl");
            }
        }

        public int FailureRefreshInterval
        {
            get { return serverSettings.InteropServer_FailureRefreshInterval; }
            set
            {
                if (serverSettings.InteropServer_FailureRefreshInterval == value)
                    return;

                serverSettings.InteropServer_FailureRefreshInterval = value;
                OnPropertyChanged("FailureRefreshInterval");
            }
        }

        /// <summary>
        /// Shows the stored polling interval divided by 60 with integer division: a stored 150
        /// reads as 2, writing 2 then does nothing because the old value is also 2, and writing 3
        /// stores 180.
        /// </summary>
        public int HealthCheckInterval
        {
            get { return serverSettings.InteropServer_HealthCheckPollingInterval / 60; }
            set
            {
                int old_value = serverSettings.InteropServer_HealthCheckPollingInterval / 60;
                if (old_value == value)
                    return;

                serverSettings.InteropServer_HealthCheckPollingInterval = value * 60;
                OnPropertyChanged("HealthCheckInterval");
            }
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Turns off hostname resolution on the Server type; SaveChanges and EndNew switch it on
        /// only around their explicit resolve calls and set it back to false in finally.
        /// </summary>
        protected override void InitPmod()
        {
            Server.ResolveHostname = false;
        }

        /// <summary>
        /// Puts in the list every site except those whose CustomGroup is a user group, sorts them
        /// by DisplayText, and inserts the SiteID 0 placeholder after sorting so it stays first.
        /// For example, sites B and A plus a user-group site U give [Unassigned], A, B.
        /// </summary>
        private void MakeCustomSites()
        {
            customSites.Clear();

            Site emptyOne = new Site();
            emptyOne.SiteID = 0;
            emptyOne.DisplayText = "[" + Properties.Resources.Unassigned + "]";
            foreach (Site item in Sites)
            {
                if (item.CustomGroup != null && item.CustomGroup.GroupType == CustomGroupType.UserGroup)
                    continue;

                customSites.Add(item);
            }
            // Sort the custom sites without fixed items.
            customSites.Sort("DisplayText");
            customSites.Insert(0, emptyOne);
        }

        #region IEditableItem Members

        ///// <summary>
        ///// Save current changes
        ///// </summary>
        public void SaveChanges()
        {
            try
            {
                #region Resolve hostname
                // Resolution runs only when the IP or hostname was edited; it fills the other
                // field from the one in use. If resolving throws, the flag is still reset and the
                // outer catch reports the error before any transaction starts.
                if (SelectedServer.IPChanged() || SelectedServer.HostNameChanged())
                {
                    Server.ResolveHostname = true;
                    try
                    {
                        if (UseHostName)
                            SelectedServer.SetIPByHostName();
                        else
                            SelectedServer.SetHostNameByIP();
                    }
                    finally
                    {
                        Server.ResolveHostname = false;
                    }
                }
                #endregion

                // Settings and server go through one TransactionTask with Commit last; if any step
                // throws, SaveChangesFinished is not raised and the catch logs and reports the
                // error.
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    serverSettings.SaveChanges(task);
                    task.UpdateEntity(SelectedServer);
                    task.Commit();
                }

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);

                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        ///// <summary>
        ///// Cancel current changes.
        ///// </summary>
        public void CancelChanges()
        {
            // Reverts both the server and its settings, then reports completion.
            SelectedServer.Reset();
            serverSettings.CancelChanges();

            OnCancelChangesFinished();
        }

        #endregion

        /// <summary>
        /// Load the data of the object.
        /// </summary>
        public void Load(object objEntity)
        {
            // Any argument that is null or not a Server makes the method throw a plain Exception.
            Server server = objEntity as Server;

            if (server == null)
                throw new Exception("Not selected entity");

            isAddingNew = false;
            // Change flags are cleared on the passed-in server before it is cloned, and editing
            // then happens on the clone.
            server.ResetChangeFlags();

            Server cloned = (Server)server.Clone();
            cloned.DataStore = DataModel;
            // Edits on the clone are routed to OnEditableDataChanged.
            cloned.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SelectedServer_PropertyChanged);

            // The previous settings manager is disposed before a new one is bound to the clone.
            if (serverSettings != null)
                serverSettings.Dispose();
            serverSettings = new ServerSettingsManager(DataModel, cloned);
            serverSettings.UseTransaction = true;
            serverSettings.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(serverSettings_PropertyChanged);
            serverSettings.ListChanged += new System.ComponentModel.ListChangedEventHandler(serverSettings_ListChanged);
            // Handlers are attached before BeginChanges, and the whole setup runs before the
            // selection is set.
            serverSettings.BeginChanges();

            // Rebuilt before SelectedServer is assigned, so the site list is already current when
            // OnSelectedObjectChanged fires.
            MakeCustomSites();

            SelectedServer = cloned;
        }

        /// <summary>
        /// Typed wrapper that passes straight to Load.
        /// </summary>
        public void LoadData(Server server)
        {
            Load(server);
        }

        /// <summary>
        /// objParam is ignored. The new server is enabled, typed as an interop server and given
        /// port 8746; it is not cloned and is added to the data only by EndNew. The settings setup
        /// matches Load.
        /// </summary>
        public object AddNew(object objParam)
        {
            Server server = new Server();
            isAddingNew = true;

            server.Enabled = true;
            server.ServerType = ServerType.InteropServer;
            server.Port = Convert.ToInt32(8746);
            server.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SelectedServer_PropertyChanged);

            if (serverSettings != null)
                serverSettings.Dispose();
            serverSettings = new ServerSettingsManager(DataModel, server);
            serverSettings.UseTransaction = true;
            serverSettings.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(serverSettings_PropertyChanged);
            serverSettings.ListChanged += new System.ComponentModel.ListChangedEventHandler(serverSettings_ListChanged);
            serverSettings.BeginChanges();

            MakeCustomSites();

            SelectedServer = server;
            return SelectedServer;
        }

        /// <summary>
        /// Overload that passes null to AddNew(object).
        /// </summary>
        public object AddNew()
        {
            return AddNew(null);
        }

        /// <summary>
        /// Does nothing unless adding a new server. Unlike SaveChanges, it resolves the address
        /// every time, and it adds the server to the task before saving the settings.
        /// </summary>
        public void EndNew()
        {
            if (!IsAddingNew)
                return;

            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    Server.ResolveHostname = true;
                    try
                    {
                        if (UseHostName)
                            SelectedServer.SetIPByHostName();
                        else
                            SelectedServer.SetHostNameByIP();
                    }
                    finally
                    {
                        Server.ResolveHostname = false;
                    }

                    task.AddEntity(SelectedServer);
                    serverSettings.SaveChanges(task);
                    task.Commit();
                }

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);

                OnErrorMessageRaised(string.Format(Resources.SaveFailedWithError, Resources.Save), Resources.ServerConnectionSetup, ex);
            }
        }

        /// <summary>
        /// Reverts only the settings; the new server object stays selected.
        /// </summary>
        public void CancelNew()
        {
            if (!IsAddingNew)
                return;

            serverSettings.CancelChanges();
            OnCancelChangesFinished();
        }

        /// <summary>
        /// Gathers every error before reporting them in one OnValidationError call. It also trims
        /// the hostname in place, so " srv " becomes "srv" even if validation then fails.
        /// </summary>
        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();

            SelectedServer.HostName = SelectedServer.HostName.Trim();
            // Only the address chosen by UseHostName is checked for presence; the IP must also
            // pass NetUtilities.IsIPAddress.
            if (UseHostName)
            {
                if (String.IsNullOrEmpty(SelectedServer.HostName))
                {
                    errors.Add(new ValidationError(SelectedServer.HostName.ToString(), Resources.MsgEmptyHostName));
                }
            }
            else
            {
                if (SelectedServer.IP == null || SelectedServer.IP.Length <= 0)
                    errors.Add(new ValidationError(String.Empty, Resources.MsgEmptyIP));
                else if (SelectedServer.IP.Length > 0 && !NetUtilities.IsIPAddress(SelectedServer.IP))
                    errors.Add(new ValidationError(EntityField.Server_IP, Resources.MsgInvalidIP));
            }

            // Looks for another interop server with a different ID that uses the same address. The
            // hostname is compared whenever it is non-empty, even in IP mode, and the IP is
            // compared only when the hostname is empty; comparison is case-sensitive.
            if (!String.IsNullOrEmpty(SelectedServer.HostName) || !String.IsNullOrEmpty(SelectedServer.IP))
            {
                foreach (Server server in Servers)
                {
                    if (server.ServerType != ServerType.InteropServer || server.ID == SelectedServer.ID)
                        continue;

                    if (!String.IsNullOrEmpty(SelectedServer.HostName))
                    {
                        if (SelectedServer.HostName != server.HostName)
                            continue;

                        errors.Add(new ValidationError(EntityField.Server_HostName, Resources.MsgAlreadyExistHostName));
                    }
                    else
                    {
                        if (SelectedServer.IP != server.IP)
                            continue;

                        errors.Add(new ValidationError(EntityField.Server_IP, Resources.MsgAlreadyExistIP));
                    }

                    // Reached only after a duplicate error was added, since servers that don't
                    // match hit continue, so at most one duplicate error is reported.
                    break;
                }
            }

            //Check port
            if (!NetUtilities.IsValidPortAddress(SelectedServer.Port))
                errors.Add(new ValidationError(EntityField.Server_Port, Resources.MsgInvalidPort));

            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }

            return true;
        }

        #endregion

        #region IDispose Members

        ///// <summary>
        ///// Disposal process
        ///// </summary>
        public override void Dispose()
        {
            // Only the settings manager is released here.
            if (serverSettings != null)
                serverSettings.Dispose();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds CustomSites from the current Sites, for use after the site data has changed.
        /// </summary>
        public void UpdateSites()
        {
            MakeCustomSites();
        }
        #endregion

        #region Method

        /// <summary>
        /// Returns null when nothing is selected; otherwise looks up the selected server's SiteID
        /// in Sites.
        /// </summary>
        public Site GetSiteBySelectedServer()
        {
            if (SelectedServer == null)
                return null;

            return GetSiteByID(SiteID);
        }

        /// <summary>
        /// Searches the full Sites list, including the user-group sites that CustomSites leaves
        /// out.
        /// </summary>
        public Site GetSiteByID(int id)
        {
            return Sites.Find(EntityField.Site_SiteID, id);
        }
        #endregion

        #region Method(EventHadler)
        /// <summary>
        /// This handler and the two settings handlers below all report edits through
        /// OnEditableDataChanged.
        /// </summary>
        private void SelectedServer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        private void serverSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        private void serverSettings_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            OnEditableDataChanged();
        }
        #endregion
    }
}
