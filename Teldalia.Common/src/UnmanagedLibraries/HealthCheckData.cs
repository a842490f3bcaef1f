/*
 * Keeps one device's health-check state: its connection status, three lists of recording, storage
 * and signal statuses, and failure counts derived from them. UpdateFailures stores a check time
 * and threshold and then recounts every category. The failure queries reuse those stored values,
 * so they reflect the most recent UpdateFailures call. Clone gives a copy with its own status
 * lists and empty lookup caches. HealthCheckDatas adds a device-ID lookup over a list of these,
 * and HealthCheckDevice tests a type and model pair against a configured list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Watchdog;

namespace Teldalia.Common.UnmanagedLibraries
{
    /// <summary>
    /// Marked Serializable, so every field not tagged NonSerialized travels with an instance,
    /// including the three status lists and the failure counters.
    /// </summary>
    [Serializable]
    public class HealthCheckData : IHealthCheckData,IHealthData
    {
        /// <summary>
        /// Only the device ID is set here. The status lists start empty, the connection status
        /// starts at the enum's default value, and all failure counts start at zero.
        /// </summary>
        public HealthCheckData(int deviceID)
        {
            _deviceID = deviceID;
        }

        private int _deviceID;
        private string _firmware;
        private HCConnectionStatus _connectionStatus;
        private DateTime _recordStartTime;
        private DateTime _recordEndTime;
        private DateTime _checkStartTime;
        private DateTime _checkEndTime;

        /// <summary>
        /// Stays at MinValue until the status first moves into or out of Connected. While
        /// disconnected, checkTime minus MinValue is enormous, so any ordinary nonzero threshold is
        /// exceeded at once.
        /// </summary>
        private DateTime _connectionStatusChangedTime = DateTime.MinValue;

        #region failures
        /// <summary>
        /// These counters are written only by the Update methods below. They read zero until
        /// UpdateFailures runs and keep their values until the next call.
        /// </summary>
        private int _connectionFailures;
        private int _recordFailures;
        private int _videoLossFailures;
        private int _diskBadFailures;
        private int _temperatureFailures;
        /// <summary>
        /// Both values are saved by UpdateFailures so that GetRecordFailures, IsRecordFailChannel
        /// and GetVideoLossFailures judge failures at the same moment and threshold as the counts.
        /// Before any update they hold default(DateTime) and TimeSpan.Zero.
        /// </summary>
        private DateTime _failureUpdateTime;
        private TimeSpan _failureThreshold;
        #endregion

        /// <summary>
        /// The Get...Status lookups index these lists once, on first use. Statuses added to a list
        /// or a list replaced through a setter after that first lookup are not reflected in the
        /// index.
        /// </summary>
        private List<RecordingStatus> _recordingStatuses = new List<RecordingStatus>();
        private List<StorageStatus> _storageStatuses = new List<StorageStatus>();
        private List<SignalStatus> _signalStatuses = new List<SignalStatus>();

        #region IHealthCheckData

        public int DeviceID { get { return _deviceID; } }

        public string Firmware
        {
            get { return _firmware; }
            set { _firmware = value; }
        }

        public HCConnectionStatus ConnectionStatus
        {
            get { return _connectionStatus; }
            set
            {
                // Assigning the current value returns early, so repeated reports of the same
                // status leave the change time untouched.
                if (_connectionStatus == value) return;
                // The time is stamped only when leaving or entering Connected. Moving between two
                // non-connected states keeps the moment connection was lost, so the time spent
                // disconnected keeps accumulating.
                if (_connectionStatus == HCConnectionStatus.Connected ||
                    value == HCConnectionStatus.Connected)
                {
                    // Stamped in UTC. The overloads of UpdateFailures that take no time also use
                    // UtcNow, so a caller passing its own checkTime should pass UTC for the
                    // difference to be an elapsed time.
                    _connectionStatusChangedTime = DateTime.UtcNow;
                }
                _connectionStatus = value;
            }
        }

        public DateTime ConnectionStatusChangedTime
        {
            get { return _connectionStatusChangedTime; }
        }

        public bool IsConnected
        {
            get { return _connectionStatus == HCConnectionStatus.Connected; }
        }

        public List<RecordingStatus> RecordingStatuses
        {
            get { return _recordingStatuses; }
            set { _recordingStatuses = value; }
        }

        public List<StorageStatus> StorageStatuses
        {
            get { return _storageStatuses; }
            set { _storageStatuses = value; }
        }

        public List<SignalStatus> SignalStatuses
        {
            get { return _signalStatuses; }
            set { _signalStatuses = value; }
        }

        public DateTime RecordStartTime
        {
            get { return _recordStartTime; }
            set { _recordStartTime = value; }
        }

        public DateTime RecordEndTime
        {
            get { return _recordEndTime; }
            set { _recordEndTime = value; }
        }

        #endregion

        #region failures
        /// <summary>
        /// Each Has flag is simply count greater than zero, so it has the same lifetime as the
        /// counter it reads.
        /// </summary>
        public bool HasConnectionFailures { get { return _connectionFailures > 0; } }
        public int ConnectionFailures { get { return _connectionFailures; } }
        public bool HasRecordFailures { get { return _recordFailures > 0; } }
        public int RecordFailures { get { return _recordFailures; } }
        public bool HasVideoLossFailures { get { return _videoLossFailures > 0; } }
        public int VideoLossFailures { get { return _videoLossFailures; } }
        public bool HasDiskBadFailures { get { return _diskBadFailures > 0; } }
        public int DiskBadFailures { get { return _diskBadFailures; } }
        public bool HasTemperatureFailures { get { return _temperatureFailures > 0; } }
        public int TemperatureFailures { get { return _temperatureFailures; } }
        /// <summary>
        /// True if any of the five counters is nonzero. GetFailureDevices() uses it as a quick
        /// exit.
        /// </summary>
        public bool HasFailures
        {
            get
            {
                return HasConnectionFailures || HasDiskBadFailures ||
                        HasRecordFailures || HasVideoLossFailures || HasTemperatureFailures;
            }
        }

        public DateTime FailureUpdateTime { get { return _failureUpdateTime; } }
        public TimeSpan FailureThreshold { get { return _failureThreshold; } }
        #endregion

        #region HealthData
        public DateTime CheckStartTime
        {
            get { return _checkStartTime; }
            set { _checkStartTime = value; }
        }

        public DateTime CheckEndTime
        {
            get { return _checkEndTime; }
            set { _checkEndTime = value; }
        }
        #endregion

        #region Update Failures
        /// <summary>
        /// The connection count is only ever 0 or 1, since there is a single connection per
        /// instance.
        /// </summary>
        protected void UpdateConnectionFailures(DateTime checkTime, TimeSpan threshold)
        {
            _connectionFailures = IsConnectionFailure(checkTime, threshold) ? 1 : 0;
        }

        /// <summary>
        /// When updateCheckTime is set, each status is stamped with checkTime before its own
        /// HaveFailure call, so that call already sees the new stamp. The count replaces the old
        /// value rather than adding to it.
        /// </summary>
        protected void UpdateRecordingFailures(DateTime checkTime, TimeSpan threshold, bool updateCheckTime)
        {
            int iCount = 0;
            foreach (RecordingStatus status in _recordingStatuses)
            {
                if (updateCheckTime)
                {
                    status.DateTimeChecked = checkTime;
                }
                if (status.HaveFailure(checkTime, threshold))
                {
                    iCount++;
                }
            }
            _recordFailures = iCount;
        }

        /// <summary>
        /// Each failing status is counted exactly once, either as a bad disk or as a temperature
        /// failure. Both counters are overwritten on every call, even when the list is empty.
        /// </summary>
        protected void UpdateStorageFailures(DateTime checkTime, TimeSpan threshold, bool updateCheckTime)
        {
            int countOfBad = 0;
            int countOfTemp = 0;
            foreach (StorageStatus status in _storageStatuses)
            {
                if (updateCheckTime)
                {
                    status.DateTimeChecked = checkTime;
                }
                if (status.HaveFailure(checkTime, threshold))
                {
                    // Any failing storage status that is not Normal (disk state) is counted as a temperature
                    // failure.
                    if (status.StatusType == StorageStatusType.Normal)
                        countOfBad++;
                    else
                        countOfTemp++;
                }
            }
            _diskBadFailures = countOfBad;
            _temperatureFailures = countOfTemp;
        }

        /// <summary>
        /// Failing signal statuses are counted as video-loss failures, stamped first in the same
        /// way as the recording statuses.
        /// </summary>
        protected void UpdateSignalFailures(DateTime checkTime, TimeSpan threshold, bool updateCheckTime)
        {
            int iCount = 0;
            foreach (SignalStatus status in _signalStatuses)
            {
                if (updateCheckTime)
                {
                    status.DateTimeChecked = checkTime;
                }
                if (status.HaveFailure(checkTime, threshold))
                {
                    iCount++;
                }
            }
            _videoLossFailures = iCount;
        }

        #endregion

        /// <summary>
        /// Three cases apply. Connected is never a failure. A zero threshold makes any disconnected
        /// check a failure. Otherwise the disconnection must last strictly longer than the
        /// threshold. With a 5-minute threshold and a change at 10:00, a check at 10:03 or 10:05
        /// gives false and a check at 10:06 gives true.
        /// </summary>
        protected bool IsConnectionFailure(DateTime checkTime, TimeSpan threshold)
        {
            if (IsConnected)
            {
                return false;
            }

            if (threshold == TimeSpan.Zero)
            {
                return true;
            }

            return checkTime - _connectionStatusChangedTime > threshold;
        }

        #region IHealthData
        public HealthCheckData Clone()
        {
            // MemberwiseClone copies field references, so at this point the copy still shares the
            // source's lists. The loop below replaces them.
            HealthCheckData data = (HealthCheckData)MemberwiseClone();

            // The clone has the runtime type, and fields of every class in the hierarchy are
            // visited. NonSerialized fields are cleared, so the clone builds its own lookup
            // caches on first use. List fields get new empty lists of the same type instead of
            // sharing the source's lists; every other field keeps the value MemberwiseClone copied.
            for (Type type = GetType(); type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsNotSerialized)
                    {
                        field.SetValue(data, null);
                        continue;
                    }
                    object value = field.GetValue(this);
                    if (value is IList)
                    {
                        // Creates an empty list of the field's runtime type, which needs a
                        // parameterless constructor. The loops that follow fill only the three
                        // status lists; any other list field on a derived type stays empty in the
                        // copy.
                        field.SetValue(data, Activator.CreateInstance(value.GetType()));
                    }
                }
            }

            // Each status is copied through its own Clone. ChannelNo and FailUpdatedTime are then
            // set from the source, so the copy carries them whatever Clone itself copies.
            RecordingStatus newRecordingStatus;
            foreach (RecordingStatus status in _recordingStatuses)
            {
                newRecordingStatus = status.Clone();
                newRecordingStatus.ChannelNo = status.ChannelNo;
                newRecordingStatus.FailUpdatedTime = status.FailUpdatedTime;
                data._recordingStatuses.Add(newRecordingStatus);
            }

            // Storage copies reassign only FailUpdatedTime; they have no ChannelNo step.
            StorageStatus newStorageStatus;
            foreach (StorageStatus status in _storageStatuses)
            {
                newStorageStatus = status.Clone();
                newStorageStatus.FailUpdatedTime = status.FailUpdatedTime;
                data._storageStatuses.Add(newStorageStatus);
            }

            SignalStatus newSignalStatus;
            foreach (SignalStatus status in _signalStatuses)
            {
                newSignalStatus = status.Clone();
                newSignalStatus.ChannelNo = status.ChannelNo;
                newSignalStatus.FailUpdatedTime = status.FailUpdatedTime;
                data._signalStatuses.Add(newSignalStatus);
            }

            return data;
        }

        /// <summary>
        /// Convenience overload that leaves DateTimeChecked on the statuses unchanged.
        /// </summary>
        public void UpdateFailures(TimeSpan threshold)
        {
            UpdateFailures(threshold, false);
        }

        /// <summary>
        /// Uses the current UTC time as the check time, matching the UTC stamp on connection
        /// changes.
        /// </summary>
        public void UpdateFailures(TimeSpan threshold, bool updateCheckTime)
        {
            UpdateFailures(DateTime.UtcNow, threshold, updateCheckTime);
        }

        /// <summary>
        /// Stores the time and threshold first, then recounts all four categories. The later
        /// per-channel queries depend on those stored values, so calling them before any update
        /// uses default values.
        /// </summary>
        public void UpdateFailures(DateTime checkTime, TimeSpan threshold, bool updateCheckTime)
        {
            _failureUpdateTime = checkTime;
            _failureThreshold = threshold;

            UpdateConnectionFailures(checkTime, threshold);
            UpdateRecordingFailures(checkTime, threshold, updateCheckTime);
            UpdateStorageFailures(checkTime, threshold, updateCheckTime);
            UpdateSignalFailures(checkTime, threshold, updateCheckTime);
        }

        /// <summary>
        /// Returns the failing statuses themselves, not copies, judged at the time and threshold
        /// stored by the last update. The result can differ from RecordFailures only if the
        /// statuses changed since that update.
        /// </summary>
        public List<RecordingStatus> GetRecordFailures()
        {
            List<RecordingStatus> failDatas = new List<RecordingStatus>();
            foreach (RecordingStatus recordingStatus in _recordingStatuses)
            {
                if (recordingStatus.HaveFailure(_failureUpdateTime, _failureThreshold))
                {
                    failDatas.Add(recordingStatus);
                }
            }
            return failDatas;
        }

        /// <summary>
        /// Have record failure in the channel
        /// </summary>
        public bool IsRecordFailChannel(int channel)
        {
            // Only the first status with a matching channel is examined. An unknown channel gives
            // false.
            foreach (RecordingStatus status in _recordingStatuses)
            {
                if (status.ChannelNo == channel)
                {
                    return status.HaveFailure(_failureUpdateTime, _failureThreshold);
                }
            }
            return false;
        }

        public List<SignalStatus> GetVideoLossFailures()
        {
            List<SignalStatus> failDatas = new List<SignalStatus>();
            foreach (SignalStatus signalStatus in _signalStatuses)
            {
                if (signalStatus.HaveFailure(_failureUpdateTime, _failureThreshold))
                {
                    failDatas.Add(signalStatus);
                }
            }
            return failDatas;
        }

        /// <summary>
        /// Have video loss in the channel
        /// </summary>
        public bool IsVideoLossChannel(int channel)
        {
            // Unlike IsRecordFailChannel, this reads HaveSignal directly and ignores the stored
            // time and threshold, so it reports the current signal state.
            foreach (SignalStatus status in _signalStatuses)
            {
                if (status.ChannelNo == channel)
                {
                    return !status.HaveSignal;
                }
            }
            return false;
        }

        /// <summary>
        /// The Recording and VideoLoss cases re-evaluate the statuses and skip any whose DeviceID
        /// is zero or negative. Connection adds this instance's own ID. Any other FailureType value
        /// returns an empty list. The same ID can appear more than once if several statuses share
        /// it.
        /// </summary>
        public List<int> GetFailureDevices(FailureType type)
        {
            List<int> devices = new List<int>();
            switch (type)
            {
                case FailureType.Recording:
                    foreach (RecordingStatus status in GetRecordFailures())
                    {
                        if (status.DeviceID > 0)
                        {
                            devices.Add(status.DeviceID);
                        }
                    }
                    break;
                case FailureType.Connection:
                    if (HasConnectionFailures)
                    {
                        devices.Add(DeviceID);
                    }
                    break;
                case FailureType.VideoLoss:
                    foreach (SignalStatus status in GetVideoLossFailures())
                    {
                        if (status.DeviceID > 0)
                        {
                            devices.Add(status.DeviceID);
                        }
                    }
                    break;
            }
            return devices;
        }

        /// <summary>
        /// This instance's ID is added at most once for connection, disk or temperature failures.
        /// IDs from recording and video-loss statuses are then appended, so the list can contain
        /// duplicates, including this instance's own ID.
        /// </summary>
        public List<int> GetFailureDevices()
        {
            List<int> devices = new List<int>();
            if (!HasFailures)
            {
                return devices;
            }

            if (HasConnectionFailures || HasDiskBadFailures || HasTemperatureFailures)
            {
                devices.Add(DeviceID);
            }

            if (HasRecordFailures)
            {
                devices.AddRange(GetFailureDevices(FailureType.Recording));
            }

            if (HasVideoLossFailures)
            {
                devices.AddRange(GetFailureDevices(FailureType.VideoLoss));
            }

            return devices;
        }
        #endregion

        /// <summary>
        /// These caches are NonSerialized, so they are null after deserialization and are cleared
        /// by Clone, and each is rebuilt lazily on its first lookup.
        /// </summary>
        [NonSerialized]
        private Dictionary<int, RecordingStatus> _dicRecordingStatuses;
        [NonSerialized]
        private Dictionary<int, StorageStatus> _dicStorageStatuses;
        [NonSerialized]
        private Dictionary<int, SignalStatus> _dicSignalStatuses;

        /// <summary>
        /// The lookup locks on the list object. It builds the index once, skips IDs of zero or
        /// less, and lets a later status with a duplicate DeviceID overwrite an earlier one. A null
        /// device throws when device.ID is read. An ID that is not indexed returns null.
        /// </summary>
        public RecordingStatus GetRecordingStatus(Device device)
        {
            lock (_recordingStatuses)
            {
                if (_dicRecordingStatuses == null)
                {
                    _dicRecordingStatuses = new Dictionary<int, RecordingStatus>();
                    foreach (RecordingStatus status in _recordingStatuses)
                    {
                        if (status.DeviceID > 0)
                        {
                            _dicRecordingStatuses[status.DeviceID] = status;
                        }
                    }
                }

                if (!_dicRecordingStatuses.ContainsKey(device.ID))
                {
                    return null;
                }

                return _dicRecordingStatuses[device.ID];
            }
        }

        public StorageStatus GetStorageStatus(Device device)
        {
            lock (_storageStatuses)
            {
                if (_dicStorageStatuses == null)
                {
                    _dicStorageStatuses = new Dictionary<int, StorageStatus>();
                    foreach (StorageStatus status in _storageStatuses)
                    {
                        // Only Normal (disk state) statuses are indexed, so a device that has only a
                        // temperature status gets null here.
                        if (status.StatusType == StorageStatusType.Normal)
                        {
                            if (status.DeviceID > 0)
                            {
                                _dicStorageStatuses[status.DeviceID] = status;
                            }
                        }
                    }
                }

                if (!_dicStorageStatuses.ContainsKey(device.ID))
                {
                    return null;
                }

                return _dicStorageStatuses[device.ID];
            }
        }

        /// <summary>
        /// Works the same way as GetRecordingStatus, but over the signal statuses.
        /// </summary>
        public SignalStatus GetSignalStatus(Device device)
        {
            lock (_signalStatuses)
            {
                if (_dicSignalStatuses == null)
                {
                    _dicSignalStatuses = new Dictionary<int, SignalStatus>();
                    foreach (SignalStatus status in _signalStatuses)
                    {
                        if (status.DeviceID > 0)
                        {
                            _dicSignalStatuses[status.DeviceID] = status;
                        }
                    }
                }

                if (!_dicSignalStatuses.ContainsKey(device.ID))
                {
                    return null;
                }

                return _dicSignalStatuses[device.ID];
            }
        }
    }

    /// <summary>
    /// A list of per-device records with a lazily built ID index. FindData scans in order and
    /// returns the first match, even for IDs of zero or less. GetCheckData uses the index, where
    /// the last duplicate wins and IDs of zero or less are absent, so the two methods can return
    /// different objects.
    /// </summary>
    [Serializable]
    public class HealthCheckDatas : List<HealthCheckData>,IHealthData
    {
        [NonSerialized]
        private Dictionary<int, HealthCheckData> _dicHealthCheckDatas;
        public HealthCheckData FindData(int deviceID)
        {
            foreach (HealthCheckData data in this)
            {
                if (data.DeviceID == deviceID)
                {
                    return data;
                }
            }
            return null;
        }

        public HealthCheckData GetCheckData(Device device)
        {
            // Locks on the list itself while the index is built and read. Items added after the
            // first call are not indexed.
            lock (this)
            {
                if (_dicHealthCheckDatas == null)
                {
                    _dicHealthCheckDatas = new Dictionary<int, HealthCheckData>();
                    foreach (HealthCheckData data in this)
                    {
                        if (data.DeviceID > 0)
                        {
                            _dicHealthCheckDatas[data.DeviceID] = data;
                        }
                    }
                }

                if (!_dicHealthCheckDatas.ContainsKey(device.ID))
                {
                    return null;
                }

                return _dicHealthCheckDatas[device.ID];
            }
        }
    }

    /// <summary>
    /// Pairs one type number with a list of model numbers. Because of the XmlElement attribute,
    /// XmlSerializer writes each model as a repeated DSIModel element instead of wrapping them in a
    /// single container.
    /// </summary>
    [Serializable]
    public class HealthCheckDevice
    {
        private int _dsiType;
        public int DSIType
        {
            get { return _dsiType; }
            set { _dsiType = value; }
        }

        private List<int> _models = new List<int>();
        [System.Xml.Serialization.XmlElement("DSIModel")]
        public List<int> DSIModels
        {
            get { return _models; }
            set { _models = value; }
        }

        /// <summary>
        /// Both must match: a different type returns false at once, and otherwise the model must be
        /// present in the list. An empty model list always gives false.
        /// </summary>
        public bool Contains(int dsiType, int dsiModel)
        {
            if (_dsiType != dsiType)
                return false;
            foreach (int model in _models)
            {
                if (model == dsiModel)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
