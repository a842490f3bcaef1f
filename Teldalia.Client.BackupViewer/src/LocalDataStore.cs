/*
 * Keeps the backup viewer's manufacturers, device models, network device models, devices, cameras
 * and device settings in the lists of TeldaliaDataStore. Given a data file path, the constructor
 * loads that file if it exists; otherwise it seeds manufacturers and models from DeviceInfos.csv
 * in the startup folder, and Dispose later saves to the same path. AddDeviceModel is the shared
 * step that turns one SupportDeviceModelInfo into a linked DeviceModel and NetworkDeviceModel;
 * both the CSV seeding and AddDsiModels use it. The user and system settings managers and the
 * key-map settings are created on first access, and both key-map settings reuse the single
 * UserSettings instance.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using System.ComponentModel;
using Teldalia.Common.Entities;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.Generic;
using System.IO;
using System.Data;
using Teldalia.Client.Shared.KeyMaps;

namespace Teldalia.Client.BackupViewer
{
    /// <summary>
    /// Client data store for the viewer. Its entity lists live in the base TeldaliaDataStore and
    /// are written to the data file when disposed.
    /// </summary>
    public class LocalDataStore : TeldaliaDataStore , Teldalia.Client.BackupViewer.Interface.IClientDataStore
    {
		const int MaxCount = 0;
		
        /// <summary>
        /// True only when the constructor found and loaded an existing data file. It stays false
        /// when no file was requested and when the CSV seed ran instead.
        /// </summary>
        private bool isSaveDataFileExist;
        /// <summary>
        /// Creates a store without a data file: nothing is loaded or seeded, and SaveToFile does
        /// nothing because the path stays empty.
        /// </summary>
        public LocalDataStore(IDataService dataService)
            : this(dataService,false,string.Empty)
        { }
        /// <summary>
        /// Stays empty unless a data file was requested. SaveToFile checks for emptiness to decide
        /// whether to write at all.
        /// </summary>
        private string dataFilePath = string.Empty;
        /// <summary>
        /// The base constructor runs first, so the entity lists exist before loading or seeding.
        /// When useDataFile is true but the file is missing, the path is still stored, so Dispose
        /// saves the seeded data there.
        /// </summary>
        public LocalDataStore(IDataService dataService, bool useDataFile, string _dataFilePath) : base(dataService)
        {
            if (useDataFile)
            {
                dataFilePath = _dataFilePath;
                if (File.Exists(dataFilePath))
                {
                    LoadFromFile(dataFilePath);
                    // Set only after LoadFromFile returns, so an exception while loading leaves
                    // the flag false and ends construction.
                    isSaveDataFileExist = true;
                }
                else
                {
                    // No saved file exists yet, so manufacturers and models are built from the CSV
                    // instead, if that file is present.
                    AddDeviceInfos();
                }
            }
        }

        

        /// <summary>
        /// Saves first, while the base store has not yet been disposed.
        /// </summary>
        public override void Dispose()
        {
            SaveToFile();
            base.Dispose();
        }

        /// <summary>
        /// 장치 종류(제품)를 추가합니다.
        /// </summary>
        public void AddDsiModels(Dictionary<int, Dictionary<int, SupportDeviceModelInfo>> dsiModels)
        {
            IDCounter counter = new IDCounter(Manafactures.Count + 1);
            foreach (KeyValuePair<int, Dictionary<int, SupportDeviceModelInfo>> manufacturePair in dsiModels)
            {
                foreach (KeyValuePair<int, SupportDeviceModelInfo> modelPair in manufacturePair.Value)
                {
                    SupportDeviceModelInfo modelInfo = modelPair.Value;
                    // Matches on ManufacturerID, so a newly created manufacturer takes the vendor
                    // code itself as its ID.
                    Manufacturer manf = Manafactures.Find(EntityField.Manufacturer_ManufacturerID, modelInfo.DeviceVendor);
                    if (manf == null)
                    {
                        manf = new Manufacturer();
                        manf.Name = modelInfo.DeviceVendorName;
                        manf.ID = modelInfo.DeviceVendor;
                        AddEntity<Manufacturer>(manf);
                    }
                    AddDeviceModel(manf, modelInfo);
                }
            }
        }

        /// <summary>
        /// Does nothing when no data file path was configured.
        /// </summary>
        public void SaveToFile()
        {
            if (!string.IsNullOrEmpty(dataFilePath))
            {
                base.SaveToFile(dataFilePath);
            }
        }

        /// <summary>
        /// Sorts the list descending by its ID field and takes the first entry. For example,
        /// devices with IDs 3, 9 and 5 sort to 9, 5, 3, giving 9. The result is 0 for an empty list
        /// and for any entity type other than Device, DeviceSetting or Camera.
        /// </summary>
        public int GetEntityLastID(EntityType entityType)
        {
            int lastID = 0;
            switch (entityType)
            {
                case EntityType.Device:
                    SortedBindingList<Device> deviceList = GetEntityList<Device>().Sort(EntityField.Device_DeviceID, ListSortDirection.Descending);
                    if (deviceList.Count > 0)
                        lastID = deviceList[0].DeviceID;
                    break;
                case EntityType.DeviceSetting:
                    SortedBindingList<DeviceSetting> deviceSettingList = GetEntityList<DeviceSetting>().Sort(EntityField.DeviceSetting_DeviceSettingID, ListSortDirection.Descending);
                    if (deviceSettingList.Count > 0)
                        lastID = deviceSettingList[0].DeviceSettingID;
                    break;
                case EntityType.Camera:
                    SortedBindingList<Camera> cameraList = GetEntityList<Camera>().Sort(EntityField.Camera_CameraID, ListSortDirection.Descending);
                    if (cameraList.Count > 0)
                        lastID = cameraList[0].CameraID;
                    break;
                default:
                    break;
            }

            return lastID;
        }

        /// <summary>
        /// Creates one DeviceModel and one NetworkDeviceModel from a model description and adds
        /// both to the store. Each ID is the current list count plus one. For example, 4 existing
        /// device models give ID 5. That value is the next unused ID only while existing IDs run 1
        /// to n without gaps.
        /// </summary>
        protected DeviceModel AddDeviceModel(Manufacturer manufacturer, SupportDeviceModelInfo model)
        {
            DeviceModel deviceModel = new DeviceModel();
            // Computed before either entity is added, so netModel.DeviceModelID below already
            // refers to the final DeviceModel ID.
            deviceModel.ID = GetEntityList<DeviceModel>().Count + 1;
            deviceModel.Manufacturer = manufacturer;
            deviceModel.ManufacturerID = manufacturer.ID;
            deviceModel.ModelName = model.DeviceModelName;
            deviceModel.DeviceTypeID = model.DeviceCategory;

            NetworkDeviceModel netModel = new NetworkDeviceModel();
            netModel.ID = GetEntityList<NetworkDeviceModel>().Count + 1;
            // The vendor-specific type and model codes are kept on the network model, while the
            // category becomes the device type ID.
            netModel.DSIDeviceTypeID = model.DeviceType;
            netModel.DSIDeviceModelID = model.DeviceModel;
            netModel.DeviceModel = deviceModel;
            netModel.DeviceModelID = deviceModel.ID;
            netModel.DefaultPort = model.DefaultPort;
            netModel.DefaultLoginName = model.DefaultAdminName;
            netModel.MaxCameraCount = model.MaximumCameraCapacity;
            netModel.MaxAudioInCount = model.MaximumAudioCapacity;
            // Audio input and output limits both come from the single MaximumAudioCapacity value.
            netModel.MaxAudioOutCount = model.MaximumAudioCapacity;
            netModel.MaxSensorCount = model.MaximumSensorCapacity;
            netModel.MaxRelayCount = model.MaximumRelayCapacity;
            // Capabilities that SupportDeviceModelInfo does not describe get fixed values: counts
            // of 0, one stream, and PTZ with speed control enabled.
            netModel.MaxPresetCount = 0;
            netModel.MaxAuxiliaryCount = 0;
            netModel.MaxPresetTourCount = 0;
            netModel.MaxPatternTourCount = 0;
            netModel.MaxSwingCount = 0;
            netModel.MaxOtherTourCount = 0;
            netModel.MaxStreamCount = 1;
            netModel.SupportsMotionDetection = false;
            netModel.SupportsMenu = false;
            netModel.SupportsLight = false;
            netModel.SupportsWiper = false;
            netModel.SupportsLight = false;
            netModel.SupportsWiper = false;
            netModel.SupportsPTZ = true;
            netModel.SupportPTZSpeed = true;
            AddEntity<NetworkDeviceModel>(netModel);
            AddEntity<DeviceModel>(deviceModel);
            return deviceModel;
        }


        /// <summary>
        /// Builds a DataTable from the CSV and then turns each row into a SupportDeviceModelInfo
        /// for AddDeviceModel. Nothing happens when the file is absent.
        /// </summary>
        private void AddDeviceInfos()
        {
            string fileName = Path.Combine(GlobalProperties.StartupFolder, "DeviceInfos.csv");
            if (File.Exists(fileName))
            {
                string[] lines = File.ReadAllLines(fileName);
                // The first line is the header. An empty file makes this index fail. Splitting on
                // plain commas does no quote handling, so a value containing a comma shifts every
                // later column.
                string[] fields = lines[0].Split(',');
                int count = fields.GetLength(0);

                DataTable table = new DataTable();
                for (int colIndex = 0; colIndex < count; colIndex++)
                {
                    // Column names are stored lowercased. DataTable name lookup ignores case when
                    // names differ only in case, so row["DefaultAdminName"] below still finds
                    // "defaultadminname".
                    table.Columns.Add(fields[colIndex].ToLower(), typeof(string));
                }

                for (int rowIndex = 1; rowIndex < lines.Length; rowIndex++)
                {
                    // Every data row must have at least as many fields as the header, or the inner
                    // loop indexes past the array. Extra fields are ignored.
                    fields = lines[rowIndex].Split(',');
                    DataRow newRow = table.NewRow();
                    for (int colIndex = 0; colIndex < count; colIndex++)
                    {
                        newRow[colIndex] = fields[colIndex];
                    }
                    table.Rows.Add(newRow);
                }

                // Manufacturer IDs here count up from a seed of 1, unlike AddDsiModels, which
                // reuses the vendor code as the ID.
                IDCounter counter = new IDCounter(1);
                foreach (DataRow row in table.Rows)
                {
                    SupportDeviceModelInfo modelInfo = new SupportDeviceModelInfo();
                    modelInfo.DefaultAdminName = (string)row["DefaultAdminName"];
                    // Numeric columns go through Convert.ToInt32, so a non-numeric cell throws a
                    // FormatException and stops the seeding.
                    modelInfo.DefaultPort = Convert.ToInt32(row["DefaultPort"]);
                    modelInfo.DefaultUserName = (string)row["DefaultUserName"];
                    modelInfo.DeviceCategory = Convert.ToInt32(row["DeviceCategory"]);
                    modelInfo.DeviceModel = Convert.ToInt32(row["DeviceModel"]);
                    modelInfo.DeviceModelName = (string)row["DeviceModelName"];
                    modelInfo.DeviceType = Convert.ToInt32(row["DeviceType"]);
                    modelInfo.DeviceTypeName = (string)row["DeviceTypeName"];
                    modelInfo.DeviceVendor = Convert.ToInt32(row["DeviceVendor"]);
                    modelInfo.DeviceVendorName = (string)row["DeviceVendorName"];
                    modelInfo.Filename = (string)row["Filename"];
                    modelInfo.MaximumAudioCapacity = Convert.ToInt32(row["MaximumAudioCapacity"]);
                    modelInfo.MaximumCameraCapacity = Convert.ToInt32(row["MaximumCameraCapacity"]);
                    modelInfo.MaximumRelayCapacity = Convert.ToInt32(row["MaximumRelayCapacity"]);
                    modelInfo.MaximumSensorCapacity = Convert.ToInt32(row["MaximumSensorCapacity"]);
                    modelInfo.SetupURL = (string)row["SetupURL"];
                    // An empty cell means false without parsing. Any other text must read as True
                    // or False, ignoring case, or Convert.ToBoolean throws a FormatException.
                    modelInfo.SupportSetupDLG = !string.IsNullOrEmpty((string)row["SupportSetupDLG"]) && Convert.ToBoolean(row["SupportSetupDLG"]);
                    modelInfo.SupportSetupWEB = !string.IsNullOrEmpty((string)row["SupportSetupWEB"]) && Convert.ToBoolean(row["SupportSetupWEB"]);

                    // Matches on vendor name, so every row with the same DeviceVendorName shares
                    // one manufacturer created by the first such row.
                    Manufacturer manf = Manafactures.Find(EntityField.Manufacturer_Name, modelInfo.DeviceVendorName);
                    if (manf == null)
                    {
                        manf = new Manufacturer();
                        manf.Name = modelInfo.DeviceVendorName;
                        manf.ID = counter.GetNewID();
                        AddEntity<Manufacturer>(manf);
                    }
                    AddDeviceModel(manf, modelInfo);
                }
            }
        }

        #region Properties
        private UserSettingsManager userSettings;
        private SystemSettingsManager systemSettings;

        /// <summary>
        /// Created on first access with the BackupViewer application type name and this store. The
        /// same instance is returned afterwards.
        /// </summary>
        public UserSettingsManager UserSettings
        {
            get
            {
                if (userSettings == null)
                    userSettings = new UserSettingsManager(ClientApplicationType.BackupViewer.ToString(), null, this);

                return userSettings;
            }
        }

        public SystemSettingsManager SystemSettings
        {
            get
            {
                if (systemSettings == null)
                    systemSettings = new SystemSettingsManager(this);

                return systemSettings;
            }
        }

		TileKeyMapSetting tileKeyMapSetting;
		PTZKeyMapSetting keyMapSetting;

		/// <summary>
		/// Built on UserSettings, so this setting and PTZKeyMapSetting share one settings manager
		/// instance.
		/// </summary>
		public TileKeyMapSetting TileKeyMapSetting
        {
			get
			{
				if(tileKeyMapSetting == null)
					tileKeyMapSetting = new TileKeyMapSetting(UserSettings);

				return tileKeyMapSetting;
			}
        }

		public PTZKeyMapSetting PTZKeyMapSetting
        {
			get
			{
				if (keyMapSetting == null)
					keyMapSetting = new PTZKeyMapSetting(UserSettings);

				return keyMapSetting;
			}
        }

        /// <summary>
        /// Reads the base store's Manufacturer list on each access. The lookups in AddDsiModels and
        /// AddDeviceInfos therefore see manufacturers added earlier in the same loop.
        /// </summary>
        public SortedBindingList<Manufacturer> Manafactures
        {
            get { return GetEntityList<Manufacturer>(); }
        }

        public SortedBindingList<DeviceModel> DeviceModels
        {
            get { return GetEntityList<DeviceModel>(); }
        }

        public SortedBindingList<Device> Devices
        {
            get { return GetEntityList<Device>(); }
        }


        public SortedBindingList<Camera> Cameras
        {
            get { return GetEntityList<Camera>(); }
        }

        public SortedBindingList<NetworkDeviceModel> NetworkDeviceModels
        {
            get { return GetEntityList<NetworkDeviceModel>(); }
        }

        public SortedBindingList<DeviceSetting> DeviceSettings
        {
            get { return GetEntityList<DeviceSetting>(); }
        }

        /// <summary>
        /// Lets callers tell whether the data came from a saved file or from the CSV seed or an
        /// empty start.
        /// </summary>
        public bool IsSaveDataFileExist
        {
            get { return isSaveDataFileExist; }
        }
      

        #endregion

        #region IClientDataStore Members

        public bool IsDataLoaded
        {
            get { throw new NotImplementedException(); }
        }

        public void Initialize(ClientApplicationType appType)
        {
            throw new NotImplementedException();
        }

        public void Initialize()
        {
            throw new NotImplementedException();
        }

        public void Initialize(Type userSettingsType)
        {
            throw new NotImplementedException();
        }

        #region View Methods
        public System.Collections.Generic.List<ITeldaliaTreeNode> GetView(TeldaliaViewType type)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region SharedFile Methods
        public void InvalidateSharedFile(SharedFile sharedFile)
        {
            throw new NotImplementedException();
        }

        public BackgroundWorker UploadSharedFileAsync(SharedFile sharedFile)
        {
            throw new NotImplementedException();
        }

        public BackgroundWorker UploadSharedFileAsync(SharedFile sharedFile, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate)
        {
            throw new NotImplementedException();
        }

        public void DownloadSharedFile(SharedFile sharedFile)
        {
            throw new NotImplementedException();
        }

        public void DownloadSharedFileAsync(SharedFile sharedFile)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region SavedFile Methods

        public void InvalidateSavedFile(SavedFile savedFile)
        {
            throw new NotImplementedException();
        }

        public BackgroundWorker UploadSavedFileAsync(SavedFile savedFile)
        {
            throw new NotImplementedException();
        }

        public BackgroundWorker UploadSavedFileAsync(SavedFile savedFile, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate)
        {
            throw new NotImplementedException();
        }

        public void DownloadSavedFile(SavedFile savedFile)
        {
            throw new NotImplementedException();
        }

        public void DownloadSavedFileAsync(SavedFile savedFile)
        {
            throw new NotImplementedException();
        }
        #endregion

        #endregion

        #region IClientDataService Members

        /// <summary>
        /// These explicit implementations forward to the base store. They are reachable only
        /// through an IClientDataService reference.
        /// </summary>
        Teldalia.Common.Generic.ISortedBindingList Teldalia.Client.Shared.Interfaces.IClientDataService.GetEntityListByType(Type e)
        {
            return base.GetEntityListByType(e);
            
        }

        bool Teldalia.Client.Shared.Interfaces.IClientDataService.LoadEntityList<T>()
        {
            return base.LoadEntityList<T>();
        }

        IDataService Teldalia.Client.Shared.Interfaces.IClientDataService.DataService
        {
            get { return base.DataService; }
        }

        #endregion
    }
}
