/*
 * Manages camera tours per device. SSCameraTourHandler keeps one CameraTour per device ID, created
 * on first start, and passes start, stop and pause requests to it while holding a lock on that
 * map. A CameraTour runs one of three kinds of tour. A software tour runs on a background thread
 * that moves through stored preset entries in sequence order. An IVCP tour is started on the
 * device with auto PTZ. Any other tour type is started on the device with PanTiltStartTour. While
 * a tour is active, the camera entity's active tour number, type and time are saved through the
 * data store, and they are cleared on stop or pause. A pause waits up to AutoRestartTourTime
 * seconds before the tour resumes.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Servers.Common;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.Interfaces;

namespace Teldalia.Servers.StorageServer.SubSystems.Handlers
{
    public class SSCameraTourHandler
    {
        /// <summary>
        /// Holds the tour state for one device. A non-null _tourCamera is what marks a tour as
        /// started, so every path that ends a tour clears it.
        /// </summary>
        private class CameraTour
        {
            /// <summary>
            /// TourID of the running software tour, or 0 when none is running. StopTourByID matches
            /// against this value.
            /// </summary>
            private int _activeTourID = 0;

            public int ActiveTourID
            {
                get { return _activeTourID; }
            }

            private ISSDataStore _dataStore;
            /// <summary>
            /// Background thread running RunSoftwarePresetTour for a software tour, or RunIVCPTour
            /// after an IVCP pause. It is null for device-run tours until a pause.
            /// </summary>
            private Thread _tourThread;
            private Camera _tourCamera;
            private TourType _tourType;
            private int _tourNumber;
            /// <summary>
            /// User and host that started the tour. StartTour sets them only when a remote host is
            /// given. StopUserTours and StopRemoteTours use them to pick the tours to stop.
            /// </summary>
            private int _tourUserID;
            private string _remoteHostID;

            public TourType TourType
            {
                get { return _tourType; }
            }

            public int TourNumber
            {
                get { return _tourNumber; }
            }

            public int TourUserID
            {
                get { return _tourUserID; }
            }

            public string RemoteHostID
            {
                get { return _remoteHostID; }
            }

            /// <summary>
            /// Set by PauseTour and polled by the tour threads, which clear it again once the wait
            /// for the restart time ends.
            /// </summary>
            private bool _paused = false;
            /// <summary>
            /// Time the pause began. The tour resumes once AutoRestartTourTime seconds have passed
            /// since this moment.
            /// </summary>
            private DateTime _pausedTime = DateTime.MinValue;

            /// <summary>
            /// Shared event that cuts a software tour's dwell wait short. PauseTour sets it so the
            /// thread reaches the pause branch at once instead of finishing the dwell time.
            /// </summary>
            private AutoResetEvent _tourEvent = new System.Threading.AutoResetEvent(false);

            public CameraTour(ISSDataStore dataStore)
            {
                _dataStore = dataStore;
                _tourEvent = new AutoResetEvent(false);
            }

            /// <summary>
            /// The finalizer calls StopTour(), which passes TourType.None, so an IVCP tour also
            /// gets auto PTZ turned off.
            /// </summary>
            ~CameraTour()
            {
                StopTour();
            }

            /// <summary>
            /// Thread body that PauseTour starts for IVCP tours. It turns off auto PTZ, clears the
            /// camera's active tour fields and waits out the pause. It then restores those fields,
            /// turns auto PTZ back on and resumes preset touring with the same tour number. The
            /// loop is left after one pass, so each pause needs a fresh thread.
            /// </summary>
            private void RunIVCPTour()
            {
                if (_tourCamera == null)
                {
                    Global.WriteLog("Run IVCP Tour ERROR : tourCamera is NULL");
                    return;
                }
                try
                {
                    while (_tourType == TourType.Other)
                    {
                        try
                        {
                            if (_paused)
                            {
                                if (_tourCamera == null)
                                    break;
                                VideoCore.Device.IVCPDeviceSetting(_tourCamera.DeviceID, IVCPSettingFlag.EnableAutoPTZ, false);
                                _tourCamera.PtzActiveTourNumber = -1;
                                _tourCamera.PtzActiveTourType = TourType.None;
                                _dataStore.UpdateCustomField(_tourCamera);
                                // Polls once a second. It ends early if _paused is cleared, for
                                // example by StopTour. With AutoRestartTourTime at 30 and a pause
                                // at 12:00:00, the loop runs until the clock passes 12:00:30.
                                while (_paused && (DateTime.Now <= _pausedTime.AddSeconds(Convert.ToDouble(_dataStore.AutoRestartTourTime))))
                                {
                                    Thread.Sleep(TimeSpan.FromSeconds(1));
                                }
                                _paused = false;
                                _tourCamera.PtzActiveTourNumber = _tourNumber;
                                _tourCamera.PtzActiveTourType = _tourType;
                                _dataStore.UpdateCustomField(_tourCamera);
                                VideoCore.Device.IVCPDeviceSetting(_tourCamera.DeviceID, IVCPSettingFlag.EnableAutoPTZ, true);
                                // Resumes the device tour with the stored _tourNumber, the same
                                // number StartTour used for TourType.Other.
                                VideoCore.Device.IVCPPtzGotoPresetTouring(_tourCamera.DeviceID, _tourNumber);
                            }
                            break;
                        }
                        catch (ThreadAbortException)
                        {
                            break;
                        }
                        catch (Exception exception)
                        {
                            LogWriter.WriteLogEntry(exception);
                        }
                    }
                }
                finally
                {
                    Global.WriteLog("Run IVCP Tour Restart (Camera={0}) ", _tourCamera.Device.DeviceName);
                }
            }

            /// <summary>
            /// Thread body for software tours. It loops while _tourType stays Software, and each
            /// pass either waits out a pause or visits every preset of _activeTourID once. The loop
            /// ends on an abort from StopTour or PauseTour, or when the tour has no presets. The
            /// finally block then clears the tour identity and the camera's active tour fields and
            /// nulls _tourCamera, so IsTourStarted reports false afterwards.
            /// </summary>
            private void RunSoftwarePresetTour()
            {
                if (_tourCamera == null)
                {
                    Global.WriteLog("Run Software PresetTour ERROR : tourCamera is NULL");
                    return;
                }

                int deviceID = _tourCamera.DeviceID;
                try
                {
                    Global.WriteLog("Run Software PresetTour START (Camera={0}) ", _tourCamera.Device.DeviceName);
                    while (_tourType == TourType.Software)
                    {
                        try
                        {
                            // Pause branch: the camera shows no active tour while paused and shows
                            // it again when the wait ends. The next pass then starts over from the
                            // first preset.
                            if (_paused)
                            {
                                if (_tourCamera == null)
                                    break;
                                _tourCamera.PtzActiveTourNumber = -1;
                                _tourCamera.PtzActiveTourType = TourType.None;
                                _dataStore.UpdateCustomField(_tourCamera);
                                // Same one-second polling as in RunIVCPTour, bounded by
                                // AutoRestartTourTime seconds from _pausedTime.
                                while (_paused && (DateTime.Now <= _pausedTime.AddSeconds(Convert.ToDouble(_dataStore.AutoRestartTourTime))))
                                {
                                    Thread.Sleep(TimeSpan.FromSeconds(1));
                                }
                                _paused = false;
                                _tourCamera.PtzActiveTourNumber = _tourNumber;
                                _tourCamera.PtzActiveTourType = _tourType;
                                _dataStore.UpdateCustomField(_tourCamera);
                            }
                            else
                            {
                                // Presets are fetched again on every pass, so changes to the
                                // stored preset list take effect at the start of the next round.
                                SortedBindingList<PresetTour> sbl = _dataStore.GetEntityList<PresetTour>().Filter(EntityField.PresetTour_TourID, _activeTourID);

                                if (sbl.Count == 0)
                                {
                                    Global.WriteLog("Run Software PresetTour(Camera={0}) ERROR :PresetTour count is Zero", _tourCamera.Device.DeviceName);
                                    // An empty preset list ends the thread, and the finally block
                                    // then marks the tour as stopped.
                                    break;
                                }
                                else
                                {
                                    // Visits presets in ascending Sequence order. For example,
                                    // sequences 1, 2 and 3 with dwell times 5, 10 and 5 give a
                                    // 20-second round when nothing fails.
                                    sbl = sbl.Sort(EntityField.PresetTour_Sequence);
                                    foreach (PresetTour presetTour in sbl)
                                    {
                                        try
                                        {
                                            // Checked before each preset so a pause set during the
                                            // previous dwell stops the round right away.
                                            if (_paused)
                                                break;
                                            // When the device is disconnected, the preset is only
                                            // logged and skipped, but the dwell wait below still
                                            // runs. The round timing therefore stays the same.
                                            if (_tourCamera.Device.IsConnected)
                                            {
                                                if (presetTour.CameraItem != null)
                                                {
                                                    // 1. Goto Preset
                                                    try
                                                    {
                                                        VideoCore.Device.PanTiltGotoPreset(-1, deviceID, presetTour.CameraItem.Number);
                                                        Global.DebugWrite(String.Format("Running Software Tour[DeviceID={0}, Preset={1}, DwellTime={2}]", deviceID, presetTour.CameraItem.Number, presetTour.DwellTime));
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        Global.DebugWrite(String.Format("RunTour Exception [DeviceID={0}, Preset={1}]", deviceID, presetTour.CameraItem.Number), ex);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                Global.DebugWrite(String.Format("Fail to Run Software Tour - Device not connected [DeviceID={0}, Preset={1}, DwellTime={2}]", deviceID, presetTour.CameraItem == null ? (object)null : presetTour.CameraItem.Number, presetTour.DwellTime));
                                            }
                                        }
                                        catch (ThreadAbortException)
                                        {
                                            break;
                                        }
                                        // Waits DwellTime seconds on _tourEvent. The wait returns
                                        // early if PauseTour sets the event, and then the next
                                        // preset's check sees _paused.
                                        _tourEvent.WaitOne(TimeSpan.FromSeconds(Convert.ToInt32(presetTour.DwellTime)), false);
                                    }
                                }

                            }
                        }
                        catch (ThreadAbortException)
                        {
                            break;
                        }
                        catch (Exception exception)
                        {
                            LogWriter.WriteLogEntry(exception);
                        }
                    }

                }
                finally
                {
                    // Runs after a normal exit and after an abort, since the thread is aborted by
                    // StopTour and PauseTour.
                    Global.WriteLog("Run Software PresetTour STOP (Camera={0}) ", _tourCamera.Device.DeviceName);
                    _activeTourID = 0;
                    _tourUserID = 0;
                    _remoteHostID = "";
                    if (_tourCamera != null)
                    {
                        _tourCamera.PtzActiveTourNumber = -1;
                        _tourCamera.PtzActiveTourType = TourType.None;
                        _tourCamera.PtzLastActiveTime = DateTime.MinValue;
                        _dataStore.UpdateCustomField(_tourCamera);
                        _tourCamera = null;
                    }
                }
            }

            /// <summary>
            /// Restarts the tour with the stored device, type and number. The currentTour argument
            /// is not used, and it returns false when no tour is active.
            /// </summary>
            public bool StartTour(Tour currentTour, SSRemoteHost remoteHost)
            {
                if (_tourCamera == null)
                    return false;
                else
                    return StartTour(_tourCamera.DeviceID, _tourType, _tourNumber, remoteHost);
            }

            /// <summary>
            /// Stops any current tour first, then loads the camera by device ID and starts the
            /// requested kind of tour. On success the finally block records the type and number.
            /// When remoteHost is given, it also records the owner and saves the camera's active
            /// tour fields with a UTC timestamp. On failure it clears the tour identity and camera.
            /// Exceptions are logged and reported as the current result.
            /// </summary>
            public bool StartTour(int deviceID, TourType tourType, int tourNumber, SSRemoteHost remoteHost)
            {
                bool result = false;
                Global.WriteLog("StartTour(DeviceID={0}, TourType={1}, TourNumber={2}", deviceID, tourType, tourNumber);
                // Passes the new type so that StopTour can tell whether auto PTZ on an IVCP camera
                // needs turning off. See the condition in StopTour(TourType).
                StopTour(tourType);
                try
                {
                    _tourCamera = _dataStore.GetEntityList<Camera>().Find(EntityField.Camera_DeviceID, deviceID);
                    try
                    {
                        if (_tourCamera != null)
                        {
                            //start
                            if (tourType == TourType.Software)
                            {
                                // A camera that supports IVCP gets its built-in auto PTZ turned
                                // off before the software tour drives presets, so the two do not
                                // move the camera at the same time.
                                if (_tourCamera.CheckSupportIVCP())
                                {
                                    VideoCore.Device.IVCPDeviceSetting(_tourCamera.DeviceID, IVCPSettingFlag.EnableAutoPTZ, false);
                                    LogWriter.WriteLogEntry("쿠도 투어 소프트웨어 중지");
                                }
                                // The stored tour is found by camera, then by Software type, then
                                // by tour number. A software tour starts only if that tour has at
                                // least one PresetTour entry.
                                SortedBindingList<Tour> sbl = _dataStore.GetEntityList<Tour>().Filter(EntityField.Tour_CameraID, _tourCamera.CameraID);
                                if (sbl != null)
                                {
                                    sbl = sbl.Filter(EntityField.Tour_TourType, TourType.Software);
                                    Tour activeTour = sbl.Find(EntityField.Tour_TourNumber, tourNumber);
                                    if (activeTour != null)
                                    {
                                        SortedBindingList<PresetTour> presetTours = _dataStore.GetEntityList<PresetTour>().Filter(EntityField.PresetTour_TourID, activeTour.TourID);
                                        if (presetTours.Count > 0)
                                        {
                                            _activeTourID = activeTour.TourID;
                                            // Set before the thread starts because
                                            // RunSoftwarePresetTour loops only while _tourType is
                                            // Software.
                                            _tourType = tourType;
                                            _tourNumber = tourNumber;
                                            // Runs as a background thread with a 256 KB stack, so
                                            // it does not keep the process alive on shutdown.
                                            _tourThread = new Thread(this.RunSoftwarePresetTour, 256 * 1024);
                                            _tourThread.IsBackground = true;
                                            _tourThread.Start();
                                            result = true;
                                        }
                                        else
                                            Global.WriteLog("StartTour FAIL : Preset Count is Zero (DeviceID={0}, TourNumber={1})", deviceID, tourNumber);
                                    }
                                    else
                                        Global.WriteLog("StartTour FAIL : Can not found ActiveTour (DeviceID={0}, TourNumber={1})", deviceID, tourNumber);
                                }
                            }
                            else if (tourType == TourType.Other)
                            {
                                // IVCP tours run on the device itself: auto PTZ is turned on and
                                // preset touring starts. Only the touring call's success decides
                                // the result.
                                VideoCore.Device.IVCPDeviceSetting(deviceID, IVCPSettingFlag.EnableAutoPTZ, true);
                                result = VideoCore.Device.IVCPPtzGotoPresetTouring(deviceID, tourNumber).Context.IsSucceed();
                                LogWriter.WriteLogEntry("쿠도 투어 시작");
                            }
                            else
                            {
                                // Any other tour type is passed straight to the device's own tour
                                // command.
                                result = VideoCore.Device.PanTiltStartTour(0, deviceID, tourType, tourNumber).Context.IsSucceed();
                            }
                        }
                        else
                        {
                            Global.WriteLog("StartTour FAIL : Can not found device (DeviceID={0})", deviceID);
                        }
                    }
                    finally
                    {
                        if (result)
                        {
                            _tourType = tourType;
                            _tourNumber = tourNumber;
                            // When no remote host is given, the camera entity is not updated and
                            // the user and host fields are not set.
                            if (remoteHost != null)
                            {
                                _tourUserID = remoteHost.UserID;
                                _remoteHostID = remoteHost.HostID;
                                _tourCamera.PtzActiveTourNumber = tourNumber;
                                _tourCamera.PtzActiveTourType = tourType;
                                _tourCamera.PtzLastActiveTime = DateTime.Now.ToUniversalTime();
                                _dataStore.UpdateCustomField(_tourCamera);
                            }
                        }
                        else
                        {
                            // Clears _tourCamera so IsTourStarted reports false after a failed
                            // start.
                            _activeTourID = 0;
                            _tourCamera = null;
                            _tourUserID = 0;
                            _remoteHostID = "";
                        }
                    }
                }
                catch (Exception ex)
                {
                    Global.WriteLog(String.Format("StartTour EXCEPTION [DeviceID={0}, TourType={1}, TourNumber={2}]", deviceID, tourType.ToString(), tourNumber), ex);
                }
                return result;
            }

            public void StopTour()
            {
                StopTour(TourType.None);
            }

            /// <summary>
            /// tourType is the type about to be started, or TourType.None for a plain stop. The
            /// camera's active tour fields are cleared and any tour thread is aborted and joined.
            /// The pause state, TourID, camera and user are then reset.
            /// </summary>
            public void StopTour(TourType tourType)
            {
                try
                {
                    if (IsTourStarted())
                    {
                        _tourCamera.PtzActiveTourNumber = -1;
                        _tourCamera.PtzActiveTourType = TourType.None;
                        _tourCamera.PtzLastActiveTime = DateTime.MinValue;
                        _dataStore.UpdateCustomField(_tourCamera);
                        // Auto PTZ is turned off only when an IVCP tour is followed by a plain
                        // stop or a hardware tour. If the next tour is Software or Other, this
                        // test fails and the else branch below sends PanTiltStopTour instead.
                        // Software tours need no device command because their thread is aborted
                        // below.
                        if (_tourType == TourType.Other && !(tourType == TourType.Software || tourType == TourType.Other))
                        {
                            if (_tourCamera.CheckSupportIVCP())
                            {
                                VideoCore.Device.IVCPDeviceSetting(_tourCamera.DeviceID, IVCPSettingFlag.EnableAutoPTZ, false);
                                LogWriter.WriteLogEntry("쿠도 투어 중지");
                            }
                        }
                        else if (_tourType != TourType.Software)
                        {
                            try
                            {
                                // Errors from the device stop command are ignored, so the thread
                                // abort and state reset still run.
                                VideoCore.Device.PanTiltStopTour(0, _tourCamera.DeviceID);
                            }
                            catch { }
                        }
                    }
                    // Join waits for the thread's finally block, which also writes the camera
                    // fields, before this method's finally nulls the shared state.
                    if (_tourThread != null)
                    {
                        _tourThread.Abort();
                        _tourThread.Join();
                        _tourThread = null;
                    }
                }
                finally
                {
                    _paused = false;
                    _pausedTime = DateTime.MinValue;
                    _activeTourID = 0;
                    _tourCamera = null;
                    _tourUserID = 0;
                }
            }

            /// <summary>
            /// Does nothing unless a tour is started. For IVCP tours, any existing thread is
            /// replaced by RunIVCPTour, which handles the pause and the resume. For software tours
            /// the running thread picks up the flag. Other device tours only get the flags set.
            /// </summary>
            public void PauseTour()
            {
                if (IsTourStarted())
                {
                    if (_tourType == TourType.Other)
                    {
                        if (_tourCamera.CheckSupportIVCP())
                        {
                            if (_tourThread != null)
                            {
                                _tourThread.Abort();
                                _tourThread.Join();
                            }
                            _tourThread = new Thread(this.RunIVCPTour, 256 * 1024);
                            _tourThread.IsBackground = true;
                            _tourThread.Start();
                        }
                    }
                    // The time is recorded before _paused is set, so a polling thread never pairs
                    // the flag with the old MinValue time.
                    _pausedTime = DateTime.Now;
                    _paused = true;
                    // Wakes a software tour that is in its dwell wait.
                    _tourEvent.Set();
                }

            }

            public bool IsTourStarted()
            {
                return (_tourCamera != null);
            }
        }

        private ISSDataStore _dataStore;

        /// <summary>
        /// One CameraTour per device ID. Entries are added on first start and never removed. The
        /// map itself is used as the lock for every public method.
        /// </summary>
        private Dictionary<int, CameraTour> _cameraTours = new Dictionary<int, CameraTour>();
        private Dictionary<int, TourType> _startedTourType = new Dictionary<int, TourType>();

        public SSCameraTourHandler(ISSDataStore dataStore)
        {
            _dataStore = dataStore;
        }

        /// <summary>
        /// Reuses the device's existing CameraTour, whose own StartTour stops the previous tour
        /// first. The lock keeps start, stop and pause calls for all devices in order.
        /// </summary>
        public bool StartTour(int deviceID, TourType tourType, int tourNumber, SSRemoteHost remoteHost)
        {
            lock (_cameraTours)
            {
                CameraTour cameraTour = null;
                if (!_cameraTours.ContainsKey(deviceID))
                {

                    cameraTour = new CameraTour(_dataStore);
                    _cameraTours.Add(deviceID, cameraTour);

                }
                else
                {
                    cameraTour = _cameraTours[deviceID];
                }
                return cameraTour.StartTour(deviceID, tourType, tourNumber, remoteHost);
            }
        }

        /// <summary>
        /// A device with no entry is ignored. remoteHost is not checked, so any caller can stop the
        /// tour.
        /// </summary>
        public void StopTour(int deviceID, SSRemoteHost remoteHost)
        {
            lock (_cameraTours)
            {
                if (_cameraTours.ContainsKey(deviceID))
                {
                    CameraTour cameraTour = _cameraTours[deviceID];
                    cameraTour.StopTour();
                }
            }
        }

        /// <summary>
        /// Ignored for devices that have never had a tour started.
        /// </summary>
        public void PauseTour(int deviceID, SSRemoteHost remoteHost)
        {
            lock (_cameraTours)
            {
                if (_cameraTours.ContainsKey(deviceID))
                {
                    CameraTour cameraTour = _cameraTours[deviceID];
                    cameraTour.PauseTour();
                }
            }
        }

        /// <summary>
        /// Stops every tour whose recorded user matches. Tours started without a remote host have
        /// user 0.
        /// </summary>
        public void StopUserTours(int userID)
        {
            lock (_cameraTours)
            {
                foreach (CameraTour cameraTour in _cameraTours.Values)
                {
                    if (cameraTour.TourUserID == userID)
                        cameraTour.StopTour();
                }
            }
        }
        /// <summary>
        /// Matches the host ID recorded by StartTour when a remote host was given.
        /// </summary>
        public void StopRemoteTours(string remoteHostID)
        {
            lock (_cameraTours)
            {
                foreach (CameraTour cameraTour in _cameraTours.Values)
                {
                    if (cameraTour.RemoteHostID == remoteHostID)
                        cameraTour.StopTour();
                }
            }
        }

        /// <summary>
        /// Only software tours have a non-zero ActiveTourID, so only they can match a real TourID.
        /// </summary>
        public void StopTourByID(int tourID)
        {
            lock (_cameraTours)
            {
                foreach (CameraTour cameraTour in _cameraTours.Values)
                {
                    if (cameraTour.ActiveTourID == tourID)
                        cameraTour.StopTour();
                }
            }
        }

        /// <summary>
        /// Reports false both for unknown devices and for devices whose tour has stopped or failed
        /// to start.
        /// </summary>
        public bool IsTourStarted(int deviceID)
        {
            lock (_cameraTours)
            {
                if (_cameraTours.ContainsKey(deviceID))
                {
                    CameraTour cameraTour = _cameraTours[deviceID];
                    return cameraTour.IsTourStarted();
                }
                else
                    return false;
            }
        }

    }
}
