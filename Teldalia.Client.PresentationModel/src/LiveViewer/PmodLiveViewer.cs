using System;
using System.Collections.Generic;
using Teldalia.Client.PresentationModel.LiveViewer;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.IPFinder;

namespace Teldalia.Client.PresentationModel
{
    /// <summary>
    /// Presentation model of one Live Viewer module instance: its ribbon items, the view layout
    /// shown and the lists of views, the edits of the system tree (groups, devices) and the
    /// commands the module's trees send (a camera to a tile, a view to the display).
    /// </summary>
    public class PmodLiveViewer : ClientModulePresentationBase
    {
        private IClientModule module;
        private IDisplayControl displayControl;
        private ViewLayout selectedViewLayout;

        public PmodLiveViewer(int moduleCount, IRemoteClientPM remoteModel, string viewType)
            : base(ClientModuleType.Live, moduleCount, remoteModel,
                   null,
                   new LiveCommands())
        {
            // The module's ribbon items, each of the type its name tells (CheckItem_, SubItem_ or a
            // button), as the main window reads and sets them for this module.
            RibbonStatus<RibbonItemEnum> status = new RibbonStatus<RibbonItemEnum>(this.Count);
            foreach (RibbonItemEnum item in Enum.GetValues(typeof(RibbonItemEnum)))
                status.AddItem(item, item.ToString().Contains(RibbonItemType.CheckItem.ToString()) ? RibbonItemType.CheckItem
                    : item.ToString().Contains(RibbonItemType.SubItem.ToString()) ? RibbonItemType.SubItem : RibbonItemType.ButtonItem);
            remoteModel.RibbonManager.AddClient(ClientModuleType.Live, status);
            this.DataModel.GetDataChangeByEntity<Device>().DataChanged += Devices_DataChanged;
        }

        protected override void Uninitialize()
        {
            this.DataModel.GetDataChangeByEntity<Device>().DataChanged -= Devices_DataChanged;
            base.Uninitialize();
        }

        /// <summary>
        /// The handler of the live tiles' active camera (PTZ, hotspot and display controls).
        /// </summary>
        public ICameraHandler LiveCameraHandler
        {
            get { return this.VideoManager.LiveCameraHandler; }
        }

        /// <summary>
        /// Opens an alarm detail module (a tab of the main window) on the given events.
        /// </summary>
        public void OpenAlarmDetailTab(System.Collections.Generic.List<Teldalia.Common.EventSystem.EventInstance> eventsToDetail)
        {
            this.ClientMainModel.OpenNewClientModule(ClientModuleType.AlarmDetails, eventsToDetail);
        }

        /// <summary>
        /// The camera of the active live tile, the one PTZ and tracking act on.
        /// </summary>
        public Teldalia.Common.Entities.Camera SelectedCamera
        {
            get { return this.LiveCameraHandler.ActiveCamera; }
        }

        public IRemoteClientContext Context
        {
            get { return ((IRemoteClientPM)ClientMainModel).Context; }
        }

        public RemoteClientSettings ClientConfig
        {
            get { return DataModel.UserSettings as RemoteClientSettings; }
        }

        #region Module data
        /// <summary>
        /// The module and its live display, which the tree commands (a camera or a view asked
        /// for) act on.
        /// </summary>
        public void LoadData(IClientModule module, IDisplayControl displayControl)
        {
            this.module = module;
            this.displayControl = displayControl;
        }

        /// <summary>
        /// The navigation bar's state, the tree's layout, the discovery group and the last
        /// layout, kept while the module is open.
        /// </summary>
        public bool History_NavBarExpand { get; set; }
        public int History_NavBarWidth { get; set; }
        public string History_TreeListLayout { get; set; }
        public bool History_DiscoverredGroupExpand { get; set; }
        public string History_LayoutString { get; set; }

        /// <summary>
        /// Views of service code 3 run the tracking cameras; the ribbon then offers tracking.
        /// </summary>
        public bool IsTrackingMode { get; set; }

        /// <summary>
        /// The system tree may be edited (groups, devices, discovery) by a user who may open the
        /// Config Manager.
        /// </summary>
        public bool SupportEditDevices
        {
            get { return CurrentUser.IsAdministrator || CurrentUser.HasSystemPermission(PermissionsEnum.System_ConfigManager); }
        }

