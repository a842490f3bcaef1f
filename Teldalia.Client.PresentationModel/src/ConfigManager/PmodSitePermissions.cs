using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// The site permissions of one user or role, as PageSitePermissions edits them: the access to
    /// each site (allow, deny or inherited) and the site's access levels, and the owner's default
    /// site access (System_DefaultAccessSite). Edits stay on copies until SaveChanges, as in
    /// PmodDevicePermissions.
    /// </summary>
    public class PmodSitePermissions : PmodPageBase
    {
        public event EventHandler SaveChangesFinished;
        public event EventHandler CancelChangesFinished;
        public event ViewListChangedEventHandler ViewListChanged;

        SortedBindingList<Permission> permissionForSites = new SortedBindingList<Permission>();
        SortedBindingList<SitePermission> modelSitePermissions = new SortedBindingList<SitePermission>();
        SortedBindingList<SitePermission> selectedSitePermissions = new SortedBindingList<SitePermission>();
        SortedBindingList<SystemPermission> systemPermissions = new SortedBindingList<SystemPermission>();
        SystemPermission selectedSystemPermission;
        UserPermissionManager permissionManager;
        IPrivilegeOwner owner;
        Site selectedSite;

        public PmodSitePermissions(PmodConfigManager model)
            : base(model)
        {
        }

        public IPrivilegeOwner SelectedOwner
        {
            get { return this.owner; }
        }

        public Site SelectedSite
        {
            get { return this.selectedSite; }
            set
            {
                this.selectedSite = value;
                MakeSelectedSitePermissions();
                OnPropertyChanged("SelectedSite");
            }
        }

        public List<ITeldaliaTreeNode> SiteView
        {
            get
            {
                List<ITeldaliaTreeNode> tree = new List<ITeldaliaTreeNode>();
                GroupNode sg = new GroupNode("Sites", TeldaliaNodeType.TopSiteGroup);
                sg.ChildNodes = new SortedBindingList<ITeldaliaTreeNode>();
                foreach (Site site in DataModel.Sites.Sort("DisplayText"))
                    sg.ChildNodes.Add(site);
                tree.Add(sg);
                return tree;
            }
        }

        /// <summary>
        /// The access levels of the selected site (every site permission but the access itself).
        /// </summary>
        public SortedBindingList<SitePermission> SelectedSitePermissions
        {
            get { return this.selectedSitePermissions; }
        }

        public bool IsUnsavedChanges
        {
            get { return modelSitePermissions.IsListChanged || systemPermissions.IsListChanged; }
        }

        public bool IsSelectedSitePermitted
        {
            get { return this.selectedSite != null && GetDefaultSiteAccessLevel(this.selectedSite); }
        }

        public bool IsExplicitSitePermissions
        {
            get
            {
                foreach (SitePermission sp in this.selectedSitePermissions)
                    if (!sp.IsInherited) return true;
                return false;
            }
        }

        protected override void InitPmod()
        {
            foreach (Permission perm in DataModel.Permissions)
                if (perm.PermissionType == PermissionTypeEnum.Site)
                    this.permissionForSites.Add(perm);

            this.modelSitePermissions.EnableListChangeTracking(true);
            this.modelSitePermissions.EnableChangeNotification(true);
            this.modelSitePermissions.ListChanged += new ListChangedEventHandler(List_ListChanged);
            this.systemPermissions.EnableListChangeTracking(true);
            this.systemPermissions.EnableChangeNotification(true);
            this.systemPermissions.ListChanged += new ListChangedEventHandler(List_ListChanged);
            DataModel.ViewListChanged += new ViewListChangedEventHandler(DataModel_ViewListChanged);
        }

        public void LoadData(IPrivilegeOwner owner)
        {
            if (owner == null)
                throw new Exception("No selected entity or invalid entity type.");

            this.owner = owner;
            MakeModelPermissions();
            MakeSystemPermissions();
            this.selectedSite = null;
            this.selectedSitePermissions.Clear();
            OnPropertyChanged("SelectedOwner");
        }

        private bool IsOwnedBy(int userID, int roleID)
        {
            return this.owner.OwnerType == PrivilegeOwnerType.User ? userID == this.owner.ID : roleID == this.owner.ID;
        }

        private void MakeModelPermissions()
        {
            this.permissionManager = new UserPermissionManager(this.owner, DataModel);
            this.permissionManager.CheckDefaultSiteAccess = false;

            this.modelSitePermissions.RaiseListChangedEvents = false;
            this.modelSitePermissions.EnableListChangeTracking(false);
            this.modelSitePermissions.Clear();
            foreach (Site site in DataModel.Sites)
            {
                foreach (Permission perm in this.permissionForSites)
                {
                    SitePermission sp = null;
                    foreach (SitePermission stored in DataModel.GetEntityList<SitePermission>())
                    {
                        if (stored.SiteID == site.SiteID && stored.PermissionID == perm.PermissionID && IsOwnedBy(stored.UserID, stored.RoleID))
                        {
                            sp = stored.Clone();
                            sp.IsInherited = false;
                            break;
                        }
                    }
                    if (sp == null)
                    {
                        sp = new SitePermission();
                        sp.SiteID = site.SiteID;
                        sp.PermissionID = perm.PermissionID;
                        if (this.owner.OwnerType == PrivilegeOwnerType.User)
                            sp.UserID = this.owner.ID;
                        else
                            sp.RoleID = this.owner.ID;
                        sp.PrivLevel = InheritedLevel(perm, site.SiteID);
                        sp.DataStore = DataModel;
                        sp.IsInherited = true;
                    }
                    sp.ResetChangeFlags();
                    this.modelSitePermissions.Add(sp);
                }
            }
            this.modelSitePermissions.EnableListChangeTracking(true);
            this.modelSitePermissions.ClearChangeTrackingLists();
            this.modelSitePermissions.RaiseListChangedEvents = true;
        }

        private void MakeSystemPermissions()
        {
            this.selectedSystemPermission = null;
            this.systemPermissions.RaiseListChangedEvents = false;
            this.systemPermissions.Clear();
            foreach (SystemPermission sp in DataModel.GetEntityList<SystemPermission>())
            {
                this.systemPermissions.Add(sp);
                if (sp.PermissionID == (int)PermissionsEnum.System_DefaultAccessSite && IsOwnedBy(sp.UserID, sp.RoleID))
                    this.selectedSystemPermission = sp.Clone();
            }
            this.systemPermissions.ClearChangeTrackingLists();
            this.systemPermissions.RaiseListChangedEvents = true;
        }

        private void MakeSelectedSitePermissions()
        {
            this.selectedSitePermissions.Clear();
            if (this.selectedSite == null) return;
            foreach (SitePermission sp in this.modelSitePermissions)
                if (sp.SiteID == this.selectedSite.SiteID && sp.Permission.IsListPermission
                    && sp.PermissionID != (int)PermissionsEnum.Site_AccessSite)
                    this.selectedSitePermissions.Add(sp);
        }

        /// <summary>
        /// The level an owner without a row of its own has: the site access as the owner's roles
        /// and defaults give it, an access level at the permission's default.
        /// </summary>
        private int InheritedLevel(Permission perm, int siteID)
        {
            if (perm.PermissionEnum == PermissionsEnum.Site_AccessSite)
                return this.permissionManager.IsSitePermitted(siteID, true) ? (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
            return perm.SafeDefaultPrivLevel;
        }

        private SitePermission GetAccessPermission(int siteID)
        {
            foreach (SitePermission sp in this.modelSitePermissions)
                if (sp.SiteID == siteID && sp.PermissionID == (int)PermissionsEnum.Site_AccessSite)
                    return sp;
            return null;
        }

        public void SetSiteAccess(int siteID, bool? isPermitted)
        {
            SitePermission sp = GetAccessPermission(siteID);
            if (sp == null) return;
            if (isPermitted.HasValue)
            {
                sp.PrivLevel = isPermitted.Value ? (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
                sp.IsInherited = false;
            }
            else
            {
                sp.PrivLevel = InheritedLevel(sp.Permission, siteID);
                sp.IsInherited = true;
            }
            OnEditableDataChanged();
        }

        public void SetAllSiteAccess(bool? isPermitted)
        {
            foreach (Site site in DataModel.Sites)
                SetSiteAccess(site.SiteID, isPermitted);
        }

        public bool? GetCurrentSiteAccessState(Site site)
        {
            SitePermission sp = site == null ? null : GetAccessPermission(site.SiteID);
            if (sp == null || sp.IsInherited)
                return null;
            return sp.PrivLevel == (int)PrivilegeLevel.Allowed;
        }

        public bool GetDefaultSiteAccessLevel(Site site)
        {
            SitePermission sp = GetAccessPermission(site.SiteID);
            if (sp == null)
                return IsDefaultAllowed();
            if (sp.IsInherited)
                return sp.PrivLevel == (int)PrivilegeLevel.Allowed && IsDefaultAllowed();
            return sp.PrivLevel == (int)PrivilegeLevel.Allowed;
        }

        public void ResetToDefaultForSite()
        {
            foreach (SitePermission sp in this.selectedSitePermissions)
            {
                sp.PrivLevel = InheritedLevel(sp.Permission, sp.SiteID);
                sp.IsInherited = true;
            }
            OnEditableDataChanged();
        }

        public bool IsDefaultAllowed()
        {
            if (this.selectedSystemPermission == null)
                return this.permissionManager.IsSiteDefaultPermitted();
            return this.selectedSystemPermission.PrivLevel == (int)PrivilegeLevel.Allowed;
        }

        public void AllowDefaultAccessSite(bool allow)
        {
            if (!(this.permissionManager.IsSiteDefaultPermitted() ^ allow))
            {
                if (this.selectedSystemPermission != null)
                {
                    this.systemPermissions.Remove(this.systemPermissions.FindByID(this.selectedSystemPermission.ID));
                    this.selectedSystemPermission = null;
                }
            }
            else
            {
                if (this.selectedSystemPermission == null)
                {
                    this.selectedSystemPermission = new SystemPermission();
                    this.selectedSystemPermission.PermissionID = (int)PermissionsEnum.System_DefaultAccessSite;
                    this.selectedSystemPermission.SetPrivilegeOwner(this.SelectedOwner);
                    this.systemPermissions.Add(this.selectedSystemPermission);
                }
                this.selectedSystemPermission.PrivLevel = allow ? (int)PrivilegeLevel.Allowed : (int)PrivilegeLevel.Denied;
            }
            OnEditableDataChanged();
        }

        public bool IsSaveOK()
        {
            return true;
        }

        public void SaveChanges()
        {
            try
            {
                using (TransactionTask task = new TransactionTask(DataModel))
                {
                    foreach (SitePermission sp in this.modelSitePermissions)
                    {
                        // Inherited is stored as the absence of a row.
                        if (sp.IsInherited)
                        {
                            if (sp.ID > 0)
                                task.DeleteEntity<SitePermission>(sp.ID);
                            continue;
                        }
                        if (sp.HasChanged())
                        {
                            if (sp.ID > 0)
                                task.UpdateEntity(sp);
                            else
                                task.AddEntity(sp);
                        }
                    }
                    task.SaveEntityList(this.systemPermissions);
                    task.Commit();
                }

                MakeModelPermissions();
                MakeSystemPermissions();
                MakeSelectedSitePermissions();
                if (SaveChangesFinished != null)
                    SaveChangesFinished(this, EventArgs.Empty);
            }
            catch (Exception exp)
            {
                LogWriter.WriteLogEntry(exp);
                OnErrorMessageRaised(Properties.Resources.SaveFailedWithError, Properties.Resources.Save, exp);
            }
        }

        public void CancelChanges()
        {
            MakeModelPermissions();
            MakeSystemPermissions();
            MakeSelectedSitePermissions();
            if (CancelChangesFinished != null)
                CancelChangesFinished(this, EventArgs.Empty);
        }

        public override void Dispose()
        {
            DataModel.ViewListChanged -= new ViewListChangedEventHandler(DataModel_ViewListChanged);
        }

        void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnEditableDataChanged();
        }

        void DataModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (ViewListChanged != null)
                ViewListChanged(sender, e);
        }
    }
}
