namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Service numbers, command numbers and parameter names of commands the Storage Server sends
    /// straight to the video core.
    /// </summary>
    public static class VideoCommand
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