        public bool SupportDiscovery
        {
            get { return DataModel.SystemSettings.General_UseOnvifDiscovery || DataModel.SystemSettings.General_UseWin4netDiscovery; }
        }
        #endregion

        #region Views
        /// <summary>
        /// The data model's change of its view lists, so the module's trees follow.
        /// </summary>
        public event ViewListChangedEventHandler ViewListChanged
        {
            add { this.DataModel.ViewListChanged += value; }
            remove { this.DataModel.ViewListChanged -= value; }
        }

        public event EventHandler SelectedViewLayoutChanged;

        /// <summary>
        /// A device was added to the system (by the tree's discovery or quick add).
        /// </summary>
        public event EntityListChangeHandler DeviceAdded;

        public ViewLayout SelectedViewLayout
        {
            get { return this.selectedViewLayout; }
        }

        /// <summary>
        /// Every view of the system.
        /// </summary>
        public List<ITeldaliaTreeNode> AllServiceLayoutView
        {
            get { return this.DataModel.GetView(TeldaliaViewType.ViewLayoutView); }
        }

        /// <summary>
        /// The views that belong to a service code.
        /// </summary>
        public List<ITeldaliaTreeNode> ServiceLayoutView
        {
            get { return AllServiceLayoutView.FindAll(n => ((ViewLayout)n).ServicesCodeID > 0); }
        }

        /// <summary>
        /// The current user's own views.
        /// </summary>
        public List<ITeldaliaTreeNode> UserLayoutView
        {
            get { return AllServiceLayoutView.FindAll(n => ((ViewLayout)n).UserID == CurrentUser.ID); }
        }

