/*
 * Holds the remoting connection from this interop server to the remote services and exposes them
 * together with the server's own data store, database service and video manager. Connect opens the
 * security, data and event services in that order and registers this server with its security key.
 * It then subscribes an event receiver, an action handler and a command handler, and builds a
 * fresh ServerDataStore. The database service and video manager are created on the first Connect
 * and reused across reconnects. A broken or re-established connection to the same host, reported
 * by a GenuineChannels global event, ends the session and raises Disconnected.
 */
using System;
using System.Collections.Generic;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.TransportContext;
using Teldalia.Client.Shared;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.InteropServer.Data;
using Teldalia.InteropServer.Properties;

namespace Teldalia.InteropServer.Services {
/// <summary>
/// Connection of the Interop Server to the Media Control Server: security, data, event and command
/// services, the server's own data store, its database and its video manager.
/// </summary>
public class RemoteServiceAdapter : IDisposable {

#region Private Field Members
    /// <summary>
    /// Guards Connect, Disconnect and Dispose; monitors are re-entrant, so Dispose can call
    /// Disconnect while holding it.
    /// </summary>
    private object objLock = new object();
    private ClientTcpChannel channel;
    private ISecurityService securityService;
    private IRemoteDataService dataService;
    private RemoteDataServiceAdapter dataServiceAdapter;
    private IBranelorEventService eventService;
    private RemoteEventReporter eventReporter;
    private RemoteEventReceiver eventReceiver;
    private RemoteActionHandler actionHandler;
    /// <summary>
    /// Created once with the adapter, so the same instance serves every reconnect.
    /// </summary>
    private RemoteCommandHandler commandHandler = new RemoteCommandHandler();
    private Guid eventReceiverID;
    private Guid commandHandlerID;
    private ServerDataStore dataStore;
    private IDbDataService dbDataService;
    /// <summary>
    /// Created once with the adapter and kept across reconnects.
    /// </summary>
    private CoreServiceDevice videoDeviceService = new CoreServiceDevice();
    private VideoManager videoManager;
    /// <summary>
    /// Host of the security service connection; global channel events are matched against its URI.
    /// </summary>
    private HostInformation hostInformation;
    private bool isConnected;
    private string address;
    private int port;
    private int serverID;
    private string securityKey;
    #endregion

    #region Constructors / Destructor

    public RemoteServiceAdapter() {
        // Created once here and released only by Dispose.
        this.channel = new ClientTcpChannel();
    }
	#endregion

    #region Events

    /// <summary>
    /// Raised after a reconnect replaced an existing data store; the first Connect does not raise
    /// it.
    /// </summary>
    public event EventHandler DataStoreChanged;
    public event EventHandler Disconnected;
    /// <summary>
    /// Raised by RestartServer; ServerContext stops and starts the whole server on it.
    /// </summary>
    public event EventHandler RestartServerEvent;
    public event EventHandler<EventFiredArgs> EventFired;
    public event EventHandler<ActionFiredArgs> ActionFired;
    #endregion

    #region Properties

    public bool IsConnected {
        get { return this.isConnected; }
    }

    public string Address {
        get { return this.address; }
    }

    public int Port {
        get { return this.port; }
    }

    public string SecurityKey {
        get { return this.securityKey; }
    }

    /// <summary>
    /// ID of this Interop Server's record.
    /// </summary>
    public int ServerID {
        get { return this.serverID; }
    }

    public IDbDataService DbDataService {
        get { return this.dbDataService; }
    }

    public ServerDataStore DataStore {
        get { return this.dataStore; }
    }

    public RemoteDataServiceAdapter DataServiceAdapter {
        get { return this.dataServiceAdapter; }
    }

    public ISecurityService SecurityService {
        get { return this.securityService; }
    }

    public IBranelorEventService EventService {
        get { return this.eventService; }
    }

    public RemoteEventReporter EventReporter {
        get { return this.eventReporter; }
    }

    public RemoteCommandHandler CommandHandler {
        get { return this.commandHandler; }
    }

    public CoreServiceDevice VideoDeviceService {
        get { return this.videoDeviceService; }
    }

    public VideoManager VideoManager {
        get { return this.videoManager; }
    }
    #endregion

    #region Methods

