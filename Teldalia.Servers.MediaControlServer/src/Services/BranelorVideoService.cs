/*
 * Handles remote video control requests by passing them to a BranelorVSStorageServerManager, and
 * keeps that manager in step with data, session and connection events. The constructor attaches
 * handlers to the data store, the captain service, SessionManager and the GenuineChannels global
 * event, then loads the storage server list from the data service. Initialize and Uninitialize
 * only forward to the manager. Each remote call first resolves a BranelorVSRemoteHost for the
 * caller, building one from the current session on first use, and a caller must register a
 * callback before ControlService accepts commands. Session starts and entity changes start or stop
 * storage servers, while ended sessions and closed connections release what they held.
 */
using System;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Servers.MediaControlServer.VideoSystem;
using Teldalia.Servers.MediaControlServer.VideoSystem.Adapter;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Servers.Common;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Security;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Teldalia.Servers.MediaControlServer.Security;

using Belikov.GenuineChannels.TransportContext;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Net;
using Teldalia.Common.Watchdog;

using Teldalia.Servers.MediaControlServer.VideoSystem.Types;


namespace Teldalia.Servers.MediaControlServer.Services
{
    public class BranelorVideoService : MarshalByRefForever, Teldalia.Common.Interfaces.IMCSVideoService
    {
        private const double SERVICE_VERSION = 1.0;

        /// <summary>
        /// Serializes remote host lookup and creation in CheckCurrentRemoteHost, so that two
        /// concurrent calls from one caller do not both create a host.
        /// </summary>
        object lockSession = new object();

        /// <summary>
        /// Holds the per-storage-server state; control requests and most event handlers below go
        /// through it.
        /// </summary>
        private BranelorVSStorageServerManager _storageServerManager;
        private BranelorDataStore _dataStore;
        private BranelorDataService _dataService;
        private BranelorCaptainService _captainService;

        public BranelorVideoService(BranelorServiceManager serviceManager)
        {
            _dataStore = serviceManager.DataStore;
            _dataService = serviceManager.DataService;
            // Additions, deletions and updates in the store reach _dataStore_DataChanged.
            _dataStore.DataChanged += new EntityListChangeHandler(_dataStore_DataChanged);

            _captainService = serviceManager.CaptainService;
            _captainService.ServerConnected += new ServerConnectedHandler(captainService_ServerConnected);
            _captainService.ServerDisconnected += new ServerConnectedHandler(_captainService_ServerDisconnected);

            // Session start and end drive the storage server and remote host lifecycles handled
            // below.
            SessionManager.SessionStarted += new EventHandler<SessionEventArgs>(SessionManager_SessionStarted);
            SessionManager.SessionEnded += new EventHandler<SessionEventArgs>(SessionManager_SessionEnded);
            // Built from the same service manager and then filled by LoadServers below.
            _storageServerManager = new BranelorVSStorageServerManager(serviceManager);

            // hook up event
            Belikov.GenuineChannels.DotNetRemotingLayer.GenuineGlobalEventProvider.GenuineChannelsGlobalEvent += new Belikov.GenuineChannels.DotNetRemotingLayer.GenuineChannelsGlobalEventHandler(GenuineChannelsEventHandler);

            Server branelorServer = _dataService.BranelorServerRecord;
            // Every StorageServer entity known to the data service is handed to the manager
            // together with the data store.
            SortedBindingList<StorageServer> storageServers = _dataService.GetEntityList<StorageServer>();
            _storageServerManager.LoadServers(_dataStore, storageServers);
        }

        /// <summary>
        /// Runs Uninitialize, then detaches each handler that the constructor attached.
        /// </summary>
        ~BranelorVideoService()
        {
            Uninitialize();

            _dataStore.DataChanged -= new EntityListChangeHandler(_dataStore_DataChanged);
            _captainService.ServerConnected -= new ServerConnectedHandler(captainService_ServerConnected);
            _captainService.ServerDisconnected -= new ServerConnectedHandler(_captainService_ServerDisconnected);
            SessionManager.SessionStarted -= new EventHandler<SessionEventArgs>(SessionManager_SessionStarted);
            SessionManager.SessionEnded -= new EventHandler<SessionEventArgs>(SessionManager_SessionEnded);

            Belikov.GenuineChannels.DotNetRemotingLayer.GenuineGlobalEventProvider.GenuineChannelsGlobalEvent -= new Belikov.GenuineChannels.DotNetRemotingLayer.GenuineChannelsGlobalEventHandler(GenuineChannelsEventHandler);
        }

