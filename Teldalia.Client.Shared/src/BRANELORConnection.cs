using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Security;
using Teldalia.Common.Watchdog;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// The client's live connection to the Media Control Server (BRANELOR): the user logged in
    /// through SecurityService.rem, the data model over DataService.rem, the event hub
    /// BranelorEventService.rem with this client's subscriptions, and the video routing of
    /// BRANELORVideoService.rem through the VideoManager. Connection events are raised when the
    /// channel to the server drops or comes back.
    /// </summary>
    public class BRANELORConnection : IMCSConnecter, IDisposable
    {
        private static readonly object channelLock = new object();
        // server URI -> connections of this process to it, which share the channel's host
        private static readonly Dictionary<string, int> openConnections = new Dictionary<string, int>();

        private readonly ClientApplicationType appType;
        private readonly string host;
        private readonly int port;
        private User user;
        private string userPassword;

        private ISecurityService securityService;
        private RemotingInfo securityInfo;
        private IRemoteDataService remoteDataService;
        private RemoteDataServiceAdapter dataService;
        private DataModel data;
        private IBranelorEventService eventService;
        private RemoteEventReporter eventReporter;
        private IMCSVideoService videoService;
        private VideoManager videoManager;
        private IWatchdogGateway watchdogService;
        private Server branelorServerRecord;
        private DbCapability capability;

        private RemoteEventReceiver eventReceiver;
        private Guid eventSubscription = Guid.Empty;
        private RemoteActionHandler actionHandler;
        private Guid actionSubscription = Guid.Empty;
        private RemoteLogSearchReceiver logSearchReceiver;
        private Guid logSearchSubscription = Guid.Empty;

        private string loginDomain;
        private string loginPassword;
        private List<int> listenEvents;
        private bool listenAlarm;
        private bool listenGIS;
        private List<int> listenActions;

        private bool useGhostConnection;
        private bool isConnectionGhost;
        private bool isConnectionLost;
        private bool disposed;

        #region Creation

        private BRANELORConnection(ClientApplicationType appType, string host, int port)
        {
            this.appType = appType;
            this.host = host ?? "";
            this.port = port > 0 ? port : KnownServiceNames.BRANELORPort;
        }

        /// <summary>
        /// Logs in to the Media Control Server at host:port and opens its services. password is
        /// the MD5 hash kept in the user's record (as the session arguments carry it); with a
        /// domain the server logs in the domain user instead. The server's refusal (unknown user,
        /// wrong password, no permission, database read-only while not allowed) is thrown as it
        /// came.
        /// </summary>
        public static BRANELORConnection GetBRANELORConnection(ClientApplicationType appType, string host, int port, string userName, string domain, string password, bool allowReadOnlyMode)
        {
            BRANELORConnection connection = new BRANELORConnection(appType, host, port);
            try
            {
                connection.Connect(userName, domain, password, allowReadOnlyMode);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            return connection;
        }

        /// <summary>
        /// One client channel serves every connection of the process (its own callbacks come back
        /// through it).
        /// </summary>
        private static void RegisterClientChannel()
        {
            lock (channelLock)
            {
                foreach (IChannel channel in ChannelServices.RegisteredChannels)
                    if (channel is Belikov.GenuineChannels.GenuineTcp.GenuineTcpChannel)
                        return;
                Remoting.RegisterClientChannel();
            }
        }

        private void Connect(string userName, string domain, string password, bool allowReadOnlyMode)
        {
            RegisterClientChannel();

            securityService = Remoting.ActivateRemotedService<ISecurityService>(host, port, KnownServiceNames.SecurityService, out securityInfo);
            lock (openConnections)
            {
                int count;
                openConnections.TryGetValue(securityInfo.HostInformation.Uri, out count);
                openConnections[securityInfo.HostInformation.Uri] = count + 1;
            }
            loginDomain = domain;
            loginPassword = password ?? "";
            if (!String.IsNullOrEmpty(domain))
                user = securityService.Login(domain + "\\" + userName);
            else
                user = securityService.Login(appType, userName, loginPassword, false);

            remoteDataService = Remoting.ActivateRemotedService<IRemoteDataService>(host, port, KnownServiceNames.DataService);
            dataService = new RemoteDataServiceAdapter(remoteDataService);
            if (dataService.IsReadOnly && !allowReadOnlyMode)
                throw new DBIsNotReadyException(SeverityLevel.FYI, LoggingLevel.Audit, "BRANELORConnection", "BRANELOR DataService is started but read only. Possible DB problem on BRANELOR.");
            dataService.ConnectionLost += dataService_ConnectionLost;
            dataService.ConnectionRestored += dataService_ConnectionRestored;
            dataService.MainDatabaseMirroringError += dataService_MainDatabaseMirroringError;
            dataService.SubDatabaseMirroringError += dataService_SubDatabaseMirroringError;

            capability = new DbCapability(Utilities.IsDevelopMode());
            data = new DataModel(dataService, appType, user);
            // The user comes from the server without a store: its permission checks read the session's data.
            user.DataStore = data;
            branelorServerRecord = dataService.FindEntityByID<Server>(remoteDataService.GetBranelorServerID());

            eventService = Remoting.ActivateRemotedService<IBranelorEventService>(host, port, KnownServiceNames.BranelorEventService);
            eventReporter = eventService.GetEventReporter();
            eventReporter.StartEventReporter(eventService, securityService);

            eventReceiver = new RemoteEventReceiver();
            eventReceiver.EventFired += eventReceiver_EventFired;
            eventReceiver.RequestRemoteLogOffEvent += eventReceiver_RequestRemoteLogOffEvent;

            videoService = Remoting.ActivateRemotedService<IMCSVideoService>(host, port, KnownServiceNames.BRANELORVideoService);
            videoManager = new VideoManager(data, videoService, eventService);

            GenuineGlobalEventProvider.GenuineChannelsGlobalEvent += GenuineChannelsGlobalEvent;
        }

        #endregion

        #region Identity and services

        public User User { get { return user; } }

        public string Host { get { return host; } }

        public int Port { get { return port; } }

        /// <summary>
        /// The password (hash) the user logged in with, kept for programs started with this
        /// session.
        /// </summary>
        public string UserPassword
        {
            get { return userPassword ?? (user != null ? user.Password : null); }
            set { userPassword = value; }
        }

        public ClientApplicationType ClientApplicationType { get { return appType; } }

        public Server BranelorServerRecord { get { return branelorServerRecord; } }

        public DataModel Data { get { return data; } }

        IClientDataService IMCSConnecter.Data { get { return data; } }

        /// <summary>
        /// The server's data service itself (each call goes to the server).
        /// </summary>
        public IDataService DataService { get { return dataService; } }

        public VideoManager VideoManager { get { return videoManager; } }

        IVideoManager IMCSConnecter.VideoManager { get { return videoManager; } }

        public SystemSettingsManager SystemSettings { get { return data.SystemSettings; } }

        public UserSettingsManager UserSettings { get { return data.UserSettings; } }

        public DbCapability Capabilty { get { return capability; } }

        public IBranelorEventService EventService { get { return eventService; } }

        public RemoteEventReporter EventReporter { get { return eventReporter; } }

        public ISecurityService SecurityService { get { return securityService; } }

        /// <summary>
        /// The media control server's machine (OS, processors, memory, version), read from the
        /// server at each call.
        /// </summary>
        public ServerLocalInformation BRANELORMachineInformation
        {
            get { return ServerLocalInformation.GetServerInformation(securityService.GetBRANELORMachineInformation()); }
        }

        public IWatchdogGateway WatchdogService { get { return watchdogService; } }

        public string ChannelPrefix { get { return Remoting.GetUriPrefixByPort(port); } }

        /// <summary>
        /// Provider and connection string of the server's database, for the log searches that
        /// read it directly: the program's settings DbProviderType (Firebird when unset) and
        /// TeldaliaConnectionString.
        /// </summary>
        public string DBProviderType
        {
            get { return GlobalProperties.GetApplicationSettingByName("DbProviderType") ?? Teldalia.Common.Data.DbProviderType.Firebird.ToString(); }
        }

        public string DBConnectionString
        {
            get { return GlobalProperties.GetApplicationSettingByName("TeldaliaConnectionString") ?? ""; }
        }

        public string ConnectionString
        {
            get { return DBConnectionString; }
        }

        public string GetSessionID()
        {
            return securityService.GetSessionID();
        }

        public List<Session> GetSessions()
        {
            return securityService.GetSessions();
        }

        /// <summary>
        /// This client's own session on the server, or null.
        /// </summary>
        public Session GetSession()
        {
            string sessionID = GetSessionID();
            foreach (Session session in GetSessions())
                if (session.SessionID == sessionID)
                    return session;
            return null;
        }

        public void SetUsagePurpose(int usagePurposeID)
        {
            securityService.SetUsagePurpose(usagePurposeID);
        }

        #endregion

        #region Subscriptions

        public event EventHandler<EventFiredArgs> EventFired;
        public event EventHandler<ActionFiredArgs> ActionFired;
        public event EventHandler<LogSearchEventArgs> LogSearchResult;
        public event EventHandler<NotifyEventArgs> NotifyEventFired;
        public event EventHandler<GISActionEventArgs> GISActionEvent;
        public event EventHandler<TransferEventInstanceEventArgs> TransferAlarmEvent;
        public event EventHandler<RemoteLogOffArgs> RequestRemoteLogOff;

        /// <summary>
        /// Subscribes this client to the server's events: the event types listed, alarms and GIS
        /// events as asked. A new subscription replaces the previous one. Remote log-off requests
        /// come through the same receiver.
        /// </summary>
        public void DefaultSubscribeToEvents(List<int> events, bool listenAlarm, bool listenGIS)
        {
            if (eventSubscription != Guid.Empty)
                eventService.UnsubscribeFromEvents(eventSubscription);
            eventSubscription = eventService.SubscribeToEvents(eventReceiver, events, listenAlarm, listenGIS);
            this.listenEvents = events;
            this.listenAlarm = listenAlarm;
            this.listenGIS = listenGIS;
        }

        public void DefaultSubscribeToEvents(List<int> events, bool listenGIS)
        {
            DefaultSubscribeToEvents(events, true, listenGIS);
        }

        public void DefaultSubscribeToEvents(bool listenGIS)
        {
            DefaultSubscribeToEvents(GetListenEvents(), true, listenGIS);
        }

        /// <summary>
        /// Every event type the server knows.
        /// </summary>
        public List<int> GetListenEvents()
        {
            return GetListenEvents(null);
        }

        public List<int> GetListenEvents(List<int> additionals)
        {
            List<int> events = new List<int>();
            foreach (EventType eventType in dataService.GetEntityList<EventType>())
                events.Add(eventType.ID);
            if (additionals != null)
                foreach (int eventID in additionals)
                    if (!events.Contains(eventID))
                        events.Add(eventID);
            return events;
        }

        /// <summary>
        /// This client runs the listed action types dispatched to it.
        /// </summary>
        public void DefaultSubscribeActionHandler(List<int> actions)
        {
            if (actionHandler == null)
            {
                actionHandler = new RemoteActionHandler(ActionHandlerType.Client);
                actionHandler.ActionFired += actionHandler_ActionFired;
            }
            if (actionSubscription != Guid.Empty)
                eventService.UnsubscribeActionHandler(actionSubscription);
            actionSubscription = eventService.SubscribeActionHandler(actionHandler, actions);
            listenActions = actions;
        }

        /// <summary>
        /// Results of this client's log searches come back through LogSearchResult.
        /// </summary>
        public void DefaultSubscribeToLogSearch()
        {
            if (logSearchReceiver == null)
            {
                logSearchReceiver = new RemoteLogSearchReceiver();
                logSearchReceiver.LogSearchResult += logSearchReceiver_LogSearchResult;
            }
            if (logSearchSubscription != Guid.Empty)
                eventService.UnsubscribeFromLogSearch(logSearchSubscription);
            logSearchSubscription = eventService.SubscribeToLogSearch(logSearchReceiver);
        }

        private void eventReceiver_EventFired(object sender, EventFiredArgs e)
        {
            // While the connection is a ghost no alarm reaches the client.
            if (isConnectionGhost)
                return;
            EventHandler<EventFiredArgs> handler = EventFired;
            if (handler != null)
                handler(this, e);
        }

        private void actionHandler_ActionFired(object sender, ActionFiredArgs e)
        {
            // The action item arrives without its data context (its action type is not serialized):
            // it reads its type and behaviour from this session's data, as the servers' handlers do.
            if (e.ActionItem != null && e.ActionItem.DataStore == null)
                e.ActionItem.DataStore = data;
            EventHandler<ActionFiredArgs> handler = ActionFired;
            if (handler != null)
                handler(this, e);
        }

        private void logSearchReceiver_LogSearchResult(object sender, LogSearchEventArgs e)
        {
            EventHandler<LogSearchEventArgs> handler = LogSearchResult;
            if (handler != null)
                handler(this, e);
        }

        private void eventReceiver_RequestRemoteLogOffEvent(object sender, RemoteLogOffArgs e)
        {
            EventHandler<RemoteLogOffArgs> handler = RequestRemoteLogOff;
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #region Watchdog and ghost connection

        public bool UseGhostConnection
        {
            get { return useGhostConnection; }
            set { useGhostConnection = value; }
        }

        /// <summary>
        /// True while the watchdog of the server's machine cannot be reached and the connection
        /// runs as a ghost.
        /// </summary>
        public bool IsConnectionGhost
        {
            get { return isConnectionGhost; }
        }

        public event EventHandler ConnectionGhost;
        public event EventHandler ConnectionRestored;

        /// <summary>
        /// Connects to the watchdog gateway of the server's machine, now (sync) or in the
        /// background. While it cannot be reached and UseGhostConnection is set, the connection
        /// becomes a ghost; reaching it again restores the connection.
        /// </summary>
        public void ConnectToWatchdogService(bool sync)
        {
            if (sync)
                ConnectToWatchdogService();
            else
                ThreadPool.QueueUserWorkItem(state => ConnectToWatchdogService());
        }

        private void ConnectToWatchdogService()
        {
            try
            {
                watchdogService = Remoting.ActivateRemotedService<IWatchdogGateway>(host, KnownServiceNames.WatchdogPort, KnownServiceNames.WatchdogGateway);
                if (isConnectionGhost)
                {
                    isConnectionGhost = false;
                    Raise(ConnectionRestored);
                }
            }
            catch (Exception ex)
            {
                watchdogService = null;
                LogWriter.WriteLogEntry(ex);
                if (useGhostConnection && !isConnectionGhost)
                {
                    isConnectionGhost = true;
                    Raise(ConnectionGhost);
                }
            }
        }

        #endregion

        #region Connection state

        public event EventHandler<GenuineEventArgs> ConnectionLost;
        public event EventHandler<GenuineEventArgs> ConnectionEstablished;
        public event EventHandler DataConnectionLost;
        public event EventHandler DataConnectionRestored;
        public event EventHandler MainDatabaseMirroringError;
        public event EventHandler SubDatabaseMirroringError;

        /// <summary>
        /// The channel to the server dropped, or came back (to the same server address, maybe a
        /// restarted server process).
        /// </summary>
        private void GenuineChannelsGlobalEvent(object sender, GenuineEventArgs e)
        {
            if (disposed || securityInfo == null || e.HostInformation == null || e.HostInformation.Uri != securityInfo.HostInformation.Uri)
                return;

            switch (e.EventType)
            {
                case GenuineEventType.ConnectionBroken:
                case GenuineEventType.ConnectionClosed:
                case GenuineEventType.ConnectionAborted:
                case GenuineEventType.TransportConnectionFailed:
                case GenuineEventType.UriUnreachable:
                    if (!isConnectionLost)
                    {
                        isConnectionLost = true;
                        Raise(ConnectionLost, e);
                    }
                    break;
                case GenuineEventType.ConnectionEstablished:
                    if (isConnectionLost)
                    {
                        isConnectionLost = false;
                        ThreadPool.QueueUserWorkItem(state => Reestablish(e));
                    }
                    break;
            }
        }

        /// <summary>
        /// The server may have lost this client's session (a restarted server knows none): the
        /// connection logs in again as the same user and renews its subscriptions before telling
        /// the listeners.
        /// </summary>
        private void Reestablish(GenuineEventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(loginDomain))
                    user = securityService.Login(loginDomain + "\\" + user.UserName);
                else
                    user = securityService.Login(appType, user.UserName, loginPassword, false);
                user.DataStore = data; // as at connection: the permission checks read the session's data
                securityInfo = new RemotingInfo((MarshalByRefObject)securityService);

                dataService.Connect();
                if (eventSubscription != Guid.Empty)
                {
                    eventSubscription = Guid.Empty;
                    DefaultSubscribeToEvents(listenEvents, listenAlarm, listenGIS);
                }
                if (actionSubscription != Guid.Empty)
                {
                    actionSubscription = Guid.Empty;
                    DefaultSubscribeActionHandler(listenActions);
                }
                if (logSearchSubscription != Guid.Empty)
                {
                    logSearchSubscription = Guid.Empty;
                    DefaultSubscribeToLogSearch();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            Raise(ConnectionEstablished, e);
        }

        private void dataService_ConnectionLost(object sender, EventArgs e)
        {
            Raise(DataConnectionLost);
        }

        private void dataService_ConnectionRestored(object sender, EventArgs e)
        {
            Raise(DataConnectionRestored);
        }

        private void dataService_MainDatabaseMirroringError(object sender, EventArgs e)
        {
            Raise(MainDatabaseMirroringError);
        }

        private void dataService_SubDatabaseMirroringError(object sender, EventArgs e)
        {
            Raise(SubDatabaseMirroringError);
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void Raise(EventHandler<GenuineEventArgs> handler, GenuineEventArgs e)
        {
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Ends the subscriptions and the session's services and releases the channel to the
        /// server.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            GenuineGlobalEventProvider.GenuineChannelsGlobalEvent -= GenuineChannelsGlobalEvent;

            try
            {
                if (eventService != null)
                {
                    if (eventSubscription != Guid.Empty)
                        eventService.UnsubscribeFromEvents(eventSubscription);
                    if (actionSubscription != Guid.Empty)
                        eventService.UnsubscribeActionHandler(actionSubscription);
                    if (logSearchSubscription != Guid.Empty)
                        eventService.UnsubscribeFromLogSearch(logSearchSubscription);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            if (eventReceiver != null)
                eventReceiver.Dispose();
            if (eventReporter != null)
                eventReporter.StopEventReporter();
            if (videoManager != null)
                videoManager.Dispose();
            if (data != null)
                data.Dispose();
            if (dataService != null)
                dataService.Disconnect();

            // The channel to the server goes with the last connection of the process to it.
            if (securityInfo != null)
            {
                bool last;
                lock (openConnections)
                {
                    int count;
                    openConnections.TryGetValue(securityInfo.HostInformation.Uri, out count);
                    last = count <= 1;
                    if (last)
                        openConnections.Remove(securityInfo.HostInformation.Uri);
                    else
                        openConnections[securityInfo.HostInformation.Uri] = count - 1;
                }
                if (last)
                    Remoting.DisconnectService(ref securityInfo, new Exception("Manual client disconnection."));
            }
        }

        #endregion
    }
}
