/*
 * Keeps this storage server's running hardware (source devices, child devices, and their camera,
 * audio, sensor and relay settings) in step with data-store add, update and delete notifications,
 * and routes camera and relay actions. Initialize must run first: it stores the server proxy and
 * data store, hands the video adapter to the device service, and builds the tour, traffic, tracker
 * and IVCP helpers. The three OnData handlers switch on entity type and call the add, update,
 * start, stop and delete helpers, often refreshing or dropping cache entries as they go. Failover
 * entities decide whether this server takes over another server's devices or releases them.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Threading;
using System.Net.Sockets;
using System.ComponentModel;
using License = Teldalia.Common.Entities.License;

using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Protocols;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Library.VideoAnalysis;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.SubSystems.Handlers;

#endregion

namespace Teldalia.Servers.StorageServer.SubSystems
{
    using StorageServer = Teldalia.Common.Entities.StorageServer;

	internal partial class SSHardwareSubSystem : ISSHardwareSubSystem
	{
		#region Member variables

        const int PTZLOCKTIMEOUT = 5000;

		private ISSDataStore _dataStore;
		private ISSServerProxy _serverProxy;
		private IVideoAdapter _videoAdapter;
		/// <summary>
		/// Has no video adapter until Initialize assigns teldaliaCore, so it cannot drive hardware
		/// before then.
		/// </summary>
		private CoreServiceDevice _deviceService = new CoreServiceDevice();
        private UDPVCA5RuleEngine _vcaRuleEngine = new UDPVCA5RuleEngine();
        private Dictionary<int, Timer> _requestMoveClickTimer = new Dictionary<int, Timer>();
        private Dictionary<int, DeviceStatusWarning> _deviceStatusWarning = new Dictionary<int, DeviceStatusWarning>();
        private Dictionary<int, MotionSetting> _motionSettings = new Dictionary<int, MotionSetting>();

        /// <summary>
        /// The helpers below stay null until Initialize creates them, so notifications that reach
        /// them (for example a Tour deletion) assume Initialize has already run.
        /// </summary>
        SSCameraTourHandler _tourHandler;
        SSTrafficFlowAnalyzer _trafficAnalyzer;
        SSCameraTrackerManger _SSCameraTrackerManger;
        private IVCPSettingManager _ivcpSettingManager;

        // PTZ Locking
        private bool _isInitialized;
        private bool isLoading;
        private int nCameraCount = 0;
        private object ptzLockObject = new Object();
        private Dictionary<int, Camera> _ptzLockedCameraList = new Dictionary<int, Camera>();
        private Dictionary<int, Camera> _ptzActivityCameraList = new Dictionary<int, Camera>();
        private Dictionary<int, String> _talkDeviceList = new Dictionary<int, string>();
        private Thread _ptzLockExpireCheckThread;
        private Thread _trackingRestartThread;
        private Thread _ptzActionRecordThread;
        private Dictionary<int, DateTime> _trackingPauseList = new Dictionary<int, DateTime>();
        private Dictionary<int, DateTime> lastEventTimes = new Dictionary<int, DateTime>();
        private Dictionary<int, Dictionary<string, LPREventInfo>> _LPREventList = new Dictionary<int, Dictionary<string, LPREventInfo>>();
        private Dictionary<int, PTZActionRecord> _cameraPTZActionRecords = new Dictionary<int, PTZActionRecord>();
		#endregion

		#region Constructor and Destructor

		/// <summary>
		/// Does no setup; all wiring happens in Initialize, which needs the proxy and data store.
		/// </summary>
		public SSHardwareSubSystem()
        {
        }

		#endregion

		#region ISSHardwareSubSystem Implements

		/// <summary>
		/// Runs the setup only once: the first call returns true, and later calls return false
		/// without replacing the proxy, store or helpers. After Uninitialize the flag is cleared,
		/// so a later call builds fresh helpers.
		/// </summary>
		public bool Initialize(ISSServerProxy serverProxy, ISSDataStore dataStore)
		{
			if (!_isInitialized)
			{
				_serverProxy = serverProxy;
				_dataStore = dataStore;

				// The adapter must be fetched before it is handed to the device service on the
				// next line.
				_videoAdapter = _serverProxy.GetVideoAdapter();
				_deviceService.teldaliaCore = _videoAdapter;

				// Tour Handler.
				_tourHandler = new SSCameraTourHandler(dataStore);

                // TrafficAnalyzerr
                _trafficAnalyzer = new SSTrafficFlowAnalyzer(serverProxy, dataStore);

                // Camera Tracker
                _SSCameraTrackerManger = new SSCameraTrackerManger(_dataStore, this);

				// IVCP Setting.
				_ivcpSettingManager = new IVCPSettingManager(_dataStore);
				// Handlers are attached here and detached in Uninitialize; detaching with new
				// delegates works because delegate equality compares the target and the method.
				_ivcpSettingManager.ServerChanged += new IVCPServerChanged(ivcpSettingManager_ServerChanged);
				_ivcpSettingManager.CameraChanged += new IVCPCameraChanged(ivcpSettingManager_CameraChanged);

				// The flag is set only after all helpers exist, so IsInitialized never reports a
				// half-built subsystem.
				_isInitialized = true;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Does nothing when not initialized. Background checks are stopped before the IVCP
		/// handlers are detached, and the helper objects are left in place.
		/// </summary>
		public void Uninitialize()
		{
			if (_isInitialized)
			{
                StopPtzLockExpireCheck();
                StopTrackingAutoRestart();

                _ivcpSettingManager.ServerChanged -= new IVCPServerChanged(ivcpSettingManager_ServerChanged);
                _ivcpSettingManager.CameraChanged -= new IVCPCameraChanged(ivcpSettingManager_CameraChanged);

                _isInitialized = false;
			}
		}

		public bool IsInitialized()
		{
			return _isInitialized;
		}

		/// <summary>
		/// Returns whether the action was handled; any group other than Camera or Relay gives
		/// false.
		/// </summary>
		public bool OnExecuteAction(ActionMessage actionMessage, ActionGroupEnum actionGroup)
		{
			switch (actionGroup)
			{
				case ActionGroupEnum.Camera:
					return ExecuteCameraAction(actionMessage);

				case ActionGroupEnum.Relay:
					return ExecuteRelayAction(actionMessage);

				default:
					return false;
			}
		}

		/// <summary>
		/// Schedule and server-data changes need no handling here; these three members are empty
		/// implementations.
		/// </summary>
		public void OnScheduleChanged(Schedule schedule, bool IsRise, String timeZone)
		{
        }

        public void OnServerDataChanging(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData)
		{
		}

		public void OnServerDataChanged(TypeOfDataChange typeOfChange, TeldaliaBase oldData, TeldaliaBase newData)
		{
		}

		/// <summary>
		/// A null entity is ignored. Each case casts the entity to the type named by its
		/// EntityType, so the two must agree.
		/// </summary>
		public void OnDataAdded(TeldaliaBase entity)
		{
			if (entity == null)
				return;

			switch (entity.EntityType)
			{
				case EntityType.Camera:
					AddCamera((Camera)entity);
					break;

				case EntityType.Audio:
					AddAudio((Audio)entity);
					break;

				case EntityType.Relay:
					AddRelay((Relay)entity);
					break;

				case EntityType.Sensor:
					AddSensor((Sensor)entity);
					break;

				case EntityType.Device:
					// The device is registered even when disabled, but it is started only if
					// registration succeeded and Enabled is true.
					if (AddSourceDevice((Device)entity) && ((Device)entity).Enabled)
					{
						StartSource(((Device)entity).DeviceID);
					}
					break;

                case EntityType.DeviceSetting:
                    DeviceSetting setting = (DeviceSetting)entity;
                    // Only settings of registered camera devices matter. The cache is refreshed
                    // first, then the IVCP manager re-reads that device's value.
                    if (_dataStore.IsCameraDevice(setting.DeviceID))
                    {
                        _dataStore.UpdateCache(setting);
                        _ivcpSettingManager.UpdateSettingValue(setting.DeviceID);
                    }
                    break;

                case EntityType.VideoAnalysisSetting:
                    SetupMotionDetectionAllCamerasRelatedVASetting((VideoAnalysisSetting)entity);
                    break;

                case EntityType.Event:
                    Event evt = (Event)entity;
                    // Only device-sourced LPR detection events on a registered camera reconfigure
                    // LPR. The event is cached only when the device and its camera are found.
                    if ((evt.EventSourceType == EventSourceType.Device) && evt.EventTypeEnum == EventTypeEnum.LPRDetection)
                    {
                        if (_dataStore.IsCameraDevice(evt.DeviceID))
                        {
                            Device evtDevice = _dataStore.FindEntityByID<Device>(evt.DeviceID);
                            if (evtDevice != null && evtDevice.Camera != null)
                            {
                                SetupLPR(evtDevice.Camera);
                                _dataStore.UpdateCache(evt);
                            }
                        }
                    }
                    break;

                case EntityType.License:
                    License lic = (License)entity;
                    // Only an UDPVCAPCOpen license for this server reinitializes the analytics
                    // engine; other licenses are ignored.
                    if ((lic.LicenseType == LicenseType.UDPVCAPCOpen) && (lic.ServerID == _dataStore.ThisServerID))
                    {
                        _dataStore.UpdateCache(lic);
                        InitializeUDPAnalyticsEngine();

                        LogWriter.WriteLogEntry(String.Format(" VCA License Added : LicenseID={0}, LicenseKey={1}", lic.ID, lic.LicenseKey));
                    }
                    break;

                case EntityType.SSFailover:
                    SSFailover failover = (SSFailover)entity;
                    StorageServer thisStorageServer = _dataStore.GetCurrentStorageServer();

                    // The failover rule is cached whatever it names. Devices are loaded only when
                    // this server is the rule's failover target.
                    _dataStore.UpdateCache(entity);

                    if (failover.FailoverSSID == thisStorageServer.StorageServerID)
                    {
                        // A rule that carries a StorageServer takes over a whole server's standby
                        // devices. A rule that carries a Device takes over one top-level device
                        // and its children.
                        if (failover.StorageServer != null)
                        {
                            LoadStandbyDevicesForSpecificServer(thisStorageServer, failover.StorageServer);
                        }
                        else if (failover.Device != null)
                        {
                            // Add failover Parent device(POD).
                            Device parentDevice = failover.Device;

                            // Acts only for a top-level device (no parent) that is not yet
                            // registered as a source, so a repeated notification adds nothing
                            // twice.
                            if (parentDevice.ParentDeviceID == 0 &&
                                _dataStore.IsSourceDevice(parentDevice.ID) == false)
                            {
                                // Add Parent Device.
                                if (AddSourceDevice(parentDevice))
                                {
                                    if (parentDevice.Camera != null)
                                    {
                                        AddCamera(parentDevice.Camera);
                                    }

                                    // Add Child devices.
                                    SortedBindingList<Device> childDevices = _dataStore.GetEntityList<Device>().Filter(EntityField.Device_ParentDeviceID, failover.DeviceID);
                                    foreach (Device childDevice in childDevices)
                                    {
                                        if (childDevice.Camera != null)
                                        {
                                            AddCamera(childDevice.Camera);
                                        }
                                        else if (childDevice.Audio != null)
                                        {
                                            AddAudio(childDevice.Audio);
                                        }
                                        else if (childDevice.Sensor != null)
                                        {
                                            AddSensor(childDevice.Sensor);
                                        }
                                        else if (childDevice.Relay != null)
                                        {
                                            AddRelay(childDevice.Relay);
                                        }
                                    }

									// The device is started only if it is enabled and its
									// FailoverServerID already names this server; otherwise it is
									// only registered.
									if (parentDevice.Enabled && parentDevice.FailoverServerID == thisStorageServer.ServerID)
                                    {
                                        StartSource(parentDevice.ID);
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
		}

        public void OnDataUpdated(TeldaliaBase entity, EntityChanges fieldChanges)
		{
			// Both the entity and the change set must be present. A null change set skips every
			// case, even those that never read it.
			if (entity == null)
				return;

            if (fieldChanges == null)
                return;

			switch (entity.EntityType)
			{
				case EntityType.Device:
					Device device = (Device)entity;
					bool isSourceDevice = _dataStore.IsSourceDevice(device.DeviceID);
					bool isChildDevice = _dataStore.IsChildDevice(device.DeviceID);
					bool isThisServerDevice = _dataStore.IsLocalStorageServer(device.StorageServerID);
                    
					// Devices owned by this server or held as standby are added or updated. Any
					// other device that is still registered as a source has moved away and is
					// removed.
					if (isThisServerDevice || _dataStore.IsStandByDevice(device))
					{
						if (isSourceDevice)
						{
							// A source change takes precedence. An enable toggle is acted on only
							// when the source itself is unchanged, so a change to both is handled
							// by UpdateSourceDevice alone.
							if (IsSourceChanged(device))
							{
								UpdateSourceDevice(device);
							}
							else if (device.EnabledChanged())
							{
								if (device.Enabled)
								{
									StartSource(device.DeviceID);
								}
								else
								{
									StopSource(device.DeviceID);
								}
							}
						}
						else if (device.ParentDeviceID == 0)
						{
							AddSourceDevice(device);
							if (device.Enabled)
							{
								StartSource(device.DeviceID);
							}
						}

						// Update Child Device
						if (isChildDevice)
						{
							if (IsChildDeviceUpdated(device))
							{
								UpdateChildDevice(device);
							}
						}
                        else if (device.DeviceModel != null)
						{
							// A device with a model that is not yet a child is added as a child if
							// it has a parent or is itself a camera. A top-level camera is
							// therefore both a source and a child.
							if (device.ParentDeviceID != 0 || device.IsCamera)
							{
								AddChildDevice(device);
							}
						}
					}
					else if (isSourceDevice)
					{
                        // Reached when the device belongs elsewhere and is not a standby here, for
                        // example after being reassigned to another server.
                        DeleteSourceDevice(device.DeviceID);
					}
					break;

				case EntityType.Camera:
					Camera camera = (Camera)entity;
					
					// Each settings update applies only if the device is registered for that kind
					// and the relevant fields actually changed.
					if (_dataStore.IsCameraDevice(camera.DeviceID) &&
                        IsCameraChanged(camera))
					{
						UpdateCameraSettings(camera, true);
					}
					break;

				case EntityType.Audio:
					Audio audio = (Audio)entity;
					
					if (_dataStore.IsAudioDevice(audio.DeviceID) &&
                        IsAudioChanged(audio))
					{
						UpdateAudioSettings(audio, true);
					}
					break;

				case EntityType.Sensor:
					Sensor sensor = (Sensor)entity;
					
					if (_dataStore.IsSensorDevice(sensor.DeviceID) &&
                        IsSensorChanged(sensor))
					{
						UpdateSensorSettings(sensor, true);
					}
					break;

				case EntityType.Relay:
					Relay relay = (Relay)entity;
					
					if (_dataStore.IsRelayDevice(relay.DeviceID) &&
                        IsRelayChanged(relay))
					{
						UpdateRelaySettings(relay, true);
					}
					break;

                case EntityType.DeviceSetting:
                    DeviceSetting setting = (DeviceSetting)entity;
                    if (_dataStore.IsCameraDevice(setting.DeviceID))
                    {
                        _dataStore.UpdateCache(setting);
                        _ivcpSettingManager.UpdateSettingValue(setting.DeviceID);
                    }
                    break;

                case EntityType.VideoAnalysisSetting:
                    // The motion setup is redone only when the analysis setting really changed,
                    // which avoids reconfiguring on unrelated field edits.
                    if (IsVideoAnalysisSettingChanged((VideoAnalysisSetting) entity))
                    {
                        SetupMotionDetectionAllCamerasRelatedVASetting((VideoAnalysisSetting)entity);
                    }
                    break;

                case EntityType.License:
                    License lic = (License)entity;
                    // Unlike the add case, an update reinitializes the engine only when the
                    // LicenseKey field is among the changes.
                    if ((lic.LicenseType == LicenseType.UDPVCAPCOpen)         &&
                        (lic.ServerID == _dataStore.ThisServerID)    &&
                        (fieldChanges.ContainsKey("LicenseKey")))
                    {
                        _dataStore.UpdateCache(lic);
                        InitializeUDPAnalyticsEngine();

                        LogWriter.WriteLogEntry(String.Format(" VCA License Updated : LicenseID={0}, LicenseKey={1}", lic.ID, lic.LicenseKey));
                    }
                    break;

                case EntityType.SSFailover:
                    SSFailover failover = (SSFailover)entity;
                    
                    // Updating a rule only refreshes the cache; devices already taken over are
                    // left as they are.
                    _dataStore.UpdateCache(entity);
                    break;

                case EntityType.SmartPolice:
                    SmartPolice psr = (SmartPolice)entity;
                    // Complete restarts the camera's source with the extra true argument. A lost
                    // connection or a stopped upload stops it, but only for a positive CameraID.
                    if (psr.ProgressType == SmartPolice.SmartPoliceProgressType.Complete)
                    {
                        Camera closedCamera = _dataStore.GetEntityList<Camera>().Find(EntityField.Camera_CameraID, psr.CameraID);
                        if (closedCamera != null)
                        {
                            StartSource(closedCamera.DeviceID, true);
                        }
                    }
                    else if (psr.IsConnected == false || psr.ProgressType == SmartPolice.SmartPoliceProgressType.UploadStreamStop)
                    {
                        if (psr.CameraID > 0)
                        {
                            Camera errorCamera = _dataStore.GetEntityList<Camera>().Find(EntityField.Camera_CameraID, psr.CameraID);
                            if (errorCamera != null)
                            {
                                StopSource(errorCamera.DeviceID);
                            }
                        }
                    }
                    break;
            }
		}

		/// <summary>
		/// Only the type and ID arrive here, so any detail of the deleted entity has to be read
		/// from the cache before its entry is dropped.
		/// </summary>
		public void OnDataDeleted(EntityType entityType, int deletedEntityID)
		{
			switch (entityType)
			{
				case EntityType.Device:
                    // Tracking and the preview image are cleared before the device is torn down.
                    // The child registration is removed before the source, and both calls run
                    // whatever kind the device was.
                    DisableObjectTracking(deletedEntityID);
                    _dataStore.RemovePreviewImage(deletedEntityID);
					DeleteChildDevice(deletedEntityID);
					DeleteSourceDevice(deletedEntityID);
					break;

                case EntityType.DeviceSetting:
                    // A setting missing from the cache needs no work. Otherwise its cache entry is
                    // dropped, then a camera device's IVCP value is refreshed.
                    DeviceSetting setting = (DeviceSetting)_dataStore.FindEntityFromCache(EntityType.DeviceSetting, deletedEntityID);
                    if (setting != null)
                    {
                        _dataStore.DeleteCache(EntityType.DeviceSetting, deletedEntityID);

                        if (_dataStore.IsCameraDevice(setting.DeviceID))
                        {
                            _ivcpSettingManager.UpdateSettingValue(setting.DeviceID);
                        }
                    }
                    break;

                case EntityType.VideoAnalysisSetting:
                    DisableMotionDetectionByVASettingID(deletedEntityID);
                    break;

                case EntityType.Event:
                    // When the device or camera cannot be found, the event's cache entry is kept;
                    // it is removed only after LPR has been reconfigured.
                    Event evt = (Event)_dataStore.FindEntityFromCache(entityType, deletedEntityID);
                    if (evt == null) break;
                    if ((evt.EventSourceType == EventSourceType.Device) && evt.EventTypeEnum == EventTypeEnum.LPRDetection)
                    {
                        if (_dataStore.IsCameraDevice(evt.DeviceID))
                        {
                            Device evtDevice = _dataStore.FindEntityByID<Device>(evt.DeviceID);
                            if (evtDevice != null && evtDevice.Camera != null)
                            {
                                SetupLPR(evtDevice.Camera);
                                _dataStore.DeleteCache(entityType, deletedEntityID);
                            }
                        }
                    }
                    break;

                case EntityType.License:
                    // The cached license is only read here. A matching UDPVCAPCOpen license for
                    // this server reinitializes the engine.
                    License lic = (License)_dataStore.FindEntityFromCache(entityType, deletedEntityID);
                    if ((lic != null) &&
                        (lic.LicenseType == LicenseType.UDPVCAPCOpen) &&
                        (lic.ServerID == _dataStore.ThisServerID))
                    {
                        InitializeUDPAnalyticsEngine();

                        LogWriter.WriteLogEntry(String.Format(" VCA License Deleted : LicenseID={0}, LicenseKey={1}", lic.ID, lic.LicenseKey));
                    }
                    break;

                case EntityType.Tour:
                    _tourHandler.StopTourByID(deletedEntityID);
                    break;

                case EntityType.SSFailover:
                    // The deleted rule is read from the cache and its entry removed. Devices are
                    // released only if this server was the rule's failover target.
                    SSFailover ssFailover = (SSFailover)_dataStore.FindEntityFromCache(entityType, deletedEntityID);
                    if (ssFailover != null)
                    {
                        _dataStore.DeleteCache(entityType, deletedEntityID);

                        StorageServer thisStorageServer = _dataStore.GetCurrentStorageServer();
                        if (ssFailover.FailoverSSID == thisStorageServer.StorageServerID)
                        {
                            if (ssFailover.StorageServer != null)
                            {
                                // Only failover rules still naming this server as standby count
                                // below; a device whose own ID appears in one of them is still in
                                // use and is kept.
                                SortedBindingList<SSFailover> failoverSettings = _dataStore.GetEntityList<SSFailover>().Filter(EntityField.SSFailover_FailoverSSID, thisStorageServer.ID);

                                // Don't remove Child Device(POC) if there are different failover rule for Child Device.
                                _dataStore.EnumChildDevice(delegate(EntityType type, TeldaliaBase entity)
                                {
                                    // A child's rule is looked up under its parent's ID, and a
                                    // top-level device uses its own ID. For example, child 42
                                    // under parent 7 checks the rules for 7, and top-level camera
                                    // 9 checks the rules for 9.
                                    Device device = (Device)entity;
                                    int parentID = device.ParentDeviceID;
                                    if (parentID == 0) parentID = device.DeviceID;

                                    // Only devices of the server named in the deleted rule are
                                    // considered; devices of other servers are left untouched.
                                    if (device.StorageServerID == ssFailover.StorageServerID)
                                    {
                                        bool isUsing = failoverSettings.Filter(EntityField.SSFailover_DeviceID, parentID).Count > 0;

                                        if (isUsing == false)
                                        {
                                            Device thisDevice = _dataStore.FindEntityByID<Device>(parentID);

                                            Console.WriteLine(String.Format("Failover Child device removed! DeviceName={0}/{1}, StorageServerID={2}", thisDevice.DeviceName, device.DeviceName, device.StorageServerID));
                                            DeleteChildDevice(entity.ID);
                                        }
                                        else
                                        {
                                            Console.WriteLine(String.Format("Failover Child still use! DeviceName={0}", device.DeviceName));
                                        }
                                    }
                                    return true;
                                });

                                // Don't remove Source Device(POD) if there are different failover rule for Source Device.
                                _dataStore.EnumSourceDevice(delegate(EntityType type, TeldaliaBase entity)
                                {
                                    Device device = (Device)entity;
                                    // For source devices the rule key is the device's own ID.
                                    int parentID = device.ID;

                                    if (device.StorageServerID == ssFailover.StorageServerID)
                                    {
                                        bool isUsing = failoverSettings.Filter(EntityField.SSFailover_DeviceID, parentID).Count > 0;

                                        if (isUsing == false)
                                        {
                                            // When this server had actually taken the device over,
                                            // its failover claim is cleared and it is marked
                                            // disconnected. These fields are persisted before the
                                            // source registration is removed.
                                            if (device.FailoverServerID == thisStorageServer.ServerID)
                                            {
                                                device.FailoverServerID = 0;
                                                device.IsConnected = false;
                                                _dataStore.UpdateCustomField(device);
                                            }

                                            // Source device always need to remove.
                                            DeleteSourceDevice(entity.ID);
                                        }
                                        else
                                        {
                                            Console.WriteLine(String.Format("Failover Source still use! DeviceName={0}", device.DeviceName));
                                        }
                                    }
                                    return true;
                                });
                            }
                            else if (ssFailover.Device != null)        // Source device failover.
                            {
                                Device device = ssFailover.Device;
                                // The device is released only if it is a top-level registered
                                // source and this server is not its default failover server. A
                                // default standby keeps the device even after the rule goes.
                                if (device.ParentDeviceID == 0 &&
                                    _dataStore.IsSourceDevice(device.ID) &&
                                    device.IsDefaultFailoverStorageServer(thisStorageServer.StorageServerID) == false)
                                {
                                    int count = _dataStore.GetEntityList<SSFailover>().Filter(EntityField.SSFailover_DeviceID, device.ID).Count;
                                    // The device is released only when no remaining rule names it.
                                    // For example, with two rules for device 5 and one deleted,
                                    // the count is 1 and the device stays.
                                    if (count == 0)
                                    {
                                        if (device.FailoverServerID == thisStorageServer.ServerID)
                                        {
                                            device.FailoverServerID = 0;
                                            device.IsConnected = false;
                                            _dataStore.UpdateCustomField(device);
                                        }

                                        DeleteSourceDevice(device.ID);
                                    }
                                }
                            }
                        }
                    }
                    break;
			}
		}

		#endregion
	}
}
