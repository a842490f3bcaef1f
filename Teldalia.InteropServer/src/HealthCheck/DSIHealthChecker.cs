/*
 * Tracks the health of one device through the local device service and keeps the results in a
 * HealthCheckData record for that device. Connect opens a health-check session and sets the
 * connection status. UpdateStatus then requests an XML report for a time window, deserializes it
 * into DSICheckData, and merges its per-channel video and recording states and per-path storage
 * states into the record, raising a message after each part. GetHealthData hands out clones of the
 * record. Connect and Disconnect are serialized on one lock object, while the record is guarded by
 * locking on the record instance itself.
 */
using System;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Common.Data;
using Teldalia.Client.Shared;
using Teldalia.Common.VideoSystem;
using System.Collections.Generic;
using Teldalia.Common.VideoSystem.Services;
using System.Xml.Serialization;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Types;

//
// DSI Health Check Data
//

namespace Teldalia.InteropServer.HealthCheck
{
    /// <summary>
    /// Root of the XML health report. Times arrive as strings, and each DateTime property converts
    /// one of them, giving DateTime.MinValue for a null or empty string.
    /// </summary>
    [Serializable]
    [XmlRoot("HealthCheck")]
    public class DSICheckData
    {
        string _checkFrom;
        string _checkTo;
        bool _result;
        int _channel;
        string _version;
        string _lastReboot;
        /// <summary>
        /// Both status parts start as empty objects, so a report that omits those elements still
        /// leaves non-null parts after XML deserialization.
        /// </summary>
        DSIStorageStatus _storageStatus = new DSIStorageStatus();
        DSIVideoStatus _videoStatus = new DSIVideoStatus();

        public DSICheckData()
        {
        }

        public string CheckFrom
        {
            get { return _checkFrom; }
            set { _checkFrom = value; }
        }

        public DateTime CheckFromDateTime
        {
            get {
                if (string.IsNullOrEmpty(CheckFrom))
                    return DateTime.MinValue;

                return BasicTypes.StringToDateTime(CheckFrom);
            }
        }

        public string CheckTo
        {
            get { return _checkTo; }
            set { _checkTo = value; }
        }

        public DateTime CheckToDateTime
        {
            get
            {
                if (string.IsNullOrEmpty(CheckTo))
                    return DateTime.MinValue;

                return BasicTypes.StringToDateTime(CheckTo);
            }
        }

        public bool Result
        {
            get { return _result; }
            set { _result = value; }
        }

        public int Channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public string LastReboot
        {
            get { return _lastReboot; }
            set { _lastReboot = value; }
        }

        public DateTime LastRebootDateTime
        {
            get {
                if (string.IsNullOrEmpty(LastReboot))
                    return DateTime.MinValue;
                return BasicTypes.StringToDateTime(LastReboot);
            }
        }

        public DSIStorageStatus StorageStatus
        {
            get { return _storageStatus; }
            set { _storageStatus = value; }
        }

        public DSIVideoStatus VideoStatus
        {
            get { return _videoStatus; }
            set { _videoStatus = value; }
        }
    }

    [Serializable]
    public class DSIErrors : List<DSIError>
    {
        public DSIErrors()
        {
        }
    }

    /// <summary>
    /// Each error carries only a time string; DateTime converts it, or gives MinValue when it is
    /// empty.
    /// </summary>
    [Serializable]
    public class DSIError
    {
        string _time;

        public DSIError()
        {
        }

        public string Time
        {
            get { return _time; }
            set { _time = value; }
        }

        public DateTime DateTime
        {
            get
            {
                if (string.IsNullOrEmpty(Time))
                    return DateTime.MinValue;

                return BasicTypes.StringToDateTime(Time);
            }
        }
    }
}

namespace Teldalia.InteropServer.HealthCheck
{
    /// <summary>
    /// One instance serves one device. The interval passed in sets how far back a check reaches
    /// when there is no recent successful update.
    /// </summary>
    public class DSIHealthChecker : IHealthChecker
    {
        IDataStore dataStore;
        VideoManager videoManager;
        HealthCheckData healthCheckData;
        object lockConnection = new object();
        object objTag;
        Device targetDevice;
        string deviceAddress;
        int devicePort;
        string deviceUser;
        string devicePassword;
        int pollingIntervalSec;
        /// <summary>
        /// Set at each Connect and compared with statusUpdatedTime by StatusUpdated.
        /// </summary>
        DateTime connectRequestedTime = DateTime.MinValue;

        bool disposed;
        /// <summary>
        /// End of the window requested by the last successful UpdateStatus; MinValue until the
        /// first success.
        /// </summary>
        DateTime statusUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Outcome of the last connect or disconnect. GetHealthData reports this value instead of
        /// the live status.
        /// </summary>
        bool lastConnected = false;