        /// <summary>
        /// Selects the view; the module opens it on its display.
        /// </summary>
        public void LoadViewLayout(ViewLayout viewLayout)
        {
            this.selectedViewLayout = viewLayout;
            if (this.SelectedViewLayoutChanged != null)
                this.SelectedViewLayoutChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The selected view follows the cameras its tiles now show (until it is saved again in
        /// the view editor); the display stopping all its video is no change of them.
        /// </summary>
        public void UpdateViewLayout(IList<TileBinding> tileBindings)
        {
            if (this.selectedViewLayout == null || (tileBindings.Count > 0 && ((DisplayControl)tileBindings[0].DisplayControl).IsStoppingAllVideo))
                return;
            // A new list: the display may be going through the view's old one as it opens it.
            SortedBindingList<TileAssignment> assignments = new SortedBindingList<TileAssignment>();
            foreach (TileBinding binding in tileBindings)
            {
                if (binding.TileAssignment == null || binding.TileAssignment.CameraID == 0)
                    continue;
                assignments.Add(binding.TileAssignment.Clone());
            }
            this.selectedViewLayout.TileAssignments = assignments;
        }

        /// <summary>
        /// Saves the tiles shown as a new view of the current user under name.
        /// </summary>
        public void AddNewViewLayout(string name, Layout layout, IList<TileBinding> tileBindings)
        {
            try
            {
                new PmodViewUpdate(this).SaveViewLayout(name, layout, true, tileBindings);
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
            }
        }
        #endregion

        #region Video
        public void StartManualRecording(Device device, DateTime streamTime)
        {
            this.VideoManager.StartManualRecording(device.ID);
        }

        public void StopManualRecording(int deviceID)
        {
            this.VideoManager.StopManualRecording(deviceID);
        }

        /// <summary>
        /// Starts the device's own setup program (its remote setup file) over the window.
        /// </summary>
        public void RunRemoteSetup(Device device, IntPtr owner)
        {
            if (device == null)
                return;
            DeviceResourceManager manager = new DeviceResourceManager();
            manager.Load(GlobalProperties.DeviceResourceFolder);
            manager.Execute(device.GetNetworkDevice(), DeviceFileTypeEnum.Setup, DataModel.SystemSettings.General_OEMCode, owner);
        }

        /// <summary>
        /// A camera asked for from the trees goes to the next tile of the live display; a view to
        /// the display as the selected view. Every command then reaches the module.
        /// </summary>
        protected override void DefCommandProc(object sender, CommandEventArgs e)
        {
            switch (e.Command)
            {
                case CommandEnum.ChangeDisplayChannel:
                    {
                        Device device = e.Value as Device;
                        if (this.displayControl != null && device != null && device.Camera != null)
                            this.displayControl.StartVideoInNextTile(device.Camera, true);
                        break;
                    }
                case CommandEnum.ReturnToLiveViewWithViewLayout:
                    LoadViewLayout(e.Value as ViewLayout);
                    break;
            }
            base.DefCommandProc(sender, e);
        }
        #endregion

        #region System tree edits
        private void Devices_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            if (e.DataChangeType == TypeOfDataChange.DataAdded && e.ChangedEntities != null && e.ChangedEntities.Count > 0
                && this.DeviceAdded != null)
                this.DeviceAdded(this, entityType, e);
        }

        /// <summary>
        /// Moves custom groups under the destination group, or to the top level (0).
        /// </summary>
        public void ChangeParentOfCustomGroup(List<CustomGroup> customGroups, ITeldaliaBase destination)
        {
            CustomGroup destCustomGroup = destination as CustomGroup;
            int parentID = (destCustomGroup == null) ? 0 : destCustomGroup.ID;
            Save(delegate(TransactionTask transaction)
            {
                foreach (CustomGroup customGroup in customGroups)
                {
                    if (customGroup != null && customGroup.ID != parentID && customGroup.ParentCustomGroupID != parentID
                        && !customGroup.IsChildrenCustomGroup(customGroup, parentID))
                        transaction.UpdateEntityField<CustomGroup>(customGroup.ID, EntityField.CustomGroup_ParentCustomGroupID, parentID);
                }
            });
        }

        /// <summary>
        /// Puts devices in the destination custom group, or in none (0).
        /// </summary>
        public void ChangeCustomGroupOfDevice(List<Device> devices, ITeldaliaBase destination)
        {
            CustomGroup destCustomGroup = destination as CustomGroup;
            int customGroupID = (destCustomGroup == null) ? 0 : destCustomGroup.ID;
            Save(delegate(TransactionTask transaction)
            {
                foreach (Device device in devices)
                {
                    if (device != null && device.CustomGroupID != customGroupID)
                        transaction.UpdateEntityField<Device>(device.ID, EntityField.Device_CustomGroupID, customGroupID);
                }
            });
        }

        /// <summary>
        /// Moves IP devices and their children to the destination server's storage server, or
        /// to none (0).
        /// </summary>
        public void ChangeStorageServerOfDevice(List<Device> devices, ITeldaliaBase destination)
        {
            Server destServer = destination as Server;
            int serverID = (destServer != null && destServer.StorageServer != null) ? destServer.StorageServer.ID : 0;
            Save(delegate(TransactionTask transaction)
            {
                foreach (Device device in devices)
                {
                    if (device == null || !device.IsIPDevice)
                        continue;
                    transaction.UpdateEntityField<Device>(device.ID, EntityField.Device_StorageServerID, serverID);
                    foreach (Device childDevice in device.Children)
                        transaction.UpdateEntityField<Device>(childDevice.ID, EntityField.Device_StorageServerID, serverID);
                }
            });
        }

        /// <summary>
        /// Deletes custom groups (with their subgroups), sites and IP devices.
        /// </summary>
        public void DeleteEntities(List<TeldaliaBase> items)
        {
            Save(delegate(TransactionTask transaction)
            {
                foreach (TeldaliaBase item in items)
                {
                    switch (item.EntityType)
                    {
                        case EntityType.CustomGroup:
                            List<int> ids = new List<int>();
                            GetAllCustomGroups(item.ID, ids);
                            foreach (int id in ids)
                                transaction.DeleteEntity<CustomGroup>(id);
                            break;
                        case EntityType.Site:
                        case EntityType.Device:
                            this.DataModel.DeleteEntityBy(transaction, item);
                            break;
                    }
                }
            });
        }

        /// <summary>
        /// Adds the discovered devices (with their channels) to the storage server.
        /// </summary>
        public void AddDiscoverredDevices(int storageServerID, List<NetworkDeviceInformation> deviceInformations)
        {
            try
            {
                List<Device> list = this.DataModel.AddDiscoverredDevices(storageServerID, deviceInformations);
                Save(delegate(TransactionTask transaction)
                {
                    foreach (Device device in list)
                        this.DataModel.AddAllChildDevices(device, transaction);
                });
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
            }
        }

        private void GetAllCustomGroups(int parentID, List<int> items)
        {
            if (!items.Contains(parentID))
                items.Add(parentID);
            foreach (CustomGroup group in DataModel.GetEntityList<CustomGroup>().Filter(EntityField.CustomGroup_ParentCustomGroupID, parentID))
                GetAllCustomGroups(group.ID, items);
        }

        /// <summary>
        /// Runs the changes in one transaction; a refused or failed save is told to the module.
        /// </summary>
        private void Save(Action<TransactionTask> changes)
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    changes(transaction);
                    transaction.Commit();
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
            }
        }
        #endregion

