/*
 * Applies per-camera motion-detection modes to the device service and records the resulting
 * setting per camera. It also manages PTZ control locks, two-way talk sessions and camera tours
 * for this storage server. PTZ ownership has two forms. Manual locks are taken by PTZLock and are
 * exempt from expiry. Activity locks are refreshed by UpdatePTZCameraActive and released by a
 * background thread once they go idle. Talk ownership is kept both on the Audio entity
 * (TalkSessionID/TalkUserID) and in _talkDeviceList, mapping device ID to host ID. Each shared
 * dictionary (_motionSettings, _ptzActivityCameraList, _ptzLockedCameraList, _talkDeviceList) is
 * guarded by locking the collection itself.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.SubSystems.Handlers;

namespace Teldalia.Servers.StorageServer.SubSystems
{
    internal partial class SSHardwareSubSystem : ISSHardwareSubSystem
    {
        /// <summary>
        /// Chooses device-service calls from camera.VADetectType and builds a MotionSetting only
        /// for a mode that ended up applied. It then brings _motionSettings in line: a non-null
        /// setting is stored under CameraID and null removes the entry. Any exception is logged and
        /// swallowed, so a caller looping over cameras, such as
        /// SetupMotionDetectionAllCamerasRelatedVASetting, goes on to the next camera.
        /// </summary>
        public void SetupMotionDetection(Camera camera)
        {
            // Stays null when a software mode cannot be applied or the detect type matches no
            // case; null makes the code below drop the camera's entry.
            MotionSetting motionSetting = null;

            try
            {
                switch (camera.VADetectType)
                {
                    case VADetectType.Disable:
                        // Disable still produces a MotionSetting (VASettingID 0, empty XML), so a
                        // disabled camera keeps an entry in _motionSettings.
                        _deviceService.EnableMotionDetect(SSConstants.DefaultAdaptor,
                            camera.DeviceID, MotionDetectMode.Disable);

                        motionSetting = new MotionSetting(camera.VADetectType, 0, "");

                        // The message is suppressed while isLoading is true; the device call above
                        // runs either way.
                        if (!isLoading)
                            Global.DebugWrite("Motion detection disabled : DeviceID={0}, Name={1}",
                                camera.DeviceID, camera.Device.DeviceName);

                        break;

                    case VADetectType.Hardware:
                        // Hardware mode also records VASettingID 0, so
                        // DisableMotionDetectionByVASettingID matches these entries only when 0 is
                        // passed.
                        _deviceService.EnableMotionDetect(SSConstants.DefaultAdaptor,
                            camera.DeviceID, MotionDetectMode.Hardware);

                        motionSetting = new MotionSetting(camera.VADetectType, 0, "");

                        Global.DebugWrite("Hardware motion detection enabled : DeviceID={0}, Name={1}",
                            camera.DeviceID, camera.Device.DeviceName);

                        break;

                    case VADetectType.SoftwareMotion:
                        // The VideoAnalysisSetting entity supplies the analyzer XML; if the ID
                        // resolves to nothing, the fallback branch below is taken.
                        VideoAnalysisSetting md = _dataStore.FindEntityByID<VideoAnalysisSetting>(camera.VideoAnalysisSettingID);

                        // Both a stored setting and IsMotionDetectionActive are required.
                        // Otherwise the analyzer is reset to NormalDetector with empty XML,
                        // EnableMotionDetect is not called and motionSetting stays null, which
                        // removes the camera's entry.
                        if (md != null && camera.IsMotionDetectionActive)
                        {
                            // The analyzer is configured with the stored XML before the mode
                            // switches to Software, so detection starts with these parameters.
                            _deviceService.SetupSoftwareMotion(SSConstants.DefaultAdaptor, camera.DeviceID,
                                MotionDetectAlgorithem.AdvancedDetector, md.AnalyzerDataXml);

                            _deviceService.EnableMotionDetect(SSConstants.DefaultAdaptor,
                                camera.DeviceID, MotionDetectMode.Software);

                            motionSetting = new MotionSetting(camera.VADetectType, camera.VideoAnalysisSettingID, md.AnalyzerDataXml);

                            Global.DebugWrite("Software motion detection enabled : DeviceID={0}, Name={1}",
                                camera.DeviceID, camera.Device.DeviceName);
                        }
                        else
                        {
                            /// Disable software motion temporary until next home page
                            ///
                            _deviceService.SetupSoftwareMotion(SSConstants.DefaultAdaptor,
                                camera.DeviceID, MotionDetectAlgorithem.NormalDetector, "");
                        }

                        break;

                    case VADetectType.SoftwareObjectTracking:
                        // While the camera is connected to IVCP, only the local analyzer is reset.
                        // motionSetting stays null, so the camera is removed from _motionSettings.
                        if (_ivcpSettingManager.IsConnectToIVCP(camera.DeviceID))
                        {
                            /// Disable software motion because the IVCP will process motion detection
                            ///
                            _deviceService.SetupSoftwareMotion(SSConstants.DefaultAdaptor,
                                camera.DeviceID, MotionDetectAlgorithem.NormalDetector, "");
                        }
                        else
                        {
                            // Same pattern as SoftwareMotion, but with the UDPVCAPCOpen algorithm
                            // and UDPVAEngine mode.
                            VideoAnalysisSetting setting = _dataStore.FindEntityByID<VideoAnalysisSetting>(camera.VideoAnalysisSettingID);

                            if (setting != null && camera.IsMotionDetectionActive)
                            {
                                _deviceService.SetupSoftwareMotion(SSConstants.DefaultAdaptor, camera.DeviceID,
                                    MotionDetectAlgorithem.UDPVCAPCOpen, setting.AnalyzerDataXml);

                                _deviceService.EnableMotionDetect(SSConstants.DefaultAdaptor,
                                    camera.DeviceID, MotionDetectMode.UDPVAEngine);

                                motionSetting = new MotionSetting(camera.VADetectType, camera.VideoAnalysisSettingID, setting.AnalyzerDataXml);

                                Global.DebugWrite("Software motion detection enabled : DeviceID={0}, Name={1}",
                                    camera.DeviceID, camera.Device.DeviceName);
                            }
                            else
                            {
                                /// Disable software motion temporary until next home page
                                ///
                                _deviceService.SetupSoftwareMotion(SSConstants.DefaultAdaptor,
                                    camera.DeviceID, MotionDetectAlgorithem.NormalDetector, "");
                            }
                        }
                        break;
                }

                // Example: camera 7 moving from SoftwareMotion to Hardware has its entry replaced
                // with (Hardware, 0, ""). Camera 7 moving to SoftwareMotion with detection
                // inactive loses its entry.
                if (motionSetting != null)
                {
                    lock (_motionSettings)
                    {
                        if (_motionSettings.ContainsKey(camera.CameraID))
                        {
                            _motionSettings[camera.CameraID] = motionSetting;
                        }
                        else
                        {
                            _motionSettings.Add(camera.CameraID, motionSetting);
                        }
                    }
                }
                else
                {
                    lock (_motionSettings)
                    {
                        if (_motionSettings.ContainsKey(camera.CameraID))
                        {
                            _motionSettings.Remove(camera.CameraID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only DeviceID appears in the message text; failures never reach the caller.
                Global.DebugWrite("Motion detection setup fail : DeviceID={0}", camera.DeviceID, ex);
            }
        }

        /// <summary>
        /// Acts only on the two software detect types, and switches the device to Hardware mode
        /// rather than Disable. It leaves _motionSettings untouched and swallows every exception,
        /// so it is a no-op for other types and silent on failure.
        /// </summary>
        public void DisableSoftwareMotionDetection(Camera camera)
        {
            if (camera.VADetectType == VADetectType.SoftwareObjectTracking ||
                camera.VADetectType == VADetectType.SoftwareMotion)
            {
                try
                {
                    _deviceService.EnableMotionDetect(SSConstants.DefaultAdaptor,
                        camera.DeviceID, MotionDetectMode.Hardware);

                    Global.DebugWrite("Software Motion Detection disabled : DeviceID={0}, Name={1}",
                        camera.DeviceID, camera.Device.DeviceName);
                }
                catch { ; }
            }
        }

        /// <summary>
        /// Re-applies motion detection to every camera that references the given
        /// VideoAnalysisSetting, for example after that setting's XML changes.
        /// </summary>
        private void SetupMotionDetectionAllCamerasRelatedVASetting(VideoAnalysisSetting videoAnalysisSetting)
        {
            // Filter by VideanalysisSettingID
            SortedBindingList<Camera> cameraList =
                _dataStore.GetEntityList<Camera>().Filter(EntityField.Camera_VideoAnalysisSettingID, videoAnalysisSetting.VideoAnalysisSettingID);

            foreach (Camera camera in cameraList)
            {
                // Only camera assigned in this SS
                if (_dataStore.IsChildDevice(camera.DeviceID))
                {
                    // A software camera with detection inactive drops back to hardware detection.
                    // Every other case goes through SetupMotionDetection, which re-checks the
                    // activity flag itself.
                    if (camera.VADetectType == VADetectType.SoftwareObjectTracking ||
                        camera.VADetectType == VADetectType.SoftwareMotion)
                    {
                        if (camera.IsMotionDetectionActive)
                        {
                            SetupMotionDetection(camera);
                        }
                        else
                        {
                            DisableSoftwareMotionDetection(camera);
                        }
                    }
                    else
                    {
                        SetupMotionDetection(camera);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the recorded settings and disables detection on each device whose entry carries
        /// the given VASettingID. Entries stay in _motionSettings, and the device calls run while
        /// the dictionary lock is held.
        /// </summary>
        private void DisableMotionDetectionByVASettingID(int videoAnalysisSettingID)
        {
            Camera camera;

            lock (_motionSettings)
            {
                foreach (int cameraID in _motionSettings.Keys)
                {
                    if (_motionSettings[cameraID].VASettingID == videoAnalysisSettingID)
                    {
                        camera = _dataStore.FindEntityByID<Camera>(cameraID);

                        // Cameras deleted from the data store, or not hosted by this server, are
                        // skipped rather than treated as errors.
                        if (camera != null && _dataStore.IsChildDevice(camera.DeviceID))
                        {
                            _deviceService.EnableMotionDetect(SSConstants.DefaultAdaptor,
                                camera.DeviceID, MotionDetectMode.Disable);
                        }
                    }
                }
            }
        }

        private void DisableObjectTracking(int deviceID)
        {
            // Removal is only requested when the tracker manager already holds a thread entry for
            // the device.
            if (_SSCameraTrackerManger.DicThreadMGR.ContainsKey(deviceID))
                _SSCameraTrackerManger.RemoveTracking(deviceID);
        }

        /// <summary>
        /// Releases every PTZ lock held by the given host ID, for example when that host
        /// disconnects.
        /// </summary>
        public void PTZUnlockByHost(string hostID)
        {
            List<Camera> cameraList;

            lock (_ptzLockedCameraList)
            {
                // Matching cameras are copied out first, so _ptzLockedCameraList is not enumerated
                // while PTZUnlock runs. The collection lock is held for the whole pass; Monitor
                // locks are reentrant, so the same thread may take it again inside PTZUnlock.
                cameraList = new List<Camera>();

                foreach (Camera camera in _ptzLockedCameraList.Values)
                {
                    if (camera.PtzActiveSessionID == hostID)
                    {
                        cameraList.Add(camera);
                    }
                }

                foreach (Camera camera in cameraList)
                {
                    PTZUnlock(camera);
                }
            }
        }

        #region PTZ Functions

        // Set under the _ptzActivityCameraList lock when the expire thread decides to exit.
        private bool _ptzLockExpireCheckExiting;

        /// <summary>
        /// Runs on a background thread and checks the activity list once a second. An entry counts
        /// as expired when it is not manually locked, has a non-zero PtzUserID, and
        /// PtzLastActiveTime + PTZLOCKTIMEOUT is already in the past. Example: a camera last active
        /// at time t is unlocked on the first pass after t + PTZLOCKTIMEOUT, so at most about one
        /// second late.
        /// </summary>
        private void PtzLockExpireCheckHandler()
        {
            while (true)
            {
                // ThreadAbortException (raised by StopPtzLockExpireCheck) ends the loop. Any other
                // exception is logged, and the loop keeps running.
                try
                {
                    List<Camera> cameraList = new List<Camera>();

                    lock (_ptzActivityCameraList)
                    {
                        // The exiting flag is set under the same lock StartPtzLockExpireCheck
                        // takes. A start request arriving after this point therefore sees the
                        // thread as finished even though IsAlive may still be true, and creates a
                        // new thread. The break leaves the while loop and releases the lock.
                        if (_ptzActivityCameraList.Count == 0)
                        {
                            _ptzLockExpireCheckExiting = true;
                            break;
                        }

                        foreach (Camera camera in _ptzActivityCameraList.Values)
                        {
                            // max timeout is 5 seconds

                            DateTime lastActiveTime = camera.PtzLastActiveTime + TimeSpan.FromMilliseconds(PTZLOCKTIMEOUT);

                            if (camera.PtzIsManualLock == false && camera.PtzUserID != 0)
                            {
                                // Both sides are UTC, because UpdatePTZCameraActive and PTZLock
                                // store PtzLastActiveTime via ToUniversalTime.
                                if (lastActiveTime < DateTime.Now.ToUniversalTime())
                                {
                                    cameraList.Add(camera);
                                }
                            }
                        }
                    }

                    // Unlocking happens after the activity lock is released, so PTZUnlock runs
                    // without holding _ptzActivityCameraList.
                    foreach (Camera camera in cameraList)
                    {
                        PTZUnlock(camera);
                    }

                    Thread.Sleep(TimeSpan.FromSeconds(1));
                }
                catch (ThreadAbortException) { break; }
                catch (Exception ex) { LogWriter.WriteLogEntry(ex); }
            }
        }

        /// <summary>
        /// Starts a new checker when none exists, the previous one has died, or it has committed to
        /// exit. The flag is cleared before the new thread starts so the old thread's exit decision
        /// cannot block the new one. IsBackground keeps the thread from holding the process open.
        /// </summary>
        private void StartPtzLockExpireCheck()
        {
            lock (_ptzActivityCameraList)
            {
                if (_ptzLockExpireCheckThread == null || !_ptzLockExpireCheckThread.IsAlive || _ptzLockExpireCheckExiting)
                {
                    _ptzLockExpireCheckExiting = false;
                    _ptzLockExpireCheckThread = new System.Threading.Thread(PtzLockExpireCheckHandler);
                    _ptzLockExpireCheckThread.IsBackground = true;

                    _ptzLockExpireCheckThread.Start();
                }
            }
        }

        /// <summary>
        /// Abort raises ThreadAbortException in the handler, which breaks its loop; Join waits for
        /// that before the reference is cleared. Unlike start, this does not take the activity
        /// lock.
        /// </summary>
        private void StopPtzLockExpireCheck()
        {
            if (_ptzLockExpireCheckThread != null)
            {
                _ptzLockExpireCheckThread.Abort();
                _ptzLockExpireCheckThread.Join();
                _ptzLockExpireCheckThread = null;
            }
        }

        /// <summary>
        /// Marks a camera as in active PTZ use, refreshing the timestamp the expiry thread compares
        /// against. The camera joins the activity list before anything else, so even a call that
        /// returns early leaves it registered with a fresh timestamp.
        /// </summary>
        private void UpdatePTZCameraActive(Camera camera, SSRemoteHost remoteHost, bool isCameraRecord)
        {
            lock (_ptzActivityCameraList)
            {
                if (!_ptzActivityCameraList.ContainsKey(camera.CameraID))
                {
                    _ptzActivityCameraList.Add(camera.CameraID, camera);
                }
            }

            camera.PtzLastActiveTime = DateTime.Now.ToUniversalTime();

            if (remoteHost != null)
            {
                // A host with UserID 0 returns here, after the camera was added and its timestamp
                // refreshed, but before ownership changes and before the expiry check starts.
                if (remoteHost.UserID == 0)
                {   // HomeClient can't use PTZ
                    return;
                }

                // Ownership and NotifyOfDataChange change only when a different session takes
                // over, so repeated moves by the same host send no notifications.
                if (camera.PtzActiveSessionID != remoteHost.HostID)
                {
                    camera.PtzActiveSessionID = remoteHost.HostID;
                    camera.PtzUserID = remoteHost.UserID;
                    NotifyOfDataChange(camera);
                }

                // Recording is started only when the caller asks for it and a remote host is
                // present.
                if (isCameraRecord)
                    SetPTZCameraRecord(camera, remoteHost);
            }

            // Called on every activity so the checker restarts after having exited on an empty
            // list. With a null remoteHost the timestamp is refreshed and the checker started, but
            // no owner is set.
            StartPtzLockExpireCheck();
        }
        #endregion

        #region Talk Control
        /// <summary>
        /// Opens talk on a speaker device for remoteHost and records that host as owner on success.
        /// The result starts as an error context, so a non-speaker device or a missing Audio entity
        /// returns failure without an exception. The StartTalkListen command is sent even when
        /// another host already owns the talk session; the checks before it only log and clean up.
        /// </summary>
        public CommandResult StartTalkListener(int sessionID, int deviceID, SSRemoteHost remoteHost)
        {
            CommandResult result = new CommandResult();
            result.Context = CommandContext.NewErrorContext(VideoCommand.ServiceType.Device, VideoCommand.CommandType.StartTalkListen);
            result.ResultParameters = new VideoParametersNET();

            VideoParametersNET cmdParameters;

            cmdParameters = new VideoParametersNET();
            cmdParameters.SetValue(VideoCommand.ParameterName.SessionID, sessionID);
            cmdParameters.SetValue(VideoCommand.ParameterName.DeviceID, deviceID);

            if (_dataStore.IsSpeakerDevice(deviceID))
            {
                Audio audio = _dataStore.GetEntityList<Audio>().Find(EntityField.Audio_DeviceID, deviceID);

                if (audio != null)
                {
                    try
                    {
                        // Errors in the ownership check are logged and do not prevent the command
                        // from being sent.
                        try
                        {
                            // An empty TalkSessionID means no host currently owns talk on this
                            // device.
                            if (audio.TalkSessionID != string.Empty)
                            {
                                if (audio.TalkSessionID != remoteHost.HostID)
                                {
                                    SSRemoteHost lasthost = _serverProxy.FindRemoteHostByHostID(audio.TalkSessionID);

                                    if (lasthost != null)
                                    {
                                        LogWriter.WriteLogEntry(string.Format("StartTalkListen WARNING : Talk used by (HostID={0}, IP={1}, User={2})",
                                            lasthost.HostID, lasthost.PeerIP, lasthost.UserName), LogType.File);
                                    }
                                    else
                                    {
                                        LogWriter.WriteLogEntry(string.Format("StartTalkListen WARNING : Talk session was gone! (HostID={0} UserID={1})",
                                            audio.TalkSessionID, audio.TalkUserID), LogType.File);

                                        // The owning host is no longer registered, so its stale
                                        // ownership is cleared and saved before the command is
                                        // sent.
                                        audio.TalkSessionID = string.Empty;
                                        audio.TalkUserID = 0;
                                        _dataStore.UpdateCustomField(audio);
                                    }
                                }
                                else
                                {
                                    LogWriter.WriteLogEntry(string.Format("StartTalkListen WARNING : Talk already open by you (HostID={0}, IP={1}, User={2})",
                                        remoteHost.HostID, remoteHost.PeerIP, remoteHost.UserName), LogType.File);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(ex);
                        }

                        // ResultParameters is passed by ref so the adapter can fill in output
                        // values, including an error code read in the catch below.
                        result.Context = VideoAdapterCOM.Instance.ControlService(
                            SSConstants.DefaultAdaptor,
                            VideoCommand.ServiceType.Device,
                            VideoCommand.CommandType.StartTalkListen,
                            cmdParameters, ref result.ResultParameters,
                            0, SSConstants.ControlServiceDefaultTimeout);

                        if (result.Context.IsSucceed())
                        {
                            // Ownership is saved on the Audio entity and mirrored in
                            // _talkDeviceList, so StopTalkByRemoteID can find it later by host ID.
                            audio.TalkSessionID = remoteHost.HostID;
                            audio.TalkUserID = remoteHost.UserID;
                            _dataStore.UpdateCustomField(audio);

                            lock (_talkDeviceList)
                            {
                                if (!_talkDeviceList.ContainsKey(deviceID))
                                {
                                    _talkDeviceList.Add(deviceID, remoteHost.HostID);
                                }
                                else
                                {
                                    _talkDeviceList[deviceID] = remoteHost.HostID;
                                }
                            }
                        }
                        else
                        {
                            result.ResultParameters.SetValue("TalkUserID", audio.TalkUserID);
                            result.ResultParameters.SetValue("TalkSessionID", audio.TalkSessionID);

                            SSRemoteHost remotehost = _serverProxy.FindRemoteHostByHostID(audio.TalkSessionID);

                            if (remotehost != null)
                            {
                                result.ResultParameters.SetValue("TalkUserIP", remotehost.PeerIP);
                            }
                            else
                            {
                                result.ResultParameters.SetValue("TalkUserIP", "0.0.0.0");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The adapter's error code, when present, is logged as an Errors.Code name
                        // instead of the exception message. The exception is then rethrown to the
                        // caller.
                        if (result.ResultParameters.IsContainValue(VideoCommand.ParameterName.ErrorCode))
                        {
                            int errorCode = result.ResultParameters.GetAsInteger(VideoCommand.ParameterName.ErrorCode);
                            LogWriter.WriteLogEntry(string.Format("StartTalkListen ERROR : {0}", (Errors.Code)errorCode), LogType.File);
                        }
                        else
                        {
                            LogWriter.WriteLogEntry(string.Format("StartTalkListen EXCEPTION : {0}", ex.Message), LogType.File);
                        }

                        throw ex;
                    }
                }
                else
                {
                    // A missing Audio entity and a non-speaker device are only logged; the caller
                    // gets the initial error context.
                    LogWriter.WriteLogEntry(string.Format("StartTalkListen ERROR : {0}", "Not found Audio Device"), LogType.File);
                }
            }
            else
            {
                LogWriter.WriteLogEntry(string.Format("StartTalkListen ERROR : {0}", "No Speaker device"), LogType.File);
            }

            return result;
        }

        /// <summary>
        /// Mirrors StartTalkListener for closing talk. The checks before the command only log,
        /// clearing ownership solely when the owning host is no longer registered. StopTalkListen
        /// is sent even if another host owns the session.
        /// </summary>
        public CommandResult StopTalkListener(int sessionID, int deviceID, SSRemoteHost remoteHost)
        {
            CommandResult result = new CommandResult();
            result.Context = CommandContext.NewErrorContext(VideoCommand.ServiceType.Device, VideoCommand.CommandType.StopTalkListen);
            result.ResultParameters = new VideoParametersNET();

            VideoParametersNET cmdParameters;

            cmdParameters = new VideoParametersNET();
            cmdParameters.SetValue(VideoCommand.ParameterName.SessionID, sessionID);
            cmdParameters.SetValue(VideoCommand.ParameterName.DeviceID, deviceID);

            if (_dataStore.IsSpeakerDevice(deviceID))
            {
                Audio audio = _dataStore.GetEntityList<Audio>().Find(EntityField.Audio_DeviceID, deviceID);

                if (audio != null)
                {
                    try
                    {
                        if (audio.TalkSessionID != string.Empty)
                        {
                            if (audio.TalkSessionID != remoteHost.HostID)
                            {
                                SSRemoteHost lasthost = _serverProxy.FindRemoteHostByHostID(audio.TalkSessionID);

                                if (lasthost != null)
                                {
                                    LogWriter.WriteLogEntry(string.Format("StopTalkListen WARNING : Talk opened by (HostID={0}, IP={1}, User={2})",
                                     lasthost.HostID, lasthost.PeerIP, lasthost.UserName), LogType.File);
                                }
                                else
                                {
                                    LogWriter.WriteLogEntry(string.Format("StopTalkListen WARNING : Talk session was gone! (HostID={0} UserID={1})",
                                        audio.TalkSessionID, audio.TalkUserID), LogType.File);

                                    audio.TalkSessionID = string.Empty;
                                    audio.TalkUserID = 0;
                                    _dataStore.UpdateCustomField(audio);
                                }
                            }
                        }
                        else
                        {
                            // Talk that is not open is only logged; the stop command is still
                            // sent.
                            LogWriter.WriteLogEntry("StopTalkListen WARNING : Talk was not opened!", LogType.File);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }

                    try
                    {
                        result.Context = VideoAdapterCOM.Instance.ControlService(
                            SSConstants.DefaultAdaptor,
                            VideoCommand.ServiceType.Device,
                            VideoCommand.CommandType.StopTalkListen,
                            cmdParameters, ref result.ResultParameters,
                            0, SSConstants.ControlServiceDefaultTimeout);

                        // On success, ownership is cleared no matter which host held it, and the
                        // device leaves _talkDeviceList.
                        if (result.Context.IsSucceed())
                        {
                            audio.TalkSessionID = string.Empty;
                            audio.TalkUserID = 0;
                            _dataStore.UpdateCustomField(audio);

                            lock (_talkDeviceList)
                            {
                                if (_talkDeviceList.ContainsKey(deviceID))
                                {
                                    _talkDeviceList.Remove(deviceID);
                                }
                            }
                        }
                        else
                        {
                            result.ResultParameters.SetValue("TalkUserID", audio.TalkUserID);
                            result.ResultParameters.SetValue("TalkSessionID", audio.TalkSessionID);

                            SSRemoteHost remotehost = _serverProxy.FindRemoteHostByHostID(audio.TalkSessionID);

                            if (remotehost != null)
                            {
                                result.ResultParameters.SetValue("TalkUserIP", remotehost.PeerIP);
                            }
                            else
                            {
                                result.ResultParameters.SetValue("TalkUserIP", "0.0.0.0");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Same error-code logging as the start path, but written with the default
                        // log type; the exception is rethrown.
                        if (result.ResultParameters.IsContainValue(VideoCommand.ParameterName.ErrorCode))
                        {
                            int errorCode = result.ResultParameters.GetAsInteger(VideoCommand.ParameterName.ErrorCode);
                            LogWriter.WriteLogEntry(string.Format("StopTalkListen ERROR : {0}", (Errors.Code)errorCode));
                        }
                        else
                        {
                            LogWriter.WriteLogEntry(string.Format("StopTalkListen EXCEPTION : {0}", ex.Message));
                        }

                        throw ex;
                    }
                }
                else
                {
                    LogWriter.WriteLogEntry(string.Format("StopTalkListen ERROR : {0}", "Not found Audio Device"));
                }
            }
            else
            {
                LogWriter.WriteLogEntry(string.Format("StopTalkListen ERROR : {0}", "No Speaker device"));
            }

            return result;
        }

        /// <summary>
        /// Clears talk ownership held by a host, for example after it disconnects. Only the Audio
        /// entity and _talkDeviceList are updated; no StopTalkListen command is sent. Devices are
        /// matched by Audio.TalkSessionID rather than by the dictionary's stored host ID.
        /// </summary>
        public void StopTalkByRemoteID(string remoteHostID)
        {
            List<int> removeIDList = new List<int>();

            Device device;

            lock (_talkDeviceList)
            {
                // Matching device IDs are collected first and removed after the loop, because
                // removing keys while enumerating the dictionary would throw.
                foreach (int deviceID in _talkDeviceList.Keys)
                {
                    device = _dataStore.FindEntityByID<Device>(deviceID);

                    if (device != null && device.Audio != null && device.Audio.TalkSessionID == remoteHostID)
                    {
                        device.Audio.TalkSessionID = string.Empty;
                        device.Audio.TalkUserID = 0;
                        _dataStore.UpdateCustomField(device.Audio);
                        removeIDList.Add(deviceID);
                    }
                }

                foreach (int removeID in removeIDList)
                {
                    _talkDeviceList.Remove(removeID);
                }
            }
        }
        #endregion

        #region Tour Control

        /// <summary>
        /// Returns false without trying when no tour handler exists or remoteHost is null;
        /// otherwise returns the handler's result.
        /// </summary>
        public bool StartTour(int deviceID, TourType tourType, int tourNumber, SSRemoteHost remoteHost, string actionDescription)
        {
            bool result = false;

            if (_tourHandler != null && remoteHost != null)
            {
                result = _tourHandler.StartTour(deviceID, tourType, tourNumber, remoteHost);
            }

            return result;
        }

        public void StopTour(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            // Unlike StartTour, this passes remoteHost through even when it is null.
            if (_tourHandler != null)
            {
                _tourHandler.StopTour(deviceID, remoteHost);
            }
        }

        public void StopToursByUser(int userID)
        {
            // Each tour operation does nothing when _tourHandler is null.
            if (_tourHandler != null)
            {
                _tourHandler.StopUserTours(userID);
            }
        }

        public void StopToursByRemoteHostID(string remoteHostID)
        {
            if (_tourHandler != null)
            {
                _tourHandler.StopRemoteTours(remoteHostID);
            }
        }

        /// <summary>
        /// False when no tour handler exists, so callers cannot tell "no handler" from "not
        /// touring".
        /// </summary>
        public bool IsTourStarted(int deviceID)
        {
            if (_tourHandler != null && _tourHandler.IsTourStarted(deviceID))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region PTZ functions
        /// <summary>
        /// Builds a description only when none was supplied; a non-empty or null value is returned
        /// unchanged. Example: device "Lobby", event type name "PTZ Lock" and user "op1" give
        /// "Lobby - PTZ Lock( by op1 )". If the device or event type is missing, the empty string
        /// is returned.
        /// </summary>
        private string GetPTZActionDescription(SSRemoteHost remoteHost, string actionDescription, int deviceID, EventTypeEnum eventType)
        {
            if (actionDescription == "")
            {
                Device device = _dataStore.FindEntityByID<Device>(deviceID);
                EventType eventSource = _dataStore.FindEntityByID<EventType>((int)eventType);

                if (device != null && eventSource != null)
                {
                    actionDescription = device.DeviceName + " - " + eventSource.EventTypeName;

                    if (remoteHost != null)
                    {
                        actionDescription += "( by " + remoteHost.UserName + " )";
                    }
                }
            }

            return actionDescription;
        }

        /// <summary>
        /// Resolves a device ID to its Camera, throwing a plain Exception when there is no camera
        /// or the device is not a camera device on this server. PTZLock relies on it to reject bad
        /// IDs before touching lock state.
        /// </summary>
        private Camera checkDevice(int deviceID)
        {
            Camera camera = _dataStore.GetEntityList<Camera>().Find(EntityField.Camera_DeviceID, deviceID);

            if (camera == null)
            {
                throw new Exception("Camera not found");
            }

            if (!_dataStore.IsCameraDevice(deviceID))
            {
                throw new Exception(string.Format("Device not assigned in this Storage Server (DeviceID={0})", deviceID));
            }

            return camera;
        }

        /// <summary>
        /// Takes an exclusive manual PTZ lock. A host with UserID 0 gets success without any lock.
        /// A manual lock held by another registered session can block the request, while a lock
        /// whose holder has disappeared is released first. The Device_PTZExclusiveLock permission
        /// is checked only after that release, so a stale lock may be freed even when this request
        /// then fails.
        /// </summary>
        public CommandResult PTZLock(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            CommandResult result = new CommandResult();

            Camera camera = checkDevice(deviceID);

            if (remoteHost.UserID == 0)
            {
                result.Context = CommandContext.NewSucceedContext(
                    1, (int)CoreServiceDevice.CommandIDs.ControlPanTilt);

                return result;
            }

            // Only manual locks held by a different session are contested; a lock held by the same
            // host is simply renewed below.
            if (camera.PtzIsManualLock == true && camera.PtzActiveSessionID != remoteHost.HostID)
            {
                SSRemoteHost lastHost = _serverProxy.FindRemoteHostByHostID(camera.PtzActiveSessionID);

                if (lastHost != null)
                {
                    // The request is refused when the holder's GetPtzAccessLevel value is less
                    // than or equal to the requester's. Example: holder 1 and requester 2 is
                    // refused; holder 3 and requester 2 lets the requester take over.
                    if (lastHost.GetPtzAccessLevel(camera.DeviceID) <= remoteHost.GetPtzAccessLevel(camera.DeviceID))
                    {
                        string msg = string.Format("Can't lock the PTZ because locked by another user : " +
                            "PTZ Active SessionID={0}, UserID={1}, IP={2}", camera.PtzActiveSessionID, remoteHost.UserName, remoteHost.PeerIP);

                        throw new VideoSystemException(
                            VideoSystemExceptionCode.UndefinedException, msg,
                            1, (int)CoreServiceDevice.CommandIDs.ControlPanTilt);
                    }
                }
                else
                {
                    // The holder's host is gone. The User entity is looked up only for the log
                    // text, which falls back to the numeric PtzUserID, and the stale lock is then
                    // released.
                    User lastUser = _dataStore.FindEntityByID<User>(camera.PtzUserID);

                    if (lastUser != null)
                    {
                        LogWriter.WriteLogEntry(string.Format("PTZLock: PTZ manual locked user was unregsistered : " +
                            "Device={0}-{1}, User={2}, HostID={3}",
                            camera.DeviceID, camera.Device.DeviceName, lastUser.UserName, camera.PtzActiveSessionID), LogType.File);
                    }
                    else
                    {
                        LogWriter.WriteLogEntry(string.Format("PTZLock : PTZ manual locked user was unregsistered : " +
                            "Device={0}-{1}, User={2}, HostID={3}",
                            camera.DeviceID, camera.Device.DeviceName, camera.PtzUserID, camera.PtzActiveSessionID), LogType.File);
                    }

                    PTZUnlock(camera);
                }
            }

            ////////////////////////////////////////////////////////////
            // update exclusive lock

            if (!remoteHost.HasDevicePermission(PermissionsEnum.Device_PTZExclusiveLock, camera.DeviceID))
            {
                string msg = "Can't lock the PTZ because do not have a execlusive lock permission";

                throw new VideoSystemException(
                    VideoSystemExceptionCode.UndefinedException, msg,
                    1, (int)CoreServiceDevice.CommandIDs.ControlPanTilt);
            }

            // PtzIsManualLock = true exempts this lock from the expiry thread, which only releases
            // locks where the flag is false.
            camera.PtzActiveSessionID = remoteHost.HostID;
            camera.PtzUserID = remoteHost.UserID;
            camera.PtzIsManualLock = true;
            camera.PtzLastActiveTime = DateTime.Now.ToUniversalTime();
            NotifyOfDataChange(camera);

            // Tracking the camera in _ptzLockedCameraList lets PTZUnlockByHost find it later. A
            // PTZLockAcquired event is then raised and success returned.
            lock (_ptzLockedCameraList)
            {
                if (!_ptzLockedCameraList.ContainsKey(camera.CameraID))
                {
                    _ptzLockedCameraList.Add(camera.CameraID, camera);
                }
            }

            //////////////////////////////////////////////////////////////
            // Write PTZ event

            _serverProxy.ProcessEvent(EventTypeEnum.PTZLockAcquired, EventSourceType.Device, camera.DeviceID, "Locked by " + remoteHost.UserName);
            //////////////////////////////////////////////////////////////

            result.Context = CommandContext.NewSucceedContext(
                1, (int)CoreServiceDevice.CommandIDs.ControlPanTilt);

            return result;
        }
        #endregion
    }
}
