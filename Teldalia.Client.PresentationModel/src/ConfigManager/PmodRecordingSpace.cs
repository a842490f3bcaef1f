#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Client;
using Teldalia.Common.Data;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.PresentationModel.Properties;

#endregion

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// <para>Represents the Recording Space Presentation Model.</para>
    /// </summary>
    public class PmodRecordingSpace : PmodPageBase, IEditableItem
    {
        // Public Events

        /// <summary>
        /// Raised when the recording quota size changed
        /// </summary>
        public event EventHandler RecordingQuotaSizeChanged;

        /// <summary>
        /// Raised when the recording quota added
        /// </summary>
        public event ListChangedEventHandler RecordingQuotaAdded;

        /// <summary>
        /// Raised when the recording quota deleted
        /// </summary>
        public event ListChangedEventHandler RecordingQuotaDeleted;

        /// <summary>
        /// Raised when the save changes finished
        /// </summary>
        public event EventHandler SaveChangesFinished;

        /// <summary>
        /// Raised when the cancel changes finished
        /// </summary>
        public event EventHandler CancelChangesFinished;

        // Private Data Members
        private SortedBindingList<GenericListItem> deviceSelectionTypes = new SortedBindingList<GenericListItem>();
        private SortedBindingList<RecordingSpace> customRecordingSpaces = new SortedBindingList<RecordingSpace>();
        private SortedBindingList<RecordingStorage> customRecordingStorages = new SortedBindingList<RecordingStorage>();
        private SortedBindingList<RecordingDevice> customRecordingDevices = new SortedBindingList<RecordingDevice>();

        private VolumeInformation selectedVolumeInformation;
        private string selectedMediaPath;
        private RecordingStorage selectedRecordingStorage;
        private long totalAvailableSpace;

        /// <summary>Initializes a new instance of <see cref="PmodRecordingSpace"/> class.</summary>
        public PmodRecordingSpace(PmodRecordingArchive model) : base(model.ConfigManager)
		{
		}

        #region Public Define Fields

        /// <summary>
        /// Gets or sets the selected server.
        /// </summary>
        /// <value>The selected server.</value>
        public Server SelectedServer
        {
            get
            {
                return (Server)SelectedEntity;
            }
            set
            {
                this.SelectedEntity = value;
            }
        }

        /// <summary>Gets the video manager.</summary>
        protected VideoManager VideoManager
        {
            get
            {
                return this.pmodConfigManager.VideoManager;
            }
        }


        /// <summary>
        /// Gets the storage server related to this module
        /// </summary>
        /// <value>The storage server.</value>
        protected StorageServer SelectedStorageServer
        {
            get { return SelectedServer.StorageServer; }
        }

        /// <summary>
        /// Gets or sets the volume information of the recording storage
        /// </summary>
        /// <value>The selected volume information.</value>
        public VolumeInformation SelectedVolumeInformation
        {
            get { return selectedVolumeInformation; }
            set
            {
                selectedVolumeInformation = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the volume information exists
        /// </summary>
        /// <value>
        /// <c>true</c> if the volume information exists ; otherwise, <c>false</c>.
        /// </value>
        public bool IsExistSelectedVolumeInformation
        {
            get
            {
                if (this.SelectedVolumeInformation == null)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Gets or sets the selected path of the recording media
        /// </summary>
        /// <value>The selected media path.</value>
        public string SelectedMediaPath
        {
            get { return selectedMediaPath; }
            set
            {
                selectedMediaPath = value;
            }
        }


        /// <summary>
        /// Gets the selected recording storage
        /// </summary>
        /// <value>The selected recording storage.</value>
        public RecordingStorage SelectedRecordingStorage
        {
            get { return selectedRecordingStorage; }
        }

        /// <summary>
        /// Gets a value indicating whether [can allocate recording storage].
        /// </summary>
        /// <value>
        /// <c>true</c> if [can allocate recording storage]; otherwise, <c>false</c>.
        /// </value>
        public bool CanAllocateRecordingStorage
        {
            get
            {
                // True only when totalAvailableSpace, set in Load, is above 1024.
                if (totalAvailableSpace > 1024)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Gets the minimum size of the recording storage
        /// </summary>
        /// <value>The minimum recording storage.</value>
        public int MinimumRecordingStorage
        {
            get { return 10; }
        }

        /// <summary>
        /// Gets the maximum size of the recording storage
        /// </summary>
        /// <value>The maximum recording storage.</value>
        public int MaximumRecordingStorage
        {
            get { return 100; }
        }

        /// <summary>
        /// Gets or sets the size of the recording storage
        /// </summary>
        /// <value>The recording storage.</value>
        public int RecordingStorageSize
        {
            get
            {
                // When no storage is selected, the minimum is shown.
                if (SelectedRecordingStorage == null)
                    return MinimumRecordingStorage;

                return SelectedRecordingStorage.MaximumRecordSpace;
            }
            set
            {
                int settingSize = value;

                if (SelectedRecordingStorage == null) return;

                // The value is clamped to 10..100, so 150 becomes 100 and 5 becomes 10. It is
                // ignored when no storage is selected. No change event is raised when the value
                // stays the same.
                if (MinimumRecordingStorage > settingSize)
                    settingSize = MinimumRecordingStorage;
                else if(MaximumRecordingStorage < settingSize)
                    settingSize = MaximumRecordingStorage;

                if (SelectedRecordingStorage.MaximumRecordSpace == settingSize)
                    return;

                SelectedRecordingStorage.MaximumRecordSpace = settingSize;

                OnPropertyChanged("RecordingStorageSize");
            }
        }

        /// <summary>
        /// Gets a value indicating whether the recording storage is used
        /// </summary>
        /// <value>
        /// <c>true</c> if [use recording storage]; otherwise, <c>false</c>.
        /// </value>
        public bool UseRecordingStorage
        {
            get
            {
                if (SelectedRecordingStorage != null)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Gets the recording storage real size of the mediapath by mega bytes
        /// </summary>
        /// <value>The recording storage real size by MB.</value>
        public int RecordingStorageRealSizeByMB
        {
            get
            {
                if (SelectedRecordingStorage == null) return 0;

                return SelectedRecordingStorage.RecordingSpaceRealSizeByMB;
            }
        }


        /// <summary>
        /// Gets a value indicating whether there exists any changes unsaved.
        /// </summary>
        /// <value><c>true</c> if data is still unsaved; otherwise, <c>false</c>.</value>
        public bool IsUnsavedChanges
        {
            get
            {
                // Each list is checked on its own. Any single change counts.
                if ((SelectedRecordingStorage != null)
                    && (SelectedRecordingStorage.HasChanged()))
                    return true;

                if (customRecordingStorages.IsListChanged)
                    return true;

                if (customRecordingSpaces.IsListChanged)
                    return true;

                if (customRecordingDevices.IsListChanged)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Gets the custom recording spaces.
        /// </summary>
        /// <value>The custom recording spaces.</value>
        public SortedBindingList<RecordingSpace> CustomRecordingSpaces
        {
            get { return customRecordingSpaces; }
        }

        /// <summary>
        /// Gets the list of device selection types.
        /// </summary>
        /// <value>The list of device selection types.</value>
        public SortedBindingList<GenericListItem> DeviceSelectionTypes
        {
            get { return deviceSelectionTypes; }
        }

        /// <summary>
        /// Gets a value indicating whether there has data which will be lost when the user saves the changes.
        /// </summary>
        /// <value>
        /// <c>true</c> if [will lost data when save]; otherwise, <c>false</c>.
        /// </value>
        public bool WillLostDataWhenSave
        {
            get
            {
                // True when saving would leave this volume with no storage, meaning recording
                // would be disabled.
                if (this.customRecordingStorages.Count == 0 &&
                    selectedRecordingStorage == null)
                    return true;

                return false;
            }
        }

        #endregion

        #region PI ReadOnly

        /// <summary>
        /// Gets the recording storages.
        /// </summary>
        /// <value>The recording storages.</value>
        protected SortedBindingList<RecordingStorage> RecordingStorages
        {
            get
            {
                return this.DataModel.RecordingStorages;
            }
        }

        /// <summary>
        /// Gets the recording spaces.
        /// </summary>
        /// <value>The recording spaces.</value>
        protected SortedBindingList<RecordingSpace> RecordingSpaces
        {
            get
            {
                return this.DataModel.RecordingSpaces;
            }
        }

        /// <summary>
        /// Gets the recording devices.
        /// </summary>
        /// <value>The recording devices.</value>
        protected SortedBindingList<RecordingDevice> RecordingDevices
        {
            get
            {
                return DataModel.RecordingDevices;
            }
        }

        /// <summary>
        /// Gets the network drives.
        /// </summary>
        /// <value>The network drives.</value>
        protected SortedBindingList<NetworkDrive> NetworkDrives
        {
            get
            {
                return DataModel.NetworkDrives;
            }
        }
        #endregion

        #region Event Firers

        /// <summary>
        /// Called when [save changes finished].
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
                return;

            SaveChangesFinished(this, new EventArgs());
        }

        /// <summary>
        /// Called when [cancel changes finished].
        /// </summary>
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
                return;

            CancelChangesFinished(this, new EventArgs());
        }

        /// <summary>
        /// Called when [recording quota size changed].
        /// </summary>
        private void OnRecordingQuotaSizeChanged()
        {
            if (RecordingQuotaSizeChanged != null)
                RecordingQuotaSizeChanged(this, new EventArgs());
        }

        /// <summary>
        /// Called when [recording quota added].
        /// </summary>
        private void OnRecordingQuotaAdded(ListChangedEventArgs e)
        {
            if (RecordingQuotaAdded != null)
                RecordingQuotaAdded(this, e);
        }

        /// <summary>
        /// Called when [recording quota deleted].
        /// </summary>
        private void OnRecordingQuotaDeleted(ListChangedEventArgs e)
        {
            if (RecordingQuotaDeleted != null)
                RecordingQuotaDeleted(this, e);
        }

        #endregion


        #region Load data and make custom list for PmodPageBase's Members

        /// <summary>
        /// Initializes the PModel.
        /// </summary>
        protected override void InitPmod()
        {
            InitRecordingStorages();
            InitRecordingSpaces();
            InitRecordingDevices();

            MakeDeviceSelectionTypes();
        }

        /// <summary>
        /// Initializes the recording storages.
        /// </summary>
        private void InitRecordingStorages()
        {
            customRecordingStorages.DataStore = DataModel;
            customRecordingStorages.EnableChangeNotification(true);
            customRecordingStorages.EnableListChangeTracking(true);
            customRecordingStorages.ListChanged += new ListChangedEventHandler(RecordingStorages_ListChanged);
        }

        /// <summary>
        /// Initializes the recording spaces.
        /// </summary>
        private void InitRecordingSpaces()
        {
            customRecordingSpaces.DataStore = DataModel;
            customRecordingSpaces.EnableChangeNotification(true);
            customRecordingSpaces.EnableListChangeTracking(true);
            customRecordingSpaces.ListChanged += new ListChangedEventHandler(RecordingSpaces_ListChanged);
        }

        /// <summary>
        /// Initializes the recording devices.
        /// </summary>
        private void InitRecordingDevices()
        {
            customRecordingDevices.DataStore = DataModel;
            customRecordingDevices.EnableChangeNotification(true);
            customRecordingDevices.EnableListChangeTracking(true);
            customRecordingDevices.ListChanged += new ListChangedEventHandler(RecordingDevices_ListChanged);
        }

        /// <summary>
        /// Gets the RecordingStorage related to the rootPath and StorageServer
        /// </summary>
        /// <param name="rootPath">The root path.</param>
        /// <param name="storageServer">The storage server.</param>
        /// <returns></returns>
        private RecordingStorage GetRelatedRecordingStorage(string rootPath, StorageServer storageServer)
        {
            SortedBindingList<RecordingStorage> recordingStorageList = RecordingStorages.Filter(EntityField.RecordingStorage_StorageServerID, storageServer.ID);

            RecordingStorage recordingStorage = null;

            // A path starting with two backslashes is matched against the network drive's path,
            // ignoring case and surrounding spaces. Other paths (a volume such as "/" too) need an
            // exact RootPath match.
            if (rootPath.StartsWith("\\\\"))
            {
                foreach (RecordingStorage rs in recordingStorageList)
                {
                    if (rs.NetworkDrive != null && string.Equals(rs.NetworkDrive.NetworkPath.Trim(), rootPath.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        recordingStorage = rs;
                        break;
                    }
                }
            }
            else
            {
                recordingStorage = recordingStorageList.Find(EntityField.RecordingStorage_RootPath, rootPath);
            }

            return recordingStorage;
        }

        /// <summary>
        /// Sets the related recording storage.
        /// </summary>
        /// <param name="volumeInfo">The volume info.</param>
        /// <param name="rootPath">The root path.</param>
        /// <param name="storageServer">The storage server.</param>
        private void SetRelatedRecordingStorage(VolumeInformation volumeInfo, string rootPath, StorageServer storageServer)
        {
            RecordingStorage recordingStorage = GetRelatedRecordingStorage(rootPath, storageServer);

            // Events are muted and tracking is cleared so that reloading does not count as a user
            // change. When no storage is found, the edit list stays empty and the storage is
            // treated as not in use.
            customRecordingStorages.RaiseListChangedEvents = false;
            customRecordingStorages.Clear();

            if (recordingStorage != null)
            {
                // The storage is edited as a clone, so DataModel's entry stays as loaded until
                // SaveChanges. QuestionStorageSpace compares against DataModel's entry to detect a
                // reduction.
                recordingStorage = recordingStorage.Clone();

                recordingStorage.VolumeInformation = volumeInfo;

                RecordingStorage editedRecordingStorage = recordingStorage;

                customRecordingStorages.Add(editedRecordingStorage);
            }

            customRecordingStorages.ClearChangeTrackingLists();
            customRecordingStorages.RaiseListChangedEvents = true;

            selectedRecordingStorage = recordingStorage;
        }

        /// <summary>
        /// Sets the new related recording storage.
        /// </summary>
        /// <param name="volumeInfo">The volume info.</param>
        /// <param name="storageServer">The storage server.</param>
        private void SetNewRelatedRecordingStorage(VolumeInformation volumeInfo, StorageServer storageServer)
        {
            RecordingStorage recordingStorage = new RecordingStorage();
            recordingStorage.StorageServerID = storageServer.ID;
            recordingStorage.MaximumRecordUnit = 1;
            // A new storage starts at the maximum of 100 percent, with a single quota covering 100
            // percent.
            recordingStorage.MaximumRecordSpace = MaximumRecordingStorage;
            recordingStorage.VolumeInformation = volumeInfo;

            if (volumeInfo.DriveType == System.IO.DriveType.Network)
            {
                // A network volume keeps an empty RootPath and is linked through NetworkDriveID
                // instead. The drive is found by matching its Caption to the volume name. If no
                // drive matches, NetworkDriveID is left unset.
                recordingStorage.RootPath = "";

                NetworkDrive networkDrive = NetworkDrives.Find(EntityField.NetworkDrive_Description, volumeInfo.Name);

                if (networkDrive != null)
                    recordingStorage.NetworkDriveID = networkDrive.ID;
            }
            else
            {
                recordingStorage.RootPath = volumeInfo.Name;
            }

            // The new storage may not have an ID until it is saved. SaveChanges gives its quotas
            // the storage ID when theirs is zero or less.
            customRecordingStorages.Add(recordingStorage);
            selectedRecordingStorage = recordingStorage;

            AddNewRecordingSpaceCore(100);
        }

        /// <summary>
        /// Resets the related recording storage.
        /// </summary>
        private void ResetRelatedRecordingStorage()
        {
            if (SelectedRecordingStorage == null)
                return;

            // If the user declines, the storage and its quotas stay as they are.
            if (QuestionStorageSpace(RecordingSpaceChange.SpaceCheckCancel) == false)
                return;

            // Quotas are deleted before the storage is removed from the edit list.
            AllDeleteRecordingSpace();

            customRecordingStorages.Remove(selectedRecordingStorage);

            selectedRecordingStorage = null;
        }

        /// <summary>
        /// Makes the custom recording spaces.
        /// </summary>
        private void MakeCustomRecordingSpaces(RecordingStorage recordingStorage)
        {
            customRecordingSpaces.RaiseListChangedEvents = false;
            customRecordingSpaces.Clear();

            customRecordingDevices.RaiseListChangedEvents = false;
            customRecordingDevices.Clear();

            if (recordingStorage != null)
            {

                SortedBindingList<RecordingSpace> filteredList = RecordingSpaces.Filter(EntityField.RecordingSpace_RecordingStorageID, recordingStorage.ID);

                RecordingSpace recordingSpaceItem;

                foreach (RecordingSpace item in filteredList)
                {
                    // Spaces and devices are cloned, and each space's ChildNodes hold the same
                    // device clones that are in customRecordingDevices. An edit made through
                    // either is therefore seen in both.
                    recordingSpaceItem = item.Clone();
                    // The description shown is always Resources.NewRecordingQuota, whatever was
                    // stored.
                    recordingSpaceItem.Description = Resources.NewRecordingQuota;

                    customRecordingSpaces.Add(recordingSpaceItem);

                    SortedBindingList<ITeldaliaTreeNode> childNodes = new SortedBindingList<ITeldaliaTreeNode>();

                    RecordingDevice recordingDeviceItem;
                    foreach (RecordingDevice rd in item.RecordingDevices)
                    {
                        recordingDeviceItem = rd.Clone();
                        childNodes.Add(recordingDeviceItem);

                        customRecordingDevices.Add(recordingDeviceItem);
                    }

                    recordingSpaceItem.ChildNodes = childNodes;
                }

                // The quotas are ordered by SortOrder, which decides which quota counts as last
                // when rearranging.
                customRecordingSpaces.Sort(EntityField.RecordingSpace_RecordingSpaceID, System.ComponentModel.ListSortDirection.Ascending);
            }

            // The lists are filled with events muted and tracking cleared, so a freshly loaded set
            // has no unsaved changes.
            customRecordingDevices.ClearChangeTrackingLists();
            customRecordingDevices.RaiseListChangedEvents = true;
            customRecordingSpaces.ClearChangeTrackingLists();
            customRecordingSpaces.RaiseListChangedEvents = true;
        }


        /// <summary>
        /// Adds the new recording space.
        /// </summary>
        /// <param name="spacePercent">The percent.</param>
        /// <returns></returns>
        private RecordingSpace AddNewRecordingSpaceCore(int spacePercent)
        {
            if (SelectedRecordingStorage == null)
                return null;

            RecordingSpace recordingSpace = new RecordingSpace();
            // This may be an unsaved storage's ID. SaveChanges fills it in later if it is zero or
            // less.
            recordingSpace.RecordingStorageID = SelectedRecordingStorage.ID;
            recordingSpace.Description = Resources.NewRecordingQuota;
            recordingSpace.Usage = RecordingSpaceUsage.Recording;
            recordingSpace.DeviceSelectionType = DeviceSelectionType.AllDevices;
            recordingSpace.RecordingStorage = SelectedRecordingStorage;
            recordingSpace.RecordingQuota = spacePercent;

            customRecordingSpaces.Add(recordingSpace);

            // The event index is the new item's position, because Add appends it last here.
            OnRecordingQuotaAdded(new ListChangedEventArgs(ListChangedType.ItemAdded, customRecordingSpaces.Count - 1));

            return recordingSpace;
        }

        /// <summary>
        /// Deletes the recording space.
        /// </summary>
        /// <param name="recordingSpace">The recording space.</param>
        private void DeleteRecordingSpaceCore(RecordingSpace recordingSpace)
        {
            // The index is taken before removal, so the event reports the position the item had.
            // It is -1 if the item was not in the list.
            int index = customRecordingSpaces.IndexOf(recordingSpace);

            customRecordingSpaces.Remove(recordingSpace);

            // The freed percentage goes to the new last quota.
            RearrangeRecordingSpaces();

            OnRecordingQuotaDeleted(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
        }

        /// <summary>
        /// Alls the delete recording space.
        /// </summary>
        private void AllDeleteRecordingSpace()
        {
            SortedBindingList<RecordingSpace> deleteList = new SortedBindingList<RecordingSpace>();

            // The copy is iterated because DeleteRecordingSpaceCore removes items from
            // customRecordingSpaces, which would break enumerating that list directly.
            deleteList.AddRange(customRecordingSpaces);

            foreach (RecordingSpace item in deleteList)
            {
                DeleteRecordingSpaceCore(item);
            }
        }

        /// <summary>
        /// Makes the device selection types.
        /// </summary>
        private void MakeDeviceSelectionTypes()
        {
            deviceSelectionTypes.Clear();

            deviceSelectionTypes.Add(new GenericListItem(Resources.SelectionType_AllDevices, DeviceSelectionType.AllDevices));
            deviceSelectionTypes.Add(new GenericListItem(Resources.SelectionType_AllExceptSelected, DeviceSelectionType.AllExceptSelected));
            deviceSelectionTypes.Add(new GenericListItem(Resources.SelectionType_Selected, DeviceSelectionType.SelectedDevicesOnly));
        }


        /// <summary>
        /// Rearranges the recording spaces.
        /// </summary>
        private void RearrangeRecordingSpaces()
        {
            int sum = 0;

            if (customRecordingSpaces.Count <= 0)
                return;

            foreach (RecordingSpace recordingSpace in customRecordingSpaces)
            {
                sum += recordingSpace.RecordingQuota;
            }

            if (sum > 100)
            {
                // The last quota absorbs the difference so that all quotas total 100. For example,
                // quotas 50, 30 and 30 sum to 110, so the last becomes 20. With 40, 30 and 20 the
                // sum is 90, so the last becomes 30. Writing the quota can raise ItemChanged,
                // which calls this method again; the sum is then 100, so nothing further changes.
                customRecordingSpaces[customRecordingSpaces.Count - 1].RecordingQuota -= sum - 100;
            }
            else if (sum < 100)
            {
                customRecordingSpaces[customRecordingSpaces.Count - 1].RecordingQuota += 100 - sum;
            }
        }


        /// <summary>
        /// Asks the user to confirm a change of the storage space.
        /// </summary>
        private bool QuestionStorageSpace(RecordingSpaceChange changeType)
        {
            try
            {
                switch (changeType)
                {
                    case RecordingSpaceChange.SpaceReduce:
                        if (this.SelectedRecordingStorage != null && this.SelectedStorageServer != null)
                        {
                            // The edited storage is compared with DataModel's copy. The user is
                            // asked only when the size shrinks. Growing or keeping the size is
                            // only reported.
                            RecordingStorage originalRecordingStorage = this.GetRelatedRecordingStorage(this.SelectedRecordingStorage.RootPath, this.SelectedStorageServer);
                            if (originalRecordingStorage != null)
                            {
                                foreach (RecordingStorage updatedRecordingStorage in this.customRecordingStorages)
                                {
                                    if (updatedRecordingStorage.ID == originalRecordingStorage.ID && updatedRecordingStorage.MaximumRecordSpace < originalRecordingStorage.MaximumRecordSpace)
                                    {
                                        string message = string.Format(Resources.WarnningStorageSpaceReduce, originalRecordingStorage.MaximumRecordSpace, updatedRecordingStorage.MaximumRecordSpace);
                                        CustomDialogResult result = CustomMessageBox.Show(message, Resources.WarnningStorageSpaceReduceTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (result == CustomDialogResult.No)
                                        {
                                            // Declining discards every pending edit on this page,
                                            // not just the size change.
                                            this.CancelChanges();
                                            return false;
                                        }

                                        LogWriter.WriteLogEntry(string.Format("[StorageSpace Change] User:{0}, {1}% -> {2}%", this.ConfigManager.Connection.User.UserName, originalRecordingStorage.MaximumRecordSpace, updatedRecordingStorage.MaximumRecordSpace));
                                        this.ReportEvent(string.Format("StorageSpace Change [{0}] {1}% -> {2}%", updatedRecordingStorage.RootPath, originalRecordingStorage.MaximumRecordSpace, updatedRecordingStorage.MaximumRecordSpace));
                                    }
                                    else if (updatedRecordingStorage.ID == originalRecordingStorage.ID && updatedRecordingStorage.MaximumRecordSpace >= originalRecordingStorage.MaximumRecordSpace)
                                    {
                                        this.ReportEvent(string.Format("StorageSpace Change [{0}] {1}% -> {2}%", updatedRecordingStorage.RootPath, originalRecordingStorage.MaximumRecordSpace, updatedRecordingStorage.MaximumRecordSpace));
                                    }
                                }
                            }
                        }
                        break;
                    case RecordingSpaceChange.SpaceCheckCancel:
                        // This runs before the storage is removed, so the logged RootPath belongs
                        // to the storage being disabled.
                        CustomDialogResult result2 = CustomMessageBox.Show(Resources.WarnningStorageCheckCancel, Resources.WarnningStorageCheckCancelTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result2 == CustomDialogResult.No)
                            return false;

                        LogWriter.WriteLogEntry(string.Format("[Disable the use of the Recording Space] User:{0}, {1}", this.ConfigManager.Connection.User.UserName, this.SelectedRecordingStorage.RootPath));
                        this.ReportEvent(string.Format("[Disable the use of the Recording Space] {0}", this.SelectedRecordingStorage.RootPath));
                        break;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns true, so the caller goes on as if
                // the user had confirmed.
                LogWriter.WriteLogEntry(ex);
                return true;
            }
        }

        /// <summary>
        /// When recording space is changed, the RecordSpaceChange event is reported. 
        /// </summary>
        private void ReportEvent(string message)
        {
            // The record carries the local address, the user, the time and the message, and is
            // sent as XML with a RecordSpaceChange event.
            ConfigurationChangedRecord spaceChanged = new ConfigurationChangedRecord(Utilities.GetLocalAddress(), this.ConfigManager.Connection.User.UserID, DateTime.Now, message, this.SelectedStorageServer);

            string serializedXml = string.Empty;
            Utilities.SerializeXml<ConfigurationChangedRecord>(spaceChanged, out serializedXml);

            this.ConfigManager.Connection.EventReporter.ReportEvent(EventTypeEnum.ConfigurationChanged, EventSourceType.Server, this.ConfigManager.Connection.User.UserID, serializedXml, DateTime.Now);
        }

        #endregion

        #region Core Functions

        /// <summary>
        /// Saves the changes.
        /// </summary>
        public void SaveChanges()
        {
            // If the user declines a size reduction, QuestionStorageSpace has already cancelled
            // all edits, and nothing is saved.
            if (QuestionStorageSpace(RecordingSpaceChange.SpaceReduce) == false)
                return;

            try
            {
                // Storages are saved first, then spaces, then devices. The loops below copy a
                // parent's ID into new children whose ID is zero or less, so the parent list must
                // be saved before its children. Commit is reached only when all three lists have
                // saved. An exception skips both the commit and the reload below.
                using (TransactionTask transTask = new TransactionTask(DataModel))
                {
                    transTask.SaveEntityList(customRecordingStorages);

                    foreach (RecordingSpace ds in customRecordingSpaces.GetAddedItems())
                    {
                        if (ds.RecordingStorageID <= 0)
                        {
                            // New quotas whose storage ID was unknown when they were created get
                            // the ID assigned by the storage save above.
                            ds.RecordingStorageID = SelectedRecordingStorage.ID;
                        }
                    }

                    transTask.SaveEntityList(customRecordingSpaces);

                    foreach (RecordingDevice item in customRecordingDevices.GetAddedItems())
                    {
                        if (item.RecordingSpaceID <= 0)
                        {
                            // New devices get the ID of their space, which the space save above
                            // has assigned.
                            item.RecordingSpaceID = item.RecordingSpace.ID;
                        }
                    }

                    transTask.SaveEntityList(customRecordingDevices);

                    transTask.Commit();
                }

                // This reloads from DataModel, so the edit lists hold fresh clones with empty
                // change tracking and IsUnsavedChanges turns false.
                SetRelatedRecordingStorage(SelectedVolumeInformation, SelectedMediaPath, SelectedStorageServer);
                MakeCustomRecordingSpaces(SelectedRecordingStorage);

                // Raise Configuration Changed Event.
                this.CommandModel.ExecuteCommand(this, CommandEnum.ConfigurationChanged, null);

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        /// <summary>
        /// Cancels the changes.
        /// </summary>
        public void CancelChanges()
        {
            SetRelatedRecordingStorage(SelectedVolumeInformation, SelectedMediaPath, SelectedStorageServer);
            MakeCustomRecordingSpaces(SelectedRecordingStorage);

            OnCancelChangesFinished();
        }

        /// <summary>
        /// Loads the specified data to display.
        /// </summary>
        /// <param name="objEntity">The object entity.</param>
        public void Load(object objEntity)
        {
            Server server = objEntity as Server;

            // Only a Server entity can be loaded.
            if (server == null)
                throw new Exception("Cannot load PmodRecordingSpace due to null or invalid server entity");

            isAddingNew = false;

            // server.StorageServer is passed directly because SelectedServer is assigned only at
            // the end of this method.
            SetRelatedRecordingStorage(SelectedVolumeInformation, SelectedMediaPath, server.StorageServer);

            if (SelectedVolumeInformation != null)
            {
                // Free space plus recorded space, both in MB.
                totalAvailableSpace = SelectedVolumeInformation.TotalFreeSpaceByMB + SelectedVolumeInformation.TotalRecordedSpaceByMB;
            }
            else if (SelectedRecordingStorage != null)
            {
                // If neither a volume nor a storage is present, totalAvailableSpace keeps its
                // previous value.
                totalAvailableSpace = SelectedRecordingStorage.MaximumRecordSpace;
            }
            
            MakeCustomRecordingSpaces(SelectedRecordingStorage);

            SelectedServer = server;
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="volumeInfo">The volume info.</param>
        /// <param name="server">The server.</param>
        public void LoadData(string path, VolumeInformation volumeInfo, Server server)
        {
            // The path and volume must be set before Load, because Load reads them.
            SelectedMediaPath = path;
            SelectedVolumeInformation = volumeInfo;

            Load(server);
        }

        /// <summary>
        /// Determines whether this instance can properly save changes.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if this instance can save; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSaveOK()
        {
            List<ValidationError> errors = new List<ValidationError>();

            if (errors.Count > 0)
            {
                OnValidationError(errors);

                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// Enables the recording storage.(checked, unchecked)
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        public void EnableRecordingStorage(bool enable)
        {
            // Nothing happens when the storage is already in the requested state.
            if ((SelectedRecordingStorage != null && enable == true) ||
                (SelectedRecordingStorage == null && enable == false))
                return;

            if (enable == true)
            {
                SetNewRelatedRecordingStorage(SelectedVolumeInformation, SelectedStorageServer);
            }
            else
            {
                ResetRelatedRecordingStorage();
            }

            // This is raised after either path, including when the user declined to disable.
            OnPropertyChanged("UseRecordingStorage");
        }

        /// <summary>
        /// Adds the new recording space.
        /// </summary>
        /// <returns></returns>
        public RecordingSpace AddNewRecordingSpace(RecordingSpace recordingSpace)
        {
            // The chosen quota gives half its share to the new one, using integer division. For
            // example, 50 becomes 25 and 25, and 25 becomes 12 and 12.
            int settingPercent = recordingSpace.RecordingQuota / 2;
            recordingSpace.RecordingQuota = settingPercent;

            return AddNewRecordingSpaceCore(settingPercent);
        }

        /// <summary>
        /// Deletes the recording space.
        /// </summary>
        /// <param name="recordingSpace">The recording space.</param>
        public void DeleteRecordingSpace(RecordingSpace recordingSpace)
        {
            DeleteRecordingSpaceCore(recordingSpace);
        }

        /// <summary>
        /// Gets the available recording space size.
        /// </summary>
        /// <param name="recordingSpace">The recording space.</param>
        /// <returns></returns>
        public int GetAvailableRecordingSpaceSize(RecordingSpace recordingSpace)
        {
            int sum = 0;

            foreach (RecordingSpace item in customRecordingSpaces)
            {
                if (item == recordingSpace)
                    continue;

                sum += item.RecordingQuota;
            }

            // The result is the most this quota can take, counting the last quota's share as free
            // because rearranging takes from the last one. For example, with quotas A=40, B=30 and
            // C=30, asking for A gives 100 - 60 + 30 = 70. This needs at least one quota, because
            // it reads the last item.
            return 100 - sum + customRecordingSpaces[customRecordingSpaces.Count - 1].RecordingQuota;
        }

        /// <summary>
        /// Assigns the device to recording space.
        /// </summary>
        /// <param name="recordingSpace">The recording space.</param>
        /// <param name="cameras">The cameras.</param>
        public List<RecordingDevice> AssignDeviceToRecordingSpace(RecordingSpace recordingSpace, SortedBindingList<ITeldaliaTreeNode> cameras)
        {
            List<RecordingDevice> assignedDevices = new List<RecordingDevice>();

            foreach (ITeldaliaTreeNode item in cameras)
            {
                Device device = item as Device;
                // Tree nodes that are not cameras are skipped.
                if (device == null || !device.IsCamera)
                    continue;

                // A camera already in one of the quotas, as edited so far, is skipped.
                bool assigned = false;
                foreach (RecordingSpace firstRS in customRecordingSpaces)
                {
                    SortedBindingList<RecordingDevice> sortedRDs = customRecordingDevices.Filter(EntityField.RecordingDevice_RecordingSpaceID, firstRS.ID);

                    if (sortedRDs.Find(EntityField.RecordingDevice_DeviceID, device.ID) != null)
                        assigned = true;
                }

                if (assigned)
                    continue;

                RecordingDevice recordingDevice = new RecordingDevice();
                recordingDevice.DeviceID = device.ID;
                recordingDevice.Device = device;
                recordingDevice.RecordingSpaceID = recordingSpace.ID;
                recordingDevice.RecordingSpace = recordingSpace;

                customRecordingDevices.Add(recordingDevice);
                assignedDevices.Add(recordingDevice);
            }

            // ChildNodes is rebuilt from the edit list, so it holds every device whose
            // RecordingSpaceID matches, not only the devices just added.
            recordingSpace.ChildNodes = customRecordingDevices.Filter(EntityField.RecordingDevice_RecordingSpaceID, recordingSpace.ID).ConvertItemType<ITeldaliaTreeNode>();

            return assignedDevices;
        }

        /// <summary>
        /// Unassigns the device from recording space.
        /// </summary>
        /// <param name="recordingDevice">The recording device.</param>
        public void UnassignDeviceFromRecordingSpace(RecordingDevice recordingDevice)
        {
            RecordingSpace recordingSpace = recordingDevice.RecordingSpace;

            customRecordingDevices.Remove(recordingDevice);

            // ChildNodes is rebuilt so the tree no longer shows the removed device.
            recordingSpace.ChildNodes = customRecordingDevices.Filter(EntityField.RecordingDevice_RecordingSpaceID, recordingSpace.ID).ConvertItemType<ITeldaliaTreeNode>();
        }

        #region Event Handlers

        /// <summary>
        /// Handles the ListChanged event of the RecordingStorages control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
        private void RecordingStorages_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (IsUnsavedChanges == false)
                return;

            OnEditableDataChanged();
        }

        /// <summary>
        /// Handles the ListChanged event of the RecordingSpaces control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
        private void RecordingSpaces_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only edits to RecordingQuota rebalance the quotas. Other property edits only mark
            // the data as changed.
            if (e.ListChangedType == ListChangedType.ItemChanged &&
                e.PropertyDescriptor != null &&
                e.PropertyDescriptor.Name == Utilities.GetPropertyNameFromEntityField(EntityField.RecordingSpace_RecordingQuota))
            {
                RearrangeRecordingSpaces();

                OnRecordingQuotaSizeChanged();
            }

            // Editors are notified only while something differs from what was loaded.
            if (IsUnsavedChanges == false)
                return;

            OnEditableDataChanged();
        }

        /// <summary>
        /// Handles the ListChanged event of the RecordingDevices control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
        private void RecordingDevices_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (IsUnsavedChanges == false)
                return;

            OnEditableDataChanged();
        }

        #endregion

        enum RecordingSpaceChange
        {
            SpaceReduce,
            SpaceCheckCancel,
        }
    }
}
