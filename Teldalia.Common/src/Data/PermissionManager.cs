using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// Answers permission questions for any user or role from the permission rows of a data
    /// store. A permission's type says which rows hold it: system permissions have no target,
    /// site, device, macro and view-layout permissions name their target. The level of an owner
    /// is its own row unless that row is missing or inherited (-1); a user then takes the levels
    /// of its roles (the lowest for access levels, allowed when any role allows otherwise), and
    /// with nothing defined the permission's default. Administrators are always allowed.
    /// </summary>
    public class PermissionManager
    {
        private IDataStore dataStore;

        public PermissionManager(IDataStore dataStore)
        {
            this.dataStore = dataStore;
        }

        /// <summary>
        /// True when the permission is defined in the data store.
        /// </summary>
        public bool HavePermission(PermissionsEnum permission)
        {
            return dataStore.FindEntityByID<Permission>((int)permission) != null;
        }

        public int GetPrivilegeLevel(IPrivilegeOwner owner, PermissionsEnum permission)
        {
            return GetPrivilegeLevel(owner, permission, 0);
        }

        public int GetPrivilegeLevel(IPrivilegeOwner owner, PermissionsEnum permission, int entityID)
        {
            Permission perm = dataStore.FindEntityByID<Permission>((int)permission);
            if (perm == null)
                return (int)PrivilegeLevel.Denied;
            if (owner.IsAdministrator)
                return perm.PermissionStyle == PermissionStyle.AccessLevel ? perm.SafeDefaultPrivLevel : (int)PrivilegeLevel.Allowed;

            int level;
            if (TryGetOwnLevel(owner, perm, entityID, out level))
                return level;
            return GetInheritedPrivilegeLevel(owner, perm, entityID);
        }

        /// <summary>
        /// The level the owner gets from its roles (or the permission's default), leaving out
        /// its own row.
        /// </summary>
        public int GetInheritedPrivilegeLevel(IPrivilegeOwner owner, PermissionsEnum permission)
        {
            Permission perm = dataStore.FindEntityByID<Permission>((int)permission);
            if (perm == null)
                return (int)PrivilegeLevel.Denied;
            return GetInheritedPrivilegeLevel(owner, perm, 0);
        }

        /// <summary>
        /// True when the owner has its own row for the permission and target, with a level that
        /// is not inherited.
        /// </summary>
        public bool IsExplicitPrivilegeDefined(IPrivilegeOwner owner, PermissionsEnum permission, int entityID)
        {
            Permission perm = dataStore.FindEntityByID<Permission>((int)permission);
            int level;
            return perm != null && TryGetOwnLevel(owner, perm, entityID, out level);
        }

        public bool IsAllowed(IPrivilegeOwner owner, PermissionsEnum permission)
        {
            return IsAllowed(owner, permission, 0);
        }

        public bool IsAllowed(IPrivilegeOwner owner, PermissionsEnum permission, int entityID)
        {
            if (owner == null)
                return false;
            if (owner.IsAdministrator)
                return true;
            return GetPrivilegeLevel(owner, permission, entityID) >= (int)PrivilegeLevel.Allowed;
        }

        public bool IsDevicePermitted(IPrivilegeOwner owner, int deviceID)
        {
            return new UserPermissionManager(owner, dataStore).IsDevicePermitted(deviceID, true);
        }

        public bool IsSitePermitted(IPrivilegeOwner owner, int siteID)
        {
            return new UserPermissionManager(owner, dataStore).IsSitePermitted(siteID, true);
        }

        private bool TryGetOwnLevel(IPrivilegeOwner owner, Permission perm, int entityID, out int level)
        {
            level = 0;
            foreach (PermissionRow row in GetRows(perm, entityID))
            {
                bool own = owner.OwnerType == PrivilegeOwnerType.User ? row.UserID == owner.ID : row.RoleID == owner.ID;
                if (own && row.PrivLevel != SystemPermission.PrivilegeLevelInherited)
                {
                    level = row.PrivLevel;
                    return true;
                }
            }
            return false;
        }

        private int GetInheritedPrivilegeLevel(IPrivilegeOwner owner, Permission perm, int entityID)
        {
            User user = owner as User;
            if (user == null || owner.OwnerType != PrivilegeOwnerType.User)
                return perm.SafeDefaultPrivLevel;

            List<int> roleIDs = new List<int>();
            foreach (UserRole userRole in user.UserRoles)
                roleIDs.Add(userRole.RoleID);

            bool accessLevel = perm.PermissionStyle == PermissionStyle.AccessLevel;
            bool configured = false;
            int result = accessLevel ? int.MaxValue : (int)PrivilegeLevel.Denied;
            foreach (PermissionRow row in GetRows(perm, entityID))
            {
                if (row.RoleID <= 0 || !roleIDs.Contains(row.RoleID) || row.PrivLevel == SystemPermission.PrivilegeLevelInherited)
                    continue;
                configured = true;
                if (accessLevel)
                    result = Math.Min(result, row.PrivLevel);
                else if (row.PrivLevel > (int)PrivilegeLevel.Denied)
                    result = (int)PrivilegeLevel.Allowed;
            }
            return configured ? result : perm.SafeDefaultPrivLevel;
        }

        private struct PermissionRow
        {
            public int UserID;
            public int RoleID;
            public int PrivLevel;

            public PermissionRow(int userID, int roleID, int privLevel)
            {
                UserID = userID;
                RoleID = roleID;
                PrivLevel = privLevel;
            }
        }

        /// <summary>
        /// The rows of the permission (for the target, when its type has one).
        /// </summary>
        private List<PermissionRow> GetRows(Permission perm, int entityID)
        {
            List<PermissionRow> rows = new List<PermissionRow>();
            switch (perm.PermissionType)
            {
                case PermissionTypeEnum.System:
                    foreach (SystemPermission p in dataStore.GetEntityList<SystemPermission>())
                        if (p.PermissionID == perm.ID)
                            rows.Add(new PermissionRow(p.UserID, p.RoleID, p.PrivLevel));
                    break;
                case PermissionTypeEnum.Site:
                    foreach (SitePermission p in dataStore.GetEntityList<SitePermission>())
                        if (p.PermissionID == perm.ID && p.SiteID == entityID)
                            rows.Add(new PermissionRow(p.UserID, p.RoleID, p.PrivLevel));
                    break;
                case PermissionTypeEnum.Device:
                case PermissionTypeEnum.NetworkDevice:
                    foreach (DevicePermission p in dataStore.GetEntityList<DevicePermission>())
                        if (p.PermissionID == perm.ID && p.DeviceID == entityID)
                            rows.Add(new PermissionRow(p.UserID, p.RoleID, p.PrivLevel));
                    break;
                case PermissionTypeEnum.Macro:
                    foreach (MacroPermission p in dataStore.GetEntityList<MacroPermission>())
                        if (p.PermissionID == perm.ID && p.MacroID == entityID)
                            rows.Add(new PermissionRow(p.UserID, p.RoleID, p.PrivLevel));
                    break;
                case PermissionTypeEnum.ViewLayout:
                    foreach (ViewLayoutPermission p in dataStore.GetEntityList<ViewLayoutPermission>())
                        if (p.PermissionID == perm.ID && p.ViewLayoutID == entityID)
                            rows.Add(new PermissionRow(p.UserID, p.RoleID, p.PrivLevel));
                    break;
            }
            return rows;
        }
    }
}
