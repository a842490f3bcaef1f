/*
 * Reports the result of a seek command to subscribers. Session and context IDs are taken from the
 * command item once, in the constructor. IsError reads the command context's state on each call.
 * Event type, times, frame counts and device come from the SeekEvent, which may be null; each of
 * those properties then returns a sentinel such as Undefined, -1, DateTime.MinValue or 0.
 */
using System;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Events.ResultOfStreaming;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void SeekEventEventHandler(object sender, SeekEventEventArgs e);

    public class SeekEventEventArgs : EventArgs
    {
        #region Private Fields
        
        private int _sessionID = 0;
        private int _contextID = 0;

        private CommandItem _command = null;

        private SeekEvent _seekResult = null;
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The command must not be null and must carry input parameters and a context, because both
        /// IDs are read here; the seek result may be null.
        /// </summary>
        public SeekEventEventArgs(CommandItem command, SeekEvent seekResult)
        {
            _command = command;

            _sessionID = command.InputParameters.GetAsInteger("SessionID");
            _contextID = command.Context.ContextID;

            _seekResult = seekResult;
        }

        #endregion Public Constructors

        # region Public Properties
        
        /// <summary>
        /// Timeout counts as an error just like Error. The context state is read on every call,
        /// not captured at construction.
        /// </summary>
        public bool IsError
        {
            get
            {
                if (_command.Context.State == CommandContext.ContextState.Error ||
                    _command.Context.State == CommandContext.ContextState.Timeout)
                {
                    return true;
                }
                return false;
            }
        }

        public int SessionID
        {
            get { return _sessionID; }
        }

        public EventTypeEnum EventTypeEnum
        {
            get
            {
                if (_seekResult == null) return EventTypeEnum.Undefined;
                // A cast from the raw ID, so an ID that matches no named value still comes back as
                // that number, not as Undefined.
                return (EventTypeEnum)_seekResult.EventTypeID;
            }
        }

        public int EventTypeID
        {
            get
            {
                if (_seekResult == null) return -1;
                return _seekResult.EventTypeID;
            }
        }

        /// <summary>
        /// Only UTC times are converted; Local and Unspecified kinds pass through as stored. For
        /// example, a UTC 12:00 read on a machine at UTC+2 returns 14:00 local.
        /// </summary>
        public DateTime FromTime
        {
            get
            {
                if (_seekResult == null) return DateTime.MinValue;
                if (_seekResult.FromTime.Kind == DateTimeKind.Utc)
                    return _seekResult.FromTime.ToLocalTime();
                return _seekResult.FromTime;
            }
        }

        public DateTime ToTime
        {
            get
            {
                if (_seekResult == null) return DateTime.MinValue;
                if (_seekResult.ToTime.Kind == DateTimeKind.Utc)
                    return _seekResult.ToTime.ToLocalTime();
                return _seekResult.ToTime;
            }
        }

        public DateTime EventTime
        {
            get
            {
                if (_seekResult == null) return DateTime.MinValue;
                if (_seekResult.EventTime.Kind == DateTimeKind.Utc)
                    return _seekResult.EventTime.ToLocalTime();
                return _seekResult.EventTime;
            }
        }

        public int PreFrameCount
        {
            get
            {
                if (_seekResult == null) return 0;
                return _seekResult.PreFrameCount;
            }
        }

        /// <summary>
        /// Maps to the result's FrameCount, the counterpart of PreFrameCount.
        /// </summary>
        public int PostFrameCount
        {
            get
            {
                if (_seekResult == null) return 0;
                return _seekResult.FrameCount;
            }
        }

        public int EventDeviceID
        {
            get
            {
                if (_seekResult == null) return -1;
                return _seekResult.EventDeviceID;
            }
        }
        
        public int ContextID
        {
            get { return _contextID; }
        }

        #endregion Public Properties
    }
}
