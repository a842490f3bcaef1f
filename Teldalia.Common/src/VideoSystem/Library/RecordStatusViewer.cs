/*
 * Keeps a viewer's task and session tied to a shared RecordStatusDataSource, tracks which devices
 * are loaded and which are on screen, and turns view changes into prioritized record status
 * requests. Open must run first: it stores the task, session and data source and subscribes to the
 * source's detail and summary events. Until Close, this viewer re-raises those events to its own
 * subscribers. Every view call goes through RequestRecordStatusData. That method widens the range
 * to whole days, sends on-screen devices at high priority and the rest at low priority, and
 * optionally adds extra ranges before and after. Query methods read the source's cached status
 * data by device ID.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.VideoSystem.Library
{
    /// <summary>
    /// Device ID lists are guarded by locking the list objects themselves; when both are needed,
    /// _deviceList is locked before _viewDeviceList.
    /// </summary>
    public class RecordStatusViewer
    {
        /// <summary>
        /// auto load data
        /// </summary>
        private const TaskPriority NormalTaskPriority = TaskPriority.High;
        /// <summary>
        /// Prepare Data
        /// </summary>
        private const TaskPriority BackgroundTaskPriority = TaskPriority.Low;

        /// <summary>
        /// Gates RequestRecordStatusData through CheckOpened and makes Open and Close act once: a
        /// second Open returns false and keeps the first task, session and source.
        /// </summary>
        private bool _isOpened = false;
        private int _taskID = 0;
        /// <summary>
        /// Set only by RequestRecordStatusData: _timeFrom becomes midnight of the requested start
        /// and _timeTo is the result of Utilities.GetLastTimeOfDate on the requested end;
        /// AdjustStartTime and ReloadCurrentView reuse them.
        /// </summary>
        private DateTime _timeFrom;
        private DateTime _timeTo;
        private RecordDetailSortOrder _sortOrder = RecordDetailSortOrder.Hour;
        private RecordDetailMergeType _mergeType = RecordDetailMergeType.Hour;
        /// <summary>
        /// Holds every device to load, while _viewDeviceList holds the on-screen subset;
        /// AddViewDevice also adds here and DeleteDevice removes from both, so every view device is
        /// also in this list.
        /// </summary>
        private List<int> _deviceList;
        private List<int> _viewDeviceList;
        /// <summary>
        /// These are the extra spans to prepare before _timeFrom and after _timeTo. Both start at
        /// TimeSpan.MinValue, whose TotalHours is negative, so no extra ranges are requested until
        /// SetPrepareTimeRange sets positive spans.
        /// </summary>
        TimeSpan _beforeTimeFrom;
        TimeSpan _afterTimeTo;

        private int _sessionID;

        RecordStatusDataSource _dataSource;

        #region event RecordDetailReceived

        public event RecordDetailReceivedHandler RecordDetailReceived;
        /// <summary>
        /// Re-raises detail results from the data source and does nothing when there are no
        /// subscribers.
        /// </summary>
        protected void OnRecordDetailReceived(RecordDetailEventArgs e)
        {
            if (RecordDetailReceived == null)
                return;
            RecordDetailReceived(e);
        }

        #endregion

        #region event RecordSummaryReceived

        public event RecordSummaryReceivedHandler RecordSummaryReceived;

        protected void OnRecordSummaryReceived(RecordSummaryTaskResult e)
        {
            if (RecordSummaryReceived == null)
                return;
            RecordSummaryReceived(e);
        }
        #endregion


        #region Properties

        public int SessionID
        {
            get { return _sessionID; }
        }

        public int TaskID
        {
            get { return _taskID; }
        }

        public RecordDetailSortOrder SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }

        public RecordDetailMergeType MergeType
        {
            get { return _mergeType; }
            set { _mergeType = value; }
        }

        public DateTime TimeFrom
        {
            get { return _timeFrom; }
        }

        public DateTime TimeTo
        {
            get { return _timeTo; }
        }

        public List<int> DeviceList
        {
            get { return _deviceList; }
        }

        public List<int> ViewDeviceList
        {
            get { return _viewDeviceList; }
        }

        public TimeSpan BeforeTimeFrom
        {
            get { return _beforeTimeFrom; }
        }

        public TimeSpan AaterTimeTo
        {
            get { return _afterTimeTo; }
        }

        public RecordStatusDataSource DataSource
        {
            get
            {
                return _dataSource;
            }
        }

        /// <summary>
        /// Delegates to the data source given to Open, so Open must have run first.
        /// </summary>
        public bool AllFinishedTask
        {
            get
            {
                return _dataSource.AllFinishedTask;
            }
        }
        #endregion

        #region Operation

        /// <summary>
        /// Prepare spans start at MinValue so RequestRecordStatusData skips the before and after
        /// requests; both device lists start empty.
        /// </summary>
        public RecordStatusViewer()
        {
            _beforeTimeFrom = TimeSpan.MinValue;
            _afterTimeTo = TimeSpan.MinValue;
            _deviceList = new List<int>();
            _viewDeviceList = new List<int>();
        }

        #region Common  Open & Close

        /// <summary>
        /// Throws rather than returning quietly, so view calls made before Open or after Close fail
        /// immediately.
        /// </summary>
        private void CheckOpened()
        {
            if (!_isOpened)
                throw new Exception("Record Status Viewer not opened");
        }

        /// <summary>
        /// reload is passed through to every request; RefreshView and AdjustStartTime send false,
        /// while the Reload methods send true.
        /// </summary>
        private void RequestRecordStatusData(bool reload, DateTime timeFrom, DateTime timeTo)
        {
            CheckOpened();

            // Widens to whole days: a request starting at 14:30 on a day begins at that day's
            // 00:00, and the end goes through Utilities.GetLastTimeOfDate.
            _timeFrom = timeFrom.Date;
            _timeTo = Utilities.GetLastTimeOfDate(timeTo);

            // divide to two group, one is prefer, one is back ground

            DateTime rsFrom, rsTo;
            // Devices that are loaded but not on screen; the list is built under both locks so the
            // split reflects one snapshot of the two lists.
            List<int> backgroundDeviceList = new List<int>();

            lock (_deviceList)
            lock (_viewDeviceList)
            {
                foreach (int deviceID in _deviceList)
                {
                    if (!_viewDeviceList.Contains(deviceID))
                        backgroundDeviceList.Add(deviceID);
                }
            }

            // prefer current load
            lock (_viewDeviceList)
            {
                // On-screen devices are requested first at TaskPriority.High, and an empty view
                // list skips the call; the view list object itself is passed, not a copy.
                if (_viewDeviceList.Count > 0)
                    _dataSource.RequestRecordStatusData(
                        _sessionID,
                        _taskID,
                        reload,
                        TaskPriority.High,
                        _sortOrder,
                        _mergeType,
                        _timeFrom,
                        _timeTo,
                        TimeResolution.PerSecond,
                        _viewDeviceList);
            }
            // The remaining devices follow at TaskPriority.Low over the same day range.
            if (backgroundDeviceList.Count > 0)
                _dataSource.RequestRecordStatusData(
                    _sessionID,
                    _taskID,
                    reload,
                    TaskPriority.Low,
                    _sortOrder,
                    _mergeType,
                    _timeFrom,
                    _timeTo,
                    TimeResolution.PerSecond,
                    backgroundDeviceList);


            // backgroud load
            if (_afterTimeTo.TotalHours > 0)
            {
                // The after range starts one second past _timeTo so it does not overlap the main
                // range; with _afterTimeTo of one day, it covers the next day for all devices at
                // low priority.
                rsFrom = _timeTo + TimeSpan.FromSeconds(1);
                rsTo = _timeTo + _afterTimeTo;
                lock (_deviceList)
                    _dataSource.RequestRecordStatusData(
                        _sessionID,
                        _taskID,
                        reload,
                        TaskPriority.Low,
                        _sortOrder,
                        _mergeType,
                        rsFrom,
                        rsTo,
                        TimeResolution.PerSecond,
                        _deviceList);
            }

            // TotalHours > 0 accepts any positive span, so 30 minutes (0.5 hours) still triggers
            // this request.
            if (_beforeTimeFrom.TotalHours > 0)
            {
                // The before range ends one second before _timeFrom; with a span of 2 days and
                // _timeFrom at midnight of the 10th, it runs from midnight of the 8th to 23:59:59
                // of the 9th.
                rsFrom = _timeFrom - _beforeTimeFrom;
                rsTo = _timeFrom - TimeSpan.FromSeconds(1);
                lock (_deviceList)
                    _dataSource.RequestRecordStatusData(
                        _sessionID,
                        _taskID,
                        reload,
                        TaskPriority.Low,
                        _sortOrder,
                        _mergeType,
                        rsFrom,
                        rsTo,
                        TimeResolution.PerSecond,
                        _deviceList);
            }
        }

        /// <summary>
        /// Open with task id
        /// </summary>
        public bool Open(int taskID, RecordStatusDataSource dataSource, int sessionID)
        {
            if (!_isOpened)
            {
                _isOpened = true;
                _taskID = taskID;

                _sessionID = sessionID;
                _dataSource = dataSource;

                // Handlers are attached once per Open, and Close detaches them; delegates compare
                // by target and method, so the new instances created in Close match these.
                _dataSource.RecordDetailReceived += new RecordDetailReceivedHandler(_dataStore_RecordDetailReceived);
                _dataSource.RecordSummaryReceived += new RecordSummaryReceivedHandler(_dataStore_RecordSummaryReceived);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Close view
        /// </summary>
        public void Close()
        {
            if (_isOpened)
            {
                _dataSource.RecordDetailReceived -= new RecordDetailReceivedHandler(_dataStore_RecordDetailReceived);
                _dataSource.RecordSummaryReceived -= new RecordSummaryReceivedHandler(_dataStore_RecordSummaryReceived);

                // The data source reference is kept after Close, and a later Open replaces it.
                _isOpened = false;
            }
        }

        #endregion
        #endregion

        #region Public Method

        /// <summary>
        /// Uses the caller's sessionID and device list, not the stored ones, together with this
        /// viewer's task ID, no reload, TaskPriority.Middle and hourly summaries; results arrive
        /// through RecordSummaryReceived.
        /// </summary>
        public void RequestRecordSummaryData(int sessionID, List<Device> deviceList, DateTime startTime, DateTime endTime)
        {
            _dataSource.RequestRecordSummary(sessionID, _taskID, false, deviceList,
                TaskPriority.Middle, startTime, endTime, SummaryType.ByHour);
        }


        /// <summary>
        /// Set the time spans to prepare before and after the view range
        /// </summary>
        public void SetPrepareTimeRange(TimeSpan beforeTimeFrom, TimeSpan afterTimeTo)
        {
            // Values are only stored and take effect on the next RequestRecordStatusData; zero or
            // negative spans turn off the matching extra range.
            _beforeTimeFrom = beforeTimeFrom;
            _afterTimeTo = afterTimeTo;
        }
        #region Device List

        public void AddDevice(Device device)
        {
            lock (_deviceList)
            {
                // Duplicate IDs are ignored, so each device ID appears at most once.
                if (!_deviceList.Contains(device.ID))
                    _deviceList.Add(device.ID);
            }
        }

        public void AddDevices(List<Device> devices)
        {
            foreach (Device dev in devices)
                AddDevice(dev);
        }

        /// <summary>
        /// Removes the device from both lists, keeping the view list a subset of the device list.
        /// </summary>
        public void DeleteDevice(Device device)
        {
            lock (_deviceList)
            {
                if (_deviceList.Contains(device.ID))
                    _deviceList.Remove(device.ID);
            }
            lock (_viewDeviceList)
            {
                if (_viewDeviceList.Contains(device.ID))
                    _viewDeviceList.Remove(device.ID);
            }
        }

        public void DeleteDevices(List<Device> devices)
        {
            foreach (Device dev in devices)
                DeleteDevice(dev);
        }

        public void ClearDevices()
        {
            lock (_deviceList)
                _deviceList.Clear();
            lock (_viewDeviceList)
                _viewDeviceList.Clear();
        }

        #endregion

        #region View Device List

        public void AddViewDevice(Device device)
        {
            // Adds to the full device list first, so a view device is always loaded too.
            AddDevice(device);
            lock (_viewDeviceList)
            {
                if (!_viewDeviceList.Contains(device.ID))
                    _viewDeviceList.Add(device.ID);
            }
        }

        public void AddViewDevices(List<Device> devices)
        {
            foreach (Device device in devices)
                AddViewDevice(device);
        }

        /// <summary>
        /// Removes only from the view list; the device stays in _deviceList and is requested at low
        /// priority from then on.
        /// </summary>
        public void DeleteViewDevice(Device device)
        {
            lock (_viewDeviceList)
            {
                if (_viewDeviceList.Contains(device.ID))
                    _viewDeviceList.Remove(device.ID);
            }
        }

        public void DeleteViewDevices(List<Device> devices)
        {
            foreach (Device device in devices)
            {
                DeleteViewDevice(device);
            }
        }

        /// <summary>
        /// Replaces the on-screen set; devices dropped from view remain in the full list.
        /// </summary>
        public void SetViewDevices(List<Device> devices)
        {
            ClearViewDevices();
            AddViewDevices(devices);
        }

        public void ClearViewDevices()
        {
            lock (_viewDeviceList)
                _viewDeviceList.Clear();
        }

        #endregion

        #region View Control

        public void AdjustStartTime(DateTime timeForm)
        {
            // Shifts the current range so it starts at timeForm: with _timeFrom at midnight of the
            // 10th and timeForm at midnight of the 12th, the offset is two days.
            AdjustStartTime(timeForm - _timeFrom);
        }

        public void AdjustStartTime(TimeSpan timeAdjust)
        {
            // Moves both ends by the same offset without reload, and RequestRecordStatusData then
            // re-widens them to day boundaries.
            RequestRecordStatusData(false, _timeFrom + timeAdjust, _timeTo + timeAdjust);
        }

        /// <summary>
        /// refresh view, if data old, reload is new
        /// </summary>
        public void RefreshView(DateTime timeFrom, DateTime timeTo)
        {
            RequestRecordStatusData(false, timeFrom, timeTo);
        }

        /// <summary>
        /// clear old data, and reload new
        /// </summary>
        public void ReloadView(DateTime timeFrom, DateTime timeTo)
        {
            RequestRecordStatusData(true, timeFrom, timeTo);
        }

        public void ReloadCurrentView()
        {
            // Repeats the last range with reload set, using values that are already normalized.
            RequestRecordStatusData(true, _timeFrom, _timeTo);
        }

        #endregion

        /// <summary>
        /// get view data
        /// </summary>
        public RecordDetailData GetRecordDetailData(Device device, TimeResolution resolution,
            DateTime localTime)
        {
            // Returns RecordDetailData.Empty instead of throwing when no data source is set or the
            // source holds nothing for this device ID.
            if (DataSource == null || !DataSource.StatusData.Data.ContainsKey(device.ID))
                return RecordDetailData.Empty;

            return DataSource.StatusData.Data[device.ID].GetRecordDetailData(resolution, localTime);
        }

        
        /// <summary>
        /// Have status data
        /// </summary>
        public bool HaveStatusData(int deviceID)
        {
            // True once the source holds any status data for the device, whatever its time range.
            if (DataSource == null || !DataSource.StatusData.Data.ContainsKey(deviceID))
                return false;
            return true;
        }

        /// <summary>
        /// Have status data
        /// </summary>
        public bool HaveStatusData(int deviceID, DateTime localTime)
        {
            if (!HaveStatusData(deviceID))
                return false;
            // True only when GetRecordStatusInHour returns a non-null value for localTime.
            if (DataSource.StatusData.Data[deviceID].GetRecordStatusInHour(localTime) != null)
                return true;
            return false;
        }

        /// <summary>
        /// FirstRecordedTime
        /// </summary>
        public DateTime GetFirstRecordedTime(int deviceID)
        {
            // DateTime.MinValue means there is no status data for the device; GetLastRecordedTime
            // uses the same value.
            if (!HaveStatusData(deviceID))
                return DateTime.MinValue;
            return DataSource.StatusData.Data[deviceID].FirstRecordedTime;
        }

        /// <summary>
        /// LastRecordedTime
        /// </summary>
        public DateTime GetLastRecordedTime(int deviceID)
        {
            if (!HaveStatusData(deviceID))
                return DateTime.MinValue;
            return DataSource.StatusData.Data[deviceID].LastRecordedTime;
        }

        #endregion

        #region Event part

        /// <summary>
        /// Forwards data source events unchanged, so this viewer's subscribers receive the source's
        /// argument object.
        /// </summary>
        private void _dataStore_RecordDetailReceived(RecordDetailEventArgs e)
        {
            OnRecordDetailReceived(e);
        }

        private void _dataStore_RecordSummaryReceived(RecordSummaryTaskResult e)
        {
            OnRecordSummaryReceived(e);
        }

        #endregion
    }
}
