using System;
using System.Collections.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Presentation model of a tracking group's layout: the view layout of the group (the
    /// ViewLayout whose DeviceID is the group) with its tile layout and the member cameras placed
    /// on its tiles. Edits go to a copy until SaveChanges writes them.
    /// </summary>
    public class PmodTrackingGroupLayout : PmodPageBase
    {
        private readonly List<GenericListItem> associatedViewTypes = new List<GenericListItem>();
        private ViewLayout selectedViewLayout;
        private SortedBindingList<TileAssignment> tiles = new SortedBindingList<TileAssignment>();
        private bool hasChanges;

        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;
        public event ViewListChangedEventHandler ViewListChanged;

        public PmodTrackingGroupLayout(PmodConfigManager model)
            : base(model)
        {
            associatedViewTypes.Add(new GenericListItem(Properties.Resources.SystemView, TeldaliaViewType.SystemView));
            associatedViewTypes.Add(new GenericListItem(Properties.Resources.CustomGroupView, TeldaliaViewType.CustomGroupView));
        }

        #region Properties

        public Device SelectedDevice
        {
            get { return (Device)SelectedEntity; }
        }

        public BRANELORConnection Connection
        {
            get { return ConfigManager.Connection; }
        }

        public List<GenericListItem> AssociatedViewTypes { get { return associatedViewTypes; } }
        public List<ITeldaliaTreeNode> SystemView { get { return DataModel.SystemView; } }
        public List<ITeldaliaTreeNode> SystemCustomGroupView { get { return DataModel.SystemCustomGroupView; } }

        public bool IsUnsavedChanges { get { return hasChanges; } }

        public List<Layout> RelatedLayouts
        {
            get { return new List<Layout>(DataModel.Layouts); }
        }

        public ViewLayout SelectedViewLayout
        {
            get { return selectedViewLayout; }
        }

        public Layout SelectedLayout
        {
            get { return selectedViewLayout == null ? null : DataModel.Layouts.FindByID(selectedViewLayout.LayoutID); }
            set
            {
                int layoutID = value == null ? 0 : value.ID;
                if (selectedViewLayout.LayoutID == layoutID) return;
                selectedViewLayout.LayoutID = layoutID;
                OnChanged();
            }
        }

        /// <summary>
        /// The cameras of the group, the only ones its tiles take.
        /// </summary>
        public List<Device> AssignedDevices
        {
            get
            {
                List<Device> devices = new List<Device>();
                foreach (MetadataGroupMember member in SelectedDevice.MetadataGroupMembers)
                {
                    Camera camera = DataModel.Cameras.FindByID(member.CameraID);
                    if (camera != null) devices.Add(camera.Device);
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
            LoadViewLayout();
            SelectedEntity = device;
        }

        public bool IsMasterCamera(Device device)
        {
            if (device == null || device.Camera == null) return false;
            foreach (MetadataGroupMember member in SelectedDevice.MetadataGroupMembers)
            {
                if (member.CameraID == device.Camera.ID)
                    return PmodTrackingGroupMembers.IsTrackingCamera(DataModel, member);
            }
            return false;
        }

        /// <summary>
        /// Places a camera on the tile at the position, in place of what was there.
        /// </summary>
        public void AddTileAssignment(int x, int y, int cameraID)
        {
            TileAssignment tile = FindTile(x, y);
            if (tile != null && tile.CameraID == cameraID) return;
            if (tile == null)
            {
                tile = new TileAssignment();
                tile.LocationX = x;
                tile.LocationY = y;
                tiles.Add(tile);
            }
            tile.CameraID = cameraID;
            OnChanged();
        }

        public void RemoveTileAssignment(int x, int y)
        {
            TileAssignment tile = FindTile(x, y);
            if (tile == null || !tiles.Remove(tile)) return;
            OnChanged();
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
                    int viewLayoutID = selectedViewLayout.ID;
                    if (viewLayoutID <= 0)
                        viewLayoutID = transaction.AddEntity<ViewLayout>(selectedViewLayout);
                    else
                        transaction.UpdateEntity<ViewLayout>(selectedViewLayout);
                    foreach (TileAssignment stored in StoredTiles(viewLayoutID))
                    {
                        if (tiles.FindByMethod(t => t.ID == stored.ID) == null)
                            transaction.DeleteEntity<TileAssignment>(stored.ID);
                    }
                    foreach (TileAssignment tile in tiles)
                    {
                        tile.ViewLayoutID = viewLayoutID;
                        if (tile.ID <= 0)
                            transaction.AddEntity<TileAssignment>(tile);
                        else if (tile.HasChanged())
                            transaction.UpdateEntity<TileAssignment>(tile);
                    }
                    transaction.Commit();
                }
                LoadViewLayout();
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
            LoadViewLayout();
            if (CancelChangesFinished != null) CancelChangesFinished(this, EventArgs.Empty);
        }

        private TileAssignment FindTile(int x, int y)
        {
            return tiles.FindByMethod(t => t.LocationX == x && t.LocationY == y);
        }

        private List<TileAssignment> StoredTiles(int viewLayoutID)
        {
            List<TileAssignment> stored = new List<TileAssignment>();
            foreach (TileAssignment tile in DataModel.GetEntityList<TileAssignment>())
            {
                if (tile.ViewLayoutID == viewLayoutID) stored.Add(tile);
            }
            return stored;
        }

        /// <summary>
        /// Takes a copy of the group's view layout and its tiles, or a new one on the first layout
        /// when the group has none yet.
        /// </summary>
        private void LoadViewLayout()
        {
            ViewLayout stored = DataModel.ViewLayouts.FindByMethod(v => v.DeviceID == SelectedDevice.ID);
            tiles = new SortedBindingList<TileAssignment>();
            if (stored != null)
            {
                selectedViewLayout = stored.Clone();
                foreach (TileAssignment tile in StoredTiles(stored.ID))
                    tiles.Add(tile.Clone());
            }
            else
            {
                selectedViewLayout = new ViewLayout();
                selectedViewLayout.DeviceID = SelectedDevice.ID;
                selectedViewLayout.Description = SelectedDevice.DisplayText;
                if (DataModel.Layouts.Count > 0)
                    selectedViewLayout.LayoutID = DataModel.Layouts[0].ID;
            }
            selectedViewLayout.TileAssignments = tiles;
            hasChanges = false;
        }

        private void OnChanged()
        {
            hasChanges = true;
            OnEditableDataChanged();
        }

        private void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (ViewListChanged != null) ViewListChanged(this, e);
        }
    }
}