        public void Initialize()
        {
            _storageServerManager.Initialize();
        }

        public void Uninitialize()
        {
            _storageServerManager.Uninitialize();
        }

        private BranelorVSRemoteHost CheckRemoteHost()
        {
            BranelorVSRemoteHost currRemoteHost = BranelorVSRemoteHost.GetCurrentHost();
            if (currRemoteHost == null)
            {
                throw new InvalidRequestException(SeverityLevel.Error, LoggingLevel.Normal, "BRANELOR VideoService", "Invalid session");
            }
            return currRemoteHost;
        }

        private bool IsLocalClient()
        {
            return false;
        }

        private bool IsLocalDevice(int DeviceID)
        {
            return true;
        }


        #region Implementation of IVideoService
        /// <summary>
        /// Stores the caller's callback on its remote host, creating the host from the session if
        /// needed; ControlService refuses commands until this is done.
        /// </summary>
        public void RegisterCallback(IVideoCallback Callback)
        {
            BranelorVSRemoteHost remoteHost = CheckCurrentRemoteHost();
            if (remoteHost == null)
            {
                return;
            }

            remoteHost.VideoContextHandler = Callback;
        }

        /// <summary>
        /// The request goes to the manager with the calling remote host, ServiceID and CommandID;
        /// the manager fills OutputParameters and returns the command context.
        /// </summary>
        public CommandContext ControlService(int ProxyID, int ServiceID, int CommandID, IVideoParameters InputParameters, ref IVideoParameters OutputParameters, int ExecuteMode, int LifeTime)
        {
            BranelorVSRemoteHost remoteHost = CheckCurrentRemoteHost();
            if (remoteHost == null)
            {
                throw new VideoSystemException(VideoSystemExceptionCode.GeneralCommandFail, "Remote Host not registered", ServiceID, CommandID);
            }

            // Commands fail with CallbackNotRegistered until RegisterCallback has set a handler
            // for this host.
            if (remoteHost.VideoContextHandler == null)
            {
                throw new VideoSystemException(VideoSystemExceptionCode.CallbackNotRegistered, "VideoCallback was not registered", ServiceID, CommandID);
            }

            return _storageServerManager.ControlService(remoteHost, ServiceID, CommandID, InputParameters, ref OutputParameters, ExecuteMode, LifeTime);
        }
        #endregion

        #region Implementaion of IMarshalByRefObject
        public bool IsAlive()
        {
            return true;
        }

        public double GetVersion()
        {
            return SERVICE_VERSION;
        }
        #endregion

        /// <summary>
        /// Always reports OK, so this service never lowers the monitor's combined status.
        /// </summary>
        public ProcessStatusInfo GetServiceStatus()
        {
            return new ProcessStatusInfo(ProcessStatus.OK);
        }

        /// <summary>
        /// Result of GetSessionType for a connection ID.
        /// </summary>
        enum SessionType
        {
            UnknownSession = 0,
            RemoteHost = 1,
            StorageServerConnection = 2,
        }