        #region Ribbon
        protected RibbonStatus<RibbonItemEnum> RibbonStatus
        {
            get { return clientMainModel.RibbonManager.GetRibbonStatus(clientModuleType, this.Count) as RibbonStatus<RibbonItemEnum>; }
        }

        private CheckItemStatus<RibbonItemEnum> Check(RibbonItemEnum item)
        {
            return RibbonStatus.Items[item] as CheckItemStatus<RibbonItemEnum>;
        }

        private ButtonItemStatus<RibbonItemEnum> Button(RibbonItemEnum item)
        {
            return RibbonStatus.Items[item] as ButtonItemStatus<RibbonItemEnum>;
        }

        public SubItemStatus<RibbonItemEnum> RibbonLayout { get { return RibbonStatus.Items[RibbonItemEnum.SubItem_Layout] as SubItemStatus<RibbonItemEnum>; } }
        public CheckItemStatus<RibbonItemEnum> RibbonStretching { get { return Check(RibbonItemEnum.CheckItem_Stretching); } }
        public CheckItemStatus<RibbonItemEnum> RibbonFixedLayout { get { return Check(RibbonItemEnum.CheckItem_FixedLayout); } }
        public CheckItemStatus<RibbonItemEnum> RibbonLockTile { get { return Check(RibbonItemEnum.CheckItem_LockTile); } }
        public CheckItemStatus<RibbonItemEnum> RibbonMoveChannel { get { return Check(RibbonItemEnum.CheckItem_MoveChannel); } }
        public CheckItemStatus<RibbonItemEnum> RibbonMoveClick { get { return Check(RibbonItemEnum.CheckItem_MoveClick); } }
        public CheckItemStatus<RibbonItemEnum> RibbonLPRTarget { get { return Check(RibbonItemEnum.CheckItem_LPRTarget); } }
        public CheckItemStatus<RibbonItemEnum> RibbonDefaultStream { get { return Check(RibbonItemEnum.CheckItem_DefaultStream); } }
        public CheckItemStatus<RibbonItemEnum> RibbonStream1 { get { return Check(RibbonItemEnum.CheckItem_Stream1); } }
        public CheckItemStatus<RibbonItemEnum> RibbonStream2 { get { return Check(RibbonItemEnum.CheckItem_Stream2); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonClearAll { get { return Button(RibbonItemEnum.ButtonItem_ClearAll); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonHotspot { get { return Button(RibbonItemEnum.ButtonItem_Hotspot); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonLivePTZ { get { return Button(RibbonItemEnum.ButtonItem_LivePTZ); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonSaveLayout { get { return Button(RibbonItemEnum.ButtonItem_SaveLayout); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonPrint { get { return Button(RibbonItemEnum.ButtonItem_Print); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonExportImage { get { return Button(RibbonItemEnum.ButtonItem_ExportImage); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonExportViewImage { get { return Button(RibbonItemEnum.ButtonItem_ExportViewImage); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonAutoTracking { get { return Button(RibbonItemEnum.ButtonItem_AutoTracking); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonManualTracking { get { return Button(RibbonItemEnum.ButtonItem_ManualTracking); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonRecognitions { get { return Button(RibbonItemEnum.ButtonItem_Recognitions); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonDirectLPR { get { return Button(RibbonItemEnum.ButtonItem_DirectLPR); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonLPRServer { get { return Button(RibbonItemEnum.ButtonItem_LPRServer); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonFaceRecognition { get { return Button(RibbonItemEnum.ButtonItem_FaceRecognition); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonRemoteSetup { get { return Button(RibbonItemEnum.ButtonItem_RemoteSetup); } }
        public ButtonItemStatus<RibbonItemEnum> RibbonAllDefaultStream { get { return Button(RibbonItemEnum.ButtonItem_AllDefaultStream); } }
        #endregion
    }
}
