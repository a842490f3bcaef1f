/*
 * Presentation model for registering and unregistering UDPVCAPCOpen licenses on a chosen storage
 * server. InitPmod fills the list of storage servers. Selecting one, or calling Load, AddNew or
 * CancelChanges, reloads that server's matching licenses into a change-tracked list.
 * RegisterLicense and UnregisterLicense edit only that in-memory list, and each edit raises
 * OnEditableDataChanged through the ListChanged handler. Nothing is stored until SaveChanges
 * writes the list in one transaction and then clears the tracking, which sets IsUnsavedChanges
 * back to false.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using License = Teldalia.Common.Entities.License;
using Teldalia.Common.Generic;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Common.Data.Licenses;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    public class PmodVALicense : PmodPageBase, IEditableNewItem, IEditableItem
    {
        private Server selectedStorageServer;
        private SortedBindingList<License> storageServerLicenses = new SortedBindingList<License>();
        private SortedBindingList<Server> customStorageServers = new SortedBindingList<Server>();
        private string _systemID = "";
        #region Constructor & Destructor

        public PmodVALicense(PmodConfigManager model) : base(model) { }

        #endregion
                
        #region VALicence

        #region Properties

        /// <summary>
        /// Empty when no server is selected or when the server has no StorageServer or VCA5License;
        /// otherwise that license's SystemID.
        /// </summary>
        public string SystemKey
        {
            get
            {
                if (selectedStorageServer != null && selectedStorageServer.StorageServer != null && selectedStorageServer.StorageServer.VCA5License != null)
                    return selectedStorageServer.StorageServer.VCA5License.SystemID;
                return "";
            }
        }

        public Server SelectedStorageServer
        {
            get { return selectedStorageServer; }
            set
            {
                // Licenses are reloaded only when the value actually changes and is not null;
                // setting null keeps whatever list was loaded last.
                if (selectedStorageServer != value)
                {
                    selectedStorageServer = value;
                    if (selectedStorageServer != null) LoadLicences();
                }
            }
        }
        
        public SortedBindingList<License> Licenses
        {
            get { return storageServerLicenses; }
        }

        public SortedBindingList<Server> CustomStorageServers
        {
            get { return customStorageServers; }
        }
        #endregion

        #region Private Functions

        private void LoadLicences()
        {
            // The handler is detached before Clear and reattached last, so emptying and refilling
            // the list does not raise OnEditableDataChanged.
            storageServerLicenses.ListChanged -= storageServerLicenses_ListChanged;
            storageServerLicenses.Clear();

            if (selectedStorageServer == null) return;

            // Initialize is called on the capacity of every license the server holds, but only
            // UDPVCAPCOpen licenses are added to the list.
            foreach (License license in selectedStorageServer.Licenses)
            {
                ((UDPVCALicenseCapacity)(license.Capacity)).Initialize();
                if (license.LicenseType == LicenseType.UDPVCAPCOpen) storageServerLicenses.Add(license);
            }           
             
            // Tracking is reset after the refill, so the loaded licenses count as the saved state
            // and IsUnsavedChanges starts out false.
            storageServerLicenses.ClearChangeTrackingLists();
            storageServerLicenses.EnableListChangeTracking(true);
            storageServerLicenses.EnableChangeNotification(true);
            storageServerLicenses.ListChanged += storageServerLicenses_ListChanged;
        }

        protected override void InitPmod()
        {
            customStorageServers.Clear();
            // Only servers whose ServerType is StorageServer are offered; the list is cleared
            // first, so calling this again does not duplicate entries.
            customStorageServers.AddRange(DataModel.Servers.Filter("ServerType", ServerType.StorageServer));
            DataModel.GetDataChangeByEntity<License>().DataChanged += new EntityListChangeHandler(PmodLicensePopup_DataChanged);
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Returns true only when the key is added to the list; the new license is saved later by
        /// SaveChanges.
        /// </summary>
        public bool RegisterLicense(string licenseKey)
        {
            if (selectedStorageServer == null) return false;

            List<ValidationError> errors = new List<ValidationError>();

            // The empty check comes first, which also keeps a null key away from
            // ValidateLicenseKey, since that method reads Length.
            if (string.IsNullOrEmpty(licenseKey))          
                errors.Add(new ValidationError(Resources.MsgTitleLicenseKey, Resources.EnterLicenseKey));
            else if (!ValidateLicenseKey(licenseKey)) errors.Add(new ValidationError(Resources.MsgTitleLicenseKey, Resources.InvalidLicenseKey));

            if (errors.Count > 0)
            {
                OnValidationError(errors);
                return false;
            }
           
            // Duplicates are checked only against the UDPVCAPCOpen licenses loaded for the
            // selected server, using exact string equality.
            foreach (License license in storageServerLicenses)
            {
                if (license.LicenseKey == licenseKey)
                {
                    OnMessageRaised(new MessageInformation(MessageType.Error, Resources.LicenseRegistration, Resources.LicenseAlreadyRegistered, MessageBoxButtons.OK));
                    return false;
                }
            }
            License newLicense = new License();
            newLicense.ServerID = selectedStorageServer.ID;
            newLicense.LicenseType = LicenseType.UDPVCAPCOpen;
            newLicense.SystemKey = _systemID;
            newLicense.LicenseKey = licenseKey;
            storageServerLicenses.Add(newLicense);
            return true;
        }

        /// <summary>
        /// Removes the first license whose key matches exactly and returns false when none matches;
        /// the removal is stored only on SaveChanges.
        /// </summary>
        public bool UnregisterLicense(string licenseKey)
        {
            License licenseFound = null;
            foreach (License license in storageServerLicenses)
                if (license.LicenseKey == licenseKey)
                { licenseFound = license; break; }
            if (licenseFound != null)
            {
                storageServerLicenses.Remove(licenseFound);
                return true;
            }
            return false;
        }

        public bool ValidateLicenseKey(string licenseKey)
        {
            // A key is valid only if it has exactly 270 characters and each one is an uppercase
            // letter or a digit; Char.IsUpper accepts any Unicode uppercase letter, not only A to
            // Z.
            if (licenseKey.Length != 270) return false;
            for (int i =0; i <licenseKey.Length; ++i)
            {
                char c = licenseKey[i];
                if (!Char.IsUpper(c) && !Char.IsDigit(c)) return false;
            }
            return true;     
        }

        #endregion

        #region Event Handlers
        
        private void storageServerLicenses_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnEditableDataChanged();
        }
     
        private void PmodLicensePopup_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
        }
        #endregion

        #endregion
      

        #region Events

        public event EventHandler SaveChangesFinished;
        /// <summary>
        /// Reports back to the View if the Save was ok
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished != null) SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;
        /// <summary>
        /// Reports back to the View if the Cancel was ok
        /// </summary>
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished != null) CancelChangesFinished(this, EventArgs.Empty);
        }

        #endregion       

        #region IEditableNewItem Members

        /// <summary>
        /// Sets the adding-new flag before loading, so EndNew and CancelNew act on this session;
        /// objParam is not read, and the current server is returned.
        /// </summary>
        public object AddNew(object objParam)
        {
            isAddingNew = true;
            Load(objParam);
            return selectedStorageServer;
        }

        public void EndNew()
        {
            // EndNew and CancelNew do nothing unless AddNew set the adding-new flag.
            if (!IsAddingNew) return;
            SaveChanges();
        }

        public void CancelNew()
        {
            if (!IsAddingNew) return;
            CancelChanges();
        }

        public bool IsSaveOK()
        {
            return true;
        }
        public bool IsUnsavedChanges
        {
            // Reflects the list's change tracking, which LoadLicences and a successful SaveChanges
            // reset.
            get { return storageServerLicenses.IsListChanged; }
        }
        #endregion

        #region IDisposable Members

        public override void Dispose()
        {
             // A new delegate for the same instance method compares equal, so this removes the
             // handler added in InitPmod.
             DataModel.GetDataChangeByEntity<License>().DataChanged -= new EntityListChangeHandler(PmodLicensePopup_DataChanged);
        }

        #endregion

        #region IEditableViewItem Interface

        public void Load(object objEntity)
	    {
            // objEntity is not read; the licenses always come from the currently selected storage
            // server.
            LoadLicences();    
	    }

        /// <summary>
        /// Save the changes or report the error.
        /// </summary>
        public void SaveChanges()
        {
            try
            {
                using (TransactionTask ts = new TransactionTask(DataModel))
                {
                    // The whole list is saved and committed in one transaction.
                    ts.SaveEntityList<License>(storageServerLicenses);
                    ts.Commit();
                }

                // Tracking is cleared only after Commit returns, so a failed save leaves the
                // changes pending and IsUnsavedChanges stays true for a retry.
                storageServerLicenses.ClearChangeTrackingLists();

                // While adding new, SaveChangesFinished is not raised.
                if (!isAddingNew) OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                OnMessageRaised(new MessageInformation(MessageType.Error, Resources.LicenseRegistration, string.Format(Resources.AddFailedWithError, Resources.License), MessageBoxButtons.OK, ex));
            }
        }

        /// <summary>
        /// Cancel the changes and reload the entity. Raise Event to let controller know that is save to
        /// exits the click event handler.
        /// </summary>
        public void CancelChanges()
        {
            // Reloading from the server's licenses drops every unsaved registration and removal;
            // if no server is selected, the list is left empty.
            LoadLicences();
            OnCancelChangesFinished();
        }
        #endregion
    }
}
