/*
 * Holds the storage server's in-memory copy of configuration entities and adds server-specific
 * bookkeeping on top of it. LoadAllData clears and reloads every entity type from the data
 * service, then works out which Server and StorageServer records belong to this process.
 * SaveToFileCache and LoadFromFileCache write and restore the same store as a binary header
 * followed by a deflate-compressed serialization. A snapshot cache of cloned entities, source and
 * child device ID lists, motion-detect flags and resized camera previews each lock their own
 * collection. Custom-field writes go through a queue to one lazily started background thread, and
 * shared files are checked, downloaded or deleted when the data service reports changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Runtime.CompilerServices;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Common.Exceptions;
using System.ComponentModel;
using License = Teldalia.Common.Entities.License;
using System.IO.Compression;

namespace Teldalia.Servers.StorageServer.DataObjects
{
    using StorageServer = Teldalia.Common.Entities.StorageServer;

    /// <summary>
    /// This class encapsulates all Storage Server DataStore activities.
    /// </summary>
    public class SSDataStore : TeldaliaDataStore, ISSDataStore
    {
        /// <summary>
        /// Header marker and format number written first in the cache file; LoadFromFileCache
        /// returns false without deleting the file when either does not match.
        /// </summary>
        private const uint CACHE_FOURCC = 0x12345678;
        private const uint CACHE_VERSION = 0x10000001;

        /// <summary>
        /// A value of 0 or less means no server ID is configured, so UpdateCurrentServer skips the
        /// ID lookup and searches for a storage server on the local host.
        /// </summary>
        private int _thisServerID = 0;
        /// <summary>
        /// Gets/sets the id of the current server process.
        /// </summary>
        public int ThisServerID
        {
            get { return _thisServerID; }
            set
            {
                // A new ID always re-resolves the cached Server and StorageServer pair. This keeps
                // GetCurrentServer and GetCurrentStorageServer from returning records for the old
                // ID.
                if (_thisServerID != value)
                {
                    _thisServerID = value;
                    UpdateCurrentServer();
                }
                else
                {
                    // Setting the same ID again re-resolves only when the cached pair is missing
                    // or inconsistent. An example is a Server whose StorageServer is no longer the
                    // cached one, which can happen after a reload replaces entity instances.
                    if ((_thisServer == null) || (_thisStorageServer == null) ||
                        (_thisServer.StorageServer == null) || (_thisServer.StorageServer.ID != _thisStorageServer.ID))
                    {
                        UpdateCurrentServer();
                    }
                }
            }
        }

        /// <summary>
        /// Device IDs registered as source (top-level) and child devices. Each list is locked on
        /// itself, and its entries have a cloned Device in _cachedForCurrentData while registered.
        /// </summary>
        List<int> _sourceDeviceList = new List<int>();
        List<int> _childDeviceList = new List<int>();

        /// <summary>
        /// Set through GatewayServerID or restored from the cache file header; SaveToFileCache
        /// writes it back out.
        /// </summary>
        private int _gatewayServerID = 0;

        /// <summary>
        /// Only ever assigned from the cache file header in LoadFromFileCache.
        /// </summary>
        private string _gatewayServerAddress = "";

        /// <summary>
        /// Resolved together by UpdateCurrentServer. After it returns true, both are non-null and
        /// _thisServer is the StorageServer's own Server record.
        /// </summary>
        private Server _thisServer = null;
        private StorageServer _thisStorageServer = null;

        /// <summary>
        /// Stays false while LoadAllData runs and after it fails. LoadFromFileCache does not change
        /// it.
        /// </summary>
        private bool _isDataLoaded = false;
        private bool _isDataSaveToCache = true;
        /// <summary>
        /// DateTime.MinValue until a caller assigns the start time.
        /// </summary>
        private DateTime _serverStartedTime = DateTime.MinValue;

        /// <summary>
        /// Null until LoadAllData reaches its end, because the manager is built from the freshly
        /// loaded SystemSetting list.
        /// </summary>
        private SystemSettingsManager _systemSettings;

        public int GatewayServerID
        {
            get { return _gatewayServerID; }
            set { _gatewayServerID = value; }
        }

        public SystemSettingsManager SystemSettings
        {
            get { return _systemSettings; }
        }

        public DateTime ServerStartedTime
        {
            get { return _serverStartedTime; }
            set { _serverStartedTime = value; }
        }

        public bool IsAutoRestartTour
        {
            get
            {
                // Any exception, including a value SettingConverter cannot convert, is swallowed,
                // and the method falls through to false. Only the first matching setting row is
                // read.
                try
                {
                    SortedBindingList<SystemSetting> settings = GetEntityList<SystemSetting>().Filter(EntityField.SystemSetting_Attribute, SystemSettingNames.GlobalSystemSetting_AutoRestartTour.ToString());
                    if (settings.Count > 0)
                    {
                        return SettingConverter.ToBool(settings[0].Value);
                    }
                }
                catch
                {
                }
                // Returned both when no AutoRestartTour setting exists and when reading it throws.
                return false;
            }
        }

        public int AutoRestartTourTime
        {
            get
            {
                // Like IsAutoRestartTour, this reads only the first matching row and treats any
                // exception as a missing setting.
                try
                {
                    SortedBindingList<SystemSetting> settings = GetEntityList<SystemSetting>().Filter(EntityField.SystemSetting_Attribute, SystemSettingNames.GlobalSystemSetting_AutoRestartTourTime.ToString());
                    if (settings.Count > 0)
                    {
                        return SettingConverter.ToInt(settings[0].Value);
                    }
                }
                catch
                {
                }
                // Default used when the setting is absent or cannot be converted.
                return 5;
            }
        }

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataService">The IDataService object to use for communicating with the database.</param>
        public SSDataStore(IDataService dataService)
            : base(dataService)
        {
            // The data service must implement ISSDataService. The 'as' cast yields null otherwise,
            // and the event subscription then throws NullReferenceException. Dispose removes this
            // handler.
            ISSDataService ssDataService = dataService as ISSDataService;
            ssDataService.SharedFileChanged += new SharedFileChangedEventHandler(SSDataStore_SharedFileChanged);
        }
        #endregion

        #region Data Related Functions.

        #region Load Data
        /// <summary>
        /// Loads all the records of one entity type.
        /// </summary>
        private void LoadEntityData<T>() where T : TeldaliaBase
        {
            // Both flags are passed as true for every entity type loaded in LoadAllData.
            LoadEntityList<T>(true, true /* isCommitChanges */);
        }

        /// <summary>
        /// Loads all the record from all the tables managed by DataStore.
        /// </summary>
        public Boolean LoadAllData()
        {
            try
            {
                // Cleared first so IsDataLoaded reports false for the whole reload. A failure
                // anywhere leaves it false.
                _isDataLoaded = false;

                // The previous contents are discarded before any type is loaded. If an exception
                // occurs partway, the store is left holding only the types loaded so far.
                this.Clear();
                AutoResetFieldChanges = false;
                IncludeEntityOnDeleteEvent = true;
                LoadEntityData<Site>();
                LoadEntityData<Server>();
                LoadEntityData<ServerSetting>();
                LoadEntityData<StorageServer>();
                LoadEntityData<SSFailover>();
                LoadEntityData<StreamingRelayServer>();
                LoadEntityData<Schedule>();
                LoadEntityData<TimeCoverage>();
                LoadEntityData<WeekCoverage>();
                LoadEntityData<RecordingSchedule>();
                LoadEntityData<DeviceType>();
                LoadEntityData<DeviceModel>();
                LoadEntityData<NetworkDeviceModel>();
                LoadEntityData<Manufacturer>();
                LoadEntityData<Device>();
                LoadEntityData<Camera>();
                LoadEntityData<Audio>();
                LoadEntityData<Relay>();
                LoadEntityData<Sensor>();
                LoadEntityData<DeviceSetting>();
                LoadEntityData<Tour>();
                LoadEntityData<CameraItem>();
                LoadEntityData<PresetTour>();
                LoadEntityData<Resolution>();
                LoadEntityData<VideoAnalysisSetting>();
                LoadEntityData<TrackingCoordinatesSetting>();
                LoadEntityData<CameraAudioConnection>();
                LoadEntityData<NetworkDrive>();
                LoadEntityData<RecordingStorage>();
                LoadEntityData<RecordingSpace>();
                LoadEntityData<RecordingDevice>();
                LoadEntityData<Backup>();
                LoadEntityData<BackupStorage>();
                LoadEntityData<StartedBackup>();
                LoadEntityData<User>();
                LoadEntityData<Role>();
                LoadEntityData<UserRole>();
                LoadEntityData<Permission>();
                LoadEntityData<DevicePermission>();
                LoadEntityData<SitePermission>();
                LoadEntityData<SystemPermission>();
                LoadEntityData<SharedFile>();
                LoadEntityData<ActionGroup>();
                LoadEntityData<ActionType>();
                LoadEntityData<ActionItem>();
                LoadEntityData<Alarm>();
                LoadEntityData<EventGroup>();
                LoadEntityData<EventType>();
                LoadEntityData<Event>();
                LoadEntityData<EventAction>();
                LoadEntityData<Resource>();
                LoadEntityData<ResourceText>();
                LoadEntityData<Language>();
                LoadEntityData<SystemSetting>();
                LoadEntityData<License>();
                LoadEntityData<PTZCalibrationSetting>();
                LoadEntityData<PTZCalibrationZoomSetting>();

                // Server and StorageServer records must already be loaded, so the current-server
                // lookup only happens after every list is filled. Its result decides whether the
                // whole load counts as successful.
                _isDataLoaded = UpdateCurrentServer();

                // Built after SystemSetting is loaded, so the manager sees the new rows.
                _systemSettings = new SystemSettingsManager(this);

                return _isDataLoaded;
            }
            catch
            {
                // Every exception from loading or resolving ends here. The method returns false
                // and SystemSettings keeps its previous value.
                LogWriter.WriteLogEntry("SSDataStore", "Can't load Teldalia Data", LogType.File);
                return false;
            }
        }

        /// <summary>
        /// Resolves this process's records in two stages. The first stage takes the Server with
        /// _thisServerID and its StorageServer. If the ID is 0 or less, the Server is missing, or
        /// it has no StorageServer, the second stage picks the first storage-type Server on the
        /// local host that has a StorageServer row. The fallback does not change _thisServerID. It
        /// returns true only when both records are found and linked.
        /// </summary>
        private bool UpdateCurrentServer()
        {
            try
            {
                // Both references are cleared up front, so a failed lookup never leaves a stale
                // pair from an earlier call.
                _thisServer = null;
                _thisStorageServer = null;
                if (_thisServerID > 0)
                {
                    _thisServer = FindEntityByID<Server>(_thisServerID);
                    if (_thisServer != null)
                        _thisStorageServer = _thisServer.StorageServer;
                }
                // The configured ID gave a complete pair, so the local-host search is skipped.
                if ((_thisServer != null) && (_thisStorageServer != null))
                    return true;
                _thisStorageServer = FindLocalServer();
            }
            catch (Exception e)
            {
                // An exception is logged, and the code below still runs to decide the outcome from
                // whatever _thisStorageServer now holds.
                Global.WriteLog("Cannot update Server record", e);
            }
            if (_thisStorageServer == null)
            {
                _thisServer = null;
                Global.WriteLog("Cannot find the StorageServer record");
                return false;
            }
            // The Server is taken from the StorageServer found by the fallback, so the two
            // references always describe the same server.
            _thisServer = _thisStorageServer.Server;
            if (_thisServer == null)
            {
                Global.WriteLog("Cannot find the Server record for this Storage Server");
                _thisStorageServer = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Check that the Data has been correctly loaded or updated
        /// </summary>
        /// <returns>true if loaded correctly</returns>
        public bool IsDataLoaded()
        {
            return _isDataLoaded;
        }

        public bool IsDataSaveToCache
        {
            get { return _isDataSaveToCache; }
            set { _isDataSaveToCache = value; }
        }
        #endregion //Load Data

        /// <summary>
        /// Unsubscribes with a new delegate instance for the same method. Delegate equality
        /// compares target and method, so this removes the handler added in the constructor.
        /// </summary>
        public override void Dispose()
        {
            ISSDataService ssDataService = DataService as ISSDataService;
            ssDataService.SharedFileChanged -= new SharedFileChangedEventHandler(SSDataStore_SharedFileChanged);
            base.Dispose();
        }

        /// <summary>
        /// Holds DateTime.Ticks read from the cache file header, which is the local time the file
        /// was saved. Only LoadFromFileCache sets it.
        /// </summary>
        public long CacheDateTime;

        /// <summary>
        /// Serializes SaveToFileCache and LoadFromFileCache so one cannot read the file while the
        /// other is rewriting it.
        /// </summary>
        private Object lockAccessToCache = new Object();

        public void SaveToFileCache()
        {
            // Refreshes the current server references before the store is serialized.
            GetCurrentServer();
            lock (lockAccessToCache)
            {
                try
                {
                    Utilities.CreateDirectory(GlobalProperties.StorageServerDataFolder);
                    // FileMode.Create truncates an existing cache, so a failed write leaves a
                    // partial file. LoadFromFileCache deletes a file that fails to deserialize.
                    using (FileStream strm = new FileStream(Global.StorageLocalCacheFilename, FileMode.Create))
                    {
                        using (BinaryWriter bw = new BinaryWriter(strm))
                        {
                            // The header fields are written in this order: marker, format number,
                            // gateway ID, server ID, save time in ticks, then two length-prefixed
                            // strings. LoadFromFileCache reads them back in exactly this order.
                            bw.Write(CACHE_FOURCC);
                            bw.Write(CACHE_VERSION);
                            bw.Write(_gatewayServerID);
                            bw.Write(_thisServerID);
                            bw.Write(DateTime.Now.Ticks);
                            bw.Write("127.0.0.1");
                            bw.Write("1.5.0.34566");

                            // leaveOpen is true, so disposing the deflate stream flushes the
                            // compressed block without closing the FileStream; the outer
                            // BinaryWriter then closes the file. The compressed data therefore
                            // follows the uncompressed header in the same file.
                            using (DeflateStream compressStream = new DeflateStream(strm, CompressionMode.Compress, true))
                            {
                                Serialize(compressStream);
                                ((ISSDataService)DataService).StoreToMemoryCache(this);
                                _isDataSaveToCache = true;
                                Global.WriteLog(string.Format("Saved data to the local cache file ({0})", "StorageDataCache.cfg"));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Only the message is logged, and _isDataSaveToCache is left unchanged.
                    Global.WriteLog(string.Format("Cannot save data to the local cache: ({0})", e.Message));
                }
            }
        }

        public bool LoadFromFileCache()
        {
            // The caller gets true only when the header matches and the compressed body
            // deserializes without error.
            lock (lockAccessToCache)
            {
                if (File.Exists(Global.StorageLocalCacheFilename))
                {
                    try
                    {
                        using (FileStream strm = new FileStream(Global.StorageLocalCacheFilename, FileMode.Open))
                        {
                            using (BinaryReader br = new BinaryReader(strm))
                            {
                                uint readFourCC = br.ReadUInt32();
                                // A wrong marker or format number returns false and leaves the
                                // file in place. Disposing the using blocks closes the stream.
                                if (readFourCC != CACHE_FOURCC)
                                    return false;
                                uint version = br.ReadUInt32();
                                if (version != CACHE_VERSION)
                                    return false;
                                _gatewayServerID = br.ReadInt32();
                                _thisServerID = br.ReadInt32();
                                CacheDateTime = br.ReadInt64();
                                // The header fields are read back in the order SaveToFileCache
                                // wrote them. The ID fields overwrite the current values before
                                // the version string is checked.
                                _gatewayServerAddress = br.ReadString();
                                string savedVersion = br.ReadString();
                                // A version string mismatch is handled differently from a marker
                                // mismatch. The file is deleted so the next start does not try it
                                // again. The stream is closed first because an open handle would
                                // block File.Delete.
                                if (savedVersion != "1.5.0.34566")
                                {
                                    Global.WriteLog("Remove Local Cahge File [Cache version mismatch]");
                                    strm.Close();
                                    File.Delete(Global.StorageLocalCacheFilename);
                                    return false;
                                }

                                // leaveOpen is true because the FileStream is still owned by the
                                // outer using blocks.
                                using (DeflateStream compressStream = new DeflateStream(strm, CompressionMode.Decompress, true))
                                {
                                    Deserialize(compressStream);

                                    // Every entity of every schema type has its custom fields
                                    // reset after deserialization, so those values do not come
                                    // from the file.
                                    foreach (EntitySchema entitySchema in TeldaliaSchema.EntitySchemas.Values)
                                    {
                                        ISortedBindingList entitys = GetEntityListByType(entitySchema.EntityType);
                                        if (entitys != null)
                                        {
                                            foreach (TeldaliaBase entity in entitys)
                                            {
                                                entity.ResetAllCustomFields();
                                            }
                                        }
                                    }
                                    ((ISSDataService)DataService).StoreToMemoryCache(this);
                                    _isDataSaveToCache = true;
                                    Global.WriteLog(String.Format("Data successfully loaded from the local cache file ({0}).", "StorageDataCache.cfg"));
                                }
                            }
                        }
                        return true;
                    }
                    catch (Exception e)
                    {
                        Global.WriteLog("Cannot load local cache data", e);
                        // A file that cannot be read or deserialized is deleted. The store may
                        // already hold partly deserialized data when this happens.
                        File.Delete(Global.StorageLocalCacheFilename);
                    }
                }
            }
            // Also reached when the cache file does not exist.
            return false;
        }
        #endregion //Data Related Functions.

        #region Utility functions
        /// <summary>
        /// Event backing fields. The accessors are Synchronized, which locks on this instance so
        /// concurrent subscribe and unsubscribe calls do not lose handlers.
        /// </summary>
        private StorageServerDataChangeHandler _serverDataChanging;

        public event StorageServerDataChangeHandler ServerDataChanging
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _serverDataChanging += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _serverDataChanging -= value; }
        }

        private StorageServerDataChangeHandler _serverDataChanged;

        public event StorageServerDataChangeHandler ServerDataChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _serverDataChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _serverDataChanged -= value; }
        }

        /// <summary>
        /// Raises ServerDataChanging with the change type and the entity before and after. Nothing
        /// happens when no handler is attached.
        /// </summary>
        public void OnServerDataChanging(TypeOfDataChange typeOfChange, TeldaliaBase oldEntity, TeldaliaBase newEntity)
        {
            if (_serverDataChanging != null)
            {
                _serverDataChanging(typeOfChange, oldEntity, newEntity);
            }
        }

        /// <summary>
        /// Counterpart of OnServerDataChanging that raises ServerDataChanged.
        /// </summary>
        public void OnServerDataChanged(TypeOfDataChange typeOfChange, TeldaliaBase oldEntity, TeldaliaBase newEntity)
        {
            if (_serverDataChanged != null)
            {
                _serverDataChanged(typeOfChange, oldEntity, newEntity);
            }
        }

        /// <summary>
        /// Keeps a clone per entity type and ID. The cached copy is a clone, so later edits to the
        /// live entity do not alter it, and the comparison can detect changes. For example, the
        /// first call for Device 7 stores a clone and returns true. A second call with equal fields
        /// returns false. After a field changes it replaces the clone and returns true.
        /// </summary>
        public bool UpdateCache(TeldaliaBase entity)
        {
            Dictionary<int, TeldaliaBase> entities;
            lock (_cachedForCurrentData)
            {
                if (!_cachedForCurrentData.ContainsKey(entity.EntityType))
                {
                    entities = new Dictionary<int, TeldaliaBase>();
                    _cachedForCurrentData.Add(entity.EntityType, entities);
                }
                else
                {
                    entities = _cachedForCurrentData[entity.EntityType];
                }
                if (!entities.ContainsKey(entity.ID))
                {
                    entities.Add(entity.ID, entity.Clone());
                    return true;
                }
                else
                {
                    if (!entities[entity.ID].AreFieldsEqual(entity))
                    {
                        entities[entity.ID] = entity.Clone();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The nested IsEntityExsitsInCache call takes the same lock again, which Monitor allows on
        /// the same thread. Returns false when the type or ID was never cached.
        /// </summary>
        public bool DeleteCache(EntityType entityType, int ID)
        {
            lock (_cachedForCurrentData)
            {
                if (IsEntityExsitsInCache(entityType, ID))
                {
                    _cachedForCurrentData[entityType].Remove(ID);
                    return true;
                }
            }
            return false;
        }

        public bool IsEntityExsitsInCache(EntityType entityType, int ID)
        {
            bool result;
            lock (_cachedForCurrentData)
            {
                // Both levels are checked, because a type dictionary may exist while the ID is
                // absent.
                result = _cachedForCurrentData.ContainsKey(entityType) && _cachedForCurrentData[entityType].ContainsKey(ID);
            }
            return result;
        }

        public bool IsEntityExsitsInCache(TeldaliaBase entity)
        {
            return IsEntityExsitsInCache(entity.EntityType, entity.ID);
        }

        /// <summary>
        /// The dictionary instance is also the lock object for every cache method. Entries are
        /// clones made by UpdateCache, never live store entities.
        /// </summary>
        private Dictionary<EntityType, Dictionary<int, TeldaliaBase>> _cachedForCurrentData = new Dictionary<EntityType, Dictionary<int, TeldaliaBase>>();
        /// <summary>
        /// Returns the cached clone itself, not a copy, so a caller that changes it also changes
        /// what later AreFieldsEqual comparisons see. Returns null when the entity is not cached.
        /// </summary>
        public TeldaliaBase FindEntityFromCache(EntityType entityType, int ID)
        {
            lock (_cachedForCurrentData)
            {
                if (IsEntityExsitsInCache(entityType, ID))
                {
                    // This read happens inside the lock, so the entry cannot be removed between
                    // the check and the read.
                    return _cachedForCurrentData[entityType][ID];
                }
            }
            return null;
        }

        /// <summary>
        /// False both when the entity is not cached and when any field differs from the cached
        /// snapshot.
        /// </summary>
        public bool AreFieldEqualWithCachedEntity(TeldaliaBase entityToCompare)
        {
            TeldaliaBase entity = FindEntityFromCache(entityToCompare.EntityType, entityToCompare.ID);
            return (entity != null) && (entity.AreFieldsEqual(entityToCompare));
        }

        /// <summary>
        /// The handler runs while the cache lock is held, and returning false stops the enumeration
        /// early. A handler that adds or removes entries of the same type would change the
        /// dictionary under the foreach, which throws InvalidOperationException.
        /// </summary>
        public void EnumCachedEntity(EntityType entityType, EnumEntityHandler enumHandler)
        {
            lock (_cachedForCurrentData)
            {
                if (_cachedForCurrentData.ContainsKey(entityType))
                {
                    foreach (TeldaliaBase entity in _cachedForCurrentData[entityType].Values)
                    {
                        if (!enumHandler(entityType, entity))
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// IDs of devices currently marked by SetMotionDetectSchedule, locked on the list itself.
        /// </summary>
        private List<int> _motionDetectDevices = new List<int>();

        public bool IsMotionDetectSchedule(int deviceID)
        {
            lock (_motionDetectDevices)
            {
                return _motionDetectDevices.Contains(deviceID);
            }
        }

        /// <summary>
        /// The call has no effect when the flag already matches, so the list never holds duplicate
        /// IDs.
        /// </summary>
        public void SetMotionDetectSchedule(int deviceID, bool enableMotionDetect)
        {
            lock (_motionDetectDevices)
            {
                if (enableMotionDetect)
                {
                    if (!_motionDetectDevices.Contains(deviceID))
                    {
                        _motionDetectDevices.Add(deviceID);
                    }
                }
                else
                {
                    if (_motionDetectDevices.Contains(deviceID))
                    {
                        _motionDetectDevices.Remove(deviceID);
                    }
                }
            }
        }

        public bool IsSourceDevice(int sourceID)
        {
            lock (_sourceDeviceList)
            {
                return _sourceDeviceList.Contains(sourceID);
            }
        }

        /// <summary>
        /// The cached clone is refreshed even when the ID is already registered. Only a newly added
        /// ID returns true.
        /// </summary>
        public bool AddSourceDevice(Device sourceDevice)
        {
            UpdateCache(sourceDevice);
            lock (_sourceDeviceList)
            {
                if (!_sourceDeviceList.Contains(sourceDevice.DeviceID))
                {
                    _sourceDeviceList.Add(sourceDevice.DeviceID);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the ID and its cached Device together, but only when the ID is registered as a
        /// source. Child and source IDs share one cache per Device ID.
        /// </summary>
        public bool DeleteSourceDevice(int sourceID)
        {
            lock (_sourceDeviceList)
            {
                if (_sourceDeviceList.Contains(sourceID))
                {
                    _sourceDeviceList.Remove(sourceID);
                    DeleteCache(EntityType.Device, sourceID);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks only in the snapshot cache. It returns the clone only when it has no parent
        /// (ParentDeviceID 0), so a cached child ID gives null.
        /// </summary>
        public Device FindSourceDevice(int deviceID)
        {
            Device device = (Device)FindEntityFromCache(EntityType.Device, deviceID);
            if ((device != null) && (device.ParentDeviceID == 0))
            {
                return device;
            }
            return null;
        }

        /// <summary>
        /// The IDs are copied under the lock and the handler is called outside it, so handlers may
        /// register or remove devices. Each ID is resolved to the live store entity rather than the
        /// cached clone. IDs no longer in the store are skipped.
        /// </summary>
        public void EnumSourceDevice(EnumEntityHandler enumHandler)
        {
            List<int> devices = new List<int>();
            lock (_sourceDeviceList)
            {
                devices.AddRange(_sourceDeviceList);
            }
            foreach (int deviceID in devices)
            {
                Device device = FindEntityByID<Device>(deviceID);
                if (device != null)
                {
                    if (!enumHandler(EntityType.Device, device))
                        break;
                }
            }
        }

        /// <summary>
        /// Works the same way as EnumSourceDevice, over the child device list.
        /// </summary>
        public void EnumChildDevice(EnumEntityHandler enumHandler)
        {
            List<int> devices = new List<int>();
            lock (_childDeviceList)
            {
                devices.AddRange(_childDeviceList);
            }
            foreach (int deviceID in devices)
            {
                Device device = FindEntityByID<Device>(deviceID);
                if (device != null)
                {
                    if (!enumHandler(EntityType.Device, device))
                        break;
                }
            }
        }

        public bool IsChildDevice(int deviceID)
        {
            lock (_childDeviceList)
            {
                return _childDeviceList.Contains(deviceID);
            }
        }

        public bool AddChildDevice(Device childDevice)
        {
            UpdateCache(childDevice);
            lock (_childDeviceList)
            {
                if (!_childDeviceList.Contains(childDevice.DeviceID))
                {
                    _childDeviceList.Add(childDevice.DeviceID);
                    return true;
                }
            }
            return false;
        }

        public bool DeleteChildDevice(int deviceID)
        {
            lock (_childDeviceList)
            {
                if (_childDeviceList.Contains(deviceID))
                {
                    _childDeviceList.Remove(deviceID);
                    DeleteCache(EntityType.Device, deviceID);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike FindSourceDevice, this returns any cached Device for the ID, whether or not it is
        /// a child.
        /// </summary>
        public Device FindChildDevice(int deviceID)
        {
            return (Device)FindEntityFromCache(EntityType.Device, deviceID);
        }

        /// <summary>
        /// This and the following checks answer true only for IDs registered as child devices. The
        /// type flag is then read from the live store entity, not from the cached clone.
        /// </summary>
        public bool IsCameraDevice(int deviceID)
        {
            if (IsChildDevice(deviceID))
            {
                Device device = FindEntityByID<Device>(deviceID);
                return (device != null) && device.IsCamera;
            }
            return false;
        }

        public bool IsAudioDevice(int deviceID)
        {
            if (IsChildDevice(deviceID))
            {
                Device device = FindEntityByID<Device>(deviceID);
                return (device != null) && device.IsAudioIn;
            }
            return false;
        }

        public bool IsSensorDevice(int deviceID)
        {
            if (IsChildDevice(deviceID))
            {
                Device device = FindEntityByID<Device>(deviceID);
                return (device != null) && device.IsSensor;
            }
            return false;
        }

        public bool IsRelayDevice(int deviceID)
        {
            if (IsChildDevice(deviceID))
            {
                Device device = FindEntityByID<Device>(deviceID);
                return (device != null) && device.IsRelay;
            }
            return false;
        }

        public bool IsSpeakerDevice(int deviceID)
        {
            if (IsChildDevice(deviceID))
            {
                Device device = FindEntityByID<Device>(deviceID);
                return (device != null) && device.IsAudioOut;
            }
            return false;
        }

        /// <summary>
        /// A device is active here when this storage server owns it, or when its source device
        /// names this server as failover. A child uses its parent's FailoverServerID. For example,
        /// with StorageServerID 3, current storage server 5, and a parent whose FailoverServerID
        /// equals the current ServerID, the result is true. Returns false when the current server
        /// cannot be resolved.
        /// </summary>
        public bool IsActiveDevice(Device device)
        {
            StorageServer currentServer = GetCurrentStorageServer();
            if (currentServer != null)
            {
                if (device.StorageServerID == currentServer.StorageServerID)
                    return true;

                Device sourceDevice = device.ParentDevice;
                if (sourceDevice == null)
                    sourceDevice = device;

                if (sourceDevice.FailoverServerID == currentServer.ServerID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// False when the device has no StorageServer record, even if its StorageServerID matches.
        /// </summary>
        public bool IsLocalDevice(Device device)
        {
            return (device.StorageServer != null) && IsLocalStorageServer(device.StorageServerID);
        }

        /// <summary>
        /// Only devices owned by another storage server can be standby here. The failover rows are
        /// looked up by the source device ID, which is the parent ID or the device's own ID when
        /// ParentDeviceID is 0.
        /// </summary>
        public bool IsStandByDevice(Device device)
        {
            if (device.StorageServer != null)
            {
                int sourceID = device.ParentDeviceID;
                if (sourceID == 0)
                    sourceID = device.ID;

                StorageServer currentServer = GetCurrentStorageServer();
                if ((currentServer != null) && (device.StorageServerID != currentServer.StorageServerID))
                {
                    SortedBindingList<SSFailover> failovers = GetEntityList<SSFailover>().Filter(EntityField.SSFailover_DeviceID, sourceID);
                    foreach (SSFailover f in failovers)
                    {
                        if (f.FailoverSSID == currentServer.ID)
                        {
                            return true;
                        }
                    }
                    failovers = GetEntityList<SSFailover>().Filter(EntityField.SSFailover_FailoverSSID, device.StorageServer.ID);
                    foreach (SSFailover f in failovers)
                    {
                        if (f.FailoverSSID == currentServer.ID)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public bool IsLocalServer(int ServerID)
        {
            Server currentServer = GetCurrentServer();
            return (currentServer != null) && (currentServer.ServerID == ServerID);
        }

        public bool IsLocalStorageServer(int StorageServerID)
        {
            StorageServer currentServer = GetCurrentStorageServer();
            return (currentServer != null) && (currentServer.StorageServerID == StorageServerID);
        }

        /// <summary>
        /// Re-resolves when nothing is cached or when the cached record belongs to a different
        /// server ID. It can still return null if resolution fails.
        /// </summary>
        public StorageServer GetCurrentStorageServer()
        {
            if ((_thisStorageServer == null) || (_thisStorageServer.ServerID != _thisServerID))
            {
                UpdateCurrentServer();
            }
            return _thisStorageServer;
        }

        /// <summary>
        /// Same refresh rule as GetCurrentStorageServer, applied to the Server record.
        /// </summary>
        public Server GetCurrentServer()
        {
            if ((_thisServer == null) || (_thisServer.ServerID != _thisServerID))
            {
                UpdateCurrentServer();
            }
            return _thisServer;
        }

        /// <summary>
        /// Picks the lowest Priority among media control servers flagged IsGatewayBRANELOR. Ties
        /// keep the first one in list order, so priorities 3, 1, 1 select the first server with 1.
        /// Returns null when none qualify.
        /// </summary>
        public Server FindGatewayBRANELOR()
        {
            SortedBindingList<Server> servers = GetEntityList<Server>();
            Server gateway = null;
            foreach (Server server in servers)
            {
                if (server.IsGatewayBRANELOR && (server.ServerType == ServerType.MediaControlServer))
                {
                    if (gateway == null)
                    {
                        gateway = server;
                    }
                    else if (server.Priority < gateway.Priority)
                    {
                        gateway = server;
                    }
                }
            }
            return gateway;
        }
        #endregion //Utility functions

        #region Support Functions
        /// <summary>
        /// Returns the first storage-type Server on the local host that has a matching
        /// StorageServer row. Servers without one are skipped, and null means none qualified.
        /// </summary>
        private StorageServer FindLocalServer()
        {
            foreach (Server svr in GetEntityList<Server>().Filter(EntityField.Server_ServerType, ServerType.StorageServer))
            {
                if (svr.IsLocalHost())
                {
                    StorageServer storageServer = GetEntityList<StorageServer>().Find(EntityField.StorageServer_ServerID, svr.ID);
                    if (storageServer != null)
                    {
                        return storageServer;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// An empty hostname, or a LookupServer failure of any kind, gives null instead of an
        /// exception.
        /// </summary>
        private StorageServer LookupStorageServer(string hostname)
        {
            if (hostname != "")
            {
                SortedBindingList<StorageServer> servers = GetEntityList<StorageServer>();
                Server server = null;
                try
                {
                    server = LookupServer(hostname, ServerType.StorageServer);
                }
                catch
                {
                }
                if (server != null)
                {
                    return servers.Find("ServerID", server.ServerID);
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the first Server in list order that is the same host and has the requested type.
        /// Unlike LookupStorageServer, it throws EntityNotFoundException instead of returning null.
        /// </summary>
        private Server LookupServer(string hostname, ServerType type)
        {
            Server foundServer = null;
            SortedBindingList<Server> servers = GetEntityList<Server>();
            foreach (Server server in servers)
            {
                if (server.IsSameHost(hostname) && (server.ServerType == type))
                {
                    foundServer = server;
                    break;
                }
            }
            if (foundServer == null)
            {
                throw new EntityNotFoundException(SeverityLevel.Critical, LoggingLevel.Normal, "SSDataStore", "Server not found: " + hostname);
            }
            return foundServer;
        }
        #endregion //Support functions

        #region Custom Field Update thread.
        /// <summary>
        /// Set by StartCustomFieldUpdateThread and cleared when the worker exits, so a later
        /// enqueue can start a new one.
        /// </summary>
        private Thread _customFieldUpdateThread = null;

        private Queue<TeldaliaBase> _customFieldUpdateList = new Queue<TeldaliaBase>();

        /// <summary>
        /// Signalled after each enqueue. Because it is auto-reset, several Set calls made during
        /// one drain still wake the worker for one more pass.
        /// </summary>
        private AutoResetEvent _customFieldUpdateEvent = new AutoResetEvent(false);

        private void CustomFieldUpdateThreadProc()
        {
            try
            {
                while (true)
                {
                    // After waking, the worker drains the whole queue under the queue lock.
                    // Producers block in UpdateCustomField until the drain, including the data
                    // service calls, finishes.
                    if (_customFieldUpdateEvent.WaitOne())
                    {
                        lock (_customFieldUpdateList)
                        {
                            while (_customFieldUpdateList.Count > 0)
                            {
                                TeldaliaBase entity = _customFieldUpdateList.Dequeue();
                                if (DataService is ISSDataService)
                                {
                                    ((ISSDataService)DataService).UpdateCustomField(entity);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Reached only when the loop exits by an exception. Clearing the field lets the
                // next UpdateCustomField start a replacement thread.
                _customFieldUpdateThread = null;
            }
        }

        /// <summary>
        /// Called only while the queue lock is held, so two producers cannot both see null and
        /// start two workers. IsBackground keeps the worker from holding the process open at exit.
        /// </summary>
        private void StartCustomFieldUpdateThread()
        {
            if (_customFieldUpdateThread == null)
            {
                _customFieldUpdateThread = new Thread(new ThreadStart(CustomFieldUpdateThreadProc));
                _customFieldUpdateThread.IsBackground = true;
                _customFieldUpdateThread.Start();
            }
        }

        /// <summary>
        /// Null entities are ignored, and nothing is queued unless the data service implements
        /// ISSDataService. The event is set after the lock is released, so the woken worker can
        /// take the lock right away.
        /// </summary>
        public void UpdateCustomField(TeldaliaBase entity)
        {
            if (entity == null) return;
            if (DataService is ISSDataService)
            {
                lock (_customFieldUpdateList)
                {
                    _customFieldUpdateList.Enqueue(entity);
                    StartCustomFieldUpdateThread();
                }
                _customFieldUpdateEvent.Set();
            }
        }

        /// <summary>
        /// Runs synchronously on the caller's thread and bypasses the queue and the worker thread.
        /// </summary>
        public void UpdateCustomField(ISortedBindingList entities)
        {
            ((ISSDataService)DataService).UpdateCustomField(entities);
        }
        #endregion

        #region Preview image
        /// <summary>
        /// One preview per device ID, locked on the dictionary itself. Each PreviewData holds a
        /// bitmap resized by ResizeImage and is disposed when replaced or removed.
        /// </summary>
        private Dictionary<int, SSTypes.PreviewData> dicCameraPreviewImages = new Dictionary<int, SSTypes.PreviewData>();

        public bool ExistPreviewImage(int deviceID)
        {
            lock (dicCameraPreviewImages)
            {
                return dicCameraPreviewImages.ContainsKey(deviceID);
            }
        }

        /// <summary>
        /// The returned Bitmap stays owned by the dictionary entry, which UpdatePreviewImage and
        /// RemovePreviewImage dispose.
        /// </summary>
        public Bitmap GetPreviewImage(int deviceID)
        {
            lock (dicCameraPreviewImages)
            {
                if (!ExistPreviewImage(deviceID))
                    return null;
                return dicCameraPreviewImages[deviceID].Bitmap;
            }
        }

        public SSTypes.PreviewData GetPreviewData(int deviceID)
        {
            lock (dicCameraPreviewImages)
            {
                if (!ExistPreviewImage(deviceID))
                    return null;
                return dicCameraPreviewImages[deviceID];
            }
        }

        /// <summary>
        /// Stretches the whole source into exactly width by height with the source pixel format,
        /// without keeping the aspect ratio; for example, 1920x1080 into 320x240 squeezes the width
        /// more than the height. The source bitmap is not disposed and stays the caller's.
        /// </summary>
        private Bitmap ResizeImage(Bitmap srcBitmap, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height, srcBitmap.PixelFormat);
            using (Graphics gp = Graphics.FromImage(bitmap))
            {
                gp.DrawImage(srcBitmap, new Rectangle(0, 0, width, height), new Rectangle(0, 0, srcBitmap.Width, srcBitmap.Height), GraphicsUnit.Pixel);
            }
            return bitmap;
        }

        /// <summary>
        /// The caller keeps ownership of the bitmap passed in, since only the resized copy is
        /// stored. An existing entry is disposed before it is replaced, and each entry's capture
        /// time is set to DateTime.Now.
        /// </summary>
        public void UpdatePreviewImage(int deviceID, Bitmap bitmap, Size previewImageSize)
        {
            lock (dicCameraPreviewImages)
            {
                if (dicCameraPreviewImages.ContainsKey(deviceID))
                {
                    dicCameraPreviewImages[deviceID].Dispose();
                    dicCameraPreviewImages[deviceID] = new SSTypes.PreviewData(DateTime.Now, ResizeImage(bitmap, previewImageSize.Width, previewImageSize.Height));
                }
                else
                {
                    dicCameraPreviewImages.Add(deviceID, new SSTypes.PreviewData(DateTime.Now, ResizeImage(bitmap, previewImageSize.Width, previewImageSize.Height)));
                }
            }
        }

        /// <summary>
        /// True when no preview exists or when it is at least the threshold old. For example, a
        /// preview captured 10 seconds ago with a 5 second threshold needs updating, and a zero
        /// threshold always returns true.
        /// </summary>
        public bool NeedUpdatePreviewImage(int deviceID, TimeSpan refreshPreviewThreshold)
        {
            SSTypes.PreviewData previewData = GetPreviewData(deviceID);
            if (previewData == null)
            {
                return true;
            }
            if ((DateTime.Now - previewData.CapturedTime) >= refreshPreviewThreshold)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing for unknown IDs; the entry is disposed before the key is removed.
        /// </summary>
        public void RemovePreviewImage(int deviceID)
        {
            lock (dicCameraPreviewImages)
            {
                if (!dicCameraPreviewImages.ContainsKey(deviceID))
                    return;

                if (dicCameraPreviewImages[deviceID] != null)
                    dicCameraPreviewImages[deviceID].Dispose();

                dicCameraPreviewImages.Remove(deviceID);
            }
        }

        public void RemoveAllPreviewImages()
        {
            lock (dicCameraPreviewImages)
            {
                foreach (SSTypes.PreviewData imgData in dicCameraPreviewImages.Values)
                {
                    imgData.Dispose();
                }
                dicCameraPreviewImages.Clear();
            }
        }
        #endregion

        #region SharedFile
        /// <summary>
        /// An Undefined type is first treated as EventAction. The type is then masked with
        /// EventAction, and the file counts as loadable only when the mask result is not Undefined.
        /// </summary>
        private bool IsLoadableSharedFile(SharedFile sharedFile)
        {
            SharedTypeEnum shrType = sharedFile.SharedType;
            if (sharedFile.SharedType == SharedTypeEnum.Undefined) shrType = SharedTypeEnum.EventAction;

            shrType = SharedTypeEnum.EventAction & shrType;
            if (shrType == SharedTypeEnum.Undefined) return false;

            return true;
        }

        /// <summary>
        /// Only files not marked invalid and passing the EventAction mask are checked. A failed
        /// check deletes the local copy, but only WAV files are downloaded again, synchronously on
        /// this thread.
        /// </summary>
        public void LoadSharedFiles()
        {
            foreach (SharedFile sharedFile in GetEntityList<SharedFile>())
            {
                if (!sharedFile.IsInvalid && IsLoadableSharedFile(sharedFile))
                {
                    // 유저 파일이 쓰여진 확인을 한다.
                    if (!sharedFile.VerifySharedFile(sharedFile.LocalPath))
                    {
                        // 못쓰인 파일 제거 뒤, 다시 다운로드 받는다.
                        if (sharedFile.DeleteFile(sharedFile.LocalPath) && sharedFile.FileType == FileType.WAV)
                        {
                            DownloadSharedFile(sharedFile);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Files already marked invalid are left alone. A failed check with no local file present
        /// returns without marking, so only an existing file that fails verification is marked
        /// invalid locally.
        /// </summary>
        public void InvalidateSharedFile(SharedFile sharedFile)
        {
            if (sharedFile.IsInvalid) return;

            if (!sharedFile.VerifySharedFile(sharedFile.LocalPath))
            {
                if (!File.Exists(sharedFile.LocalPath))
                {
                    // 못쓰인 파일이 없다고 판단.
                    return;
                }
                sharedFile.IsInvalid = true;
            }
            else
            {
                sharedFile.IsInvalid = true;
                ((IRemoteDataServiceAdapter)DataService).UpdateCustomField(sharedFile);
            }
        }

        /// <summary>
        /// Convenience overload with no progress or completion callbacks.
        /// </summary>
        public BackgroundWorker UploadSharedFileAsync(SharedFile sharedFile)
        {
            return UploadSharedFileAsync(sharedFile, null, null);
        }

        /// <summary>
        /// Blocks until the download finishes. DownloadSharedFileAsync starts the same transfer
        /// without waiting.
        /// </summary>
        public void DownloadSharedFile(SharedFile sharedFile)
        {
            sharedFile.DownloadFile(this.DataService as ISharedFileProvider);
        }

        public void DownloadSharedFileAsync(SharedFile sharedFile)
        {
            sharedFile.DownloadFileAsync(this.DataService as ISharedFileProvider);
        }

        public BackgroundWorker UploadSharedFileAsync(SharedFile sharedFile, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate)
        {
            return sharedFile.UploadFileAsync(this.DataService as ISharedFileProvider, this, sharedFile, progressDelegate, completedDelegate);
        }

        /// <summary>
        /// Handles shared-file events from the data service. A deletion removes the local file at
        /// the path built from the relative path, and delete errors are logged, not thrown. An
        /// addition starts a background download only for a known, loadable file that is not
        /// already on disk. Other change types are ignored.
        /// </summary>
        private void SSDataStore_SharedFileChanged(object sender, SharedFileChangedEventArgs e)
        {
            if (e.DataChangeType == TypeOfDataChange.DataDeleted)
            {
                string filepath = SharedFile.GetLocalPath(e.RelativePath);
                if(File.Exists(filepath) == false)
                {
                    return;
                }
                try
                {
                    File.Delete(filepath);
                    LogWriter.WriteLogEntry(String.Format("Removed shared file : {0}", filepath));
                }
                catch (Exception ex)
                {

                    LogWriter.WriteLogEntry(ex);
                }
            }
            else if (e.DataChangeType == TypeOfDataChange.DataAdded)
            {
                // The shared file is looked up by ID in the loaded list, so an event for a record
                // not yet loaded is logged and skipped.
                SharedFile sharedFile = GetEntityList<SharedFile>().FindByID(e.SharedFileID);
                if (sharedFile == null)
                {
                    LogWriter.WriteLogEntry(String.Format("Can't find shared file ({0})", e.SharedFileID), LogType.File);
                    return;
                }
                if (!IsLoadableSharedFile(sharedFile) || File.Exists(sharedFile.LocalPath)) return;
                DownloadSharedFileAsync(sharedFile);
            }
        }

        /// <summary>
        /// Passes the current SharedFile list and the files folder to
        /// SharedFile.RemoveUnusedSharedFiles.
        /// </summary>
        public void RemoveUnusedSharedFiles()
        {
            SharedFile.RemoveUnusedSharedFiles(GetEntityList<SharedFile>(), GlobalProperties.FilesFolder);
        }
        #endregion
        /// <summary>
        /// Returns false in three cases. The first is IsConnected on a Device that is local or
        /// standby here. The second is any custom property on a Camera whose Device is local or
        /// standby. The third is ServerStartedTime on any Server. A Camera with no Device returns
        /// true, as do all other entity types and fields.
        /// </summary>
        protected override bool AreUpdateCustomField(TeldaliaBase entity, FieldValueChange fieldValueChange)
        {
            switch (entity.EntityType)
            {
                case EntityType.Device:
                    Device device = (Device)entity;
                    if (IsLocalDevice(device) || IsStandByDevice(device))
                    {
                        if (fieldValueChange.Field.FieldName == "IsConnected")
                            return false;
                    }
                    break;
                case EntityType.Camera:
                    Camera camera = (Camera)entity;
                    if (camera.Device == null)
                        return true;
                    if (IsLocalDevice(camera.Device) || IsStandByDevice(camera.Device))
                    {
                        if (fieldValueChange.Field.IsCustomProp)
                            return false;
                    }
                    break;

                case EntityType.Server:
                    Server server = (Server)entity;
                    if (fieldValueChange.Field.FieldName == "ServerStartedTime")
                        return false;
                    break;

                default:
                    break;
            }
            return true;
        }
    }
}
