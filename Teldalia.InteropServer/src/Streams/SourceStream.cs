using System;
using Teldalia.InteropServer.InteropService.OpenAPI;
using Teldalia.InteropServer.Services;
using Teldalia.InteropServer.Streams.Data;

namespace Teldalia.InteropServer.Streams
{
    /// <summary>
    /// A stream session of an OpenAPI client: video frames, timeline (record) data and event data
    /// that the derived stream receives are handed to the protocol sessions through its events.
    /// </summary>
    public class SourceStream
    {
        public RemoteServiceAdapter RemoteAdapter { get; set; }

        /// <summary>
        /// Video session ID of the stream in the video system.
        /// </summary>
        public int StreamSessionID { get; set; }

        public event StreamPacketHandler StreamPacketQueue;
        public event RecordDataPacketHandler RecordDataQueue;
        public event EventDataPacketHandler EventDataQueue;
        public event EventHandler StreamStopped;
        /// <summary>
        /// The sender is the pause state (a bool).
        /// </summary>
        public event EventHandler PlayPause;
        public event StreamStatusHandler StreamStatusChanged;

        protected void OnPacketReceived(StreamPacket packet)
        {
            StreamPacketHandler temp = StreamPacketQueue;
            if (temp != null)
            {
                temp(packet);
            }
        }

        protected void OnTimeLineReceived(RecordDataPacket packet)
        {
            RecordDataPacketHandler temp = RecordDataQueue;
            if (temp != null)
            {
                temp(packet);
            }
        }

        protected void EventDataPacketReceived(EventDataPacket packet)
        {
            EventDataPacketHandler temp = EventDataQueue;
            if (temp != null)
            {
                temp(packet);
            }
        }

        protected void OnStreamStopped()
        {
            EventHandler temp = StreamStopped;
            if (temp != null)
            {
                temp(this, EventArgs.Empty);
            }
        }

        protected void OnStreamStatusChanged(IMSPNStreamStatus status)
        {
            StreamStatusHandler temp = StreamStatusChanged;
            if (temp != null)
            {
                temp(status);
            }
        }

        protected void OnPlayPause(bool isPause)
        {
            EventHandler temp = PlayPause;
            if (temp != null)
            {
                temp(isPause, EventArgs.Empty);
            }
        }
    }
}
