/*
 * Moves devices, servers, sites and custom groups between parents, enables or disables devices and
 * storage servers, copies and adds devices, and deletes entities for the configuration manager's
 * device tree. Each public edit method hands a delegate to ExecuteAsyncTransactionTask, which runs
 * it on a thread-pool thread and returns at once. Most delegates open a TransactionTask on the
 * shared DataModel, queue updates, commit, and report any failure through OnErrorMessageRaised
 * instead of throwing. SaveChangesStarted and SaveChangesEnded bracket the work; methods that may
 * show a license message raise them themselves, so the busy state ends before the message. The
 * view-type list built from system settings decides which DataModel view changes are passed on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using License = Teldalia.Common.Entities.License;
using Teldalia.Common.Generic;
using Teldalia.Common.IPFinder;
using Teldalia.Common.Data;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Common.Data.Licenses;
using Teldalia.SharedResources;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Every edit method returns before its change is saved; results arrive only through
    /// SaveChangesEnded, DevicesAdded, the message events and the DataModel's own change
    /// notifications.
    /// </summary>
    public class PmodDeviceGroup : PmodGroupBase, IUseAsyncTransaction
    {
        #region Constructors (1) 

        /// <summary>
        /// Initialize builds the view-type list and subscribes to DataModel and CommandModel
        /// events; Dispose removes those subscriptions again.
        /// </summary>
        public PmodDeviceGroup(PmodConfigManager model, ConfigManagerNavGroup group)
            : base(model, group)
        {
            Initialize();
        }

        #endregion Constructors 

        #region Delegates and Events (7) 

        // Events (5) 

        public event EventHandler SaveChangesStarted;
        /// <summary>
        /// Called from the thread-pool thread that runs the edit, so subscribers that touch
        /// controls have to marshal to the UI thread themselves.
        /// </summary>
        private void OnSaveChangesStarted()
        {
            if(SaveChangesStarted != null)
            {
                SaveChangesStarted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Methods that raise SaveChangesStarted themselves also raise this in their catch blocks,
        /// so a started save is ended on failure as well.
        /// </summary>
        public event EventHandler SaveChangesEnded;
        private void OnSaveChangesEnded()
        {
            if(SaveChangesEnded != null)
            {
                SaveChangesEnded(this, EventArgs.Empty);
            }
        }

        public event ChangeGatewayBRANELOREventHandler ChangeGatewayBRANELOR;
        /// <summary>
        /// Returns null when nothing is subscribed; with several subscribers the multicast call
        /// returns the last subscriber's server.
        /// </summary>
        private Server OnChangeGatewayBRANELOR()
        {
            return (ChangeGatewayBRANELOR != null) ? ChangeGatewayBRANELOR() : null;
        }

        /// <summary>
        /// Re-raised only for commands that arrive while the SystemOrganization navigation group is
        /// selected.
        /// </summary>
        public event CommandEventHandler CommandExecuted;
        private void OnCommandExecuted(CommandEventArgs e)
        {
            if(CommandExecuted != null)
            {
                CommandExecuted(this, e);
            }
        }
        /// <summary>
        /// Raised by AddNewDevices and AddDiscoverredDevices after their transaction commits and
        /// after any license message; a failed add does not raise it.
        /// </summary>
        public event EventHandler<DevicesAddedEventArgs> DevicesAdded;
        private void OnDevicesAdded(DevicesAddedEventArgs e)
        {
            if (DevicesAdded != null)
                DevicesAdded(this, e);
        }

        /// <summary>
        /// Carries the devices an add operation created, so listeners can select or refresh them.
        /// </summary>
        public class DevicesAddedEventArgs : EventArgs
        {
            /// <summary>
            /// Holds the caller's list by reference; the parameterless constructor leaves it null.
            /// </summary>
            private List<Device> _addedDevices;

            public DevicesAddedEventArgs()
            {
            }

            /// <summary>
            /// Stores the given list as is; a later change to that list is visible through Devices.
            /// </summary>
            public DevicesAddedEventArgs(List<Device> devices)
            {
                this._addedDevices = devices;
            }

            public List<Device> Devices
            {
                get { return _addedDevices; }
            }
        }

        // Other (2) 

        protected delegate void AsyncTransactionDelegate(out TransactionTask transTask);
        /// <summary>
        /// A subscriber picks the new gateway BRANELOR when DeleteServer finds two or more enabled
        /// candidates, or returns null to leave the gateway unassigned.
        /// </summary>
        public delegate Server ChangeGatewayBRANELOREventHandler();

        #endregion Delegates and Events 

        #region Variables (1) 

        /// <summary>
        /// Filled by MakeViewTypes; each GenericListItem pairs a resource label with its
        /// TeldaliaViewType in Tag, which IsSupportViewType reads.
        /// </summary>
        private List<GenericListItem> viewTypes = new List<GenericListItem>();

        #endregion Variables 

        #region Properties (7) 

        /// <summary>
        /// Returns the same list instance that MakeViewTypes clears and refills, so a held
        /// reference shows the rebuilt contents.
        /// </summary>
        public List<GenericListItem> ViewTypes
        {
            get { return viewTypes; }
        }

        /// <summary>
        /// Read from system settings on each access, not cached.
        /// </summary>
        public CustomGroupUsageType CustomGroupUsage
        {
            get { return this.DataModel.SystemSettings.General_CustomGroupUsage; }
        }

        #region History Data Access (2) 

        /// <summary>
        /// Passes straight through to the persisted user settings, so the tree layout survives
        /// between sessions.
        /// </summary>
        public string History_TreeListLayout
        {
            get { return this.ConfigManager.UserSettings.DeviceGroup_TreeListLayout; }
            set { this.ConfigManager.UserSettings.DeviceGroup_TreeListLayout = value; }
        }

        /// <summary>
        /// Also stored in user settings; it keeps whether the discovered-devices group was
        /// expanded.
        /// </summary>
        public bool History_DiscoverredGroupExpand
        {
            get { return this.ConfigManager.UserSettings.DeviceGroup_DiscoverredGroupExpand; }
            set { this.ConfigManager.UserSettings.DeviceGroup_DiscoverredGroupExpand = value; }
        }

        #endregion History Data Access 


        /// <summary>
        /// True when either ONVIF or the other discovery setting is on; false only when both are
        /// off.
        /// </summary>
        public bool SupportDiscovery
        {
            get { return DataModel.SystemSettings.General_UseOnvifDiscovery || DataModel.SystemSettings.General_UseWin4netDiscovery; }
        }
        #endregion Properties 

        #region Methods (43) 


        #region Private Methods (21)

        /// <summary>
        /// Cleared first so that repeated calls from LoadData do not add the same views twice.
        /// </summary>
        private void MakeViewTypes()
        {
            viewTypes.Clear();
            // Package installations get device, control-server, custom-group and site views, plus
            // an interop view only when both interop settings are on, giving four or five entries.
            if (this.DataModel.SystemSettings.General_IsPackageType)
            {
                viewTypes.Add(new GenericListItem(Resources.DeviceView, TeldaliaViewType.DeviceModelView));
                viewTypes.Add(new GenericListItem(Resources.ControlServerView, TeldaliaViewType.ControlServerView));
                // Both flags must be set; an interop server that is in use but hidden in
                // configuration gets no view.
                if (this.DataModel.SystemSettings.General_UseInteropServer
                    && this.DataModel.SystemSettings.Config_ShowInteropServers)
                {
                    viewTypes.Add(new GenericListItem(Resources.InteropServerView, TeldaliaViewType.InteropServerView));
                }
                viewTypes.Add(new GenericListItem(Resources.CustomGroupViewWithDevices, TeldaliaViewType.SystemCustomGroupView));
                // The site label comes from OEMResourcesEx under the "Sites" key, with the
                // standard resource as fallback.
                viewTypes.Add(new GenericListItem(OEMResourcesEx.GetString("Sites", Resources.SiteViewWithDevices), TeldaliaViewType.SystemSiteView));
            }
            else
            {
                // Other installations get a fixed set of four views: system, custom group, site
                // and device name.
                viewTypes.Add(new GenericListItem(Resources.SystemView, TeldaliaViewType.SystemView));
                viewTypes.Add(new GenericListItem(Resources.CustomGroupViewWithDevices, TeldaliaViewType.SystemCustomGroupView));
                viewTypes.Add(new GenericListItem(Resources.SiteViewWithDevices, TeldaliaViewType.SystemSiteView));
                viewTypes.Add(new GenericListItem(Resources.NameViewWithDevices, TeldaliaViewType.DeviceNameView));
            }
        }

        /// <summary>
        /// Same as the two-argument form with an empty suffix, so clashes produce "()", "(1)",
        /// "(2)" and so on.
        /// </summary>
        private string MakeIPDeviceName(string sourceName)
        {
            return MakeIPDeviceName(sourceName, string.Empty);
        }

        /// <summary>
        /// Returns sourceName when no top-level device uses it, otherwise the first free name built
        /// by adding a numbered suffix in parentheses.
        /// </summary>
        private string MakeIPDeviceName(string sourceName, string appendString)
        {
            string appendedTemp = string.Empty;
            string newDeviceName = string.Empty;
            // Only devices with ParentDeviceID 0 are compared, so child devices such as cameras
            // may share a name with a new top-level device.
            SortedBindingList<Device> items = this.DataModel.Devices.Filter(EntityField.Device_ParentDeviceID, 0);
            if (items.Find(EntityField.Device_DeviceName, sourceName) == null)
            {
                return sourceName;
            }

            // Tries up to 60000 suffixes; for appendString "X" the suffixes are "(X)", "(X1)",
            // "(X2)" and so on, each joined to sourceName by Device.AppendDeviceName.
            for (int i = 0; i < 60000; i++)
            {
                // The first attempt has no number, so a single copy gets a plain "(X)" suffix.
                if (i == 0)
                    appendedTemp = string.Format("({0})", appendString);
                else
                    appendedTemp = string.Format("({0}{1})", appendString, i);
                newDeviceName = Device.AppendDeviceName(sourceName, appendedTemp);
                if (items.Find(EntityField.Device_DeviceName, newDeviceName) == null)
                    return newDeviceName;
            }
            // After every suffix is taken the name is a new GUID in "N" form, 32 hex digits with
            // no hyphens, which drops sourceName.
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// Deletes a server inside the caller's transaction. When the server being deleted is the
        /// gateway BRANELOR and exactly one defunct edge storage server exists, a new gateway is chosen
        /// first.
        /// </summary>
        protected void DeleteServer(Server server, TransactionTask transaction)
        {
            // Only media control servers count here; storage and interop servers have no effect on
            // the gateway choice.
            SortedBindingList<Server> items = this.DataModel.Servers.Filter(EntityField.Server_ServerType, ServerType.MediaControlServer);
            SortedBindingList<Server> activeItems = items.Filter(EntityField.Server_Enabled, true);
            // For example, with four media control servers of which three are enabled, this is 1
            // and reassignment can happen.
            int inActiveItemCount = items.Count - activeItems.Count;
            if (server.IsGatewayBRANELOR && inActiveItemCount == 1)
            {
                Server gatewayBRANELOR = null;
                // With two or more active candidates the choice is left to the ChangeGatewayBRANELOR
                // subscriber. With none, or when no subscriber returns a server, the gateway is
                // not reassigned.
                if (activeItems.Count >= 2)
                {
                    gatewayBRANELOR = OnChangeGatewayBRANELOR();
                }
                else if (activeItems.Count == 1)
                {
                    // With exactly one enabled candidate it is chosen without asking the
                    // subscriber.
                    gatewayBRANELOR = activeItems[0];
                }
                if (gatewayBRANELOR != null)
                {
                    // The gateway change is queued in the caller's transaction before the delete,
                    // so both commit together or neither does.
                    DataModel.UpdateGatewayBRANELOR(gatewayBRANELOR, transaction);
                }
            }

            // The server is deleted even when no new gateway was chosen.
            transaction.DeleteEntity<Server>(server.ID);
        }

        /// <summary>
        /// Raises SaveChangesStarted and SaveChangesEnded around the task.
        /// </summary>
        protected void ExecuteAsyncTransactionTask(VoidDelegate task)
        {
            ExecuteAsyncTransactionTask(task, true);
        }

        /// <summary>
        /// Queues the task and returns at once; with notify false the task has to raise the save
        /// events itself.
        /// </summary>
        protected void ExecuteAsyncTransactionTask(VoidDelegate task, bool notify)
        {
            // Each task in this class wraps its body in try/catch, so an error is logged and
            // reported instead of escaping the pool thread.
            ThreadPool.QueueUserWorkItem(delegate(object objState)
            {
                // Pool threads do not take the UI thread's culture, so it is set here to make
                // resource strings and formatting match GlobalProperties.CurrentCulture.
                System.Threading.Thread.CurrentThread.CurrentCulture = GlobalProperties.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentUICulture = GlobalProperties.CurrentCulture;

                if (notify)
                    OnSaveChangesStarted();
             
                // Runs synchronously on the pool thread, so SaveChangesEnded follows only after
                // the task, including its commit, has finished.
                task();

                if (notify)
                    OnSaveChangesEnded();
            }, this);
        }

        /// <summary>
        /// Collects parentID and every custom group below it, parents before children, into items.
        /// </summary>
        private void GetAllCustomGroups(int parentID, ref List<int> items)
        {
            // Skips parentID when the caller already added it as a child, so a group entered by
            // recursion is not listed twice.
            if (!items.Exists(delegate(int element) { return element == parentID; }))
            {
                items.Add(parentID);
            }
            // Children are found by ParentCustomGroupID in the DataModel list, so the result
            // follows the stored parent links.
            var childGroups = DataModel.GetEntityList<CustomGroup>().Filter(EntityField.CustomGroup_ParentCustomGroupID, parentID);
            foreach (CustomGroup group in childGroups)
            {
                // For example, group 5 with children 7 and 9, where 9 has child 11, gives [5, 7,
                // 9, 11].
                items.Add(group.ID);
                // Recursion happens only when ChildNodes is not empty; a group whose ChildNodes is
                // empty is added but not searched further.
                if (group.ChildNodes.Count > 0)
                {
                    GetAllCustomGroups(group.ID, ref items);
                }
            }
        }


        #endregion Private Methods 


        #region Public Methods (21)

        /// <summary>
        /// Re-parents custom groups under destination in one transaction; any destination that is
        /// not a CustomGroup moves them to parent ID 0.
        /// </summary>
        public void ChangeParentOfCustomGroup(List<CustomGroup> customGroups, ITeldaliaBase destination)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                // A non-CustomGroup or null destination gives null here and so parent ID 0.
                CustomGroup destCustomGroup = destination as CustomGroup;
                try
                {
                    int parentID = (destCustomGroup == null) ? 0 : destCustomGroup.ID;
                    // Thrown inside the try, so a null list is logged and shown through
                    // OnErrorMessageRaised rather than reaching the caller, which has already
                    // returned.
                    if (customGroups == null)
                    {
                        throw new Exception("CustomGroups is null");
                    }
                    // Nothing is committed unless every update is queued without an exception,
                    // because Commit is the last step inside the using block.
                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        foreach (CustomGroup customGroup in customGroups)
                        {
                            // A group is skipped when it is the destination itself, already has
                            // that parent, or IsChildrenCustomGroup reports the destination ID for
                            // it.
                            if (customGroup.ID != parentID && customGroup.ParentCustomGroupID != parentID
                                && !customGroup.IsChildrenCustomGroup(customGroup, parentID))
                            {
                                // Negative IDs are stored as 0, the same value used for a
                                // destination that is not a group.
                                transaction.UpdateEntityField<CustomGroup>(customGroup.ID, EntityField.CustomGroup_ParentCustomGroupID,
                                    parentID > 0 ? parentID : 0);
                            }
                        }
                        transaction.Commit();
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            });
        }

        /// <summary>
        /// Assigns each device to the destination custom group, or to group ID 0 when the
        /// destination is not a CustomGroup.
        /// </summary>
        public void ChangeCustomGroupOfDevice(List<Device> devices, ITeldaliaBase destination)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                CustomGroup destCustomGroup = destination as CustomGroup;
                try
                {
                    int customGroupID = (destCustomGroup == null) ? 0 : destCustomGroup.ID;
                    if (devices == null)
                    {
                        throw new Exception("Devices is null");
                    }

                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        foreach (Device device in devices)
                        {
                            // Devices already in that group are left out, so no update is queued
                            // for them.
                            if (device.CustomGroupID != customGroupID)
                            {
                                transaction.UpdateEntityField<Device>(device.ID, EntityField.Device_CustomGroupID, customGroupID > 0 ? customGroupID : 0);
                            }
                        }
                        transaction.Commit();
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            });
        }

        /// <summary>
        /// Moves IP devices to the destination site, or to site ID 0 when the destination is not a
        /// Site; devices that are not IP devices are ignored.
        /// </summary>
        public void ChangeSiteOfDevice(List<Device> devices, ITeldaliaBase destination)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                Site destSite = destination as Site;
                try
                {
                    int siteID = (destSite == null) ? 0 : destSite.ID;
                    if (devices == null)
                    {
                        throw new Exception("Devices is null");
                    }

                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        foreach (Device device in devices)
                        {
                            // Devices already at the site are skipped, and their children are
                            // skipped with them.
                            if (device.IsIPDevice && device.SiteID != siteID)
                            {

                                // For a top-level device, children that cannot hold a site of
                                // their own take the parent's new site; children that can have a
                                // site keep theirs.
                                if (device.ParentDeviceID <= 0)//is root device, include disvoered device
                                {
                                    foreach (Device child in device.Children)
                                    {
                                        if (!Device.CanDeviceHaveSite(child))
                                        {
                                            transaction.UpdateEntityField<Device>(child.ID, EntityField.Device_SiteID,
                                                siteID > 0 ? siteID : 0);
                                        }
                                    }
                                }

                                //update sites of selected device
                                transaction.UpdateEntityField<Device>(device.ID, EntityField.Device_SiteID, siteID > 0 ? siteID : 0);
                            }
                        }
                        transaction.Commit();
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            });
        }

        /// <summary>
        /// Moves servers of any type to the destination site, or to site ID 0 when the destination
        /// is not a Site.
        /// </summary>
        public void ChangeSiteOfServer(List<Server> servers, ITeldaliaBase destination)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                Site destSite = destination as Site;
                try
                {
                    int siteID = (destSite == null) ? 0 : destSite.ID;
                    if (servers == null)
                    {
                        throw new Exception("Servers is null");
                    }

                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        foreach (Server server in servers)
                        {
                            // A server already at that site gets no update.
                            if (server.SiteID != siteID)
                            {
                                transaction.UpdateEntityField<Server>(server.ID, EntityField.Server_SiteID, siteID > 0 ? siteID : 0);
                            }
                        }
                        transaction.Commit();
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            });
        }

        /// <summary>
        /// Puts sites under the destination custom group, or under group ID 0 when the destination
        /// is not a CustomGroup.
        /// </summary>
        public void ChangeSiteGroupOfSite(List<Site> sites, ITeldaliaBase destination)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                CustomGroup destCustomGroup = destination as CustomGroup;
                try
                {
                    // The destination is read as a CustomGroup, so site groups share the
                    // CustomGroup type and ID space.
                    int customGroupID = (destCustomGroup == null) ? 0 : destCustomGroup.ID;
                    if (sites == null)
                    {
                        throw new Exception("Sites is null");
                    }

                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        foreach (Site site in sites)
                        {
                            if (site.CustomGroupID != customGroupID)
                            {
                                transaction.UpdateEntityField<Site>(site.ID, EntityField.Site_CustomGroupID, customGroupID > 0 ? customGroupID : 0);
                            }
                        }
                        transaction.Commit();
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            });
        }

        /// <summary>
        /// Re-parents site groups; it compares only the current parent and does not make the self
        /// or IsChildrenCustomGroup checks of ChangeParentOfCustomGroup.
        /// </summary>
        public void ChangeSiteGroupOfSiteGroup(List<CustomGroup> siteGroups, ITeldaliaBase destination)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                CustomGroup destCustomGroup = destination as CustomGroup;
                try
                {
                    int customGroupID = (destCustomGroup == null) ? 0 : destCustomGroup.ID;
                    if (siteGroups == null)
                    {
                        throw new Exception("Custom groups is null");
                    }

                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        foreach (CustomGroup customGroup in siteGroups)
                        {
                            if (customGroup.ParentCustomGroupID != customGroupID)
                            {
                                transaction.UpdateEntityField<CustomGroup>(customGroup.ID, EntityField.CustomGroup_ParentCustomGroupID, customGroupID > 0 ? customGroupID : 0);
                            }
                        }
                        transaction.Commit();
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            });
        }

        /// <summary>
        /// Assigns IP devices and all their children to the destination's storage server, removes
        /// matching failover entries, and warns once if recording needs a license.
        /// </summary>
        public void ChangeStorageServerOfDevice(List<Device> devices, ITeldaliaBase destination)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                Server destServer = destination as Server;
                LicenseKinds requiredLicense = LicenseKinds.None;
                try
                {
                    // Raised here rather than by the wrapper, so SaveChangesEnded can be raised
                    // before the license message and also in the catch block.
                    OnSaveChangesStarted();
                    if (devices == null)
                    {
                        throw new Exception("Invalid Parameters");
                    }
                    // The storage server ID comes from destServer.StorageServer; a destination
                    // that is not a Server gives 0, which unassigns the devices.
                    int serverID = (destServer != null) ? destServer.StorageServer.ID : 0;
                    SortedBindingList<SSFailover> sSFailovers;
                    TransactionTask transaction = new TransactionTask(DataModel);
                    using(transaction)
                    {
                        // Filtered once before the loop on the destination's server ID; per device
                        // only entries for that device are then deleted.
                        sSFailovers = DataModel.SSFailovers.Filter(EntityField.SSFailover_StorageServerID, serverID);
                        foreach (Device device in devices)
                        {
                            if (device.IsIPDevice)
                            {
                                // Devices that are not IP devices are neither moved nor checked
                                // for licenses.
                                transaction.UpdateEntityField<Device>(device.ID, EntityField.Device_StorageServerID, serverID);
                                //update storage server of all children like cameras
                                foreach (Device childDevice in device.Children)
                                {
                                    transaction.UpdateEntityField<Device>(childDevice.ID, EntityField.Device_StorageServerID, serverID);
                                }
                                //remove failover servers of the device, because single device should belong to 1 server.
                                foreach (SSFailover failoverServer in sSFailovers.Filter(EntityField.SSFailover_DeviceID, device.ID))
                                {
                                    // Failover entries are deleted in the same transaction as the
                                    // reassignment, so they fail or commit together.
                                    transaction.DeleteEntity<SSFailover>(failoverServer.ID);
                                }

                                // Only the first device that needs a license is looked up; later
                                // devices are not checked, so at most one message appears.
                                if (requiredLicense == LicenseKinds.None)
                                {
                                    // The check reads the device object's StorageServerID and
                                    // Enabled values and applies only to an enabled device with no
                                    // storage server.
                                    if (device.StorageServerID <= 0 && device.Enabled)
                                    {
                                        requiredLicense = this.DataModel.LicenseManager.GetRequiredRecordLicense(device);
                                    }
                                }
                            }
                        }
                        transaction.Commit();
                    }
                    // Ends the busy state before the message so the saving indicator does not stay
                    // up behind the dialog.
                    OnSaveChangesEnded();

                    // Npvr and General each show their own error text; None and any other kind
                    // show nothing.
                    switch (requiredLicense)
                    {
                        case LicenseKinds.Npvr:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgNVRALicense
                                , MessageBoxButtons.OK));
                            break;

                        case LicenseKinds.General:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgGeneralLicenseDevice
                                , MessageBoxButtons.OK));
                            break;
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnSaveChangesEnded();
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            }, false);
        }

        /// <summary>
        /// Assigns IP devices and their children to the destination interop server and warns once
        /// if the license does not allow health checks.
        /// </summary>
        public void ChangeInteropServerOfDevice(List<Device> devices, ITeldaliaBase destination)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                Server destServer = destination as Server;
                bool showHealthNotAssigned = false;
                try
                {
                    // Raised in the task because notify is false, which lets the license message
                    // follow SaveChangesEnded.
                    OnSaveChangesStarted();
                    // Unlike the storage-server move, a missing or non-Server destination is an
                    // error here, not an unassignment.
                    if (devices == null || destServer == null)
                    {
                        throw new Exception("Invalid Parameters");
                    }
                    // Fetched once before the transaction and reused for every device.
                    License pelneliaLicense = this.DataModel.LicenseManager.GetPelneliaLicense(LicenseKinds.Triumph);

                    TransactionTask transaction = new TransactionTask(DataModel);
                    using(transaction)
                    {
                        foreach (Device device in devices)
                        {
                            if (device.IsIPDevice)
                            {
                                foreach (Device child in device.Children)
                                {
                                    transaction.UpdateEntityField<Device>(child.ID, EntityField.Device_InteropServerID, destServer.ID);
                                }
                                transaction.UpdateEntityField<Device>(device.ID, EntityField.Device_InteropServerID, destServer.ID);

                                // The flag is set when there is no license or its capacity
                                // disallows health checks, and is only ever set, never cleared, so
                                // the message shows at most once.
                                if (pelneliaLicense == null || !((IMSLicenseCapacity)pelneliaLicense.Capacity).CanAssignHealthCheck)
                                {
                                    showHealthNotAssigned = true;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                    // Raised before the message for the same reason as in the storage-server move.
                    OnSaveChangesEnded();

                    if (showHealthNotAssigned)
                    {
                        OnMessageRaised(new MessageInformation(MessageType.Error
                            , Resources.DeviceConnectionSetup
                            , Resources.MsgIMSLicenseHealthCheck
                            , MessageBoxButtons.OK));
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnSaveChangesEnded();
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            }, false);
        }

        /// <summary>
        /// Makes branelorID the only gateway BRANELOR. The previous gateway is reset to a normal priority,
        /// and then the priorities of all edge storage servers are renumbered.
        /// </summary>
        public void SetGatewayBRANELOR(int branelorID)
        {
            // Runs through the notifying wrapper, so SaveChangesStarted and SaveChangesEnded are
            // raised by ExecuteAsyncTransactionTask.
            ExecuteAsyncTransactionTask(delegate()
            {
                try
                {
                    // Looked up by ID in the full server list; an unknown ID is reported as an
                    // invalid parameter through the catch.
                    Server gBRANELOR = DataModel.Servers.Find(EntityField.Server_ServerID, branelorID);//get center branelor
                    if (gBRANELOR == null)//not correct
                    {
                        throw new Exception("Invalid Parameters");
                    }

                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        // Only media control servers are reset and renumbered.
                        SortedBindingList<Server> branelorList = DataModel.Servers.Filter(EntityField.Server_ServerType, ServerType.MediaControlServer);

                        //get previous center branelor and set it as normal branelor
                        foreach (Server branelor in branelorList)
                        {
                            // Every server flagged as gateway is cleared, so the new server ends
                            // up as the only one; if it was already the gateway, it is reset here
                            // and set again below.
                            if (branelor.IsGatewayBRANELOR)
                            {
                                branelor.IsGatewayBRANELOR = false;
                                // The entity object is changed in place and then queued with
                                // UpdateEntity, so the in-memory server shows the new values at
                                // once.
                                branelor.Priority = DataModel.GetNextBRANELORPriority(false);
                                transaction.UpdateEntity<Server>(branelor);
                            }
                        }

                        //set new gateway branelor
                        gBRANELOR.IsGatewayBRANELOR = true;
                        // GetNextBRANELORPriority with true gives the gateway priority, with false
                        // an ordinary one for the previous gateway.
                        gBRANELOR.Priority = DataModel.GetNextBRANELORPriority(true);
                        transaction.UpdateEntity<Server>(gBRANELOR);

                        //rearrange priorities
                        SortedBindingList<Server> activeServers = branelorList.Filter(EntityField.Server_Enabled, false).Sort(EntityField.Server_HostName);
                        SortedBindingList<Server> inactiveServers = branelorList.Filter(EntityField.Server_Enabled, true).Sort(EntityField.Server_HostName);
                        // Each subset, sorted by host name, is renumbered by
                        // RearrangeServerPriority in the same transaction: the Enabled-false list
                        // with 257, the Enabled-true list with 1.
                        DataModel.RearrangeServerPriority(ref activeServers, 257, transaction);
                        DataModel.RearrangeServerPriority(ref inactiveServers, 1, transaction);

                        transaction.Commit();
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            });
        }

        /// <summary>
        /// Sets the Enabled flag of cameras, either passed directly or found under IP devices that
        /// have a storage server, and shows a license message when one is needed.
        /// </summary>
        public void EnableDevice(List<Device> devices, bool enable)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                try
                {
                    // Raised here because notify is false; a null devices list fails in the
                    // foreach below and is reported through the catch.
                    OnSaveChangesStarted();
                    List<Device> enablingDevices = new List<Device>();
                    // Non-camera devices are not enabled themselves; they only contribute their
                    // child cameras.
                    foreach(Device device in devices)
                    {
                        if (!device.IsCamera)
                        {
                            // IP devices without a storage server add no cameras, so their cameras
                            // keep their current state.
                            if (device.IsIPDevice && device.StorageServerID > 0)
                            {
                                foreach (Camera camera in device.GetChildCameras())
                                {
                                    enablingDevices.Add(camera.Device);
                                }
                            }
                        }
                        else
                        {
                            // A camera passed directly is used whether or not it has a storage
                            // server.
                            enablingDevices.Add(device);
                        }
                    }
                    LicenseKinds licenseKind = LicenseKinds.None;
                    using (TransactionTask transaction = new TransactionTask(DataModel))
                    {
                        foreach (Device device in enablingDevices)
                        {
                            // The IsCamera check repeats the filter for devices taken from
                            // GetChildCameras, so only cameras are updated.
                            if (device.IsCamera)
                            {
                                // The license is checked only for a disabled camera that is being
                                // enabled and has a storage server.
                                if (!device.Enabled) //disable -> enable
                                {
                                    // There is no None guard, so each qualifying camera overwrites
                                    // licenseKind and the message reflects the last one checked.
                                    if (enable && device.StorageServerID > 0)
                                    {
                                        licenseKind = this.DataModel.LicenseManager.GetRequiredRecordLicense(device);
                                    }
                                }
                                // The update is queued even when the camera already has the
                                // requested state.
                                transaction.UpdateEntityField<Device>(device.ID, EntityField.Device_Enabled, enable);
                            }
                        }
                        transaction.Commit();
                    }

                    // Ends the busy state before any license message is shown.
                    OnSaveChangesEnded();

                    switch (licenseKind)
                    {
                        case LicenseKinds.Npvr:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgNVRALicense
                                , MessageBoxButtons.OK));
                            break;

                        case LicenseKinds.General:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgGeneralLicenseDevice
                                , MessageBoxButtons.OK));
                            break;
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnSaveChangesEnded();
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            }, false);
        }

        /// <summary>
        /// Enables or disables storage servers only; other server types in the list are ignored.
        /// </summary>
        public void EnableSS(List<Server> servers, bool enable)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                try
                {
                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        foreach (Server server in servers)
                        {
                            // Only the Enabled field is written; devices assigned to the server
                            // are not changed.
                            if (server.ServerType == ServerType.StorageServer)
                            {
                                transaction.UpdateEntityField<Server>(server.ID, EntityField.Server_Enabled, enable);
                            }
                        }
                        transaction.Commit();
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            });
        }

        /// <summary>
        /// Wraps the single device in a list, so it follows the same rules as the list form.
        /// </summary>
        public void CopyDeviceToServer(Device device, ITeldaliaBase destination)
        {
            CopyDeviceToServer(new List<Device>() { device }, destination);
        }

        /// <summary>
        /// Clones IP devices and their children onto the destination storage or interop server
        /// under new names, and warns once if recording needs a license.
        /// </summary>
        public void CopyDeviceToServer(List<Device> devices, ITeldaliaBase destination)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                Server destServer = destination as Server;
                LicenseKinds alertLicense = LicenseKinds.None;
                try
                {
                    OnSaveChangesStarted();
                    // A destination that is not a Server is reported through the catch after
                    // SaveChangesStarted, so SaveChangesEnded still follows there.
                    if (destServer == null)
                    {
                        throw new Exception("Invalid Parameters.");
                    }
                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        foreach (Device device in devices)
                        {
                            if (device.IsIPDevice)
                            {
                                // The clone is attached to DataModel and loses its custom fields
                                // before it is added as a new entity.
                                Device newDevice = device.Clone();
                                newDevice.DataStore = DataModel;
                                newDevice.ResetAllCustomFields();
                                // A zero ID marks the clone as new; its children read newDevice.ID
                                // after AddEntity for their parent link.
                                newDevice.DeviceID = 0;
                                newDevice.DeviceModelID = device.DeviceModelID;
                                // An interop destination sets only InteropServerID and keeps the
                                // cloned storage server; any other server type sets the storage
                                // server and keeps the cloned interop server.
                                if (destServer.ServerType == ServerType.InteropServer)
                                {
                                    newDevice.InteropServerID = destServer.ID;
                                }
                                else
                                {
                                    newDevice.StorageServerID = destServer.StorageServer.ID;
                                }
                                // Non-camera devices are always enabled; a camera is enabled when
                                // it has no storage server or the license manager allows another
                                // enabled camera.
                                newDevice.Enabled = !device.IsCamera || newDevice.StorageServerID <= 0
                                    || this.DataModel.LicenseManager.CanMakeEnableCamera;
                                // The copy name carries the "copied" resource suffix and a number
                                // when needed, checked against top-level devices only.
                                newDevice.DeviceName = MakeIPDeviceName(device.DeviceName, Resources.Copied);
                                transaction.AddEntity<Device>(newDevice);

                                // Called for the new parent itself; the same call is used for each
                                // child with the parent as first argument.
                                DataModel.AddRelatedEntityForDevice(newDevice, newDevice, transaction);

                                // Children are read from DataModel by the original's ID, so
                                // children not yet in DataModel are not copied.
                                SortedBindingList<Device> relatedChildDevices = DataModel.Devices.Filter(EntityField.Device_ParentDeviceID, device.ID);
                                foreach (Device childDevice in relatedChildDevices)
                                {
                                    Device newChildDevice = childDevice.Clone();
                                    newChildDevice.ResetAllCustomFields();
                                    newChildDevice.DataStore = DataModel;
                                    newChildDevice.DeviceID = 0;
                                    newChildDevice.DeviceModelID = childDevice.DeviceModelID;
                                    // Links the child copy to the new parent rather than the
                                    // original.
                                    newChildDevice.ParentDeviceID = newDevice.ID;
                                    // Children get the storage server only for a StorageServer
                                    // destination; for an interop destination they keep their
                                    // cloned server fields and get no InteropServerID.
                                    if (destServer.ServerType == ServerType.StorageServer)
                                    {
                                        newChildDevice.StorageServerID = destServer.StorageServer.ID;
                                    }
                                    newChildDevice.Enabled = !childDevice.IsCamera || newChildDevice.StorageServerID <= 0
                                        || this.DataModel.LicenseManager.CanMakeEnableCamera;
                                    transaction.AddEntity<Device>(newChildDevice);

                                    DataModel.AddRelatedEntityForDevice(newDevice, newChildDevice, transaction);
                                }
                                // Only the first recordable copy is checked, giving at most one
                                // license message for the whole list.
                                if (alertLicense == LicenseKinds.None && newDevice.IsRecordable)
                                {
                                    alertLicense = this.DataModel.LicenseManager.GetRequiredRecordLicense(newDevice);
                                }
                            }
                        }
                        transaction.Commit();
                    }
                    OnSaveChangesEnded();

                    switch (alertLicense)
                    {
                        case LicenseKinds.Npvr:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgNVRALicense
                                , MessageBoxButtons.OK));
                            break;

                        case LicenseKinds.General:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgGeneralLicenseDevice
                                , MessageBoxButtons.OK));
                            break;
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnSaveChangesEnded();
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            }, false);
        }

        /// <summary>
        /// Creates one device per entry that has a device model, assigns it to storageServerID, and
        /// raises DevicesAdded with the new devices after commit.
        /// </summary>
        public void AddNewDevices(int storageServerID, List<NetworkDeviceInformation> deviceInformations)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                List<Device> discoveredList = new List<Device>();
                LicenseKinds alertLicense = LicenseKinds.None;
                try
                {
                    OnSaveChangesStarted();
                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        foreach (NetworkDeviceInformation deviceInformation in deviceInformations)
                        {
                            // Entries without a model are skipped silently and do not appear in
                            // DevicesAdded.
                            if (deviceInformation.DeviceModel == null)
                                continue;

                            Device newDevice = new Device();
                            // Without a device name the model name followed by the address in
                            // parentheses is used, then made unique like any other name.
                            if (string.IsNullOrEmpty(deviceInformation.DeviceName))
                            {
                                newDevice.DeviceName = MakeIPDeviceName(
                                    string.Format("{0} ({1})", deviceInformation.DeviceModelName, deviceInformation.IPAddress));
                            }
                            else
                            {
                                newDevice.DeviceName = MakeIPDeviceName(deviceInformation.DeviceName);
                            }

                            // Same enable rule as copying: non-cameras, cameras without a storage
                            // server, or cameras the license manager allows are enabled.
                            newDevice.Enabled = !deviceInformation.DeviceModel.IsCamera || storageServerID <= 0
                                || this.DataModel.LicenseManager.CanMakeEnableCamera;
                            newDevice.NetAddress = deviceInformation.IPAddress;
                            newDevice.Port = deviceInformation.CommandPort;
                            newDevice.StorageServerID = storageServerID;
                            newDevice.DeviceModelID = deviceInformation.DeviceModel.ID;
                            newDevice.LoginName = deviceInformation.LoginName;
                            newDevice.Password = deviceInformation.LoginPassword;
                            // The configuration URL joins the address and the default path of the
                            // model's first network device model.
                            newDevice.ConfigURL = string.Format("http://{0}/{1}", newDevice.NetAddress, deviceInformation.DeviceModel.NetworkDeviceModels[0].DefaultConfigURL);
                            transaction.AddEntity<Device>(newDevice);
                            // Related entities are queued in the same transaction as the device.
                            DataModel.AddRelatedEntityForDevice(newDevice, newDevice, transaction);

                            discoveredList.Add(newDevice);

                            // Only the first recordable device is checked, so one message covers
                            // the batch.
                            if (alertLicense == LicenseKinds.None && newDevice.IsRecordable)
                            {
                                alertLicense = this.DataModel.LicenseManager.GetRequiredRecordLicense(newDevice);
                            }
                        }
                        transaction.Commit();
                    }
                    OnSaveChangesEnded();

                    switch (alertLicense)
                    {
                        case LicenseKinds.Npvr:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgNVRALicense
                                , MessageBoxButtons.OK));
                            break;

                        case LicenseKinds.General:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgGeneralLicenseDevice
                                , MessageBoxButtons.OK));
                            break;
                    }

                    // Raised after the license message; on failure the catch reports the error
                    // with the add-devices texts and no DevicesAdded is raised.
                    OnDevicesAdded(new DevicesAddedEventArgs(discoveredList));
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnSaveChangesEnded();
                    // Uses the add-devices resources instead of the generic save message used
                    // elsewhere.
                    OnErrorMessageRaised(Resources.AddNewDevices, Resources.MsgFailAddDevices, e);
                }
            }, false);
        }

        /// <summary>
        /// Lets DataModel create the discovered devices, then adds all their child devices in a
        /// separate transaction here.
        /// </summary>
        public void AddDiscoverredDevices(int storageServerID, List<NetworkDeviceInformation> deviceInformations)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                try
                {
                    OnSaveChangesStarted();
                    // This call takes no transaction, so the devices it creates are not part of
                    // the transaction opened below.
                    List<Device> list = this.DataModel.AddDiscoverredDevices(storageServerID, deviceInformations);
                    LicenseKinds alertLicense = LicenseKinds.None;
                    TransactionTask transaction = new TransactionTask(DataModel);
                    using(transaction)
                    {
                        foreach (Device device in list)
                        {
                            // Children are queued per device, and the first recordable device
                            // decides the license message.
                            this.DataModel.AddAllChildDevices(device, transaction);
                            if (alertLicense == LicenseKinds.None && device.IsRecordable)
                            {
                                alertLicense = this.DataModel.LicenseManager.GetRequiredRecordLicense(device);
                            }
                        }
                        transaction.Commit();
                    }

                    OnSaveChangesEnded();

                    switch (alertLicense)
                    {
                        case LicenseKinds.Npvr:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgNVRALicense
                                , MessageBoxButtons.OK));
                            break;

                        case LicenseKinds.General:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgGeneralLicenseDevice
                                , MessageBoxButtons.OK));
                            break;
                    }

                    // The list from DataModel is passed as is, including any devices whose
                    // children were added.
                    OnDevicesAdded(new DevicesAddedEventArgs(list));
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnSaveChangesEnded();
                    OnErrorMessageRaised(Resources.AddNewDevices, Resources.MsgFailAddDevices, e);
                }
            }, false);
        }

        /// <summary>
        /// Adds every child device of each IP device in one transaction.
        /// </summary>
        public void AddAllChildDevices(List<Device> devices)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                try
                {
                    OnSaveChangesStarted();
                    // A null list is reported through the catch after SaveChangesStarted, so the
                    // busy state is ended there.
                    if(devices == null)
                    {
                        throw new Exception("Invalid Parameters.");
                    }
                    LicenseKinds alertLicense = LicenseKinds.None;
                    TransactionTask transaction = new TransactionTask(DataModel);
                    using(transaction)
                    {
                        int cameraCount;
                        foreach(Device parentDevice in devices)
                        {
                            // Devices that are not IP devices get no children.
                            if (parentDevice.IsIPDevice)
                            {
                                cameraCount = 0;
                                foreach (Device child in DataModel.AddAllChildDevices(parentDevice, transaction))
                                {
                                    if (child.IsCamera)
                                        cameraCount++;
                                }
                            }
                        }
                        transaction.Commit();
                    }
                    OnSaveChangesEnded();

                    switch (alertLicense)
                    {
                        case LicenseKinds.Npvr:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgNVRALicense
                                , MessageBoxButtons.OK));
                            break;

                        case LicenseKinds.General:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgGeneralLicenseDevice
                                , MessageBoxButtons.OK));
                            break;
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnSaveChangesEnded();
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            }, false);
        }

        /// <summary>
        /// Adds children of one node type to each IP device; only analog cameras lead to a license
        /// check.
        /// </summary>
        public void AddAllSpecificChildDevices(List<Device> devices, TeldaliaNodeType nodeType)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                try
                {
                    OnSaveChangesStarted();
                    if (devices == null)
                    {
                        throw new Exception("Invalid Parameters.");
                    }
                    LicenseKinds alertLicense = LicenseKinds.None;
                    TransactionTask transaction = new TransactionTask(DataModel);
                    using(transaction)
                    {
                        int cameraCount;
                        foreach (Device parentDevice in devices)
                        {
                            if (parentDevice.IsIPDevice)
                            {
                                // The number of children added is passed to the license check
                                // below.
                                cameraCount = this.DataModel.AddChildDevices(parentDevice, nodeType, transaction).Count;
                                // Checked once, for the first recordable IP parent while adding
                                // analog cameras.
                                if (nodeType == TeldaliaNodeType.AnalogCamera && alertLicense == LicenseKinds.None && parentDevice.IsRecordable)
                                {
                                    alertLicense = this.DataModel.LicenseManager.GetRequiredRecordLicense(parentDevice, cameraCount);
                                }
                            }
                        }
                        transaction.Commit();
                    }
                    OnSaveChangesEnded();

                    switch (alertLicense)
                    {
                        case LicenseKinds.Npvr:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgNVRALicense
                                , MessageBoxButtons.OK));
                            break;

                        case LicenseKinds.General:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgGeneralLicenseDevice
                                , MessageBoxButtons.OK));
                            break;
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnSaveChangesEnded();
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            }, false);
        }

        /// <summary>
        /// Adds up to the given number of cameras, audio inputs, speakers, sensors and relays to
        /// each IP device in one transaction.
        /// </summary>
        public void AddMultipleChildDevices(List<Device> parentDevices, int maxCameraCount, int maxAudioCount, int maxSpeakerCount
            , int maxSensorCount, int maxRelayCount)
        {
            ExecuteAsyncTransactionTask(delegate()
            {
                try
                {
                    OnSaveChangesStarted();
                    LicenseKinds alertLicense = LicenseKinds.None;
                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        int addedCameraCount;
                        foreach(Device parentDevice in parentDevices)
                        {
                            if (parentDevice.IsIPDevice)
                            {
                                addedCameraCount = 0;
                                // A limit of zero or less skips that kind; for example, limits 4,
                                // 0, 0, 2, 0 add cameras and sensors only.
                                if (maxCameraCount > 0)
                                {
                                    // Only the camera count feeds the license check; other child
                                    // kinds are not counted.
                                    addedCameraCount = this.DataModel.AddChildDevices(parentDevice, TeldaliaNodeType.AnalogCamera, transaction, maxCameraCount).Count;
                                }
                                if (maxAudioCount > 0)
                                {
                                    this.DataModel.AddChildDevices(parentDevice, TeldaliaNodeType.AudioIn, transaction, maxAudioCount);
                                }
                                if (maxSpeakerCount > 0)
                                {
                                    this.DataModel.AddChildDevices(parentDevice, TeldaliaNodeType.AudioOut, transaction, maxSpeakerCount);
                                }
                                if (maxSensorCount > 0)
                                {
                                    this.DataModel.AddChildDevices(parentDevice, TeldaliaNodeType.Sensor, transaction, maxSensorCount);
                                }
                                if (maxRelayCount > 0)
                                {
                                    this.DataModel.AddChildDevices(parentDevice, TeldaliaNodeType.Relay, transaction, maxRelayCount);
                                }

                                // The first recordable IP parent decides the license message,
                                // using the number of cameras just added to it.
                                if (alertLicense == LicenseKinds.None && parentDevice.IsRecordable)
                                {
                                    alertLicense = this.DataModel.LicenseManager.GetRequiredRecordLicense(parentDevice, addedCameraCount);
                                }
                            }
                        }
                        transaction.Commit();
                    }
                    OnSaveChangesEnded();

                    switch (alertLicense)
                    {
                        case LicenseKinds.Npvr:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgNVRALicense
                                , MessageBoxButtons.OK));
                            break;

                        case LicenseKinds.General:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgGeneralLicenseDevice
                                , MessageBoxButtons.OK));
                            break;
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnSaveChangesEnded();
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            }, false);
        }

        /// <summary>
        /// Adds a copy of each device, with a camera record for IP cameras, and warns once if
        /// recording needs a license.
        /// </summary>
        public void CopyDevices(List<Device> devices)
        {
            ExecuteAsyncTransactionTask(delegate
            {
                try
                {
                    OnSaveChangesStarted();
                    if (devices == null)
                    {
                        throw new Exception("Invalid Parameters.");
                    }
                    LicenseKinds alertLicense = LicenseKinds.None;
                    TransactionTask transaction = new TransactionTask(DataModel);
                    using (transaction)
                    {
                        Device newDevice;
                        Camera newCamera;
                        foreach (Device device in devices)
                        {
                            newDevice = new Device();
                            // The copy starts from all values of the source device; the name,
                            // description and data store are set after.
                            newDevice.CopyValues(device, true);
                            // Name and description are the source name plus "_Copy_" and the
                            // current long time string, cut by GetStringLimit to at most 40
                            // characters.
                            newDevice.DeviceName = Utilities.GetStringLimit(device.DeviceName + "_Copy_" + DateTime.Now.ToLongTimeString(), 40);
                            newDevice.Description = Utilities.GetStringLimit(device.DeviceName + "_Copy_" + DateTime.Now.ToLongTimeString(), 40);
                            newDevice.DataStore = DataModel;
                            transaction.AddEntity<Device>(newDevice);
                            // Only IP cameras get a camera record; other node types are copied as
                            // devices alone.
                            if(newDevice.GetNodeType().Equals(TeldaliaNodeType.IPCamera))
                            {
                                newCamera = new Camera();
                                newCamera.CopyValues(device.Camera, true);
                                // Links the camera copy to the new device, whose ID is read after
                                // AddEntity.
                                newCamera.DeviceID = newDevice.ID;
                                // Recognition, PTZ tracking and analysis links are cleared and
                                // analysis is disabled, so the copy shares no analysis settings
                                // with the source.
                                newCamera.RecognitionSettingID = 0;
                                newCamera.TrackingPTZCameraID = 0;
                                newCamera.VideoAnalysisSettingID = 0;
                                newCamera.VADetectType = VADetectType.Disable;
                                transaction.AddEntity<Camera>(newCamera);
                                // The new camera gets default recording schedules instead of the
                                // source's.
                                DataModel.AddDefaultRecordingSchedules(newCamera, transaction);
                            }

                            // Only the first recordable copy is checked for a license.
                            if (alertLicense == LicenseKinds.None && newDevice.IsRecordable)
                            {
                                alertLicense = this.DataModel.LicenseManager.GetRequiredRecordLicense(newDevice);
                            }
                        }
                        transaction.Commit();
                    }
                    OnSaveChangesEnded();

                    switch (alertLicense)
                    {
                        case LicenseKinds.Npvr:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgNVRALicense
                                , MessageBoxButtons.OK));
                            break;

                        case LicenseKinds.General:
                            OnMessageRaised(new MessageInformation(MessageType.Error
                                , Resources.DeviceConnectionSetup
                                , Resources.MsgGeneralLicenseDevice
                                , MessageBoxButtons.OK));
                            break;
                    }
                }
                catch (Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnSaveChangesEnded();
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            }, false);
        }

        /// <summary>
        /// Deletes custom groups with their subgroups, sites, servers and devices in one transaction.
        /// Items of any other entity type are ignored.
        /// </summary>
        public void DeleteEntities(List<TeldaliaBase> items)
        {
            // All deletions share one transaction; an exception for any item leaves the whole
            // batch uncommitted.
            ExecuteAsyncTransactionTask(delegate()
            {
                try
                {
                    TransactionTask transaction = new TransactionTask(DataModel);
                    using(transaction)
                    {
                        foreach (TeldaliaBase item in items)
                        {
                            switch(item.EntityType)
                            {
                                // A custom group is deleted together with every group below it,
                                // parents queued before children.
                                case EntityType.CustomGroup:
                                    List<int> deletedCustomGroupIDs = new List<int>();
                                    // Collected from stored parent links at the time of the call.
                                    GetAllCustomGroups(item.ID, ref deletedCustomGroupIDs);
                                    foreach (int id in deletedCustomGroupIDs)
                                    {
                                        transaction.DeleteEntity<CustomGroup>(id);
                                    }
                                    break;

                                // Sites and devices are removed through DataModel.DeleteEntityBy
                                // within this transaction.
                                case EntityType.Site:
                                    this.DataModel.DeleteEntityBy(transaction, item);                                    
                                    break;

                                // Servers go through DeleteServer, which can reassign the gateway
                                // BRANELOR first.
                                case EntityType.Server:
                                    this.DeleteServer(item as Server, transaction);
                                    break;

                                case EntityType.Device:
                                    this.DataModel.DeleteEntityBy(transaction, item);
                                    break;
                            }
                        }
                        transaction.Commit();
                    }
                }
                catch(Exception e)
                {
                    LogWriter.WriteLogEntry(e);
                    OnErrorMessageRaised(Resources.SaveFailedWithError, Resources.Save, e);
                }
            });
        }

        /// <summary>
        /// Finds the entity of the given node type and ID and returns it as a tree node, or null
        /// when it is missing or is not a tree node.
        /// </summary>
        public ITeldaliaTreeNode GetTeldaliaTreeNodeByID(TeldaliaNodeType nodeType, int id)
        {
            // A throwaway instance is created only to read the EntityType of the node type's
            // entity class.
            TeldaliaBase item = Activator.CreateInstance(TeldaliaNodeTypeInfo.GetRelatedEntityType(nodeType)) as TeldaliaBase;
            // The as cast gives null instead of an exception when the entity does not implement
            // ITeldaliaTreeNode.
            return this.DataModel.FindEntityByType(item.EntityType, id) as ITeldaliaTreeNode;
        }

        /// <summary>
        /// Unsubscribes the handlers added by Initialize, so DataModel and CommandModel no longer
        /// call into this instance.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            Uninitialize();
        }

        /// <summary>
        /// The view list anew, from the current system settings.
        /// </summary>
        public void LoadData()
        {
            // Rebuilds the list, so changes to system settings made since construction become
            // visible.
            MakeViewTypes();
        }

        /// <summary>
        /// Passes through to the config manager's VideoManager.
        /// </summary>
        public VideoManager VideoManager
        {
            get { return this.ConfigManager.VideoManager; }
        }

        /// <summary>
        /// Linear scan of the view list comparing each item's Tag, which MakeViewTypes sets to a
        /// TeldaliaViewType.
        /// </summary>
        public bool IsSupportViewType(TeldaliaViewType type)
        {
            foreach (GenericListItem item in viewTypes)
            {
                if ((TeldaliaViewType)item.Tag == type)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion Public Methods 

        /// <summary>
        /// Called from the constructor; the view list is built before subscribing so the first
        /// ViewListChanged can be filtered.
        /// </summary>
        private void Initialize()
        {
            MakeViewTypes();
            this.DataModel.ViewListChanged += new ViewListChangedEventHandler(DataModel_ViewListChanged);
            // CommandModel may be null, in which case commands are not forwarded.
            if (this.CommandModel != null)
            {
                this.CommandModel.CommandExecuted += new CommandEventHandler(CommandModel_CommandExecuted);
            }
        }

        /// <summary>
        /// Called from Dispose; mirrors Initialize handler for handler.
        /// </summary>
        private void Uninitialize()
        {
            // A new delegate on the same method and target compares equal to the one added, so
            // this removes the earlier subscription.
            this.DataModel.ViewListChanged -= new ViewListChangedEventHandler(DataModel_ViewListChanged);
            if (this.CommandModel != null)
            {
                this.CommandModel.CommandExecuted -= new CommandEventHandler(CommandModel_CommandExecuted);
            }
        }

        /// <summary>
        /// View changes for views this group does not list are dropped.
        /// </summary>
        private void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (IsSupportViewType(e.ViewType))
            {
                OnViewListChanged(e);
            }
        }

        /// <summary>
        /// Commands are forwarded only while the SystemOrganization navigation group is selected.
        /// </summary>
        private void CommandModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            if (this.ConfigManager.SelectedNavGroup == ConfigManagerNavGroup.SystemOrganization)
            {
                OnCommandExecuted(e);
            }
        }

        #endregion Methods 
    }
}
