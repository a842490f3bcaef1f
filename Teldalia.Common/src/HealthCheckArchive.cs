/*
 * Tracks two health flags, a bad disk and an abnormal temperature, each paired with the UTC time
 * it last changed, and raises PropertyChanged when a flag flips. The failure checks count a flag
 * as a failure only after it has stayed set longer than a given threshold. The changed times are
 * the state linking the setters to those checks. Clone copies the flags and times without firing
 * any events.
 */
using System;
using System.Data.SqlClient;

namespace Teldalia.Common
{
    [Serializable]
    public class HealthCheckArchive : IHealthCheckItem, System.ComponentModel.INotifyPropertyChanged 
    {
        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers are not carried
        /// along when the object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(string propName)
        {
            if (PropertyChanged == null)
            {
                return;
            }
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
        }

        #region Attribute
        bool _diskBadStatus;
        /// <summary>
        /// Starts at construction time, so a flag passed to the two-argument constructor counts as
        /// having changed when the object was created.
        /// </summary>
        DateTime _diskBadChangedTime = DateTime.UtcNow;
        bool _temperatureAbnormalStatus;
        DateTime _temperatureAbnormalChangedTime = DateTime.UtcNow;
        #endregion Attribute
        #region Constructor
        public HealthCheckArchive()
        {
        }

        public HealthCheckArchive(bool isDiskBad, bool isTempAbnormal)
        {
            _diskBadStatus = isDiskBad;
            _temperatureAbnormalStatus = isTempAbnormal;
        }
        #endregion Constructor
        #region Property
        public bool DiskBadStatus
        {
            get { return _diskBadStatus; }
            set 
            {
                // Assigning the current value returns early and keeps the original changed time,
                // so repeated reports of a bad disk do not restart the failure clock.
                if (_diskBadStatus == value)
                {
                    return;
                }

                _diskBadStatus = value; 
                _diskBadChangedTime = DateTime.UtcNow;
                OnPropertyChanged("DiskBadStatus");
            }
        }
        
        public DateTime DiskBadChangedTime
        {
            get { return _diskBadChangedTime;}
        }

        public bool TemperatureAbnormalStatus
        {
            get { return _temperatureAbnormalStatus; }
            set 
            {
                if (_temperatureAbnormalStatus == value)
                {
                    return;
                }

                _temperatureAbnormalStatus = value;
                _temperatureAbnormalChangedTime = DateTime.UtcNow;
                OnPropertyChanged("TemperatureAbnormalStatus");
            }
        }

        public DateTime TemperatureAbnormalChangedTime
        {
            get { return _temperatureAbnormalChangedTime; }
        }
        #endregion Property

        #region method
        public bool IsDiskFailure(TimeSpan threshold)
        {
            return IsDiskFailure(DateTime.UtcNow, threshold);
        }
        
        /// <summary>
        /// The comparison is strictly greater than. With the flag set at 10:00 and a 5-minute
        /// threshold, a check at 10:05 returns false and one at 10:06 returns true. A cleared flag
        /// always gives false.
        /// </summary>
        public bool IsDiskFailure(DateTime checkTime, TimeSpan threshold)
        {
            return DiskBadStatus && ((checkTime - _diskBadChangedTime) > threshold);
        }

        public bool IsTemperatureFailure(TimeSpan threshold)
        {
            return IsTemperatureFailure(DateTime.UtcNow, threshold);
        }

        /// <summary>
        /// Works the same way as the disk check, measured from the last temperature flag change.
        /// </summary>
        public bool IsTemperatureFailure(DateTime checkTime, TimeSpan threshold)
        {
            return TemperatureAbnormalStatus && ((checkTime -_temperatureAbnormalChangedTime) > threshold);
        }

        public HealthCheckArchive Clone()
        {
            // Fields are copied directly rather than through the setters, so the change times stay
            // as they are and no PropertyChanged is raised.
            HealthCheckArchive result = new HealthCheckArchive();
            result._diskBadStatus = this._diskBadStatus;
            result._diskBadChangedTime = this._diskBadChangedTime;
            result._temperatureAbnormalStatus = this._temperatureAbnormalStatus;
            result._temperatureAbnormalChangedTime = this._temperatureAbnormalChangedTime;

            return result;
        }
        #endregion method

    }
}
