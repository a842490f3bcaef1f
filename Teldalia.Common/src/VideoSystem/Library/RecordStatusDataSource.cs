/*
 * Requests recording status data (record detail and record summaries) for video devices from
 * streaming services, caches the returned detail, and raises events for listeners. The many
 * request overloads funnel into one condition-based method that records which sessions want each
 * device. InternalRequestRecordStatusData then turns the condition into work items through the
 * task generator, gives each a new GUID and starts a streaming task for it. Results come back
 * through LocalOnFireEvent, which updates the generator, merges detail into the hour-keyed store
 * and raises RecordDetailReceived. A failed queueing reported to RemoteOnResult drops its task and
 * raises a zero-count event, and FreeRecordStatusDataForDevice releases a device's data once no
 * session still wants it.
 */
namespace Teldalia.Common.VideoSystem.Library
{
    using Generic;
    using Teldalia.Common.VideoSystem.Interfaces;
    using Teldalia.Common.VideoSystem.Types;
    using static Teldalia.Common.VideoSystem.Types.BasicTypes;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;

    public class RecordStatusDataSource : SessionDataSource, IDisposable
    {
        /// <summary>
        /// Maps a device ID to the session IDs that requested it, with no duplicate session per
        /// device. It also serves as the lock object for both registering and freeing, so those two
        /// paths cannot interleave.
        /// </summary>
        private Dictionary<int, List<int>> _dicRequestedSessions = new Dictionary<int, List<int>>();
        /// <summary>
        /// Cache that result handling merges detail into and that RequestRecordDetailData reads
        /// from; exposed through StatusData.
        /// </summary>
        private RecordDetailDataStore _recordStatusData = new RecordDetailDataStore();
        private RecordStatusTaskGenerator _taskGenerator = new RecordStatusTaskGenerator();
        /// <summary>
        /// Copied into each condition built by the time-range overload, so changing ResultFormatter
        /// affects only requests made afterwards.
        /// </summary>
        private TaskResultFormatter _resultFormatter = TaskResultFormatter.Binary;
        /// <summary>
        /// Minimum gap between incremental searches; non-reload requests closer together than this
        /// pass DateTime.MinValue as the incremental time.
        /// </summary>
        private TimeSpan _incrementalSearchInternal = TimeSpan.FromSeconds(10.0);
        /// <summary>
        /// DateTime.MinValue means no incremental search has run yet, which selects the first-time
        /// branch in InternalRequestRecordStatusData.
        /// </summary>
        private DateTime _lastIncrementalSearchTime = DateTime.MinValue;
        /// <summary>
        /// Auto-reset, so each signal wakes RequestRecordStatusThread once and the event resets
        /// itself; one wake may still drain several queued queries.
        /// </summary>
        private AutoResetEvent _requestEvent = new AutoResetEvent(false);
        /// <summary>
        /// Producers and the request loop share this queue, so access is guarded by locking the
        /// queue itself.
        /// </summary>
        private Queue<RecordStatusQuery> _recordStatusQueryList = new Queue<RecordStatusQuery>();

        public event RecordDetailReceivedHandler RecordDetailReceived;

        public event RecordSummaryReceivedHandler RecordSummaryReceived;

        public void Dispose()
        {
            // Dispose only delegates to Close.
            this.Close();
        }

        /// <summary>
        /// Drops one session's interest in a device. The cached data and pending tasks are released
        /// only when the last session for that device is gone. Unknown devices and sessions not in
        /// the list are ignored, because Remove returns false without throwing.
        /// </summary>
        public void FreeRecordStatusDataForDevice(int sessionID, int deviceID)
        {
            lock (this._dicRequestedSessions)
            {
                if (!this._dicRequestedSessions.ContainsKey(deviceID))
                {
                    return;
                }
                this._dicRequestedSessions[deviceID].Remove(sessionID);
                // Other sessions still want this device, so its data and tasks must stay.
                if (this._dicRequestedSessions[deviceID].Count > 0)
                {
                    return;
                }
                this._dicRequestedSessions.Remove(deviceID);
                // Runs inside the lock, after the device entry has been removed from the
                // session map.
                this.StatusData.RemoveDeviceMap(deviceID);
                // Pending generator tasks for the device are dropped as well, so no later results
                // are tracked for it.
                this._taskGenerator.DeleteTasksByDeviceID(deviceID);
            }
        }

