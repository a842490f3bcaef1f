/*
 * Edits working copies of the system permissions flagged as list permissions. Load clones each
 * named system-type permission with that flag. It leaves out plate, image-map calibration and
 * archive recording permissions when the matching system setting is off. On NVR products it also
 * leaves out the default-permission and mailbox settings permissions. Changes to the copies report
 * editable data only while unsaved changes exist. SaveChanges commits all copies in one
 * transaction and CancelChanges discards edits; each raises its finished event before rebuilding
 * the copies and raising DefaultSystemPermissionsChanged.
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
    public class PmodDefSystemPermissions : PmodPageBase
    {
        /// <summary>
        /// Starts as an empty, untracked list, so before Load nothing is shown or saved.
        /// </summary>
        private SortedBindingList<Permission> copiedPermissions = new SortedBindingList<Permission>();

        #region Events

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

        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
                return;
            CancelChangesFinished(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when the copies are rebuilt after a save or a cancel; Load does not raise it.
        /// </summary>
        public event EventHandler DefaultSystemPermissionsChanged;
        private void OnDefSystemPermissionsChanged()
        {
            if (DefaultSystemPermissionsChanged == null)
                return;
            DefaultSystemPermissionsChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Constructor

        public PmodDefSystemPermissions(PmodConfigManager model)
            : base(model)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Holds User copies of Permissions. If the user decides to change something, presistent DataModel frameworkwill be notified
        /// </summary>
        public SortedBindingList<Permission> DefSystemPermissions
        {
            get { return this.copiedPermissions; }
        }

        public bool IsUnsavedChanges
        {
            get
            {
                // List-level tracking is checked first, then each item's HasChanged.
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
        /// Creates a copy of the system permissions that are shown in the list
        /// </summary>
        /// <param name="raiseEvent"></param>
        private void MakeDefaultPermissions(bool raiseEvent)
        {
            // A new list replaces the old one. If the loop throws, the catch only logs, leaving a
            // partly filled list with no tracking or handler.
            this.copiedPermissions = new SortedBindingList<Permission>();

            try
            {
                // load only System permissions
				foreach (Permission item in this.DataModel.Permissions.Filter(EntityField.Permission_PermissionType, PermissionTypeEnum.System))
                {
                    // Permissions without a name are left out, as are those not flagged
                    // IsListPermission.
                    if (!String.IsNullOrEmpty(item.Name))
                    {
						if (item.IsListPermission)
						{
							// Inside this switch, continue skips the permission and break keeps
							// it. For example, PlatesAccess is kept only when plate recognition is
							// enabled.
							switch (item.PermissionEnum)
							{
								case PermissionsEnum.PlatesAccess:
									if (!this.DataModel.SystemSettings.UsePlatesRecognition) continue;
									break;
								case PermissionsEnum.ImageMapCalibration:
									if (!this.DataModel.SystemSettings.General_UseImageMap) continue;
									break;
								case PermissionsEnum.SystemAllowArchiveRecordings:
									if (!this.DataModel.SystemSettings.Export_SupportArchiveFormat) continue;
									break;
							}
							// The NVR filter applies after the settings filter, so a permission
							// must pass both to be cloned.
							if (this.DataModel.SystemSettings.General_ProductTypeEnum == ProductTypeEnum.NVR)
							{
								switch (item.PermissionEnum)
								{
									case PermissionsEnum.SystemChangeDefaultDevicePermissions:
										continue;
									case PermissionsEnum.SystemChangeDefaultSystemPermissions:
										continue;
									case PermissionsEnum.SystemMailboxChangeSettings:
										continue;
								}
							}

							// Clones are added before tracking is turned on, so loading them is
							// not counted as an edit.
							Permission permission = item.Clone();

							this.copiedPermissions.Add(permission);
						}
					}
                }

                this.copiedPermissions.EnableChangeNotification(true);
                this.copiedPermissions.EnableListChangeTracking(true);

                // Each rebuild attaches the handler to its own new list.
                this.copiedPermissions.ListChanged += new ListChangedEventHandler(DefSystemPermissions_ListChanged);

                if (raiseEvent)
                    this.OnDefSystemPermissionsChanged();
            }
            catch (Exception ex)
            {
                // Only the message is logged; no error reaches the user and no event is raised.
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
                // copies.
                OnSaveChangesFinished();
                MakeDefaultPermissions(true);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);

                // After a failure the copies keep their edits and their tracking state.
                OnErrorMessageRaised(Client.PresentationModel.Properties.Resources.SaveFailedWithError, Client.PresentationModel.Properties.Resources.Save, ex);

            }

        }

        public void CancelChanges()
        {
            // Handlers of CancelChangesFinished run before the edits are discarded by the rebuild.
            this.OnCancelChangesFinished();
            MakeDefaultPermissions(true);
        }

        /// <summary>
        /// Wrapper method for loading default system permissions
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
        }

        #endregion

        #region Public Methods

        public void AllowAllPermissions(bool allow)
        {
            foreach (Permission item in DefSystemPermissions)
            {
                // The default privilege level follows the allow flag, 1 when allowed and 0 when
                // not, and is set together with IsAllow on every copy.
                if (allow)
                    item.DefaultPrivLevel = 1;
                else
                    item.DefaultPrivLevel = 0;
                item.IsAllow = allow;
            }
        }

        #endregion Public Methods

        void DefSystemPermissions_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Nothing is reported while no copy differs from what was loaded.
            if (!IsUnsavedChanges)
                return;

            OnEditableDataChanged();
        }

    }
}
