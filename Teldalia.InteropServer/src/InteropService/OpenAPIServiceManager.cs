/*
 * Tracks client sessions and bridges them to the video layer, starting and stopping live, audio-in
 * and playback streams and record queries for each. One singleton keeps a master-session map: each
 * master session Guid holds child streams keyed by stream session ID, and each child stream holds
 * the devices and stream numbers it has started. CoreOpenSession creates a child stream and its
 * CoreDataStream and subscribes that CoreDataStream to this manager's events. The Start, Stop,
 * seek and play methods then update the bookkeeping and call VideoManager. Callbacks from the
 * local video adapter come back through the private handlers and go out to the CoreDataStream
 * subscribers. Initialize must run before any other call, because RemoteServiceAdapter and
 * VideoManager stay null until it does.
 */
#region using

using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Threading;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Events;
using static Teldalia.Common.VideoSystem.Events.EventOfStreaming;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.InteropServer.Services;
using Teldalia.InteropServer.Streams;
using Teldalia.Stream.Rtsp;
#endregion using
namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// Only the static Instance property can create this class, because its constructor is private.
    /// The events, the session map and the shared seekedTime therefore exist once for the whole
    /// process.
    /// </summary>
    public class OpenAPIServiceManager : IDisposable
    {
        /// <summary>
        /// Holds a device ID, a start and end time and a TimeResolution for one timeline query. It
        /// has no behaviour of its own.
        /// </summary>
        public class TimeLineRequest
        {
            private int _deviceID;
            private DateTime _startTime;
            private DateTime _endTime;
            private TimeResolution _resolution;

            #region constructor

            public TimeLineRequest()
            {
            }

            public TimeLineRequest(int deviceID, DateTime startTime,
                                                DateTime endTime, TimeResolution resolution)
            {
                _deviceID = deviceID;
                _startTime = startTime;
                _endTime = endTime;
                _resolution = resolution;
            }

            #endregion constructor

            #region property

            public int DeviceID
            {
                get { return _deviceID; }
                set { _deviceID = value; }
            }

            public DateTime StartTime
            {
                get { return _startTime; }
                set { _startTime = value; }
            }
            public DateTime EndTime
            {
                get { return _endTime; }
                set { _endTime = value; }
            }
            public TimeResolution Resolution
            {
                get { return _resolution; }
                set { _resolution = value; }
            }

            #endregion property
        }

        #region memberVariables

        /// <summary>
        /// Bookkeeping entry for one device inside a child stream. StreamNos lists each stream
        /// number started on that device, with no duplicates.
        /// </summary>
        public class OpenAPIDeviceItem
        {
            private int _deviceType;
            private int _deviceID;
            private int _channelNo;
            private List<int> _streamNos = new List<int>();

            public OpenAPIDeviceItem()
            {
            }

            #region property

            public int DeviceType
            {
                get { return _deviceType; }
                set { _deviceType = value; }
            }
            public int DeviceID
            {
                get { return _deviceID; }
                set { _deviceID = value; }
            }
            public int ChannelNo
            {
                get { return _channelNo; }
                set { _channelNo = value; }
            }
            public List<int> StreamNos
            {
                get { return _streamNos; }
                set { _streamNos = value; }
            }

            #endregion property
        }

        /// <summary>
        /// Records one child stream of a master session: its type, its stream session ID, the Guid
        /// the client used to open it, the CoreDataStream that delivers its data, and the devices
        /// started on it.
        /// </summary>
        public class OpenAPIServiceStream
        {
            private IMSPChildSessionType _sessionType;
            private int _streamSessionID;
            private Guid _imsSessionID;
            private Dictionary<int, OpenAPIDeviceItem> _deviceInfos = new Dictionary<int, OpenAPIDeviceItem>();
            private CoreDataStream _CoreStream;

            public OpenAPIServiceStream(IMSPChildSessionType sessionType, Guid imsSessionID, int streamSessionID)
            {
                _sessionType = sessionType;
                _imsSessionID = imsSessionID;
                _streamSessionID = streamSessionID;
            }


            /// <summary>
            /// Creates the device entry on its first use and then adds the stream number if it is
            /// not already listed. ChannelNo is written only when the entry is created. For
            /// example, AddDeviceInfo(5, 0, 1) followed by AddDeviceInfo(5, 1, 2) leaves device 5
            /// with StreamNos {0, 1} and ChannelNo 1. Exceptions are logged and are not rethrown.
            /// </summary>
            public void AddDeviceInfo(int deviceID, int streamNo, int channelNo)
            {
                try
                {
                    OpenAPIDeviceItem deviceInfo = null;
                    if (!_deviceInfos.ContainsKey(deviceID))
                    {
                        deviceInfo = new OpenAPIDeviceItem();
                        deviceInfo.ChannelNo = channelNo;
                        deviceInfo.DeviceID = deviceID;
                        _deviceInfos.Add(deviceID, deviceInfo);
                    }
                    deviceInfo = _deviceInfos[deviceID];
                    if (deviceInfo != null && !deviceInfo.StreamNos.Contains(streamNo))
                    {
                        deviceInfo.StreamNos.Add(streamNo);
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WarningWrite(ex.Message);
                }
            }


            /// <summary>
            /// Returns the device entry only if the device exists and the given stream number is
            /// registered on it. Otherwise it returns null, so a known device with an unregistered
            /// stream number also yields null.
            /// </summary>
            public OpenAPIDeviceItem FindDeviceInfo(int deviceID, int streamNo)
            {
                try
                {
                    OpenAPIDeviceItem deviceInfo = null;
                    if (_deviceInfos.ContainsKey(deviceID))
                    {
                        deviceInfo = _deviceInfos[deviceID];
                    }

                    if (deviceInfo != null && deviceInfo.StreamNos.Contains(streamNo))
                    {
                        return deviceInfo;
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    LogWriter.WarningWrite(ex.Message);
                }
                return null;
            }


            /// <summary>
            /// Takes the stream number off the device. The device entry stays in DeviceInfos even
            /// when its StreamNos becomes empty, and channelNo is not consulted. StopAllVideoStream
            /// later walks only the stream numbers that remain.
            /// </summary>
            public void RemoveDeviceInfo(int deviceID, int streamNo, int channelNo)
            {
                try
                {
                    lock (_deviceInfos)
                    {
                        OpenAPIDeviceItem deviceInfo = null;
                        if (_deviceInfos.ContainsKey(deviceID))
                        {
                            deviceInfo = _deviceInfos[deviceID];
                            if (deviceInfo.StreamNos.Contains(streamNo))
                            {
                                deviceInfo.StreamNos.Remove(streamNo);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WarningWrite(ex.Message);
                }
            }


            #region property

            public IMSPChildSessionType ChildSessionType
            {
                get { return _sessionType; }
                set { _sessionType = value; }
            }
            public int StreamSessionID
            {
                get { return _streamSessionID; }
                set { _streamSessionID = value; }
            }
            public Guid IMSSessionID
            {
                get { return _imsSessionID; }
                set { _imsSessionID = value; }
            }

            public CoreDataStream CoreDataStream
            {
                get { return _CoreStream; }
                set { _CoreStream = value; }
            }
            public Dictionary<int, OpenAPIDeviceItem> DeviceInfos
            {
                get { return _deviceInfos; }
                set { _deviceInfos = value; }
            }

            #endregion property
        }


        /// <summary>
        /// One master session: child streams keyed by stream session ID. The key ignores the stream
        /// type, so two child streams of different types cannot share an ID within one master
        /// session.
        /// </summary>
        public class OpenAPIServiceSession
        {
            private int _sessionID;

            private Dictionary<int, OpenAPIServiceStream> _streamInfos = new Dictionary<int, OpenAPIServiceStream>();

            public OpenAPIServiceSession()
            {
            }


            /// <summary>
            /// Returns the existing child stream when the ID and the type both match, and otherwise
            /// creates a new one. If the ID is already held by a stream of a different type, the
            /// lookup returns null and Dictionary.Add throws on the duplicate key.
            /// </summary>
            public OpenAPIServiceStream AddStreamSession(IMSPChildSessionType sessionType, Guid imsSessionID, int sessionID)
            {
                OpenAPIServiceStream streamInfo = FindStreamSession(sessionType, sessionID);
                if (streamInfo == null)
                {
                    streamInfo = new OpenAPIServiceStream(sessionType, imsSessionID, sessionID);
                    _streamInfos.Add(sessionID, streamInfo);
                }
                return streamInfo;
            }

            /// <summary>
            /// Matches on the stream session ID and checks the type as well. A live stream and a
            /// playback stream with the same ID are therefore told apart by returning null.
            /// </summary>
            public OpenAPIServiceStream FindStreamSession(IMSPChildSessionType sessionType, int streamSessionID)
            {
                if (_streamInfos.ContainsKey(streamSessionID) && _streamInfos[streamSessionID].ChildSessionType == sessionType)
                {
                    return _streamInfos[streamSessionID];
                }
                return null;
            }

            /// <summary>
            /// Returns the first child stream of type Task, or null. AddMasterSession keeps at most
            /// one Task stream per master session, so first means only.
            /// </summary>
            public OpenAPIServiceStream FindTaskSession()
            {
                foreach (int streamSessionID in _streamInfos.Keys)
                {
                    if (_streamInfos[streamSessionID].ChildSessionType == IMSPChildSessionType.Task)
                    {
                        return _streamInfos[streamSessionID];
                    }
                }
                return null;
            }

            /// <summary>
            /// Searches by the client-side Guid alone. The sessionType argument is not consulted,
            /// so a stream of any type with that Guid is returned.
            /// </summary>
            public OpenAPIServiceStream FindStreamSession(IMSPChildSessionType sessionType, Guid imsSessionID)
            {
                foreach (OpenAPIServiceStream streamInfo in _streamInfos.Values)
                {
                    if (streamInfo.IMSSessionID == imsSessionID)
                    {
                        return streamInfo;
                    }
                }
                return null;
            }

            /// <summary>
            /// Removes the stream only when both its ID and its type match. This goes through
            /// FindStreamSession, so a type mismatch leaves the entry in place.
            /// </summary>
            public void RemoveStreamSession(IMSPChildSessionType sessionType, int sessionID)
            {
                OpenAPIServiceStream streamInfo = FindStreamSession(sessionType, sessionID);
                if (streamInfo != null)
                {
                    _streamInfos.Remove(streamInfo.StreamSessionID);
                }
            }

            #region property
            public Dictionary<int, OpenAPIServiceStream> StreamInfos
            {
                get { return _streamInfos; }
                set { _streamInfos = value; }
            }
            #endregion property
        }


        /// <summary>
        /// Top-level map from a master session Guid to its OpenAPIServiceSession. It is reached
        /// only through ServiceSessionManager on the singleton.
        /// </summary>
        public class OpenAPIServiceSessionManager
        {
            private Dictionary<Guid, OpenAPIServiceSession> _streamSessionManager = new Dictionary<Guid, OpenAPIServiceSession>();

            public OpenAPIServiceSessionManager()
            {
            }


            /// <summary>
            /// Returns null for an unknown Guid. Each public stream method on the manager returns
            /// early or skips bookkeeping in that case.
            /// </summary>
            public OpenAPIServiceSession FindMasterSession(Guid masterSession)
            {
                if (_streamSessionManager.ContainsKey(masterSession))
                {
                    return _streamSessionManager[masterSession];
                }
                return null;
            }

            /// <summary>
            /// Creates the master session on its first use. For a Task request it first removes any
            /// earlier Task stream, so a master session never holds two. It then returns the
            /// existing or new child stream. On an exception, for example a duplicate ID with a
            /// different type, it logs and returns null, and CoreOpenSession then returns null too.
            /// </summary>
            public OpenAPIServiceStream AddMasterSession(Guid masterSession, Guid imsSessionID, IMSPChildSessionType sessionType, int streamSessionID)
            {
                OpenAPIServiceSession session = null;
                try
                {
                    session = FindMasterSession(masterSession);
                    if (session == null)
                    {
                        session = new OpenAPIServiceSession();
                        _streamSessionManager.Add(masterSession, session);
                    }
                    if (sessionType == IMSPChildSessionType.Task)
                    {
                        OpenAPIServiceStream oldTask = session.FindTaskSession();
                        if (oldTask != null)
                        {
                            session.RemoveStreamSession(IMSPChildSessionType.Task, oldTask.StreamSessionID);
                        }
                    }
                    return session.AddStreamSession(sessionType, imsSessionID, streamSessionID);
                }
                catch (Exception ex)
                {
                    LogWriter.WarningWrite(ex.Message);
                }
				// Reached only after an exception has been logged. Callers see null, as they do
				// for a failed creation.
				return  null;
                
            }

            /// <summary>
            /// Reports whether any master session holds the given stream ID. The ID alone chooses
            /// the type that is checked.
            /// </summary>
            public bool IsContainStreamSession(int sessionID)
            {
                foreach (OpenAPIServiceSession masterSession in _streamSessionManager.Values)
                {
                    // ID 0 is looked up as a LiveSession because CoreOpenSession registers every
                    // live stream under 0. Any other ID is looked up as a PlayBackSession, so Task
                    // streams never make this return true.
                    OpenAPIServiceStream streamInfo = 
                        masterSession.FindStreamSession(sessionID == 0?IMSPChildSessionType.LiveSession: IMSPChildSessionType.PlayBackSession, sessionID);
                    if (streamInfo != null)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Drops only the bookkeeping for the Guid. Running streams are not stopped here;
            /// StopAllVideoStream does that and takes the session object, so it has to run before
            /// the entry is removed.
            /// </summary>
            public void RemoveMasterSession(Guid masterSession)
            {

                try
                {
                    if (!_streamSessionManager.ContainsKey(masterSession))
                    {
                        return;
                    }
                    _streamSessionManager.Remove(masterSession);
                }
                catch (Exception ex)
                {
                    LogWriter.WarningWrite(ex.Message);
                }
            }


        }
        #endregion memberVariables

        #region Event
        /// <summary>
        /// Raised from Instance_OnStream for each forwarded frame. Every live and playback
        /// CoreDataStream subscribes, and the SessionID argument is what separates their streams.
        /// </summary>
        public event VideoAdapterBase.OnStreamHandler StreamHandler;
        public event StreamStatusEventHandler StatusHandler;
        public event VideoAdapterBase.OnFiredEventHandler OnFiredEventHandler;
        public event StreamAudioDataEventHandler AudioHandler;
        /// <summary>
        /// Raised with no arguments when stream data queued for playback should be discarded: on
        /// stops, seeks, stepping and playing backward. Every live and playback CoreDataStream
        /// handles it through Instance_OnStreamStopped.
        /// </summary>
        public event EventHandler RemoveQuque;
        /// <summary>
        /// The sender argument carries a boxed bool rather than an object. Stop and the step
        /// methods send true, and the PlayForward overloads that raise it send false.
        /// </summary>
        public event EventHandler PlayPause;
        /// <summary>
        /// Re-raised from RemoteServiceAdapter_DataChanged for changes to the Relay entity list.
        /// Only Task CoreDataStreams subscribe to it.
        /// </summary>
        public event EntityListChangeHandler RelayDataChanged;
        #endregion Event

        /// <summary>
        /// The single session map for the process. It is always read through
        /// Internal.ServiceSessionManager, which resolves to the singleton's copy.
        /// </summary>
        private OpenAPIServiceSessionManager _openAPIStreamSessionManager = new OpenAPIServiceSessionManager();
        private static OpenAPIServiceManager _openAPIServiceManager = null;
        private RemoteServiceAdapter _remoteServiceAdapter;
        private VideoManager _videoManager;
        /// <summary>
        /// Seek position shared by all playback sessions, with DateTime.MinValue meaning unset.
        /// StartSearch fills it with the current time when unset and StopSearch clears it again, so
        /// a second StartSearch before any StopSearch reuses the first time.
        /// </summary>
        private DateTime seekedTime = DateTime.MinValue;
        private bool isPaused;

        #region LifeTime

        private OpenAPIServiceManager()
        {
        }

        /// <summary>
        /// Must run once before use. Since the constructor is private, this is the singleton, so
        /// this.VideoManager is already set when the following lines read it through Instance.
        /// </summary>
        public void Initialize(RemoteServiceAdapter adapter)
        {
            #region apply RemoteServiceAdapter & VideoManager Variables

            this.RemoteServiceAdapter = adapter;
            this.VideoManager = adapter.VideoManager;
            

            // These subscriptions route adapter output into the manager: frames go to
            // Instance_OnStream, fired events to Instance_OnFiredEventHandler and command results
            // to Instance_RemoteOnResult. Those handlers then re-raise to the CoreDataStream
            // subscribers.
            OpenAPIServiceManager.Instance.VideoManager.LocalVideoAdapter.OnStream += new VideoAdapterBase.OnStreamHandler(Instance.Instance_OnStream);
            OpenAPIServiceManager.Instance.VideoManager.LocalVideoAdapter.OnFireEvent += new VideoAdapterBase.OnFiredEventHandler(Instance.Instance_OnFiredEventHandler);
            OpenAPIServiceManager.Instance.VideoManager.LocalVideoAdapter.OnResult += new VideoAdapterBase.OnAsyncResultHandler(Instance.Instance_RemoteOnResult);
            OpenAPIServiceManager.Instance.VideoManager.StreamStatusChanged += new StreamStatusEventHandler(Instance.VideoManager_StreamStatusChanged);
            OpenAPIServiceManager.Instance.VideoManager.TalkListenErrorEvent += new TalkListenEventHandler(Instance.VideoManager_TalkListenErrorEvent);
            OpenAPIServiceManager.Instance.VideoManager.StartAudioErrorEvent += new StartAudioEventHandler(Instance.VideoManager_StartAudioErrorEvent);


            // Relay list changes are forwarded to Task CoreDataStreams through RelayDataChanged.
            RemoteServiceAdapter.DataStore.GetDataChangeByEntity<Relay>().DataChanged += new EntityListChangeHandler(RemoteServiceAdapter_DataChanged);
            #endregion apply RemoteServiceAdapter & VideoManager Variables
        }

        /// <summary>
        /// Undoes the Initialize subscriptions and then disposes the VideoManager, so no stream
        /// call can follow it. A new delegate works for removal because delegates compare equal
        /// when they have the same target and method.
        /// </summary>
        public void UnInitialize()
        {

            this.VideoManager.LocalVideoAdapter.OnStream -= new VideoAdapterBase.OnStreamHandler(Instance.Instance_OnStream);
            VideoManager.SeekEventResultReceived -= new SeekEventEventHandler(Instance.VideoManager_SeekEventResultReceived);
            OpenAPIServiceManager.Instance.VideoManager.StreamStatusChanged -= new StreamStatusEventHandler(Instance.VideoManager_StreamStatusChanged);
            OpenAPIServiceManager.Instance.VideoManager.LocalVideoAdapter.OnResult -= new VideoAdapterBase.OnAsyncResultHandler(Instance.Instance_RemoteOnResult);
            OpenAPIServiceManager.Instance.VideoManager.LocalVideoAdapter.OnFireEvent -= new VideoAdapterBase.OnFiredEventHandler(Instance.Instance_OnFiredEventHandler);
            OpenAPIServiceManager.Instance.VideoManager.TalkListenErrorEvent -= new TalkListenEventHandler(Instance.VideoManager_TalkListenErrorEvent);
            OpenAPIServiceManager.Instance.VideoManager.StartAudioErrorEvent -= new StartAudioEventHandler(Instance.VideoManager_StartAudioErrorEvent);
            RemoteServiceAdapter.DataStore.GetDataChangeByEntity<Relay>().DataChanged -= new EntityListChangeHandler(RemoteServiceAdapter_DataChanged);
            this.VideoManager.Dispose();
        }


        #endregion LifeTime

        #region PropertyAccess

        /// <summary>
        /// Creates the instance on first access. Initialize still has to be called on it before any
        /// stream method runs.
        /// </summary>
        public static OpenAPIServiceManager Instance
        {
            get
            {
                if (_openAPIServiceManager == null)
                {
                    _openAPIServiceManager = new OpenAPIServiceManager();
                }

                return _openAPIServiceManager;
            }
        }

        /// <summary>
        /// Returns the static singleton rather than this. Code that calls through Internal
        /// therefore always reaches the same session map.
        /// </summary>
        public OpenAPIServiceManager Internal
        {
            get { return Instance; }
        }

        public OpenAPIServiceSessionManager ServiceSessionManager
        {
            get { return Internal._openAPIStreamSessionManager; }
        }

        private RemoteServiceAdapter RemoteServiceAdapter
        {
            get { return _remoteServiceAdapter; }
            set { _remoteServiceAdapter = value; }
        }
        private VideoManager VideoManager
        {
            get { return _videoManager; }
            set { _videoManager = value; }
        }
        private IBranelorEventService EventService
        {
            get { return _remoteServiceAdapter.EventService; }
        }

        #endregion PropertyAccess

        #region PrivateFunction

        /// <summary>
        /// Fails with false when the adapter is disconnected, when the device ID is not in the data
        /// store, or when the device is disabled. The three VideoManager calls run in order: the
        /// device is registered in the session, RAWEx capture starts for the requested stream
        /// number, and then video starts. Exceptions are logged and turned into false.
        /// </summary>
        private bool StartStream(int streamSessionID, int deviceID, int streamNo)
        {
            if (!this.RemoteServiceAdapter.IsConnected)
            {
                return false;
            }

            try
            {
                Device device = this.RemoteServiceAdapter.DataStore.FindEntityByID<Device>(deviceID);
                if (device == null || (!device.IsDeviceEnabled))
                {
                    return false;
                }
                VideoManager.CreateDevice(streamSessionID, device);
                VideoManager.StartCaptureStream(streamSessionID, device, streamNo, StreamType.RAWEx);
				VideoManager.StartVideo(streamSessionID, device, streamNo);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when StartVideoStream. the error is {0}", ex);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Playback counterpart of StartStream. It also rejects deleted devices and starts capture
        /// and video for the device as a whole rather than for one stream number. The option
        /// argument is not passed further.
        /// </summary>
        private bool StartSearchStream(int streamSessionID, int deviceID, SeekOption option)
        {
            if (!this.RemoteServiceAdapter.IsConnected)
            {
                return false;
            }

            try
            {
                Device device = this.RemoteServiceAdapter.DataStore.FindEntityByID<Device>(deviceID);
                if (device == null || !device.IsDeviceEnabled || device.IsDeleted)
                {
                    return false;
                }
                VideoManager.CreateDevice(streamSessionID, device);
                VideoManager.StartCaptureStream(streamSessionID, device, StreamType.RAWEx);
                VideoManager.StartVideo(streamSessionID, device);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when StartSearchStream. the error is {0}", ex.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Starts Audio-type capture and audio input for a device the caller has already resolved.
        /// Unlike the video paths it does no data-store lookup or enabled check. Only the
        /// connection state is tested.
        /// </summary>
        private bool StartAudioInStream(int streamSessionID, Device device, int streamNo)
        {
            if (!RemoteServiceAdapter.IsConnected)
            {
                return false;
            }
            try
            {
                VideoManager.CreateDevice(streamSessionID, device);
                VideoManager.StartCaptureStream(streamSessionID, device, StreamType.Audio);
                VideoManager.StartAudioIn(streamSessionID, device);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite("Error raised when StartSearchStream. the error is {0}", ex.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Stops RAWEx capture and video for one stream number and then tells every CoreDataStream
        /// to discard queued data. The device is not deleted from the session here.
        /// </summary>
        private void StopStreamLive(int streamSessionID, int deviceID, int streamNo)
        {
            VideoManager.StopCaptureStream(streamSessionID, deviceID, streamNo, StreamType.RAWEx);
            VideoManager.StopVideo(streamSessionID, deviceID, streamNo);
            if (RemoveQuque != null)
            {
                RemoveQuque(this, null);
            }
        }
        /// <summary>
        /// Tears down in the reverse order of StartAudioInStream: capture first, then audio input,
        /// and then the device is removed from the session.
        /// </summary>
        private void StopAudioInStream(int streamSessionID, Device device)
        {
            VideoManager.StopCaptureStream(streamSessionID, device, StreamType.Audio);
            VideoManager.StopAudioIn(device);
            VideoManager.DeleteDevice(streamSessionID, device.DeviceID);
        }
        /// <summary>
        /// Does nothing when disconnected or when the device is no longer in the data store.
        /// Otherwise it stops capture and video, deletes the device, stops the session source, and
        /// then clears all CoreDataStream queues.
        /// </summary>
        private void StopSearchStream(int streamSessionID, int deviceID)
        {
            if (!this.RemoteServiceAdapter.IsConnected)
            {
                return;
            }

            Device device = this.RemoteServiceAdapter.DataStore.FindEntityByID<Device>(deviceID);
            if (device == null) return;
            VideoManager.StopCaptureStream(streamSessionID, deviceID, StreamType.RAWEx);
            VideoManager.StopVideo(streamSessionID);
            VideoManager.DeleteDevice(streamSessionID, deviceID);
            VideoManager.StopSource(streamSessionID);
            if (RemoveQuque != null)
            {
                RemoveQuque(this, null);
            }
        }
        /// <summary>
        /// Returns -1 when disconnected, otherwise the ID that VideoManager issues. CoreOpenSession
        /// treats any value of 0 or less as failure.
        /// </summary>
        private int OpenSessionForSearch()
        {
            int streamSessionID = -1;
            if (!this.RemoteServiceAdapter.IsConnected)
            {
                return streamSessionID;
            }

            streamSessionID = VideoManager.OpenSessionForSearch();

            return streamSessionID;
        }
        private void CloseSessionForSearch(int sessionID)
        {
            VideoManager.CloseSession(sessionID);
        }

        #endregion PrivateFunction

        #region PublicFunction

        /// <summary>
        /// Opens a child stream and returns its CoreDataStream, or null on failure. Live streams
        /// always use stream ID 0. Task streams take a fresh ID from VideoManager, and playback
        /// streams open a search session for theirs. A second call for the same child stream
        /// returns the existing CoreDataStream and does not subscribe again.
        /// </summary>
        public SourceStream CoreOpenSession(Guid masterSession, Guid imsSessionID, IMSPChildSessionType sessionType)
        {
            OpenAPIServiceStream streamInfo = null;
            int streamSessionID = 0;
            if (sessionType == IMSPChildSessionType.LiveSession)
            {
                // Every live request registers under ID 0. Within one master session, repeated
                // live opens therefore reuse the same child stream and CoreDataStream.
                streamInfo = Internal.ServiceSessionManager.AddMasterSession(masterSession, imsSessionID, sessionType, 0);

            }
            else if (sessionType == IMSPChildSessionType.Task)
            {
                streamSessionID = VideoManager.GetNextSessionID();
                if (streamSessionID <= 0)
                {

                    return null;
                }
                streamInfo = Internal.ServiceSessionManager.AddMasterSession(masterSession, imsSessionID, sessionType, streamSessionID);
            }
            else if (sessionType == IMSPChildSessionType.PlayBackSession)
            {
                streamSessionID = OpenSessionForSearch();
                if (streamSessionID <= 0)
                {
                    return null;
                }
                streamInfo = Internal.ServiceSessionManager.AddMasterSession(masterSession, imsSessionID, sessionType, streamSessionID);
            }

            if (streamInfo != null && streamInfo.CoreDataStream == null)
            {
                CoreDataStream coreStream = null;

                // Live and playback streams receive frames, stop, pause and audio notifications.
                // Task streams receive fired events and relay changes instead. Each subscription
                // is to a manager-wide event, so every subscriber is called for every session.
                if (sessionType == IMSPChildSessionType.PlayBackSession || sessionType == IMSPChildSessionType.LiveSession)
                {
                    coreStream = new CoreDataStream(streamSessionID, RemoteServiceAdapter);
                    StreamHandler += coreStream.Instance_OnStream;
                    RemoveQuque += coreStream.Instance_OnStreamStopped;
                    PlayPause +=coreStream.Instance_OnPlayPause;
                    AudioHandler += coreStream.Instance_OnAudioDataCaptured;
                }
                else if (sessionType == IMSPChildSessionType.Task)
                {
                    coreStream = new CoreDataStream(streamSessionID, RemoteServiceAdapter);
                    OnFiredEventHandler += coreStream.Instance_OnEventFired;
                    RelayDataChanged += coreStream.Instance_DataChanged;
                }
                streamInfo.CoreDataStream = coreStream;
                return coreStream;
            }
            else if (streamInfo != null)
            {
                return streamInfo.CoreDataStream;
            }
            return null;
        }

        /// <summary>
        /// The master session and the child stream must already exist, as created by
        /// CoreOpenSession. Otherwise the method returns without starting anything. The device and
        /// stream number are recorded before StartStream runs, and StartStream's result is not
        /// passed back to the caller.
        /// </summary>
        public void StartVideo(Guid masterSessionID, IMSPChildSessionType sessionType, int streamSessionID, int deviceID, int streamNo, int channelNo)
        {
            OpenAPIServiceSession session = Internal.ServiceSessionManager.FindMasterSession(masterSessionID);
            if (session != null)
            {
                OpenAPIServiceStream streamInfo = session.FindStreamSession(sessionType, streamSessionID);
                if (streamInfo != null)
                {
                    streamInfo.AddDeviceInfo(deviceID, streamNo, channelNo);
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            StartStream(streamSessionID, deviceID, streamNo);
        }

        /// <summary>
        /// The stream number is recorded as 0 for audio input. StopAudioIn removes the same 0, so
        /// the two calls must stay paired.
        /// </summary>
        public void StartAudioIn(Guid masterSessionID, IMSPChildSessionType sessionType, int streamSessionID, Device device, int channelNo)
        {
            OpenAPIServiceSession session = Internal.ServiceSessionManager.FindMasterSession(masterSessionID);
            if (session != null)
            {
                OpenAPIServiceStream streamInfo = session.FindStreamSession(sessionType, streamSessionID);
                if (streamInfo != null)
                {
                    streamInfo.AddDeviceInfo(device.DeviceID, 0, channelNo);
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            StartAudioInStream(streamSessionID, device, channelNo);
        }

        /// <summary>
        /// Registers the device when the child stream is known and hands the shared seekedTime to
        /// its CoreDataStream. It then starts the search stream and seeks. Unlike StartVideo, an
        /// unknown session does not stop the stream from starting.
        /// </summary>
        public void StartSearch(Guid masterSessionID, IMSPChildSessionType sessionType, int streamSessionID, int deviceID, int streamNo,int channelNo, SeekOption option)
        {
            if (seekedTime == DateTime.MinValue)
            {
                seekedTime = DateTime.Now;
            }
            OpenAPIServiceSession session = Internal.ServiceSessionManager.FindMasterSession(masterSessionID);
            if (session != null)
            {
                OpenAPIServiceStream streamInfo = session.FindStreamSession(sessionType, streamSessionID);
                if (streamInfo != null)
                {
                    streamInfo.AddDeviceInfo(deviceID, streamNo, channelNo);
                    // CoreDataStream is read without a null check. It is set by CoreOpenSession,
                    // so that call must come first for this stream.
                    streamInfo.CoreDataStream.SeekedTime = seekedTime;
                }
            }
            // The option passed in is not forwarded. The search always starts and seeks with
            // SeekOption.MatchedTime.
            StartSearchStream(streamSessionID, deviceID, SeekOption.MatchedTime);
            VideoManager.SeekTime(streamSessionID, seekedTime, SeekOption.MatchedTime, true);
        }

        /// <summary>
        /// DateTime.MinValue stands for the current time. Queued data in every CoreDataStream is
        /// discarded before the seek. The seek is issued only when the child stream exists; an
        /// unknown master session does nothing at all.
        /// </summary>
        public void SeekTime(Guid masterSessionID, IMSPChildSessionType sessionType, int streamSessionID, int speed, DateTime seekTime, SeekOption option)
        {
            OpenAPIServiceSession session = Internal.ServiceSessionManager.FindMasterSession(masterSessionID);
            if (session != null)
            {
                if (seekTime == DateTime.MinValue)
                {
                    seekTime = DateTime.Now;
                }
                OpenAPIServiceStream streamInfo = session.FindStreamSession(sessionType, streamSessionID);
                if (streamInfo != null)
                {
                    streamInfo.CoreDataStream.SeekedTime = seekTime;
                }
                if (RemoveQuque != null)
                {
                    RemoveQuque(this, null);
                }
                if (streamInfo != null)
                {
                    VideoManager.SeekTime(streamSessionID, seekTime, option, true);
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Applies the speed first, and SetSpeed returns without effect unless the playback child
        /// stream exists. Device ID 0, or an ID not found in the data store, plays the whole
        /// session forward rather than a single device. PlayPause is then raised with false as its
        /// sender.
        /// </summary>
        public void PlayForward(Guid masterSessionID, int streamSessionID, int deviceID, int speed)
        {
            SetSpeed(masterSessionID, streamSessionID, speed);
            if (deviceID != 0)
            {

                Device device = this.RemoteServiceAdapter.DataStore.FindEntityByID<Device>(deviceID);
                if (device != null)
                {
                    this.VideoManager.PlayForward(streamSessionID, device);
                }
                else
                {
                    this.VideoManager.PlayForward(streamSessionID);
                }
            }
            else
            {
                this.VideoManager.PlayForward(streamSessionID);
            }
            if (PlayPause != null)
            {
                PlayPause(false,null);
            }
        }

        /// <summary>
        /// Discards queued data in every CoreDataStream before reversing, and does not raise
        /// PlayPause. The deviceID argument is not used.
        /// </summary>
        public void PlayBackWard(int streamSessionID, int deviceID)
        {
            if (RemoveQuque != null)
            {
                RemoveQuque(this, null);
            }
            VideoManager.PlayBackward(streamSessionID);
        }

        /// <summary>
        /// Raises PlayPause with false before resuming. PlayForwardUsedbyQueueControl below resumes
        /// without any notification.
        /// </summary>
        public void PlayForward(int streamSessionID)
        {
            if (PlayPause != null)
            {
                PlayPause(false, null);
            }
            VideoManager.PlayForward(streamSessionID);
        }

        public void PlayForwardUsedbyQueueControl(int streamSessionID)
        {
            VideoManager.PlayForward(streamSessionID);
        }

        /// <summary>
        /// Looks the stream up only as a PlayBackSession. The speed is stored on the CoreDataStream
        /// before VideoManager receives it, so both hold the same value.
        /// </summary>
        public void SetSpeed(Guid masterSessionID, int streamSessionID, int speed)
        {
            OpenAPIServiceSession session = Internal.ServiceSessionManager.FindMasterSession(masterSessionID);
            if (session == null)
                return;

            OpenAPIServiceStream streamInfo = session.FindStreamSession(IMSPChildSessionType.PlayBackSession, streamSessionID);

            if (streamInfo == null)
                return;

            streamInfo.CoreDataStream.SetSpeed=speed;

            VideoManager.SetSpeed(streamSessionID, speed);
        }

        /// <summary>
        /// Raises PlayPause with true and clears every CoreDataStream queue before stopping
        /// playback. StopUsedbyQueueControl stops without these notifications.
        /// </summary>
        public void Stop(int streamSessionID)
        {
            if (PlayPause != null)
            {
                PlayPause(true, null);
            }
            if (RemoveQuque != null)
            {
                RemoveQuque(null, null);
            }
            VideoManager.StopPlay(streamSessionID);
        }

        public void StopUsedbyQueueControl(int streamSessionID)
        {
            VideoManager.StopPlay(streamSessionID);
        }

        /// <summary>
        /// Pauses notification and clears queues like Stop, then skips one step forward. StepBWD
        /// does the same with a step of -1.
        /// </summary>
        public void StepFWD(int streamSessionID, SkipMode skipmode)
        {
            if (PlayPause != null)
            {
                PlayPause(true, null);
            }

            if (RemoveQuque != null)
            {
                RemoveQuque(null, null);
            }

            VideoManager.Skip(streamSessionID, 1, skipmode);
        }

        public void StepBWD(int streamSessionID, SkipMode skipmode)
        {
            if (PlayPause != null)
            {
                PlayPause(true, null);
            }

            if (RemoveQuque != null)
            {
                RemoveQuque(null, null);
            }
            VideoManager.Skip(streamSessionID, -1, skipmode);
        }

        /// <summary>
        /// Treats the value as whole seconds since 1970-01-01 and converts from UTC to local time.
        /// Multiplying by the long literal keeps the tick count in 64 bits. For example, 60 gives
        /// 600000000 ticks, which is 00:01:00 on 1970-01-01 before the local conversion;
        /// ToLocalTime treats that unspecified-kind value as UTC.
        /// </summary>
        public DateTime UintToDateTime(uint time)
        {
            TimeSpan ts = TimeSpan.FromTicks(time * 10000000L);
            DateTime dt = new DateTime(1970, 1, 1).Add(ts);
            return dt.ToLocalTime();
        }

        /// <summary>
        /// Needs a Task child stream in the master session, which is the stream the query results
        /// return through. streamSessionID names the playback session being searched. Results
        /// arrive later as fired events. Instance_OnFiredEventHandler forwards them to the Task
        /// CoreDataStreams, and failures of the request are logged by Instance_RemoteOnResult.
        /// </summary>
        public void GetRecordDetailData(
            Guid masterSessionID,
            int streamSessionID,
            int deviceID,
            DateTime startTime,
            DateTime endTime,
            TimeResolution resolution)
        {
            OpenAPIServiceSession session = Internal.ServiceSessionManager.FindMasterSession(masterSessionID);
            if (session == null)
                return;
            OpenAPIServiceStream task = session.FindTaskSession();
            if (task == null)
                return;
            CommandResult result = new CommandResult();
            // The RecordSummary resolution selects the summary task with a month-aligned range.
            // Every other resolution runs a detail query over the exact range, converted to UTC.
            if (resolution == TimeResolution.RecordSummary)
            {
                var rule = MakeQueryRecordSummaryCondition(streamSessionID, startTime, endTime, deviceID, resolution);
                result = VideoManager.RemoteStreamService.StartRecordSummaryTask(streamSessionID, task.StreamSessionID, rule, TaskPriority.Lowest, Guid.NewGuid());
            }
            else
            { 
                var rule=MakeQueryRecordDetailCondition(streamSessionID, startTime, endTime, deviceID, resolution);
                result = VideoManager.RemoteStreamService.StartRecordDetailTask(streamSessionID, task.StreamSessionID, rule, TaskPriority.Lowest, Guid.NewGuid());
            }
            if (result.Context.IsFailed())
            {
                LogWriter.WriteLogEntry(string.Format("Error raise, when excuting GetRecordDetailData command. error code is {0}", result.ErrorCode));
                return;
            }
        }

        /// <summary>
        /// Returns whole seconds since the UTC epoch, with rounding and overflow handled by
        /// Convert.ToUInt32. An unspecified-kind value is read as UTC, so its wall-clock time is
        /// counted directly: 00:01:00 on 1970-01-01 gives 60. A local value and the epoch are both
        /// put into local time before subtracting. Times before the epoch give a negative count,
        /// and Convert.ToUInt32 throws OverflowException for it.
        /// </summary>
        public uint DateTimetoUint(DateTime time)
        {
            DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan ts = new TimeSpan();
            // DateTime equality compares ticks only, so any value whose ticks equal the epoch
            // returns 0 whatever its Kind.
            if (date == time)
            {
                return 0;
            }
            if (time.Kind == DateTimeKind.Unspecified)
            {
                time = new DateTime(time.Ticks, DateTimeKind.Utc);
                ts = time.ToUniversalTime() - date.ToUniversalTime();
            }
            else if (time.Kind == DateTimeKind.Local)
            {
                ts = time.ToLocalTime() - date.ToLocalTime();
            }
            else
            {
                date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                ts = time.ToUniversalTime() - date.ToUniversalTime();
            }
            return Convert.ToUInt32(ts.TotalSeconds);
        }

        /// <summary>
        /// Unregisters the stream number if the session is known. StopStreamLive runs in either
        /// case, so a stream can be stopped even after its master session has been removed.
        /// </summary>
        public void StopVideo(Guid masterSessionID, IMSPChildSessionType sessionType, int streamSessionID, int deviceID, int streamNo, int channelNo)
        {
            OpenAPIServiceSession session = Internal.ServiceSessionManager.FindMasterSession(masterSessionID);
            if (session != null)
            {
                OpenAPIServiceStream streamInfo = session.FindStreamSession(sessionType, streamSessionID);
                if (streamInfo != null)
                {
                    streamInfo.RemoveDeviceInfo(deviceID, streamNo, channelNo);
                }
            }

            StopStreamLive(streamSessionID, deviceID, streamNo);
        }

        /// <summary>
        /// Removes stream number 0 to match StartAudioIn, and then tears down audio input without
        /// checking the connection state.
        /// </summary>
        public void StopAudioIn(Guid masterSessionID, IMSPChildSessionType sessionType, int streamSessionID, Device device, int channelNo)
        {
            OpenAPIServiceSession session = Internal.ServiceSessionManager.FindMasterSession(masterSessionID);
            if (session != null)
            {
                OpenAPIServiceStream streamInfo = session.FindStreamSession(sessionType, streamSessionID);
                if (streamInfo != null)
                {
                    streamInfo.RemoveDeviceInfo(device.DeviceID, 0, channelNo);
                }
            }

            StopAudioInStream(streamSessionID, device);

        }

        /// <summary>
        /// Resets the shared seekedTime after stopping. The next StartSearch from any session then
        /// starts from the current time.
        /// </summary>
        public void StopSearch(Guid masterSessionID, IMSPChildSessionType sessionType, int streamSessionID, int deviceID, int streamNo,int channelNo)
        {
            OpenAPIServiceSession session = Internal.ServiceSessionManager.FindMasterSession(masterSessionID);
            if (session != null)
            {
                OpenAPIServiceStream streamInfo = session.FindStreamSession(sessionType, streamSessionID);
                if (streamInfo != null)
                {
                    streamInfo.RemoveDeviceInfo(deviceID, streamNo, channelNo);
                }
            }

            StopSearchStream(streamSessionID, deviceID);
            seekedTime = DateTime.MinValue;

        }

        /// <summary>
        /// Stops every stream number still registered under every child stream of the session.
        /// Audio-in devices get StopAudioIn and the others get StopVideo for that stream number.
        /// The bookkeeping itself is left unchanged. Any exception, for example a device missing
        /// from the data store, ends the whole walk and is logged.
        /// </summary>
        public void StopAllVideoStream(OpenAPIServiceSession session)
        {
            if (session == null)
            {
                return;
            }

            try
            {
                foreach (OpenAPIServiceStream item in session.StreamInfos.Values)
                {
                    foreach (OpenAPIDeviceItem deviceItem in item.DeviceInfos.Values)
                    {
                        foreach (int streamNo in deviceItem.StreamNos)
                        {
                            Device device = RemoteServiceAdapter.DataStore.FindEntityByID<Device>(deviceItem.DeviceID);
                            if (device.IsAudioIn)
                            {
                                VideoManager.StopAudioIn(item.StreamSessionID, device);
                            }
                            else
                            {
                                VideoManager.StopVideo(item.StreamSessionID, deviceItem.DeviceID, streamNo);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(string.Format("Error raise, When excutes StopAllVideoStream, Exception is {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Prefers the default AudioIn connection configured for this camera. The loop does not
        /// break, so if several match, the last one listed wins. With no configured match it falls
        /// back to the first AudioIn child of the camera's network device. Each child node is cast
        /// to Device, and null is returned when nothing matches.
        /// </summary>
        public Device GetAudioDevice(Device cameraDevice)
        {
            Device audioDevice = null;
            SortedBindingList<CameraAudioConnection> cameraAudioConnections = RemoteServiceAdapter.DataStore.GetEntityList<CameraAudioConnection>();
            foreach (CameraAudioConnection item in cameraAudioConnections)
            {
                if (item.Audio == null) continue;
                if (TeldaliaNodeType.AudioIn == item.Audio.Device.GetNodeType() && item.CameraID == cameraDevice.Camera.CameraID && item.IsDefault)
                {
                    audioDevice = item.Audio.Device;
                }
            }

            if (audioDevice == null)
            {
                
                foreach (ITeldaliaTreeNode node in cameraDevice.GetNetworkDevice().ChildNodes)
                {
                    Device device = (Device)node;
                    if (TeldaliaNodeType.AudioIn == device.GetNodeType())
                    {
                        audioDevice = device;
                        break;
                    }
                }
            }
            return audioDevice;
        }

        /// <summary>
        /// Same search as GetAudioDevice, but for AudioOut devices, both among the configured
        /// default connections and among the network device's children.
        /// </summary>
        public Device GetMikeDevice(Device cameraDevice)
        {
            Device audioDevice = null;
            SortedBindingList<CameraAudioConnection> cameraAudioConnections = RemoteServiceAdapter.DataStore.GetEntityList<CameraAudioConnection>();
            foreach (CameraAudioConnection item in cameraAudioConnections)
            {
                if (item.Audio == null) continue;
                if (item.CameraID == cameraDevice.Camera.CameraID && TeldaliaNodeType.AudioOut == item.Audio.Device.GetNodeType() && item.IsDefault)
                {
                    audioDevice = item.Audio.Device;
                }
            }

            if (audioDevice == null)
            {

                foreach (ITeldaliaTreeNode node in cameraDevice.GetNetworkDevice().ChildNodes)
                {
                    Device device = (Device)node;
                    if (TeldaliaNodeType.AudioOut == device.GetNodeType())
                    {
                        audioDevice = device;
                        break;
                    }
                }
            }
            return audioDevice;
        }

        #endregion PublicFunction


        #region EventHandler

		/// <summary>
		/// Re-raises a fired event to the Task CoreDataStreams, which subscribe in CoreOpenSession.
		/// </summary>
		internal void OnEventFired(
			int ProxyID,
			int ServiceID,
			int EventID,
			IVideoParameters InputParameters,
			IVideoParameters OutputParameters)
		{
            if(OnFiredEventHandler!=null)
			OnFiredEventHandler(ProxyID, ServiceID, EventID, InputParameters, OutputParameters);
		}

        /// <summary>
        /// Filters adapter events by their numeric service and event IDs. Events with ID 14 under
        /// service 2 are parsed as TaskResult, and only record summary and record detail results
        /// are forwarded. Event ID 19 is parsed as AudioStream and raised as AudioHandler. All
        /// other events are dropped.
        /// </summary>
        private void Instance_OnFiredEventHandler(int ProxyID,
                                                  int ServiceID,
                                                  int EventID,
                                                  IVideoParameters InputParameters,
                                                  IVideoParameters OutputParameters)
        {
            switch (ServiceID)
            {
                case 2:
                    switch (EventID)
                    {
                        case 14:
                            TaskResult result = new TaskResult(InputParameters);
                            switch (result.TaskCommandID)
                            {
                                case TaskCommandID.QueryRecordSummary:
                                case TaskCommandID.QueryRecordDetail:
                                    OnEventFired(ProxyID, ServiceID, EventID, InputParameters, OutputParameters);
                                    break;
                            }
                            break;
                        case 19:
                            AudioStream stream = new AudioStream(InputParameters);
                            if (this.AudioHandler != null)
                            {
                                this.AudioHandler(null, new StreamAudioDataEventArgs(stream.SessionID, stream.DeviceID, stream.StreamTime, stream.FrameData, stream.wavefmt));
                            }
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        private void RemoteServiceAdapter_DataChanged(Object sender, Type entityType, EntityListChangedEventArgs e)
        {
            if (RelayDataChanged!=null)
            {
                RelayDataChanged(sender,entityType,e);
            }
        }

        /// <summary>
        /// Handles only failed results of command 403 under service 2. It rebuilds the work item,
        /// task ID and task command from the command's input parameters and logs the device list
        /// and time range of failed record-detail queries. Other results are ignored.
        /// </summary>
        private void Instance_RemoteOnResult(CommandItem command, IVideoParameters resultParameters)
        {
            switch (command.ServiceID)
            {
                case 2:
                    switch (command.CommandID)
                    {
                        case 403:
                            if (command.Context.IsFailed() == true)
                            {
                                Guid workItemID = new Guid(command.InputParameters.GetAsString("WorkItemID"));
                                int taskID = command.InputParameters.GetAsInteger("TaskID");
                                TaskCommandID taskCommandID = (TaskCommandID)command.InputParameters.GetAsInteger("TaskCommandID");

                                switch (taskCommandID)
                                {
                                    case TaskCommandID.QueryRecordDetail:
                                        LogWriter.WriteLogEntry(string.Format("FAILED receive Record Status data because .NET remoting fail or Timeout!!! ", taskCommandID), LogType.Error);
                                        // TaskParameters holds the condition serialized as XML, so
                                        // it is read back as QueryRecordDetailCondition to log its
                                        // fields.
                                        QueryRecordDetailCondition condition = (QueryRecordDetailCondition)XmlUtilites.DeserializeFromString(command.InputParameters.GetAsString("TaskParameters"), typeof(QueryRecordDetailCondition));
                                        LogWriter.WriteLogEntry(string.Format("     Device List = {0}", condition.DeviceList), LogType.Error);
                                        LogWriter.WriteLogEntry(string.Format("     StartTime = {0}", condition.StartOfTimeValue), LogType.Error);
                                        LogWriter.WriteLogEntry(string.Format("     EndTime = {0}", condition.EndOfTimeValue), LogType.Error);
                                        break;
                                }
                            }
                            break;
                    }
                    break;
            }
        }

        #endregion EventHandler

        #region RecordDetail

        /// <summary>
        /// Returns null for a negative device ID. Otherwise it builds a single-device query on the
        /// searched session with times converted to UTC, merged and sorted by hour, and results in
        /// binary format.
        /// </summary>
        private QueryRecordDetailCondition MakeQueryRecordDetailCondition(int sessionID, DateTime startTime, DateTime endTime, int deviceID, TimeResolution resolution)
        {
            QueryRecordDetailCondition condition = new QueryRecordDetailCondition();

            if (deviceID < 0)
            {
                return null;
            }

            condition.AddDevice(deviceID);
            condition.TargetSearchSessionID = sessionID;
            condition.TimeResolution = resolution;
            condition.StartOfTimeValue = startTime.ToUniversalTime();
            condition.EndOfTimeValue = endTime.ToUniversalTime();
            condition.SortOrder = RecordDetailSortOrder.Hour;
            condition.MergeType = RecordDetailMergeType.Hour;
            condition.ResultFormatter = TaskResultFormatter.Binary;

            return condition;
        }

        /// <summary>
        /// Widens the range to whole months. A start on 15 March becomes 1 March, and an end on 10
        /// February of a leap year becomes 29 February. The dates are built without a Kind and
        /// without a UTC conversion, and results are summarized by day.
        /// </summary>
        private QueryRecordSummaryCondition MakeQueryRecordSummaryCondition(int sessionID, DateTime startTime, DateTime endTime, int deviceID, TimeResolution resolution)
        {
            QueryRecordSummaryCondition condition = new QueryRecordSummaryCondition();

            if (deviceID < 0)
            {
                return null;
            }
            condition.AddDevice(deviceID);
            condition.TargetSearchSessionID = sessionID; 
            condition.StartOfTimeValue = new DateTime(startTime.Year, startTime.Month, 1);
            condition.EndOfTimeValue = new DateTime(endTime.Year, endTime.Month, DateTime.DaysInMonth(endTime.Year, endTime.Month));
            condition.SummaryType = SummaryType.ByDay;

            return condition;
        }
        #endregion RecordDetail

        #region Video Control EventHandler

        /// <summary>
        /// Lets code outside the class raise StreamHandler directly with the same arguments the
        /// adapter supplies.
        /// </summary>
        internal void OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, PlayCommand PlayCommand)
        {
            if(this.StreamHandler!=null)
            this.StreamHandler(ProxyID, SessionID, DeviceID, Width, Height, StreamTime, StreamType, StreamSize, StreamData, PlayCommand);
           
        }
        private void OnStreamStatusChanged(object sender, StreamStatusEventArgs e)
        {
            if(this.StatusHandler!=null)
            this.StatusHandler(sender, e);
        }

        private void Send()
        {
        }

        #endregion Video Control EventHandler

        /// <summary>
        /// Forwards RAW, JPEG, RAWEx and Audio frames unchanged to StreamHandler. Any other stream
        /// type is dropped.
        /// </summary>
        private void Instance_OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, PlayCommand PlayCommand)
        {
            switch ((StreamType)StreamType)
            {
                case Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.RAW:
                    if (this.StreamHandler != null)
                    this.StreamHandler(ProxyID, SessionID, DeviceID, Width, Height, StreamTime, StreamType, StreamSize, StreamData, PlayCommand);
                    break;

                case Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.JPEG:
                case Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.RAWEx:
                    if (this.StreamHandler != null)
                    this.StreamHandler(ProxyID, SessionID, DeviceID, Width, Height, StreamTime, StreamType, StreamSize, StreamData, PlayCommand);
                    break;
                case Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.Audio:
                    if (this.StreamHandler != null)
                    this.StreamHandler(ProxyID, SessionID, DeviceID, Width, Height, StreamTime, StreamType, StreamSize, StreamData, PlayCommand);
                    break;
            }
        }

        /// <summary>
        /// Logs the seek result. One millisecond is taken off ToTime for display, so an end of
        /// 10:00:00.000 is written as 09:59:59.999.
        /// </summary>
        private void VideoManager_SeekEventResultReceived(object sender, SeekEventEventArgs e)
        {
            if (e.IsError)
            {
                LogWriter.InfoWrite(string.Format("SeekEvent Error(SessionID = {0})", e.SessionID));
                return;
            }
            LogWriter.InfoWrite(string.Format("SeekEvent (SessionID = {0}, startTime{1}, endTime{2})", e.SessionID, e.FromTime.ToString(), (e.ToTime - new TimeSpan(0, 0, 0, 0, 1)).ToString()));
        }

        private void VideoManager_StreamStatusChanged(object sender, StreamStatusEventArgs e)
        {
        }

        private void VideoManager_TalkListenErrorEvent(object sender, TalkListenEventAgrs e)
        {
        }

        private void VideoManager_StartAudioErrorEvent(object sender, TalkListenEventAgrs e)
        {
        }

        /// <summary>
        /// Releases nothing. Event unsubscription and disposal of VideoManager happen in
        /// UnInitialize.
        /// </summary>
        public void Dispose()
        {
        }
    }



}