        /// <summary>
        /// Sends one record-detail query as one or more streaming tasks. Any exception is logged
        /// and swallowed, so conditions after the failing one in the list are not started.
        /// </summary>
        private void InternalRequestRecordStatusData(int taskID, bool reload, TaskPriority priority, QueryRecordDetailCondition condition)
        {
            try
            {
                List<QueryRecordDetailCondition> list;
                Guid empty = Guid.Empty;
                // A reload sends the caller's condition unchanged as a single task and marks it as
                // requesting in the generator. Otherwise the generator derives the conditions.
                if (reload)
                {
                    list = new List<QueryRecordDetailCondition>();
                    list.Add(condition);
                    this._taskGenerator.AddRequestingTasks(condition);
                }
                else
                {
                    // Example with the default 10-second gap: the first call at time T passes T
                    // minus 30 minutes. A call at T+15s passes T minus 30 minutes and moves the
                    // mark to T+15s. A call at T+20s is within 10 seconds of that mark, so it
                    // passes MinValue.
                    DateTime minValue = DateTime.UtcNow;
                    Dictionary<int, List<DateTime>> missingDates = new Dictionary<int, List<DateTime>>();
                    DateTime incrementalTime = DateTime.MinValue;
                    if (this._lastIncrementalSearchTime == DateTime.MinValue)
                    {
                        incrementalTime = minValue.AddMinutes(-30.0);
                        this._lastIncrementalSearchTime = minValue;
                    }
                    else if ((minValue - this._lastIncrementalSearchTime) > this._incrementalSearchInternal)
                    {
                        incrementalTime = this._lastIncrementalSearchTime.AddMinutes(-30.0);
                        this._lastIncrementalSearchTime = minValue;
                    }
                    else
                    {
                        incrementalTime = DateTime.MinValue;
                    }
                    // missingDates is passed by ref to the generator, but this method does not
                    // read it afterwards.
                    list = this._taskGenerator.CreateTaskConditions(condition, ref missingDates, incrementalTime);
                }
                foreach (QueryRecordDetailCondition condition2 in list)
                {
                    CommandResult result;
                    // A fresh GUID is registered with the generator before the task starts, so a
                    // result arriving for that work item can already be matched in UpdateTask.
                    empty = Guid.NewGuid();
                    this._taskGenerator.AddTask(empty, condition2);
                    // Every generated condition is pointed at the caller's search session before
                    // it is sent.
                    condition2.TargetSearchSessionID = condition.TargetSearchSessionID;
                    result = StreamingService.StartRecordDetailTask(condition2.TargetSearchSessionID, taskID, condition2, priority, empty);
                    if (result.Context.IsFailed())
                    {
                        // A task that could not be started is removed from the generator so
                        // AllFinishedTask does not wait on it.
                        this._taskGenerator.DeleteTask(empty);
                    }
                }
            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
            }
        }

        /// <summary>
        /// Copies the params array into a list and continues through the list overload with
        /// per-second resolution.
        /// </summary>
        public void RequestRecordStatusData(int sessionID, int taskID, bool reload, TaskPriority priority, RecordDetailSortOrder sortOrder, RecordDetailMergeType mergeType, DateTime fromTime, DateTime toTime, params int[] devices)
        {
            List<int> deviceList = new List<int>();
            foreach (int deviceID in devices)
            {
                deviceList.Add(deviceID);
            }
            this.RequestRecordStatusData(sessionID, taskID, reload, priority, sortOrder, mergeType, fromTime, toTime, deviceList);
        }

