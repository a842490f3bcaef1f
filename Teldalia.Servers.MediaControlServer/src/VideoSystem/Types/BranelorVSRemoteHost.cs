/*
 * Keeps one record per connected remote peer (a client user, a server, or an unidentified IP) in a
 * static registry keyed by a host ID. Each record holds that peer's identity, its stream sessions,
 * its links to storage servers, the devices it has started, and the events it has subscribed to.
 * Command results and events go back to the peer through its registered IVideoCallback, each on a
 * newly started thread so the caller is not blocked. Results are sent only when async callbacks
 * are on or there is something to return. Events are sent only when the peer has turned on all
 * events or subscribed to that service/event pair. Registry operations lock the dictionary, and
 * per-host collections lock themselves.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Teldalia.Common;
using Teldalia.Common.Security;
using Teldalia.Common.Net;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Entities;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using static Teldalia.Common.VideoSystem.Events.EventOfDevice;
using static Teldalia.Common.VideoSystem.Events.EventOfVideoSystem;
using Teldalia.Common.Generic;
using Teldalia.Servers.MediaControlServer.Security;

using Belikov.GenuineChannels.TransportContext;
using Belikov.GenuineChannels;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Types
{
    /// <summary>
    /// This is the type for Remote Host.
    /// </summary>
    class BranelorVSRemoteHost
    {
        /// <summary>
        /// Used by EnumRemoteHosts: returning false stops the walk after the current host, and
        /// returning true moves on to the next host.
        /// </summary>
        public delegate bool EnumRemoteHostCallback(BranelorVSRemoteHost remoteHost, object param);
        /// <summary>
        /// Registry of live hosts, keyed by the ID from Utilities.GetRemoteIDFromHostInformation
        /// and guarded by locking the dictionary itself. There is at most one host per ID, because
        /// a later CreateRemoteHost with the same ID replaces the earlier entry.
        /// </summary>
        static Dictionary<string, BranelorVSRemoteHost> _remotetHosts = new Dictionary<string, BranelorVSRemoteHost>();

        /// <summary>
        /// Constructor function.
        /// </summary>
        /// <param name="hostInfo">The Host information of the remote host.</param>
        public BranelorVSRemoteHost(HostInformation hostInfo, string peerIP, SecurityToken token, User user, Server server)
        {
            // Token, User and Server are fixed for the life of the host. A non-null User marks the
            // peer as a client, and that choice also goes into the HostID calculation below.
            Token = token;
            User = user;
            Server = server;

            RemoteHost = hostInfo;
            // When no host information is given, HostID stays null, and such a host cannot be
            // found by GetHostByID.
            if (hostInfo != null)
            {
                HostID = Utilities.GetRemoteIDFromHostInformation(hostInfo, User != null);
            }
            this.PeerIP = peerIP;
            this.Sessions = new BranelorVSRemoteSessions();
            // Every host starts with the live stream session 0, before any storage server link
            // exists.
            this.Sessions.CreateStreamSession(0, SessionType.Live, false);

            // New hosts are subscribed by default to these three device events. A client therefore
            // hears about signal, state and client-exit changes even before it calls EnableEvent
            // itself.
            EnableEvent(ServiceIDs.Device, EventIDs.VideoInSignalChanged, true);
            EnableEvent(ServiceIDs.Device, EventIDs.DeviceStateChanged, true);
            EnableEvent(ServiceIDs.Device, EventIDs.ClientExit, true);
        }


        /// <summary>
        /// RemoteHost Destructor
        /// </summary>
        ~BranelorVSRemoteHost()
        {
        }

        /// <summary>
        /// Gets the user ID of the client. If the remote host is a server, then it returns 0.
        /// </summary>
        public int UserID
        {
            // Clients report their user's ID, and any host without a User (a server or an unknown
            // peer) reports 0.
            get
            {
                if (User == null)
                {
                    return 0;
                }
                else
                {
                    return User.UserID;
                }
            }
        }

        public string DisplayText
        {
            // Picks the most specific label available: the user name first, then the server name,
            // and finally the peer IP.
            get
            {
                if (User != null)
                {
                    return User.UserName;
                }
                else if (Server != null)
                {
                    return Server.ServerName;
                }
                else
                {
                    return PeerIP;
                }
            }
        }

        public string Summery
        {
            get
            {
                // Produces a one-line description for logs, where the middle pair reads
                // "User=name", "Server=name" or "Unknown=ip", depending on RelatedEntityName and
                // DisplayText.
                return string.Format("PeerIP={0}, {1}={2}, HostID={3}", PeerIP, RelatedEntityName, DisplayText, HostID);
            }
        }

        #region Type of the client.
        /// <summary>
        /// The IP address of the host.
        /// </summary>
        public readonly string PeerIP;
        /// <summary>
        /// Security token the host connected with, stored as given.
        /// </summary>
        public readonly SecurityToken Token;
        public readonly User User;
        public readonly Server Server;

        /// <summary>
        /// Gets the RelatedEntityName.
        /// </summary>
        public string RelatedEntityName
        {
            // Uses the same precedence as DisplayText, so that the label and the name in Summery
            // always describe the same entity.
            get
            {
                if (User != null)
                {
                    return "User";
                }
                else if (Server != null)
                {
                    return "Server";
                }
                else
                {
                    return "Unknown";
                }
            }
        }

        #endregion

        #region Create and Delete RemoteHost
        /// <summary>
        /// Create remoteHost object
        /// </summary>
        public static BranelorVSRemoteHost CreateRemoteHost(HostInformation remoteHost, string peerIP, SecurityToken token, User user, Server server)
		{
            // The host is built outside the lock, and only the registry update is serialized.
            BranelorVSRemoteHost myRemoteHost = new BranelorVSRemoteHost(remoteHost, peerIP, token, user, server);

            string hostID;

            lock (_remotetHosts)
            {
                // Recomputes the key with the same arguments as the constructor, so for non-null
                // host information the key equals the new object's HostID.
                hostID = Utilities.GetRemoteIDFromHostInformation(remoteHost, user != null);

                // A reconnect under an existing ID replaces the old object. The old object's
                // sessions, storage links and subscriptions are not carried over.
                if (_remotetHosts.ContainsKey(hostID))
                {
                    _remotetHosts[hostID] = myRemoteHost;
                }
                else
                {
                    _remotetHosts.Add(hostID, myRemoteHost);
                }
                return myRemoteHost;
            }
		}
		/// <summary>
		/// Delete the remoteHost object
		/// </summary>
		/// <param name="hostID">The ID of the remote host to be deleted</param>
		public static bool DeleteRemoteHost(string hostID)
		{
            // Returns false when the ID is not registered, so a second delete of the same ID is
            // harmless.
            lock (_remotetHosts)
            {
                if (_remotetHosts.ContainsKey(hostID))
                {
                    _remotetHosts.Remove(hostID);
                    return true;
                }
                return false;
            }
		}

        /// <summary>
        /// Check whether the remote host is existed.
        /// </summary>
        public static bool IsHostExist(string hostID)
        {
            lock (_remotetHosts)
            {
                return _remotetHosts.ContainsKey(hostID);
            }
        }
		#endregion

        #region Find RemoteHost
        /// <summary>
        /// Gets the remote host of the current remote call.
        /// </summary>
        public static BranelorVSRemoteHost GetCurrentHost()
        {
            // Resolves the host of the remote call in progress by comparing connections, not by
            // computing an ID. It returns null when no registered host shares that connection.
            return GetHostByHostInfo(Utilities.GetCurrentHostInformation());
        }

        /// <summary>
        /// Gets the remote host by its host ID.
        /// </summary>
        public static BranelorVSRemoteHost GetHostByID(string HostID)
        {
            // Returns null for an unknown ID.
            lock (_remotetHosts)
            {
                if (_remotetHosts.ContainsKey(HostID))
                {
                    return _remotetHosts[HostID];
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the remote host which has the same connection as the host information.
        /// </summary>
        public static BranelorVSRemoteHost GetHostByHostInfo(HostInformation hostInfo)
        {
            // Does a linear scan under the registry lock. The first host whose stored RemoteHost
            // is the same connection as hostInfo wins, and a null hostInfo yields null without
            // locking.
            if (hostInfo != null)
            {
                lock (_remotetHosts)
                {
                    foreach (BranelorVSRemoteHost remoteHost in _remotetHosts.Values)
                    {
                        if (Utilities.IsSameHostConnection(remoteHost.RemoteHost, hostInfo))
                        {
                            return remoteHost;
                        }
                    }
                }
            }
            return null;
        }
        #endregion

		#region Events

        /// <summary>
        /// Enumeration callback that removes one storage server's link and sessions from a host. It
        /// expects param to be a boxed int, and the cast runs before the try block. Errors inside
        /// the try are logged, and it returns true so the walk over the remaining hosts continues.
        /// </summary>
        private static bool DeleteSSEnum(BranelorVSRemoteHost remoteHost, object param)
        {
            int storageServerID = (int)param;

            try
            {
                remoteHost.DeleteSSConnection(storageServerID);
                remoteHost.Sessions.DeleteStreamSessionsByStorageServer(storageServerID);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return true;
        }

        /// <summary>
        /// Removes the given storage server's link and its stream sessions from every registered
        /// host. The delegate uses the captured storageServerID. It has no try/catch, so an
        /// exception for one host reaches the caller and the hosts after it are not visited.
        /// </summary>
        public static void DeleteAllRemoteSessionOnSSs(int storageServerID)
        {
            EnumRemoteHosts(delegate(BranelorVSRemoteHost remoteHost, object param)
            {
                remoteHost.DeleteSSConnection(storageServerID);
                remoteHost.Sessions.DeleteStreamSessionsByStorageServer(storageServerID);
                return true;

            }, storageServerID);
        }

        public static void EnumRemoteHosts(EnumRemoteHostCallback callback, object param)
        {
            // Copies the hosts under the lock and runs the callbacks after releasing it. Callbacks
            // may therefore be slow, start threads or change the registry without blocking other
            // registry users. Hosts added or removed during the walk do not change the copied
            // list.
            List<BranelorVSRemoteHost> hosts = new List<BranelorVSRemoteHost>();

            lock (_remotetHosts)
            {
                foreach (BranelorVSRemoteHost remoteHost in _remotetHosts.Values)
                {
                    hosts.Add(remoteHost);
                }
            }

            foreach (BranelorVSRemoteHost remoteHost in hosts)
            {
                if (!callback(remoteHost, param))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Bundles a command and its result into the single object that ParameterizedThreadStart
        /// can pass to SendResultThread.
        /// </summary>
        class QueueResultItem
        {
            public BranelorVSCommandQueue.CommandItem commandItem;
            public IVideoParameters ResultParameters;
        }

        private void SendResultThread(object stateInfo)
        {
            // Runs on its own thread and delivers the result through the callback with the
            // command's Context, so the client can match it to its request.
            QueueResultItem item = stateInfo as QueueResultItem;
            try
            {
                VideoContextHandler.OnAsyncResult(0, item.commandItem.Context, item.ResultParameters);
            }
            catch (Exception ex)
            {
                // A failure is not logged at once. Identical consecutive messages are counted, and
                // the count is written when a different message arrives. For example, failures A,
                // A, A followed by B write "A, REPEAT COUNT=3", and then B starts a new count at
                // 1.
                string command = CoreService.GetCommandName(item.commandItem.ServiceID, item.commandItem.CommandID);
                string message = string.Format("Fail to sent result to Client for command '{0}'!  RemoteID={1}, IP={2}, Exception={3}", command, HostID, PeerIP, ex.ToString());

                // Several result threads for the same host can fail together, so the comparison
                // and the counter update must be done as one step.
                lock (sendResultLock)
                {
                    if (message != previousSendResultMessage)
                    {
                        if (sendRepeatCount != 0)
                        {
                            WriteLog("{0}, REPEAT COUNT={1}", previousSendResultMessage, sendRepeatCount);
                        }
                        sendRepeatCount = 1;
                        previousSendResultMessage = message;
                    }
                    else
                    {
                        sendRepeatCount++;
                    }
                }

            }
        }

        /// <summary>
        /// Failure-log state shared by all result threads of this host and guarded by
        /// sendResultLock. It starts as an empty message with a count of 0, so nothing is written
        /// before the first real message.
        /// </summary>
        private string previousSendResultMessage = "";
        private int sendRepeatCount = 0;
        private readonly object sendResultLock = new object();

        /// <summary>
        /// Send response to Remote Host.
        /// </summary>
        public void SendResultToRemoteHost(BranelorVSCommandQueue.CommandItem commandItem, IVideoParameters ResultParameters)
        {
            int DeviceID;

            // Before replying, the host records which devices it has started or stopped. For the
            // four start/stop input/output commands, the DeviceID input parameter updates the
            // started-device list, and the reply is still sent if that parameter cannot be read.
            switch (commandItem.ServiceID)
            {
                case ServiceIDs.Device:
                    switch (commandItem.CommandID)
                    {
                        case CommandIDs.DeviceStartInput:
                        case CommandIDs.DeviceStartOutput:
                            try
                            {
                                DeviceID = commandItem.InputParameters.GetAsInteger("DeviceID");
                                SetDeviceStarted(DeviceID, true);
                            }
                            catch
                            {
                            }
                            break;

                        case CommandIDs.DeviceStopInput:
                        case CommandIDs.DeviceStopOutput:
                            try
                            {
                                DeviceID = commandItem.InputParameters.GetAsInteger("DeviceID");
                                SetDeviceStarted(DeviceID, false);
                            }
                            catch
                            {
                            }
                            break;
                    }
                    break;
            }
            if (VideoContextHandler != null)
            {
                // Without an async-result subscription, only results that carry parameters are
                // sent. An empty result is delivered only when IsEnableAsyncCallback is on.
                if (IsEnableAsyncCallback || ResultParameters.GetCount() > 0)
                {
                    try
                    { 
                        QueueResultItem item = new QueueResultItem();
                        item.commandItem = commandItem;
                        // The thread receives the result of Clone() instead of the caller's
                        // instance and sends it later, so the caller does not wait on the network.
                        item.ResultParameters = ResultParameters.Clone();

                        Utilities.StartParameterizedThread(new ParameterizedThreadStart(SendResultThread), item);
                    }
                    catch (Exception ex)
                    {
                        WriteLog("SendResultToRemoteHost : EXCEPTION={0}", ex.Message);
                    }                   
                }
            }
        }
        #endregion

        #region Storage Server Connections

        /// <summary>
        /// Maps a storage server ID to this host's session on that server, and is locked through
        /// the dictionary itself.
        /// </summary>
        private readonly Dictionary<int, StorageConnection> StorageConnections = new Dictionary<int, StorageConnection>();

        public class StorageConnection
        {
            /// <summary>
            /// Session ID under which this host is known on the storage server. AddSSConnection
            /// overwrites it when that session restarts.
            /// </summary>
            public int HostIDonSS;
            /// <summary>
            /// Set once when the link is first registered, and left unchanged when HostIDonSS is
            /// later updated.
            /// </summary>
            public readonly DateTime TimeToCreated;

            public StorageConnection(int storageServerSessionID)
            {
                this.HostIDonSS = storageServerSessionID;
                this.TimeToCreated = DateTime.Now;
            }
        }

        /// <summary>
        /// Registers a link on first call. Later calls with the same server return the existing
        /// entry, and only the session ID is updated (and logged) if it differs. A second call with
        /// the same server and the same session ID therefore changes nothing and writes no log.
        /// </summary>
        public StorageConnection AddSSConnection(int storageServerID, int remoteSessionID)
        {
            lock (StorageConnections)
            {
                if (!StorageConnections.ContainsKey(storageServerID))
                {
                    StorageConnection storageConnection = new StorageConnection(remoteSessionID);
                    this.StorageConnections.Add(storageServerID, storageConnection);
                    WriteLog("Register connection to Storage Server : ServerID={0}", storageServerID);
                    return storageConnection;
                }
                else
                {
                    StorageConnection storageConnection = this.StorageConnections[storageServerID];
                    if (storageConnection != null)
                    {
                        if (storageConnection.HostIDonSS != remoteSessionID)
                        {
                            storageConnection.HostIDonSS = remoteSessionID;
                            WriteLog("Register connection to Storage Server for Session restart : ServerID={0}, SessionID={1}", storageServerID, remoteSessionID);
                        }
                    }
                    else
                    {
                        WriteLog("AddSSConnetion Error (Session not found on SSConnection) :  ServerID={0}, SessionID={1}", storageServerID, remoteSessionID);
                    }
                    return this.StorageConnections[storageServerID];
                }
            }
        }

        /// <summary>
        /// Returns true only when a link was actually removed.
        /// </summary>
        public bool DeleteSSConnection(int storageServerID)
        {
            lock (StorageConnections)
            {
                if (StorageConnections.ContainsKey(storageServerID))
                {
                    StorageConnections.Remove(storageServerID);
                    WriteLog("Unregister connection from Storage Server : ServerID={0}", storageServerID);
                    return true;
                }
            }
            return false;
        }

        public bool IsExistsSSConnection(int storageServerID)
        {
            lock (StorageConnections)
            {
                if (StorageConnections.ContainsKey(storageServerID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the stored link or null, and the returned object is shared, not locked for the
        /// caller.
        /// </summary>
        public StorageConnection FindSSConnection(int storageServerID)
        {
            lock (StorageConnections)
            {
                if (StorageConnections.ContainsKey(storageServerID))
                {
                    return StorageConnections[storageServerID];
                }
            }
            return null;
        }

        #endregion

        #region Write Log
        /// <summary>
        /// Write log with HostID appended
        /// </summary>
        /// <param name="message">log message</param>
        private void WriteLog(string message)
        {
            // Every line is prefixed with this host's peer IP, so log entries from many hosts can
            // be told apart.
            LogWriter.WriteLogEntry(string.Format("[ RemoteHost ( IP={0} ) ] : {1}", this.PeerIP, message));
        }
        /// <summary>
        /// A call with just a message string binds to the overload above, so braces in a plain
        /// message are not treated as format placeholders.
        /// </summary>
        private void WriteLog(string message, params object[] args)
        {
            WriteLog(string.Format(message, args));
        }
        #endregion

        #region Manage Command/Event Callbacks
        /// <summary>
        /// Transport details of the callback's connection. They are filled only when a non-null
        /// VideoContextHandler is set and the GenuineChannels lookup succeeds.
        /// </summary>
        private ITransportContext transportContext;
        private HostInformation hostInformation;
        private IVideoCallback _videoContextHandler;
        /// <summary>
        /// A master switch that sends every event, whatever the per-event list below holds.
        /// </summary>
        private bool _enableEventCallback;
        private bool _enableAsyncCallback;
        /// <summary>
        /// Maps a service ID to the set of subscribed event IDs. Only the presence of a key counts,
        /// and the stored value is always true.
        /// </summary>
        private Dictionary<int, Dictionary<int, bool>> _enableEventIDs = new Dictionary<int, Dictionary<int, bool>>();

        /// <summary>
        /// Delivers the event synchronously on the calling thread. Exceptions from the callback
        /// reach the caller, and every caller here catches and logs them.
        /// </summary>
        private void FireEvent(int ServiceID, int EventID, IVideoParameters EventParameters)
        {
            if (VideoContextHandler != null)
            {
                VideoContextHandler.OnFiredEvent(0, ServiceID, EventID, EventParameters, null);

                if (ServiceID == 1)
                {
                    switch (EventID)
                    {
                        case EventIDs.DeviceStateChanged:
                            DeviceStateChange _DeviceStateChange = new DeviceStateChange(EventParameters);

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Send EVENT to remote host which registered callback interface.
        /// </summary>
        private void SendSingleEvent(int ServiceID, int EventID, IVideoParameters EventParameters)
        {
            // Synchronous variant that applies the same subscription filter as SendFireEvent. The
            // storage server event threads use it because they already run off the broadcaster's
            // thread.
            if (IsEnableEventCallback || IsEnableEvent(ServiceID, EventID))
            {
                try
                {
                    FireEvent(ServiceID, EventID, EventParameters);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// Carries one queued event to AsyncBroadcastFireEventThread. It stores the HostID so the
        /// thread can check whether the session still exists when it runs.
        /// </summary>
        class QueueEventItem
        {
            public string HostID;
            public int ServiceID;
            public int EventID;
            public IVideoParameters EventParam;
        }

        private void AsyncBroadcastFireEventThread(object stateInfo)
        {
            QueueEventItem item = stateInfo as QueueEventItem;

            try
            {
                // Between queuing and running, the client may have disconnected or changed its
                // subscriptions. The thread therefore checks the session and the filter again, and
                // only logs when the session is gone.
                Session session = SessionManager.GetSessionByHostID(item.HostID);
                if (session != null)
                {
                    if (IsEnableEventCallback || IsEnableEvent(item.ServiceID, item.EventID))
                    {
                        FireEvent(item.ServiceID, item.EventID, item.EventParam);
                    }
                }
                else
                {
                    WriteLog("Remote session was disconnected!!");
                }
            }
            catch (Exception ex)
            {
                WriteLog("Fail to sent event to Client!  EXCEPTION={0}", ex.Message);
            }
        }

        public void SendFireEvent(int ServiceID, int EventID, IVideoParameters InputParameters)
        {
            // Filters before starting a thread, so events the host has not subscribed to cost
            // nothing. Nothing is queued while no callback is registered.
            if (IsEnableEventCallback || IsEnableEvent(ServiceID, EventID))
            {
                if (this.VideoContextHandler != null)
                {
                    QueueEventItem item = new QueueEventItem();
                    item.HostID = HostID;
                    item.ServiceID = ServiceID;
                    item.EventID = EventID;
                    // The thread gets the result of Clone() and not the caller's parameters,
                    // because the caller may reuse or change its object after this method returns.
                    item.EventParam = InputParameters.Clone();

                    Utilities.StartParameterizedThread(new ParameterizedThreadStart(AsyncBroadcastFireEventThread), item);
                }
            }
        }

        /// <summary>
        /// Broadcast EVENT to all remote hosts which registered callback interface.
        /// </summary>
        public static void BroadcastFireEvent(int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
        {
            // Holds the registry lock while each host queues its own thread. Each host filters by
            // its own subscriptions, and the lock is held only for thread starts, not for
            // delivery.
            lock (_remotetHosts)
            {
                foreach (BranelorVSRemoteHost remoteHost in _remotetHosts.Values)
                {
                    remoteHost.SendFireEvent(ServiceID, EventID, InputParameters);
                }
            }
        }
        #endregion

        #region Device Operation State by device ID
        /// <summary>
        /// IDs of the devices this host has started, with no duplicates, kept up to date from the
        /// results of start and stop commands.
        /// </summary>
        private List<int> _startedDeviceList = new List<int>();
        public void SetDeviceStarted(int DeviceID, bool Started)
        {
            lock (_startedDeviceList)
            {
                // Starting twice leaves one entry, and stopping a device that is not in the list
                // does nothing.
                if (Started)
                {
                    if (!_startedDeviceList.Contains(DeviceID))
                    {
                        _startedDeviceList.Add(DeviceID);
                    }
                }
                else
                {
                    if (_startedDeviceList.Contains(DeviceID))
                    {
                        _startedDeviceList.Remove(DeviceID);
                    }
                }
            }
        }

        public bool IsDeviceStarted(int DeviceID)
        {
            lock (_startedDeviceList)
            {
                return _startedDeviceList.Contains(DeviceID);
            }
        }
        #endregion

        #region Manage & Get host information

        #region Host ID
        public readonly string HostID;
        #endregion

        #region RemoteHost
        /// <summary>
        /// Remote host information
        /// </summary>
        public readonly HostInformation RemoteHost;
        #endregion

        #region Sessions
        /// <summary>
        /// Sessions of the remote host
        /// </summary>
        public readonly BranelorVSRemoteSessions Sessions;
        #endregion


        #region VideoContextHandler

        /// <summary>
        /// Holds the peer's callback used for all results and events. When a non-null handler is
        /// set, the handler is stored first, and the setter then reads its host information and
        /// transport context through GenuineChannels. If that lookup fails (for example, the
        /// handler is not a MarshalByRefObject), the error is logged and the handler stays
        /// registered. Setting null leaves the earlier transport fields as they were.
        /// </summary>
        public IVideoCallback VideoContextHandler
        {
            get
            {
                return _videoContextHandler;
            }
            set
            {
                _videoContextHandler = value;
                if (value != null)
                {
                    try
                    {
                        hostInformation = GenuineUtility.FetchHostInformationFromMbr((MarshalByRefObject)_videoContextHandler);
                        transportContext = GenuineUtility.FetchTransportContextFromMbr((MarshalByRefObject)_videoContextHandler);
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                }
            }
        }
        #endregion

        #region EnableEventCallback

        public bool IsEnableEventCallback
        {
            get
            {
                return _enableEventCallback;
            }
        }

        public bool IsEnableAsyncCallback
        {
            get
            {
                return _enableAsyncCallback;
            }
        }

        /// <summary>
        /// FireEvent controls the all-events switch, and AsyncResult controls whether empty results
        /// are also sent. Other callback types are ignored.
        /// </summary>
        public void EnableCallback(CallbackType CallbackType, bool IsOn)
        {
            switch (CallbackType)
            {
                case CallbackType.FireEvent:
                    _enableEventCallback = IsOn;
                    break;
                case CallbackType.AsyncResult:
                    _enableAsyncCallback = IsOn;
                    break;
            }
        }

        /// <summary>
        /// Creates the service bucket on first use and adds or removes the event ID. Repeated calls
        /// with the same value leave the state unchanged.
        /// </summary>
        public void EnableEvent(int ServiceID, int EventID, bool IsOn)
        {
            lock (_enableEventIDs)
            {
                if (!_enableEventIDs.ContainsKey(ServiceID))
                {
                    _enableEventIDs.Add(ServiceID, new Dictionary<int, bool>());
                }

                Dictionary<int, bool> IDsFromService = _enableEventIDs[ServiceID];

                if (IsOn)
                {
                    if (!IDsFromService.ContainsKey(EventID))
                    {
                        IDsFromService.Add(EventID, true);
                    }
                }
                else
                {
                    if (IDsFromService.ContainsKey(EventID))
                    {
                        IDsFromService.Remove(EventID);
                    }
                }
            }
        }

        /// <summary>
        /// An event with no bucket for its service counts as not subscribed. Callers combine this
        /// check with IsEnableEventCallback.
        /// </summary>
        public bool IsEnableEvent(int ServiceID, int EventID)
        {
            lock (_enableEventIDs)
            {
                if (_enableEventIDs.ContainsKey(ServiceID))
                {
                    Dictionary<int, bool> IDsFromService = _enableEventIDs[ServiceID];
                    return IDsFromService.ContainsKey(EventID);
                }
                else
                {
                    return false;
                }
            }
        }

        #endregion

        #endregion

        #region Broadcast Video System Event
        private void SendStorageServerRecoveredEventThread(object obj)
        {
            // Sends the storage-server-recovered event with one ServerID parameter, filtered by
            // this host's subscriptions, and logs any delivery error.
            StorageServer server = obj as StorageServer;
            IVideoParameters param = new VideoParametersNET();
            param.SetValue("ServerID", server.ServerID);
            try
            {
                SendSingleEvent(ServiceIDs.VideoSystem, (int)EventIDs.VideoSystemStorageServerRecovered, param);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void SendStorageServerStoppedEventThread(object obj)
        {
            // Works the same way as the recovered handler, but sends the storage-server-stopped
            // event.
            StorageServer server = obj as StorageServer;
            IVideoParameters param = new VideoParametersNET();
            param.SetValue("ServerID", server.ServerID);
            try
            {
                SendSingleEvent(ServiceIDs.VideoSystem, (int)EventIDs.VideoSystemStorageServerStopped, param);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Starts one thread per registered host for a recovery or stop event. The StorageServer is
        /// passed as the callback's param object, and each thread casts it back to StorageServer.
        /// Other event IDs are ignored, and errors while starting threads are logged.
        /// </summary>
        public static void BroadcastVideoSystemEvent(StorageServer server, int eventID)
        {
            try
            {
                switch (eventID)
                {
                    case EventIDs.VideoSystemStorageServerRecovered:
                        EnumRemoteHosts(delegate(BranelorVSRemoteHost host, object param)
                        {
                            Utilities.StartParameterizedThread(new ParameterizedThreadStart(host.SendStorageServerRecoveredEventThread), param);
                            return true;
                        }, server);
                        break;
                    case EventIDs.VideoSystemStorageServerStopped:
                        EnumRemoteHosts(delegate(BranelorVSRemoteHost host, object param)
                        {
                            Utilities.StartParameterizedThread(new ParameterizedThreadStart(host.SendStorageServerStoppedEventThread), param);
                            return true;
                        }, server);
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion

    }
}
