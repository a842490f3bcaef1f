using System;
using System.Collections.Generic;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Presentation model of a tracking group's members: the cameras of the group (its
    /// MetadataGroupMembers), up to the limit of its metadata device model, the master camera
    /// among them (the member whose IsTrackingCamera setting is on) and the group's scenario (its
    /// TrackingGroup_Scenario device setting). Edits stay in the model until SaveChanges.
    /// </summary>
    public class PmodTrackingGroupMembers : PmodPageBase
    {
        private readonly List<GenericListItem> findViewTypes = new List<GenericListItem>();
        private readonly List<GenericListItem> associatedViewTypes = new List<GenericListItem>();
        private readonly List<GenericListItem> scenarios = new List<GenericListItem>();
        private readonly List<MetadataGroupMember> members = new List<MetadataGroupMember>();
        private readonly List<MetadataGroupMember> removedItems = new List<MetadataGroupMember>();
        private int masterCameraID;
        private int scenario;
        private bool hasChanges;

        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;
        public event EventHandler AssignedDevicesChanged;
        public event ViewListChangedEventHandler ViewListChanged;

        public PmodTrackingGroupMembers(PmodConfigManager model)
            : base(model)
        {
            findViewTypes.Add(new GenericListItem(Properties.Resources.SystemView, TeldaliaViewType.SystemView));
            findViewTypes.Add(new GenericListItem(Properties.Resources.CustomGroupView, TeldaliaViewType.SystemCustomGroupView));
            associatedViewTypes.AddRange(findViewTypes);
        }

        #region Properties

        public Device SelectedDevice
        {
            get { return (Device)SelectedEntity; }
        }

        public List<GenericListItem> FindViewTypes { get { return findViewTypes; } }
        public List<GenericListItem> AssociatedViewTypes { get { return associatedViewTypes; } }
        public List<ITeldaliaTreeNode> SystemView { get { return DataModel.SystemView; } }
        public List<ITeldaliaTreeNode> SystemCustomGroupView { get { return DataModel.SystemCustomGroupView; } }
        public List<GenericListItem> Scenarios { get { return scenarios; } }

        public bool IsUnsavedChanges { get { return hasChanges; } }

        /// <summary>
        /// The most cameras the group's metadata device model takes.
        /// </summary>
        public int MaxTrackingGroupMemberCount
        {
            get
            {
                MetadataDeviceModel model = SelectedDevice == null ? null : SelectedDevice.MetadataDeviceModel;
                if (model == null) return 0;
                return model.TrackingModelSetting.MaxTrackingGroupMemberCount;
            }
        }

        public int Scenario
        {
            get { return scenario; }
            set
            {
                if (scenario == value) return;
                scenario = value;
                hasChanges = true;
                OnEditableDataChanged();
            }
        }

        public List<Device> AssignedDevices
        {
            get
            {
                List<Device> devices = new List<Device>();
                foreach (MetadataGroupMember member in members)
                {
                    Camera camera = DataModel.Cameras.FindByID(member.CameraID);
                    if (camera != null) devices.Add(camera.Device);
                }
                return devices;
            }
        }

        public List<Device> UnassignedDevices
        {
            get
            {
                List<Device> devices = new List<Device>();
                foreach (Camera camera in DataModel.Cameras)
                {
                    if (FindMember(camera.ID) == null) devices.Add(camera.Device);
                }
                return devices;
            }
        }

        #endregion

        protected override void InitPmod()
        {
            DataModel.ViewListChanged += DataModel_ViewListChanged;
        }

        public override void Dispose()
        {
            DataModel.ViewListChanged -= DataModel_ViewListChanged;
        }

        public void Load(Device device)
        {
            if (device == null)
            {
                throw new Exception("Not selected entity");
            }
            selectedEntity = device;
            scenarios.Clear();
            MetadataDeviceModel model = device.MetadataDeviceModel;
            int scenarioCount = 0;
            if (model != null)
                scenarioCount = model.TrackingModelSetting.MaxScenarioCount;
            for (int i = 1; i <= scenarioCount; i++)
                scenarios.Add(new GenericListItem(i.ToString(), i));
            LoadMembers();
            SelectedEntity = device;
        }

        /// <summary>
        /// Adds the cameras among the nodes that are not members yet, while the group has room;
        /// the first camera of an empty group becomes its master. Gives the devices added.
        /// </summary>
        public List<Device> AddNewMetadataGroupMembers(List<ITeldaliaTreeNode> nodes)
        {
            List<Device> added = new List<Device>();
            foreach (ITeldaliaTreeNode node in nodes)
            {
                Device device = node as Device;
                if (device == null || device.Camera == null || FindMember(device.Camera.ID) != null) continue;
                if (members.Count >= MaxTrackingGroupMemberCount) break;
                MetadataGroupMember member = new MetadataGroupMember();
                member.DeviceID = SelectedDevice.ID;
                member.CameraID = device.Camera.ID;
                members.Add(member);
                if (masterCameraID == 0) masterCameraID = device.Camera.ID;
                added.Add(device);
            }
            if (added.Count > 0) OnListChanged();
            return added;
        }

        /// <summary>
        /// Removes the cameras among the nodes; when the master goes, the first camera left
        /// becomes the master.
        /// </summary>
        public void RemoveMetadataGroupMembers(List<ITeldaliaTreeNode> nodes)
        {
            bool removed = false;
            foreach (ITeldaliaTreeNode node in nodes)
            {
                Device device = node as Device;
                if (device == null || device.Camera == null) continue;
                MetadataGroupMember member = FindMember(device.Camera.ID);
                if (member != null && members.Remove(member))
                {
                    if (member.ID > 0) removedItems.Add(member);
                    removed = true;
                }
            }
            if (!removed) return;
            if (FindMember(masterCameraID) == null)
                masterCameraID = members.Count > 0 ? members[0].CameraID : 0;
            OnListChanged();
        }

        public bool IsMasterCamera(Device device)
        {
            return device != null && device.Camera != null && device.Camera.ID == masterCameraID;
        }

        public void SetMasterCamera(Device device)
        {
            if (device == null || device.Camera == null || FindMember(device.Camera.ID) == null || IsMasterCamera(device)) return;
            masterCameraID = device.Camera.ID;
            OnListChanged();
        }

        public bool IsSaveOK()
        {
            return true;
        }

        public void SaveChanges()
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    foreach (MetadataGroupMember member in removedItems)
                        transaction.DeleteEntity<MetadataGroupMember>(member.ID);
                    foreach (MetadataGroupMember member in members)
                    {
                        if (member.ID <= 0)
                            transaction.AddEntity<MetadataGroupMember>(member);
                    }
                    transaction.Commit();
                }
                // The members' settings and the group's setting name the members and the group by
                // their IDs, which the store has given now. A settings manager indexes the settings
                // of the entity it is made for, so each member has its own.
                foreach (MetadataGroupMember member in members)
                {
                    using (MetadataSettingsManager settings = new MetadataSettingsManager(DataModel, member))
                    {
                        settings.UseTransaction = true;
                        settings.BeginChanges();
                        bool isMaster = member.CameraID == masterCameraID;
                        if (settings.TrackingMemberSetting.IsTrackingCamera != isMaster)
                            settings.TrackingMemberSetting.IsTrackingCamera = isMaster;
                        settings.SaveChanges();
                    }
                }
                using (DeviceSettingsManager settings = new DeviceSettingsManager(DataModel, SelectedDevice))
                {
                    settings.UseTransaction = true;
                    settings.BeginChanges();
                    settings.SetSettingValue(DeviceSettingNames.TrackingGroup_Scenario, scenario.ToString());
                    settings.SaveChanges();
                }
                // The list is now what is stored (the added members have taken their IDs).
                removedItems.Clear();
                hasChanges = false;
                if (SaveChangesFinished != null) SaveChangesFinished(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, ex);
            }
        }

        public void CancelChanges()
        {
            LoadMembers();
            if (AssignedDevicesChanged != null) AssignedDevicesChanged(this, EventArgs.Empty);
            if (CancelChangesFinished != null) CancelChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// The member's IsTrackingCamera setting (the member's own TrackingMemberSetting reads
        /// through a manager it has disposed).
        /// </summary>
        internal static bool IsTrackingCamera(TeldaliaDataStore dataModel, MetadataGroupMember member)
        {
            using (MetadataSettingsManager settings = new MetadataSettingsManager(dataModel, member))
                return settings.TrackingMemberSetting.IsTrackingCamera;
        }

        private MetadataGroupMember FindMember(int cameraID)
        {
            return members.Find(m => m.CameraID == cameraID);
        }

        private List<MetadataGroupMember> StoredMembers()
        {
            List<MetadataGroupMember> stored = new List<MetadataGroupMember>();
            foreach (MetadataGroupMember member in DataModel.GetEntityList<MetadataGroupMember>())
            {
                if (member.DeviceID == SelectedDevice.ID) stored.Add(member);
            }
            return stored;
        }

        private void LoadMembers()
        {
            members.Clear();
            removedItems.Clear();
            masterCameraID = 0;
            foreach (MetadataGroupMember member in StoredMembers())
            {
                members.Add(member.Clone());
                if (IsTrackingCamera(DataModel, member))
                    masterCameraID = member.CameraID;
            }
            using (DeviceSettingsManager settings = new DeviceSettingsManager(DataModel, SelectedDevice))
            {
                scenario = SettingConverter.ToInt(settings.GetSettingValue(DeviceSettingNames.TrackingGroup_Scenario));
            }
            hasChanges = false;
        }

        private void OnListChanged()
        {
            hasChanges = true;
            if (AssignedDevicesChanged != null) AssignedDevicesChanged(this, EventArgs.Empty);
            OnEditableDataChanged();
        }

        private void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (ViewListChanged != null) ViewListChanged(this, e);
        }
    }
}
