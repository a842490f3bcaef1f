/*
 * Drives camera and audio recording on a storage server by turning data-store changes, scheduled
 * actions and schedule changes into calls on one CoreServiceFileSystem. Initialize must run first
 * to wire the server proxy, data store and video adapter. InitializeFileSystem then opens and
 * loads the file system, registers storages and devices and opens the recorder; only after it
 * succeeds do OnServerDataChanging and OnServerDataChanged register or remove devices.
 * UpdateCameraRecordingState is the hub: it picks each camera's highest-priority active schedule,
 * stops and restarts continuous recording, and resets pre-alarm time, motion detection and audio
 * recording. Continuous recording is tracked per device and schedule in locked dictionaries,
 * instant recording per device with the remote host that started it, and status events from the
 * recording service keep the instant list in step.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using System.Threading;

using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Generic;

using static Teldalia.Common.VideoSystem.Types.StorageInformations;
using Teldalia.Common.EventSystem;

using static Teldalia.Common.VideoSystem.Events.EventOfRecord;
using Teldalia.Common.Data;

namespace Teldalia.Servers.StorageServer.SubSystems
{
    internal class SSRecordingSubSystem : ISSRecordingSubSystem
    {
        #region member valiarble

        /// <summary>
        /// Equals the literal 0 that every _recordingService call in this class passes as its first
        /// argument.
        /// </summary>
        public const int DefFileSystemID = 0;

        /// <summary>
        /// The single file-system service this subsystem drives; it gets its video adapter in
        /// Initialize and is opened, loaded and given a recorder in InitializeFileSystem, in that
        /// order.
        /// </summary>
        private readonly CoreServiceFileSystem _recordingService = new CoreServiceFileSystem();

        private ISSDataStore _dataStore;
        private ISSServerProxy _serverProxy;

        /// <summary>
        /// Fetched from the server proxy in Initialize and handed to _recordingService as its core.
        /// </summary>
        private IVideoAdapter _videoAdapter;

        /// <summary>
        /// Set only at the end of a successful InitializeFileSystem; while it is false,
        /// OnServerDataChanging and OnServerDataChanged ignore camera, audio and device changes.
        /// </summary>
        private bool _isFileSystemLoaded = false;
        /// <summary>
        /// Guards Initialize so that only the first call wires the dependencies; Uninitialize
        /// clears it so that Initialize can run again.
        /// </summary>
        private bool _isInitialized = false;

        /// <summary>
        /// All instant recording started camera list
        /// Key = DeviceID, Value = HostID
        /// </summary>
        private Dictionary<int, SSRemoteHost> _instantRecordingCameraList = new Dictionary<int, SSRemoteHost>();
        /// <summary>
        /// Device IDs that the recording service last reported in Manual save mode through
        /// RecordingStatusChanged; an ID is added at most once and removed when a later status
        /// reports any other mode. Access is locked on the list itself.
        /// </summary>
        private List<int> _activeInstantRecordingCameraList = new List<int>();

        /// <summary>
        /// Thread running RefreshRecordingSchedules; it is created at most once per instance,
        /// because nothing in this class sets the field back to null after the thread ends or is
        /// stopped.
        /// </summary>
        private Thread _recordingScheduleRefreshThread;
        /// <summary>
        /// Serialises creating and stopping the refresh thread, and the read of a schedule's
        /// RecordingSchedules in OnScheduleChanged.
        /// </summary>
        private object lockSchedule = new object();

        /// <summary>
        /// Per device, the number of successful StartNormalRecording calls not yet matched by a
        /// successful StopNormalRecording; the entry is removed when the count falls to 0. Access
        /// is locked on the dictionary itself.
        /// </summary>
        private Dictionary<int, int> _continuousRecordingStartedCount = new Dictionary<int, int>();

        /// <summary>
        /// Active continous recordng schedule,  Key =DeviceID, Value = ID of recording schedule list
        /// </summary>
        private Dictionary<int, List<int>> _activeContinuousRecordingSchedule = new Dictionary<int, List<int>>();
        /// <summary>
        /// Active continous recordng schedule,  Key =RecordingScheduleID, Value = RecordingSchedule
        /// </summary>
        private Dictionary<int, RecordingSchedule> _actionRecordingSchedules = new Dictionary<int, RecordingSchedule>();
        #endregion

        #region Constructor
        public SSRecordingSubSystem()
        {
        }
        #endregion

        #region ISSBaseSubSystem interface implementation
        /// <summary>
        /// Returns true only on the first call after construction or after Uninitialize; a repeated
        /// call returns false and keeps the proxy, data store and adapter already set.
        /// </summary>
        public bool Initialize(ISSServerProxy serverProxy, ISSDataStore dataStore)
        {
            if (_isInitialized == false)
            {
                _serverProxy = serverProxy;
                _dataStore = dataStore;

                // The proxy is dereferenced here, so a null serverProxy throws before
                // _isInitialized is set and a later call can try again.
                _videoAdapter = _serverProxy.GetVideoAdapter();

                _recordingService.teldaliaCore = _videoAdapter;

                _isInitialized = true;

                return true;
            }

            return false;
        }

        public void Uninitialize()
        {
            if (_isInitialized == true)
            {
                // The refresh thread is stopped before the flag is cleared; its field stays set,
                // so a later OnScheduleChanged does not start a new thread.
                StopRefreshScheduleThread();
                _isInitialized = false;
            }
        }

        public bool IsInitialized()
        {
            return _isInitialized;
        }

        public bool OnExecuteAction(ActionMessage actionMessage, ActionGroupEnum actionGroup)
        {
            // Stays false for action types not handled below, for a missing target camera, and for
            // StartRecording or StopRecording with a RecordingScheduleID of 0.
            bool result = false;
            ActionItem actionItem = actionMessage.ActionItem;

            // An action item that arrived without a data store gets this subsystem's one before
            // any case reads it.
            if (actionItem.DataStore == null)
            {
                actionItem.DataStore = _dataStore;
            }

            switch (actionItem.ActionTypeEnum)
            {
                case ActionTypeEnum.StartRecording:
                    {
                        Camera camera = actionItem.TargetCamera;

                        if (camera != null)
                        {
                            // Without a source event the action is a direct request, so it starts
                            // continuous recording for the given schedule.
                            if (actionMessage.SourceEventMessage == null)
                            {
                                if (actionItem.RecordingScheduleID != 0)
                                {
                                    result = StartNormalRecording(camera.DeviceID, actionItem.RecordingScheduleID);
                                }
                            }
                            else
                            {
                                if (actionItem.RecordingScheduleID != 0)
                                {
                                    // A schedule-start event means continuous recording; any other
                                    // event type begins event recording, e.g. an event from source
                                    // 7 for schedule 3 calls BeginEventRecording(camera.DeviceID,
                                    // that event type, 7, 3, isAlarm).
                                    if (actionMessage.SourceEventMessage.EventType == EventTypeEnum.ScheduleRecordingStarted)
                                    {
                                        result = StartNormalRecording(camera.DeviceID, actionItem.RecordingScheduleID);
                                    }
                                    else
                                    {
                                        bool isAlarm = (actionMessage.SourceEventMessage != null) ? actionMessage.SourceEventMessage.IsAlarmEvent : false;
                                        result = BeginEventRecording(camera.DeviceID, actionMessage.SourceEventMessage.EventType, actionMessage.SourceEventMessage.SourceID, actionItem.RecordingScheduleID, isAlarm);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case ActionTypeEnum.StopRecording:
                    {
                        Camera camera = actionItem.TargetCamera;

                        // RecordStop stops only on a schedule's stop event; with no source event
                        // it does nothing.
                        if ((camera != null) && (actionItem.RecordingScheduleID != 0) && (actionMessage.SourceEventMessage != null) && (actionMessage.SourceEventMessage.EventType == EventTypeEnum.ScheduleRecordingStopped))
                        {
                            // Stops only this schedule's continuous recording; StopNormalRecording
                            // returns false when this device and schedule pair was never started.
                            result = StopNormalRecording(camera.DeviceID, actionItem.RecordingScheduleID);
                        }
                    }
                    break;
                case ActionTypeEnum.StartInstantRecording:
                    {
                        Camera camera = actionItem.TargetCamera;

                        if (camera != null)
                        {
                            // No remote host is passed, so the recording is system-started with
                            // the camera's ManualRecordingLength as its maximum time; unlike the
                            // other cases, failures here are thrown out of this method, and a
                            // device already held by a user gives false.
                            result = StartManualRecording(camera.DeviceID, camera.ManualRecordingLength, 0);
                        }
                    }
                    break;
                case ActionTypeEnum.StopInstantRecording:
                    {
                        Camera camera = actionItem.TargetCamera;

                        if (camera != null)
                        {
                            // An unforced stop without a host throws when the device is not in the
                            // instant list or when a user host started the recording, and the
                            // exception leaves this method.
                            result = StopManualRecording(camera.DeviceID);
                        }
                    }
                    break;
            }

            return result;
        }

        public void OnScheduleChanged(Schedule schedule, bool IsRise, string timeZone)
        {
            // Only this schedule's recording schedules whose effective time zone matches timeZone
            // are re-evaluated, and only for cameras on this storage server.
            SortedBindingList<RecordingSchedule> recordSchedules;

            lock (lockSchedule)
            {
                recordSchedules = schedule.RecordingSchedules;
            }

            List<Camera> cameraList = new List<Camera>();

            foreach (RecordingSchedule recordSchedule in recordSchedules)
            {
                // A null or empty zone falls back to Scheduler.LocalTimeZone, so such a schedule
                // matches only when timeZone equals the local zone.
                string scheduleTimeZone = (string.IsNullOrEmpty(recordSchedule.TimeZone) == true) ? Teldalia.Common.EventSystem.Scheduler.LocalTimeZone : recordSchedule.TimeZone;

                // 같은 Time Zone 이 아니면 넘어 간다.
                if (scheduleTimeZone != timeZone)
                {
                    continue;
                }

                // IsChildDevice limits re-evaluation to cameras that belong to this storage
                // server; schedules without a camera are skipped.
                if ((recordSchedule.Camera != null) && (_dataStore.IsChildDevice(recordSchedule.Camera.DeviceID) == true))
                {
                    cameraList.Add(recordSchedule.Camera);
                }
            }

            foreach (Camera camera in cameraList)
            {
                // 녹화중이지 않은 경우만 체크해서 재시작한다
                UpdateCameraRecordingState(camera);
            }

            // After each schedule change the refresh thread is started so cameras still without a
            // schedule are retried every 60 seconds; it starts only if no thread was ever created.
            StartRefreshScheduleThread();
        }

        private void StartRefreshScheduleThread()
        {
            lock (lockSchedule)
            {
                if (_recordingScheduleRefreshThread == null)
                {
                    _recordingScheduleRefreshThread = new Thread(new ThreadStart(RefreshRecordingSchedules));
                    _recordingScheduleRefreshThread.Start();
                }
            }
        }

        private void StopRefreshScheduleThread()
        {
            lock (lockSchedule)
            {
                if (_recordingScheduleRefreshThread != null)
                {
                    // Abort raises ThreadAbortException in the refresh thread, which is usually
                    // inside Thread.Sleep; Join then blocks, still holding lockSchedule, until
                    // that thread has ended.
                    _recordingScheduleRefreshThread.Abort();
                    _recordingScheduleRefreshThread.Join();
                }
            }
        }

        private void RefreshRecordingSchedules()
        {
            // Runs while the thread is alive, which is always true from inside it, so the loop
            // ends only through the break below or through Abort.
            while (_recordingScheduleRefreshThread.IsAlive == true)
            {
                // Each pass waits 60 seconds first, so the first retry comes a minute after the
                // thread starts; a null current storage server just waits for the next pass.
                Thread.Sleep(TimeSpan.FromSeconds(60));

                Teldalia.Common.Entities.StorageServer storageServer = _dataStore.GetCurrentStorageServer();

                if (storageServer != null)
                {
                    int count = 0;
                    int startedCount = 0;

                    foreach (Device device in storageServer.Devices)
                    {
                        Camera camera = device.Camera;

                        // Only cameras holding no active schedule ID are retried; a camera already
                        // assigned one is left alone.
                        if ((camera != null) && (camera.ActiveRecordingScheduleID == 0))
                        {
                            count++;

                            UpdateCameraRecordingState(camera);

                            // A camera counts as started once UpdateCameraRecordingState has given
                            // it a schedule ID, whether or not that schedule records continuously.
                            if (camera.ActiveRecordingScheduleID > 0)
                            {
                                Global.WriteLog("Record Started with Background : Camera={0}, DeviceID={1}", device.DeviceName, device.DeviceID);

                                startedCount++;
                            }
                        }
                    }

                    // The thread ends when every retried camera got a schedule, including a pass
                    // with nothing to retry: 3 retried and 3 started gives 0 and breaks, 3 retried
                    // and 2 started loops again.
                    if ((count - startedCount) == 0)
                    {
                        Global.WriteLog("All Camera was started recording.............");

                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// When IsSchedule active the camera connected recording schedule is already setted,
        /// and action change the camera recording to schedule state depend on current status.
        /// 
        /// Schedule setted and Run normal record-----Setup motion detection
        /// Schedule setted and motion detected or input detected normal recording
        /// Schedule setted and the schedule just started
        /// Schedule setted and the schedule just stopped
        /// Schedule is unsetted and Run normal record
        /// 
        /// Run normal recording
        /// ------------------
        /// Setup motion detection if motion path is actived
        /// When motion or input detect
        ///     Create event
        /// When end detect motion or input
        ///     create event
        ///     
        /// When scheduled time
        ///  and motion or input active
        ///     create event
        /// When schedule time end
        ///     create event if last motion or input
        /// When schedule start
        /// When schedule end
        /// </summary>
        /// <param name="camera"></param>
        private void UpdateCameraRecordingState(Camera camera)
        {
            // Recomputes one camera's recording from its schedules and its license: it picks the
            // active schedule, stores the choice in ActiveRecordingScheduleID, and only when
            // something differs stops and restarts continuous recording and resets pre-alarm,
            // motion detection and audio. Every exception is logged and swallowed, so callers
            // never see a failure from here.
            try
            {
                if (camera == null)
                {
                    Global.WriteLog("Can not update Camera recording schedule : Camera entity is NULL");

                    return;
                }

                if (camera.Device == null)
                {
                    Global.WriteLog("Can not update Camera recording schedule : Device entity is NULL");

                    return;
                }

                // The previous ID is kept because any running continuous recording was registered
                // under it and can only be stopped by that ID.
                int activeRecordingScheduleID = camera.ActiveRecordingScheduleID;
                RecordingSchedule activeRecordingSchedule = null;

                foreach (RecordingSchedule schedule in camera.RecordingSchedules)
                {
                    // 현재 Schedule이 활성화 상태인가?
                    if (Scheduler.IsScheduleOn(schedule.ScheduleID, camera.Device.TimeZone) == true)
                    {
                        // 활성화된 Recording Schedule 들 중에서 우선 순위가 높은 것을 취한다. 숫자가 작을수록 높은 우선순위
                        if ((activeRecordingSchedule == null) || (schedule.Priority < activeRecordingSchedule.Priority))
                        {
                            // Only a strictly smaller number replaces the current pick, so ties
                            // keep the first schedule met: with active schedules of priority 2, 5
                            // and 2 in that order, the first 2 wins.
                            activeRecordingSchedule = schedule;
                        }
                    }
                }

                bool isScheduleChanged = false;
                // The license check gates both keeping and taking a schedule below, and also
                // whether continuous recording may start.
                bool isLicenseValid = _dataStore.LicenseManager.IsDeviceAvailable(camera);

                if (!isLicenseValid) System.Console.WriteLine("License is not avaliable!");

                // Clears the assigned schedule when none is active or the license no longer covers
                // the camera, but only if one was assigned; e.g. old ID 4 with no active schedule
                // sets 0 and flags a change, while old ID 0 stays unchanged.
                if (((activeRecordingSchedule == null) && (activeRecordingScheduleID != 0))
                    || ((!isLicenseValid) && (activeRecordingScheduleID != 0)))
                {
                    isScheduleChanged = true;
                    camera.ActiveRecordingScheduleID = 0;
                }
                else if ((activeRecordingSchedule != null) && (activeRecordingSchedule.ID != activeRecordingScheduleID))
                {
                    // A newly active schedule is taken only under a valid license; without one an
                    // unassigned camera keeps ID 0.
                    if (isLicenseValid)
                    {
                        isScheduleChanged = true;
                        camera.ActiveRecordingScheduleID = activeRecordingSchedule.ID;
                    }
                }

                // The change flag is read and then reset, so a change flagged on the schedule
                // causes one restart rather than one on every later call.
                bool isScheduleTimedChanged = (activeRecordingSchedule != null) && (activeRecordingSchedule.HasChanged() == true);

                if (activeRecordingSchedule != null)
                {
                    activeRecordingSchedule.ResetChangeFlags();
                }

                // 이미 Recording이 수행중인 경우
                bool isNormalRecordStarted = IsNormalRecordStarted(camera.DeviceID, activeRecordingScheduleID);

                // 시작해야 하는가?
                bool needStart = ((activeRecordingSchedule != null) && (activeRecordingSchedule.IsContinuousRecord == true) && isLicenseValid);

                // 1. Recording 상태가 변경된 경우 or Recording Schedule이 변경된 경우 Recording을 중지 시키고 새로 Recording Schedule을 시작한다.
                if (isScheduleChanged || isScheduleTimedChanged || (isNormalRecordStarted != needStart))
                {
                    // The camera, with its possibly new ActiveRecordingScheduleID, is handed to
                    // the data store before any recording is stopped or started.
                    _dataStore.UpdateCustomField(camera);
                    // 중복 수행되는 것을 방지를 위한 코드
                    if (isNormalRecordStarted == true)
                    {
                        // The stop uses the previous schedule ID because StartNormalRecording
                        // tracked the running recording under it; a new schedule ID would find
                        // nothing to stop.
                        StopNormalRecording(camera.DeviceID, activeRecordingScheduleID);
                    }

                    // 2. Recording Schedule이 Active 이면 Record 시작 (항상 녹화중이면 이전 Recording을 중지 시키고 새로 Recording Schedule을 시작한다.)
                    if (needStart)
                    {
                        // needStart already requires a continuous schedule and a valid license;
                        // StartNormalRecording returns true without starting again if this pair is
                        // already tracked.
                        StartNormalRecording(camera.DeviceID, activeRecordingSchedule.RecordingScheduleID);
                    }

                    // 3. Recording Schedule 이 Active이고 Pre Alarm Event를 사용하는 경우
                    int preRecording = (camera.IsPreAlarmActive && activeRecordingSchedule != null) ? activeRecordingSchedule.PreRecord : 0;

                    // The pre-alarm time is the schedule's PreRecord only when the camera has
                    // pre-alarm on and a schedule is active; otherwise 0 is sent, e.g. no active
                    // schedule sends 0 even with pre-alarm on.
                    SetupPreAlarmRecording(camera.DeviceID, preRecording);

                    // 4. Motion Detection 설정
                    if (camera.IsMotionDetectionActive == true)
                    {
                        // Motion detection is configured through the hardware subsystem, looked up
                        // from the proxy on each call.
                        _serverProxy.LookupSubSystem<ISSHardwareSubSystem>().SetupMotionDetection(camera);
                    }
                    else
                    {
                        // 카메라의 소프트웨어 모션을 해제한다
                        _serverProxy.LookupSubSystem<ISSHardwareSubSystem>().DisableSoftwareMotionDetection(camera);
                    }

                    // Each audio device linked to the camera is re-evaluated after caching the
                    // link, because its recording depends on the active schedules of its connected
                    // cameras.
                    foreach (CameraAudioConnection connection in camera.CameraAudioConnections)
                    {
                        // 오디오 녹음 설정으로 인하여 Cache 상태를 변경시킴
                        _dataStore.UpdateCache(connection);

                        UpdateAudioRecordingState(connection.Audio);
                    }
                }
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// When camera audio setting is changed and schedule data changed
        /// </summary>
        /// <param name="audio"></param>
        private void UpdateAudioRecordingState(Audio audio)
        {
            // Audio records while at least one linked camera has an active schedule that has event
            // inputs or records continuously; e.g. two links, one camera with a continuous
            // schedule and one with none, give a count of 1 and start recording. Exceptions are
            // logged and swallowed.
            try
            {
                int enabledConnections = 0;

                foreach (CameraAudioConnection connection in audio.CameraAudioConnections)
                {
                    if (connection.Camera == null)
                    {
                        Global.WriteLog("Can not found connected camera entity : Audio={0},  Camera Connection={1}", audio.ID, connection.CameraID);

                        continue;
                    }

                    // Cameras with schedule ID 0 add nothing; a positive ID whose schedule is not
                    // in the data store is logged and skipped, so it does not count either.
                    if (connection.Camera.ActiveRecordingScheduleID > 0)
                    {
                        RecordingSchedule recordingSchedule = _dataStore.FindEntityByID<RecordingSchedule>(connection.Camera.ActiveRecordingScheduleID);

                        if (recordingSchedule == null)
                        {
                            Global.WriteLog("Can not found Audio recording schedule : Audio={0}, Schedule={1}", audio.ID, connection.Camera.ActiveRecordingScheduleID);

                            continue;
                        }

                        // Alarm이나 Continous Record 인 경우에만 Audio Recording을 한다.
                        if ((recordingSchedule.HasAnyEventInputs == true) || (recordingSchedule.IsContinuousRecord == true))
                        {
                            enabledConnections++;
                        }
                    }
                }

                if (enabledConnections > 0)
                {
                    // IsRecording is set and stored only when StartAudioRecording reports success,
                    // so a failed start is tried again on the next call.
                    if (audio.IsRecording == false)
                    {
                        if (StartAudioRecording(audio.DeviceID) == true)
                        {
                            audio.IsRecording = true;
                            _dataStore.UpdateCustomField(audio);
                        }
                    }
                }
                else
                {
                    // The stop result is not checked; the flag is cleared and stored regardless.
                    if (audio.IsRecording == true)
                    {
                        StopAudioRecording(audio.DeviceID);
                        audio.IsRecording = false;
                        _dataStore.UpdateCustomField(audio);
                    }
                }
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
        }
        public void OnServerDataChanging(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData)
        {
            // Only deletions are handled here, using oldData; camera, audio and device deletions
            // all go to DeleteDevice with the entity's DeviceID, and all are ignored until the
            // file system is loaded.
            switch (typeOfChange)
            {
                case TypeOfDataChange.DataDeleted:
                    {
                        switch (oldData.EntityType)
                        {
                            case EntityType.Camera:
                                if (_isFileSystemLoaded == true)
                                {
                                    Camera camera = (Camera)oldData;
                                    DeleteDevice(camera.DeviceID);
                                }
                                break;
                            case EntityType.Audio:
                                if (_isFileSystemLoaded == true)
                                {
                                    Audio audio = (Audio)oldData;
                                    DeleteDevice(audio.DeviceID);
                                }
                                break;
                            case EntityType.Device:
                                if (_isFileSystemLoaded == true)
                                {
                                    Device device = (Device)oldData;
                                    DeleteDevice(device.DeviceID);
                                }
                                break;
                        }
                    }
                    break;
            }
        }

        public void OnServerDataChanged(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData)
        {
            // Reacts to added cameras and audio and to updated cameras; added devices, updated
            // audio and deletions pass through without action, deletions being handled in
            // OnServerDataChanging.
            switch (typeOfChange)
            {
                case TypeOfDataChange.DataAdded:
                    {
                        switch (newData.EntityType)
                        {
                            case EntityType.Device:
                                {
                                    break;
                                }
                            case EntityType.Camera:
                                {
                                    if (_isFileSystemLoaded == true)
                                    {
                                        Camera camera = (Camera)newData;

                                        // The camera is registered with the recording service
                                        // before its PreEventRecording time and schedules are
                                        // applied; UpdateCameraRecordingState may then replace the
                                        // pre-record time when it finds a change.
                                        AddDevice(camera.DeviceID);

                                        SetupPreAlarmRecording(camera.DeviceID, camera.PreEventRecording);

                                        UpdateCameraRecordingState(camera);
                                    }
                                }
                                break;
                            case EntityType.Audio:
                                {
                                    if (_isFileSystemLoaded == true)
                                    {
                                        Audio audio = (Audio)newData;

                                        // Only audio-in devices are registered for recording,
                                        // matching the rule used in InitializeFileSystem.
                                        if (audio.IsAudioInType)
                                        {
                                            AddDevice(audio.DeviceID);

                                            UpdateAudioRecordingState(audio);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case TypeOfDataChange.DataUpdated:
                    {
                        switch (newData.EntityType)
                        {
                            case EntityType.Camera:
                                {
                                    if (_isFileSystemLoaded == true)
                                    {
                                        Camera camera = (Camera)newData;

                                        // An updated camera only has its PreEventRecording time
                                        // re-applied in this handler.
                                        SetupPreAlarmRecording(camera.DeviceID, camera.PreEventRecording);
                                    }
                                }
                                break;
                            case EntityType.Audio:
                                break;
                        }
                    }
                    break;
                case TypeOfDataChange.DataDeleted:
                    {
                    }
                    break;
            }
        }
        public void OnDataAdded(Teldalia.Common.Entities.TeldaliaBase entity)
        {
            // Added recording schedules re-evaluate their camera, added storages are opened, and
            // added camera-audio links may start or stop the audio's recording.
            switch (entity.EntityType)
            {
                case EntityType.RecordingSchedule:
                    UpdateRecordingSchedule((RecordingSchedule)entity);
                    break;
                case EntityType.RecordingStorage:
                    CreateRecordingStorage((RecordingStorage)entity);
                    break;
                case EntityType.RecordingSpace:
                    CreateRecordingSpace((RecordingSpace)entity);
                    break;
                case EntityType.CameraAudioConnection:
                    {
                        // Camera의 Recording Schedule이 Audio의 Recording 상태를 결정하는 기준으로 사용된다.
                        CameraAudioConnection connection = (CameraAudioConnection)entity;

                        if (connection.Camera == null)
                        {
                            Global.WriteLog("OnDataAdded - Can not found camera entity : CameraID={0}, AudioConnectionID={1}", connection.CameraID, connection.ID);

                            break;
                        }
                        if (connection.Camera.Device == null)
                        {
                            Global.WriteLog("OnDataAdded - Can not found camera-device entity : DeviceID={0}, AudioConnectionID={1}", connection.Camera.DeviceID, connection.ID);

                            break;
                        }

                        // Connected Device
                        int rootCompoundDeviceID = connection.Camera.Device.ParentDeviceID;

                        // The root compound device is the camera device's parent, or the camera
                        // device itself when ParentDeviceID is 0; the link is used only if that
                        // root is a source device according to the data store.
                        if (rootCompoundDeviceID == 0)
                        {
                            rootCompoundDeviceID = connection.Camera.Device.ID;
                        }

                        if (_dataStore.IsSourceDevice(rootCompoundDeviceID) == false)
                        {
                            break;
                        }

                        if (connection.Audio == null)
                        {
                            Global.WriteLog("OnDataAdded - Can not found audio entity : AudioID={0}, AudioConnectionID={1}", connection.AudioID, connection.ID);

                            break;
                        }
                        if (connection.Audio.Device == null)
                        {
                            Global.WriteLog("OnDataAdded - Can not found audio-device entity : DeviceID={0}, AudioConnectionID={1}", connection.Audio.DeviceID, connection.ID);

                            break;
                        }
                        // Camera와 Audio가 동일한 서버에서 관리될 때만
                        if (connection.Audio.Device.StorageServerID != connection.Camera.Device.StorageServerID)
                        {
                            break;
                        }

                        // The new link is cached before the audio is re-evaluated, and this
                        // happens only when camera and audio devices share a storage server.
                        _dataStore.UpdateCache(connection);

                        UpdateAudioRecordingState(connection.Audio);
                    }
                    break;
            }
        }

        public void OnDataUpdated(Teldalia.Common.Entities.TeldaliaBase entity, EntityChanges fieldChanges)
        {
            // Device, camera, license and storage server updates are filtered by field name in
            // fieldChanges, so only changes to the fields named below trigger work for them.
            switch (entity.EntityType)
            {
                case EntityType.RecordingSchedule:
                    // Update Cache
                    _dataStore.UpdateCache(entity);

                    UpdateRecordingSchedule((RecordingSchedule)entity);
                    break;
                case EntityType.RecordingStorage:
                    CreateRecordingStorage((RecordingStorage)entity);
                    break;
                case EntityType.RecordingSpace:
                    CreateRecordingSpace((RecordingSpace)entity);
                    break;
                case EntityType.Device:
                    // When Enabled or StorageServerID changes on a camera device, the camera's
                    // schedules and license are re-evaluated, and a user-started instant recording
                    // is force-stopped if the device is no longer licensed.
                    if (fieldChanges.ContainsKey("Enabled") || fieldChanges.ContainsKey("StorageServerID"))
                    {
                        Device device = (Device)entity;

                        if ((_dataStore.IsCameraDevice(device.ID) == true) && (device.Camera != null))
                        {
                            Camera camera = device.Camera;

                            // License 변경에 의한 연쇄 변경 방지
                            UpdateCameraRecordingState(camera);

                            bool isLicenseValid = _dataStore.LicenseManager.IsDeviceAvailable(device);

                            if (
                                (isLicenseValid == false)
                                &&
                                (camera.InstantRecordUserID != 0)
                                ) {

                                // forceStop skips the permission and ownership checks, so the stop
                                // goes ahead whichever user started it; it can still throw if the
                                // device is missing or the service stop fails.
                                this.StopManualRecording(device.DeviceID, null, true);
                            }
                        }
                    }
                    break;
                case EntityType.Camera:
                    // Only a MaximumRecordDays change reapplies the retention limit, and only for
                    // a camera that has a Device and is a camera device in the data store.
                    if (fieldChanges.ContainsKey("MaximumRecordDays"))
                    {
                        Camera camera = (Camera)entity;

                        if (camera.Device == null)
                        {
                            break;
                        }

                        if (_dataStore.IsCameraDevice(camera.DeviceID) == true)
                        {
                            SetMaxRecordDays(camera.Device);
                        }
                    }
                    break;
                case EntityType.License:
                    // Runs only when RemainingTrialDays changed and the current license is no
                    // longer a trial; every child device with a camera is re-evaluated, loses any
                    // user-started instant recording and gets its max record days re-applied.
                    if (fieldChanges.ContainsKey("RemainingTrialDays") && (_dataStore.LicenseManager.CurrentLicense.IsTrialPeriod == false))
                    {
                        // 라이센스가 만료되어서 변경된 경우 - 모든 데이터를 갱신시켜준다.
                        _dataStore.EnumChildDevice(delegate(EntityType entityType, TeldaliaBase childDevice)
                        {
                            Device device = (Device)childDevice;

                            if (device.Camera != null)
                            {
                                Camera camera = device.Camera;

                                UpdateCameraRecordingState(camera);


                                if (camera.InstantRecordUserID != 0)
                                {
                                    this.StopManualRecording(camera.DeviceID, null, true);
                                }

                                // when max record days was changed for license

                                SetMaxRecordDays(device);

                            }
                            return true;
                        }
                            );
                    }
                    break;
                case EntityType.CameraAudioConnection:
                    break;
                case EntityType.Audio:
                    break;
                case EntityType.StorageServer:
                    if (fieldChanges.ContainsKey("MaximumRecordDays"))
                    {
                        // A server-wide MaximumRecordDays change is pushed to every camera device,
                        // because SetMaxRecordDays lets a camera whose own value is 0 inherit the
                        // server value.
                        _dataStore.EnumChildDevice(delegate(EntityType entityType, TeldaliaBase childDevice)
                        {
                            Device device = (Device)childDevice;

                            if (device.IsCamera)
                            {
                                SetMaxRecordDays(device);
                            }

                            return true;
                        }
                        );
                    }
                    break;
            }
        }

        public void OnDataDeleted(EntityType entityType, int deletedEntityID)
        {
            // Each case reads the last copy of the deleted entity from the data store cache; an ID
            // that is not in the cache is ignored.
            switch (entityType)
            {
                case EntityType.RecordingSchedule:
                    {
                        RecordingSchedule recordingSchedule = (RecordingSchedule)_dataStore.FindEntityFromCache(EntityType.RecordingSchedule, deletedEntityID);

                        if (recordingSchedule != null)
                        {
                            // The cached schedule is written back to the cache by
                            // UpdateRecordingSchedule and its camera's recording state is
                            // recomputed.
                            UpdateRecordingSchedule(recordingSchedule);
                        }
                    }
                    break;
                case EntityType.RecordingStorage:
                    {
                        RecordingStorage recordingStorage = (RecordingStorage)_dataStore.FindEntityFromCache(EntityType.RecordingStorage, deletedEntityID);

                        if (recordingStorage != null)
                        {
                            // DeleteRecordingStorage itself checks whether the storage belongs to
                            // this storage server.
                            DeleteRecordingStorage(recordingStorage);
                        }
                    }
                    break;
                case EntityType.RecordingSpace:
                    {
                        RecordingSpace recordingSpace = (RecordingSpace)_dataStore.FindEntityFromCache(EntityType.RecordingSpace, deletedEntityID);

                        if (recordingSpace != null)
                        {
                            DeleteRecordingSpace(recordingSpace);
                        }
                    }
                    break;
                case EntityType.CameraAudioConnection:
                    {
                        // 실제 DB상에서 사라진 정보이기 때문에 캐시를 통해서만 정보를 수집해야 한다.
                        CameraAudioConnection connection = (CameraAudioConnection)_dataStore.FindEntityFromCache(EntityType.CameraAudioConnection, deletedEntityID);

                        if (Global.CheckEntityIsNull(connection))
                            break;

                        if (Global.CheckEntityIsNull(connection.Camera))
                            break;

                        if (Global.CheckEntityIsNull(connection.Camera.Device))
                            break;

                        // Only links whose camera and audio both belong to this server are
                        // processed.
                        if (_dataStore.IsChildDevice(connection.Camera.DeviceID) == false)
                        {
                            break;
                        }

                        Audio audio = _dataStore.FindEntityByID<Audio>(connection.AudioID);

                        if (audio != null)
                        {
                            if (Global.CheckEntityIsNull(audio.Device))
                                break;

                            if (_dataStore.IsChildDevice(audio.Device.DeviceID) == false)
                            {
                                break;
                            }

                            UpdateAudioRecordingState(audio);

                            // The cache entry is removed only after the audio's state was
                            // recomputed, and stays cached if the audio is not found or is not on
                            // this server.
                            _dataStore.DeleteCache(EntityType.CameraAudioConnection, deletedEntityID);
                        }
                    }
                    break;
            }
        }

        private void UpdateCurrentRecordDrive(string path)
        {
            try
            {
                //아래 경로 형식은 현재 스냅샷 경로 형식을 그대로 사용한 것.
                int preIdx = path.IndexOf("\\Record_Data\\Video\\", StringComparison.OrdinalIgnoreCase);
                // Paths without the Record_Data\Video\ segment are ignored; the match ignores
                // case.
                if (preIdx == -1)
                    return;

                // Only drive-letter paths such as D:\... or paths starting with two backslashes
                // are accepted; any other form returns without change.
                if ((char.IsLetter(path[0]) && path[1] == ':') || (path[0] == '\\' && path[1] == '\\'))
                {
                    // The 8 characters after the segment are parsed as a decimal device ID:
                    // D:\Record_Data\Video\00000012\a gives token 00000012, device 12, and drive
                    // value D:\, the text up to and including the backslash at preIdx. A short
                    // path or a non-numeric token is swallowed by the empty catch.
                    string token = path.Substring("\\Record_Data\\Video\\".Length + preIdx, 8);
                    int num = System.Convert.ToInt32(token, 10);

                    Device device = _dataStore.FindEntityByID<Device>(num);
                    if (device != null && device.Camera != null)
                    {
                        string driveLetter = path.Substring(0, preIdx + 1);
                        // The drive is stored only when it differs, so further files on the same
                        // drive do not write the camera again.
                        if (device.Camera.CurrentRecordDrive != driveLetter)
                        {
                            device.Camera.CurrentRecordDrive = driveLetter;
                            _dataStore.UpdateCustomField(device.Camera);
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            catch { }
        }

        public void OnCoreEvent(int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
        {
            // Only events from the file-system service are handled; events of any other service
            // are ignored.
            switch (ServiceID)
            {
                case CoreServiceFileSystem.ServiceID:
                    {
                        switch (EventID)
                        {
                            case (int)Teldalia.Common.VideoSystem.Events.EventOfRecord.EventIDs.RecordingStatusChanged:
                                {
                                    RecordingStatusChanged evt = new RecordingStatusChanged(InputParameters);

                                    if (Teldalia.Servers.StorageServer.Properties.Settings.Default.IsDebugRecordingEvent == true)
                                    {
                                        Global.DebugWrite("[FileSystem] Record Status Changed :  DeviceID={0}, SaveMode={1}, Normal Count={2}, Event={3}, EventDeviceID={4}, IsStarted={5}, IsAlarm={6}, IsManualRecordStarted={7}",
                                            evt.DeviceID, evt.SaveMode.ToString(),
                                            evt.NormalStartedCount,
                                            evt.EventType.ToString(), evt.EventDeviceID, evt.IsStarted, evt.IsAlarm, evt.IsManualRecordStarted);
                                    }

                                    // Manual save mode marks the device as instantly recording;
                                    // any other mode removes that mark and may close a tracked
                                    // instant recording.
                                    if (evt.SaveMode == RecordSaveMode.Manual)
                                    {
                                        lock (_activeInstantRecordingCameraList)
                                        {
                                            if (_activeInstantRecordingCameraList.Contains(evt.DeviceID) == false)
                                            {
                                                _activeInstantRecordingCameraList.Add(evt.DeviceID);

                                            }
                                        }
                                    }
                                    else
                                    {
                                        lock (_activeInstantRecordingCameraList)
                                        {
                                            if (_activeInstantRecordingCameraList.Contains(evt.DeviceID) == true)
                                            {
                                                _activeInstantRecordingCameraList.Remove(evt.DeviceID);

                                            }
                                        }

                                        // The two lists are locked one after the other and never
                                        // nested, so this handler holds only one of these locks at
                                        // a time.
                                        lock (_instantRecordingCameraList)
                                        {
                                            if (_instantRecordingCameraList.ContainsKey(evt.DeviceID) == true)
                                            {
                                                // When the service reports no manual recording for a
                                                // device still in the instant list, the entry is
                                                // dropped, the camera's instant fields are reset and
                                                // stored, and InstantRecordingStopped is raised,
                                                // much as a successful StopManualRecording does; the
                                                // event is raised only if the camera is found.
                                                if (evt.IsManualRecordStarted == false)
                                                {
                                                    _instantRecordingCameraList.Remove(evt.DeviceID);

                                                    Camera camera = _dataStore.FindEntity<Camera>("DeviceID", evt.DeviceID);

                                                    if (camera != null)
                                                    {
                                                        camera.ResetInstantRecordCustomFields();
                                                        _dataStore.UpdateCustomField(camera);

                                                        _serverProxy.ProcessEvent(EventTypeEnum.InstantRecordingStopped, EventSourceType.Device, evt.DeviceID, "");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            case (int)Teldalia.Common.VideoSystem.Events.EventOfRecord.EventIDs.RecordingDriveChanged:
                                {
                                    RecordingDriveChanged evt = new RecordingDriveChanged(InputParameters);
                                }
                                break;
                            case (int)Teldalia.Common.VideoSystem.Events.EventOfRecord.EventIDs.FileAdded:
                                {
                                    FileAdded evt = new FileAdded(InputParameters);

                                    if (Teldalia.Servers.StorageServer.Properties.Settings.Default.IsDebugRecordingEvent == true)
                                    {
                                        Global.DebugWrite(string.Format("[FileSystem] File Added : Filename={0}", evt.Filename));
                                    }

                                    // The file path also updates the owning camera's
                                    // CurrentRecordDrive before the event is raised with this
                                    // server's ID and the file name.
                                    UpdateCurrentRecordDrive(evt.Filename);

                                    this._serverProxy.ProcessEvent(
                                        EventTypeEnum.RecordingFileAdded,
                                        EventSourceType.Server,
                                        this._dataStore.GetCurrentServer().ServerID, evt.Filename);

                                }
                                break;
                            case (int)Teldalia.Common.VideoSystem.Events.EventOfRecord.EventIDs.FileDeleted:
                                {
                                    FileDeleted evt = new FileDeleted(InputParameters);

                                    if (Teldalia.Servers.StorageServer.Properties.Settings.Default.IsDebugRecordingEvent == true)
                                    {
                                        Global.DebugWrite(string.Format("[FileSystem] File Deleted : Filename={0}", evt.Filename));
                                    }

                                    this._serverProxy.ProcessEvent(
                                        EventTypeEnum.RecordingFileDeleted,
                                        EventSourceType.Server,
                                        this._dataStore.GetCurrentServer().ServerID, evt.Filename);
                                }
                                break;
                            case (int)Teldalia.Common.VideoSystem.Events.EventOfRecord.EventIDs.DirectoryAdded:
                                {
                                    DirectoryAdded evt = new DirectoryAdded(InputParameters);

                                    if (Teldalia.Servers.StorageServer.Properties.Settings.Default.IsDebugRecordingEvent == true)
                                    {
                                        Global.WriteLog(string.Format("[FileSystem] Directory Added : Directory={0}", evt.Directoryname));
                                    }

                                    this._serverProxy.ProcessEvent(
                                        EventTypeEnum.RecordingFolderCreated,
                                        EventSourceType.Server,
                                        this._dataStore.GetCurrentServer().ServerID, evt.Directoryname);
                                }
                                break;
                            case (int)Teldalia.Common.VideoSystem.Events.EventOfRecord.EventIDs.DirectoryDeleted:
                                {
                                    DirectoryDeleted evt = new DirectoryDeleted(InputParameters);

                                    if (Teldalia.Servers.StorageServer.Properties.Settings.Default.IsDebugRecordingEvent == true)
                                    {
                                        Global.WriteLog(string.Format("[FileSystem] Directory Removed : Directory={0}, File Count={1}, File Size={2}", evt.Directoryname, evt.DeletedFileCount, evt.DeletedFileSize));
                                    }

                                    // Directory removals are raised like additions, with this
                                    // server's ID and the directory name; the deleted counts and
                                    // size reach only the debug log.
                                    this._serverProxy.ProcessEvent(
                                        EventTypeEnum.RecordingFolderRemoved,
                                        EventSourceType.Server,
                                        this._dataStore.GetCurrentServer().ServerID, evt.Directoryname);
                                }
                                break;
                            case (int)Teldalia.Common.VideoSystem.Events.EventOfRecord.EventIDs.StorageLoading:
                                {
                                    StorageLoading evt = new StorageLoading(InputParameters);

                                    // Storage loading is only logged.
                                    Global.WriteLog("[FileSystem] Storage Loading({0}) : StorageID={1}, Directory={2}", evt.ScanMode, evt.StorageID, evt.RootPath);
                                }
                                break;
                            case (int)Teldalia.Common.VideoSystem.Events.EventOfRecord.EventIDs.StorageLoaded:
                                try // 저장된 공간 없으면 예외 발생함.
                                {
                                    StorageLoaded evt = new StorageLoaded(InputParameters);

                                    Global.WriteLog("[FileSystem] Storage Loaded({0}) : StorageID={1}, Directory={2}, Folders={3}, Files={4}, Total Filesize={5}",
                                        evt.ScanMode, evt.StorageID, evt.RootPath, evt.FolderCount, evt.FileCount, evt.RecordedSize);
                                }
                                catch
                                { }
                                break;
                            default:
                                {
                                }
                                break;
                        }
                    }
                    break;
            }
        }

        public void OnCoreResult(CommandItem command, IVideoParameters ResultParameters)
        {
        }
        #endregion

        #region Recording Schedule management
        private bool UpdateRecordingSchedule(RecordingSchedule recordingSchedule)
        {
            // Always returns true, even when the schedule has no camera, in which case
            // UpdateCameraRecordingState only logs.
            _dataStore.UpdateCache(recordingSchedule);

            Camera camera = recordingSchedule.Camera;

            UpdateCameraRecordingState(camera);

            return true;
        }

        private bool DeleteRecordingSchedule(RecordingSchedule recordingSchedule)
        {
            // Resolves camera and schedule from the entity or by ID from the data store, returns
            // false if either is missing or the camera is not on this server, and otherwise stops
            // continuous recording for this schedule if it runs; it returns true whether or not a
            // stop was needed.
            Camera camera = recordingSchedule.Camera;
            Schedule schedule = recordingSchedule.Schedule;

            if (camera == null)
            {
                camera = _dataStore.FindEntityByID<Camera>(recordingSchedule.CameraID);

                if (camera == null)
                {
                    return false;
                }
            }
            if (schedule == null)
            {
                schedule = _dataStore.FindEntityByID<Schedule>(recordingSchedule.ScheduleID);

                if (schedule == null)
                {
                    return false;
                }
            }

            int deviceID = camera.DeviceID;

            if (_dataStore.IsChildDevice(deviceID) == false)
            {
                return false;
            }

            bool isNormalRecordStarted = IsNormalRecordStarted(deviceID, recordingSchedule.RecordingScheduleID);
            
            // 기존에 녹화 중인 경우
            if (isNormalRecordStarted == true)
            {
                StopNormalRecording(deviceID, recordingSchedule.RecordingScheduleID);
            }

            return true;
        }
        #endregion

        #region Recording Storage management
        private void DisplayStorageInformation(RecordingStorage recordingStorage)
        {
            SortedBindingList<RecordingSpace> recordSpaces = _dataStore.GetEntityList<RecordingSpace>().Filter(EntityField.RecordingSpace_RecordingStorageID, recordingStorage.RecordingStorageID);

            // Writes the storage's root path, maximum recording space and minimum free space, each
            // with its unit, to the log.
            Global.WriteLog("=============================================================");
            Global.WriteLog(" Storage Path : {0}", recordingStorage.RootPath);
            Global.WriteLog("=============================================================");
            Global.WriteLog(" - Maximum Recording Space : {0}, Unit={1}", recordingStorage.MaximumRecordSpace, recordingStorage.MaximumRecordUnitType);
            Global.WriteLog(" - Minimum Free Space : {0}, Unit={1}", recordingStorage.MinimumFreeSpace, recordingStorage.MinimumFreeUnitType);
        }

        private void CreateRecordingStorage(RecordingStorage recordingStorage)
        {
            // The storage is cached whichever server it belongs to, but only a storage of this
            // storage server is handed to the recording service.
            _dataStore.UpdateCache(recordingStorage);

            if (_dataStore.IsLocalStorageServer(recordingStorage.StorageServerID) == true)
            {
                try
                {
                    // An empty root path skips the drive check and goes straight to AddStorage.
                    if(string.IsNullOrEmpty(recordingStorage.RootPath) == true)
                    {
                        Global.WriteLog("Adding Recording Storage");
                        DisplayStorageInformation(recordingStorage);

                        this.AddStorage(recordingStorage);
                        Global.WriteLog("Added Recording Storage");
                    }
                    else
                    {
                        // DriveInfo is built from the first character of the root path, e.g.
                        // E:\Video gives drive E; only fixed, network, removable and
                        // NoRootDirectory drives are accepted, so a CD-ROM drive is logged and
                        // skipped.
                        DriveInfo driveInfo = new DriveInfo(recordingStorage.RootPath.Substring(0, 1));

                        if ((driveInfo.DriveType == DriveType.Fixed )
                            || (driveInfo.DriveType == DriveType.Network )
                            || (driveInfo.DriveType == DriveType.Removable )
                            || (driveInfo.DriveType == DriveType.NoRootDirectory)
                            )
                        {
                            Global.WriteLog("Adding Recording Storage");
                            DisplayStorageInformation(recordingStorage);

                            this.AddStorage(recordingStorage);
                            Global.WriteLog("Added Recording Storage");
                           
                        }
                        else
                        {
                            Global.WriteLog("Can not create record storage because not avaliable this drive type for {0}", driveInfo.DriveType);
                        }

                    }
                    
                    
                }
                catch (Exception ex)
                {
                    // Exceptions, including those from DriveInfo, are logged and the storage is
                    // not added.
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        private void DeleteRecordingStorage(RecordingStorage recordingStorage)
        {
            // DeleteRecordingStorage는 Mapping이 삭제된 순간에 호출 되므로 LocalStorageServer가 아닌 경우에도 호출 될 수 있다.
            if (_dataStore.IsLocalStorageServer(recordingStorage.StorageServerID))
            {
                Global.WriteLog("Recording Storage Removed");
                DisplayStorageInformation(recordingStorage);

                this.DeleteStorage(recordingStorage.RecordingStorageID);
            }
        }
        #endregion

        #region Recording Space Management
        private void CreateRecordingSpace(RecordingSpace recordingSpace)
        {
        }

        private void DeleteRecordingSpace(RecordingSpace recordingSpace)
        {
        }
        #endregion
        /// <summary>
        /// Startup XML Data와 데이터 베이스 정보를 바로 사용할 수는 없다.
        /// </summary>
        /// <returns>FileSystem 초기화 성공 여부</returns>
        private bool InitializeRecordingStorageFromDatabase(Teldalia.Common.Entities.StorageServer storageServer)
        {
            try
            {
                // An empty storage list only logs a warning and still returns true; an exception
                // escaping CreateRecordingStorage ends the loop and returns false.
                if (storageServer.RecordingStorages.Count == 0)
                {
                    Global.WriteLog("No recording storage was added. Recording data will be lost!!");
                }

                foreach (RecordingStorage recordingStorage in storageServer.RecordingStorages)
                {
                    this.CreateRecordingStorage(recordingStorage);
                }

                return true;
            }
            catch (Exception ex)
            {
                Global.WriteLog("File system initialize failed!", ex);
            }

            return false;
        }

        /// <summary>
        /// 초기 1회만 수행되므로 static 메소드로 사용되도 무방함 ( Camera 갯수가 1000대를 넘어서면 오래 걸림.. )
        /// </summary>
        public bool InitializeFileSystem()
        {
            // Runs fixed steps in order: open file system 0 for recording, open the database
            // storages, register devices with their pre-record times, load the file system, then
            // open the recorder. Any failed step returns false and leaves _isFileSystemLoaded
            // false, and a null current storage server also returns false; the finally block logs
            // the elapsed seconds on every path.
            DateTime stTime = DateTime.Now;

            Global.WriteLog("File system loading...");
            
            try
            {
                Teldalia.Common.Entities.StorageServer storageServer = _dataStore.GetCurrentStorageServer();

                if (storageServer != null)
                {
                    #region Local Property
                    try
                    {
                        _recordingService.OpenFileSystem(0, CoreServiceFileSystem.FileSystemOpenMode.Recording);
                        Global.WriteLog("Open File System Success!");

                    }
                    catch (Exception ex)
                    {
                        Global.WriteLog("Cannot Open File System", ex);
                        return false;
                    }

                    #region RecordStorage
                    // Open Storage
                    bool initResult = InitializeRecordingStorageFromDatabase(storageServer);
                    if (initResult == false)
                    {
                        Global.WriteLog("Cannot initialize recording storages");
                        return false;
                    }
                    Global.WriteLog("Initialize Recording Storage Success!");
                    #endregion


                    #region Device, Preparse
                    // Camera devices are registered and given their PreEventRecording time; audio
                    // devices only when they are audio-in. AddDevice also applies max record days,
                    // and its result is not checked here.
                    _dataStore.EnumChildDevice(delegate(EntityType entityType, TeldaliaBase entity)
                    {
                        Device device = (Device)entity;

                        if (_dataStore.IsCameraDevice(entity.ID) == true)
                        {
                            AddDevice(entity.ID);

                            if (device.Camera != null)
                            {
                                _recordingService.SetupPreRecordingTime(0, entity.ID, device.Camera.PreEventRecording);
                            }
                            else
                            {
                                Global.WriteLog(string.Format("Can not setup pre-alarm time for device '{0}' because Camera entity is NULL", device.DeviceName));
                            }
                        }
                        else if (_dataStore.IsAudioDevice(entity.ID) == true)
                        {
                            if (device.IsAudioIn == true)
                            {
                                AddDevice(entity.ID);
                            }
                        }

                        return true;
                    }
                        );
                    Global.WriteLog("Initialize Recording Device Success!");
                    #endregion
                    #endregion

                    #region FileSystem 초기화

                    #region Initialize Load File System
                    try
                    {
                        // Open Storage or Create Storage
                        // Load Record DB, Map to User Structure
                        _recordingService.LoadFileSystem(0);
                        Global.WriteLog("Load File System Success!");
                    }
                    catch (Exception ex)
                    {
                        Global.WriteLog("Cannot load File System", ex);
                        return false;
                    }

                    #endregion

                    // Configuration and Start
                    #region Setup Record Configuration
                    try
                    {
                        // All recorder limits come from application settings; BufferingMode is the
                        // setting's integer cast to RecordBufferingMode.
                        RecoderOption recorderOption = new RecoderOption();

                        recorderOption.BufferingMode = (RecordBufferingMode)Teldalia.Servers.StorageServer.Properties.Settings.Default.RecordBuffer_BufferingMode;

                        recorderOption.MinFileSizeMBytes = Teldalia.Servers.StorageServer.Properties.Settings.Default.RecordFile_MinSizeMBytes;
                        recorderOption.MaxFileSizeMBytes = Teldalia.Servers.StorageServer.Properties.Settings.Default.RecordFile_MaxSizeMBytes;
                        recorderOption.MaxRecordTimeMinutes = Teldalia.Servers.StorageServer.Properties.Settings.Default.RecordFile_MaxTimeMinutes;

                        recorderOption.MaxGOPBufferCount = Teldalia.Servers.StorageServer.Properties.Settings.Default.RecordBuffer_MaxGOPCount;
                        recorderOption.MaxBufferingTimeMiliseconds = Teldalia.Servers.StorageServer.Properties.Settings.Default.RecordBuffer_MaxTimeMiliseconds;
                        recorderOption.MaxBufferingSizeMBytes = Teldalia.Servers.StorageServer.Properties.Settings.Default.RecordBuffer_MaxSizeMBytes;

                        _recordingService.OpenRecorder(0, recorderOption);
                        Global.WriteLog("Start Recording Success!");

                    }
                    catch (Exception ex)
                    {
                        Global.WriteLog("Cannot start Recording", ex);
                        return false;
                    }
                    #endregion

                    try
                    {
                        // The performance log and the write cache are optional; a failure in this
                        // block is logged and initialisation still succeeds.
                        if (Teldalia.Servers.StorageServer.Properties.Settings.Default.IsRecordPerformanceTest == true)
                        {
                            _recordingService.EnableRecordingPerformanceTest(0, true, GlobalProperties.LogFolder + @"\RecordPerformance\");

                            Global.WriteLog(string.Format("Recording performance test enabled!! : Performance log folder = {0} ", GlobalProperties.LogFolder + @"\RecordPerformance\"));
                        }

                        // A cache size of 0 or less leaves the write cache unset.
                        if (Teldalia.Servers.StorageServer.Properties.Settings.Default.MaxRecordingCacheSizeKBytes > 0)
                        {
                            _recordingService.SetupWriteCache(0, Teldalia.Servers.StorageServer.Properties.Settings.Default.MaxRecordingCacheSizeKBytes, Teldalia.Servers.StorageServer.Properties.Settings.Default.MaxDirectRecordingFrameSizeKBytes);

                            Global.WriteLog(string.Format("Recording Cache Enabled!! [ Cache Size={0}, Max Frame Size={1}]",
                                Teldalia.Servers.StorageServer.Properties.Settings.Default.MaxRecordingCacheSizeKBytes,
                                Teldalia.Servers.StorageServer.Properties.Settings.Default.MaxDirectRecordingFrameSizeKBytes));
                        }
                    }
                    catch (Exception ex)
                    {
                        Global.WriteLog("", ex);
                    }

                    
                    #endregion
                    // Set only after every required step succeeded; from here on the data-change
                    // handlers register and remove devices.
                    _isFileSystemLoaded = true;

                    return true;
                }
            }
            catch (Exception ex)
            {
                Teldalia.Servers.StorageServer.Generic.Global.WriteLog("File system initialization failed!!! EXCEPTION={0}", ex.Message);
            }
            finally
            {
                DateTime endTime = DateTime.Now;
                Global.WriteLog("File system loaded...Total loading time is {0} seconds.", (endTime - stTime).TotalSeconds);
            }

            return false;
        }

        public bool GetStorageInformation(int StorageID, ref Storage storageInfo)
        {
            // Fills storageInfo from the service for the given storage ID and returns whether that
            // call succeeded.
            return _recordingService.GetStorageInformation(0, StorageID, ref storageInfo).Context.IsSucceed();
        }

        private int GetRecordingFPS(Camera camera, RecordingSchedule recordingSchedule, bool continuous)
        {
            // Returns the schedule's FrameRateMJPEG when the conserve-space flag for the requested
            // mode is set, else 0; e.g. with ConserveSpaceEvent true, ConserveSpaceContinuous
            // false and FrameRateMJPEG 5, an event start gives 5 and a continuous start gives 0.
            if (continuous)
            {
                if (recordingSchedule.ConserveSpaceContinuous)
                {
                    return recordingSchedule.FrameRateMJPEG;
                }
            }
            else
            {
                if (recordingSchedule.ConserveSpaceEvent)
                {
                    return recordingSchedule.FrameRateMJPEG;
                }
            }

            return 0;
        }

        private int AddContinousRecordingCount(int deviceID)
        {
            // Returns the device's new count: an absent device gives 1, and an existing 1 becomes
            // 2.
            int result;

            lock (_continuousRecordingStartedCount)
            {
                if (_continuousRecordingStartedCount.ContainsKey(deviceID) == true)
                {
                    _continuousRecordingStartedCount[deviceID] = _continuousRecordingStartedCount[deviceID] + 1;

                    result = _continuousRecordingStartedCount[deviceID];
                }
                else
                {
                    _continuousRecordingStartedCount.Add(deviceID, 1);

                    result = 1;
                }
            }

            return result;
        }

        private int DeleteContinousRecordingCount(int deviceID)
        {
            // Returns the count after decrementing: 1 becomes 0 and the entry is removed, while an
            // absent device returns 0 without adding an entry, so the count never goes below 0.
            int result;

            lock (_continuousRecordingStartedCount)
            {
                if (_continuousRecordingStartedCount.ContainsKey(deviceID) == true)
                {
                    _continuousRecordingStartedCount[deviceID] = _continuousRecordingStartedCount[deviceID] - 1;

                    result = _continuousRecordingStartedCount[deviceID];

                    if (result == 0)
                    {
                        _continuousRecordingStartedCount.Remove(deviceID);
                    }
                }
                else
                {
                    result = 0;
                }
            }

            return result;
        }

        public bool AddStorage(RecordingStorage RecordStorage)
        {
            return _recordingService.AddStorage(0, RecordStorage).Context.IsSucceed();
        }

        public bool DeleteStorage(int StorageID)
        {
            return _recordingService.DeleteStorage(0, StorageID).Context.IsSucceed();

        }

        public bool AddRecordingSpace(int StorageID, int SpaceID, int RecordingQuota, List<int> AssosiatedDevices, QuataDeviceOption IncludeOption)
        {
            // The quota, associated device list and include option go to the service unchanged.
            return _recordingService.AddRecordingSpace(0, StorageID, SpaceID, RecordingQuota, AssosiatedDevices, IncludeOption).Context.IsSucceed();
        }

        public bool DeleteRecordingSpace(int StorageID, int SpaceID)
        {
            return _recordingService.DeleteRecordingSpace(0, StorageID, SpaceID).Context.IsSucceed();
        }

        /// <summary>
        /// Disk Subsystem 에 Camera or Audio를 동록
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public bool AddDevice(int deviceID)
        {
            // The device must exist in the data store; a missing one is logged and false is
            // returned without calling the service.
            Device deviceEntity = _dataStore.FindEntityByID<Device>(deviceID);

            if (deviceEntity == null)
            {
                LogWriter.WriteLogEntry("Record device not found [DeviceID=" + deviceID.ToString() + "]");
                return false;
            }

            bool result = _recordingService.AddDevice(0, deviceID).Context.IsSucceed();

            if (result == true)
            {
                // The retention limit is applied only after registration succeeds, and its own
                // result does not change the return value.
                SetMaxRecordDays(deviceEntity);

                return true;
            }

            return result;
        }

        /// <summary>
        /// Disk Subsystem 에 Camera or Audio를 삭제
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public bool DeleteDevice(int deviceID)
        {
            //Device 객체가 넘어오지 않기 때문에 GetEntityList 로 찾아오는것으로 변경
            Camera camera = _dataStore.GetEntityList<Camera>().Find(EntityField.Camera_DeviceID, deviceID);

            // Before the device leaves the recording service, continuous recording under the
            // camera's active schedule is stopped and the ID cleared and stored, and a
            // user-started instant recording is force-stopped; an exception from that forced stop
            // propagates and the service delete is not reached.
            if (camera != null)
            {
                if (camera.ActiveRecordingScheduleID != 0)
                {
                    this.StopNormalRecording(deviceID, camera.ActiveRecordingScheduleID);

                    camera.ActiveRecordingScheduleID = 0;
                    _dataStore.UpdateCustomField(camera);
                }

                if (camera.InstantRecordUserID != 0)
                {
                    StopManualRecording(deviceID, null, true);
                }
            }

            return _recordingService.DeleteDevice(0, deviceID).Context.IsSucceed();
        }

        private bool SetMaxRecordDays(Device device)
        {
            try
            {
                if (device == null)
                {
                    return false;
                }

                // Devices not on this server are logged and give false; audio devices return true
                // without a service call.
                if (_dataStore.IsChildDevice(device.ID))
                {
                    if (device.IsCamera)
                    {
                        Camera camera = device.Camera;

                        // Camera Entity에 MaximumRecordDays가 있으면 있는 값 채용 
                        // 0이면 Camera Entity에 설정한 값이 없는 경우
                        // NVR에 설정이 0이면 0            - 무제한 녹화를 위해 갖고 있어
                        // NVR에 설정이 0이 아니면         - NVR에 설정된 MaxRecordDays로 설정
                        int maxRecordDays = device.StorageServer.MaximumRecordDays;

                        // A positive camera value wins, 0 inherits the server value and a negative
                        // value forces 0: with server 30, camera 7 gives 7, camera 0 gives 30 and
                        // camera -1 gives 0.
                        if (camera.MaximumRecordDays > 0)
                        {
                            maxRecordDays = camera.MaximumRecordDays;
                        }
                        else if (camera.MaximumRecordDays < 0)
                        {
                            //camera value is -1
                            maxRecordDays = 0;
                        }

                        Global.WriteLog(string.Format("Setup max recording days : [DeviceID={0}, Name={1}, Days={2}]", device.ID, device.DeviceName, maxRecordDays));

                        return _recordingService.SetMaxRecordingDays(0, device.ID, maxRecordDays).Context.IsSucceed();
                    }
                    else
                    {
                        // Audio 장치일 경우 소속된 Camera에 연계 됨으로 무시한다.
                        return true;
                    }
                }
                else
                {
                    LogWriter.WriteLogEntry("Device does not assosiate with this server [DeviceID=" + device.ID.ToString() + "]");
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            return false;
        }

        public bool StartNormalRecording(int deviceID, int recordingScheduleID)
        {
            // Starts continuous recording for one device and schedule pair and tracks it, so a
            // repeat call for the same pair returns true without starting again; the whole
            // check-and-start runs under the lock on _activeContinuousRecordingSchedule.
            try
            {
                List<int> activeScheduleIDList;

                lock (_activeContinuousRecordingSchedule)
                {
                    // 이미 활성화된 Record 인가?
                    if (_activeContinuousRecordingSchedule.ContainsKey(deviceID) == true)
                    {
                        activeScheduleIDList = _activeContinuousRecordingSchedule[deviceID];

                        if (activeScheduleIDList.Contains(recordingScheduleID) == true)
                        {
                            Global.WriteLog("Continuous Recording already started : DeviceID={0}, RecordingScheduleID={1}", deviceID, recordingScheduleID);

                            return true;
                        }
                    }
                    else
                    {
                        // The device entry is created before the checks below and stays, with an
                        // empty list, even if the start fails.
                        activeScheduleIDList = new List<int>();

                        _activeContinuousRecordingSchedule.Add(deviceID, activeScheduleIDList);
                    }

                    Device device = _dataStore.FindEntityByID<Device>(deviceID);

                    // 장치의 무결성 체크
                    if (device != null)
                    {
                        Camera camera = device.Camera;

                        if (camera == null)
                        {
                            // Camera를 Reference 하지 않는 Device의 경우임. Camera를 추가할 때 참조를 변경해야함
                            camera = _dataStore.FindEntity<Camera>("DeviceID", deviceID);
                        }

                        if (camera != null)
                        {
                            RecordingSchedule recordingSchedule = _dataStore.FindEntityByID<RecordingSchedule>(recordingScheduleID);

                            // Recording Schedule의 무결성 체크
                            if (recordingSchedule != null)
                            {
                                int recordFPS = GetRecordingFPS(camera, recordingSchedule, true);

                                // The camera's RecordStreamNo and the continuous-mode frame rate
                                // go to the service; tracking only changes when the service
                                // reports success.
                                if (_recordingService.StartNormalRecording(0, deviceID, camera.RecordStreamNo, recordFPS).Context.IsSucceed())
                                {
                                    this.AddContinousRecordingCount(camera.DeviceID);

                                    activeScheduleIDList.Add(recordingScheduleID);

                                    // A clone of the schedule as it was at start time is kept
                                    // under its ID in _actionRecordingSchedules until
                                    // StopNormalRecording removes it.
                                    _actionRecordingSchedules.Add(recordingScheduleID, recordingSchedule.Clone());

                                    this._serverProxy.ProcessEvent(EventTypeEnum.ScheduleRecordingStarted, EventSourceType.Device, deviceID, "");

                                    Global.WriteLog("Started continuous recording [ DeviceID={0}, Name={1} ]", deviceID, device.DeviceName);

                                    return true;
                                }
                            }
                            else
                            {
                                Global.WriteLog(string.Format("Can not start recording because recording schedule not found [ RecordingScheduleID={0} ]", recordingScheduleID));
                            }
                        }
                        else
                        {
                            Global.WriteLog(string.Format("Can not start recording because camera not found [ DeviceID={0} ]", deviceID));
                        }
                    }
                    else
                    {
                        Global.WriteLog(string.Format("Can not start recording because device not found [ DeviceID={0} ]", deviceID));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the debug log and reported as false.
                Global.DebugWrite("StartContinuousRecording EXCEPTION", ex);
            }
            
            return false;
        }

        public bool StopNormalRecording(int deviceID, int recordingScheduleID)
        {
            // Stops only a pair that StartNormalRecording tracked; an untracked pair returns false
            // without calling the service, and a missing device or a failed service stop keeps the
            // tracking, so the pair still counts as started.
            try
            {
                lock (_activeContinuousRecordingSchedule)
                {
                    // 이미 활성화된 Record 인가?
                    if (_activeContinuousRecordingSchedule.ContainsKey(deviceID) == false)
                    {
                        return false;
                    }

                    List<int> activeScheduleIDList = _activeContinuousRecordingSchedule[deviceID];

                    if (activeScheduleIDList.Contains(recordingScheduleID) == false)
                    {
                        return false;
                    }

                    Device device = _dataStore.FindEntityByID<Device>(deviceID);

                    // 장치의 무결성 체크
                    if (device != null)
                    {
                        if (_recordingService.StopNormalRecording(0, deviceID).Context.IsSucceed())
                        {
                            Global.WriteLog("Stopped continuous recording [ DeviceID={0}, Name={1} ]", deviceID, device.DeviceName);

                            // On success the device count drops, the schedule ID and its saved
                            // clone are removed, and ScheduleRecordingStopped is raised.
                            DeleteContinousRecordingCount(deviceID);

                            activeScheduleIDList.Remove(recordingScheduleID);

                            if (_actionRecordingSchedules.ContainsKey(recordingScheduleID))
                            {
                                _actionRecordingSchedules.Remove(recordingScheduleID);
                            }

                            this._serverProxy.ProcessEvent(EventTypeEnum.ScheduleRecordingStopped, EventSourceType.Device, deviceID, "");

                            return true;
                        }
                    }
                    else
                    {
                        Global.WriteLog(string.Format("Can not stop recording because device not found [ DeviceID={0} ]", deviceID));
                    }
                }
            }
            catch (Exception ex)
            {
                Global.DebugWrite("StopContinuousRecording EXCEPTION", ex);
            }

            return false;
        }

        public bool IsNormalRecordStarted(int deviceID, int recordScheduleID)
        {
            // True only when the device entry exists and holds the schedule ID; an entry with the
            // empty list left by a failed start gives false.
            return (_activeContinuousRecordingSchedule.ContainsKey(deviceID) && (_activeContinuousRecordingSchedule[deviceID].Contains(recordScheduleID) == true));
        }

        public bool StartManualRecording(int deviceID, int MaxRecordingTimeSeconds, int recordFPS, SSRemoteHost remoteHost)
        {
            // Starts instant recording for remoteHost, or for the system when it is null; errors
            // are thrown, logged and rethrown, and false is returned only when the system asks
            // while a user host holds the device.
            try
            {
                // Both start and stop check for the instant recording permission of the device.
                if ((remoteHost != null) && (remoteHost.HasDevicePermission(PermissionsEnum.Device_InstantRecording, deviceID) == false))
                {
                    throw new VideoSystemException(
                            VideoSystemExceptionCode.PermissionDenind
                            , "Can't start instant recording because no permitted.",
                            4, (int)PermissionsEnum.Device_InstantRecording);
                }

                // username or Channel 정보가 중간에 null 이거나 empty 로 바뀔수 있으므로 lock에 의존하지 않는 변수 선정 필요함

                lock (_instantRecordingCameraList)
                {
                    // A running instant recording is taken over only by the same host or by one
                    // whose access level is lower than the owner's: owner 3 with requester 2
                    // proceeds, owner 2 with requester 3 throws, and equal levels on different
                    // hosts throw. A system-started recording (null owner) can be taken over by
                    // anyone.
                    if (_instantRecordingCameraList.ContainsKey(deviceID))
                    {
                        SSRemoteHost oldRemoteHost = _instantRecordingCameraList[deviceID];

                        if (oldRemoteHost != null)
                        {
                            if (remoteHost == null)
                            {
                                // 예외없이 정상종료하여 StartManualRecording 호출 Context 로 정상 반환 되게 함
                                return false;
                            }
                            else if (oldRemoteHost.HostID != remoteHost.HostID && oldRemoteHost.GetInstantRecordAccessLevel(deviceID) <= remoteHost.GetInstantRecordAccessLevel(deviceID))
                            {
                                throw new VideoSystemException(
                                    VideoSystemExceptionCode.GeneralCommandFail
                                    , "Can't start instant recording because already started by anoher user",
                                    4, (int)PermissionsEnum.Device_InstantRecording);
                            }
                        }
                    }

                    Device device = _dataStore.FindEntityByID<Device>(deviceID);

                    if (device != null)
                    {
                        Camera camera = device.Camera;

                        if (camera == null)
                        {
                            camera = _dataStore.FindEntity<Camera>("DeviceID", deviceID);
                        }

                        if (camera != null)
                        {
                            // LicenseManager에 의해서 중지된 항목에 대해서는 LicenseManager에서 관여하여 재시작 해줌
                            if (!_dataStore.LicenseManager.IsDeviceAvailable(camera))
                            {
                                // An unlicensed camera throws LicenseException before the service
                                // is called.
                                throw new LicenseException("Camera was disabled");
                            }

                            //recordFPS는 deprecated, ignored parameter
                            if (_recordingService.StartManualRecording(0, deviceID, camera.RecordStreamNo, MaxRecordingTimeSeconds, 0).Context.IsSucceed())
                            {
                                // 예외로 발생하지 않는 Context.IsSucceed() 에 의해 분기되는 경우를 대비 함

                                if (!_instantRecordingCameraList.ContainsKey(deviceID))
                                {
                                    // The device is mapped to the requesting host, replacing any
                                    // earlier owner, so later stops are checked against this host.
                                    _instantRecordingCameraList.Add(deviceID, remoteHost);
                                }
                                else
                                {
                                    _instantRecordingCameraList[deviceID] = remoteHost;
                                }

                                if (remoteHost != null)
                                {
                                    // Only user requests fill the camera's instant-record fields;
                                    // the start time is stored in UTC.
                                    camera.IsInstantRecordOn = true;
                                    camera.InstantRecordActiveSessionID = remoteHost.HostID;
                                    camera.InstantRecordUserID = remoteHost.UserID;
                                    camera.InstantRecordStartTime = DateTime.Now.ToUniversalTime();
                                    _dataStore.UpdateCustomField(camera);
                                }

                                this._serverProxy.ProcessEvent(EventTypeEnum.InstantRecordingStarted, EventSourceType.Device, deviceID, "");

                                return true;
                            }
                            else
                            {
                                throw new VideoSystemException(
                                VideoSystemExceptionCode.GeneralCommandFail
                                , "Does started instant recording on library.",
                                4, (int)PermissionsEnum.Device_InstantRecording);
                            }
                        }
                        else
                        {
                            throw new VideoSystemException(
                                VideoSystemExceptionCode.InvalidParamter
                                , "Can't start instant recording because camera is invalid.",
                                4, (int)PermissionsEnum.Device_InstantRecording);
                        }
                    }
                    else
                    {
                        throw new VideoSystemException(
                            VideoSystemExceptionCode.InvalidParamter
                            , "Can't start instant recording because device is invalid.",
                            4, (int)PermissionsEnum.Device_InstantRecording);
                    }
                }
            }
            catch (Exception ex)
            {
                Global.DebugWrite("StartManualRecording EXCEPTION=" + ex.Message, ex);
                throw; // 예외를 임의적으로 삼키는 오류 해결
            }
        }

        public bool StartManualRecording(int deviceID, int MaxRecordingTimeSeconds, int recordFPS)
        {
            // Starts as the system, with no permission check and no ownership check against a
            // system owner.
            return StartManualRecording(deviceID, MaxRecordingTimeSeconds, recordFPS, null);
        }

        public bool StopManualRecording(int deviceID)
        {
            return StopManualRecording(deviceID, null);
        }

        public bool StopManualRecording(int deviceID, SSRemoteHost remoteHost)
        {    
            return StopManualRecording(deviceID, remoteHost, false);
        }

        /// <summary>
        /// The forced path skips the permission and ownership checks and still calls the service
        /// when the device is not in the instant list; an unforced stop of an untracked device
        /// resets the camera's fields and then throws.
        /// </summary>
        private bool StopManualRecording(int deviceID, SSRemoteHost remoteHost, bool forceStop)
        {
            try
            {
                if ((remoteHost != null) && (forceStop == false) && (remoteHost.HasDevicePermission(PermissionsEnum.Device_InstantRecording, deviceID) == false))
                {
                    throw new VideoSystemException(
                        VideoSystemExceptionCode.PermissionDenind
                        , "Can't stop instant recording because no permitted.",
                        4, (int)PermissionsEnum.Device_InstantRecording);
                }

                lock (_instantRecordingCameraList)
                {
                    SSRemoteHost oldRemoteHost = null;

                    if (!_instantRecordingCameraList.ContainsKey(deviceID))
                    {
                        UpdateCustomFieldForInstantStop(deviceID);

                        // 강제 중지 시에는 정상 
                        if (forceStop == false)
                        {
                            throw new VideoSystemException(
                                    VideoSystemExceptionCode.GeneralCommandFail,
                                    "Camera was not started instant recording.",
                                    4, (int)PermissionsEnum.Device_InstantRecording);
                        }

                    }
                    else
                    {
                        oldRemoteHost = _instantRecordingCameraList[deviceID];
                    }
                    
                    // An unforced stop of a user-started recording needs a host that is the owner
                    // itself or has a lower access level than the owner (owner 3, requester 2 is
                    // allowed); a system-started recording can be stopped by anyone.
                    if (oldRemoteHost != null && (forceStop == false))
                    {
                        if (remoteHost == null)
                        {
                            // 원격에서 시작 됬으면 로컬에서 끌 수 없다.
                            throw new VideoSystemException(
                            VideoSystemExceptionCode.GeneralCommandFail
                            , "Can't stop instant recording because system request is low priority then started user.",
                            4, (int)PermissionsEnum.Device_InstantRecording);
                        }
                        else if (oldRemoteHost.HostID != remoteHost.HostID && oldRemoteHost.GetInstantRecordAccessLevel(deviceID) <= remoteHost.GetInstantRecordAccessLevel(deviceID))
                        {
                            throw new VideoSystemException(
                            VideoSystemExceptionCode.GeneralCommandFail
                            , "Can't stop instant recording because user level is low then started user",
                            4, (int)PermissionsEnum.Device_InstantRecording);
                        }
                    }

                    Device device = _dataStore.FindEntityByID<Device>(deviceID);

                    if (device != null)
                    {
                        // On success the fields are reset, InstantRecordingStopped is raised and
                        // the device leaves the list; a failed service stop throws and leaves the
                        // entry in place.
                        if (_recordingService.StopManualRecording(0, deviceID).Context.IsSucceed())
                        {
                            UpdateCustomFieldForInstantStop(deviceID);

                            this._serverProxy.ProcessEvent(EventTypeEnum.InstantRecordingStopped, EventSourceType.Device, deviceID, "");

                            _instantRecordingCameraList.Remove(deviceID);

                            return true;
                        }
                        else
                        {
                            throw new VideoSystemException(
                            VideoSystemExceptionCode.GeneralCommandFail
                            , "Does stopped instant recording on library.",
                            4, (int)PermissionsEnum.Device_InstantRecording);
                        }
                    }
                    else
                    {
                        throw new VideoSystemException(
                        VideoSystemExceptionCode.InvalidParamter
                        , "Can't stop instant recording because device is invalid.",
                        4, (int)PermissionsEnum.Device_InstantRecording);
                    }
                }
            }
            catch (Exception ex)
            {
                Global.DebugWrite("StopManualRecording EXCEPTION=" + ex.Message, ex);
                throw; // 예외를 임의적으로 삼키는 오류 해결
            }
        }

        /// <summary>
        /// 파일 시스템에서 RemoteHost 의 HostID 를 갖고 있는 항목(Camera or Device) 강제로 중지 시킴
        /// Session 관리 서버에서 호출하여 각 Client로 부터 녹화 중인 항목의 중지만 시킴
        /// StopManualRecording 중간에 발생한 예외는 hostID를 index로 호출되어 사용되는
        /// foreach 루프에서 처리된다.
        /// </summary>
        /// <param name="hostID"></param>
        public void StopManualRecording(string hostID)
        {
            // The lock is held for the whole sweep; the nested StopManualRecording calls lock the
            // same object again, which works because a C# lock is re-entrant on the same thread.
            lock (_instantRecordingCameraList)
            {
                List<int> list = new List<int>();

                foreach (int deviceID in _instantRecordingCameraList.Keys)
                {
                    SSRemoteHost remoteHost = _instantRecordingCameraList[deviceID];
                    if (remoteHost != null)
                    {
                        if (remoteHost.HostID == hostID)
                        {
                            list.Add(deviceID);
                        }
                    }
                }

                //StopManualRecording 와 동시에 Hashtable 에서 remove 함으로 foreach 불가능함.. 
                //때문에 다음의 로직 처리하게 됨.
                //StopManualRecording 를 호출해서 null 이 아니면, 내부적으로 _instantRecordingCameraList 에서 remove 시킴.
                // 예외가 발생한 경우 Catch 로 빠져 아무것도 안하고 다음것 처리
                foreach (int deviceID in list)
                {
                    try
                    {
                        // Each stop is forced so the device stops whoever owns it in the library's
                        // view, and a failure for one device does not keep the others from
                        // stopping.
                        StopManualRecording(deviceID, null, true);
                    }
                    catch
                    {
                        
                    }
                }
               
            }
        }

        /// <summary>
        /// 수동 녹화 중지시에 커스텀 필드 리셋 
        /// </summary>
        /// <param name="deviceID"></param>
        private void UpdateCustomFieldForInstantStop(int deviceID)
        {
            // 명시없을시 강제중지에 의해서 녹화중이던 항목을 사용자가 별도로 수행한 경우도 식별 
            Camera camera = _dataStore.FindEntity<Camera>("DeviceID", deviceID);

            // 사용자에 의해서 수동 녹화를 수행했던 항목만 수동녹화 커스텀 필드 리셋 
            if ((camera != null) && (camera.InstantRecordUserID != 0))
            {
                // Also reached when the device is not in the instant list, so fields left from an
                // earlier user start are still cleared.
                camera.ResetInstantRecordCustomFields();
                _dataStore.UpdateCustomField(camera);
            }
        }

        public bool IsManualRecording(int deviceID, ref SSRemoteHost remoteHost)
        {
            // Returns true with the owning host for a device in the instant list; that host is
            // null when the system started the recording, so a caller must check it.
            lock (_instantRecordingCameraList)
            {
                if (_instantRecordingCameraList.ContainsKey(deviceID))
                {
                    remoteHost = _instantRecordingCameraList[deviceID];
                    return true;
                }

                return false;
            }
        }

        public bool StartAudioRecording(int deviceID)
        {
            return true;
        }

        public bool StopAudioRecording(int deviceID)
        {
            return true;
        }

        public bool SetupPreAlarmRecording(int deviceID, int preRecordingTimeSeconds)
        {
            // Sets the pre-event time in seconds for the device in the recording service;
            // UpdateCameraRecordingState sends 0 when pre-alarm does not apply.
            return _recordingService.SetupPreRecordingTime(0, deviceID, preRecordingTimeSeconds).Context.IsSucceed();
        }

        public bool BeginEventRecording(int deviceID, EventTypeEnum eventType, int eventDeviceID, int recordingScheduleID, bool isAlarm)
        {
            // Begins event recording without tracking any state here and without raising an event;
            // it returns false, rather than throwing, for a missing device, camera or schedule, an
            // unlicensed camera or a failed service call, and passes on the schedule's PostRecord
            // and event-mode frame rate.
            Device device = _dataStore.FindEntityByID<Device>(deviceID);

            if (device != null)
            {
                Camera camera = device.Camera;

                if (camera == null)
                {
                    camera = _dataStore.FindEntity<Camera>("DeviceID", deviceID);
                }

                if (camera != null)
                {
                    // LicenseManager에 의해서 중지된 항목에 대해서는 LicenseManager에서 관여하여 재시작 해줌
                    if (!_dataStore.LicenseManager.IsDeviceAvailable(camera))
                    {
                        return false ;
                    }

                    RecordingSchedule recordingSchedule = _dataStore.FindEntityByID<RecordingSchedule>(recordingScheduleID);

                    if (recordingSchedule != null)
                    {
                        int recordFPS = GetRecordingFPS(camera, recordingSchedule, false);

                        if (_recordingService.BeginEventRecording(0, deviceID, camera.RecordStreamNo, eventType, eventDeviceID, isAlarm, recordingSchedule.PostRecord, recordFPS).Context.IsSucceed())
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public SSTypes.RecordingStatus GetRecordingStatus(int deviceID)
        {
            return Teldalia.Servers.StorageServer.Interfaces.SSTypes.RecordingStatus.NoRecording;
        }
    }
}
