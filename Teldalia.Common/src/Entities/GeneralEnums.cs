using System;
using System.Drawing;
using Teldalia.Common.Client;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Tile arrangements. Values are implicit positions, so new layouts must be appended, not
    /// inserted by grid size.
    /// </summary>
    public enum LayoutEnum
    {
        Layout1x1,
        Layout2x2,
        Layout3x3_1Large,
        Layout4x4,
        Layout5x5,
        Layout6x6,
        Layout7x7,
        Layout8x8,
        Layout4x4_3Large,
        Layout4x4_1Large3x3,
        Layout3x3,
        Layout4x4_2Large,
        Layout4x4_1Large,
        Layout4x3,
        ThirtyFiveDiv,
        Ten2Div
    }

    /// <summary>
    /// Setting names for per-device login credentials.
    /// </summary>
    public enum NetDevicePermSettings
    {
        LoginID,
        Password,
    }

    /// <summary>
    /// Each Show option comes in a live and a Search pair. Keep new options paired the same way.
    /// </summary>
    public enum OSDUserSettings
    {
        OSDFontNameOption, 
        OSDFontSizeOption,
        OSDFontStyleOption,
        OSDFontColorOption,
        UserFontOption,
        GDIModeOption,

        ShowOSDOption,
        ShowSearchOSDOption,        

        ShowCameraNameOption,
        ShowSearchCameraNameOption,

        ShowDeviceCodeOption,
        ShowSearchDeviceCodeOption,
        DeviceCodeType,
        SearchDeviceCodeType,

        ShowFPSOption,
        ShowSearchFPSOption,

        ShowBPSOption,
        ShowSearchBPSOption,

        ShowDateOption,
        ShowSearchDateOption,

        ShowTimeOption,
        ShowSearchTimeOption,

        ShowResolutionOption,
        ShowSearchResolutionOption,

        ShowRecordingModeOption,
        ShowSearchRecordingModeOption,

        UseCameraNameOSDColor,
        CameraNameOSDColor,
    }//enum OSDUserSettings

    //2010.11.6 
    public enum MetaRenderSettings
    {
        ShowMetaUse, //METADATA 분석 DATA표시 사용여부
        ShowMetaNonAlarmed, //METADATA 분석 미연결..
        ShowMetaHeights,  //Metadata Height display settings
        ShowMetaSpeed,  //Metadata Speed display settings
        ShowMetaZones,  //Metadata Zone display settings
        ShowMetaMasking,  //Metadata Mask display settings
        ShowMetaArea,     //Metadata Area display settings
        ShowMetaClassification,   //Metadata Classification display settings
        ShowMetaCounters,       //Metadata Counter display settings
        ShowMetaColSig,          //Metadata Color signature display
        ShowMetaMultipleColors, //Metadata Display multiple color in Color signature
    }   //enum MetaRenderSettings

    /// <summary>
    /// The key names come from the member names and the stored values from their positions, so
    /// append only.
    /// </summary>
    public enum LiveSystemSettings
    {
        MaxDisplayTileCount,
        HighResolutionStreamCount,
        UseAutoSelectStream,
        ShowHotSpotPtz,
        AutoSuspendStreaming,
        ShowClientOption
    }

    // enum SearchSystemSettings
    public enum SearchSystemSettings
    {
        MaxDisplayTileCount,
        TimeLineSeekInterval,
        UseSmartSearch,
        ShowCalendarSearchLabel,
        UseTimeLineAutoScroll
    } //enum SearchSystemSettings

    // enum ExportSystemSettings
    public enum ExportSystemSettings
    {
        DigitalSignatureKey,
        UseDigitalSignature,
        ImageQuality,
        ImageType,
        UsedExportPage,
        UseKeyGeneration
    } //enum ExportSystemSettings

    // enum GISSettings
    public enum GISSettings
    {
        TwoDimensionMaps,
        ThreeDimensionMaps
    } //enum GISSettings

    // enum SignalStatusType
    public enum SignalStatusType
    {
        Video, // 영상 LED
    } // enum SignalStatusType


    public enum GeneralSystemSettings
    {
        UseInteropServer,
        CustomGroupUsage,
        UseUserNetAddressFilter,
        UseAutoAssetHistory,
        UseInterlockIVCP,
        UseInterlockParkingViolation,
        UseSmartPolice,
        ProductType,
        UseImageMap,
        UseRecognitionServer,
        UseNewAlarmManager,                     //2010.06.17 추가
        UseAlarmManager,                        //VMS 안에서 알람관리만 되도록
        ValidationKey,                          //파일 전송, 이미지 삽입, 평가판 유효일 체크 등에 사용되는 문자열 키 값.. 
        UseAutoLogOff,                          // 자동 로그 아웃
        UseLPRDetection,                        // LPR (차량인식) 검출 사용
                                                //2010.12.1 OEM 코드설정
        OEMCode,                                // OEM 코드
        UseOnvifDiscovery,                      // ONVIF 검색 [true/false]
        UseWin4netDiscovery,                    // Win4net 검색 [true/false]
        DiscoveryDSITypes,                      //2011.12.08 디그스트 응답 허용 디비아스 타입
        UseQuickAdd,                            //2011.10.13 제품 목록에서 하나를 선택 후? 추가있게 합니다..
        CheckUsagePurpose,                      //2016.09.06
        SupportNewModelOnDiscovery,             //2019.05.15
        PasswordRuleKind,                       //2019.05.08 패스워드 규칙체크를 가능하게 합니다.

        UseLogOff,                              //2019.11.27 로그아웃 기능 사용여부를 선택할 수 있습니다.
        SupportDeviceLogin,                     //2019.11.28 NA 장비의 로그인을 지원하는지 여부
        Win4netDiscoveryManufacturers,          //2019.12.11 Win4net으로 검색하기 위한 검색대상 제조사 배열

        UseRiverEye,                            //2020.02.20 리버아이 연동이 가능하도록
        OnvifDeviceInfoRecvTimeout,             //2020.02.07 ONVIF 하우징 검색 응답 타임아웃
        UseDeviceCode,                          //2021.07.19 OSD 장비코드를 보이게
        UseAssetHistory,                        //2021.07.20 자산이력관리 사용여부
        UseSWMotionDetection,                   //2021.07.22 소프트웨어 모션검출을 사용하는지?
        DefaultDiscoveryMethod,                 //2021.09.10 기본 장비검색 방법

        UseTreeOption,                          //2023.01.10 트리옵션 표시 유/무
    }//enum GeneralSystemSettings

    /// <summary>
    /// Schedule, ScheduledEvent and Template are told apart by kind using explicit values 0 to 2.
    /// </summary>
    public enum ScheduleType
    {
        Schedule = 0,
        ScheduledEvent = 1,
        Template = 2,
        WallClockTime = 3
    }// enum ScheduleType

    public enum GeneralServerSettingNames
    {
        UseHostName
    }

    public enum InteropServerSettingNames
    {
        ExternalPort,
        EnableLogFileWatcher,
        FtpPort,
        FtpUploadPath,
        FileStorePath,
        FtpUser,
        FtpPassword,
        FileRetentionPeriodType,
        FileRetentionPeriod,
        SupportFailureServer, //장애보고서 지원여부
        FailureReportUrl, //장애보고서 URL
        FailureRefreshInterval, //장애이력 조회시 자동 refresh 주기 (단위는 sec)
        /// <summary>
        /// The comment on this member repeats the one on FailureRefreshInterval. Only the shown
        /// member name distinguishes this setting.
        /// </summary>
        HealthCheckPollingInterval, //장애이력 조회시 자동 refresh 주기 (단위는 sec)
        EnableRtspServer,   //RTSP 서버 지원 Enable
        RtspPort,       //RTSP 포트
    }

    public enum InteropServerSettings
    {
        UseLogFileWatcher,
        SupportFailureServer, //장애 관리 지원 여부
                              //2010.08.13
        UpdateConnectionStatus,
        DefaultRtspPort
    }

    /// <summary>
    /// None = 0 is the default, so a value that was never set means no master password.
    /// </summary>
    public enum MasterPasswordType
    {
        None = 0,
        Password = 1,       // 마스터 비밀번호를 사용자에게 표시
        KeyPassword = 2,    // 마스터 비밀번호를 키로 복호화
    }

    /// <summary>
    /// HealthCheckSettings
    /// </summary>
    public enum HealthCheckSystemSettings
    {
        UseDeviceHealthCheck,       // 방문게이트와 자동연결 장비만 헬스체크하겠다
        MasterPasswordType,         // 마스터 비밀번호 타입
        UseSSHealthCheck,           // 지정 IP 레코딩 서버 헬스체크
        ChangeDevicePassword,       // 자동 비밀번호 변경
        UseDSI,                     // DSI 사용 여부
        UseFailureManagement        // 장애 관리 사용 여부
    }

    /// <summary>
    /// HealthCheckSetting Names
    /// </summary>
    public enum HealthCheckSettingNames
    {
        LoginName,
        LoginPassword,
    }

    public enum RecordingSpaceUsage
    {
        Recording = 0, // Used for recording data
        Backup = 1, // Used for network backup data
        Failover = 2, // Used for failover data
        Image = 3 // Used for archiving image
    }

    /// <summary>
    /// Values are explicit and not contiguous: DSK is 10 and WAV is 100. Pick new numbers that do
    /// not fall into a gap meant for something else.
    /// </summary>
    public enum FileType
    {
        Unknown = 0,
        JPG = 1,
        BMP = 2,
        GIF = 3,
        PNG = 4,
        ICO = 5,
        MPG = 6,
        HTML = 7,
        EXE = 8,
        XLS = 9,
        DSK = 10,
        WAV = 100

    } // enum FileType

    // enum SavedFileType
    public enum SavedFileType
    {
        Undefined = 0,
        RegistrationNumber = 1,
        VideoDetection = 2
    } // enum SavedFileType

    // enum SharedTypeEnum
    public enum SharedTypeEnum
    {
        Undefined = 0,
        EventAction = 1,
        Map = 2,
        Private = 3,
        User = 4,
        Recognition = 1000,
        RecognitionWave = 1001,
        Wave = 5
    } // enum SharedTypeEnum

    public enum RecordingDataTypeEnum
    {
        None,
        Video,
        Audio,
        VideoAndAudio,
        Alarm
    } // enum RecordingDataTypeEnum

    public enum RecordingCodecType
    {
        Unknown = 0,
        MJPEG = 1,
        MPEG4 = 2,
        H264 = 3,
    }   // enum RecordingCodecType

    // enum StreamSettingType
    public enum StreamSettingType
    {
        Live,
        Recording,
        Alarm
    } // enum StreamSettingType

    // enum LogMode
    public enum LogMode
    {
        Disabled,
        Always,
        Manual
    } // enum LogMode

    // enum MacroCommandType
    public enum MacroCommandType
    {
        ExecuteAction,
        Wait
    } // enum MacroCommandType

    // enum Month
    public enum MonthEnum
    {
        None = 0,
        January = 1,
        February = 2,
        March = 3,
        April = 4,
        May = 5,
        June = 6,
        July = 7,
        August = 8,
        September = 9,
        October = 10,
        November = 11,
        December = 12
    } // enum Month

    // enum SettingType
    public enum SettingTypeEnum
    {
        Include = 0,
        Exclude = 1,
    } // enum SettingType

    // enum SettingValueType
    public enum SettingValueType
    {
        Undefined,
        Int,
        Bool,
        String,
        Point,
        Color
    } // enum SettingValueType

    // enum Recurrence
    public enum Recurrence
    {
        None,
        Daily,
        Weekly,
        Monthly,
        Yearly,
        Specific
    } // enum Recurrence

    // enum RecurrenceRangeType
    public enum RecurrenceRangeType
    {
        None,
        Count,
        EndDate
    } // enum RecurrenceRangeType

    // enum HostCustomField
    public enum HostCustomField
    {
        IsConnected,
        UserID,
    } // enum HostCustomField

    // enum SiteInfoKind
    public enum SiteInfoKind
    {
        Undefined,
        Country,
        State,
        City,
        Address,
        TimeZone,
        Latitude,
        Longitude,
        PrimaryContact,
        SecondaryContact,
        Owned,
        Maintenance,
        Company,
        OpenedDate,
        Phone,
        FirePhone,
        PolicePhone,
        EMail,
        Note1,
        Note2,
        Description
    } // enum SiteInfoKind

    // enum PermissionsEnum
    public enum PermissionsEnum
    {
        System_Search = 1,
        System_ViewAlarms = 2,
        System_EditAlarms = 3,
        System_ViewMaps = 4,
        System_ConfigManager = 5,
        System_AdminTool = 6,
        System_ModifyLayouts = 7,
        Site_AccessSite = 8,
        Site_PTZLockAccessLevel = 9,
        Site_InstantRecordingAccessLevel = 10,
        Device_AccessDevice = 11,
        Device_PTZControl = 12,
        Device_PTZExclusiveLock = 13,
        Device_InstantRecording = 14,
        Device_ExportVideo = 15,
        Device_PrintImages = 16,
        Macro_AccessMacro = 17,
        System_Recognition = 18,
        ViewLayout_ViewLayout = 19,
        System_ModifyPresets = 20,
        NetworkDevice_EndPointLogin = 21,
        Device_ExportImage = 22,
        System_ChangeExportExpirationDate = 23,     // 반출 임시저장물 만료 수정
        System_RestartNetworkDevice = 24,           // 네트워크 장치 재부팅 권한
        System_ReconnectNetworkDevice = 25,         // 네트워크 장치 재연결 권한
        System_DefaultAccessSite = 26,              // 기본 사이트 속성에 따라 사이트에 대한 Site_AccessSite 권한 처리
        System_DefaultAccessDevice = 27,            // 기본 장치 속성에 따라 장치에 대항 Device_AccessDevice 권한 처리
        System_ExportViewImage = 28,                // 화면 반출
        PlatesAccess = 29,
        ImageMapCalibration = 30,
        SystemAllowArchiveRecordings = 31,
        SystemChangeDefaultDevicePermissions = 32,
        SystemChangeDefaultSystemPermissions = 33,
        SystemMailboxChangeSettings = 34,
        DeviceChangePrivacySettings = 35,
        DeviceChangeMaskSettings = 36,
        // Interop Server: IMSP clients (OpenAPI events, playback and live video of SmartPolice mobiles)
        General_UseOpenAPI = 101,
        Video_RealtimePlayback = 102,
        ReadLiveVideo = 103,
        UploadToAirSync = 104,
        RunPropertyManager = 105,
        RunForensicMode = 106,
        RunForensicSearchManager = 107,
        RecordingIndication = 108,
        SpotMonitorAlarm = 109,
    }// enum PermissionsEnum

    // enum PermissionTypeEnum
    public enum PermissionTypeEnum
    {
        System,
        Site,
        Device,
        Macro,
        ViewLayout,
        NetworkDevice
    } // enum PermissionTypeEnum

    // enum PermissionStyle
    public enum PermissionStyle
    {
        /// <summary>
        /// AllowIfNotDefined means that when no permission row exists, access is granted.
        /// </summary>
        AllowDeny,
        AccessLevel,
        AllowIfNotDefined
    } // enum PermissionStyle

    // enum PrivilegeLevel
    public enum PrivilegeLevel
    {
        Denied = 0,
        Allowed = 1,
        AccessLevel = 2
    } // enum PrivilegeLevel
    
    // enum PrivilegeOwnerType
    public enum PrivilegeOwnerType
    {
        User = 0,
        Role = 1
    } // enum PrivilegeOwnerType

    // enum RelationActions (used to map ON DELETE to database)
    public enum RelationActions
    {
        NoAction,
        Cascade,
        SetNull
    } // enum RelationActions

    ///Marker Type
    public enum MarkerType
    {
        Camera = 0,
        PTZ,
        Relay,
        Sensor,
        MapLink,
        VideoServer,
        Server,
        AudioIn,
        AudioOut,

        GIS_CCTV = 100,             // CCTV 관리(사거리 CCTV)
        GIS_IllegalParking = 101,   // 불법주정차단속
        GIS_Tracking = 102,         // 이동체 추적
        GIS_IllegalTrash = 103,     // 불법 쓰레기 투기
        GIS_ChildrenProtection = 104, // 어린이 보호구역
        GIS_Fire = 105,             // 화재 감시
        GIS_ForestFire = 106,       // 산불 감시
        GIS_LoadCCTV = 107,         // 도로 CCTV
        GIS_ParkCCTV = 108,         // 공원 CCTV

        GIS_MultiPurpose = 150,     // 다목적 마커
        GIS_Facility = 200,         // 주요시설물

    } ///End of MarkerType
    ///////////////////////////////////////////////////////////////
    ///MapType
    public enum MapTypeEnum
    {
        Undefined = 0, // Undefined map type
        YahooMap = 1, // Yahoo Map
        CADMap = 2, // CAD Drawing
        ImageMap = 3, // Image Map (JPG, BMP, PNG and etc.)
        URLMap = 4, // Any types of maps based on URL (SK Map and etc.)
        NaverMap = 5, // Naver Map
    } ///End of MapTypeEnum
    ////////////////////////////////////////////////////////////////

    ///MotionIgnoreTimeRange
    public enum MotionIgnoreTimeRange
    {
        Min = 5,
        Max = 60,
        Default = 10
    }

    ///PreRecordingRange
    public enum PreRecordingRange
    {
        Min = 0,
        Max = 120,
        Default = 0
    }

    ///PostRecordingRange
    public enum PostRecordingRange
    {
        Min = 5,
        Max = 120,
        Default = 10
    }

    ///SunriseOffsetTimeRange
    public enum SunriseOffsetRange
    {
        Min = -300,
        Max = 300,
        Default = 0
    }

    ///SunsetOffsetTimeRange
    public enum SunsetOffsetRange
    {
        Min = -300,
        Max = 300,
        Default = 0
    }

    ///IPSRange
    public enum IPSRange
    {
        Min = 1,
        Max = 30,
        Default = 10
    }

    #region Extended for XML Image Export

    // enum FilterSettingType
    public enum FilterSettingType
    {
        None,
        Site,
        Status,
        CustomGroup,
        EventType,
        Alarm,
        AlarmPriority,
        Device,
        IncludeNonAlarmEvent,
        User,
        Server
    } // enum FilterSettingType

    // enum FilterMethodType
    public enum FilterMethodType
    {
        Allow = 0,
        Deny = 1
    } // enum FilterMethodType

    // enum ExpirationMethodType
    public enum ExpirationMethodType
    {
        NotUse = 0,
        ValidDate = 1,
        ExpireDate = 2
    }

    public enum LogXmlTypeEnum
    {
        Undefined = 0,
        Device = 1,
        Server = 2,
        User = 3,
        Role = 4,
        CustomGroup = 5,
        Alarm = 6,
        Macro = 7,
        Schedule = 8,
        MessageSendGroup = 9,
        EmergencyAgent = 10,
        EmergencyGroup = 11
    } // enum LogXmlTypeEnum

    #endregion Extended for XML Image Export

    /// <summary>
    /// 서비스 코드 타입
    /// </summary>
    public enum ServiceCodeType
    {
        CCTV = 1, // CCTV
        Recognition = 2, // Recognition
        Tracking = 3, // Tracking
    } // enum ServiceCodeType

    // enum MetadataProtocolType
    [Flags]
    public enum MetadataProtocolType
    {
        Undefined = 0,
        TCPServer = 1,
        TCPClient = 2,
        UDPServer = 4,
        UDPClient = 8
    } // enum MetadataProtocolType

    // enum MetadataDeviceModelSettingNames
    public enum MetadataDeviceModelSettingNames
    {
        Tracking_MaxTrackingGroupCount,
        Tracking_MaxTrackingGroupMemberCount,
        Tracking_MaxScenarioCount,
        Tracking_MaxZoomStep,
        Tracking_MinZoomStep,
        Tracking_MaxDelay,
        Tracking_MinDelay
    } // enum MetadataDeviceModelSettingNames

    // enum MetadataSettingNames
    public enum MetadataSettingNames
    {
        TrackingMember_IsTrackingCamera,
        TrackingMember_BasePoint_X,
        TrackingMember_BasePoint_Y,
        TrackingMember_BasePoint_Z,
        TrackingMember_EdgeBase_LeftTop_X,
        TrackingMember_EdgeBase_LeftTop_Y,
        TrackingMember_EdgeBase_RightTop_X,
        TrackingMember_EdgeBase_RightTop_Y,
        TrackingMember_EdgeBase_RightBottom_X,
        TrackingMember_EdgeBase_RightBottom_Y,
        TrackingMember_EdgeBase_LeftBottom_X,
        TrackingMember_EdgeBase_LeftBottom_Y,
        TrackingMember_EdgeAdjust_LeftTop_X,
        TrackingMember_EdgeAdjust_LeftTop_Y,
        TrackingMember_EdgeAdjust_RightTop_X,
        TrackingMember_EdgeAdjust_RightTop_Y,
        TrackingMember_EdgeAdjust_RightBottom_X,
        TrackingMember_EdgeAdjust_RightBottom_Y,
        TrackingMember_EdgeAdjust_LeftBottom_X,
        TrackingMember_EdgeAdjust_LeftBottom_Y,
        TrackingMember_Tracking_AutoMode,
        TrackingMember_Tracking_ZoomStep,
        TrackingMember_Tracking_DelayTime
    } // enum MetadataSettingNames

    /// <summary>
    /// 제품 타입 : VMS, CMS, NVR
    /// </summary>
    public enum ProductTypeEnum : uint
    {
        VMS,
        CMS,
        NVR,
        OpenEventAnalyzer,
        Package,
        Medium,
        MobileX,
        Dranetia,
        Owl,
        Unknown
    }
}
