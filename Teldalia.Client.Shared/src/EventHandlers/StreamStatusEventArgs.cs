using System;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void StreamStatusEventHandler(object sender, StreamStatusEventArgs e);

    /// <summary>
    /// A change of a streaming session reported by the video engine: started, stopped (with the
    /// reason), stream time changed (with the time and the play command) or play error.
    /// </summary>
    public class StreamStatusEventArgs : EventArgs
    {
        private int _sessionID;
        private StreamStatus _status;
        private PlayCommand _command;
        private DateTime _dateTime;
        private PlayStopReason _stopReason;

        public StreamStatusEventArgs(int sessionID, StreamStatus status, PlayCommand command, DateTime dateTime, PlayStopReason stopReason)
        {
            _sessionID = sessionID;
            _status = status;
            _command = command;
            _dateTime = dateTime;
            _stopReason = stopReason;
        }

        public StreamStatusEventArgs(int sessionID, StreamStatus status)
            : this(sessionID, status, PlayCommand.Stop, DateTime.MinValue, PlayStopReason.PlayStopReason_Unknown)
        {
        }

        public int SessionID { get { return _sessionID; } }
        public StreamStatus Status { get { return _status; } }
        public PlayCommand Command { get { return _command; } }
        /// <summary>
        /// Stream time of a ChangedTime report; MinValue for the other reports.
        /// </summary>
        public DateTime DateTime { get { return _dateTime; } }
        public PlayStopReason StopReason { get { return _stopReason; } }
    }
}
