using Teldalia.Common.Client;


namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Values are grouped by hundreds per area: 1xx video, 2xx device, 3xx recording, 4xx relay,
    /// 5xx sensor, 6xx system, 7xx security, 8xx health check, 9xx schedule, and so on. Keep new
    /// codes in their block, and never reuse or renumber a code, because the numbers are explicit
    /// and are what gets persisted.
    /// </summary>
    public enum EventTypeEnum
    {
        // No event type; marks a rule that raises no event.
        Unknown = 0,

        // Video Motion
        MotionDetected = 101,
        
        // PTZ
        PTZTourStarted = 102,
        PTZTourStopped = 103,
        PTZPresetMoved = 104,
        PTZLightOn = 105,
        PTZLightOff = 106,
        PTZWiperOn = 107,
        PTZWiperOff = 108,
        PTZLockAcquired = 109,
        PTZLockReleased = 110,
        PTZActionRecord = 111,

        // Video Analytics
        VAObjectPresense = 120, // K Method
        VAObjectEntered = 121, // E Method
        VAObjectExited = 122, // E Method
        VAObjectAppear = 123, // E Method
        VAObjectDisappear = 124, // E Method
        VAObjectStopped = 125, // E Method
        VADwell = 126, // K Method
        VADirectionViolation = 127, // E Method
        VASpeedViolation = 128, // E Method
        VATailgating = 129, // K Method
        VACameraTamper = 130, // E Method
        VASmoke = 131, // E Method
        VAFire = 132, // E Method
        VACrashing = 133, // E Method
        VAFalling = 134, // E Method
        VAFighting = 135, // E Method
        VACrowding = 136, // E Method
        VAAbandoned = 137, // E Method
        VARemoved = 138, // E Method
        VAColor = 139, // E Method

        // Traffic Analaysis Server
        TrafficJaywalk = 140, // JayWalk,
        TrafficFlowCongest = 141, // Congested,
        TrafficDelays = 142, // Delays,
        TrafficSlow = 143, // Slow,
        TrafficFlowSmooth = 144, // Smooth,
        TrafficNoneInformation = 145, // None

        // Plugin
        LPRDetection = 146, // LPR 차량인식..

        // 용용 이벤트..
        GetawayCar = 147, // 도주차량..
        RemoteIPSControl = 148, // 침입방지시스템 원격제어..
        WaterLevel = 149, // 수위조절 시설물 제어


        // VA 확장 - Line Counting
        VALineCounterDirectionIN = 171,
        VALineCounterDirectionOUT = 172,

        // Device Events
        DeviceConnectionOK = 201,
        DeviceConnectionLoss = 202,
        DeviceConnectionWarning = 203,
        DeviceSignalLoss = 204,
        DeviceSignalOK = 205,
        DeviceSignalWarning = 206,

        // Recording Events
        StorageWriteFail = 301,
        RecordingDriveUnplugged = 302,
        RecordingDriveRecovered = 303,
        ScheduleRecordingStarted = 304,
        ScheduleRecordingStopped = 305,
        InstantRecordingStarted = 306,
        InstantRecordingStopped = 307,
        RecordingFolderRemoved = 308,
        RecordingFolderCreated = 309,
        RecordingFileDeleted = 310,
        RecordingFileAdded = 311,
        RecordingSpaceIsLow = 312,
        RecordingSignalLoss = 313,
        RecordingSignalOK = 314,

        // Relay Device
        RelayOn = 401,
        RelayOff = 402,

        // Sensor Device
        SensorAck = 501,

        // System Level Events
        Undefined = 601,
        BackupStarted = 602,
        BackupStopped = 603,
        BackupFailed = 604,
        RemoteBackupStarted = 605,
        RemoteBackupStopped = 606,
        RemoteBackupFailed = 607,
        RemoteBackupCanceled = 608,
        DatabaseConnectionLost = 609,
        DatabaseConnectionRecovered = 610,
        DatabaseSpaceFull = 611,
        ServerConnected = 612,
        ServerDisconnected = 613,
        ConfigurationChanged = 614,
        AlarmTriggered = 615,
        ErrorWritingApplicationLog = 616,
        SearchModuleRecord = 617,

        // Security Events
        DataExported = 701,
        DataPrinted = 702,
        DataSentToMail = 703,
        UserLoggedIn = 704,
        UserLoggedOff = 705,
        UserAccessDenied = 706,
        DeviceLoginFailed = 707,
        DeviceLoginSucceed = 708,
        DeviceLoggedOff = 709,
        DeviceSetupStarted = 710,
        DeviceSetupEnded = 711,
        DeviceSearchStarted = 712,
        DeviceSearchEnded = 713,
        DeviceBackupExecuted = 714, 
        DeviceLiveStarted = 715,
        DeviceLiveEnded = 716,
        MasterPasswordCreated = 717,

        // Health Check Events
        HighCPU = 801,
        CPUOK = 802,
        HighNetworkUtilization = 803,
        NetworkOK = 804,

        // Schedule
        ScheduleRise = 901,
        ScheduleFall = 902,

        // Meta Data Received
        MetadataReceived = 1001,

        /// <summary>
        /// The USB and TCP codes share the 11xx block, so TCPConnected continues at 1103 instead of
        /// starting a new hundred.
        /// </summary>
        USBInserted = 1101,
        USBRemoved = 1102,

        // Network Client
        TCPConnected = 1103,
        TCPDisconnected = 1104,

        // Admin Setup
        UserAdded = 1301,
        UserDeleted = 1302,
        UserChanged = 1303,
        DeviceAdded = 1304,
        DeviceDeleted = 1305,


        // LPR 서버의 연결을 감지하는 이벤트 추가
        LPRServerDetected = 1401,
        FaceRecognitionDetected = 1402,


        //Mobile
        RequestMobileAlarm = 1501,
        CompletedMobileAlarm = 1502,
        MobileEmergencyNotification = 1503,
        MobileRequestSearchVideo = 1504,

        // Events the media control server reports that no event type of this list named.
        MobileSmartPoliceOn = 1505,
        MobileSmartPoliceOff = 1506,
        MobileBookmarkCreate = 1507,
        MobileCallerEvent = 1508,
        MobileVerticalEvent = 1509,
        IMSInternalVerticalEvent = 1510,
        RemoteControlReceived = 1511,
        RecognitionUser = 1403,
        DeviceSearchHistory_LiveVideo = 618,
        DeviceSearchHistory_Playback = 619,
        // Storage server: device warnings and reachability, ONVIF device events, timer
        DeviceWarningFalse = 1601,
        DeviceWarningFalse2 = 1602,
        DeviceWarningTrue = 1603,
        DeviceWarningTrue2 = 1604,
        DeviceWarningClosed = 1605,
        DeviceWarningClosed2 = 1606,
        EventDeviceReachable = 1607,
        DigitalInputStart = 1611,
        DigitalInputEnd = 1612,
        TamperingStart = 1613,
        TamperingEnd = 1614,
        SimpleMotionVisibleStart = 1615,
        SimpleMotionVisibleEnd = 1616,
        OnvifVideolossStart = 1617,
        OnvifVideolossEnd = 1618,
        Timer = 1621,

        // Interop Server: SmartPolice mobiles, push alarms and the events IMSP clients ask for
        SmartAlarm = 1701,
        SysSmartPoliceStop = 1702,
        SYS_SMART_POLICE_SEARCH_COMPLETE = 1703,
        ACTION_LOG = 1704,
        ALPR_WHITE_LIST = 1705,
        OBSTACLE_DETECTION = 1706,
        ROAMING_ALARM = 1707,
        Event_Message_Change = 1708,
        Event_Control_Start = 1709,
        Event_Control_Stop = 1710,
        ADSB = 1711,
        BusStopEntry = 1712,
        TestPointVideoLost = 1713,
        TestPointPresetMove = 1714,
        TestPointViewOpen = 1715,

        // Event types the recording schedules of the Config Manager name that no type above matches.
        Startup = 1716,
        OtherCameraRecordingStart = 1717,
        ManualLPRLog = 1718,
        SHZoneSwervingStop = 1719,
        SHZoneNumberShown = 1720,
        RiverEyeVideoAnalysis = 1721,
        // A custom event whose first data field names the camera a live alarm page shows
        EV_Custom_UpdateCamera = 1801
    }

    /// <summary>
    /// Numbering starts at 1 with explicit values. A zeroed field reads as 0, which is not a named
    /// group.
    /// </summary>
    public enum EventGroupEnum
    {
        // Camera
        Camera = 1,

        // External Device
        NetworkDevice = 2,

        // Recording Events
        Recording = 3,

        // Output Devices
        Relay = 4,

        // Sensors
        Sensor = 5,

        // System Level Events
        System = 6,

        // Client User Activities
        User = 7,

        // Watchdog
        Watchdog = 8,

        // Schedule Events
        Schedule = 9,

        // Meta Data
        Metadata = 10,

        // Security Events
        Security = 11,

        // Video Analysis Events
        VideoAnalysis = 12,

        // Setup Events
        Setup = 13,

        // Recognition Server Event
        RecognitionServer = 14,

        // Interop Server Event
        InteropServer = 15
    }

    public enum EventMonitorSystemSettings
    {
        UseLiveEvent, //실시간 이벤트 사용여부
    }
}
