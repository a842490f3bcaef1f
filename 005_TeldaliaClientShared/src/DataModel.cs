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
                    return Nodes(Roles);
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
