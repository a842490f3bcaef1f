using System;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.ScheduleViewControl
{
    /// <summary>
    /// One time range that the schedule view shows as selected: its weekday, its start and end, and
    /// whether the end falls on the next day.
    /// </summary>
    public class ScheduleData
    {
        public ScheduleData(WeekdayEnum weekDay, DateTime timeFrom, DateTime timeTo, bool isDayAfter)
        {
            WeekDay = weekDay;
            TimeFrom = timeFrom;
            TimeTo = timeTo;
            IsDayAfter = isDayAfter;
        }

        public WeekdayEnum WeekDay { get; private set; }
        public DateTime TimeFrom { get; private set; }
        public DateTime TimeTo { get; private set; }
        public bool IsDayAfter { get; private set; }
    }
}
