namespace Teldalia.Common.VideoSystem.Interfaces
{
    /// <summary>
    /// A command for the video core: the numbers of its service and command and the names of its
    /// parameters (a storage server sends talk commands straight to the core with these).
    /// </summary>
    public class VideoCommand
    {
        public static class ServiceType
        {
            public const int Device = 1;
        }

        public static class CommandType
        {
            public const int StartTalkListen = 601;
            public const int StopTalkListen = 602;
        }

        public static class ParameterName
        {
            public const string SessionID = "SessionID";
            public const string DeviceID = "DeviceID";
            public const string ErrorCode = "@ErrorCode";
        }
    }
}
