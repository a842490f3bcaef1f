using System;
using System.Collections.Generic;
using System.Threading;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Common.EventSystem
{
    /// <summary>
    /// Watches the schedules of a data store. Each schedule is checked every second in its own
    /// time zone (the local one when it has none); when it turns on ScheduledEventFired is raised
    /// with a rise event, when it turns off with a fall event. IsScheduleOn answers for any
    /// schedule and time zone at the current moment.
    /// </summary>
    public static class Scheduler
    {
        private const int CHECK_PERIOD_MS = 1000;

        private static readonly object lockObj = new object();
        private static IDataStore dataStore;
        private static object eventService;
        private static Timer timer;
        private static Dictionary<int, bool> scheduleStates = new Dictionary<int, bool>();

        /// <summary>
        /// Raised on the timer thread with the event service given to Start as sender.
        /// </summary>
        public static event EventHandler<ScheduleEventArgs> ScheduledEventFired;

        public static bool IsRunning
        {
            get { lock (lockObj) return timer != null; }
        }

        public static string LocalTimeZone
        {
            get { return TimeZoneInfo.Local.Id; }
        }

        /// <summary>
        /// Starts watching the schedules of the data store. The state each schedule has at the
        /// start raises no event; only the changes after it do.
        /// </summary>
        public static void Start(IDataStore store, object schedulerEventService)
        {
            lock (lockObj)
            {
                if (timer != null)
                    return;

                dataStore = store;
                eventService = schedulerEventService;
                scheduleStates = ReadScheduleStates();
                timer = new Timer(CheckSchedules, null, CHECK_PERIOD_MS, CHECK_PERIOD_MS);
            }
        }

        public static void Stop()
        {
            lock (lockObj)
            {
                if (timer == null)
                    return;

                timer.Dispose();
                timer = null;
                scheduleStates.Clear();
            }
        }

        /// <summary>
        /// Whether the schedule covers the current moment in the given time zone. An unknown
        /// schedule is off; an unknown or empty time zone is taken as the local one.
        /// </summary>
        public static bool IsScheduleOn(int scheduleID, string timeZone)
        {
            IDataStore store = dataStore;
            if (store == null)
                return false;

            Schedule schedule = store.FindEntityByID<Schedule>(scheduleID);
            if (schedule == null)
                return false;

            return schedule.IsTimeInCoverage(GetTimeInZone(DateTime.UtcNow, timeZone));
        }

        private static DateTime GetTimeInZone(DateTime utcTime, string timeZone)
        {
            TimeZoneInfo zone = TimeZoneInfo.Local;
            if (!string.IsNullOrEmpty(timeZone))
            {
                try
                {
                    zone = TimeZoneInfo.FindSystemTimeZoneById(timeZone);
                }
                catch (TimeZoneNotFoundException)
                {
                }
                catch (InvalidTimeZoneException)
                {
                }
            }
            return TimeZoneInfo.ConvertTimeFromUtc(utcTime, zone);
        }

        private static string GetScheduleTimeZone(Schedule schedule)
        {
            return string.IsNullOrEmpty(schedule.TimeZone) ? LocalTimeZone : schedule.TimeZone;
        }

        private static Dictionary<int, bool> ReadScheduleStates()
        {
            Dictionary<int, bool> states = new Dictionary<int, bool>();
            DateTime now = DateTime.UtcNow;
            foreach (Schedule schedule in new List<Schedule>(dataStore.GetEntityList<Schedule>()))
            {
                if (schedule.IsDeleted)
                    continue;
                states[schedule.ScheduleID] = schedule.IsTimeInCoverage(GetTimeInZone(now, GetScheduleTimeZone(schedule)));
            }
            return states;
        }

        private static void CheckSchedules(object state)
        {
            List<ScheduleEventArgs> changes = new List<ScheduleEventArgs>();
            object sender;
            try
            {
                lock (lockObj)
                {
                    if (timer == null)
                        return;

                    sender = eventService;
                    Dictionary<int, bool> states = ReadScheduleStates();
                    foreach (Schedule schedule in new List<Schedule>(dataStore.GetEntityList<Schedule>()))
                    {
                        bool isOn;
                        bool wasOn;
                        if (!states.TryGetValue(schedule.ScheduleID, out isOn))
                            continue;
                        scheduleStates.TryGetValue(schedule.ScheduleID, out wasOn);
                        if (isOn != wasOn)
                            changes.Add(new ScheduleEventArgs(schedule.ScheduleID, isOn, GetScheduleTimeZone(schedule)));
                    }
                    scheduleStates = states;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return;
            }

            EventHandler<ScheduleEventArgs> handler = ScheduledEventFired;
            if (handler == null)
                return;
            foreach (ScheduleEventArgs e in changes)
            {
                try
                {
                    handler(sender, e);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }
    }
}
