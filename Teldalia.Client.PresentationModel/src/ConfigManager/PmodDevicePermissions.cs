/*
 * Edits the device permissions of one privilege owner, a user or a role, and saves them in one
 * transaction. InitPmod must run first, because InitializeData creates the device-permission
 * filter, the settings manager and the change tracking that the later steps use. Setting
 * SelectedOwner rebuilds a working list that holds one entry for each device and each device-type
 * permission. Each entry is a clone of a stored row or an inherited placeholder. Setting
 * SelectedDevice then filters that list down to the entries the view shows, and the edit methods
 * change these shared entries. SaveChanges writes the changed entries and reloads everything, and
 * CancelChanges only reloads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Data;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Generic;
using System.Windows.Forms;
using Teldalia.Client.Shared;


namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Presentation model behind the device permissions page; the IEditableItem members here are
    /// SaveChanges, CancelChanges, Load, IsSaveOK and IsUnsavedChanges.
    /// </summary>
    public class PmodDevicePermissions : PmodPageBase, IEditableItem
    {
        #region Delegation & Events

        // Declare events
        public event EventHandler SaveChangesFinished;
        /// <summary>
        /// Raised only after a successful commit and a full rebuild of the lists, so handlers see
        /// reloaded data; it returns early when no handler is attached.
        /// </summary>
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
                return;

            SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;
        /// <summary>
        /// Raised at the end of CancelChanges, after the lists have been rebuilt from the data
        /// model.
        /// </summary>
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
                return;

            CancelChangesFinished(this, EventArgs.Empty);
        }

        #endregion Delegation & Events

        #region Members

        // visible list for permission
        SortedBindingList<Permission> permissionForDevices;

        /// <summary>
        /// Filled once in the constructor with three view choices; the FindViewTypes property
        /// returns this same list instance.
        /// </summary>
        List<GenericListItem> findViewTypes = new List<GenericListItem>();

        /// <summary>
        /// Replaced with a new instance each time the working list is rebuilt for an owner;
        /// SiteView, CheckingSitePermitted and the inherited-level lookups need it, so they must
        /// not run before an owner is set.
        /// </summary>
        UserPermissionManager permissionManager;

        // Entity lists
        SortedBindingList<DevicePermission> modelDevicePermissions = new SortedBindingList<DevicePermission>();
        /// <summary>
        /// Holds the same DevicePermission objects as modelDevicePermissions, so an edit made
        /// through this list also changes the tracked working list.
        /// </summary>
        SortedBindingList<DevicePermission> selectedDevicePermissions = new SortedBindingList<DevicePermission>();
        /// <summary>
        /// Created in InitializeData with UseTransaction set, so its SaveChanges call joins the
        /// task opened in SaveChanges.
        /// </summary>
        DevicePermissionSettingsManager devicePermissionSettings;

        /// <summary>
        /// Clones of every system permission in the data model, for all owners, so the whole list
        /// can be handed to the save task.
        /// </summary>
        SortedBindingList<SystemPermission> systemPermissions = new SortedBindingList<SystemPermission>();
        /// <summary>
        /// This owner's default-device-access row inside systemPermissions, or null when the owner
        /// has none and the permission manager's default applies.
        /// </summary>
        SystemPermission selectedSystemPermission;
        
        // current privilege owner
        IPrivilegeOwner owner;

        // Selected entities
        Device selectedDevice;
        /// <summary>
        /// Stored by the setter only; nothing in this class reads it back except the getter.
        /// </summary>
        DevicePermission selectedDevicePermission;

        #endregion Members


        #region Constructor/destructor

        /// <summary>
        /// The view-type list is built here, while data loading waits for InitPmod.
        /// </summary>
        public PmodDevicePermissions(PmodConfigManager model)
            : base(model)
        {
            MakeViewTypes();
        }

        #endregion Constructor/destructor

        #region Public properties

        //device owner
        public IPrivilegeOwner SelectedOwner
        {
            get
            {
                return this.owner;
            }
            // MakeModelPermissions must run before MakeSystemPermissions and before any binding
            // reads SiteView, because it creates the permissionManager for the new owner; a null
            // owner throws inside these calls.
            set
            {
                this.owner = value;
                this.MakeModelPermissions();
                this.MakeSystemPermissions();
                this.OnPropertyChanged("SelectedOwner");
            }
        }

        public List<ITeldaliaTreeNode> SystemView
        {
            get
            {
                return DataModel.SystemView;
            }
        }

        /// <summary>
        /// Builds a new tree on every read: a single "Sites" group holding only the sites that the
        /// current owner's permission manager allows, sorted by display text.
        /// </summary>
        public List<ITeldaliaTreeNode> SiteView
        {
            get
            {
                List<ITeldaliaTreeNode> tree = new List<ITeldaliaTreeNode>();
                GroupNode sg = new GroupNode("Sites", TeldaliaNodeType.Site);
                sg.ChildNodes = new SortedBindingList<ITeldaliaTreeNode>();
                foreach (Site site in DataModel.Sites.Sort("DisplayText"))
                {
                    if (permissionManager.IsSitePermitted(site.ID, true))
                        sg.ChildNodes.Add(site);
                }
                tree.Add(sg);
                return tree;
            }
        }

        public List<ITeldaliaTreeNode> SystemCustomGroupView
        {
            get
            {
                return DataModel.SystemCustomGroupView;
            }
        }

        public List<GenericListItem> FindViewTypes
        {
            get
            {
                return this.findViewTypes;
            }
        }


        // selected device
        public Device SelectedDevice
        {
            get
            {
                return selectedDevice;
            }
            // Rebuilds the visible permission list before the change notification, so views that
            // react to SelectedDevice bind to the list for the new device.
            set
            {
                this.selectedDevice = value;
                this.MakeSelectedDevicePermissions();

                this.OnPropertyChanged("SelectedDevice");
            }
        }

        public DevicePermission SelectedDevicePermission
        {
            get
            {
                return this.selectedDevicePermission;
            }
            // Stores the value without a change notification and without rebuilding any list.
            set
            {
                selectedDevicePermission = value;
            }
        }

        public SortedBindingList<DevicePermission> SelectedDevicePermissions
        {
            get
            {
                return this.selectedDevicePermissions;
            }
        }

        // Active/Inactive
        public bool IsUnsavedChanges
        {
            // Reports pending edits in any of the three tracked sources; devicePermissionSettings
            // is created in InitializeData, so reading this earlier throws.
            get
            {
                bool isUnsaved = modelDevicePermissions.IsListChanged
                                || devicePermissionSettings.HasChanged()
                                || systemPermissions.IsListChanged;

                return isUnsaved;
            }
        }

        /// <summary>
        /// A device counts as permitted only when its site is permitted and its effective access,
        /// explicit or inherited, is allowed; it is false when no device is selected.
        /// </summary>
        public bool IsSelectedDevicePermitted
        {
            get
            {
                if (SelectedDevice == null)
                    return false;

                bool isSiteAllowed = CheckingSitePermitted(SelectedDevice);
                bool isPermitted = isSiteAllowed && GetDefaultDeviceAccessLevel(SelectedDevice);

                return isPermitted;
            }
        }

        /// <summary>
        /// False when no owner is loaded, so the view can read it before LoadData.
        /// </summary>
        public bool IsRoleSelected
        {
            get
            {
                if (SelectedOwner == null)
                    return false;

                return SelectedOwner.OwnerType == PrivilegeOwnerType.Role;
            }

        }

        #endregion Public properties

        #region Private/Protected properties

        protected SortedBindingList<Device> Devices
        {
            get
            {
                return DataModel.Devices;
            }
        }

        #endregion Private/Protected properties

        #region Private/Protected methods

        /// <summary>
        /// Keeps only the NetworkDevice and Device permission types; these permissions become the
        /// columns of the working list built per device.
        /// </summary>
        private void InitializeData()
        {
            this.permissionForDevices = new SortedBindingList<Permission>();
            foreach (Permission entity in DataModel.Permissions)
            {
                if (entity.PermissionType == PermissionTypeEnum.NetworkDevice || entity.PermissionType == PermissionTypeEnum.Device)
                    this.permissionForDevices.Add(entity);
            }

            // Tracking and notification are switched on here once; later rebuilds turn them off
            // and on again around Clear and Add so that loading never counts as an edit.
            this.modelDevicePermissions.EnableListChangeTracking(true);
            this.modelDevicePermissions.EnableChangeNotification(true);
            this.modelDevicePermissions.ListChanged += new ListChangedEventHandler(DevicePermissions_ListChanged);
            this.devicePermissionSettings = new DevicePermissionSettingsManager(DataModel);
            this.devicePermissionSettings.UseTransaction = true;
            this.devicePermissionSettings.ListChanged += new ListChangedEventHandler(DevicePermissionSettings_ListChanged);

            this.systemPermissions.EnableListChangeTracking(true);
            this.systemPermissions.EnableChangeNotification(true);
            this.systemPermissions.ListChanged += new ListChangedEventHandler(systemPermissions_ListChanged);
        }

        /// <summary>
        /// Rebuilds the system permission list for the current owner and locates that owner's
        /// default-device-access row; it requires SelectedOwner to be set.
        /// </summary>
        private void MakeSystemPermissions()
        {
            this.selectedSystemPermission = null;
            // Events are muted during the rebuild so that Clear and Add do not raise
            // OnEditableDataChanged.
            this.systemPermissions.RaiseListChangedEvents = false;
            this.systemPermissions.Clear();

            foreach (SystemPermission sp in this.DataModel.GetEntityList<SystemPermission>())
            {
                // The list receives the clone, so edits made on this page act on the list entries
                // and not on the entities held by the data model.
                this.systemPermissions.Add(sp.Clone());

                if (sp.PermissionID == (int)PermissionsEnum.System_DefaultAccessDevice)
                {
                    // Users are matched on UserID and roles on RoleID, so a row for another owner
                    // with the same numeric ID is not picked.
                    if (this.SelectedOwner.OwnerType == PrivilegeOwnerType.User ? 
                        sp.UserID == this.SelectedOwner.ID :
                        sp.RoleID == this.SelectedOwner.ID)
                    {
                        // FindByID returns the clone that was just added, which is the object
                        // AllowDefaultAccessDevice edits and the save task writes.
                        this.selectedSystemPermission = this.systemPermissions.FindByID(sp.ID);
                    }
                }
            }

            // Clearing the tracking lists after the rebuild keeps IsUnsavedChanges false until the
            // user edits something.
            this.systemPermissions.ClearChangeTrackingLists();
            this.systemPermissions.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Indexes the stored rows of the current owner by device and then permission; for example,
        /// rows (device 5, permission 2) and (device 5, permission 7) give {5: {2: row, 7: row}}. A
        /// duplicate pair keeps the later row.
        /// </summary>
        private Dictionary<int, Dictionary<int, DevicePermission>> GetRelatedDevicePermissions()
        {
            Dictionary<int, Dictionary<int, DevicePermission>> relatedPermissions = new Dictionary<int, Dictionary<int, DevicePermission>>();

            int selPrivID = SelectedOwner.ID;

            foreach (DevicePermission dp in DataModel.DevicePermissions)
            {
                int priv = SelectedOwner.OwnerType == PrivilegeOwnerType.Role ? dp.RoleID : dp.UserID;
                if (selPrivID == priv)
                {
                    if (!relatedPermissions.ContainsKey(dp.DeviceID))
                    {
                        relatedPermissions[dp.DeviceID] = new Dictionary<int, DevicePermission>();
                    }

                    relatedPermissions[dp.DeviceID][dp.PermissionID] = dp;
                }   
            }

            return relatedPermissions;

        }

        /// <summary>
        /// Builds the working list as every device crossed with every device-type permission; for
        /// example, 10 devices and 4 permissions give 40 entries. Each entry is either a clone of
        /// the owner's stored row or a placeholder marked inherited.
        /// </summary>
        private void MakeModelPermissions()
        {
            int? selUserID = null;
            int? selRoleID = null;

            this.permissionManager = new UserPermissionManager(SelectedOwner, DataModel);
            this.permissionManager.CheckDefaultDeviceAccess = false;
            this.permissionManager.InitRoleDevicePermissions();

            // Exactly one of selRoleID and selUserID gets the owner's ID; the other stays null
            // when new placeholder rows are created.
            if (SelectedOwner.OwnerType == PrivilegeOwnerType.Role)
            {
                selRoleID = SelectedOwner.ID;
            }
            else
            {
                selUserID = SelectedOwner.ID;
            }

            Dictionary<int, Dictionary<int, DevicePermission>> relatedPermissions = GetRelatedDevicePermissions();

            // Change tracking is turned off as well as events, so Clear and the following Adds are
            // not recorded as user edits.
            this.modelDevicePermissions.RaiseListChangedEvents = false;
            this.modelDevicePermissions.EnableListChangeTracking(false);
            this.modelDevicePermissions.Clear();

            foreach (Device device in DataModel.Devices)
            {
                foreach (Permission perm in this.permissionForDevices)
                {
                    DevicePermission dp = null;

                    if (relatedPermissions.ContainsKey(device.DeviceID) &&
                        relatedPermissions[device.DeviceID].ContainsKey(perm.PermissionID))
                    {
                        // A stored row exists, so the entry is explicit; its ID stays above zero,
                        // which SaveChanges uses to choose between update, add and delete.
                        dp = relatedPermissions[device.DeviceID][perm.PermissionID].Clone(false) as DevicePermission;
                        dp.IsInherited = false;
                    }

                    if (dp == null)
                    {
                        // Placeholders take the level the permission manager reports as inherited
                        // and are created without a stored ID, so SaveChanges adds them only if
                        // they are made explicit and changed.
                        int inheritedPriv = this.permissionManager.GetInheritedPrivilegeLevel(perm, device.DeviceID);
                        dp = new DevicePermission(device.DeviceID, selRoleID, selUserID, perm.PermissionID, inheritedPriv);
                        dp.DataStore = DataModel;
                        dp.IsInherited = true;
                    }

                    // Resetting the flags makes HasChanged false after loading, so SaveChanges
                    // writes only the entries edited afterwards.
                    dp.ResetChangeFlags();

                    this.modelDevicePermissions.Add(dp);
                }
            }
            this.modelDevicePermissions.EnableListChangeTracking(true);
            this.modelDevicePermissions.ClearChangeTrackingLists();
            this.modelDevicePermissions.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Without a SelectedDevice the list stays empty. Only list permissions are shown. Camera
        /// permissions appear only for camera devices, and device permissions only when the interop
        /// server is enabled and the device is an IP device.
        /// </summary>
        private void MakeSelectedDevicePermissions()
        {
            // The list is cleared before the null check, so clearing the selected device also
            // empties the visible permissions.
            this.selectedDevicePermissions.Clear();
            if (SelectedDevice == null)
                return;

            // The entries are the same objects as in modelDevicePermissions, so edits in the view
            // reach the tracked list.
            foreach (DevicePermission dp in this.modelDevicePermissions)
            {
                if (dp.DeviceID == SelectedDevice.DeviceID && dp.Permission.IsListPermission)
                {
                    // For the MobileX product type, recording indication and spot monitor alarm
                    // are hidden even on cameras.
                    if (DataModel.SystemSettings.General_ProductTypeEnum == ProductTypeEnum.MobileX)
                    {
                        switch (dp.Permission.PermissionEnum)
                        {
                            case PermissionsEnum.RecordingIndication:
                            case PermissionsEnum.SpotMonitorAlarm:
                                continue;
                        }
                    }
                    
                    // The switch has no default branch, so an entry of any other permission type
                    // is never shown.
                    switch (dp.Permission.PermissionType)
                    {
                        case PermissionTypeEnum.Device:
                            if (!SelectedDevice.IsCamera)
                                continue;

                            this.selectedDevicePermissions.Add(dp);
                            break;
                        case PermissionTypeEnum.NetworkDevice:
                            // Use interop server options
                            if (!DataModel.SystemSettings.General_UseInteropServer)
                                continue;
                            if (!SelectedDevice.IsIPDevice)
                                continue;

                            // This is a IP device, now add the interop options
                            this.selectedDevicePermissions.Add(dp);
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// The order of the Add calls sets the order of the choices shown in the view: site view,
        /// system view, custom group view.
        /// </summary>
        private void MakeViewTypes()
        {
            this.findViewTypes.Clear();

            this.findViewTypes.Add(new GenericListItem(Properties.Resources.SiteViewWithDevices, TeldaliaViewType.SystemSiteView));
            this.findViewTypes.Add(new GenericListItem(Properties.Resources.SystemView, TeldaliaViewType.SystemView));
            this.findViewTypes.Add(new GenericListItem(Properties.Resources.CustomGroupView, TeldaliaViewType.CustomGroupView));
        }


        #endregion Private/Protected methods

        #region Protected methods

        /// <summary>
        /// Called through the base class; this is where the filtered permission list, the settings
        /// manager and the list event handlers are set up.
        /// </summary>
        protected override void InitPmod()
        {
            InitializeData();
        }

        #endregion Protected methods

        #region Public methods

        /// <summary>
        /// Writes all edits in one transaction: device permission rows, then device permission
        /// settings, then system permissions, and then commits. On success the lists are rebuilt
        /// from the data model so that new IDs and cleared change flags take effect; on failure the
        /// error is logged and reported, and the edits stay in the lists.
        /// </summary>
        public void SaveChanges()
        {
            // save related entities
            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    // if device access is not allowed, the settings
                    // belonging to the device have to be removed if they exist
                    List<int> disallowedDevices = new List<int>(); 

                    // First pass: every device whose access entry is not Allowed is collected, and
                    // its permission settings are removed before any row is written.
                    foreach(DevicePermission dp in this.modelDevicePermissions)
                    {
                        if (dp.Permission.PermissionEnum == PermissionsEnum.Device_AccessDevice && dp.PrivLevel != (int)PrivilegeLevel.Allowed)
                        {
                            disallowedDevices.Add(dp.DeviceID);
                            this.devicePermissionSettings.RemoveSettings(dp);
                        }
                    }
                    
                    foreach (DevicePermission dp in this.modelDevicePermissions)
                    {
                        // An inherited entry needs no stored row, so a previously saved one is
                        // deleted; this is how returning an entry to default takes effect.
                        if (dp.IsInherited)
                        {
                            if (dp.ID > 0)
                                task.DeleteEntity<DevicePermission>(dp.ID);

                            continue;
                        }

                        // Access entries are written whenever they changed, whether the new level
                        // is Allowed or Denied, so a deny is stored as an explicit row.
                        if (dp.Permission.PermissionEnum == PermissionsEnum.Device_AccessDevice)
                        {
                            if (dp.HasChanged())
                            {
                                if (dp.PrivLevel == (int)PrivilegeLevel.Allowed)
                                {
                                    if (dp.ID > 0)
                                        task.UpdateEntity(dp);
                                    else
                                        task.AddEntity(dp);
                                }
                                else
                                {
                                    if (dp.ID > 0)
                                        task.UpdateEntity(dp); // change to deny
                                    else
                                        task.AddEntity(dp);
                                }
                            }
                            continue;
                        }

                        // remove settings related to this permission if the device is disallowed
                        if (disallowedDevices.Contains(dp.DeviceID))
                        {
                            if (dp.ID > 0)
                                task.DeleteEntity<DevicePermission>(dp.ID);

                            continue;
                        }
                        
                        if (dp.HasChanged())
                        {
                            if (dp.ID > 0)
                                task.UpdateEntity(dp);
                            else
                                task.AddEntity(dp);
                        }

                    }

                    // The settings manager and the system permission list use the same task, so
                    // they commit or fail together with the rows above.
                    this.devicePermissionSettings.SaveChanges(task);

                    task.SaveEntityList(this.systemPermissions);

                    // commit all changes
                    task.Commit();
                }

                // The rebuild runs after the using block has closed the task, so it reads the
                // committed state from the data model.
                this.MakeModelPermissions();
                this.MakeSelectedDevicePermissions();
                this.MakeSystemPermissions();

                OnSaveChangesFinished();

            }
            catch (Exception exp)
            {
                LogWriter.WriteLogEntry(exp);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, exp);
            }
        }

        

        /// <summary>
        /// Discards edits by cancelling the settings manager and rebuilding all three lists from
        /// the data model, in the same order as after a save.
        /// </summary>
        public void CancelChanges()
        {
            if (this.devicePermissionSettings != null)
                this.devicePermissionSettings.CancelChanges();
           
            this.MakeModelPermissions();
            this.MakeSelectedDevicePermissions();
            this.MakeSystemPermissions();
            OnCancelChangesFinished();

        }

        /// <summary>
        /// Load the setting data for the object
        /// </summary>
        public void Load(object objEntity)
        {
            // An object that is not an IPrivilegeOwner becomes null here, and LoadData then
            // throws.
            IPrivilegeOwner entity = objEntity as IPrivilegeOwner;

            LoadData(entity);
        }


        /// <summary>
        /// Load the setting data for the given entity
        /// </summary>
        public void LoadData(IPrivilegeOwner owner)
        {
            // Setting SelectedOwner below triggers the full rebuild of the working lists for this
            // owner.
            if (owner == null)
                throw new Exception("No selected entity or invalid entity type.");

            SelectedOwner = owner;
        }

        /// <summary>
        /// Sets the access entry of one device. True or false makes it explicit Allowed or Denied.
        /// Null marks it inherited with level Allowed, so SaveChanges deletes any stored row.
        /// </summary>
        public void SetDeviceAccess(int DeviceID, bool? isPermitted)
        {
            foreach (DevicePermission dp in this.modelDevicePermissions)
            {
                if (dp.DeviceID != DeviceID ||  dp.Permission.PermissionEnum != PermissionsEnum.Device_AccessDevice)
                    continue;

                if (isPermitted.HasValue)
                {
                    dp.PrivLevel = isPermitted.Value ? (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
                    dp.IsInherited = false;
                }
                else
                {
                    dp.PrivLevel = (int)PrivilegeLevel.Allowed;
                    dp.IsInherited = true;
                }
            }
        }

        /// <summary>
        /// Marks every visible permission of the selected device as inherited and sets its level to
        /// what the permission manager reports for the device; it then raises the edit notification
        /// itself.
        /// </summary>
        public void ResetToDefaultForDevice()
        {
            foreach (DevicePermission dp in this.selectedDevicePermissions)
            {
                foreach (Permission perm in this.permissionForDevices)
                {
                    if (perm.PermissionID == dp.PermissionID)
                    {
                        dp.PrivLevel = permissionManager.IsDevicePermitted(dp.Device, true) ?
                                        (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
                        dp.IsInherited = true;
                        break;
                    }
                }
            }
            OnEditableDataChanged();
        }

        /// <summary>
        /// Returns true or false only for an explicit access entry; null means the entry is
        /// inherited, the device has no entry, or the device is null.
        /// </summary>
        public bool? GetCurrentDeviceAccessState(Device device)
        {
            if (device == null)
                return null;

            foreach (DevicePermission dp in this.modelDevicePermissions)
            {
                if (dp.DeviceID != device.DeviceID || dp.Permission.PermissionEnum != PermissionsEnum.Device_AccessDevice)
                    continue;

                if (dp.IsInherited)
                    return null;

                return (dp.PrivLevel == (int)PrivilegeLevel.Allowed);
            }

            return null;
        }

        /// <summary>
        /// Returns the effective access. An explicit entry returns its own level. An inherited
        /// entry needs both its IsAllow value and the owner default; for example, IsAllow true with
        /// the default denied gives false. A device with no entry falls back to the manager's
        /// device default.
        /// </summary>
        public bool GetDefaultDeviceAccessLevel(Device device)
        {
            bool isAllowed;
            foreach (DevicePermission dp in this.modelDevicePermissions)
            {
                if (dp.DeviceID != device.DeviceID || dp.Permission.PermissionEnum != PermissionsEnum.Device_AccessDevice)
                    continue;

                if (dp.IsInherited)
                {
                    isAllowed = dp.IsAllow && IsDefaultAllowed();
                }
                else
                {
                    isAllowed = (dp.PrivLevel == (int)PrivilegeLevel.Allowed);
                }
                return isAllowed;
            }

            return permissionManager.IsDeviceDefaultPermitted();

        }

        /// <summary>
        /// The handler is detached during the loop so that editing many entries does not raise one
        /// notification each; after reattaching, a single notification is raised only if change
        /// tracking recorded something.
        /// </summary>
        public void SetAllDeviceAccess(bool? isPermitted)
        {
            this.modelDevicePermissions.ListChanged -= DevicePermissions_ListChanged;
            foreach (DevicePermission dp in this.modelDevicePermissions)
            {
                if (dp.Permission.PermissionEnum != PermissionsEnum.Device_AccessDevice)
                    continue;

                if (isPermitted.HasValue)
                {
                    dp.PrivLevel = isPermitted.Value ? (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
                    dp.IsInherited = false;
                }
                else
                {

                    // With null, each entry returns to inherited, with its level taken from the
                    // permission manager.
                    dp.PrivLevel = permissionManager.IsDevicePermitted(dp.Device, true) ?
                                (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
                    dp.IsInherited = true;
                }

            }
            this.modelDevicePermissions.ListChanged += DevicePermissions_ListChanged;

            if (this.modelDevicePermissions.ChangedStack.Count > 0)
            {
                OnEditableDataChanged();
            }

        }

        /// <summary>
        /// Check validation
        /// </summary>
        /// <returns>bool: true if all are ok</returns>
        public bool IsSaveOK()
        {
            //error validation is null then ok
            List<ValidationError> errors = new List<ValidationError>();

            // Any errors are passed to the view through OnValidationError, and the save is
            // refused.
            if (errors.Count > 0)
            {
                //error list is not empty then talk to the view
                OnValidationError(errors);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requires an owner to be loaded, because permissionManager is created when the owner is
        /// set.
        /// </summary>
        public bool CheckingSitePermitted(Device device)
        {
            return this.permissionManager.IsSitePermitted(device.SiteID, true);
        }


        #endregion Public methods

        #region ITeldaliaFindModel Member

        /// <summary>
        /// Reports a value for explicit entries and for inherited entries whose level was edited
        /// since loading; untouched inherited entries give null.
        /// </summary>
        public bool? GetNodeInitialValue(ITeldaliaTreeNode node)
        {
            DevicePermission dp = node as DevicePermission;

            if (!dp.IsInherited || dp.PrivLevelChanged())
                return dp.IsAllow;

            return null;
        }

        /// <summary>
        /// Inherited entries are allowed only when the owner default also allows access, which
        /// matches GetDefaultDeviceAccessLevel.
        /// </summary>
        public bool GetNodeDefaultValue(ITeldaliaTreeNode node)
        {
            DevicePermission dp = node as DevicePermission;

            if (dp.IsInherited)
                return dp.IsAllow && IsDefaultAllowed();

            return dp.IsAllow;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only the settings manager is disposed; it is null if InitPmod never ran.
        /// </summary>
        public override void Dispose()
        {
            if (this.devicePermissionSettings != null)
                this.devicePermissionSettings.Dispose();
        }


        #endregion

        #region UI bindings

        /// <summary>
        /// Applies a tri-state checkbox to every non-access permission of the selected device:
        /// Unchecked gives explicit Denied, Checked gives explicit Allowed, and Indeterminate gives
        /// inherited from the permission manager. It requires SelectedDevice to be set.
        /// </summary>
        public void AllowAllPermissions(CheckState allow)
        {
            foreach (DevicePermission dp in this.modelDevicePermissions)
            {
                if (dp.DeviceID != SelectedDevice.DeviceID || dp.Permission.PermissionEnum == PermissionsEnum.Device_AccessDevice)
                    continue;

                switch (allow)
                {
                    case CheckState.Unchecked:
                        dp.PrivLevel = (int)PrivilegeLevel.Denied;
                        dp.IsInherited = false;
                        dp.IsAllow = false;
                        break;
                    case CheckState.Checked:
                        dp.PrivLevel = (int)PrivilegeLevel.Allowed;
                        dp.IsInherited = false;
                        dp.IsAllow = true;
                        break;
                    default:
                        dp.PrivLevel = permissionManager.IsDevicePermitted(dp.DeviceID, true) ?
                                        (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
                        dp.IsInherited = true;
                        break;
                }

            }
        }

        /// <summary>
        /// The node supplies only its PermissionID; the entry actually changed is the one in the
        /// working list for that permission and device.
        /// </summary>
        public void UpdatePrivilege(ITeldaliaTreeNode node, Device device, bool? isPermitted)
        {
            DevicePermission dperm = node as DevicePermission;

            foreach (DevicePermission dp in this.modelDevicePermissions)
            {
                if (dp.PermissionID == dperm.PermissionID && device.DeviceID == dp.DeviceID)
                {
                    if (isPermitted.HasValue)
                    {
                        dp.PrivLevel = isPermitted.Value ? (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
                        dp.IsInherited = false;
                    }
                    else
                    {
                        dp.PrivLevel = permissionManager.IsDevicePermitted(device.ID, true) ?
                                    (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
                        dp.IsInherited = true;
                    }
                }
            }
        }

        /// <summary>
        /// One manager is shared by all permissions; each call rebinds RelatedEntity, so a manager
        /// returned earlier now points at the latest permission.
        /// </summary>
        public DevicePermissionSettingsManager GetPermissionSettings(DevicePermission permission)
        {
            this.devicePermissionSettings.RelatedEntity = permission;
            return this.devicePermissionSettings;
        }

        /// <summary>
        /// Linear search over the working list; it returns null when the owner has not been loaded
        /// or the pair does not exist.
        /// </summary>
        public DevicePermission GetDevicePermission(int deviceID, int permissionID)
        {
            foreach (DevicePermission dp in this.modelDevicePermissions)
            {
                if (dp.DeviceID == deviceID && dp.PermissionID == permissionID)
                    return dp;
            }
            return null;
        }

        /// <summary>
        /// The owner's own default-device-access row overrides the permission manager's default
        /// when it exists.
        /// </summary>
        public bool IsDefaultAllowed()
        {
            if (this.selectedSystemPermission == null)
            {
                return this.permissionManager.IsDeviceDefaultPermitted();
            }

            return this.selectedSystemPermission.PrivLevel == (int)PrivilegeLevel.Allowed;
        }

        /// <summary>
        /// When allow equals the permission manager's IsSiteDefaultPermitted result, the owner's
        /// override row is removed. Otherwise the row is created if needed and set to Allowed or
        /// Denied. For example, a default of true with allow false stores a Denied row.
        /// </summary>
        public void AllowDefaultAccessDevice(bool allow)
        {
            if (!(this.permissionManager.IsSiteDefaultPermitted() ^ allow))
            {
                if (this.selectedSystemPermission != null)
                {
                    // The row is removed through the tracked list, so the removal is recorded like
                    // any other edit.
                    this.systemPermissions.Remove(this.systemPermissions.FindByID(this.selectedSystemPermission.ID));
                    this.selectedSystemPermission = null;
                }
            }
            else
            {
                if (this.selectedSystemPermission == null)
                {
                    this.selectedSystemPermission = new SystemPermission();
                    this.selectedSystemPermission.PermissionID = (int)PermissionsEnum.System_DefaultAccessDevice;
                    this.selectedSystemPermission.SetPrivilegeOwner(this.SelectedOwner);
                    this.systemPermissions.Add(this.selectedSystemPermission);
                }

                this.selectedSystemPermission.PrivLevel = allow ? (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
            }

        }

        #endregion UI bindings

        #region Events

        /// <summary>
        /// All three list handlers forward every list change to OnEditableDataChanged; rebuilds
        /// stay silent because they turn off RaiseListChangedEvents.
        /// </summary>
        void DevicePermissions_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        void DevicePermissionSettings_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        void systemPermissions_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        #endregion Events
    }
}
