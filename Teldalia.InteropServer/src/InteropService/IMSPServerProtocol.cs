using Teldalia.Common.Entities;
using Teldalia.InteropServer.InteropService.OpenAPI;
using Teldalia.InteropServer.Streams;

namespace Teldalia.InteropServer.InteropService
{
    public enum DeviceFilterMethod
    {
        DeviceModel,
        CustomGroup
    }
}
namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// 자식 세션 구분을 위한 type
    /// 서로 다른 세션의 경우 기본적으로 생성되는 session을 유지시키고 
    /// 특정 작업(RealTime, PlayBack, 실시간 알림 등의 이벤트 수신 등) 수행을 위해 자식 세션을 생성하여 관리한다.
    /// Acivity의 타입에 따라 임의의 자식세션을 생성한 후 그 세션을 기반으로 작업을 수행한다.
    /// </summary>
    public enum IMSPChildSessionType
    {
        Master,
        Event,
        LiveSession,
        PlayBackSession,
        Task
    }

}
namespace Teldalia.InteropServer.InteropService.OpenAPI
{
    /// <summary>
    /// Order fixes the numeric values from 0; inserting a member shifts every later code.
    /// </summary>
    public enum NPTZCommandType
    {
        PTZMove,
        PTZStop,
        TourStart,
        TourStop,
        ZoomIn,
        ZoomOut,
        FocusIn,
        FocusOut,
        PTZLock,
        PTZUnLock,
        IrisOpen,
        IrisClose,
        SetPreSet,
        MovePreSet,
        ClearPreSet,
        AuxOn,
        AuxOff,
        WiperOn,
        WiperOff,
        LightOn,
        LightOff,
    }

    /// <summary>
    /// Values run 0 to 6 in declaration order; inserting a member shifts later codes.
    /// </summary>
    public enum NSearchCommand
    {
        SeekTime,
        PlayFWD,		// Play Forward
        PlayBWD,		// Play Backward
        StepFWD,		// Step Forward
        StepBWD,		// Step Backward
        SetSpeed,		// playing speed
        Stop		// Stop Search
    }


    /// <summary>
    /// Values 0 to 7 follow declaration order; SaveMode_NONE is pinned at 255 apart from them.
    /// </summary>
    public enum eRecordSaveMode
    {
        SaveMode_NORECORDING,
        SaveMode_CONTINUOUS,
        SaveMode_MOTION,
        SaveMode_SENSOR,
        SaveMode_INSTANT,
        SaveMode_INTENSIVE,
        SaveMode_ACCESSCONTROL,
        SaveMode_ATM,
        SaveMode_NONE = 255,
    }
}
namespace Teldalia.InteropServer.Streams
{
    public delegate void EventDataPacketHandler(Interfaces.IServerStreamPacketBase eventDataPacket);
    public delegate void RecordDataPacketHandler(Interfaces.IServerStreamPacketBase recordDataPacket);
    
    public delegate void StreamPacketHandler(Teldalia.InteropServer.Interfaces.IServerStreamPacketBase streamPacket);
    public delegate void StreamStatusHandler(IMSPNStreamStatus streamStatus);
}