    private T ConnectService<T>(string serviceName) where T : IRemoteService {
        // The URI is built from the channel prefix and the stored address and port, so Connect
        // must store them before calling this.
        string objectUri = Remoting.GetUri(this.channel.Channel.UrlPrefix, this.address, this.port, serviceName);
        return Remoting.ActivateRemotedService<T>(objectUri, null, 5);
    }

    /// <summary>
    /// Connects with the key the Media Control Server gave at registration, opens this server's
    /// database and loads the data store.
    /// </summary>
    public void Connect(int serverID, string address, int port, string securityKey) {
        bool bChanged = false;
        lock(this.objLock) {
            // A second Connect while connected is ignored, and its arguments are dropped.
            if(this.isConnected) return;

            // Stored before any remote call so Disconnect, run from the catch block, can
            // unsubscribe the action handler by this server ID.
            this.serverID = serverID;
            this.address = address;
            this.port = port;
            this.securityKey = securityKey;

            try {
                // Subscribed first; Disconnect removes it again on failure.
                GenuineGlobalEventProvider.GenuineChannelsGlobalEvent += new GenuineChannelsGlobalEventHandler(this.GenuineGlobalEventProvider_GenuineChannelsGlobalEvent);

                this.securityService = this.ConnectService<ISecurityService>("SecurityService.rem");
                // Registration with the server comes before any other service is opened.
                this.securityService.ConnectServer(serverID, securityKey);

                this.dataService = this.ConnectService<IRemoteDataService>("DataService.rem");
                this.dataServiceAdapter = new RemoteDataServiceAdapter(this.dataService);

                this.eventService = this.ConnectService<IBranelorEventService>("BranelorEventService.rem");
                this.eventReporter = this.eventService.GetEventReporter();
                this.eventReporter.StartEventReporter(this.eventService, this.securityService);

                this.eventReceiver = new RemoteEventReceiver();
                this.eventReceiver.EventFired += new EventHandler<EventFiredArgs>(this.eventReceiver_EventFired);
                // Every event type: the IMSP sessions pick the events their clients asked for.
                List<int> events = new List<int>();
                foreach(EventTypeEnum eventType in Enum.GetValues(typeof(EventTypeEnum))) events.Add((int)eventType);
                // The returned subscription id is kept for Disconnect to unsubscribe.
                this.eventReceiverID = this.eventService.SubscribeToEvents(this.eventReceiver, events, true, true);

                this.actionHandler = new RemoteActionHandler(ActionHandlerType.InteropServer);
                this.actionHandler.ActionFired += new EventHandler<ActionFiredArgs>(this.actionHandler_ActionFired);
                this.eventService.SubscribeActionHandler(serverID, this.actionHandler);

                this.commandHandlerID = this.eventService.SubscribeCommandHandler(this.commandHandler);

                // Built only once; later reconnects reuse the same database service.
                if(this.dbDataService == null) {
                    this.dbDataService = DbDataServiceFactory.GetDataService(Settings.Default.DbProviderType,
                        Settings.Default.TeldaliaConnectionString, Settings.Default.TransactionTimeoutSeconds);
                }

                // The new store is built first, and the old one is disposed only after the
                // connection has fully succeeded.
                ServerDataStore store = new ServerDataStore(this.dataServiceAdapter);

                if(this.videoManager == null) {
                    this.videoManager = new VideoManager();
                    this.videoManager.StartLocalService();
                }

                // Read from the security service proxy; the global event handler compares incoming
                // host URIs with it.
                this.hostInformation = GenuineUtility.FetchHostInformationFromMbr((MarshalByRefObject)this.securityService);
                this.isConnected = true;

                if(this.dataStore != null) {
                    this.dataStore.Dispose();
                    bChanged = true;
                }
                this.dataStore = store;
                LogWriter.InfoWrite(GetType(), "Remote services connected.");
            }
            catch(Exception) {
                // Set so Disconnect does not return early and releases whatever was opened; the
                // earlier data store is kept, and the exception is rethrown.
                this.isConnected = true;
                this.Disconnect(false);
                throw;
            }
        }

        // Raised outside the lock, after the new store is in place.
        if(bChanged) {
            if(DataStoreChanged != null) DataStoreChanged(this, EventArgs.Empty);
        }
    }