        public void RequestRecordStatusData(int sessionID, int taskID, bool reload, TaskPriority priority, RecordDetailSortOrder sortOrder, RecordDetailMergeType mergeType, DateTime fromTime, DateTime toTime, List<int> deviceList)
        {
            this.RequestRecordStatusData(sessionID, taskID, reload, priority, sortOrder, mergeType, fromTime, toTime, TimeResolution.PerSecond, deviceList);
        }

        /// <summary>
        /// Requests with an empty device list; the condition then carries no devices and no session
        /// is registered for any device.
        /// </summary>
        public void RequestRecordStatusData(int sessionID, int taskID, bool reload, TaskPriority priority, RecordDetailSortOrder sortOrder, RecordDetailMergeType mergeType, DateTime fromTime, DateTime toTime)
        {
            this.RequestRecordStatusData(sessionID, taskID, reload, priority, sortOrder, mergeType, fromTime, toTime, new List<int>());
        }

        /// <summary>
        /// Every other overload ends here. The lock is held only while the session map is updated,
        /// and the streaming request is made after it is released.
        /// </summary>
        public void RequestRecordStatusData(int sessionID, int taskID, bool reload, TaskPriority priority, QueryRecordDetailCondition condition)
        {
            lock (this._dicRequestedSessions)
            {
                // Registers this session against each device in the condition, creating the
                // device's list on first use and skipping a session already listed.
                foreach (int deviceID in condition.GetDeviceList())
                {
                    if (!this._dicRequestedSessions.ContainsKey(deviceID))
                    {
                        this._dicRequestedSessions[deviceID] = new List<int>();
                    }
                    if (!this._dicRequestedSessions[deviceID].Contains(sessionID))
                    {
                        this._dicRequestedSessions[deviceID].Add(sessionID);
                    }
                }
            }
            this.InternalRequestRecordStatusData(taskID, reload, priority, condition);
        }

        /// <summary>
        /// Builds the condition from the arguments. A null deviceList simply adds no devices. Both
        /// times are converted to UTC, so local-kind inputs are shifted by the machine's offset
        /// before being sent.
        /// </summary>
        public void RequestRecordStatusData(int sessionID, int taskID, bool reload, TaskPriority priority, RecordDetailSortOrder sortOrder, RecordDetailMergeType mergeType, DateTime fromTime, DateTime toTime, TimeResolution timeResolution, List<int> deviceList)
        {
            QueryRecordDetailCondition condition = new QueryRecordDetailCondition();
            if (deviceList != null)
            {
                foreach (int deviceID in deviceList)
                {
                    condition.AddDevice(deviceID);
                }
            }
            condition.TargetSearchSessionID = sessionID;
            condition.TimeResolution = timeResolution;
            condition.StartOfTimeValue = fromTime.ToUniversalTime();
            condition.EndOfTimeValue = toTime.ToUniversalTime();
            condition.SortOrder = sortOrder;
            condition.MergeType = mergeType;
            condition.ResultFormatter = this._resultFormatter;
            this.RequestRecordStatusData(sessionID, taskID, reload, priority, condition);
        }

        public void RequestRecordStatusData(int sessionID, int taskID, bool reload, TaskPriority priority, RecordDetailSortOrder sortOrder, RecordDetailMergeType mergeType, DateTime fromTime, DateTime toTime, TimeResolution timeResolution, params int[] devices)
        {
            List<int> deviceList = new List<int>();
            foreach (int deviceID in devices)
            {
                deviceList.Add(deviceID);
            }
            this.RequestRecordStatusData(sessionID, taskID, reload, priority, sortOrder, mergeType, fromTime, toTime, timeResolution, deviceList);
        }

        /// <summary>
        /// Uses an empty device list, so only time range, resolution, sort order and merge type are
        /// sent.
        /// </summary>
        public void RequestRecordStatusData(int sessionID, int taskID, bool reload, TaskPriority priority, RecordDetailSortOrder sortOrder, RecordDetailMergeType mergeType, DateTime fromTime, DateTime toTime, TimeResolution timeResolution)
        {
            this.RequestRecordStatusData(sessionID, taskID, reload, priority, sortOrder, mergeType, fromTime, toTime, timeResolution, new List<int>());
        }

