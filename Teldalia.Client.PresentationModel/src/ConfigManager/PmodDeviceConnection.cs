/*
 * Backs the page that edits one device connection or adds new ones, keeping the working copy, its
 * related camera, sensor, relay or audio entity, and the chosen manufacturer, device model and
 * mobile. Load clones an existing device, and AddNew builds a fresh device. Both set the node type
 * first, because that type drives the entity choice, the manufacturer filter and the channel
 * range, and then rebuild the choice lists the view binds to. While the user edits,
 * SetManufacturer, SetDeviceModel, SetMobile and the PropertyChanged handlers update the
 * selections and raise change events. After IsSaveOK, SaveChanges (edit) or EndNew (add,
 * optionally across an IP range) writes through TransactionTask, and CancelChanges or CancelNew
 * rolls back.
 */
#region References

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.Entities;
using License = Teldalia.Common.Entities.License;
using Teldalia.Common.Generic;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.IPFinder;
using Teldalia.Client.PresentationModel.Properties;

#endregion

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public partial class PmodDeviceConnection : PmodPageBase, IEditableItem, IEditableNewItem
    {
        #region Private Declares

        /// <summary>
        /// Assigned as SensorIgnoreSeconds to every new Sensor that AddRelatedEntityForDevice
        /// creates.
        /// </summary>
        private const int DefaultSensorIgnoreSeconds = 5;

        /// <summary>
        /// Drives which related entity is created or looked up, which manufacturers and models are
        /// offered, how many channels exist and which validation rules IsSaveOK applies. It is
        /// changed only through SelectedNodeType, so changes raise SelectedNodeTypeChanged.
        /// </summary>
        private TeldaliaNodeType selectedNodeType;
        /// <summary>
        /// Holds the Camera, Sensor, Relay or Audio that belongs to SelectedDevice, or null for
        /// node types that have none. During editing it is a clone wired to
        /// deviceTypeEntity_PropertyChanged. During adding it is a new entity that EndNew clones
        /// once per added device.
        /// </summary>
        private TeldaliaBase deviceTypeEntity;
        /// <summary>
        /// The stored device that Load received. SaveChanges reads its old storage server,
        /// GetDeviceModelsForManufacturer reads its camera count, and IsSaveOK reads its Enabled
        /// flag. It is assigned only in Load, so those reads assume a Load has happened.
        /// </summary>
        private Device originalDevice;
        /// <summary>
        /// Range bounds copied from AddNewArgs. When both are non-empty, EndNew parses them as IPv4
        /// addresses and adds one device per address.
        /// </summary>
        private string addStartIP;

        private string addEndIP;

        // 中间变量
        private Manufacturer selectedManufacturer;
        /// <summary>
        /// Working selections kept apart from SelectedDevice so that a manufacturer or model typed
        /// by the user can exist unsaved until SaveChanges or EndNew commits it. CancelChanges
        /// restores them from the device, and CancelNew nulls them.
        /// </summary>
        private DeviceModel selectedDeviceModel;
        private NetworkDeviceModel selectedNetworkDeviceModel;
        private MetadataDeviceModel selectedMetadataDeviceModel;

        /// <summary>
        /// The smart police record linked to the device's camera. SaveChanges and SaveMobile write
        /// the link, and SetMobile changes it.
        /// </summary>
        private SmartPolice _selectedMobile;

        /// <summary>
        /// Computed once in the constructor and combined with the schema checks in
        /// SupportUnknwonOnvifDevice.
        /// </summary>
        private bool _supportOnvif;

        #endregion

        #region General Events

        /// <summary>
        /// 设备模式发生改变事件
        /// </summary>
        public event EventHandler DeviceModelChanged;
        private void OnDeviceModelChanged()
        {
            if (DeviceModelChanged == null)
            {
                return;
            }
            DeviceModelChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 自定义设备组改变事件
        /// </summary>
        public event EventHandler CustomCustomGroupViewChanged;
        private void OnCustomCustomGroupViewChanged()
        {
            if (CustomCustomGroupViewChanged != null)
            {
                CustomCustomGroupViewChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 保存已经完成的事件
        /// </summary>
        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
            {
                return;
            }
            SaveChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// 取消保存已经完成的事件
        /// </summary>
        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
            {
                return;
            }
            CancelChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// 当选择的节点类型发生改变的时候发生
        /// </summary>
        public event EventHandler SelectedNodeTypeChanged;
        /// <summary>
        /// Raised only by the SelectedNodeType setter, and only when the new value differs from the
        /// current one.
        /// </summary>
        private void OnSelectedNodeTypeChanged()
        {
            if (SelectedNodeTypeChanged == null)
            {
                return;
            }
            SelectedNodeTypeChanged(this, EventArgs.Empty);
        }

        #endregion

        #region 私有属性扩展

        //通道
        private SortedBindingList<GenericListItem> customChannels = new SortedBindingList<GenericListItem>();
        //站点
        private SortedBindingList<Site> customSites = new SortedBindingList<Site>();
        //设备厂商
        private SortedBindingList<Manufacturer> customManufacturers = new SortedBindingList<Manufacturer>();
        //自定义设备组
        private SortedBindingList<ITeldaliaTreeNode> customCustomGroupView = new SortedBindingList<ITeldaliaTreeNode>();
        /// <summary>
        /// Like the lists above, these are filled by the MakeCustom methods during Load and AddNew
        /// and exposed to the view through the public properties.
        /// </summary>
        private SortedBindingList<StorageServer> customStorageServers = new SortedBindingList<StorageServer>();
        private SortedBindingList<DeviceModel> customPTZProtocol = new SortedBindingList<DeviceModel>();
        private SortedBindingList<Server> customInteropServers = new SortedBindingList<Server>();
        /// <summary>
        /// Filled by EndNew with every device added in its transaction. It is cleared at the start
        /// of each EndNew and again if EndNew fails, so after a failure it is empty.
        /// </summary>
        private List<Device> addedDevices = new List<Device>();

        #endregion

        #region Construct

        /// <summary>
        /// Scans the loaded network device models once for a specific DSI type and model ID pair.
        /// The loop stops at the first match, and the flag is not recomputed later.
        /// </summary>
        public PmodDeviceConnection(PmodConfigManager model)
            : base(model)
        {
            foreach (NetworkDeviceModel ndm in DataModel.NetworkDeviceModels)
            {
                if (ndm.DSIDeviceTypeID == 4116 && ndm.DSIDeviceModelID == 4097)
                {
                    _supportOnvif = true;
                    break;
                }
            }
        }
        #endregion

        #region Public Properties

        //类型：设备
        public Device SelectedDevice
        {
            // SelectedEntity is stored in the base class. This cast assumes that only a Device, or
            // null, is ever put there.
            get { return (Device)SelectedEntity; }
            set { SelectedEntity = value; }
        }

        //设备类型(摄像机，传感器，继电器)
        public TeldaliaBase DeviceTypeEntity
        {
            get { return deviceTypeEntity; }
        }
        //设备厂商
        public Manufacturer Manufacturer
        {
            get { return selectedManufacturer; }
        }
        //mobile设备
        public SmartPolice Mobile
        {
            get { return _selectedMobile; }
        }
        //厂商名
        public string ManufacturerName
        {
            get
            {
                if (selectedManufacturer != null)
                {
                    return selectedManufacturer.Name;
                }
                return string.Empty;
            }
        }
        //设备模型
        public DeviceModel DeviceModel
        {
            get { return selectedDeviceModel; }
        }
        //设备模式名
        public string DeviceModelName
        {
            get
            {
                if (selectedDeviceModel != null)
                {
                    return selectedDeviceModel.DisplayText;
                }
                return string.Empty;
            }
        }
        //MoBile设备名
        public string MobileName
        {
            get
            {
                if (_selectedMobile != null)
                {
                    return _selectedMobile.UserName;
                }
                return string.Empty;
            }
        }
        //网络设备（IP等其它类型设备）
        public NetworkDeviceModel NetworkDeviceModel
        {
            get { return selectedNetworkDeviceModel; }
        }
        //其它类型设备
        public MetadataDeviceModel MetadataDeviceModel
        {
            get { return selectedMetadataDeviceModel; }
        }

        //自定义组
        public int SelectedCustomGroupID
        {
            get
            {
                // Reads and writes SelectedDevice directly, so it throws when no device is loaded.
                return SelectedDevice.CustomGroupID;
            }
            set
            {
                SelectedDevice.CustomGroupID = value;
            }
        }

        //获取或设置选择的节点类型
        public TeldaliaNodeType SelectedNodeType
        {
            get { return selectedNodeType; }
            set
            {
                // Setting the current value again does nothing, so SelectedNodeTypeChanged fires
                // only on a real change.
                if (selectedNodeType == value)
                {
                    return;
                }
                selectedNodeType = value;
                OnSelectedNodeTypeChanged();
            }
        }
        /// <summary>
        /// 获取设备厂家的集合
        /// </summary>
        public SortedBindingList<Manufacturer> CustomManufacturers
        {
            get { return customManufacturers; }
        }
        //是否有数据改变
        public bool IsUnsavedChanges
        {
            get
            {
                if (SelectedDevice != null)
                {
                    // A device being added always counts as unsaved. An edited one counts only
                    // when the device or its related entity reports changes. With no device the
                    // result is false.
                    if (isAddingNew == true || SelectedDevice.HasChanged() || (deviceTypeEntity != null && deviceTypeEntity.HasChanged()))
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        public bool IsEnablableDevice
        {
            get
            {
                // Only cameras and tracking groups can be enabled or disabled from this page. This
                // expects SelectedDevice and its DeviceModel to be set.
                if (SelectedDevice.IsCamera || SelectedDevice.DeviceModel.DeviceTypeEnum == DeviceTypeEnum.TrackingGroup)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// 该资源能否被改变为可用
        /// </summary>
        public bool CanMakeEnableDevice
        {
            get
            {
                // A device with no matching storage server can always be enabled. Otherwise it
                // follows that server's Enabled flag. For example, a camera on a disabled storage
                // server gives false.
                StorageServer ss = StorageServers.FindByID(SelectedDevice.StorageServerID);
                if (ss == null)
                {
                    return true;
                }

                return ss.Server.Enabled;
            }
        }
        //判断是否支持健康检查
        public bool CanAssignHealthCheck
        {
            get
            {
                // Without an NVR license the answer is false. Otherwise the license capacity is
                // cast to IMSLicenseCapacity and its own flag decides.
                License license = DataModel.LicenseManager.GetPelneliaLicense(LicenseKinds.NVR);
                if (license == null)
                {
                    return false;
                }

                return ((IMSLicenseCapacity)license.Capacity).CanAssignHealthCheck;
            }
        }
        /// <summary>
        /// 如果这个类型是互操作服务器
        /// </summary>
        public bool SupportInteropServer
        {
            get
            {
                return (SelectedNodeType == TeldaliaNodeType.InteropServer);
            }
        }

        /// <summary>
        /// 获取可用的通道
        /// </summary>
        public SortedBindingList<GenericListItem> CustomChannels
        {
            get { return customChannels; }
        }
        /// <summary>
        /// 获取可用的站点
        /// </summary>
        public SortedBindingList<Site> CustomSites
        {
            get { return customSites; }
        }
        /// <summary>
        /// 获取可用的PTZ Protocal（type）
        /// </summary>
        public SortedBindingList<DeviceModel> CustomPTZProtocol
        {
            get { return customPTZProtocol; }
        }
        /// <summary>
        /// 获取设备设备类型
        /// </summary>
        public SortedBindingList<Device> Devices
        {
            get { return DataModel.Devices; }
        }
        /// <summary>
        /// 获取可用的自定义分组
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> CustomCustomGroupView
        {
            get { return customCustomGroupView; }
        }
        /// <summary>
        /// 获取自定义分组信息
        /// </summary>
        public SortedBindingList<CustomGroup> CustomGroups
        {
            get { return DataModel.CustomGroups; }
        }
        /// <summary>
        /// 获取设备厂家
        /// </summary>
        public SortedBindingList<Manufacturer> Manufacturers
        {
            get
            {
                return DataModel.Manufacturers;
            }
        }
        /// <summary>
        /// 获取存储服务器信息
        /// </summary>
        public SortedBindingList<StorageServer> CustomStorageServers
        {
            get { return customStorageServers; }
        }
        /// <summary>
        /// 获取服务器信息
        /// </summary>
        public SortedBindingList<Server> CustomInteropServers
        {
            get { return customInteropServers; }
        }
        /// <summary>
        /// 添加的新设备集合
        /// </summary>
        public List<Device> AddedDevices
        {
            get { return addedDevices; }
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// 获取储存设备信息
        /// </summary>
        protected SortedBindingList<StorageServer> StorageServers
        {
            get
            {
                return DataModel.StorageServers;
            }
        }
        /// <summary>
        /// 获取服务器信息
        /// </summary>
        protected SortedBindingList<Server> Servers
        {
            get
            {
                return DataModel.Servers;
            }
        }

        /// <summary>
        /// 获取设备动态云台状态
        /// </summary>
        public bool AvailablePTZ
        {
            get
            {
                // PTZ support is taken from the network model only for the four camera-like device
                // types. Any other type, or a missing model, gives false.
                if (selectedDeviceModel == null || selectedNetworkDeviceModel == null)
                {
                    return false;
                }

                switch (selectedDeviceModel.DeviceTypeEnum)
                {
                    case DeviceTypeEnum.Camera:
                    case DeviceTypeEnum.MultiSensorCamera:
                    case DeviceTypeEnum.CameraService:
                    case DeviceTypeEnum.MultiSensorCameraService:
                        return selectedNetworkDeviceModel.SupportsPTZ;
                }

                return false;
            }
        }
        //大幅度缩放
        public bool AvailableAreaZoom
        {
            get
            {
                if (SelectedDevice == null)
                {
                    return false;
                }

                // Each check can veto in turn: no device, no hardware support in Capability, no
                // network model, or integration settings hidden. Only when all of them pass does
                // the network model's own flag decide.
                if (Capability.IsSupportHardwareAreaZoom == false)
                {
                    return false;
                }

                if (SelectedDevice.NetworkDeviceModel == null)
                {
                    return false;
                }

                if (SystemSettings.Config_HideIntegrationSetting)
                {
                    return false;
                }

                return SelectedDevice.NetworkDeviceModel.SupportHardwareAreaZoom;
            }
        }

        public bool CanDeviceHaveSite
        {
            get
            {
                return Device.CanDeviceHaveSite(SelectedDevice);
            }
        }

        public bool CanDeviceHaveCustomGroup
        {
            get
            {
                // Only analog cameras and relays may carry a custom group, whatever the
                // system-wide setting used by SupportCustomGroup says.
                if ((SelectedNodeType != TeldaliaNodeType.AnalogCamera) && (SelectedNodeType != TeldaliaNodeType.Relay))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        ///  获取设备模式集合
        /// </summary>
        protected SortedBindingList<DeviceModel> DeviceModels
        {
            get { return DataModel.DeviceModels; }
        }
        /// <summary>
        /// 获取网络设备模式
        /// </summary>
        protected SortedBindingList<NetworkDeviceModel> NetworkDeviceModels
        {
            get { return DataModel.NetworkDeviceModels; }
        }
        /// <summary>
        /// 获取元数据设备模式集合
        /// </summary>
        protected SortedBindingList<MetadataDeviceModel> MetadataDeviceModels
        {
            get { return DataModel.MetadataDeviceModels; }
        }
        /// <summary>
        /// 获取站点集合
        /// </summary>
        protected SortedBindingList<Site> Sites
        {
            get { return DataModel.Sites; }
        }
        /// <summary>
        /// 获取摄像机集合
        /// </summary>
        protected SortedBindingList<Camera> Cameras
        {
            get { return DataModel.Cameras; }
        }
        /// <summary>
        /// 获取传感器集合
        /// </summary>
        protected SortedBindingList<Sensor> Sensors
        {
            get { return DataModel.Sensors; }
        }
        /// <summary>
        /// 获取Audio音频输入集合
        /// </summary>
        protected SortedBindingList<Audio> Audios
        {
            get { return DataModel.Audios; }
        }
        /// <summary>
        /// 获取继电器集合
        /// </summary>
        protected SortedBindingList<Relay> Relays
        {
            get { return DataModel.Relays; }
        }
        /// <summary>
        /// 获取方案集合
        /// </summary>
        protected SortedBindingList<Schedule> Schedules
        {
            get { return DataModel.Schedules; }
        }

        /// <summary>
        /// 增加设备IP和端口
        /// </summary>
        public bool IsAdditionUseByIPRange
        {
            get
            {
                // A range is used only when both ends are given. One blank end turns the add into
                // a single-device add.
                if (string.IsNullOrEmpty(addStartIP) || string.IsNullOrEmpty(addEndIP))
                {
                    return false;
                }

                return true;
            }
        }
        /// <summary>
        /// 是否支持自定义分组
        /// </summary>
        public bool SupportCustomGroup
        {
            get
            {
                // The system setting narrows which node types offer a custom group. OnlyCamera
                // allows IP cameras. CameraAndIPDevice also allows metadata devices and interop
                // servers. Any other setting value allows every type.
                switch (DataModel.SystemSettings.General_CustomGroupUsage)
                {
                    case CustomGroupUsageType.OnlyCamera:
                        return selectedNodeType == TeldaliaNodeType.IPCamera;
                    case CustomGroupUsageType.CameraAndIPDevice:
                        return selectedNodeType == TeldaliaNodeType.IPCamera
                               || selectedNodeType == TeldaliaNodeType.MetaDevice
                               || selectedNodeType == TeldaliaNodeType.InteropServer;
                    default:
                        return true;
                }
            }
        }

        public SystemSettingsManager SystemSettings
        {
            get
            {
                return DataModel.SystemSettings;
            }
        }

        /// <summary>
        /// 是否可以修改设备密码
        /// </summary>
        public bool IsChangablePassword
        {
            get
            {
                // Both the health-check setting and an assigned interop server, that is an
                // InteropServerID above zero, are needed. This expects SelectedDevice to be set.
                if (!SystemSettings.HealthCheck_ChangeDevicePassword)
                {
                    return false;
                }
                //如果该设备没有互操作服务器，则不能进行密码修改
                if (SelectedDevice.InteropServerID <= 0)
                {
                    return false;
                }
                return true;
            }
        }

        public bool SupportUnknwonOnvifDevice
        {
            get
            {
                // All three must hold: the ONVIF model found at construction, and
                // software-generated identity columns for both DeviceModel and Manufacturer. The
                // latter let new models and manufacturers be created here.
                return _supportOnvif
                    && TeldaliaSchema.GetEntitySchema<DeviceModel>().IdentityColumnSchema.IsSWIdentity
                    && TeldaliaSchema.GetEntitySchema<Manufacturer>().IdentityColumnSchema.IsSWIdentity;
            }
        }

        public bool IsOnvifStreamType
        {
            get
            {
                // With no network model selected, for example while a new model is typed in, this
                // is treated as an ONVIF stream type.
                return selectedNetworkDeviceModel == null || selectedNetworkDeviceModel.DSIDeviceTypeID == NetworkDeviceModel.OnVifDSIType;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// 通过设备来获取设备类型
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        protected TeldaliaBase GetDeviceTypeEntity(Device device)
        {
            // Maps the current node type to the device's existing related entity. Interop servers,
            // unknown ONVIF devices and any other type have none, so Load leaves deviceTypeEntity
            // null for them.
            switch (selectedNodeType)
            {
                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.AnalogCamera:
                    return device.Camera;
                case TeldaliaNodeType.Sensor:
                    return device.Sensor;
                case TeldaliaNodeType.Relay:
                    return device.Relay;
                case TeldaliaNodeType.AudioIn:
                case TeldaliaNodeType.AudioOut:
                    return device.Audio;
                case TeldaliaNodeType.InteropServer:
                    return null;
                case TeldaliaNodeType.UnknownOnvifDevice:
                    return null;
                default:
                    return null;
            }
        }
        /// <summary>
        /// 通道
        /// </summary>
        /// <param name="device"></param>
        private void MakeCustomChannels(Device device)
        {
            // Rebuilds the channel choices for a child device. Top-level devices (ParentDeviceID
            // 0) and devices whose parent cannot be found get an empty list.
            customChannels.Clear();
            if (device.ParentDeviceID == 0)
            {
                return;
            }
            Device parent = Devices.Find(EntityField.Device_DeviceID, device.ParentDeviceID);

            if (parent == null)
            {
                return;
            }

            SortedBindingList<Device> deviceList = parent.ChildNodes.ConvertItemType<Device>();
            deviceList = deviceList.Filter(EntityField.Device_DeviceModelID, device.DeviceModelID);

            // Channels run from 1 to GetMaxSiblingCount. A channel is offered if the device
            // already owns it or no sibling of the same model uses it. For example, with a maximum
            // of 4, siblings on 1 and 3, and the device itself on 3, the list is 2, 3, 4.
            for (int i = 0; i < GetMaxSiblingCount(device); ++i)
            {
                if (device.ChannelNo == i + 1 || deviceList.Find(EntityField.Device_ChannelNo, i + 1) == null)
                {
                    customChannels.Add(new GenericListItem(Convert.ToString(i + 1), i + 1));
                }
            }
        }
        /// <summary>
        /// 设备厂商
        /// </summary>
        /// <param name="device"></param>
        private void MakeCustomManufacturers(Device device)
        {
            // Offers only manufacturers that have at least one model fitting the current node
            // type. The manufacturer named "Generic" is always left out.
            customManufacturers.Clear();
            foreach (Manufacturer manufacturer in Manufacturers)
            {
                if (manufacturer.Name == "Generic")
                {
                    continue;
                }

                bool hasMatchingModel = false;
                foreach (DeviceModel dm in manufacturer.DeviceModels)
                {
                    if (dm.DeviceType == null)
                    {
                        continue;
                    }
                    // A model qualifies when its device type maps to the selected node type, it
                    // has at least one network model, and it is not a multi-sensor camera. The
                    // first qualifying model is enough to include the manufacturer.
                    bool hasNode = SelectedNodeType == DeviceType.GetNodeTypeFromDeviceType(dm.DeviceTypeEnum, dm.NetworkDeviceModels != null || dm.MetadataDeviceModels != null);
                    if (hasNode && (dm.NetworkDeviceModels).Count > 0 && dm.DeviceTypeEnum != DeviceTypeEnum.MultiSensorCamera)
                    {
                        hasMatchingModel = true;
                        break;
                    }
                }
                if (hasMatchingModel)
                {
                    customManufacturers.Add(manufacturer);
                }
            }
            // Sorted by name after filtering, because the source collection's order is not relied
            // on.
            customManufacturers.Sort(EntityField.Manufacturer_Name);
        }
        /// <summary>
        /// 自定义组
        /// </summary>
        /// <param name="raiseEvent"></param>
        private void MakeCustomCustomGroupView(bool raiseEvent)
        {
            // The first entry is always an "[Unassigned]" placeholder, followed by the top-level
            // custom groups sorted by display text. Load passes false so that no change event
            // fires while it prepares, and AddNew and UpdateCustomCustomGroupView pass true.
            customCustomGroupView.Clear();
            GroupNode unassignedNode = new GroupNode(string.Format("[{0}]", Resources.Unassigned),  TeldaliaNodeType.Undefined);
            customCustomGroupView.Add(unassignedNode);
            customCustomGroupView.AddRange(CustomGroups.Filter("IsTopLevelCustomGroup", true).Sort("DisplayText").
                ConvertItemType<ITeldaliaTreeNode>());

            if (raiseEvent)
            {
                OnCustomCustomGroupViewChanged();
            }
        }
        /// <summary>
        /// 站点
        /// </summary>
        private void MakeCustomSites()
        {
            // Unlike the other builders, this assigns a new list object on every call, so
            // CustomSites returns a different instance afterwards. Sites whose custom group is a
            // VideoPresenter group are skipped.
            this.customSites = new SortedBindingList<Site>();
            Site site = new Site();
            site.SiteID = 0;
            site.DisplayText = "[" + Resources.Unassigned + "]";

            foreach (Site item in Sites)
            {
                if (item.CustomGroup != null)
                    if (item.CustomGroup.GroupType == CustomGroupType.VideoPresenter)
                        continue;

                customSites.Add(item);
            }

            // The placeholder with SiteID 0 is inserted after sorting so that it stays first,
            // whatever its display text would sort to.
            customSites.Sort("DisplayText");
            customSites.Insert(0, site);

        }
        /// <summary>
        /// PTZ
        /// </summary>
        private void MakeCustomPTZProtocol()
        {
            // PTZ protocol choices are the model named "Generic Camera" plus every multi-sensor
            // camera model, in the order DeviceModels holds them.
            customPTZProtocol.Clear();

            foreach (DeviceModel dm in DeviceModels)
            {
                if (dm.ModelName == "Generic Camera")
                {
                    customPTZProtocol.Add(dm);
                }
                else
                {
                    if (dm.DeviceTypeEnum == DeviceTypeEnum.MultiSensorCamera)
                    {
                        customPTZProtocol.Add(dm);
                    }
                }
            }
        }
        /// <summary>
        /// 储存器
        /// </summary>
        private void MakeCustomStorageServers()
        {
            customStorageServers.Clear();
            // Only enabled storage servers are offered.
            customStorageServers.AddRange(this.StorageServers.Filter("Enabled", true));
        }
        /// <summary>
        /// 服务器
        /// </summary>
        private void MakeCustomInteropServers()
        {
            customInteropServers.Clear();
            // Only servers whose type is InteropServer are offered.
            customInteropServers.AddRange(this.Servers.Filter("ServerType", ServerType.InteropServer));
        }

        protected override void InitPmod()
        {
        }
        /// <summary>
        /// 获取相同类型设备最大值
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private int GetMaxSiblingCount(Device device)
        {
            // Returns the number of channels that the parent's model allows for the current node
            // type. For example, an analog camera whose parent's network model has MaxCameraCount
            // 16 gets 16. It returns 0 when there is no parent, no matching parent model, or the
            // node type is not one of the six listed, which leaves MakeCustomChannels empty.
            int maxCount = 0;
            TeldaliaNodeType deviceNodeType = SelectedNodeType;
            if (device == null || device.ParentDevice == null)
            {
                return 0;
            }
            switch (deviceNodeType)
            {
                case TeldaliaNodeType.AnalogCamera:
                    if (device.ParentDevice.NetworkDeviceModel != null)
                    {
                        maxCount = device.ParentDevice.NetworkDeviceModel.MaxCameraCount;
                    }
                    break;
                case TeldaliaNodeType.AudioIn:
                    if (device.ParentDevice.NetworkDeviceModel != null)
                    {
                        maxCount = device.ParentDevice.NetworkDeviceModel.MaxAudioInCount;
                    }
                    break;
                case TeldaliaNodeType.AudioOut:
                    if (device.ParentDevice.NetworkDeviceModel != null)
                    {
                        maxCount = device.ParentDevice.NetworkDeviceModel.MaxAudioOutCount;
                    }
                    break;
                case TeldaliaNodeType.Sensor:
                    if (device.ParentDevice.NetworkDeviceModel != null)
                    {
                        maxCount = device.ParentDevice.NetworkDeviceModel.MaxSensorCount;
                    }
                    break;
                case TeldaliaNodeType.Relay:
                    if (device.ParentDevice.NetworkDeviceModel != null)
                    {
                        maxCount = device.ParentDevice.NetworkDeviceModel.MaxRelayCount;
                    }
                    break;
                case TeldaliaNodeType.TrackingGroup:
                    if (device.ParentDevice.MetadataDeviceModel != null)
                    {
                        maxCount = device.ParentDevice.MetadataDeviceModel.TrackingModelSetting.MaxTrackingGroupCount;
                    }
                    break;
            }
            return maxCount;
        }

        private TeldaliaBase AddRelatedEntityForDevice(Device device)
        {
            // Creates the new related entity that AddNew attaches to a fresh device. Cameras also
            // load their default data, and sensors start with DefaultSensorIgnoreSeconds. Interop
            // servers, unknown ONVIF devices and any unlisted type get null.
            TeldaliaBase relatedEntity = null;
            switch (selectedNodeType)
            {
                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.AnalogCamera:
                    Camera camera = new Camera();
                    camera.Device = device;
                    camera.LoadDefaultDatas();
                    relatedEntity = camera;
                    break;
                case TeldaliaNodeType.Sensor:
                    relatedEntity = new Sensor() { Device = device, SensorIgnoreSeconds = DefaultSensorIgnoreSeconds };
                    break;
                case TeldaliaNodeType.Relay:
                    relatedEntity = new Relay() { Device = device };
                    break;
                case TeldaliaNodeType.AudioIn:
                case TeldaliaNodeType.AudioOut:
                    relatedEntity = new Audio() { Device = device };
                    break;
                case TeldaliaNodeType.InteropServer:
                    //there is no other related entity need to be created
                    break;
                case TeldaliaNodeType.UnknownOnvifDevice:
                    //there is no other related entity need to be created
                    break;
            }

            return relatedEntity;
        }

        /// <summary>
        /// IP反转(转为十进制)
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private long LongToBackward(long source)
        {
            // Reverses the order of the low four bytes. For example, 0x0A01A8C0 becomes
            // 0xC0A8010A. EndNew uses it in both directions: it turns an address read by
            // BitConverter on a little-endian machine into a number that counts up through the
            // range, and turns each counter value back into the form that the IPAddress(long)
            // constructor expects.
            long result = (source & 0xFF) << 24;
            result += (source & 0xFF00) << 8;
            result += (source & 0xFF0000) >> 8;
            result += (source & 0xFF000000) >> 24;
            return result;
        }

        /// <summary>
        /// 更新端口
        /// </summary>
        /// <param name="device"></param>
        private void UpdateConfigURL(Device device)
        {
            int beginIndex = device.ConfigURL.IndexOf("//", 0, StringComparison.Ordinal);
            if (beginIndex >= 0)
            {
                beginIndex += 2;
                int endIndex = device.ConfigURL.IndexOf(@"/", beginIndex, StringComparison.Ordinal);
                string prefix = device.ConfigURL.Substring(0, beginIndex);
                string suffix = endIndex >= 0 ? device.ConfigURL.Substring(endIndex, device.ConfigURL.Length - endIndex) : string.Empty;
                if (string.IsNullOrEmpty(device.NetAddress))
                {
                    device.ConfigURL = string.Format("{0}0.0.0.0{1}", prefix, suffix);
                    return;
                }
                device.ConfigURL = string.Format("{0}{1}{2}", prefix, device.NetAddress, suffix);
            }
        }
        /// <summary>
        /// 自定义设备的名称
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        private string MakeUniqueDeviceName(string deviceName)
        {
            return this.RecursiveMakeUniqueDeviceName(deviceName, 0);
        }
        /// <summary>
        /// 递归设置设备的名称
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        private string RecursiveMakeUniqueDeviceName(string deviceName, int count)
        {
            // While the name is taken, it prefixes a running count and checks again. For example,
            // if "Cam" exists the result is "(1) Cam", and if that exists too it becomes "(2) (1)
            // Cam". Each step wraps the previous candidate, not the original name.
            if (this.Devices.Find(EntityField.Device_DeviceName, deviceName) != null)
            {
                count++;
                string newName = string.Format("({0}) {1}", count, deviceName);
                newName = newName.Substring(0, newName.Length);
                return this.RecursiveMakeUniqueDeviceName(newName, count);
            }
            return deviceName;
        }
        /// <summary>
        /// 获取相同类型设备类型
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public SortedBindingList<Device> GetSiblingDevicesOfSameType(Device device)
        {
            SortedBindingList<Device> result = new SortedBindingList<Device>();

            // Siblings are kept only when their model's device type equals that of the device's
            // own model. If the device's model ID is not found, the result is empty.
            DeviceModel selectedDeviceModel = DeviceModels.Find(EntityField.DeviceModel_DeviceModelID, device.DeviceModelID);

            if (selectedDeviceModel != null)
            {
                foreach (Device sibling in device.GetSiblingDevices())
                {
                    if (sibling.DeviceModel.DeviceType == selectedDeviceModel.DeviceType)
                    {
                        result.Add(sibling);
                    }
                }
            }

            return result;
        }

        //保存修改
        public void SaveChanges()
        {
            // Saves an edited device. First any user-typed manufacturer or model is committed in
            // its own transaction. Then the device, its children, any mobile link and the related
            // entity are written in a second transaction. Success raises SaveChangesFinished. Any
            // exception is logged and reported as an error message without raising that event.
            try
            {
                // Stays NotDefined unless the device is recordable, so non-recording devices never
                // trigger a license message.
                LicenseKinds requiredLicenseKind = LicenseKinds.NotDefined;
                //自定义厂商
                if (selectedManufacturer.ID <= 0 || selectedDeviceModel.ID <= 0)
                {
                    // An ID of zero or less marks a manufacturer or model typed in by the user and
                    // not yet stored. They are committed in their own transaction before the
                    // device, so the device can refer to the model's ID. The manufacturer goes
                    // first because its ID is copied into the model, and the model goes before its
                    // network model for the same reason. This requires selectedManufacturer and
                    // selectedDeviceModel to be set, and selectedNetworkDeviceModel as well
                    // whenever the model is new.
                    using (TransactionTask task = new TransactionTask(DataModel))
                    {
                        if (selectedManufacturer.ID <= 0)
                        {
                            task.AddEntity(selectedManufacturer);
                            selectedDeviceModel.ManufacturerID = selectedManufacturer.ID;
                        }
                        if (selectedDeviceModel.ID <= 0)
                        {
                            task.AddEntity(selectedDeviceModel);
                            selectedNetworkDeviceModel.DeviceModelID = selectedDeviceModel.ID;
                            // The new network model gets the ONVIF DSI pair with motion detection
                            // when the device has no stream URL, and the RTSP pair when it has
                            // one.
                            if (string.IsNullOrEmpty(SelectedDevice.StreamURL))
                            {
                                selectedNetworkDeviceModel.DSIDeviceTypeID = NetworkDeviceModel.OnVifDSIType;
                                selectedNetworkDeviceModel.DSIDeviceModelID = NetworkDeviceModel.OnVifDSIModel;
                                selectedNetworkDeviceModel.SupportsMotionDetection = true;
                            }
                            else
                            {
                                selectedNetworkDeviceModel.DSIDeviceTypeID = NetworkDeviceModel.RtspDSIType;
                                selectedNetworkDeviceModel.DSIDeviceModelID = NetworkDeviceModel.RtspDSIModel;
                            }

                            task.AddEntity(selectedNetworkDeviceModel);
                        }
                        task.Commit();
                    }
                }

                // Set after the first transaction so that a just-created model's ID is the one
                // stored on the device.
                SelectedDevice.DeviceModelID = selectedDeviceModel.ID;

                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    // Only a top-level device pushes its storage server and site to its children,
                    // and only when one of those two fields changed.
                    if (SelectedDevice.ParentDeviceID <= 0)
                    {
                        if (SelectedDevice.StorageServerIDChanged() || SelectedDevice.SiteIDChanged())
                        {
                            // Failover rows for this device on the old storage server are deleted
                            // before the device is moved, so none remain pointing at the server it
                            // leaves.
                            if (SelectedDevice.StorageServerIDChanged() && originalDevice.StorageServer != null)
                            {
                                SortedBindingList<SSFailover> efList = DataModel.SSFailovers.Filter(EntityField.SSFailover_StorageServerID,
                                    originalDevice.StorageServer.ID).Filter(EntityField.SSFailover_DeviceID, SelectedDevice.DeviceID);
                                foreach (SSFailover ef in efList)
                                {
                                    task.DeleteEntity<SSFailover>(ef.ID);
                                }
                            }

                            // StorageServerID is matched here against the storage servers' own
                            // ID. Each child then receives that storage server's own ID, or
                            // 0 when nothing matches, together with the parent's site.
                            StorageServer ss = DataModel.StorageServers.Find(EntityField.StorageServer_StorageServerID, SelectedDevice.StorageServerID);
                            // Each child update goes through the same transaction as the parent,
                            // so children and parent are saved together or not at all.
                            foreach (Device camera in SelectedDevice.Children)
                            {
                                Device clone = camera.Clone();
                                clone.StorageServerID = ss != null ? ss.ID : 0;
                                clone.SiteID = SelectedDevice.SiteID;
                                task.UpdateEntity(clone);
                            }
                        }
                    }

                    if (Mobile != null && SelectedDevice.DeviceModel.DeviceTypeEnum == DeviceTypeEnum.MovableDevice)
                    {
                        SmartPolice smartPolice = Mobile.Clone();
                        smartPolice.CameraID = SelectedDevice.Camera.CameraID;
                        task.UpdateEntity(smartPolice);
                        // Assigned before UpdateEntity(SelectedDevice) below, so the new stream
                        // URL is saved in the same transaction.
                        SelectedDevice.StreamURL = string.Format("rtsp://{0}/live/{1}", SelectedDevice.Address, SelectedDevice.DeviceID);
                        var actions = DataModel.GetEntityList<ActionItem>();
                        foreach (ActionItem ai in actions)
                        {
                            if (ai.UserID == smartPolice.UserID && ai.Alarm != null)
                            {
                                Alarm alarm = ai.Alarm.Clone();
                                alarm.CameraID = SelectedDevice.Camera.CameraID;
                                task.UpdateEntity(alarm);
                                break;
                            }
                        }
                    }
                    //如果智能手机已经被删除,那么需要将StreamURL置空
                    else if (Mobile != null)
                    {
                        // A mobile is still selected but the device is no longer a movable device.
                        // The mobile's camera link, the matching action's alarm camera and the
                        // stream URL are therefore all cleared.
                        SmartPolice smartPolice = Mobile.Clone();
                        smartPolice.CameraID = 0;
                        task.UpdateEntity(smartPolice);
                        SelectedDevice.StreamURL = string.Empty;
                        var actions = DataModel.GetEntityList<ActionItem>();
                        foreach (ActionItem ai in actions)
                        {
                            if (ai.UserID == smartPolice.UserID && ai.Alarm != null)
                            {
                                Alarm alarm = ai.Alarm.Clone();
                                alarm.CameraID = 0;
                                task.UpdateEntity(alarm);
                                break;
                            }
                        }
                    }

                    // Asked before commit, while the device holds the values being saved. The
                    // answer is used after the commit to choose the message.
                    if (SelectedDevice.IsRecordable)
                    {
                        requiredLicenseKind = DataModel.LicenseManager.GetRequiredRecordLicense(SelectedDevice);
                    }

                    // The device is written after the mobile and alarm updates have changed its
                    // StreamURL. The related entity is written only when the node type has one.
                    task.UpdateEntity(SelectedDevice);
                    if (deviceTypeEntity != null)
                    {
                        task.UpdateEntityBy(deviceTypeEntity);
                    }
                    task.Commit();
                }

                // Only NVRA and NVRECms license kinds produce an information message. Any other
                // kind, including NotDefined, is silent.
                switch (requiredLicenseKind)
                {
                    case LicenseKinds.NVRA:
                        OnMessageRaised(new MessageInformation(MessageType.Information,
                                                           Resources.DeviceConnectionSetup,
                                                           Resources.MsgNVRALicense,
                                                           System.Windows.Forms.MessageBoxButtons.OK));
                        break;
                    case LicenseKinds.NVRECms:
                        OnMessageRaised(new MessageInformation(MessageType.Information,
                                                           Resources.DeviceConnectionSetup,
                                                           Resources.MsgGeneralLicenseDevice,
                                                           System.Windows.Forms.MessageBoxButtons.OK));
                        break;
                    default :
                        //do nothing
                        break;
                }
                // Reached only when both transactions committed and any license message has been
                // raised.
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                // The first transaction may already have committed a new manufacturer or model
                // when the second one fails, because they are separate transactions.
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        //取消修改
        public void CancelChanges()
        {
            try
            {
                // Copies the stored device's field values back onto the working clone.
                // GetChangedFields with false yields the fields that differ, and
                // UpdateChangedFields applies them. The same is then done for the related entity.
                // Errors here are only logged, and the flag reset and event below still run.
                Device device = Devices.FindByID(SelectedDevice.ID);

                //ensure that our clone object doesn't have changed flags set
                SelectedDevice.UpdateChangedFields(SelectedDevice.GetChangedFields(device, false));

                if (deviceTypeEntity != null)
                {
                    TeldaliaBase originalDeviceTypeEntity = DataModel.FindEntityByType(deviceTypeEntity.EntityType, deviceTypeEntity.ID);
                    deviceTypeEntity.UpdateChangedFields(deviceTypeEntity.GetChangedFields(originalDeviceTypeEntity, false));                }
            }
            catch (Exception ex)
            {
               LogWriter.WriteLogEntry(ex);
            }

            //to reverse any changes
            SelectedDevice.ResetChangeFlags();

            // Change flags are reset after the values are restored, so IsUnsavedChanges reports
            // false for both objects afterwards.
            if (deviceTypeEntity != null)
            {
                deviceTypeEntity.ResetChangeFlags();
            }

            // The selections are read back from the restored device, which discards any
            // manufacturer or model typed in during the edit.
            selectedManufacturer = SelectedDevice.Manufacturer;
            selectedDeviceModel = SelectedDevice.DeviceModel;
            selectedNetworkDeviceModel = SelectedDevice.NetworkDeviceModel;
            selectedMetadataDeviceModel = SelectedDevice.MetadataDeviceModel;

            // The mobile is restored only when smart police cameras are supported and the camera
            // has a linked record. Otherwise the current selection is left as it is.
            if (DataModel.Capability.IsSupportSmartPoliceCamera && SelectedDevice.Camera != null && SelectedDevice.Camera.SmartPolices.Count > 0)
            {
                _selectedMobile = SelectedDevice.Camera.SmartPolices[0];
            }

            OnCancelChangesFinished();
        }
        /// <summary>
        /// 设备厂家模式
        /// </summary>
        /// <param name="manufacturer"></param>
        /// <returns></returns>
        public SortedBindingList<DeviceModel> GetDeviceModelsForManufacturer(Manufacturer manufacturer)
        {
            // Starts from the manufacturer's models and then keeps only those whose device type
            // fits the current node type. Node types not listed, such as AnalogCamera, keep every
            // model of the manufacturer.
            SortedBindingList<DeviceModel> result = DeviceModels.Filter(EntityField.DeviceModel_ManufacturerID, manufacturer.ManufacturerID);

            //过滤设备类型信息
            switch (SelectedNodeType)
            {
                case TeldaliaNodeType.UnknownOnvifDevice:
                    result = result.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.UnknownOnvif);
                    break;
                case TeldaliaNodeType.MetaDevice:
                    result = result.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.Metadata);
                    break;
                case TeldaliaNodeType.IPCamera:
                    // The manufacturer named "Movable Device" is handled separately. Its
                    // movable-device models are appended to the unfiltered list.
                    if (manufacturer.Name == "Movable Device")
                    {
                        result.AddList(result.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.MovableDevice));
                    }
                    else
                    {
                        // For any other manufacturer, an IP camera may use any of the four
                        // camera-like device types. Each type's models are appended in turn from
                        // the unfiltered list.
                        SortedBindingList<DeviceModel> manufacturerModels = result;
                        result = manufacturerModels.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.Camera);

                        result.AddList(manufacturerModels.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.MultiSensorCamera));
                        result.AddList(manufacturerModels.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.CameraService));
                        result.AddList(manufacturerModels.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.MultiSensorCameraService));
                    }
                    break;
                case TeldaliaNodeType.Sensor:
                    result = result.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.Sensor);
                    break;
                case TeldaliaNodeType.AudioIn:
                    result = result.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.AudioIn);
                    break;
                case TeldaliaNodeType.AudioOut:
                    result = result.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.AudioOut);
                    break;
                case TeldaliaNodeType.Relay:
                    result = result.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.Relay);
                    break;
                case TeldaliaNodeType.InteropServer:
                    result = result.Filter(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.Transcoder);
                    break;
            }

            // When editing, a model is kept only if it has a network model whose first entry
            // allows at least as many cameras as the original device already has. For example, a
            // device with 8 cameras drops a model limited to 4.
            if (!isAddingNew)
            {
                SortedBindingList<DeviceModel> deviceModelList = new SortedBindingList<DeviceModel>();
                foreach (DeviceModel deviceModel in result)
                {
                    //若限制摄像机的个数少于该设备允许的摄像机的个数，则去掉该设备
                    if (deviceModel.NetworkDeviceModels.Count > 0 && originalDevice.Cameras.Count <= deviceModel.NetworkDeviceModels[0].MaxCameraCount)
                        deviceModelList.Add(deviceModel);
                }
                result = deviceModelList;
            }
            // The result is sorted by model name whatever filter path was taken.
            return result.Sort(EntityField.DeviceModel_ModelName);
        }
        /// <summary>
        /// 是否初始化
        /// </summary>
        /// <returns></returns>
        public bool IsInitialized()
        {
            // The node type is Undefined until the first Load or AddNew sets it, so this reports
            // whether the page has been prepared.
            if (SelectedNodeType == TeldaliaNodeType.Undefined)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="device"></param>
        public void LoadData(TeldaliaNodeType nodeType, Device device)
        {
            // Convenience wrapper that builds LoadArgs. A null device therefore makes Load throw.
            Load(new LoadArgs(nodeType, device));
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="objParam"></param>
        public void Load(object objParam)
        {
            // Prepares an existing device for editing. The arguments must be LoadArgs with a
            // device, otherwise a plain Exception is thrown before any state changes.
            LoadArgs parms = objParam as LoadArgs;
            if (parms == null || !parms.IsValid)
            {
                throw new Exception("Parameter is invalid for load");
            }
            isAddingNew = false;

            // The node type must be set before the calls below, because GetDeviceTypeEntity,
            // MakeCustomManufacturers and GetMaxSiblingCount all read it.
            SelectedNodeType = parms.TeldaliaNodeType;

            deviceTypeEntity = GetDeviceTypeEntity(parms.Device);
            if (deviceTypeEntity != null)
            {
                // The handler is detached from the stored entity, and the edit then works on a
                // clone bound to this data model. Changes reach storage only through SaveChanges,
                // and edits on the clone raise OnEditableDataChanged.
                deviceTypeEntity.PropertyChanged -= deviceTypeEntity_PropertyChanged;
                deviceTypeEntity = deviceTypeEntity.Clone();
                deviceTypeEntity.DataStore = this.DataModel;
                deviceTypeEntity.PropertyChanged += deviceTypeEntity_PropertyChanged;
            }

            // The lists are built from the stored device, and the group view is built without
            // raising its change event.
            MakeCustomManufacturers(parms.Device);
            MakeCustomChannels(parms.Device);
            MakeCustomCustomGroupView(false);
            MakeCustomSites();
            MakeCustomPTZProtocol();
            MakeCustomStorageServers();
            MakeCustomInteropServers();

            // The view edits this clone. Its PropertyChanged handler keeps ConfigURL in step with
            // NetAddress and signals edits.
            Device clone = parms.Device.Clone();
            clone.DataStore = DataModel;
            clone.PropertyChanged += SelectedDevice_PropertyChanged;

            // The stored device is kept for SaveChanges and IsSaveOK to compare against, and the
            // selections start from its current manufacturer and models.
            originalDevice = parms.Device;
            selectedManufacturer = parms.Device.Manufacturer;
            selectedDeviceModel = parms.Device.DeviceModel;
            selectedNetworkDeviceModel = parms.Device.NetworkDeviceModel;
            selectedMetadataDeviceModel = parms.Device.MetadataDeviceModel;
            // A mobile is preselected only when smart police cameras are supported and the camera
            // already has a linked record. Otherwise any earlier selection is cleared.
            if (DataModel.Capability.IsSupportSmartPoliceCamera && parms.Device.Camera != null && parms.Device.Camera.SmartPolices.Count > 0)
            {
                _selectedMobile = parms.Device.Camera.SmartPolices[0];
            }
            else
            {
                _selectedMobile = null;
            }

            // Assigned last, after every list and selection above has been prepared.
            SelectedDevice = clone;
        }
        /// <summary>
        /// 增加新资源
        /// </summary>
        /// <param name="objParam"></param>
        /// <returns></returns>
        public object AddNew(object objParam)
        {
            // Builds a new, unsaved device from AddNewArgs and returns it. The arguments must be
            // AddNewArgs with a defined node type, otherwise a plain Exception is thrown.
            AddNewArgs parms = objParam as AddNewArgs;
            if (parms == null || !parms.IsValid)
            {
                throw new Exception("Parameter is invalid for add new entity");
            }

            SelectedNodeType = parms.TeldaliaNodeType;

            Device device = new Device();
            // A child device takes its parent and the parent's site. Its model is the first model
            // of manufacturer ID 1 whose device type matches the node type. Node types outside the
            // six listed leave the model null.
            if (parms.ParentDevice != null)
            {
                device.ParentDevice = parms.ParentDevice;
                device.ParentDeviceID = parms.ParentDevice.DeviceID;
                device.SiteID = parms.ParentDevice.SiteID;

                // If the parent has no site, the site with ID 1 is used when it exists. Otherwise
                // SiteID keeps the parent's value.
                if (device.SiteID <= 0)
                {
                    Site site = Sites.FindByID(1);

                    if (site != null)
                    {
                        device.SiteID = site.ID;
                    }
                }

                SortedBindingList<DeviceModel> deviceModelList = DeviceModels.Filter(EntityField.DeviceModel_ManufacturerID, 1);

                DeviceModel dm = null;
                switch (SelectedNodeType)
                {
                    case TeldaliaNodeType.AnalogCamera:
                        dm = deviceModelList.Find(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.Camera);
                        break;
                    case TeldaliaNodeType.AudioIn:
                        dm = deviceModelList.Find(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.AudioIn);
                        break;
                    case TeldaliaNodeType.AudioOut:
                        dm = deviceModelList.Find(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.AudioOut);
                        break;
                    case TeldaliaNodeType.Sensor:
                        dm = deviceModelList.Find(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.Sensor);
                        break;
                    case TeldaliaNodeType.Relay:
                        dm = deviceModelList.Find(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.Relay);
                        break;
                    case TeldaliaNodeType.TrackingGroup:
                        dm = deviceModelList.Find(EntityField.DeviceModel_DeviceTypeID, (int)DeviceTypeEnum.TrackingGroup);
                        break;
                }
                device.DeviceModel = dm;
            }
            else
            {
                // A top-level device starts on channel 1, while a child keeps its default channel
                // for the user to choose.
                device.ChannelNo = 1;
            }

            // The install date is today's UTC date with the time part removed.
            device.DateTimeInstalled = DateTime.UtcNow.Date;

            //If server exists -> assign
            if (parms.Server != null)
            {
                // A storage server sets StorageServerID, and an interop server sets
                // InteropServerID. The Enabled rule that follows reads StorageServerID, so it must
                // come after this step. A new IP or analog camera with a storage server starts
                // disabled unless the license manager allows enabling cameras. Every other device
                // starts enabled.
                switch (parms.Server.ServerType)
                {
                    case ServerType.StorageServer:
                        device.StorageServerID = parms.Server.StorageServer.ID;
                        break;
                    case ServerType.InteropServer: //interop server
                        device.InteropServerID = parms.Server.ID;
                        break;
                    default:
                        break;
                }
            }
            //Camera that has storage server is disable
            device.Enabled = device.StorageServerID <= 0 || (SelectedNodeType != TeldaliaNodeType.IPCamera && SelectedNodeType != TeldaliaNodeType.AnalogCamera) || DataModel.LicenseManager.CanMakeEnableCamera;

            if (parms.CustomGroup != null)
            {
                device.CustomGroupID = parms.CustomGroup.ID;
            }

            // An explicit site from the arguments overrides the one inherited from a parent
            // device.
            if (parms.Site != null)
            {
                device.SiteID = parms.Site.ID;
            }

            // The new related entity is wired to deviceTypeEntity_PropertyChanged here. EndNew
            // later clones it once per added device.
            deviceTypeEntity = AddRelatedEntityForDevice(device);
            if (deviceTypeEntity != null)
            {
                deviceTypeEntity.PropertyChanged += deviceTypeEntity_PropertyChanged;
            }

            // An empty pair of bounds leaves IsAdditionUseByIPRange false, so EndNew then adds
            // only this one device.
            addStartIP = parms.StartIP;

            addEndIP = parms.EndIP;

            isAddingNew = true;
            MakeCustomManufacturers(device);
            MakeCustomChannels(device);
            MakeCustomCustomGroupView(true);
            MakeCustomSites();
            MakeCustomStorageServers();
            MakeCustomInteropServers();
            // Attached before SelectedDevice is assigned, so edits to the new device update
            // ConfigURL and signal changes from the start.
            device.PropertyChanged += SelectedDevice_PropertyChanged;

            selectedManufacturer = device.Manufacturer;

            // When exactly one manufacturer fits the node type and the device brought none, that
            // manufacturer is preselected.
            if (selectedManufacturer == null && CustomManufacturers.Count == 1)
            {
                selectedManufacturer = CustomManufacturers[0];
            }

            selectedDeviceModel = device.DeviceModel;
            selectedNetworkDeviceModel = device.NetworkDeviceModel;
            selectedMetadataDeviceModel = device.MetadataDeviceModel;

            // Unlike Load, the device itself is returned and edited, not a clone.
            SelectedDevice = device;
            return SelectedDevice;
        }
        /// <summary>
        /// 增加新设备
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="server"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        public object AddNew(TeldaliaNodeType nodeType, Server server, Device parent)
        {
            // These overloads only build AddNewArgs with the matching constructor and defer to
            // AddNew(object).
            return this.AddNew(new AddNewArgs(nodeType, server, parent));
        }
        /// <summary>
        /// 自定义分组新设备
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="customGroup"></param>
        /// <returns></returns>
        public object AddNew(TeldaliaNodeType nodeType, CustomGroup customGroup)
        {
            return this.AddNew(new AddNewArgs(nodeType, customGroup));
        }
        /// <summary>
        /// 站点新设备
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="site"></param>
        /// <returns></returns>
        public object AddNew(TeldaliaNodeType nodeType, Site site)
        {
            return this.AddNew(new AddNewArgs(nodeType, site));
        }
        /// <summary>
        /// 添加批量设备
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="server"></param>
        /// <param name="customGroup"></param>
        /// <param name="site"></param>
        /// <param name="parent"></param>
        /// <param name="startIP"></param>
        /// <param name="endIP"></param>
        /// <returns></returns>
        public object AddNew(TeldaliaNodeType nodeType, Server server, CustomGroup customGroup, Site site, Device parent, string startIP, string endIP)
        {
            return this.AddNew(new AddNewArgs(nodeType, server, customGroup, site, parent, startIP, endIP));
        }
        /// <summary>
        /// 设置添加完成
        /// </summary>
        public void EndNew()
        {
            // Commits a device begun by AddNew. Outside an add it does nothing. Like SaveChanges,
            // it first commits any user-typed manufacturer or model in its own transaction. It
            // then adds one or more devices with their related entities in a second transaction.
            if (isAddingNew == false)
            {
                return;
            }

            try
            {
                LicenseKinds requiredLicenseKind = LicenseKinds.NotDefined;

                //自定义 厂商
                if (selectedManufacturer.ID <= 0 || selectedDeviceModel.ID <= 0)
                {
                    using (TransactionTask task = new TransactionTask(DataModel))
                    {
                        if (selectedManufacturer.ID <= 0)
                        {
                            task.AddEntity(selectedManufacturer);
                            selectedDeviceModel.ManufacturerID = selectedManufacturer.ID;
                        }

                        if (selectedDeviceModel.ID <= 0)
                        {
                            task.AddEntity(selectedDeviceModel);
                            selectedNetworkDeviceModel.DeviceModelID = selectedDeviceModel.ID;
                            if (string.IsNullOrEmpty(SelectedDevice.StreamURL))
                            {
                                selectedNetworkDeviceModel.DSIDeviceTypeID = NetworkDeviceModel.OnVifDSIType;
                                selectedNetworkDeviceModel.DSIDeviceModelID = NetworkDeviceModel.OnVifDSIModel;
                                selectedNetworkDeviceModel.SupportsMotionDetection = true;
                            }
                            else
                            {
                                selectedNetworkDeviceModel.DSIDeviceTypeID = NetworkDeviceModel.RtspDSIType;
                                selectedNetworkDeviceModel.DSIDeviceModelID = NetworkDeviceModel.RtspDSIModel;
                            }

                            task.AddEntity(selectedNetworkDeviceModel);
                        }

                        task.Commit();
                    }
                }

                SelectedDevice.DeviceModelID = selectedDeviceModel.ID;

                //增加健康检查内容
                if ((SystemSettings.Config_ShowInteropServers == false) && ( SystemSettings.HealthCheck_UseDeviceHealthCheck == true ))
                {
                    //只有一个服务器应用在硬件设备健康检查管理中
                    var iss = DataModel.GetEntityList<Server>().Find(EntityField.Server_ServerType, ServerType.InteropServer);

                    // When interop servers are hidden and device health checks are on, the first
                    // interop server found is assigned. If none exists, InteropServerID keeps its
                    // current value.
                    if (iss != null)
                    {
                        SelectedDevice.InteropServerID = iss.ID;
                    }
                }

                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    // A bound that is not a valid IP address makes IPAddress.Parse throw. The
                    // catch block then reports the failure, and nothing from the second
                    // transaction is committed.
                    IPAddress startIP = IsAdditionUseByIPRange ? IPAddress.Parse(addStartIP) : null;
                    IPAddress endIP = IsAdditionUseByIPRange ? IPAddress.Parse(addEndIP) : null;

                    // Both bounds stay 0 without a range, so the loop below runs exactly once and
                    // adds SelectedDevice itself.
                    long lStartIP = 0;
                    if (startIP != null)
                    {
                        byte[] bytes = startIP.GetAddressBytes();
                        lStartIP = LongToBackward(BitConverter.ToUInt32(bytes, 0));
                    }

                    long lEndIP = 0;
                    if (endIP != null)
                    {
                        byte[] bytes = endIP.GetAddressBytes();
                        lEndIP = LongToBackward(BitConverter.ToUInt32(bytes, 0));
                    }

                    addedDevices.Clear();
                    for (long i = lStartIP; i <= lEndIP; ++i)
                    {
                        Device device = null;
                        if (IsAdditionUseByIPRange)
                        {
                            // Each address gets its own copy of the prepared device with a fresh
                            // temporary ID and the model object looked up again by ID.
                            device = (Device)SelectedDevice.Clone();
                            device.DataStore = SelectedDevice.DataStore;
                            device.DeviceID = TeldaliaBase.GetNextTempID();
                            device.DeviceModel = DeviceModels.Find(EntityField.DeviceModel_DeviceModelID, device.DeviceModelID);
                            // The counter is reversed back before building the address. For
                            // example, 0xC0A8010B gives 192.168.1.11.
                            device.NetAddress = new IPAddress(LongToBackward(i)).ToString();
                            // Range devices are named "model (address)" and passed through
                            // MakeUniqueDeviceName, so a name already in use gets a numbered
                            // prefix.
                            device.DeviceName = MakeUniqueDeviceName(string.Format("{0} ({1})", device.DeviceModel.ModelName, device.NetAddress));

                            // The config URL's host is rewritten to the device's own address.
                            UpdateConfigURL(device);
                        }
                        else
                        {
                            device = SelectedDevice;
                        }

                        // An empty or null description is filled with the device name.
                        if (device.Description == null || device.Description.Length <= 0)
                        {
                            device.Description = device.DeviceName;
                        }

                        task.AddEntity(device);
                        addedDevices.Add(device);

                        if (deviceTypeEntity != null)
                        {
                            // Each device gets its own copy of the related entity with a fresh
                            // temporary ID.
                            TeldaliaBase clone = deviceTypeEntity.Clone();
                            clone.DataStore = DataModel;
                            // The owning device is set by reflection on a property named DeviceID.
                            // This relies on every related entity type having that property.
                            var prop = clone.GetType().GetProperty("DeviceID");
                            prop.SetValue(clone, device.ID, null);

                            clone.SetEntityID(TeldaliaBase.GetNextTempID());
                            // For cameras whose model has more than one stream, the live and VA
                            // stream numbers take the system defaults capped at MaxStreamCount
                            // minus 1. For example, with 3 streams, a default live stream of 1
                            // stays 1, while a default VA stream of 4 becomes 2.
                            if (clone is Camera && selectedNetworkDeviceModel.MaxStreamCount > 1)
                            {
                                ((Camera)clone).LiveStreamNo = selectedNetworkDeviceModel.MaxStreamCount > DataModel.SystemSettings.Config_DefaultLiveStream ?
                                    DataModel.SystemSettings.Config_DefaultLiveStream : (selectedNetworkDeviceModel.MaxStreamCount - 1);
                                ((Camera)clone).VAStreamNo = selectedNetworkDeviceModel.MaxStreamCount > DataModel.SystemSettings.Config_DefaultVAStream ?
                                    DataModel.SystemSettings.Config_DefaultVAStream : (selectedNetworkDeviceModel.MaxStreamCount - 1);
                            }
                            task.AddEntityBy(clone);

                            if (clone is Camera)
                            {
                                // Default recording schedules are added in the same transaction,
                                // so a camera is never committed without them.
                                DataModel.AddDefaultRecordingSchedules((Camera)clone, task);
                            }
                        }

                        if (device.IsIPDevice)
                        {
                            // Child devices for an IP device are created inside the same
                            // transaction as the device.
                            DataModel.AddAllChildDevices(device, task);
                        }

                        // Only the first recordable device decides the license kind. Later devices
                        // in the range do not change it.
                        if (requiredLicenseKind == LicenseKinds.NotDefined && device.IsRecordable)
                        {
                            requiredLicenseKind = DataModel.LicenseManager.GetRequiredRecordLicense(device);
                        }
                    }

                    // All devices of a range are committed together, so either the whole range is
                    // added or none of it is.
                    task.Commit();

                    switch (requiredLicenseKind)
                    {
                        case LicenseKinds.NVRA:
                            OnMessageRaised(new MessageInformation(MessageType.Information,
                                                               Resources.DeviceConnectionSetup,
                                                               Resources.MsgNVRALicense,
                                                               System.Windows.Forms.MessageBoxButtons.OK));
                            break;
                        case LicenseKinds.NVRECms:
                            OnMessageRaised(new MessageInformation(MessageType.Information,
                                                               Resources.DeviceConnectionSetup,
                                                               Resources.MsgGeneralLicenseDevice,
                                                               System.Windows.Forms.MessageBoxButtons.OK));
                            break;
                    }

                    // Flags are reset only after a successful commit, so IsUnsavedChanges still
                    // reports true for an add that failed.
                    OnSaveChangesFinished();
                    SelectedDevice.ResetChangeFlags();

                    if (deviceTypeEntity != null)
                        deviceTypeEntity.ResetChangeFlags();
                }
            }
            catch (Exception ex)
            {
                // AddedDevices is emptied so callers do not act on devices from a transaction that
                // did not finish, and the error is shown as an information message.
                LogWriter.WriteLogEntry(ex);
                addedDevices.Clear();
                OnMessageRaised(new MessageInformation(MessageType.Information,
                                                       Resources.DeviceConnectionSetup,
                                                       string.Format(Resources.AddFailedWithError, Resources.Device),
                                                       System.Windows.Forms.MessageBoxButtons.OK,
                                                       ex));
            }
        }
        /// <summary>
        /// 取消添加资源
        /// </summary>
        public void CancelNew()
        {
            // Outside an add this does nothing. Otherwise it reverts the new device and its
            // related entity, clears the working selections, and raises CancelChangesFinished.
            if (isAddingNew == false)
            {
                return;
            }
            SelectedDevice.CancelEdit();
            SelectedDevice.ResetChangeFlags();

            if (deviceTypeEntity != null)
            {
                deviceTypeEntity.CancelEdit();
                deviceTypeEntity.ResetChangeFlags();
            }

            selectedManufacturer = null;
            selectedDeviceModel = null;
            selectedNetworkDeviceModel = null;
            selectedMetadataDeviceModel = null;
            OnCancelChangesFinished();
        }
        /// <summary>
        /// 做保存检测
        /// </summary>
        /// <returns></returns>
        public bool IsSaveOK()
        {
            // Every rule is checked and the failures are collected. They are then reported
            // together through one OnValidationError call, and false is returned if any were
            // found.
            List<ValidationError> errorList = new List<ValidationError>();

            // Trimming writes back to the device before validation. IP is set from the trimmed
            // NetAddress, so both name and address are compared without surrounding spaces.
            SelectedDevice.DeviceName = SelectedDevice.DeviceName.Trim();
            SelectedDevice.IP = SelectedDevice.NetAddress.Trim();
            SelectedDevice.ConfigURL = SelectedDevice.ConfigURL.Trim();

            if (SelectedNodeType == TeldaliaNodeType.IPCamera
                || SelectedNodeType == TeldaliaNodeType.AnalogCamera)
            {
                // The camera license rule applies only to new cameras and to cameras that were
                // stored disabled. It blocks enabling a camera with a storage server when the
                // license does not allow it.
                if (isAddingNew || !originalDevice.Enabled)
                {
                    //Camera that has storage server is disable
                    if (SelectedDevice.StorageServerID > 0
                       && !DataModel.LicenseManager.CanMakeEnableCamera
                       && SelectedDevice.Enabled)
                    {
                        errorList.Add(new ValidationError("Enabled", Resources.Error_CannotMakeEnableBecauseOfLicense));
                    }
                }
            }

            //其它类型还验证设备厂商
            if (SelectedNodeType != TeldaliaNodeType.AudioIn 
                && SelectedNodeType != TeldaliaNodeType.AudioOut
                && SelectedNodeType != TeldaliaNodeType.Sensor 
                && SelectedNodeType != TeldaliaNodeType.Relay)
            {
                // Audio, sensor and relay devices do not need a manufacturer and model. Every
                // other node type needs both.
                if (selectedManufacturer == null || selectedDeviceModel == null)
                {
                    errorList.Add(new ValidationError("DeviceModel", Resources.MsgEmptyDeviceModel));
                }
            }
            switch (SelectedNodeType)
            {
                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.InteropServer:
                case TeldaliaNodeType.MetaDevice:
                case TeldaliaNodeType.UnknownOnvifDevice:
                    // An IP range supplies its own addresses and names, so the empty-address check
                    // and the duplicate-name check below are skipped for range adds.
                    if (!IsAdditionUseByIPRange && string.IsNullOrEmpty(SelectedDevice.NetAddress))
                    {
                        errorList.Add(new ValidationError("NetAddress", Resources.MsgEmptyNetAddress));
                    }
                    if (!NetUtilities.IsValidPortAddress(SelectedDevice.Port))
                    {
                        errorList.Add(new ValidationError("Port", Resources.MsgInvalidPort));
                    }
                    if (SelectedDevice.IsSupportSearchPort && !NetUtilities.IsValidPortAddress(SelectedDevice.SearchPort))
                    {
                        errorList.Add(new ValidationError("SearchPort", Resources.MsgInvalidPort));
                    }

                    if (!IsAdditionUseByIPRange)
                    {
                        // A name counts as a duplicate only against another device of the same
                        // device type. Devices of other types may share the name.
                        foreach (Device device in Devices.Filter(EntityField.Device_DeviceName, SelectedDevice.DeviceName))
                        {
                            if (SelectedDevice.DeviceModel != null && device.DeviceModel.DeviceTypeEnum == SelectedDevice.DeviceModel.DeviceTypeEnum && device.ID != SelectedDevice.ID)
                            {
                                errorList.Add(new ValidationError("DeviceName", Resources.MsgDuplicateDeviceName));
                                break;
                            }
                        }
                    }

                    // A model using the standard RTSP DSI pair cannot work without a stream URL,
                    // so an empty one is rejected.
                    if (selectedNetworkDeviceModel != null)
                    {
                        //stream url can't be empty while model is standard transparent stream
                        if (selectedNetworkDeviceModel.DSIDeviceModelID == NetworkDeviceModel.RtspDSIModel //Standard transparent stream
                            && selectedNetworkDeviceModel.DSIDeviceTypeID == NetworkDeviceModel.RtspDSIType //Standard Multicast/Streaming.
                            && string.IsNullOrEmpty(SelectedDevice.StreamURL))
                        {
                            errorList.Add(new ValidationError("StreamURL", Resources.MsgInvalidStreamURL));
                        }
                    }

                    break;
                case TeldaliaNodeType.AnalogCamera:
                case TeldaliaNodeType.TrackingGroup:
                case TeldaliaNodeType.Sensor:
                case TeldaliaNodeType.AudioIn:
                case TeldaliaNodeType.AudioOut:
                case TeldaliaNodeType.Relay:
                    // Channel 0 means no channel was chosen. A channel already used by a sibling
                    // of the same device type is rejected as well.
                    if (SelectedDevice.ChannelNo == 0)
                    {
                        errorList.Add(new ValidationError("ChannelNo", Resources.MsgEmptyChannel));
                    }
                    if (GetSiblingDevicesOfSameType(SelectedDevice).Find(EntityField.Device_ChannelNo, SelectedDevice.ChannelNo) != null)
                    {
                        errorList.Add(new ValidationError("ChannelNo", Resources.MsgAlreadyUseChannel));
                    }
                    break;
            }

            // The name may be empty only for range adds, where EndNew generates a name for each
            // device.
            if (!IsAdditionUseByIPRange && string.IsNullOrEmpty(SelectedDevice.DeviceName))
            {
                errorList.Add(new ValidationError("DeviceName", Resources.MsgEmptyDeviceName));
            }
            if (!string.IsNullOrEmpty(SelectedDevice.DeviceCode))
            {
                // A device code must be unique across all devices. The loop compares IDs, so the
                // device's own stored record is not counted as a clash.
                foreach (Device device in Devices.Filter(EntityField.Device_DeviceCode, SelectedDevice.DeviceCode))
                {
                    if (device.ID != SelectedDevice.DeviceID)
                    {
                        errorList.Add(new ValidationError("DeviceCode", Resources.MsgAlreadyUseDeviceCode));
                        break;
                    }
                }
            }

            // An empty config URL is allowed. A non-empty one must pass Utilities.IsValidURL.
            if (!string.IsNullOrEmpty(SelectedDevice.ConfigURL) && !Utilities.IsValidURL(SelectedDevice.ConfigURL))
            {
                errorList.Add(new ValidationError("ConfigURL", Resources.MsgInvalidURL));
            }

            if (errorList.Count > 0)
            {
                OnValidationError(errorList);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 必须对象实现
        /// </summary>
        public override void Dispose()
        {
        }
        /// <summary>
        /// 更新站点
        /// </summary>
        public void UpdateCustomSites()
        {
            // Rebuilds the site choices, for example after sites are changed elsewhere. A new list
            // object is assigned each time.
            MakeCustomSites();
        }
        /// <summary>
        /// 更新自定义组信息
        /// </summary>
        public void UpdateCustomCustomGroupView()
        {
            // Rebuilds the group choices and raises CustomCustomGroupViewChanged.
            MakeCustomCustomGroupView(true);
        }
        /// <summary>
        /// 获取分组
        /// </summary>
        /// <returns></returns>
        public CustomGroup GetCustomGroupBySelectedDevice()
        {
            // Returns null when no device is selected, or when the device's group ID matches no
            // group.
            if (SelectedDevice == null)
            {
                return null;
            }
            return GetCustomGroupByID(SelectedDevice.CustomGroupID);
        }
        /// <summary>
        /// 通过ID获取分组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CustomGroup GetCustomGroupByID(int id)
        {
            return CustomGroups.Find(EntityField.CustomGroup_CustomGroupID, id);
        }
        /// <summary>
        /// 获取站点
        /// </summary>
        /// <returns></returns>
        public Site GetSiteBySelectedDevice()
        {
            if (SelectedDevice == null)
            {
                return null;
            }
            return GetSiteByID(SelectedDevice.SiteID);
        }
        /// <summary>
        /// 通过ID获取站点
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Site GetSiteByID(int id)
        {
            return Sites.Find(EntityField.Site_SiteID, id);
        }
        /// <summary>
        /// 通过ID查产品厂家
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Manufacturer FindManufacturerByID(int id)
        {
            // Returns null when no manufacturer has this ID.
            return Manufacturers.Find(EntityField.Manufacturer_ManufacturerID, id);
        }
        /// <summary>
        /// 通过名称查产品厂家
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Manufacturer FindManufacturerByName(string name)
        {
            // Names are compared ordinally, ignoring case, and the first match wins.
            foreach (Manufacturer manufacturer in Manufacturers)
            {
                if (string.Equals(manufacturer.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return manufacturer;
                }
            }
            return null;
        }
        /// <summary>
        /// 查找设备模式
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DeviceModel FindDeviceModelByName(string name)
        {
            // Models are matched by DisplayText, not ModelName, ignoring case, and the first match
            // wins.
            foreach (DeviceModel dm in DeviceModels)
            {
                if (string.Equals(dm.DisplayText, name, StringComparison.OrdinalIgnoreCase))
                {
                    return dm;
                }
            }
            return null;
        }
        /// <summary>
        /// 查找移动设备
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public SmartPolice FindMobileByName(string name)
        {
            // Unlike the manufacturer and model lookups, the user name must match exactly,
            // including case.
            foreach (SmartPolice sp in DataModel.GetEntityList<SmartPolice>())
            {
                if (sp.UserName == name)
                {
                    return sp;
                }
            }
            return null;
        }
        /// <summary>
        /// 通过名称设置厂家
        /// </summary>
        /// <param name="name"></param>
        public void SetManufacturer(string name)
        {
            // The manufacturer is chosen by its display name. A name equal to the current one does
            // nothing. An empty name clears the selection. A known name selects that manufacturer.
            // Any other name creates an unsaved manufacturer, which SaveChanges or EndNew add in
            // their first transaction when its ID is zero or less.
            if (ManufacturerName == name)
            {
                return;
            }

            if (string.IsNullOrEmpty(name))
            {
                selectedManufacturer = null;
                return;
            }
            Manufacturer manufacturer = FindManufacturerByName(name);
            if (manufacturer != null)
            {
                selectedManufacturer = manufacturer;
                return;
            }

            manufacturer = new Manufacturer();
            manufacturer.Name = name;
            selectedManufacturer = manufacturer;
        }
        //设置设备模式
        public void SetDeviceModel(string name)
        {
            // The model is chosen by display text. A name equal to the current one does nothing.
            // An empty name clears the model, sets DeviceModelID to 0 and raises
            // DeviceModelChanged.
            if (DeviceModelName == name)
            {
                return;
            }
            //未选择设备模式
            if (string.IsNullOrEmpty(name))
            {
                selectedDeviceModel = null;
                SelectedDevice.DeviceModelID = 0;
                OnDeviceModelChanged();
                return;
            }
            DeviceModel deviceModel = FindDeviceModelByName(name);

            if (deviceModel != null)
            {
                // A transcoder, metadata or plain camera model switches the node type to match.
                // Other device types keep the current node type.
                switch (deviceModel.DeviceTypeEnum)
                {
                    case DeviceTypeEnum.Transcoder:
                        SelectedNodeType = TeldaliaNodeType.InteropServer;
                        break;
                    case DeviceTypeEnum.Metadata:
                        SelectedNodeType = TeldaliaNodeType.MetaDevice;
                        break;
                    case DeviceTypeEnum.Camera:
                        SelectedNodeType = TeldaliaNodeType.IPCamera;
                        break;
                }

                selectedDeviceModel = deviceModel;

                // The network model is taken from the model's first network entry. Only while
                // adding are the ports, login and config URL filled from its defaults, so an
                // edited device keeps its own settings.
                if (deviceModel.NetworkDeviceModel != null)
                {
                    selectedNetworkDeviceModel = deviceModel.NetworkDeviceModels[0];

                    if (isAddingNew)
                    {
                        SelectedDevice.Port = selectedNetworkDeviceModel.DefaultPort;
                        SelectedDevice.SearchPort = selectedNetworkDeviceModel.DefaultSearchPort;
                        SelectedDevice.ClipBackupPort = selectedNetworkDeviceModel.ClipBackupPort;
                        SelectedDevice.HealthCheckPort = selectedNetworkDeviceModel.HealthCheckPort;
                        SelectedDevice.LoginName = selectedNetworkDeviceModel.DefaultLoginName;
                        SelectedDevice.Password = selectedNetworkDeviceModel.DefaultPassword;
                        if (string.IsNullOrEmpty(SelectedDevice.NetAddress))
                        {
                            SelectedDevice.ConfigURL = string.Format("http://0.0.0.0/{0}", selectedNetworkDeviceModel.DefaultConfigURL);
                        }
                        else
                        {
                            SelectedDevice.ConfigURL = string.Format("http://{0}/{1}", SelectedDevice.NetAddress, selectedNetworkDeviceModel.DefaultConfigURL);
                        }
                    }
                }
                else if (deviceModel.MetadataDeviceModel != null)
                {
                    // Metadata models supply only a port and login defaults, and only for a new
                    // device.
                    selectedMetadataDeviceModel = deviceModel.MetadataDeviceModel;

                    if (isAddingNew)
                    {
                        SelectedDevice.Port = deviceModel.MetadataDeviceModel.DefaultPort;
                        SelectedDevice.LoginName = deviceModel.MetadataDeviceModel.DefaultLoginName;
                        SelectedDevice.Password = deviceModel.MetadataDeviceModel.DefaultPassword;
                    }
                }
            }
            else
            {
                // An unknown name creates an unsaved model for the selected manufacturer, with
                // device type ID 1 and a default network model. This expects a manufacturer to be
                // selected first. SaveChanges or EndNew store the new model.
                DeviceModel dm = new DeviceModel();
                dm.ManufacturerID = selectedManufacturer.ID;
                dm.DeviceTypeID = 1;
                dm.ModelName = name;
                selectedDeviceModel = dm;
                selectedNetworkDeviceModel = NetworkDeviceModel.CreateDefault();

                if (isAddingNew)
                {
                    SelectedDevice.Port = selectedNetworkDeviceModel.DefaultPort;
                    if (string.IsNullOrEmpty(SelectedDevice.NetAddress))
                    {
                        SelectedDevice.ConfigURL = string.Format("http://0.0.0.0/");
                    }
                    else
                    {
                        SelectedDevice.ConfigURL = string.Format("http://{0}/", SelectedDevice.NetAddress);
                    }
                }
            }

            // DeviceModelID is synchronised from the selected model. For a newly typed model, the
            // ID is the unsaved model's value until the save assigns the real one.
            SelectedDevice.DeviceModelID = selectedDeviceModel.ID;
            // A camera's PTZEnabled flag follows AvailablePTZ for the newly selected model.
            if (deviceTypeEntity is Camera)
            {
                ((Camera)deviceTypeEntity).PTZEnabled = AvailablePTZ;
            }

            OnDeviceModelChanged();
        }
        /// <summary>
        /// 通过名称设置移动设备
        /// </summary>
        /// <param name="name"></param>
        public void SetMobile(string name)
        {
            // An empty name clears the selection without raising OnEditableDataChanged.
            if (string.IsNullOrEmpty(name))
            {
                _selectedMobile = null;
                return;
            }

            string formattedName = name;
            //name的例子:'hello(12345)'
            if (name.IndexOf("(", StringComparison.Ordinal) > 0)
            {
                // Anything from the first "(" on is dropped. For example, "hello(12345)" becomes
                // "hello". A "(" at the start of the name is not treated this way.
                formattedName = name.Substring(0, name.IndexOf("(", StringComparison.Ordinal));
            }

            if (MobileName == formattedName)
            {
                return;
            }
            // An unknown name leaves the previous mobile selected, but OnEditableDataChanged is
            // still raised.
            SmartPolice mobile = FindMobileByName(formattedName);
            if (mobile != null)
            {
                _selectedMobile = mobile;
            }
            OnEditableDataChanged();
        }
        //重新设置自定义组资源
        public void ResetCustomGroup()
        {
            // Puts the stored device's custom group ID back on the working copy. This expects the
            // device to exist in Devices.
            Device device = Devices.FindByID(SelectedDevice.ID);
            SelectedDevice.CustomGroupID = device.CustomGroupID;
        }
        /// <summary>
        /// 最后的设备代码
        /// </summary>
        /// <returns></returns>
        public string GetLastDeviceCode(string code)
        {
            // Returns the greatest non-empty device code by string.Compare, considering only codes
            // that start with the given prefix when one is passed. For example, codes A01, A10 and
            // B02 with prefix "A" give "A10". It returns an empty string when nothing qualifies.
            string lastDeviceCode = string.Empty;
            foreach (var device in Devices)
            {
                if(string.IsNullOrEmpty(device.DeviceCode))
                {
                    continue;
                }

                if(!string.IsNullOrEmpty(code) &&  device.DeviceCode.IndexOf(code) != 0)
                {
                    continue;
                }

                if(!string.IsNullOrEmpty(lastDeviceCode) && string.Compare(device.DeviceCode, lastDeviceCode) <= 0)
                {
                    continue;
                }

                lastDeviceCode = device.DeviceCode;
            }
            return lastDeviceCode;
        }
        /// <summary>
        /// 保存智能设备
        /// </summary>
        /// <returns></returns>
        public bool SaveMobile()
        {
            // Returns false without writing when smart police cameras are unsupported or no mobile
            // is selected.
            if (DataModel.Capability.IsSupportSmartPoliceCamera == false || Mobile == null)
            {
                return false;
            }
            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    SmartPolice smartPolice = Mobile.Clone();
                    smartPolice.CameraID = SelectedDevice.Camera.CameraID;
                    task.UpdateEntity(smartPolice);

                    Device device = SelectedDevice.Clone();
                    device.StreamURL = string.Format("rtsp://{0}/live/{1}", device.Address, device.DeviceID);
                    task.UpdateEntity(device);
                    task.Commit();
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                // Failures are logged and reported only through the false result.
                return false;
            }
        }
        /// <summary>
        /// 增加新设备模式
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public DeviceModel AddDeviceModel(NetworkDeviceInformation deviceInfo)
        {
            // The model and its network model are built from the discovered device information and
            // the selected manufacturer, then committed together. On failure the error is logged
            // and null is returned.
            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    DeviceModel deviceModel = DataModel.CreateDeviceModel(selectedManufacturer, deviceInfo);
                    task.AddEntity(deviceModel);

                    NetworkDeviceModel ndm = DataModel.CreateNetworkDeviceModel(deviceModel, deviceInfo);
                    task.AddEntity(ndm);
                    task.Commit();
                    return deviceModel;
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when add new device model. the error is {0}", ex);
                return null;
            }
        }
        /// <summary>
        /// 检测通道是否有效
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public bool IsNewChannelValid(int channel)
        {
            // A channel must lie between 1 and the configured maximum child count. It must also
            // not already be used by another child of the same network device with the same model.
            if (channel <= 0 || channel > SystemSettings.Config_MaxChildDeviceCount)
            {
                return false;
            }

            if (SelectedDevice != null)
            {
                // The device itself is skipped by ID, so keeping its current channel counts as
                // valid.
                foreach (Device d in SelectedDevice.GetNetworkDevice().ChildNodes)
                {
                    if (d.DeviceModelID == SelectedDevice.DeviceModelID && d.ID != SelectedDevice.ID)
                    {
                        if (channel == d.ChannelNo)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }
        #endregion

        #region Event Handlers

        void SelectedDevice_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any change to NetAddress rewrites the host in ConfigURL. Every property change then
            // signals an edit.
            if (e.PropertyName == Utilities.GetPropertyNameFromEntityField(EntityField.Device_NetAddress))
            {
                UpdateConfigURL(SelectedDevice);
            }

            OnEditableDataChanged();
        }

        void deviceTypeEntity_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Edits to the related entity signal an edit like edits to the device.
            OnEditableDataChanged();
        }

        #endregion
    }
}
