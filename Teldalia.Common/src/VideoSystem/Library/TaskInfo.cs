/*
 * Tracks which UTC days of recording-detail data have been requested or completed for each device,
 * and turns an incoming query into the conditions still worth sending. CreateTaskConditions reads
 * and updates the per-device requesting and completed date lists. AddTask registers a sent work
 * item. UpdateTask advances that item on progress results, and on the final result it moves every
 * device-day the item covered from requesting to completed. Work items that get no result for more
 * than 30 seconds are purged, and every shared dictionary is guarded by locking _taskInfos.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Common.VideoSystem.Library
{
    /// <summary>
    /// Holds one sent query work item: a private copy of its condition, progress counters and the
    /// times used to decide expiry.
    /// </summary>
    internal class TaskInfo
    {
        public DateTime RequestTime;
        public DateTime LastReceivedTime;
        public Guid WorkItemGUID;
        public int WorkIndex;
        public int WorkCount;
        /// <summary>
        /// Hour keys formatted yyyyMMddHH in UTC, one per hour of the condition's range, filled by
        /// the constructor.
        /// </summary>
        public List<string> TimeList = new List<string>();
        public QueryRecordDetailCondition Condition;

        /*****************************************************
         *   Constructor  
         * **************************************************/
        public TaskInfo(Guid workItemGUID, QueryRecordDetailCondition condition)
        {
            // Truncates the UTC start to its hour and steps one hour while not past the UTC end,
            // so both end hours are included. A start of 10:25 and an end of 12:00 give keys for
            // hours 10, 11 and 12, and an end before the start gives an empty list.
            TimeSpan interval = TimeSpan.FromHours(1);
            DateTime fromTime = condition.StartOfTimeValue.ToUniversalTime();
            fromTime = new DateTime(fromTime.Year, fromTime.Month, fromTime.Day, fromTime.Hour, 0, 0, fromTime.Kind);
            DateTime endTime = condition.EndOfTimeValue.ToUniversalTime();

            while (fromTime <= endTime)
            {
                TimeList.Add(fromTime.ToString("yyyyMMddHH"));
                fromTime += interval;
            }
            // The condition is cloned so later changes by the caller do not alter the stored range
            // or devices; DeleteTasksByDeviceID edits this copy.
            Condition = (QueryRecordDetailCondition)condition.Clone();
            WorkItemGUID = workItemGUID;
            // Both times start at creation; LastReceivedTime is the one RemoveExpireTasks measures
            // against its 30-second limit.
            RequestTime = DateTime.UtcNow;
            LastReceivedTime = DateTime.UtcNow;
        }

        /// <summary>
        /// Records progress from an intermediate result and refreshes LastReceivedTime, which keeps
        /// the item from being purged as expired.
        /// </summary>
        public void UpdateTask(int workIndex, int workCount)
        {
            WorkIndex = workIndex;
            WorkCount = workCount;
            LastReceivedTime = DateTime.UtcNow;
        }
    }
    
    /// <summary>
    /// Decides which device-days still need a record-detail query, and tracks sent work items until
    /// they finish or go quiet.
    /// </summary>
    public class RecordStatusTaskGenerator
    {
        /// <summary>
        /// Work items keyed by GUID; this dictionary is also the lock object for every other
        /// dictionary in the class.
        /// </summary>
        private Dictionary<Guid, TaskInfo> _taskInfos = new Dictionary<Guid, TaskInfo>();

        /// <summary>
        /// Per device, the UTC midnight dates currently being queried but not yet completed.
        /// </summary>
        private Dictionary<int, List<DateTime>> _requestingDatesListForDevice = new Dictionary<int, List<DateTime>>();
        /// <summary>
        /// Per device, the UTC midnight dates whose query finished; entries are added by
        /// AddCompleteTask and cleared only by DeleteTasksByDeviceID.
        /// </summary>
        private Dictionary<int, List<DateTime>> _completedDatesListForDevice = new Dictionary<int, List<DateTime>>();
        private Dictionary<int, DateTime> _lastRequestTimeForDevice = new Dictionary<int, DateTime>();

        public RecordStatusTaskGenerator()
        {
        }
        

        /// <summary>
        /// Uses a fresh ignore list and DateTime.MinValue, which turns off the incremental query
        /// for today.
        /// </summary>
        public List<QueryRecordDetailCondition> CreateTaskConditions(QueryRecordDetailCondition condition)
        {
            Dictionary<int, List<DateTime>> ignoreList = new Dictionary<int, List<DateTime>>();
            return CreateTaskConditions(condition, ref ignoreList, DateTime.MinValue);
        }

        /// <summary>
        /// Splits a query into conditions for device-days not yet requested or completed, and marks
        /// what it returns as requesting. The result holds, in order: an incremental condition from
        /// incrementalSearchTime to now for known devices whose today is already covered, one
        /// whole-range condition for devices never seen, and one single-day condition per remaining
        /// date with its devices. Skipped device-days are added to ignoreList without duplicates,
        /// and conditions lying wholly in the future are dropped.
        /// </summary>
        public List<QueryRecordDetailCondition> CreateTaskConditions(QueryRecordDetailCondition condition, ref Dictionary<int, List<DateTime>> ignoreList, DateTime incrementalSearchTime)
        {
            List<QueryRecordDetailCondition> resultList = new List<QueryRecordDetailCondition>();

            // Whole-range condition for devices that have neither requesting dates nor a completed
            // list.
            QueryRecordDetailCondition newTaskCondition2 = new QueryRecordDetailCondition();
            QueryRecordDetailCondition incrementTaskCondition = new QueryRecordDetailCondition();
            // Maps each day still needed to the devices needing it; each key becomes a one-day
            // condition.
            Dictionary<DateTime, List<int>> dateListForDeviceList = new Dictionary<DateTime, List<int>>();

            List<int> deviceList = condition.GetDeviceList();
            List<DateTime> conditionDateList = new List<DateTime>();

            DateTime nowUtc = DateTime.UtcNow;
            DateTime fromTime = condition.StartOfTimeValue.ToUniversalTime();
            DateTime endTime = condition.EndOfTimeValue.ToUniversalTime();

            lock (_taskInfos)
            {
                // Works in whole UTC days: start and end are cut to midnight, and every day
                // between them, inclusive, goes into conditionDateList.
                fromTime = fromTime.Date;
                endTime = endTime.Date;
                DateTime tmpTime = fromTime;
                while (tmpTime <= endTime)
                {
                    conditionDateList.Add(tmpTime);
                    tmpTime += TimeSpan.FromDays(1);
                }

                // The incremental range runs from the given time to now, and it is returned only
                // if some device is added to it below.
                if (incrementalSearchTime != DateTime.MinValue)
                {
                    incrementTaskCondition.StartOfTimeValue = incrementalSearchTime.ToUniversalTime();
                    incrementTaskCondition.EndOfTimeValue = DateTime.UtcNow;
                }
                newTaskCondition2.StartOfTimeValue = fromTime;
                newTaskCondition2.EndOfTimeValue = Utilities.GetLastTimeOfDate(endTime);

                DateTime todayUtc = DateTime.UtcNow.Date;
                foreach (int deviceID in deviceList)
                {
                    List<DateTime> currentDevice_RequestingDatesList = null;
                    List<DateTime> currentDevice_CompletedDatesList = null;

                    // An empty requesting list is created and stored here so later marks land in
                    // the shared dictionary; the finally block removes it again if nothing was
                    // added.
                    if (_requestingDatesListForDevice.ContainsKey(deviceID))
                    {
                        currentDevice_RequestingDatesList = _requestingDatesListForDevice[deviceID];
                    }
                    else
                    {
                        currentDevice_RequestingDatesList = new List<DateTime>();
                        _requestingDatesListForDevice.Add(deviceID, currentDevice_RequestingDatesList);
                    }

                    if (_completedDatesListForDevice.ContainsKey(deviceID))
                    {
                        currentDevice_CompletedDatesList = _completedDatesListForDevice[deviceID];
                    }

                    try
                    {
                        // A device with no in-flight dates and no completed list counts as new: it
                        // joins the whole-range condition and every day of the range is marked
                        // requesting.
                        if (currentDevice_RequestingDatesList.Count <= 0 && currentDevice_CompletedDatesList == null)
                        {
                            newTaskCondition2.AddDevice(deviceID);

                            foreach (DateTime requestDate in conditionDateList)
                            {
                                currentDevice_RequestingDatesList.Add(requestDate);
                            }
                        }
                        else
                        {
                            foreach (DateTime requestDate in conditionDateList)
                            {
                                // A day already in flight or completed is not queried again; it is
                                // reported through ignoreList instead.
                                if (currentDevice_RequestingDatesList.Contains(requestDate) == true ||
                                        (currentDevice_CompletedDatesList != null && currentDevice_CompletedDatesList.Contains(requestDate) == true))
                                {
                                    if (ignoreList.ContainsKey(deviceID))
                                    {
                                        List<DateTime> ignoreTimes = ignoreList[deviceID];
                                        if (!ignoreTimes.Contains(requestDate))
                                        {
                                            ignoreTimes.Add(requestDate);
                                        }
                                    }
                                    else
                                    {
                                        List<DateTime> ignoreTimes = new List<DateTime>();
                                        ignoreTimes.Add(requestDate);
                                        ignoreList.Add(deviceID, ignoreTimes);
                                    }

                                    // For a known device whose today is skipped, the incremental
                                    // condition still covers today's part from the caller's start
                                    // time.
                                    if (requestDate == todayUtc && incrementalSearchTime != DateTime.MinValue)
                                    {
                                        incrementTaskCondition.AddDevice(deviceID);
                                    }
                                    continue;
                                }
                                List<int> devices;
                                if (dateListForDeviceList.ContainsKey(requestDate) == false)
                                {
                                    dateListForDeviceList.Add(requestDate, devices = new List<int>());
                                }
                                else
                                {
                                    devices = dateListForDeviceList[requestDate];
                                }
                                if (!devices.Contains(deviceID))
                                {
                                    devices.Add(deviceID);
                                }


                                // Only days starting no later than ten minutes past now are marked
                                // requesting, so a later day stays eligible on a later call,
                                // though the device is still grouped for it above.
                                if (!currentDevice_RequestingDatesList.Contains(requestDate) && requestDate <= nowUtc + TimeSpan.FromMinutes(10))
                                {
                                    currentDevice_RequestingDatesList.Add(requestDate);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Drops an empty requesting list; a device that also has no completed list
                        // is then treated as new on the next call.
                        if (currentDevice_RequestingDatesList.Count == 0)
                        {
                            _requestingDatesListForDevice.Remove(deviceID);
                        }
                    }
                }

                if (incrementTaskCondition.GetDeviceList().Count > 0)
                {
                    resultList.Add(incrementTaskCondition);
                }
                if (newTaskCondition2.GetDeviceList().Count > 0)
                {
                    resultList.Add(newTaskCondition2);
                }


                foreach (DateTime time in dateListForDeviceList.Keys)
                {
                    QueryRecordDetailCondition qcForGroup = new QueryRecordDetailCondition();
                    qcForGroup.StartOfTimeValue = time;
                    qcForGroup.EndOfTimeValue = Utilities.GetLastTimeOfDate(time);
                    foreach (int deviceID in dateListForDeviceList[time])
                    {
                        qcForGroup.AddDevice(deviceID);
                    }
                    resultList.Add(qcForGroup);
                }

                // Ends after now are cut to ten minutes past now, and a condition whose start then
                // lies after its end is removed. With now at 22:00 UTC, tomorrow's one-day
                // condition ends at 22:10 today and is dropped; at 23:55 it ends at 00:05 tomorrow
                // and is kept.
                List<QueryRecordDetailCondition> futureTasks = new List<QueryRecordDetailCondition>();
                foreach (QueryRecordDetailCondition task in resultList)
                {
                    if (task.EndOfTimeValue > nowUtc)
                    {
                        task.EndOfTimeValue = nowUtc + TimeSpan.FromMinutes(10);
                    }
                    if (task.StartOfTimeValue > task.EndOfTimeValue)
                    {
                        futureTasks.Add(task);
                    }
                }
                // Removal runs in a second loop because resultList cannot change while it is being
                // enumerated.
                foreach (QueryRecordDetailCondition task in futureTasks)
                {
                    resultList.Remove(task);
                }
            }

            return resultList;
        }

        #region Methids
        /// <summary>
        /// True while any work item is tracked, including quiet ones that have not yet been purged.
        /// </summary>
        public bool HaveTask
        {
            get
            {
                lock (_taskInfos)
                {
                    if (_taskInfos.Count > 0) return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Purges expired items first, then adds the new one; a GUID already tracked keeps its
        /// existing entry, and the new condition is ignored.
        /// </summary>
        public void AddTask(Guid workItemGUID, QueryRecordDetailCondition condition)
        {
            lock (_taskInfos)
            {
                RemoveExpireTasks();
                if (!_taskInfos.ContainsKey(workItemGUID))
                {
                    TaskInfo taskInfo = new TaskInfo(workItemGUID, condition);
                    _taskInfos.Add(workItemGUID, taskInfo);
                }
            }
        }
        public void DeleteTask(Guid workItemGUID)
        {
            lock (_taskInfos)
            {
                if (_taskInfos.ContainsKey(workItemGUID))
                {
                    _taskInfos.Remove(workItemGUID);
                }
            }
        }
        /// <summary>
        /// Forgets all date state for the device, so the next CreateTaskConditions treats it as
        /// new, and strips it from the condition copies of tracked work items. Those items stay
        /// tracked even if their device list becomes empty.
        /// </summary>
        public void DeleteTasksByDeviceID(int deviceID)
        {
            lock (_taskInfos)
            {
                if (_completedDatesListForDevice.ContainsKey(deviceID))
                {
                    _completedDatesListForDevice.Remove(deviceID);
                }

                if (_lastRequestTimeForDevice.ContainsKey(deviceID))
                {
                    _lastRequestTimeForDevice.Remove(deviceID);
                }

                if (_requestingDatesListForDevice.ContainsKey(deviceID))
                {
                    _requestingDatesListForDevice.Remove(deviceID);
                }

                foreach (TaskInfo taskInfo in _taskInfos.Values)
                {
                    taskInfo.Condition.DeleteDevice(deviceID);
                }
            }
        }
        /// <summary>
        /// Marks every UTC day from the condition's start date to its end date, inclusive, as
        /// requesting for each of its devices, skipping days already marked.
        /// </summary>
        public void AddRequestingTasks(QueryRecordDetailCondition condition)
        {
            lock (_taskInfos)
            {
                foreach (int deviceID in condition.GetDeviceList())
                {
                    DateTime fromTime = condition.StartOfTimeValue.ToUniversalTime();
                    DateTime endTime = condition.EndOfTimeValue.ToUniversalTime();
                    List<DateTime> conditionDateList;

                    if (_requestingDatesListForDevice.ContainsKey(deviceID))
                    {
                        conditionDateList = _requestingDatesListForDevice[deviceID];
                    }
                    else
                    {
                        conditionDateList = new List<DateTime>();
                        _requestingDatesListForDevice.Add(deviceID, conditionDateList);
                    }
                    fromTime = fromTime.Date;
                    endTime = endTime.Date;
                    for (; fromTime <= endTime; fromTime += TimeSpan.FromDays(1))
                    {
                        if (!conditionDateList.Contains(fromTime))
                        {
                            conditionDateList.Add(fromTime);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The date is converted to UTC so it matches the UTC midnight values stored elsewhere; a
        /// date that is not present is ignored.
        /// </summary>
        public void RemoveRequestingTask(int deviceID, DateTime dateID)
        {
            dateID = dateID.ToUniversalTime();
            lock (_taskInfos)
            {
                if (_requestingDatesListForDevice.ContainsKey(deviceID))
                {
                    List<DateTime> requestList = _requestingDatesListForDevice[deviceID];
                    if (requestList.Contains(dateID))
                    {
                        requestList.Remove(dateID);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the UTC date to the device's completed list, creating the list on first use and
        /// ignoring duplicates.
        /// </summary>
        public void AddCompleteTask(int deviceID, DateTime dateID)
        {
            dateID = dateID.ToUniversalTime();
            lock (_taskInfos)
            {
                List<DateTime> taskIDList;
                if (!_completedDatesListForDevice.ContainsKey(deviceID))
                {
                    taskIDList = new List<DateTime>();
                    _completedDatesListForDevice.Add(deviceID, taskIDList);
                }
                else
                {
                    taskIDList = _completedDatesListForDevice[deviceID];
                }
                if (!taskIDList.Contains(dateID))
                {
                    taskIDList.Add(dateID);
                }
            }
        }

        /// <summary>
        /// Handles record-detail query results only. A WorkIndex equal to WorkCount marks the final
        /// result, and any other pair is treated as progress.
        /// </summary>
        public void UpdateTask(Teldalia.Common.VideoSystem.Events.EventOfStreaming.TaskResult taskResult)
        {
            if (taskResult.TaskCommandID == Teldalia.Common.VideoSystem.Types.BasicTypes.TaskCommandID.QueryRecordDetail)
            {
                if (taskResult.WorkIndex == taskResult.WorkCount)
                {
                    lock (_taskInfos)
                    {
                        // A final result for an unknown or already purged GUID changes nothing, so
                        // that item's days stay requesting.
                        if (_taskInfos.ContainsKey(taskResult.WorkItemGUID))
                        {
                            TaskInfo taskInfo = _taskInfos[taskResult.WorkItemGUID];
                            List<int> deviceList = taskInfo.Condition.GetDeviceList();
                            DateTime fromTime = taskInfo.Condition.StartOfTimeValue.ToUniversalTime();
                            DateTime endTime = taskInfo.Condition.EndOfTimeValue.ToUniversalTime();
                            TimeSpan processingTime = DateTime.UtcNow - taskInfo.RequestTime;

                            LogWriter.DebugWrite("RecordStatus Task Completed!!!!  Total processing times={0}, FromTime={1}, ToTime={2}",
                                    processingTime.TotalSeconds, taskInfo.Condition.StartOfTimeValue.ToUniversalTime(), taskInfo.Condition.EndOfTimeValue.ToUniversalTime());

                            fromTime = fromTime.Date;
                            endTime = endTime.Date;
                            // Moves each day of the item's range, for each of its devices, from
                            // requesting to completed. AddCompleteTask and RemoveRequestingTask
                            // take the same lock again, which a C# lock allows on the thread
                            // already holding it.
                            for (; fromTime <= endTime; fromTime += TimeSpan.FromDays(1))
                            {
                                foreach (int deviceID in deviceList)
                                {
                                    AddCompleteTask(deviceID, fromTime);
                                    RemoveRequestingTask(deviceID, fromTime);
                                }
                            }

                            _taskInfos.Remove(taskResult.WorkItemGUID);
                        }
                    }
                }
                else
                {
                    lock (_taskInfos)
                    {
                        if (_taskInfos.ContainsKey(taskResult.WorkItemGUID))
                        {
                            TaskInfo taskInfo = _taskInfos[taskResult.WorkItemGUID];
                            taskInfo.UpdateTask(taskResult.WorkIndex, taskResult.WorkCount);
                        }

                        // Purging runs on each progress result, so a quiet item is removed when a
                        // later result or AddTask arrives, not at the moment it expires.
                        RemoveExpireTasks();
                    }
                }
            }
        }

        /// <summary>
        /// Removes work items whose last progress is more than 30 seconds old; their device-days
        /// are left untouched and stay requesting.
        /// </summary>
        public void RemoveExpireTasks()
        {
            lock (_taskInfos)
            {
                // GUIDs are gathered first and removed afterwards because the dictionary cannot
                // change while its keys are enumerated.
                List<Guid> removeWorkItemGUIDList = new List<Guid>();
                foreach (Guid workItemGUID in _taskInfos.Keys)
                {
                    TaskInfo taskInfo = _taskInfos[workItemGUID];
                    TimeSpan tsReceiveTime = DateTime.UtcNow - taskInfo.LastReceivedTime.ToUniversalTime();
                    if (tsReceiveTime.TotalSeconds > 30.0)
                    {
                        removeWorkItemGUIDList.Add(workItemGUID);
                    }
                }
                foreach (Guid workItemGUID in removeWorkItemGUIDList)
                {
                    _taskInfos.Remove(workItemGUID);
                }
            }
        }
        #endregion Methids
    }
}