        public DSIHealthChecker(IDataStore store, VideoManager video, Device device, int interval)
        {
            dataStore = store;
            videoManager = video;
            targetDevice = device;
            pollingIntervalSec = interval;

            healthCheckData = new HealthCheckData(targetDevice.ID);
        }
        
        #region IHealthChecker Member

        public event EventHandler<HealthCheckEventArgs> MessageRaised;
        protected void OnMessageRaised(HealthCheckMessage message)
        {
            OnMessageRaised(message, null);
        }

        /// <summary>
        /// Handlers run on the calling thread; UpdateStatus raises messages while it holds the
        /// record's lock.
        /// </summary>
        protected void OnMessageRaised(HealthCheckMessage message, object param)
        {
            if (MessageRaised == null)
                return;
            MessageRaised(this, new HealthCheckEventArgs(message, param));
        }

        public HealthCheckMethod CheckMethod
        {
            get { return HealthCheckMethod.DRX; }
        }

        public int DeviceID
        {
            get { return healthCheckData.DeviceID; }
        }

        public HCConnectionStatus ConnectionStatus
        {
            get { return healthCheckData.ConnectionStatus; }
        }

        public bool IsConnected
        {
            get { return healthCheckData.IsConnected; }
        }

        public DateTime ConnectRequestedTime
        {
            get { return connectRequestedTime;  }
        }

        public object Tag
        {
            get { return objTag; }
            set { objTag = value; }
        }

        public string Address
        {
            get { return deviceAddress; }
        }

        public int Port
        {
            get { return devicePort; }
        }

        public string LoginName
        {
            get { return deviceUser; }
        }

        public string Password
        {
            get { return devicePassword; }
        }

        protected CoreServiceDevice DeviceService
        {
            get { return videoManager.LocalDeviceService; }
        }

        public DateTime StatusUpdatedTime
        {
            get { return statusUpdatedTime; }
        }

        /// <summary>
        /// True when the last successful update ended at or after the latest connect request.
        /// Before either has happened, both values are MinValue, so this is true.
        /// </summary>
        public bool StatusUpdated
        {
            get { return statusUpdatedTime >= connectRequestedTime; }
        }

        public bool SupportLogExport
        {
            get { return false; }
        }

        public DateTime LastLogTime
        {
            get { return DateTime.MinValue; }
        }

        public CheckerType CheckerType
        {
            get { return CheckerType.None; }
        }

        protected void ChangeConnectionStatus(HCConnectionStatus status)
        {
            // Locks the same record instance that GetHealthData and UpdateStatus lock, so a status
            // change never interleaves with a clone or a merge.
            lock (healthCheckData)
            {
                healthCheckData.ConnectionStatus = status;
            }
        }

        /// <summary>
        /// Merges one report's channel list into the record. Existing signal entries and recording
        /// entries are indexed by channel number. Cameras under the device are indexed by their
        /// channel number so that new entries can be given a device ID.
        /// </summary>
        void UpdateVideoStatus(DateTime checkTime, DSICheckData data)
        {
            Dictionary<int, SignalStatus> signalStatuses = new Dictionary<int, SignalStatus>();
            foreach (SignalStatus signal in healthCheckData.SignalStatuses)
            {
                signalStatuses[signal.ChannelNo] = signal;
            }
            Dictionary<int, RecordingStatus> recordingStatuses = new Dictionary<int, RecordingStatus>();
            foreach (RecordingStatus recording in healthCheckData.RecordingStatuses)
            {
                recordingStatuses[recording.ChannelNo] = recording;
            }
            Dictionary<int, Device> devices = new Dictionary<int, Device>();
            foreach (Camera camera in targetDevice.ChildCameras)
            {
                devices[camera.Device.ChannelNo] = camera.Device;
            }

            foreach (DSIVideo video in data.VideoStatus.Videos)
            {
                SignalStatus status = null;
                RecordingStatus recording = null;
                // Report channels are one lower than the stored numbering. Report channel 0 is
                // matched to stored channel 1 and to the camera whose device has channel 1.
                int channelNo = video.ChannelNo + 1;
                // A channel found in the signal map is expected to have a recording entry as well,
                // which holds when both were added here together. If the recording entry is
                // missing, the lookup throws KeyNotFoundException.
                if (signalStatuses.ContainsKey(channelNo))
                {
                    status = signalStatuses[channelNo];
                    recording = recordingStatuses[channelNo];
                }
                else
                {
                    status = new SignalStatus();
                    status.ChannelNo = channelNo;
                    if (devices.ContainsKey(channelNo))
                    {
                        status.DeviceID = devices[channelNo].ID;
                    }
                    // The report's error times are recorded as failures only when the entry is
                    // first created; later reports change only the failed flag and its time.
                    foreach (DSIError error in video.VideoErrors)
                    {
                        status.AddFailure(error.DateTime);
                    }

                    recording = new RecordingStatus();
                    recording.ChannelNo = channelNo;
                    if (devices.ContainsKey(channelNo))
                    {
                        recording.DeviceID = devices[channelNo].ID;
                    }
                    foreach (DSIError error in video.RecordErrors)
                    {
                        recording.AddFailure(error.DateTime);
                    }

                    // Adding the new entries to the maps means that a repeated channel later in
                    // the same report updates these entries instead of adding duplicates.
                    signalStatuses[channelNo] = status;
                    healthCheckData.SignalStatuses.Add(status);
                    recordingStatuses[channelNo] = recording;
                    healthCheckData.RecordingStatuses.Add(recording);
                }

                status.HaveSignal = video.Signal;
                // FailUpdatedTime moves only when the failed state flips, so it marks when the
                // current state began. Example, starting clear: errors at checks T1 and T2 and
                // none at T3 set the time at T1, leave it at T2, and set it again at T3.
                if (status.IsFailed != video.HasVideoErrors)
                {
                    status.IsFailed = video.HasVideoErrors;
                    status.FailUpdatedTime = checkTime;
                }

                // Recording is flagged as event-driven when any event trigger in the report's
                // record method is on.
                recording.IsContinuous = video.RecordMethod.Continuous;
                recording.IsEvent = video.RecordMethod.Event;
                if (recording.IsFailed != video.HasRecordErrors)
                {
                    recording.IsFailed = video.HasRecordErrors;
                    recording.FailUpdatedTime = checkTime;
                }

                status.DateTimeChecked = checkTime;
                recording.DateTimeChecked = checkTime;
            }
            OnMessageRaised(HealthCheckMessage.UpdateVideoStatus);
        }

