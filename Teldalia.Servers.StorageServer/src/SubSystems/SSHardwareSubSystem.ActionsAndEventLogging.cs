/*
 * Carries out hardware actions for cameras and relays, filters repeated device and
 * plate-recognition events, logs video-system events, and tracks manual PTZ use for later
 * reporting. Action messages go through ExecuteCameraAction or ExecuteRelayAction to PTZ and relay
 * commands, which are sent through the device service; when a relay command succeeds, the new
 * relay state is also written to the data store. Duplicate filtering keeps per-device timestamps
 * in lastEventTimes and per-device, per-plate timestamps in _LPREventList, and each dictionary is
 * locked on itself. Absolute-position reads use timers keyed by camera ID that dispose themselves
 * when they first fire. PTZ usage records are drained by a background thread that reports each
 * record once it is five minutes old and exits when no records remain.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using System.Threading;
using System.ServiceProcess;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Events;
using static Teldalia.Common.VideoSystem.Events.EventOfDevice;
using Relay = Teldalia.Common.Entities.Relay;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Actions;
using Teldalia.Common.EventSystem;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Generic;


namespace Teldalia.Servers.StorageServer.SubSystems
{
	#region SSHardwareSubSystem
	/// <summary>
	/// 通过硬件支持操作的相关功能
	/// </summary>
	internal partial class SSHardwareSubSystem : ISSHardwareSubSystem
    {
        #region public method
        /// <summary>
        /// 按滚轮数值进行PTZ移动（正数为放大，负数为缩小）
        /// </summary>
        /// <param name="deviceID"></param>
        public CommandResult InstantZoom(int deviceID, int wheelDeltaValue, SSRemoteHost remoteHost)
        {
            // 读取相关device信息
            Camera currDevice = checkDevice(deviceID);

            // 读取设备绝对位置信息
            sAbsCurrentPositionInfo currentPosition = currDevice.InstantZoom(wheelDeltaValue);

            // The camera entity turns the wheel delta into a target position, and all four
            // coordinates (pan, tilt, zoom and focus) are sent back to the device as one absolute
            // move.
            CommandResult res = this._deviceService.PanTiltAbsoluteMoveTo(0,
                                                                            deviceID,
                                                                            currentPosition.nPan,
                                                                            currentPosition.nTilt,
                                                                            currentPosition.nZoom,
                                                                            currentPosition.nFocus);
            bool result = res.Context.IsSucceed();

            // The device service result is returned unchanged, so the caller sees any failure.
            return res;
        }

        /// <summary>
        /// Turn relay on
        /// </summary>
        /// <param name="relayID">Id of the relay device</param>
        /// <returns>The CommandResult details</returns>
        public CommandResult RelayOn(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            // The stored relay state is changed only after the device accepts the command, so a
            // failed command leaves IsRelayOn as it was.
            CommandResult res = this._deviceService.ControlOutput(0, deviceID, "On");
            if (res.Context.IsSucceed())
            {
                Relay relay = this._dataStore.GetEntityList<Relay>().Find(EntityField.Camera_DeviceID, deviceID);
                // The relay entity is found by its DeviceID, and relay is null when no entity
                // matches. NotifyOfDataChange runs only on a real off-to-on change, so an On for a
                // relay that is already on sends no data-store update.
                if (relay != null && !relay.IsRelayOn)
                {
                    relay.IsRelayOn = true;
                    NotifyOfDataChange(relay);
                }
            }
            return res;
        }

        /// <summary>
        /// Turn relay off
        /// </summary>
        /// <param name="deviceID">Id of the relay device</param>
        /// <returns>The CommandResult details</returns>
        public CommandResult RelayOff(int deviceID, SSRemoteHost remoteHost, string actionDescription)
        {
            // As in RelayOn, the stored state is changed only after the device reports success.
            CommandResult res = this._deviceService.ControlOutput(0, deviceID, "Off");
            if (res.Context.IsSucceed())
            {
                Relay relay = this._dataStore.GetEntityList<Relay>().Find(EntityField.Camera_DeviceID, deviceID);
                // Only an on-to-off change is stored; an Off for a relay that is already off, or
                // that is missing from the data store, changes nothing.
                if (relay != null && relay.IsRelayOn == true)
                {
                    relay.IsRelayOn = false;
                    NotifyOfDataChange(relay);
                }
            }
            return res;

        }

        /// <summary>
        /// Play a sound to a specified device
        /// </summary>
        /// <param name="deviceID">Id of the device</param>
        /// <param name="filename">Full path to file that holds the sound</param>
        public bool PlaySoundToDevice(int deviceID, string filename)
        {
            // Only the success flag is returned, so the caller cannot see the detail of a failure.
            CommandResult res = this._deviceService.PlaySoundToDevice(0, deviceID, filename);
            return res.Context.IsSucceed();
        }

        /// <summary>
        /// Runs a PTZ action from an action message on the camera that has the same DeviceID. It
        /// returns false without sending anything when the camera is missing, has PTZ disabled, or
        /// is locked, and also for action types that are not listed. Each handled case returns the
        /// success of its command directly. The case falls back to result only when the behavior
        /// payload deserializes to null.
        /// </summary>
        private bool ExecuteCameraAction(ActionMessage actionMessage)
        {
            ActionItem action = actionMessage.ActionItem;

            bool result = false;

            // The camera is looked up by its "DeviceID" field, not by its own entity ID.
            Camera camera = _dataStore.FindEntity<Camera>("DeviceID", action.DeviceID);
            // Perform the corresponding action
            if ((camera != null) && camera.PTZEnabled && !camera.PtzIsLocked)
            {
                switch (action.ActionTypeEnum)
                {
                    case ActionTypeEnum.PTZGotoPreset:
                        // If a preset then recall it, else if a tour stop it
                        ActionCamera actionCamera = action.DeserializeBehavior<ActionCamera>();
                        if (actionCamera != null)
                        {
                            // When auto-restart of tours is on, a running tour is paused and
                            // object tracking is stopped before the camera moves to the preset.
                            // AutoRestartTourTime is passed on when tracking stops.
                            if (_dataStore.IsAutoRestartTour)
                            {
                                if (this.IsTourStarted(camera.DeviceID))
                                {
                                    this.PTZPauseTour(camera.DeviceID, null, "");
                                }

                                if (camera.PtzIsStartObjectTracking)
                                {
                                    this.PTZStopObjectTracking(camera.DeviceID, _dataStore.AutoRestartTourTime);
                                    // The calling thread blocks for half a second between stopping
                                    // tracking and sending the preset command.
                                    Thread.Sleep(500);
                                }

                            }

                            return this.PTZGotoPreset(camera.DeviceID, actionCamera.Number, null, action.ActionDescription).Context.IsSucceed();
                        }
                        else
                        {
                            result = false;
                        }

                        break;
                    case ActionTypeEnum.PTZStartTour:
                        // These defaults, TourType.None and 0, are sent when neither the tour
                        // entity nor the payload gives a tour.
                        TourType tourType = TourType.None;
                        int tourNumber = 0;

                        // A positive TourID takes priority, and the stored tour's type and number
                        // are used. If that tour no longer exists, the defaults are sent. Without
                        // a TourID, the type and number come from the behavior payload.
                        if (action.TourID > 0)
                        {
                            Tour tour = this._dataStore.FindEntityByID<Tour>(action.TourID);
                            if (tour != null)
                            {
                                tourType = tour.TourType;
                                tourNumber = tour.TourNumber;
                            }
                        }
                        else
                        {
                            ActionCamera ptzActionCamera = action.DeserializeBehavior<ActionCamera>();
                            if (ptzActionCamera != null)
                            {
                                tourType = ptzActionCamera.TourType;
                                tourNumber = ptzActionCamera.Number;
                            }
                        }

                        // The start command is sent even when no tour was found, with the default
                        // values.
                        return this.PTZStartTour(camera.DeviceID, tourType, tourNumber, null, action.ActionDescription).Context.IsSucceed();
                    case ActionTypeEnum.PTZStopTour:
                        return this.PTZStopTour(camera.DeviceID, null, action.ActionDescription).Context.IsSucceed();
                    case ActionTypeEnum.PTZLightOn:
                        return PTZLightOn(camera.DeviceID, null, action.ActionDescription).Context.IsSucceed();
                    case ActionTypeEnum.PTZLightOff:
                        return PTZLightOff(camera.DeviceID, null, action.ActionDescription).Context.IsSucceed();
                    case ActionTypeEnum.PTZWiperOn:
                        return PTZWiperOn(camera.DeviceID, null, action.ActionDescription).Context.IsSucceed();
                    case ActionTypeEnum.PTZWiperOff:
                        return PTZWiperOff(camera.DeviceID, null, action.ActionDescription).Context.IsSucceed();
                    case ActionTypeEnum.PTZAuxOn:
                        // The payload's Number selects which auxiliary output to switch.
                        ActionCamera auxOn = action.DeserializeBehavior<ActionCamera>();
                        if (auxOn != null)
                        {
                            return PTZAuxOn(camera.DeviceID, auxOn.Number, null, action.ActionDescription).Context.IsSucceed();
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    case ActionTypeEnum.PTZAuxOff:
                        ActionCamera auxOff = action.DeserializeBehavior<ActionCamera>();
                        if (auxOff != null)
                        {
                            return PTZAuxOff(camera.DeviceID, auxOff.Number, null, action.ActionDescription).Context.IsSucceed();
                        }
                        // A null payload leaves result false, and that is what the method returns.
                        break;
                }
            }

            return result;
        }
        /// <summary>
        /// Runs RelayOn or RelayOff for the action's DeviceID. Unlike camera actions, there is no
        /// entity check before the command is sent. Any other action type returns false.
        /// </summary>
        private bool ExecuteRelayAction(ActionMessage actionMessage)
        {
            ActionItem action = actionMessage.ActionItem;

            bool result = false;

            switch (action.ActionTypeEnum)
            {
                case ActionTypeEnum.RelayOn:
                    return RelayOn(action.DeviceID, null, action.ActionDescription).Context.IsSucceed();
                case ActionTypeEnum.RelayOff:
                    return RelayOff(action.DeviceID, null, action.ActionDescription).Context.IsSucceed();
            }

            return result;
        }

        /// <summary>
        /// 用来检查设备的事件是否要启用忽略事件时间
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="eventType"></param>
        /// <returns></returns>
        private bool CheckDeviceEventIgnoreTime(int deviceID, EventTypeEnum eventType)
        {
            // Returns true when an event should be dropped because an earlier event from the same
            // device fell inside that device's ignore window. Only MotionDetected, using the
            // camera's MotionIgnoreSeconds, and SensorAck, using the sensor's SensorIgnoreSeconds,
            // have a window. Other event types, an unknown device, a missing camera or sensor, or
            // a zero setting all return false without touching the stored timestamps.
            int EventIgnoreTime = 0;

            Device Device = this._dataStore.FindEntityByID<Device>(deviceID);
            if (Device == null)
            {
                return false;
            }

            #region 获得对应的事件类型的忽略时间
            switch (eventType)
            {
                // 摄像头事情
                case (EventTypeEnum.MotionDetected):
                    if (Device.Camera == null) return false;
                    // Seconds are turned into milliseconds; for example, a setting of 5 gives
                    // 5000.
                    EventIgnoreTime = Device.Camera.MotionIgnoreSeconds * 1000;
                    break;
                case (EventTypeEnum.SensorAck):
                    if (Device.Sensor == null) return false;
                    EventIgnoreTime = Device.Sensor.SensorIgnoreSeconds * 1000;
                    break;
            }
            #endregion

            // 检查是否不需要忽略事件
            if (EventIgnoreTime == 0)
            {
                return false;
            }

            // UTC keeps the stored times comparable when the local clock shifts for daylight
            // saving.
            DateTime currDateTime = DateTime.UtcNow;

            #region 检查是否需要忽略事件
            // 确保忽略事件只在一个线程中进行
            lock (this.lastEventTimes)
            {
                // 即时发生事件，也不一定发送记录
                if (!this.lastEventTimes.ContainsKey(Device.DeviceID))
                {
                    // 加入到发送记录中
                    this.lastEventTimes.Add(Device.DeviceID, currDateTime);
                    // The first event from a device is always let through, and its time becomes
                    // the reference.
                    return false;
                }

                // The dictionary key is the device ID only, so motion and sensor events from one
                // device share the same reference time.
                DateTime dateTime = this.lastEventTimes[Device.DeviceID];

                // 检查距离上一个事件的时间
                TimeSpan span = currDateTime - dateTime;

                // 超出忽略时间，可以发送
                if (span.TotalMilliseconds > EventIgnoreTime)
                {
                    // The reference time moves only when an event is let through, so dropped
                    // events do not extend the window. With a 5000 ms window and events at 0 s, 3
                    // s and 6 s: the first is recorded, the second is dropped (3000 is not greater
                    // than 5000), and the third passes (6000 > 5000) and becomes the new
                    // reference. A gap of exactly 5000 ms is dropped.
                    this.lastEventTimes[Device.DeviceID] = currDateTime;
                    return false;
                }
            }
            #endregion

            // Reached only when the gap is at most the window, so the event is dropped.
            return true;
        }

        /// <summary>
        /// Returns true when the same plate number was accepted from the same device less than 60
        /// seconds ago. Times are kept per device and then per plate, using local time. A first
        /// sighting, whether of a new device or a new plate, creates its entry and returns false.
        /// </summary>
        public bool CheckLPREventIgnore(int DeviceID, Teldalia.Common.VideoSystem.Events.EventOfDevice.Event.LPREvent LPREvent)
        {
            lock (_LPREventList)
            {
                if (!_LPREventList.ContainsKey(DeviceID))
                {
                    Dictionary<string, LPREventInfo> t = new Dictionary<string, LPREventInfo>();
                    _LPREventList.Add(DeviceID, t);

                    LPREventInfo info = new LPREventInfo();
                    info.LastDetectTime = DateTime.Now;

                    t.Add(LPREvent.PlateNumber, info);

                }
                else
                {
                    Dictionary<string, LPREventInfo> t = _LPREventList[DeviceID];
                    if (t.ContainsKey(LPREvent.PlateNumber))
                    {
                        LPREventInfo info = t[LPREvent.PlateNumber];
                        TimeSpan span = DateTime.Now - info.LastDetectTime;
                        // For example, a plate accepted at t=0 s and seen again at t=45 s gives
                        // 45000 < 60000 and is ignored. The stored time stays at 0, so a sighting
                        // at t=65 s passes and becomes the new reference.
                        if (span.TotalMilliseconds < 60000)
                        {
                            Console.WriteLine(string.Format("LPREvent Ignore : DeviceID={0}, PlateNumber={1}", DeviceID, LPREvent.PlateNumber));
                            return true;
                        }

                        // Only accepted sightings refresh the time, so frequent repeats cannot
                        // hold a plate back for more than 60 seconds.
                        info.LastDetectTime = DateTime.Now;
                    }
                    else
                    {
                        LPREventInfo info = new LPREventInfo();
                        info.LastDetectTime = DateTime.Now;

                        t.Add(LPREvent.PlateNumber, info);
                    }
                }
            }

            return false;
        }

        #endregion
        #region private method
        /// <summary>
        /// Notification of data change
        /// </summary>
        /// <remarks>Only update if the entity is such changed</remarks>
        /// <param name="entity">An entity that host the latest values</param>
        private void NotifyOfDataChange(TeldaliaBase entity)
        {
            // A null entity is ignored; any other entity is passed to the data store's
            // UpdateCustomField.
            if (entity == null) return;

            _dataStore.UpdateCustomField(entity);
        }

        /// <summary>
        /// Decodes a video-system event by its ID into its typed wrapper, built from
        /// InputParameters. It then writes the event either to the main log with WriteLog or to
        /// debug output with DebugWrite, or in one case to the console. It changes no state, and
        /// event IDs not listed here are ignored.
        /// </summary>
        private void LogDeviceEvent(int EventID, IVideoParameters InputParameters)
        {
            #region Video Event Logger
            switch (EventID)
            {
                case (int)EventIDs.SourceConnected:
                case (int)EventIDs.SourceDisconnected:
                case (int)EventIDs.SourceConnectFail:
                case (int)EventIDs.NotSupport:
                    {
                        // All four source events share the base wrapper for SourceID. When no
                        // device has that ID, nothing is logged.
                        BaseSourceEvent eventInfo = new BaseSourceEvent(InputParameters);

                        Device device = _dataStore.FindEntityByID<Device>(eventInfo.SourceID);
                        if (device != null)
                        {
                            switch (EventID)
                            {
                                case (int)EventIDs.SourceConnectFail:
                                    SourceConnectFail connectFailInfo = new SourceConnectFail(InputParameters);
                                    switch (connectFailInfo.Reason)
                                    {
                                        // Ping-related connection failures go to the main log, and
                                        // every other failure reason goes only to debug output.
                                        case (SourceConnectFail.ReasonCode.PingTimeout):
                                        case (SourceConnectFail.ReasonCode.PingFail):
                                        case (SourceConnectFail.ReasonCode.PingUnreachable):
                                        case (SourceConnectFail.ReasonCode.PingTTLExceeded):
                                            Global.WriteLog("{0} : SourceID={1}, Name={2}, Network Address={3}, Port={4}, Reason={5}, Description={6}", "IP device connect fail", connectFailInfo.SourceID, device.DeviceName, device.NetAddress, device.Port, connectFailInfo.Reason.ToString(), connectFailInfo.ErrorDescription);
                                            break;
                                        default:
                                            Global.DebugWrite("{0} : SourceID={1}, Name={2}, Network Address={3}, Port={4}, Reason={5}, Description={6}", "IP device connect fail", connectFailInfo.SourceID, device.DeviceName, device.NetAddress, device.Port, connectFailInfo.Reason.ToString(), connectFailInfo.ErrorDescription);
                                            break;
                                    }
                                    break;
                                case (int)EventIDs.SourceConnected:
                                    Global.WriteLog("{0} : SourceID={1}, Name={2},  Network Address={3}, Port={4}", "Connected to IP device", eventInfo.SourceID, device.DeviceName, device.NetAddress, device.Port);
                                    break;
                                case (int)EventIDs.SourceDisconnected:
                                    Global.WriteLog("{0} : SourceID={1}, Name={2},  Network Address={3}, Port={4}", "IP device connection be lost", eventInfo.SourceID, device.DeviceName, device.NetAddress, device.Port);
                                    break;
                                // Of the four source events, only NotSupport reaches this default,
                                // because the other three have their own cases.
                                default:
                                    Global.DebugWrite("{0} : SourceID={1}, Name={2},  Network Address={3}, Port={4}", ((EventIDs)EventID).ToString(), eventInfo.SourceID, device.DeviceName, device.NetAddress, device.Port);
                                    break;
                            }
                        }
                    }
                    break;
                case (int)EventIDs.DeviceStateChange:
                    {
                        Teldalia.Common.VideoSystem.Events.EventOfDevice.DeviceStateChange eventInfo = new Teldalia.Common.VideoSystem.Events.EventOfDevice.DeviceStateChange(InputParameters);
                        // Only the NotConnected state is reported, and it goes to the console
                        // rather than to the log.
                        switch (eventInfo.State)
                        {
                            case Teldalia.Common.VideoSystem.Types.BasicTypes.DeviceStateEnum.NotConnected:
                                Console.WriteLine(string.Format("Connect Fail : ErrorCode={0}", eventInfo.StatusCode));
                                break;
                        }
                    }
                    break;
                case (int)EventIDs.Motion:
                case (int)EventIDs.MotionLost:
                case (int)EventIDs.Sensor:
                    {
                        Teldalia.Common.VideoSystem.Events.EventOfDevice.BaseDeventAlarrmEvent eventInfo = new Teldalia.Common.VideoSystem.Events.EventOfDevice.BaseDeventAlarrmEvent(InputParameters);

                        // Motion and sensor events are logged only for devices found in the data
                        // store.
                        Device device = _dataStore.FindEntityByID<Device>(eventInfo.DeviceID);
                        if (device != null)
                        {
                            Global.DebugWrite("{0}  Device({1}:{2}) : {3}", ((EventIDs)EventID).ToString(), eventInfo.DeviceID, device.DeviceName, eventInfo.State.ToString());
                        }
                    }
                    break;
                case (int)EventIDs.Wiper_Started:
                case (int)EventIDs.Wiper_Stopped:
                case (int)EventIDs.Lamp_Changed:
                case (int)EventIDs.Relay:
                    {
                        Teldalia.Common.VideoSystem.Events.EventOfDevice.BaseDeviceEvent eventInfo = new Teldalia.Common.VideoSystem.Events.EventOfDevice.BaseDeviceEvent(InputParameters);
                        Global.DebugWrite("{0}={1}", ((EventIDs)EventID).ToString(), eventInfo.DeviceID);
                    }
                    break;
                case (int)EventIDs.PTZControlled:
                    {
                        Teldalia.Common.VideoSystem.Events.EventOfDevice.PTZControlled eventInfo = new Teldalia.Common.VideoSystem.Events.EventOfDevice.PTZControlled(InputParameters);
                        Global.DebugWrite(string.Format("PTZ Controlled DeviceID={0}, Command={1}", eventInfo.DeviceID, eventInfo.Command));
                    }
                    break;
                case (int)EventIDs.LoadDSI:
                    {
                        Teldalia.Common.VideoSystem.Events.EventOfDevice.LoadDSI eventInfo = new Teldalia.Common.VideoSystem.Events.EventOfDevice.LoadDSI(InputParameters);
                        // FileInfo is used only to drop the directory, so the log shows just the
                        // module's file name.
                        FileInfo fileInfo = new FileInfo(eventInfo.Filename);
                        Global.WriteLog(string.Format("IP Device module loaded : {0}", fileInfo.Name));
                    }
                    break;
                case (int)EventIDs.UnloadDSI:
                    {
                        Teldalia.Common.VideoSystem.Events.EventOfDevice.UnloadDSI eventInfo = new Teldalia.Common.VideoSystem.Events.EventOfDevice.UnloadDSI(InputParameters);
                        FileInfo fileInfo = new FileInfo(eventInfo.Filename);
                        Global.WriteLog(string.Format("IP Device module unloaded : {0}", fileInfo.Name));
                    }
                    break;
                case (int)EventIDs.Event:
                    {
                        Teldalia.Common.VideoSystem.Events.EventOfDevice.Event eventInfo = new Teldalia.Common.VideoSystem.Events.EventOfDevice.Event(InputParameters);
                        // Only Hardware-class events are logged. Signal loss goes to debug output,
                        // while signal recovery goes to the main log.
                        switch (eventInfo.EventClass)
                        {
                            // device event
                            case (Teldalia.Common.VideoSystem.Events.EventOfDevice.Event.EventClassEnum.Hardware):
                                {
                                    Device device = _dataStore.FindEntityByID<Device>(eventInfo.DeviceID);
                                    if (device != null)
                                    {
                                        switch (eventInfo.EventType)
                                        {
                                            case Teldalia.Common.Entities.EventTypeEnum.RecordingSignalLoss:
                                                Global.DebugWrite(string.Format("Recording Signal Loss : DeviceID={0}, DeviceName={1}", eventInfo.DeviceID, device.DeviceName));
                                                break;

                                            case Teldalia.Common.Entities.EventTypeEnum.RecordingSignalOK:
                                                Global.WriteLog(string.Format("Recording Signal OK : DeviceID={0}, DeviceName={1}", eventInfo.DeviceID, device.DeviceName));
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                                break;

                        }
                    }
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Schedules a later absolute-position query for a camera whose model supports absolute
        /// positioning and that has a PTZ calibration setting. At most one timer waits per camera
        /// ID. A call made while a timer is pending is ignored, so its dueTime and period have no
        /// effect.
        /// </summary>
        public void GetCurrentAbsolutePosition(Teldalia.Common.Entities.Camera camera, int dueTime, int period)
        {
            if (!camera.Device.NetworkDeviceModel.SupportsAbsolutePosition || camera.PTZCalibrationSetting == null)
            {
                return;
            }

            // check if request already there.
            lock (this._requestMoveClickTimer)
            {
                if (!this._requestMoveClickTimer.ContainsKey(camera.CameraID))
                {
                    // The camera ID is passed as the timer state. OnPTZAbsolutePositionTimer uses it
                    // both to find and to remove this timer.
                    System.Threading.Timer timer = new System.Threading.Timer(this.OnPTZAbsolutePositionTimer, camera.CameraID, dueTime, period);
                    this._requestMoveClickTimer.Add(camera.CameraID, timer);
                }
            }
        }

        /// <summary>
        /// The timer state is the camera ID. Inside the lock, the timer is disposed and removed
        /// from the dictionary, so only the first firing finds an entry; any later firing of the
        /// same timer finds none and does nothing. Support and calibration are checked again
        /// because the camera may have changed while the timer waited. The query's result is
        /// discarded, and exceptions are logged.
        /// </summary>
        private void OnPTZAbsolutePositionTimer(object sender)
        {
            try
            {
                Camera camera = null;

                lock (this._requestMoveClickTimer)
                {
                    if (this._requestMoveClickTimer.ContainsKey((int)sender))
                    {
                        this._requestMoveClickTimer[(int)sender].Dispose();
                        this._requestMoveClickTimer[(int)sender] = null;
                        this._requestMoveClickTimer.Remove((int)sender);

                        camera = _dataStore.FindEntityByID<Camera>((int)sender);
                    }
                }

                // This check also covers a camera whose Device is null, which the scheduling
                // method does not check.
                if ((camera != null) && (camera.Device != null) && camera.Device.NetworkDeviceModel.SupportsAbsolutePosition && camera.PTZCalibrationSetting != null)
                {
                    _deviceService.PanTiltAbsoluteGetPos(0, camera.DeviceID);
                }
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Starts a background worker when none exists or the last one has ended.
        /// SetPTZCameraRecord calls this while holding the _cameraPTZActionRecords lock, and the
        /// worker clears the field under the same lock, so this check and the worker's exit cannot
        /// interleave.
        /// </summary>
        private void PTZActionRecordThread()
        {
            if (_ptzActionRecordThread == null || !_ptzActionRecordThread.IsAlive)
            {
                _ptzActionRecordThread = new Thread(OnPTZActionRecordThread);
                _ptzActionRecordThread.IsBackground = true;
                _ptzActionRecordThread.Start();
            }
        }

        /// <summary>
        /// Every second, under the lock, the loop either exits when no records remain or reports
        /// and removes at most one record older than five minutes. For example, three expired
        /// records are reported over three passes, about one second apart. A ThreadAbortException
        /// ends the loop. Other exceptions are logged and the loop continues.
        /// </summary>
        private void OnPTZActionRecordThread()
        {
            while (true)
            {
                try
                {
                    lock (_cameraPTZActionRecords)
                    {
                        if (_cameraPTZActionRecords == null || _cameraPTZActionRecords.Count == 0)
                        {
                            // The field is cleared only if it still points to this thread, so a
                            // newer worker that has already been started is left alone.
                            if (_ptzActionRecordThread == Thread.CurrentThread)
                            {
                                _ptzActionRecordThread = null;
                            }
                            break;
                        }

                        foreach (int cameraID in _cameraPTZActionRecords.Keys)
                        {
                            // Both ActionTime and this comparison use local DateTime.Now, so the
                            // five-minute age is measured on the same clock.
                            if (_cameraPTZActionRecords[cameraID].ActionTime < DateTime.Now.AddMinutes(-5))
                            {
                                ProcessEvent(cameraID);

                                _cameraPTZActionRecords.Remove(cameraID);
                                // The break is needed because changing a dictionary while a
                                // foreach runs over it makes the enumerator throw on its next
                                // step.
                                break;
                            }
                        }
                    }

                    // The sleep happens outside the lock, so SetPTZCameraRecord is not blocked
                    // while the worker waits.
                    Thread.Sleep(1000);
                }
                catch (ThreadAbortException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// Records the first PTZ use of a connected, PTZ-enabled camera by a remote user. Further
        /// use by the same user leaves the original record and its ActionTime as they are, so the
        /// report still comes five minutes after the first use. If a different user takes over, the
        /// old record is reported and removed at once, and the new user is not recorded in this
        /// call. Exceptions are logged.
        /// </summary>
        private void SetPTZCameraRecord(Camera camera, SSRemoteHost remoteHost)
        {
            if (!camera.Device.IsConnected || !camera.PTZEnabled)
            {
                return;
            }

            try
            {
                lock (_cameraPTZActionRecords)
                {
                    if (_cameraPTZActionRecords.ContainsKey(camera.CameraID))
                    {
                        if (_cameraPTZActionRecords[camera.CameraID].UserID != remoteHost.UserID)
                        {

                            ProcessEvent(camera.CameraID);

                            _cameraPTZActionRecords.Remove(camera.CameraID);
                        }
                    }
                    else
                    {
                        // A record is added only when the current storage server is known, because
                        // its ServerID is part of the record.
                        Teldalia.Common.Entities.StorageServer server = _dataStore.GetCurrentStorageServer();

                        if (server != null)
                        {
                            _cameraPTZActionRecords.Add(camera.CameraID, new PTZActionRecord(DateTime.Now, remoteHost.UserID, remoteHost.UserName, camera, server.ServerID, remoteHost.PeerIP));
                            // The worker is started after each new record, in case the previous
                            // worker exited when the dictionary emptied.
                            PTZActionRecordThread();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Reports one usage record. It copies the camera's PtzLastActiveTime, converted to local
        /// time, into the record, serializes the record to XML, and sends it as a PTZActionRecord
        /// event with the device as the source. Both callers hold the lock and remove the entry
        /// themselves afterwards. A missing key throws here, and the exception is caught and
        /// logged.
        /// </summary>
        private void ProcessEvent(int cameraID)
        {
            try
            {
                PTZActionRecord ptzActionRecord = _cameraPTZActionRecords[cameraID];

                // The last-active time is read at report time rather than when recording, so it
                // reflects the most recent PTZ movement.
                ptzActionRecord.PTZLastActiveTime = _cameraPTZActionRecords[cameraID].Camera.PtzLastActiveTime.ToLocalTime();

                string srcEventMessage = string.Empty;

                Teldalia.Common.Generic.Utilities.SerializeXml<PTZActionRecord>(ptzActionRecord, out srcEventMessage);

                _serverProxy.ProcessEvent(
                       EventTypeEnum.PTZActionRecord,
                       EventSourceType.Device,
                       _cameraPTZActionRecords[cameraID].Camera.DeviceID,
                       srcEventMessage,
                       DateTime.Now);
            }
            catch (Exception ex)
            {
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
        }
        #endregion
    }
    #endregion
}
