// Stands in for TeldaliaCoreLibrary.TeldaliaCoreClass, the COM video engine (cameras, codecs,
// recorder, renderer). No camera or codec is here: the engine keeps the state that the commands
// set (services started, sources connected, devices mapped, sessions opened, recordings started,
// record files written), answers from that state and fires the events that follow from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace TeldaliaCoreLibrary
{
    public class TeldaliaCoreClass
    {
        // service IDs and command IDs as the adapters send them
        const int Core = 0, Device = 1, Streaming = 2, FileSystem = 4, Server = 6;
        const int EnableEvent = 4, LogonToLocalSystem = 9;
        const int ReadDSIFiles = 101, AddDSIFile = 102, GetSupportedDeviceModelCount = 103;
        const int CreateSource = 201, DeleteSource = 202, StartSource = 203, StopSource = 204,
                  IsSourceConnected = 205, GetSourceInfo = 207, RestartSource = 208,
                  CreateDevice = 301, DeleteDevice = 302, MapDevice = 303, DeleteAllDevices = 304,
                  SetProperty = 1001, GetProperty = 1002;
        const int OpenSession = 101, CloseSession = 102, StartVideo = 201, StopVideo = 202;
        const int OpenFileSystem = 101, CloseFileSystem = 102, LoadFileSystem = 103, AddStorage = 104, DeleteStorage = 105,
                  AddFileSystemDevice = 108, DeleteFileSystemDevice = 109,
                  SetStorageOption = 122, OpenRecorder = 201, CloseRecorder = 202,
                  StartNormalRecording = 204, StopNormalRecording = 205, BeginEventRecording = 206,
                  StartManualRecording = 207, StopManualRecording = 208, QueryRecordFileList = 300,
                  QueryStorageInformation = 301, GetRecordingStatistics = 302;
        const int StartServer = 1, StopServer = 2;
        // event IDs
        const int SourceConnected = 0, SourceDisconnected = 1, RecordingStatusChanged = 0;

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

        class RecordFile
        {
            public int DeviceID;
            public DateTime From, To;
            public string Path;
        }

        readonly object _sync = new object();
        ITeldaliaCallback _callback;
        readonly Dictionary<int, object> _registered = new Dictionary<int, object>();
        readonly HashSet<int> _started = new HashSet<int>();
        readonly HashSet<string> _disabledEvents = new HashSet<string>();
        readonly Dictionary<int, Dictionary<string, object>> _sources = new Dictionary<int, Dictionary<string, object>>();
        readonly HashSet<int> _connected = new HashSet<int>();
        readonly Dictionary<int, Dictionary<string, object>> _devices = new Dictionary<int, Dictionary<string, object>>();
        readonly Dictionary<string, object> _properties = new Dictionary<string, object>();
        readonly Dictionary<int, Dictionary<int, int>> _sessions = new Dictionary<int, Dictionary<int, int>>();
        readonly Dictionary<int, Storage> _storages = new Dictionary<int, Storage>();
        readonly HashSet<int> _recordingDevices = new HashSet<int>();
        readonly List<string> _dsiFiles = new List<string>();
        readonly Dictionary<int, Recording> _recordings = new Dictionary<int, Recording>();
        readonly List<RecordFile> _files = new List<RecordFile>();
        bool _fileSystemOpen, _recorderOpen, _serverStarted;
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
                    case Server:
                        if (Command == StartServer) _serverStarted = true;
                        else if (Command == StopServer) _serverStarted = false;
                        output.SetValue("IsStarted", _serverStarted);
                        return 0;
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
                    _devices[input.GetAsInteger("DeviceID")] = ToDictionary(input);
                    return 0;
                case DeleteDevice:
                    return _devices.Remove(input.GetAsInteger("DeviceID")) ? 0 : -1;
                case DeleteAllDevices:
                    _devices.Clear();
                    return 0;
                case SetProperty:
                case GetProperty:
                    return Property(command, Device, input, output);
            }
            return 0;
        }

        int StreamingCommand(int command, TeldaliaParameters input, TeldaliaParameters output)
        {
            int session = input.IsContainValue("SessionID") ? input.GetAsInteger("SessionID") : 0;
            switch (command)
            {
                case OpenSession:
                    _sessions[session] = new Dictionary<int, int>();
                    return 0;
                case CloseSession:
                    return _sessions.Remove(session) ? 0 : -1;
                case StartVideo:
                    if (!_sessions.ContainsKey(session)) return -1;
                    _sessions[session][input.GetAsInteger("DeviceID")] = input.IsContainValue("StreamNo") ? input.GetAsInteger("StreamNo") : 0;
                    return 0;
                case StopVideo:
                    if (!_sessions.ContainsKey(session)) return -1;
                    _sessions[session].Remove(input.GetAsInteger("DeviceID"));
                    return 0;
                case SetProperty:
                case GetProperty:
                    return Property(command, Streaming, input, output);
            }
            return 0;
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
                    return 0;
                case AddFileSystemDevice:
                    _recordingDevices.Add(device);
                    return 0;
                case DeleteFileSystemDevice:
                    return _recordingDevices.Remove(device) ? 0 : -1;
                case DeleteStorage:
                    return _storages.Remove(input.GetAsInteger("StorageID")) ? 0 : -1;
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
            ITeldaliaCallback callback = _callback;
            if (callback == null || _disabledEvents.Contains(serviceID + ":" + eventID)) return;
            TeldaliaParametersClass input = new TeldaliaParametersClass();
            for (int i = 0; i + 1 < values.Length; i += 2) input.SetValue((string)values[i], values[i + 1]);
            ThreadPool.QueueUserWorkItem(delegate
            {
                try { callback.OnFiredEvent(serviceID, eventID, input, new TeldaliaParametersClass()); }
                catch (Exception) { }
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
