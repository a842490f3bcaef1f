/*
 * Maintains this storage server's client connection to the gateway server over Genuine Channels
 * remoting, and exposes the gateway's security, data and event services through that connection.
 * RunGatewayRegistration stores the gateway, this server and the security key, then starts one
 * background thread running GatewayConnectionMonitoring. That thread wakes every three seconds or
 * when signalled, drops the connection if a reconnect was flagged, and reconnects whenever none is
 * up. ConnectToGateway activates the security, data and event services in that order and registers
 * this server; DisconnectToGateway releases the session and clears the proxies. A global channel
 * event for the gateway host, or a call to RunReconnectGateway, flags a reconnect, and events
 * reported while disconnected are queued and sent ahead of the next event once connected.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Belikov.GenuineChannels.TransportContext;
using Belikov.GenuineChannels.Security;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Data;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.StorageServer.Generic;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Net;
using Teldalia.Common.Security;
using Teldalia.Common.Net;

namespace Teldalia.Servers.StorageServer.SubSystems
{
    /// <summary>
    /// Руководит связью с Gateway (осуществляет регистрацию и т.д.)
    /// </summary>
    public class SSGatewayProxy : ISSGatewayProxy, IEventService
    {
        /// <summary>
        /// Reporter obtained from the gateway's event service after connecting; ReportEvent sends
        /// through it and DisconnectToGateway clears it.
        /// </summary>
        private RemoteEventReporter _gatewayEventReporter;
        private IRemoteDataService _remoteDataService;
        /// <summary>
        /// Adapter over _remoteDataService and the value DataService returns, so it is null until
        /// the first successful connect and again after any disconnect.
        /// </summary>
        private RemoteDataServiceAdapter _gatewayDataService;
        private ISecurityService _gatewaySecurityService;
        private IBranelorEventService _gatewayEventService;

        /// <summary>
        /// Filled by the activation calls; only _securityServiceInfo is read later, to match global
        /// channel events to the gateway host and to release the session.
        /// </summary>
        private RemotingInfo _dataServiceInfo;
        private RemotingInfo _securityServiceInfo;
        private RemotingInfo _eventServiceInfo;

        private ISSDataStore _dataStore;

        /// <summary>
        /// _isConnected becomes true only at the end of a successful ConnectToGateway; _isReconnect
        /// asks the monitoring thread to disconnect before its next connect check.
        /// </summary>
        private bool _isConnected;
        private bool _isReconnect;

        private Thread _gatewayConnectThread;
        /// <summary>
        /// Created signalled, so the monitoring thread's first wait returns at once and a connect
        /// is tried immediately.
        /// </summary>
        private AutoResetEvent _gatewayConnectEvent = new AutoResetEvent(true);
        /// <summary>
        /// Manual-reset handle set after a successful connect; nothing in this class resets it, so
        /// after one connect every later WaitConnectFromGateway returns true at once.
        /// </summary>
        private EventWaitHandle waitConnectFromGateway;

        private Server _gatewayBRANELOR;
        private Server _thisServer;
        private string _securityKey;

        public Server RemoteServer
        {
            get { return _gatewayBRANELOR; }
        }

        /// <summary>
        /// Synchronized add and remove lock on the instance while handlers are attached or
        /// detached.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event Teldalia.Common.Generic.VoidDelegate GatewayConnected;
        [method: MethodImpl(MethodImplOptions.Synchronized)]
        public event GatewayEventHandler GatewayDisconnected;

        public IDataService DataService
        {
            get { return _gatewayDataService; }
        }

        /// <summary>
        /// Events waiting for a connection; ReportEvent caps its size and locks on the queue
        /// itself.
        /// </summary>
        private Queue<EventMessage> _eventMessages = new Queue<EventMessage>();

        /// <summary>
        /// [C]
        /// </summary>
        /// <param name="dataStore"></param>
        public SSGatewayProxy(ISSDataStore dataStore)
        {
            _dataStore = dataStore;

            waitConnectFromGateway = new EventWaitHandle(false, EventResetMode.ManualReset);

            // Process-wide channel events let a connection change on the gateway host trigger a
            // reconnect; the finalizer removes this subscription.
            GenuineGlobalEventProvider.GenuineChannelsGlobalEvent +=new GenuineChannelsGlobalEventHandler(GenuineGlobalEventProvider_GenuineChannelsGlobalEvent);
        }

        /// <summary>
        /// [D]
        /// </summary>
        ~SSGatewayProxy()
        {
            // A new delegate with the same target and method compares equal, so this removes the
            // handler added in the constructor.
            GenuineGlobalEventProvider.GenuineChannelsGlobalEvent -= new GenuineChannelsGlobalEventHandler(GenuineGlobalEventProvider_GenuineChannelsGlobalEvent);
            Stop();
        }

        private object lockRegisterGateway = new object();

        /// <summary>
        /// Устанавливает и запускает процесс регистрации и коннекта в BRANELOR (контроль коннекта автоматический)
        /// </summary>
        /// <param name="branelorServer">BRANELOR Server Host Info</param>
        /// <param name="storageServer"></param>
        /// <param name="securityKey">BRANELOR Security Key for connect to BRANELOR</param>
        public void RunGatewayRegistration(Server branelorServer, Server storageServer, string securityKey)
        {
            // Serialises registration with Stop so the thread field is not created and cleared at
            // the same time.
            lock (lockRegisterGateway)
            {
                if (_gatewayBRANELOR != null)
                {
                    // Same host and same key is a no-op; same host with a new key only replaces
                    // the stored key, used by the next ConnectToGateway; a different host flags a
                    // reconnect so the old connection is dropped first.
                    if (_gatewayBRANELOR.IsSameHost(branelorServer.Address))
                    {
                        // alredy established. not change
                        if (_securityKey == securityKey)
                        {
                            Global.WriteLog("   Already connected to Gateway (BRANELOR Server={0}:{1})", branelorServer.ServerName, branelorServer.Address);
                            return;
                        }
                        else
                        {
                            Global.WriteLog("   Security key was changed (BRANELOR Server={0}:{1})", branelorServer.ServerName, branelorServer.Address);
                        }
                    }
                    else
                    {
                        _gatewayBRANELOR = branelorServer;
                        _isReconnect = true;
                    }
                }

                _gatewayBRANELOR = branelorServer;
                _thisServer = storageServer;
                _securityKey = securityKey;
               
                try
                {
                    // One monitoring thread serves the proxy until Stop; later registrations only
                    // update the fields and wake it.
                    if (_gatewayConnectThread == null)
                    {
                        _gatewayConnectThread = new Thread(GatewayConnectionMonitoring);
                        _gatewayConnectThread.IsBackground = true;
                        _gatewayConnectThread.Name = "BRANELOR connect thread";
                        _gatewayConnectThread.Start();
                    }
                    // Wakes the thread so new settings apply without waiting out the three-second
                    // poll.
                    _gatewayConnectEvent.Set();
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
     
            }
        }

        /// <summary>
        /// Инициирует дисконнект и реконнект шлюза
        /// </summary>
        public void RunReconnectGateway()
        {
            // The monitoring thread clears this flag, disconnects, then finds no connection and
            // reconnects on the same pass.
            _isReconnect = true;
            _gatewayConnectEvent.Set();
        }

        /// <summary>
        /// остановка всех потоков открывающий сессию
        /// </summary>
        public void Stop()
        {
            lock (lockRegisterGateway)
            {
                try
                {
                    if (_gatewayConnectThread != null)
                    {
                        // Abort raises ThreadAbortException inside GatewayConnectionMonitoring,
                        // whose finally logs the stop and whose outer catch clears the field.
                        _gatewayConnectThread.Abort();
                        _gatewayConnectThread = null;
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// Дождаться коннекта на сервер с явным вызовом [ConnectServer(serverID, key)]
        /// </summary>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public bool WaitConnectFromGateway(int timeout)
        {
            // Returns false if no connect happens within timeout milliseconds; -1 waits without
            // limit.
            return waitConnectFromGateway.WaitOne(timeout, false);
        }

        /// <summary>
        /// Определяет, подключен ли шлюз
        /// </summary>
        public bool IsGatewayConnected
        {
            get { return _isConnected; }
        }

        /// <summary>
        /// поддерживает соединение с MCSом
        /// </summary>
        private void GatewayConnectionMonitoring()
        {
            try
            {
                Global.WriteLog("======= RUN Gateway Reconnect Thread =======");
                DateTime lastFatalError = DateTime.MinValue;
                try
                {
                    // The field is read on every pass; once Stop has set it to null the read
                    // throws and the outer catch ends the thread.
                    while (_gatewayConnectThread.IsAlive)
                    {
                        // Returns on a signal or after three seconds; the result is ignored, so a
                        // timeout still runs the checks below, retrying a failed connect about
                        // every three seconds.
                        _gatewayConnectEvent.WaitOne(TimeSpan.FromSeconds(3), false);
                        // Disconnecting before the connect check lets a flagged reconnect drop and
                        // restore the connection in one pass.
                        if (_isReconnect)
                        {
                            _isReconnect = false;
                            try
                            {
                                DisconnectToGateway();
                            }
                            catch (Exception ex)
                            {
                                Global.WriteLog("FAIL to disconnect from Gateway!", ex);
                            }
                        }

                        // Connects only while not connected and the stored key differs from the
                        // empty string.
                        if (!IsGatewayConnected && _securityKey != "")
                        {
                            try
                            {
                                if (ConnectToGateway()) 
                                {
                                    // Stores this server's ID in the data store only after the
                                    // gateway has accepted the registration.
                                    _dataStore.ThisServerID = _thisServer.ServerID;

                                    // отдадим событие приконнекченному серверу
                                    waitConnectFromGateway.Set();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Limits failure logging to one entry per 60 seconds;
                                // lastFatalError starts at MinValue so the first failure is always
                                // logged, e.g. failures at 0 s, 30 s and 65 s log at 0 s and 65 s.
                                // The continue skips only the log, and retries go on.
                                if ((DateTime.Now - lastFatalError).TotalSeconds < 60)
                                    continue;
                                
                                lastFatalError = DateTime.Now;
                                Global.WriteLog("FAIL to connect to Gateway!", ex);
                            }
                        }
                    }
                }
                finally
                {
                    Global.WriteLog("======= STOP Gateway Reconnect Thread =======");
                }
            }
            catch
            {
                // Reached on abort or on any error escaping the loop; clearing the field lets a
                // later RunGatewayRegistration start a new thread.
                _gatewayConnectThread = null;
            }
        }

        /// <summary>
        /// устанавливает клиентское соединение со шлюзом;
        /// требует заполненных _gatewayBRANELOR, _thisServer.ServerID и _securityKey
        /// </summary>
        private bool ConnectToGateway()
        {
            // Returns false without error when already connected or no gateway is registered, so
            // the caller skips storing the ID and signalling.
            if (_isConnected) return false;
            if (_gatewayBRANELOR == null) return false;
            
            try
            {
                var connectTimeout = 5;

                // Cleared first so the catch below only releases a session opened by this attempt.
                _securityServiceInfo = null;
                _dataServiceInfo = null;
                _eventServiceInfo = null;

                // All activations run inside a security context keeper with a five-second timeout,
                // ended with the using block.
                var keeperParameter = new SecuritySessionParameters(SecuritySessionServices.DefaultContext.Name, SecuritySessionAttributes.None, TimeSpan.FromSeconds(connectTimeout));
                using (var context = new SecurityContextKeeper(keeperParameter))
                {
                    _gatewaySecurityService = Remoting.ActivateRemotedService<ISecurityService>(
                        Remoting.GetUri(_gatewayBRANELOR.Address,_gatewayBRANELOR.Port,"SecurityService.rem"), out _securityServiceInfo);

                    // Registers this server with its ID and key; a rejection throws before the
                    // data and event services are activated.
                    _gatewaySecurityService.ConnectServer(_thisServer.ServerID, _securityKey);
                    
                    _remoteDataService = Remoting.ActivateRemotedService<IRemoteDataService>(
                        Remoting.GetUri(_gatewayBRANELOR.Address,_gatewayBRANELOR.Port, "DataService.rem"), out _dataServiceInfo);

                    _gatewayDataService = new RemoteDataServiceAdapter(_remoteDataService);

                    _gatewayEventService = Remoting.ActivateRemotedService<IBranelorEventService>(
                        Remoting.GetUri(_gatewayBRANELOR.Address, _gatewayBRANELOR.Port, "BranelorEventService.rem"), out _eventServiceInfo);


                    // Starting the reporter against the event service is what lets ReportEvent
                    // push events to the gateway.
                    _gatewayEventReporter = _gatewayEventService.GetEventReporter();
                    _gatewayEventReporter.StartEventReporter(_gatewayEventService, null);

                    // Handlers run before _isConnected is set, so IsGatewayConnected still reads
                    // false inside them and CheckConnection-guarded calls such as GetUser throw
                    // there.
                    if (GatewayConnected != null)
                        GatewayConnected();

                    Global.WriteLog("====== Gateway CONNECTED ======= Address:{0},  SessionID:{1}", 
                        _gatewayBRANELOR.Address, Utilities.GetRemoteIDFromHostInformation(_securityServiceInfo.HostInformation, false));

                    _isConnected = true;

                    return true;

                } // remoting context
            }
            catch // fatal error - disconnect
            {
                // If the security session was opened it is released; errors from the release are
                // swallowed so the original exception reaches the monitoring loop, which logs it.
                if (_securityServiceInfo != null)
                {
                    try
                    {
                        Remoting.DisconnectService(ref _securityServiceInfo, new Exception("Manual disconnect"));
                    }
                    catch
                    {}
                }
                
                throw;
            }
        }

        /// <summary>
        /// дисконнектиться от сервера
        /// + устанавливает все внутр. объекты в {null}
        /// </summary>
        private void DisconnectToGateway()
        {
            // Only a live connection is reported and released; the proxies below are cleared in
            // every case.
            if (_isConnected)
            {
                _isConnected = false;
                if (_securityServiceInfo != null)
                {
                    var hostInformation = _securityServiceInfo.HostInformation;
                    // An IPEndPoint is logged as its IP only; other address types fall back to
                    // ToString.
                    var address = (hostInformation.PhysicalAddress is IPEndPoint)
                        ? ((IPEndPoint) hostInformation.PhysicalAddress).Address.ToString()
                        : hostInformation.PhysicalAddress.ToString();

                    Global.WriteLog("====== Gateway DISCONNECTED ======= Address:{0},  SessionID:{1}", 
                        address, Utilities.GetRemoteIDFromHostInformation(hostInformation, false));

                    // Handlers receive the host information of the closing session before its
                    // resources are released.
                    if (GatewayDisconnected != null)
                        GatewayDisconnected(hostInformation);

                    try
                    {
                        if (_securityServiceInfo != null && _securityServiceInfo.HostInformation != null
                            && _securityServiceInfo.TransportContext != null)
                        {
                            Global.WriteLog("DisconnectService OK [RemoteID={0}]", Utilities.GetRemoteIDFromHostInformation(_securityServiceInfo.HostInformation, false));

                            // закроем соединение
                            _securityServiceInfo.TransportContext.KnownHosts.ReleaseHostResources(_securityServiceInfo.HostInformation,
                                                                                                  new ApplicationException("Manual client disconnection."));
                        }
                        _securityServiceInfo = null;
                    }
                    catch (Exception ex)
                    {
                        Global.WriteLog("Disconnect Service Exception=" + ex.Message, ex);
                    }
                }
            }

            _gatewayDataService = null;
            _gatewaySecurityService = null;
            _gatewayEventService = null;
            _gatewayEventReporter = null;
        }

        private void CheckConnection()
        {
            // Guard for every forwarded call: throws when not connected, and when the security
            // proxy has been cleared it also marks the proxy disconnected so the monitoring thread
            // reconnects on its next pass.
            if (!_isConnected)
                throw new Exception("Gateway connection is not exists!");

            if (_gatewaySecurityService == null)
            {
                _isConnected = false;
                throw new Exception("Gateway connection was released!");
            }
        }

        #region ISecurityService members

        public User GetUser(SecurityToken token)
        {
            CheckConnection();

            return _gatewaySecurityService.GetUser(token);
        }

        public Server GetServer(SecurityToken token)
        {
            CheckConnection();

            return _gatewaySecurityService.GetServer(token);
        }

        #endregion

        #region IBranelorEventService members

        public void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, DateTime? eventTime)
        {
            // Forwards with an empty time zone.
            ReportEvent(eventType, eventSource, sourceID, sourceDescription, "", eventTime); 
        }

        public void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime)
        {
            // Forwards with no session.
            Session currentSession = null;

            ReportEvent(eventType, eventSource, sourceID, sourceDescription, timeZone, eventTime, currentSession);
        }

        public void ReportEvent(EventTypeEnum eventType, EventSourceType eventSource, int sourceID, string sourceDescription, string timeZone, DateTime? eventTime, Session session)
        {
            var message = new EventMessage(eventType, eventSource, sourceID, sourceDescription, timeZone, eventTime, session);
            ReportEvent(message);
        }

        public void ReportEvent(EventMessage message)
        {
            try
            {
                // Local copy so a concurrent disconnect clearing the field cannot null the
                // reporter between the check and the calls.
                var reporter = _gatewayEventReporter;
                if (_isConnected && reporter != null)
                {
                    lock (_eventMessages)
                    {
                        // Queued events go first, oldest first, so the gateway receives them in
                        // reporting order; the queue is cleared only after every send succeeded.
                        if (_eventMessages.Count > 0)
                        {
                            foreach (EventMessage pendingMessage in _eventMessages)
                            {
                                reporter.ReportEvent(pendingMessage);
                            }
                            _eventMessages.Clear();
                        }
                    }

                    reporter.ReportEvent(message);
                }
                else
                {
                    lock (_eventMessages)
                    {
                        // Drops the oldest entries while more than 1000 are queued, then adds the
                        // new one, so at most 1001 wait; with 1001 queued, one is dropped and the
                        // new message brings the count back to 1001.
                        while (_eventMessages.Count > 1000)
                            _eventMessages.Dequeue();

                        _eventMessages.Enqueue(message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures reach only debug output; if a send throws, uncleared queued events
                // remain and the current message is not queued.
                Global.DebugWrite(string.Format("Report event fail! ({0}) :  EventType={1}, SourceID={2}", ex.Message, message.EventType.ToString(), message.SourceID));
            }
        }

        #endregion

        void GenuineGlobalEventProvider_GenuineChannelsGlobalEvent(object sender, Belikov.GenuineChannels.DotNetRemotingLayer.GenuineEventArgs e)
        {
            // Events without host information or a URI are ignored.
            if (e.HostInformation != null && e.HostInformation.Uri != null)
            {
                switch (e.EventType)
                {
                    case GenuineEventType.ServerRestart: // клиент перестартовал
                        {
                            Global.WriteLog("SSGatewayProxy: " + e.EventType + " server restarted");
                            break;
                        }
                    case GenuineEventType.ConnectionEstablished: // соединение было только начато
                    case GenuineEventType.ConnectionBroken:	// соединение было разорвано 
                        {
                            // Only events for the gateway security session's host flag a
                            // reconnect; before a connect attempt has set _securityServiceInfo
                            // nothing happens.
                            if (_securityServiceInfo != null && Utilities.IsSameHostConnection(e.HostInformation, _securityServiceInfo.HostInformation))
                            {
                                RunReconnectGateway();
                            }
                            break;
                        }
                }
            }
        }
    }
}