        /// <summary>
        /// Applies the same merge to storage entries keyed by path, then copies the report's
        /// recorded time range into the record.
        /// </summary>
        void UpdateStorageStatus(DateTime checkTime, DSICheckData data)
        {
            Dictionary<string, StorageStatus> oldStatuses = new Dictionary<string,StorageStatus>();
            Dictionary<string, StorageStatus> recordOldStatuses = new Dictionary<string,StorageStatus>();

            foreach (StorageStatus status in healthCheckData.StorageStatuses)
            {
                // Only Normal-type entries are matched against report paths; entries of other
                // types are not updated by this method.
                if (status.StatusType == StorageStatusType.Normal)
                {
                    oldStatuses[status.Path] = status;
                }
                else
                {
                    recordOldStatuses[status.Path] = status;
                }
            }

            foreach (DSIStorage storage in data.StorageStatus.Storages)
            {
                StorageStatus status = null;
                if (oldStatuses.ContainsKey(storage.Path))
                {
                    status = oldStatuses[storage.Path];
                    StorageStatus recordStatus = oldStatuses[storage.Path];
                    
                }
                else
                {
                    status = new StorageStatus();
                    status.Path = storage.Path;
                    status.StatusType = StorageStatusType.Normal;
                    // As with channels, error times are taken only when the path is first seen.
                    foreach (DSIError error in storage.StorageErrors)
                    {
                        status.AddFailure(error.DateTime);
                    }

                    oldStatuses[storage.Path] = status;
                    healthCheckData.StorageStatuses.Add(status);

                }

                if (status.IsFailed !=  storage.HasStorageErrors)
                {
                    status.IsFailed = storage.HasStorageErrors;
                    status.FailUpdatedTime = checkTime;
                }

                status.DateTimeChecked = checkTime;
            }

            OnMessageRaised(HealthCheckMessage.UpdateStorageStatus);
            // An empty range string in the report becomes DateTime.MinValue here. The recording
            // message is raised after both assignments, so handlers see the new range.
            healthCheckData.RecordStartTime = data.StorageStatus.RecordFromDateTime;
            healthCheckData.RecordEndTime = data.StorageStatus.RecordToDateTime;
            OnMessageRaised(HealthCheckMessage.UpdateRecordingStatus);
        }
        
