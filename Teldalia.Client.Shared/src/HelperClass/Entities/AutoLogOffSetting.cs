using System;
using System.ComponentModel;
using System.Threading;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// Arguments of an auto log-off: the kind of log-off that came due.
    /// </summary>
    public class AutoLogOffHandlerArgs : EventArgs
    {
        public AutoLogOffHandlerArgs(AutoLogOffType autoLogOffType)
        {
            AutoLogOffType = autoLogOffType;
        }

        public AutoLogOffType AutoLogOffType { get; private set; }
    }

    /// <summary>
    /// A user's auto log-off: after a period from the log-in (DateSetting: DayOfPeriod days and
    /// HourOfPeriod hours) or at a fixed time (DateTimeSetting: DateTimeOfPeriod). While enabled,
    /// AutoLogOffHandlerEvent is raised once the log-off time, less the warning time (AlarmDay
    /// days and AlarmHour hours), has come.
    /// </summary>
    public class AutoLogOffSetting : INotifyPropertyChanged
    {
        private const int CheckIntervalMilliseconds = 30000;

        private AutoLogOffType logOffType;
        private int alarmDay;
        private int alarmHour;
        private int dayOfPeriod;
        private int hourOfPeriod;
        private string dateTimeOfPeriod = DateTime.MinValue.ToString();
        private DateTime logOffTime = DateTime.MaxValue;
        private bool enable;
        private Timer timer;

        public event PropertyChangedEventHandler PropertyChanged;
        public event AutoLogOffHandler AutoLogOffHandlerEvent;

        public AutoLogOffType LogOffType
        {
            get { return logOffType; }
            set { if (logOffType != value) { logOffType = value; OnPropertyChanged("LogOffType"); } }
        }

        public int AlarmDay
        {
            get { return alarmDay; }
            set { if (alarmDay != value) { alarmDay = value; OnPropertyChanged("AlarmDay"); } }
        }

        public int AlarmHour
        {
            get { return alarmHour; }
            set { if (alarmHour != value) { alarmHour = value; OnPropertyChanged("AlarmHour"); } }
        }

        public int DayOfPeriod
        {
            get { return dayOfPeriod; }
            set { if (dayOfPeriod != value) { dayOfPeriod = value; OnPropertyChanged("DayOfPeriod"); } }
        }

        public int HourOfPeriod
        {
            get { return hourOfPeriod; }
            set { if (hourOfPeriod != value) { hourOfPeriod = value; OnPropertyChanged("HourOfPeriod"); } }
        }

        /// <summary>
        /// The fixed log-off time of DateTimeSetting, as text.
        /// </summary>
        public string DateTimeOfPeriod
        {
            get { return dateTimeOfPeriod; }
            set { if (dateTimeOfPeriod != value) { dateTimeOfPeriod = value; OnPropertyChanged("DateTimeOfPeriod"); } }
        }

        /// <summary>
        /// Whether the user is warned ahead of the log-off.
        /// </summary>
        public bool InformationDisplayedMessage
        {
            get { return alarmDay > 0 || alarmHour > 0; }
        }

        public DateTime LogOffTime
        {
            get { return logOffTime; }
        }

        /// <summary>
        /// Enabling counts the log-off time from now and starts watching it; disabling stops.
        /// </summary>
        public bool Enable
        {
            get { return enable; }
            set
            {
                if (enable == value)
                    return;
                enable = value;
                if (enable)
                {
                    UpdateLogOffTime();
                    timer = new Timer(CheckLogOffTime, null, CheckIntervalMilliseconds, CheckIntervalMilliseconds);
                }
                else if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        /// <summary>
        /// Counts the log-off time again from now (a postponed log-off).
        /// </summary>
        public void UpdateLogOffTime()
        {
            switch (logOffType)
            {
                case AutoLogOffType.DateSetting:
                    logOffTime = DateTime.Now.AddDays(dayOfPeriod).AddHours(hourOfPeriod);
                    break;
                case AutoLogOffType.DateTimeSetting:
                    DateTime fixedTime;
                    logOffTime = DateTime.TryParse(dateTimeOfPeriod, out fixedTime) && fixedTime > DateTime.MinValue ? fixedTime : DateTime.MaxValue;
                    break;
                default:
                    logOffTime = DateTime.MaxValue;
                    break;
            }
        }

        public void ResetChangeFlags()
        {
        }

        private void CheckLogOffTime(object state)
        {
            if (!enable || logOffTime == DateTime.MaxValue)
                return;
            if (DateTime.Now < logOffTime.AddDays(-alarmDay).AddHours(-alarmHour))
                return;

            // Not due again until the handler postpones it (UpdateLogOffTime) or disables it.
            DateTime dueTime = logOffTime;
            AutoLogOffHandler handler = AutoLogOffHandlerEvent;
            if (handler != null)
                handler(this, new AutoLogOffHandlerArgs(logOffType));
            if (logOffTime == dueTime)
                logOffTime = DateTime.MaxValue;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
