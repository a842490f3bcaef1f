/*
 * Handles pan-tilt-zoom commands for the hardware subsystem. Each public command looks up its
 * camera with checkDevice and forwards the request to _deviceService, always passing 0 as the
 * first argument. When the device accepts a command, the code copies the new state onto the Camera
 * object (tour, iris, light, wiper, aux list), records activity through UpdatePTZCameraActive and,
 * for some commands, raises an event through _serverProxy. Releasing a lock clears the ownership
 * fields and removes the camera from two dictionaries, all under ptzLockObject. Object tracking
 * runs either through IVCP or through the local tracker. A stop that asks for auto-restart puts
 * the device into _trackingPauseList, which a background thread checks once a second to restart
 * tracking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using System.Threading;
using Teldalia.Servers.StorageServer.SubSystems.Handlers;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.EventSystem;
using System.Drawing;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using System.Windows.Forms;

namespace Teldalia.Servers.StorageServer.SubSystems
{
    internal partial class SSHardwareSubSystem : ISSHardwareSubSystem
    {
        #region PTZ Lock/Unlock
        /// <summary>
        /// Resets lock ownership on the camera and drops it from both the locked and activity
        /// dictionaries while holding ptzLockObject, so no other PTZ lock operation sees a
        /// half-cleared camera. The list locks are taken inside ptzLockObject. Any code that takes
        /// more than one of these locks must take them in this same order, or the two paths can
        /// deadlock.
        /// </summary>
        void PTZUnlock(Camera camera)
        {
            lock (ptzLockObject)
            {
                // An empty session ID together with user 0 is the unowned state that the rest of
                // the lock handling compares against.
                camera.PtzActiveSessionID = string.Empty;
                camera.PtzUserID = 0;
                camera.PtzIsManualLock = false;
                // The release time is stored in UTC (local Now converted), so anything compared
                // against PtzLastActiveTime must also use UTC.
                camera.PtzLastActiveTime = DateTime.Now.ToUniversalTime();

                lock (_ptzLockedCameraList)
                {
                    // The ContainsKey guard makes the removal a no-op when the camera was never
                    // locked or never recorded as active.
                    if (_ptzLockedCameraList.ContainsKey(camera.CameraID))
                       _ptzLockedCameraList.Remove(camera.CameraID);
                }
                lock (_ptzActivityCameraList)
                {
                    if (_ptzActivityCameraList.ContainsKey(camera.CameraID))
                       _ptzActivityCameraList.Remove(camera.CameraID);
                }

                // Notification comes after both dictionaries are updated and still inside
                // ptzLockObject, so the change is reported only once the camera is fully released.
                NotifyOfDataChange(camera);
            }
        }
#endregion

        #region ISSHardwareSubSystem Members

        /// <summary>
        /// Unlock the ptz.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="remoteHost"></param>
        /// <param name="actionDescription"></param>
        /// <returns></returns>
        public CommandResult PTZUnlock(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            // Releases a manual PTZ lock for the calling host. A caller with UserID 0 gets success
            // with no change. So does any caller when the camera has no manual lock. When the
            // caller's own session holds the lock, it is released. When another live session holds
            // it, it is released only if the owner's access level is numerically greater than the
            // caller's; otherwise PermissionDenind is thrown. When the owning session is no longer
            // known to the proxy, the case is logged and the lock is released.
            CommandResult result = new CommandResult();

            Camera camera = checkDevice(deviceID);

            // This check comes before any lock inspection, so a host with UserID 0 never releases
            // anything but still receives a success reply.
            if (remoteHost.UserID == 0)
            {
                result.Context = CommandContext.NewSucceedContext(CoreServiceDevice.ServiceID, 402);
                return result;
            }

            if (camera.PtzIsManualLock)
            {
                // PtzActiveSessionID holds the host ID of the session that owns the lock, so
                // comparing it with the caller's HostID tells whether the caller is the owner.
                if (camera.PtzActiveSessionID != remoteHost.HostID)
                {
                    //It is because that the remoteHost of target client is disconnected from the server.
                    SSRemoteHost loadedHost = this._serverProxy.FindRemoteHostByHostID(camera.PtzActiveSessionID);
                    if (loadedHost != null)
                    {
                        // The raw levels for this device are compared directly. With owner level 2
                        // and caller level 3, 2 <= 3 is true and the call throws. With owner 3 and
                        // caller 1, 3 <= 1 is false, so the code falls through and the lock is
                        // released. Equal levels always deny.
                        if (loadedHost.GetPtzAccessLevel(camera.DeviceID) <= remoteHost.GetPtzAccessLevel(camera.DeviceID))
                        {
                            throw new VideoSystemException(VideoSystemExceptionCode.PermissionDenind, "Can't unlock the PTZ because locked by another user", CoreServiceDevice.ServiceID, 402);
                        }
                    }
                    //if not unlock by below.
                    else
                    {
                        // With the owning host gone, the stored PtzUserID serves only to put a
                        // user name into the debug log; the lock is released right after either
                        // way.
                        User loadedUser = _dataStore. FindEntityByID<User>(camera.PtzUserID);
                        if (loadedUser != null)
                        {
                            LogWriter.WriteLogEntry(string.Format("PTZUnlock: PTZ manual locked user was unregsistered : Device={0}-{1}, User={2}, HostID={3}", 
                                camera.DeviceID, camera.Device.DeviceName, loadedUser.UserName, camera.PtzActiveSessionID), 
                                LogType.DebugOnly);
                        }
                        else
                        {
                            // Same message as the branch above, but with the raw PtzUserID in
                            // place of a name because no user record was found.
                            LogWriter.WriteLogEntry(string.Format("PTZUnlock: PTZ manual locked user was unregsistered : Device={0}-{1}, User={2}, HostID={3}",
                                    camera.DeviceID, camera.Device.DeviceName, camera.PtzUserID, camera.PtzActiveSessionID),
                                    LogType.DebugOnly);
                        }
                    }
                }

                // Reached for the caller's own lock, for an owner whose level is greater than the
                // caller's, and for an owner whose host is gone. The exception above is the only
                // path that keeps the lock in place.
                PTZUnlock(camera);

                // The release event is raised after the camera state is cleared, and its text
                // names the requesting user rather than the former owner.
                _serverProxy.ProcessEvent(EventTypeEnum.PTZLockReleased, EventSourceType.Device,
                           camera.DeviceID, string.Format("Release from {0}", remoteHost.UserName), null);
            }

            // Success is also returned when the camera had no manual lock, so the context alone
            // does not tell a real release from a no-op.
            result.Context = CommandContext.NewSucceedContext(CoreServiceDevice.ServiceID, 402);
            return result;
        }

        /// <summary>
        /// Move ptz by pan tilt degree
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="degree">360 -> 360.0 degree</param>
        /// <returns></returns>
        public CommandResult PTZMove(int deviceID, int degree, int speed, SSRemoteHost remoteHost, string actionDescription)
        {
            // checkDevice runs before the hardware call because its camera is needed for the
            // activity update on success.
            Camera camera = checkDevice(deviceID);
            // degree is passed through unchanged; the doc comment gives 360 as meaning 360.0
            // degrees.
            CommandResult response = this._deviceService.PanTiltMove(0, deviceID, degree, speed);

            // Camera activity is recorded only when the device reports success. On failure, the
            // device reply is returned untouched and the camera object is left as it was.
            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                // Continuous moves (move, zoom, focus) and goto preset pass true as the last
                // argument. Stop, preset edits, tours, iris, light, wiper and aux pass false.
                UpdatePTZCameraActive(camera, remoteHost, true);
            }
            return response;
        }

        /// <summary>
        /// Move ptz by pan tilt degree (swinger move)
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="degree">360 -> 360.0 degree</param>
        /// <returns></returns>
        public CommandResult PTZMove(int deviceID, int degree, SSRemoteHost remoteHost, string actionDescription)
        {
            // Delegates with speed 0, so the two overloads differ only in that value.
            return PTZMove(deviceID, degree, 0, remoteHost, actionDescription);
        }

        /// <summary>
        /// 하드웨어에 PTZ stop 신호를 보낸다.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZStop(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);
            // The camera fields below change only if the device accepts the stop.
            CommandResult response = this._deviceService.PanTiltStop(0, deviceID);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                //PTZ is done.
                camera.PtzActiveTourType = TourType.None;
                // TourType.None with tour number -1 is the no-tour pair, also written by
                // PTZStopTour. A successful plain stop therefore also clears the recorded tour.
                camera.PtzActiveTourNumber = -1;

                UpdatePTZCameraActive(camera, remoteHost, false);
                // Reads the position back after the stop with 300 for both values; goto preset
                // uses 1500 for both instead.
                GetCurrentAbsolutePosition(camera, 300, 300);
            }
            return response;
        }

        /// <summary>
        /// 하드웨어에 PTZ Goto preset 을 보낸다.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="presetNumber"></param>
        /// <returns></returns>
        public CommandResult PTZGotoPreset(int deviceID, int presetNumber, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);
            // presetNumber is forwarded as given; no range check is made here.
            CommandResult response = this._deviceService.PanTiltGotoPreset(0, deviceID, presetNumber);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                UpdatePTZCameraActive(camera, remoteHost, true);

                // The PTZPresetMoved event is raised only after the device accepted the move. Its
                // text is built by GetPTZActionDescription from the host, the caller's description
                // and the event type.
                _serverProxy.ProcessEvent(EventTypeEnum.PTZPresetMoved, EventSourceType.Device,
                    deviceID, GetPTZActionDescription(remoteHost, actionDescription, deviceID, EventTypeEnum.PTZPresetMoved),
                    null);
                // Called after the event is raised, with 1500 for both values compared with 300
                // after stop, stop-tour and pause commands.
                GetCurrentAbsolutePosition(camera, 1500, 1500);
            }
            return response;
        }

        /// <summary>
        /// 하드웨어에 PTZ Set preset 을 보낸다.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="presetNumber"></param>
        /// <returns></returns>
        public CommandResult PTZSetPreset(int deviceID, int presetNumber, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);
            // Storing a preset records activity on success but raises no event, unlike goto
            // preset.
            CommandResult response = this._deviceService.PanTiltSetPreset(0, deviceID, presetNumber);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                UpdatePTZCameraActive(camera, remoteHost, false);
            }
            return response;
        }

        /// <summary>
        /// PTZ Clear preset 을 보낸다.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="presetNumber"></param>
        /// <returns></returns>
        public CommandResult PTZClearPreset(int deviceID, int presetNumber, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);
            // Clearing a preset follows the same pattern as storing one: activity with false and
            // no event.
            CommandResult response = this._deviceService.PanTiltClearPreset(0, deviceID, presetNumber);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                UpdatePTZCameraActive(camera, remoteHost, false);
            }
            return response;
        }

        /// <summary>
        /// 하드웨어에 PTZ Start Tour 을 보낸다.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZStartTour(int deviceID, TourType tourType, int tourNumber, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult result = new CommandResult();

            // A start needs both a tour handler and a tour type other than None. Otherwise an
            // error context is returned and the camera is not touched.
            if (_tourHandler != null && tourType != TourType.None)
            {
                // StartTour's return value decides only whether the camera fields, the activity
                // and the PTZTourStarted event are updated. The success context below is returned
                // in both cases.
                bool succeed = _tourHandler.StartTour(deviceID, tourType, tourNumber, remoteHost);
                if (succeed)
                {
                    // The active tour type and number are kept on the camera so that PTZStop and
                    // PTZStopTour can later reset them to None and -1.
                    camera.PtzActiveTourType = tourType;
                    camera.PtzActiveTourNumber = tourNumber;
                    UpdatePTZCameraActive(camera, remoteHost, false);

                    _serverProxy.ProcessEvent(EventTypeEnum.PTZTourStarted, EventSourceType.Device,
                        deviceID, GetPTZActionDescription(remoteHost, actionDescription, deviceID, EventTypeEnum.PTZTourStarted),
                        null);
                }

                result.Context = CommandContext.NewSucceedContext(CoreServiceDevice.ServiceID, 402);
                return result;
            }

            result.Context = CommandContext.NewErrorContext(CoreServiceDevice.ServiceID, 402);
            return result;
        }

        /// <summary>
        /// 하드웨어에 PTZ Stop Tour 을 보낸다.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZStopTour(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult result = new CommandResult();

            // Stopping requires the handler to report a running tour for this device. Otherwise
            // the camera's tour fields stay as they are and an error context is returned.
            if (_tourHandler != null && _tourHandler.IsTourStarted(deviceID))
            {
                _tourHandler.StopTour(deviceID, remoteHost);

                // The camera's tour fields are reset right after StopTour, and the event is raised
                // after the reset.
                camera.PtzActiveTourType = TourType.None;
                camera.PtzActiveTourNumber = -1;

                UpdatePTZCameraActive(camera, remoteHost, false);

                _serverProxy.ProcessEvent(EventTypeEnum.PTZTourStopped, EventSourceType.Device,
                    deviceID, GetPTZActionDescription(remoteHost, actionDescription, deviceID, EventTypeEnum.PTZTourStopped),
                    null);

                result.Context = CommandContext.NewSucceedContext(CoreServiceDevice.ServiceID, 402);
                // The position is read back after the stop with the same 300/300 pair that PTZStop
                // uses.
                GetCurrentAbsolutePosition(camera, 300, 300);
                return result;
            }

            result.Context = CommandContext.NewErrorContext(CoreServiceDevice.ServiceID, 402);
            return result;
        }

        /// <summary>
        /// 하드웨어에 PTZ Pause Tour 을 보낸다.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZPauseTour(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult result = new CommandResult();

            // Pause uses the same IsTourStarted gate as stop but keeps PtzActiveTourType and
            // PtzActiveTourNumber. A paused tour therefore still shows as the active one, and no
            // event is raised.
            if (_tourHandler != null && _tourHandler.IsTourStarted(deviceID))
            {
                _tourHandler.PauseTour(deviceID, remoteHost);

                UpdatePTZCameraActive(camera, remoteHost, false);

                result.Context = CommandContext.NewSucceedContext(CoreServiceDevice.ServiceID, 402);
                GetCurrentAbsolutePosition(camera, 300, 300);
                return result;
            }

            result.Context = CommandContext.NewErrorContext(CoreServiceDevice.ServiceID, 402);
            return result;
        }

        public CommandResult PTZAbsoluteMove(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            // Only the device check runs here. No hardware command is sent, and a success context
            // is returned whenever checkDevice returns.
            Camera camera = checkDevice(deviceID);

            CommandResult result = new CommandResult();
            result.Context = CommandContext.NewSucceedContext(CoreServiceDevice.ServiceID, 402);

            return result;
        }
        /// <summary>
        /// PTZ Absolute Move To 
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="panPos">-1 인경우 Move 하지 않는다.</param>
        /// <param name="tiltPos">-1 인경우 Move 하지 않는다.</param>
        /// <param name="zoomPos">-1 인경우 Move 하지 않는다.</param>
        /// <param name="focusPos">-1 인경우 Move 하지 않는다.</param>
        /// <param name="remoteHost"></param>
        /// <param name="actionDescription"></param>
        /// <returns></returns>
        public CommandResult PTZAbsoluteMoveTo(int deviceID, int panPos, int tiltPos, int zoomPos, int focusPos, int absMoveType, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            // absMoveType is cast straight to PTZAbsoluteMoveType, so the caller must send a value
            // that exists in that enum. Absolute moves update no camera state, record no activity
            // and raise no event; the device reply is returned as is.
            CommandResult result = this._deviceService.PanTiltAbsoluteMoveTo(0, deviceID, panPos, tiltPos, zoomPos, focusPos, (PTZAbsoluteMoveType)absMoveType);
            bool succeed = result.Context.IsSucceed();

            return result;
        }

        public CommandResult PTZAbsoluteMoveTo(int deviceID, int panPos, int tiltPos, int zoomPos, int focusPos, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            // Same as the overload above but without a move type, so the device service picks its
            // own default handling.
            CommandResult result =  this._deviceService.PanTiltAbsoluteMoveTo(0, deviceID, panPos, tiltPos, zoomPos, focusPos);
            bool succeed = result.Context.IsSucceed();
            
            return result;
        }

        /// <summary>
        /// PTZ Absolute Zoom To 
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="ZoomLevel">-1 인경우 Move 하지 않는다.</param>
        /// <param name="remoteHost"></param>
        /// <param name="actionDescription"></param>
        /// <returns></returns>
        public CommandResult PTZAbsoluteZoomTo(int deviceID, int ZoomLevel,  SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);
            // Forwards the zoom level unchanged and returns the device reply without touching the
            // camera or its activity record.
            CommandResult result = this._deviceService.PanTiltAbsoluteZoomTo(0, deviceID, ZoomLevel);
            bool succeed = result.Context.IsSucceed();
      
            return result;
        }

        /// <summary>
        /// PTZ Absolute Move Current Position
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="remoteHost"></param>
        /// <param name="actionDescription"></param>
        /// <returns></returns>
        public CommandResult PTZAbsoluteGetPos(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult result =  new CommandResult();
            result.ResultParameters = new VideoParametersNET();
            // The device service result replaces the object built just above. The reply, including
            // its ResultParameters, is therefore whatever PanTiltAbsoluteGetPos returns.
            result = this._deviceService.PanTiltAbsoluteGetPos(0, deviceID);
            
            return result;
        }

        /// <summary>
        /// Zoom in
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZZoomIn(int deviceID, int speed, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            // speed is forwarded as given; success records activity with true, like the other
            // continuous motions.
            CommandResult response = _deviceService.PanTiltZoomIn(0, deviceID, speed);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                UpdatePTZCameraActive(camera, remoteHost, true);
            }
            return response;
        }

        /// <summary>
        /// Zoom out
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZZoomOut(int deviceID, int speed, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            // Mirror of PTZZoomIn: same activity handling, different device call.
            CommandResult response = _deviceService.PanTiltZoomOut(0, deviceID, speed);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                UpdatePTZCameraActive(camera, remoteHost, true);
            }
            return response;
        }

        /// <summary>
        /// Focus In
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZFocusIn(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            // Focus commands take no speed and record activity with true on success.
            CommandResult response = _deviceService.PanTiltFocusIn(0, deviceID);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                UpdatePTZCameraActive(camera, remoteHost, true);
            }
            return response;
        }

        /// <summary>
        /// Focus Out
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZFocusOut(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            // Mirror of PTZFocusIn for the opposite direction.
            CommandResult response = _deviceService.PanTiltFocusOut(0, deviceID);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                UpdatePTZCameraActive(camera, remoteHost, true);
            }
            return response;
        }

        /// <summary>
        /// Iris Open
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZIrisOpen(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult response = _deviceService.PanTiltIrisOpen(0, deviceID);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                // IsIrisOpen is set from the command that was sent, so it reflects the last iris
                // command the device accepted.
                camera.IsIrisOpen = true;
                UpdatePTZCameraActive(camera, remoteHost, false);
            }
            return response;
        }

        /// <summary>
        /// Iris Close
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZIrisClose(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult response = _deviceService.PanTiltIrisClose(0, deviceID);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                // Cleared only on success, so a failed close leaves the flag showing the iris as
                // open.
                camera.IsIrisOpen = false;
                UpdatePTZCameraActive(camera, remoteHost, false);
            }

            return response;
        }

        /// <summary>
        /// Light On : 조명을 켠다. 내부구조상 App 에 있지만,
        ///            PTZ 에서 사용하는 namespace 의 함수를 사용하기 때문에, PTZ 항목
        ///            으로 남기도록 한다.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZLightOn(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult response = _deviceService.PanTiltLightOn(0, deviceID);

            bool succeed = response.Context.IsSucceed();
            if (succeed) 
            {
                // IsLightOn is updated before the PTZLightOn event is raised, so the camera
                // already holds the new state when the event goes out.
                camera.IsLightOn = true;
                UpdatePTZCameraActive(camera, remoteHost, false);

                _serverProxy.ProcessEvent(EventTypeEnum.PTZLightOn, EventSourceType.Device, deviceID, GetPTZActionDescription(remoteHost, actionDescription, deviceID, EventTypeEnum.PTZLightOn), null);
            }
            return response;
        }

        /// <summary>
        /// Light Off : 조명을 끈다.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZLightOff(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult response = _deviceService.PanTiltLightOff(0, deviceID);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                // Same order as light on: flag, activity, then the PTZLightOff event.
                camera.IsLightOn = false;
                UpdatePTZCameraActive(camera, remoteHost, false);

                _serverProxy.ProcessEvent(EventTypeEnum.PTZLightOff, EventSourceType.Device, deviceID, GetPTZActionDescription(remoteHost, actionDescription, deviceID, EventTypeEnum.PTZLightOff), null);
            }

            return response;
        }

        /// <summary>
        /// Wiper On
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZWiperOn(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult response = _deviceService.PanTiltWiperOn(0, deviceID);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                // IsWiperOn follows the last accepted wiper command. Wiper on and off are the only
                // non-light toggles here that raise events.
                camera.IsWiperOn = true;
                UpdatePTZCameraActive(camera, remoteHost, false);

                _serverProxy.ProcessEvent(EventTypeEnum.PTZWiperOn, EventSourceType.Device, deviceID, GetPTZActionDescription(remoteHost, actionDescription, deviceID, EventTypeEnum.PTZWiperOn), null);
            }
            return response;
        }

        /// <summary>
        /// Wiper Off
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZWiperOff(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult response = _deviceService.PanTiltWiperOff(0, deviceID);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                // Cleared only after the device confirms, keeping IsWiperOn in step with accepted
                // commands.
                camera.IsWiperOn = false;
                UpdatePTZCameraActive(camera, remoteHost, false);

                _serverProxy.ProcessEvent(EventTypeEnum.PTZWiperOff, EventSourceType.Device, deviceID, GetPTZActionDescription(remoteHost, actionDescription, deviceID, EventTypeEnum.PTZWiperOff), null);
            }
            return response;
        }

        /// <summary>
        /// Auxiliary On
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZAuxOn(int deviceID, int auxNo, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult response = _deviceService.PanTiltAuxOn(0, deviceID, auxNo);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                // PtzActiveAuxiliary is a list in which every entry ends with a comma. Turning on
                // aux 5 when the list is "1,3," gives "1,3,5,".
                string auxId = auxNo.ToString() + ",";

                // The IsAuxOn guard keeps a number from being appended twice, so repeated On
                // commands for the same aux leave the list unchanged.
                if (camera.IsAuxOn(auxNo) == false)
                {
                    camera.PtzActiveAuxiliary = camera.PtzActiveAuxiliary + auxId;
                }

                UpdatePTZCameraActive(camera, remoteHost, false);
            }

            return response;
        }

        /// <summary>
        /// Auxiliary Off
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZAuxOff(int deviceID, int auxNo, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            CommandResult response = _deviceService.PanTiltAuxOff(0, deviceID, auxNo);

            bool succeed = response.Context.IsSucceed();
            if (succeed)
            {
                string auxId = auxNo.ToString() + ",";

                if (camera.IsAuxOn(auxNo) == true)
                {
                    // Prefixing a comma makes every entry start and end with one, so searching for
                    // ",2," cannot match inside "12,". For "1,3,12," and aux 3, the search runs on
                    // ",1,3,12," and finds index 2. That is also where "3," starts in the original
                    // string, because the extra comma shifts everything by one.
                    int pos = ("," + camera.PtzActiveAuxiliary).IndexOf("," + auxId);

                    // Continuing the example, Substring(0, 2) gives "1," and Substring(4) gives
                    // "12,", so the result is "1,12,". If the token were absent, pos would be -1
                    // and Substring would throw; the IsAuxOn check is what gates this line.
                    camera.PtzActiveAuxiliary = camera.PtzActiveAuxiliary.Substring(0, pos) + camera.PtzActiveAuxiliary.Substring(pos + auxId.Length);
                }

                UpdatePTZCameraActive(camera, remoteHost, false);
            }

            return response;
        }

        /// <summary>
        /// PTZ Auto Focus
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="mode"></param>
        /// <param name="remoteHost"></param>
        /// <param name="actionDescription"></param>
        /// <returns></returns>
        public CommandResult PTZAutoFocus(int deviceID, PTZFocusMode mode, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            // Plain pass-through: the focus mode goes to the device, and no camera state or
            // activity changes.
            CommandResult result = this._deviceService.PanTiltAutoFocus(0, deviceID, mode);

            return result;
        }

        /// <summary>
        /// PTZ OSM
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="control"></param>
        /// <param name="remoteHost"></param>
        /// <param name="actionDescription"></param>
        /// <returns></returns>
        public CommandResult PTZMenu(int deviceID, PTZMenuControlType control, SSRemoteHost remoteHost, string actionDescription)
        {
            Camera camera = checkDevice(deviceID);

            // On-screen menu controls are forwarded as given and leave the camera record and
            // activity untouched.
            CommandResult result = this._deviceService.PanTiltOnScreenMenu(0, deviceID, control);

            return result;
        }

        /// <summary>
        /// 하드웨어에 PTZ 자동추적을 시작하라 메시지를 보낸다.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public CommandResult PTZStartObjectTracking(int deviceID)
        {
            CommandResult result = new CommandResult();

            Camera camera = checkDevice(deviceID);

            // PTZEnabled is the only gate. A camera without PTZ gets an error context, and nothing
            // is started or removed from the pause list.
            if (camera.PTZEnabled)
            {
                Console.WriteLine("Camera {0} -> Start Object Tracking SUCCEED", camera.Device.DeviceName);

                // Check Is IVCP Device
                if (_ivcpSettingManager.IsConnectToIVCP(deviceID))
                {
                    // An IVCP-connected device has auto-PTZ switched on through the library call;
                    // any other device goes to the local camera tracker. Exactly one of the two
                    // paths runs per call.
                    Teldalia.Common.VideoSystem.Library.VideoCore.Device.IVCPEnableAutoPTZ(deviceID, true);
                }
                else
                {
                    _SSCameraTrackerManger.StartTracking(camera);
                }

                lock (_trackingPauseList)
                {
                    // Removing the device from the pause list cancels any pending auto-restart, so
                    // the restart thread will not start it a second time.
                    if (_trackingPauseList.ContainsKey(deviceID))
                        _trackingPauseList.Remove(deviceID);
                }

                result.Context = CommandContext.NewSucceedContext(CoreServiceDevice.ServiceID, 402);
            }
            else
            {
                Console.WriteLine("Camera {0} -> Start Object Tracking FAILED", camera.Device.DeviceName);
                result.Context = CommandContext.NewErrorContext(CoreServiceDevice.ServiceID, 402);
            }

            return result;
        }

        /// <summary>
        /// Tracking Restart Thread
        /// </summary>
        void TrackingRestartThread()
        {
            // Counts consecutive one-second ticks with an empty pause list. Reaching 30 ends the
            // thread, so it idles for about 30 seconds before quitting.
            int resetTimeCount = 0;
            // Due devices are collected here under the lock and handled after it is released.
            // PTZStartObjectTracking removes entries from _trackingPauseList, which would break
            // the foreach over its Keys if it ran inside that loop.
            List<int> abortingDevice = new List<int>();

            try
            {
                // The loop runs while the thread held in the field is alive. It is left through
                // the idle break below or through an exception such as the ThreadAbortException
                // raised by StopTrackingAutoRestart, which the outer catch receives.
                while (_trackingRestartThread.IsAlive)
                {
                    Thread.Sleep(1000);
                    abortingDevice.Clear();

                    lock (_trackingPauseList)
                    {
                        if (_trackingPauseList.Count == 0)
                        {
                            resetTimeCount++;
                            if (resetTimeCount == 30)
                            {
                                // Clearing the field lets StartTrackingAutoRestart see null and
                                // create a new thread the next time a device is paused. The break
                                // must follow immediately, since the loop condition reads the
                                // field.
                                _trackingRestartThread = null;
                                break;
                            }
                            // continue goes back through the one-second sleep at the top, so an
                            // empty list is checked once a second.
                            continue;
                        }
                        else
                        {
                            // Any non-empty tick resets the counter. For example, 29 empty ticks
                            // followed by one paused device start the idle count from zero again.
                            resetTimeCount = 0;
                        }

                        foreach (int deviceID in _trackingPauseList.Keys)
                        {
                            // AutoRestartTourTime is compared in seconds against the pause time,
                            // both in local time. With a value of 60 and a pause stamped at
                            // 10:00:00, the device is picked at the first tick at or after
                            // 10:01:00. Restarts can therefore run up to about one second late.
                            if ((DateTime.Now - _trackingPauseList[deviceID]).TotalSeconds >= _dataStore.AutoRestartTourTime)
                            {
                                abortingDevice.Add(deviceID);
                            }
                        }
                    }

                    foreach (int deviceID in abortingDevice)
                    {
                        try
                        {
                            // Each device is restarted on its own; an exception is logged and the
                            // loop goes on with the remaining devices.
                            PTZStartObjectTracking(deviceID);
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(string.Format("TrackingRestartThread: restart failed : Device={0}, {1}", deviceID, ex.Message), LogType.Debug);
                        }

                        lock (_trackingPauseList)
                        {
                            // The entry is removed even when the restart threw or the camera
                            // lacked PTZ, so each pause leads to exactly one restart attempt
                            // rather than one every second.
                            if (_trackingPauseList.ContainsKey(deviceID))
                                _trackingPauseList.Remove(deviceID);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Start Tracking Timer for auto restart
        /// </summary>
        void StartTrackingAutoRestart()
        {
            // A new thread is created only when none exists or the previous one has ended, so
            // every paused device shares one worker. Making it a background thread keeps it from
            // holding the process open.
            if (_trackingRestartThread == null || !_trackingRestartThread.IsAlive)
            {
                _trackingRestartThread = new Thread(new ThreadStart(TrackingRestartThread));
                _trackingRestartThread.IsBackground = true;
                _trackingRestartThread.Start();
            }
        }

        /// <summary>
        /// Stop Tracking Timer for auto restart
        /// </summary>
        void StopTrackingAutoRestart()
        {
            // The field is copied first because the worker sets it to null when it idles out; the
            // local keeps Abort and Join on the same thread object.
            Thread restartThread = _trackingRestartThread;
            if (restartThread != null)
            {
                restartThread.Abort();
                // Join waits until the worker has actually ended, so no restart runs after this
                // returns. A later StartTrackingAutoRestart sees the thread is no longer alive and
                // starts a new one.
                restartThread.Join();
            }
        }

        /// <summary>
        /// 하드웨어에 PTZ 자동추적을 중지하라 메시지를 보낸다.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="autoRestartTimeoutSecs">0: Not restart.</param>
        /// <returns></returns>
        public CommandResult PTZStopObjectTracking(int deviceID, int autoRestartTimeoutSecs)
        {
            CommandResult result = new CommandResult();

            Camera camera = checkDevice(deviceID);

            // Mirrors the start method: without PTZ, tracking is not touched and the pause list is
            // left as is.
            if (camera.PTZEnabled)
            {
                Console.WriteLine("Camera {0} -> Stop Object Tracking SUCCEED", camera.Device.DeviceName);

                if (_ivcpSettingManager.IsConnectToIVCP(deviceID))
                {
                    // IVCP-connected devices have auto-PTZ switched off through the library; other
                    // devices are stopped through the local tracker.
                    Teldalia.Common.VideoSystem.Library.VideoCore.Device.IVCPEnableAutoPTZ(deviceID, false);
                }
                else
                {
                    _SSCameraTrackerManger.StopTracking(camera);
                }

                lock (_trackingPauseList)
                {
                    // autoRestartTimeoutSecs only acts as a switch. 0 cancels any pending restart
                    // and any other value schedules one; the delay itself comes from
                    // _dataStore.AutoRestartTourTime in the restart thread.
                    if (autoRestartTimeoutSecs == 0)
                    {
                        if (_trackingPauseList.ContainsKey(deviceID))
                            _trackingPauseList.Remove(deviceID);
                    }
                    else
                    {
                        if (_trackingPauseList.ContainsKey(deviceID))
                        {
                            // Stopping a device that is already paused restamps it with the
                            // current time, which restarts its countdown.
                            _trackingPauseList[deviceID] = DateTime.Now;
                        }
                        else
                        {
                            _trackingPauseList.Add(deviceID, DateTime.Now);
                        }

                        // The worker's first look at the list comes after its one-second sleep and
                        // needs this same lock, so by then this entry is in place.
                        StartTrackingAutoRestart();
                    }
                }

                result.Context = CommandContext.NewSucceedContext(CoreServiceDevice.ServiceID, 402);
            }
            else
            {
                Console.WriteLine("Camera {0} -> Stop Object Tracking FAILED", camera.Device.DeviceName);
                result.Context = CommandContext.NewErrorContext(CoreServiceDevice.ServiceID, 402);
            }

            return result;
        }

        /// <summary>
        /// Object Zoom 
        /// </summary>
        /// <param name="DeviceID">고정형 IntPtr ImageReaderHandle 값</param>   
        /// <param name="ZoomType">Zoom Type
        ///  1: Pan-Tilt Object 展開從雲臺
        ///  2: Pan-Tilt Object 収束至雲臺
        ///  3: Pan-Tilt Object 复位
        /// </param>
        /// <param name="SPointX1">起始X</param>
        /// <param name="SPointY1">起始Y</param>
        /// <param name="EPointX2">結束X</param>
        /// <param name="EPointY2">結束Y</param>
        /// <param name="TileWidth">显示的视频画面的宽度，长整型</param>
        /// <param name="TileHeight">显示的视频画面的高度，长整型</param>
        /// <param name="ImageWidth">輸出圖像寬度（如果要叠加透明十字需注意该宽度和实际抓拍图片的宽度一致）</param>
        /// <param name="ImageHeight">輸出圖像高度（如果要叠加透明十字需注意该高度和实际抓拍图片的高度一致）</param>
        /// <param name="UseCorrectValue">是否使用矫正值1:使用矫正值进行画面矫正显示（如果Panasonic 矫正不对可尝试1）</param>
        /// <param name="ObjectWidth">判断显示的目标可接受的最大宽度，如果目标大小不用判断，则宽度和高度都写入0</param>
        /// <param name="ObjectHeight">判断显示的目标可接受的最大高度，如果目标大小不用判断，则宽度和高度都写入0</param>
        /// <param name="CorrectPixelX">垂直矫正值，如果不能矫正的监控设备可以调整此处，正数向下调整 负数往上调整</param>
        /// <param name="CorrectPixelY">横向纠正值，如果不能矫正的监控设备可以调整此处，正数向右调整 负数往左调整</param>
        /// <param name="PanPosition">云台Pan位置</param>
        /// <param name="TiltPosition">云台Tilt位置</param>
        /// <param name="ZoomPosition">云台Zoom位置</param>
        /// <param name="ObjectExpansion">目标截取时往周围的扩展区域大小（现在是固定值不可调整）</param>
        /// <returns></returns>
        public CommandResult PTZAreaZoomMove(int DeviceID,
                int ZoomType, int SPointX1, int SPointY1, int EPointX2, int EPointY2,
                int TileWidth, int TileHeight, int ImageWidth, int ImageHeight,
                int UseCorrectValue, int ObjectWidth, int ObjectHeight,
                int CorrectPixelX, int CorrectPixelY,
                int PanPosition, int TiltPosition, int ZoomPosition, int ObjectExpansion,
                SSRemoteHost remoteHost, string actionDescription)
        {
            // Forwarded as is, without checkDevice, activity updates or events. The device service
            // interprets all geometry, correction and position values.
            CommandResult result = this._deviceService.PanTiltAreaZoomMove(0, DeviceID,
                     ZoomType, SPointX1, SPointY1, EPointX2, EPointY2, TileWidth, TileHeight, ImageWidth, ImageHeight,
                     UseCorrectValue, ObjectWidth, ObjectHeight,
                     CorrectPixelX, CorrectPixelY, PanPosition, TiltPosition, ZoomPosition, ObjectExpansion);
            return result;
        }

        #endregion
        #region Instant Move
        public CommandResult InstantMove(int deviceID, Size displaySize, Point firstPoint, Point lastPoint, Size renderSize, bool zoomIn, SSRemoteHost remoteHost)
        {
            Camera camera = checkDevice(deviceID);

            // Camera.InstantMove derives an absolute position from the two points, the display and
            // render sizes and zoomIn. Its pan, tilt, zoom and focus fields are then sent as a
            // single absolute move.
            sAbsCurrentPositionInfo sAbsInfo = camera.InstantMove(displaySize, firstPoint, lastPoint, renderSize, zoomIn);
            CommandResult response = _deviceService.PanTiltAbsoluteMoveTo(0, deviceID, sAbsInfo.nPan, sAbsInfo.nTilt, sAbsInfo.nZoom, sAbsInfo.nFocus);

            bool succeed = response.Context.IsSucceed();
           
            // As with the other absolute moves, the device reply is returned without updating the
            // camera's activity record or raising an event.
            return response;
        }

        #endregion
    }
}
