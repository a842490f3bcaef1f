using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.KeyMaps;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.IPFinder;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// The client's cache of the Media Control Server's entities, kept over the connection's
    /// DataService.rem adapter: lists load from the server, change notifications from the server
    /// update them, and writes go to the server. Views are the trees the clients show, rebuilt
    /// when the entities under them change.
    /// </summary>
    public class DataModel : TeldaliaDataStore, IClientDataService
    {
        /// <summary>
        /// What happened to a view: its items changed, or only the state shown on them.
        /// </summary>
        public enum ViewChangedType
        {
            ChangedData,
            ChangedStatusData
        }

        private ClientApplicationType appType;
        private User user;
        private UserSettingsManager userSettings;
        private SystemSettingsManager systemSettings;
        private TileKeyMapSetting tileKeyMapSetting;
        private PTZKeyMapSetting ptzKeyMapSetting;
        private DbCapability capability;
        private bool isDataLoaded;
        private bool enableReloadViews = true;
        private readonly Dictionary<TeldaliaViewType, List<ITeldaliaTreeNode>> views = new Dictionary<TeldaliaViewType, List<ITeldaliaTreeNode>>();

        public event ViewListChangedEventHandler ViewListChanged;

        public DataModel(IDataService dataService, ClientApplicationType appType, User user)
            : base(dataService)
        {
            this.appType = appType;
            this.user = user;
            this.PermissionUserID = user != null ? user.ID : 0;
        }

        #region Settings

        public UserSettingsManager UserSettings
        {
            get
            {
                if (userSettings == null)
                    userSettings = new UserSettingsManager(appType.ToString(), user, this);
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

        public TileKeyMapSetting TileKeyMapSetting
        {
            get
            {
                if (tileKeyMapSetting == null)
                    tileKeyMapSetting = new TileKeyMapSetting(UserSettings);
                return tileKeyMapSetting;
            }
        }

        public PTZKeyMapSetting PTZKeyMapSetting
        {
            get
            {
                if (ptzKeyMapSetting == null)
                    ptzKeyMapSetting = new PTZKeyMapSetting(UserSettings);
                return ptzKeyMapSetting;
            }
        }

        /// <summary>
        /// What the server's database supports (its schema came with the connection).
        /// </summary>
        public DbCapability Capability
        {
            get
            {
                if (capability == null)
                    capability = new DbCapability(Utilities.IsDevelopMode());
                return capability;
            }
        }

        #endregion

        #region Loading

        public bool IsDataLoaded
        {
            get { return isDataLoaded; }
        }

        public void Initialize(ClientApplicationType appType)
        {
            this.appType = appType;
            Initialize();
        }

        public void Initialize()
        {
            LoadData();
            userSettings = null;
        }

        /// <summary>
        /// Loads the server's entities and takes the program's own user settings class, built as
        /// (ClientApplicationType, User, TeldaliaDataStore).
        /// </summary>
        public void Initialize(Type userSettingsType)
        {
            LoadData();
            userSettings = (UserSettingsManager)Activator.CreateInstance(userSettingsType, appType, user, this);
        }

        private void LoadData()
        {
            isDataLoaded = LoadRemoteEntityData();
            tileKeyMapSetting = null;
            ptzKeyMapSetting = null;
            capability = null;
            lock (views)
                views.Clear();
        }

        #endregion

        #region Views

        public List<ITeldaliaTreeNode> SystemView { get { return GetView(TeldaliaViewType.SystemView); } }
        public List<ITeldaliaTreeNode> SystemCustomGroupView { get { return GetView(TeldaliaViewType.SystemCustomGroupView); } }
        public List<ITeldaliaTreeNode> CustomGroupView { get { return GetView(TeldaliaViewType.CustomGroupView); } }
        public List<ITeldaliaTreeNode> UserRoleView { get { return GetView(TeldaliaViewType.UserRoleView); } }
        public List<ITeldaliaTreeNode> ScheduleView { get { return GetView(TeldaliaViewType.ScheduleView); } }
        public List<ITeldaliaTreeNode> TemplateScheduleView { get { return GetView(TeldaliaViewType.TemplateScheduleView); } }
        public List<ITeldaliaTreeNode> SystemSiteView { get { return GetView(TeldaliaViewType.SystemSiteView); } }
        public List<ITeldaliaTreeNode> ViewsAndSequencesView { get { return GetView(TeldaliaViewType.ViewsAndSequencesView); } }
        public List<ITeldaliaTreeNode> DeviceView { get { return GetView(TeldaliaViewType.DeviceView); } }
        public List<ITeldaliaTreeNode> ControlServerView { get { return GetView(TeldaliaViewType.ControlServerView); } }
        public List<ITeldaliaTreeNode> InteropServerView { get { return GetView(TeldaliaViewType.InteropServerView); } }

        /// <summary>
        /// Returns the view, built from the cached entities on first use and kept until the
        /// entities under it change.
        /// </summary>
        public List<ITeldaliaTreeNode> GetView(TeldaliaViewType type)
        {
            lock (views)
            {
                List<ITeldaliaTreeNode> view;
                if (!views.TryGetValue(type, out view))
                {
                    view = BuildView(type);
                    views[type] = view;
                }
                return view;
            }
        }

        /// <summary>
        /// Rebuilds the views and sequences view; raises ViewListChanged when asked.
        /// </summary>
        public void LoadViewsAndSequencesView(bool raiseEvent)
        {
            ReloadView(TeldaliaViewType.ViewsAndSequencesView, raiseEvent);
        }

        /// <summary>
        /// While disabled, entity changes leave the views as they are (a caller making many
        /// changes rebuilds once when it enables them again).
        /// </summary>
        public void EnableReloadViews(bool enable)
        {
            enableReloadViews = enable;
            if (enable)
            {
                List<TeldaliaViewType> built;
                lock (views)
                    built = new List<TeldaliaViewType>(views.Keys);
                foreach (TeldaliaViewType type in built)
                    ReloadView(type, true);
            }
        }

        private void ReloadView(TeldaliaViewType type, bool raiseEvent)
        {
            lock (views)
                views[type] = BuildView(type);
            if (raiseEvent)
                OnViewListChanged(new ViewListChangedEventArgs(type, ViewChangedType.ChangedData));
        }

        protected void OnViewListChanged(ViewListChangedEventArgs e)
        {
            ViewListChangedEventHandler handler = ViewListChanged;
            if (handler != null)
                handler(this, e);
        }

        private static List<ITeldaliaTreeNode> Nodes<T>(IEnumerable<T> items) where T : ITeldaliaTreeNode
        {
            List<ITeldaliaTreeNode> nodes = new List<ITeldaliaTreeNode>();
            foreach (T item in items)
                nodes.Add(item);
            nodes.Sort((a, b) => string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCultureIgnoreCase));
            return nodes;
        }

        private List<ITeldaliaTreeNode> ServersOf(params ServerType[] types)
        {
            return Nodes(Servers.FilterByMethod(s => Array.IndexOf(types, s.ServerType) >= 0));
        }

        private List<ITeldaliaTreeNode> BuildView(TeldaliaViewType type)
        {
            switch (type)
            {
                case TeldaliaViewType.SystemView:
                case TeldaliaViewType.ServerMachineView:
                    return ServersOf(ServerType.StorageServer, ServerType.RemoteGateway, ServerType.InteropServer);
                case TeldaliaViewType.ControlServerView:
                    return ServersOf(ServerType.MediaControlServer);
                case TeldaliaViewType.InteropServerView:
                    return ServersOf(ServerType.InteropServer);
                case TeldaliaViewType.SystemCustomGroupView:
                case TeldaliaViewType.CustomGroupView:
                    return Nodes(CustomGroups.FilterByMethod(g => g.IsTopLevelCustomGroup));
                case TeldaliaViewType.SystemSiteView:
                case TeldaliaViewType.ServerSiteView:
                    return Nodes(Sites);
                case TeldaliaViewType.MapView:
                    return Nodes(Maps);
                case TeldaliaViewType.MapOrgGroupView:
                    return Nodes(MapOrgGroups.FilterByMethod(g => g.IsTopLevelMapOrgGroup));
                case TeldaliaViewType.UserRoleView:
                    {
                        // Each role with its users (UserRoles) under it.
                        List<ITeldaliaTreeNode> roles = Nodes(Roles);
                        foreach (Role role in roles)
                        {
                            role.ChildNodes = new SortedBindingList<ITeldaliaTreeNode>();
                            SortedBindingList<UserRole> members = UserRoles.Filter(EntityField.UserRole_RoleID, role.ID);
                            role.ChildNodes.AddRange(Nodes(Users.FilterByMethod(u => members.FindByMethod(ur => ur.UserID == u.ID) != null)));
                        }
                        return roles;
                    }
                case TeldaliaViewType.ScheduleView:
                    return Nodes(Schedules.FilterByMethod(s => s.ScheduleType != ScheduleType.Template));
                case TeldaliaViewType.TemplateScheduleView:
                    return Nodes(Schedules.FilterByMethod(s => s.ScheduleType == ScheduleType.Template));
                case TeldaliaViewType.ViewLayoutView:
                    return Nodes(ViewLayouts);
                case TeldaliaViewType.ViewsAndSequencesView:
                    {
                        List<ITeldaliaTreeNode> nodes = Nodes(ViewLayouts);
                        nodes.AddRange(Nodes(Sequences));
                        return nodes;
                    }
                case TeldaliaViewType.DeviceModelView:
                    return Nodes(DeviceModels);
                case TeldaliaViewType.DeviceView:
                case TeldaliaViewType.DeviceNameView:
                    return Nodes(Devices.FilterByMethod(d => d.IsIPDevice));
                case TeldaliaViewType.MacroAlarmView:
                    return Nodes(Macros);
            }
            return new List<ITeldaliaTreeNode>();
        }

        /// <summary>
        /// The views each entity type stands in.
        /// </summary>
        private static TeldaliaViewType[] ViewsOf(Type entityType)
        {
            if (entityType == typeof(Server) || entityType == typeof(StorageServer))
                return new[] { TeldaliaViewType.SystemView, TeldaliaViewType.ServerMachineView, TeldaliaViewType.ControlServerView, TeldaliaViewType.InteropServerView, TeldaliaViewType.DeviceView };
            if (entityType == typeof(Device) || entityType == typeof(Camera))
                return new[] { TeldaliaViewType.SystemView, TeldaliaViewType.DeviceView, TeldaliaViewType.DeviceNameView, TeldaliaViewType.SystemSiteView, TeldaliaViewType.ServerSiteView, TeldaliaViewType.SystemCustomGroupView, TeldaliaViewType.CustomGroupView };
            if (entityType == typeof(CustomGroup))
                return new[] { TeldaliaViewType.SystemCustomGroupView, TeldaliaViewType.CustomGroupView };
            if (entityType == typeof(Site))
                return new[] { TeldaliaViewType.SystemSiteView, TeldaliaViewType.ServerSiteView };
            if (entityType == typeof(Map))
                return new[] { TeldaliaViewType.MapView };
            if (entityType == typeof(MapOrgGroup))
                return new[] { TeldaliaViewType.MapOrgGroupView };
            if (entityType == typeof(Role) || entityType == typeof(User) || entityType == typeof(UserRole))
                return new[] { TeldaliaViewType.UserRoleView };
            if (entityType == typeof(Schedule))
                return new[] { TeldaliaViewType.ScheduleView, TeldaliaViewType.TemplateScheduleView };
            if (entityType == typeof(ViewLayout) || entityType == typeof(Sequence))
                return new[] { TeldaliaViewType.ViewLayoutView, TeldaliaViewType.ViewsAndSequencesView };
            if (entityType == typeof(Manufacturer) || entityType == typeof(DeviceModel))
                return new[] { TeldaliaViewType.DeviceModelView };
            if (entityType == typeof(Macro))
                return new[] { TeldaliaViewType.MacroAlarmView };
            return new TeldaliaViewType[0];
        }

        /// <summary>
        /// After the cached lists take a change, the views built over them are rebuilt and their
        /// listeners told.
        /// </summary>
        protected override void OnDataChanged(Type entityType, EntityListChangedEventArgs e)
        {
            base.OnDataChanged(entityType, e);

            if (!enableReloadViews)
                return;
            foreach (TeldaliaViewType type in ViewsOf(entityType))
            {
                bool built;
                lock (views)
                    built = views.ContainsKey(type);
                if (built)
                    ReloadView(type, true);
            }
        }

        #endregion

        #region Shared and saved files

        public void InvalidateSharedFile(SharedFile sharedFile)
        {
            sharedFile.IsInvalid = true;
            if (File.Exists(sharedFile.LocalPath))
                File.Delete(sharedFile.LocalPath);
        }

        public BackgroundWorker UploadSharedFileAsync(SharedFile sharedFile)
        {
            return UploadSharedFileAsync(sharedFile, null, null);
        }

        public BackgroundWorker UploadSharedFileAsync(SharedFile sharedFile, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate)
        {
            return sharedFile.UploadFileAsync((ISharedFileProvider)DataService, this, sharedFile, progressDelegate, completedDelegate);
        }

        public void DownloadSharedFile(SharedFile sharedFile)
        {
            sharedFile.DownloadFile((ISharedFileProvider)DataService);
        }

        public void DownloadSharedFileAsync(SharedFile sharedFile)
        {
            sharedFile.DownloadFileAsync((ISharedFileProvider)DataService);
        }

        public void InvalidateSavedFile(SavedFile savedFile)
        {
            savedFile.IsInvalid = true;
            if (File.Exists(savedFile.LocalPath))
                File.Delete(savedFile.LocalPath);
        }

        public BackgroundWorker UploadSavedFileAsync(SavedFile savedFile)
        {
            return UploadSavedFileAsync(savedFile, null, null);
        }

        public BackgroundWorker UploadSavedFileAsync(SavedFile savedFile, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate)
        {
            return savedFile.UploadFileAsync((ISavedFileProvider)DataService, this, savedFile, progressDelegate, completedDelegate);
        }

        public void DownloadSavedFile(SavedFile savedFile)
        {
            savedFile.DownloadFile((ISavedFileProvider)DataService);
        }

        public void DownloadSavedFileAsync(SavedFile savedFile)
        {
            savedFile.DownloadFileAsync((ISavedFileProvider)DataService);
        }

        #endregion

        #region Licences

        /// <summary>
        /// Registers a licence key with the server (which checks it).
        /// </summary>
        public void RegisterLicense(int serverID, string systemKey, string license)
        {
            ((IRemoteDataServiceAdapter)DataService).RegisterLicense(serverID, systemKey, license);
        }

        #endregion

        #region Configuration edits

        /// <summary>
        /// Priorities of Media Control Servers: the gateway group counts from 0x100 | 1 (257), the
        /// other servers from 1. The next one of a group follows its highest.
        /// </summary>
        public int GetNextBRANELORPriority(bool isGateway)
        {
            int priority = isGateway ? 0x100 : 0;
            foreach (Server server in Servers)
            {
                if (server.ServerType == ServerType.MediaControlServer && server.IsGatewayBRANELOR == isGateway && server.Priority > priority)
                    priority = server.Priority;
            }
            return priority + 1;
        }

        /// <summary>
        /// Numbers the servers' priorities in list order from firstPriority.
        /// </summary>
        public void RearrangeServerPriority(ref SortedBindingList<Server> servers, int firstPriority)
        {
            RearrangeServerPriority(ref servers, firstPriority, null);
        }

        /// <summary>
        /// Numbers the servers' priorities in list order from firstPriority; with a transaction
        /// each changed server is written in it.
        /// </summary>
        public void RearrangeServerPriority(ref SortedBindingList<Server> servers, int firstPriority, TransactionTask transaction)
        {
            int priority = firstPriority;
            foreach (Server server in servers)
            {
                if (server.Priority != priority)
                {
                    server.Priority = priority;
                    if (transaction != null)
                        transaction.UpdateEntity<Server>(server);
                }
                priority++;
            }
        }

        /// <summary>
        /// Makes the server the gateway Media Control Server: the former gateway joins the other
        /// servers.
        /// </summary>
        public void UpdateGatewayBRANELOR(Server gatewayBRANELOR, TransactionTask transaction)
        {
            foreach (Server server in Servers.FilterByMethod(s => s.ServerType == gatewayBRANELOR.ServerType && s.IsGatewayBRANELOR && s.ID != gatewayBRANELOR.ID))
            {
                Server former = server.Clone();
                former.IsGatewayBRANELOR = false;
                former.Priority = GetNextBRANELORPriority(false);
                transaction.UpdateEntity<Server>(former);
            }
            Server gateway = gatewayBRANELOR.Clone();
            gateway.IsGatewayBRANELOR = true;
            gateway.Priority = GetNextBRANELORPriority(true);
            transaction.UpdateEntity<Server>(gateway);
        }

        /// <summary>
        /// Deletes the entity by its own type.
        /// </summary>
        public void DeleteEntityBy(TransactionTask transaction, TeldaliaBase entity)
        {
            transaction.DeleteEntityBy(entity);
        }

        /// <summary>
        /// A device model of the manufacturer for a device the IP finder found.
        /// </summary>
        public DeviceModel CreateDeviceModel(Manufacturer manufacturer, NetworkDeviceInformation deviceInfo)
        {
            DeviceModel deviceModel = new DeviceModel();
            deviceModel.Manufacturer = manufacturer;
            deviceModel.ManufacturerID = manufacturer.ID;
            deviceModel.ModelName = deviceInfo.DeviceModelName;
            deviceModel.DeviceTypeID = (int)(deviceInfo.MaxCameraCount > 1 ? DeviceTypeEnum.Encoder : DeviceTypeEnum.Camera);
            return deviceModel;
        }

        /// <summary>
        /// The network part of that model: how the device is reached and what it holds.
        /// </summary>
        public NetworkDeviceModel CreateNetworkDeviceModel(DeviceModel deviceModel, NetworkDeviceInformation deviceInfo)
        {
            NetworkDeviceModel networkModel = new NetworkDeviceModel();
            networkModel.DeviceModel = deviceModel;
            networkModel.DeviceModelID = deviceModel.ID;
            networkModel.DSIDeviceTypeID = deviceInfo.DSIDeviceType;
            networkModel.DSIDeviceModelID = deviceInfo.DSIDeviceModel;
            networkModel.DefaultPort = deviceInfo.CommandPort;
            networkModel.DefaultLoginName = deviceInfo.LoginName;
            networkModel.MaxCameraCount = deviceInfo.MaxCameraCount;
            networkModel.MaxAudioInCount = deviceInfo.MaxAudioInCount;
            networkModel.MaxAudioOutCount = deviceInfo.MaxAudioOutCount;
            networkModel.MaxSensorCount = deviceInfo.MaxSensorCount;
            networkModel.MaxRelayCount = deviceInfo.MaxRelayCount;
            networkModel.MaxStreamCount = 1;
            networkModel.SupportsPTZ = deviceInfo.IsSupportingPTZ;
            return networkModel;
        }

        /// <summary>
        /// Adds the devices the IP finder found to the storage server (with their own camera,
        /// audio, sensor or relay record); their channels are added separately.
        /// </summary>
        public List<Device> AddDiscoverredDevices(int storageServerID, List<NetworkDeviceInformation> deviceInformations)
        {
            List<Device> devices = new List<Device>();
            using (TransactionTask transaction = new TransactionTask(this))
            {
                foreach (NetworkDeviceInformation info in deviceInformations)
                {
                    if (info.DeviceModel == null)
                        continue;
                    Device device = new Device();
                    device.DeviceModelID = info.DeviceModel.ID;
                    device.DeviceModel = info.DeviceModel;
                    device.DeviceName = String.IsNullOrEmpty(info.DeviceName) ? info.IPAddress : info.DeviceName;
                    device.NetAddress = info.IPAddress;
                    device.Port = info.CommandPort;
                    device.LoginName = info.LoginName;
                    device.Password = info.LoginPassword;
                    device.StorageServerID = storageServerID;
                    device.DateTimeInstalled = DateTime.UtcNow.Date;
                    device.Enabled = !device.IsCamera || storageServerID <= 0 || LicenseManager.CanMakeEnableCamera;
                    transaction.AddEntity<Device>(device);
                    AddRelatedEntityForDevice(device, device, transaction);
                    devices.Add(device);
                }
                transaction.Commit();
            }
            return devices;
        }

        /// <summary>
        /// Gives the device the record of its kind: a camera its camera (with the default
        /// recording schedules), audio its audio, a sensor or relay its own. The root is the IP
        /// device the device belongs to.
        /// </summary>
        public void AddRelatedEntityForDevice(Device rootDevice, Device device, TransactionTask transaction)
        {
            DeviceModel model = device.DeviceModel ?? FindEntityByID<DeviceModel>(device.DeviceModelID);
            if (model == null)
                return;
            switch (DeviceType.GetNodeTypeFromDeviceType(model.DeviceTypeEnum, device.ID == rootDevice.ID && device.ParentDeviceID <= 0))
            {
                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.AnalogCamera:
                    Camera camera = new Camera();
                    camera.DeviceID = device.ID;
                    transaction.AddEntity<Camera>(camera);
                    AddDefaultRecordingSchedules(camera, transaction);
                    break;
                case TeldaliaNodeType.AudioIn:
                case TeldaliaNodeType.AudioOut:
                    Audio audio = new Audio();
                    audio.DeviceID = device.ID;
                    transaction.AddEntity<Audio>(audio);
                    break;
                case TeldaliaNodeType.Sensor:
                    Sensor sensor = new Sensor();
                    sensor.DeviceID = device.ID;
                    transaction.AddEntity<Sensor>(sensor);
                    break;
                case TeldaliaNodeType.Relay:
                    Relay relay = new Relay();
                    relay.DeviceID = device.ID;
                    transaction.AddEntity<Relay>(relay);
                    break;
            }
        }

        /// <summary>
        /// Records the camera by every default schedule: the first at priority 100, each next one
        /// below it.
        /// </summary>
        public void AddDefaultRecordingSchedules(Camera camera, TransactionTask transaction)
        {
            int priority = 100;
            foreach (Schedule schedule in Schedules.FilterByMethod(s => s.IsDefault))
            {
                RecordingSchedule recordingSchedule = new RecordingSchedule();
                recordingSchedule.CameraID = camera.ID;
                recordingSchedule.ScheduleID = schedule.ID;
                recordingSchedule.FrameRateMJPEG = 10;
                recordingSchedule.PostRecord = 10;
                recordingSchedule.PreRecord = 0;
                recordingSchedule.IsDefault = true;
                recordingSchedule.Priority = priority--;
                transaction.AddEntity<RecordingSchedule>(recordingSchedule);
            }
        }

        /// <summary>
        /// Adds every channel the IP device's model holds and it does not have yet.
        /// </summary>
        public List<Device> AddAllChildDevices(Device parentDevice, TransactionTask transaction)
        {
            List<Device> added = new List<Device>();
            foreach (TeldaliaNodeType nodeType in new[] { TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.AudioIn, TeldaliaNodeType.AudioOut, TeldaliaNodeType.Sensor, TeldaliaNodeType.Relay })
                added.AddRange(AddChildDevices(parentDevice, nodeType, transaction));
            return added;
        }

        public List<Device> AddChildDevices(Device parentDevice, TeldaliaNodeType nodeType, TransactionTask transaction)
        {
            return AddChildDevices(parentDevice, nodeType, transaction, int.MaxValue);
        }

        /// <summary>
        /// Adds the channels of one kind (camera, audio in or out, sensor, relay) that the IP
        /// device's model holds and the device lacks, at most maxCount, numbered by channel.
        /// </summary>
        public List<Device> AddChildDevices(Device parentDevice, TeldaliaNodeType nodeType, TransactionTask transaction, int maxCount)
        {
            List<Device> added = new List<Device>();
            NetworkDeviceModel networkModel = parentDevice.NetworkDeviceModel;
            if (networkModel == null)
                return added;

            int channelCount;
            switch (nodeType)
            {
                case TeldaliaNodeType.AnalogCamera: channelCount = networkModel.MaxCameraCount; break;
                case TeldaliaNodeType.AudioIn: channelCount = networkModel.MaxAudioInCount; break;
                case TeldaliaNodeType.AudioOut: channelCount = networkModel.MaxAudioOutCount; break;
                case TeldaliaNodeType.Sensor: channelCount = networkModel.MaxSensorCount; break;
                case TeldaliaNodeType.Relay: channelCount = networkModel.MaxRelayCount; break;
                default: return added;
            }

            // The model of such a channel: of the parent's manufacturer where it has one.
            int manufacturerID = parentDevice.DeviceModel != null ? parentDevice.DeviceModel.ManufacturerID : 0;
            DeviceModel childModel = null;
            foreach (DeviceModel model in DeviceModels)
            {
                if (DeviceType.GetNodeTypeFromDeviceType(model.DeviceTypeEnum, false) != nodeType)
                    continue;
                if (childModel == null || (model.ManufacturerID == manufacturerID && childModel.ManufacturerID != manufacturerID))
                    childModel = model;
            }
            if (childModel == null)
                return added;

            List<int> usedChannels = new List<int>();
            foreach (Device child in Devices.Filter(EntityField.Device_ParentDeviceID, parentDevice.ID))
            {
                if (child.GetNodeType() == nodeType)
                    usedChannels.Add(child.ChannelNo);
            }

            for (int channel = 1; channel <= channelCount && added.Count < maxCount; channel++)
            {
                if (usedChannels.Contains(channel))
                    continue;
                Device device = new Device();
                device.ParentDeviceID = parentDevice.ID;
                device.DeviceModelID = childModel.ID;
                device.DeviceModel = childModel;
                device.DeviceName = Device.AppendDeviceName(parentDevice.DeviceName, String.Format(" - {0} {1}", childModel.ModelName, channel));
                device.ChannelNo = channel;
                device.StorageServerID = parentDevice.StorageServerID;
                device.InteropServerID = parentDevice.InteropServerID;
                device.SiteID = parentDevice.SiteID;
                device.DateTimeInstalled = DateTime.UtcNow.Date;
                device.Enabled = nodeType != TeldaliaNodeType.AnalogCamera || device.StorageServerID <= 0 || LicenseManager.CanMakeEnableCamera;
                transaction.AddEntity<Device>(device);
                AddRelatedEntityForDevice(parentDevice, device, transaction);
                added.Add(device);
            }
            return added;
        }

        /// <summary>
        /// Sets each device's tree children: its channels.
        /// </summary>
        public void UpdateDeviceChildNodes()
        {
            foreach (Device device in Devices)
                device.ChildNodes = Devices.Filter(EntityField.Device_ParentDeviceID, device.ID).ConvertItemType<ITeldaliaTreeNode>();
        }

        /// <summary>
        /// Sets each site's tree children: its devices.
        /// </summary>
        public void UpdateSiteChildNodes()
        {
            foreach (Site site in Sites)
                site.ChildNodes = Devices.FilterByMethod(d => d.SiteID == site.ID && Device.CanDeviceHaveSite(d)).ConvertItemType<ITeldaliaTreeNode>();
        }

        #endregion

        #region Entity lists

        public SortedBindingList<ActionGroup> ActionGroups
        {
            get { return GetEntityList<ActionGroup>(); }
        }

        public SortedBindingList<ActionItem> ActionItems
        {
            get { return GetEntityList<ActionItem>(); }
        }

        public SortedBindingList<ActionTaken> ActionTakens
        {
            get { return GetEntityList<ActionTaken>(); }
        }

        public SortedBindingList<ActionType> ActionTypes
        {
            get { return GetEntityList<ActionType>(); }
        }

        public SortedBindingList<AlarmCategory> AlarmCategories
        {
            get { return GetEntityList<AlarmCategory>(); }
        }

        public SortedBindingList<AlarmPriority> AlarmPriorities
        {
            get { return GetEntityList<AlarmPriority>(); }
        }

        public SortedBindingList<AlarmStatus> AlarmStatuses
        {
            get { return GetEntityList<AlarmStatus>(); }
        }

        public SortedBindingList<Alarm> Alarms
        {
            get { return GetEntityList<Alarm>(); }
        }

        public SortedBindingList<Audio> Audios
        {
            get { return GetEntityList<Audio>(); }
        }

        public SortedBindingList<Bookmark> Bookmarks
        {
            get { return GetEntityList<Bookmark>(); }
        }

        public SortedBindingList<CameraItem> CameraItems
        {
            get { return GetEntityList<CameraItem>(); }
        }

        public SortedBindingList<CameraListItem> CameraListItems
        {
            get { return GetEntityList<CameraListItem>(); }
        }

        public SortedBindingList<CameraList> CameraLists
        {
            get { return GetEntityList<CameraList>(); }
        }

        public SortedBindingList<Camera> Cameras
        {
            get { return GetEntityList<Camera>(); }
        }

        public SortedBindingList<CustomGroup> CustomGroups
        {
            get { return GetEntityList<CustomGroup>(); }
        }

        public SortedBindingList<DeviceModel> DeviceModels
        {
            get { return GetEntityList<DeviceModel>(); }
        }

        public SortedBindingList<DevicePermission> DevicePermissions
        {
            get { return GetEntityList<DevicePermission>(); }
        }

        public SortedBindingList<Device> Devices
        {
            get { return GetEntityList<Device>(); }
        }

        public SortedBindingList<EmergencyAgent> EmergencyAgents
        {
            get { return GetEntityList<EmergencyAgent>(); }
        }

        public SortedBindingList<EmergencyGroupAgent> EmergencyGroupAgents
        {
            get { return GetEntityList<EmergencyGroupAgent>(); }
        }

        public SortedBindingList<EmergencyGroup> EmergencyGroups
        {
            get { return GetEntityList<EmergencyGroup>(); }
        }

        public SortedBindingList<EventType> EventTypes
        {
            get { return GetEntityList<EventType>(); }
        }

        public SortedBindingList<Filter> Filters
        {
            get { return GetEntityList<Filter>(); }
        }

        public SortedBindingList<Language> Languages
        {
            get { return GetEntityList<Language>(); }
        }

        public SortedBindingList<Layout> Layouts
        {
            get { return GetEntityList<Layout>(); }
        }

        public SortedBindingList<Macro> Macros
        {
            get { return GetEntityList<Macro>(); }
        }

        public SortedBindingList<Manufacturer> Manufacturers
        {
            get { return GetEntityList<Manufacturer>(); }
        }

        public SortedBindingList<MapOrgGroup> MapOrgGroups
        {
            get { return GetEntityList<MapOrgGroup>(); }
        }

        public SortedBindingList<Map> Maps
        {
            get { return GetEntityList<Map>(); }
        }

        public SortedBindingList<Marker> Markers
        {
            get { return GetEntityList<Marker>(); }
        }

        public SortedBindingList<MessageSendGroup> MessageSendGroups
        {
            get { return GetEntityList<MessageSendGroup>(); }
        }

        public SortedBindingList<MetadataDeviceModel> MetadataDeviceModels
        {
            get { return GetEntityList<MetadataDeviceModel>(); }
        }

        public SortedBindingList<MetadataGroupMember> MetadataGroupMembers
        {
            get { return GetEntityList<MetadataGroupMember>(); }
        }

        public SortedBindingList<NetworkDeviceModel> NetworkDeviceModels
        {
            get { return GetEntityList<NetworkDeviceModel>(); }
        }

        public SortedBindingList<NetworkDrive> NetworkDrives
        {
            get { return GetEntityList<NetworkDrive>(); }
        }

        public SortedBindingList<PasswordRule> PasswordRules
        {
            get { return GetEntityList<PasswordRule>(); }
        }

        public SortedBindingList<Permission> Permissions
        {
            get { return GetEntityList<Permission>(); }
        }

        public SortedBindingList<PresetTour> PresetTours
        {
            get { return GetEntityList<PresetTour>(); }
        }

        public SortedBindingList<RecordingDevice> RecordingDevices
        {
            get { return GetEntityList<RecordingDevice>(); }
        }

        public SortedBindingList<RecordingSchedule> RecordingSchedules
        {
            get { return GetEntityList<RecordingSchedule>(); }
        }

        public SortedBindingList<RecordingSpace> RecordingSpaces
        {
            get { return GetEntityList<RecordingSpace>(); }
        }

        public SortedBindingList<RecordingStorage> RecordingStorages
        {
            get { return GetEntityList<RecordingStorage>(); }
        }

        public SortedBindingList<Relay> Relays
        {
            get { return GetEntityList<Relay>(); }
        }

        public SortedBindingList<ResourceText> ResourceTexts
        {
            get { return GetEntityList<ResourceText>(); }
        }

        public SortedBindingList<Resource> Resources
        {
            get { return GetEntityList<Resource>(); }
        }

        public SortedBindingList<Role> Roles
        {
            get { return GetEntityList<Role>(); }
        }

        public SortedBindingList<SSFailover> SSFailovers
        {
            get { return GetEntityList<SSFailover>(); }
        }

        public SortedBindingList<Schedule> Schedules
        {
            get { return GetEntityList<Schedule>(); }
        }

        public SortedBindingList<SendGroupAssignment> SendGroupAssignments
        {
            get { return GetEntityList<SendGroupAssignment>(); }
        }

        public SortedBindingList<Sensor> Sensors
        {
            get { return GetEntityList<Sensor>(); }
        }

        public SortedBindingList<Sequence> Sequences
        {
            get { return GetEntityList<Sequence>(); }
        }

        public SortedBindingList<Server> Servers
        {
            get { return GetEntityList<Server>(); }
        }

        public SortedBindingList<SharedFile> SharedFiles
        {
            get { return GetEntityList<SharedFile>(); }
        }

        public SortedBindingList<Site> Sites
        {
            get { return GetEntityList<Site>(); }
        }

        public SortedBindingList<SpecificDate> SpecificDates
        {
            get { return GetEntityList<SpecificDate>(); }
        }

        public SortedBindingList<StorageServer> StorageServers
        {
            get { return GetEntityList<StorageServer>(); }
        }

        public SortedBindingList<SystemPermission> SystemPermissions
        {
            get { return GetEntityList<SystemPermission>(); }
        }

        public SortedBindingList<TileAssignment> TileAssignments
        {
            get { return GetEntityList<TileAssignment>(); }
        }

        public SortedBindingList<TimeCoverage> TimeCoverages
        {
            get { return GetEntityList<TimeCoverage>(); }
        }

        public SortedBindingList<Tour> Tours
        {
            get { return GetEntityList<Tour>(); }
        }

        public SortedBindingList<UserRole> UserRoles
        {
            get { return GetEntityList<UserRole>(); }
        }

        public SortedBindingList<User> Users
        {
            get { return GetEntityList<User>(); }
        }

        public SortedBindingList<ViewLayout> ViewLayouts
        {
            get { return GetEntityList<ViewLayout>(); }
        }

        public SortedBindingList<WeekCoverage> WeekCoverages
        {
            get { return GetEntityList<WeekCoverage>(); }
        }

        #endregion
    }
}