        /// <summary>
        /// Throws after Dispose. Any exception from the service is swallowed and treated as a
        /// failed open. The address is stored for the Address property but is not passed to the
        /// service, which is given the device ID, the port and the credentials.
        /// </summary>
        public bool Connect(string address, int port, string user, string password)
        {
            lock (lockConnection)
            {
                if (disposed)
                    throw new Exception("Disposed");
                
                // Recorded before the attempt, so StatusUpdated stays false until an update
                // completes after this connect.
                connectRequestedTime = DateTime.UtcNow;
                deviceAddress = address;
                devicePort = port;
                deviceUser = user;
                devicePassword = password;
                ChangeConnectionStatus(HCConnectionStatus.Connecting);

                bool ret = false;
                try
                {
                    ret = DeviceService.OpenHealthCheck(targetDevice.ID, port, user, password, 0, false).Context.IsSucceed();
                }
                catch
                {
                }
                if (ret == false)
                {
                    lastConnected = false;
                    ChangeConnectionStatus(HCConnectionStatus.Disconnected);
                    return false;
                }
                
                targetDevice.SupportLogExport = false;
                lastConnected = true;
                ChangeConnectionStatus(HCConnectionStatus.Connected);
                OnMessageRaised(HealthCheckMessage.Connected);
                
                // Returns whatever the record reports for the Connected status that was just set.
                return healthCheckData.IsConnected;
            }
        }

        /// <summary>
        /// Does nothing when the status is already Disconnected, so repeated calls, and Dispose
        /// after a failed connect, do not reach the service.
        /// </summary>
        public void Disconnect()
        {
            lock (lockConnection)
            {
                if (healthCheckData.ConnectionStatus == HCConnectionStatus.Disconnected)
                {
                    return;
                }
                DeviceService.CloseHealthCheck(targetDevice.ID);
                lastConnected = false;
                ChangeConnectionStatus(HCConnectionStatus.Disconnected);
                OnMessageRaised(HealthCheckMessage.Disconnected);
            }
        }

        /// <summary>
        /// Callers get a clone taken under the lock. Its status comes from the last connect
        /// outcome or disconnect, so Connecting is never reported.
        /// </summary>
        public IHealthCheckData GetHealthData()
        {
            lock (healthCheckData)
            {
                HealthCheckData result = healthCheckData.Clone();
                result.ConnectionStatus = lastConnected == true ? HCConnectionStatus.Connected : HCConnectionStatus.Disconnected;
                
                return result;
            }
        }
        
        /// <summary>
        /// Polls the device for one report. The window normally starts one second after the end of
        /// the last successful window, so windows do not overlap; for example, a last end of
        /// 10:00:00 and a current time of 10:01:30 give 10:00:01 to 10:01:30. Before the first
        /// success, or when that end is a day or more old, the window covers the last
        /// pollingIntervalSec seconds instead.
        /// </summary>
        public void UpdateStatus()
        {
            DateTime checkTo = DateTime.UtcNow;
            DateTime checkFrom = checkTo - TimeSpan.FromSeconds(pollingIntervalSec);

            // 최초 로딩시에는 그냥 넘어간다.
            if (statusUpdatedTime != DateTime.MinValue && ((checkTo - statusUpdatedTime) < TimeSpan.FromDays(1)))
            {
                checkFrom = statusUpdatedTime + TimeSpan.FromSeconds(1);
            }

            // The requested window is stored even when the device is disconnected or the poll
            // fails, so the record shows what was last attempted.
            lock (healthCheckData)
            {
                healthCheckData.CheckStartTime = checkFrom;
                healthCheckData.CheckEndTime = checkTo;
            }

            if (IsConnected == false)
                return;

            string data = string.Empty;
            // A failed service call or XML that cannot be parsed returns without touching
            // statusUpdatedTime. The next poll therefore starts from the last success and covers
            // the missed time, up to one day.
            bool ret = DeviceService.RunHealthCheck(targetDevice.ID, checkFrom, checkTo, out data).Context.IsSucceed();
            if (ret == false)
                return;

            DSICheckData healthCheck = null;
            if (Utilities.DeserializeXml<DSICheckData>(data, out healthCheck) == false)
                return;

            // The report's own window replaces the requested one. Both merges and their messages
            // happen while the record's lock is held.
            lock (healthCheckData)
            {
                healthCheckData.Firmware = healthCheck.Version;
                healthCheckData.CheckStartTime = healthCheck.CheckFromDateTime;
                healthCheckData.CheckEndTime = healthCheck.CheckToDateTime;

                if (healthCheck.VideoStatus != null)
                {
                    UpdateVideoStatus(checkTo, healthCheck);
                }

                if (healthCheck.StorageStatus != null)
                {
                    UpdateStorageStatus(checkTo, healthCheck);
                }
            }

            // Set to the requested end rather than the report's end time, and only after a
            // successful merge.
            statusUpdatedTime = checkTo;
        }

        public bool ExportLog(DateTime startTime, DateTime endTime)
        {
            return false;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Setting the flag first makes any later Connect throw; Disconnect then closes an open
        /// session.
        /// </summary>
        public void Dispose()
        {
            disposed = true;
            Disconnect();
        }

        #endregion

        public List<string> GetLastLogs()
        {
            throw new NotImplementedException();
        }

        public LogFormatField[] GetLogFormats()
        {
            throw new NotImplementedException();
        }
    }
}
