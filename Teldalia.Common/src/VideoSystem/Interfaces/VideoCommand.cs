namespace Teldalia.Common.VideoSystem.Interfaces
{
    /// <summary>
    /// A command of the video system: the service it goes to, its command ID and the names of its
    /// parameters, as ControlService takes them.
    /// </summary>
    [System.Serializable]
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
