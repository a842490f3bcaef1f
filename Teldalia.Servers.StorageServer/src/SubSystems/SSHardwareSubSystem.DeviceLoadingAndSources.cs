/*
 * Loads, unloads and controls this storage server's network source devices, including standby
 * devices taken over from other storage servers, and sets up the UDP video analytics engine.
 * LoadDevices first deletes stale source registrations, then registers IP devices through
 * AddSourceDevice before adding cameras, audio, sensors and relays. LoadStandbyDevices builds a
 * map of failover entries keyed by DeviceID and passes it to LoadStandbyDevicesForSpecificServer
 * for every other server. The start, stop and restart methods check the current server, and for
 * start and restart its license, plus whether the ID is a registered source, before calling
 * _deviceService. StartSource and StopSource keep each device's FailoverServerID in step with
 * which server runs it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Diagnostics;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoAnalysis.UDP;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.Generic;

namespace Teldalia.Servers.StorageServer.SubSystems
{
    using StorageServer = Teldalia.Common.Entities.StorageServer;
    using VADetectType = Teldalia.Common.Entities.VADetectType;

    partial class SSHardwareSubSystem
    {
        public void OnCoreResult(CommandItem command, Teldalia.Common.VideoSystem.Interfaces.IVideoParameters ResultParameters)
        {
        }

        #region Device

        /// <summary>
        /// Passing null deletes every registered source device and then returns without adding
        /// anything. Otherwise the order is: remove stale sources, register IP devices, add
        /// cameras, audio, sensors and relays, and finally start object tracking once all cameras
        /// are added.
        /// </summary>
        public void LoadDevices(StorageServer thisStorageServer)
        {
            // isLoading stays true for the whole load. The finally block clears it even on an
            // exception or on the early return for a null server.
            isLoading = true;

            Global.WriteLog("===============================================================================");
            Global.WriteLog("Start initialize local devices");
            Global.WriteLog("===============================================================================");

            try
            {
                // Remove source devices that no longer belong to this server.
                _dataStore.EnumSourceDevice((entityType, entity) =>
                    {
                        // With no server, nothing belongs here, so every enumerated source is
                        // deleted.
                        if (thisStorageServer == null)
                            DeleteSourceDevice(entity.ID);
                        else
                        {
                            // A registered source survives only if its entity ID is still in this
                            // server's device list.
                            Device device = thisStorageServer.Devices.FindByID(entity.ID);
                            if (device == null)
                                DeleteSourceDevice(entity.ID);
                        }

                        return true;
                    });

                // This return is inside the try, so the finally still resets isLoading.
                if (thisStorageServer == null)
                    return;

                // Add IP device
                foreach (Device device in thisStorageServer.Devices)
                {
                    // Non-IP devices are skipped here. AddSourceDevice also rejects them on its
                    // own.
                    if (!device.IsIPDevice)
                        continue;
                    AddSourceDevice(device);
                }

                // Add Camera
                foreach (Camera camera in thisStorageServer.Cameras)
                    AddCamera(camera);

                // Add Audio
                foreach (Audio audio in thisStorageServer.Audios)
                    AddAudio(audio);

                // Add Sensor
                foreach (Sensor sensor in thisStorageServer.Sensors)
                    AddSensor(sensor);

                // Add Relay
                foreach (Relay relay in thisStorageServer.Relays)
                    AddRelay(relay);

                // add object tracking job.
                foreach (Camera camera in thisStorageServer.Cameras)
                {
                    // Each camera has its own try, so a failure to start tracking on one camera
                    // does not stop the loop for the rest.
                    try
                    {
                        // Tracking starts only for cameras whose analysis setting is UDPVCAPCOpen
                        // and that name a tracking PTZ camera. The flag is set and saved only
                        // after PTZStartObjectTracking returns, so a throw leaves it unchanged.
                        if ((camera.VideoAnalysisSetting != null) &&
                              (camera.VideoAnalysisSetting.AnalysisSettingType == (int)VADetectType.UDPVCAPCOpen) &&
                              (camera.TrackingPTZCamera != null))
                        {
                            PTZStartObjectTracking(camera.TrackingPTZCamera.DeviceID);
                            camera.TrackingPTZCamera.PtzIsStartObjectTracking = true;

                            _dataStore.UpdateCustomField(camera);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The failure is logged with the PTZ camera's DeviceID, and the loop moves
                        // on to the next camera.
                        LogWriter.WriteLogEntry(
                            string.Format(
                                "Can not start Object Tracking : DeviceID={0}, Exception={1}",
                                camera.TrackingPTZCamera.DeviceID,
                                ex.Message));
                    }
                }

                Global.WriteLog("===============================================================================");
                Global.WriteLog("Finish initialize local devices");
                Global.WriteLog("===============================================================================");
            }
            finally
            {
                isLoading = false;
            }
        }

        /// <summary>
        /// Non-standby sources are stopped before standby ones. Child devices are then deleted
        /// before source devices, so no child registration is left pointing at a deleted source.
        /// </summary>
        public void UnloadAllDevices()
        {
            StopAllSources(false);
            StopAllSources(true);

            // clear sources childdevice.
            _dataStore.EnumChildDevice((entityType, entity) =>
                {
                    DeleteChildDevice(entity.ID);

                    return true;
                });

            // clear source device.
            _dataStore.EnumSourceDevice((entityType, entity) =>
            {
                DeleteSourceDevice(entity.ID);

                return true;
            });
        }        

        /// <summary>
        /// The failover map holds this server's SSFailover entries whose Device resolves and is an
        /// IP device. Every storage server in the data store is then offered to the helper, which
        /// skips this server itself.
        /// </summary>
        public void LoadStandbyDevices(StorageServer thisStorageServer)
        {
            Global.WriteLog("===============================================================================");
            Global.WriteLog("Start initialize Stand-By devices");
            Global.WriteLog("===============================================================================");

            // get Failover device list.
            SortedBindingList<SSFailover> failoverList = _dataStore.GetEntityList<SSFailover>().Filter(EntityField.SSFailover_StorageServerID, thisStorageServer.StorageServerID);

            Dictionary<int, SSFailover> failoverDeviceList = new Dictionary<int, SSFailover>();
            foreach (SSFailover failover in failoverList)
            {
                // This path refreshes the cache for every failover entry before its Device is
                // checked. The null-map path of the helper builds the same map without this call.
                _dataStore.UpdateCache(failover);

                // The ContainsKey check keeps the first entry for a repeated DeviceID, so
                // Dictionary.Add never throws on a duplicate.
                if ((failover.Device != null) && (failover.Device.IsIPDevice) && (!failoverDeviceList.ContainsKey(failover.DeviceID)))
                    failoverDeviceList.Add(failover.DeviceID, failover);
            }

            // get Failover storage server list.
           foreach( StorageServer failoverSS in _dataStore.GetEntityList<StorageServer>() )
           {
               LoadStandbyDevicesForSpecificServer(thisStorageServer, failoverSS, failoverDeviceList);
           }

            Global.WriteLog("===============================================================================");
            Global.WriteLog("Finish initialize Stand-By devices");
            Global.WriteLog("===============================================================================");
        }

        /// <summary>
        /// Passing null makes the helper build the failover map itself.
        /// </summary>
        private void LoadStandbyDevicesForSpecificServer(StorageServer thisStorageServer, StorageServer specificStorageServer)
        {
            LoadStandbyDevicesForSpecificServer(thisStorageServer, specificStorageServer, null);
        }
        private void LoadStandbyDevicesForSpecificServer(StorageServer thisStorageServer, StorageServer specificStorageServer, Dictionary<int, SSFailover> failoverDeviceList )
        {
            // A server never takes over its own devices as standby.
            if (specificStorageServer.StorageServerID == thisStorageServer.StorageServerID)
                return;

            // Builds the same DeviceID-keyed map as LoadStandbyDevices, for callers that did not
            // supply one.
            if (failoverDeviceList == null)
            {
                failoverDeviceList = new Dictionary<int, SSFailover>();

                // get Failover device list.
                SortedBindingList<SSFailover> failoverList = _dataStore.GetEntityList<SSFailover>().Filter(EntityField.SSFailover_StorageServerID, thisStorageServer.StorageServerID);
                foreach (SSFailover failover in failoverList)
                {
                    if ((failover.Device != null) && (failover.Device.IsIPDevice) && (!failoverDeviceList.ContainsKey(failover.DeviceID)))
                        failoverDeviceList.Add(failover.DeviceID, failover);
                }
            }

             // get Failover storage server ID.   
            int matchFailoverSSID = 0;
            // Takes FailoverSSID from the first entry in the other server's SSFailovers that
            // belongs to that server. If there is none, the value stays 0. For example, server 5
            // with an entry FailoverSSID=3 makes server 3 its failover server.
            foreach (SSFailover ssFailover in specificStorageServer.SSFailovers)
            {
                if (ssFailover.StorageServerID == specificStorageServer.StorageServerID)
                {
                    matchFailoverSSID = ssFailover.FailoverSSID;
                    break;
                }
            }

            // When true, every IP device of the other server is taken. Otherwise only devices
            // listed individually in the failover map are taken.
            bool isMyServerFailover = (matchFailoverSSID == thisStorageServer.StorageServerID);

                    // add failover device.  
            List<int> parentDeviceIDList = new List<int>();                   
            foreach (Device subDevice in specificStorageServer.Devices)
            {
                if (!subDevice.IsIPDevice)
                    continue;

                // if my server is not failover or device is not in failover list, skip it.
                if (!isMyServerFailover && !failoverDeviceList.ContainsKey(subDevice.DeviceID))
                    continue;


                // AddSourceDevice returns false for devices that are already registered, have no
                // model, or are neither local nor standby. Such devices are not added to
                // parentDeviceIDList, so their child entities are skipped below.
                if (AddSourceDevice(subDevice))
                {
                    if (failoverDeviceList.ContainsKey(subDevice.DeviceID))
                        Console.WriteLine(string.Format("Add Failover by setting (DeviceName={0})", subDevice.DeviceName));
                    else
                        Console.WriteLine(string.Format("Add Failover by Default (DeviceName={0})", subDevice.DeviceName));


                    // The entity ID is recorded here because the child loop matches on
                    // ParentDeviceID and ID, not on DeviceID.
                    parentDeviceIDList.Add(subDevice.ID);

                    // The device is started only if its record already names this server as the
                    // active failover server. The rest are only registered and wait for
                    // StartStandbySources.
                    if ((subDevice.Enabled) && (subDevice.FailoverServerID == thisStorageServer.ServerID))
                        StartSource(subDevice.ID);
                }
            }

            // add failover sub-device. 
            foreach (Device subDevice in specificStorageServer.Devices)
            {
                // A ParentDeviceID of 0 means the device is its own parent. For example, an IP
                // device with ID 12 and ParentDeviceID 0 matches 12, so its own camera, audio,
                // sensor or relay is added too.
                int parentDeviceID = subDevice.ParentDeviceID;
                if (parentDeviceID == 0)
                    parentDeviceID = subDevice.ID;

                if (parentDeviceIDList.Contains(parentDeviceID))
                {
                    // The first matching kind wins: camera, then audio in or out, then sensor,
                    // then relay.
                    if (subDevice.IsCamera)
                        AddCamera(subDevice.Camera);
                    else if( subDevice.IsAudioIn || subDevice.IsAudioOut )
                        AddAudio(subDevice.Audio);
                    else if( subDevice.IsSensor )
                        AddSensor(subDevice.Sensor);
                    else if( subDevice.IsRelay )
                        AddRelay( subDevice.Relay );
                }
            }
        }

        #endregion

        #region UDPAnalysis
        /// <summary>
        /// Initialize VCA Engine
        /// </summary>
        public bool InitializeUDPAnalyticsEngine()
        {
            bool ret = false;
            // Matching license keys are joined as numbered lines, with the index counting only
            // UDPVCAPCOpen licenses. For example, two keys give
            // "License[0]=key1\r\nLicense[1]=key2\r\n". With no keys the empty string is sent,
            // which the log messages treat as removing the engine.
            string formattedRegisteredLicense = "";

            // Licenses are filtered by the current storage server's ServerID.
            StorageServer ss = _dataStore.GetCurrentStorageServer();

            // get registered licence which are type of VCA 
            SortedBindingList<License> licenseList = _dataStore.GetEntityList<License>().Filter(EntityField.License_ServerID, ss.ServerID);

            int foundCount = 0;
            foreach (License license in licenseList)
            {
                if (license.LicenseType == LicenseType.UDPVCAPCOpen)
                {
                    formattedRegisteredLicense += string.Format("License[{0}]={1}\r\n", foundCount, license.LicenseKey);
                    foundCount++;

                    _dataStore.UpdateCache(license);
                }
            }

            // If a key has been registered, it is initialized.
            if (InitializeVAEngine(VADetectType.UDPVCAPCOpen, formattedRegisteredLicense))
            {
                // The same success result is logged as an initialize or a removal, depending on
                // whether any key was found.
                if (foundCount > 0)
                    Global.WriteLog("Video Analytics Engine initialize succeed");
                else
                    Global.WriteLog("Video Analytics Engine succesfuly removed");

                // GetVAEngineInfo returns an empty dictionary on failure. In that case nothing is
                // logged here, and LoadEngineInfo receives no entries.
                Dictionary<string, object> engineParams = GetVAEngineInfo(VADetectType.UDPVCAPCOpen);
                foreach (string key in engineParams.Keys)
                {
                    LogWriter.WriteLogEntry(string.Format("  VCA Engine Info :  {0} - {1}", key, engineParams[key]));
                }

                UDPAnalysisLicense vcaLicense = new UDPAnalysisLicense();
                // The serialized license XML is stored in VCA5LicenseInfo only if both
                // LoadEngineInfo and SerializeXml succeed. The registered licenses are then read
                // from ss.VCA5License and logged, and NotifyOfDataChange is called with the
                // server.
                if (vcaLicense.LoadEngineInfo(engineParams))
                {
                    // update VCA engine max count
                    string serializedVcaLicenseInfo = "";
                    if (Utilities.SerializeXml<UDPAnalysisLicense>(vcaLicense, out serializedVcaLicenseInfo))
                    {
                        ss.VCA5LicenseInfo = serializedVcaLicenseInfo;

                        foreach (UDPAnalysisRegisteredLicense regLicEngineInfo in ss.VCA5License.Licenses)
                        {
                            LogWriter.WriteLogEntry(string.Format("  Registered VCA License : Description={0}, NumOfEngine={1}, Features={2}", regLicEngineInfo.Description, regLicEngineInfo.NumOfEngine, regLicEngineInfo.Features));
                        }

                        NotifyOfDataChange(ss);
                    }
                }

                // The result reflects only the engine initialization. A failure to read or
                // serialize engine info still returns true.
                ret = true;
            }
            else
            {
                if (foundCount > 0)
                    Global.WriteLog("FAILED to initialize to Video Analytics Engine");
                else
                    Global.WriteLog("FAILED to remove to Video Analytics Engine");
            }

            return ret;
        }

        /// <summary>
        /// Initialize motion detect VA engine
        /// </summary>
        public bool InitializeVAEngine(VADetectType vaEngineType, string engineParam)
        {
            // Internal succeeds without calling any service. UDPVCAPCOpen asks the device service,
            // and any other type returns false. An exception from the service is logged and gives
            // false.
            bool ret = false;
            switch (vaEngineType)
            {
                case VADetectType.Internal:
                    ret = true;
                    break;
                case VADetectType.UDPVCAPCOpen:
                    try
                    {
                        ret = _deviceService.InitVAEngine(MotionDetectMode.UDPVAEngine, engineParam).Context.IsSucceed();                        
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Returns the service's parameters when the call succeeds. A failed call or an exception
        /// leaves the new empty dictionary as the result.
        /// </summary>
        public Dictionary<string, object> GetVAEngineInfo(VADetectType vaEngineType)
        {
            Dictionary<string, object> engineInfo = new Dictionary<string, object>();
            switch (vaEngineType)
            {
                case VADetectType.UDPVCAPCOpen:
                    try
                    {
                        CommandResult result = _deviceService.GetVAEngineInfo(MotionDetectMode.UDPVAEngine);
                        if ( result.Context.IsSucceed())
                            return result.ResultParameters.GetParameters();
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                    break;
            }

            return engineInfo;
        }

        #endregion

        #region Video Services

        /// <summary>
        /// Both flags are false, so standby devices and manual IP phones are refused by this
        /// overload.
        /// </summary>
        public bool StartSource(int sourceID)
        {
            return StartSource(sourceID, false, false);
        }
        /// <summary>
        /// Note the parameter mapping: manualStart is passed as eventStart, and the standby flag
        /// is always false.
        /// </summary>
        public bool StartSource(int sourceID, bool manualStart)
        {
            return StartSource(sourceID, false, manualStart);
        }

        /// <summary>
        /// The checks run in order: current server exists, its license is available, the ID is a
        /// registered source, the entity exists, manual IP phones need eventStart, and standby
        /// devices need areStartStandbyDevice. Only a request that passes all of them reaches
        /// _deviceService.StartSource.
        /// </summary>
        public bool StartSource(int sourceID, bool areStartStandbyDevice, bool eventStart)
        {
            // check licence remainning
            Server thisServer = _dataStore.GetCurrentServer();
            if (thisServer == null)
                return false;

            if (!_dataStore.LicenseManager.IsServerAvailable(thisServer))
                return false;

            if (_dataStore.IsSourceDevice(sourceID))
            {
                try
                {
                    Device source = _dataStore.FindEntityByID<Device>(sourceID);
                    if (source == null)
                    {
                        Global.WriteLog("Can not start network source : Source entity is NULL ( ID={0} )", sourceID);
                        return false;
                    }

                    // manual iphone don't want auto start
                    if ((source.DeviceModel.DeviceTypeEnum == DeviceTypeEnum.ManaulIPPhone) && (!eventStart))
                        return false;


                    bool isStandByDevice = _dataStore.IsStandByDevice(source);

                    if (!areStartStandbyDevice)
                    {
                        if (isStandByDevice)
                            return false;
                    }

                    // A standby device started here is claimed for this server and saved before
                    // the start request, even if that request later fails. StopAllStandbySources
                    // relies on this value to find the sources this server runs.
                    if ((isStandByDevice) && (source.FailoverServerID != thisServer.ServerID))
                    {
                        source.FailoverServerID = thisServer.ServerID;
                        _dataStore.UpdateCustomField(source);
                    }

                    if (areStartStandbyDevice)
                        Global.WriteLog("Start connecting to the Failover IP device  : Name={3} SourceID={0} [Network Address={1},PORT={2}])", source.DeviceID, source.NetAddress, source.Port, source.DeviceName);
                    else
                        Global.WriteLog("Start connecting to the IP device  : Name={3} SourceID={0} [Network Address={1},PORT={2}])", source.DeviceID, source.NetAddress, source.Port, source.DeviceName);

                    // An exception from the lookup or the service is logged, and the method
                    // returns false.
                    return _deviceService.StartSource(sourceID).Context.IsSucceed();
                                        
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike StartSource, no license check is made before stopping.
        /// </summary>
        public bool StopSource(int sourceID)
        {
            if (_dataStore.IsSourceDevice(sourceID))
            {
                try
                {
                    Server thisServer = _dataStore.GetCurrentServer();
                    if (thisServer == null)
                        return false;

                    Device source = _dataStore.FindEntityByID<Device>(sourceID);
                    if (source == null)
                        return false;

                    // If this server was running the device as its failover, FailoverServerID is
                    // reset to 0. The device record is saved in both branches before the stop
                    // request is sent.
                    if (thisServer.ServerID == source.FailoverServerID)
                    {
                        Global.WriteLog("Stop the Failover IP device  : Name={3} SourceID={0} [Network Address={1},PORT={2}])", source.DeviceID, source.NetAddress, source.Port, source.DeviceName);
                        source.FailoverServerID = 0;
                    }
                    else
                        Global.WriteLog("Stop the IP device  : Name={3} SourceID={0} [Network Address={1},PORT={2}])", source.DeviceID, source.NetAddress, source.Port, source.DeviceName);

                    _dataStore.UpdateCustomField(source);
                    return _deviceService.StopSource(sourceID).Context.IsSucceed();                   
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
            return false;
        }

        /// <summary>
        /// Logs command 0 and calls the service overload that takes no command. The license and
        /// source checks match StartSource.
        /// </summary>
        public bool RestartSource(int sourceID)
        {
            CommandResult result = new CommandResult();

            // check licence remainning
            Server thisServer = _dataStore.GetCurrentServer();
            if (thisServer == null)
                return false;

            if (!_dataStore.LicenseManager.IsServerAvailable(thisServer))
                return false;

            if (_dataStore.IsSourceDevice(sourceID))
            {
                try
                {
                    Device source = _dataStore.FindEntityByID<Device>(sourceID);
                    if (source == null)
                    {
                        Global.WriteLog("Can not restart network source : Source entity is NULL ( ID={0} )", sourceID);
                        return false;
                    }

                    Global.WriteLog("Restart connecting to the IP device  : Name={3} SourceID={0} [Network Address={1},PORT={2}] command={4}(0:Reconnect, 1:kill Process)", source.DeviceID, source.NetAddress, source.Port, source.DeviceName, 0);

                    return _deviceService.RestartSource(sourceID).Context.IsSucceed();                                            
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }

            return false;
        }

        /// <summary>
        /// Same checks as the one-argument overload, but the given command is logged and passed
        /// through to the service.
        /// </summary>
        public bool RestartSource(int sourceID, int command)
        {
            CommandResult result = new CommandResult();

            // check licence remainning
            Server thisServer = _dataStore.GetCurrentServer();
            if (thisServer == null)
                return false;

            if (!_dataStore.LicenseManager.IsServerAvailable(thisServer))
                return false;

            if (_dataStore.IsSourceDevice(sourceID))
            {
                try
                {
                    Device source = _dataStore.FindEntityByID<Device>(sourceID);
                    if (source == null)
                    {
                        Global.WriteLog("Can not restart network source : Source entity is NULL ( ID={0} )", sourceID);
                        return false;
                    }

                    Global.WriteLog("Restart connecting to the IP device  : Name={3} SourceID={0} [Network Address={1},PORT={2}] command={4}(0:Reconnect, 1:kill Process)", source.DeviceID, source.NetAddress, source.Port, source.DeviceName, command);

                    return _deviceService.RestartSource(sourceID, command).Context.IsSucceed();                    
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }

            return false;
        }

        /// <summary>
        /// Disabled devices are skipped. The standby flag is passed on as areStartStandbyDevice, so
        /// in standby mode the standby devices get through StartSource's standby check.
        /// </summary>
        public void StartAllSources(bool isStandByDevice)
        {
            _dataStore.EnumSourceDevice((entityType, entity) =>
            {
                if (!((Device)entity).Enabled)
                    return true;

                bool isEntityStandBy = _dataStore.IsStandByDevice((Device)entity);

                // Equivalent to isEntityStandBy == isStandByDevice.
                if ((isEntityStandBy && isStandByDevice != false) || (!isEntityStandBy && !isStandByDevice))
                    StartSource(entity.ID, isStandByDevice, false);

                return true;
            });
        }

        /// <summary>
        /// No Enabled filter is applied, so disabled devices of the chosen kind are stopped too.
        /// </summary>
        public void StopAllSources(bool isStandByDevice)
        {
            _dataStore.EnumSourceDevice((entityType, entity) =>
            {
                bool isEntityStandBy = _dataStore.IsStandByDevice((Device)entity);

                if ((isEntityStandBy && isStandByDevice != false ) || (!isEntityStandBy && !isStandByDevice))
                    StopSource(entity.ID);

                return true;
            });
        }

        /// <summary>
        /// Handles only enabled standby devices that belong to the given storage server. Each one's
        /// settings are pushed first, using the first non-null of camera, audio, sensor or relay,
        /// and it is then started in standby mode, which claims FailoverServerID for this server.
        /// </summary>
        public void StartStandbySources(int storageServerID)
        {
            SortedBindingList<Device> devices = new SortedBindingList<Device>(); 

            _dataStore.EnumSourceDevice((entityType, entity) =>
            {
                Device device = (Device)entity;
                if (device.Enabled && device.StorageServerID == storageServerID)
                {
                    bool isStandByDevice = _dataStore.IsStandByDevice(device);

                    // if start stand-by device.
                    if (isStandByDevice)
                    {
                        // update device.
                        if (device.Camera != null)
                            UpdateCameraSettings(device.Camera, false);
                        else if (device.Audio != null)
                            UpdateAudioSettings(device.Audio, false);
                        else if (device.Sensor != null)
                            UpdateSensorSettings(device.Sensor, false);
                        else if (device.Relay != null)
                            UpdateRelaySettings(device.Relay, false);

                        // Starting with the standby flag true lets StartSource accept the standby
                        // device and record this server as its failover server.
                        StartSource(entity.ID, true, false);
                    }
                }

                return true;
            });
        }

        /// <summary>
        /// Stops every standby device of the given storage server, enabled or not. StopSource
        /// clears FailoverServerID where this server held it.
        /// </summary>
        public void StopStandbySources(int storageServerID)
        {
            _dataStore.EnumSourceDevice((entityType, entity) =>
            {
                Device device = (Device)entity;
                if (device.StorageServerID == storageServerID)
                {
                    bool isStandByDevice = _dataStore.IsStandByDevice(device);

                    // if  stop stand-by device.
                    if (isStandByDevice)
                        StopSource(entity.ID);
                }

                return true;
            });
        }

        /// <summary>
        /// Only standby sources that this server currently runs, meaning their FailoverServerID
        /// equals its ServerID, are stopped. Standby devices registered but never started are left
        /// alone.
        /// </summary>
        public void StopAllStandbySources()
        {
            Server thisServer = _dataStore.GetCurrentServer();
            if (thisServer == null)
            {
                LogWriter.WriteLogEntry("StopAllStandbySources FAIL! => Server entity is NULL");
                return;
            }

            _dataStore.EnumSourceDevice((entityType, entity) =>
            {
                Device device = (Device)entity;
                bool isStandByDevice = _dataStore.IsStandByDevice(device);

                // if stop enable stand-by device.
                if (isStandByDevice && (device.FailoverServerID == thisServer.ServerID))
                    StopSource(entity.ID);

                return true;
            });
        }

        /// <summary>
        /// Returns true only when the device is registered by this call. It returns false when the
        /// device is not IP, is already registered under its DeviceID, is neither local nor
        /// standby, has no model, or when anything throws.
        /// </summary>
        public bool AddSourceDevice(Device device)
        {
            try
            {
                if (device.IsIPDevice && !_dataStore.IsSourceDevice(device.DeviceID))
                {
                    // check local deivie
                    bool isLocalDevice = _dataStore.IsLocalDevice(device);

                    // check stand-by device.
                    bool isStandByDevice = false;
                    // A local device is created with the standby flag false without consulting
                    // IsStandByDevice. A non-local device must be a standby device or it is
                    // refused.
                    if (!isLocalDevice)
                    {
                        isStandByDevice = _dataStore.IsStandByDevice(device);
                        if (!isStandByDevice)
                            return false;
                    }
                    
                    NetworkDeviceModel deviceModel = _dataStore.FindEntity<NetworkDeviceModel>("DeviceModelID", device.DeviceModelID);
                    if (deviceModel != null)
                    {
                        // The changing notification comes before configuration and the changed
                        // notification after registration. An exception in between means the
                        // changed notification is never sent.
                        NotifyServerDataChanging(TypeOfDataChange.StateChanged, device);

                        Global.WriteLog(string.Format("Configuration the IP device settings : Name={0} SourceID={1} [Network Address={2}, PORT={3}, Model={4}]", device.DeviceName, device.DeviceID, device.NetAddress, device.Port, device.DeviceModelName ));

                        // update ip address for DDNS use.
                        if (NetUtilities.IsIPAddress(device.NetAddress))
                        {
                            device.IP = device.NetAddress;
                            NotifyOfDataChange(device);
                        }
                        else
                        {
                            IPAddress ipaddr = Utilities.GetIpFromHost(device.NetAddress);
                            if (ipaddr != null)
                            {
                                device.IP = ipaddr.ToString();
                                NotifyOfDataChange(device);
                            }
                        }

                        // maximum device reconnect interval.
                        int maxReconnInterval = 120;
                        // If reading the setting throws, the exception is logged and the default
                        // of 120 is kept.
                        try { maxReconnInterval = Properties.Settings.Default.MaxReconnectInterval; }
                        catch (Exception ex) { LogWriter.WriteLogEntry(ex); }


                        _deviceService.CreateSource(
                                                        device.DeviceID,
                                                        deviceModel.DSIDeviceTypeID,
                                                        deviceModel.DSIDeviceModelID,
                                                        device.NetAddress,
                                                        device.Port,
                                                        device.LoginName,
                                                        device.Password,
                                                        deviceModel.MaxStreamCount,
                                                        maxReconnInterval,
                                                        isStandByDevice);

                        // The data store records the source only after CreateSource returns. A
                        // throw there leaves the device unregistered, so a later call passes the
                        // IsSourceDevice check again.
                        _dataStore.AddSourceDevice( device);

                        NotifyServerDataChanged(TypeOfDataChange.StateChanged, device);

                        return true;
                    }
                    else
                    {
                        Global.WriteLog(string.Format("FAIL to configuration the IP device because device model not found!, SourceID={0}, Device Model={1}", device.DeviceID, device.DeviceModelID));
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is logged with the DeviceID, and the method falls through
                // to return false.
                Global.WriteLog(string.Format("FAIL to configuration the IP device because exception :  SourceID={0}, Message={1}", device.DeviceID, ex.Message));
            }

            return false;
        }
        #endregion
    }
}
