/*
 * Turns core events from the device video service into storage-server state changes and
 * server-level events. OnCoreEvent acts only on events from CoreServiceDevice. For each device
 * event it logs the raw event, then switches on the event ID and decodes the input parameters into
 * a typed event object. It then finds the matching Device, Camera or IVCP server entity and
 * updates its flags. Entity changes are published through NotifyOfDataChange or written through
 * UpdateCustomField, and alarms go to _serverProxy.ProcessEvent. The connect-fail and connected
 * handlers share the _deviceStatusWarning dictionary under a lock, so a warning is raised once per
 * run of failures and rearmed on the next successful connection.
 */
using System;
using System.Collections.Generic;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.EventSystem;
using Teldalia.Common.VideoSystem.Events;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.SubSystems.Handlers;
using Teldalia.Common.VideoSystem.Library.VideoAnalysis;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.UnmanagedLibraries;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using System.Net;
using static Teldalia.Common.VideoSystem.Events.EventOfDevice;
using Event = Teldalia.Common.VideoSystem.Events.EventOfDevice.Event;
using Relay = Teldalia.Common.VideoSystem.Events.EventOfDevice.Relay;
using Sensor = Teldalia.Common.VideoSystem.Events.EventOfDevice.Sensor;

namespace Teldalia.Servers.StorageServer.SubSystems
{
    /// <summary>
    /// Hardware Device와 Storage Server간의 이벤트 처리.
    /// </summary>
    internal partial class SSHardwareSubSystem : ISSHardwareSubSystem
    {
        #region Methods

