/*
 * Lets a user edit the presets or auxiliaries of one camera on working copies, and sends
 * pan-tilt-zoom commands to that camera. Load sets the item type and device, clones the camera's
 * items of that type into a list ordered by number, opens a live video session and registers the
 * device with it. From then on, list change events mark the editable data as changed and keep
 * numbers above zero, and rows added through the list get the next number. SaveChanges stamps each
 * copy with the camera ID and type, saves the list in one transaction and rebuilds the copies,
 * while CancelChanges only rebuilds them. The copies are null until Load, so Load must come before
 * validation, save or cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;


namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Class to maintain the camera items (presets and auxiliaries) of a camera
    /// </summary>
    public class PmodCameraItems : PmodPageBase, IEditableItem
    {
        /// <summary>
        /// Item type the copies were built for. Load sets it, and both SaveChanges and new rows
        /// stamp it onto items, so it must match the type the copies were filtered by.
        /// </summary>
        private CameraItemType selectedCameraItemType = CameraItemType.Preset;

        /// <summary>
        /// Holds User copies of CameraItems. If the user decides to change something, presistent DataModel frameworkwill be notified
        /// </summary>
        private SortedBindingList<CameraItem> customCameraItems;

        /// <summary>
        /// Raised after a committed save, once the copies have been rebuilt from the camera.
        /// </summary>
        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
                return;
            SaveChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised after the copies have been rebuilt from the camera, which drops every unsaved
        /// edit.
        /// </summary>
        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
                return;
            CancelChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when a new copy list replaces the old one, so bound views can rebind to
        /// CustomCameraItems; the rebuild done by Load does not raise it.
        /// </summary>
        public event EventHandler CustomCameraItemsChanged;
        private void OnCustomCameraItemsChanged()
        {
            if (CustomCameraItemsChanged == null)
                return;
            CustomCameraItemsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// ID of the live session that Load opens; it stays -1 until Load runs.
        /// </summary>
        private int liveSessionID = -1;

        #region Constructor

        public PmodCameraItems(PmodConfigManager model)
            : base(model)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// property The SelectedDevice must hold a reference to a valid camera
        /// </summary>
        public Device SelectedDevice
        {
            get { return (Device)this.SelectedEntity; }
            set { this.SelectedEntity = value; }
        }

        /// <summary>
        /// Accessor to SelectedCamera, camera attached to SelectedDevice
        /// </summary>
        public Camera SelectedCamera
        {
            get
            {
                if (SelectedDevice == null)
                    return null;

                return SelectedDevice.Camera;
            }
        }

        /// <summary>
        /// Returns SelectedCameraItemType
        /// </summary>
        public CameraItemType SelectedCameraItemType
        {
            get { return this.selectedCameraItemType; }
        }
        
        /// <summary>
        /// Holds User copies of CameraItems. If the user decides to change something, presistent DataModel frameworkwill be notified
        /// </summary>
        public SortedBindingList<CameraItem> CustomCameraItems
        {
            get { return customCameraItems; }
        }

        #endregion

        /// <summary>
        /// Gets list of camera items for the specified type
        /// </summary>
        /// <param name="type"></param>
        /// <param name="camera"></param>
        /// <returns></returns>
        private SortedBindingList<CameraItem> GetCameraItemsForType(CameraItemType type, Camera camera)
        {
            SortedBindingList<CameraItem> result;

            // Keeps only the camera's items whose type field equals type, for example only presets
            // when the page edits presets.
            result = camera.CameraItems.Filter(EntityField.CameraItem_ItemType, type);

            return result;
        }

        private void MakeCustomCameraItems(CameraItemType type, Camera camera)
        {
            MakeCustomCameraItems(type, camera, true);
        }

        private void MakeCustomCameraItems(CameraItemType type, Camera camera, bool raiseEvent)
        {
            // A new list replaces the old one, so any edits made on the previous list are dropped
            // and its handlers stay attached to that old list.
            this.customCameraItems = new SortedBindingList<CameraItem>();

            // Items are cloned in number order, so edits land on the clones rather than on the
            // items read from the camera until SaveChanges writes them back.
            foreach (CameraItem item in GetCameraItemsForType(type, camera).Sort(EntityField.CameraItem_Number))
            {
                customCameraItems.Add(item.Clone());
            }

            // Notification and tracking are switched on only after the clones are added, so
            // IsUnsavedChanges reflects edits made from here on.
            customCameraItems.EnableChangeNotification(true);
            customCameraItems.EnableListChangeTracking(true);

            customCameraItems.ListChanged +=
                new ListChangedEventHandler(customCameraItems_ListChanged);

            // Rows added through data binding are built by CreateCameraItem, so they get a number
            // and the current type.
            customCameraItems.AddingNew +=
                new AddingNewEventHandler(customCameraItems_AddingNew);

            // Load passes false; SaveChanges and CancelChanges pass true so views learn of the new
            // list.
            if (raiseEvent)
                OnCustomCameraItemsChanged();
            }

        protected override void InitPmod()
        {
            
            InitCameraItems();
        }

         private void InitCameraItems()
        {
            // This acts on the data model's shared camera item list, not on the working copies.
            this.CameraItems.EnableChangeNotification(true);

            CameraItems.EnableListChangeTracking(true);
        }

        /// <summary>
        /// Private method to create new CameraItem object when necessary
        /// </summary>
        /// <returns></returns>
        private CameraItem CreateCameraItem()
        {
            // Takes one more than the highest item's number, or 1 on an empty list. For example,
            // numbers 1, 2 and 5 give 6. SelectedDevice must be set, because SelectedCamera is
            // read below.
            CameraItem result = new CameraItem();

            if (customCameraItems.Count > 0)
            {
                // Seeding from the first item rather than from 1 means that all-negative numbers
                // such as -3 and -1 give 0.
                result.Number = customCameraItems[0].Number + 1;
                foreach (CameraItem item in customCameraItems)
                    result.Number = Math.Max(result.Number, item.Number + 1);
            }
            else
            {
                result.Number = 1;
            }

            result.CameraID = SelectedCamera.ID;
            result.ItemType = selectedCameraItemType;

            return result;
        }

        public void SaveChanges()
        {
            try
            {
                // If saving or committing throws, the transaction is disposed and the catch below
                // logs and reports the error, leaving the copies and their edits as they were.
                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    // Notification is off while stamping, so these assignments raise no
                    // ListChanged and do not reach the number clamp or OnEditableDataChanged.
                    this.customCameraItems.EnableChangeNotification(false);
                    foreach (CameraItem item in customCameraItems)
                    {
                        // Every copy, including rows added by the user, is tied to the selected
                        // camera and the page's item type before it is saved.
                        item.CameraID = SelectedCamera.ID;
                        item.ItemType = selectedCameraItemType;
                    }
                    this.customCameraItems.EnableChangeNotification(true);

                    transaction.SaveEntityList(this.customCameraItems);

                    transaction.Commit();
                }

                // Rebuilding after the commit gives fresh copies with fresh tracking, so
                // IsUnsavedChanges is false again. CustomCameraItemsChanged is raised before
                // SaveChangesFinished.
                MakeCustomCameraItems(selectedCameraItemType, SelectedCamera);
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);

                OnErrorMessageRaised(Client.PresentationModel.Properties.Resources.SaveFailedWithError, Client.PresentationModel.Properties.Resources.Save, ex);

            }
        }

        public void CancelChanges()
        {
            
            // Edits are discarded by rebuilding the copies from the camera's items, which needs a
            // selected device.
            this.MakeCustomCameraItems(this.selectedCameraItemType, this.SelectedCamera);
            OnCancelChangesFinished();
        }

        public void Load(object objParam)
        {
            // Any argument that is not a LoadArgs with a device makes Load throw before any state
            // changes.
            LoadArgs loadData = objParam as LoadArgs;

            if (loadData == null || !loadData.IsValid)
                throw new Exception("Parameter is invalid");

            // The type is set before the rebuild so that rows added later through CreateCameraItem
            // carry it.
            this.selectedCameraItemType = loadData.CameraItemType;

            // The camera is read from the argument because SelectedDevice is assigned only after
            // the session is opened.
            MakeCustomCameraItems(loadData.CameraItemType, loadData.Device.Camera, false);


            // Each call to Load opens another live session and overwrites the stored session ID.
            liveSessionID = VideoManager.OpenSessionForLive();
            VideoManager.CreateDevice(liveSessionID, loadData.Device);

            SelectedDevice = loadData.Device;

        }

        /// <summary>
        /// Loads camera items of the specified type for the device
        /// </summary>
        /// <param name="type"></param>
        /// <param name="device"></param>
        public void LoadData(CameraItemType type, Device device)
        {
            this.Load(new LoadArgs(type, device));
            
        }

        /// <summary>
        /// Method that should be called before calling SaveChanges to verify if data is valid for save
        /// </summary>
        /// <returns></returns>
        public bool IsSaveOK()
        {
            // Stops at the first invalid item, so validation errors are raised for that item only.
            foreach (CameraItem item in customCameraItems)
            {
                if (!IsSaveOK(item))
                    return false;
            }

            return true;
        }

        public bool IsSaveOK(CameraItem cameraItem)
        {
            List<ValidationError> errors = new List<ValidationError>();

            // A name made only of whitespace counts as empty.
            if (cameraItem.Name == null || cameraItem.Name.Trim() == string.Empty)
                errors.Add(new ValidationError(EntityField.CameraItem_Name, Client.PresentationModel.Properties.Resources.MsgNameisempty));

            // A number of 0 passes this check, although the change handler below lifts edited
            // values at or below zero to 1.
            if (cameraItem.Number < 0)
                errors.Add(new ValidationError(EntityField.CameraItem_Number, Client.PresentationModel.Properties.Resources.MsgThenumberisinvalid));

            // The count includes the item itself, so 2 or more means a duplicate. For example, two
            // presets both numbered 3 each fail this check.
            if (customCameraItems.Filter(EntityField.CameraItem_Number, cameraItem.Number).Count >= 2)
                errors.Add(new ValidationError(EntityField.CameraItem_Number, Client.PresentationModel.Properties.Resources.MsgThisnumberisalreadyused));

            if (errors.Count > 0)
            {
                // All errors found for the item are reported together in one call.
                OnValidationError(errors);
                return false;
            }

            return true;
        }

        public override void Dispose()
        {

        }

        #region Nested Types

        /// <summary>
        /// Carries the item type and the device into Load. It is valid whenever the device is
        /// non-null; the device's camera is not checked here.
        /// </summary>
        public class LoadArgs
        {
            #region Private Members

            private CameraItemType _itemType;
            private Device _device;

            #endregion Private Members

            #region Constructor

            public LoadArgs(CameraItemType itemType, Device device)
            {
                this._itemType = itemType;
                this._device = device;
            }

            #endregion Constructor

            #region Properties

            public bool IsValid
            {
                get
                {
                    if (this._device == null)
                        return false;

                    return true;
                }
            }

            public CameraItemType CameraItemType
            {
                get { return this._itemType; }
            }

            public Device Device
            {
                get { return this._device; }
            }

            #endregion Properties
        }

        #endregion Nested Types

        public void PresetSet(int number)
        {
            // Commands are dropped silently when the selected device is neither connected nor
            // locally connected.
            if (!IsDeviceConnected)
                return;

            // The preset number is passed as the only command argument; the other three commands
            // follow the same pattern.
            VideoManager.ExecutePTZCommand(SelectedDevice.ID, PTZCommand.SetPreset, new object[] { number });
        }

        public void PresetMove(int number)
        {
            if (!IsDeviceConnected)
                return;

            VideoManager.ExecutePTZCommand(SelectedDevice.ID, PTZCommand.GotoPreset, new object[] { number });
        }

        public void AuxOn(int number)
        {
            if (!IsDeviceConnected)
                return;

            VideoManager.ExecutePTZCommand(SelectedDevice.ID, PTZCommand.AuxOn, new object[] { number });
        }

        public void AuxOff(int number)
        {
            if (!IsDeviceConnected)
                return;

            VideoManager.ExecutePTZCommand(SelectedDevice.ID, PTZCommand.AuxOff, new object[] { number });
        }

        protected bool IsDeviceConnected
        {
            // True for a remote connection or a normal local one. It reads SelectedDevice, so a
            // device must be selected.
            get { return this.SelectedDevice.IsConnected || this.SelectedDevice.IsLocalConnected(ConnectionType.Normal); }
        }

        protected SortedBindingList<CameraItem> CameraItems
        {
            // The data model's shared list, as opposed to the working copies in customCameraItems.
            get { return this.DataModel.CameraItems; }
        }

        protected VideoManager VideoManager
        {
            get { return this.ConfigManager.VideoManager; }
        }


        #region IEditableItem Members

        public bool IsUnsavedChanges
        {
            get
            {
                bool result = false;

                // Before Load the copies are null, which counts as no unsaved changes; only
                // list-level tracking is checked here.
                if ((customCameraItems != null) && (customCameraItems.IsListChanged))
                {
                     result = true;
                }

                return result;
            }
        }

        #endregion

        #region Event Handlers

        void customCameraItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only edits of the Number property are checked; additions, removals and changes to
            // other fields skip the clamp.
            if (e.ListChangedType == ListChangedType.ItemChanged            //Make sure it was "item changed" event
                    && e.PropertyDescriptor != null                         //Make sure event args contains property descriptor
                    && e.PropertyDescriptor.Name == Utilities.GetPropertyNameFromEntityField(EntityField.CameraItem_Number))           //Just to make sure
            {
                // An edited number at or below zero becomes 1, so typing 0 or -4 gives 1. The
                // assignment raises one more ItemChanged event, which then passes this check.
                if (customCameraItems[e.NewIndex].Number <= 0)
                    customCameraItems[e.NewIndex].Number = 1;                         //Number must be bigger than zero
            }

            // Runs for every list change, including the one caused by the clamp.
            OnEditableDataChanged();
        }

        void customCameraItems_AddingNew(object sender, AddingNewEventArgs e)
        {
            e.NewObject = CreateCameraItem();
        }

        #endregion
    }
}
