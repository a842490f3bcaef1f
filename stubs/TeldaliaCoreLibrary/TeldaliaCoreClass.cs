// Stands in for TeldaliaCoreLibrary.TeldaliaCoreClass, the COM video engine (cameras, codecs,
// recorder, renderer). No camera or codec is here: the engine keeps the state that the commands
// set (services started, sources connected, devices mapped, sessions opened, recordings started,
// record files written), answers from that state and fires the events that follow from it. The
// streams of a session are plain generated RGB frames: live ones while the device's source is
// connected, playback ones at the times that its record files cover (the stored frames of a backup
// file added as a storage); playback reports its time, and a play up to a given time ends with a stop.
// A record detail work item is answered from the record files, with the task result events.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace TeldaliaCoreLibrary
{
    public partial class TeldaliaCoreClass
    {
        // service IDs and command IDs as the adapters send them
        const int Core = 0, Device = 1, Streaming = 2, FileSystem = 4, Display = 5, Server = 6;
        const int EnableEvent = 4, LogonToLocalSystem = 9;
        const int ReadDSIFiles = 101, AddDSIFile = 102, GetSupportedDeviceModelCount = 103;
        const int CreateSource = 201, DeleteSource = 202, StartSource = 203, StopSource = 204,
                  IsSourceConnected = 205, GetSourceInfo = 207, RestartSource = 208,
                  RunHealthCheck = 231, CreateDevice = 301, DeleteDevice = 302, MapDevice = 303, DeleteAllDevices = 304, ControlOutput = 401, ControlPanTilt = 402, StartTalkListen = 601, StopTalkListen = 602,
                  SetProperty = 1001, GetProperty = 1002;
        const int OpenSession = 101, CloseSession = 102, StartVideo = 201, StopVideo = 202,
                  SeekTime = 301, PlayFWD = 311, StopPlay = 313, SetSpeed = 320, QueueWorkItemToTask = 403,
                  CaptureToFile = 512, GetStreamInformation = 521, QueryRecordDetail = 2;
        const int OpenFileSystem = 101, CloseFileSystem = 102, LoadFileSystem = 103, AddStorage = 104, DeleteStorage = 105,
                  AddFileSystemDevice = 108, DeleteFileSystemDevice = 109,
                  SetStorageOption = 122, OpenRecorder = 201, CloseRecorder = 202,
                  StartNormalRecording = 204, StopNormalRecording = 205, BeginEventRecording = 206,
                  StartManualRecording = 207, StopManualRecording = 208, QueryRecordFileList = 300,
                  QueryStorageInformation = 301, GetRecordingStatistics = 302;
        const int StartServer = 1, StopServer = 2, AttachRemoteSession = 4, DetachSession = 5,
                  AddStreamingRelay = 6, DeleteStreamingRelay = 7;
        // device types, session types, play commands and the stream type of the frames (RGB24) as
        // the adapters send them
        const int RelayDevice = 3, SpeakerDevice = 4;
        const int CheckNormal = 0, CheckOpen = 1, CheckClose = 2;
        const int LiveSession = 0, PlaybackSession = 1, PlayLive = 0, PlayForward = 1, PlaySeek = 3, RGB24 = 0;
        const int StreamingStopped = 11, StreamTimeChanged = 12, StopExceedRange = 2, StopNoMoreData = 3;
        const int FrameInterval = 200, FrameWidth = 320, FrameHeight = 240;
        // event IDs
        const int SourceConnected = 0, SourceDisconnected = 1, RecordingStatusChanged = 0, TaskResult = 14, SessionOpened = 15, SessionClosed = 16;

        class Recording
        {
            public int DeviceID, StreamNo, EventType, EventDeviceID;
            public bool Normal, Manual, Event, IsAlarm;
            public DateTime Started;
            public Timer StopTimer;
        }

        class Storage
        {
            public int ID;
            public string Path;
            public long MaxRecordingSpace, MinimumFreeSpace;
        }

        class Session
        {
            public int Type;
            public string PeerIP;
            public Guid Guid = Guid.NewGuid();
            public readonly Dictionary<int, int> Devices = new Dictionary<int, int>();
            public DateTime Position, PlayTo = DateTime.MaxValue;
            public bool Playing;
            /// <summary>Seeks whose frames are not raised yet: the play goes on after them.</summary>
            public int Seeks;
            /// <summary>Playback rate in percent (100 is real time); 0 or less plays at real time.</summary>
            public int Speed = 100;
        }

        class RecordFile
        {
            public int DeviceID;
            public DateTime From, To;
            public string Path;
            // the frames of a device in a backup file added as a storage, by time (UTC)
            public int StorageID;
            public List<ArchivedFrame> Frames;
        }

        class ArchivedFrame
        {
            public DateTime Time;
            public long Offset;
            public int Width, Height, Size;
        }

        readonly object _sync = new object();
        ITeldaliaCallback _callback;
        readonly Dictionary<int, object> _registered = new Dictionary<int, object>();
        readonly HashSet<int> _started = new HashSet<int>();
        readonly HashSet<string> _disabledEvents = new HashSet<string>();
        readonly Dictionary<int, Dictionary<string, object>> _sources = new Dictionary<int, Dictionary<string, object>>();
        readonly HashSet<int> _connected = new HashSet<int>();
        readonly HashSet<int> _healthChecks = new HashSet<int>();
        readonly Dictionary<int, Dictionary<string, object>> _devices = new Dictionary<int, Dictionary<string, object>>();
        readonly Dictionary<string, object> _properties = new Dictionary<string, object>();
        readonly Dictionary<int, Session> _sessions = new Dictionary<int, Session>();
        readonly Dictionary<int, Dictionary<string, object>> _relays = new Dictionary<int, Dictionary<string, object>>();
        Timer _framePump;
        readonly Dictionary<int, Storage> _storages = new Dictionary<int, Storage>();
        readonly HashSet<int> _recordingDevices = new HashSet<int>();
        readonly List<string> _dsiFiles = new List<string>();
        readonly Dictionary<int, Recording> _recordings = new Dictionary<int, Recording>();
        readonly List<RecordFile> _files = new List<RecordFile>();
        bool _fileSystemOpen, _recorderOpen, _serverStarted;
        string _serverAddress;
        int _serverPort;
        int _lastToken;

        public void RegisterCallback(ITeldaliaCallback callback)
        {
            _callback = callback;
        }

        public void RegisterService(int ServiceID, object ServiceName, TeldaliaParameters Parameters)
        {
            lock (_sync) _registered[ServiceID] = ServiceName;
        }

        public void StartService(int ServiceID, TeldaliaParameters Parameters)
        {
            lock (_sync) _started.Add(ServiceID);
        }

        public void StopService(int ServiceID)
        {
            lock (_sync)
            {
                if (ServiceID == Core) _started.Clear();
                else _started.Remove(ServiceID);
            }
        }

        /// <summary>
        /// Runs a command synchronously: 0 when done, -1 when refused (service not started,
        /// unknown source, recorder not open, ...). Output values go into OutputParameters.
        /// </summary>
        public int ControlService(int ServiceID, int Command, TeldaliaParameters InputParameters, TeldaliaParameters OutputParameters, int ExecuteMode, int LifeTime)
        {
            TeldaliaParameters input = InputParameters ?? new TeldaliaParametersClass();
            TeldaliaParameters output = OutputParameters ?? new TeldaliaParametersClass();
            lock (_sync)
            {
                if (!_started.Contains(ServiceID))
                    return -1;
                switch (ServiceID)
                {
                    case Core: return CoreCommand(Command, input, output);
                    case Device: return DeviceCommand(Command, input, output);
                    case Streaming: return StreamingCommand(Command, input, output);
                    case FileSystem: return FileSystemCommand(Command, input, output);
                    case Server: return ServerCommand(Command, input, output);
                    case Display: return DisplayCommand(Command, input, output);
                }
                return 0;
            }
        }

        int CoreCommand(int command, TeldaliaParameters input, TeldaliaParameters output)
        {
            if (command == EnableEvent)
            {
                string key = input.GetAsInteger("ServiceID") + ":" + input.GetAsInteger("EventID");
                if (input.GetAsBoolean("OnOff")) _disabledEvents.Remove(key);
                else _disabledEvents.Add(key);
            }
            else if (command == LogonToLocalSystem)
            {
                output.SetValue("SecurityToken", ++_lastToken);
            }
            return 0;
        }

        int DeviceCommand(int command, TeldaliaParameters input, TeldaliaParameters output)
        {
            int id;
            switch (command)
            {
                case ReadDSIFiles:
                    string root = input.GetAsString("RootDir");
                    if (!Directory.Exists(root)) return -1;
                    bool recursive = input.IsContainValue("Recursive") && input.GetAsBoolean("Recursive");
                    foreach (string file in Directory.GetFiles(root, "*.dsi", recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                        if (!_dsiFiles.Contains(file)) _dsiFiles.Add(file);
                    return 0;
                case AddDSIFile:
                    string dsi = input.GetAsString("DSIFilename");
                    if (!File.Exists(dsi)) return -1;
                    if (!_dsiFiles.Contains(dsi)) _dsiFiles.Add(dsi);
                    return 0;
                case GetSupportedDeviceModelCount:
                    output.SetValue("SupportModelCount", _dsiFiles.Count);
                    return 0;
                case CreateSource:
                    _sources[input.GetAsInteger("SourceID")] = ToDictionary(input);
                    return 0;
                case DeleteSource:
                    id = input.GetAsInteger("SourceID");
                    if (_connected.Remove(id)) Fire(Device, SourceDisconnected, "SourceID", id, "SessionID", 0);
                    return _sources.Remove(id) ? 0 : -1;
                case StartSource:
                case RestartSource:
                    id = input.GetAsInteger("SourceID");
                    if (!_sources.ContainsKey(id)) return -1;
                    if (command == RestartSource && _connected.Remove(id))
                        Fire(Device, SourceDisconnected, "SourceID", id, "SessionID", 0);
                    if (_connected.Add(id)) Fire(Device, SourceConnected, "SourceID", id, "SessionID", 0);
                    return 0;
                case StopSource:
                    id = input.GetAsInteger("SourceID");
                    if (!_sources.ContainsKey(id)) return -1;
                    if (_connected.Remove(id)) Fire(Device, SourceDisconnected, "SourceID", id, "SessionID", 0);
                    return 0;
                case IsSourceConnected:
                    output.SetValue("IsConnected", _connected.Contains(input.GetAsInteger("SourceID")));
                    return 0;
                case GetSourceInfo:
                    id = input.GetAsInteger("SourceID");
                    if (!_sources.ContainsKey(id)) return -1;
                    foreach (KeyValuePair<string, object> kv in _sources[id]) output.SetValue(kv.Key, kv.Value);
                    output.SetValue("IsConnected", _connected.Contains(id));
                    return 0;
                case CreateDevice:
                case MapDevice:
                    id = input.GetAsInteger("DeviceID");
                    Dictionary<string, object> known;
                    if (!_devices.TryGetValue(id, out known)) _devices[id] = known = new Dictionary<string, object>();
                    foreach (KeyValuePair<string, object> kv in ToDictionary(input)) known[kv.Key] = kv.Value;
                    return 0;
                case ControlOutput:
                    // an output (relay) device that was created keeps the state it is switched to
                    Dictionary<string, object> relay = DeviceOfType(input.GetAsInteger("DeviceID"), RelayDevice);
                    if (relay == null) return -1;
                    relay["State"] = input.GetAsString("State");
                    return 0;
                case ControlPanTilt:
                    // a PTZ command reaches the connected source of the device, which keeps the
                    // last one of each of its devices
                    Dictionary<string, object> ptz;
                    id = input.GetAsInteger("DeviceID");
                    if (!_devices.TryGetValue(id, out ptz) || !ptz.ContainsKey("SourceID") || !_connected.Contains(Convert.ToInt32(ptz["SourceID"])))
                        return -1;
                    _sources[Convert.ToInt32(ptz["SourceID"])]["PTZ[" + id + "]"] = input.GetAsString("Command");
                    return 0;
                case StartTalkListen:
                case StopTalkListen:
                    // a speaker that was created talks with one session at a time
                    Dictionary<string, object> speaker = DeviceOfType(input.GetAsInteger("DeviceID"), SpeakerDevice);
                    int session = input.GetAsInteger("SessionID");
                    if (speaker == null) return -1;
                    object talking;
                    speaker.TryGetValue("TalkSessionID", out talking);
                    if (command == StopTalkListen) return speaker.Remove("TalkSessionID") ? 0 : -1;
                    if (!_sessions.ContainsKey(session) || (talking != null && (int)talking != session)) return -1;
                    speaker["TalkSessionID"] = session;
                    return 0;
                case DeleteDevice:
                    return _devices.Remove(input.GetAsInteger("DeviceID")) ? 0 : -1;
                case DeleteAllDevices:
                    _devices.Clear();
                    return 0;
                case SetProperty:
                case GetProperty:
                    return Property(command, Device, input, output);
                case RunHealthCheck:
                    // a health check reaches only a source that is connected; Run answers while
                    // it is open, Normal opens and runs at once
                    id = input.GetAsInteger("SourceID");
                    int mode = input.GetAsInteger("CheckMode");
                    if (mode == CheckClose) return _healthChecks.Remove(id) ? 0 : -1;
                    if (mode == CheckOpen || mode == CheckNormal)
                    {
                        if (!_connected.Contains(id)) return -1;
                        if (mode == CheckOpen) { _healthChecks.Add(id); return 0; }
                    }
                    else if (!_healthChecks.Contains(id)) return -1;
                    output.SetValue("ResultXML", HealthCheckXml(id, input));
                    return 0;
            }
            return 0;
        }

        /// <summary>A device that was created with the given device type, or null.</summary>
        Dictionary<string, object> DeviceOfType(int id, int type)
        {
            Dictionary<string, object> device;
            return _devices.TryGetValue(id, out device) && device.ContainsKey("DeviceType")
                && Convert.ToInt32(device["DeviceType"]) == type ? device : null;
        }

        /// <summary>
        /// The report of a health check of a source, as the engine knows it now: a video for each
        /// device mapped onto the source (zero-based channel, signal while the source is
        /// connected, its recording kinds, the range of its record files) and each storage with
        /// its drive's space; a lost signal or a drive that is not ready is an error at the end of
        /// the check.
        /// </summary>
        string HealthCheckXml(int source, TeldaliaParameters input)
        {
            DateTime to = input.IsContainValue("CheckTo") ? ParseUtc(input.GetAsString("CheckTo")) : DateTime.UtcNow;
            string from = input.IsContainValue("CheckFrom") ? input.GetAsString("CheckFrom") : "";
            string error = "<Error><Time>" + TimeText(to) + "</Time></Error>";
            bool signal = _connected.Contains(source);
            StringBuilder videos = new StringBuilder();
            DateTime first = DateTime.MaxValue, last = DateTime.MinValue;
            int channels = 0;
            foreach (KeyValuePair<int, Dictionary<string, object>> device in _devices)
            {
                if (!device.Value.ContainsKey("SourceID") || Convert.ToInt32(device.Value["SourceID"]) != source) continue;
                channels++;
                int channel = device.Value.ContainsKey("SourceChannelNo") ? Convert.ToInt32(device.Value["SourceChannelNo"]) : 1;
                Recording rec;
                bool recording = _recordings.TryGetValue(device.Key, out rec);
                foreach (RecordFile f in _files)
                {
                    if (f.DeviceID != device.Key) continue;
                    if (f.From < first) first = f.From;
                    if (f.To > last) last = f.To;
                }
                if (recording) { if (rec.Started < first) first = rec.Started; last = DateTime.UtcNow; }
                videos.AppendFormat("<Video><ChannelNo>{0}</ChannelNo><Signal>{1}</Signal><RecordMethod><Continuous>{2}</Continuous>"
                    + "<EtcEvent>{3}</EtcEvent></RecordMethod><VideoErrors>{4}</VideoErrors><RecordErrors /></Video>",
                    channel - 1, signal ? "true" : "false", recording && rec.Normal ? "true" : "false",
                    recording && (rec.Event || rec.Manual) ? "true" : "false", signal ? "" : error);
            }
            StringBuilder storages = new StringBuilder();
            long totalSpace = 0, freeSpace = 0;
            string workingPath = "";
            foreach (Storage storage in _storages.Values)
            {
                DriveInfo drive = null;
                try { drive = new DriveInfo(Path.GetFullPath(storage.Path)); }
                catch (ArgumentException) { }
                bool ready = drive != null && drive.IsReady;
                if (workingPath.Length == 0) workingPath = storage.Path;
                if (ready) { totalSpace += drive.TotalSize; freeSpace += drive.AvailableFreeSpace; }
                storages.AppendFormat("<Storage><Path>{0}</Path><TotalSpace>{1}</TotalSpace><FreeSpace>{2}</FreeSpace><StorageErrors>{3}</StorageErrors></Storage>",
                    System.Security.SecurityElement.Escape(storage.Path), ready ? drive.TotalSize : 0L, ready ? drive.AvailableFreeSpace : 0L, ready ? "" : error);
            }
            bool recorded = first != DateTime.MaxValue;
            return string.Format("<?xml version=\"1.0\"?><HealthCheck><CheckFrom>{0}</CheckFrom><CheckTo>{1}</CheckTo><Result>true</Result>"
                + "<Channel>{2}</Channel><StorageStatus><WorkingPath>{3}</WorkingPath><TotalSpace>{4}</TotalSpace><FreeSpace>{5}</FreeSpace>"
                + "<RecordDays>{6}</RecordDays><RecordFrom>{7}</RecordFrom><RecordTo>{8}</RecordTo><Storages>{9}</Storages></StorageStatus>"
                + "<VideoStatus><Videos>{10}</Videos></VideoStatus></HealthCheck>",
                from, TimeText(to), channels, System.Security.SecurityElement.Escape(workingPath), totalSpace, freeSpace,
                recorded ? (int)Math.Ceiling((last - first).TotalDays) : 0, recorded ? TimeText(first) : "", recorded ? TimeText(last) : "",
                storages, videos);
        }

        /// <summary>
        /// The streaming server: remote sessions attach to it while it runs, each opened (and
        /// closed) with an event that tells the client where to fetch it; relay settings are kept
        /// by their ID.
        /// </summary>
        int ServerCommand(int command, TeldaliaParameters input, TeldaliaParameters output)
        {
            switch (command)
            {
                case StartServer:
                case StopServer:
                    _serverStarted = command == StartServer;
                    if (_serverStarted)
                    {
                        _serverAddress = input.GetAsString("ServerAddress");
                        _serverPort = input.GetAsInteger("TCPStreamPort");
                    }
                    output.SetValue("IsStarted", _serverStarted);
                    return 0;
                case AttachRemoteSession:
                    if (!_serverStarted) return -1;
                    int id = input.GetAsInteger("SessionID");
                    Session session = new Session { Type = input.GetAsInteger("SessionType"), PeerIP = input.GetAsString("PeerIP") };
                    _sessions[id] = session;
                    Fire(Streaming, SessionOpened, "SessionGUID", session.Guid.ToString("B"), "SessionID", id,
                         "IPAddress", _serverAddress, "Port", _serverPort);
                    return 0;
                case DetachSession:
                    Session closed;
                    if (!_sessions.TryGetValue(input.GetAsInteger("SessionID"), out closed)) return -1;
                    _sessions.Remove(input.GetAsInteger("SessionID"));
                    Fire(Streaming, SessionClosed, "SessionGUID", closed.Guid.ToString("B"), "SessionID", input.GetAsInteger("SessionID"));
                    return 0;
                case AddStreamingRelay:
                    _relays[input.GetAsInteger("RelayServerID")] = ToDictionary(input);
                    return 0;
                case DeleteStreamingRelay:
                    return _relays.Remove(input.GetAsInteger("RelayServerID")) ? 0 : -1;
            }
            return 0;
        }

        int StreamingCommand(int command, TeldaliaParameters input, TeldaliaParameters output)
        {
            int id = input.IsContainValue("SessionID") ? input.GetAsInteger("SessionID") : 0;
            Session session;
            if (command == OpenSession)
            {
                // a session opened again under its ID is joined as it is (the smart and preview
                // search pages share the status search page's session)
                if (!_sessions.ContainsKey(id))
                    _sessions[id] = new Session { Type = input.IsContainValue("SessionType") ? input.GetAsInteger("SessionType") : LiveSession };
                return 0;
            }
            if (command == CloseSession)
                return _sessions.Remove(id) ? 0 : -1;
            if (command == SetProperty || command == GetProperty)
                return Property(command, Streaming, input, output);
            if (command == GetStreamInformation)
                return StreamInformation(id, input.GetAsInteger("DeviceID"), output) ? 0 : -1;
            if (command == CaptureToFile)
                return CaptureFrame(id, input.GetAsInteger("DeviceID"), input.GetAsString("Filename"), input.GetAsInteger("PictureType")) ? 0 : -1;
            if (command == QueueWorkItemToTask && input.GetAsInteger("TaskCommandID") == QueryRecordDetail)
                RecordDetail(input);
            if (command != StartVideo && command != StopVideo && command != SeekTime && command != PlayFWD
                && command != StopPlay && command != SetSpeed)
                return 0;
            if (!_sessions.TryGetValue(id, out session)) return -1;
            switch (command)
            {
                case StartVideo:
                    session.Devices[input.GetAsInteger("DeviceID")] = input.IsContainValue("StreamNo") ? input.GetAsInteger("StreamNo") : 0;
                    if (_framePump == null) _framePump = new Timer(PumpFrames, null, FrameInterval, FrameInterval);
                    return 0;
                case StopVideo:
                    session.Devices.Remove(input.GetAsInteger("DeviceID"));
                    return 0;
                case SeekTime:
                    if (session.Type != PlaybackSession) return -1;
                    session.Position = ParseUtc(input.GetAsString("TimeOfSeek"));
                    List<object[]> frames = new List<object[]>();
                    foreach (int device in session.Devices.Keys)
                        if (RecordAt(device, session.Position)) frames.Add(new object[] { id, device, session.Position, PlaySeek });
                    session.Seeks++;
                    ThreadPool.QueueUserWorkItem(delegate
                    {
                        RaiseFrames(frames);
                        lock (_sync) session.Seeks--;
                    });
                    return 0;
                case PlayFWD:
                    if (session.Type != PlaybackSession) return -1;
                    session.PlayTo = input.IsContainValue("ToTime") ? ParseUtc(input.GetAsString("ToTime")) : DateTime.MaxValue;
                    session.Playing = true;
                    return 0;
                case StopPlay:
                    session.Playing = false;
                    return 0;
                case SetSpeed:
                    session.Speed = input.GetAsInteger("Speed");
                    return 0;
            }
            return 0;
        }

        /// <summary>
        /// Answers a record detail work item (its condition as XML: the devices and the span): for
        /// each device and each hour of the span that its record files cover, a task result part
        /// with the recorded seconds of the hour (a RecordDetailTaskResult as XML), then the part
        /// whose WorkIndex equals WorkCount.
        /// </summary>
        void RecordDetail(TeldaliaParameters input)
        {
            System.Xml.XmlDocument condition = new System.Xml.XmlDocument();
            condition.LoadXml(input.GetAsString("TaskParameters"));
            System.Xml.XmlElement root = condition.DocumentElement;
            DateTime from = ParseUtc(root.GetAttribute("StartOfTime")), to = ParseUtc(root.GetAttribute("EndOfTime"));
            List<string> parts = new List<string>();
            foreach (string text in root["DeviceList"].InnerText.Split(';'))
            {
                int device;
                if (!int.TryParse(text, out device)) continue;
                List<RecordFile> files = _files.FindAll(f => f.DeviceID == device && f.From <= to && f.To >= from);
                SortedDictionary<DateTime, bool[]> hours = new SortedDictionary<DateTime, bool[]>();
                foreach (RecordFile f in files)
                {
                    DateTime end = f.To < to ? f.To : to, t = f.From > from ? f.From : from;
                    for (t = t.AddTicks(-(t.Ticks % TimeSpan.TicksPerSecond)); t <= end; t = t.AddSeconds(1))
                    {
                        DateTime hour = t.Date.AddHours(t.Hour);
                        if (!hours.ContainsKey(hour)) hours[hour] = new bool[3600];
                        hours[hour][(int)(t - hour).TotalSeconds] = true;
                    }
                }
                foreach (KeyValuePair<DateTime, bool[]> hour in hours)
                {
                    StringBuilder seconds = new StringBuilder();
                    int first = -1, last = 0, count = 0;
                    for (int s = 0; s < 3600; s++)
                    {
                        if (!hour.Value[s]) continue;
                        if (first < 0) first = s;
                        last = s;
                        count++;
                        seconds.AppendFormat("<TimeInfo FromSeconds=\"{0}\" FrameCount=\"{1}\" SaveType=\"1\" />", s, 1000 / FrameInterval);
                    }
                    parts.Add(string.Format("<RecordDetailTaskResult DeviceID=\"{0}\" BaseTime=\"{1}\" StartOfTime=\"{2}\" EndOfTime=\"{3}\" TotalFileCount=\"{4}\" "
                        + "TotalFrameCount=\"{5}\" TotalRecordedSize=\"{6}\"><TimeInfos>{7}</TimeInfos></RecordDetailTaskResult>", device, TimeText(hour.Key),
                        TimeText(hour.Key.AddSeconds(first)), TimeText(hour.Key.AddSeconds(last)), files.Count, count * 1000 / FrameInterval, SizeOf(files), seconds));
                }
            }
            List<object[]> events = new List<object[]>();
            for (int i = 0; i <= parts.Count; i++)
                events.Add(new object[] { "TaskID", input.GetAsInteger("TaskID"), "TaskCommandID", QueryRecordDetail, "WorkIndex", i, "WorkCount", parts.Count,
                    "WorkItemGUID", input.GetAsString("WorkItemID"), "TaskResult", i < parts.Count ? parts[i] : "" });
            Fire(Streaming, TaskResult, events);
        }

        /// <summary>
        /// Every frame interval: a frame of each device of each session that has one now, live
        /// while its source is connected, playback at the play position while a record file of the
        /// device covers it (once the frames of its seeks are raised); playing ends past the last
        /// record or the requested end.
        /// </summary>
        void PumpFrames(object state)
        {
            List<object[]> frames = new List<object[]>(), stops = new List<object[]>();
            lock (_sync)
            {
                foreach (KeyValuePair<int, Session> pair in _sessions)
                {
                    Session session = pair.Value;
                    if (session.Type == LiveSession)
                    {
                        foreach (int device in session.Devices.Keys)
                            if (IsDeviceConnected(device)) frames.Add(new object[] { pair.Key, device, DateTime.UtcNow, PlayLive });
                    }
                    else if (session.Type == PlaybackSession && session.Playing && session.Seeks == 0)
                    {
                        session.Position = session.Position.AddMilliseconds(session.Speed > 0 ? FrameInterval * session.Speed / 100.0 : FrameInterval);
                        bool more = false, raised = false;
                        foreach (int device in session.Devices.Keys)
                        {
                            if (RecordAt(device, session.Position)) { frames.Add(new object[] { pair.Key, device, session.Position, PlayForward }); raised = true; }
                            more |= _files.Exists(f => f.DeviceID == device && f.To >= session.Position);
                        }
                        if (raised) Fire(Streaming, StreamTimeChanged, "SessionID", pair.Key, "Time", TimeText(session.Position), "PlayCommand", PlayForward);
                        if (!more || session.Position >= session.PlayTo)
                        {
                            session.Playing = false;
                            // a play up to a given time ends with a stop notice, after its last frames
                            if (session.PlayTo != DateTime.MaxValue)
                                stops.Add(new object[] { "SessionID", pair.Key, "PlayStopReason", more ? StopExceedRange : StopNoMoreData });
                        }
                    }
                }
            }
            RaiseFrames(frames);
            foreach (object[] stop in stops) Fire(Streaming, StreamingStopped, stop);
        }

        /// <summary>
        /// A backup file (its data item at the given position: "EVMDATA1", its size, then each
        /// frame with its channel, format, size and local time) added as a storage: each channel
        /// of it becomes a record file of that device holding its frames.
        /// </summary>
        bool ReadArchive(Storage storage, long position)
        {
            Dictionary<int, RecordFile> channels = new Dictionary<int, RecordFile>();
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(storage.Path)))
                {
                    reader.BaseStream.Position = position;
                    if (Encoding.ASCII.GetString(reader.ReadBytes(8)) != "EVMDATA1") return false;
                    long end = position + reader.ReadInt64();
                    while (reader.BaseStream.Position < end)
                    {
                        int channel = reader.ReadInt32();
                        reader.ReadUInt32();
                        ArchivedFrame frame = new ArchivedFrame { Width = reader.ReadInt32(), Height = reader.ReadInt32() };
                        reader.ReadUInt32(); reader.ReadUInt32();
                        frame.Time = new DateTime(reader.ReadInt64(), DateTimeKind.Local).ToUniversalTime();
                        reader.ReadUInt32(); reader.ReadUInt32(); reader.ReadUInt32(); reader.ReadBoolean();
                        frame.Size = reader.ReadInt32();
                        frame.Offset = reader.BaseStream.Position;
                        reader.BaseStream.Position += frame.Size;
                        RecordFile file;
                        if (!channels.TryGetValue(channel, out file))
                            channels[channel] = file = new RecordFile { DeviceID = channel, From = frame.Time, To = frame.Time, Path = storage.Path, StorageID = storage.ID, Frames = new List<ArchivedFrame>() };
                        if (frame.Time < file.From) file.From = frame.Time;
                        if (frame.Time > file.To) file.To = frame.Time;
                        file.Frames.Add(frame);
                    }
                }
            }
            catch (IOException) { return false; }
            foreach (RecordFile file in channels.Values)
            {
                file.Frames.Sort((a, b) => a.Time.CompareTo(b.Time));
                _files.Add(file);
            }
            return true;
        }

        /// <summary>
        /// The picture of the last frame at or before the time in a backup file of the device,
        /// with that frame's own time; null when no backup file covers it.
        /// </summary>
        byte[] ArchivedFrameAt(int device, ref DateTime time, ref int width, ref int height)
        {
            ArchivedFrame found = null;
            string path = null;
            lock (_sync)
            {
                foreach (RecordFile file in _files)
                {
                    if (file.Frames == null || file.DeviceID != device || file.From > time || file.To < time) continue;
                    foreach (ArchivedFrame frame in file.Frames)
                        if (frame.Time <= time) { found = frame; path = file.Path; }
                }
            }
            if (found == null) return null;
            try
            {
                byte[] data = new byte[found.Size];
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    stream.Position = found.Offset;
                    if (stream.Read(data, 0, data.Length) != data.Length) return null;
                }
                width = found.Width;
                height = found.Height;
                time = found.Time;
                return data;
            }
            catch (IOException) { return null; }
        }

        bool RecordAt(int device, DateTime time)
        {
            return _files.Exists(f => f.DeviceID == device && f.From <= time && f.To >= time);
        }

        /// <summary>
        /// Hands each frame (session, device, time, play command) to OnStream: the stored frame of
        /// a backup file at or before the time, with its own time, or else a plain RGB24 picture
        /// whose grey level follows the frame time, pinned for the call.
        /// </summary>
        void RaiseFrames(List<object[]> frames)
        {
            ITeldaliaCallback callback = _callback;
            if (callback == null) return;
            byte[] generated = new byte[FrameWidth * FrameHeight * 3];
            foreach (object[] frame in frames)
            {
                DateTime time = (DateTime)frame[2];
                int width = FrameWidth, height = FrameHeight;
                byte[] data = ArchivedFrameAt((int)frame[1], ref time, ref width, ref height);
                if (data == null)
                {
                    data = generated;
                    for (int i = 0; i < data.Length; i++) data[i] = (byte)(time.Ticks / TimeSpan.TicksPerSecond);
                }
                ShowFrame((int)frame[0], (int)frame[1], width, height, time, data);
                GCHandle pin = GCHandle.Alloc(data, GCHandleType.Pinned);
                IntPtr low;
                try
                {
                    long address = pin.AddrOfPinnedObject().ToInt64();
                    // The interface passes the frame's address as an int: a frame that lies
                    // higher (a 64-bit process) is copied below 2 GB for the call.
                    lock (_lowSync)
                    {
                        if (address > int.MaxValue && (low = LowCopy(data)) != IntPtr.Zero)
                            address = low.ToInt64();
                        callback.OnStream((int)frame[0], (int)frame[1], width, height, TimeText(time), RGB24, data.Length,
                            address <= int.MaxValue ? (int)address : 0, (int)frame[3]);
                    }
                }
                catch (Exception) { }
                finally { pin.Free(); }
            }
        }

        [DllImport("libc", SetLastError = true)]
        static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        [DllImport("libc")]
        static extern int munmap(IntPtr addr, UIntPtr length);

        static readonly object _lowSync = new object();
        static IntPtr _low;
        static int _lowSize;

        /// <summary>
        /// A copy of the data in one buffer mapped below 2 GB (MAP_32BIT on x86-64 Linux, a low
        /// address asked for elsewhere), reused frame after frame and never unmapped, so that a
        /// frame's address read late still points at readable memory; zero where there is none.
        /// </summary>
        static IntPtr LowCopy(byte[] data)
        {
            if (_lowSize < data.Length)
            {
                const int ReadWrite = 3, PrivateAnonymous32Bit = 0x02 | 0x20 | 0x40;
                IntPtr low;
                try { low = mmap(new IntPtr(0x10000000), (UIntPtr)data.Length, ReadWrite, PrivateAnonymous32Bit, -1, IntPtr.Zero); }
                catch (DllNotFoundException) { return IntPtr.Zero; }
                catch (EntryPointNotFoundException) { return IntPtr.Zero; }
                if (low == new IntPtr(-1)) return IntPtr.Zero;
                if (low.ToInt64() > int.MaxValue - data.Length)
                {
                    munmap(low, (UIntPtr)data.Length);
                    return IntPtr.Zero;
                }
                _low = low;
                _lowSize = data.Length;
            }
            Marshal.Copy(data, 0, _low, data.Length);
            return _low;
        }

        int Property(int command, int service, TeldaliaParameters input, TeldaliaParameters output)
        {
            string owner = service + ":" + (input.IsContainValue("DeviceID") ? input.GetAsInteger("DeviceID") : 0) + ":";
            if (command == GetProperty)
            {
                string name = input.GetAsString("PropertyID");
                object value;
                if (!_properties.TryGetValue(owner + name, out value)) return -1;
                output.SetValue(name, value);
                return 0;
            }
            foreach (KeyValuePair<string, object> kv in ToDictionary(input))
                if (kv.Key != "SessionID" && kv.Key != "DeviceID")
                    _properties[owner + kv.Key] = kv.Value;
            return 0;
        }

        int FileSystemCommand(int command, TeldaliaParameters input, TeldaliaParameters output)
        {
            int device = input.IsContainValue("DeviceID") ? input.GetAsInteger("DeviceID") : 0;
            switch (command)
            {
                case OpenFileSystem:
                case LoadFileSystem:
                    _fileSystemOpen = true;
                    return 0;
                case CloseFileSystem:
                    foreach (int d in new List<int>(_recordings.Keys)) StopRecording(d, true, true, true);
                    _fileSystemOpen = _recorderOpen = false;
                    return 0;
                case AddStorage:
                    Storage storage = new Storage { ID = input.GetAsInteger("StorageID") };
                    storage.Path = input.IsContainValue("StoragePath") ? input.GetAsString("StoragePath") : "";
                    if (input.IsContainValue("MaximumRecordingSpaceValue")) storage.MaxRecordingSpace = input.GetAsInt64("MaximumRecordingSpaceValue");
                    if (input.IsContainValue("MinimumFreeSpaceValue")) storage.MinimumFreeSpace = input.GetAsInt64("MinimumFreeSpaceValue");
                    _storages[storage.ID] = storage;
                    if (input.IsContainValue("DataPosition"))
                        return ReadArchive(storage, input.GetAsInteger("DataPosition")) ? 0 : -1;
                    return 0;
                case AddFileSystemDevice:
                    _recordingDevices.Add(device);
                    return 0;
                case DeleteFileSystemDevice:
                    return _recordingDevices.Remove(device) ? 0 : -1;
                case DeleteStorage:
                    int deleted = input.GetAsInteger("StorageID");
                    _files.RemoveAll(f => f.Frames != null && f.StorageID == deleted);
                    return _storages.Remove(deleted) ? 0 : -1;
                case SetStorageOption:
                    if (input.IsContainValue("StorageID"))
                    {
                        Storage option;
                        if (!_storages.TryGetValue(input.GetAsInteger("StorageID"), out option)) return -1;
                        List<RecordFile> files = FilesOf(option.Path);
                        output.SetValue("RootPath", option.Path);
                        output.SetValue("TotalRecordedSize", SizeOf(files));
                        output.SetValue("TotalRecordedFileCount", (long)files.Count);
                    }
                    return 0;
                case QueryStorageInformation:
                    string path;
                    Storage known = null;
                    if (input.IsContainValue("StorageID"))
                    {
                        if (!_storages.TryGetValue(input.GetAsInteger("StorageID"), out known)) return -1;
                        path = known.Path;
                    }
                    else path = input.GetAsString("NetworkPath");
                    return StorageInformation(path, known, output) ? 0 : -1;
                case GetRecordingStatistics:
                    RecordingStatistics(output);
                    return 0;
                case OpenRecorder:
                    if (!_fileSystemOpen) return -1;
                    _recorderOpen = true;
                    return 0;
                case CloseRecorder:
                    foreach (int d in new List<int>(_recordings.Keys)) StopRecording(d, true, true, true);
                    _recorderOpen = false;
                    return 0;
                case StartNormalRecording:
                case BeginEventRecording:
                case StartManualRecording:
                    if (!_recorderOpen || _storages.Count == 0) return -1;
                    StartRecording(command, device, input);
                    return 0;
                case StopNormalRecording:
                    return StopRecording(device, true, false, false) ? 0 : -1;
                case StopManualRecording:
                    return StopRecording(device, false, true, false) ? 0 : -1;
                case QueryRecordFileList:
                    DateTime from = ParseUtc(input.GetAsString("FromDate")), to = ParseUtc(input.GetAsString("ToDate"));
                    StringBuilder list = new StringBuilder();
                    foreach (RecordFile f in _files)
                        if (f.DeviceID == device && f.From <= to && f.To >= from)
                            list.Append(f.Path).Append("\r\n");
                    output.SetValue("FileList", list.ToString());
                    return 0;
            }
            return 0;
        }

        void StartRecording(int command, int device, TeldaliaParameters input)
        {
            Recording rec;
            if (!_recordings.TryGetValue(device, out rec))
            {
                rec = new Recording { DeviceID = device, Started = DateTime.UtcNow };
                _recordings[device] = rec;
            }
            rec.StreamNo = input.IsContainValue("StreamNo") ? input.GetAsInteger("StreamNo") : 0;
            int stopAfter = 0;
            if (command == StartNormalRecording) rec.Normal = true;
            else if (command == StartManualRecording)
            {
                rec.Manual = true;
                stopAfter = input.GetAsInteger("ManualRecordingTime");
            }
            else
            {
                rec.Event = true;
                rec.EventType = input.GetAsInteger("EventType");
                rec.EventDeviceID = input.GetAsInteger("EventDeviceID");
                rec.IsAlarm = input.GetAsBoolean("IsAlarm");
                stopAfter = input.GetAsInteger("PostRecordingTime");
            }
            if (stopAfter > 0)
            {
                bool manual = command == StartManualRecording;
                if (rec.StopTimer != null) rec.StopTimer.Dispose();
                rec.StopTimer = new Timer(delegate
                {
                    lock (_sync) StopRecording(device, false, manual, !manual);
                }, null, stopAfter * 1000, Timeout.Infinite);
            }
            FireRecordingStatus(rec, true);
        }

        /// <summary>
        /// Ends the given kinds of recording of a device; when none is left, the record file of
        /// the whole run is written under the first storage and the device is idle again.
        /// </summary>
        bool StopRecording(int device, bool normal, bool manual, bool evt)
        {
            Recording rec;
            if (!_recordings.TryGetValue(device, out rec)) return false;
            if (normal) rec.Normal = false;
            if (manual) rec.Manual = false;
            if (evt) rec.Event = false;
            if (rec.Normal || rec.Manual || rec.Event)
            {
                FireRecordingStatus(rec, true);
                return true;
            }
            if (rec.StopTimer != null) rec.StopTimer.Dispose();
            _recordings.Remove(device);
            WriteRecordFile(rec, DateTime.UtcNow);
            FireRecordingStatus(rec, false);
            return true;
        }

        void WriteRecordFile(Recording rec, DateTime end)
        {
            string root = null;
            foreach (Storage storage in _storages.Values) { root = storage.Path; break; }
            if (string.IsNullOrEmpty(root)) return;
            try
            {
                string folder = Path.Combine(root, rec.DeviceID.ToString());
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, rec.Started.ToString("yyyyMMddHHmmss") + "_" + end.ToString("yyyyMMddHHmmss") + ".rec");
                File.WriteAllText(file, string.Format("DeviceID={0}\r\nStreamNo={1}\r\nFrom={2:o}\r\nTo={3:o}\r\n", rec.DeviceID, rec.StreamNo, rec.Started, end));
                _files.Add(new RecordFile { DeviceID = rec.DeviceID, From = rec.Started, To = end, Path = file });
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        void FireRecordingStatus(Recording rec, bool started)
        {
            Fire(FileSystem, RecordingStatusChanged, "FileSystemID", 0, "DeviceID", rec.DeviceID,
                 "IsStarted", started, "IsManualRecordStarted", rec.Manual, "IsAlarm", rec.IsAlarm,
                 "SaveMode", 0, "NormalStartedCount", rec.Normal ? 1 : 0,
                 "EventType", rec.EventType, "EventDeviceID", rec.EventDeviceID);
        }

        /// <summary>
        /// Raises an event on a pool thread, as the engine does from its own threads.
        /// </summary>
        void Fire(int serviceID, int eventID, params object[] values)
        {
            Fire(serviceID, eventID, new List<object[]> { values });
        }

        /// <summary>Raises events (each its names and values) one after another on a pool thread.</summary>
        void Fire(int serviceID, int eventID, List<object[]> events)
        {
            ITeldaliaCallback callback = _callback;
            if (callback == null || _disabledEvents.Contains(serviceID + ":" + eventID)) return;
            List<TeldaliaParametersClass> inputs = new List<TeldaliaParametersClass>();
            foreach (object[] values in events)
            {
                TeldaliaParametersClass input = new TeldaliaParametersClass();
                for (int i = 0; i + 1 < values.Length; i += 2) input.SetValue((string)values[i], values[i + 1]);
                inputs.Add(input);
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                foreach (TeldaliaParametersClass input in inputs)
                {
                    try { callback.OnFiredEvent(serviceID, eventID, input, new TeldaliaParametersClass()); }
                    catch (Exception) { }
                }
            });
        }

        static Dictionary<string, object> ToDictionary(TeldaliaParameters p)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            for (int i = 0; i < p.GetCount(); i++)
            {
                string name; object value; ParameterTypeEnum type;
                p.GetInformation(i, out name, out value, out type);
                d[name] = value;
            }
            return d;
        }

        /// <summary>
        /// Fills the answer of QueryStorageInformation from the drive of the path and the record
        /// files written under it; false when the path is on no ready drive.
        /// </summary>
        bool StorageInformation(string path, Storage storage, TeldaliaParameters output)
        {
            DriveInfo drive;
            try { drive = new DriveInfo(Path.GetFullPath(path)); }
            catch (ArgumentException) { return false; }
            if (!drive.IsReady) return false;
            List<RecordFile> files = FilesOf(path);
            HashSet<string> folders = new HashSet<string>();
            DateTime oldest = DateTime.MaxValue, latest = DateTime.MinValue;
            foreach (RecordFile f in files)
            {
                folders.Add(Path.GetDirectoryName(f.Path));
                if (f.From < oldest) oldest = f.From;
                if (f.To > latest) latest = f.To;
            }
            output.SetValue("VolumeName", drive.VolumeLabel);
            output.SetValue("DriveFormat", drive.DriveFormat);
            output.SetValue("TotalSpace", drive.TotalSize);
            output.SetValue("FreeSpace", drive.AvailableFreeSpace);
            output.SetValue("RecordedSpace", SizeOf(files));
            output.SetValue("RecordedFileCount", files.Count);
            output.SetValue("RecordedFolderCount", folders.Count);
            output.SetValue("OldestRecordTime", files.Count > 0 ? TimeText(oldest) : "");
            output.SetValue("LastestRecordTime", files.Count > 0 ? TimeText(latest) : "");
            output.SetValue("MaximumRecordingSpace", storage != null ? storage.MaxRecordingSpace : 0L);
            output.SetValue("MinimumFreeSpace", storage != null ? storage.MinimumFreeSpace : 0L);
            return true;
        }

        /// <summary>
        /// Answer of GetRecordingStatistics: each recording device and each storage as the
        /// engine knows them now.
        /// </summary>
        void RecordingStatistics(TeldaliaParameters output)
        {
            long totalSpace = 0, freeSpace = 0, recordedSpace = 0;
            int index = 0;
            foreach (int device in _recordingDevices)
            {
                string prefix = "Device[" + index++ + "].";
                List<RecordFile> files = _files.FindAll(f => f.DeviceID == device);
                Recording rec;
                bool recording = _recordings.TryGetValue(device, out rec);
                bool connected = IsDeviceConnected(device);
                DateTime first = DateTime.MaxValue, last = DateTime.MinValue;
                double hours = 0;
                foreach (RecordFile f in files)
                {
                    if (f.From < first) first = f.From;
                    if (f.To > last) last = f.To;
                    hours += (f.To - f.From).TotalHours;
                }
                if (recording) last = DateTime.UtcNow;
                output.SetValue(prefix + "DeviceID", device);
                output.SetValue(prefix + "IsConnected", connected);
                output.SetValue(prefix + "HasSignal", connected);
                output.SetValue(prefix + "RecordingStorageID", FirstStorageID());
                output.SetValue(prefix + "IsContinousRecording", recording && rec.Normal);
                output.SetValue(prefix + "FirstRecordedTime", first != DateTime.MaxValue ? TimeText(first) : (recording ? TimeText(rec.Started) : ""));
                output.SetValue(prefix + "LastRecordedTime", last != DateTime.MinValue ? TimeText(last) : "");
                output.SetValue(prefix + "LastConnectedTime", "");
                output.SetValue(prefix + "LastDisconnectedTime", "");
                output.SetValue(prefix + "LastStreamTime", "");
                output.SetValue(prefix + "LastDiskWritingTime", files.Count > 0 ? TimeText(last) : "");
                output.SetValue(prefix + "LastDiskIOErrorCode", 0);
                output.SetValue(prefix + "LastDiskIOErrorTime", "");
                output.SetValue(prefix + "DiskWritingBPS", 0);
                output.SetValue(prefix + "RecordStreamingFPS", 0);
                output.SetValue(prefix + "RecordStreamingBPS", 0L);
                output.SetValue(prefix + "RecordWritingFPS", 0);
                output.SetValue(prefix + "RecordWritingBPS", 0L);
                output.SetValue(prefix + "TotalRecordedSpace", SizeOf(files));
                output.SetValue(prefix + "TotalRecordedHours", (int)hours);
            }
            index = 0;
            foreach (Storage storage in _storages.Values)
            {
                string prefix = "Storage[" + index++ + "].";
                List<RecordFile> files = FilesOf(storage.Path);
                DriveInfo drive = null;
                try { drive = new DriveInfo(Path.GetFullPath(storage.Path)); }
                catch (ArgumentException) { }
                bool ready = drive != null && drive.IsReady;
                long size = SizeOf(files);
                output.SetValue(prefix + "StorageID", storage.ID);
                output.SetValue(prefix + "StoragePath", storage.Path);
                output.SetValue(prefix + "DriveType", ready ? (int)drive.DriveType : 0);
                output.SetValue(prefix + "IsDriveReady", ready);
                output.SetValue(prefix + "DrivePlugedTime", "");
                output.SetValue(prefix + "DriveUnplugedTime", "");
                output.SetValue(prefix + "FirstRecordedTime", "");
                output.SetValue(prefix + "LastRecordedTime", "");
                output.SetValue(prefix + "LastDiskIOErrorCode", 0);
                output.SetValue(prefix + "LastDiskIOErrorTime", "");
                output.SetValue(prefix + "TotalDiskSpace", ready ? drive.TotalSize : 0L);
                output.SetValue(prefix + "FreeDiskSpace", ready ? drive.AvailableFreeSpace : 0L);
                output.SetValue(prefix + "MaxRecordingSpace", storage.MaxRecordingSpace);
                output.SetValue(prefix + "RecordedSpace", size);
                if (ready) { totalSpace += drive.TotalSize; freeSpace += drive.AvailableFreeSpace; }
                recordedSpace += size;
            }
            output.SetValue("TotalDiskWritingBPS", 0L);
            output.SetValue("ForecastRecordingHours", 0L);
            output.SetValue("TotalDiskSpace", totalSpace);
            output.SetValue("FreeDiskSpace", freeSpace);
            output.SetValue("RecordedSpace", recordedSpace);
        }

        bool IsDeviceConnected(int device)
        {
            Dictionary<string, object> mapping;
            if (!_devices.TryGetValue(device, out mapping) || !mapping.ContainsKey("SourceID")) return false;
            return _connected.Contains(Convert.ToInt32(mapping["SourceID"]));
        }

        int FirstStorageID()
        {
            foreach (int id in _storages.Keys) return id;
            return 0;
        }

        List<RecordFile> FilesOf(string root)
        {
            return _files.FindAll(f => !string.IsNullOrEmpty(root) && f.Path.StartsWith(Path.Combine(root, "")));
        }

        static long SizeOf(List<RecordFile> files)
        {
            long size = 0;
            foreach (RecordFile f in files)
                if (File.Exists(f.Path)) size += new FileInfo(f.Path).Length;
            return size;
        }

        // times as the adapters write them: "yyyyMMddHHmmssfff" and a zone tail ("Z" for UTC)
        static string TimeText(DateTime utc)
        {
            return utc.ToString("yyyyMMddHHmmssfff") + "Z";
        }

        static DateTime ParseUtc(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Length < 17) return DateTime.MinValue;
            DateTime time = DateTime.ParseExact(text.Substring(0, 17), "yyyyMMddHHmmssfff", System.Globalization.CultureInfo.InvariantCulture);
            string zone = text.Substring(17);
            if (zone == "Z") return DateTime.SpecifyKind(time, DateTimeKind.Utc);
            if (zone.Length == 6 && (zone[0] == '+' || zone[0] == '-'))
            {
                TimeSpan offset = new TimeSpan(int.Parse(zone.Substring(1, 2)), int.Parse(zone.Substring(4, 2)), 0);
                return DateTime.SpecifyKind(zone[0] == '+' ? time - offset : time + offset, DateTimeKind.Utc);
            }
            return DateTime.SpecifyKind(time, DateTimeKind.Local).ToUniversalTime();
        }
    }
}