        /// <summary>
        /// Handles one core event. ServiceID selects the service and EventID selects the handler
        /// below. OutputParameters is not read here. Events for devices or servers that are not
        /// found in the data store are dropped after logging. One path, repeated connect failures,
        /// leaves through an early return, and nothing after the switch would be skipped by it.
        /// </summary>
        public void OnCoreEvent(int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
        {
            // Only the device service is handled. Any other service ID reaches the outer default
            // and is ignored without being logged.
            switch (ServiceID)
            {
                case CoreServiceDevice.ServiceID:
                    // Logging runs before the inner switch, so every device event is logged. This
                    // includes IDs that have no case below and IDs whose device lookup fails.
                    LogDeviceEvent(EventID, InputParameters);

                    switch (EventID)
                    {

                        // A source that is still connecting causes no entity change. The
                        // parameters are only decoded.
                        case (int)EventOfDevice.EventIDs.SourceConnecting:
                            new SourceConnecting(InputParameters);
                            break;

                        case (int)EventOfDevice.EventIDs.SourceConnected:
                            SourceConnected sourceConnectedEvent = new SourceConnected(InputParameters);
                            // SourceID names the top-level device. If it is not in the data store,
                            // nothing is updated and no event is raised.
                            Device connectDevice = _dataStore.FindEntityByID<Device>(sourceConnectedEvent.SourceID);
                            if (connectDevice != null)
                            {
                                // A successful connection removes any pending connect-fail entry
                                // for this source. The next failure then creates a fresh entry and
                                // raises DeviceConnectionWarning again. The lock orders this
                                // removal against the add and update in the SourceConnectFail
                                // case.
                                lock (_deviceStatusWarning)
                                {
                                    if (_deviceStatusWarning.ContainsKey(sourceConnectedEvent.SourceID))
                                        _deviceStatusWarning.Remove(sourceConnectedEvent.SourceID);
                                }

                                // Whether the device requires an NVRA license decides if its
                                // cameras are given license slots in the loop below. When no
                                // license is required, licensedCameraCount stays 0 and
                                // IsNVRALicensed is left unchanged on every camera.
                                bool isRequiredLicense = _dataStore.LicenseManager.IsRequireNVRALicense(connectDevice.GetNetworkDevice());
                                int licensedCameraCount = 0;

                                if (isRequiredLicense)
                                {
                                    License nvraLicense = _dataStore.LicenseManager.GetPelneliaLicense(LicenseKinds.NVRA);

                                    // A missing NVRA license counts as zero remaining cameras, so
                                    // every enabled camera of this device ends up with
                                    // IsNVRALicensed false. Otherwise the license capacity is read
                                    // as NVRALicenseCapacity and its remaining camera count
                                    // becomes the local budget.
                                    licensedCameraCount = nvraLicense == null ? 0 : ((NVRALicenseCapacity)nvraLicense.Capacity).GetRemainCameraCount();
                                }

                                // The parent is marked connected and announced before its cameras
                                // and relays are reset. DeviceConnectionOK is raised once, for the
                                // parent ID only.
                                connectDevice.IsConnected = true;
                                NotifyOfDataChange(connectDevice);
                                _serverProxy.ProcessEvent(EventTypeEnum.DeviceConnectionOK, EventSourceType.Device, sourceConnectedEvent.SourceID);

                                // The absolute-position capability is read from the parent's model
                                // and applied to every camera in the list.
                                bool supportAbsoluteGetPosition = connectDevice.NetworkDeviceModel.SupportsAbsolutePosition;
                                List<Device> deviceList = new List<Device>();
                                // The list starts with the children. When the parent is itself a
                                // camera, it is inserted at index 0, so it goes through the same
                                // loop and takes the first license slot. Example: a camera parent
                                // with 2 camera children and 2 remaining slots licenses the parent
                                // and the first enabled child; the second child is denied.
                                deviceList.AddRange(connectDevice.Children);
                                if (connectDevice.IsCamera)
                                    deviceList.Insert(0, connectDevice);

                                foreach (Device childDevice in deviceList)
                                {
                                    if (childDevice.IsCamera)
                                    {
                                        // Disabled cameras neither use up a slot nor have their
                                        // license flag changed.
                                        if (isRequiredLicense && childDevice.Enabled)
                                        {
                                            if (licensedCameraCount > 0)
                                            {
                                                // Granting a slot sets the flag in memory and lowers
                                                // the local budget. The change reaches listeners
                                                // through the NotifyOfDataChange call after this
                                                // block.
                                                childDevice.Camera.IsNVRALicensed = true;
                                                licensedCameraCount--;
                                            }
                                            else
                                            {
                                                // A denied camera is also written through
                                                // UpdateCustomField, which the granted branch does
                                                // not do.
                                                childDevice.Camera.IsNVRALicensed = false;
                                                _dataStore.UpdateCustomField(childDevice.Camera);
                                            }
                                        }

                                        // Every camera starts with no video signal after a
                                        // connect. Within this method, only the OnvifVideolossEnd
                                        // case sets the flag back to true.
                                        childDevice.Camera.HasVideoSignal = false;
                                        NotifyOfDataChange(childDevice.Camera);

                                        if (supportAbsoluteGetPosition && childDevice.Camera.PTZCalibrationSetting != null)
                                        {
                                            // The position request is addressed to the parent's
                                            // DeviceID with a first argument of 0. It is sent once
                                            // for every camera in the list that has a PTZ
                                            // calibration setting.
                                            _deviceService.PanTiltAbsoluteGetPos(0, connectDevice.DeviceID);
                                        }
                                    }
                                    else if (childDevice.IsRelay)
                                    {
                                        // Relays are reset to off on connect without raising
                                        // RelayOff, whereas the disconnect path does raise
                                        // RelayOff for relays that were on.
                                        childDevice.Relay.IsRelayOn = false;
                                        NotifyOfDataChange(childDevice.Relay);
                                    }
                                }
                            }

                            break;
                        case (int)EventOfDevice.EventIDs.SourceDisconnected:
                            SourceDisconnected sourceDisconnectedEvent = new SourceDisconnected(InputParameters);
                            // The disconnected source is looked up the same way as on connect, and
                            // unknown IDs are ignored.
                            Device disconnectDevice = _dataStore.FindEntityByID<Device>(sourceDisconnectedEvent.SourceID);
                            if (disconnectDevice != null)
                            {
                                // The parent is marked disconnected, announced, and reported with
                                // a single DeviceConnectionLoss for its own ID.
                                disconnectDevice.IsConnected = false;
                                NotifyOfDataChange(disconnectDevice);
                                _serverProxy.ProcessEvent(EventTypeEnum.DeviceConnectionLoss, EventSourceType.Device, sourceDisconnectedEvent.SourceID);

                                // Children are found by filtering all devices on
                                // Device_ParentDeviceID. Only children are walked, so the parent's
                                // own Camera or Relay record is not touched here, unlike the
                                // connect loop, which includes a camera parent.
                                SortedBindingList<Device> collection = _dataStore.GetEntityList<Device>().Filter(EntityField.Device_ParentDeviceID, disconnectDevice.DeviceID);
                                foreach (Device childDevice in collection)
                                {
                                    // Each child is marked disconnected and announced, whether or
                                    // not it has a camera or relay record.
                                    childDevice.IsConnected = false;
                                    NotifyOfDataChange(childDevice);
                                    if (childDevice.Camera != null)
                                    {
                                        // Clearing the flag gives the camera's license back. The
                                        // next SourceConnected hands out slots again from the
                                        // license's remaining count.
                                        if (childDevice.Camera.IsNVRALicensed)
                                        {
                                            childDevice.Camera.IsNVRALicensed = false;
                                            NotifyOfDataChange(childDevice.Camera);
                                        }

                                        // DeviceSignalLoss is raised only for cameras that still
                                        // had a signal, so a second disconnect raises nothing. A
                                        // camera that loses both its license and its signal is
                                        // announced twice.
                                        if (childDevice.Camera.HasVideoSignal)
                                        {
                                            childDevice.Camera.HasVideoSignal = false;
                                            NotifyOfDataChange(childDevice.Camera);
                                            _serverProxy.ProcessEvent(EventTypeEnum.DeviceSignalLoss, EventSourceType.Device, childDevice.DeviceID);
                                        }
                                    }
                                    else if (childDevice.Relay != null && childDevice.Relay.IsRelayOn)
                                    {
                                        childDevice.Relay.IsRelayOn = false;
                                        NotifyOfDataChange(childDevice.Relay);
                                        _serverProxy.ProcessEvent(EventTypeEnum.RelayOff, EventSourceType.Device, childDevice.DeviceID);
                                    }
                                }
                            }

                            break;

                        case (int)EventOfDevice.EventIDs.SourceConnectFail:
                            SourceConnectFail connectFailEvent = new SourceConnectFail(InputParameters);
                            var device = _dataStore.FindEntityByID<Device>(connectFailEvent.SourceID);
                            // The timestamp is taken once, before the lock, and is used for both
                            // the new and the updated warning entry.
                            var now = DateTime.UtcNow;
                            if (device != null)
                            {
                                // The first failure for a source adds a warning entry and falls
                                // through to raise DeviceConnectionWarning. Each later failure
                                // only refreshes LastWarningTime, raises WarningCount by one and
                                // returns. Example: three failures in a row raise one warning and
                                // increment the count twice, until SourceConnected removes the
                                // entry.
                                lock (_deviceStatusWarning)
                                {
                                    if (!_deviceStatusWarning.ContainsKey(connectFailEvent.SourceID))
                                    {
                                        DeviceStatusWarning status = new DeviceStatusWarning(now);
                                        _deviceStatusWarning.Add(connectFailEvent.SourceID, status);
                                    }
                                    else
                                    {
                                        DeviceStatusWarning status = _deviceStatusWarning[connectFailEvent.SourceID];
                                        status.LastWarningTime = now;
                                        status.WarningCount = status.WarningCount + 1;
                                        // The return leaves the whole method, not just the switch.
                                        // This is what keeps repeated failures from reaching the
                                        // ProcessEvent call below.
                                        return;
                                    }
                                }
                                // The warning is raised outside the lock, after the new entry is
                                // stored.
                                _serverProxy.ProcessEvent(EventTypeEnum.DeviceConnectionWarning, EventSourceType.Device, device.DeviceID);
                            }
                            break;
                        #region IVCP Event
                        case (int)EventOfDevice.EventIDs.IVCPSourceConnected:
                            IVCPSourceConnected ivcpSourceConnected = new IVCPSourceConnected(InputParameters);
                            // IVCP connection events name servers kept by _ivcpSettingManager, not
                            // devices in the data store. Unknown server IDs are ignored.
                            IVCPServerEntity serverEntity = _ivcpSettingManager.FindServer(ivcpSourceConnected.SourceID);
                            if (serverEntity != null)
                            {
                                serverEntity.IsConnected = true;
                                // Resetting ConnectTryCount rearms the one-time "Connect Fail" log
                                // in the reconnected case.
                                serverEntity.ConnectTryCount = 0;
                                Global.WriteLog("IVCP Connected : SourceID={0}, IP={1}, PORT={2}", serverEntity.ServerID, serverEntity.ServerIP, serverEntity.ServerPort);
                                // The server's camera list is only printed to the console. No
                                // camera entities are created or changed from it.
                                foreach (IVCPCameraInfo cam in ivcpSourceConnected.Cameras)
                                {
                                    Console.WriteLine(string.Format("CameraID={0}, CameraName={1}, IsPTZ={2},IP={3}", cam.CameraID, cam.CameraName, cam.IsPTZCamera, cam.IPAddress));
                                }
                            }
                            break;
                        case (int)EventOfDevice.EventIDs.IVCPSourceDisconnected:
                            IVCPSourceDisconnected ivcpSourceDisconnected = new IVCPSourceDisconnected(InputParameters);
                            IVCPServerEntity serverDisconnectedEntity = _ivcpSettingManager.FindServer(ivcpSourceDisconnected.SourceID);
                            if (serverDisconnectedEntity != null)
                            {
                                Global.WriteLog("IVCP Disconnected : SourceID={0}, IP={1}, PORT={2}", serverDisconnectedEntity.ServerID, serverDisconnectedEntity.ServerIP, serverDisconnectedEntity.ServerPort);
                                // A disconnect also resets the retry counter, so the next failed
                                // reconnect is logged again.
                                serverDisconnectedEntity.ConnectTryCount = 0;
                                serverDisconnectedEntity.IsConnected = false;
                            }
                            break;
                        case (int)EventOfDevice.EventIDs.IVCPSourceReconnected:
                            // Only the SourceID of the decoded event is read, to find the server.
                            IVCPSourceDisconnected ivcpSourceReconnecting = new IVCPSourceDisconnected(InputParameters);
                            IVCPServerEntity serverReConnectedEntity = _ivcpSettingManager.FindServer(ivcpSourceReconnecting.SourceID);
                            if (serverReConnectedEntity != null)
                            {
                                // A server already marked connected logs "Reconnected" on every
                                // such event. Otherwise the event counts as a failed attempt: it
                                // is logged only while ConnectTryCount is 0, and then the count is
                                // incremented.
                                if (serverReConnectedEntity.IsConnected)
                                {
                                    Global.WriteLog("IVCP Reconnected : SourceID={0}, IP={1}, PORT={2}", serverReConnectedEntity.ServerID, serverReConnectedEntity.ServerIP, serverReConnectedEntity.ServerPort);
                                }
                                else
                                {
                                    if (serverReConnectedEntity.ConnectTryCount == 0)
                                        Global.WriteLog("IVCP Connect Fail : SourceID={0}, IP={1}, PORT={2}", serverReConnectedEntity.ServerID, serverReConnectedEntity.ServerIP, serverReConnectedEntity.ServerPort);
                                    serverReConnectedEntity.ConnectTryCount++;
                                }
                                // Both branches leave the server marked connected. Example: after
                                // a disconnect, the first reconnected event logs "Connect Fail"
                                // and sets the count to 1. A second event then takes the first
                                // branch and logs "Reconnected".
                                serverReConnectedEntity.IsConnected = true;
                            }
                            break;
                        case (int)EventOfDevice.EventIDs.IVCPChannelSetting:
                            IVCPChannelSetting ivcpChannelSetting = new IVCPChannelSetting(InputParameters);
                            // This IVCP event names a device, not a server. Devices without a
                            // camera record are skipped.
                            Device ivcpChDevice = _dataStore.FindEntityByID<Device>(ivcpChannelSetting.DeviceID);
                            if (ivcpChDevice != null)
                            {
                                var camera = ivcpChDevice.Camera;
                                if (camera != null)
                                {
                                    // IsAutoPTZ is copied into PtzIsStartObjectTracking and
                                    // written through UpdateCustomField without a
                                    // NotifyOfDataChange. A property of the same name gates object
                                    // tracking in the UDPVCA branch below.
                                    ivcpChDevice.Camera.PtzIsStartObjectTracking = ivcpChannelSetting.IsAutoPTZ;
                                    _dataStore.UpdateCustomField(ivcpChDevice.Camera);
                                }
                            }
                            break;
                        #endregion IVCP Event
                        case (int)EventOfDevice.EventIDs.RecordingLoss:
                            RecordingLoss recordingLossEvent = new RecordingLoss(InputParameters);
                            Device recordLossDevice = _dataStore.FindEntityByID<Device>(recordingLossEvent.SourceID);
                            if (recordLossDevice != null)
                            {
                                // The disk and RAID numbers travel as a text parameter of the form
                                // "DiskNo=2, RaidNo=0" attached to RecordingDriveUnplugged.
                                string param = string.Format("DiskNo={0}, RaidNo={1}", recordingLossEvent.DiskNo, recordingLossEvent.RaidNo);
                                _serverProxy.ProcessEvent(EventTypeEnum.RecordingDriveUnplugged, EventSourceType.Device, recordLossDevice.DeviceID, param);
                            }
                            break;

                        case (int)EventOfDevice.EventIDs.RecordingRecovered:
                            // The recovered case uses the same lookup as RecordingLoss and raises
                            // RecordingDriveRecovered for the found device.
                            RecordingRecovered recordingRecoveredEvent = new RecordingRecovered(InputParameters);
                            Device recordRecoveredDevice = _dataStore.FindEntityByID<Device>(recordingRecoveredEvent.SourceID);
                            if (recordRecoveredDevice != null)
                            {
                                string param = string.Format("DiskNo={0}, RaidNo={1}", recordingRecoveredEvent.DiskNo, recordingRecoveredEvent.RaidNo);
                                _serverProxy.ProcessEvent(EventTypeEnum.RecordingDriveRecovered, EventSourceType.Device, recordRecoveredDevice.DeviceID);
                            }
                            break;

                        case (int)EventOfDevice.EventIDs.VideoLoss:
                            VideoLoss videoLossEvent = new VideoLoss(InputParameters);
                            Device lossDevice = _dataStore.FindEntityByID<Device>(videoLossEvent.DeviceID);
                            if (lossDevice != null)
                            {
                                // A VideoLoss state of Off means the loss has ended and maps to
                                // DeviceSignalOK. Any other state maps to DeviceSignalLoss. The
                                // camera's HasVideoSignal flag is not changed in this case.
                                bool videolossEnded = videoLossEvent.State == AlarmState.Off;
                                if (lossDevice.Camera != null)
                                {
                                    bool isVideoSignal = lossDevice.Camera.HasVideoSignal;
                                }

                                _serverProxy.ProcessEvent(videolossEnded ? EventTypeEnum.DeviceSignalOK : EventTypeEnum.DeviceSignalLoss, EventSourceType.Device, videoLossEvent.DeviceID);
                                // The same derived event type is also passed to the traffic
                                // analyzer for this device ID.
                                _trafficAnalyzer.UpdateTrafficFlow(videoLossEvent.DeviceID, videolossEnded ? EventTypeEnum.DeviceSignalOK : EventTypeEnum.DeviceSignalLoss);
                            }
                            break;
                        case (int)EventOfDevice.EventIDs.Relay:
                            Relay relayEvent = new Relay(InputParameters);
                            Device relayDevice = _dataStore.FindEntityByID<Device>(relayEvent.DeviceID);
                            if (relayDevice != null)
                            {
                                if (relayDevice.Relay != null)
                                {
                                    // The relay flag is changed and announced only when it differs
                                    // from the reported state. RelayOn or RelayOff is raised for
                                    // every event from a known device, including repeats and
                                    // devices without a relay record.
                                    if (relayDevice.Relay.IsRelayOn != (relayEvent.State == AlarmState.On))
                                    {
                                        relayDevice.Relay.IsRelayOn = relayEvent.State == AlarmState.On;
                                        NotifyOfDataChange(relayDevice.Relay);
                                    }
                                }

                                _serverProxy.ProcessEvent(relayEvent.State == AlarmState.On ? EventTypeEnum.RelayOn : EventTypeEnum.RelayOff, EventSourceType.Device, relayEvent.DeviceID);
                            }
                            break;

                        case (int)EventOfDevice.EventIDs.Motion:
                            Motion motionEvent = new Motion(InputParameters);
                            Device motionDevice = _dataStore.FindEntityByID<Device>(motionEvent.DeviceID);
                            // No state is read from the motion event. MotionDetected is raised for
                            // a known device unless CheckDeviceEventIgnoreTime reports that this
                            // device and event type should be ignored.
                            if (motionDevice != null && !CheckDeviceEventIgnoreTime(motionEvent.DeviceID, EventTypeEnum.MotionDetected))
                                _serverProxy.ProcessEvent(EventTypeEnum.MotionDetected, EventSourceType.Device, motionEvent.DeviceID);
                            break;

                        case (int)EventOfDevice.EventIDs.Sensor:
                            Sensor sensorEvent = new Sensor(InputParameters);
                            // Only sensor events in the On state are considered. The device lookup
                            // and the ignore-time check run only after this test, and SensorAck is
                            // raised only if both pass.
                            if (sensorEvent.State == AlarmState.On)
                            {
                                Device sensorDevice = _dataStore.FindEntityByID<Device>(sensorEvent.DeviceID);
                                if (sensorDevice != null && !CheckDeviceEventIgnoreTime(sensorEvent.DeviceID, EventTypeEnum.SensorAck))
                                    _serverProxy.ProcessEvent(EventTypeEnum.SensorAck, EventSourceType.Device, sensorEvent.DeviceID);
                            }
                            break;

                        case (int)EventOfDevice.EventIDs.DeviceStateChange:
                            // A device state change is decoded but causes no update or event.
                            DeviceStateChange stateChgEvent = new DeviceStateChange(InputParameters);
                            break;

                        case (int)EventOfDevice.EventIDs.DeviceNameChanged:
                            DeviceNameChanged nameChangedEvent = new DeviceNameChanged(InputParameters);
                            Device chgNameDevice = _dataStore.FindEntityByID<Device>(nameChangedEvent.DeviceID);
                            if (chgNameDevice != null)
                            {
                                // Only HardwareDeviceName takes the reported name. The change is
                                // then announced.
                                chgNameDevice.HardwareDeviceName = nameChangedEvent.DeviceName;
                                NotifyOfDataChange(chgNameDevice);
                            }

                            break;

                        case (int)EventOfDevice.EventIDs.CODECChanged:
                            CODECChanged codecChanged = new CODECChanged(InputParameters);
                            // The camera is found by its Camera_DeviceID field in the camera list
                            // rather than through the device. Codec family, width and height are
                            // replaced together and announced once.
                            Camera onvifCamera = _dataStore.GetEntityList<Camera>().Find(EntityField.Camera_DeviceID, codecChanged.DeviceID);
                            if (onvifCamera != null)
                            {
                                onvifCamera.CODECFamily = codecChanged.CODECFamily;
                                onvifCamera.VideoWidth = codecChanged.Width;
                                onvifCamera.VideoHeight = codecChanged.Height;
                                NotifyOfDataChange(onvifCamera);
                            }
                            break;

                        // The two output-alarm IDs are accepted and do nothing.
                        case (int)EventOfDevice.EventIDs.Out01Alarm:
                            break;

                        case (int)EventOfDevice.EventIDs.Out02Alarm:
                            break;

                        case (int)EventOfDevice.EventIDs.Event:
                            // A generic Event carries an EventClass that selects one of four
                            // payload handlers: UDPVCA, IVCP, Software or LPR. Any other class
                            // falls out of the inner switch without effect.
                            Event evt = new Event(InputParameters);
                            switch (evt.EventClass)
                            {
                                case Event.EventClassEnum.UDPVCA:
                                    var vcaClass = evt.VCAClass.VCA;
                                    Device vcaDevice = _dataStore.FindEntityByID<Device>(evt.DeviceID);
                                    if (vcaDevice != null)
                                    {
                                        // The console trace is written only for events whose type
                                        // is known. Analysis and tracking below run either way.
                                        if (evt.EventType != EventTypeEnum.Unknown)
                                            Console.WriteLine("CoreEvent (EventType={0}, RuleName={1}, Status={2})", evt.EventType, evt.VCAClass.VCA.Rule.Name, evt.VCAClass.VCA.Event.Status);

                                        // When Analysis returns true, Fetch is drained until it
                                        // returns null. Each fetched entry raises ProcessEvent
                                        // with the same event type and the same XML serialization
                                        // of the VCA payload; the entry itself supplies only the
                                        // console description. Two fetched entries therefore give
                                        // two identical server events.
                                        if (_vcaRuleEngine.Analysis(evt.DeviceID, evt.EventType, evt.VCAClass.VCA))
                                        {
                                            UDPVCA5Event udpEvent;
                                            while ((udpEvent = _vcaRuleEngine.Fetch()) != null)
                                            {
                                                var param = XmlUtilites.SerializeToString(evt.VCAClass.VCA);
                                                Console.WriteLine("Device : {0} ->  Id [{1}]-{2} : {3}", vcaDevice.DeviceName, evt.VCAClass.VCA.Event.Id, udpEvent.Description, evt.VCAClass.VCA.Event.Status);
                                                _serverProxy.ProcessEvent(evt.EventType, EventSourceType.Device, evt.DeviceID, param);
                                            }
                                        }

                                        // Object tracking is queued only when all three hold: the
                                        // camera has a tracking PTZ camera, tracking is enabled on
                                        // it, and at least one tracking coordinate setting exists.
                                        // This check runs whether or not the rule engine produced
                                        // results.
                                        var camera = vcaDevice.Camera;
                                        if (camera != null)
                                        {
                                            var ptzCamera = camera.TrackingPTZCamera;
                                            if (ptzCamera != null &&
                                                ptzCamera.PtzIsStartObjectTracking &&
                                                camera.TrackingCoordinatesSettings.Count > 0)
                                            {
                                                _SSCameraTrackerManger.AddCameraTracker(evt);
                                            }
                                        }
                                    }

                                    break;
                                case Event.EventClassEnum.IVCP:

                                    // IVCP events for unknown devices are dropped. The event is
                                    // reported with ivcpDevice.ID, whereas the other branches pass
                                    // evt.DeviceID.
                                    Device ivcpDevice = _dataStore.FindEntityByID<Device>(evt.DeviceID);
                                    if (ivcpDevice != null)
                                    {
                                        if (evt.IVCPClass.EventStatus == 0)
                                        {
                                            // Ended 인것만 추가
                                            _serverProxy.ProcessEvent(evt.EventType, EventSourceType.Device, ivcpDevice.ID);
                                        }
                                    }
                                    break;
                                case Event.EventClassEnum.Software:
                                    switch (evt.EventType)
                                    {
                                        // These six start/end types are forwarded as they are,
                                        // with no device lookup and no entity change.
                                        case EventTypeEnum.DigitalInputStart:
                                        case EventTypeEnum.DigitalInputEnd:
                                        case EventTypeEnum.TamperingStart:
                                        case EventTypeEnum.TamperingEnd:
                                        case EventTypeEnum.SimpleMotionVisibleStart:
                                        case EventTypeEnum.SimpleMotionVisibleEnd:
                                            _serverProxy.ProcessEvent(evt.EventType, EventSourceType.Device, evt.DeviceID);
                                            break;

                                        // Video-loss start is raised only for a known camera that
                                        // still had a signal. The flag is cleared and announced
                                        // before the event, so a second start in a row raises
                                        // nothing.
                                        case EventTypeEnum.OnvifVideolossStart:
                                            Device videoLossDevice = _dataStore.FindEntityByID<Device>(evt.DeviceID);
                                            if (videoLossDevice == null)
                                                break;
                                            if (videoLossDevice.Camera == null)
                                                break;
                                            if (!videoLossDevice.Camera.HasVideoSignal)
                                                break;
                                            videoLossDevice.Camera.HasVideoSignal = false;
                                            NotifyOfDataChange(videoLossDevice.Camera);
                                            _serverProxy.ProcessEvent(evt.EventType, EventSourceType.Device, evt.DeviceID);
                                            break;

                                        // Video-loss end mirrors the start case. It is raised only
                                        // when the camera had no signal, and the flag is set back
                                        // to true before the event.
                                        case EventTypeEnum.OnvifVideolossEnd:
                                            Device videoRestoredDevice = _dataStore.FindEntityByID<Device>(evt.DeviceID);
                                            if (videoRestoredDevice == null)
                                                break;
                                            if (videoRestoredDevice.Camera == null)
                                                break;
                                            if (videoRestoredDevice.Camera.HasVideoSignal)
                                                break;
                                            videoRestoredDevice.Camera.HasVideoSignal = true;
                                            NotifyOfDataChange(videoRestoredDevice.Camera);
                                            _serverProxy.ProcessEvent(evt.EventType, EventSourceType.Device, evt.DeviceID);
                                            break;

                                    }
                                    break;
                                case Event.EventClassEnum.LPR:
                                    // Plates are reported only when CheckLPREventIgnore returns
                                    // false for this device and payload. Suppressed reads raise
                                    // nothing.
                                    if (!CheckLPREventIgnore(evt.DeviceID, evt.LPRClass))
                                    {
                                        // The plate text, both rectangles (copied field by field),
                                        // speed, height and model are moved into a
                                        // LicensePlateEvent with Colors left empty. It is
                                        // serialized to XML and sent as the event parameter.
                                        LicensePlateEvent _lprEvent = new LicensePlateEvent();
                                        _lprEvent.PlateNumber = evt.LPRClass.PlateNumber;
                                        _lprEvent.PlateRectangle.Left = evt.LPRClass.PlateRectangle.Left;
                                        _lprEvent.PlateRectangle.Top = evt.LPRClass.PlateRectangle.Top;
                                        _lprEvent.PlateRectangle.Width = evt.LPRClass.PlateRectangle.Width;
                                        _lprEvent.PlateRectangle.Height = evt.LPRClass.PlateRectangle.Height;

                                        _lprEvent.CarRectangle.Left = evt.LPRClass.CarRectangle.Left;
                                        _lprEvent.CarRectangle.Top = evt.LPRClass.CarRectangle.Top;
                                        _lprEvent.CarRectangle.Width = evt.LPRClass.CarRectangle.Width;
                                        _lprEvent.CarRectangle.Height = evt.LPRClass.CarRectangle.Height;
                                        _lprEvent.CarSpeed = evt.LPRClass.CarSpeed;
                                        _lprEvent.CarHeight = evt.LPRClass.CarHeight;
                                        _lprEvent.CarModel = evt.LPRClass.CarModel;
                                        _lprEvent.Colors = string.Empty;
                                        string param = XmlUtilites.SerializeToString(_lprEvent);
                                        _serverProxy.ProcessEvent(evt.EventType, EventSourceType.Device, evt.DeviceID, param);
                                    }
                                    break;
                            }
                            break;
                        // Device event IDs without a case do nothing beyond the earlier log call.
                        default:
                            break;
                    }

                    break;

                // Events from services other than the device service end here with no effect.
                default:
                    break;
            }
        }
        #endregion Methods
    }
}