        /// <summary>
        /// Waits for the event, then moves every queued query into a local queue under the lock.
        /// The queries run after the lock is released, so producers are not blocked while streaming
        /// tasks are started.
        /// </summary>
        private void RequestRecordStatusThread()
        {
            while (this._requestEvent.WaitOne())
            {
                Queue<RecordStatusQuery> queue = new Queue<RecordStatusQuery>();
                lock (this._recordStatusQueryList)
                {
                    while (this._recordStatusQueryList.Count > 0)
                    {
                        queue.Enqueue(this._recordStatusQueryList.Dequeue());
                    }
                }
                while (queue.Count > 0)
                {
                    RecordStatusQuery query = queue.Dequeue();
                    this.InternalRequestRecordStatusData(query.TaskID, query.Reload, query.Priority, query.Condition);
                }
            }
        }

        /// <summary>
        /// Looks up one second of cached detail for a device. Returns default(RecordDetailData)
        /// when the store is empty, the device or hour is absent, or any exception occurs;
        /// exceptions are logged.
        /// </summary>
        public RecordDetailData RequestRecordDetailData(int deviceID, DateTime dateTime)
        {
            try
            {
                if ((this._recordStatusData != null) && (this._recordStatusData.Data.Count > 0))
                {
                    RecordDetailDataOfDevice device = this._recordStatusData.Data[deviceID];
                    if (device != null)
                    {
                        // The hour key is the date's midnight converted to UTC plus the hour of
                        // dateTime, formatted as yyyyMMddHH, matching the UTC keys in UtcData.
                        DateTime time = dateTime.Date.ToUniversalTime();
                        time = time + TimeSpan.FromHours(dateTime.Hour);
                        string key = time.ToString("yyyyMMddHH");
                        if (device.UtcData.ContainsKey(key))
                        {
                            RecordDetailInHour hour = device.UtcData[key];
                            if (hour != null)
                            {
                                // Second within the hour, from 0 to 3599. For example, 14:05:30
                                // gives 5*60+30 = 330.
                                int index = (dateTime.Minute * 60) + dateTime.Second;
                                return hour.RecordDetailInSeconds[index];
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
            }
            return default(RecordDetailData);
        }

        /// <summary>
        /// Starts a summary task on the data source's own SessionID with a new work-item GUID.
        /// Returns whether the start command succeeded, not whether data arrived.
        /// </summary>
        public bool RequestRecordSummary(int taskID, bool reload, TaskPriority priority, QueryRecordSummaryCondition condition)
        {
            Guid workItemGUID = Guid.NewGuid();
            CommandResult result = StreamingService.StartRecordSummaryTask(this.SessionID, taskID, condition, priority, workItemGUID);
            return result.Context.IsSucceed();
        }

        public bool RequestRecordSummary(int taskID, bool reload, TaskPriority priority, SummaryType summaryType)
        {
            // Both times are set to DateTime.MinValue and no device list is set; only the summary
            // type is sent.
            QueryRecordSummaryCondition condition = new QueryRecordSummaryCondition();
            condition.StartOfTimeValue = DateTime.MinValue;
            condition.EndOfTimeValue = DateTime.MinValue;
            condition.SummaryType = summaryType;
            return this.RequestRecordSummary(taskID, reload, priority, condition);
        }

        /// <summary>
        /// Returns false at once for an empty device list. Devices with a positive StorageServerID
        /// go to the remote service and the rest to the local one.
        /// </summary>
        public bool RequestRecordSummary(int sessionID, int taskID, bool reload, List<Teldalia.Common.Entities.Device> deviceList, TaskPriority priority, DateTime fromTime, DateTime toTime, SummaryType summaryType)
        {
            string remoteDevices = string.Empty;
            string localDevices = string.Empty;
            if (deviceList.Count <= 0)
            {
                return false;
            }
            // Builds semicolon-separated ID lists. For example, local devices 3 and 9 and a remote
            // device 7 give local "3;9" and remote "7".
            foreach (Teldalia.Common.Entities.Device device in deviceList)
            {
                if (device.StorageServerID > 0)
                {
                    if (string.IsNullOrEmpty(remoteDevices))
                    {
                        remoteDevices = string.Format("{0}", device.ID);
                    }
                    else
                    {
                        remoteDevices = string.Format("{0};{1}", remoteDevices, device.ID);
                    }
                    continue;
                }
                if (string.IsNullOrEmpty(localDevices))
                {
                    localDevices = string.Format("{0}", device.ID);
                }
                else
                {
                    localDevices = string.Format("{0};{1}", localDevices, device.ID);
                }
            }
            // condition2 carries the local devices and condition the remote ones; both share the
            // same time range and summary type.
            QueryRecordSummaryCondition condition2 = new QueryRecordSummaryCondition();
            QueryRecordSummaryCondition condition = new QueryRecordSummaryCondition();
            condition2.StartOfTimeValue = fromTime;
            condition2.EndOfTimeValue = toTime;
            condition2.SummaryType = summaryType;
            condition2.DeviceList = localDevices;
            condition.StartOfTimeValue = fromTime;
            condition.EndOfTimeValue = toTime;
            condition.SummaryType = summaryType;
            condition.DeviceList = remoteDevices;
            CommandResult result = null;
            CommandResult result2 = null;
            if (!string.IsNullOrEmpty(localDevices))
            {
                Guid workItemGUID = Guid.NewGuid();
                // The local request uses the caller's sessionID, while the remote request below
                // uses this.SessionID.
                result = LocalStreamingService.StartRecordSummaryTask(sessionID, taskID, condition2, priority, workItemGUID);
            }
            if (!string.IsNullOrEmpty(remoteDevices))
            {
                Guid guid2 = Guid.NewGuid();
                result2 = RemoteStreamingService.StartRecordSummaryTask(this.SessionID, taskID, condition, priority, guid2);
            }
            // When both services were asked, both must succeed. Because the list is non-empty, at
            // least one of the two lists is set.
            if ((result != null) && (result2 != null))
            {
                return (result2.Context.IsSucceed() && result.Context.IsSucceed());
            }
            if (result != null)
            {
                return result.Context.IsSucceed();
            }
            return result2.Context.IsSucceed();
        }

        /// <summary>
        /// Handles only streaming TaskResult events and dispatches on the result's command ID.
        /// Snapshot results are just written to the console.
        /// </summary>
        protected override void LocalOnFireEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
        {
            if ((ServiceID != Teldalia.Common.VideoSystem.Services.CoreServiceStreaming.ServiceID) || (EventID != (int)Teldalia.Common.VideoSystem.Events.EventOfStreaming.EventIDs.TaskResult))
            {
                return;
            }
            Teldalia.Common.VideoSystem.Events.EventOfStreaming.TaskResult result = new Teldalia.Common.VideoSystem.Events.EventOfStreaming.TaskResult(InputParameters);
            switch (result.TaskCommandID)
            {
                case TaskCommandID.QuerySnapshot:
                    Console.WriteLine("Task Result : CommandID: {0}, GUID={1}, WorkIndex={2}, WorkCount={3}", new object[] { result.TaskCommandID.ToString(), result.WorkItemGUID.ToString(), result.WorkIndex, result.WorkCount });
                    break;

                case TaskCommandID.QueryRecordDetail:
                    {
                        RecordDetailEventArgs e = new RecordDetailEventArgs();
                        e.WorkIndex = result.WorkIndex;
                        e.WorkCount = result.WorkCount;
                        e.WorkItemGUID = result.WorkItemGUID;
                        // The generator is updated for every detail result, including the final
                        // one.
                        this._taskGenerator.UpdateTask(result);
                        // WorkIndex equal to WorkCount marks the end of a work item. Listeners get
                        // an event without data so they can tell that the item is finished.
                        if (result.WorkIndex == result.WorkCount)
                        {
                            this.OnRecordDetailReceived(e);
                            return;
                        }
                        RecordDetailTaskResult taskResult = null;
                        // XML results take precedence; otherwise the result is loaded from the
                        // native pointer and size. If neither is present, nothing is stored or
                        // raised.
                        if (!string.IsNullOrEmpty(result.TaskResultXML))
                        {
                            taskResult = (RecordDetailTaskResult) XmlUtilites.DeserializeFromString(result.TaskResultXML, typeof(RecordDetailTaskResult));
                        }
                        else if (result.TaskResultPtr != IntPtr.Zero)
                        {
                            taskResult = new RecordDetailTaskResult();
                            taskResult.LoadFromPtr(result.TaskResultPtr, result.TaskResultSize);
                        }
                        if (taskResult != null)
                        {
                            // Merges the result into the cache. The event is raised only when Add
                            // returns an hour block, and it carries both the raw result and the
                            // merged hour.
                            RecordDetailInHour story = this._recordStatusData.Add(taskResult);
                            if (story != null)
                            {
                                e.RecordDetailEachDrive = taskResult;
                                e.RecordDetailAll = story;
                                this.OnRecordDetailReceived(e);
                            }
                        }
                        break;
                    }
                case TaskCommandID.QueryRecordSummary:
                    {
                        // Intermediate summary results are raised only when a native pointer is
                        // present; the final one (WorkIndex equals WorkCount) is only logged.
                        if (result.WorkIndex != result.WorkCount)
                        {
                            RecordSummaryTaskResult e = new RecordSummaryTaskResult();
                            if (result.TaskResultPtr != IntPtr.Zero)
                            {
                                e.WorkItemGUID = result.WorkItemGUID;
                                e.TaskID = result.TaskID;
                                e.LoadFromPtr(result.TaskResultPtr, result.TaskResultSize);
                                this.OnRecordSummaryReceived(e);
                            }
                            return;
                        }
                        LogWriter.DebugWrite("RecordSummaryTaskResult Completed! :  GUID={0}", new object[] { result.WorkItemGUID.ToString("B") });
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Tracks server connections on the local streaming service as sessions open and close, but
        /// only for this data source's session and only when IsOpenNewSession is set.
        /// </summary>
        protected override void RemoteOnFireEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
        {
            if (ServiceID == Teldalia.Common.VideoSystem.Services.CoreServiceStreaming.ServiceID)
            {
                switch (EventID)
                {
                    case (int)Teldalia.Common.VideoSystem.Events.EventOfStreaming.EventIDs.SessionOpened:
                    {
                        Teldalia.Common.VideoSystem.Events.EventOfStreaming.SessionOpened opened = new Teldalia.Common.VideoSystem.Events.EventOfStreaming.SessionOpened(InputParameters);
                        if ((this.SessionID == opened.SessionID) && this.IsOpenNewSession)
                        {
                            this.LocalStreamingService.AddServerConnection(this.SessionID, opened);
                        }
                        return;
                    }
                    case (int)Teldalia.Common.VideoSystem.Events.EventOfStreaming.EventIDs.SessionClosed:
                    {
                        Teldalia.Common.VideoSystem.Events.EventOfStreaming.SessionClosed closed = new Teldalia.Common.VideoSystem.Events.EventOfStreaming.SessionClosed(InputParameters);
                        if ((this.SessionID == closed.SessionID) && this.IsOpenNewSession)
                        {
                            this.LocalStreamingService.DeleteServerConnection(this.SessionID, closed);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reacts to a failed QueueWorkItemToTask command by deleting its task and raising an event
        /// with WorkIndex and WorkCount both 0. Because these are equal, listeners treat the work
        /// item as finished, just like a normal completion.
        /// </summary>
        protected override void RemoteOnResult(CommandItem command, IVideoParameters resultParameters)
        {
            if ((command.ServiceID == Teldalia.Common.VideoSystem.Services.CoreServiceStreaming.ServiceID) && (command.CommandID == (int)Teldalia.Common.VideoSystem.Services.CoreServiceStreaming.CommandIDs.QueueWorkItemToTask))
            {
                if (command.Context.IsFailed())
                {
                    // The work-item GUID and task parameters are read back from the command's own
                    // input parameters.
                    Guid workItemGUID = new Guid(command.InputParameters.GetAsString("WorkItemID"));
                    RecordDetailEventArgs e = new RecordDetailEventArgs();
                    this._taskGenerator.DeleteTask(workItemGUID);
                    e.WorkIndex = 0;
                    e.WorkCount = 0;
                    e.WorkItemGUID = workItemGUID;
                    this.OnRecordDetailReceived(e);
                    TaskCommandID iD = (TaskCommandID) command.InputParameters.GetAsInteger("TaskCommandID");
                    // For record-detail commands, the failed condition's device list and time
                    // range are also written to the log file.
                    if (iD == TaskCommandID.QueryRecordDetail)
                    {
                        LogWriter.WriteLogEntry(string.Format("FAILED receive Record Status data because .NET remoting fail or Timeout!!! ", iD), LogType.File);
                        QueryRecordDetailCondition cond = (QueryRecordDetailCondition) XmlUtilites.DeserializeFromString(command.InputParameters.GetAsString("TaskParameters"), typeof(QueryRecordDetailCondition));
                        LogWriter.WriteLogEntry(string.Format("     Device List = {0}", cond.DeviceList), LogType.File);
                        LogWriter.WriteLogEntry(string.Format("     StartTime = {0}", cond.StartOfTimeValue), LogType.File);
                        LogWriter.WriteLogEntry(string.Format("     EndTime = {0}", cond.EndOfTimeValue), LogType.File);
                    }
                }
            }
        }

        /// <summary>
        /// The handler is read once into a local, so a listener unsubscribing on another thread
        /// cannot make it null before the call.
        /// </summary>
        protected void OnRecordDetailReceived(RecordDetailEventArgs e)
        {
            RecordDetailReceivedHandler handler = this.RecordDetailReceived;
            if (handler == null)
            {
                return;
            }
            handler(e);
        }

        /// <summary>
        /// Raises RecordSummaryReceived with a summary result; does nothing when there are no
        /// subscribers.
        /// </summary>
        protected void OnRecordSummaryReceived(RecordSummaryTaskResult e)
        {
            if (this.RecordSummaryReceived == null)
            {
                return;
            }
            this.RecordSummaryReceived(e);
        }

        /// <summary>
        /// The live store itself, not a copy; FreeRecordStatusDataForDevice removes devices from it
        /// through this property.
        /// </summary>
        public RecordDetailDataStore StatusData
        {
            get
            {
                return this._recordStatusData;
            }
        }

        public TaskResultFormatter ResultFormatter
        {
            get
            {
                return this._resultFormatter;
            }
            set
            {
                this._resultFormatter = value;
            }
        }

        /// <summary>
        /// Gap that must pass before a non-reload request runs a new incremental search; it is read
        /// in InternalRequestRecordStatusData.
        /// </summary>
        public TimeSpan IncrementalSearchInternal
        {
            get
            {
                return this._incrementalSearchInternal;
            }
            set
            {
                this._incrementalSearchInternal = value;
            }
        }

        /// <summary>
        /// True once the task generator holds no tasks, that is, when every started work item has
        /// completed or been deleted.
        /// </summary>
        public bool AllFinishedTask
        {
            get
            {
                return !this._taskGenerator.HaveTask;
            }
        }

        /// <summary>
        /// Delegates to the store, so the value reflects only what has been cached so far.
        /// </summary>
        public DateTime GetSmallestFirstRecordedTimeForAllDevices
        {
            get
            {
                return this._recordStatusData.GetSmallestFirstRecordedTimeForAllDevices();
            }
        }

        /// <summary>
        /// Holds the arguments of one queued record-detail request; RequestRecordStatusThread
        /// passes them to InternalRequestRecordStatusData.
        /// </summary>
        private class RecordStatusQuery
        {
            public int TaskID;
            public bool Reload;
            public TaskPriority Priority;
            public QueryRecordDetailCondition Condition;
        }
    }
}
