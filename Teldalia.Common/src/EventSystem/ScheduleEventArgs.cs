/*
 * Event arguments raised when a schedule rises or falls. One flag given to the constructor sets
 * both EventType and ScheduleEventType, so the two agree unless a setter changes one of them
 * later.
 */
#region

using System;
using Teldalia.Common.Entities;

#endregion

namespace Teldalia.Common.EventSystem
{
    public class ScheduleEventArgs : EventArgs
    {
        public ScheduleEventArgs(int scheduleID, bool isRiseSchedule, string timeZoneID)
        {
            ScheduleID = scheduleID;
            // For example, true gives ScheduleRise here and Rise on the next line.
            EventType = isRiseSchedule ? EventTypeEnum.ScheduleRise : EventTypeEnum.ScheduleFall;
            ScheduleEventType = isRiseSchedule ? ScheduleEventType.Rise : ScheduleEventType.Fall;
            TimeZoneID = timeZoneID;
        }
        public int ScheduleID { get; set; }

        /// <summary>
        /// 计划启动/停止
        /// </summary>
        public ScheduleEventType ScheduleEventType { get; set; }

        /// <summary>
        /// 事件类型：计划启动或计划停止
        /// </summary>
        public EventTypeEnum EventType { get; set; }

        public string TimeZoneID { get; set; }
    }
}