    public void Disconnect(bool disposeDataStore) {
        lock(this.objLock) {
            // Does nothing when not connected, so repeated calls have no effect.
            if(this.isConnected == false) return;

            GenuineGlobalEventProvider.GenuineChannelsGlobalEvent -= new GenuineChannelsGlobalEventHandler(this.GenuineGlobalEventProvider_GenuineChannelsGlobalEvent);

            try {
                // Unsubscribe failures are swallowed so the local cleanup below always runs.
                if(this.eventService != null) {
                    if(this.eventReceiverID != Guid.Empty) this.eventService.UnsubscribeFromEvents(this.eventReceiverID);
                    if(this.commandHandlerID != Guid.Empty) this.eventService.UnsubscribeCommandHandler(this.commandHandlerID);
                    if(this.actionHandler != null) this.eventService.UnsubscribeActionHandler(this.serverID);
                }
            }
            catch { }
            this.eventReceiverID = Guid.Empty;
            this.commandHandlerID = Guid.Empty;

            if(this.eventReceiver != null) {
                this.eventReceiver.EventFired -= new EventHandler<EventFiredArgs>(this.eventReceiver_EventFired);
                this.eventReceiver.Dispose();
                this.eventReceiver = null;
            }
            if(this.actionHandler != null) {
                this.actionHandler.ActionFired -= new EventHandler<ActionFiredArgs>(this.actionHandler_ActionFired);
                this.actionHandler = null;
            }
            if(this.eventReporter != null) {
                this.eventReporter.Dispose();
                this.eventReporter = null;
            }

            // With false the data store is kept, and the next Connect disposes and replaces it.
            if(disposeDataStore && this.dataStore != null) {
                this.dataStore.Dispose();
                this.dataStore = null;
            }

            if(this.dataServiceAdapter != null) {
                this.dataServiceAdapter.Disconnect();
                this.dataServiceAdapter = null;
            }

            try {
                if((this.channel != null) && (this.securityService != null)) {
                    // Releases the channel resources for the security service's host; errors are
                    // ignored.
                    this.channel.ReleaseHostResources((MarshalByRefObject)this.securityService, new Exception("Fail disconnect service."));
                }
            }
            catch { }

            this.securityService = null;
            this.dataService = null;
            this.eventService = null;
            this.isConnected = false;
            LogWriter.InfoWrite(GetType(), "Remote service disconnected.");
        }
    }

    /// <summary>
    /// Asks ServerContext to stop and start the server again.
    /// </summary>
    public void RestartServer() {
        if(RestartServerEvent != null) RestartServerEvent(this, EventArgs.Empty);
    }

    public void Dispose() {
        lock(this.objLock) {
            // Also disposes the data store, then releases the parts Disconnect keeps: video
            // manager, database service and channel.
            this.Disconnect(true);

            if(this.videoManager != null) {
                this.videoManager.StopLocalService();
                this.videoManager.Dispose();
                this.videoManager = null;
            }
            if(this.dbDataService != null) {
                this.dbDataService.Dispose();
                this.dbDataService = null;
            }
            if(this.channel != null) {
                this.channel.Dispose();
                this.channel = null;
            }
        }
    }
    #endregion

    #region Event Handlers

    /// <summary>
    /// Forwards with the original sender.
    /// </summary>
    private void eventReceiver_EventFired(object sender, EventFiredArgs e) {
        if(EventFired != null) EventFired(sender, e);
    }

    private void actionHandler_ActionFired(object sender, ActionFiredArgs e) {
        if(ActionFired != null) ActionFired(sender, e);
    }

    private void GenuineGlobalEventProvider_GenuineChannelsGlobalEvent(object sender, GenuineEventArgs e) {
        // Ignored while not connected, so only the first matching event of a session disconnects
        // it.
        if(!this.isConnected) return;

        switch(e.EventType) {
            case GenuineEventType.ConnectionBroken:
            // Both a broken connection and a connection reported ready again end the current
            // session, but only when the event's host URI is the one stored at Connect.
            case GenuineEventType.ConnectionAndProtocolReadyForUse:
                if(e.HostInformation == null || this.hostInformation == null) return;
                if(e.HostInformation.Uri != this.hostInformation.Uri) return;

                this.Disconnect(false);
                // Raised after Disconnect has released its lock.
                if(Disconnected != null) Disconnected(this, EventArgs.Empty);
                break;
        }
    }
    #endregion
}
}
