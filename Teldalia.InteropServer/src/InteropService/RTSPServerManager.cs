/*
 * Bridges a video manager's capture and playback sessions to an RTSP server, and produces single
 * preview images from recorded video. The singleton must be initialized with a
 * RemoteServiceAdapter before its other members are used, because VideoManager and
 * RemoteServiceAdapter are only assigned there. When an RTSP client asks for a stream,
 * RtspStreamRequest starts a live or search capture on the VideoManager. It then creates a
 * DataStream, subscribes it to OnStream, registers it with the RTSP server and records it in
 * RtspStreamManager. Frames from the local video adapter enter Instance_OnStream, are unpacked
 * according to their stream type and re-raised through OnStream to every subscriber. Closing a
 * stream or calling RemoveAll or UnInitialize reverses these steps.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using Teldalia.Common;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Events;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Protocols;
using Teldalia.Common.Protocols.SmartCenter;
using Teldalia.Common.Protocols.SmartCenter.IMSP;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.InteropServer.Interfaces;
using Teldalia.InteropServer.Services;
using Teldalia.Stream.Rtsp;
using Teldalia.Stream.Rtsp.Streams;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.InteropServer.Security;

namespace Teldalia.InteropServer.InteropService
{
  /// <summary>
  /// Singleton holding the frame fan-out event, the nested stream bookkeeping and the embedded RTSP
  /// server; the constructor is private, so instances come only from Instance.
  /// </summary>
  public class RTSPServerManager : IDisposable
  {
    /// <summary>
    /// Shape of every frame delivered through OnStream. StreamData points at the frame payload
    /// after any header that Instance_OnStream strips, and StreamSize is its length in bytes.
    /// KeyFrame is true for every JPEG frame, and only for the frame types that Instance_OnStream
    /// tests for in the other formats.
    /// </summary>
    public delegate void OnStreamHandler(int SessionID, int DeviceID, int streamNo, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, bool KeyFrame);

    /// <summary>
    /// Per-stream record: the device, the search session that feeds it, the Id of the RTP source
    /// registered on the RTSP server, the owning IMSP session, the last reported play status, and a
    /// one-shot wait handle used by preview capture.
    /// </summary>
    public class StreamInfo
    {      
      private int                _deviceID;
      private int                _userID;
      /// <summary>
      /// Session id returned by OpenSessionForSearch for search and preview entries; live entries
      /// are created with 0, which is also the key that selects the live table in
      /// RtspStreamManager.
      /// </summary>
      private int                _searchSessionID;

      /// <summary>
      /// Id of the DataStream added to the RTSP server; it stays Guid.Empty until a caller assigns
      /// it, and removal code uses it to look the server stream up again.
      /// </summary>
      private Guid               _rtpSourceUID;

      private DateTime           _lastActivityTime;
      /// <summary>
      /// Null for live entries and for RTSP playback requests. When set, status changes are
      /// forwarded to it by videoManager_StreamStatusChanged, and RemoveStreamSearch selects
      /// entries by its ID.
      /// </summary>
      private SessionInfo        _imspSession;

      /// <summary>
      /// Last StreamStatus reported for the session; SearchCommand restarts playback after a seek
      /// when this reads Stopped.
      /// </summary>
      private StreamStatus       _searchStatus;
      /// <summary>
      /// Non-zero only for preview entries; MakeImagePreviewFie derives the image file path from
      /// it.
      /// </summary>
      private int                _eventLogID;
      /// <summary>
      /// Created lazily by WaitForSignal, and closed and set to null by Set, so each handle serves
      /// one wait.
      /// </summary>
      private ManualResetEvent   _manualResetEvent;

      /// <summary>
      /// Entry with no user (-1) and no event log (0).
      /// </summary>
      public StreamInfo(int session_id, int device_id, SessionInfo parentSession)
        :this(-1, session_id, device_id, parentSession, 0)
      { }

      public StreamInfo(int user_id, int session_id, int device_id, SessionInfo parentSession)
        :this(user_id, session_id, device_id, parentSession, 0)
      { }
      /// <summary>
      /// Empty means no preview image has been saved yet; MakeImagePreviewFie writes a file only
      /// while this is Empty, so only the first qualifying JPEG frame is kept.
      /// </summary>
      private string _previewImageURL = string.Empty;

      public StreamInfo(int user_id, int session_id, int device_id, SessionInfo imsp_session, int eventLog_id)
      {
        _userID           = user_id;
        _searchSessionID  = session_id;
        _deviceID         = device_id;
        _lastActivityTime = DateTime.Now;
        _imspSession      = imsp_session;
        _eventLogID       = eventLog_id;
      }
      /// <summary>
      /// Blocks for at most nDelayTime and returns true if Set ran during the wait, false on
      /// timeout. If Set is called before this method has created the handle, Set finds no handle
      /// and does nothing, so the wait runs until it times out.
      /// </summary>
      public bool WaitForSignal(TimeSpan nDelayTime)
      {
        bool bResult = false;
        if(_manualResetEvent == null)
        {
          _manualResetEvent = new ManualResetEvent(false);
        }
        bResult = _manualResetEvent.WaitOne(nDelayTime);
        // Set nulls the field after signalling, so this check skips Reset after a signalled wait
        // and resets only a handle that timed out, keeping it for reuse.
        if(_manualResetEvent != null)
        {
          _manualResetEvent.Reset();
        }

        return bResult;
      }

      /// <summary>
      /// Releases a waiter and then disposes of the handle, so the next WaitForSignal starts from a
      /// fresh, unsignalled handle. It is a no-op when no handle exists.
      /// </summary>
      public void Set()
      {
        if(_manualResetEvent != null)
        {
          _manualResetEvent.Set();
          _manualResetEvent.Close();
          _manualResetEvent = null;
        }
      }

      public int DeviceID
      {
        get { return _deviceID; }
      }

      public int SearchSessionID
      {
        get { return _searchSessionID; }
      }

      public Guid RtpSourceUID
      {
        get { return _rtpSourceUID; }
        set { _rtpSourceUID = value; }
      }

      public DateTime LastActivityTime
      {
        get { return _lastActivityTime; }
      }

      public SessionInfo IMSPSession
      {
        get { return _imspSession; }
      }

      public string PreviewImageURL
      {
        get {return _previewImageURL;}
        set {_previewImageURL = value;}
      }
      public StreamStatus SearchStatus
      {
        get { return _searchStatus; }
        set { _searchStatus = value; }
      }
      public int EventLogID
      {
        get { return _eventLogID; }
      }
      public int UserID
      {
        get { return _userID;}
      }
    }

    /// <summary>
    /// Three lookup tables: live streams keyed by device and then stream number, search streams
    /// keyed by search session id, and preview entries keyed by session id. In the shared Find and
    /// Remove methods a session id of 0 selects the live table and any other value selects the
    /// search table; preview entries have their own methods.
    /// </summary>
    public class RtspStreamManager
    {
      /// <summary>
      /// The outer key is the device id and the inner key is the stream number. RemoveStream drops
      /// a device key once its last stream number is gone.
      /// </summary>
      private Dictionary<int, Dictionary<int, StreamInfo>> _streamLiveSession    = new Dictionary<int, Dictionary<int, StreamInfo>>();
      private Dictionary<int, StreamInfo> _streamSearchSession  = new Dictionary<int, StreamInfo>();
      private Dictionary<int, StreamInfo> _streamPreviewSession = new Dictionary<int, StreamInfo>();
      public StreamInfo AddLiveStream(int session_id, int device_id)
      {
        return AddLiveStream(session_id, device_id, 0);
      }
      /// <summary>
      /// Get-or-create. An existing entry for the device and stream number is returned unchanged;
      /// otherwise an entry with search session 0 and no IMSP session is added. The existence check
      /// runs before the lock is taken, and only the insert runs inside it.
      /// </summary>
      public StreamInfo AddLiveStream(int session_id, int device_id, int streamNo)
			{
        StreamInfo stream_info = null;
        if(_streamLiveSession.ContainsKey(device_id) && _streamLiveSession[device_id].ContainsKey(streamNo))
        {
          return _streamLiveSession[device_id][streamNo];
        }
        else
        {
          stream_info = new StreamInfo(0, device_id, null);

          // This one-entry dictionary is stored only when the device has no inner dictionary yet.
          Dictionary<int, StreamInfo> d = new Dictionary<int, StreamInfo>();
          d.Add(streamNo, stream_info);

          lock(_streamLiveSession)
          {
            // The device already serves other stream numbers, so the new one joins its existing
            // inner dictionary.
            if(_streamLiveSession.ContainsKey(device_id))
            {
              _streamLiveSession[device_id].Add(streamNo, stream_info);
            }
            else
            {
              _streamLiveSession.Add(device_id, d);
            }
          }          
        }      

        return stream_info;
			}

      /// <summary>
      /// Get-or-create keyed by session id alone; an existing entry is returned as is, even if it
      /// was created for another device or user.
      /// </summary>
      public StreamInfo AddSearchStream(int user_id, int session_id, int device_id, SessionInfo parentSession)
      {
        if(_streamSearchSession.ContainsKey(session_id))
        {
          return _streamSearchSession[session_id];
        }
        StreamInfo stream_info = new StreamInfo(user_id, session_id, device_id, parentSession);
        lock(_streamSearchSession)
        {
          _streamSearchSession.Add(session_id, stream_info);
        }

        return stream_info;
      }

      /// <summary>
      /// Same get-or-create pattern as AddSearchStream, but for the preview table; the entry
      /// carries the event log id that names the saved image.
      /// </summary>
      public StreamInfo AddPreviewSession(int session_id, int device_id, SessionInfo parentSession, int eventLog_id)
      {
        if(_streamPreviewSession.ContainsKey(session_id))
        {
          return _streamPreviewSession[session_id];
        }
        StreamInfo stream_info = new StreamInfo(-1, session_id, device_id, parentSession, eventLog_id);    
        _streamPreviewSession.Add(session_id, stream_info);

        return stream_info;
      }

      /// <summary>
      /// Matches on session id only; the device argument does not take part in the lookup.
      /// </summary>
      public StreamInfo FindPreviewInfo(int session_id, int device_id)
      {
        lock(_streamPreviewSession)
          if(_streamPreviewSession.ContainsKey(session_id))
            return _streamPreviewSession[session_id];

        return null;
      }
      public StreamInfo FindStreamInfo(int session_id, int device_id)
      {
        return FindStreamInfo(session_id, device_id, 0);
      }
      /// <summary>
      /// Session 0 reads the live table by device and stream number, and any other session reads
      /// the search table by session alone. For example, (0, 12, 1) returns live[12][1] and (57,
      /// 12, 0) returns search[57]. Misses and exceptions both yield null.
      /// </summary>
      public StreamInfo FindStreamInfo(int session_id, int device_id, int streamNo)
      {
        try
        {
          if(session_id == 0)
          {
            lock(_streamLiveSession)
              if(_streamLiveSession.ContainsKey(device_id) && _streamLiveSession[device_id].ContainsKey(streamNo))
                return _streamLiveSession[device_id][streamNo];
          }
          else
          {
            lock(_streamSearchSession)
              if(_streamSearchSession.ContainsKey(session_id))
                return _streamSearchSession[session_id];
          }
        }
        catch(Exception ex)
        {
          LogWriter.ErrorWrite("[RtspStreamManager] FindStreamInfo Failed.(deviceid={0}, sessionid{1}, ex={2}", device_id, session_id, ex.Message);
        }

        return null;
      }

      /// <summary>
      /// Collects every search entry whose IMSP session has the given ID; returns null rather than
      /// an empty list when nothing matches or an exception is caught.
      /// </summary>
      public List<StreamInfo> FindStreamSearch(Guid imspSessionID)
      {
        try
        {
          lock(_streamSearchSession)
          {
            List<StreamInfo> stream_infos = null;
            foreach(StreamInfo nfo in _streamSearchSession.Values)
            {
              if(nfo.IMSPSession != null && nfo.IMSPSession.ID == imspSessionID)
              {
                if(stream_infos == null)
                {
                  stream_infos = new List<StreamInfo>();
                }
                stream_infos.Add(nfo);
              }
            }
            return stream_infos;
          }
        }
        catch(Exception)
        {
          LogWriter.ErrorWrite("[RtspStreamManager] FindStreamSearchStreams Failed");
        }

        return null;
      }

      /// <summary>
      /// Counts devices, not streams: a device serving stream numbers 0 and 1 counts once.
      /// </summary>
      public int GetLiveStreamCount()
      {
        int n = 0;
        lock(_streamLiveSession)
          n = _streamLiveSession.Count;
        return n;
      }

      public int GetSearchStreamCount()
      {
        int n = 0;
        lock(_streamSearchSession)
          n = _streamSearchSession.Count;
        return n;
      }

      public int GetPreviewCount()
      {
        int n = 0;
        lock(_streamPreviewSession)
          n = _streamPreviewSession.Count;
        return n;
      }
      /// <summary>
      /// Keyed by session only; an unknown session is ignored.
      /// </summary>
      public void RemovePreviewSession(int session_id, int device_id)
      {
        lock(_streamPreviewSession)
        {
          if(_streamPreviewSession.ContainsKey(session_id))
          {
            _streamPreviewSession.Remove(session_id);
          }
        }
      }
      public void RemoveStream(int session_id, int device_id)
      {
        RemoveStream(session_id, device_id, 0);
      }
      /// <summary>
      /// Dispatches on session id the same way as FindStreamInfo; preview entries are never touched
      /// here.
      /// </summary>
      public void RemoveStream(int session_id, int device_id, int stream_no)
      {
        try
        {
          if(session_id == 0)
          {
            lock(_streamLiveSession)
            {
              if(_streamLiveSession.ContainsKey(device_id))
              {
                if(_streamLiveSession[device_id].ContainsKey(stream_no))
                    _streamLiveSession[device_id].Remove(stream_no);

                // Removing the empty inner dictionary keeps GetLiveStreamCount and the ContainsKey
                // checks in AddLiveStream in step with the devices that still have streams.
                if(_streamLiveSession[device_id].Count <= 0)
                  _streamLiveSession.Remove(device_id);
              }
            }            
          }
          else
          {
            lock(_streamSearchSession)
              if(_streamSearchSession.ContainsKey(session_id))
                _streamSearchSession.Remove(session_id);
          }                
        }
        catch(Exception ex)
        {
          LogWriter.ErrorWrite("[RtspStreamManager] FindStreamInfo Failed.(deviceid={0}, sessionid{1}, ex={2}", device_id, session_id, ex.Message);
        }        
      }

      /// <summary>
      /// Only forgets the entries in all three tables; it neither stops capture nor removes streams
      /// from the RTSP server.
      /// </summary>
      public void RemoveStreamAll()
      {
        lock(_streamLiveSession)
          _streamLiveSession.Clear();

        lock(_streamSearchSession)
          _streamSearchSession.Clear();

        lock(_streamPreviewSession)
          _streamPreviewSession.Clear();
      }
    }

  
    #region Initializing & Finalizing

    /// <summary>
    /// Created lazily by Instance and cleared by DisposeDefault, after which Instance builds a new,
    /// uninitialized manager.
    /// </summary>
    private static RTSPServerManager    _rtspServerManager;
    private        RemoteServiceAdapter _remoteServiceAdapter;
    private        VideoManager         _videoManager;
    private        RtspStreamManager    _rtspStreamManager = new RtspStreamManager();


    /// <summary>
    /// Becomes true in Initialize's finally block whether or not its body threw, so later
    /// Initialize calls do nothing until UnInitialize sets it back to false.
    /// </summary>
    private bool                        _isInitialize      = false;
    private RtspServer                  _rtspServer        = new RtspServer();

    /// <summary>
    /// Host part of every URL returned by AddStreamLive and AddStreamSearch; when the setting is
    /// null or empty it is filled from LocalIPAddress on first use and kept from then on.
    /// </summary>
    private string RTSPServeraddress  = Teldalia.InteropServer.Properties.Settings.Default.RTSPServerAddress;

    /// <summary>
    /// Fan-out point for decoded frames. Each DataStream created here subscribes its
    /// Instance_OnStream, and GetPreviewImageData adds MakeImagePreviewFie for the duration of one
    /// preview. Every subscriber receives every frame together with its session, device and stream
    /// number.
    /// </summary>
    public event OnStreamHandler OnStream;

    private RTSPServerManager()    {    }
    /// <summary>
    /// Clears the stream tables only; event subscriptions and the RTSP server are left as they are,
    /// and UnInitialize is what detaches and stops them.
    /// </summary>
    public void Dispose()
    {
      _rtspStreamManager.RemoveStreamAll();
    }

    /// <summary>
    /// Stores the adapter and its VideoManager, hooks the frame, device-event, seek-result and
    /// stream-status callbacks, the remote command handler and ServerChannel change notifications,
    /// then starts the RTSP server on rtspPort. The frame and device-event handlers are bound to
    /// Instance rather than to this.
    /// </summary>
    public void Initialize(RemoteServiceAdapter adapter, int rtspPort)
    {
      try
      {
        if(_isInitialize == false)        
        {
          RemoteServiceAdapter = adapter;
          VideoManager         = adapter.VideoManager;

          VideoManager.LocalVideoAdapter.OnStream                       += new VideoAdapterBase.OnStreamHandler(Instance.Instance_OnStream);
          VideoManager.LocalVideoAdapter.OnFireEvent                    += new VideoAdapterBase.OnFiredEventHandler(Instance.Instance_OnFireEvent);
          VideoManager.SeekEventResultReceived                          += new SeekEventEventHandler(this.videoManager_SeekEventResultReceived);
          VideoManager.StreamStatusChanged                              += new StreamStatusEventHandler(this.videoManager_StreamStatusChanged);

          RemoteServiceAdapter.CommandHandler.ExecuteCommand            += new CommandMessageHandler(this.CommandHandler_ExecuteCommand);          
          RemoteServiceAdapter.DataStore.GetDataChangeByEntity<ServerChannel>().DataChanged += new EntityListChangeHandler(ServerChannel_DataChanged);

          RtspServerStart(rtspPort);
        }
      }
      catch(Exception ex)
      {
        LogWriter.ErrorWrite("RTSPServer Initialize failed. The error is : {0}", ex);
      }
      finally
      {
        _isInitialize = true;
      }
    }
    /// <summary>
    /// Undoes Initialize in the same order, then stops the RTSP server and calls RemoveAll. Newly
    /// constructed delegates can be unsubscribed because delegate equality compares the target and
    /// the method.
    /// </summary>
    public void UnInitialize()
    {
      try
      {
        if(_isInitialize == true)        
        {
          VideoManager.LocalVideoAdapter.OnStream                       -= new VideoAdapterBase.OnStreamHandler(Instance.Instance_OnStream);
          VideoManager.LocalVideoAdapter.OnFireEvent                    -= new VideoAdapterBase.OnFiredEventHandler(Instance.Instance_OnFireEvent);
          VideoManager.SeekEventResultReceived                          -= new SeekEventEventHandler(this.videoManager_SeekEventResultReceived);
          VideoManager.StreamStatusChanged                              -= new StreamStatusEventHandler(this.videoManager_StreamStatusChanged);

          RemoteServiceAdapter.CommandHandler.ExecuteCommand            -= new CommandMessageHandler(this.CommandHandler_ExecuteCommand);          
          RemoteServiceAdapter.DataStore.GetDataChangeByEntity<ServerChannel>().DataChanged -= new EntityListChangeHandler(ServerChannel_DataChanged);

          RtspServerStop();
          RemoveAll();
        }
      }
      catch(Exception ex)
      {
        LogWriter.ErrorWrite("RTSPServer InUnInitializeitialize failed. The error is : {0}", ex);
      }
      finally
      {
        _isInitialize = false;
      }
    }

    /// <summary>
    /// Creates the manager on first access; every later access returns the same object until
    /// DisposeDefault clears it.
    /// </summary>
    public static RTSPServerManager Instance
    {
      get
      {
        if(_rtspServerManager == null)
        {
          _rtspServerManager = new RTSPServerManager();         
        }        
        return _rtspServerManager;
      }
    }

    /// <summary>
    /// Reports false without creating an instance when none exists yet.
    /// </summary>
    public static bool IsDefaultInitialized
    {
      get
      {
        if(_rtspServerManager == null) return false;
        return _rtspServerManager._isInitialize;
      }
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

    private RtspServer RtspServer
    {
      get {return _rtspServer;}
    }
    #endregion

    #region  Private 일반 매서드

    /// <summary>
    /// Returns the last entry in the host's address list, whatever its address family; an empty
    /// list makes the index negative and the array access throws.
    /// </summary>
    private static string GetIP()
    {
      string strHostName = "";
      strHostName = Dns.GetHostName();
      IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
      IPAddress[] addr = ipEntry.AddressList;
      return addr[addr.Length - 1].ToString();
    }

    /// <summary>
    /// Keeps overwriting localIP, so the result is the last IPv4 (AddressFamily.InterNetwork)
    /// address of the host, or an empty string if it has none.
    /// </summary>
    private static string LocalIPAddress()
    {
        IPHostEntry host;
        string localIP = "";
        host = Dns.GetHostEntry(Dns.GetHostName());
        foreach (IPAddress ip in host.AddressList)
        {
            if (ip.AddressFamily.ToString() == "InterNetwork")
            {
                localIP = ip.ToString();
            }
        }
        return localIP;
    }

    /// <summary>
    /// Expects exactly 14 digits laid out as year (characters 0-3) followed by two digits each for
    /// month, day, hour, minute and second. A wrong length or a non-numeric field returns
    /// DateTime.MinValue, while numeric but out-of-range fields make the DateTime constructor
    /// throw.
    /// </summary>
    private DateTime ConvertDateTime(string strTime, DateTimeKind data_time_kind)
    {
      if(strTime.Length != 14)
        return DateTime.MinValue;

      int year = 0, month = 0, day=0, hour=0, min=0, sec=0;

      if(!int.TryParse(strTime.Substring(0, 4), out year)) return DateTime.MinValue;
      if(!int.TryParse(strTime.Substring(4, 2), out month)) return DateTime.MinValue;
      if(!int.TryParse(strTime.Substring(6, 2), out day))  return DateTime.MinValue;
      if(!int.TryParse(strTime.Substring(8, 2), out hour))  return DateTime.MinValue;
      if(!int.TryParse(strTime.Substring(10, 2), out min))  return DateTime.MinValue;
      if(!int.TryParse(strTime.Substring(12, 2), out sec))  return DateTime.MinValue;

      return new DateTime(year, month, day, hour, min, sec, data_time_kind);
    }
    #endregion

    #region StreamMangment
    /// <summary>
    /// Starts live capture of stream 0 on the live session 0. Returns false when the adapter is
    /// disconnected, the device is missing or disabled, or any VideoManager call throws.
    /// </summary>
    private bool StartStreamLive(int device_id)
    {
      if (!RemoteServiceAdapter.IsConnected)
        return false;

      try
      {
        Device device = RemoteServiceAdapter.DataStore.FindEntityByID<Device>(device_id);

        if (device == null || !device.IsDeviceEnabled) return false;

        VideoStreamProfile profile = GetProfileInfo();

        VideoManager.CreateDevice(0, device);
        // A profile with no resolution means the transcoding setting was absent or unrecognised,
        // so raw frames are captured; otherwise a transcoding profile is created first and
        // transcoded capture is started with it.
        if(profile.Resolution == VideoResolution.None)
          VideoManager.StartCaptureStream(0, device, StreamType.RAW);
        else
        {
          VideoManager.CreateTransCodingStreamProfile(0, device, 0, 1, profile);
          VideoManager.StartTransCodingCaptureStream(0, device, 0, 1);
        }

        VideoManager.StartVideo(0, device);
      }
      catch (Exception ex)
      {
        LogWriter.ErrorWrite("Error raised when StartVideoStream. the error is {0}", ex);
        return false;
      }
      return true;
    }
    /// <summary>
    /// Same steps as the overload above, applied to the given stream number.
    /// </summary>
    private bool StartStreamLive(int device_id, int stream_no)
    {
      if (!RemoteServiceAdapter.IsConnected)
        return false;

      try
      {
        Device device = RemoteServiceAdapter.DataStore.FindEntityByID<Device>(device_id);

        if(device == null || !device.IsDeviceEnabled) return false;

        VideoStreamProfile profile = GetProfileInfo();

        VideoManager.CreateDevice(0, device);
        if (profile.Resolution == VideoResolution.None)
          VideoManager.StartCaptureStream(0, device, stream_no, StreamType.RAW);
        else
        {
          VideoManager.CreateTransCodingStreamProfile(0, device, stream_no, 1, profile);
          VideoManager.StartTransCodingCaptureStream(0, device, stream_no, 1);
        }

        VideoManager.StartVideo(0, device, stream_no);
      }
      catch (Exception ex)
      {
        LogWriter.ErrorWrite("Error raised when StartVideoStream. the error is {0}", ex);
        return false;
      }
      return true;
    }
    /// <summary>
    /// Stops both raw and transcoded capture, whichever of them was started, and then stops the
    /// video for the stream.
    /// </summary>
    private void StopStreamLive(int deviceID, int streamNo)
    {
      VideoManager.StopCaptureStream(0, deviceID, streamNo, StreamType.RAW);
      VideoManager.StopTransCodingCaptureStream(0, deviceID, streamNo, 1);
      VideoManager.StopVideo(0, deviceID, streamNo);
    }

    /// <summary>
    /// Captures one JPEG frame from the recording between the two UTC times, saves it, and returns
    /// its URL; it returns an empty string if the session cannot be opened, the device is unusable,
    /// parsing fails, or no image arrives in time. It blocks the caller for at most about five
    /// seconds.
    /// </summary>
    public string GetPreviewImageData(int eventLog_id, int device_id, string seekStarttime, string seekEndTime, SessionInfo parentSession)
    {
      int session_id = -1;

      //////////////////////////////////////////////////////////////////////////
      // open session
      // 이게 왜 필요한지 모르겠지만.. 일단 IMPL대에 맞춰서.. 어쩔 수 없다.. SPD에서도 똑같이 해줬는지 몰러..
      session_id = VideoManager.OpenSessionForSearch();
      // Session ids of zero or below mean no search session was opened.
      if (session_id <= 0) 
        return string.Empty;

      StreamInfo strInfo = null;
      Device     dev     = RemoteServiceAdapter.DataStore.FindEntityByID<Device>(device_id);

      if (dev == null || !dev.IsDeviceEnabled) return string.Empty;

      try
      {
        VideoManager.CreateDevice(session_id, dev);
        VideoManager.StartCaptureStream(session_id, dev, StreamType.JPEG);
        VideoManager.StartVideo(session_id, dev);

        // Lets MakeImagePreviewFie see the frames of this session; the finally block removes it
        // again.
        OnStream +=  this.MakeImagePreviewFie;

        DateTime tmpBeginTime;// yyyyMMddHHmmss
        DateTime tmpEndTime;
 
        // Both times are parsed with the shared UTC format as UTC values; a mismatch throws before
        // the preview entry exists, so strInfo stays null and the method returns an empty string.
        tmpBeginTime = DateTime.ParseExact(seekStarttime, SmartPolice.TypeDateUTC(), System.Globalization.CultureInfo.InvariantCulture,
          System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);
        tmpEndTime = DateTime.ParseExact(seekEndTime,   SmartPolice.TypeDateUTC(), System.Globalization.CultureInfo.InvariantCulture,
          System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);

        // The entry has to exist before playback starts, because MakeImagePreviewFie and the
        // NoMoreData branch of videoManager_StreamStatusChanged find the waiter through it.
        strInfo = _rtspStreamManager.AddPreviewSession(session_id, device_id, parentSession, eventLog_id);
        VideoManager.SeekTimeRange(session_id, tmpBeginTime, tmpEndTime);
        // Plays forward from the start of the seek range up to the end time; frames for this
        // session then reach MakeImagePreviewFie through OnStream.
        VideoManager.PlayForward(session_id, tmpEndTime);
        LogWriter.InfoWrite("===========================================================================");
        LogWriter.InfoWrite("[RTSP Server] GetPreviewImageData:[DeviceID={0}][StartTime={1}][EndTime={2}]", device_id, tmpBeginTime.ToLocalTime(), tmpEndTime.ToLocalTime());
        LogWriter.InfoWrite("===========================================================================");        
        if(strInfo != null)
        {
          ///makeimagePreviewfunc(...) 에서 완료 시그널을 보내줘어야 한다.. 매우 중요.. 
          ///실패해도 보내줘어야한다.. 안그러면.. deadlock걸림..
          strInfo.WaitForSignal(TimeSpan.FromSeconds(5));
        }
      }
      catch(Exception)
      {      }
      finally
      {
        // 실패하더라도 반드시 호출되야합니다..
        _rtspStreamManager.RemovePreviewSession(session_id, device_id); 
        // Cleanup order: forget the preview entry so late frames are ignored, stop the capture,
        // then detach the frame handler.
        StopStreamSearch(session_id, device_id);
        OnStream -=  this.MakeImagePreviewFie;
      }

      if(strInfo != null)
        return strInfo.PreviewImageURL;
      else
        return string.Empty;
    }

    /// <summary>
    /// Opens a search session for the device, records it, starts raw capture and seeks. It returns
    /// the session id, or -1 when disconnected, when the device is missing or disabled, or when any
    /// step throws.
    /// </summary>
    private int StartStreamSearch(int user_id, int device_id, string seekStarttime, string seekEndTime, SessionInfo parentSession)
    {
      int session_id = -1;
      if (!RemoteServiceAdapter.IsConnected)
        return session_id;

      try
      {
        Device device = RemoteServiceAdapter.DataStore.FindEntityByID<Device>(device_id);
        if (device == null || !device.IsDeviceEnabled)
          return session_id;

        //////////////////////////////////////////////////////////////////////////
        // open session
        session_id = VideoManager.OpenSessionForSearch();
        // A non-positive id from OpenSessionForSearch is passed back unchanged.
        if (session_id <= 0) return session_id;

        StreamInfo strInfo = _rtspStreamManager.AddSearchStream(user_id, session_id, device_id, parentSession);
        if(strInfo != null)
        {          
          VideoStreamProfile profile = GetProfileInfo();

          VideoManager.CreateDevice(session_id, device);
          VideoManager.StartCaptureStream(session_id, device, StreamType.RAW);  // raw data
          VideoManager.StartVideo(session_id, device);

          // With no end time the window is the start time plus or minus five minutes, so a start
          // of 10:00:00 seeks 09:55:00-10:05:00. A null end time takes the else branch, where
          // ParseExact throws and the method returns -1.
          if(seekEndTime == string.Empty)
          {
            DateTime bTime = DateTime.ParseExact(seekStarttime, SmartPolice.TypeDateUTC(), System.Globalization.CultureInfo.InvariantCulture,
              System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);

            VideoManager.SeekTimeRange(session_id, bTime.AddMinutes(-5), bTime.AddMinutes(5));
          }
          else
          {
            DateTime tmpBeginTime = DateTime.ParseExact(seekStarttime, SmartPolice.TypeDateUTC(), System.Globalization.CultureInfo.InvariantCulture,
              System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);
            DateTime tmpEndTime = DateTime.ParseExact(seekEndTime,   SmartPolice.TypeDateUTC(), System.Globalization.CultureInfo.InvariantCulture,
              System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);

            // With an end time the window opens 3 seconds early and closes 5 minutes late:
            // 10:00:00-10:02:00 becomes 09:59:57-10:07:00.
            VideoManager.SeekTimeRange(session_id, tmpBeginTime.AddSeconds(-3), tmpEndTime.AddMinutes(5));
          }
        }
      }
      catch (Exception ex)
      {
        LogWriter.ErrorWrite("Error raised when StartVideoStream. the error is {0}", ex);
        return -1;
      }

      return session_id;
    }

    /// <summary>
    /// session 내에 있는 모든 device를 제어합니다.
    /// </summary>
    public bool SearchCommand(IMSPSearchCommand searchCommand)
    {
      // SeekTime returns true only when VideoManager.SeekTime returns non-zero. PlayBWD, PlayFWD
      // and Stop return true even when no stream entry matches, and any other command returns
      // false.
      bool bResult = false;

      switch(searchCommand.Command)
      {
        case PlayCommand.SeekTime:
          if (searchCommand.Time == null)
          {
            bResult = false;
          }
          else
          {
            // The search session id is assumed non-zero here; a session id of 0 would read the
            // live table instead.
            StreamInfo strInfo = _rtspStreamManager.FindStreamInfo(searchCommand.SearchSessionID, searchCommand.DeviceID);
            if (strInfo == null)
            {
              bResult = false;
            }
            else
            {
              try
              {
                DateTime tmpTime = DateTime.ParseExact(searchCommand.Time, SmartPolice.TypeDateUTC(), System.Globalization.CultureInfo.InvariantCulture,
                  System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);

                LogWriter.InfoWrite("[SearchCommand] UTC   SeekTime:[{0}]", tmpTime.ToString());
                LogWriter.InfoWrite("[SearchCommand] Local SeekTime:[{0}]", tmpTime.ToLocalTime());
                // A non-zero result counts as success. If the last reported status is Stopped,
                // playback is stopped, given its speed and started forward again so that frames
                // resume from the new position.
                if(VideoManager.SeekTime(searchCommand.SearchSessionID, tmpTime, true) != 0)
                {
                  if(strInfo.SearchStatus == StreamStatus.Stopped)
                  {
                    VideoManager.StopPlay(searchCommand.SearchSessionID);
                    VideoManager.SetSpeed(searchCommand.SearchSessionID, searchCommand.PlaySpeed);
                    VideoManager.PlayForward(searchCommand.SearchSessionID);
                  }
                  bResult = true;
                }
              }
              catch(Exception)
              {                
              }
              finally
              {
                // Runs even when parsing or the seek fails, so the requested speed is always
                // applied.
                VideoManager.SetSpeed(searchCommand.SearchSessionID, searchCommand.PlaySpeed);
              }
            }
          }
          break;
        case PlayCommand.PlayBWD:
          if(_rtspStreamManager.FindStreamInfo(searchCommand.SearchSessionID, searchCommand.DeviceID) != null)
          {
            VideoManager.SetSpeed(searchCommand.SearchSessionID, searchCommand.PlaySpeed);
            VideoManager.PlayBackward(searchCommand.SearchSessionID);
          }
          bResult = true;
          break;
        case PlayCommand.PlayFWD:
          if(_rtspStreamManager.FindStreamInfo(searchCommand.SearchSessionID, searchCommand.DeviceID) != null)
          {
            VideoManager.SetSpeed(searchCommand.SearchSessionID, searchCommand.PlaySpeed);
            VideoManager.PlayForward(searchCommand.SearchSessionID);
          }
          bResult = true;
          break;
        case PlayCommand.Stop:
          if(_rtspStreamManager.FindStreamInfo(searchCommand.SearchSessionID, searchCommand.DeviceID) != null)          
          {
            // Only pauses the session; the stream entry and the RTSP stream remain unless the
            // status check below removes them.
            VideoManager.StopPlay(searchCommand.SearchSessionID);
          }
          if(searchCommand.Status == StreamStatus.Stopped)
          {
            // 자동 Stop시에는 리모브 해준다.. 그렇지 아니하면.. 재사용 될떄 살아있지 아니해..
            this.RemoveDeviceID(searchCommand.SearchSessionID, searchCommand.DeviceID);
          }
          bResult = true;
          break;
      }
      return bResult;
    }
    /// <summary>
    /// Stops raw capture, transcoded capture of stream 0 and the video for a search or preview
    /// session.
    /// </summary>
    private void StopStreamSearch(int sessionID, int deviceID)
    {
      VideoManager.StopCaptureStream(sessionID, deviceID, StreamType.RAW);
      VideoManager.StopTransCodingCaptureStream(sessionID, deviceID, 0, 1);
      VideoManager.StopVideo(sessionID, deviceID);
    }

    /// <summary>
    /// Builds the transcoding profile from settings. The resolution name must match exactly and is
    /// case-sensitive; anything else yields VideoResolution.None, which makes StartStreamLive
    /// capture raw frames. Codec, quality, GOP (30) and frame size are fixed values.
    /// </summary>
    private VideoStreamProfile GetProfileInfo()
    {
      VideoStreamProfile profile = new VideoStreamProfile();

      if(Teldalia.InteropServer.Properties.Settings.Default.TransCodingResolution == "CIF")
      {
        profile.Resolution = VideoResolution.CIF;
      }
      else if(Teldalia.InteropServer.Properties.Settings.Default.TransCodingResolution == "QCIF")
      {
        profile.Resolution = VideoResolution.QCIF;
      }
      else if(Teldalia.InteropServer.Properties.Settings.Default.TransCodingResolution == "D1")
      {
        profile.Resolution = VideoResolution.D1;
      }
      else if(Teldalia.InteropServer.Properties.Settings.Default.TransCodingResolution == "FullHD")
      {
        profile.Resolution = VideoResolution.FullHD;
      }
      else
      {
        profile.Resolution = VideoResolution.None;
      }

      // A non-numeric bitrate setting makes Convert.ToInt32 throw; StartStreamLive catches that
      // and returns false.
      if (Teldalia.InteropServer.Properties.Settings.Default.TransCodingBitrate != string.Empty)
      {
        profile.Bitrate    = Convert.ToInt32(Teldalia.InteropServer.Properties.Settings.Default.TransCodingBitrate);
      }
      else
      {
        profile.Bitrate    = 0;
	}

      profile.Codec    = StreamType.MPEG4;
      profile.Bitrate  = 0;
      profile.Quality  = VideoQuality.Normal;
      profile.GOP      = 30;
      profile.Width    = 0;
      profile.Height   = 0;

      return profile;
    }

    #endregion 

    #region Events & Handlers 
    /// <summary>
    /// Only StateChanged notifications act; each of them detaches every OnStream subscriber and
    /// clears all stream tables.
    /// </summary>
    private void ServerChannel_DataChanged(object sender, System.Type entityType, EntityListChangedEventArgs e)
    {
      TypeOfDataChange changeType = e.DataChangeType;

      if (changeType != TypeOfDataChange.StateChanged)
        return ;

      //All 이벤트는 로딩-로그인-로그아웃등의 상황에서 사용됨.
      RemoveAll();
    }

    #region public methods....
    /// <summary>
    /// Interop rtsp server stream 서비스를 실행합니다..
    /// </summary>
    public void RtspServerStart(int rtspPort)
    {
      RtspServer.Start(rtspPort);
      RtspServer.RtspStreamRequest += new RtspServer.RtspStreamRequestHandler(RtspStreamRequest);
      RtspServer.RtspStreamClose   += new RtspServer.RtspStreamCloseHandler(RtspStreamClose);
    }
    /// <summary>
    /// Interop rtsp server stream 서비스를 중지합니다..
    /// </summary>
    public void RtspServerStop()
    {
      RtspServer.Stop();
      RtspServer.RtspStreamRequest -= new RtspServer.RtspStreamRequestHandler(RtspStreamRequest);
      RtspServer.RtspStreamClose -= new RtspServer.RtspStreamCloseHandler(RtspStreamClose);
    }

    /// <summary>
    /// 비디오 정보를 stream manager에 추가하고, rtsp 서버에 live용 stream을 생성합니다.
    /// </summary>
    public string AddStreamLive(int device_id, int streamNo, int streamIndex)
    {
      string ret = string.Empty;

      StreamInfo strInfo = _rtspStreamManager.FindStreamInfo(0, device_id, streamNo);
      if (strInfo == null)
      {
        // Recorded before capture starts; the entry is kept even if StartStreamLive returns false.
        strInfo = _rtspStreamManager.AddLiveStream(0, device_id, streamNo);
        StartStreamLive(device_id, streamNo);
        // Live streams use session 0, the streamIndex text as their stream argument, fixed
        // credentials and AuthenticationType.None.
        DataStream dataStream = new DataStream(device_id, streamNo, streamIndex.ToString(), "admin", "admin", AuthenticationType.None);
        dataStream.SessionID = 0;

        // Subscribing before AddStream and Start lets the DataStream receive frames as soon as the
        // capture delivers them.
        this.OnStream += new OnStreamHandler(dataStream.Instance_OnStream);

        RtspServer.AddStream(dataStream);
        // Saved so that RtspStreamRequest and RemoveDeviceID can fetch this server stream again by
        // Id.
        strInfo.RtpSourceUID = dataStream.Id;
        dataStream.Start();

      }

      if (string.IsNullOrEmpty(RTSPServeraddress))
      {
          RTSPServeraddress = LocalIPAddress();
      }

      ret = string.Format("rtsp://" + RTSPServeraddress + "/live/" + device_id.ToString());
      LogWriter.InfoWrite("===========================================================================");
      LogWriter.InfoWrite("[RTSP Server] streamURL:[{0}]", ret);
      LogWriter.InfoWrite("[RTSP Server] Add(Request DeviceID:[{0}],  Stream Live Count:[{1}], Stream Search Count:[{2}]", device_id, this._rtspStreamManager.GetLiveStreamCount(),this._rtspStreamManager.GetSearchStreamCount());
      LogWriter.InfoWrite("===========================================================================");

      return ret;
    }
    /// <summary>
    /// 비디오 정보를 stream manager에 추가하고, rtsp 서버에 search용 stream을 생성합니다.
    /// </summary>
    public string AddStreamSearch(int user_id, int device_id, string seekStartTime, string seekEndTime, SessionInfo parentSession, ref int session_id)
    {
      string ret = string.Empty;
      RtpSource ds;

      Guid streamID = Guid.NewGuid();

      ds = RtspServer.GetStream(device_id, seekStartTime);
      if (ds == null)
      {
        // StartStreamSearch performs the seek, using the same start and end times that decide the
        // play limit below.
        int sessionID = StartStreamSearch(user_id, device_id, seekStartTime, seekEndTime, parentSession);

        if(sessionID == -1)
        {
          return ret;
        }

        StreamInfo strInfo = _rtspStreamManager.FindStreamInfo(sessionID, device_id);
        if (strInfo == null) 
        {
          return ret;
        }

        // The fresh Guid names the stream; it is also placed in the returned URL as the seektime
        // query value.
        ds = new DataStream(device_id, streamID.ToString(), sessionID);
        ds.SessionID = sessionID;
        session_id = sessionID;

        OnStream += new OnStreamHandler(ds.Instance_OnStream);

        // Without an end time (RTSP playback) the search spans five minutes either side of the
        // start, and play runs to the end of that span.
        DateTime tmpEndTime = DateTime.ParseExact(seekEndTime == string.Empty ? seekStartTime : seekEndTime, SmartPolice.TypeDateUTC(), System.Globalization.CultureInfo.InvariantCulture,
            System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);

        // With an end time, playback stops 3 seconds after it, matching the 3-second lead that
        // StartStreamSearch gives the seek.
        VideoManager.PlayForward(sessionID, seekEndTime == string.Empty ? tmpEndTime.AddMinutes(5) : tmpEndTime.AddSeconds(3));

        RtspServer.AddStream(ds);
        strInfo.RtpSourceUID = ds.Id;
        ds.Start();

        // The URL is built and returned only after WaitforFmtp returns.
        ds.WaitforFmtp();
        
      }

      if (string.IsNullOrEmpty(RTSPServeraddress))
      {
          RTSPServeraddress = LocalIPAddress();
      }

     ret = string.Format("rtsp://" + RTSPServeraddress + "/record/" + device_id.ToString() + "?seektime=" + streamID.ToString());
      LogWriter.InfoWrite("===========================================================================");
      LogWriter.InfoWrite("[RTSP Server] streamURL:[{0}]", ret);
      LogWriter.InfoWrite("[RTSP Server] Add(Request DeviceID:[{0}], Stream Live Count:[{1}], Stream Search Count:[{2}]", device_id, this._rtspStreamManager.GetLiveStreamCount(), this._rtspStreamManager.GetSearchStreamCount());
      LogWriter.InfoWrite("===========================================================================");
      return ret;
    }

    /// <summary>
    /// imsp session과 연관된 search stream을 모두 제거합니다.
    /// </summary>
    public void RemoveStreamSearch(System.Guid imspSessionID)
    {
      List<StreamInfo> lstStrInfo = _rtspStreamManager.FindStreamSearch(imspSessionID);
      if(lstStrInfo != null)
      {
        foreach(StreamInfo nfo in lstStrInfo)
        {
          _rtspStreamManager.RemoveStream(nfo.SearchSessionID, nfo.DeviceID);
          StopStreamSearch(nfo.SearchSessionID, nfo.DeviceID);
          RtpSource ds = RtspServer.GetStream(nfo.RtpSourceUID);
          if (ds != null && ds.ReferanceCount == 0)
          {
            this.OnStream -= new OnStreamHandler(ds.Instance_OnStream);
          }
        }
      }
    }

    public void RemoveDeviceID(int session_id, int device_id)
    {
      RemoveDeviceID(session_id, device_id, 0);
    }
    /// <summary>
    ///  stream 정보를 제거한다. rtsp 서버와 연결된 정보가 있다면 rtsp 서버 정보도 제거한다.
    /// </summary>
    public void RemoveDeviceID(int session_id, int device_id, int stream_no)
    {
      StreamInfo strInfo = _rtspStreamManager.FindStreamInfo(session_id, device_id, stream_no);
      if (strInfo != null)
      {
        _rtspStreamManager.RemoveStream(session_id, device_id, stream_no);
        if (session_id == 0)
        {
          StopStreamLive(device_id, stream_no);
        }
        else
        {
          StopStreamSearch(session_id, device_id);
        }

        RtpSource ds = RtspServer.GetStream(strInfo.RtpSourceUID);
        if (ds != null)
        {
          this.OnStream -= new OnStreamHandler(ds.Instance_OnStream);
          RtspServer.RemoveStream(ds.Id, true);
        }
      }
      LogWriter.InfoWrite("[RTSP Server] Remove from Interop(Request DeviceID :[{0}], Stream Live Count:[{1}]", device_id, this._rtspStreamManager.GetLiveStreamCount());
      return;
    }

    /// <summary>
    ///  stream 정보를 제거한다. rtsp 서버와 연결된 정보가 있다면 rtsp 서버 정보도 제거한다.
    /// </summary>
    public void RemoveAnnouceDeviceID(int device_id)
    {
      RtpSource ds = RtspServer.GetStream(device_id, string.Empty);
      if (ds != null)
      {
        RtspServer.RemoveStream(ds.Id);
      }
      return;
    }   
    /// <summary>
    /// Detaches every OnStream subscriber, using a copy of the invocation list so the loop is not
    /// affected by the removals, then clears all stream tables. Capture sessions and RTSP server
    /// streams are left running.
    /// </summary>
    public void RemoveAll()
    {
      try
      {
        if(this.OnStream != null)
        {
          Delegate[] invocationList = this.OnStream.GetInvocationList();
          foreach(Delegate del in invocationList)
          {
            if(del != null)
            {
              this.OnStream -= (RTSPServerManager.OnStreamHandler)del;
            }
          }         

        }
      }
      catch(Exception ex)
      {
        LogWriter.ErrorWrite("[RTSP Server] RemoveAll() Ex:{0}", ex.Message);
      }

      _rtspStreamManager.RemoveStreamAll();
    }

    /// <summary>
    /// After this call Instance builds a new, uninitialized manager; Dispose itself only clears the
    /// stream tables.
    /// </summary>
    public static void DisposeDefault()
    {
      if (_rtspServerManager == null) return;

      _rtspServerManager.Dispose();
      _rtspServerManager = null;
    }

    #endregion

    #region RTSP SERVER와 연결을 위한 event handler....
    /// <summary>
    /// RTSP 서버로 부터 stream에 대한 요청이 올경우 stream manager를 참조하여 비디오 정보를
    /// 확인 후 문제가 없을 경우 stream 객체를 생성하여 rtsp 서버로 전달한다.
    /// </summary>
    private RtpSource RtspStreamRequest(object sender, int device_id, int streamNo, int mode, Guid id, string seektime)
    {
      switch (mode)
      {
        case (int)RTSPType.RTSP_LiveType:
          if(AddStreamLive(device_id, streamNo, 0) != string.Empty)
          {
            // Reads the entry for stream number 0 of the device and returns the server stream
            // stored in it.
            StreamInfo strInfo = _rtspStreamManager.FindStreamInfo(0, device_id);
            if (strInfo != null)
            {
              return RtspServer.GetStream(strInfo.RtpSourceUID);
            }
          }
          break;
        case (int)RTSPType.RTSP_PlaybackType:
          int sessionID = 0;
          // Playback requests pass no end time, so the search window is the seek time plus or
          // minus five minutes. They also pass no user (-1) and no IMSP session, which means
          // status changes are not forwarded anywhere.
          if (AddStreamSearch(-1, device_id, seektime, string.Empty, null, ref sessionID) != string.Empty)
          {
            StreamInfo strInfo = _rtspStreamManager.FindStreamInfo(sessionID, device_id);
            if (strInfo != null)
              return RtspServer.GetStream(strInfo.RtpSourceUID);
          }
          break;
        case (int)RTSPType.RTSP_AnnounceType:
          if (id != Guid.Empty)
          {
            RtpSource ds = RtspServer.GetStream(id);

            Device device = RemoteServiceAdapter.DataStore.FindEntityByID<Device>(device_id);
            //device가 있고 DataStream이 empty가 아니라면 Device의 아이디를 AnnouceStream으로 하여 스트리밍한다.
            if(device != null)
            {
              // An announced stream already exists on the server; it is only recorded as live
              // stream 0 of the device so that lookups and removal can find it, and no capture is
              // started.
              if(ds != null)
              {
                _rtspStreamManager.AddLiveStream(0, device_id);
              }
            }

            return ds;
          }
          break;
        case (int)RTSPType.RTSP_ChannelType:
          SortedBindingList<ServerChannel> list = RemoteServiceAdapter.DataStore.GetEntityList<ServerChannel>();
          ServerChannel channel = null;
          // The device_id argument is used as a channel number on this server; if several channels
          // match, the last one found is used.
          foreach (ServerChannel c in list)
          {
             if (c.ServerID == RemoteServiceAdapter.ServerID && c.ChannelNo == device_id)
               channel = c;  
          }//foreach
          if (channel != null)
          {
              LogWriter.WriteLogEntry(string.Format("Start RTSP Streaming ChannelNo : {0} DeviceName : {1}",
                                  channel.ChannelNo, channel.Device.DeviceModelName.ToString()));
              // The channel's real device id is streamed, and the channel number is passed as the
              // stream index.
              if (AddStreamLive(channel.DeviceID, streamNo, device_id) != string.Empty)
              {
                  StreamInfo strInfo = _rtspStreamManager.FindStreamInfo(0, channel.DeviceID, streamNo);
                  if (strInfo != null)
                  {
                      return RtspServer.GetStream(strInfo.RtpSourceUID);
                  }
              }
          }//if (channel != null)
          break;
      }

      return null;
    }

    /// <summary>
    /// RTSP 서버로부터의 stream 종료 요청을 처리하기 위한 event handler이다.
    /// </summary>
    private void RtspStreamClose(object sender, int session_id, int device_id, int stream_no)
    {
      RemoveDeviceID(session_id, device_id, stream_no);
      LogWriter.InfoWrite("[RTSP Server] Remove from Rtsp(Request DeviceID :[{0}], Stream Live Count:[{1}], Stream Search Count:[{2}]", device_id, this._rtspStreamManager.GetLiveStreamCount(), this._rtspStreamManager.GetSearchStreamCount());
    }
    #endregion

    #region Internal methods..
    /// <summary>
    /// deviceid에 대한 이미지 정보를 갖는다..
    /// </summary>
    private void MakeImagePreviewFie(int sessionID, int deviceID, int streamNo, int width, int height, string streamTime, int streamType, int streamSize, System.IntPtr streamData, bool keyFrame)
    {
      StreamInfo strInfo = _rtspStreamManager.FindPreviewInfo(sessionID, deviceID);

      if(strInfo != null)
      {
        try
        {
          if(strInfo.PreviewImageURL == string.Empty)
          {
            if((StreamType)streamType == StreamType.JPEG)
            {
              // Copies streamSize bytes out of the unmanaged frame buffer before writing them to
              // disk.
              byte[] data = new byte[streamSize];
              System.Runtime.InteropServices.Marshal.Copy(streamData, data, 0, streamSize);
              using(System.IO.MemoryStream mo = new System.IO.MemoryStream(data))
              {
                // save to disk
                string path     = DownloadImage.GetPreviewImageFullPath(strInfo.EventLogID);
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);

                using(System.IO.FileStream fs = new System.IO.FileStream(fileInfo.FullName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                  mo.WriteTo(fs);
                  // Once the URL is set, later frames skip the write because of the Empty check
                  // above.
                  strInfo.PreviewImageURL = DownloadImage.GetPreviewImageURL(fileInfo.Name);
                  LogWriter.InfoWrite("===========================================================================");

                  DateTime tmpTime = Teldalia.Common.VideoSystem.Types.BasicTypes.StringToDateTime(streamTime);

                  LogWriter.InfoWrite("[RTSP Server] MakeImagePreviewFie:[DeviceID={0}][StartTime={1}]", deviceID, tmpTime.ToLocalTime());
                  LogWriter.InfoWrite("===========================================================================");
                }
              }
            }
          }
        }
        catch(Exception ex)
        { 
          LogWriter.WriteLogEntry(ex, LogType.Error);
        }
        finally
        {
          strInfo.Set();
        }
      }
    }

    /// <summary>
    /// Local video adapter callback. It finds the real payload for each stream type and re-raises
    /// it through OnStream; frames of any type not handled below are dropped. With no subscribers
    /// it returns before touching the buffer.
    /// </summary>
    void Instance_OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, System.IntPtr StreamData, PlayCommand PlayCommand)
    {
      if (OnStream == null) return;

      switch ((Common.VideoSystem.Types.BasicTypes.StreamType)StreamType)
      {
          case Common.VideoSystem.Types.BasicTypes.StreamType.JPEG:
            // JPEG buffers carry no header, so the pointer and size are passed on unchanged,
            // always as stream 0 and marked as key frames.
            OnStream(SessionID, DeviceID, 0, Width, Height, StreamTime, StreamType, StreamSize, StreamData, true);
            break;
        case Common.VideoSystem.Types.BasicTypes.StreamType.RAW:
          {
            // For RAW data, StreamData points to a TRawVideoStream whose VideoData points to a
            // TRawVideoHeader that is immediately followed by the encoded frame.
            TRawVideoStream FRawVideoStream = (TRawVideoStream)System.Runtime.InteropServices.Marshal.PtrToStructure(StreamData, typeof(TRawVideoStream));
            TRawVideoHeader FRawVideoHeader = (TRawVideoHeader)Marshal.PtrToStructure(FRawVideoStream.VideoData, typeof(TRawVideoHeader));
            int nsize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TRawVideoHeader));
            // The payload starts right after the header: with a 32-byte header, data at address A
            // is forwarded from A+32 with the header's FrameSize as its length.
            IntPtr ptr = new IntPtr(FRawVideoStream.VideoData.ToInt64() + nsize);

            // Both KeyFrame and Normal frame types are marked as key frames; every other frame
            // type is passed with false.
            if(FRawVideoHeader.FrameType == CODECFrameType.KeyFrame || FRawVideoHeader.FrameType == CODECFrameType.Normal)
              OnStream(SessionID, DeviceID, FRawVideoStream.StreamNo, Width, Height, StreamTime, StreamType, (int)FRawVideoHeader.FrameSize, ptr, true);
            else
              OnStream(SessionID, DeviceID, FRawVideoStream.StreamNo, Width, Height, StreamTime, StreamType, (int)FRawVideoHeader.FrameSize, ptr, false);
          }
          break;
        case Common.VideoSystem.Types.BasicTypes.StreamType.MPEG4:
          {
            // MPEG4 buffers begin directly with a TRawVideoHeader, and only the KeyFrame type is
            // flagged.
            TRawVideoHeader FRawVideoHeader = (TRawVideoHeader)System.Runtime.InteropServices.Marshal.PtrToStructure(StreamData, typeof(TRawVideoHeader));
            int nsize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(TRawVideoHeader));
            IntPtr ptr = new IntPtr(StreamData.ToInt64() + nsize);
            OnStream(SessionID, DeviceID, 0, Width, Height, StreamTime, StreamType, (int)FRawVideoHeader.FrameSize, ptr, ((FRawVideoHeader.FrameType == CODECFrameType.KeyFrame) ? true : false));
          }
          break;

        case Common.VideoSystem.Types.BasicTypes.StreamType.Custom:
          try
          {
            // Transcoded output carries its own header with dimensions, size and buffer pointer;
            // only MPEG4 is forwarded, and other codecs are dropped silently.
            TTranscodingHeader header = (TTranscodingHeader)Marshal.PtrToStructure(StreamData, typeof(TTranscodingHeader));

            switch (header.Video.Codec)
            {
              case Common.VideoSystem.Types.BasicTypes.StreamType.MPEG4:
                OnStream(SessionID, DeviceID, 0, header.Video.Width, header.Video.Height, StreamTime, (int)Common.VideoSystem.Types.BasicTypes.StreamType.MPEG4, header.Video.FrameSize, header.Video.FrameBuffer, (header.Video.IsKeyFrame == true) ? true : false);
                break;
              default:
                break;
            }//switch(header.Video.Codec)
          }
          catch(Exception ex)
          {
            LogWriter.ErrorWrite("Error raised when Instance_OnStream({0}). the error is {1}", DeviceID, ex);
          }
          break;

      }
    }
    /// <summary>
    /// Logs the result only; the end time is shown one millisecond earlier than the ToTime value
    /// reported.
    /// </summary>
    private void videoManager_SeekEventResultReceived(object sender, SeekEventEventArgs e)
    {

      if (e.IsError)
      {
        LogWriter.InfoWrite(String.Format("SeekEvent Error(SessionID = {0})", e.SessionID));
        return;
      }
      LogWriter.InfoWrite(String.Format("SeekEvent (SessionID = {0}, startTime{1}, endTime{2})",
            e.SessionID, e.FromTime.ToString(), (e.ToTime - new TimeSpan(0,0,0,0,1)).ToString()));

    }
    /// <summary>
    /// Handles play status changes. For a search session owned by an IMSP session it stores the
    /// status and sends an IMSPSearchCommand with the UTC time to that client. For other sessions
    /// it only watches for the end of data, so that a waiting preview can return early.
    /// </summary>
    private void videoManager_StreamStatusChanged(object sender, StreamStatusEventArgs e)
    {
      StreamInfo strInfo;


      // A non-zero session id selects the search table, so the device argument plays no part in
      // this lookup.
      strInfo = _rtspStreamManager.FindStreamInfo(e.SessionID, 0);
      if(strInfo != null && strInfo.IMSPSession != null)
      {
        IMSPSearchCommand searchCommand = new IMSPSearchCommand();
        searchCommand.SearchSessionID = e.SessionID;
        searchCommand.DeviceID = strInfo.DeviceID;
        searchCommand.Command = e.Command;
        searchCommand.Status  = e.Status;
        searchCommand.Time    = e.DateTime.ToUniversalTime().ToString(SmartPolice.TypeDateUTC());
        // Stored before sending so that a following SeekTime command sees whether playback has
        // stopped.
        strInfo.SearchStatus  = e.Status;

        string content = MobileServiceManager.MakeContents<IMSPSearchCommand>(searchCommand, IMSPConentEncodingType.UTF8);
        
        try
        {
          if(strInfo.IMSPSession != null)
          {
            // Failures while sending to the client are caught and ignored, so one broken client
            // session cannot stop status handling.
            strInfo.IMSPSession.Protocol.OnObjectSender(content, IMSObjectSenderType.eGenelXMLType, IMSPCommandType.SearchCommand);
          }           
        }
        catch
        {      }
      }
      else
      {
        // A preview that reaches the end of its recording without a frame releases
        // GetPreviewImageData here rather than after the five-second timeout, and it then returns
        // an empty URL.
        if (e.Status == StreamStatus.Stopped && e.StopReason == Teldalia.Common.VideoSystem.Types.BasicTypes.PlayStopReason.PlayStopReason_NoMoreData)
        {
          // done.. 하지만.. 여기서는 preview session만 가능한 부분이당....
          strInfo = _rtspStreamManager.FindPreviewInfo(e.SessionID, 0);

          if(strInfo != null)
            strInfo.Set(); 
        }
      }
    }


    /// <summary>
    /// Only events from the device service are handled. The event objects are constructed and not
    /// kept, so anything they do happens in their constructors; other service and event ids are
    /// ignored.
    /// </summary>
    private void Instance_OnFireEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
    {
      switch (ServiceID)
      {
        case CoreServiceDevice.ServiceID:
          switch (EventID)
          {
            case (int)EventOfDevice.EventIDs.Event:
            case (int)EventOfDevice.EventIDs.Sensor:
            case (int)EventOfDevice.EventIDs.Motion:
              new EventOfDevice.BaseDeventAlarrmEvent(InputParameters);
              break;
            case (int)EventOfDevice.EventIDs.SourceConnected:
            case (int)EventOfDevice.EventIDs.SourceDisconnected:
            case (int)EventOfDevice.EventIDs.IVCPSourceConnected:
            case (int)EventOfDevice.EventIDs.IVCPSourceDisconnected:
              new EventOfDevice.BaseDeviceEvent(InputParameters);
              break;
            case (int)EventOfDevice.EventIDs.PTZControlled:
              new EventOfDevice.PTZControlled(InputParameters);
              break;
          }
          break;
      }
    }
    /// <summary>
    /// 원격서버로 부터의 명령을 처리합니다.
    /// </summary>
    private void CommandHandler_ExecuteCommand(object sender, string sessionID, RemoteCommandMessage message)
    {
      bool result = System.Enum.IsDefined(typeof(Teldalia.Common.EventSystem.InteropServerCommand), message.Command);

    }

    #endregion
    #endregion
  }
}
