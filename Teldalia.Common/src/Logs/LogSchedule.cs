/*
 * Copies a Schedule's ID and ScheduleName into a serializable LogBase record; no description is
 * taken from the schedule.
 */
using Teldalia.Common.Entities;
using System;

namespace Teldalia.Common.Logs
{
    [System.Serializable]
    public class LogSchedule : LogBase
    {
        public LogSchedule()
            : base()
        {

        }

        /// <summary>
        /// A null schedule throws NullReferenceException when its ID is read.
        /// </summary>
        public LogSchedule(Schedule schedule)
        {
            this.id = schedule.ID;
            this.name = schedule.ScheduleName;
        }
        public LogSchedule(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
