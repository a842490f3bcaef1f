/*
 * Edits the failover assignments around the storage server of one selected Server. Load fetches a
 * license and copies the data model's SSFailover rows into a working list. It then builds the
 * choosable failover servers, one NodeFailover entry for that storage server, and one for each of
 * its IP devices; each entry is seeded with the matching working rows. The node lists filter the
 * working list, so it must exist before them. When FirstSSID or SecondSSID changes on an entry,
 * the ListChanged handlers add or remove the working row for sequence 1 or 2. SaveChanges writes
 * the server clone and the working list in one transaction, and CancelChanges restores the clone
 * and rebuilds the lists.
 */
using System;
using System.ComponentModel;
using Teldalia.Common.Entities;
using License = Teldalia.Common.Entities.License;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    using System.Collections.Generic;

    using Teldalia.Client.PresentationModel.Properties;

    using CLO = Teldalia.Common.Data.Licenses;
    using CC = Teldalia.Common.Client;
    using CG = Teldalia.Common.Generic;
    using CEH = Teldalia.Client.Shared.EventHandlers;
    using BL = Teldalia.Common.UnmanagedLibraries;

    using Client.Shared.HelperClass.Entities;

    public class PmodSSFailover : PmodPageBase, IEditableItem
    {
        #region events

        public event EventHandler FailoverServersReloaded;

        public event EventHandler DeviceNodeFailoversReloaded;

        public event EventHandler SSNodeFailoversReloaded;

        public event EventHandler SaveChangesFinished;
        
        public event EventHandler CancelChangesFinished;

        #endregion

        #region variables

        /// <summary>
        /// Clone of the loaded server that the page edits. SelectedEntity keeps the loaded
        /// original, and CancelChanges restores from it.
        /// </summary>
        private Server selectedServer;

        /// <summary>
        /// Holds the storage servers not marked deleted, minus the selected one, with a
        /// StorageServerID 0 placeholder at index 0.
        /// </summary>
        private CG.SortedBindingList<StorageServer> failoverServers;
        /// <summary>
        /// Holds exactly one entry after Load: the selected storage server itself.
        /// </summary>
        private CG.SortedBindingList<NodeFailover> ssNodeFailovers;
        /// <summary>
        /// Holds one entry per IP device of the selected storage server.
        /// </summary>
        private CG.SortedBindingList<NodeFailover> deviceNodeFailovers;

        /// <summary>
        /// Clones of every SSFailover row in the data model. This is the only failover list
        /// SaveChanges writes, and its change tracking drives IsUnsavedChanges.
        /// </summary>
        private CG.SortedBindingList<SSFailover> customSSFailovers;
        private CG.SortedBindingList<CC.GenericListItem> failoverStartOnTypes;

        /// <summary>
        /// Null when no license is returned. Every check treats null the same as a capacity that
        /// forbids the action.
        /// </summary>
        private License failoverLicense;

        #endregion

        #region constructors

        public PmodSSFailover(PmodConfigManager model) : base(model)
        {
        }

        #endregion

        #region public properties

        public Server SelectedServer
        {
            get { return this.selectedServer; }
        }

        public StorageServer SelectedStorageServer
        {
            // Valid only after Load, because selectedServer stays null until then.
            get { return this.SelectedServer.StorageServer; }
        }

        public NodeFailover SelectedSSNodeFailover
        {
            // After Load the list holds a single entry, so index 0 is always that entry, which
            // matches SSNodeFailoverIndex.
            get { return this.ssNodeFailovers == null ? null : this.ssNodeFailovers[0]; }
        }

        public CG.SortedBindingList<CC.GenericListItem> FailoverStartOnTypes
        {
            get { return this.failoverStartOnTypes; }
        }

        public CG.SortedBindingList<StorageServer> FailoverServers
        {
            get { return this.failoverServers; }
        }

        public CG.SortedBindingList<NodeFailover> DeviceNodeFailovers
        {
            get { return this.deviceNodeFailovers; }
        }

        public CG.SortedBindingList<NodeFailover> SSNodeFailovers
        {
            get { return this.ssNodeFailovers; }
        }
        
        public int SSNodeFailoverIndex
        {
            get { return 0; }
        }

        /// <summary>
        /// Only changes to the working failover list count here. Edits made to the server clone
        /// alone do not show up.
        /// </summary>
        public bool IsUnsavedChanges
        {
            get
            {
                if (this.customSSFailovers.IsListChanged)
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region OnEvents Method

        private void OnSaveChangesFinished()
        {
            // Returns when nothing has subscribed, so raising the event is a no-op then.
            if (this.SaveChangesFinished == null)
            {
                return;
            }

            this.SaveChangesFinished(this, EventArgs.Empty);
        }

        private void OnCancelChangesFinished()
        {
            if (this.CancelChangesFinished == null)
            {
                return;
            }
            this.CancelChangesFinished(this, EventArgs.Empty);
        }


        private void OnFailoverServersReloaded()
        {
            if (this.FailoverServersReloaded != null)
            {
                this.FailoverServersReloaded(this, EventArgs.Empty);
            }
        }

        private void OnDeviceNodeFailoversReloaded()
        {
            if (this.DeviceNodeFailoversReloaded != null)
            {
                this.DeviceNodeFailoversReloaded(this, EventArgs.Empty);
            }
        }

        private void OnSSNodeFailoversReloaded()
        {
            if (this.SSNodeFailoversReloaded != null)
            {
                this.SSNodeFailoversReloaded(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>
        /// Copies all rows, not only those of one server, as clones, so edits stay out of the data
        /// model until SaveChanges.
        /// </summary>
        private void MakeCustomSSFailovers(StorageServer selectedSS)
        {
            this.customSSFailovers = new CG.SortedBindingList<SSFailover>();
            this.customSSFailovers.DataStore = this.DataModel;

            foreach (SSFailover failover in this.DataModel.SSFailovers)
            {
                this.customSSFailovers.Add(failover.Clone());
            }

            // Tracking is turned on only after the initial copies are added, so filling the list
            // happens before tracking starts.
            this.customSSFailovers.EnableChangeNotification(true);
            this.customSSFailovers.EnableListChangeTracking(true);
            // Each call builds a fresh list with its own subscription, and the earlier list is
            // simply replaced.
            this.customSSFailovers.ListChanged += new ListChangedEventHandler(this.customSSFailovers_ListChanged);
        }

        private void MakeFailoverServers(StorageServer selectedSS)
        {
            this.failoverServers = this.DataModel.StorageServers.Filter("IsDeleted", false);
            // Removing the selected storage server keeps it out of the choices for its own
            // failover.
            this.failoverServers.Remove(selectedSS);

            // StorageServerID 0 is the value the node handlers treat as no failover, and it makes
            // them delete the row for that sequence.
            StorageServer failoverServer = new StorageServer();
            failoverServer.StorageServerID = 0;
            this.failoverServers.Insert(0, failoverServer);


            this.OnFailoverServersReloaded();
        }

        private void MakeSSNodeFailovers(StorageServer selectedSS)
        {
            this.ssNodeFailovers = new CG.SortedBindingList<NodeFailover>();

            // The single entry is seeded with the working rows whose StorageServerID equals the
            // selected server's ID.
            ssNodeFailovers.Add(new NodeFailover(selectedSS, this.customSSFailovers.Filter(EntityField.SSFailover_StorageServerID, selectedSS.ID)));

            this.ssNodeFailovers.EnableChangeNotification(true);
            this.ssNodeFailovers.EnableListChangeTracking(true);
            this.ssNodeFailovers.ListChanged += new ListChangedEventHandler(this.ssNodeFailovers_ListChanged);

            this.OnSSNodeFailoversReloaded();
        }

        private void MakeDeviceNodeFailovers(StorageServer selectedSS)
        {
            this.deviceNodeFailovers = new CG.SortedBindingList<NodeFailover>();

            foreach (Device device in selectedSS.Devices)
            {
                // Devices that are not IP devices get no entry, and their working rows are left as
                // they are.
                if (device.IsIPDevice)
                {
                    this.deviceNodeFailovers.Add(new NodeFailover(device, this.customSSFailovers.Filter(EntityField.SSFailover_DeviceID, device.ID)));
                }
            }

            this.deviceNodeFailovers.EnableChangeNotification(true);
            this.deviceNodeFailovers.EnableListChangeTracking(true);
            this.deviceNodeFailovers.ListChanged += new ListChangedEventHandler(this.deviceNodeFailovers_ListChanged);

            this.OnDeviceNodeFailoversReloaded();
        }

        private void MakeFailoverStartOn()
        {
            this.failoverStartOnTypes = new CG.SortedBindingList<CC.GenericListItem>();
            this.failoverStartOnTypes.Clear();
            // Three fixed choices map display texts to FailStartReasonType None, Software and
            // Hardware.
            this.failoverStartOnTypes.Add(new CC.GenericListItem(Resources.DisableFault, FailStartReasonType.None));
            this.failoverStartOnTypes.Add(new CC.GenericListItem(Resources.SoftwareFault, FailStartReasonType.Software));
            this.failoverStartOnTypes.Add(new CC.GenericListItem(Resources.HardwareFault, FailStartReasonType.Hardware));
        }

        /// <summary>
        /// All setup happens in Load, so nothing is done here.
        /// </summary>
        protected override void InitPmod()
        {
        }
        
        private void AddFailoverForSS(StorageServer storageServer, StorageServer failoverServer, int sequence)
        {
            // Without a license whose capacity allows CanAssignCamera, the working list stays
            // unchanged and one validation error is reported.
            if (this.failoverLicense == null || !((CLO::FailoverLicenseCapacity)this.failoverLicense.Capacity).CanAssignCamera)
            {
                List<CEH::ValidationError> validationErrors = new List<CEH::ValidationError>();
                validationErrors.Add(new CEH::ValidationError("Failover Camera Channel", Resources.Error_CannotMakeEnableBecauseOfLicense));
                this.OnValidationError(validationErrors);
                return;
            }

            // The existing row for this server and sequence is removed first, which keeps at most
            // one row per pair. For example, changing the first choice replaces the sequence 1 row
            // with a new one pointing at the chosen server's ID.
            this.DeleteFailoverForSS(storageServer, sequence);

            SSFailover failover = new SSFailover();
            failover.StorageServerID = storageServer.ID;
            failover.FailoverSSID = failoverServer.ID;
            failover.Sequence = sequence;

            this.customSSFailovers.Add(failover);
        }

        private void DeleteFailoverForSS(StorageServer storageServer, int sequence)
        {
            // Narrows to this storage server's rows first, so the sequence lookup cannot hit a row
            // that belongs to a device or to another server.
            CG::SortedBindingList<SSFailover> failovers = this.customSSFailovers.Filter(EntityField.SSFailover_StorageServerID, storageServer.ID);

            SSFailover failover = failovers.Find(EntityField.SSFailover_Sequence, sequence);

            // When no row has that sequence, there is nothing to remove and the list is left as
            // is.
            if (failover == null)
            {
                return;
            }

            this.customSSFailovers.Remove(failover);
        }

        /// <summary>
        /// Same rule as AddFailoverForSS, but the rows are keyed by DeviceID instead of
        /// StorageServerID.
        /// </summary>
        private void AddFailoverForDevice(Device device, StorageServer failoverServer, int sequence)
        {
            if (this.failoverLicense == null || !((CLO::FailoverLicenseCapacity)this.failoverLicense.Capacity).CanAssignCamera)
            {
                List<CEH::ValidationError> validationErrors = new List<CEH::ValidationError>();
                validationErrors.Add(new CEH::ValidationError("Failover Storage Server", Resources.Error_CannotMakeEnableBecauseOfLicense));
                this.OnValidationError(validationErrors);
                return;
            }
            this.DeleteFailoverForDevice(device, sequence);

            SSFailover failover = new SSFailover();
            failover.DeviceID = device.ID;
            failover.FailoverSSID = failoverServer.ID;
            failover.Sequence = sequence;

            this.customSSFailovers.Add(failover);
        }

        private void DeleteFailoverForDevice(Device device, int sequence)
        {
            // Narrows to this device's rows, then finds the one with the given sequence, in the
            // same way as DeleteFailoverForSS.
            CG::SortedBindingList<SSFailover> failovers =
                this.customSSFailovers.Filter(EntityField.SSFailover_DeviceID, device.ID);

            SSFailover failover = failovers.Find(EntityField.SSFailover_Sequence, sequence);

            if (failover == null)
            {
                return;
            }

            this.customSSFailovers.Remove(failover);
        }

        public void SaveChanges()
        {
            try
            {
                // The server clone and the working list go into one transaction, and both are
                // applied only when Commit is reached.
                using (Teldalia.Common.Data.TransactionTask task = new Teldalia.Common.Data.TransactionTask(this.DataModel))
                {
                    task.UpdateEntity(this.SelectedServer);
                    task.SaveEntityList(this.customSSFailovers);

                    task.Commit();
                }

                // Cleared only after a successful commit, so IsUnsavedChanges turns false. On
                // failure the tracked changes stay in place.
                this.customSSFailovers.ClearChangeTrackingLists();

                this.OnSaveChangesFinished();
            }
            catch (Exception err)
            {
                CG::LogWriter.WriteLogEntry(err);
                // Any exception is logged and reported as a message rather than rethrown.
                this.OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, err);
            }
        }

        public void CancelChanges()
        {
            // The clone is restored in place, because the page's binding source keeps it. The
            // handler is off meanwhile, so the restore is not taken for an edit.
            this.selectedServer.PropertyChanged -= new PropertyChangedEventHandler(this.selectedServer_PropertyChanged);
            this.selectedServer.UpdateChangedFields(this.selectedServer.GetChangedFields(this.SelectedEntity as Server, false));
            // Clears the change flags so the restored clone no longer reports edits.
            this.selectedServer.ResetChangeFlags();
            this.selectedServer.PropertyChanged += new PropertyChangedEventHandler(this.selectedServer_PropertyChanged);

            // Raised before the lists are rebuilt. Subscribers still see the old node lists at
            // that point, and the Reloaded events from the rebuild follow.
            this.OnCancelChangesFinished();

            // Rebuilt in the same order as in Load, so the node lists filter the fresh copy. The
            // failover server list is not rebuilt here.
            this.MakeCustomSSFailovers(this.SelectedStorageServer);
            this.MakeDeviceNodeFailovers(this.SelectedStorageServer);
            this.MakeSSNodeFailovers(this.SelectedStorageServer);
        }



        /// <summary>
        /// Typed entry point that just forwards to Load.
        /// </summary>
        public void LoadData(Server server)
        {
            this.Load(server);
        }

        public void Load(object objEntity)
        {
            // Null, or anything that is not a Server, throws InvalidOperationException before any
            // state changes.
            Server server = objEntity as Server;
            if (null == server)
            {
                throw new InvalidOperationException("Not selected entity");
            }
            this.isAddingNew = false;

            // Fetched once per Load. The license checks in the add methods and in the property
            // handler all read this value.
            this.failoverLicense = this.DataModel.LicenseManager.GetPelneliaLicense(BL::LicenseKinds.kLicenseKindsAll);
            // The working list comes first because both node lists filter it.
            this.MakeCustomSSFailovers(server.StorageServer);
            this.MakeFailoverServers(server.StorageServer);
            this.MakeDeviceNodeFailovers(server.StorageServer);
            this.MakeSSNodeFailovers(server.StorageServer);
            this.MakeFailoverStartOn();

            // The page edits a clone, so the loaded server stays unchanged and can serve as the
            // reference for CancelChanges.
            this.selectedServer = server.Clone();

            this.selectedServer.PropertyChanged += new PropertyChangedEventHandler(this.selectedServer_PropertyChanged);

            this.SelectedEntity = server;
        }

        private void selectedServer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.SelectedServer != null)
            {
                // Without a license whose capacity allows CanMakeServer, an error is reported and
                // OnEditableDataChanged is skipped. The changed value stays on the clone.
                if (this.failoverLicense == null || !((CLO::FailoverLicenseCapacity)this.failoverLicense.Capacity).CanMakeServer)
                {
                    List<CEH::ValidationError> validationErrors = new List<CEH::ValidationError>();
                    validationErrors.Add(new CEH::ValidationError("Failover", Resources.Error_CannotMakeEnableBecauseOfLicense));
                    this.OnValidationError(validationErrors);
                    return;
                }
            }

            this.OnEditableDataChanged();
        }

        /// <summary>
        /// Checks every node entry with IsValidFailovers and collects all errors, then reports them
        /// in a single OnValidationError call. For example, two invalid devices give two errors and
        /// one call. Device errors name the device through DisplayText, while the storage server
        /// entry uses a fixed message.
        /// </summary>
        public bool IsSaveOK()
        {
            List<CEH.ValidationError> validationErrors = new List<CEH::ValidationError>();

            // The lists are null before Load, and then the checks are skipped and the method
            // returns true.
            if (this.deviceNodeFailovers != null)
            {
                foreach (NodeFailover failover in this.deviceNodeFailovers)
                {
                    if (!failover.IsValidFailovers())
                    {
                        validationErrors.Add(new CEH.ValidationError("NodeFailover", System.String.Format(Resources.FirstAndSecondSSIDDuplicate, failover.DisplayText)));
                    }
                }
            }

            if (this.ssNodeFailovers != null)
            {
                foreach (NodeFailover failover in this.ssNodeFailovers)
                {
                    if (!failover.IsValidFailovers())
                    {
                        validationErrors.Add(new CEH.ValidationError("NodeFailover", Resources.FirstAndSecondSSIDDuplicateAll));
                    }
                }
            }
            
            if (0 < validationErrors.Count)
            {
                this.OnValidationError(validationErrors);
                return false;
            }

            return true;
        }


        public override void Dispose()
        {
        }



        #region eventhandlers

        private void customSSFailovers_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The page is notified only while the tracked list reports changes, so a change after
            // which nothing counts as changed raises nothing.
            if (!this.IsUnsavedChanges)
                return;

            this.OnEditableDataChanged();
        }

        private void deviceNodeFailovers_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only property edits on an item carry a PropertyDescriptor. Adds, removes and resets
            // are ignored here.
            if (e.PropertyDescriptor == null)
            {
                return;
            }

            // NewIndex identifies the edited entry, and that entry's Node is its Device.
            NodeFailover nodeFailover = this.deviceNodeFailovers[e.NewIndex];

            if (e.PropertyDescriptor.Name == "FirstSSID")
            {
                // Zero means the placeholder was chosen, so the sequence 1 row is removed instead
                // of added. That removal fires customSSFailovers_ListChanged, which notifies the
                // page.
                if (nodeFailover.FirstSSID == 0)
                {
                    this.DeleteFailoverForDevice(nodeFailover.Node as Device, 1);
                    return;
                }
                // Looked up by TeldaliaStorageServerID. If nothing matches, the existing row for
                // sequence 1 stays unchanged.
                StorageServer storageServer = this.DataModel.StorageServers.Find(EntityField.StorageServer_StorageServerID, nodeFailover.FirstSSID);
                if (storageServer != null)
                {
                    // Replaces any sequence 1 row for the device, or reports a license error and
                    // leaves the list unchanged.
                    this.AddFailoverForDevice(nodeFailover.Node as Device, storageServer, 1);
                }
            }
            else if (e.PropertyDescriptor.Name == "SecondSSID")
            {
                // Sequence 2 follows the same rules as sequence 1.
                if (nodeFailover.SecondSSID == 0)
                {
                    this.DeleteFailoverForDevice(nodeFailover.Node as Device, 2);
                    return;
                }
                StorageServer storageServer = this.DataModel.StorageServers.Find(EntityField.StorageServer_StorageServerID, nodeFailover.SecondSSID);
                if (storageServer != null)
                {
                    this.AddFailoverForDevice(nodeFailover.Node as Device, storageServer, 2);
                }
            }
        }

        /// <summary>
        /// Mirrors the device handler for the single storage server entry, so NewIndex is 0 and the
        /// rows are keyed by StorageServerID.
        /// </summary>
        private void ssNodeFailovers_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.PropertyDescriptor == null)
            {
                return;
            }

            NodeFailover nodeFailover = this.ssNodeFailovers[e.NewIndex];

            if (e.PropertyDescriptor.Name == "FirstSSID")
            {
                if (nodeFailover.FirstSSID == 0)
                {
                    this.DeleteFailoverForSS(nodeFailover.Node as StorageServer, 1);
                    return;
                }
                // Looked up by TeldaliaStorageServerID. If nothing matches, the existing row for
                // this sequence stays unchanged.
                StorageServer storageServer = this.DataModel.StorageServers.Find(EntityField.StorageServer_StorageServerID, nodeFailover.FirstSSID);
                if (storageServer != null)
                {
                    this.AddFailoverForSS(nodeFailover.Node as StorageServer, storageServer, 1);
                }
            }
            else if (e.PropertyDescriptor.Name == "SecondSSID")
            {
                // Zero removes the sequence 2 row, just as it does for sequence 1.
                if (nodeFailover.SecondSSID == 0)
                {
                    this.DeleteFailoverForSS(nodeFailover.Node as StorageServer, 2);
                    return;
                }
                StorageServer storageServer = this.DataModel.StorageServers.Find(EntityField.StorageServer_StorageServerID, nodeFailover.SecondSSID);
                if (storageServer != null)
                {
                    this.AddFailoverForSS(nodeFailover.Node as StorageServer, storageServer, 2);
                }
            }
        }
        #endregion


    }
}