        /// <summary>
        /// Only RemoteGateway and MediaControlServer server types may connect; a null server is
        /// refused.
        /// </summary>
        private bool IsPermissionAllowBRANELORConnection(Server server)
        {
            if (server == null)
                return false;

            switch (server.ServerType)
            {
                case ServerType.RemoteGateway:
                case ServerType.MediaControlServer:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns the current remoting caller's existing host, or builds one from its session. A
        /// session with no token is refused. When the session has a server, only types allowed by
        /// IsPermissionAllowBRANELORConnection pass, and sessions with no server skip that check.
        /// </summary>
        private BranelorVSRemoteHost CheckCurrentRemoteHost()
        {
            BranelorVSRemoteHost remoteHost = null;
            lock (lockSession)
            {
                remoteHost = BranelorVSRemoteHost.GetCurrentHost();

                if (remoteHost == null)
                {
                    Session session = SessionManager.GetCurrentSession();
                    if (session == null)
                    {
                        // Host details are gathered only so the error message identifies the
                        // unregistered caller.
                        HostInformation hostInfo = Utilities.GetCurrentHostInformation();
                        throw new UserAuthenticationException(SeverityLevel.Error, LoggingLevel.Normal, "BRANELORVideoService", string.Format("Remote session is not registered : Current Uri={0}, RemoteID={1}, LocalID={2}", hostInfo.Uri, hostInfo.RemoteHostUniqueIdentifier, hostInfo.LocalHostUniqueIdentifier));
                    }

                    SecurityToken token = session.Token;
                    string remoteHostAddress = Utilities.GetCurrentRemoteHostAddress();
                    if (token == null)
                    {
                        throw new UserAuthenticationException(SeverityLevel.Error, LoggingLevel.Normal, "BRANELORVideoService", "Token not registered for this session");
                    }
                    if (SessionManager.Server != null)
                    {
                        if (!IsPermissionAllowBRANELORConnection(SessionManager.Server))
                            throw new UserAuthenticationException(SeverityLevel.Error, LoggingLevel.Normal, "BRANELORVideoService", "Does not have access right!");
                    }


                    // The host is built from the current GenuineChannels remote host, its address,
                    // the session token, the user and the server.
                    remoteHost = BranelorVSRemoteHost.CreateRemoteHost(GenuineUtility.CurrentRemoteHost, remoteHostAddress, token, SessionManager.User, SessionManager.Server);
                }
            }
            return remoteHost;
        }

        /// <summary>
        /// Reacts to store changes by entity type. Server additions register storage servers not
        /// yet known by StorageServerID, and server deletions remove them by entity ID.
        /// StorageServer updates that change Enabled start or stop the matching server.
        /// </summary>
        void _dataStore_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            EntityType type = e.EntityType;
            switch (type)
            {
                case EntityType.Server:
                    {
                        if (e.DataChangeType == TypeOfDataChange.DataAdded)
                        {
                            foreach (object obj in e.ChangedEntities)
                            {
                                StorageServer storageServer = (StorageServer)obj;
                                if (storageServer != null)
                                {
                                    BranelorVSStorageServer branelorStorageServer = _storageServerManager.GetStorageServerByStorageServerID(storageServer.StorageServerID);
                                    // This lookup stops a repeated add event from registering the
                                    // same storage server twice.
                                    if (branelorStorageServer == null)
                                    {
                                        branelorStorageServer = _storageServerManager.AddStorageServer(storageServer, _dataStore.BranelorServerRecord);
                                    }
                                }
                            }
                        }
                        else if (e.DataChangeType == TypeOfDataChange.DataDeleted)
                        {
                            foreach (int entityID in e.DeletedEntities)
                            {
                                _storageServerManager.DeleteStorageServer(entityID);
                            }
                        }
                    }
                    break;
                case EntityType.StorageServer:
                    {
                        // Only updates are handled here; each key of UpdateChanges is matched
                        // through GetStorageServerByServerID.
                        if (e.DataChangeType == TypeOfDataChange.DataUpdated)
                        {
                            foreach (int serverID in e.UpdateChanges.Keys)
                            {
                                EntityChanges changes = e.UpdateChanges[serverID];
                                BranelorVSStorageServer branelorStorageServer = _storageServerManager.GetStorageServerByServerID(serverID);
                                if (branelorStorageServer != null)
                                {
                                    // Other changed fields are ignored; only Enabled changes the
                                    // running state.
                                    if (changes.ContainsKey("Enabled"))
                                    {
                                        FieldValueChange change = changes["Enabled"];
                                        // For example, Enabled changed to false calls Stop(true),
                                        // and changed to true calls Start.
                                        bool newValue = (bool)change.NewValue;
                                        if (newValue)
                                        {
                                            branelorStorageServer.Start();
                                        }
                                        else
                                        {
                                            branelorStorageServer.Stop(true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;

                case EntityType.Device:
                    {
                        if (e.DataChangeType == TypeOfDataChange.DataUpdated)
                        {
                            foreach (int deviceID in e.UpdateChanges.Keys)
                            {
                                EntityChanges changes = e.UpdateChanges[deviceID];
                                changes.ContainsKey("StorageServerID");
                            }
                        }
                    }
                    break;
            }
        }

        #region Implementation of event handler
        void captainService_ServerConnected(Server connectedServer)
        {
        }

        void _captainService_ServerDisconnected(Server connectedServer)
        {
        }
        #endregion

        /// <summary>
        /// Tells which kind of party owns a connection ID, checking registered remote hosts before
        /// storage server connections.
        /// </summary>
        private SessionType GetSessionType(string hostID)
        {
            if (BranelorVSRemoteHost.IsHostExist(hostID)) return SessionType.RemoteHost;
            else if (_storageServerManager.GetStorageServerByConnectionID(hostID) != null) return SessionType.StorageServerConnection;
            return SessionType.UnknownSession;
        }

        /// <summary>
        /// When a connection closes or aborts, the storage server bound to that host, if there is
        /// one, releases its connection; other event types and events without host information are
        /// ignored.
        /// </summary>
        void GenuineChannelsEventHandler(object sender, GenuineEventArgs e)
        {
            if (e.HostInformation == null)
                return;

            switch (e.EventType)
            {
                case GenuineEventType.ConnectionClosed:
                case GenuineEventType.ConnectionAborted:
                    {
                        BranelorVSStorageServer storageServer = _storageServerManager.GetStorageServerByHostInfo(e.HostInformation);
                        // Release errors are logged and not thrown back into the GenuineChannels
                        // event dispatch.
                        try
                        {
                            if (storageServer != null)
                                storageServer.ReleaseConnection();
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(ex);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Only server sessions are handled: the session's RelatedEntityID is used as the server ID
        /// and that storage server is started; if none matches, a warning is logged.
        /// </summary>
        void SessionManager_SessionStarted(object sender, SessionEventArgs e)
        {
            if (e.Session.IsServerSession)
            {
                BranelorVSStorageServer branelorServer = _storageServerManager.GetStorageServerByServerID(e.Session.RelatedEntityID);
                if (branelorServer != null)
                {
                    branelorServer.Start();
                }
                else
                {
                    LogWriter.WriteLogEntry(string.Format("[WARNING! ] StorageServer(ServerID={0}, Address={1}) Session not found on SESSION STARTED! [ SessionID={2} ]",
                        e.Session.DisplayName, e.Session.Address, e.Session.SessionID));
                }
            }
        }

        /// <summary>
        /// Undoes what the session set up. A server session uninitializes its storage server and
        /// clears its device connection information. A user session uninitializes and deletes its
        /// remote host, so the next call from that caller builds a new one.
        /// </summary>
        void SessionManager_SessionEnded(object sender, SessionEventArgs e)
        {
            try
            {
                if (e.Session.IsServerSession)
                {
                    BranelorVSStorageServer branelorServer = _storageServerManager.GetStorageServerByServerID(e.Session.RelatedEntityID);
                    if (branelorServer != null)
                    {
                        // The manager is addressed by the record's StorageServerID, not by the
                        // server ID used for the lookup.
                        _storageServerManager.UninitializeStorageServer(branelorServer.StorageServerRecord.StorageServerID);
                        branelorServer.ResetDeviceConnectionInformation();
                    }
                    else
                    {
                        LogWriter.WriteLogEntry(string.Format("[WARNING! ] StorageServer(ServerID={0}, Address={1}) Session not found on SESSION ENDED! [ SessionID={2} ]",
                            e.Session.DisplayName, e.Session.Address, e.Session.SessionID));
                    }
                }
                else
                {
                    BranelorVSRemoteHost host = BranelorVSRemoteHost.GetHostByHostInfo(e.Session.HostInfo);
                    if (host != null)
                    {
                        
                        // The manager's state for the host is released first, then the host's own
                        // registry entry.
                        _storageServerManager.UninitializeRemoteHost(host.HostID);
                        BranelorVSRemoteHost.DeleteRemoteHost(host.HostID);
                    }
                    else
                    {
                        LogWriter.WriteLogEntry(string.Format("[WARNING! ] RemoteHost(UserName={0}, Address={1}) Session not found for SESSION ENDED! [ SessionID={2} ]",
                        e.Session.DisplayName, e.Session.Address, e.Session.SessionID));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged so that no exception leaves this session-ended handler.
                LogWriter.WriteLogEntry(ex);
            }
        }
    }

}
