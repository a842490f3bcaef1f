/*
 * Keeps this media control server's remoting connections to the other enabled servers and runs two
 * kinds of failover. StartRegisterWithServers launches a loop that, every
 * ConnectionRetryIntervalSeconds, walks the enabled Server records, checks live
 * BranelorCaptainConnection entries and starts a per-server RegisterWithServer thread for the
 * rest. Results are written back through DataService.UpdateCustomField and raised as
 * ServerConnected or ServerDisconnected. Storage server failover moves a failed storage server's
 * devices to the failover servers its connection reports, and is undone on reconnect or abnormally
 * when a failover server drops. On a non-gateway node a monitoring thread watches the gateway and
 * starts gateway services locally once it stays unreachable for FailoverCheckDuration minutes; the
 * shared serverConnectionInfos map is locked on itself in most of its uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using System.Xml.Serialization;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.TransportContext;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Security;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Servers.MediaControlServer.Properties;
using Teldalia.Servers.MediaControlServer.Security;
using License = Teldalia.Common.Entities.License;

namespace Teldalia.Servers.MediaControlServer.Services
{
    /// <summary>
    /// Derives from MarshalByRefForever, so remote callers reach this object by reference; it
    /// serves as the captain service for peers and also receives DataStore and GenuineChannels
    /// events.
    /// </summary>
    public class BranelorCaptainService : MarshalByRefForever, IBranelorCaptainService
    {
        /// <summary>
        /// MediaControlServer Services Version
        /// </summary>
        private const double SERVICE_VERSION = 1.0;

        /// <summary>
        /// Supplies the DataStore, DataService, SecurityService and the gateway services start and
        /// stop calls used throughout.
        /// </summary>
        private BranelorServiceManager serviceManager;
        /// <summary>
        /// Keyed by server ID. Entries are created only in RegisterWithServer, removed when a
        /// server is deleted, and the map is emptied when BRANELOR failover starts or stops.
        /// </summary>
        private Dictionary<int, BranelorCaptainConnection> serverConnectionInfos = new Dictionary<int, BranelorCaptainConnection>();

        #region GatewayBRANELOR

        // GatewayBRANELOR 
        private IBranelorCaptainService gatewayCaptain;
        /// <summary>
        /// Server record sent to each peer in RegisterGatewayBRANELOR calls; set by
        /// StartRegisterWithServers and nulled by StopBranelorFailover.
        /// </summary>
        private Server gatewayBRANELOR;
        /// <summary>
        /// Null means no monitoring thread is running; StartGatewayMonitoring checks this before
        /// starting one.
        /// </summary>
        private Thread gatewayMonitoringThread;
        /// <summary>
        /// Host of the gateway that last called RegisterGatewayBRANELOR; a closed connection from
        /// this host restarts gateway monitoring.
        /// </summary>
        private HostInformation gatewayHostinfo;
        /// <summary>
        /// Last moment the gateway counted as reachable. Failover fires on a failed check once now
        /// is past this value plus branelorFailoverCheckDuration minutes.
        /// </summary>
        private DateTime branelorDownTime = DateTime.Now;
        /// <summary>
        /// Chooses the down test in GatewayMonitoring: a remoting IsAlive call for
        /// CannotConnectBRANELOR, or an ICMP ping for CannotPingBRANELOR.
        /// </summary>
        private FailStartReasonType branelorFailoverStartOn = FailStartReasonType.CannotConnectBRANELOR;
        /// <summary>
        /// Minutes of grace. Example: with 1, a gateway last seen at time t is failed over by the
        /// first failed check made after t plus 60 seconds.
        /// </summary>
        private int branelorFailoverCheckDuration = 1;

        #endregion

        #region ServerConnection

        // ServerConnection 
        private Thread connectThread;
        #endregion
        /// <summary>
        /// Only subscribes to data changes and global channel events; no thread runs until
        /// StartRegisterWithServers or StartGatewayMonitoring is called.
        /// </summary>
        public BranelorCaptainService(BranelorServiceManager _serviceManager)
        {
            serviceManager = _serviceManager;
            serviceManager.DataStore.DataChanged += DataStore_DataChanged;
            GenuineGlobalEventProvider.GenuineChannelsGlobalEvent += new
                GenuineChannelsGlobalEventHandler(this.GenuineChannelsEventHandler);
        }
        /// <summary>
        /// Stops the register loop and detaches the channel handler; removal with a new delegate
        /// works because delegates compare equal by target and method.
        /// </summary>
        ~BranelorCaptainService()
        {
            StopRegisterWithServers();
            GenuineGlobalEventProvider.GenuineChannelsGlobalEvent -= new
               GenuineChannelsGlobalEventHandler(this.GenuineChannelsEventHandler);
        }

        #region IDataStore Events

        /// <summary>
        /// Among the handled cases, only Server updates and Server deletions take any action.
        /// </summary>
        private void DataStore_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            switch (e.DataChangeType)
            {
                case TypeOfDataChange.DataAdded:
                    switch (e.EntityType)
                    {
                        case EntityType.License:
                            break;
                        default:
                            break;
                    }
                    break;
                case TypeOfDataChange.DataUpdated:
                    switch (e.EntityType)
                    {
                        case EntityType.License:
                            break;
                        case EntityType.Server:
                            // Changes flagged as state only are skipped; only edits to the server
                            // record itself go on.
                            if (e.IsStateChangeOnly) break;

                            foreach (int id in e.UpdateChanges.Keys)
                            {
                                // The entity is read back from the store by the changed ID.
                                Server server = Data.FindEntityByID<Server>(id);
                                bool isConnected = false;

                                lock (serverConnectionInfos)
                                {
                                    isConnected = serverConnectionInfos.ContainsKey(server.ID) 
                                        && serverConnectionInfos[server.ID].State == ConnectionState.Connected;
                                }

                                // Servers without a live connection are skipped, since there is
                                // nothing to drop or update for them.
                                if (!isConnected) continue;

                                EntityChanges ec = e.UpdateChanges[id];

                                if (!ec.IsCustomFieldChangeOnly)
                                {
                                    // A changed IP or HostName drops the current connection so the
                                    // register loop tries registration again on its next pass.
                                    if (ec.ContainsKey("IP") ||
                                        ec.ContainsKey("HostName"))
                                    {
                                        SetServerDisconnected(server);

                                    }
                                }

                                // A change to either failover setting is pushed to a peer media
                                // control server through ChangedFailoverData.
                                if (e.UpdateChanges[id].ContainsKey(Utilities.GetPropertyName(EntityField.Server_FailoverCheckDuration))
                                    || e.UpdateChanges[id].ContainsKey(Utilities.GetPropertyName(EntityField.Server_FailoverStartOn)))
                                {
                                    ChangedFailoverData();
                                }
                            }

                            break;
                    }
                    break;
                case TypeOfDataChange.DataDeleted:
                    switch (e.EntityType)
                    {
                        case EntityType.Server:
                            // Each deleted server loses its connection entry, and its session is
                            // ended unless that session belongs to a storage server.
                            foreach (int id in e.DeletedEntities)
                            {
                                lock (serverConnectionInfos)
                                {
                                    if (serverConnectionInfos.ContainsKey(id))
                                    {
                                        serverConnectionInfos[id].Disconnect();
                                        serverConnectionInfos.Remove(id);
                                    }
                                }

                                List<Session> sc = SessionManager.GetSessions(id);
                                // Only the first session is inspected to decide the server type;
                                // the double cast goes through object.
                                if (sc.Count > 0 && ((ServerSession)(object)sc[0]).Server.ServerType != ServerType.StorageServer)
                                {
                                    SessionManager.EndSession(id);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case TypeOfDataChange.StateChanged:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shorthand for the service manager's data store, read on each access.
        /// </summary>
        private IDataStore Data
        {
            get { return serviceManager.DataStore; }
        }
        #endregion
      
        #region ServersAccesor

        /// <summary>
        /// Unknown IDs report NotConnected, so callers treat them as candidates for registration.
        /// </summary>
        private ConnectionState GetConnectionState(int serverID)
        {
            lock (serverConnectionInfos)
            {
                if (serverConnectionInfos.ContainsKey(serverID))
                { 
                    return serverConnectionInfos[serverID].State;
                }
                else
                {
                    return ConnectionState.NotConnected;
                }
            }
        }

        /// <summary>
        /// Returns null when no connection exists yet for the ID.
        /// </summary>
        private BranelorCaptainConnection GetConnection(int serverID)
        {
            lock (serverConnectionInfos)
            {
                if (serverConnectionInfos.ContainsKey(serverID))
                {
                    return serverConnectionInfos[serverID];
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region Connect to Servers

        /// <summary>
        /// The failover values come from this node's own DataStore record. The register loop runs
        /// on a background thread, so it does not keep the process alive.
        /// </summary>
        internal void StartRegisterWithServers()
        {
            this.gatewayCaptain = this;
            this.gatewayBRANELOR = serviceManager.DataService.BranelorServerRecord;
            this.branelorFailoverStartOn = serviceManager.DataStore.BranelorServerRecord.FailoverStartOn;
            this.branelorFailoverCheckDuration = serviceManager.DataStore.BranelorServerRecord.FailoverCheckDuration;

            connectThread = new Thread(this.RegisterWithServers);
            connectThread.IsBackground = true;
            connectThread.Start();
        }

        /// <summary>
        /// Aborts the loop thread and waits for it to end; any exception is logged rather than
        /// thrown.
        /// </summary>
        internal void StopRegisterWithServers()
        {
            if (connectThread != null)
            {
                try
                {
                    connectThread.Abort();
                    connectThread.Join();
                    connectThread = null;
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// Runs until gateway services are found stopped after a pass. Each pass handles every
        /// enabled server; exceptions are logged and the loop sleeps before retrying.
        /// </summary>
        private void RegisterWithServers()
        {
            while (true)
            {
                try
                {
                    foreach (Server server in Data.GetEntityList<Server>().Filter(EntityField.Server_Enabled, true))
                    {
                        #region GateWayBRANELOR

                        // This node's own record needs no remoting: it is only marked connected
                        // once and announced.
                        if (serviceManager.DataStore.BranelorServerRecord.ID == server.ID)
                        {
                            if (!server.IsConnected)
                            {
                                // The change goes through a copy passed to UpdateCustomField
                                // rather than by editing the listed entity.
                                Server serverToUpdate = (Server)server.Clone(false);
                                serverToUpdate.IsConnected = true;

                                serviceManager.DataService.UpdateCustomField(serverToUpdate);

                                OnServerConnected(server);
                            }
                            continue;
                        }

                        #endregion

                        bool isConnected = false;

                        #region Already Connected : Ping

                        // A Connected entry is probed with CheckServiceAvaliable; a failed probe
                        // marks the server disconnected and falls through to a new connection
                        // attempt in the same pass.
                        BranelorCaptainConnection connection = GetConnection(server.ID);
                        isConnected = connection != null && connection.State == ConnectionState.Connected;

                        if (isConnected)
                        {
                            isConnected = connection.CheckServiceAvaliable();

                            if (! isConnected)
                            {
                                SetServerDisconnected(server);
                            }
                            else
                            {
                                // The write is skipped when the record already says connected,
                                // which avoids a store update on every pass.
                                if (server.IsConnected) continue; // already connected=> no need to update

                                Server serverToUpdate = (Server)server.Clone(false);
                                serverToUpdate.IsConnected = true;

                                serviceManager.DataService.UpdateCustomField(serverToUpdate);

                                continue;
                            }
                        }

                        #endregion


                        #region Try Connect to Server in Background Thread
                        // The lock is taken again inside GetConnectionState on the same thread,
                        // which Monitor allows. A new attempt starts unless one is already in the
                        // Connecting state; servers without an entry report NotConnected and get a
                        // thread.
                        lock (serverConnectionInfos)
                        {
                            if (GetConnectionState(server.ID) != ConnectionState.Connecting)
                            {
                                ParameterizedThreadStart start = new ParameterizedThreadStart(this.RegisterWithServer);

                                Thread thread = new Thread(start);
                                thread.IsBackground = true;
                                thread.Start(server);
                            }
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }

                // The loop ends once gateway services are not running here, so registration with
                // servers only continues while this node acts as gateway.
                if (serviceManager != null && !serviceManager.IsGatewayServicesStarted)
                {
                    LogWriter.WriteLogEntry("RegisterWithServers Break");
                    break;
                }

                // The interval is read on each pass, so a changed setting takes effect on the next
                // sleep.
                int retrySeconds = Settings.Default.ConnectionRetryIntervalSeconds;
                System.Threading.Thread.Sleep(retrySeconds * 1000);

            }
        }

        /// <summary>
        /// Thread entry for a single server; its argument must be a Server. It is started both by
        /// the register loop and by RequestGatewayRegistration.
        /// </summary>
        private void RegisterWithServer(object serverObj)
        {
            Server server = (Server)serverObj;

            if (GlobalProperties.VerboseLogs)
            {
                LogWriter.WriteLogEntry(string.Format(
                    "Starting register with server in background thread: ServerID={0}, Address={1} ",
                             server.ServerID, server.Address), LogType.FileOnly);
            }

            BranelorCaptainConnection connection;
            // The connection object is created on the first attempt and reused on later ones, so
            // its identity stays stable across retries.
            lock (serverConnectionInfos)
            {
                if (!serverConnectionInfos.ContainsKey(server.ID))
                {
                    serverConnectionInfos.Add(server.ID, new BranelorCaptainConnection(serviceManager.DataStore, server));
                }
                connection = serverConnectionInfos[server.ID];
            }

            // The gateway services may have stopped while this thread was starting; no
            // registration is sent then.
            if (! serviceManager.IsGatewayServicesStarted) return;
            // On success the record copy is updated according to the server type and the
            // connection is announced through ServerConnected.
            if (connection.RegisterGatewayBRANELOR(gatewayBRANELOR, serviceManager.SecurityService.SecurityKey))
            {
                Server serverToUpdate = (Server)server.Clone(false);

                switch (server.ServerType)
                {
                    // When the peer is itself the gateway, this node stops its own gateway
                    // services and gives way to it.
                    case ServerType.MediaControlServer:
                        serverToUpdate.IsConnected = true;
                        if (serverToUpdate.IsGatewayBRANELOR) // disable failover for gatewayBRANELOR
                        {
                            serviceManager.StopGatewayServices();
                        }
                        break;
                    // For storage servers IsConnected is not set here; reconnecting clears
                    // IsFailedOver and ends any failover that moved its devices.
                    case ServerType.StorageServer:
                        serverToUpdate.IsFailedOver = false;

                        if (IsSupportFailover())
                        {
                            StopSSFailover(serverToUpdate.ID); // failedServerID
                        }
                        break;
                    default:
                        serverToUpdate.IsConnected = true;
                        break;
                }

                serviceManager.DataService.UpdateCustomField(serverToUpdate);

                OnServerConnected(server);
            }
            else if(connection.CheckFailoverStart() && server.ServerType == ServerType.StorageServer && IsSupportFailover())
            { 
                // Failover starts only when the registration failed, the connection reports that
                // failover is due, the server is a storage server and the schema supports
                // failover.
                StartSSFailover(server.ID);
            }
        }

        /// <summary>
        /// Failover support is decided by whether the schema knows the FailoverHistory entity.
        /// </summary>
        private bool IsSupportFailover()
        {
            return TeldaliaSchema.IsEntitySupported(EntityType.FailoverHistory);
        }

        #endregion

        #region Storage Server Failover

        /// <param name="failedServerID">failover started from this device. Make action with storageserver Devices </param>
        public void StartSSFailover(int failedServerID)
        {
            // The failed server must be a storage server that already has a connection entry;
            // otherwise nothing happens.
            Server server = Data.FindEntityByID<Server>(failedServerID);
            if (server == null || server.StorageServer == null) return;

            BranelorCaptainConnection con;
            lock (serverConnectionInfos)
            {
                if (serverConnectionInfos.ContainsKey(failedServerID))
                {
                    con = serverConnectionInfos[failedServerID];
                }
                else
                {
                    return;
                }
            }

            // Maps each target server ID to the devices that should move there, as reported by the
            // failed server's connection.
            Dictionary<int, List<Device>> dicFailoverConnections = con.GetFailoverConnections();
            int cntStartFailover = 0;
            List<Device> dvcList;

            foreach (int svrID in dicFailoverConnections.Keys)
            {
                Server failoverServer = Data.FindEntityByID<Server>(svrID);
                if (failoverServer == null) continue;

                BranelorCaptainConnection targetcon = this.GetConnection(svrID);

                // Each target that accepts is counted and logged with its device list; targets
                // missing from the store or without a connection are skipped.
                if (targetcon != null && targetcon.StartSSFailover(failedServerID))
                {
                    dvcList = dicFailoverConnections[svrID];
                    cntStartFailover++;

                    LogWriter.WriteLogEntry(String.Format("Started Failover to {0} from {1} => Affected Device Count={2}", 
                        failoverServer.ServerName, 
                        server.ServerName, 
                        dvcList.Count));

                    con.LogFailStartTo(failoverServer, dvcList);
                }
            }

            // The server is flagged as failed over only if at least one target accepted. Field
            // tracking starts before the flag is set on the cached entity, then the change is
            // published.
            if (cntStartFailover > 0 && !con.Server.IsFailedOver)
            {
                con.Server.BeginTrackFieldChanges();

                con.Server.IsFailedOver = true;
                serviceManager.DataService.NotifyOfDataChange(con.Server);
            }
        }


        /// <summary>
        /// Undoes failover for a storage server that has reconnected. The target list is rebuilt
        /// from the server's own devices rather than asked from the connection.
        /// </summary>
        public void StopSSFailover(int failedServerID)
        {
            Server server = Data.FindEntityByID<Server>(failedServerID);
            if (server == null || server.StorageServer == null) return;

            BranelorCaptainConnection con = GetConnection(failedServerID);
            if (con == null) return;


            Dictionary<int, List<Device>> dicFailoverConnections = new Dictionary<int, List<Device>>();

            // Only IP devices with a nonzero FailoverServerID are grouped. Example: devices A and
            // B on server 7 and C on server 9 give {7: [A, B], 9: [C]}.
            foreach (Device dvc in server.StorageServer.Devices)
            {
                if (dvc.IsIPDevice && dvc.FailoverServerID != 0)
                {
                    Server failoverServer = Data.FindEntityByID<Server>(dvc.FailoverServerID);
                    List<Device> list = null;

                    if (!dicFailoverConnections.ContainsKey(dvc.FailoverServerID))
                    {
                        list = new List<Device>();
                        dicFailoverConnections.Add(dvc.FailoverServerID, list);
                    }
                    else
                    {
                        list = dicFailoverConnections[dvc.FailoverServerID];
                    }

                    list.Add(dvc);
                }
            }

            foreach (int svrID in dicFailoverConnections.Keys)
            {
                Server failoverServer = Data.FindEntityByID<Server>(svrID);
                if (failoverServer == null) continue;

                BranelorCaptainConnection targetcon = GetConnection(svrID);

                // A Recovered stop is logged only for targets that confirm the stop.
                if (targetcon != null && targetcon.StopSSFailover(failedServerID))
                {
                    con.LogFailoverStop(failoverServer, FailStopReasonType.Recovered);
                }
            }

        }

        /// <summary>
        /// Called when a storage server acting as a failover target drops. Its borrowed devices are
        /// released, recording schedules on their cameras are cleared, and each originating storage
        /// server gets IsFailedOver cleared.
        /// </summary>
        private void StopSSFailoverAbnormally(int failoverServerID)
        {
            Server server = Data.FindEntityByID<Server>(failoverServerID);
            if (server == null) return;

            // Records originating storage servers already handled, so each gets one stop log entry
            // and one update even when many of its devices moved.
            List<int> handledSSList = new List<int>();

            SortedBindingList<Device> changedDevices = new SortedBindingList<Device>();
            SortedBindingList<Camera> changedCameras = new SortedBindingList<Camera>();
            SortedBindingList<Audio> changedAudios = new SortedBindingList<Audio>();
            SortedBindingList<Server> changedServers = new SortedBindingList<Server>();

            IDataStore data = serviceManager.DataStore;

            foreach (Device dvc in data.GetEntityList<Device>())
            {
                if (dvc.FailoverServerID == failoverServerID)
                {
                    // Copies are edited so the cached entities stay unchanged until the batched
                    // writes at the end.
                    Device dvcToUpdate = (Device)dvc.Clone(false);
                    dvcToUpdate.FailoverServerID = 0;
                    dvcToUpdate.IsConnected = false;
                    changedDevices.Add(dvcToUpdate);

                    if (dvc.Camera != null && dvc.Camera.ActiveRecordingScheduleID != 0)
                    {
                        Camera cameraToUpdate = (Camera)dvc.Camera.Clone(false);
                        cameraToUpdate.ActiveRecordingScheduleID = 0;

                        changedCameras.Add(cameraToUpdate);
                    }

                    if (dvc.StorageServer != null && !handledSSList.Contains(dvc.StorageServer.ServerID))
                    {
                        handledSSList.Add(dvc.StorageServer.ServerID);

                        BranelorCaptainConnection con = GetConnection(dvc.StorageServer.ServerID);
                        if (con != null)
                        {
                            con.LogFailoverStop(server, FailStopReasonType.AbnormalDisconnected);

                            Server svrToUpdate = (Server)con.Server.Clone(false);
                            svrToUpdate.IsFailedOver = false;
                            changedServers.Add(svrToUpdate);
                        }
                    }
                }
            }

            // Devices, cameras and servers are written as three separate batches, each only when
            // it is non-empty.
            if (changedDevices.Count > 0)
            {
                LogWriter.WriteLogEntry(String.Format("Stopped StorageServer(Server={0}) Failover Abnormaly : Affected device count={1}", server.ServerName, changedDevices.Count));
                serviceManager.DataService.UpdateCustomField(changedDevices);
            }

            if (changedCameras.Count > 0)
            {
                serviceManager.DataService.UpdateCustomField(changedCameras);
            }

            if (changedServers.Count > 0)
            {
                serviceManager.DataService.UpdateCustomField(changedServers);
            }
        }
        #endregion

        #region BRANELOR Failover

        /// <summary>
        /// This node takes over as gateway: the old connection entries are dropped, data is
        /// reloaded and gateway services start.
        /// </summary>
        public void StartBranelorFailover()
        {
            this.serverConnectionInfos.Clear();

            serviceManager.InitializeData();
            serviceManager.StartGatewayServices();
        }
        /// <summary>
        /// Clears the gateway references; the connection map is only cleared, and services only
        /// stopped, when they are running.
        /// </summary>
        public void StopBranelorFailover()
        {
            gatewayBRANELOR = null;
            gatewayCaptain = null;

            if (serviceManager.IsGatewayServicesStarted)
            {
                this.serverConnectionInfos.Clear();
                serviceManager.StopGatewayServices();
            }
        }
        
        /// <summary>
        /// Does nothing on the gateway itself or when a monitoring thread already exists; the
        /// failover settings are refreshed from this node's record before starting.
        /// </summary>
        internal void StartGatewayMonitoring()
        {
            if (serviceManager.DataStore.BranelorServerRecord.IsGatewayBRANELOR) return;
            if (gatewayMonitoringThread != null) return;

            this.branelorFailoverStartOn = serviceManager.DataStore.BranelorServerRecord.FailoverStartOn;
            this.branelorFailoverCheckDuration = serviceManager.DataStore.BranelorServerRecord.FailoverCheckDuration;

            gatewayMonitoringThread = new Thread(this.GatewayMonitoring);
            gatewayMonitoringThread.IsBackground = true;
            gatewayMonitoringThread.Start();
        }

        /// <summary>
        /// Aborts the monitoring thread and clears the field so a later start can create a new one.
        /// </summary>
        private void StopGatewayMonitoring()
        {
            if (gatewayMonitoringThread != null)
            {
                gatewayMonitoringThread.Abort();
                gatewayMonitoringThread = null;
            }
        }

        /// <summary>
        /// Finds the first server record flagged as gateway, then checks it every retry interval.
        /// It leaves the loop only by return or by an exception such as an abort.
        /// </summary>
        private void GatewayMonitoring()
        {
            try
            {
                Server gatewayServer = null;
                foreach (Server server in serviceManager.DataStore.GetEntityList<Server>())
                {
                    if (server.IsGatewayBRANELOR)
                    {
                        gatewayServer = server;
                        break;
                    }
                }
                if (gatewayServer == null)
                {
                    LogWriter.WriteLogEntry("Could not found Gateway BRANELOR entry in Database");
                    return;
                }

                // The grace period is counted from the start of monitoring, not from an earlier
                // failure.
                branelorDownTime = DateTime.Now;
                BRANELORFailoverService remoteBRANELORServer = null;

                bool isGatewayAvaliable = false;

                int retrySeconds = Settings.Default.ConnectionRetryIntervalSeconds;
                while (true)
                {
                    // Without a failover license that allows BRANELOR failover, the thread only
                    // sleeps. branelorDownTime is not refreshed meanwhile, so the first failed
                    // check after a license appears can fail over at once.
                    License licFromCache =
                    serviceManager.DataStore.LicenseManager.GetPelneliaLicense(LicenseKinds.FailoverBRANELOR);

                    if (licFromCache == null || !((FailoverLicenseCapacity)(object)licFromCache.Capacity).CanMakeFailoverBRANELOR)
                    {
                        System.Threading.Thread.Sleep(retrySeconds * 1000);
                        continue;
                    }

                    // While gateway services already run here, the down timer is kept current
                    // instead.
                    if (!serviceManager.IsGatewayServicesStarted)
                    {
                        if (branelorFailoverStartOn == FailStartReasonType.CannotConnectBRANELOR)
                        {
                            try
                            {
                                // The proxy is created and tested under a custom timeout only when
                                // the previous check failed. Later checks reuse the same proxy
                                // without that timeout.
                                if (!isGatewayAvaliable)
                                {
                                    int timeout = 5;
                                    Remoting.ExecuteWithCustomTimeout(timeout,
                                        () =>
                                        {
                                            remoteBRANELORServer =
                                            (BRANELORFailoverService)Activator.GetObject(typeof(BRANELORFailoverService), FailoverCheckingURL(gatewayServer));
                                            isGatewayAvaliable = remoteBRANELORServer.IsAlive();
                                        }
                                        );
                                }
                                else
                                {
                                    isGatewayAvaliable = remoteBRANELORServer.IsAlive();
                                };
                            }
                            catch (Exception ex)
                            {
                                // A failure clears the availability flag, so the next pass creates
                                // a fresh proxy.
                                isGatewayAvaliable = false;
                                LogWriter.WriteLogEntry(String.Format("Cound not connect to Gateway BRANELOR! : EXCEPTION={0}",
                                    ex.Message));
                            }

                            if (!isGatewayAvaliable)
                            {
                                // Example: with a 2-minute duration and the gateway last seen at
                                // t, a failed check at t plus 90 seconds waits, and one after t
                                // plus 120 seconds starts failover.
                                if (DateTime.Now > branelorDownTime.AddMinutes(branelorFailoverCheckDuration)
                                    && !serviceManager.IsGatewayServicesStarted)
                                {
                                    StartBranelorFailover();
                                }
                            }
                            else
                            {
                                branelorDownTime = DateTime.Now;
                            }
                        }
                        else if (branelorFailoverStartOn == FailStartReasonType.CannotPingBRANELOR)
                        {
                            // The ping path uses the same timer rules as the remoting check, but
                            // tests ICMP reachability only.
                            IPStatus status = gatewayServer.CheckPingStatus();

                            if (status == IPStatus.Success)
                            {
                                branelorDownTime = DateTime.Now;
                            }
                            else
                            {
                                if (DateTime.Now > branelorDownTime.AddMinutes(branelorFailoverCheckDuration)
                                     && !serviceManager.IsGatewayServicesStarted)
                                {
                                    StartBranelorFailover();
                                }
                            }
                        }
                    }
                    else //already started failover BRANELOR
                    { branelorDownTime = DateTime.Now; }

                    // Every branch except the license wait ends a pass here.
                    System.Threading.Thread.Sleep(retrySeconds * 1000);
                }
            }
            finally
            {
                // Clearing the field on any exit lets GatewayMonitoring be started again later,
                // for example after the gateway disconnects.
                gatewayMonitoringThread = null;
            }
        }

        private string FailoverCheckingURL(Server server)
        {
            if (server == null) return string.Empty;

            return string.Format("tcp://{0}:{1}/{2}", server.Address,
                    8798, typeof(BRANELORFailoverService).Name);
        }

        /// <summary>
        /// Pushes changed failover settings to the first enabled media control server that is not
        /// the gateway. The peer reads FailoverStartOn and FailoverCheckDuration from the record it
        /// receives; every error is swallowed.
        /// </summary>
        private void ChangedFailoverData()
        {
            Server failoverServer = null;

            foreach (Server dbServer in Data.GetEntityList<Server>().Filter(EntityField.Server_Enabled, true))
            {
                if (dbServer.ServerType == ServerType.MediaControlServer && ! dbServer.IsGatewayBRANELOR)
                {
                    failoverServer = dbServer;
                    break;
                }
            }

            if (failoverServer == null) return;

            try
            {
                IServerConnectionService remoteConServer = null;
                int timeout = 5;

                Remoting.ExecuteWithCustomTimeout(timeout,
                    () =>
                    {
                        remoteConServer = Remoting.ActivateRemotedService<IServerConnectionService>(failoverServer.Address,
                            failoverServer.Port, "CaptainService.rem");

                        if (((IRemoteService)remoteConServer).IsAlive())
                        {
                            remoteConServer.RegisterGatewayBRANELOR(gatewayBRANELOR, failoverServer, serviceManager.SecurityService.SecurityKey);
                        }
                    }
                );
            }
            catch
            {
            }
        }

        #endregion


        #region IBranelorCP Members 

        /// <summary>
        /// Called remotely by the gateway. A non-gateway node stops any failover it runs, starts
        /// monitoring and then adopts the sender's failover settings. The monitoring loop reads
        /// these fields on each pass, so the later assignment still takes effect.
        /// </summary>
        public void RegisterGatewayBRANELOR(Server gatewayServerRecord, Server branelorServer, string securityKey)
        {
            if (!serviceManager.DataService.BranelorServerRecord.IsGatewayBRANELOR)
            {
                StopBranelorFailover();
                StartGatewayMonitoring();

                this.branelorFailoverStartOn = branelorServer.FailoverStartOn;
                this.branelorFailoverCheckDuration = branelorServer.FailoverCheckDuration;
            }

            // Track Connected(Gateway BRANELOR) HostInformation for Disconnect Check
            gatewayHostinfo = GenuineUtility.CurrentRemoteHost;

            try
            {
                // Media control servers stop here; other server types announce themselves to the
                // gateway's security service on port 8738 using the given key.
                if (branelorServer.ServerType == ServerType.MediaControlServer) return;
                ISecurityService security = Remoting.ActivateRemotedService<ISecurityService>(
                    gatewayServerRecord.Address,
                    8738,
                    "SecurityService.rem");

                if (((IRemoteService)security).IsAlive())
                {
                    security.ConnectServer(serviceManager.DataService.BranelorServerRecord.ServerID, securityKey);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion

        /// <summary>
        /// Runs for every GenuineChannels global event. It acts only on closed or failed
        /// connections, and any exception is swallowed so the channel's event dispatch is not
        /// disrupted.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults",
            MessageId = "Belikov.GenuineChannels.GenuineUtility.CurrentRemoteHost")]
        private void GenuineChannelsEventHandler(Object sender, GenuineEventArgs e)
        {
            #region Connection Monitoring

            try
            {
                // Step 1. If the event is not a closed or failed connection, just quit.
                if (e.EventType != GenuineEventType.ConnectionClosed && e.EventType != GenuineEventType.TransportConnectionFailed)
                {
                    return;
                }

                // Events without host information cannot be matched to a server.
                if (e.HostInformation == null)
                {
                    return;
                }

                // Track Disconnected(Captain) HostInformation for Failover
                if (gatewayHostinfo != null &&
                    e.HostInformation.Uri == gatewayHostinfo.Uri &&
                    e.HostInformation.RemoteHostUniqueIdentifier  == gatewayHostinfo.RemoteHostUniqueIdentifier )
                {
                    StartGatewayMonitoring();
                    LogWriter.WriteLogEntry("Disconnected Gateway BRANELOR");
                }

                // Step 2. Check what exactly server with specified HostInformation we are connected to.
                string uri = e.HostInformation.Uri;
                // The remote and local identifiers together with the URI let IsSameRemoteHost tell
                // apart reconnections to the same address.
                int remoteHostUniqueIdentifier = e.HostInformation.RemoteHostUniqueIdentifier;
                int localHostUniqueIdentifier = e.HostInformation.LocalHostUniqueIdentifier;

                int serverID = 0;

                lock (serverConnectionInfos)
                {
                    foreach (int svrID in serverConnectionInfos.Keys)
                    {
                        BranelorCaptainConnection conn = serverConnectionInfos[svrID];

                        if (conn.IsSameRemoteHost(uri, remoteHostUniqueIdentifier, localHostUniqueIdentifier))
                        {
                            // The first matching entry decides the result: if it is not Connected,
                            // the search stops and serverID stays 0.
                            if (conn.State != ConnectionState.Connected)
                            {
                                // No longer connected to any of our servers.
                                break;

                            }
                            else
                            {
                                serverID = svrID;
                                break;
                            }
                        }
                    }
                }

                // Step 3. We have found a connected server among our servers that is apparently disconnected
                // -- mark it disconnected.
                if (serverID != 0)
                {
                    // Failover cleanup for a storage server runs before the disconnect is
                    // recorded.
                    Server server = Data.FindEntityByID<Server>(serverID);
                    if (server != null)
                    {
                        if (server.ServerType == ServerType.StorageServer && IsSupportFailover())
                        {
                            StopSSFailoverAbnormally(serverID);
                        }

                        SetServerDisconnected(server);
                    }
                }
            }
            catch
            {
            }
            #endregion
        }

        #region IRemoteService Members

        /// <summary>
        /// Always returns true; peers call this only to test reachability.
        /// </summary>
        public bool IsAlive()
        {
            return true; // just for checking
        }

        #endregion

        /// <summary>
        /// Reports the SERVICE_VERSION constant.
        /// </summary>
        public double GetVersion()
        {
            return SERVICE_VERSION;
        }

        #region IServerConnectionService Members

        public event ServerConnectedHandler ServerConnected;
        public event ServerConnectedHandler ServerDisconnected;

        /// <summary>
        /// Raised on the calling thread, which may be the register loop or a per-server
        /// registration thread.
        /// </summary>
        protected void OnServerConnected(Server connectedServer)
        {
            if (this.ServerConnected != null)
            {
                this.ServerConnected(connectedServer);
            }
        }

        protected void OnServerDisconnected(Server disconnectedServer)
        {
            if (this.ServerDisconnected != null)
            {
                this.ServerDisconnected(disconnectedServer);
            }
        }

        /// <summary>
        /// Disconnects the connection but keeps its map entry, so a later RegisterWithServer reuses
        /// it. Nothing is written or raised when no entry exists.
        /// </summary>
        private void SetServerDisconnected(Server server)
        {
            try
            {
                bool isSetDisconnected = false;

                lock (serverConnectionInfos)
                {
                    if (serverConnectionInfos.ContainsKey(server.ServerID))
                    {
                        BranelorCaptainConnection conn = serverConnectionInfos[server.ServerID];
                        conn.Disconnect();

                        isSetDisconnected = true;
                    }
                }

                if (isSetDisconnected)
                {
                    // Storage servers keep their IsConnected value here; for other types the flag
                    // is cleared only if it is currently set.
                    if (server.ServerType != ServerType.StorageServer && server.IsConnected) // PingStateOnly
                    {
                        Server serverToUpdate = (Server)server.Clone(false);
                        serverToUpdate.IsConnected = false;
                        serviceManager.DataService.UpdateCustomField(serverToUpdate);
                    }

                    OnServerDisconnected(server);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            } 
        }

        /// <summary>
        /// Using command channel
        /// </summary>
        public void RequestGatewayRegistration(int serverID)
        {
            // Starts a registration thread only for NotConnected servers, unlike the register
            // loop, which also retries servers in other non-connected states.
            Server server = Data.FindEntityByID<Server>(serverID);
            if (server != null)
            {
                ConnectionState connectionState = GetConnectionState(serverID);

                if (connectionState == ConnectionState.NotConnected)
                {
                    ParameterizedThreadStart start = new ParameterizedThreadStart(this.RegisterWithServer);

                    Thread thread = new Thread(start);
                    thread.IsBackground = true;
                    thread.Start(server);
                }
            }
        }

        #endregion


        #region IRemoteService Members


        /// <summary>
        /// The restart members below are empty; this service has nothing to restart for them.
        /// </summary>
        public void RestartDataService()
        {
            //noting to do 
        }

        public void RestartVideoService()
        {
            //noting to do 
        }

        public void RestartEventService()
        {
            //noting to do 
        }

        public void RestartSecurityService()
        {
            //noting to do 
        }

        #endregion
    }
}
