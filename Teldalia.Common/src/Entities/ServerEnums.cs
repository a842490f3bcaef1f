using System;
using Teldalia.Common.Client;


namespace Teldalia.Common.Entities
{
    public enum ServerPermissionEnum
    {
        AllowView = 0,
        AllowAdminister = 1,
        CountOfPermission,
        /// <summary>
        /// Unknown is -1 so that it never collides with CountOfPermission. CountOfPermission is 2,
        /// the number of real permissions before it, so any new permission must go before
        /// CountOfPermission.
        /// </summary>
        Unknown = -1 // 2019.12.09 6 -> -1로 변경 : TypeCode.GetHashCode() 리턴값 -1
    }

    public enum ServerSettingKeys
    {
        General,
        InteropServer,
        StorageServer,
        MediaControlServer
    }

    public enum ServerStatus
    {
        None,
        Connected,
        Disconnected,
        RemotingConnectFail,
        RemotingPortFail,
        PingRequestFail,
        Unknown
    }

    public enum ServerType
    {
        Undefined,
        MediaControlServer,
        StorageServer,
        RemoteGateway,
        InteropServer,
        LPRServer,
        MobileServer,
        RecognitionServer
    }

    public enum StorageStatusType
    {
        Normal,
        Smart
    }

    public enum StorageUseType
    {
        All,
        RecordingOnly,
        FailoverOnly,
        BackupOnly
    }

    public enum StorageServerSettingNames
    {
        IsHealthCheckEnabled,           // 헬스 체크 설정 사용 여부
        HealthCheckInterval,            // 헬스 체크 간격 설정

        IsHCRecordingHoursEnabled,      // 녹화 시간 체크 사용 여부
        HCRecordingHoursValue,          // 녹화 시간 체크 값
        HCRecordingHoursDuration,       // 녹화 시간 체크 지속시간

        IsHCDiskWritingBPSEnabled,      // 디스크 기록 체크 사용 여부
        HCDiskWritingBPSValue,          // 디스크 기록 체크 값
        HCDiskWritingBPSDuration,       // 녹화 시간 체크 지속시간

        IsHCWritingFailEnabled,         // 저장 실패 체크 사용 여부
        HCWritingFailDuration,          // 저장 실패 체크 지속시간

        IsHCRecordSignalLossEnabled,    // 녹화 신호 유실 체크 사용 여부
        HCRecordSignalLossDuration,     // 녹화 신호 유실 체크 지속시간

        IsHCRecordingLostEnabled,       // 프레임당 데이터 유실 체크 사용 여부
        HCRecordingLostPercentValue,    // 프레임당 데이터 유실 체크 퍼센트 값
        HCRecordingLostPercentDuration, // 프레임당 데이터 유실 체크 지속시간
    }

    public enum MediaControlServerSettingNames
    {
        /// <summary>
        /// The remark says other code refers to this member by its position, so do not move it or
        /// insert anything before it.
        /// </summary>
        LimitConfigManager,             // 설정툴 접속 제한 ※enum값 참조되어 위치 변경되면 안됨
        EventActionRetentionPeriod,     // 이벤트/액션로그/장비상태/액션로그/로그인정보 보관 기간
        HealthCheckRetentionPeriod,     // 헬스체크 보관 기간 
        EndPointLogRetentionPeriod,     // 통신Log 보관 기간
    }

    public enum RetentionPeriodType
    {
        Month,
        Day
    }

    /// <summary>
    /// GISSafetyState
    /// </summary>
    public enum GISSafetyStateType
    {
        SOSStandby = 1, // 신고대기
        SOSTransfer = 2, // 신고이첩
        SOSDirectHandle = 3, // 신고직접처리
        SOSCompleted = 4, // 신고종결
    }
}
