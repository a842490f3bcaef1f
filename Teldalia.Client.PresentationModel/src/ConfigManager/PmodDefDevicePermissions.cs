/*
 * Edits working copies of the device permissions that are editable by default. Load clones each
 * named device-type permission marked editable by default from the data model. On NVR products it
 * leaves out the privacy and mask settings permissions, then turns on change tracking. After that,
 * list changes report editable data only while unsaved changes exist. SaveChanges saves all copies
 * in one transaction and rebuilds them, CancelChanges rebuilds them without saving, and both raise
 * their finished event before the rebuild.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using System.ComponentModel;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Public pmod responsible for managing the default device permissions in config manager
    /// </summary>
    public class PmodDefDevicePermissions : PmodPageBase
    {
        /// <summary>
        /// Holds User copies of Permissions. If the user decides to change something, presistent DataModel frameworkwill be notified
        /// </summary>
        private SortedBindingList<Permission> copiedPermissions = new SortedBindingList<Permission>();
        #region Events

        /// <summary>
        /// Event raised when Permissions are saved
        /// </summary>
        public event EventHandler SaveChangesFinished;
        /// <summary>
        /// Raises relevant event
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
                return;
            SaveChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Event raised when Permissions are reVerted
        /// </summary>
        public event EventHandler CancelChangesFinished;
        /// <summary>
        /// Raises relevant event
        /// </summary>
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
                return;
            CancelChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when the copies are rebuilt after a save or a cancel; Load does not raise it.
        /// </summary>
        public event EventHandler DevicePermissionsChanged;
        private void OnDefDevicePermissionsChanged()
        {
            if (DevicePermissionsChanged == null)
                return;
            DevicePermissionsChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Constructor

        public PmodDefDevicePermissions(PmodConfigManager model)
            : base(model)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds User copies of Permissions. If the user decides to change something, persistent DataModel framework will be notified
        /// </summary>
        public SortedBindingList<Permission> CameraPermissions
        {
            get { return copiedPermissions; }
        }

        public bool IsUnsavedChanges
        {
            get
            {
                // Tracking at list level is checked first, then each copy's HasChanged. The first
                // hit returns true.
                if (copiedPermissions.IsListChanged)
                    return true;

                foreach (Permission item in copiedPermissions)
                {
                    if (item.HasChanged())
                        return true;
                }

                return false;
            }
        }

        #endregion

        /// <summary>
        /// Creates a copy of the device permissions that are editable by default
        /// </summary>
        /// <param name="raiseEvent"></param>
        private void MakeDefaultPermissions(bool raiseEvent)
        {
            // A new list replaces the old one. If the loop below throws, the catch only logs,
            // leaving an empty or partly filled list with no tracking or handler and raising no
            // event.
            this.copiedPermissions = new SortedBindingList<Permission>();

            try
            {
                // load only Device permissions
				foreach (Permission item in this.DataModel.Permissions.Filter(EntityField.Permission_PermissionType, PermissionTypeEnum.Device))
                {
                    // Permissions without a name are left out.
                    if (!String.IsNullOrEmpty(item.Name))
                    {
                        if (item.IsEditableByDefault)
                        {
                            // On NVR products the privacy and mask settings permissions are
                            // skipped with continue; every other permission goes on to be cloned.
                            if (this.DataModel.SystemSettings.General_ProductTypeEnum == ProductTypeEnum.NVR)
                            {
                                switch (item.PermissionEnum)
                                {
                                    case PermissionsEnum.DeviceChangePrivacySettings:
                                        continue;
                                    case PermissionsEnum.DeviceChangeMaskSettings:
                                        continue;
                                }
                            }
                            // Clones are added before tracking is turned on, so loading them is
                            // not counted as an edit.
                            this.copiedPermissions.Add(item.Clone());
                        }
                    }
                }

                this.copiedPermissions.EnableChangeNotification(true);
                this.copiedPermissions.EnableListChangeTracking(true);

                // Each rebuild attaches the handler to its own new list.
                this.copiedPermissions.ListChanged += new ListChangedEventHandler(CameraPermissions_ListChanged);

                if (raiseEvent)
                    this.OnDefDevicePermissionsChanged();
            }
            catch (Exception ex)
            {
                // Only the message is logged here; unlike SaveChanges, no error is raised to the
                // user.
                LogWriter.WriteLogEntry("Exception: " + ex.Message);
            }

        }

        protected override void InitPmod()
        {
            

        }

        public void SaveChanges()
        {
            try
            {
                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    transaction.SaveEntityList(this.copiedPermissions);

                    transaction.Commit();
                }

                // The finished event comes before the rebuild, so its handlers still see the saved
                // copies; DevicePermissionsChanged follows the rebuild.
                OnSaveChangesFinished();
                MakeDefaultPermissions(true);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);

                // After a failure the copies keep their edits, so the user can retry or cancel.
                OnErrorMessageRaised(Client.PresentationModel.Properties.Resources.SaveFailedWithError, Client.PresentationModel.Properties.Resources.Save, ex);

            }

        }

        public void CancelChanges()
        {
            // Handlers of CancelChangesFinished run while the edited copies are still in place;
            // the rebuild then discards the edits.
            this.OnCancelChangesFinished();
            MakeDefaultPermissions(true);
        }

        /// <summary>
        /// Wrapper method for loading default device permissions
        /// </summary>
        public void LoadData()
        {
            Load();

        }

        public void Load()
        {
            MakeDefaultPermissions(false);

            // The selected object is cleared after the copies are rebuilt.
            OnSelectedObjectChanged(null);
        }

        /// <summary>
        /// Method that should be called before calling SaveChanges to verify if data is valid for save
        /// </summary>
        /// <returns></returns>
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

        #region IBasePmod Members

        public override void Dispose()
        {
            this.DataModel.Permissions.ListChanged -=
                new ListChangedEventHandler(CameraPermissions_ListChanged);
        }

        #endregion

        #region Public Methods

        public void AllowAllPermissions(bool allow)
        {
            // With notification on, each assignment can raise ListChanged, which reaches the
            // handler below.
            foreach (Permission item in CameraPermissions)
            {
                item.IsAllow = allow;
            }
        }

        #endregion Public Methods

        void CameraPermissions_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Nothing is reported while the copies still match what was loaded.
            if (!IsUnsavedChanges)
                return;

            OnEditableDataChanged();
        }
    }
}
