using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Page model for editing one camera list and its camera items, used both for editing an
    /// existing list (Load) and creating a new one (AddNew/EndNew).
    /// </summary>
    public class PmodCameraList : PmodPageBase,
        IEditableNewItem
    {
        /// <summary>
        /// Working copy of the selected list's items. Every load or cancel replaces it with a new
        /// instance, and SaveChanges and EndNew save this copy.
        /// </summary>
        private SortedBindingList<CameraListItem> customCameraListItems = new SortedBindingList<CameraListItem>();

        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null) return;
            SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null) return;
            CancelChangesFinished(this, EventArgs.Empty);
        }
        public PmodCameraList(PmodConfigManager model): base(model)
        { }

        public CameraList SelectedCameraList {
            get { return (CameraList)SelectedEntity; }
            set { SelectedEntity = value; }
        }

        public bool IsUnsavedChanges {
            get {
                // The list entity's own change flag and changes to the item list are both checked.
                if (customCameraListItems.IsListChanged || (SelectedCameraList != null && SelectedCameraList.HasChanged()))
                {
                    return true;
                }
                else
                    return false;
            }
        }

        protected SortedBindingList<CameraList> CameraLists {
            get { return DataModel.CameraLists; }
        }

        protected SortedBindingList<CameraListItem> CameraListItems {
            get { return DataModel.CameraListItems; }
        }
        
        protected override void InitPmod() { 
        }

        /// <summary>
        /// Each call creates a new list, so the ListChanged handler is attached to this instance
        /// only. Notification and tracking are switched on after the copy, so tracking starts from
        /// the copied items.
        /// </summary>
        private void MakeCameraListItems(CameraList cameraList)
        {
            customCameraListItems = new SortedBindingList<CameraListItem>();
            customCameraListItems.DataStore = DataModel;

            foreach (CameraListItem item in cameraList.CameraListItems)
            {
                customCameraListItems.Add(item);
            }

            customCameraListItems.EnableChangeNotification(true);
            customCameraListItems.EnableListChangeTracking(true);
            customCameraListItems.ListChanged += new System.ComponentModel.ListChangedEventHandler(customCameraListItems_ListChanged);
        }

        /// <summary>
        /// Gets the current selected camera list and refreshing camera list items according to the provided camera devices.
        /// </summary>
        /// <param name="cameraList">Current selected camera list.</param>
        /// <param name="devices">New set of camera devices.</param>
        private void UpdateCameraListItems(CameraList cameraList, List<Device> devices)
        {
            // Make a list of the IDs of the camera list items whose cameras exist in the provided devices.
            var cameraIdsFound = new List<int>();

            // Loop through all the sent in camera devices.
            foreach (Device device in devices)
            {
                // Check the item (camera) is already present in the list.
                CameraListItem existingItem = customCameraListItems.Find(EntityField.CameraListItem_CameraID, device.Camera.ID);

                // The item's ID is recorded, not the camera ID, because the removal pass below
                // matches on item IDs.
                if (existingItem != null)
                {
                    // Item exists.
                    cameraIdsFound.Add(existingItem.ID);
                }
                else
                {
                    // Item doesn't exist. Make a new item and add to the list.
                    var newItem = new CameraListItem(cameraList.ID, device.Camera.ID);
                    customCameraListItems.Add(newItem);
                    cameraIdsFound.Add(newItem.ID);
                }
            }

            // Check to remove the camera items that do not exist anymore.
            // Loop through the existing items in reverse so that an item can be removed while enumerating the collection.
            for (int i = customCameraListItems.Count - 1; i >= 0; i--)
            {
                // Example: items for cameras 1, 2 and 3 with devices for cameras 2, 3 and 4 keep 2
                // and 3, add 4 and remove 1.
                if (!cameraIdsFound.Contains(customCameraListItems[i].ID))
                {
                    // Camera is not in the given list of cameras. Remove it.
                    customCameraListItems.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// The list and its items are written in one transaction. Tracking lists are cleared only
        /// after the commit, so a failed save leaves them pending. Errors are logged and reported,
        /// not rethrown, and SaveChangesFinished is raised only on success.
        /// </summary>
        public void SaveChanges()
        {
            try {
                // Add or update the camera list table.
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    // Save camera list data.
                    task.UpdateEntity(SelectedCameraList);

                    // Save camera list items.
                    task.SaveEntityList(customCameraListItems);

                    // Commit transaction.
                    task.Commit();
                }

                // Clear change tracking flags.
                customCameraListItems.ClearChangeTrackingLists();

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Resources.Save, ex);
            }
        }

        /// <summary>
        /// Copies the stored values back onto the edited clone, then rebuilds the working items. A
        /// failed lookup is only logged, and the reset and rebuild still run.
        /// </summary>
        public void CancelChanges()
        {
            // Revert back to last saved stage
            try {
                CameraList currentCameraList = CameraLists.FindByID(SelectedCameraList.ID);
                SelectedCameraList.UpdateChangedFields(SelectedCameraList.GetChangedFields(currentCameraList, false));
            }
            catch (Exception ex){
                LogWriter.WriteLogEntry(ex);
            }

			// The flags are reset after the values are copied back, so the restored fields do not
			// count as edits.
			SelectedCameraList.ResetChangeFlags();
            // The working item list is rebuilt from the selected list, which discards added or
            // removed items that were not saved.
            MakeCameraListItems(SelectedCameraList);

            OnCancelChangesFinished();
        }

        public class LoadArgs
        {
            private CameraList _cameraList;
            private List<Device> _cameraDevices;

            public LoadArgs(CameraList list, List<Device> devices)
            {
                _cameraList = list;
                _cameraDevices = devices;
            }
            public CameraList CameraList
            {
                get { return _cameraList; }
            }
            public List<Device> CameraDevices
            {
                get { return _cameraDevices; }
            }

        }

        /// <summary>
        /// Throws unless the argument is a LoadArgs. The page edits a clone, so the stored list
        /// changes only through SaveChanges.
        /// </summary>
        public void Load(object objParam)
        {
            LoadArgs data = objParam as LoadArgs;
            if (data == null)
            {
                throw new Exception("Parameter is invalid for load");
            }
            // Clearing this flag makes EndNew and CancelNew no-ops for a loaded list.
            isAddingNew = false;

            MakeCameraListItems(data.CameraList);
            // This must follow MakeCameraListItems, because it matches and prunes the fresh
            // working list.
            UpdateCameraListItems(data.CameraList, data.CameraDevices);

            CameraList selectedObject = data.CameraList.Clone();
            selectedObject.PropertyChanged += newList_PropertyChanged;

            SelectedCameraList = selectedObject;
        }

		public void LoadData(CameraList cameraList, List<Device> devices)
		{
			Load(new LoadArgs(cameraList, devices));
		}
    
        public class AddNewArgs
        {
            private List<Device> _cameraDevices;

            public AddNewArgs(List<Device> devices)
            {
                _cameraDevices = devices;
            }

            public List<Device> CameraDevices
            {
                get { return _cameraDevices; }
            }

            public bool IsValid
            {
                get { return !(_cameraDevices == null); }
            }
        }
     
        /// <summary>
        /// Throws when the argument is not an AddNewArgs or its device list is null. An empty
        /// device list yields a list with no items.
        /// </summary>
        public object AddNew(object objParam) {
            AddNewArgs data = objParam as AddNewArgs;
            if (data == null || !data.IsValid)
            {
                throw new Exception("Parameter is invalid for add new entity");
            }

            isAddingNew = true;
            CameraList selectedObject = new CameraList();
            selectedObject.DataStore = DataModel;
            selectedObject.PropertyChanged += newList_PropertyChanged;

            MakeCameraListItems(selectedObject);
            UpdateCameraListItems(selectedObject, data.CameraDevices);

            SelectedCameraList = selectedObject;
            return SelectedCameraList;
        }

		/// <summary>
		/// Adds a new item to the list.
		/// </summary>
		/// <param name="devices">List of camera devices.</param>
		/// <returns>Newly created camera list.</returns>
		public object AddNew(List<Device> devices)
		{
			return AddNew(new AddNewArgs(devices));
		}

		/// <summary>
		/// Saves the newly added item to the camera list. Fill the camera list items with the camera list ID.
		/// </summary>
		public void EndNew()
        {
            // Only a list started by AddNew is inserted. Load clears the flag.
            if (!isAddingNew) return;
            
			// Insert the camera list record to the datastore.

            try {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    task.AddEntity(SelectedCameraList);

                    //fill the camera list items with the camera list ID.
                    foreach (CameraListItem item in customCameraListItems)
                    {
                        // The list is added first, so every item carries the ID the list has after
                        // being added.
                        item.CameraListID = SelectedCameraList.ID;
                    }
                    task.SaveEntityList(customCameraListItems);
                    task.Commit();
                }

                // Clear change tracking flags.
                customCameraListItems.ClearChangeTrackingLists();

                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Resources.Save, ex);
            }
            return;
        }

		/// <summary>
		/// Cancels the record adding by notifying the parent node.
		/// </summary>
        public void CancelNew()
        {
            // Nothing has been stored for a new list, so cancelling only notifies listeners.
            if (!isAddingNew)
                return;

            OnCancelChangesFinished();
        }

        // For NEW data.
        public bool IsSaveOK() {
            List<ValidationError> errors = new List<ValidationError>();

            // A null or empty name fails, while a name made only of spaces passes.
            if (String.IsNullOrEmpty(SelectedCameraList.Description))
                errors.Add(new ValidationError(EntityField.CameraList_Description, "The name is empty, please insert it.")); 

            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }
            return true;
        }

        public override void Dispose()
        {
        }

        /// <summary>
        /// Both handlers raise EditableDataChanged only while the selected list reports unsaved
        /// changes.
        /// </summary>
        private void newList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (!IsUnsavedChanges) return;
            OnEditableDataChanged();
        }

        private void customCameraListItems_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (!IsUnsavedChanges) return;
            OnEditableDataChanged();
        }
    }
}
