using System.Security.Cryptography;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// 라이센스 타입
    /// </summary>
    public enum LicenseType
    {
        TRIUMi,
        UDPVCAPCOpen
    }

    /// <summary>
    /// ServerChannelTypeEnum  서버 채널을 구분하기 위한 타입...
    /// </summary>
    public enum ServerChannelTypeEnum
    {
        Video,      //영상채널
        Mic,        //마이크채널
        Speaker,    //스피커채널
        Relay,      //릴레이 채널
        Sensor      //센서
    }
}
