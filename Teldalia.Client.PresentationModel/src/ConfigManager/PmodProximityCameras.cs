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
    /// Presentation model of a camera's proximity cameras: the cameras near it, in the order the
    /// operator sees them (ProximityCamera rows of the camera, by Sequence). Edits stay in the
    /// model's list until SaveChanges writes the differences.
    /// </summary>
    public class PmodProximityCameras : PmodPageBase
    {
        /// <summary>
        /// A row of the ordered camera list: the proximity camera shown as its related camera.
        /// </summary>
        public class ProximityCameraViewItem : ITeldaliaTreeNode
        {
            private readonly ProximityCamera proximityCamera;
            private readonly Guid guid = Guid.NewGuid();

            public ProximityCameraViewItem(ProximityCamera proximityCamera)
            {
                this.proximityCamera = proximityCamera;
            }

            public ProximityCamera ProximityCamera { get { return proximityCamera; } }
            public Device Device { get { return proximityCamera.RelatedCamera == null ? null : proximityCamera.RelatedCamera.Device; } }
            public int Sequence { get { return proximityCamera.Sequence; } }
            public TeldaliaNodeType GetNodeType() { return Device == null ? TeldaliaNodeType.IPCamera : Device.GetNodeType(); }
            public TeldaliaNodeType GetImageType() { return Device == null ? TeldaliaNodeType.IPCamera : Device.GetImageType(); }
            public Guid Guid { get { return guid; } }
            public int ID { get { return proximityCamera.RelatedCameraID; } }
            public string DisplayText { get { return Device == null ? proximityCamera.RelatedCameraName : Device.DisplayText; } }
            public SortedBindingList<ITeldaliaTreeNode> ChildNodes { get { return null; } set { } }
        }

        private readonly List<GenericListItem> findViewTypes = new List<GenericListItem>();
        private readonly List<GenericListItem> associatedViewTypes = new List<GenericListItem>();
        private readonly List<ProximityCamera> proximityCameras = new List<ProximityCamera>();
        private readonly List<ProximityCamera> removedItems = new List<ProximityCamera>();
        private List<ProximityCameraViewItem> viewItems = new List<ProximityCameraViewItem>();
        private bool hasChanges;

        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;
        public event EventHandler AssignedDevicesChanged;
        public event ViewListChangedEventHandler ViewListChanged;

        public PmodProximityCameras(PmodConfigManager model)
            : base(model)
        {
            findViewTypes.Add(new GenericListItem(Properties.Resources.SystemView, TeldaliaViewType.SystemView));
            findViewTypes.Add(new GenericListItem(Properties.Resources.CustomGroupView, TeldaliaViewType.CustomGroupView));
            associatedViewTypes.Add(new GenericListItem(Properties.Resources.Camera, TeldaliaViewType.None));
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

        public bool IsUnsavedChanges { get { return hasChanges; } }

        /// <summary>
        /// Set when the list changed since the last save; the page resets it once the save is shown.
        /// </summary>
        public bool IsUpdateTrackingCamera { get; set; }

        /// <summary>
        /// The proximity cameras' devices, in their order.
        /// </summary>
        public List<Device> AssignedDevices
        {
            get
            {
                List<Device> devices = new List<Device>();
                foreach (ProximityCamera proximityCamera in proximityCameras)
                {
                    Camera camera = DataModel.Cameras.FindByID(proximityCamera.RelatedCameraID);
                    if (camera != null) devices.Add(camera.Device);
                }
                return devices;
            }
        }

        /// <summary>
        /// The cameras that may still be added: every camera but this one and those assigned.
        /// </summary>
        public List<Device> UnassignedDevices
        {
            get
            {
                List<Device> devices = new List<Device>();
                foreach (Camera camera in DataModel.Cameras)
                {
                    if (camera.ID == SelectedDevice.Camera.ID || FindByRelatedCamera(camera.ID) != null) continue;
                    devices.Add(camera.Device);
                }
                return devices;
            }
        }

        public SortedBindingList<ProximityCameraViewItem> ProximityCameraView
        {
            get
            {
                // A proximity camera keeps its row item from read to read, so a page finds the row
                // of an item it holds after the list is read again.
                SortedBindingList<ProximityCameraViewItem> items = new SortedBindingList<ProximityCameraViewItem>();
                foreach (ProximityCamera proximityCamera in proximityCameras)
                    items.Add(viewItems.Find(item => item.ProximityCamera == proximityCamera) ?? new ProximityCameraViewItem(proximityCamera));
                viewItems = new List<ProximityCameraViewItem>(items);
                return items;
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
            if (device == null || device.Camera == null)
            {
                throw new Exception("Not selected entity");
            }
            selectedEntity = device;
            LoadProximityCameras();
            SelectedEntity = device;
        }

        public List<ITeldaliaTreeNode> GetProximityCameraViewAsTreeNode()
        {
            List<ITeldaliaTreeNode> nodes = new List<ITeldaliaTreeNode>();
            foreach (ProximityCameraViewItem item in ProximityCameraView)
                nodes.Add(item);
            return nodes;
        }

        /// <summary>
        /// Adds the cameras among the nodes that are not assigned yet, after the last one; gives
        /// the devices added.
        /// </summary>
        public List<Device> AddNewProximityCameras(List<ITeldaliaTreeNode> nodes)
        {
            List<Device> added = new List<Device>();
            foreach (ITeldaliaTreeNode node in nodes)
            {
                Device device = node as Device;
                if (device == null || device.Camera == null || device.Camera.ID == SelectedDevice.Camera.ID) continue;
                if (FindByRelatedCamera(device.Camera.ID) != null) continue;
                ProximityCamera proximityCamera = new ProximityCamera();
                proximityCamera.CameraID = SelectedDevice.Camera.ID;
                proximityCamera.RelatedCamera = device.Camera;
                proximityCamera.Sequence = proximityCameras.Count + 1;
                proximityCamera.ProximityCameraType = ProximityCamera.ProximityCameraTypeEnum.Normal;
                proximityCameras.Add(proximityCamera);
                added.Add(device);
            }
            if (added.Count > 0) OnListChanged();
            return added;
        }

        /// <summary>
        /// Removes the cameras of the nodes (devices or rows of the ordered list) and closes the
        /// gaps in the order.
        /// </summary>
        public void RemoveProximityCameras(List<ITeldaliaTreeNode> nodes)
        {
            bool removed = false;
            foreach (ITeldaliaTreeNode node in nodes)
            {
                ProximityCamera proximityCamera = null;
                if (node is ProximityCameraViewItem)
                    proximityCamera = ((ProximityCameraViewItem)node).ProximityCamera;
                else if (node is Device && ((Device)node).Camera != null)
                    proximityCamera = FindByRelatedCamera(((Device)node).Camera.ID);
                if (proximityCamera != null && proximityCameras.Remove(proximityCamera))
                {
                    if (proximityCamera.ID > 0) removedItems.Add(proximityCamera);
                    removed = true;
                }
            }
            if (!removed) return;
            Renumber();
            OnListChanged();
        }

        public bool CanChangeSequence(ProximityCamera proximityCamera, bool up)
        {
            int index = proximityCameras.IndexOf(proximityCamera);
            if (index < 0) return false;
            return up ? index > 0 : index < proximityCameras.Count - 1;
        }

        public void ChangeProximityCameraSequence(ProximityCamera proximityCamera, bool up)
        {
            if (!CanChangeSequence(proximityCamera, up)) return;
            int index = proximityCameras.IndexOf(proximityCamera);
            proximityCameras.RemoveAt(index);
            proximityCameras.Insert(up ? index - 1 : index + 1, proximityCamera);
            Renumber();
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
                    foreach (ProximityCamera proximityCamera in removedItems)
                        transaction.DeleteEntity<ProximityCamera>(proximityCamera.ID);
                    foreach (ProximityCamera proximityCamera in proximityCameras)
                    {
                        if (proximityCamera.ID <= 0)
                            transaction.AddEntity<ProximityCamera>(proximityCamera);
                        else if (proximityCamera.HasChanged())
                            transaction.UpdateEntity<ProximityCamera>(proximityCamera);
                    }
                    transaction.Commit();
                }
                // The list is now what is stored (the added rows have taken their IDs).
                removedItems.Clear();
                proximityCameras.ForEach(p => p.ResetChangeFlags());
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
            LoadProximityCameras();
            if (AssignedDevicesChanged != null) AssignedDevicesChanged(this, EventArgs.Empty);
            if (CancelChangesFinished != null) CancelChangesFinished(this, EventArgs.Empty);
        }

        private List<ProximityCamera> StoredProximityCameras()
        {
            List<ProximityCamera> stored = new List<ProximityCamera>();
            foreach (ProximityCamera proximityCamera in DataModel.GetEntityList<ProximityCamera>())
            {
                if (proximityCamera.CameraID == SelectedDevice.Camera.ID) stored.Add(proximityCamera);
            }
            return stored;
        }

        private void LoadProximityCameras()
        {
            proximityCameras.Clear();
            removedItems.Clear();
            foreach (ProximityCamera proximityCamera in StoredProximityCameras())
                proximityCameras.Add(proximityCamera.Clone());
            proximityCameras.Sort((a, b) => a.Sequence.CompareTo(b.Sequence));
            hasChanges = false;
        }

        private ProximityCamera FindByRelatedCamera(int cameraID)
        {
            return proximityCameras.Find(p => p.RelatedCameraID == cameraID);
        }

        private void Renumber()
        {
            for (int i = 0; i < proximityCameras.Count; i++)
            {
                if (proximityCameras[i].Sequence != i + 1) proximityCameras[i].Sequence = i + 1;
            }
        }

        private void OnListChanged()
        {
            hasChanges = true;
            IsUpdateTrackingCamera = true;
            if (AssignedDevicesChanged != null) AssignedDevicesChanged(this, EventArgs.Empty);
            OnEditableDataChanged();
        }

        private void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (ViewListChanged != null) ViewListChanged(this, e);
        }
    }
}
