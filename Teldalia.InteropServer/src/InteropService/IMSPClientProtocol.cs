using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using Teldalia.Common.Entities;
using Teldalia.InteropServer.InteropService.OpenAPI;
using Teldalia.InteropServer.Streams;

namespace Teldalia.InteropServer.InteropService
{
    public enum IMSPCommandCategory
    {
        General,
        Data,
        Camera,
        Notification,
        SmartPolice,
        OpenAPI
    }

    /// <summary>
    /// The content bocy of NSP Message should be written in XML format with XML declation(eg. <?xml version="1.0" encoding="UTF-8"?>)
    /// </summary>
    public enum IMSPCommandType
    {
        Undefined,
        KeepAlive,

        Login,
        ReportEvent,
        RequestEvent,
        LoginSession,
        ChangePassword,
        GetOption,
        SetOption,
        Application,

        GetIPDevices = 0x10000,
        GetIPDevice,
        GetCameras,
        GetCameraStatus,
        GetServers,
        GetMarkers,
        UpdateUser,

        PresetMove = 0x20000,

        NotifyEvent = 0x30000,

        /// <summary>
        /// Starts at 0x40001, so the following members run 0x40002 onward.
        /// </summary>
        SetSmartPoliceInfo = 0x40001,
        RequestSmartAlarm,
        ResponseSmartAlarm,
        CloseSmartAlarm,
        CompletedSmartAlarm,
        PTZCommand,
        RestartServer,          // 서버 프로세스 강제 재시작
        SetGcmNotifyInfo,       // 이벤트뷰 usercode, phonenumber, sessionid 동기화
        StandbySmartPolice,     // Disable 기능

        /// <summary>
        /// Restarting at 0x40010 keeps the members above it below this value; adding more above
        /// could collide.
        /// </summary>
        IgnoreAlarm = 0x40010, // 알람 취소
        RequestSessionInfo, // 운영 상황 전파 (IMSP 전용)
        ResponseSessionInfo, // 운영 상황 전파 (IMSP 전용)
        RequestAssignedDevice, // 최근 운영 카메라 리스트 요청
        ResponseAssignedDevice, // 최근 운영 카메라 리스트 응답
        RequestEventLog, // Event Info. List 요청
        ResponseEventLog, // Event Info. List 응답
        SearchCommand, // (IMSP 전용) SearchCommand 포워딩
        RequestEventLogInfo, // Main Server : Event 발생정보 조회 요청
        ResponseEventLogInfo, // Main Server -> 요청자: Event 발생정보 조회 응답
        /// <summary>
        /// Members above end at 0x4001A, so this jump to 0x40020 leaves no overlap.
        /// </summary>
        RequestDeviceLocation = 0x40020, //Tablet -> Medium: Device 위치 조회
        ResponseDeviceLocation, //Medium -> Tablet: Device 위치 응답
        AssignGetawayCar, //Shared -> Main: 출동차량 등록

           
        #region 같은 Category에 정의하기 위하여 IMSPCommandType에 재 정의함.

        NStartVideo = 0x50001,
        NStopVideo,

        NServerConnectionInfo,

        NDeviceInfo,
        NCameraInfo,
        NPTZCommand,

        NHealthCheckData,

        NStartSearch,
        NStopSearch,
        /// <summary>
        /// Members from 0x50001 reach 0x50009 before this jump, so the explicit value leaves a gap
        /// rather than a clash.
        /// </summary>
        NSearchCommand = 0x50010,
        NCameraStatus,
        NGetRecordData,
        NStartMultiVideo,
        NStopMultiVideo,

        NRelayStatus,
        NSetRelay,

        NStartAudioIn, // Audio In 
        NStopAudioIn, // Audio In

        NStartAudioOut, // Audio Out To WAVE File
        /// <summary>
        /// Explicit value; the member before it is 0x5001A, so inserting past it would collide with
        /// this one.
        /// </summary>
        NStopAudioOut = 0x50020,

        #endregion
    }
    /// <summary>
    /// Codes follow HTTP-like ranges: 200 success, 4xx request problems, 5xx and 6xx server and
    /// device problems.
    /// </summary>
    public enum IMSPErrorCode
    {
        OK = 200,

        UnknownCommand = 400,
        UnknownContentEncoding = 401,
        InvalidContent = 402,
        InvalidEndSyntax = 403,
        InvalidSyntax = 404,

        AuthorizeFail = 405,
        Unauthorized = 406,
        UserPasswordExpired = 407,
        InvalidPassword = 408,
        PermissionDenied = 409,
        MaxConnectionError = 410,

        MismatchVersion = 500,
        InternalServerError = 501,
        DataStoreNotReady = 502,
        RequestDataNotFound = 503,
        ResponseContentError = 504,
        MainServerNotReady = 505,
        ChannelNotFound = 600,

        HealthCheckIsDisabled = 601,
        RequestedCommandIsNotAvailable = 602,
        RequestedCommandExecutionFailed = 603,

        RequestedNumberIsNotSet = 604,
        RequestedNumberIsAlreadySet = 605,

        StorageSeverIsNotAvailable = 606,
        WatchDogIsNotAvailable = 607
    }

    public enum IMSPFieldKind
    {
        None,

        MessageID,
        FieldType,
        Command,
        ContentEncoding,
        ContentLength,
        Content,
    }

    public enum IMSPFieldType
    {
        String,
        Hex
    }

    /// <summary>
    /// None and Ascii both equal 1, so the two cannot be told apart by value.
    /// </summary>
    public enum IMSPConentEncodingType
    {
        Undefined,
        None,
        Ascii = 1,
        Base64 = 2,
        UTF8 = 3,
        UTF16 = 4,
        DEFAULT = 0
    }


}
