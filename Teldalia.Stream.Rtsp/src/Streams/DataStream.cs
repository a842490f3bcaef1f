using System;

namespace Teldalia.Stream.Rtsp.Streams
{
    /// <summary>
    /// A source fed by the video system: a live stream of a device (session 0), or the playback
    /// of a search session.
    /// </summary>
    public class DataStream : RtpSource
    {
        private string userName;
        private string password;
        private AuthenticationType authentication;

        /// <summary>
        /// Live stream streamNo of a device.
        /// </summary>
        public DataStream(int deviceID, int streamNo, string name, string userName, string password, AuthenticationType authentication)
            : base(deviceID, streamNo, name)
        {
            this.userName = userName;
            this.password = password;
            this.authentication = authentication;
        }

        /// <summary>
        /// Playback of a search session; name is the key of its search URL.
        /// </summary>
        public DataStream(int deviceID, string name, int sessionID)
            : base(deviceID, 0, name)
        {
            SessionID = sessionID;
            authentication = AuthenticationType.None;
        }
    }
}
