/*
 * Bridges client commands to one remote storage server's video service and action handler, both
 * reached through .NET Remoting over Genuine Channels. Callers post commands with PostCommand: a
 * LifeTime of 0 runs the command at once on the calling thread, while any other LifeTime puts it
 * on the dispatch queue and wakes a background thread. That thread loops, handling queued host
 * unregistrations, connecting when needed, running one dispatched command per pass, and otherwise
 * sending a keep-alive and waiting up to 10 s before timing out stale queued commands.
 * DispatchCommand registers the client host on the storage server and sends the command in Async
 * mode; items that come back Pending stay in the pending queue until PopPendingSSContext or
 * PopPendingContext takes them out. Connection state lives in the proxy fields, and both the
 * thread and other threads calling ReleaseConnection or the queue methods change it, with the
 * auto-reset event used to wake the thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.Remoting;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.TransportContext;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Net;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Servers.MediaControlServer.Services;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Servers.MediaControlServer.VideoSystem.Types;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Adapter
{
    /// <summary>
    /// Adapter for the StorageServer record passed to the constructor. It owns that server's worker
    /// thread, remoting proxies, command queues and connection flags.
    /// </summary>
    internal class BranelorVSStorageServer
    {
        public Teldalia.Common.Entities.StorageServer StorageServerRecord
        {
            get { return _storageServerRecord; }
        }

        /// <summary>
        /// Both proxies must exist and the record must be enabled. Connect nulls both proxies on
        /// any failure, so a half-finished connect reads as not connected and the thread tries
        /// again on a later pass.
        /// </summary>
        public bool IsConnected
        {
            get 
            {
                return _videoService != null && _actionHandler != null && _serverRecord.Enabled; 
            }
        }

        /// <summary>
        /// A null-safe check of the server record only. PostCommand uses it to refuse commands, and
        /// it says nothing about the remote link.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return this._serverRecord != null && this._serverRecord.Enabled;
            }
        }

        /// <summary>
        /// Outcome of ProcessCommand. ServerThread acts only on Reconnect, by calling Disconnect.
        /// The other values appear only in the bracketed tag of the repeat-suppressed command log.
        /// </summary>
        enum CommandResult
        {
            Unknown,
            Success,
            FailToRemote,
            FailToLocal,
            Reconnect,
        }

        #region Member Variables

        private Queue<ActionMessage> _actionQueue = new Queue<ActionMessage>();

        /// <summary>
        /// Host IDs waiting to be unregistered. QueueUnregisterRemoteHost fills it from any thread,
        /// and the server thread drains it while locking on the queue object itself.
        /// </summary>
        private Queue<string> _remoteHostUnregisterList = new Queue<string>();

        private BranelorDataService _dataService;
        private BranelorEventService _eventService;
        private BranelorDataStore _dataStore;
        private Teldalia.Common.Entities.Server _branelorServerRecord;
        private Teldalia.Common.Entities.Server _serverRecord;
        private StorageServer _storageServerRecord;
        private bool _isStarted;
        private SecurityToken _token;

        /// <summary>
        /// Remoting proxy to the storage server's video service. Connect creates it and reuses it
        /// between attempts; Connect's catch and Disconnect set it back to null.
        /// </summary>
        private ISSVideoService _videoService;
        /// <summary>
        /// Set from GetVersion on connect, or 0 when that call throws. InternalRegisterRemoteHost
        /// uses the user-ID overload of RegisterRemoteHost when this is at least 1, and the token
        /// overload otherwise.
        /// </summary>
        private double _videoServiceVersion;
        /// <summary>
        /// Callback object built around this instance. RegisterToStorageServer registers it after
        /// each token registration that succeeds.
        /// </summary>
        private IVideoCallback _branelorCallback;
        private IRemoteActionHandler _actionHandler;

        /// <summary>
        /// Background thread running ServerThread. StartThread replaces it only when it is null or
        /// no longer alive.
        /// </summary>
        private Thread _serverThread;
        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne in ServerThread. PostCommand,
        /// QueueUnregisterRemoteHost, ReleaseConnection and StartThread signal it so the loop runs
        /// at once instead of after its 10 s timeout.
        /// </summary>
        private EventWaitHandle _threadWaitForCommand;
        /// <summary>
        /// Serialises Start and Stop, so that setting _isStarted and starting or aborting the
        /// thread happen as one step.
        /// </summary>
        private object _lockStorageServerRecord = new object();

        /// <summary>
        /// Commands posted with a nonzero LifeTime, waiting for the server thread. PTZ-move
        /// thinning and dispatch timeouts act on this queue.
        /// </summary>
        private BranelorVSCommandQueue _dispatchCommandQueue = new BranelorVSCommandQueue();
        private static BranelorVSCommandQueue _broadcastCommandQueue = new BranelorVSCommandQueue();
        /// <summary>
        /// Commands already sent to the storage server. An item stays here only while its
        /// storage-server context is Pending; otherwise DispatchCommand's finally removes it.
        /// </summary>
        private BranelorVSCommandQueue _pendingCommandQueue = new BranelorVSCommandQueue();
        /// <summary>
        /// Identity of the connected host, taken from Genuine Channels host information in Connect
        /// or UpdateHostInformation. The identifiers stay at -1 until the first of those calls.
        /// CompareConnectionID and CompareHostInformation read these fields.
        /// </summary>
        private int _hostLocalHostUniqueIdentifier = -1;
        private int _hostRemoteHostUniqueIdentifier = -1;
        private string _hostUri;
        private HostInformation _hostInformation;

        /// <summary>
        /// Set by ReleaseConnection, possibly from another thread. The next loop pass clears it and
        /// calls Disconnect. A successful Connect also clears it.
        /// </summary>
        private bool _serviceDisconnected;
        /// <summary>
        /// Distinct connect-failure messages already logged during the current outage, so a
        /// repeating failure is written once. Entries are added only when VerboseLogs is on, and
        /// the list is cleared after a successful connect, so the next outage logs again.
        /// </summary>
        private List<string> _connectFailMessages = new List<string>();

        /// <summary>
        /// State for ProcessCommand's repeat-suppressed log: the last message, how many times in a
        /// row it has occurred, and when that run began.
        /// </summary>
        private string _processCommandLog = string.Empty;
        private int _processCommandLogCnt = 0;
        private DateTime _processCommandLogStartTime = DateTime.MinValue;

        /// <summary>
        /// State for the same kind of run-length logging of pending-command timeouts, kept apart
        /// from the dispatch timeout state below.
        /// </summary>
        private string previousPendingCommandMessage = "";
        private int samePendingCommandCount;
        private DateTime fromPendingTime = DateTime.MinValue;
        private DateTime toPendingTime = DateTime.MinValue;

        private string previousDispatchCommandMessages = "";
        private int sameDispatchCommandCount;
        private DateTime fromDispatchTime = DateTime.MinValue;
        private DateTime toDispatchTime = DateTime.MinValue;

        #endregion Member Variables

        #region Constructors
        /// <summary>
        /// Only gathers dependencies and creates the callback and the unsignalled event. No thread
        /// runs and no connection is made until Start. The token comes from the data service's own
        /// server record, not from the storage server record.
        /// </summary>
        public BranelorVSStorageServer(BranelorServiceManager serviceManager, StorageServer server)
        {
            _dataService = serviceManager.DataService;
            _eventService = serviceManager.EventService;
            _dataStore = serviceManager.DataStore;

            _storageServerRecord = server;
            _serverRecord = server.Server;
            _branelorServerRecord = _dataService.BranelorServerRecord;
            _token = _branelorServerRecord.Token;

            _branelorCallback = new BranelorVSVideoCallback(this);

            _threadWaitForCommand = new EventWaitHandle(false, EventResetMode.AutoReset);
        }
        #endregion

        #region Logging

        public void WriteLog(string message)
        {
            if (_serverRecord != null)
            {
                // Every entry is prefixed with the server name and address, so lines from several
                // storage servers can be told apart in a shared log.
                LogWriter.WriteLogEntry(string.Format("[SS] {0} ( {1} ) ==>  {2}", _serverRecord.ServerName, _serverRecord.Address, message));
            }
            else
            {
                LogWriter.WriteLogEntry(string.Format("[SS] {0}", message));
            }
        }
        public void WriteLog(string message, params object[] args)
        {
            // The message is formatted here, so a message passed to this overload must be a valid
            // composite format string for args.
            WriteLog(string.Format(message, args));
        }
        #endregion

        #region Common

        /// <summary>
        /// Can be called many times. The STARTING line is written only on the first call, while
        /// StartThread runs on every call and either starts a dead or missing thread or just wakes
        /// the live one. PostCommand relies on this before each delayed push. Errors are logged,
        /// not thrown.
        /// </summary>
        public void Start()
        {
            lock (_lockStorageServerRecord)
            {
                if (_serverRecord != null && _serverRecord.Enabled)
                {
                    try
                    {
                        if (_isStarted == false)
                        {
                            WriteLog("StorageServer STARTING...");
                            // This must be set before StartThread, which does nothing while
                            // _isStarted is false.
                            _isStarted = true;
                        }
                        StartThread(false);
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                }
                else
                {
                    if (_serverRecord == null)
                    {
                        WriteLog("Can not start StorageServer because ths server is NULL.");
                    }
                    else
                    {
                        WriteLog("Can not start StorageServer because the server is Disabled. [Please try Enable using ConfigManager or check the License.]");
                    }
                }
            }
        }

        /// <summary>
        /// Clears the started flag and then aborts and joins the thread while holding the lock. The
        /// thread's finally block calls ReleaseRemoteHostConnections and Disconnect, and neither of
        /// them takes this lock, so the Join cannot deadlock on it. A second Stop with nothing
        /// started does nothing.
        /// </summary>
        public void Stop(bool IsDisconnect)
        {
            lock (_lockStorageServerRecord)
            {
                try
                {
                    if (_isStarted == true)
                    {
                        // Cleared before the abort so that even if the abort were missed, the loop
                        // condition `_isStarted && Enabled` ends the thread on its next check.
                        _isStarted = false;
                        StopThread();
                        WriteLog("StorageServer STOPPED");
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        public bool CompareConnectionID(string ConnectionID)
        {
            // Builds the remote ID from the host URI and remote identifier stored at connect time,
            // and compares it with the caller's string.
            return Utilities.GetRemoteIDFromHostInformation(_hostUri, _hostRemoteHostUniqueIdentifier, false) == ConnectionID;
        }

        public bool CompareHostInformation(string Uri, int RemoteHostUniqueIdentifier, int LocalHostUniqueIdentifier)
        {
            // Compares the given connection triple with the one stored at connect time or by
            // UpdateHostInformation.
            return Utilities.IsSameHostConnection(Uri, RemoteHostUniqueIdentifier, LocalHostUniqueIdentifier,
                _hostUri, _hostRemoteHostUniqueIdentifier, _hostLocalHostUniqueIdentifier);
        }
        #endregion

        #region Connect / Disconnect StorageServer VideoService
        /// <summary>
        /// Connection sequence: activate or reuse the video service proxy, prove it alive, capture
        /// the host identity and version, register the token and callback, then activate and
        /// subscribe the action handler. After that it re-registers known remote hosts and marks
        /// the records connected. Any failure after activation drops both proxies and returns
        /// false, so the next pass starts over.
        /// </summary>
        private bool Connect()
        {
            try
            {
                if (_videoService == null)
                {
                    _videoService = Teldalia.Common.Generic.Remoting.ActivateRemotedService<ISSVideoService>(_serverRecord.Address, 8734, "SSVideoService.rem");
                }

                // KeepsAlive ==> Connected !!!
                if (_videoService.IsAlive())
                {
                    // Host information is read from the proxy itself, which is why the interface
                    // proxy is cast through object to MarshalByRefObject.
                    HostInformation tmpHI = GenuineUtility.FetchHostInformationFromMbr((MarshalByRefObject)(object)_videoService);
                    try
                    {
                        _videoServiceVersion = _videoService.GetVersion();
                    }
                    catch 
                    {
                        _videoServiceVersion = 0;
                    }

                    _hostInformation = tmpHI;
                    _hostUri = tmpHI.Uri;
                    _hostRemoteHostUniqueIdentifier = tmpHI.RemoteHostUniqueIdentifier;
                    _hostLocalHostUniqueIdentifier = tmpHI.LocalHostUniqueIdentifier;

                    _serviceDisconnected = false;
                    WriteLog("Storage Server Connected - Host Information : {0}, Host : {1}", tmpHI.PrimaryUri, tmpHI.PhysicalAddress);


                    // Register license token
                    if (RegisterToStorageServer() == false)
                    {
                        throw new Exception("Could not register to server");
                    }
                }
                else
                {
                    throw new BusinessException("KeepAlive Fail");
                }

                // The handler is subscribed with the event service only when it is created here. A
                // reused handler only needs to pass IsAlive.
                if (_actionHandler == null)
                {
                    _actionHandler = Teldalia.Common.Generic.Remoting.ActivateRemotedService<IRemoteActionHandler>(_serverRecord.Address, 8734, "SSActionHandler.rem");

                    if (_actionHandler.IsAlive())
                    {
                        _eventService.SubscribeActionHandler(_serverRecord.ServerID, _actionHandler);
                    }
                    else
                    {
                        throw new BusinessException("KeepAlive Fail");
                    }
                }
                else
                {
                    if (_actionHandler.IsAlive() == false)
                    {
                        throw new BusinessException("KeepAlive Fail");
                    }
                }

                // Re-Register RemoteHostID
                RestoreRemoteHostConnections();
                // SetServerInformationState Connected 
                SetServerConnectionInformation();

                _pendingCommandQueue.ResetCommandExpireTime();
                _dispatchCommandQueue.ResetCommandExpireTime();
                _connectFailMessages.Clear();

                return true;
            }
            catch (ThreadAbortException)
            {
                throw;
            }
            catch (Exception ex)
            {
                if (GlobalProperties.VerboseLogs && _connectFailMessages.Contains(ex.Message) == false)
                {
                    _connectFailMessages.Add(ex.Message);
                    WriteLog("Connect FAIL!!!!  EXCEPTION={0}", ex.Message);
                }
                // Dropping both proxies makes IsConnected false and forces fresh activation on the
                // next attempt.
                _videoService = null;
                _actionHandler = null;
            }
            return false;
        }

        /// <summary>
        /// Clears local connection state only: both proxies, the connected flags in the data
        /// service, remote sessions tied to this storage server, and the action-handler
        /// subscription. Transport resources are released only by ReleaseConnection. Errors are
        /// logged and swallowed, so the thread loop always carries on.
        /// </summary>
        private void Disconnect()
        {
            try
            {
                if (_videoService != null) { _videoService = null; }
                if (_actionHandler != null) { _actionHandler = null; }

                ResetServerConnectionInformation();
                // Delete All RemoteSession on SS
                BranelorVSRemoteHost.DeleteAllRemoteSessionOnSSs(_storageServerRecord.StorageServerID);

                _eventService.UnsubscribeActionHandler(_serverRecord.ServerID);
            }
            catch (Exception ex)
            {
                WriteLog("Disconnect  EXCEPTION={0}", ex.Message);
            }
        }

        /// <summary>
        /// Can be called from outside the server thread. It sets the disconnect flag, releases the
        /// Genuine Channels host resources if a transport context is known, and wakes the thread so
        /// the flag is handled without waiting out the 10 s timeout.
        /// </summary>
        public void ReleaseConnection()
        {
            _serviceDisconnected = true;

            if (_hostInformation != null && _hostInformation.ITransportContext != null)
            {
                _hostInformation.ITransportContext.KnownHosts.ReleaseHostResources(_hostInformation, new System.ApplicationException(string.Format("Disconnect ISSVideoService for {0}", _serverRecord.ServerName)));
            }

            _hostInformation = null;
            _threadWaitForCommand.Set();
        }

        /// <summary>
        /// A failed or slow IsAlive call returns false, and ServerThread then disconnects. The ping
        /// is bounded by a 5000 ms custom timeout, so a remote service that hangs cannot stall the
        /// loop for long.
        /// </summary>
        private bool KeepAlive()
        {
            try
            {
                bool ret = false;
                Remoting.ExecuteWithCustomTimeout(5000, delegate()
                    {
                        // The delegate writes to the captured local, which is still false if the
                        // call times out or throws.
                        ret = _videoService.IsAlive();
                    });
                return ret;
            }
            catch (ThreadAbortException)
            {
                throw;;
            }
            catch (Exception ex)
            {
                WriteLog("Server is Die!!! , EXCEPTION={0}", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the storage server accepts the token, after which the callback is
        /// registered as well. It returns false when there is no proxy or the token is refused, and
        /// any exception is logged and rethrown. Connect turns false into a failure,
        /// RegisterRemoteHost uses it to decide whether to retry, and ProcessCommand ignores the
        /// result before retrying.
        /// </summary>
        private bool RegisterToStorageServer()
        {
            try
            {
                if (_videoService != null)
                {
                    if (_videoService.RegisterToken(_token) == true)
                    {
                        ((IVideoService)_videoService).RegisterCallback(_branelorCallback);
                        return true;
                    }

                    WriteLog("Wait a connection from SS. BRANELOR VideoService will try connect to SS VideoService after connect this server from SS");
                }
            }
            catch (ThreadAbortException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WriteLog(string.Format("Could not register to StorageServer : EXCEPTION={0}", ex.Message));
                throw;
            }
            return false;
        }

        /// <summary>
        /// Writes each connected flag through the data service only when it is still false, so a
        /// reconnect with the records already marked makes no updates. The edits are made on clones
        /// and passed to UpdateCustomField.
        /// </summary>
        private void SetServerConnectionInformation()
        {
            if (_storageServerRecord.IsConnected == false)
            {
                WriteLog("StorageServer is connected");
                StorageServer storageServerEdit = (StorageServer)_storageServerRecord.Clone(false);
                storageServerEdit.IsConnected = true;
                _dataService.UpdateCustomField(storageServerEdit);
            }

            if (_serverRecord.IsConnected == false)
            {
                WriteLog("Server is connected");
                Server serverEdit = (Server)_serverRecord.Clone(false);
                serverEdit.IsConnected = true;
                _dataService.UpdateCustomField(serverEdit);
            }
        }

        /// <summary>
        /// Mirror of SetServerConnectionInformation. For the storage server record it calls
        /// ResetConnectionCustomFields instead of clearing just IsConnected. Each update is skipped
        /// when the record already reads disconnected.
        /// </summary>
        private void ResetServerConnectionInformation()
        {
            if (_storageServerRecord.IsConnected == true)
            {
                StorageServer storageServerEdit = (StorageServer)_storageServerRecord.Clone(false);
                // reset
                storageServerEdit.ResetConnectionCustomFields();

                _dataService.UpdateCustomField(storageServerEdit);
                WriteLog("StorageServer is disconnected");
            }

            if (_serverRecord.IsConnected == true)
            {
                Server serverEdit = (Server)_serverRecord.Clone(false);
                serverEdit.IsConnected = false;
                _dataService.UpdateCustomField(serverEdit);
                WriteLog("Server is disconnected ");
            }
        }

        /// <summary>
        /// Clears live state on every device whose ConnectedStorageServerID is this storage server,
        /// and on the camera or audio attached to it. Changed entities go into three lists, and
        /// each list that is not empty is sent in one NotifyOfDataChange call. Devices attached to
        /// other storage servers are left alone.
        /// </summary>
        public void ResetDeviceConnectionInformation()
        {
            _dataService.GetEntityList<Device>().Filter(EntityField.Device_StorageServerID, _storageServerRecord.StorageServerID);

            SortedBindingList<Device> updatedDevices = new SortedBindingList<Device>();
            SortedBindingList<Camera> updatedCameras = new SortedBindingList<Camera>();
            SortedBindingList<Audio> updatedAudios = new SortedBindingList<Audio>();

            foreach (Device device in _dataService.GetEntityList<Device>())
            {
                if (device.ConnectedStorageServerID == _storageServerRecord.StorageServerID)
                {
                    LogWriter.DebugWrite(this.GetType(), "Device is disconnected : Device name={0}, Connected={1}", device.DeviceName, device.IsConnected);
                    // A device is reported only if it was connected or had a failover server. Its
                    // camera or audio is still checked even when the device itself needs no
                    // change.
                    if (device.IsConnected || device.FailoverServerID != 0)
                    {
                        device.BeginTrackFieldChanges();
                        device.IsConnected = false;
                        device.FailoverServerID = 0;
                        updatedDevices.Add(device);
                    }

                    if (device.Camera != null)
                    {
                        Camera camera = device.Camera;
                        bool changed = false;

                        // Change tracking starts on every camera checked, but a camera goes into
                        // updatedCameras only if at least one of the four checks below changed it.
                        camera.BeginTrackFieldChanges();
                        if (camera.PtzIsLocked || camera.PtzActiveTourType != TourType.None)
                        {
                            camera.ResetPtzCustomFields();
                            changed = true;
                        }

                        if (camera.InstantRecordUserID != 0)
                        {
                            camera.ResetInstantRecordCustomFields();
                            changed = true;
                        }
                        if (camera.HasVideoSignal == true)
                        {
                            camera.HasVideoSignal = false;
                            changed = true;
                        }
                        if (camera.ActiveRecordingScheduleID != 0)
                        {
                            camera.ActiveRecordingScheduleID = 0;
                            changed = true;
                        }
                        if (changed)
                        {
                            updatedCameras.Add(camera); 
                            LogWriter.DebugWrite(this.GetType(), "Camera is No Signal : {0}", camera.Name);
                        }
                    } 
                    else if (device.Audio != null)
                    {
                        Audio audio = device.Audio;
                        if (audio.TalkSessionID != string.Empty)
                        {
                            audio.BeginTrackFieldChanges();
                            audio.TalkSessionID = string.Empty;
                            audio.TalkUserID = 0;

                            audio.ResetTalkCustomFields();
                            updatedAudios.Add(audio);
                        }
                    }
                }
            }

            if (updatedDevices.Count > 0)
            {
                _dataService.NotifyOfDataChange(updatedDevices);
            }
            if (updatedCameras.Count > 0)
            {
                _dataService.NotifyOfDataChange(updatedCameras);
            }
            if (updatedAudios.Count > 0)
            {
                _dataService.NotifyOfDataChange(updatedAudios);
            }
        }

        /// <summary>
        /// Returns the host ID the storage server assigns, with 0 meaning failure. For version 1 or
        /// later, a host with UserID 0 is registered as user 0 only when it has a Server. A host
        /// with neither returns 0 without any remote call. Older services get the host's token
        /// instead.
        /// </summary>
        private int InternalRegisterRemoteHost(BranelorVSRemoteHost remoteHost)
        {
            int newHostID;
            if (_videoServiceVersion >= 1)
            {
                int ownerUserID = remoteHost.UserID;

                if (ownerUserID == 0)
                {
                    if (remoteHost.Server != null)
                    {
                        // If a user is Server itSelf the UserID should be 0
                        newHostID = _videoService.RegisterRemoteHost(remoteHost.HostID, remoteHost.PeerIP, 0);
                    }
                    else 
                    {
                        return 0;
                    }
                }
                else
                {
                    newHostID = _videoService.RegisterRemoteHost(remoteHost.HostID, remoteHost.PeerIP, ownerUserID);
                    if (newHostID == 0)
                    {
                        WriteLog("InternalRegisterRemoteHost FAIL : Could not register RemoteHost ID to StorageServer : {0}", remoteHost.Summery);
                    }
                }
            }
            else
            {
                newHostID = _videoService.RegisterRemoteHost(remoteHost.HostID, remoteHost.PeerIP, remoteHost.Token);
            }

            return newHostID;
        }

        /// <summary>
        /// Returns the host's ID on this storage server. It returns -1 when the host is unknown and
        /// 0 when registration failed. A stored nonzero ID is reused without a remote call. For
        /// example, a first command from host H registers it, gets 17, stores 17 for this server
        /// and returns it, and the next command from H returns 17 straight away.
        /// </summary>
        private int RegisterRemoteHost(string hostID)
        {
            BranelorVSRemoteHost remoteHost = BranelorVSRemoteHost.GetHostByID(hostID);

            if(remoteHost != null)
            {
                // Check for the registered
                BranelorVSRemoteHost.StorageConnection connect = remoteHost.FindSSConnection(StorageServerRecord.StorageServerID);

                // Register to StorageServer
                if (connect == null || connect.HostIDonSS == 0)
                {
                    if (connect != null && connect.HostIDonSS == 0)
                    {
                        WriteLog("Try register Remote Host because RemoteHostID on SS is Zero");
                    }

                    int newRemoteHostID = 0;
                    try
                    {
                         newRemoteHostID = InternalRegisterRemoteHost(remoteHost);
                    }
                    catch (UserAuthenticationException) // if fail to authentication
                    {
                        WriteLog("Could not register Remote Host because authentication fail : {0}", remoteHost.Summery);
                        // should be register BRANELOR Token
                        if (RegisterToStorageServer())
                        {
                            // re-try register remoteHost
                            newRemoteHostID = InternalRegisterRemoteHost(remoteHost);
                        }
                        else
                        {
                           // fail to register BRANELORToken can not proccess
                           return 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLog("Could not register Remote Host : {0}, EXCEPTION={1}", remoteHost.Summery, ex.Message);
                        throw;
                    }

                    // The result is stored even when it is 0. A stored 0 sends the next call back
                    // into registration, so failures are retried on later commands.
                    connect = remoteHost.AddSSConnection(StorageServerRecord.StorageServerID, newRemoteHostID);
                }

                if (connect.HostIDonSS == 0)
                {
                    WriteLog("Could not register Remote Host because HostID on SS is Zero : {0}", remoteHost.Summery);
                }

                return connect.HostIDonSS;
            }

            WriteLog("Could not register Remote Host because session was Lost ( HostID={0} )", hostID);
            return -1;
        }

        /// <summary>
        /// Queued commands for the host are removed from both queues first, so none of them is sent
        /// after the host is gone. Telling the storage server is skipped while disconnected, and a
        /// failure there is only logged.
        /// </summary>
        public void UnregisterRemoteHost(string hostID)
        {
            int removeCount = 0;
            // Remove from DispatchCommandQueue
            removeCount = _dispatchCommandQueue.RemoveByHostID(hostID);

            if (removeCount > 0)
            {
                WriteLog("Removed dispatch commands by Client host is Unregistered : HostID={0}, Count={1}", hostID, removeCount);
            }

            // Remove from PendingCommandQueue
            removeCount = _pendingCommandQueue.RemoveByHostID(hostID);

            if (removeCount > 0)
            {
                WriteLog("Removed pending commands by Client host is Unregistered : HostID={0}, Count={1}", hostID, removeCount);
            }

            try
            {
                if (_videoService != null)
                {
                    _videoService.UnregisterRemoteHost(hostID);
                }
            }
            catch (Exception ex)
            {
                WriteLog("Fail to unregister Remote Host from StorageServer ( HostID={0},  EXCEPTION={1}", hostID,  ex.Message);
            }
        }

        /// <summary>
        /// Defers the unregistration to the server thread and wakes it. The event is signalled
        /// while the queue lock is held.
        /// </summary>
        public void QueueUnregisterRemoteHost(string hostID)
        {
            lock (_remoteHostUnregisterList)
            {
                _remoteHostUnregisterList.Enqueue(hostID);
                _threadWaitForCommand.Set();
            }
        }

        /// <summary>
        /// After a reconnect, each remote host that had a connection to this storage server has
        /// that connection dropped and re-registered. The new ID from the service replaces the
        /// stored one. A failure is logged, and the callback returns false for that host.
        /// </summary>
        public void RestoreRemoteHostConnections()
        {
            BranelorVSRemoteHost.EnumRemoteHosts(
                delegate(BranelorVSRemoteHost remoteHost, object callbackParam)
                {
                    bool result = true;
                    try
                    {
                        if (remoteHost.IsExistsSSConnection(StorageServerRecord.StorageServerID))
                        {
                            remoteHost.DeleteSSConnection(StorageServerRecord.StorageServerID);

                            // Register the remote host to storageserver                          
                            int newRemoteHostID = InternalRegisterRemoteHost(remoteHost);
                            // Put Connection
                            remoteHost.AddSSConnection(StorageServerRecord.StorageServerID, newRemoteHostID);
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteLog("Could not restore Remote Host : {0}, EXCEPTION={1}", remoteHost.Summery, ex.Message);
                        result = false;
                    }

                    return result;
                },
                null
            );
        }

        public void ReleaseRemoteHostConnections()
        {
            // Deletes the remote sessions of every known host for this storage server.
            // ServerThread calls it on its way out.
            BranelorVSRemoteHost.DeleteAllRemoteSessionOnSSs(StorageServerRecord.StorageServerID);
        }

        /// <summary>
        /// Updates only the identity fields used by the Compare methods. _hostInformation, which
        /// ReleaseConnection needs, is left as it was. A null argument is ignored.
        /// </summary>
        public void UpdateHostInformation(HostInformation hostInfo)
        {
            if (hostInfo == null) { return; }

            _hostUri = hostInfo.Uri;
            _hostRemoteHostUniqueIdentifier = hostInfo.RemoteHostUniqueIdentifier;
            _hostLocalHostUniqueIdentifier = hostInfo.LocalHostUniqueIdentifier;
        }
        #endregion

        #region ServerThread

        /// <summary>
        /// Does nothing unless started. A new background thread is created only if none is running,
        /// so repeated calls never run two loops. Either way the event is signalled to wake the
        /// loop.
        /// </summary>
        private void StartThread(bool IsRestore)
        {
            if (_isStarted)
            {
                try
                {
                    if (_serverThread == null || !_serverThread.IsAlive)
                    {
                        _serverThread = new Thread(ServerThread);
                        _serverThread.Name = "commandExecuteThread (" + StorageServerRecord.Name + ")";
                        _serverThread.IsBackground = true;
                        _serverThread.Start(IsRestore);
                    }

                    _threadWaitForCommand.Set();
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// Abort unwinds ServerThread into its finally block, and Join waits for that cleanup to
        /// finish before the field is cleared.
        /// </summary>
        private void StopThread()
        {
            try
            {
                if (_serverThread != null)
                {
                    _serverThread.Abort();
                    _serverThread.Join();
                    _serverThread = null;
                }
            }
            catch (ThreadAbortException)
            {
                // means we've aborted the thread
                return;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Each pass handles a pending disconnect, drains host unregistrations, tries Connect if
        /// needed, and then either runs one dispatched command or sends a keep-alive. After that it
        /// waits on the event for up to 10 s. The loop ends when the server is stopped or disabled
        /// or the thread is aborted. Other exceptions are logged and the loop goes on.
        /// </summary>
        private void ServerThread(object param)
        {
            WriteLog("Command Thread STARTED");
            try
            {
                while (_isStarted && _serverRecord.Enabled)
                {  
                    try
                    {
                        // Yields the rest of the time slice before each pass.
                        Thread.Sleep(0);

                        // Service was Disconnected
                        if (_serviceDisconnected)
                        {
                            _serviceDisconnected = false;
                            Disconnect();
                        }

                        // Remote host unregister
                        lock (_remoteHostUnregisterList)
                        {
                            while (_remoteHostUnregisterList.Count > 0)
                            {
                                string hostID = _remoteHostUnregisterList.Dequeue();
                                if (string.IsNullOrEmpty(hostID) == false)
                                {
                                    UnregisterRemoteHost(hostID);
                                }
                            }
                        }

                        // If Not Connect to SS try connect
                        if (IsConnected == false)
                        {
                            // A failed connect is retried on the next pass, which normally comes
                            // after the 10 s wait unless something signals the event.
                            Connect();
                        }
                        
                        if (IsConnected == true)
                        {
                            BranelorVSCommandQueue.CommandItem commandItem = null;
                            // The queue is locked across Pop and the PTZ handling, so the thinning
                            // for that device sees a stable queue.
                            _dispatchCommandQueue.Lock();
                            try
                            {
                                try
                                {
                                    commandItem = _dispatchCommandQueue.Pop();
                                    if ((commandItem != null) && 
                                        (commandItem.ServiceID == (int)ServiceType.Media) &&
                                        (commandItem.CommandID == (int)MediaCommand.ControlDevices))
                                    {
                                        // if command is PtzCommand.Move : Drop frequency manner
                                        string PtzCommand = commandItem.InputParameters.GetAsString("Command");
                                        if (PtzCommand == BasicTypes.PTZCommand.Move.ToString())
                                        {
                                            // If reading Command or DeviceID throws, the empty
                                            // catch below swallows it and the popped command still
                                            // runs normally.
                                            int cameraDeviceID = commandItem.InputParameters.GetAsInteger("DeviceID");
                                            _dispatchCommandQueue.DropFrequencePTZCommand(cameraDeviceID);
                                        }
                                    }
                                }
                                catch 
                                {
                                }
                            }
                            finally
                            {
                                _dispatchCommandQueue.Unlock();
                            };
                            

                            // For Command
                            if (commandItem != null)
                            {
                                // Only Reconnect needs action here. Disconnect drops the proxies,
                                // and the next pass reconnects.
                                switch (ProcessCommand(commandItem))
                                {
                                    case CommandResult.Reconnect:
                                        Disconnect();
                                        break;
                                }
                                // Goes straight to the next pass, skipping the keep-alive and the
                                // wait, so queued commands run back to back.
                                continue;
                            }
                            else
                            {
                                // KeepAlaive
                                if (KeepAlive() == false)
                                {
                                    Disconnect();
                                }
                            }
                        }

                        // WaitOne returns false only on timeout. So the expiry checks run only
                        // after a full 10 s with no signal, and while commands keep arriving they
                        // are put off.
                        if (_threadWaitForCommand.WaitOne(TimeSpan.FromMilliseconds(10000), false) == false)
                        {
                            CheckPendingCommandExpired();
                            CheckDispatchCommandExpired();
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // Leaves the loop so the finally block below runs its cleanup.
                        break;
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                }
            }
            finally
            {
                // Runs however the loop ends: stop, disable, abort or an escaping error. Remote
                // sessions for this storage server are released and the connection state is reset.
                WriteLog("Command Thread STOPPED");
                ReleaseRemoteHostConnections();
                Disconnect();
            }
        }
        #endregion

        #region Command

        /// <summary>
        /// Runs one queued command against the storage server and reports the outcome to the owning
        /// client. The loop body runs at most twice: a RemoteHostNotRegistered or PermissionDenind
        /// failure gets one retry after re-registering, guarded by the reconnect flag. Every other
        /// path reaches the unconditional break after the finally block.
        /// </summary>
        private CommandResult ProcessCommand(BranelorVSCommandQueue.CommandItem commandItem)
        {
            CommandResult result = CommandResult.Unknown;
            // Allows one retry for each command. It is shared by the RemoteHostNotRegistered and
            // PermissionDenind paths, so two different failures cannot together cause two retries.
            bool reconnect = true;

            string CommandName = CoreService.GetCommandName(commandItem.ServiceID, commandItem.CommandID);

            while(true)
            {
                string logmessage = string.Empty;
                try
                {
                    CommandContext resultContext = DispatchCommand(ref commandItem);
                    // No storage-server context means DispatchCommand returned before sending,
                    // after a registration failure, or that ControlService returned null. The
                    // client gets the state of the error context.
                    if (commandItem.SSContext == null)
                    {
                        commandItem.Context.State = resultContext.State;
                        SendResultToRemoteHost(commandItem);

                        logmessage = string.Format("Process Command({0}) FAIL because CommandContext is NULL", CommandName);
                        result = CommandResult.FailToLocal;
                        break;
                    }

                    // Command was Executed
                    if (commandItem.SSContext.ContextID == 0)
                    {
                        commandItem.Context.State = commandItem.SSContext.State;
                        SendResultToRemoteHost(commandItem);

                        if (commandItem.SSContext.IsSucceed())
                        {
                            result = CommandResult.Success;
                        }
                        else
                        {
                            result = CommandResult.FailToRemote;
                        }
                    }
                }
                catch (RemotingException ex)
                {
                    logmessage = string.Format("Process Command({0}) FAIL because .NET Remoting exception ({1}:{2})", CommandName, ex.GetType().ToString(), ex.Message);
                    commandItem.Context.State = CommandContext.ContextState.Timeout;
                    SendResultToRemoteHost(commandItem);
                    result = CommandResult.Reconnect;
                }
                catch (OperationException ex)
                {
                    logmessage = string.Format("Process Command({0}) FAIL because Genuine Channel exception  ({1}:{2})", CommandName, ex.GetType().ToString(), ex.Message);
                    commandItem.Context.State = CommandContext.ContextState.Timeout;
                    SendResultToRemoteHost(commandItem);
                    result = CommandResult.Reconnect;
                }
                catch (UserAuthenticationException ex)
                {
                    logmessage = string.Format("Process Command({0}) FAIL because failed to User authentication ", CommandName);
                    SendCommandErrorToRemoteHost(commandItem, ex);
                    result = CommandResult.Reconnect;
                }
                catch (VideoSystemException ex)
                {
                    if (ex.ExceptionCode == VideoSystemExceptionCode.RemoteHostNotRegistered)
                    {
                        if (reconnect)
                        {
                            reconnect = false;
                            // Available for the chained server
                            BranelorVSRemoteHost.DeleteAllRemoteSessionOnSSs(_storageServerRecord.StorageServerID);
                            RegisterRemoteHost(commandItem.HostID);
                            // The finally block still runs on continue, with an empty log message,
                            // but the break after it is skipped, so the command is dispatched
                            // again.
                            continue;
                        }
                    }
                    else if (ex.ExceptionCode == VideoSystemExceptionCode.PermissionDenind)
                    {
                        if (reconnect == true)
                        {
                            reconnect = false;
                            RegisterToStorageServer();
                            continue;
                        }
                    }
                    
                    // A second RemoteHostNotRegistered or PermissionDenind, or any other code, ends
                    // here as a client-visible error.
                    logmessage = string.Format("Process Command({0}) FAIL because throw a exception from VideoService  ({1})", CommandName, ex.Message);
                    SendCommandErrorToRemoteHost(commandItem, ex);
                    result = CommandResult.FailToRemote;
                }
                catch (BaseBusinessException ex)
                {
                    logmessage = string.Format("Process Command({0}) FAIL because Business Exception  ({1})", CommandName, ex.Message);
                    SendCommandErrorToRemoteHost(commandItem, ex);
                    result = CommandResult.FailToRemote;
                }
                catch (ThreadAbortException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    logmessage = string.Format("Process Command({0}) FAIL because Exception  ({1})", CommandName, ex.Message);
                    SendCommandErrorToRemoteHost(commandItem, ex);
                    result = CommandResult.FailToRemote;
                }
                finally
                {
                    // Writes one line per run of identical messages. For example, if the same
                    // failure occurs three times and then a success clears the message, one line
                    // is written with REPEAT COUNT=3. The bracketed result is the current call's
                    // result, and the run is written only when a different message arrives.
                    if (_processCommandLog != logmessage)
                    {
                        if (_processCommandLog != string.Empty)
                        {
                            if (_processCommandLogCnt > 1)
                            {
                                WriteLog(string.Format("[{0}] {1} , REPEAT COUNT={2}, FROM='{3}', TO '{4}'", result.ToString(), _processCommandLog, _processCommandLogCnt, _processCommandLogStartTime.ToString(), DateTime.Now.ToString()));
                            }
                            else
                            {
                                WriteLog(string.Format("[{0}] {1}", result.ToString()  , _processCommandLog));
                            }
                            
                        }
                        _processCommandLogCnt = 1;
                        _processCommandLogStartTime = DateTime.Now;
                        _processCommandLog = logmessage;
                    }
                    else
                    {
                        _processCommandLogCnt++;
                    }
                }
                break;
            }
            return result;
        }
        
        /// <summary>
        /// Posts for the host bound to the current call context, with no broadcast. On success the
        /// caller's own context object is returned; otherwise the result context is. It throws
        /// RemoteHostNotRegistered when there is no current host.
        /// </summary>
        public CommandContext PostCommand(CommandContext context, BranelorVSCommandQueue.CommandItem commandItem, BasicTypes.ExecudeMode ExecuteMode)
        {
            BranelorVSRemoteHost remoteHost = BranelorVSRemoteHost.GetCurrentHost();
            if (remoteHost != null)
            {
                CommandContext resultContext = PostCommand(context, remoteHost.HostID, commandItem.ServiceID, commandItem.CommandID,
                                                                    0, 0,
                                                                    commandItem.InputParameters, commandItem.OutputParameters,
                                                                    (int)(ExecuteMode), commandItem.LifeTime);

                if (resultContext.IsSucceed() && context != null)
                {
                    return context;
                }

                return resultContext;
            }
            throw new VideoSystemException(VideoSystemExceptionCode.RemoteHostNotRegistered, commandItem.ServiceID, commandItem.CommandID);
        }

        /// <summary>
        /// Builds a queue item with cloned parameters, so later changes by the caller do not reach
        /// a queued command. A LifeTime of 0 dispatches on the calling thread, bypassing
        /// ProcessCommand's retries, and DispatchCommand exceptions reach the caller. Any other
        /// LifeTime queues the item for the server thread and returns its context.
        /// </summary>
        public CommandContext PostCommand(CommandContext context, string HostID, int ServiceID, int CommandID, int BroadcastID, int BroadcastCount,
            IVideoParameters InputParameters, IVideoParameters OutputParameters, int ExecuteMode, int LifeTime)
        {
            if (context == null)
            {
                // A missing context is replaced by an error context. Its state is overwritten
                // below, so on the normal path it still ends up Pending or Broadcasting.
                context = CommandContext.NewErrorContext(ServiceID, CommandID);
            }

            if ( IsEnabled == false)
            {
                WriteLog("Can not process command because Server is Disabled!");
                // For a disabled server a new error context is returned rather than the caller's,
                // and nothing is queued.
                return CommandContext.NewErrorContext(ServiceID, CommandID);
            }

            BranelorVSRemoteHost remoteHost = BranelorVSRemoteHost.GetHostByID(HostID);
            if (remoteHost == null)
            {
                // An unknown host returns the context unchanged, so the caller sees its own state
                // or the error state set above.
                return context;
            }

            // Create command Item for delayed execute.
            BranelorVSCommandQueue.CommandItem commandItem = BranelorVSCommandQueue.NewCommand();

            if (InputParameters != null)
            {
                commandItem.InputParameters = InputParameters.Clone();
            }
            else
            {
                commandItem.InputParameters = new VideoParametersNET();
            }

            if (OutputParameters != null)
            {
                commandItem.OutputParameters = OutputParameters.Clone();
            }
            else
            {
                commandItem.OutputParameters = new VideoParametersNET();
            }

            commandItem.Context = context;
            // A BroadcastCount of 0 marks a normal command as Pending. Any other count marks it
            // Broadcasting and is stored in the context.
            if (BroadcastCount == 0)
            {
                commandItem.Context.State = CommandContext.ContextState.Pending;
            }
            else
            {
                commandItem.Context.State = CommandContext.ContextState.Broadcasting;
            }

            commandItem.HostID = HostID;

            commandItem.ServiceID = ServiceID;
            commandItem.CommandID = CommandID;
            commandItem.BroadcastID = BroadcastID;

            commandItem.Context.StorageServerID = StorageServerRecord.StorageServerID;
            commandItem.Context.CountOfBroadcast = BroadcastCount;

            commandItem.LifeTime = LifeTime;

            // Do Command right now!
            if (LifeTime == 0)
            {
                // Direct call
                CommandContext dispatchContext = DispatchCommand(ref commandItem);
                if (commandItem.SSContext == null)
                {
                    commandItem.Context.State = dispatchContext.State;
                    return commandItem.Context;
                }
                // Output is copied back only when the storage server finished the command within
                // the call. For a pending command the caller keeps its context, and the result
                // follows through the pending queue.
                if (commandItem.SSContext.ContextID == 0)
                {
                    commandItem.Context.ContextID = 0;
                    commandItem.Context.State = commandItem.SSContext.State;

                    // Change OutputParameter
                    if (OutputParameters != null) { OutputParameters.Assign(commandItem.OutputParameters); }
                }

                return commandItem.Context;
            }

            // Delayed execute, stock to dispatch queue
            Start();
            _dispatchCommandQueue.Push(commandItem);
            _threadWaitForCommand.Set();

            return commandItem.Context;
        }

        public BranelorVSCommandQueue.CommandItem PopPendingSSContext(int contextID)
        {
            // Removes and returns the pending item that the queue's PopSSContext lookup matches to
            // contextID, or whatever the queue returns when none matches.
            return _pendingCommandQueue.PopSSContext(contextID);
        }

        public BranelorVSCommandQueue.CommandItem PopPendingContext(int contextID)
        {
            // Removes a pending item by the queue's Pop lookup, the same one the expiry checks use
            // with the client ContextID.
            return _pendingCommandQueue.Pop(contextID);
        }

        private void SendResultToRemoteHost(BranelorVSCommandQueue.CommandItem commandItem)
        {
            BranelorVSRemoteHost remoteHost = BranelorVSRemoteHost.GetHostByID(commandItem.HostID);
            if (remoteHost != null)
            {
                commandItem.InputParameters.SetValue("@StorageServerID", StorageServerRecord.StorageServerID);
                remoteHost.SendResultToRemoteHost(commandItem, commandItem.OutputParameters);
            }
        }

        private void SendCommandErrorToRemoteHost(BranelorVSCommandQueue.CommandItem commandItem, Exception ex)
        {
            BranelorVSRemoteHost remoteHost = BranelorVSRemoteHost.GetHostByID(commandItem.HostID);

            if (remoteHost != null)
            {
                // The error details go into a clone, so the item's own output parameters are left
                // as they were. Business exceptions and other exceptions are encoded by different
                // helpers.
                IVideoParameters errorParams = commandItem.OutputParameters.Clone();

                commandItem.Context.State = CommandContext.ContextState.Error;
                if (ex is BaseBusinessException)
                {
                    VideoParametersNET.CreateBusinessException((BaseBusinessException)ex, errorParams);
                }
                else
                {
                    VideoParametersNET.CreateException(ex, errorParams);
                }

                remoteHost.SendResultToRemoteHost(commandItem, errorParams);
            }
        }

        /// <summary>
        /// Each pending item past its expiry time gets Timeout and is removed from the pending
        /// queue, even if its host has gone. Notifications and logs happen only for hosts still
        /// present. Log lines are run-length grouped: identical messages only raise the count until
        /// a different one flushes the run.
        /// </summary>
        private void CheckPendingCommandExpired()
        {
            List<BranelorVSCommandQueue.CommandItem> expiredCommands = _pendingCommandQueue.GetCommandListTimeExpired(DateTime.Now);
            try
            {
                foreach (BranelorVSCommandQueue.CommandItem expiredItem in expiredCommands)
                {
                    expiredItem.Context.State = CommandContext.ContextState.Timeout;
                    
                    BranelorVSRemoteHost remoteHost = BranelorVSRemoteHost.GetHostByID(expiredItem.HostID);
                    if (remoteHost != null)
                    {
                        SendResultToRemoteHost(expiredItem);

                        string message = string.Format("Pending command Timeout expired : Command={0}, Request Client IP={1}",
                            CoreService.GetCommandName(expiredItem.ServiceID, expiredItem.CommandID),
                            remoteHost.PeerIP);

                        if (previousPendingCommandMessage != message)
                        {
                            toPendingTime = DateTime.Now;
                            if (samePendingCommandCount != 0)
                            {
                                WriteLog(string.Format("{0} , REPEAT COUNT={1}, FROM='{2}', TO '{3}'", previousPendingCommandMessage, samePendingCommandCount, fromPendingTime.ToString(), toPendingTime.ToString()));
                            }
                            previousPendingCommandMessage = message;
                            samePendingCommandCount = 1;
                            fromPendingTime = DateTime.Now;
                        }
                        else
                        {
                            samePendingCommandCount++;
                        }
                    }
                    _pendingCommandQueue.Pop(expiredItem.Context.ContextID);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Each expired dispatch item is reported to its host as Timeout. If it was also in the
        /// pending queue it is removed only from there. Otherwise it is logged with run-length
        /// grouping and removed from the dispatch queue.
        /// </summary>
        private void CheckDispatchCommandExpired()
        {
            List<BranelorVSCommandQueue.CommandItem> expiredCommands = _dispatchCommandQueue.GetCommandListTimeExpired(DateTime.Now);
            try
            {
                foreach (BranelorVSCommandQueue.CommandItem expiredItem in expiredCommands)
                {
                    expiredItem.Context.State = CommandContext.ContextState.Timeout;
                    SendResultToRemoteHost(expiredItem);
                    if (_pendingCommandQueue.Pop(expiredItem.Context.ContextID) == null)
                    {
                        string message = string.Format("Dispatch command Timeout expired : Command={0}", CoreService.GetCommandName(expiredItem.ServiceID, expiredItem.CommandID));

                        if (previousDispatchCommandMessages != message)
                        {
                            toDispatchTime = DateTime.Now;
                            if (sameDispatchCommandCount != 0)
                            {
                                WriteLog(string.Format("{0} , REPEAT COUNT={1}, FROM='{2}', TO '{3}'", previousDispatchCommandMessages, sameDispatchCommandCount, fromDispatchTime.ToString(), toDispatchTime.ToString()));
                            }
                            previousDispatchCommandMessages = message;
                            sameDispatchCommandCount = 1;
                            fromDispatchTime = DateTime.Now;
                        }
                        else
                        {
                            sameDispatchCommandCount++;
                        }
                        _dispatchCommandQueue.Pop(expiredItem.Context.ContextID);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Logs the failed command by name and rethrows the original exception, so ProcessCommand's
        /// catches can sort it by type.
        /// </summary>
        private CommandContext ExecuteCommand(int ProxyID, int ServiceID, int CommandID,
                                                IVideoParameters InputParameters, ref IVideoParameters OutputParameters,
                                                int ExecuteMode, int LifeTime)
        {
            try
            {
                return ((IVideoService)_videoService).ControlService(ProxyID, ServiceID, CommandID, InputParameters, ref OutputParameters, ExecuteMode, LifeTime);
            }
            catch (Exception ex)
            {
                WriteLog("Command FAIL!! Command={0}, Message={1}", CoreService.GetCommandName(ServiceID, CommandID), ex.Message);
                throw;
            }
        }

        private CommandContext DispatchCommand(ref BranelorVSCommandQueue.CommandItem commandItem)
        {
            CommandContext responseContext;

            int remoteHostIDonSS = RegisterRemoteHost(commandItem.HostID);
            // Registration failed. SSContext stays null, so ProcessCommand reports this as
            // FailToLocal.
            if (remoteHostIDonSS == 0)
            {
                WriteLog("Dispatch Command ERROR : RegisterRemoteHost FAIL!");
                return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
            }

            // Unknown host. RegisterRemoteHost has already logged it, so nothing more is written
            // here.
            if (remoteHostIDonSS == -1)
            {
                return CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
            }

            commandItem.InputParameters.SetValue("@ContextID", commandItem.Context.ContextID);
            commandItem.InputParameters.SetValue("@RemoteID", remoteHostIDonSS);

            switch (commandItem.ServiceID)
            {
                // Media commands pass through with only the stamped parameters.
                case (int)ServiceType.Media:
                    break;
                case (int)ServiceType.Player:
                    // Sessions on the storage server are opened only by this class. A client
                    // OpenSession sent through here is rejected.
                    if (commandItem.CommandID == (int)PlayerCommand.OpenSession)
                    {
                        WriteLog("Dispatch Command ERROR : Invalid request to OpenSession");
                        throw new VideoSystemException(VideoSystemExceptionCode.InvalidCommandRequest, commandItem.ServiceID, commandItem.CommandID);
                    }

                    if (commandItem.InputParameters.IsContainValue("SessionID") == false)
                    {
                        WriteLog("Dispatch Command ERROR : SessionID not found!");
                        throw new VideoSystemException(VideoSystemExceptionCode.ParameterNotFound,
                            "SessionID parameter not found!",
                            commandItem.ServiceID, commandItem.CommandID);
                    }
                    
                    int sessionID = commandItem.InputParameters.GetAsInteger("SessionID");

                    BranelorVSRemoteHost remoteHost = BranelorVSRemoteHost.GetHostByID(commandItem.HostID);
                    if (remoteHost == null)
                    {
                        WriteLog(string.Format("Dispatch Command ERROR : Remote Host not registered! HostID={0}", commandItem.HostID));
                        throw new VideoSystemException(VideoSystemExceptionCode.RemoteHostNotRegistered, commandItem.ServiceID, commandItem.CommandID);
                    }

                    BranelorVSRemoteSessions.SessionInfoForRemote streamSession = remoteHost.Sessions.FindStreamSession(sessionID);
                    if (streamSession == null)
                    {
                        WriteLog(string.Format("Dispatch Command ERROR : Session not found! HostID={0}, SessionID={1}", commandItem.HostID, sessionID));
                        throw new VideoSystemException(VideoSystemExceptionCode.SessionNotFound, commandItem.ServiceID, commandItem.CommandID);
                    }

                    // Every Player command except CloseSession first makes sure this storage
                    // server has a stream session for the client session, opening one the first
                    // time it is needed.
                    if (commandItem.CommandID != (int)PlayerCommand.CloseSession)
                    {
                        BranelorVSRemoteSessions.SessionInfoForSS sessionSS = streamSession.FindStreamSession(StorageServerRecord.StorageServerID);
                        if (sessionSS == null)
                        {
                            // Do Open Session
                            commandItem.SSContext = OpenSession(remoteHostIDonSS, streamSession);
                            if (commandItem.SSContext.State != CommandContext.ContextState.Success)
                            {
                                WriteLog(string.Format("Dispatch Command ERROR : OpenSession FAIL! HostID={0}, SessionID={1}", commandItem.HostID, sessionID));
                                throw new VideoSystemException(VideoSystemExceptionCode.CanNotOpenSession, commandItem.ServiceID, commandItem.CommandID);
                            }
                        }
                    }

                    switch (commandItem.CommandID)
                    {
                        // The local record for this storage server is removed before the close is
                        // sent. The whole client session is deleted once no storage server still
                        // holds it.
                        case (int)PlayerCommand.CloseSession:
                            streamSession.DeleteStreamSession(StorageServerRecord.StorageServerID);

                            if (streamSession.IsNoServerConnection)
                            {
                                remoteHost.Sessions.DeleteStreamSession(sessionID);
                            }
                            break;
                    }
                    break;
            }

            bool reserveCommandItem = false;
            // Pushed before the call, so the item is in the pending queue while ControlService
            // runs. The finally block removes it in every outcome except a Pending state,
            // including when ExecuteCommand throws.
            _pendingCommandQueue.Push(commandItem);
            try
            {
                // Always sent in Async mode with lifetime 0, regardless of the mode the client
                // asked for.
                commandItem.SSContext = ExecuteCommand(0, commandItem.ServiceID, commandItem.CommandID,
                                        commandItem.InputParameters, ref commandItem.OutputParameters, (int)BasicTypes.ExecudeMode.Async, 0);

                if (commandItem.SSContext == null)
                {
                    responseContext = CommandContext.NewErrorContext(commandItem.ServiceID, commandItem.CommandID);
                }
                else if (commandItem.SSContext.State == CommandContext.ContextState.Pending)
                {
                    // Pending: the item stays queued and the client's context is returned. Success
                    // and Error return the storage server's own context.
                    reserveCommandItem = true;
                    responseContext = commandItem.Context;
                }
                else if (commandItem.SSContext.State == CommandContext.ContextState.Error)
                {
                    responseContext = commandItem.SSContext;
                } else
                {
                    responseContext = commandItem.SSContext;
                }
            }
            finally
            {
                if (reserveCommandItem == false)
                {
                    // When VS is Stub ver1.x then Direct return
                    _pendingCommandQueue.Pop(commandItem.Context.ContextID);
                }
            }

            return responseContext;
        }

        /// <summary>
        /// Opens a storage-server stream session for the client session. On success the returned
        /// StreamSessionID is recorded for this storage server, so later commands skip the open. On
        /// failure it logs and returns the context, and DispatchCommand turns that into
        /// CanNotOpenSession. Exceptions from ExecuteCommand propagate.
        /// </summary>
        private CommandContext OpenSession(int remoteHostIDonSS, BranelorVSRemoteSessions.SessionInfoForRemote streamSession)
        {
            IVideoParameters parameters = new VideoParametersNET();
            IVideoParameters resultParams = new VideoParametersNET();

            parameters.SetValue("SessionID", streamSession.RemoteSessionID);
            parameters.SetValue("SessionType", (int)streamSession.SessionType);
            parameters.SetValue("LoadFirstFrame", streamSession.LoadFrameWithStartVideo);
            parameters.SetValue("@RemoteID", remoteHostIDonSS);

            CommandContext responseContext = ExecuteCommand(0, (int)ServiceType.Player, (int)PlayerCommand.OpenSession, parameters, ref resultParams, 0, 0);

            if (responseContext.State == CommandContext.ContextState.Success)
            {
                int streamSessionID = resultParams.GetAsInteger("StreamSessionID");
                
                streamSession.AddStreamSession(StorageServerRecord.StorageServerID, streamSessionID);
            }
            else
            {
                WriteLog("Fail to CreateSession : SessionID {0}, SessionType={1}", streamSession.RemoteSessionID, streamSession.SessionType.ToString());
            }

            return responseContext;
        }


        /// <summary>
        /// Ensures the task exists on this storage server. An unknown task ID throws
        /// InvalidParamter. A task already recorded for this server returns a success context
        /// without any remote call. A successful create records the storage-server task under the
        /// same taskID.
        /// </summary>
        private CommandContext CreateTask(int remoteHostIDonSS, BranelorVSRemoteSessions.SessionInfoForRemote streamSession, int taskID)
        {
            CommandContext responseContext;

            BranelorVSRemoteSessions.SessionTaskInfo task = streamSession.FindTask(taskID);
            if (task == null)
            {
                throw new VideoSystemException(VideoSystemExceptionCode.InvalidParamter, (int)ServiceType.Player, (int)PlayerCommand.CreateTask);
            }

            BranelorVSRemoteSessions.SessionTaskInfoForSS taskSS = task.FindStorageServerTask(StorageServerRecord.StorageServerID);

            if (taskSS != null)
            {
                responseContext = CommandContext.NewSucceedContext((int)ServiceType.Player, (int)PlayerCommand.CreateTask);
                return responseContext;
            }

            IVideoParameters parameters = new VideoParametersNET();
            IVideoParameters resultParams = new VideoParametersNET();

            parameters.SetValue("SessionID", streamSession.RemoteSessionID);
            parameters.SetValue("TaskID", taskID);
            parameters.SetValue("@RemoteID", remoteHostIDonSS);

            responseContext = ExecuteCommand(0, (int)ServiceType.Player, (int)PlayerCommand.CreateTask, parameters, ref resultParams, 0, 0);

            if (responseContext.State == CommandContext.ContextState.Success)
            {
                int resultTaskID = taskID;
                taskSS = task.AddStorageServerTask(StorageServerRecord.StorageServerID, resultTaskID);
            }
            else
            {
                WriteLog("Fail to CreateSession : SessionID {0}, TaskID={1}", streamSession.RemoteSessionID, taskID);
            }

            return responseContext;

        }


        #endregion
    }
}
