/*
 * Defines the XML messages that the OpenAPI interop service exchanges for camera status, record
 * search, playback control, sessions, device and health data, PTZ, relays, audio, and live or
 * search streams. Most classes are plain property bags. XmlSerializer reads and writes them
 * through their public getters and setters, so any clamping or ignoring done in a setter also
 * applies to incoming XML. Enumerations travel as their names through string properties parsed
 * with Enum.Parse, and an [XmlIgnore] twin exposes the typed value over the same field. Times
 * travel as unsigned seconds counted from the Unix epoch, with [XmlIgnore] DateTime views that
 * convert to and from local time. Channel and HealthCheckData build health reports from recording
 * statistics and derive warning flags from a threshold object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.InteropServer.InteropService.OpenAPI
{
    #region [Camera]
    /// <summary>
    /// Camera channel description whose members have no validation, so an element missing from the
    /// XML leaves the C# default of 0, false or null.
    /// </summary>
    [Serializable]
    [XmlRoot("NCameraInfo")]
    public class IMSPNCameraInfo 
    {
        private int _channelNo;
        private bool _assigned;
        private bool _supportPTZ;
        private bool _supportDualStream;
        private string _cameraName;

        public IMSPNCameraInfo()
        {
        }

        /// <summary>
        /// 채널번호
        /// </summary>
        public int ChannelNo
        {
            get { return _channelNo; }
            set { _channelNo = value; }
        }

        /// <summary>
        /// 할당여부
        /// </summary>
        public bool Assigned
        {
            get { return _assigned; }
            set { _assigned = value; }
        }

        /// <summary>
        /// PTZ 지원여부
        /// </summary>
        public bool SupportPTZ
        {
            get { return _supportPTZ; }
            set { _supportPTZ = value; }
        }

        /// <summary>
        /// Dual Stream 지원여부
        /// </summary>
        public bool SupportDualStream
        {
            get { return _supportDualStream; }
            set { _supportDualStream = value; }
        }

        /// <summary>
        /// 카메라 이름
        /// </summary>
        public string CameraName
        {
            get { return _cameraName; }
            set { _cameraName = value; }
        }
    }

    /// <summary>
    /// Shares the NCameraStatus root name with IMSPNCameraStatusResponse, so the root element alone
    /// does not tell a request from a response; the type handed to XmlSerializer decides which
    /// properties are read.
    /// </summary>
    [Serializable]
    [XmlRoot("NCameraStatus")]
    public class IMSPNCameraStatusRequest
    {
        private int _channelNo;

        public IMSPNCameraStatusRequest()
        {
        }

        /// <summary>
        /// 채널번호
        /// </summary>
        public int ChannelNo
        {
            get { return _channelNo; }
            set { _channelNo = value; }
        }
    }

    [Serializable]
    [XmlRoot("NCameraStatus")]
    public class IMSPNCameraStatusResponse
    {
        /// <summary>
        /// _assgined backs Assigned as spelled. _status backs the Signal property, so the XML
        /// element is named Signal, not Status.
        /// </summary>
        private bool _assgined;
        private string _status;

        public IMSPNCameraStatusResponse()
        {
        }

        /// <summary>
        /// 할당여부
        /// </summary>
        public bool Assigned
        {
            get { return _assgined; }
            set { _assgined = value; }
        }

        /// <summary>
        /// 신호상태
        /// </summary>
        public string Signal
        {
            get { return _status; }
            set { _status = value; }
        }
    }
    #endregion

    #region [Event Search]
    /// <summary>
    /// Each time is stored once as uint seconds. Only StartTimeUint and EndTimeUint reach the XML,
    /// under the StartTime and EndTime element names; the DateTime properties of those names are
    /// [XmlIgnore] views that convert on every access.
    /// </summary>
    [Serializable]
    [XmlRoot("NGetRecordData")]
    public class IMSPNGetRecordData
    {
        private int _streamSessionID;
        private int _channelNo;
        /// <summary>
        /// Zero marks an unset time; the getters map it to DateTime.MinValue instead of the epoch.
        /// </summary>
        private uint _startTime;
        private uint _endTime;
        private TimeResolution _resolution;

        public IMSPNGetRecordData()
        {
        }

        public int StreamSessionID
        {
            get { return _streamSessionID; }
            set { _streamSessionID = value; }
        }

        public int ChannelNo
        {
            get { return _channelNo; }
            set { _channelNo = value; }
        }

        [XmlElement("StartTime")]
        public uint StartTimeUint
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        [XmlIgnore]
        public DateTime StartTime
        {
            set
            {
                DateTime time = value;
                // A UTC or Unspecified value is relabelled as Local without shifting its ticks, so
                // its wall-clock reading is taken as local time; a UTC input of noon is treated as
                // local noon.
                if (time.Kind != DateTimeKind.Local)
                {
                    time = new DateTime(time.Ticks, DateTimeKind.Local);
                }
                // The epoch has Unspecified kind, so ToLocalTime treats it as UTC and shifts it
                // into local time. The span is then the difference of two local wall-clock
                // readings. In a zone nine hours ahead of UTC, the epoch reads 09:00 locally, so a
                // local time exactly one day after that reading gives 86400 seconds.
                DateTime epoch = new DateTime(1970, 1, 1);
                TimeSpan span = time.ToLocalTime() - epoch.ToLocalTime();
                // Convert.ToUInt32 rounds to the nearest whole second, with ties going to even. It
                // throws OverflowException for a time more than half a second before the epoch or
                // for a count past uint.MaxValue.
                uint seconds = Convert.ToUInt32(span.TotalSeconds);
                // A result of 0 is not stored, so assigning the epoch itself leaves the previous
                // _startTime in place.
                if (seconds > 0L)
                {
                    _startTime = seconds;
                }
            }
            get
            {
                if (_startTime > 0)
                {
                    // Reverses the setter. Seconds become ticks (a uint times a long gives a long,
                    // so this cannot overflow), are added to an Unspecified epoch, and ToLocalTime
                    // treats that sum as UTC. For 86400, the result is one day after the epoch in
                    // UTC, shown in local time.
                    return new DateTime(1970, 1, 1).Add(TimeSpan.FromTicks(_startTime * TimeSpan.TicksPerSecond)).ToLocalTime(); ;
                }

                return DateTime.MinValue;
            }
        }

        [XmlElement("EndTime")]
        public uint EndTimeUint
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        [XmlIgnore]
        public DateTime EndTime
        {
            // Same conversion as StartTime, applied to _endTime: non-Local kinds are relabelled as
            // Local, a zero result is ignored, and out-of-range seconds throw.
            set
            {
                DateTime time = value;
                if (time.Kind != DateTimeKind.Local)
                {
                    time = new DateTime(time.Ticks, DateTimeKind.Local);
                }
                DateTime epoch = new DateTime(1970, 1, 1);
                TimeSpan span = time.ToLocalTime() - epoch.ToLocalTime();
                uint seconds = Convert.ToUInt32(span.TotalSeconds);
                if (seconds > 0L)
                {
                    _endTime = seconds;
                }
            }
            get
            {
                // As with StartTime, 0 reads back as DateTime.MinValue; any other count is taken
                // as UTC seconds after the epoch and shown in local time.
                if (_endTime > 0)
                {
                    return new DateTime(1970, 1, 1).Add(TimeSpan.FromTicks(_endTime * TimeSpan.TicksPerSecond)).ToLocalTime(); ;
                }

                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Carries the TimeResolution in the XML as its member name. Enum.Parse is case-sensitive
        /// here and throws ArgumentException for an unknown name or ArgumentNullException for null.
        /// It also accepts a numeric string, even one matching no member, and the getter then
        /// returns that number as text.
        /// </summary>
        public string Resolution
        {
            set
            {
                string str = value;
                _resolution = (TimeResolution)Enum.Parse(typeof(TimeResolution), str);
            }
            get
            {
                return _resolution.ToString();
            }
        }

        /// <summary>
        /// Typed view over the same field as Resolution. It is excluded from the XML so the value
        /// is serialized only once, as a name.
        /// </summary>
        [XmlIgnore]
        public TimeResolution TimeResolution
        {
            get { return _resolution; }
            set { _resolution = value; }
        }
    }
    #endregion

    #region [Relay]
    /// <summary>
    /// Uses the same NRelayStatus root name as IMSPNGetRelayStatusResponse, so the type chosen for
    /// deserialization decides whether only RelayNo or also Status is read.
    /// </summary>
    [Serializable]
    [XmlRoot("NRelayStatus")]
    public class IMSPNGetRelayStatusRequest
    {
        private int _relayNo;

        public IMSPNGetRelayStatusRequest()
        {
        }

        public int RelayNo
        {
            get { return _relayNo; }
            set { _relayNo = value; }
        }
    }

    [Serializable]
    [XmlRoot("NRelayStatus")]
    public class IMSPNGetRelayStatusResponse
    {
        private int _relayNo;

        /// <summary>
        /// Free text; no set of allowed values is checked here.
        /// </summary>
        private string _status;

        public IMSPNGetRelayStatusResponse()
        {
        }

        public int RelayNo
        {
            get { return _relayNo; }
            set { _relayNo = value; }
        }

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
    #endregion

    #region [Search Control]
    /// <summary>
    /// Playback control for a stream session. Command, seek option and skip mode travel as enum
    /// names through string properties, each with an [XmlIgnore] typed twin (Command, Option, skip)
    /// that reads and writes the same field.
    /// </summary>
    [Serializable]
    [XmlRoot("NSearchCommand")]
    public class IMSPNSearchCommand
    {
        private int _streamSessionID;
        private int _speed;
        private uint _seekTime;
        private NSearchCommand _searchCommand;
        private SeekOption _seekOption;
        private SkipMode _skipMode;

        public IMSPNSearchCommand()
        {
        }

        public int StreamSessionID
        {
            get { return _streamSessionID; }
            set { _streamSessionID = value; }
        }

        public int Speed
        {
            get
            {
                // A negative stored speed reads as 50 while the field keeps the negative value; 0
                // is returned as 0. Setting -3 then serializing writes 50, because XmlSerializer
                // reads through this getter.
                if (_speed < 0)
                {
                    return 50;
                }

                return _speed;
            }
            set { _speed = value; }
        }

        /// <summary>
        /// Only this uint reaches the XML, under the SeekTime element; the DateTime SeekTime below
        /// is an [XmlIgnore] view of the same field.
        /// </summary>
        [XmlElement("SeekTime")]
        public uint SeekTimeUint
        {
            get { return _seekTime; }
            set { _seekTime = value; }
        }

        [XmlIgnore]
        public DateTime SeekTime
        {
            // Unlike StartTime, there is no zero guard. The input is converted to UTC (an
            // Unspecified kind counts as local) and counted from the epoch, and a result of 0 is
            // stored. Values before the epoch or past the uint range throw OverflowException.
            set
            {
                DateTime time = value;
                DateTime epoch = new DateTime(1970, 1, 1);
                TimeSpan span = time.ToUniversalTime() - epoch;
                _seekTime = Convert.ToUInt32(span.TotalSeconds);
            }
            get
            {
                // Reads back like the record-search times: the stored seconds are added to the
                // epoch as UTC and shown in local time. A stored 0 reads as DateTime.MinValue, so
                // a seek set to the epoch itself comes back as MinValue.
                if (_seekTime > 0)
                {
                    return new DateTime(1970, 1, 1).Add(TimeSpan.FromTicks(_seekTime * TimeSpan.TicksPerSecond)).ToLocalTime(); ;
                }

                return DateTime.MinValue;
            }
        }

        public string SearchCommand
        {
            get
            {
                return _searchCommand.ToString();
            }
            set
            {
                string str = value;
                // Parsed with the same Enum.Parse rules as Resolution: case-sensitive names,
                // numeric strings accepted, and exceptions on unknown or null input.
                _searchCommand = (NSearchCommand)Enum.Parse(typeof(NSearchCommand), str);
            }          
        }

        [XmlIgnore]
        public NSearchCommand Command
        {
            get { return _searchCommand; }
            set { _searchCommand = value; }
        }

        public string SeekOption
        {
            get
            {
                return _seekOption.ToString();
            }
            set
            {
                string str = value;
                // Same parsing rules as SearchCommand; a bad name throws before _seekOption
                // changes.
                _seekOption = (SeekOption)Enum.Parse(typeof(SeekOption), str);
            }
        }
        [XmlIgnore]
        public SeekOption Option
        {
            get { return _seekOption; }
            set { _seekOption = value; }
        }

        public string SkipMode
        {
            get
            {
                return _skipMode.ToString();
            }
            set
            {
                string str = value;
                // Same parsing rules; an unknown skip mode name throws and leaves _skipMode
                // unchanged.
                _skipMode = (SkipMode)Enum.Parse(typeof(SkipMode), str);
            }
        }

        [XmlIgnore]
        public SkipMode skip
        {
            get { return _skipMode; }
            set { _skipMode = value; }
        }
    }
    #endregion

    #region [Session]
    /// <summary>
    /// Setters ignore a non-positive number or a null or empty string and keep the previous value.
    /// XML that sends 0 or an empty element therefore leaves the field at its default of 0 or null.
    /// The four-argument constructor writes the fields directly and skips these checks.
    /// </summary>
    [Serializable]
    [XmlRoot("NServerConnectionInfo")]
    public class IMSPNServerConnectionInfo
    {
        private int _sessionID;
        private string _sessionGuid;
        private string _ssIPaddress;
        private int _ssPort;

        public IMSPNServerConnectionInfo() { }

        public IMSPNServerConnectionInfo(int sessionid, string sessionguid, string ssipaddress, int ssport)
        {
            this._sessionID = sessionid;
            this._sessionGuid = sessionguid;
            this._ssIPaddress = ssipaddress;
            this._ssPort = ssport;
        }

        [XmlElement("SessionID")]
        public int SessionID
        {
            get { return _sessionID; }
            set
            {
                // Setting 5 and then 0 leaves SessionID at 5.
                if (value <= 0)
                {
                    return;
                }
                _sessionID = value;
            }
        }

        [XmlElement("SessionGUID")]
        public string SessionGUID
        {
            get { return _sessionGuid; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                _sessionGuid = value;
            }
        }

        [XmlElement("SSIPAddress")]
        public string SSIPAddress
        {
            get { return _ssIPaddress; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                _ssIPaddress = value;
            }
        }

        [XmlElement("SSPort")]
        public int SSPort
        {
            get { return _ssPort; }
            set
            {
                if (value <= 0)
                {
                    return;
                }
                _ssPort = value;
            }
        }
    }
    #endregion

    #region [Device Info]
    /// <summary>
    /// TimeZone here resolves to the class declared below in this namespace, not System.TimeZone. A
    /// type in the enclosing namespace is found before one imported by a using directive.
    /// </summary>
    [Serializable]
    [XmlRoot("NDeviceInfo")]
    public class IMSPNDeviceInfo
    {
        private int _cameraCapacity;
        private int _audioCapacity;
        private int _sensorCapacity;
        private int _relayCapacity;
        private TimeZone _timeZone;

        public IMSPNDeviceInfo()
        {
        }

        public int CameraCapacity
        {
            get { return _cameraCapacity; }
            set { _cameraCapacity = value; }
        }

        public int AudioCapacity
        {
            get { return _audioCapacity; }
            set { _audioCapacity = value; }
        }

        public int SensorCapacity
        {
            get { return _sensorCapacity; }
            set { _sensorCapacity = value; }
        }

        public int RelayCapacity
        {
            get { return _relayCapacity; }
            set { _relayCapacity = value; }
        }

        public TimeZone TimeZone
        {
            get { return _timeZone; }
            set { _timeZone = value; }
        }
    }

    /// <summary>
    /// Plain properties with no checks. Its XmlRoot repeats NDeviceInfo, so serialized on its own
    /// it uses the same root name as IMSPNDeviceInfo; nested inside IMSPNDeviceInfo, it is written
    /// as a TimeZone element and the root attribute does not apply.
    /// </summary>
    [Serializable]
    [XmlRoot("NDeviceInfo")]
    public class TimeZone
    {
        private int _b;
        private int _s_b;
        private string _s_d;
        private string _s_t;
        private int _d_b;
        private string _d_d;
        private string _d_t;

        public TimeZone()
        {
        }

        public int B
        {
            get { return _b; }
            set { _b = value; }
        }

        public int S_B
        {
            get { return _s_b; }
            set { _s_b = value; }
        }

        public string S_D
        {
            get { return _s_d; }
            set { _s_d = value; }
        }

        public string S_T
        {
            get { return _s_t; }
            set { _s_t = value; }
        }

        public int D_B
        {
            get { return _d_b; }
            set { _d_b = value; }
        }

        public string D_D
        {
            get { return _d_d; }
            set { _d_d = value; }
        }

        public string D_T
        {
            get { return _d_t; }
            set { _d_t = value; }
        }
    }
    #endregion

    #region [Health]
    [Serializable]
    [XmlRoot("NHealthCheckData")]
    public class IMSPNHealthCheckData
    {
        HealthCheckData _healthCheckData;
        public IMSPNHealthCheckData()
        {
        }

        public HealthCheckData HealthCheckData
        {
            get { return _healthCheckData; }
            set
            {
                // A null assignment is ignored, so once a HealthCheckData is set it cannot be
                // cleared through this property. A new instance reports null until the property is
                // set.
                if (value == null)
                {
                    return;
                }
                _healthCheckData = value;
            }
        }
    }

    /// <summary>
    /// Has no XmlRoot; when nested, it is written as the HealthCheckData element. Channels starts
    /// as an empty list, so a report with no channel entries serializes an empty Channels element
    /// rather than omitting it.
    /// </summary>
    public class HealthCheckData
    {
        private long _totalDiskWritingBPS;
        private long _forecastRecordingHours;
        private long _totalDiskSpace;
        private long _freeDiskSpace;
        private long _recordedSpace;
        private uint _currentTime;

        private List<Channel> _channels = new List<Channel>();
        private RecordingStatisticsThreshold _settingValue;

        public HealthCheckData()
        {
        }

        public long TotalDiskWritingBPS
        {
            get { return _totalDiskWritingBPS; }
            set { _totalDiskWritingBPS = value; }
        }

        public long ForecastRecordingHours
        {
            get { return _forecastRecordingHours; }
            set { _forecastRecordingHours = value; }
        }

        public long TotalDiskSpace
        {
            get { return _totalDiskSpace; }
            set { _totalDiskSpace = value; }
        }

        public long FreeDiskSpace
        {
            get { return _freeDiskSpace; }
            set { _freeDiskSpace = value; }
        }

        public long RecordedSpace
        {
            get { return _recordedSpace; }
            set { _recordedSpace = value; }
        }

        public uint CurrentTime
        {
            get { return _currentTime; }
            set { _currentTime = value; }
        }

        public List<Channel> Channels
        {
            get { return _channels; }
            set { _channels = value; }
        }

        public RecordingStatisticsThreshold SettingValue
        {
            get { return _settingValue; }
            set { _settingValue = value; }
        }
    }

    /// <summary>
    /// Per-channel health entry. The statistics constructor copies a RecordingDeviceStatistics
    /// snapshot, turns each time into uint seconds and keeps two raw DateTime copies for the
    /// warning checks. ChannelNo and RecordSaveMode are not set there and keep their defaults
    /// unless assigned afterwards.
    /// </summary>
    public class Channel
    {
        private int _channelNo;
        private bool _isConnected;
        private bool _hasSignal;
        private int _recordingStorageID;
        private bool _isContinousRecording;
        private eRecordSaveMode _recordSavemode;
        private uint _firstRecordedTime;
        private uint _lastRecordedTime;
        private uint _lastConnectedTime;
        private uint _lastDisconnectedTime;
        private uint _lastStreamTime;
        /// <summary>
        /// _lastStreamTimeValue and _lastDiskWritingTimeValue have no public property, so
        /// XmlSerializer never writes them. They are read only by the warning getters, which
        /// compare them with the threshold's CheckedTime.
        /// </summary>
        private DateTime _lastStreamTimeValue;
        private uint _lastDiskWritingTime;
        private DateTime _lastDiskWritingTimeValue;
        private uint _lastDiskIOErrorCode;
        private uint _lastDiskIOErrorTime;
        private int _diskWritingBPS;
        private int _recordStreamingFPS;
        private long _recordStreamingBPS;
        private int _recordWritingFPS;
        private long _recordWritingBPS;
        private long _totalRecordedSpace;
        private int _totalRecordedHours;

        /// <summary>
        /// Starts as a default threshold, so the warning getters have an object to read for
        /// instances built with the parameterless constructor or by deserialization, where the
        /// [XmlIgnore] Threshold is never filled.
        /// </summary>
        private RecordingStatisticsThreshold _threshold = new RecordingStatisticsThreshold();

        #region Construct
        public Channel() { }
        public Channel(RecordingDeviceStatistics device)
        {
            _isConnected = device.IsConnected;
            _hasSignal = device.HasSignal;
            _recordingStorageID = device.RecordingStorageID;
            _isContinousRecording = device.IsContinousRecording;

            // Each time is converted only when set; a DateTime.MinValue source leaves the uint at
            // 0, the unset marker the XML carries.
            if (device.FirstRecordedTime != DateTime.MinValue) _firstRecordedTime = OpenAPIServiceManager.Instance.DateTimetoUint(device.FirstRecordedTime);
            if (device.LastRecordedTime != DateTime.MinValue) _lastRecordedTime = OpenAPIServiceManager.Instance.DateTimetoUint(device.LastRecordedTime);
            if (device.LastConnectedTime != DateTime.MinValue) _lastConnectedTime = OpenAPIServiceManager.Instance.DateTimetoUint(device.LastConnectedTime);
            if (device.LastDisconnectedTime != DateTime.MinValue) _lastDisconnectedTime = OpenAPIServiceManager.Instance.DateTimetoUint(device.LastDisconnectedTime);
            if (device.LastStreamTime != DateTime.MinValue) _lastStreamTime = OpenAPIServiceManager.Instance.DateTimetoUint(device.LastStreamTime);
            _lastStreamTimeValue = device.LastStreamTime; // 장비에서 사용되면 안됨
            if (device.LastDiskWritingTime != DateTime.MinValue) _lastDiskWritingTime = OpenAPIServiceManager.Instance.DateTimetoUint(device.LastDiskWritingTime);
            _lastDiskWritingTimeValue = device.LastDiskWritingTime; // 장비에서 사용되면 안됨

            _lastDiskIOErrorCode = device.LastDiskIOErrorCode;
            if (device.LastDiskIOErrorTime != DateTime.MinValue) _lastDiskIOErrorTime = OpenAPIServiceManager.Instance.DateTimetoUint(device.LastDiskIOErrorTime);

            _diskWritingBPS = device.DiskWritingBPS;
            _recordStreamingFPS = device.RecordStreamingFPS;
            _recordStreamingBPS = device.RecordStreamingBPS;
            _recordWritingBPS = device.RecordWritingBPS;
            _recordWritingFPS = device.RecordWritingFPS;

            _totalRecordedHours = device.TotalRecordedHours;
            _totalRecordedSpace = device.TotalRecordedSpace;
            // GetThreshold's result replaces the default threshold; the warning getters read its
            // values each time they are evaluated.
            _threshold = device.GetThreshold();
        }
        #endregion

        public int ChannelNo
        {
            get { return _channelNo; }
            set { _channelNo = value; }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            set { _isConnected = value; }
        }

        public bool HasSignal
        {
            get { return _hasSignal; }
            set { _hasSignal = value; }
        }

        public int RecordingStorageID
        {
            get { return _recordingStorageID; }
            set { _recordingStorageID = value; }
        }

        public eRecordSaveMode RecordSaveMode
        {
            get { return _recordSavemode; }
            set { _recordSavemode = value; }
        }

        public uint FirstRecordedTime
        {
            get { return _firstRecordedTime; }
            set { _firstRecordedTime = value; }
        }

        public uint LastRecordedTime
        {
            get { return _lastRecordedTime; }
            set { _lastRecordedTime = value; }
        }

        public uint LastConnectedTime
        {
            get { return _lastConnectedTime; }
            set { _lastConnectedTime = value; }
        }

        public uint LastDisconnectedTime
        {
            get { return _lastDisconnectedTime; }
            set { _lastDisconnectedTime = value; }
        }

        public uint LastStreamTime
        {
            get { return _lastStreamTime; }
            set { _lastStreamTime = value; }
        }

        public uint LastDiskWritingTime
        {
            get { return _lastDiskWritingTime; }
            set { _lastDiskWritingTime = value; }
        }

        public uint LastDiskIOErrorCode
        {
            get { return _lastDiskIOErrorCode; }
            set { _lastDiskIOErrorCode = value; }
        }

        public uint LastDiskIOErrorTime
        {
            get { return _lastDiskIOErrorTime; }
            set { _lastDiskIOErrorTime = value; }
        }

        public int DiskWritingBPS
        {
            get { return _diskWritingBPS; }
            set { _diskWritingBPS = value; }
        }

        public int RecordStreamingFPS
        {
            get { return _recordStreamingFPS; }
            set { _recordStreamingFPS = value; }
        }

        public long RecordStreamingBPS
        {
            get { return _recordStreamingBPS; }
            set { _recordStreamingBPS = value; }
        }

        public int RecordWritingFPS
        {
            get { return _recordWritingFPS; }
            set { _recordWritingFPS = value; }
        }

        public long RecordWritingBPS
        {
            get { return _recordWritingBPS; }
            set { _recordWritingBPS = value; }
        }

        public long TotalRecordedSpace
        {
            get { return _totalRecordedSpace; }
            set { _totalRecordedSpace = value; }
        }

        public int TotalRecordedHours
        {
            get { return _totalRecordedHours; }
            set { _totalRecordedHours = value; }
        }

        [XmlIgnore]
        public RecordingStatisticsThreshold Threshold
        {
            get { return _threshold; }
            set { _threshold = value; }
        }

        public string LastDiskIOErrorMessage
        {
            get
            {
                // Code 0 yields an empty string without calling Win32.GetErrorMessage. As a
                // get-only property, this message and the warning flags below are not written by
                // XmlSerializer.
                if (_lastDiskIOErrorCode == 0) return string.Empty;
                return Teldalia.Common.Generic.Win32.GetErrorMessage(_lastDiskIOErrorCode);
            }
        }

        public bool IsWritingPerformanceWarning
        {
            get
            {
                // The warning applies only when the threshold is positive, the channel is
                // connected and the streaming rate is positive; the last condition also keeps the
                // division away from zero.
                if (_threshold.RecordingLostPercentValue > 0 && _isConnected && _recordStreamingBPS > 0)
                {
                    // The lost share is (streaming − writing) × 100 / streaming, rounded to the
                    // nearest int. Streaming 1000 and writing 900 give 10, so a threshold of 5
                    // warns and one of 10 does not. Writing faster than streaming gives a negative
                    // share and never warns.
                    int streamWritingPercentage = Convert.ToInt32(((float)((_recordStreamingBPS - _recordWritingBPS) * 100)) / ((float)_recordStreamingBPS));
                    return streamWritingPercentage > _threshold.RecordingLostPercentValue;
                }

                return false;
            }
        }

        public bool IsRecordSignalLossWarning
        {
            get
            {
                if (_threshold.RecordSignalLossDuration > 0)
                {
                    // With a positive duration, a disconnected channel or one without signal warns
                    // at once, whatever the times; otherwise only continuous recording is checked.
                    if (!_isConnected) return true;
                    if (!_hasSignal) return true;

                    if (_isContinousRecording)
                    {
                        // The seconds from the last stream time to the threshold's CheckedTime
                        // must exceed the duration: a 30-second gap against a duration of 20
                        // warns. A last stream time left at DateTime.MinValue makes the gap
                        // enormous, so it warns.
                        return (_threshold.CheckedTime - _lastStreamTimeValue).TotalSeconds > _threshold.RecordSignalLossDuration;
                    }
                    else
                    {
                        return false;
                    }
                }

                return false;
            }
        }

        public bool IsWriteFailWarning
        {
            get
            {
                // Needs a positive duration, continuous recording and a known last write time; a
                // MinValue write time returns false instead of producing a huge gap.
                if(_threshold.WritingFailDuration > 0 && _isContinousRecording && _lastDiskWritingTimeValue != DateTime.MinValue)
                {
                    // The gap is rounded to whole seconds before the comparison: 20.6 seconds
                    // becomes 21, which exceeds a duration of 20, while 20.4 becomes 20 and does
                    // not.
                    int writeFailDuration = Convert.ToInt32((_threshold.CheckedTime - _lastDiskWritingTimeValue).TotalSeconds);
                    return writeFailDuration > _threshold.WritingFailDuration;
                }

                return false;
            }
        }

        private DateTime UintToDateTime(uint time)
        {
            TimeSpan _timespan = TimeSpan.FromTicks(time * TimeSpan.TicksPerSecond);
            return new DateTime(1970, 1, 1).Add(_timespan).ToLocalTime(); ;
        }
    }
    #endregion

    #region [PTZ]
    /// <summary>
    /// The four-argument constructor writes its fields directly, so speed, command type and command
    /// skip the setter checks there.
    /// </summary>
    [Serializable]
    [XmlRoot("NPTZCommand")]
    public class IMSPNPTZCommand
    {
        private int _channelNo;
        private int _speed;
        private NPTZCommandType _commandType;
        private int _command;

        public IMSPNPTZCommand()
        {

        }

        public IMSPNPTZCommand(int channelno, int speed, NPTZCommandType commandtype, int command)
        {
            this._channelNo = channelno;
            this._speed = speed;
            this._commandType = commandtype;
            this._command = command;
        }

        public int ChannelNo
        {
            get { return _channelNo; }
            set { _channelNo = value; }
        }

        public int Speed
        {
            get
            {
                // Any non-positive speed reads as 4, including one stored by the constructor. The
                // setter also stores 4 for a non-positive value, so an XML speed of 0 or -1
                // becomes 4.
                if (_speed <= 0)
                {
                    return 4;
                }

                return _speed;
            }
            set
            {
                if (value <= 0)
                {
                    _speed = 4;
                    return;
                }

                _speed = value;
            }
        }

        /// <summary>
        /// Carries the command type in the XML under the CommandType element as an enum name. It is
        /// parsed with the same case-sensitive, exception-throwing Enum.Parse rules as the other
        /// string enum properties.
        /// </summary>
        [XmlElement("CommandType")]
        public string CommandTypeString
        {
            get
            {
                return _commandType.ToString();
            }
            set
            {
                string str = value;  
                _commandType = (NPTZCommandType)Enum.Parse(typeof(NPTZCommandType), str);
            }
        }

        /// <summary>
        /// Integer view of the same field, excluded from the XML. A value that is not a defined
        /// member is ignored and the previous type stays, so unlike the string side this never
        /// throws.
        /// </summary>
        [XmlIgnore]
        public int CommandType
        {
            get { return (int)_commandType; }
            set
            {
                int intvalue = value;
                if (!Enum.IsDefined(typeof(NPTZCommandType), intvalue))
                {
                    return;
                }
                _commandType = (NPTZCommandType)intvalue;
            }
        }

        public int Command
        {
            get { return _command; }
            set
            {
                // Non-positive commands are ignored and the earlier value is kept, so once a
                // command is set, assigning 0 cannot reset it.
                if (value <= 0)
                {
                    return;
                }
                _command = value;
            }
        }
    }
    #endregion

    #region [Relay]
    /// <summary>
    /// Relay number and status are stored as given; Status is free text and is not checked.
    /// </summary>
    [Serializable]
    [XmlRoot("NSetRelay")]
    public class IMSPNSetRelay
    {
        int _relayNo;
        string _status;

        public IMSPNSetRelay()
        {
        }
        
        public int RelayNo
        {
            get { return _relayNo; }
            set { _relayNo = value; }
        }

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
    #endregion

    #region [Audio]
    /// <summary>
    /// Names the channel whose audio input is to start; the number is not validated.
    /// </summary>
    [Serializable]
    [XmlRoot("NStartAudioIn")]
    public class IMSPNStartAudioIn
    {
        private int _channelNo;

        public IMSPNStartAudioIn()
        {
        }

        public int ChannelNo
        {
            get { return _channelNo; }
            set { _channelNo = value; }
        }
    }

    [Serializable]
    [XmlRoot("NStartMultiVideo")]
    public class IMSPNStartMultiVideo
    {
        private int _streamSessionID;
        private int _streamNo;
        private List<int> _channels = new List<int>();

        public IMSPNStartMultiVideo()
        {
        }

        public int StreamSessionID
        {
            get { return _streamSessionID; }
            set { _streamSessionID = value; }
        }

        /// <summary>
        /// Serialized as a Channels element holding one ChannelNo element per entry. The list
        /// starts empty, so a message without that element yields an empty list rather than null.
        /// </summary>
        [XmlArray("Channels")]
        [XmlArrayItem("ChannelNo")]
        public List<int> Channels
        {
            get { return _channels; }
            set { _channels = value; }
        }

        public int StreamNo
        {
            get { return _streamNo; }
            set { _streamNo = value; }
        }
    }

    /// <summary>
    /// Same Channels layout as IMSPNStartMultiVideo, without a stream number.
    /// </summary>
    [Serializable]
    [XmlRoot("NStartSearch")]
    public class IMSPNStartSearch
    {
        private int _streamSessionID;
        private List<int> _channels = new List<int>();

        public IMSPNStartSearch()
        {
        }

        public int StreamSessionID
        {
            get { return _streamSessionID; }
            set { _streamSessionID = value; }
        }

        [XmlArray("Channels")]
        [XmlArrayItem("ChannelNo")]
        public List<int> Channels
        {
            get { return _channels; }
            set { _channels = value; }
        }
    }

    [Serializable]
    [XmlRoot("NStartVideo")]
    public class IMSPNStartVideo
    {
        private int _channelNo;
        private int _streamNo;

        public IMSPNStartVideo()
        {
        }

        public IMSPNStartVideo(int channelno, int streamno)
        {
            this._channelNo = channelno;
            this._streamNo = streamno;
        }

        public int ChannelNo
        {
            get { return _channelNo; }
            set { _channelNo = value; }
        }

        public int StreamNo
        {
            get
            {
                // Negative stream numbers read and store as 0, and 0 or positive values pass
                // through unchanged, so -2 becomes 0. The getter check also covers a negative
                // value passed to the two-argument constructor.
                if (_streamNo <0)
                {
                    return 0;
                }

                return _streamNo;
            }
            set
            {
                if (value <0)
                {
                    _streamNo = 0;
                    return;
                }
                _streamNo = value;
            }
        }
    }

    [Serializable]
    [XmlRoot("NStopAudioIn")]
    public class IMSPNStopAudioIn
    {
        private int _channelNo;

        public IMSPNStopAudioIn()
        {
        }

        public int ChannelNo
        {
            get { return _channelNo; }
            set { _channelNo = value; }
        }
    }

    /// <summary>
    /// Mirrors IMSPNStartMultiVideo: the same Channels list layout and the same clamping of
    /// negative stream numbers to 0.
    /// </summary>
    [Serializable]
    [XmlRoot("NStopMultiVideo")]
    public class IMSPNStopMultiVideo
    {
        private int _streamSessionID;
        private int _streamNo;
        private List<int> _channels = new List<int>();

        public IMSPNStopMultiVideo()
        {
        }

        public int StreamSessionID
        {
            get { return _streamSessionID; }
            set { _streamSessionID = value; }
        }

        [XmlArray("Channels")]
        [XmlArrayItem("ChannelNo")]
        public List<int> Channels
        {
            get { return _channels; }
            set { _channels = value; }
        }

        public int StreamNo
        {
            get 
            {
                // Negative values read as 0, matching the setter, which stores 0 for them.
                if (_streamNo < 0)
                {
                    return 0;
                }

                return _streamNo;
            }
            set
            {
                if (value <0)
                {
                    _streamNo = 0;
                    return;
                }
                _streamNo = value;
            }
        }
    }

    /// <summary>
    /// Mirrors IMSPNStartSearch: a session ID plus a Channels list written as ChannelNo items.
    /// </summary>
    [Serializable]
    [XmlRoot("NStopSearch")]
    public class IMSPNStopSearch
    {
        private int _streamSessionID;
        private List<int> _channels = new List<int>();

        public IMSPNStopSearch()
        {
        }

        public int StreamSessionID
        {
            get { return _streamSessionID; }
            set { _streamSessionID = value; }
        }

        [XmlArray("Channels")]
        [XmlArrayItem("ChannelNo")]
        public List<int> Channels
        {
            get { return _channels; }
            set { _channels = value; }
        }
    }

    /// <summary>
    /// Mirrors IMSPNStartVideo without the two-argument constructor; StreamNo clamps negatives to 0
    /// the same way.
    /// </summary>
    [Serializable]
    [XmlRoot("NStopVideo")]
    public class IMSPNStopVideo
    {
        private int _channelNo;
        private int _streamNo;

        public IMSPNStopVideo()
        {
        }

        public int ChannelNo
        {
            get { return _channelNo; }
            set { _channelNo = value; }
        }

        public int StreamNo
        {
            get
            {
                if (_streamNo < 0)
                {
                    return 0;
                }
                return _streamNo;
            }
            set
            {
                if (value < 0)
                {
                    _streamNo = 0;
                    return;
                }
                _streamNo = value;
            }
        }
    }
    #endregion
    
    
}
