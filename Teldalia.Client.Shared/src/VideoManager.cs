using System;
using System.Collections.Generic;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Events;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using PTZCommand = Teldalia.Common.VideoSystem.Types.BasicTypes.PTZCommand;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// The client's video manager. The local services drive the video engine of this process
    /// (VideoAdapterCOM); the remote services go through the Media Control Server's video service
    /// when one is given, and to the local engine otherwise. Sessions and devices are opened on the
    /// remote side first and then mirrored locally, the way SessionDataSource does it.
    /// </summary>
    public partial class VideoManager : VideoManagerBase, IVideoManager
    {
        #region Fields

        /// <summary>
        /// Lifetime in milliseconds of the commands sent to the remote video service.
        /// </summary>
        private const int RemoteLifeTime = 5000;

        private IDataStore dataStore;
        private IVideoService videoService;
        private IBranelorEventService eventService;
        private VideoAdapterNETClient remoteVideoAdapter;

        private CoreService localCoreService = new CoreService();
        private CoreServiceDevice localDeviceService = new CoreServiceDevice();
        private CoreServiceStreaming localStreamService = new CoreServiceStreaming();
        private CoreServiceDisplay localDisplayService = new CoreServiceDisplay();
        private CoreServiceFileSystem localFileService = new CoreServiceFileSystem();
        private CoreServiceDevice remoteDeviceService = new CoreServiceDevice();
        private CoreServiceStreaming remoteStreamService = new CoreServiceStreaming();
        private CoreServiceVideoSystem remoteVideoSystemService = new CoreServiceVideoSystem();
        private CoreServiceFileSystem remoteFileService = new CoreServiceFileSystem();

        private bool isLocalServiceStarted = false;
        private bool isDisplayServiceStarted = false;
        private bool isRemoteServiceStarted = false;
        private bool autoSelectHighResolution = false;
        private bool refreshPreviewImages = false;
        private bool isFailoverSearchMode = false;
        private int targetFailoverStorageServerID = 0;
        private RecordStatusDataSource statusDataSource = null;
        // session of the status data source opened here when there is no remote video service
        private int statusSessionID = -1;

        private object lockObject = new object();
        private int liveSessionID = -1;
        private Dictionary<int, SessionType> sessionTypes = new Dictionary<int, SessionType>();
        // sessionID -> source IDs started for that session
        private Dictionary<int, List<int>> sessionSources = new Dictionary<int, List<int>>();
        private List<int> pausedDisplays = new List<int>();
        // search sessions reading a storage server's file system for a backup
        private List<int> backupSessions = new List<int>();
        // camera device ID -> stream selected for it
        private Dictionary<int, int> selectedVideoStreams = new Dictionary<int, int>();
        // audio device ID -> session ID
        private Dictionary<int, int> audioInSessions = new Dictionary<int, int>();
        private Dictionary<int, int> audioOutSessions = new Dictionary<int, int>();

        private VideoAdapterBase.OnFiredEventHandler onFireEventHandler;
        private VideoAdapterBase.OnAsyncResultHandler onResultHandler;

        #endregion

        #region Events

        public event StreamStatusEventHandler StreamStatusChanged;
        public event SeekEventEventHandler SeekEventResultReceived;
        public event TalkListenEventHandler TalkListenErrorEvent;
        public event StartAudioEventHandler StartAudioErrorEvent;
        public event StreamAudioDataEventHandler StreamAudioDataCaptured;
        public event EventHandler<GeneralStreamEventArgs> StopAllSourceRequested;
        public event RecordDataEventHandler FindRecordDataFinished;
        public event GeneralVideoServiceEventHandler ReadyExportFinished;
        public event DeviceStatusEventHandler DeviceStreamStateChanged;
        public event StorageConfigurationEventHandler StorageConfigurationReceived;
        public event AbsolutePTZCommandEventHandler AbsolutePTZCommandEvent;
        public event EventHandler<DeviceStatusChangedEventArgs> LocalDeviceStatusChanged;
        public event StreamDisplayEventHandler BeforeDisplayStream;
        public event BeforeStreamDisplayEventHandler PrepareDisplayStream;
        public event DisplayZoomRateEventHandler DisplayZoomRateChanged;
        public event StreamVideoDataEventHandler StreamVideoDataCaptured;

        #endregion

        #region Constructors

        public VideoManager()
            : this(null, null, null)
        {
        }

        /// <summary>
        /// videoService is the Media Control Server's video service; without it the remote
        /// services use the local engine as well.
        /// </summary>
        public VideoManager(IDataStore dataStore, IVideoService videoService, IBranelorEventService eventService)
        {
            this.dataStore = dataStore;
            this.videoService = videoService;
            this.eventService = eventService;

            VideoAdapterBase localAdapter = VideoAdapterCOM.Instance;
            localCoreService.teldaliaCore = localAdapter;
            localDeviceService.teldaliaCore = localAdapter;
            localStreamService.teldaliaCore = localAdapter;
            localDisplayService.teldaliaCore = localAdapter;
            localFileService.teldaliaCore = localAdapter;

            onFireEventHandler = new VideoAdapterBase.OnFiredEventHandler(Adapter_OnFireEvent);
            onResultHandler = new VideoAdapterBase.OnAsyncResultHandler(Adapter_OnResult);
            localAdapter.OnFireEvent += onFireEventHandler;
            localAdapter.OnResult += onResultHandler;
            localAdapter.OnStream += Adapter_OnStream;

            if (videoService != null)
            {
                remoteVideoAdapter = new VideoAdapterNETClient();
                remoteVideoAdapter.Initialize(videoService);
                remoteVideoAdapter.OnFireEvent += onFireEventHandler;
                remoteVideoAdapter.OnResult += onResultHandler;

                remoteDeviceService.teldaliaCore = remoteVideoAdapter;
                remoteStreamService.teldaliaCore = remoteVideoAdapter;
                remoteVideoSystemService.teldaliaCore = remoteVideoAdapter;
                remoteFileService.teldaliaCore = remoteVideoAdapter;
                remoteFileService.DefaultLifeTime = RemoteLifeTime;
                remoteDeviceService.DefaultLifeTime = RemoteLifeTime;
                remoteStreamService.DefaultLifeTime = RemoteLifeTime;
                remoteVideoSystemService.DefaultLifeTime = RemoteLifeTime;
            }
            else
            {
                remoteDeviceService.teldaliaCore = localAdapter;
                remoteStreamService.teldaliaCore = localAdapter;
                remoteVideoSystemService.teldaliaCore = localAdapter;
                remoteFileService.teldaliaCore = localAdapter;
            }
        }

        #endregion

        #region Properties

        public IDataStore DataStore { get { return dataStore; } }

        public IBranelorEventService EventService
        {
            get { return eventService; }
            set { eventService = value; }
        }

        public VideoAdapterBase LocalVideoAdapter { get { return VideoAdapterCOM.Instance; } }

        /// <summary>
        /// The adapter of the Media Control Server's video service, or the local one when there is
        /// none.
        /// </summary>
        public VideoAdapterBase RemoteVideoAdapter
        {
            get { return remoteVideoAdapter != null ? (VideoAdapterBase)remoteVideoAdapter : VideoAdapterCOM.Instance; }
        }

        public CoreServiceDevice LocalDeviceService { get { return localDeviceService; } }
        public CoreServiceStreaming LocalStreamService { get { return localStreamService; } }
        public CoreServiceDisplay LocalDisplayService { get { return localDisplayService; } }
        public CoreServiceFileSystem LocalFileService { get { return localFileService; } }
        public CoreServiceDevice RemoteDeviceService { get { return remoteDeviceService; } }
        public CoreServiceStreaming RemoteStreamService { get { return remoteStreamService; } }

        public bool IsVideoServicesIntialized
        {
            get { return isLocalServiceStarted; }
        }

        public bool AutoSelectHighResolution
        {
            get { return autoSelectHighResolution; }
            set { autoSelectHighResolution = value; }
        }

        public bool RefreshPreviewImages
        {
            get { return refreshPreviewImages; }
            set { refreshPreviewImages = value; }
        }

        /// <summary>
        /// In failover search mode playback video comes from TargetFailoverStorageServerID.
        /// </summary>
        public bool IsFailoverSearchMode
        {
            get { return isFailoverSearchMode; }
            set { isFailoverSearchMode = value; }
        }

        public int TargetFailoverStorageServerID
        {
            get { return targetFailoverStorageServerID; }
            set { targetFailoverStorageServerID = value; }
        }

        /// <summary>
        /// Record status (summary and detail) of the devices, read through a task session of its
        /// own that is opened on first use.
        /// </summary>
        public RecordStatusDataSource StatusDataSource
        {
            get
            {
                lock (lockObject)
                {
                    if (statusDataSource == null)
                    {
                        RecordStatusDataSource dataSource = new RecordStatusDataSource();
                        int sessionID = GetNextSessionID();
                        if (HasRemote)
                        {
                            dataSource.Open(sessionID, true, remoteVideoAdapter);
                        }
                        else
                        {
                            localStreamService.OpenSession(sessionID, 0, SessionType.Task);
                            statusSessionID = sessionID;
                            dataSource.Open(sessionID, false, null);
                        }
                        statusDataSource = dataSource;
                    }
                    return statusDataSource;
                }
            }
        }

        private bool HasRemote { get { return remoteVideoAdapter != null; } }

        #endregion

        #region Services

        public void StartLocalService()
        {
            StartLocalService(false, false);
        }

        private void StartLocalService(bool withDisplay, bool threadDisplay)
        {
            lock (lockObject)
            {
                if (!isLocalServiceStarted)
                {
                    localCoreService.StartService(null);
                    localCoreService.LogonToLocalSystem();
                    localDeviceService.StartService();
                    localStreamService.StartService();
                    localFileService.StartService();
                    localCoreService.EnableCallback(CallbackType.FireEvent, true);
                    localCoreService.EnableCallback(CallbackType.AsyncResult, true);
                    isLocalServiceStarted = true;
                }
                if (withDisplay && !isDisplayServiceStarted)
                {
                    localDisplayService.StartService(threadDisplay);
                    isDisplayServiceStarted = true;
                }
            }
        }

        public void StopLocalService()
        {
            lock (lockObject)
            {
                if (!isLocalServiceStarted) return;

                CloseAllSessions();
                if (isDisplayServiceStarted)
                {
                    localDisplayService.StopService();
                    isDisplayServiceStarted = false;
                }
                localFileService.StopService();
                localStreamService.StopService();
                localDeviceService.StopService();
                // Stopping the core stops every service of the engine.
                localCoreService.StopService();
                isLocalServiceStarted = false;
            }
        }

        /// <summary>
        /// Registers the callback with the Media Control Server's video service again, so results
        /// and events reach this manager after a reconnect; without a video service it does
        /// nothing.
        /// </summary>
        public void StartRemoteService()
        {
            lock (lockObject)
            {
                if (isRemoteServiceStarted || !HasRemote) return;
                remoteVideoAdapter.Initialize(videoService);
                isRemoteServiceStarted = true;
            }
        }

        public void StopRemoteService()
        {
            lock (lockObject)
            {
                if (!isRemoteServiceStarted) return;
                foreach (int sessionID in new List<int>(sessionTypes.Keys))
                {
                    try { remoteStreamService.CloseSession(sessionID); }
                    catch (Exception ex) { LogWriter.WriteLogEntry(ex); }
                }
                isRemoteServiceStarted = false;
            }
        }

        public void StartVideoServices(int multiDecodingThreadCount, bool withDisplay, IntPtr mainWindow)
        {
            // Decoding threads are handed to the display, which decodes on its own threads when
            // more than one is asked for.
            StartLocalService(withDisplay, multiDecodingThreadCount > 1);
            StartRemoteService();
        }

        public void StartVideoServices(int multiDecodingThreadCount, bool withDisplay)
        {
            StartVideoServices(multiDecodingThreadCount, withDisplay, IntPtr.Zero);
        }

        public void StartVideoServices(int multiDecodingThreadCount, IntPtr mainWindow)
        {
            StartVideoServices(multiDecodingThreadCount, true, mainWindow);
        }

        public void StartVideoServices(int multiDecodingThreadCount)
        {
            StartVideoServices(multiDecodingThreadCount, true, IntPtr.Zero);
        }

        public void StartVideoServices(bool withDisplay)
        {
            StartVideoServices(0, withDisplay, IntPtr.Zero);
        }

        public void StartVideoServices()
        {
            StartVideoServices(0, true, IntPtr.Zero);
        }

        public void StopVideoServices()
        {
            StopRemoteService();
            StopLocalService();
        }

        public void EnableCoreMemoryMonitor(int monitorFreq, string logFilename)
        {
            localCoreService.EnableMemoryMonitor(monitorFreq, logFilename);
        }

        public void EnableDebugLibrary(bool isEnable)
        {
            localCoreService.EnableLibraryDebug(isEnable);
        }

        public void EnableCoreExceptionTracking(string logFilename)
        {
            localCoreService.EnableExceptionTracking(logFilename);
        }

        #endregion

        #region Sessions

        private int OpenSession(int sessionID, SessionType sessionType, bool loadFirstFrame, int fileSystemID)
        {
            if (sessionID < 0) sessionID = GetNextSessionID();

            bool remoteSuccess = true;
            if (HasRemote)
                remoteSuccess = remoteStreamService.OpenSession(sessionID, 0, sessionType, loadFirstFrame, fileSystemID).Context.IsSucceed();
            bool localSuccess = remoteSuccess &&
                localStreamService.OpenSession(sessionID, 0, sessionType, loadFirstFrame, fileSystemID).Context.IsSucceed();

            if (!localSuccess)
            {
                // A half-opened session is closed again so neither side keeps it.
                if (HasRemote && remoteSuccess)
                {
                    try { remoteStreamService.CloseSession(sessionID); }
                    catch (Exception ex) { LogWriter.WriteLogEntry(ex); }
                }
                return -1;
            }

            lock (lockObject) { sessionTypes[sessionID] = sessionType; }
            AddSession(sessionID);
            return sessionID;
        }

        /// <summary>
        /// The live session is shared: the first call opens it and later calls return it.
        /// </summary>
        public int OpenSessionForLive()
        {
            lock (lockObject)
            {
                if (liveSessionID < 0)
                    liveSessionID = OpenSession(-1, SessionType.Live, true, 0);
                return liveSessionID;
            }
        }

        public int GetLiveSessionID()
        {
            return liveSessionID;
        }

        public int OpenSessionForTalk()
        {
            return OpenSession(-1, SessionType.Talk, false, 0);
        }

        public int OpenSessionForSearch()
        {
            return OpenSessionForSearch(-1);
        }

        /// <summary>
        /// A negative sessionID takes the next free one.
        /// </summary>
        public int OpenSessionForSearch(int sessionID)
        {
            return OpenSessionForSearch(sessionID, true);
        }

        public int OpenSessionForSearch(int sessionID, bool loadFirstFrameWhenStartVideo)
        {
            return OpenSessionForSearch(sessionID, loadFirstFrameWhenStartVideo, 0);
        }

        public int OpenSessionForSearch(int sessionID, bool loadFirstFrameWhenStartVideo, int fileSystemID)
        {
            return OpenSession(sessionID, SessionType.Playback, loadFirstFrameWhenStartVideo, fileSystemID);
        }

        /// <summary>
        /// Marks a search session as one that reads a storage server's file system for a backup.
        /// </summary>
        public void SetBackupSession(int sessionID, bool isSet)
        {
            lock (lockObject)
            {
                if (isSet)
                {
                    if (!backupSessions.Contains(sessionID)) backupSessions.Add(sessionID);
                }
                else
                    backupSessions.Remove(sessionID);
            }
        }

        public void CloseSession(int sessionID)
        {
            StopSource(sessionID);
            if (HasRemote)
            {
                try { remoteStreamService.CloseSession(sessionID); }
                catch (Exception ex) { LogWriter.WriteLogEntry(ex); }
            }
            try { localStreamService.CloseSession(sessionID); }
            catch (Exception ex) { LogWriter.WriteLogEntry(ex); }

            lock (lockObject)
            {
                sessionTypes.Remove(sessionID);
                if (liveSessionID == sessionID) liveSessionID = -1;
                backupSessions.Remove(sessionID);
            }
            RemoveSession(sessionID);
        }

        private void CloseAllSessions()
        {
            List<int> sessions;
            lock (lockObject) { sessions = new List<int>(sessionTypes.Keys); }
            foreach (int sessionID in sessions)
                CloseSession(sessionID);
        }

        public bool IsLiveSession(int sessionID)
        {
            lock (lockObject)
            {
                SessionType type;
                return sessionTypes.TryGetValue(sessionID, out type) && type == SessionType.Live;
            }
        }

        public bool IsPlaybackSession(int sessionID)
        {
            lock (lockObject)
            {
                SessionType type;
                return sessionTypes.TryGetValue(sessionID, out type) && type == SessionType.Playback;
            }
        }

        #endregion

        #region Devices and sources

        private static DeviceTypeIDs GetDeviceType(Device device)
        {
            if (device.IsAudioIn) return DeviceTypeIDs.Audio;
            if (device.IsAudioOut) return DeviceTypeIDs.Speaker;
            if (device.IsSensor) return DeviceTypeIDs.Sensor;
            if (device.IsRelay) return DeviceTypeIDs.Relay;
            return DeviceTypeIDs.Camera;
        }

        public void CreateDevice(int sessionID, Device device)
        {
            CreateDevice(sessionID, device, GetDeviceType(device));
        }

        public void CreateDevice(int sessionID, Device device, DeviceTypeIDs deviceType)
        {
            if (HasRemote)
                remoteDeviceService.CreateDevice(sessionID, device.DeviceID, deviceType, device.DeviceName);
            localDeviceService.CreateDevice(sessionID, device.DeviceID, deviceType, device.DeviceName);
            AddDeviceInfo(sessionID, device);
        }

        public void DeleteDevice(int sessionID, int deviceID)
        {
            if (HasRemote)
                remoteDeviceService.DeleteDevice(sessionID, deviceID);
            localDeviceService.DeleteDevice(sessionID, deviceID);
            RemoveDeviceInfo(sessionID, deviceID);
        }

        public void CreateSource(Device networkDevice)
        {
            CreateSource(networkDevice, networkDevice.NetAddress, networkDevice.Port, networkDevice.LoginName, networkDevice.Password);
        }

        /// <summary>
        /// Creates a direct connection of the local engine to the network device, with the DSI
        /// type and model of the device's network model.
        /// </summary>
        public void CreateSource(Device networkDevice, String address, int port, String loginName, String password)
        {
            NetworkDeviceModel model = networkDevice.NetworkDeviceModel;
            if (model == null)
                throw new Exception("Network device model not found: DeviceID=" + networkDevice.DeviceID);

            localDeviceService.CreateSource(networkDevice.DeviceID, model.DSIDeviceTypeID, model.DSIDeviceModelID,
                address, port, loginName, password, model.MaxStreamCount, 120);
        }

        public void DeleteSource(int deviceID)
        {
            localDeviceService.DeleteSource(deviceID);
        }

        public bool StartSource(int sessionID, Device networkDevice, bool isLive)
        {
            return StartSource(sessionID, networkDevice, isLive, true);
        }

        public bool StartSource(int sessionID, Device networkDevice, bool isLive, bool createSource)
        {
            if (createSource)
                CreateSource(networkDevice);

            bool result = localDeviceService.StartSource(networkDevice.DeviceID).Context.IsSucceed();
            if (result)
            {
                lock (lockObject)
                {
                    if (!sessionSources.ContainsKey(sessionID))
                        sessionSources.Add(sessionID, new List<int>());
                    if (!sessionSources[sessionID].Contains(networkDevice.DeviceID))
                        sessionSources[sessionID].Add(networkDevice.DeviceID);
                }
            }
            return result;
        }

        public bool StartLiveSource(Device device)
        {
            return StartSource(OpenSessionForLive(), device.GetNetworkDevice(), true);
        }

        public void StopLiveSource(Device device)
        {
            StopSource(GetLiveSessionID(), device.GetNetworkDevice().DeviceID, true);
        }

        public void StopSource(int sessionID, int deviceID)
        {
            StopSource(sessionID, deviceID, false);
        }

        public void StopSource(int sessionID, int deviceID, bool deleteSource)
        {
            lock (lockObject)
            {
                List<int> sources;
                if (sessionSources.TryGetValue(sessionID, out sources))
                    sources.Remove(deviceID);
            }
            localDeviceService.StopSource(deviceID);
            if (deleteSource)
                localDeviceService.DeleteSource(deviceID);
        }

        /// <summary>
        /// Stops and deletes every source started for the session.
        /// </summary>
        public void StopSource(int sessionID)
        {
            List<int> sources;
            lock (lockObject)
            {
                if (!sessionSources.TryGetValue(sessionID, out sources)) return;
                sessionSources.Remove(sessionID);
            }
            foreach (int sourceID in sources)
            {
                localDeviceService.StopSource(sourceID);
                localDeviceService.DeleteSource(sourceID);
            }
        }

        public void StopAllSource(int sessionID, Device device)
        {
            StopSource(sessionID, device.DeviceID, true);
            if (StopAllSourceRequested != null)
                StopAllSourceRequested(this, new GeneralStreamEventArgs(sessionID, device.DeviceID));
        }

        public void StopAllSources()
        {
            List<int> sessions;
            lock (lockObject) { sessions = new List<int>(sessionSources.Keys); }
            foreach (int sessionID in sessions)
                StopSource(sessionID);
        }

        /// <summary>
        /// sessionID 0 asks whether any session started the source.
        /// </summary>
        public bool IsStreamSourceStarted(int sessionID, Device networkDevice)
        {
            lock (lockObject)
            {
                foreach (KeyValuePair<int, List<int>> pair in sessionSources)
                {
                    if ((sessionID == 0 || pair.Key == sessionID) && pair.Value.Contains(networkDevice.DeviceID))
                        return true;
                }
            }
            return false;
        }

        public void ControlOutput(int deviceID, bool isOn)
        {
            remoteDeviceService.ControlOutput(0, deviceID, isOn ? "On" : "Off");
        }

        public void ReadDSI(bool disableDPL)
        {
            localDeviceService.ReadDSIFiles(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DSI"), true, disableDPL);
        }

        #endregion

        #region Health check

        /// <summary>
        /// Creates the source of the recorder and opens its health check on the given port.
        /// </summary>
        public bool OpenHealthCheck(Device device, int port, string user, string password)
        {
            Device networkDevice = device.GetNetworkDevice();
            CreateSource(networkDevice, networkDevice.NetAddress, networkDevice.Port, user, password);
            return localDeviceService.OpenHealthCheck(networkDevice.DeviceID, port, user, password, 0, true).Context.IsSucceed();
        }

        public void CloseHealthCheck(int deviceID)
        {
            localDeviceService.CloseHealthCheck(deviceID);
            localDeviceService.DeleteSource(deviceID);
        }

        public bool GetHealthCheck(Device device, DateTime checkFrom, DateTime checkTo, out string resultXML)
        {
            return localDeviceService.RunHealthCheck(device.GetNetworkDevice().DeviceID, checkFrom, checkTo, out resultXML).Context.IsSucceed();
        }

        #endregion

        #region Video streams

        public bool StartVideo(int sessionID, Device device)
        {
            return StartVideo(sessionID, device, -1);
        }

        public bool StartVideo(int sessionID, Device device, int streamNo)
        {
            DeviceInfo info = AddDeviceInfo(sessionID, device);
            CommandResult result;
            if (isFailoverSearchMode && targetFailoverStorageServerID != 0 && IsPlaybackSession(sessionID))
                result = remoteStreamService.StartVideoToSpecificStorageServer(sessionID, device.DeviceID, targetFailoverStorageServerID);
            else
                result = remoteStreamService.StartVideo(sessionID, device.DeviceID, streamNo);
            if (!result.Context.IsSucceed()) return false;
            ChangeDeviceState(info, info.State | DeviceState.StreamStarted);
            return true;
        }

        public void StopVideo(int sessionID)
        {
            remoteStreamService.StopAllVideo(sessionID);
            foreach (DeviceInfo info in GetDeviceInfos(sessionID))
                ChangeDeviceState(info, info.State & ~DeviceState.StreamStarted);
        }

        /// <summary>
        /// Sets the device's state and reports a change with DeviceStreamStateChanged.
        /// </summary>
        private void ChangeDeviceState(DeviceInfo info, DeviceState newState)
        {
            DeviceState oldState = info.State;
            if (oldState == newState) return;
            info.State = newState;
            if (DeviceStreamStateChanged != null)
                DeviceStreamStateChanged(this, new DeviceStatusEventArgs(info.DeviceID, oldState, newState));
        }

        /// <summary>
        /// Stops and starts again every video running in the session.
        /// </summary>
        public void RestartStreams(int sessionID)
        {
            foreach (DeviceInfo info in GetDeviceInfos(sessionID))
            {
                if ((info.State & DeviceState.StreamStarted) != DeviceState.StreamStarted) continue;
                StopVideo(sessionID, info.DeviceID);
                StartVideo(sessionID, info.Device);
            }
        }

        public void StopVideo(int sessionID, Device device)
        {
            StopVideo(sessionID, device.DeviceID, -1);
        }

        public void StopVideo(int sessionID, int deviceID)
        {
            StopVideo(sessionID, deviceID, -1);
        }

        public void StopVideo(int sessionID, int deviceID, int streamNo)
        {
            remoteStreamService.StopVideo(sessionID, deviceID, streamNo);
            DeviceInfo info = FindDeviceInfo(sessionID, deviceID);
            if (info != null) ChangeDeviceState(info, info.State & ~DeviceState.StreamStarted);
        }

        public bool IsVideoStreamStarted(int sessionID, Device device)
        {
            DeviceInfo info = FindDeviceInfo(sessionID, device.DeviceID);
            return info != null && (info.State & DeviceState.StreamStarted) == DeviceState.StreamStarted;
        }

        public bool StartCaptureStream(int sessionID, Device device, StreamType streamType)
        {
            DeviceInfo info = AddDeviceInfo(sessionID, device);
            bool result = localStreamService.OpenStream(sessionID, device.DeviceID, streamType).Context.IsSucceed();
            if (result) info.IncreaseRefCount(DeviceRefCountType.CaptureStream);
            return result;
        }

        public bool StartCaptureStream(int sessionID, Device device, int streamNo, StreamType streamType)
        {
            DeviceInfo info = AddDeviceInfo(sessionID, device);
            bool result = localStreamService.OpenStream(sessionID, device.DeviceID, streamNo, streamType).Context.IsSucceed();
            if (result) info.IncreaseRefCount(DeviceRefCountType.CaptureStream);
            return result;
        }

        public void StopCaptureStream(int sessionID, Device device, StreamType streamType)
        {
            StopCaptureStream(sessionID, device.DeviceID, streamType);
        }

        public void StopCaptureStream(int sessionID, int deviceID, StreamType streamType)
        {
            localStreamService.CloseStream(sessionID, deviceID, streamType);
            DeviceInfo info = FindDeviceInfo(sessionID, deviceID);
            if (info != null) info.DecreaseRefCount(DeviceRefCountType.CaptureStream);
        }

        public void StopCaptureStream(int sessionID, int deviceID, int streamNo, StreamType streamType)
        {
            localStreamService.CloseStream(sessionID, deviceID, streamNo, streamType);
            DeviceInfo info = FindDeviceInfo(sessionID, deviceID);
            if (info != null) info.DecreaseRefCount(DeviceRefCountType.CaptureStream);
        }

        /// <summary>
        /// Creates the transcoding profile of the device's stream once; later calls for the same
        /// stream and profile are kept as they are.
        /// </summary>
        public bool CreateTransCodingStreamProfile(int sessionID, Device device, int streamNo, int profileID, VideoStreamProfile profile)
        {
            DeviceInfo info = AddDeviceInfo(sessionID, device);
            if (info.IsCreateTransCodingStreamProfile(streamNo, profileID, profile)) return true;

            bool result = localStreamService.CreateStreamProfile(sessionID, device.DeviceID, streamNo, profileID, profile).Context.IsSucceed();
            if (result) info.AddTransCodingStreamProfile(streamNo, profileID, profile);
            return result;
        }

        /// <summary>
        /// The transcoded stream is opened for the first user of the device's stream; later users
        /// only count.
        /// </summary>
        public bool StartTransCodingCaptureStream(int sessionID, Device device, int streamNo, int profileID)
        {
            DeviceInfo info = AddDeviceInfo(sessionID, device);
            if (info.IncreaseTransCodingCount(streamNo, profileID) == 0)
                return localStreamService.OpenStream(sessionID, device.DeviceID, streamNo, profileID).Context.IsSucceed();
            return true;
        }

        /// <summary>
        /// The transcoded stream is closed when no user is left.
        /// </summary>
        public void StopTransCodingCaptureStream(int sessionID, int deviceID, int streamNo, int profileID)
        {
            DeviceInfo info = FindDeviceInfo(sessionID, deviceID);
            if (info == null) return;

            info.DecreaseTransCodingCount(streamNo, profileID);
            if (info.GetTransCodingReferenceCount(streamNo, profileID) <= 0)
                localStreamService.CloseStream(sessionID, deviceID, streamNo, profileID);
        }

        #endregion

        #region Audio

        public bool IsExistAudioIn
        {
            get { lock (lockObject) { return audioInSessions.Count > 0; } }
        }

        public bool IsExistAudioOut
        {
            get { lock (lockObject) { return audioOutSessions.Count > 0; } }
        }

        /// <summary>
        /// Listens to the audio device in the live session; returns the session, or -1 when the
        /// engine refused.
        /// </summary>
        public int StartAudioIn(Device audioDevice)
        {
            int sessionID = OpenSessionForLive();
            return StartAudioIn(sessionID, audioDevice) ? sessionID : -1;
        }

        public bool StartAudioIn(int sessionID, Device audioDevice)
        {
            AddDeviceInfo(sessionID, audioDevice);
            CommandResult result = remoteStreamService.StartAudio(sessionID, audioDevice.DeviceID);
            if (result.Context.IsFailed())
            {
                OnStartAudioError(sessionID, audioDevice.DeviceID, result);
                return false;
            }
            localStreamService.StartAudioListen(sessionID, audioDevice.DeviceID);

            DeviceInfo info = FindDeviceInfo(sessionID, audioDevice.DeviceID);
            if (info != null) ChangeDeviceState(info, info.State | DeviceState.AudioPlayStarted);
            lock (lockObject) { audioInSessions[audioDevice.DeviceID] = sessionID; }
            return true;
        }

        public void StopAudioIn(Device audioDevice)
        {
            int sessionID = GetAudioInSessionID(audioDevice);
            if (sessionID < 0) return;
            StopAudioIn(sessionID, audioDevice);
        }

        public void StopAudioIn(int sessionID, Device audioDevice)
        {
            localStreamService.StopAudioListen(sessionID, audioDevice.DeviceID);
            remoteStreamService.StopAudio(sessionID, audioDevice.DeviceID);

            DeviceInfo info = FindDeviceInfo(sessionID, audioDevice.DeviceID);
            if (info != null) ChangeDeviceState(info, info.State & ~DeviceState.AudioPlayStarted);
            lock (lockObject) { audioInSessions.Remove(audioDevice.DeviceID); }
        }

        public void StopAllAudioIn()
        {
            List<KeyValuePair<int, int>> list;
            lock (lockObject) { list = new List<KeyValuePair<int, int>>(audioInSessions); }
            foreach (KeyValuePair<int, int> pair in list)
            {
                localStreamService.StopAudioListen(pair.Value, pair.Key);
                remoteStreamService.StopAudio(pair.Value, pair.Key);
            }
            RemoveAllAudioInSessionID();
        }

        public bool IsExistAudioInDevice(Device audioDevice)
        {
            lock (lockObject) { return audioInSessions.ContainsKey(audioDevice.DeviceID); }
        }

        public int GetAudioInSessionID(Device audioDevice)
        {
            lock (lockObject)
            {
                int sessionID;
                return audioInSessions.TryGetValue(audioDevice.DeviceID, out sessionID) ? sessionID : -1;
            }
        }

        public void RemoveAllAudioInSessionID()
        {
            lock (lockObject) { audioInSessions.Clear(); }
        }

        /// <summary>
        /// True while any session plays the sound of an audio device.
        /// </summary>
        public bool IsExistPlayingAudio()
        {
            foreach (int sessionID in GetSessionIDs())
            {
                foreach (DeviceInfo info in GetDeviceInfos(sessionID))
                {
                    if ((info.State & DeviceState.AudioPlayStarted) == DeviceState.AudioPlayStarted)
                        return true;
                }
            }
            return false;
        }

        public void SetVolume(int sessionID, int deviceID, int percent)
        {
            localStreamService.SetVolume(sessionID, deviceID, percent);
        }

        /// <summary>
        /// Talks to the device's speaker from this PC's microphone in a talk session of its own;
        /// returns the session, or -1 when the engine refused.
        /// </summary>
        public int StartAudioOut(Device mikeDevice)
        {
            int sessionID = OpenSessionForTalk();
            if (sessionID < 0) return -1;

            CreateDevice(sessionID, mikeDevice, DeviceTypeIDs.Speaker);
            CommandResult result = localStreamService.StartTalkListen(sessionID, mikeDevice.DeviceID);
            if (result.Context.IsFailed())
            {
                OnTalkListenError(sessionID, mikeDevice.DeviceID, result);
                CloseSession(sessionID);
                return -1;
            }

            DeviceInfo info = FindDeviceInfo(sessionID, mikeDevice.DeviceID);
            if (info != null) ChangeDeviceState(info, info.State | DeviceState.AudioCaptureStarted);
            lock (lockObject) { audioOutSessions[mikeDevice.DeviceID] = sessionID; }
            return sessionID;
        }

        public void StopAudioOut(Device mikeDevice)
        {
            int sessionID = GetAudioOutSessionID(mikeDevice);
            if (sessionID < 0) return;

            localStreamService.StopTalkListen(sessionID, mikeDevice.DeviceID);
            lock (lockObject) { audioOutSessions.Remove(mikeDevice.DeviceID); }
            CloseSession(sessionID);
        }

        public void StopAllAudioOut()
        {
            List<int> devices;
            lock (lockObject) { devices = new List<int>(audioOutSessions.Keys); }
            foreach (int deviceID in devices)
            {
                int sessionID;
                lock (lockObject)
                {
                    if (!audioOutSessions.TryGetValue(deviceID, out sessionID)) continue;
                    audioOutSessions.Remove(deviceID);
                }
                localStreamService.StopTalkListen(sessionID, deviceID);
                CloseSession(sessionID);
            }
        }

        public bool IsExistAudioOutDevice(Device mikeDevice)
        {
            lock (lockObject) { return audioOutSessions.ContainsKey(mikeDevice.DeviceID); }
        }

        public int GetAudioOutSessionID(Device mikeDevice)
        {
            lock (lockObject)
            {
                int sessionID;
                return audioOutSessions.TryGetValue(mikeDevice.DeviceID, out sessionID) ? sessionID : -1;
            }
        }

        public void RemoveAllAudioOutSessionID()
        {
            lock (lockObject) { audioOutSessions.Clear(); }
        }

        #endregion

        #region Playback

        public void PlayForward(int sessionID)
        {
            remoteStreamService.PlayForward(sessionID);
        }

        public void PlayForward(int sessionID, DateTime limitTime)
        {
            remoteStreamService.PlayForward(sessionID, limitTime);
        }

        /// <summary>
        /// Plays with the sound of the audio device.
        /// </summary>
        public void PlayForward(int sessionID, Device audioDevice)
        {
            StartAudioIn(sessionID, audioDevice);
            remoteStreamService.PlayForward(sessionID);
        }

        public void PlayForward(int sessionID, DateTime limitTime, Device audioDevice)
        {
            StartAudioIn(sessionID, audioDevice);
            remoteStreamService.PlayForward(sessionID, limitTime);
        }

        /// <summary>
        /// Plays the sound of the audio device with the session's video.
        /// </summary>
        public void PlayAudio(int sessionID, Device audioDevice)
        {
            StartAudioIn(sessionID, audioDevice);
        }

        /// <summary>
        /// Stops the sound of every audio device playing in the session.
        /// </summary>
        public void StopAudio(int sessionID)
        {
            foreach (DeviceInfo info in GetDeviceInfos(sessionID))
            {
                if ((info.State & DeviceState.AudioPlayStarted) == DeviceState.AudioPlayStarted)
                    StopAudioIn(sessionID, info.Device);
            }
        }

        public void PlayBackward(int sessionID)
        {
            remoteStreamService.PlayBackward(sessionID);
        }

        public void PlayBackward(int sessionID, DateTime limitTime)
        {
            remoteStreamService.PlayBackward(sessionID, limitTime);
        }

        public void StopPlay(int sessionID)
        {
            remoteStreamService.Stop(sessionID);
        }

        public void NextFrame(int sessionID)
        {
            remoteStreamService.Skip(sessionID, 1, SkipMode.Frame);
        }

        public void PreviousFrame(int sessionID)
        {
            remoteStreamService.Skip(sessionID, -1, SkipMode.Frame);
        }

        public void Skip(int sessionID, int skipCount, SkipMode skipMode, DateTime toTime)
        {
            remoteStreamService.Skip(sessionID, skipCount, skipMode, toTime);
        }

        public void Skip(int sessionID, int skipCount, SkipMode skipMode)
        {
            remoteStreamService.Skip(sessionID, skipCount, skipMode);
        }

        public void SetSpeed(int sessionID, int percent)
        {
            remoteStreamService.SetSpeed(sessionID, percent);
        }

        public void SetMotionThresholds(int sessionID, Dictionary<int, byte> thresholds)
        {
            remoteStreamService.SetMotionThreshold(sessionID, thresholds);
        }

        /// <summary>
        /// The seek commands return the context ID of the command, which the result events carry,
        /// or 0 when the command failed.
        /// </summary>
        private static int ContextIDOf(CommandResult result)
        {
            return result.Context.IsSucceed() ? result.Context.ContextID : 0;
        }

        public int SeekEvent(int sessionID, int deviceID, DateTime eventTime, DateTime timeFrom, DateTime timeTo, EventTypeEnum eventType, int eventDeviceID, SeekEventPosition seekEventPosition, SeekOption seekEventOption)
        {
            return ContextIDOf(remoteStreamService.SeekEvent(sessionID, deviceID, eventTime, timeFrom, timeTo, eventType, eventDeviceID, seekEventPosition, seekEventOption));
        }

        public int SeekTime(int sessionID, DateTime time, bool isSeekForward)
        {
            return ContextIDOf(remoteStreamService.SeekTime(sessionID, time, isSeekForward));
        }

        public int SeekTime(int sessionID, DateTime time, bool isSeekForward, bool cancelPrevious)
        {
            return ContextIDOf(remoteStreamService.SeekTime(sessionID, time, isSeekForward, cancelPrevious));
        }

        public int SeekTime(int sessionID, DateTime tiem, bool isSeekForward, bool cancelPrevious, int seekTimeOut)
        {
            return ContextIDOf(remoteStreamService.SeekTime(sessionID, tiem, isSeekForward, cancelPrevious, seekTimeOut));
        }

        public int SeekTime(int sessionID, DateTime time, SeekOption seekOption, bool cancelPrevious)
        {
            return ContextIDOf(remoteStreamService.SeekTime(sessionID, time, seekOption, cancelPrevious, 200));
        }

        public int SeekTimeRange(int sessionID, DateTime startTime, DateTime endTime)
        {
            return SeekTimeRange(sessionID, startTime, endTime, SeekOption.ForwardNearstTime);
        }

        public int SeekTimeRange(int sessionID, DateTime startTime, DateTime endTime, SeekOption seekOption)
        {
            return ContextIDOf(remoteStreamService.SeekTimeRange(sessionID, startTime, startTime, endTime, seekOption));
        }

        /// <summary>
        /// commandGroupID (from GetNextCommandGroupID) names the caller's group of seeks; with
        /// cancelPrevious the engine drops the seeks still pending.
        /// </summary>
        public int SeekTimeRange(int sessionID, int commandGroupID, DateTime startTime, DateTime endTime, SeekOption seekOption, bool cancelPrevious)
        {
            return ContextIDOf(remoteStreamService.SeekTimeRange(sessionID, startTime, startTime, endTime, seekOption, cancelPrevious));
        }

        public int SeekTimeRange(int sessionID, int commandGroupID, DateTime startTime, DateTime endTime, SeekOption seekOption)
        {
            return SeekTimeRange(sessionID, commandGroupID, startTime, endTime, seekOption, false);
        }

        #endregion

        #region PTZ

        /// <summary>
        /// Sends a PTZ command to the camera through the remote device service. args by command:
        /// Move (degree[, speed]); GotoPreset, SetPreset, ClearPreset (preset number); ZoomIn,
        /// ZoomOut ([speed]); AuxOn, AuxOff (aux number); AutoFocus (PTZFocusMode); Menu
        /// (PTZMenuControlType); StartTour (TourType, tour number); AbsoluteMove
        /// (PTZAbsoluteMoveType, base image Size, Point); SetPosXY (Point); SetAbsZoom (zoom level);
        /// InstantMove (display Size, first Point, last Point, render Size, zoom in);
        /// InstantZoom (wheel delta); SetAreaZoomMove (the nine ints of PanTiltAreaZoomMove after
        /// the device); the others take none.
        /// </summary>
        public CommandResult ExecutePTZCommand(int deviceID, PTZCommand command, params object[] args)
        {
            CoreServiceDevice service = remoteDeviceService;
            switch (command)
            {
                case PTZCommand.Lock: return service.PanTiltLock(0, deviceID);
                case PTZCommand.Unlock: return service.PanTiltUnlock(0, deviceID);
                case PTZCommand.Move:
                    if (args.Length > 1)
                        return service.PanTiltMove(0, deviceID, Convert.ToInt32(args[0]), Convert.ToInt32(args[1]));
                    return service.PanTiltMove(0, deviceID, Convert.ToInt32(args[0]));
                case PTZCommand.Stop: return service.PanTiltStop(0, deviceID);
                case PTZCommand.GotoPreset: return service.PanTiltGotoPreset(0, deviceID, Convert.ToInt32(args[0]));
                case PTZCommand.SetPreset: return service.PanTiltSetPreset(0, deviceID, Convert.ToInt32(args[0]));
                case PTZCommand.ClearPreset: return service.PanTiltClearPreset(0, deviceID, Convert.ToInt32(args[0]));
                case PTZCommand.ZoomIn:
                    if (args.Length > 0)
                        return service.PanTiltZoomIn(0, deviceID, Convert.ToInt32(args[args.Length - 1]));
                    return service.PanTiltZoomIn(0, deviceID);
                case PTZCommand.ZoomOut:
                    if (args.Length > 0)
                        return service.PanTiltZoomOut(0, deviceID, Convert.ToInt32(args[args.Length - 1]));
                    return service.PanTiltZoomOut(0, deviceID);
                case PTZCommand.FocusIn: return service.PanTiltFocusIn(0, deviceID);
                case PTZCommand.FocusOut: return service.PanTiltFocusOut(0, deviceID);
                case PTZCommand.IrisOpen: return service.PanTiltIrisOpen(0, deviceID);
                case PTZCommand.IrisClose: return service.PanTiltIrisClose(0, deviceID);
                case PTZCommand.WiperOn: return service.PanTiltWiperOn(0, deviceID);
                case PTZCommand.WiperOff: return service.PanTiltWiperOff(0, deviceID);
                case PTZCommand.LightOn: return service.PanTiltLightOn(0, deviceID);
                case PTZCommand.LightOff: return service.PanTiltLightOff(0, deviceID);
                case PTZCommand.AuxOn: return service.PanTiltAuxOn(0, deviceID, Convert.ToInt32(args[0]));
                case PTZCommand.AuxOff: return service.PanTiltAuxOff(0, deviceID, Convert.ToInt32(args[0]));
                case PTZCommand.AutoFocus: return service.PanTiltAutoFocus(0, deviceID, (PTZFocusMode)args[0]);
                case PTZCommand.Menu: return service.PanTiltOnScreenMenu(0, deviceID, (PTZMenuControlType)args[0]);
                case PTZCommand.StartTour: return service.PanTiltStartTour(0, deviceID, (TourType)args[0], Convert.ToInt32(args[1]));
                case PTZCommand.StopTour: return service.PanTiltStopTour(0, deviceID);
                case PTZCommand.AbsoluteMove:
                    return service.PanTiltAbsoluteMove(0, deviceID, (PTZAbsoluteMoveType)args[0], (System.Drawing.Size)args[1], (System.Drawing.Point)args[2]);
                case PTZCommand.SetPosXY: return service.PanTiltAbsoluteMoveTo(0, deviceID, (System.Drawing.Point)args[0]);
                case PTZCommand.SetAbsZoom: return service.PanTiltAbsoluteZoomTo(0, deviceID, Convert.ToInt32(args[0]));
                case PTZCommand.GetPosXY:
                    {
                        // A position answered at once is reported here; a later answer comes
                        // through the adapter's results.
                        CommandResult result = service.PanTiltAbsoluteGetPos(0, deviceID);
                        if (result.Context.State == CommandContext.ContextState.Success && result.Context.ContextID == 0)
                            OnAbsolutePTZCommand(deviceID, result.ResultParameters);
                        return result;
                    }
                case PTZCommand.StartObjectTracking: return service.PanTiltStartObjectTracking(0, deviceID);
                case PTZCommand.StopObjectTracking: return service.PanTiltStopObjectTracking(0, deviceID);
                case PTZCommand.InstantMove:
                    return service.InstantMove(0, deviceID, (System.Drawing.Size)args[0], (System.Drawing.Point)args[1], (System.Drawing.Point)args[2], (System.Drawing.Size)args[3], (bool)args[4]);
                case PTZCommand.InstantZoom: return service.InstantZoom(0, deviceID, Convert.ToInt32(args[0]));
                case PTZCommand.SetAreaZoomMove:
                    return service.PanTiltAreaZoomMove(0, deviceID, Convert.ToInt32(args[0]), Convert.ToInt32(args[1]), Convert.ToInt32(args[2]),
                        Convert.ToInt32(args[3]), Convert.ToInt32(args[4]), Convert.ToInt32(args[5]), Convert.ToInt32(args[6]),
                        Convert.ToInt32(args[7]), Convert.ToInt32(args[8]));
                default:
                    throw new NotSupportedException("PTZ command " + command);
            }
        }

        public void ExecutePTZAbsoluteMoveTo(int deviceID, int panPos, int tiltPos, int zoomPos, int focusPos)
        {
            remoteDeviceService.PanTiltAbsoluteMoveTo(0, deviceID, panPos, tiltPos, zoomPos, focusPos);
        }

        /// <summary>
        /// Whether the database keeps PTZ calibrations, which one-click moves need.
        /// </summary>
        public bool IsEnableOneClickMove
        {
            get { return TeldaliaSchema.IsEntitySupported(EntityType.PTZCalibrationSetting); }
        }

        public void InstantMove(int deviceID, System.Drawing.Size displaySize, System.Drawing.Point firstMousePoint, System.Drawing.Point lastMousePoint, System.Drawing.Size renderSize, bool isZoomIn)
        {
            remoteDeviceService.InstantMove(0, deviceID, displaySize, firstMousePoint, lastMousePoint, renderSize, isZoomIn);
        }

        public void InstantZoom(int deviceID, int wheelDeltaValue)
        {
            remoteDeviceService.InstantZoom(0, deviceID, wheelDeltaValue);
        }

        public void PanTiltAreaZoomMove(int ProxyID, int DeviceID, int ZoomType,
                               int SPointX1, int SPointY1, int EPointX2, int EPointY2,
                               int TileWidth, int TileHeight, int ImageWidth, int ImageHeight)
        {
            remoteDeviceService.PanTiltAreaZoomMove(ProxyID, DeviceID, ZoomType, SPointX1, SPointY1, EPointX2, EPointY2,
                TileWidth, TileHeight, ImageWidth, ImageHeight);
        }

        public void PanTiltAreaZoomMove(int ProxyID, int DeviceID, int ZoomType,
                               int SPointX1, int SPointY1, int EPointX2, int EPointY2,
                               int TileWidth, int TileHeight, int ImageWidth, int ImageHeight,
                               int UseCorrectValue, int ObjectWidth, int ObjectHeight,
                               int CorrectPixelX, int CorrectPixelY, int PanPosition, int TiltPosition, int ZoomPosition, int ObjectExpansion)
        {
            remoteDeviceService.PanTiltAreaZoomMove(ProxyID, DeviceID, ZoomType, SPointX1, SPointY1, EPointX2, EPointY2,
                TileWidth, TileHeight, ImageWidth, ImageHeight, UseCorrectValue, ObjectWidth, ObjectHeight,
                CorrectPixelX, CorrectPixelY, PanPosition, TiltPosition, ZoomPosition, ObjectExpansion);
        }

        /// <summary>
        /// The PTZ state text drawn by the local display for the device.
        /// </summary>
        public void SetPanTiltState(int deviceID, string stateText)
        {
            localDeviceService.SetPanTiltState(deviceID, stateText);
        }

        #endregion

        #region Display

        public CommandResult EnableOSD(int DisplayID, bool IsEnable)
        {
            return localDisplayService.EnableOSD(DisplayID, IsEnable);
        }

        public void EnableRenderEvent(int displayID, bool enable)
        {
            localDisplayService.EnableRenderEvent(displayID, enable);
        }

        public CommandResult GetChannelInfo(int displayID, int channelNo, ref ChannelInfo channelinfo)
        {
            return localDisplayService.GetChannelInfo(displayID, channelNo, ref channelinfo);
        }

        public CommandResult SetOSDFont(int DisplayID, System.Drawing.Font font)
        {
            return localDisplayService.SetOSDFont(DisplayID, font);
        }

        public CommandResult SetOSDVisible(OSDDisplayKind displayType, OSDKind visibleOSDMask)
        {
            return localDisplayService.SetOSDVisible(displayType, visibleOSDMask);
        }

        public CommandResult SetOSDVisible(OSDDisplayKind displayType, OSDKind visibleOSDMask, System.Drawing.Color color)
        {
            return localDisplayService.SetOSDVisible(displayType, visibleOSDMask, color);
        }

        public void SetOSDLanguage(LangaugeID languageID)
        {
            localCoreService.SelectLanguage(languageID);
        }

        /// <summary>
        /// Korean cultures select the engine's Korean texts, English ones its English texts, and
        /// any other culture the language of the OS.
        /// </summary>
        public void SetOSDLanguage(System.Globalization.CultureInfo languageInfo)
        {
            switch (languageInfo.TwoLetterISOLanguageName)
            {
                case "ko": SetOSDLanguage(LangaugeID.Korean); break;
                case "en": SetOSDLanguage(LangaugeID.English); break;
                default: SetOSDLanguage(LangaugeID.OSLanguage); break;
            }
        }

        public void SetOSDLanguage(string langaugeText)
        {
            localCoreService.LoadLanguageFromText(langaugeText);
        }

        /// <summary>
        /// displayID -1 sets every display.
        /// </summary>
        public CommandResult SetUseDirectDraw(int displayID, bool useDirectDraw)
        {
            if (displayID == -1)
                return localDisplayService.SetUseDirectDrawForAllDisplay(useDirectDraw);
            return localDisplayService.SetUseDirectDraw(displayID, useDirectDraw);
        }

        public CommandResult SetUseDirectDraw(int displayID, bool useDirectDraw, bool hideGdiState)
        {
            if (displayID == -1)
                return localDisplayService.SetUseDirectDrawForAllDisplay(useDirectDraw, hideGdiState);
            return localDisplayService.SetUseDirectDraw(displayID, useDirectDraw, hideGdiState);
        }

        public CommandResult SetUseDirectDrawForAllDisplay(bool useDirectDraw)
        {
            return localDisplayService.SetUseDirectDrawForAllDisplay(useDirectDraw);
        }

        /// <summary>
        /// Each display shows one camera on channel 0; the zoom centres on the given point.
        /// </summary>
        public void SetDigitalZoom(int displayID, int percent, int centerX, int centerY)
        {
            localDisplayService.SetDigitalZoomEx(displayID, 0, percent, centerX, centerY);
        }

        public void ResetDigitalZoom(int displayID)
        {
            localDisplayService.ResetDigitalZoom(displayID);
        }

        /// <summary>
        /// Freezes the live picture of the display (its channel 0) until ResumeLiveDisplay.
        /// </summary>
        public void PauseLiveDisplay(int displayID)
        {
            if (localDisplayService.PauseVideo(displayID, 0).Context.IsSucceed())
            {
                lock (lockObject)
                {
                    if (!pausedDisplays.Contains(displayID)) pausedDisplays.Add(displayID);
                }
            }
        }

        public void ResumeLiveDisplay(int displayID)
        {
            localDisplayService.RestartVideo(displayID, 0);
            lock (lockObject) { pausedDisplays.Remove(displayID); }
        }

        public bool IsLiveDisplayPaused(int displayID)
        {
            lock (lockObject) { return pausedDisplays.Contains(displayID); }
        }

        #endregion

        #region Display handler

        // displayID -> session and device assigned to it
        private Dictionary<int, KeyValuePair<int, int>> displayChannels = new Dictionary<int, KeyValuePair<int, int>>();
        // displayID -> session it was opened for
        private Dictionary<int, int> displaySessions = new Dictionary<int, int>();
        // displayID -> digital zoom percent and centre
        private Dictionary<int, KeyValuePair<int, System.Drawing.Point>> displayZooms = new Dictionary<int, KeyValuePair<int, System.Drawing.Point>>();
        private Dictionary<VideoManagerBackgroundImage, System.Drawing.Image> pictures = new Dictionary<VideoManagerBackgroundImage, System.Drawing.Image>();
        private int lastDisplayID = 0;

        /// <summary>
        /// Opens a display of the local engine on the window; it shows the given picture while it
        /// has no video.
        /// </summary>
        public int OpenDisplay(int sessionID, IntPtr wndHandle, bool renderEvent, int imageFileID)
        {
            return OpenDisplay(sessionID, wndHandle, renderEvent, imageFileID, imageFileID, imageFileID);
        }

        public int OpenDisplay(int sessionID, IntPtr wndHandle, bool renderEvent, VideoManagerBackgroundImage closedImageFile, VideoManagerBackgroundImage noSignalImageFile, VideoManagerBackgroundImage hiddenImageFile)
        {
            return OpenDisplay(sessionID, wndHandle, renderEvent, (int)closedImageFile, (int)noSignalImageFile, (int)hiddenImageFile);
        }

        /// <summary>
        /// Returns the display's ID, or 0 when the engine refused it.
        /// </summary>
        public int OpenDisplay(int sessionID, IntPtr wndHandle, bool renderEvent, int closedImageFile, int noSignalImageFile, int hiddenImageFile)
        {
            int displayID;
            lock (lockObject) { displayID = ++lastDisplayID; }

            // The local display service starts with the first display (a program that started
            // only the local services, as the Backup Viewer does, shows its tiles too).
            StartLocalService(true, false);
            if (!localDisplayService.OpenDisplay(displayID).Context.IsSucceed())
                return 0;
            localDisplayService.SetWindow(displayID, wndHandle);
            localDisplayService.EnableRenderEvent(displayID, renderEvent);
            localDisplayService.SetPicture(displayID, DisplayBackgroundImageType.Closed, closedImageFile);
            localDisplayService.SetPicture(displayID, DisplayBackgroundImageType.NoSignal, noSignalImageFile);
            localDisplayService.SetPicture(displayID, DisplayBackgroundImageType.Hidden, hiddenImageFile);
            lock (lockObject) { displaySessions[displayID] = sessionID; }
            return displayID;
        }

        public void CloseDisplay(int displayID)
        {
            localDisplayService.CloseDisplay(displayID);
            lock (lockObject)
            {
                displaySessions.Remove(displayID);
                displayChannels.Remove(displayID);
                displayZooms.Remove(displayID);
                pausedDisplays.Remove(displayID);
            }
        }

        /// <summary>
        /// Closes every display opened for the session.
        /// </summary>
        public void AllCloseDisplay(int sessionID)
        {
            List<int> displays = new List<int>();
            lock (lockObject)
            {
                foreach (KeyValuePair<int, int> display in displaySessions)
                    if (display.Value == sessionID) displays.Add(display.Key);
            }
            foreach (int displayID in displays)
                CloseDisplay(displayID);
        }

        public void AssignChannelToDisplay(int sessionID, int displayID, int deviceID)
        {
            AssignChannelToDisplay(sessionID, displayID, deviceID, false);
        }

        /// <summary>
        /// Shows the session's video of the device in the display (its channel 0); with
        /// useOverlay the display also gets an overlay to draw on.
        /// </summary>
        public void AssignChannelToDisplay(int sessionID, int displayID, int deviceID, bool useOverlay)
        {
            localDisplayService.AssignChannel(displayID, 0, sessionID, deviceID);
            if (useOverlay)
            {
                localDisplayService.CreateOverlay(displayID, 0);
                localDisplayService.ShowOverlay(displayID, 0, true);
            }
            lock (lockObject) { displayChannels[displayID] = new KeyValuePair<int, int>(sessionID, deviceID); }
        }

        public void UnassignChannelFromDisplay(int displayID)
        {
            localDisplayService.UnassignChannel(displayID, 0);
            lock (lockObject) { displayChannels.Remove(displayID); }
        }

        /// <summary>
        /// Takes the session's video of the device off every display showing it.
        /// </summary>
        public void UnassignChannelFromDisplay(int sessionID, int deviceID)
        {
            List<int> displays = new List<int>();
            lock (lockObject)
            {
                foreach (KeyValuePair<int, KeyValuePair<int, int>> channel in displayChannels)
                    if (channel.Value.Key == sessionID && channel.Value.Value == deviceID) displays.Add(channel.Key);
            }
            foreach (int displayID in displays)
                UnassignChannelFromDisplay(displayID);
        }

        /// <summary>
        /// Switches the camera shown in the display to its first (High) or second (Low) stream, or
        /// back to the automatic choice (Default).
        /// </summary>
        public bool ChangeVideoResolution(int displayID, StreamResolution resolution)
        {
            KeyValuePair<int, int> channel;
            lock (lockObject)
            {
                if (!displayChannels.TryGetValue(displayID, out channel))
                    return false;
            }
            int deviceID = channel.Value;
            switch (resolution)
            {
                case StreamResolution.High: SelectVideoStream(deviceID, 0); break;
                case StreamResolution.Low: SelectVideoStream(deviceID, 1); break;
                default: ResetSelectVideoStream(deviceID); break;
            }
            return true;
        }

        /// <summary>
        /// Pictures larger than the screen are scaled down before a display shows them.
        /// </summary>
        public bool NeedResizeImageForDisplay(System.Drawing.Bitmap srcImage)
        {
            System.Drawing.Rectangle screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            return srcImage.Width > screen.Width || srcImage.Height > screen.Height;
        }

        public System.Drawing.Bitmap ResizeImageForDisplay(System.Drawing.Bitmap srcBitmap)
        {
            System.Drawing.Rectangle screen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            double scale = Math.Min((double)screen.Width / srcBitmap.Width, (double)screen.Height / srcBitmap.Height);
            if (scale >= 1)
                return new System.Drawing.Bitmap(srcBitmap);
            return new System.Drawing.Bitmap(srcBitmap, Math.Max(1, (int)(srcBitmap.Width * scale)), Math.Max(1, (int)(srcBitmap.Height * scale)));
        }

        /// <summary>
        /// The picture the engine shows for the background (the same for Hidden and Normal).
        /// </summary>
        public System.Drawing.Image GetPicture(VideoManagerBackgroundImage type)
        {
            lock (lockObject)
            {
                System.Drawing.Image picture;
                if (!pictures.TryGetValue(type, out picture))
                {
                    picture = new System.Drawing.Bitmap(320, 240);
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(picture))
                        g.Clear(type == VideoManagerBackgroundImage.NoSignal ? System.Drawing.Color.DimGray : System.Drawing.Color.Black);
                    pictures[type] = picture;
                }
                return picture;
            }
        }

        public CommandResult ZoomToActualSize(int displayID, int channelNo)
        {
            return localDisplayService.ZoomToActualSize(displayID, channelNo);
        }

        public CommandResult ZoomToPercent(int displayID, int channelNo, int ZoomPercent)
        {
            return localDisplayService.ZoomToPercent(displayID, channelNo, ZoomPercent);
        }

        /// <summary>
        /// The digital zoom last set on the display (100 when none).
        /// </summary>
        public int GetDigitalZoomPercent(int displayID)
        {
            lock (lockObject)
            {
                KeyValuePair<int, System.Drawing.Point> zoom;
                return displayZooms.TryGetValue(displayID, out zoom) ? zoom.Key : 100;
            }
        }

        public System.Drawing.Point GetDisplayZoomCenterPoint(int displayID)
        {
            lock (lockObject)
            {
                KeyValuePair<int, System.Drawing.Point> zoom;
                return displayZooms.TryGetValue(displayID, out zoom) ? zoom.Value : System.Drawing.Point.Empty;
            }
        }

        /// <summary>
        /// Gives the destination display the digital zoom of the source display.
        /// </summary>
        public void ChangeDigitalZoomTo(int srcDisplayID, int dstDisplayID)
        {
            KeyValuePair<int, System.Drawing.Point> zoom;
            lock (lockObject)
            {
                if (!displayZooms.TryGetValue(srcDisplayID, out zoom))
                    zoom = new KeyValuePair<int, System.Drawing.Point>(100, System.Drawing.Point.Empty);
            }
            if (zoom.Key == 100)
                ResetDigitalZoom(dstDisplayID);
            else
                SetDigitalZoom(dstDisplayID, zoom.Key, zoom.Value.X, zoom.Value.Y);
        }

        public CommandResult SetCustomOSD(int displayID, int channelNo, OSDKind osdKind, CustomOSDProperty osdProperty)
        {
            return localDisplayService.SetCustomOSD(displayID, channelNo, osdKind, osdProperty);
        }

        public CommandResult ResetCustomOSD(int displayID, int channelNo)
        {
            return localDisplayService.ResetCustomOSD(displayID, channelNo);
        }

        public void EnableMetaRender(int displayID, bool enable, MetaRenderFlags flags)
        {
            localDisplayService.EnableMetaRender(displayID, 0, enable, flags);
        }

        /// <summary>
        /// The engine's display events: the rendering of a frame, the moment before it, and a
        /// changed zoom.
        /// </summary>
        private void OnDisplayEvent(int EventID, IVideoParameters InputParameters)
        {
            switch ((EventOfDisplay.EventIDs)EventID)
            {
                case EventOfDisplay.EventIDs.RenderDisplay:
                    if (BeforeDisplayStream != null)
                        BeforeDisplayStream(this, new StreamDisplayEventArgs(new EventOfDisplay.RenderDisplay(InputParameters), DateTime.Now));
                    break;
                case EventOfDisplay.EventIDs.BeforeRenderDisplay:
                    if (PrepareDisplayStream != null)
                        PrepareDisplayStream(this, new BeforeStreamDisplayEventArgs(new EventOfDisplay.BeforeRenderDisplay(InputParameters)));
                    break;
                case EventOfDisplay.EventIDs.ZoomRateChanged:
                    if (DisplayZoomRateChanged != null)
                        DisplayZoomRateChanged(this, new DisplayZoomRateEventArgs(new EventOfDisplay.ZoomRateChanged(InputParameters)));
                    break;
            }
        }

        #endregion

        #region Stream capture

        /// <summary>
        /// The last frame of the session's device as a 24-bit bitmap, or null.
        /// </summary>
        public System.Drawing.Bitmap CaptureToBitmap(int sessionID, int deviceID)
        {
            // The engine writes the frame to a file: a capture to memory hands it a 32-bit
            // address, which a 64-bit process cannot give.
            string file = System.IO.Path.GetTempFileName();
            try
            {
                if (!localStreamService.CaptureToFile(sessionID, deviceID, file, PictureType.Bitmap).Context.IsSucceed())
                    return null;
                using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(file))
                    return picture.Clone(new System.Drawing.Rectangle(0, 0, picture.Width, picture.Height), System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        public bool CaptureToGCHandle(Int32 SessionID, Int32 DeviceID, Int32 ColorFormat, ref Int32 SourceWidth, ref Int32 SourceHeight, out System.Runtime.InteropServices.GCHandle gcHandle)
        {
            return localStreamService.CaptureToGCHandle(SessionID, DeviceID, ColorFormat, ref SourceWidth, ref SourceHeight, out gcHandle).Context.IsSucceed();
        }

        /// <summary>
        /// Captures at the stream's own size.
        /// </summary>
        public bool CaptureToGCHandle(Int32 SessionID, Int32 DeviceID, Int32 ColorFormat, out System.Runtime.InteropServices.GCHandle gcHandle)
        {
            StreamInformation info = new StreamInformation();
            localStreamService.GetStreamInformation(SessionID, DeviceID, ref info);
            int width = info.Width;
            int height = info.Height;
            return CaptureToGCHandle(SessionID, DeviceID, ColorFormat, ref width, ref height, out gcHandle);
        }

        public bool CaptureToGCHandle(Int32 SessionID, Device device, Int32 ColorFormat, out System.Runtime.InteropServices.GCHandle gcHandle)
        {
            return CaptureToGCHandle(SessionID, device.DeviceID, ColorFormat, out gcHandle);
        }

        /// <summary>
        /// The stream time of the session's device, or null when the engine has no stream of it.
        /// </summary>
        public VideoInformation GetVideoInformation(int sessionID, int deviceID)
        {
            StreamInformation info = new StreamInformation();
            if (!localStreamService.GetStreamInformation(sessionID, deviceID, ref info).Context.IsSucceed())
                return null;
            return new VideoInformation(info.StreamTime);
        }

        private void Adapter_OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, PlayCommand PlayCommand)
        {
            StreamVideoDataEventHandler handler = StreamVideoDataCaptured;
            if (handler != null)
                handler(this, new StreamVideoDataEventArgs(this, SessionID, DeviceID, Width, Height, StringToDateTime(StreamTime), StreamType, StreamSize, StreamData, PlayCommand));
        }

        #endregion

        #region Device streams and recording

        public DeviceVideoStreams QueryVideoStreams(int deviceID)
        {
            DeviceVideoStreams streams = new DeviceVideoStreams();
            remoteDeviceService.QueryVideoStreams(0, deviceID, streams);
            return streams;
        }

        public void SelectVideoStream(int deviceID, int streamNo)
        {
            if (remoteDeviceService.SelectVideoStream(0, deviceID, streamNo).Context.IsSucceed())
            {
                lock (lockObject) { selectedVideoStreams[deviceID] = streamNo; }
            }
        }

        /// <summary>
        /// The stream selected for the camera, or -1 for the camera's default.
        /// </summary>
        public int GetVideoStreamNumber(int deviceID)
        {
            lock (lockObject)
            {
                int streamNo;
                return selectedVideoStreams.TryGetValue(deviceID, out streamNo) ? streamNo : -1;
            }
        }

        /// <summary>
        /// Back to the camera's default stream.
        /// </summary>
        public void ResetSelectVideoStream(int deviceID)
        {
            lock (lockObject) { selectedVideoStreams.Remove(deviceID); }
            remoteDeviceService.SelectVideoStream(0, deviceID, -1);
        }

        public void ResetSelectVideoStream()
        {
            List<int> devices;
            lock (lockObject) { devices = new List<int>(selectedVideoStreams.Keys); }
            foreach (int deviceID in devices)
                ResetSelectVideoStream(deviceID);
        }

        /// <summary>
        /// Opens the device's own setup dialog; returns the setup URL the engine gives back for
        /// devices that are set up in a web page.
        /// </summary>
        public string RunSetupDialog(Device networkDevice, IntPtr hwndParent)
        {
            string setupURL = string.Empty;
            localDeviceService.RunSetupDialog(networkDevice.DeviceID, hwndParent, ref setupURL);
            return setupURL;
        }

        /// <summary>
        /// Manual recording on the camera's storage server, with the server's default length and
        /// frame rate.
        /// </summary>
        public bool StartManualRecording(int deviceID)
        {
            return remoteFileService.StartManualRecording(0, deviceID, -1, 0, 0).Context.IsSucceed();
        }

        public bool StopManualRecording(int deviceID)
        {
            return remoteFileService.StopManualRecording(0, deviceID).Context.IsSucceed();
        }

        #endregion

        #region Recorded data and export

        /// <summary>
        /// Asks the servers for the recorded files of the device; the answer comes with
        /// FindRecordDataFinished under the returned context ID (0 when the request failed).
        /// </summary>
        public int FindRecordData(int deviceID, DateTime startTime, DateTime endTime)
        {
            return ContextIDOf(remoteVideoSystemService.FindRecordData(deviceID, startTime, endTime));
        }

        public int FindImageData(int deviceID, DateTime startTime, DateTime endTime, PictureType type)
        {
            return ContextIDOf(remoteVideoSystemService.FindImageData(deviceID, startTime, endTime, type));
        }

        /// <summary>
        /// Asks the storage server to prepare the export task; ReadyExportFinished reports it.
        /// </summary>
        public int ReadyExport(int serverID, Guid exportTaskID)
        {
            return ContextIDOf(remoteVideoSystemService.ReadyExport(serverID, exportTaskID));
        }

        /// <summary>
        /// Asks the storage server for its disks; StorageConfigurationReceived answers under the
        /// returned context ID.
        /// </summary>
        public int RequestStorageDiskInformations(int storageServerID, CoreServiceVideoSystem.StorageInfoEnum storageInfoKind)
        {
            return ContextIDOf(remoteVideoSystemService.GetStorageConfiguration(storageServerID, storageInfoKind));
        }

        /// <summary>
        /// Asks the storage server about a network folder, reached with the given login.
        /// </summary>
        public int RequestNetworkStroageInformation(int storageServerID, string networkPath, string networkLogin, string networkPassword)
        {
            return ContextIDOf(remoteVideoSystemService.GetStorageConfiguration(storageServerID, networkPath, networkLogin, networkPassword));
        }

        #endregion

        #region Engine events and results

        private void Adapter_OnFireEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
        {
            if (InputParameters == null) return;
            if (ServiceID == CoreServiceDevice.ServiceID)
            {
                OnDeviceEvent(EventID, InputParameters);
                return;
            }
            if (ServiceID == CoreServiceDisplay.ServiceID)
            {
                OnDisplayEvent(EventID, InputParameters);
                return;
            }
            if (ServiceID != CoreServiceStreaming.ServiceID) return;

            try
            {
                switch ((EventOfStreaming.EventIDs)EventID)
                {
                    case EventOfStreaming.EventIDs.StreamingStarted:
                        {
                            EventOfStreaming.StreamingStarted started = new EventOfStreaming.StreamingStarted(InputParameters);
                            OnStreamStatusChanged(new StreamStatusEventArgs(started.SessionID, StreamStatus.Started));
                        }
                        break;
                    case EventOfStreaming.EventIDs.StreamingStopped:
                        {
                            EventOfStreaming.StreamingStopped stopped = new EventOfStreaming.StreamingStopped(InputParameters);
                            OnStreamStatusChanged(new StreamStatusEventArgs(stopped.SessionID, StreamStatus.Stopped, PlayCommand.Stop, DateTime.MinValue, stopped.StopReason));
                        }
                        break;
                    case EventOfStreaming.EventIDs.StreamTimeChanged:
                        {
                            EventOfStreaming.StreamTimeChanged changed = new EventOfStreaming.StreamTimeChanged(InputParameters);
                            OnStreamStatusChanged(new StreamStatusEventArgs(changed.SessionID, StreamStatus.ChangedTime, changed.PlayCommand, changed.StreamTime, PlayStopReason.PlayStopReason_Unknown));
                        }
                        break;
                    case EventOfStreaming.EventIDs.StreamPlayError:
                        {
                            EventOfStreaming.StreamPlayError error = new EventOfStreaming.StreamPlayError(InputParameters);
                            OnStreamStatusChanged(new StreamStatusEventArgs(error.SessionID, StreamStatus.RaisedPlayError));
                        }
                        break;
                    case EventOfStreaming.EventIDs.AudioStream:
                        if (StreamAudioDataCaptured != null)
                        {
                            EventOfStreaming.AudioStream audio = new EventOfStreaming.AudioStream(InputParameters);
                            StreamAudioDataCaptured(this, new StreamAudioDataEventArgs(audio.SessionID, audio.DeviceID, audio.StreamTime, audio.FrameData, audio.wavefmt));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// A source that connects or disconnects changes the availability of every device of it
        /// in the sessions; the devices that changed are reported with LocalDeviceStatusChanged.
        /// </summary>
        private void OnDeviceEvent(int EventID, IVideoParameters InputParameters)
        {
            OnIVCPEvent(EventID, InputParameters);
            bool connected;
            switch ((EventOfDevice.EventIDs)EventID)
            {
                case EventOfDevice.EventIDs.SourceConnected: connected = true; break;
                case EventOfDevice.EventIDs.SourceDisconnected: connected = false; break;
                default: return;
            }

            try
            {
                int sourceID = new EventOfDevice.BaseSourceEvent(InputParameters).SourceID;
                List<Device> changed = new List<Device>();
                foreach (int sessionID in GetSessionIDs())
                {
                    foreach (DeviceInfo info in GetDeviceInfos(sessionID))
                    {
                        if (info.Device.GetNetworkDevice().DeviceID != sourceID) continue;
                        DeviceState newState = connected ? info.State & ~DeviceState.NotAvaliable : info.State | DeviceState.NotAvaliable;
                        if (newState == info.State) continue;
                        ChangeDeviceState(info, newState);
                        if (!changed.Contains(info.Device)) changed.Add(info.Device);
                    }
                }
                if (changed.Count > 0 && LocalDeviceStatusChanged != null)
                    LocalDeviceStatusChanged(this, new DeviceStatusChangedEventArgs(changed));
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void Adapter_OnResult(CommandItem command, IVideoParameters resultParameters)
        {
            if (command == null) return;
            if (command.ServiceID == CoreServiceVideoSystem.ServiceID)
            {
                OnVideoSystemResult(command, resultParameters);
                return;
            }
            if (command.ServiceID == CoreServiceDevice.ServiceID)
            {
                if (command.CommandID == (int)CoreServiceDevice.CommandIDs.ControlPanTilt && command.Context.IsSucceed() &&
                    command.InputParameters.GetAsString("Command") == PTZCommand.GetPosXY.ToString())
                    OnAbsolutePTZCommand(command.InputParameters.GetAsInteger("DeviceID"), resultParameters);
                return;
            }
            if (command.ServiceID != CoreServiceStreaming.ServiceID) return;

            try
            {
                switch ((CoreServiceStreaming.CommandIDs)command.CommandID)
                {
                    case CoreServiceStreaming.CommandIDs.SeekEvent:
                        if (SeekEventResultReceived != null)
                        {
                            ResultOfStreaming.SeekEvent seekResult = resultParameters != null ? new ResultOfStreaming.SeekEvent(resultParameters) : null;
                            SeekEventResultReceived(this, new SeekEventEventArgs(command, seekResult));
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.StartAudio:
                        if (command.Context.IsFailed())
                            OnStartAudioError(command.InputParameters.GetAsInteger("SessionID"), command.InputParameters.GetAsInteger("DeviceID"), ErrorCodeOf(resultParameters));
                        break;
                    case CoreServiceStreaming.CommandIDs.StartTalkListen:
                        if (command.Context.IsFailed())
                            OnTalkListenError(command.InputParameters.GetAsInteger("SessionID"), command.InputParameters.GetAsInteger("DeviceID"), ErrorCodeOf(resultParameters));
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void OnVideoSystemResult(CommandItem command, IVideoParameters resultParameters)
        {
            try
            {
                switch ((CoreServiceVideoSystem.CommandIDs)command.CommandID)
                {
                    case CoreServiceVideoSystem.CommandIDs.FindRecordData:
                        if (FindRecordDataFinished != null)
                        {
                            int deviceID = command.InputParameters.GetAsInteger("DeviceID");
                            RecordDataEventArgs e;
                            if (command.Context.IsFailed() || resultParameters == null)
                                e = new RecordDataEventArgs(command.Context.ContextID, deviceID);
                            else
                                e = new RecordDataEventArgs(command.Context.ContextID, deviceID, new ResultOfVideoSystem.FindRecordData(resultParameters).FileInformations);
                            FindRecordDataFinished(this, e);
                        }
                        break;
                    case CoreServiceVideoSystem.CommandIDs.GetStorageConfiguration:
                        if (StorageConfigurationReceived != null)
                        {
                            StorageInformations storageInformations = (command.Context.IsFailed() || resultParameters == null)
                                ? new StorageInformations()
                                : new ResultOfVideoSystem.GetStorageConfiguration(resultParameters).StorageInformations;
                            StorageConfigurationReceived(this, new StorageConfigurationEventArgs(command.Context, storageInformations));
                        }
                        break;
                    case CoreServiceVideoSystem.CommandIDs.ReadyExport:
                        if (ReadyExportFinished != null)
                            ReadyExportFinished(this, new GeneralVideoServiceEventArgs(command.Context));
                        break;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private static Errors.Code ErrorCodeOf(IVideoParameters parameters)
        {
            if (parameters != null && parameters.IsContainValue("@ErrorCode"))
                return (Errors.Code)(uint)parameters.GetAsInteger("@ErrorCode");
            return Errors.Code.ERR_FAIL;
        }

        private static Errors.Code ErrorCodeOf(CommandResult result)
        {
            return ErrorCodeOf(result.ResultParameters);
        }

        private void OnAbsolutePTZCommand(int deviceID, IVideoParameters resultParameters)
        {
            if (AbsolutePTZCommandEvent != null)
                AbsolutePTZCommandEvent(this, new AbsolutePTZCommandEventArgs(deviceID, resultParameters));
        }

        private void OnStreamStatusChanged(StreamStatusEventArgs e)
        {
            if (StreamStatusChanged != null)
                StreamStatusChanged(this, e);
        }

        private void OnStartAudioError(int sessionID, int deviceID, CommandResult result)
        {
            OnStartAudioError(sessionID, deviceID, ErrorCodeOf(result));
        }

        private void OnStartAudioError(int sessionID, int deviceID, Errors.Code errorCode)
        {
            if (StartAudioErrorEvent != null)
                StartAudioErrorEvent(this, new TalkListenEventAgrs(sessionID, deviceID, errorCode));
        }

        private void OnTalkListenError(int sessionID, int deviceID, CommandResult result)
        {
            OnTalkListenError(sessionID, deviceID, ErrorCodeOf(result));
        }

        private void OnTalkListenError(int sessionID, int deviceID, Errors.Code errorCode)
        {
            if (TalkListenErrorEvent != null)
                TalkListenErrorEvent(this, new TalkListenEventAgrs(sessionID, deviceID, errorCode));
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (statusDataSource != null)
                    {
                        statusDataSource.Dispose();
                        statusDataSource = null;
                        if (statusSessionID >= 0) localStreamService.CloseSession(statusSessionID);
                    }
                    StopAllAudioOut();
                    StopAllAudioIn();
                    StopAllSources();
                    CloseAllSessions();
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }

                VideoAdapterCOM.Instance.OnFireEvent -= onFireEventHandler;
                VideoAdapterCOM.Instance.OnResult -= onResultHandler;
                VideoAdapterCOM.Instance.OnStream -= Adapter_OnStream;
                if (remoteVideoAdapter != null)
                {
                    remoteVideoAdapter.OnFireEvent -= onFireEventHandler;
                    remoteVideoAdapter.OnResult -= onResultHandler;
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
