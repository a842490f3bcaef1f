/*
 * Tracks two video health flags, record failure and video loss, each with the UTC time its value
 * last changed, and raises PropertyChanged only when a flag actually flips. The failure checks
 * report a problem only when a flag is set and has stayed set longer than a caller-given
 * threshold, so short flips are ignored. Clone copies flags and timestamps directly, without
 * firing events.
 */
using System;
using System.ComponentModel;
using Teldalia.Common.UnmanagedLibraries;

namespace Teldalia.Common.UnmanagedLibraries
{
    [Serializable]
    public class HealthCheckVideo : IHealthCheckItem, INotifyPropertyChanged
    {
        #region Event Handlers
        /// <summary>
        /// Keeps subscribers out of serialization; after deserialization the event is null until
        /// someone subscribes again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propName)
        {
            if (PropertyChanged == null) return;
            this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
        #endregion
        #region Member Variables
        private bool _recordFailStatus;
        /// <summary>
        /// Starts at construction time, so a flag set through the two-argument constructor counts
        /// its age from when the object was built.
        /// </summary>
        private DateTime _recordFailChangedTime = DateTime.UtcNow;
        private bool _videoLossStatus;
        private DateTime _videoLossChangedTime = DateTime.UtcNow;
        #endregion

        public HealthCheckVideo()
        {
            
        }

        /// <summary>
        /// Assigns the fields directly, so no timestamp update and no PropertyChanged event happen
        /// here.
        /// </summary>
        public HealthCheckVideo(bool isRecordFail, bool isVideoLoss)
        {
            this._recordFailStatus = isRecordFail;
            this._videoLossStatus = isVideoLoss;
        }
        #region Member Methods
        public bool RecordFailStatus
        {
            get { return _recordFailStatus; }
            set
            {
                // Skipping equal values keeps the timestamp at the last real change rather than
                // the last write.
                if (_recordFailStatus == value)
                    return;
                _recordFailStatus = value;
                _recordFailChangedTime = DateTime.UtcNow;
                OnPropertyChanged("RecordFailStatus");
            }
        }

        public DateTime RecordFailChangedTime
        {
            get { return _recordFailChangedTime; }
        }

        public bool VideoLossStatus
        {
            get { return _videoLossStatus; }
            set
            {
                if (_videoLossStatus == value)
                    return;
                _videoLossStatus = value;
                _videoLossChangedTime = DateTime.UtcNow;
                OnPropertyChanged("VideoLossStatus");
            }
        }

        public DateTime VideoLossChangedTime
        {
            get { return _videoLossChangedTime; }
        }

        public bool IsRecordFailure(TimeSpan threshold)
        {
            return IsRecordFailure(DateTime.UtcNow, threshold);
        }

        public bool IsRecordFailure(DateTime checkTime, TimeSpan threshold)
        {
            // The comparison is strict: with the flag set at 10:00:00 and a 30 s threshold, a
            // check at 10:00:20 or exactly 10:00:30 gives false, while 10:00:31 gives true.
            return RecordFailStatus && (checkTime - _recordFailChangedTime) > threshold;
        }

        public bool IsVideoLossFailure(TimeSpan threshold)
        {
            return IsVideoLossFailure(DateTime.UtcNow, threshold);
        }

        public bool IsVideoLossFailure(DateTime checkTime, TimeSpan threshold)
        {
            return VideoLossStatus && (checkTime - _videoLossChangedTime) > threshold;
        }

        public HealthCheckVideo Clone()
        {
            // The initializer can write private fields because it runs inside the same class, so
            // it bypasses the setters and keeps the original change times.
            var ret = new HealthCheckVideo{ 
                _recordFailStatus = this._recordFailStatus,
                _recordFailChangedTime = this._recordFailChangedTime,
                _videoLossStatus = this._videoLossStatus,
                _videoLossChangedTime = _videoLossChangedTime
            };

            return ret;
        }
        #endregion
    }
}
