/*
 * Edits one server connection: a Server together with its StorageServer and the streaming relay
 * servers attached to that storage server. The edit either loads an existing server or builds a
 * new one. Load works on clones, so edits stay off the DataModel's entities until SaveChanges or
 * EndNew writes them in a single TransactionTask. IsSaveOK trims and checks the fields and reports
 * every error at once through OnValidationError. Property and list change events on the edited
 * objects are forwarded to OnEditableDataChanged. Most members dereference SelectedServer and
 * SelectedStorageServer, so Load or AddNew must run before them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;

using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Serves both editing modes: the IEditableItem members handle an existing server, and the
    /// IEditableNewItem members create a new one.
    /// </summary>
    public class PmodSSConnection : PmodPageBase, IEditableItem, IEditableNewItem
    {
        // event
        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;

        // data
        private Teldalia.Common.Entities.Server originalServer;
        /// <summary>
        /// The working storage server: a clone from Load, or a fresh object from AddNew.
        /// </summary>
        StorageServer selectedStorageServer;
        TeldaliaNodeType selectedNodeType;
        /// <summary>
        /// Site choices for the server: every non-custom-group site, sorted, with an unassigned
        /// entry at the top.
        /// </summary>
        SortedBindingList<Site> customSites = new SortedBindingList<Site>();

        /// <summary>
        /// Picks the direction of name resolution on save (host name to IP, or IP to host name) and
        /// which of the two fields IsSaveOK requires.
        /// </summary>
        bool useHostName = false;
        /// <summary>
        /// Backing flag for UseStreamingAddress. The SelectedStorageServer setter derives it from
        /// the stored address.
        /// </summary>
        bool useStreamingAddress = false;

        /// <summary>
        /// Cloned relay servers for the selected storage server. List change tracking lets
        /// IsUnsavedChanges notice adds and removes.
        /// </summary>
        SortedBindingList<StreamingRelayServer> streamingRelayServers
            = new SortedBindingList<StreamingRelayServer>();

        // constructor
        public PmodSSConnection(PmodConfigManager model) 
            : base(model) 
        {
        }

        /// <summary>
        /// The setter refreshes useHostName before raising the change event, so listeners already
        /// read the new flag.
        /// </summary>
        public override Object SelectedEntity
        {
            get { return selectedEntity; }
            set
            {
                selectedEntity = value;
                useHostName = IsUseHostName();
                OnSelectedObjectChanged(selectedEntity);
            }
        }

        public Server SelectedServer
        {
            get { return (Server)SelectedEntity; }
            set
            {
                SelectedEntity = value;
            }
        }

        public int SelectedServerIndex
        {
            get
            {
                return Servers.IndexOf(SelectedServer);
            }
        }

        /// <summary>
        /// Whenever a storage server is set, UseStreamingAddress is re-derived from it. A null or
        /// empty StreamingAddress gives false, and a null storage server also gives false.
        /// </summary>
        public StorageServer SelectedStorageServer
        {
            get { return selectedStorageServer; }
            set
            {
                selectedStorageServer = value;
                if (selectedStorageServer == null)
                {
                    useStreamingAddress = false;
                }
                else
                {
                    useStreamingAddress =
                        !string.IsNullOrEmpty(selectedStorageServer.StreamingAddress);
                }
            }
        }
        
        public int SelectedStorageServerIndex
        {
            get
            {
                return StorageServers.IndexOf(SelectedStorageServer);
            }
        }

        public TeldaliaNodeType SelectedNodeType
        {
            get { return selectedNodeType; }
            set
            {
                selectedNodeType = value;
            }
        }

        /// <summary>
        /// Returns false while nothing is loaded. Otherwise a pending new item, a changed server or
        /// storage server, or a changed relay list each count as unsaved work.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                if (SelectedServer == null || SelectedStorageServer == null)
                {
                    return false;
                }
                if (isAddingNew || SelectedServer.HasChanged() || SelectedStorageServer.HasChanged())
                {
                    return true;
                }
                if (streamingRelayServers.IsListChanged)
                {
                    return true;
                }
                return false;
            }
        }

        public bool UseHostName
        {
            get { return useHostName; }
            set
            {
                useHostName = value;
            }
        }

        /// <summary>
        /// Assigning the current value does nothing. Switching off clears StreamingAddress, so the
        /// saved storage server drops the address instead of keeping a hidden one.
        /// </summary>
        public bool UseStreamingAddress
        {
            get { return useStreamingAddress; }
            set
            {
                if (useStreamingAddress == value)
                {
                    return;
                }
                useStreamingAddress = value;
                if (!useStreamingAddress)
                {
                    SelectedStorageServer.StreamingAddress = string.Empty;
                }
            }
        }

        public SortedBindingList<Site> CustomSites
        {
            get
            {
                return customSites;
            }
        }

        public SortedBindingList<Server> Servers
        {
            get { return DataModel.Servers; }
        }

        public SortedBindingList<StorageServer> StorageServers
        {
            get { return DataModel.StorageServers; }
        }

        protected SortedBindingList<Site> Sites
        {
            get { return DataModel.Sites; }
        }

        /// <summary>
        /// Yields 0 while adding a new server and 1 when an existing one is loaded.
        /// </summary>
        private int ExistedServerCount
        {
            get
            {
                if (IsAddingNew)
                {
                    return 0;
                }
                return 1;
            }
        }

        public SortedBindingList<StreamingRelayServer> StreamingRelayServers
        {
            get { return streamingRelayServers; }
        }

        #region On event handlers
        /// <summary>
        /// Raises the event only when a handler is attached, which avoids a null delegate call.
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
            {
                return;
            }
            SaveChangesFinished(this, EventArgs.Empty);
        }

        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
            {
                return;
            }
            CancelChangesFinished(this, EventArgs.Empty);
        }
        #endregion On event handlers

        /// <summary>
        /// Turns off host name resolution on the Server type, so ordinary edits don't trigger
        /// lookups, then prepares the relay list.
        /// </summary>
        protected override void InitPmod()
        {
            Server.ResolveHostname = false;
            InitStreamingRelayServer();
        }

        /// <summary>
        /// Connects the relay list to the DataModel and turns on both change notification and list
        /// change tracking.
        /// </summary>
        void InitStreamingRelayServer()
        {
            streamingRelayServers.DataStore = DataModel;
            streamingRelayServers.EnableChangeNotification(true);
            streamingRelayServers.EnableListChangeTracking(true);

            // Removing the handler before adding it keeps exactly one subscription, even if
            // initialisation runs again.
            streamingRelayServers.ListChanged -= streamingRelayServers_ListChanged;
            streamingRelayServers.ListChanged += streamingRelayServers_ListChanged;
        }

        /// <summary>
        /// Rebuilds the site picker list from DataModel.Sites. Sites whose CustomGroup has type
        /// CustomGroup are left out.
        /// </summary>
        private void MakeCustomSites()
        {
            customSites.Clear();

            Site unassigned = new Site();
            unassigned.SiteID = 0;
            unassigned.DisplayText = "[" + Properties.Resources.Unassigned + "]";

            foreach (Site site in Sites)
            {
                if (site.CustomGroup == null ||
                    site.CustomGroup.GroupType != CustomGroupType.CustomGroup)
                {
                    customSites.Add(site);
                }
            }
            // The sort runs before the unassigned entry is inserted, so that entry stays first.
            // Example: sites B, A and a custom-group site C give [Unassigned], A, B.
            customSites.Sort("DisplayText");
            customSites.Insert(0, unassigned);
        }

        /// <summary>
        /// Reloads the relay list with clones of the DataModel's relays whose StorageServerID
        /// matches the selected storage server. SelectedStorageServer must therefore be set first.
        /// </summary>
        private void MakeStreamingRelayServer()
        {
            // Events stay off while the list is rebuilt, so a reload doesn't look like a user edit
            // in OnEditableDataChanged.
            streamingRelayServers.RaiseListChangedEvents = false;
            streamingRelayServers.Clear();
            SortedBindingList<StreamingRelayServer> addedStreamingRelayServers
                = DataModel.GetEntityList<StreamingRelayServer>().Filter(EntityField.StreamingRelayServer_StorageServerID, SelectedStorageServer.ID);
            if (addedStreamingRelayServers != null && addedStreamingRelayServers.Count > 0)
            {
                foreach (StreamingRelayServer stream in addedStreamingRelayServers)
                {
                    streamingRelayServers.Add(stream.Clone());
                }
            }
            // Clearing the tracking lists makes the freshly loaded contents the new baseline, so
            // IsListChanged starts out false.
            streamingRelayServers.ClearChangeTrackingLists();
            streamingRelayServers.RaiseListChangedEvents = true;
        }

        #region IEditableItem Members
        /// <summary>
        /// Saves the server, the storage server and the relay list in one transaction. On failure
        /// it logs, raises an error message and keeps the edits in the working objects.
        /// </summary>
        public void SaveChanges()
        {
            string plainRemotePassword = null;
            try
            {
                using (TransactionTask task = new TransactionTask(this.DataModel))
                {
                    // Names are resolved only when the IP or host name was edited. The finally
                    // block switches the static flag off again even if resolution throws.
                    if (SelectedServer.IPChanged() || SelectedServer.HostNameChanged())
                    {
                        Server.ResolveHostname = true;
                        try
                        {
                            if (useHostName)
                            {
                                SelectedServer.SetIPByHostName();
                            }
                            else
                            {
                                SelectedServer.SetHostNameByIP();
                            }
                        }
                        finally
                        {
                            Server.ResolveHostname = false;
                        }
                    }
                    // The remote password is hashed only when it was edited, so an already hashed
                    // value isn't hashed a second time. The plain text is kept so the catch block
                    // can put it back in the field.
                    if (SelectedStorageServer.IsRemoteServer &&
                        SelectedStorageServer.RemotePasswordChanged())
                    {
                        plainRemotePassword = SelectedStorageServer.RemotePassword;
                        SelectedStorageServer.RemotePassword 
                            = TeldaliaEncryption.GetMd5Hash(SelectedStorageServer.RemotePassword);
                    }
                    task.UpdateEntity<Server>(SelectedServer);
                    task.UpdateEntity<StorageServer>(SelectedStorageServer);
                    task.SaveEntityList<StreamingRelayServer>(streamingRelayServers);
                    task.Commit();
                    // Once the commit succeeds the plain copy is dropped, so a later failure
                    // cannot overwrite the stored hash with plain text.
                    plainRemotePassword = null;
                    // Taking fresh clones after the commit resets the relay change tracking to
                    // match what was just saved.
                    MakeStreamingRelayServer();
                    OnSaveChangesFinished();
                }
            }
            catch (Exception ex)
            {
                if (plainRemotePassword != null)
                {
                    SelectedStorageServer.RemotePassword = plainRemotePassword;
                }
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, ex);
            }
        }

        /// <summary>
        /// Reverts both entities. A failing Reset is only logged. The change flags are cleared
        /// anyway, and the relay list is reloaded from the DataModel, which drops any added or
        /// removed relays.
        /// </summary>
        public void CancelChanges()
        {
            try
            {
                SelectedServer.Reset();
                SelectedStorageServer.Reset();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            SelectedServer.ResetChangeFlags();
            SelectedStorageServer.ResetChangeFlags();
            MakeStreamingRelayServer();
            OnCancelChangesFinished();
        }

        /// <summary>
        /// Starts editing an existing server and throws when the argument is not a Server. The
        /// order matters: the storage server must be set before MakeStreamingRelayServer filters by
        /// its ID, and SelectedServer is assigned last, so the change event fires after everything
        /// else is ready.
        /// </summary>
        public void Load(Object objEntity)
        {
            Server entity = objEntity as Server;
            if(entity == null)
            {
                throw new Exception("Not selected entity");
            }

            isAddingNew = false;
            // The change flags on the source entity are cleared before it is cloned.
            entity.ResetChangeFlags();
            Server copy = entity.Clone();

            copy.DataStore = DataModel;
            // Edits on the copy are forwarded to OnEditableDataChanged.
            copy.PropertyChanged += SelectedServer_PropertyChanged;

            SelectedNodeType = copy.GetNodeType();

            SelectedStorageServer = copy.StorageServer.Clone();
            SelectedStorageServer.DataStore = DataModel;
            SelectedStorageServer.PropertyChanged += SelectedStorageServer_PropertyChanged;

            MakeCustomSites();
            MakeStreamingRelayServer();

            originalServer = entity;
            SelectedServer = copy;
        }
        #endregion IEditableItem Members

        #region IEditableNewItem Members
        /// <summary>
        /// Typed entry point that hands the server to Load.
        /// </summary>
        public void LoadData(Server server)
        {
            Load(server);
        }

        /// <summary>
        /// Builds a new server of the node type passed in and throws for any other argument type. A
        /// RemoteGateway type gives ServerType.RemoteGateway and a remote storage server; every
        /// other type gives ServerType.StorageServer.
        /// </summary>
        public Object AddNew(Object objParam)
        {
            if (!(objParam is TeldaliaNodeType))
            {
                throw new Exception("Parameter is invalid for add new entity");
            }

            SelectedNodeType = (TeldaliaNodeType)objParam;

            Server newServer = new Server();
            StorageServer storageServer = new StorageServer();

            SortedBindingList<StorageServer> storageServers = new SortedBindingList<StorageServer>();

            isAddingNew = true;
            newServer.Enabled = true;
            if (SelectedNodeType == TeldaliaNodeType.RemoteGateway)
            {
                newServer.ServerType = ServerType.RemoteGateway;
                storageServer.IsRemoteServer = true;
            }
            else
            {

                newServer.ServerType = ServerType.StorageServer;
            }

            // Default port values for a new server; IsSaveOK checks them like any edited port.
            newServer.Port = Convert.ToInt32(8734);
            storageServer.TCPLivePort = Convert.ToInt32(7000);
            storageServer.TCPPlaybackPort = Convert.ToInt32(7001);

            newServer.PropertyChanged += SelectedServer_PropertyChanged;
            storageServer.PropertyChanged += SelectedStorageServer_PropertyChanged;

            // The new storage server is wrapped in a one-item list and attached to the new server.
            storageServers.Add(storageServer);
            newServer.StorageServers = storageServers;

            // Must be set before MakeStreamingRelayServer, which filters by this storage server's
            // ID.
            SelectedStorageServer = storageServer;

            MakeCustomSites();
            MakeStreamingRelayServer();
            
            SelectedServer = newServer;

            return SelectedServer;
        }
     
        /// <summary>
        /// Commits a server started by AddNew and returns at once unless adding is in progress.
        /// Names are always resolved here, and a remote password is always hashed, because every
        /// field is new. The relay list is not saved by this method.
        /// </summary>
        public void EndNew()
        {
            if (!IsAddingNew)
            {
                return;
            }

            string plainRemotePassword = null;
            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    Server.ResolveHostname = true;
                    try
                    {
                        if (useHostName)
                        {
                            SelectedServer.SetIPByHostName();
                        }
                        else
                        {
                            SelectedServer.SetHostNameByIP();
                        }
                    }
                    finally
                    {
                        Server.ResolveHostname = false;
                    }
                    // The storage server's ServerID is copied from the server only after
                    // AddEntity, so it takes the ID the server holds at that point.
                    task.AddEntity<Server>(SelectedServer);
                    SelectedStorageServer.ServerID = SelectedServer.ID;

                    if (SelectedStorageServer.IsRemoteServer)
                    {
                        plainRemotePassword = SelectedStorageServer.RemotePassword;
                        SelectedStorageServer.RemotePassword
                            = TeldaliaEncryption.GetMd5Hash(SelectedStorageServer.RemotePassword);
                    }
                    task.AddEntity<StorageServer>(SelectedStorageServer);
                    task.Commit();
                    plainRemotePassword = null;
                    OnSaveChangesFinished();
                }
            }
            catch (Exception ex)
            {
                // Puts the plain remote password back after a failure, so the form doesn't show
                // the hash and a retry hashes the original text.
                if (plainRemotePassword != null)
                {
                    SelectedStorageServer.RemotePassword = plainRemotePassword;
                }
                LogWriter.WriteLogEntry(ex);
                OnMessageRaised(new MessageInformation(MessageType.Error,
                    Properties.Resources.ServerConnectionSetup,
                    string.Format(Properties.Resources.AddFailedWithError,
                        Properties.Resources.StorageServer),
                    MessageBoxButtons.OK, ex));
            }
        }
     
        /// <summary>
        /// Does nothing unless adding is in progress. It only clears the change flags and signals
        /// cancellation; the new objects stay selected.
        /// </summary>
        public void CancelNew()
        {
            if (!IsAddingNew)
            {
                return;
            }

            SelectedServer.ResetChangeFlags();
            SelectedStorageServer.ResetChangeFlags();
            OnCancelChangesFinished();
        }

        /// <summary>
        /// Collects every validation error, reports them in one OnValidationError call and returns
        /// false. Returns true when there are none. It trims the name, host name and IP first, and
        /// that writes the trimmed values back to the working objects.
        /// </summary>
        public bool IsSaveOK()
        {
            var errors = new List<ValidationError>();
            SelectedStorageServer.Name = SelectedStorageServer.Name.Trim();
            SelectedServer.HostName = SelectedServer.HostName.Trim();
            SelectedServer.IP = SelectedServer.IP.Trim();

            // The license limit applies only when this save would newly enable a server: one being
            // added, or one that was loaded disabled.
            if (isAddingNew || (originalServer.Enabled == false))
            {
                if (DataModel.LicenseManager.CanMakeEnableSS == false && SelectedServer.Enabled)
                {
                    errors.Add(new ValidationError(EntityField.Server_Enabled,
                        Properties.Resources.Error_CannotMakeEnableBecauseOfLicense));
                }
            }

            if (string.IsNullOrEmpty(SelectedStorageServer.Name))
            {
                errors.Add(new ValidationError(EntityField.StorageServer_Name, Properties.Resources.MsgEmptyServerName));
            }
            else
            {
                // Each other storage server with the same name and a different ID adds its own
                // duplicate error.
                foreach (StorageServer item in StorageServers.Filter(EntityField.StorageServer_Name,
                    SelectedStorageServer.Name))
                {
                    if (item.ID != SelectedStorageServer.ID)
                    {
                        errors.Add(new ValidationError(EntityField.StorageServer_Name,
                            Properties.Resources.MsgDuplicateServerName));
                    }
                }
            }

            if (UseHostName)
            {
                if (string.IsNullOrEmpty(SelectedServer.HostName))
                {
                    errors.Add(new ValidationError(EntityField.Server_HostName,
                        Properties.Resources.MsgEmptyHostName));
                }
            }
            else
            {
                if (string.IsNullOrEmpty(SelectedServer.IP))
                {
                    errors.Add(new ValidationError(EntityField.Server_IP,
                        Properties.Resources.MsgEmptyIP));
                }

                if (!string.IsNullOrEmpty(SelectedServer.IP) &&
                    !NetUtilities.IsIPAddress(SelectedServer.IP))
                {
                    errors.Add(new ValidationError(EntityField.Server_IP,
                        Properties.Resources.MsgInvalidIP));
                }
            }

            // A non-empty host name is compared by host name; otherwise the IP is compared. Only
            // other servers of type StorageServer are checked. The break after the first match
            // limits this to one duplicate error.
            if (!string.IsNullOrEmpty(SelectedServer.HostName) ||
                !string.IsNullOrEmpty(SelectedServer.IP))
            {
                foreach (Server otherServer in Servers)
                {
                    if (otherServer.ServerType != ServerType.StorageServer)
                    {
                        continue;
                    }
                    if (otherServer.ID == SelectedServer.ID)
                    {
                        continue;
                    }
                    if (!string.IsNullOrEmpty(SelectedServer.HostName))
                    {
                        if (SelectedServer.HostName != otherServer.HostName)
                        {
                            continue;
                        }
                        errors.Add(new ValidationError(EntityField.Server_HostName,
                            Properties.Resources.MsgAlreadyExistHostName));
                    }
                    else
                    {
                        if (SelectedServer.IP != otherServer.IP)
                        {
                            continue;
                        }
                        errors.Add(new ValidationError(EntityField.Server_IP,
                            Properties.Resources.MsgAlreadyExistIP));
                    }
                    break;
                }
            }

            // A streaming address, when used, must be an IP address; host names are rejected here.
            if (UseStreamingAddress && !NetUtilities.IsIPAddress(SelectedStorageServer.StreamingAddress))
            {
                errors.Add(new ValidationError(EntityField.StorageServer_StreamingAddress,
                    Properties.Resources.MsgInvalidStreamingAddress));
            }
            if (!NetUtilities.IsValidPortAddress(SelectedServer.Port))
            {
                errors.Add(new ValidationError(EntityField.Server_Port, Properties.Resources.MsgInvalidPort));
            }
            if (!NetUtilities.IsValidPortAddress(SelectedStorageServer.TCPLivePort))
            {
                errors.Add(new ValidationError(EntityField.StorageServer_TCPLivePort, Properties.Resources.MsgInvalidPort));
            }
            if (!NetUtilities.IsValidPortAddress(SelectedStorageServer.TCPPlaybackPort))
            {
                errors.Add(new ValidationError(EntityField.StorageServer_TCPPlaybackPort, Properties.Resources.MsgInvalidPort));
            }
            // Remote gateways must have a remote login. A null or empty value fails.
            if (SelectedNodeType == TeldaliaNodeType.RemoteGateway)
            {
                if (SelectedStorageServer.RemoteLogin == null || SelectedStorageServer.RemoteLogin.Length <= 0)
                {
                    errors.Add(new ValidationError(EntityField.StorageServer_RemoteLogin, "Please enter remote user id."));
                }
            }

            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }
            return true;
        }

        #endregion IEditableNewItem Members

        public bool IsUseHostName()
        {
            if (SelectedServer == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(SelectedServer.HostName))
            {
                return false;
            }

            if (NetUtilities.IsIPAddress(SelectedServer.HostName))
            {
                return false;
            }
            return true;
        }

        public override void Dispose()
        {
        }

        /// <summary>
        /// Call after the site data changes, so the picker list is rebuilt.
        /// </summary>
        public void UpdateSites()
        {
            MakeCustomSites();
        }

        // site 0 is assigned to none site
        public Site GetSiteBySelectedServer()
        {
            if (SelectedServer == null)
            {
                return null;
            }
            return GetSiteByID(SelectedServer.SiteID);
        }

        /// <summary>
        /// Looks up a site in DataModel.Sites by its SiteID.
        /// </summary>
        public Site GetSiteByID(int id)
        {
            return Sites.Find(EntityField.Site_SiteID, id);
        }

        /// <summary>
        /// Any edit to the working server is reported as an editable-data change.
        /// </summary>
        private void SelectedServer_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        private void SelectedStorageServer_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        /// <summary>
        /// Relay list changes are forwarded too. While MakeStreamingRelayServer rebuilds the list,
        /// its events are turned off.
        /// </summary>
        private void streamingRelayServers_ListChanged(Object sender, ListChangedEventArgs e)
        {
            OnEditableDataChanged();
        }
    }
}
