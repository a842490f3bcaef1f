/*
 * Keeps the storage server's device service and data store in step when IP source devices are
 * updated or deleted and when child devices (camera, audio input, speaker, sensor, relay) are
 * added, updated or deleted. Each operation first checks the data store's view of the device, then
 * raises a "changing" notification while the cached old entity is still present, applies
 * device-service calls and data-store writes, and ends with a matching "changed" notification.
 * Child devices hang off a root source through ParentDeviceID and a channel number, so deleting a
 * source also deletes every child whose parent it is. Per-type helpers resolve the typed entity
 * behind a Device and decide whether an update touches fields that matter.
 */
using System;
using System.Net;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.VideoSystem.Services;

using Teldalia.Servers.Common;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.Interfaces;
using Global = Teldalia.Servers.StorageServer.Generic.Global;
using Utilities = Teldalia.Common.Generic.Utilities;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Servers.StorageServer.SubSystems
{
    partial class SSHardwareSubSystem : ISSHardwareSubSystem
    {
        #region Methods

        /// <summary>
        /// Applies an edited IP source device and returns true only when CreateSource has run.
        /// Non-IP devices, IDs that are not sources, sources that are neither local nor standby,
        /// and devices without a NetworkDeviceModel all yield false. Exceptions are logged and
        /// turned into false rather than rethrown.
        /// </summary>
        public bool UpdateSourceDevice(Device device)
        {
            try
            {
                if (device.IsIPDevice && _dataStore.IsSourceDevice(device.DeviceID))
                {
                    bool isLocal = _dataStore.IsLocalDevice(device);
                    bool isStandBy = false;

                    // A source that is neither local nor standby is left alone, and the method
                    // returns false before any notification or cache write.
                    if (!isLocal)
                    {
                        isStandBy = _dataStore.IsStandByDevice(device);
                        if (!isStandBy)
                        {
                            return false;
                        }
                    }

                    // The network model supplies the device type, model IDs and MaxStreamCount for
                    // CreateSource; without it nothing is changed and the method falls through to
                    // false.
                    NetworkDeviceModel deviceModel = _dataStore.FindEntity<NetworkDeviceModel>("DeviceModelID", device.DeviceModelID);
                    if (deviceModel != null)
                    {
                        // Raised before IP and cache are touched, so listeners receive the cached
                        // old entity next to the edited one.
                        NotifyServerDataChanging(TypeOfDataChange.DataUpdated, device);

                        Global.WriteLog("=========================================================", default(LogType));
                        Global.WriteLog(String.Format("Update IP device configuration :  Name={0} SourceID={1} [Network Address={2},PORT={3}",
                            device.DeviceName, device.DeviceID, device.NetAddress, device.Port));

                        // IP is recomputed only when the net address changed. A literal address is
                        // copied directly; a host name is resolved, and if resolution returns
                        // null, IP keeps its previous value and no change notification is sent.
                        if (device.NetAddressChanged())
                        {
                            if (NetUtilities.IsIPAddress(device.NetAddress))
                            {
                                device.IP = device.NetAddress;
                                NotifyOfDataChange(device);
                            }
                            else
                            {
                                // convert the Domain name to IP
                                IPAddress ipAddress = Utilities.GetIpFromHost(device.NetAddress);
                                if (ipAddress != null)
                                {
                                    device.IP = ipAddress.ToString();
                                    NotifyOfDataChange(device);
                                }
                            }
                        }

                        // 120 is used only if reading MaxReconnectInterval throws; the failure is
                        // logged and the update carries on with that value.
                        int sourceReconTime = 120;
                        try
                        {
                            sourceReconTime = Properties.Settings.Default.MaxReconnectInterval;
                        }
                        catch (Exception e) { LogWriter.WriteLogEntry(e); }

                        // The cache is refreshed before the device service call and before
                        // NotifyServerDataChanged, which reads its old entity from this cache.
                        _dataStore.UpdateCache(device);

                        // isStandBy can be true only for a non-local standby device; a local
                        // device is always created with false.
                        _deviceService.CreateSource(device.DeviceID, deviceModel.DSIDeviceTypeID, deviceModel.DSIDeviceModelID,
                            device.NetAddress, device.Port, device.LoginName, device.Password,
                            deviceModel.MaxStreamCount, sourceReconTime, isStandBy);

                        NotifyServerDataChanged(TypeOfDataChange.DataUpdated, device);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Global.DebugWrite(string.Format("FAIL to update IP device configuration because exception  :  DeviceID={0}, Message={1}", device.DeviceID, e.Message), default(LogType));
            }
            return false;
        }

        /// <summary>
        /// Removes a source device, its child registration and every child device pointing to it,
        /// then the source itself. Returns false when the ID is not a source; unlike
        /// UpdateSourceDevice, exceptions are logged and rethrown.
        /// </summary>
        public bool DeleteSourceDevice(int deviceID)
        {
            Device sourceDevice;
            EnumEntityHandler onEnumChildDevice = null;

            try
            {
                if (_dataStore.IsSourceDevice(deviceID))
                {
                    // Falls back to the cache when the data store lookup returns null, so a device
                    // already missing from the store still gets its connection state cleared.
                    sourceDevice = _dataStore.FindEntityByID<Device>(deviceID);
                    if (sourceDevice == null)
                    {
                        sourceDevice = (Device)_dataStore.FindEntityFromCache(EntityType.Device, deviceID);
                    }

                    // A connected device is marked disconnected with FailoverServerID reset to 0;
                    // BeginTrackFieldChanges comes first so UpdateCustomField writes just the
                    // tracked fields.
                    if (sourceDevice != null && sourceDevice.IsConnected)
                    {
                        sourceDevice.BeginTrackFieldChanges();
                        sourceDevice.IsConnected = false;
                        sourceDevice.FailoverServerID = 0;
                        _dataStore.UpdateCustomField(sourceDevice);
                    }

                    // Sent before any removal so the cached entity can still be found and passed
                    // to listeners.
                    NotifyServerDataDeleting(EntityType.Device, deviceID);

                    // Uses the source's own ID; DeleteChildDevice does nothing and returns false
                    // unless this ID is also registered as a child.
                    DeleteChildDevice(deviceID);

                    // Visits every child device and deletes those whose ParentDeviceID equals this
                    // source's ID; the callback returns true for every entity, matched or not.
                    _dataStore.EnumChildDevice(onEnumChildDevice ?? (onEnumChildDevice = delegate(EntityType entityType, TeldaliaBase entity)
                    {
                        Device cDevice = (Device)entity;
                        if (cDevice.ParentDeviceID == deviceID)
                        {
                            DeleteChildDevice(entity.ID);
                        }
                        return true;
                    }));

                    // Children are removed first, then the source in the device service, then its
                    // data-store record.
                    _deviceService.DeleteSource(deviceID);
                    _dataStore.DeleteSourceDevice(deviceID);

                    // Fires only if the cache still holds an entity for this ID after the
                    // deletion.
                    NotifyServerDataDeleted(EntityType.Device, deviceID);
                    Global.WriteLog("Source device has deleted : DeviceID={0}", deviceID);

                    return true;
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                throw;
            }
            return false;
        }

        /// <summary>
        /// Maps a device's model type to a kind. The model is loaded from the data store on demand
        /// and stored on the device for later calls. For example DomeCameraWithPTZ and Encoder give
        /// Camera, AudioOut gives Speaker; a missing model or any unlisted type gives Unknown.
        /// </summary>
        private SSTypes.DeviceKind GetDeviceKind(Device device)
        {
            if (device.DeviceModel == null)
            {
                device.DeviceModel = _dataStore.FindEntityByID<Teldalia.Common.Entities.DeviceModel>(device.DeviceModelID);
            }

            if (device.DeviceModel != null)
            {
                switch (device.DeviceModel.DeviceTypeEnum)
                {
                    case DeviceTypeEnum.Camera:
                    case DeviceTypeEnum.CameraWithPTZ:
                    case DeviceTypeEnum.DomeCamera:
                    case DeviceTypeEnum.DomeCameraWithPTZ:
                    case DeviceTypeEnum.Encoder:
                        return SSTypes.DeviceKind.Camera;

                    case DeviceTypeEnum.AudioIn:
                        return SSTypes.DeviceKind.Audio;

                    case DeviceTypeEnum.AudioOut:
                        return SSTypes.DeviceKind.Speaker;

                    case DeviceTypeEnum.Sensor:
                        return SSTypes.DeviceKind.Sensor;

                    case DeviceTypeEnum.Relay:
                        return SSTypes.DeviceKind.Relay;

                }
            }

            return SSTypes.DeviceKind.Unknown;
        }

        /// <summary>
        /// Looks up the cached old version by entity type and ID; when the cache has none, no
        /// notification is raised at all.
        /// </summary>
        private void NotifyServerDataChanging(TypeOfDataChange typeOfChange, TeldaliaBase entity)
        {
            TeldaliaBase oldEntity = _dataStore.FindEntityFromCache(entity.EntityType, entity.ID);

            if (oldEntity != null)
            {
                _dataStore.OnServerDataChanging(typeOfChange, oldEntity, entity);
            }
        }

        /// <summary>
        /// Same lookup as the changing variant; since it runs after the caller's writes, the old
        /// entity is whatever the cache holds at that moment.
        /// </summary>
        private void NotifyServerDataChanged(TypeOfDataChange typeOfChange, TeldaliaBase entity)
        {
            TeldaliaBase oldEntity = _dataStore.FindEntityFromCache(entity.EntityType, entity.ID);

            if (oldEntity != null)
            {
                _dataStore.OnServerDataChanged(typeOfChange, oldEntity, entity);
            }
        }

        /// <summary>
        /// Deletion variants pass null as the new entity; nothing is raised if the cache has no
        /// entry for the ID.
        /// </summary>
        private void NotifyServerDataDeleting(EntityType entityType, int entityID)
        {
            TeldaliaBase oldEntity = _dataStore.FindEntityFromCache(entityType, entityID);
            if (oldEntity != null)
            {
                _dataStore.OnServerDataChanging(TypeOfDataChange.DataDeleted, oldEntity, null);
            }
        }

        private void NotifyServerDataDeleted(EntityType entityType, int entityID)
        {
            TeldaliaBase oldEntity = _dataStore.FindEntityFromCache(entityType, entityID);

            if (oldEntity != null)
            {
                _dataStore.OnServerDataChanged(TypeOfDataChange.DataDeleted, oldEntity, null);
            }
        }

        /// <summary>
        /// True when any connection field changed: model, network address, port, login name or
        /// password.
        /// </summary>
        private bool IsSourceChanged(Device device)
        {
            return (device.DeviceModelIDChanged() || device.NetAddressChanged() || device.PortChanged() ||
                device.LoginNameChanged() || device.PasswordChanged());
        }

        /// <summary>
        /// True when model, name, parent or channel changed. Other fields, such as stream URL or
        /// time zone, do not count, so an update that changes only those is rejected by
        /// SetChildDevice.
        /// </summary>
        private bool IsChildDeviceUpdated(Device device)
        {
            int rootDeviceID = device.ParentDeviceID;
            if (rootDeviceID == 0)
                rootDeviceID = device.DeviceID;

            return (device.DeviceModelIDChanged() || device.DeviceNameChanged() || device.ParentDeviceIDChanged() || device.ChannelNoChanged());
        }

        /// <summary>
        /// True when any PTZ, analytics type, connection, multicast, live frame rate or resolution,
        /// or stream-number field changed; gates the camera settings step on update.
        /// </summary>
        private bool IsCameraChanged(Camera camera)
        {
            return (camera.PTZEnabledChanged() || camera.VADetectTypeChanged() || camera.ConnectionTypeChanged() ||
                camera.MulticastIPChanged() || camera.MulticastPortChanged() || camera.LiveFrameRateChanged() || camera.LiveResolutionIDChanged() ||
                camera.LiveStreamNoChanged() || camera.RecordStreamNoChanged() || camera.VAStreamNoChanged());
        }

        /// <summary>
        /// Always reports no change, so an audio update never re-raises the audio entity's
        /// notifications.
        /// </summary>
        private bool IsAudioChanged(Audio audio)
        {
            return false;
        }

        /// <summary>
        /// Always reports no change for sensors.
        /// </summary>
        private bool IsSensorChanged(Sensor sensor)
        {
            return false;
        }

        /// <summary>
        /// Always reports no change for relays.
        /// </summary>
        private bool IsRelayChanged(Relay relay)
        {
            return false;
        }

        /// <summary>
        /// Always reports no change for speakers.
        /// </summary>
        private bool IsSpeakerChanged(Audio speaker)
        {
            return false;
        }

        /// <summary>
        /// True when analyzer XML, alarm filter, the signal-position flag, or either
        /// signal-position coordinate changed.
        /// </summary>
        private bool IsVideoAnalysisSettingChanged(VideoAnalysisSetting vaSetting)
        {
            return (vaSetting.AnalyzerDataXmlChanged() || vaSetting.AlarmFilterChanged() ||
                vaSetting.UseSignalPositionChanged() || vaSetting.SignalPositionXChanged() || vaSetting.SignalPositionYChanged());
        }

        /// <summary>
        /// Resolves the owning Device from the camera's navigation property or by DeviceID from the
        /// data store, then registers it through AddChildDevice. A null camera or an unresolved
        /// device is logged and returns false.
        /// </summary>
        public bool AddCamera(Camera camera)
        {
            if (camera == null)
            {
                Global.DebugWrite("FAIL to add camera because camera has invalid");
                return false;
            }

            Device device = camera.Device; ;
            if (device == null)
            {
                device = _dataStore.FindEntityByID<Device>(camera.DeviceID);
            }

            if (device == null)
            {
                Global.DebugWrite("FAIL to add camera because device not found : DeviceID={0}", camera.DeviceID);
                return false;
            }

            return AddChildDevice(device);
        }


        /// <summary>
        /// Same device resolution as AddCamera; an unresolved device returns false without logging.
        /// </summary>
        public bool AddAudio(Audio audio)
        {
            Device device = audio.Device;
            if (device == null)
            {
                device = _dataStore.FindEntityByID<Device>(audio.DeviceID);
            }

            if (device == null) 
            {
                return false;
            }

            return AddChildDevice(device);
        }

        /// <summary>
        /// Same device resolution as AddCamera; an unresolved device returns false without logging.
        /// </summary>
        public bool AddSensor(Sensor sensor)
        {
            Device device = sensor.Device;
            if (device == null)
            {
                device = _dataStore.FindEntityByID<Device>(sensor.DeviceID);
            }

            if (device == null)
            {
                return false;
            }

            return AddChildDevice(device);
        }

        /// <summary>
        /// Same device resolution as AddCamera; an unresolved device returns false without logging.
        /// </summary>
        public bool AddRelay(Relay relay)
        {
            Device device = relay.Device;
            if (device == null)
            {
                device = _dataStore.FindEntityByID<Device>(relay.DeviceID);
            }

            if (device == null)
            {
                return false;
            }


            return AddChildDevice(device);
        }

        /// <summary>
        /// Returns the typed entity behind a device and reports its DeviceTypeIDs. The navigation
        /// property is preferred, with a list search by DeviceID as fallback. Speakers use the
        /// Audio entity just as audio inputs do. An Unknown kind returns null and leaves deviceType
        /// as Camera.
        /// </summary>
        private TeldaliaBase GetRealDevice(Device device, out DeviceTypeIDs deviceType)
        {
            TeldaliaBase realDevice = null;
            deviceType = DeviceTypeIDs.Camera;

            switch (GetDeviceKind(device))
            {
                case SSTypes.DeviceKind.Camera:
                    deviceType = DeviceTypeIDs.Camera;
                    realDevice = device.Camera;
                    if (realDevice == null)
                    {
                        realDevice = _dataStore.GetEntityList<Camera>().Find(EntityField.Camera_DeviceID, device.DeviceID);
                    }
                    break;

                case SSTypes.DeviceKind.Audio:
                    deviceType = DeviceTypeIDs.Audio;
                    realDevice = device.Audio;
                    if (realDevice == null)
                    {
                        realDevice = _dataStore.GetEntityList<Audio>().Find(EntityField.Audio_DeviceID, device.DeviceID);
                    }
                    break;

                case SSTypes.DeviceKind.Speaker:
                    deviceType = DeviceTypeIDs.Speaker;
                    realDevice = device.Audio;
                    if (realDevice == null)
                    {
                        realDevice = _dataStore.GetEntityList<Audio>().Find(EntityField.Audio_DeviceID, device.DeviceID);
                    }
                    break;

                case SSTypes.DeviceKind.Sensor:
                    deviceType = DeviceTypeIDs.Sensor;
                    realDevice = device.Sensor;
                    if (realDevice == null)
                    {
                        realDevice = _dataStore.GetEntityList<Sensor>().Find(EntityField.Sensor_DeviceID, device.DeviceID);
                    }
                    break;

                case SSTypes.DeviceKind.Relay:
                    deviceType = DeviceTypeIDs.Relay;
                    realDevice = device.Relay;
                    if (realDevice == null)
                    {
                        realDevice = _dataStore.GetEntityList<Relay>().Find(EntityField.Relay_DeviceID, device.DeviceID);
                    }
                    break;

                default:
                    // Invalid value.
                    break;
            }

            return realDevice;
        }

        /// <summary>
        /// Shared add and update path for child devices; returns true once the device is created,
        /// mapped and registered, and false on any rejected check or caught exception.
        /// </summary>
        private bool SetChildDevice(Device device, bool isUpdate)
        {
            int deviceID = device.DeviceID;
            DeviceTypeIDs deviceType = DeviceTypeIDs.Camera;

            Teldalia.Common.Entities.StorageServer curStorageServer = _dataStore.GetCurrentStorageServer();
            string strOperation = isUpdate ? "update" : "added";

            try
            {
                // The registration state must match the operation: an add needs an ID that is not
                // yet a child, and an update needs one that already is; otherwise false with no
                // log.
                if (_dataStore.IsChildDevice(deviceID) == isUpdate)
                {
                    // The root is the parent when ParentDeviceID is set, else the device itself;
                    // the root must be a source device or the failure is logged.
                    int rootDeviceID = device.DeviceID;
                    if (device.ParentDeviceID != 0)
                    {
                        rootDeviceID = device.ParentDeviceID;
                    }

                    // A dummy device is requested when the device belongs to a different storage
                    // server than the current one.
                    bool isCreateDummyDevice = (device.StorageServerID != curStorageServer.StorageServerID);

                    if (_dataStore.IsSourceDevice(rootDeviceID))
                    {
                        int channelNo = device.ChannelNo;
                        // Channel 0 is treated as channel 1 for both mapping and logging.
                        if (channelNo == 0) channelNo = 1;
                        Teldalia.Common.Entities.DeviceModel deviceModel = _dataStore.FindEntityByID<Teldalia.Common.Entities.DeviceModel>(device.DeviceModelID);
                        if (deviceModel == null)
                        {
                            Global.DebugWrite("FAIL to update configuration for device  because DeviceModel has not found :  Device={0}, Model={1}",
                                device.DeviceID, device.DeviceModelID);
                            return false;
                        }

                        if (deviceModel.DeviceTypeEnum == DeviceTypeEnum.AudioOut)
                        {
                            deviceType = DeviceTypeIDs.Speaker;
                        }

                        // An update with no relevant child field change returns false before any
                        // notification or service call.
                        if (isUpdate && !IsChildDeviceUpdated(device))
                        {
                            return false;
                        }

                        // deviceType is reassigned here from the device kind, so this value drives
                        // the log line, CreateDevice and the per-type switch.
                        TeldaliaBase realDevice = GetRealDevice(device, out deviceType);
                        if (realDevice == null)
                        {
                            Global.DebugWrite("FAIL to update configuration for device because  real device not found :  Device={0}",
                                device.DeviceID);
                            return false;
                        }

                        _dataStore.IsDataSaveToCache = false;

                        NotifyServerDataChanging(isUpdate ? TypeOfDataChange.DataUpdated : TypeOfDataChange.DataAdded, device);

                        Global.WriteLog("{0} device has {1} [SourceID={2}, ChannelNo={3}, Device={4}-{5}]",
                             deviceType.ToString(), strOperation, rootDeviceID, channelNo, deviceID, device.DeviceName);

                        // Device service order: create the device, map it to the root source's
                        // channel and stream URL, then set its time zone; only after that is it
                        // registered in the data store.
                        _deviceService.CreateDevice(0, deviceID, deviceType, device.DeviceName, isCreateDummyDevice);
                        _deviceService.MapLocalDevice(deviceID, rootDeviceID, channelNo, device.StreamURL);
                        _deviceService.SetupTimeZone(0, deviceID, device.TimeZone);

                        _dataStore.AddChildDevice(device);
                        NotifyServerDataChanged(isUpdate ? TypeOfDataChange.DataUpdated : TypeOfDataChange.DataAdded, device);

                        // Refreshes the typed entity in the cache and runs its settings step; only
                        // cameras and added audio inputs raise further notifications, while
                        // sensor, relay and speaker steps only evaluate their change checks.
                        switch (deviceType)
                        {
                            case DeviceTypeIDs.Camera:
                                _dataStore.UpdateCache(((Camera)realDevice));
                                UpdateCameraSettings((Camera)realDevice, isUpdate);
                                break;
                            case DeviceTypeIDs.Audio:
                                _dataStore.UpdateCache(((Audio)realDevice));
                                UpdateAudioSettings((Audio)realDevice, isUpdate);
                                break;
                            case DeviceTypeIDs.Sensor:
                                _dataStore.UpdateCache(((Sensor)realDevice));
                                UpdateSensorSettings((Sensor)realDevice, isUpdate);
                                break;
                            case DeviceTypeIDs.Relay:
                                _dataStore.UpdateCache(((Relay)realDevice));
                                UpdateRelaySettings((Relay)realDevice, isUpdate);
                                break;
                            case DeviceTypeIDs.Speaker:
                                _dataStore.UpdateCache(((Audio)realDevice));
                                UpdateSpeakerSettings((Audio)realDevice, isUpdate);
                                break;
                        }

                        // Returned even when the per-type settings step skipped its work.
                        return true;
                    }
                    else
                    {
                        Global.DebugWrite("FAIL to update configuration  because  device does not have a parent device : Root device={0}, Current device={1}",
                            rootDeviceID, device.DeviceID);
                    }
                }
            }
            catch (Exception e)
            {
                // Logs using whatever deviceType was set before the exception; the method then
                // returns false.
                Global.DebugWrite("{0} {1} fail : DeviceID={2} , EXCEPTION={3}", deviceType.ToString(), strOperation, deviceID, e.Message);
            }
            return false;
        }



        /// <summary>
        /// Registers a device that must not yet be a child.
        /// </summary>
        public bool AddChildDevice(Device device)
        {
            return this.SetChildDevice(device, false);
        }

        /// <summary>
        /// Re-applies a device that must already be a child and has relevant field changes.
        /// </summary>
        public bool UpdateChildDevice(Device device)
        {           
            return this.SetChildDevice(device, true);
        }

        /// <summary>
        /// Stops a child device's activity and removes it from the device service and data store.
        /// Returns false when the ID is not a child; exceptions are logged and rethrown.
        /// </summary>
        public bool DeleteChildDevice(int deviceID)
        {
            try
            {
                if (_dataStore.IsChildDevice(deviceID))
                {
                    Device device = _dataStore.FindEntityByID<Device>(deviceID);
                    if (device != null)
                    {
                        device = (Device)_dataStore.FindEntityFromCache(EntityType.Device, deviceID);
                    }

                    if (device != null)
                    {
                        if (device.IsConnected)
                        {
                            // Same disconnect step as for sources: tracked changes, IsConnected
                            // false, FailoverServerID 0, then a partial save.
                            device.BeginTrackFieldChanges();
                            device.IsConnected = false;
                            device.FailoverServerID = 0;
                            _dataStore.UpdateCustomField(device);
                        }

                        // For a camera: releases the PTZ lock, stops any tour, and clears and
                        // persists HasVideoSignal if it was set. For audio, an active talk session
                        // is stopped when TalkSessionID is not empty.
                        if (device.Camera != null)
                        {
                            Camera camera = device.Camera;
                            PTZUnlock(camera);

                            StopTour(camera.DeviceID, null, string.Empty);

                            if (camera.HasVideoSignal)
                            {
                                camera.HasVideoSignal = false;

                                _dataStore.UpdateCustomField(camera);
                                Console.WriteLine("Camera is No Signal : " + camera.Name);
                            }
                        }
                        else if (device.Audio != null)
                        {
                            Audio audio = device.Audio;
                            if (audio.TalkSessionID != String.Empty)
                            {
                                StopTalkByRemoteID(audio.TalkSessionID);
                            }
                        }
                    }

                    // Notification and removal run even if no Device entity was found, as long as
                    // the ID is registered as a child.
                    NotifyServerDataDeleting(EntityType.Device, deviceID);

                    // Removed from the device service before the data store record.
                    _deviceService.DeleteDevice(0, deviceID);
                    _dataStore.DeleteChildDevice(deviceID);

                    Global.DebugWrite("Child device has deleted : DeviceID={0}", deviceID);

                    NotifyServerDataDeleted(EntityType.Device, deviceID);
                    return true;
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                throw;
            }
            return false;
        }

        /// <summary>
        /// Applies camera settings between changing and changed notifications: dual streaming, IVCP
        /// setting values, motion detection, then LPR. Skips a null camera, and on update skips a
        /// camera whose tracked fields did not change.
        /// </summary>
        private void UpdateCameraSettings(Camera camera, bool isUpdate)
        {
            if (camera == null)
            {
                return;
            }

            if (isUpdate && !IsCameraChanged(camera))
            {
                return;
            }

            NotifyServerDataChanging(isUpdate ? TypeOfDataChange.DataUpdated : TypeOfDataChange.DataAdded, camera);

            SetupDualStreaming(camera);
            _ivcpSettingManager.UpdateSettingValue(camera.DeviceID);
            SetupMotionDetection(camera);

            SetupLPR(camera);

            NotifyServerDataChanged(isUpdate ? TypeOfDataChange.DataUpdated : TypeOfDataChange.DataAdded, camera);
        }

        /// <summary>
        /// On add, raises changing and changed notifications for the audio entity; on update,
        /// IsAudioChanged returns false, so nothing is raised.
        /// </summary>
        private void UpdateAudioSettings(Audio audio, bool isUpdate)
        {
            if (isUpdate && !IsAudioChanged(audio))
            {
                return;
            }
            else
            {
                NotifyServerDataChanging(isUpdate ? TypeOfDataChange.DataUpdated : TypeOfDataChange.DataAdded, audio);

                NotifyServerDataChanged(isUpdate ? TypeOfDataChange.DataUpdated : TypeOfDataChange.DataAdded, audio);
            }
        }

        /// <summary>
        /// Evaluates the speaker change check on update and takes no further action.
        /// </summary>
        private void UpdateSpeakerSettings(Audio audio, bool isUpdate)
        {
            if (isUpdate)
            {
                IsAudioChanged(audio);
            }
        }

        /// <summary>
        /// Evaluates the sensor change check on update and takes no further action.
        /// </summary>
        private void UpdateSensorSettings(Sensor sensor, bool isUpdate)
        {
            if (isUpdate) IsSensorChanged(sensor);
        }

        /// <summary>
        /// Evaluates the relay change check on update and takes no further action.
        /// </summary>
        private void UpdateRelaySettings(Relay relay, bool isUpdate)
        {
            if (isUpdate) IsRelayChanged(relay);
        }

        /// <summary>
        /// Starts or stops LPR only on a transition. Example: IsEnableLPR true and IsLPRStarted
        /// false calls StartLPR, sets the flag and saves it; enabled and already started does
        /// nothing. The flag is set after the service call, so a throwing call leaves it unchanged;
        /// exceptions are logged.
        /// </summary>
        private void SetupLPR(Camera camera)
        {
            try
            {
                bool lastStartSetting = camera.IsLPRStarted;

                if (camera.IsEnableLPR)
                {
                    if (!lastStartSetting)
                    {
                        _deviceService.StartLPR(camera.DeviceID);
                        camera.IsLPRStarted = true;
                    }
                }
                else
                {
                    if (lastStartSetting)
                    {
                        _deviceService.StopLPR(camera.DeviceID);
                        camera.IsLPRStarted = false;
                    }
                }

                // Persists the camera only when the started flag actually flipped.
                if (lastStartSetting != camera.IsLPRStarted)
                {
                    _dataStore.UpdateCustomField(camera);
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }

        }

        /// <summary>
        /// Sends the live, record and analytics stream numbers to the device service in one call.
        /// </summary>
        private void SetupDualStreaming(Camera camera)
        {
            _deviceService.SetupDualStreaming(camera.DeviceID, camera.LiveStreamNo, camera.RecordStreamNo, camera.VAStreamNo);
        }
        #endregion
    }
}
