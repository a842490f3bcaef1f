/*
 * Wraps each streaming command of one video service as a typed C# method over the IVideoAdapter
 * held in teldaliaCore. Every command method takes the same path: it gets a fresh parameter object
 * from the adapter, fills it with string-keyed values, and passes it to the CommandResult overload
 * of ControlService with a numeric command ID. It then disposes the input and returns a
 * CommandResult whose ResultParameters the caller now holds. ControlService adds ServiceID, the
 * execution mode and the lifetime from DefaultLifeTime, and these two public fields are the only
 * state kept between calls. Most commands name a session by SessionID, so the ID given to
 * OpenSession is the one later commands repeat. The snapshot methods add buffer, bitmap and
 * device-context handling around the same command path.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using System.Drawing.Imaging;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Events;
using System.Net;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using SessionOpened = Teldalia.Common.VideoSystem.Events.EventOfStreaming.SessionOpened;
using SessionClosed = Teldalia.Common.VideoSystem.Events.EventOfStreaming.SessionClosed;
using StartVideo = Teldalia.Common.VideoSystem.Events.ResultOfStreaming.StartVideo;
using StartAudio = Teldalia.Common.VideoSystem.Events.ResultOfStreaming.StartAudio;

namespace Teldalia.Common.VideoSystem.Services {
  /// <summary>
  /// Apart from the public teldaliaCore and DefaultLifeTime fields it keeps nothing between
  /// commands, because each method builds, sends and disposes its own input parameter object.
  /// </summary>
  public class CoreServiceStreaming {
    #region ServiceID
    /// <summary>
    /// Passed as the service number to every StartService, StopService and ControlService call on
    /// the adapter, so all commands issued from this class are routed to the service with this ID.
    /// </summary>
    public const int ServiceID = 0x02;
    #endregion

    #region CommandID
    /// <summary>
    /// These integer values are sent as the command number in ControlService, so changing one
    /// changes which command the adapter receives. They are grouped by hundreds: 1xx session and
    /// connection setup, 2xx live video and audio, 3xx playback positioning and motion, 4xx tasks,
    /// 5xx streams and snapshots, 6xx talk, then 1001 and 1002 for properties.
    /// </summary>
    public enum CommandIDs: int {
      OpenSession = 101,
      CloseSession = 102,
      AddServerConnection = 103,
      DeleteServerConnection = 104,
      SetDeviceConnection = 105,
      StartVideo = 201,
      StopVideo = 202,
      StartAudio = 203,
      StopAudio = 204,
      StopAllVideo = 205,
      StopAllAudio = 206,
      StartAudioListen = 207,
      StopAudioListen = 208,
      SetVolume = 209,
      SeekTime = 301,
      SeekEvent = 302,
      PlayFWD = 311,
      PlayBWD = 312,
      Stop = 313,
      Skip = 314,
      SetSpeed = 320,
      SetMotionThreshold = 321,
      CreateTask = 401,
      DeleteTask = 402,
      QueueWorkItemToTask = 403,
      CancelTask = 404,
      CancelAllTasks = 405,
      OpenStream = 501,
      CloseStream = 502,
      CreateStreamProfile = 503,
      DeleteStreamProfile = 504,
      CaptureToDC = 511,
      CaptureToFile = 512,
      GetStreamInformation = 521,
      StartTalkListen = 601,
      StopTalkListen = 602,
      OpenTalk = 603,
      CloseTalk = 604,

      SetProperty = 1001,
      GetProperty = 1002,

      /// <summary>
      /// Get preview frame of specified stream without session.
      /// </summary>
      /// <remarks>Used to get preview in .Net Smart Client</remarks>
      GetPreviewImage = 5000
    }
    #endregion

    #region Base Control
    /// <summary>
    /// Determine if Service instance have reference to teldaliaCore service
    /// </summary>
    public bool IsInitialized {
      get {
        return teldaliaCore != null;
      }
    }
    /// <summary>
    /// Lifetime handed to the adapter with every command through GetLifeTime. It is a public
    /// mutable field, so changing it affects every command this instance issues afterwards.
    /// </summary>
    public int DefaultLifeTime = 0;

    /// <summary>
    /// Adapter that creates parameter objects and executes commands. Every command method
    /// dereferences it without a null check, so it must be assigned before any call; IsInitialized
    /// reports whether that has happened.
    /// </summary>
    public IVideoAdapter teldaliaCore;
    /// <summary>
    /// Returns ExecuteMode.Blocking for every command and never reads the commandID argument, so
    /// each command carries the Blocking mode value whatever its ID.
    /// </summary>
    private int GetExecuteMode(CommandIDs commandID) {
      return (int) ExecuteMode.Blocking;
    }
    /// <summary>
    /// Reads DefaultLifeTime at send time, so each ControlService call uses the field's current
    /// value rather than one captured earlier.
    /// </summary>
    private int GetLifeTime() {
      return DefaultLifeTime;
    }
    /// <summary>
    /// Starts this service on the adapter with a null second argument. No command method calls it,
    /// so the owner decides when it runs relative to the commands.
    /// </summary>
    public void StartService() {
      teldaliaCore.StartService(ServiceID, null);
    }
    /// <summary>
    /// Counterpart of StartService for the same ServiceID.
    /// </summary>
    public void StopService() {
      teldaliaCore.StopService(ServiceID);
    }

    /// <summary>
    /// Low-level overload in which the caller supplies and owns the output parameter object. The
    /// adapter receives it by reference and can replace it, and the raw CommandContext comes back
    /// without a CommandResult wrapper.
    /// </summary>
    public CommandContext ControlService(int ProxyID, CommandIDs Command,
                IVideoParameters inputParam, ref IVideoParameters outputParam) {
      return teldaliaCore.ControlService(ProxyID, ServiceID, (int) Command, inputParam, ref outputParam, 
            GetExecuteMode(Command), GetLifeTime());
    }
    /// <summary>
    /// Overload used by every wrapper in this class: it bundles the adapter's context and the
    /// result parameters into one CommandResult, so callers can read both the status and the
    /// returned values.
    /// </summary>
    public CommandResult ControlService(int ProxyID, CommandIDs Command,
                IVideoParameters inputParam) {
      CommandResult context = new CommandResult();
      // An empty parameter object is created first so the adapter always receives a target to
      // fill. Because it is passed by ref below, whatever object the adapter leaves there is what
      // the caller finds in ResultParameters. Nothing here disposes it, so it passes to the caller
      // with the result.
      context.ResultParameters = teldaliaCore.CreateParameter();

      context.Context = teldaliaCore.ControlService(ProxyID, ServiceID, (int) Command, inputParam, 
              ref context.ResultParameters, 
              GetExecuteMode(Command), GetLifeTime());
      return context;
    }


    #endregion

    #region Controlling Command

    #region [Session]
    
    /// <summary>
    /// Open session.
    /// </summary>
    /// <param name="SessionID">An ID of session to open.
    /// This value should be assign random in the client.
    /// To avoid Session id confliction in server, the number should be unique across connection.</param>
    /// <param name="ProxyID">ID of Proxy to connect</param>
    /// <param name="SessionType">one of value in SessionType</param>
    public CommandResult OpenSession(int SessionID, int ProxyID, 
             SessionType SessionType, bool LoadFirstFrame, int FailoverHistoryID, int FileSystemID) {
      // Every shorter OpenSession overload funnels into this one, filling in LoadFirstFrame true,
      // FailoverHistoryID 0 and FileSystemID 0 wherever they are omitted.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("ProxyID", ProxyID);
      inputParam.SetValue("SessionType", (int) SessionType);
      inputParam.SetValue("LoadFirstFrame", LoadFirstFrame);
      // A FailoverHistoryID of 0 leaves the key out entirely rather than sending 0, so the request
      // names a failover history only when a nonzero ID is given.
      if(FailoverHistoryID != 0) {
        inputParam.SetValue("FailoverHistoryID", FailoverHistoryID);
      }
      // FileSystemID is always sent, even when it is 0.
      inputParam.SetValue("FileSystemID", FileSystemID);
      // Only playback sessions with a positive FileSystemID are flagged local. FileSystemID 3 with
      // SessionType.Playback adds IsLocalSession true, while the same ID with any other session
      // type, or a playback session with FileSystemID 0 or below, leaves the key absent.
      if(FileSystemID > 0 && SessionType == SessionType.Playback) {
        inputParam.SetValue("IsLocalSession", true);
      }

      // The proxy travels only as the ProxyID parameter value; the ControlService call itself uses
      // proxy 0, as every wrapper in this class does.
      CommandResult result = ControlService(0, CommandIDs.OpenSession, inputParam);
      // The input parameters are disposed right after the blocking call. The returned result keeps
      // its own, separate result parameter object.
      inputParam.Dispose();
      return result;
    }
    /// <summary>
    /// Same as the full overload with FailoverHistoryID 0, so no failover key is sent.
    /// </summary>
    public CommandResult OpenSession(int SessionID, int ProxyID,
             SessionType SessionType, bool LoadFirstFrame, int FileSystemID) {
      return OpenSession(SessionID, ProxyID, SessionType, LoadFirstFrame, 0, FileSystemID);
    }
    /// <summary>
    /// Picked when the fourth argument is an int, with LoadFirstFrame defaulting to true; a bool
    /// fourth argument selects the LoadFirstFrame overload below instead.
    /// </summary>
    public CommandResult OpenSession(int SessionID, int ProxyID,
             SessionType SessionType, int FileSystemID) {
      return OpenSession(SessionID, ProxyID, SessionType, true, 0, FileSystemID);
    }
    /// <summary>
    /// FileSystemID is 0 here, so IsLocalSession is never set through this overload.
    /// </summary>
    public CommandResult OpenSession(int SessionID, int ProxyID,
             SessionType SessionType, bool LoadFirstFrame) {
      return OpenSession(SessionID, ProxyID, SessionType, LoadFirstFrame, 0, 0);
    }
    /// <summary>
    /// Minimal form: it loads the first frame, sends no failover key and uses FileSystemID 0.
    /// </summary>
    public CommandResult OpenSession(int SessionID, int ProxyID,
             SessionType SessionType) {
      return OpenSession(SessionID, ProxyID, SessionType, true, 0, 0);
    }

    /// <summary>
    /// Sends only the session ID; nothing on this side checks that the session was opened.
    /// </summary>
    public CommandResult CloseSession(int SessionID) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);

      CommandResult result = ControlService(0, CommandIDs.CloseSession, inputParam);
      inputParam.Dispose();
      return result;
    }

    /// <summary>
    /// Set the list of streaming server address.
    /// </summary>
    public CommandResult AddServerConnection(int SessionID, SessionOpened SessionOpened) {
      // Unpacks the SessionOpened event's GUID, address list and port into the list overload, so
      // the event's ServerAddresses must hold at least one entry.
      return AddServerConnection(SessionID, SessionOpened.SessionGuid, SessionOpened.ServerAddresses, SessionOpened.Port);
    }
    /// <summary>
    /// Set the list of streaming server address.
    /// </summary>
    /// <param name="ServerPort">Server Port of Session</param>
    public CommandResult AddServerConnection(int SessionID, Guid SessionGUID, List<IPAddress> ServerAddresses, int ServerPort) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      // The "B" format writes the GUID as 32 hex digits in 8-4-4-4-12 groups inside braces. Every
      // GUID key in this class uses the same format.
      inputParam.SetValue("SessionGUID", SessionGUID.ToString("B"));
      //保留原有的IP地址格式，保证兼容性。
      inputParam.SetValue("IPAddress", ServerAddresses[0].ToString());
      // After the single IPAddress key taken from the first entry, every address is also sent
      // under an indexed key. For addresses A and B the request holds IPAddress=A, ServerIP[0]=A
      // and ServerIP[1]=B. An empty list throws ArgumentOutOfRangeException at the first-entry
      // read, before the command is sent.
      for(int i = 0; i < ServerAddresses.Count; i++) {
        inputParam.SetValue("ServerIP["+i.ToString()+"]", ServerAddresses[i].ToString());
      }
      inputParam.SetValue("Port", ServerPort);

      CommandResult result = ControlService(0, CommandIDs.AddServerConnection, inputParam);
      inputParam.Dispose();
      return result;
    }

    /// <summary>
    /// Single-address variant: it sends only the IPAddress key, with no indexed ServerIP entries.
    /// </summary>
    public CommandResult AddServerConnection(int SessionID, Guid SessionGUID, IPAddress ServerIP, int ServerPort) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("SessionGUID", SessionGUID.ToString("B"));
      inputParam.SetValue("IPAddress", ServerIP.ToString());
      inputParam.SetValue("Port", ServerPort);

      CommandResult result = ControlService(0, CommandIDs.AddServerConnection, inputParam);
      inputParam.Dispose();
      return result;
    }


    /// <summary>
    /// Remove streaming server of a session
    /// </summary>
    public CommandResult DeleteServerConnection(int SessionID, SessionClosed SessionClosed) {
      // Sends only the session and the closed session's GUID, in the same "B" format that
      // AddServerConnection sends.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("SessionGUID", SessionClosed.SessionGuid.ToString("B"));

      CommandResult result = ControlService(0, CommandIDs.DeleteServerConnection, inputParam);
      inputParam.Dispose();
      return result;
    }

    public CommandResult SetDeviceConnection(int SessionID, int DeviceID, 
      int RemoteID, StartVideo VideoDevice) {
      // Describes how one device's video stream reaches the client, taking its transport details
      // from the StartVideo result.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("RemoteID", RemoteID);
      // The transport type goes over as text. Any value other than the three named cases is sent
      // as TCPUnicast, and such a value also takes the unicast branch below, because that branch
      // is chosen by comparing against UDPMulticast only.
      switch(VideoDevice.StreamType) {
        case StreamConnectionType.TCPUnicast:
          inputParam.SetValue("StreamType", "TCPUnicast");
          break;
        case StreamConnectionType.UDPUnicast:
          inputParam.SetValue("StreamType", "UDPUnicast");
          break;
        case StreamConnectionType.UDPMulticast:
          inputParam.SetValue("StreamType", "UDPMulticast");
          break;
        default:
          inputParam.SetValue("StreamType", "TCPUnicast");
          break;
      }
      inputParam.SetValue("StreamGUID", VideoDevice.StreamGUID.ToString("B"));
      //保留原有的IP地址格式，保证兼容性。
      if(VideoDevice.StreamType == StreamConnectionType.UDPMulticast) {
        // Multicast sends only the group address and port; the server address keys are not sent on
        // this path.
        inputParam.SetValue("MulticastIP", VideoDevice.MulticastIP.ToString());
        inputParam.SetValue("MulticastPort", VideoDevice.MulticastPort);

        CommandResult result = ControlService(0, CommandIDs.SetDeviceConnection, inputParam);
        inputParam.Dispose();
        return result;
      }
      else {
        // Unicast sends the full server list as ServerIP[i] and then the plain ServerIP key. The
        // unindexed name and the indexed names coexist in one request.
        for(int i = 0; i < VideoDevice.ServerAddresses.Count; i++) {
          inputParam.SetValue("ServerIP[" + i.ToString() + "]", VideoDevice.ServerAddresses[i].ToString());
        }
        inputParam.SetValue("ServerIP", VideoDevice.ServerIP.ToString());
        // ServerPort comes from the StartVideo result; the multicast branch sends MulticastPort
        // instead.
        inputParam.SetValue("ServerPort", VideoDevice.ServerPort);

        CommandResult result = ControlService(0, CommandIDs.SetDeviceConnection, inputParam);
        inputParam.Dispose();
        return result;
      }
    }
    public CommandResult SetDeviceConnection(int SessionID, int DeviceID,
      int RemoteID, StartAudio AudioDevice) {
      // Audio counterpart of the video overload, with the same StreamType mapping and multicast
      // branch. Its unicast branch sends only ServerIP and ServerPort, without the indexed server
      // list.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("RemoteID", RemoteID);
      switch(AudioDevice.StreamType) {
        case StreamConnectionType.TCPUnicast:
          inputParam.SetValue("StreamType", "TCPUnicast");
          break;
        case StreamConnectionType.UDPUnicast:
          inputParam.SetValue("StreamType", "UDPUnicast");
          break;
        case StreamConnectionType.UDPMulticast:
          inputParam.SetValue("StreamType", "UDPMulticast");
          break;
        default:
          inputParam.SetValue("StreamType", "TCPUnicast");
          break;
      }
      inputParam.SetValue("StreamGUID", AudioDevice.StreamGUID.ToString("B"));
      if(AudioDevice.StreamType == StreamConnectionType.UDPMulticast) {
        inputParam.SetValue("MulticastIP", AudioDevice.MulticastIP.ToString());
        inputParam.SetValue("MulticastPort", AudioDevice.MulticastPort);

        CommandResult result = ControlService(0, CommandIDs.SetDeviceConnection, inputParam);
        inputParam.Dispose();
        return result;
      }
      else {
        inputParam.SetValue("ServerIP", AudioDevice.ServerIP.ToString());
        inputParam.SetValue("ServerPort", AudioDevice.ServerPort);

        CommandResult result = ControlService(0, CommandIDs.SetDeviceConnection, inputParam);
        inputParam.Dispose();
        return result;
      }
    }
    #endregion

    #region [Video and Audio Control]
    public CommandResult StartVideo(int SessionID, int DeviceID) {
      // StreamNo -1 stands for no chosen stream, and it is sent as a value rather than omitted.
      return StartVideo(SessionID, DeviceID, -1);
    }
    public CommandResult StartVideo(int SessionID, int DeviceID, int StreamNo) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("StreamNo", StreamNo);

      CommandResult result = ControlService(0, CommandIDs.StartVideo, inputParam);
      inputParam.Dispose();
      return result;
    }
    /// <summary>
    /// Starts video with LoadFirstFrame true toward a target storage server. A target ID of 0 is
    /// the same as no target, because the key is then omitted.
    /// </summary>
    public CommandResult StartVideoToSpecificStorageServer(int SessionID, int DeviceID, int targetStorageServerID) {
      return this.StartVideo(SessionID, DeviceID, true, targetStorageServerID);
    }
    public CommandResult StartVideo(int SessionID, int DeviceID, bool LoadFirstFrame) {
      // Sends LoadFirstFrame but no StreamNo key, unlike the StreamNo overloads.
      return StartVideo(SessionID, DeviceID, LoadFirstFrame, 0);
    }
    /// <summary>
    /// TargetStorageServerID is added only when nonzero; zero leaves the request identical to a
    /// plain LoadFirstFrame start.
    /// </summary>
    public CommandResult StartVideo(int SessionID, int DeviceID, bool LoadFirstFrame, int targetStorageServerID) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("LoadFirstFrame", LoadFirstFrame);
      //目标Storageserver ID
      if(targetStorageServerID != 0) {
        inputParam.SetValue("TargetStorageServerID", targetStorageServerID);
      }

      CommandResult result = ControlService(0, CommandIDs.StartVideo, inputParam);
      inputParam.Dispose();
      return result;
    }

    public CommandResult StopVideo(int SessionID, int DeviceID) {
      // Stops with StreamNo -1, mirroring StartVideo's default.
      return StopVideo(SessionID, DeviceID, -1);
    }
    public CommandResult StopVideo(int SessionID, int DeviceID, int StreamNo) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("StreamNo", StreamNo);

      CommandResult result = ControlService(0, CommandIDs.StopVideo, inputParam);
      inputParam.Dispose();
      return result;
    }
    /// <summary>
    /// Session-wide stop: no device key is sent.
    /// </summary>
    public CommandResult StopAllVideo(int SessionID) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);

      CommandResult result = ControlService(0, CommandIDs.StopAllVideo, inputParam);
      inputParam.Dispose();
      return result;
    }

    /// <summary>
    /// Sends neither a StreamNo nor a storage target.
    /// </summary>
    public CommandResult StartAudio(int SessionID, int DeviceID) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);

      CommandResult result = ControlService(0, CommandIDs.StartAudio, inputParam);
      inputParam.Dispose();
      return result;
    }
    /// <summary>
    /// Unlike StartVideoToSpecificStorageServer, this sends the target ID even when it is 0.
    /// </summary>
    public CommandResult StartAudioToSpecificStorageServer(int SessionID, int DeviceID, int targetStorageServerID) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      //目标Storageserver ID
      inputParam.SetValue("TargetStorageServerID", targetStorageServerID);

      CommandResult result = ControlService(0, CommandIDs.StartAudio, inputParam);
      inputParam.Dispose();
      return result;
    }

    /// <summary>
    /// Same keys as StartAudio, under the StopAudio command.
    /// </summary>
    public CommandResult StopAudio(int SessionID, int DeviceID) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);

      CommandResult result = ControlService(0, CommandIDs.StopAudio, inputParam);
      inputParam.Dispose();
      return result;
    }
    /// <summary>
    /// Listening is a separate command from StartAudio and carries the same session and device
    /// pair.
    /// </summary>
    public CommandResult StartAudioListen(int SessionID, int DeviceID) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);

      CommandResult result = ControlService(0, CommandIDs.StartAudioListen, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult StopAudioListen(int SessionID, int DeviceID) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);

      CommandResult result = ControlService(0, CommandIDs.StopAudioListen, inputParam);
      inputParam.Dispose();
      return result;
    }

    /// <summary>
    /// Volume is forwarded unchanged; no range is enforced on this side.
    /// </summary>
    public CommandResult SetVolume(int SessionID, int DeviceID, int Volume) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("Volume", Volume);

      CommandResult result = ControlService(0, CommandIDs.SetVolume, inputParam);
      inputParam.Dispose();
      return result;
    }
    #endregion

    #region [Seek By Time]

    /// <summary>
    /// Seek by details of counts of second(s)
    /// </summary>
    ///  <param name="TimeOfSeek">Requested time of record to seek</param>
    /// <param name="IsSeekForward">Seek forward to nearest data of Requested timehistory.
    /// If set to false, seek backward to nearest data.</param>
    /// <param name="CancelPrevious">Cancel previous seek command that have not complete</param>
    /// <param name="SeekTimeOut">If seek do not complete within this limit, 
    /// previous operation is aborted.</param>
    /// <seealso cref="SeekTime(int, DateTime, SeekOption)"/>
    public CommandResult SeekTime(int SessionID,  DateTime TimeOfSeek, bool IsSeekForward,
                             bool CancelPrevious, int SeekTimeOut) {
      // Maps the direction flag to ForwardNearstTime or BackwordNearstTime and passes
      // CancelPrevious and the timeout through.
      if(IsSeekForward) {
        return SeekTime(SessionID, TimeOfSeek, SeekOption.ForwardNearstTime,
                        CancelPrevious, SeekTimeOut);
      }
      else {
        return SeekTime(SessionID, TimeOfSeek, SeekOption.BackwordNearstTime,
                        CancelPrevious, SeekTimeOut);
      }
    }
    /// <summary>
    /// Seek by details of counts of second(s)
    /// </summary>
    ///  <param name="TimeOfSeek">Requested time of record to seek</param>
    /// <param name="IsSeekForward">Seek forward to nearest data of Requested timehistory.
    /// If set to false, seek backward to nearest data.</param>
    /// <param name="CancelPrevious">Cancel previous seek command that have not complete</param>
    /// <seealso cref="SeekTime(int, DateTime, SeekOption)"/>
    public CommandResult SeekTime(int SessionID, DateTime TimeOfSeek, bool IsSeekForward,
                             bool CancelPrevious) {
      
      // Maps the direction the same way but calls the three-argument SeekOption overload, so the
      // request carries that overload's CancelPrevious false and SeekTimeOut 200.
      if(IsSeekForward) {
        return SeekTime(SessionID, TimeOfSeek, SeekOption.ForwardNearstTime);
      }
      else {
        return SeekTime(SessionID, TimeOfSeek, SeekOption.BackwordNearstTime);
      }
    }
    /// <summary>
    /// Seek by details of counts of second(s)
    /// </summary>
    ///  <param name="TimeOfSeek">Requested time of record to seek</param>
    /// <param name="IsSeekForward">Seek forward to nearest data of Requested timehistory.
    /// If set to false, seek backward to nearest data.</param>
    /// <seealso cref="SeekTime(int, DateTime, SeekOption)"/>
    public CommandResult SeekTime(int SessionID, DateTime TimeOfSeek, bool IsSeekForward) {
      // Direction-only form; through the overloads above, the request ends with CancelPrevious
      // false and SeekTimeOut 200.
      return SeekTime(SessionID, TimeOfSeek, IsSeekForward, false);
    }
    public CommandResult SeekTime(int SessionID, DateTime TimeOfSeek, SeekOption SeekOption, 
                                  bool CancelPrevious, int seekTimeOut) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      // Timestamps travel as text produced by BasicTypes.DateTimeToString, as in every time-based
      // command here.
      inputParam.SetValue("TimeOfSeek", BasicTypes.DateTimeToString(TimeOfSeek));
      inputParam.SetValue("SeekOption", (int) SeekOption);
      // The daylight-saving flag is computed on this machine. DateTime.IsDaylightSavingTime
      // returns false for a Utc-kind value and otherwise applies the local time zone's rules, so
      // the same wall-clock time can be flagged differently on clients in different zones.
      inputParam.SetValue("IsDST", TimeOfSeek.IsDaylightSavingTime());
      inputParam.SetValue("CancelPrevious", CancelPrevious);
      inputParam.SetValue("SeekTimeOut", seekTimeOut);

      CommandResult result = ControlService(0, CommandIDs.SeekTime, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult SeekTime(int SessionID, DateTime TimeOfSeek, SeekOption SeekOption) {
      // Defaults to a SeekTimeOut of 200 and no cancellation of earlier seeks.
      return SeekTime(SessionID, TimeOfSeek, SeekOption, false, 200);
    }
    public CommandResult SeekTimeRange(int SessionID, DateTime TimeOfSeek,
      DateTime TimeFrom, DateTime TimeTo, SeekOption SeekOption, bool CancelPrevious) {
      // A range seek reuses the SeekTime command ID. It adds TimeFrom and TimeTo next to
      // TimeOfSeek and sends no SeekTimeOut key.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("TimeOfSeek", BasicTypes.DateTimeToString(TimeOfSeek));
      inputParam.SetValue("TimeFrom", BasicTypes.DateTimeToString(TimeFrom));
      inputParam.SetValue("TimeTo", BasicTypes.DateTimeToString(TimeTo));
      inputParam.SetValue("SeekOption", (int) SeekOption);
      // The DST flag comes from TimeOfSeek alone; TimeFrom and TimeTo get no flag of their own.
      inputParam.SetValue("IsDST", TimeOfSeek.IsDaylightSavingTime());
      inputParam.SetValue("CancelPrevious", CancelPrevious);

      CommandResult result = ControlService(0, CommandIDs.SeekTime, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult SeekTimeRange(int SessionID, DateTime TimeOfSeek,
      DateTime TimeFrom, DateTime TimeTo, SeekOption SeekOption) {
      // Range seek without cancelling earlier seeks.
      return SeekTimeRange(SessionID, TimeOfSeek, TimeFrom, TimeTo, SeekOption, false);
    }
    public CommandResult SeekTimeRange(int SessionID, int TimeFromOffset,
      int TimeToOffset, SeekOption SeekOption, bool CancelPrevious) {
      // Offset form: it sends the integer TimeFromOffset and TimeToOffset instead of timestamps,
      // so there is no TimeOfSeek or IsDST key.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("TimeFromOffset", TimeFromOffset);
      inputParam.SetValue("TimeToOffset", TimeToOffset);
      inputParam.SetValue("SeekOption", (int) SeekOption);
      inputParam.SetValue("CancelPrevious", CancelPrevious);

      CommandResult result = ControlService(0, CommandIDs.SeekTime, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult SeekTimeRange(int SessionID, int TimeFromOffset,
      int TimeToOffset, SeekOption SeekOption) {
      // Offset range seek with CancelPrevious false.
      return SeekTimeRange(SessionID, TimeFromOffset, TimeToOffset, SeekOption, false);
    }
    #endregion

    #region [Seek By Event]

    public CommandResult SeekEvent(int SessionID, int DeviceID, DateTime EventTime,
      DateTime TimeFrom, DateTime TimeTo, EventTypeEnum EventType, int EventDeviceID,
        SeekEventPosition SeekPosition, SeekOption SeekOption) {
      // Sends the event search window and event filter. EventType, SeekPosition and SeekOption go
      // as their integer values, and IsDST is derived from EventTime alone.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("EventTime", BasicTypes.DateTimeToString(EventTime));
      inputParam.SetValue("TimeFrom", BasicTypes.DateTimeToString(TimeFrom));
      inputParam.SetValue("TimeTo", BasicTypes.DateTimeToString(TimeTo));
      inputParam.SetValue("EventType", (int) EventType);
      inputParam.SetValue("EventDeviceID", EventDeviceID);
      inputParam.SetValue("SeekPosition", (int) SeekPosition);
      inputParam.SetValue("SeekOption", (int) SeekOption);
      inputParam.SetValue("IsDST", EventTime.IsDaylightSavingTime());

      CommandResult result = ControlService(0, CommandIDs.SeekEvent, inputParam);
      inputParam.Dispose();
      return result;
    }
    #endregion

    #region [Motion Control]
    public CommandResult PlayForward(int SessionID, DateTime ToTime) {
      // Sends the ToTime key; the session-only overload below sends the same command without it.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("ToTime", BasicTypes.DateTimeToString(ToTime));

      CommandResult result = ControlService(0, CommandIDs.PlayFWD, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult PlayForward(int SessionID) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);

      CommandResult result = ControlService(0, CommandIDs.PlayFWD, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult PlayBackward(int SessionID, DateTime ToTime) {
      // Backward counterpart of PlayForward with ToTime; the next overload omits the key.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("ToTime", BasicTypes.DateTimeToString(ToTime));

      CommandResult result = ControlService(0, CommandIDs.PlayBWD, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult PlayBackward(int SessionID) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);

      CommandResult result = ControlService(0, CommandIDs.PlayBWD, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult Stop(int SessionID) {
      // Session-wide stop of playback motion, identified by SessionID only.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);

      CommandResult result = ControlService(0, CommandIDs.Stop, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult Skip(int SessionID, int SkipCount, SkipMode SkipMode) {
      // SkipMode goes as its integer value and SkipCount is forwarded unchanged.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("SkipCount", SkipCount);
      inputParam.SetValue("SkipMode", (int) SkipMode);

      CommandResult result = ControlService(0, CommandIDs.Skip, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult Skip(int SessionID, int SkipCount, SkipMode SkipMode, DateTime ToTime) {
      // Adds ToTime to the same Skip command.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("SkipCount", SkipCount);
      inputParam.SetValue("SkipMode", (int) SkipMode);
      inputParam.SetValue("ToTime", BasicTypes.DateTimeToString(ToTime));

      CommandResult result = ControlService(0, CommandIDs.Skip, inputParam);
      inputParam.Dispose();
      return result;
    }
    #endregion

    #region [Speed Control]
    /// <summary>
    /// Set playback speed
    /// </summary>
    /// <param name="SessionID">
    /// ID of session to apply speed control
    /// </param>
    /// <param name="Speed">
    /// Playback rate in percentage (full speed = 100). 
    /// Use negative value for reverse playback</param>
    public CommandResult SetSpeed(int SessionID, int Speed) {
      // Speed is forwarded as given, so 200 asks for double rate and -50 for half-speed reverse
      // under the percentage scale described above.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("Speed", Speed);

      CommandResult result = ControlService(0, CommandIDs.SetSpeed, inputParam);
      inputParam.Dispose();
      return result;
    }
    #endregion

    #region [Motion Threshold Control]
    public CommandResult SetMotionThreshold(int SessionID, Dictionary<int, byte> ThresholdList) {
      // Flattens the dictionary into a Count key plus indexed pairs. {5: 40, 9: 80}, enumerated in
      // that order, becomes Count=2, Item[0].DeviceID=5, Item[0].Threshold=40, Item[1].DeviceID=9,
      // Item[1].Threshold=80. An empty dictionary sends Count=0 with no items, and a null one
      // throws at the Count read.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("Count", ThresholdList.Count);
      // The index follows the dictionary's enumeration order, not the keys. It runs contiguously
      // from 0, so the highest index is always Count minus one.
      int i = 0;
      foreach(int ID in ThresholdList.Keys) {
        // String.Format builds keys such as Item[0].DeviceID, the same bracketed index style used
        // for ServerIP[i].
        inputParam.SetValue(String.Format("Item[{0}].DeviceID", i), ID);
        inputParam.SetValue(String.Format("Item[{0}].Threshold", i), ThresholdList[ID]);
        i++;
      }

      CommandResult result = ControlService(0, CommandIDs.SetMotionThreshold, inputParam);
      inputParam.Dispose();
      return result;
    }
    #endregion

    #region [Time Schedule Control]

    #region [Task Management]

    public CommandResult CreateTask(int sessionID, int taskID) {
      // Registers a task ID within a session; queuing, cancelling and deleting all refer to the
      // task by the same session and task pair.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", sessionID);
      inputParam.SetValue("TaskID", taskID);

      CommandResult result = ControlService(0, CommandIDs.CreateTask, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult DeleteTask(int sessionID, int taskID) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", sessionID);
      inputParam.SetValue("TaskID", taskID);

      CommandResult result = ControlService(0, CommandIDs.DeleteTask, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult QueueWorkItemToTask(int sessionID, int taskID, TaskCommandID taskCommandID, string taskParameters, TaskPriority priority, Guid workItemGUID) {
      // Generic entry point for task work. The command enum goes as an int, the parameters as an
      // opaque string, the priority as an int under the key Priolity, and the work item GUID in
      // "B" format.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", sessionID);
      inputParam.SetValue("TaskID", taskID);
      inputParam.SetValue("TaskCommandID", (int) taskCommandID);
      inputParam.SetValue("TaskParameters", taskParameters);
      inputParam.SetValue("Priolity", (int) priority);
      inputParam.SetValue("WorkItemID", workItemGUID.ToString("B"));

      CommandResult result = ControlService(0, CommandIDs.QueueWorkItemToTask, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult CancelTask(int sessionID, int taskID) {
      // Cancels by session and task ID only; it does not name a particular work item.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", sessionID);
      inputParam.SetValue("TaskID", taskID);

      CommandResult result = ControlService(0, CommandIDs.CancelTask, inputParam);
      inputParam.Dispose();
      return result;
    }
    #endregion

    #region [Quick Action Task]
    public CommandResult StartShapshotTask(int sessionID, int taskID, QuerySnapshotCondition condition, TaskPriority priority, Guid workItemGUID) {
      // Serializes the query condition with Generic.XmlUtilites.SerializeToString and queues the
      // resulting string as the TaskParameters of a QuerySnapshot work item.
      return this.QueueWorkItemToTask(sessionID, taskID, TaskCommandID.QuerySnapshot, Generic.XmlUtilites.SerializeToString(condition), priority, workItemGUID);
    }
    public CommandResult StartRecordDetailTask(int sessionID, int taskID, QueryRecordDetailCondition condition, TaskPriority priority, Guid workItemGUID) {
      // Same pattern as the snapshot task, with TaskCommandID.QueryRecordDetail.
      return this.QueueWorkItemToTask(sessionID, taskID, TaskCommandID.QueryRecordDetail, Generic.XmlUtilites.SerializeToString(condition), priority, workItemGUID);
    }
    #endregion

    #region [Query Record Summary]
    public CommandResult StartRecordSummaryTask(int sessionID, int taskID, QueryRecordSummaryCondition condition, TaskPriority priority, Guid workItemGUID) {
      // Same pattern again, queued as TaskCommandID.QueryRecordSummary.
      return this.QueueWorkItemToTask(sessionID, taskID, TaskCommandID.QueryRecordSummary, Generic.XmlUtilites.SerializeToString(condition), priority, workItemGUID);
    }
    #endregion

    #endregion

    #region [Stream Property]
    /// <summary>
    /// Open a stream. If the stream does not exist, then create new stream
    /// </summary>
    public CommandResult OpenStream(int SessionID, int DeviceID) {
      // Sends neither StreamNo nor StreamType, leaving the choice of stream to the adapter.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);

      CommandResult result = ControlService(0, CommandIDs.OpenStream, inputParam);
      inputParam.Dispose();
      return result;
    }
    /// <summary>
    /// Open a stream. If the stream does not exist, then create new stream
    /// </summary>
    /// <param name="StreamNo">Open the stream by StreamNo</param>
    /// <param name="StreamType">Open the stream by StreamType</param>
    public CommandResult OpenStream(int SessionID, int DeviceID, int StreamNo, StreamType StreamType) {
      // A fourth argument of declared type int, including a plain literal such as 0, binds to the
      // ProfileID overload below, because an exact int match beats the literal-to-enum conversion.
      // Pass a StreamType value to reach this overload.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("StreamNo", StreamNo);
      // The enum value is passed as is here. The profile overloads pass Custom explicitly
      // cast to int.
      inputParam.SetValue("StreamType", StreamType);

      CommandResult result = ControlService(0, CommandIDs.OpenStream, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult OpenStream(int SessionID, int DeviceID, 
          StreamType StreamType) {
      // Selects by stream type only, with no StreamNo key.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("StreamType", StreamType);

      CommandResult result = ControlService(0, CommandIDs.OpenStream, inputParam);
      inputParam.Dispose();
      return result;
    }
    /// <summary>
    /// Open the stream with specified profile.
    /// </summary>
    public CommandResult OpenStream(int SessionID, int DeviceID, 
          int StreamNo, int ProfileID) {
      // Opens by profile. The device, stream number and profile ID sent here match the ones
      // CloseStream and DeleteStreamProfile take.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("StreamNo", StreamNo);
      // Opening by profile always uses the Custom stream type together with ProfileID.
      inputParam.SetValue("StreamType", (int) BasicTypes.StreamType.Custom);
      inputParam.SetValue("ProfileID", ProfileID);

      CommandResult result = ControlService(0, CommandIDs.OpenStream, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult CloseStream(int SessionID, int DeviceID) {
      // Closes without a stream number or type key.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);

      CommandResult result = ControlService(0, CommandIDs.CloseStream, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult CloseStream(int SessionID, int DeviceID, StreamType StreamType) {
      // Sends StreamNo -1, so this form still carries a stream number key.
      return CloseStream(SessionID, DeviceID, -1, StreamType);
    }
    /// <summary>
    /// Close the stream.
    /// </summary>
    public CommandResult CloseStream(int SessionID, int DeviceID, int StreamNo, StreamType StreamType) {
      // StreamType is passed as the enum value, as in OpenStream, while the profile overload below
      // casts Custom to int.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("StreamType", StreamType);
      inputParam.SetValue("StreamNo", StreamNo);

      CommandResult result = ControlService(0, CommandIDs.CloseStream, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult CloseStream(int SessionID, int DeviceID, int StreamNo, int ProfileID) {
      // Mirror of the profile OpenStream: Custom stream type together with ProfileID.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("StreamNo", StreamNo);
      inputParam.SetValue("StreamType", (int) BasicTypes.StreamType.Custom);
      inputParam.SetValue("ProfileID", ProfileID);

      CommandResult result = ControlService(0, CommandIDs.CloseStream, inputParam);
      inputParam.Dispose();
      return result;
    }
   
    public CommandResult CreateStreamProfile(int SessionID, int DeviceID, int StreamNo,
     int ProfileID, VideoStreamProfile Profile) {
      // Each profile field is sent under a Profile.* key. Most pass through Convert.ToInt32, while
      // FrameRate and ScaleFunction go as they are. GOP is sent under the key Profile.GOPCount.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("StreamNo", StreamNo);
      inputParam.SetValue("ProfileID", ProfileID);
      inputParam.SetValue("Profile.Resolution", Convert.ToInt32(Profile.Resolution));
      inputParam.SetValue("Profile.Quality", Convert.ToInt32(Profile.Quality));
      inputParam.SetValue("Profile.Framerate", Profile.FrameRate);
      inputParam.SetValue("Profile.Codec", Convert.ToInt32(Profile.Codec));
      inputParam.SetValue("Profile.Bitrate", Convert.ToInt32(Profile.Bitrate));
      inputParam.SetValue("Profile.GOPCount", Convert.ToInt32(Profile.GOP));
      inputParam.SetValue("Profile.Width", Convert.ToInt32(Profile.Width));
      inputParam.SetValue("Profile.Height", Convert.ToInt32(Profile.Height));
      inputParam.SetValue("Profile.ScaleFunction", Profile.ScaleFunction);
      CommandResult result = ControlService(0, CommandIDs.CreateStreamProfile, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult DeleteStreamProfile(int SessionID, int DeviceID, int StreamNo,
      int ProfileID) {
      // Deletes by the same session, device, stream number and profile ID tuple that
      // CreateStreamProfile used.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("StreamNo", StreamNo);
      inputParam.SetValue("ProfileID", ProfileID);

      CommandResult result = ControlService(0, CommandIDs.DeleteStreamProfile, inputParam);
      inputParam.Dispose();
      return result;
    }
    #endregion

    #region [Snapshot]
    public CommandResult CaptureToMemory(int SessionID, int DeviceID, IntPtr Buffer, 
            int BufferSize) {
      // The caller owns the memory at Buffer and must keep it valid and at least BufferSize bytes
      // long for the whole blocking call. The request uses the CaptureToDC command ID with
      // Target.Buffer keys instead of Target.DC.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("Target.Buffer", Buffer.ToInt32());
      inputParam.SetValue("Target.BufferSize", BufferSize);

      CommandResult result = ControlService(0, CommandIDs.CaptureToDC, inputParam);
      inputParam.Dispose();
      return result;
    }

    /// <summary>
    /// Request capture image to supplied gcHandle
    /// </summary>
    /// <param name="ColorFormat">one of <see cref="ImageColorFormat"/> </param>
    /// <param name="SourceWidth">Image width in pixels</param>
    /// <param name="SourceHeight">Image height in pixels</param>
    /// <param name="gcHandle">GCHandle of the buffer holding the captured image.
    /// GCHandle must be free by caller.</param>
    /// <seealso cref="ImageColorFormat"/>
    public CommandResult CaptureToGCHandle(int SessionID, int DeviceID, int ColorFormat, ref int SourceWidth, ref int SourceHeight, out GCHandle gcHandle) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      gcHandle = new GCHandle();
      // The buffer size is pixels times bytes per pixel: 640x480 needs 640*480*3 = 921600 bytes in
      // RGB24 and 640*480*2 = 614400 in YUV422. Any other format disposes the input and throws
      // before anything is allocated or sent.
      int BufferSize = SourceWidth * SourceHeight;
      switch(ColorFormat) {
        case (int) ImageColorFormat.ImageFormat_RGB24:
          BufferSize = BufferSize * 3;
          break;
        case (int) ImageColorFormat.ImageFormat_YUV422:
          BufferSize = BufferSize * 2;
          break;
        default:
          // Invalid Color Format
          inputParam.Dispose();
          throw new InvalidOperationException("ColorFormat parameter is invalid");
      }
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);

      inputParam.SetValue("Target.ColorFormat", ColorFormat);
      // Allows at most one enlarged retry: bRetried is set on the first size complaint, and a
      // second complaint throws.
      bool bRetried = false;
      CommandResult result;
      try {
      while(true) {
        // A new managed buffer is pinned on each pass so its address stays fixed while the adapter
        // writes to it. On success the handle stays allocated and reaches the caller through
        // gcHandle, who must free it.
        byte[] buffer = new byte[BufferSize];
        gcHandle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
        IntPtr pByte = gcHandle.AddrOfPinnedObject();
        int oldBufferSize = BufferSize;
        inputParam.SetValue("Target.Buffer", pByte.ToInt32());
        inputParam.SetValue("Target.BufferSize", BufferSize);
        result = ControlService(0, CommandIDs.CaptureToDC, inputParam);

        // A BufferSize key in the result is the adapter's signal that the buffer was too small.
        // Its absence ends the loop without the context status being examined here.
        if(!result.ResultParameters.IsContainValue("BufferSize")) {
          // Successful
          break;
        }
        else {
          // Failed
          gcHandle.Free();

          // The requested size must exceed the one just tried. Asking for 921600 after 614400
          // triggers a retry, while an equal or smaller value throws, as does any second request
          // after a retry.
          BufferSize = result.ResultParameters.GetAsInteger("BufferSize");
          if(BufferSize <= oldBufferSize) {
            // Server return <= buffer size, something go wrong..
            throw new InvalidOperationException();
          }
          else if(!bRetried) {
            // Try again
            bRetried = true;
          }
          else {
            // Already retried
            throw new InvalidOperationException();
          }
        }
      }
      }
      catch {
        // Any exception, including those thrown in the loop, frees a still-pinned buffer before
        // rethrowing, so no pinned buffer outlives a failed call.
        if(gcHandle.IsAllocated) {
          gcHandle.Free();
        }
        throw;
      }
      finally {
        // The input parameters are disposed on every path, whether the call succeeds or throws.
        inputParam.Dispose();
      }
      // The Width and Height returned by the adapter overwrite the caller's ref values through
      // SafeParameter.AsInteger, which receives the caller's own values as its third argument.
      SourceWidth = SafeParameter.AsInteger(result.ResultParameters, "Width", SourceWidth);
      SourceHeight = SafeParameter.AsInteger(result.ResultParameters, "Height", SourceHeight);

      return result;
    }
    public CommandResult CaptureToBitmapData(int SessionID, int DeviceID, BitmapData bitmapData) {
      // Captures straight into locked bitmap memory sized Stride*Height, for example 1920*480 =
      // 921600 bytes for a 640x480 24-bit image.
      return CaptureToMemory(SessionID, DeviceID, bitmapData.Scan0, bitmapData.Stride * bitmapData.Height);
    }
    public CommandResult CaptureToBitmap(int SessionID, int DeviceID, Bitmap bitmap) {
      // Locks the whole bitmap as 24-bit RGB, whatever its own pixel format. GDI+ rounds each row
      // up to a multiple of 4 bytes, so width 641 gives stride 1924, and the size passed on
      // includes that padding.
      BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height),
        System.Drawing.Imaging.ImageLockMode.ReadWrite,
        System.Drawing.Imaging.PixelFormat.Format24bppRgb);

      try {
        return CaptureToMemory(SessionID, DeviceID, bitmapData.Scan0, bitmapData.Stride * bitmapData.Height);
      }
      finally {
        // Unlocking in finally keeps the bitmap usable even when the capture throws.
        bitmap.UnlockBits(bitmapData);
      }
    }
    public CommandResult CaptureToDC(int SessionID, int DeviceID, Graphics TargetGraphic,
            Rectangle TargetRect) {
      // GetHdc holds the Graphics until ReleaseHdc, which the finally below guarantees. A zero
      // handle returns an error result from CommandContext.NewErrorContext(2, 511) instead of
      // throwing; 511 matches CommandIDs.CaptureToDC.
      IntPtr DC = TargetGraphic.GetHdc();
      if(DC == IntPtr.Zero) {
        return new CommandResult { Context = CommandContext.NewErrorContext(2, 511) };
      }
      try {
        return CaptureToDC(SessionID, DeviceID, DC, TargetRect);
      }
      finally {
        TargetGraphic.ReleaseHdc();
      }
    }
    public CommandResult CaptureToDC(int SessionID, int DeviceID, IntPtr DC,
            Rectangle TargetRect) {
      // Sends the HDC and the rectangle's edges. Rectangle(10, 20, 320, 240) gives Left 10, Top
      // 20, Right 330 and Bottom 260, because Rectangle.Right and Bottom are X+Width and Y+Height.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("Target.DC", DC.ToInt32());
      inputParam.SetValue("Target.Left", TargetRect.Left);
      inputParam.SetValue("Target.Top", TargetRect.Top);
      inputParam.SetValue("Target.Right", TargetRect.Right);
      inputParam.SetValue("Target.Bottom", TargetRect.Bottom);

      CommandResult result = ControlService(0, CommandIDs.CaptureToDC, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult CaptureToFile(int SessionID, int DeviceID, string Filename,
            PictureType PictureType) {
      // Filename is forwarded as given, and PictureType goes as its integer value.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);
      inputParam.SetValue("Filename", Filename);
      inputParam.SetValue("PictureType", (int) PictureType);

      CommandResult result = ControlService(0, CommandIDs.CaptureToFile, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult GetStreamInformation(int SessionID, int DeviceID, ref BasicTypes.StreamInformation streamInformation) {
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);

      CommandResult result = ControlService(0, CommandIDs.GetStreamInformation, inputParam);
      // streamInformation is filled only on success. On failure it stays as the caller passed it,
      // and the result is still returned for inspection.
      if(result.Context.IsSucceed()) {
        streamInformation.LoadFrom(result.ResultParameters);
      }

      inputParam.Dispose();
      return result;
    }
    #endregion

    public CommandResult StartTalkListen(int SessionID, int DeviceID) {
      // Talk listening is addressed by session and device, like the audio listen commands.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);

      CommandResult result = ControlService(0, CommandIDs.StartTalkListen, inputParam);
      inputParam.Dispose();
      return result;
    }
    public CommandResult StopTalkListen(int SessionID, int DeviceID) {
      // Same keys as StartTalkListen, under the stop command.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", SessionID);
      inputParam.SetValue("DeviceID", DeviceID);

      CommandResult result = ControlService(0, CommandIDs.StopTalkListen, inputParam);
      inputParam.Dispose();
      return result;
    }

    public CommandResult OpenTalk(int TalkOpenMode) {
      // Talk commands carry no session: OpenTalk sends only the mode.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("TalkOpenMode", TalkOpenMode);

      CommandResult result = ControlService(0, CommandIDs.OpenTalk, inputParam);
      inputParam.Dispose();
      return result;
    }

    public CommandResult CloseTalk() {
      // An empty parameter object is still created, sent and disposed, following the same call
      // pattern as the other commands.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();

      CommandResult result = ControlService(0, CommandIDs.CloseTalk, inputParam);
      inputParam.Dispose();
      return result;
    }

    /// <summary>
    /// Get preview frame of camera without session.
    /// </summary>
    /// <param name="deviceID">(Optional) Specify preview image output by stream</param>
    public CommandResult GetPreviewImage(int sessionID, int deviceID) {
      // Sends both IDs under command 5000; whatever the adapter returns for the frame arrives in
      // ResultParameters.
      IVideoParameters inputParam = teldaliaCore.CreateParameter();
      inputParam.SetValue("SessionID", sessionID);
      inputParam.SetValue("DeviceID", deviceID);

      CommandResult result = ControlService(0, CommandIDs.GetPreviewImage, inputParam);
      inputParam.Dispose();
      return result;
    }

    #endregion
  }
}
