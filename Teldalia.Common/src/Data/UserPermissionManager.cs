/*
 * Decides whether a privilege owner may access devices and sites, using rows cached from the data
 * store: the owner's own access rows, the rows of each of a user's roles, system default rows and
 * the default level of the two access Permission rows. The constructor fills these caches through
 * InitDeviceAccessPermission. The checks read only the caches, so store changes count only after
 * that method runs again. A device passes only if its site passes and no applicable device source
 * denies. InitRoleDevicePermissions fills a separate map read only by GetInheritedPrivilegeLevel,
 * and GetPermittedEntityList filters entity lists with the device check.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
    public class UserPermissionManager
    {
        /// <summary>
        /// May be null; the access checks then allow everything, and owner-specific rows are not
        /// loaded.
        /// </summary>
        IPrivilegeOwner _privilegeOwner;
        IDataStore _dataStore;
        /// <summary>
        /// The Device_AccessDevice and Site_AccessSite Permission rows. Their SafeDefaultPrivLevel
        /// is the last test of an inherited check, and a null row counts as allowed.
        /// </summary>
        Permission _deviceAccessPermission;
        Permission _siteAccessPermission;
        /// <summary>
        /// The owner's own System_DefaultAccessDevice and System_DefaultAccessSite rows, or null
        /// when the owner has none.
        /// </summary>
        SystemPermission _systemDeviceAccessPermission;
        SystemPermission _systemSiteAccessPermission;
        /// <summary>
        /// The owner's own access rows keyed by DeviceID or SiteID; when two rows share an ID, the
        /// later one in the store's list replaces the earlier.
        /// </summary>
        Dictionary<int, DevicePermission> _ownedDevicePermList = new Dictionary<int,DevicePermission>();
        Dictionary<int, SitePermission> _ownedSitePermList = new Dictionary<int, SitePermission>();

        /// <summary>
        /// Role access rows: the outer key is the role's UserRoleID and the inner key is the
        /// DeviceID or SiteID.
        /// </summary>
        Dictionary<int, Dictionary<int, DevicePermission>> _roleDeviceAccessPermList = new Dictionary<int, Dictionary<int, DevicePermission>>();
        Dictionary<int, Dictionary<int, SitePermission>> _roleSiteAccessPermList = new Dictionary<int, Dictionary<int, SitePermission>>();
        /// <summary>
        /// Role system default rows, looked up in the checks under each of the user's UserRoleIDs.
        /// </summary>
        Dictionary<int, SystemPermission> _roleSystemDeviceAccessPermList = new Dictionary<int, SystemPermission>();
        Dictionary<int, SystemPermission> _roleSystemSiteAccessPermList = new Dictionary<int, SystemPermission>();

        /// <summary>
        /// When false, the matching check skips the owner's own system default row; role system
        /// defaults and the Permission default still apply.
        /// </summary>
        bool _checkDefaultSiteAccess = true;
        bool _checkDefaultDeviceAccess = true;

        public UserPermissionManager(IPrivilegeOwner privilegeOwner, IDataStore dataStore)
        {
            _privilegeOwner = privilegeOwner;
            _dataStore = dataStore;
            InitDeviceAccessPermission();
        }

        /// <summary>
        /// Each cache is cleared before it is refilled, so calling this again after store changes
        /// rebuilds the caches.
        /// </summary>
        public void InitDeviceAccessPermission()
        {
            // Without a store nothing is loaded, and the default tests treat the still-null
            // Permission rows as allowed.
            if (_dataStore == null) return;
            _deviceAccessPermission = _dataStore.FindEntityByID<Permission>((int)PermissionsEnum.Device_AccessDevice);
            _siteAccessPermission = _dataStore.FindEntityByID<Permission>((int)PermissionsEnum.Site_AccessSite);

            // With no owner only the Permission rows are cached; the checks return true for a null
            // owner before reading anything else.
            if (_privilegeOwner != null)
            {
                // The owner's system defaults are cleared first, so a default whose row has since
                // gone does not stay in place.
                _systemDeviceAccessPermission = null;
                _systemSiteAccessPermission = null;
                foreach (SystemPermission p in _dataStore.GetEntityList<SystemPermission>())
                {
                    if (p.UserID == _privilegeOwner.ID)
                    {
                        // Only the two default-access permissions are kept, and a later matching
                        // row replaces an earlier one.
                        switch ((PermissionsEnum)p.PermissionID)
                        {
                            case PermissionsEnum.System_DefaultAccessDevice:
                                {
                                    _systemDeviceAccessPermission = p;
                                    break;
                                }
                            case PermissionsEnum.System_DefaultAccessSite:
                                {
                                    _systemSiteAccessPermission = p;
                                    break;
                                }
                        }
                    }
                }

                _ownedDevicePermList.Clear();
                // Only Device_AccessDevice rows are cached; other permission types in the list are
                // ignored here.
                foreach (DevicePermission p in _dataStore.GetEntityList<DevicePermission>())
                {
                    if (p.UserID == _privilegeOwner.ID)
                    {
                        if (p.PermissionID == (int)PermissionsEnum.Device_AccessDevice)
                        {
                            _ownedDevicePermList[p.DeviceID] = p;
                        }
                    }
                }

                _ownedSitePermList.Clear();
                foreach (SitePermission p in _dataStore.GetEntityList<SitePermission>())
                {
                    if (p.UserID == _privilegeOwner.ID)
                    {
                        if (p.PermissionID == (int)PermissionsEnum.Site_AccessSite)
                        {
                            _ownedSitePermList[p.SiteID] = p;
                        }
                    }
                }

                // Role rows apply only to User owners. Other owner types are judged on their own
                // rows, the system defaults and the Permission defaults.
                if (_privilegeOwner.OwnerType == PrivilegeOwnerType.User)
                {
                    _roleDeviceAccessPermList.Clear();
                    _roleSiteAccessPermList.Clear();
                    _roleSystemDeviceAccessPermList.Clear();
                    _roleSystemSiteAccessPermList.Clear();
                    User u = (User)_privilegeOwner;

                    foreach (UserRole r in u.UserRoles)
                    {
                        // Roles with a RoleID of zero or less get no entries, so the checks find
                        // nothing for them and skip them.
                        if (r.RoleID > 0)
                        {
                            Dictionary<int, SitePermission> sitePermList = new Dictionary<int, SitePermission>();
                            // Add throws on a repeated key, so each UserRoleID in UserRoles must
                            // be unique.
                            _roleSiteAccessPermList.Add(r.UserRoleID, sitePermList);

                            // Each role scans the full permission lists again, so the work grows
                            // with the number of roles times the number of rows.
                            foreach (SitePermission p in _dataStore.GetEntityList<SitePermission>())
                            {
                                if (p.RoleID == r.RoleID)
                                {
                                    if (p.PermissionID == (int)PermissionsEnum.Site_AccessSite)
                                    {
                                        sitePermList[p.SiteID] = p;
                                    }
                                }
                            }

                            Dictionary<int, DevicePermission> devicePermList = new Dictionary<int, DevicePermission>();
                            _roleDeviceAccessPermList.Add(r.UserRoleID, devicePermList);

                            foreach (DevicePermission p in _dataStore.GetEntityList<DevicePermission>())
                            {
                                if (p.RoleID == r.RoleID)
                                {
                                    if (p.PermissionID == (int)PermissionsEnum.Device_AccessDevice)
                                    {
                                        devicePermList[p.DeviceID] = p;
                                    }
                                }
                            }

                            foreach (SystemPermission p in _dataStore.GetEntityList<SystemPermission>())
                            {
                                if (p.RoleID == r.RoleID)
                                {
                                    switch ((PermissionsEnum)p.PermissionID)
                                    {
                                        case PermissionsEnum.System_DefaultAccessDevice:
                                            {
                                                _roleSystemDeviceAccessPermList[r.ID] = p;
                                                break;
                                            }
                                        case PermissionsEnum.System_DefaultAccessSite:
                                            {
                                                _roleSystemSiteAccessPermList[r.ID] = p;
                                                break;
                                            }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Role device rows of every permission type, grouped by permission and then by DeviceID.
        /// Each list keeps all matching rows from all roles, so one device can hold several.
        /// </summary>
        Dictionary<PermissionsEnum, Dictionary<int, List<DevicePermission>>> _roleDevicePermList = new Dictionary<PermissionsEnum, Dictionary<int, List<DevicePermission>>>();

        /// <summary>
        /// Not run by the constructor. Until it runs, GetInheritedPrivilegeLevel finds no rows and
        /// returns the permission's SafeDefaultPrivLevel.
        /// </summary>
        public void InitRoleDevicePermissions()
        {
            if (_privilegeOwner != null && _privilegeOwner.OwnerType == PrivilegeOwnerType.User)
            {
                User user = (User)_privilegeOwner;
                foreach (UserRole r in user.UserRoles)
                {
                    if (r.RoleID != 0)
                    {
                        foreach (DevicePermission p in _dataStore.GetEntityList<DevicePermission>())
                        {
                            if (p.RoleID == r.RoleID)
                            {
                                PermissionsEnum permEnum = (PermissionsEnum)p.PermissionID;
                                Dictionary<int, List<DevicePermission>> devPermDict = null;
                                if (!_roleDevicePermList.ContainsKey(permEnum))
                                {
                                    devPermDict = new Dictionary<int, List<DevicePermission>>();
                                    _roleDevicePermList.Add(permEnum, devPermDict);
                                }
                                else
                                {
                                    devPermDict = _roleDevicePermList[permEnum];
                                }
                                List<DevicePermission> permList = null;
                                if (!devPermDict.ContainsKey(p.DeviceID))
                                {
                                    permList = new List<DevicePermission>();
                                    devPermDict.Add(p.DeviceID, permList);
                                }
                                else
                                {
                                    permList = devPermDict[p.DeviceID];
                                }
                                permList.Add(p);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Combines the role device rows stored for this permission, with entityID matched against
        /// DeviceID, and gives administrators Allowed at once. For AccessLevel permissions the
        /// lowest configured level wins: rows 3, -1 and 1 skip the -1 and return 1. For other
        /// styles any level above Denied returns Allowed, and configured rows all at or below
        /// Denied return Denied. With no configured row, and for owners that are not users, the
        /// permission's SafeDefaultPrivLevel is returned. The owner must not be null.
        /// </summary>
        public int GetInheritedPrivilegeLevel(Permission permission, int entityID)
        {
            if (_privilegeOwner.IsAdministrator)
            {
                return Convert.ToInt32(PrivilegeLevel.Allowed);
            }

            if (_privilegeOwner.OwnerType == PrivilegeOwnerType.User)
            {
                User user = (User)_privilegeOwner;

                bool usePrivLevel = (permission.PermissionStyle == PermissionStyle.AccessLevel);
                bool wasConfigured = false;
                // 1000 is a start value that any lower configured level replaces; wasConfigured,
                // not this value, decides whether the result is used.
                int consolidatedLevel = usePrivLevel ? 1000 : (int)(PrivilegeLevel.Denied);

                if (_roleDevicePermList.ContainsKey(permission.PermissionEnum))
                {
                    Dictionary<int, List<DevicePermission>> devicePermDict = _roleDevicePermList[permission.PermissionEnum];
                    if (devicePermDict.ContainsKey(entityID))
                    {
                        List<DevicePermission> permList = devicePermDict[entityID];
                        foreach (DevicePermission ip in devicePermDict[entityID])
                        {
                            int getLevel = ip.PrivLevel;
                            // -1 marks a row with no level set; such a row neither counts as
                            // configured nor changes the result.
                            if (getLevel != -1)
                            {
                                wasConfigured = true;
                                if (usePrivLevel)
                                {
                                    if (getLevel < consolidatedLevel)
                                    {
                                        consolidatedLevel = getLevel;
                                    }
                                }
                                else
                                {
                                    // One row granting more than Denied is enough, so the loop
                                    // stops at the first one.
                                    if (getLevel > (int)(PrivilegeLevel.Denied))
                                    {
                                        consolidatedLevel = (int)(PrivilegeLevel.Allowed);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                if (wasConfigured)
                {
                    return consolidatedLevel;
                }
                return permission.SafeDefaultPrivLevel;
            }
            else
            {
                return permission.SafeDefaultPrivLevel;
            }
        }

        public bool CheckDefaultSiteAccess
        {
            get { return _checkDefaultSiteAccess; }
            set { _checkDefaultSiteAccess = value; }
        }

        public bool CheckDefaultDeviceAccess
        {
            get { return _checkDefaultDeviceAccess; }
            set { _checkDefaultDeviceAccess = value; }
        }

        /// <summary>
        /// An ID the store does not find gives false.
        /// </summary>
        public bool IsDevicePermitted(int deviceID, bool includeInherited)
        {
            Device d = _dataStore.FindEntityByID<Device>(deviceID);
            return d != null && IsDevicePermitted(d, includeInherited);
        }

        /// <summary>
        /// Site IDs of zero or less, a null owner and administrators pass at once. An own row then
        /// decides alone. Otherwise, with includeInherited, every other source can only deny: each
        /// role row, the owner's system default, each role system default and the Permission
        /// default must be Allowed or absent. Example: no own row, a role row Allowed and a
        /// Site_AccessSite default of Denied give false. With no own row and includeInherited
        /// false, the site passes.
        /// </summary>
        public bool IsSitePermitted(int siteID, bool includeInherited)
        {
            if (siteID <= 0) return true;
            if (_privilegeOwner == null) return true;
            if (_privilegeOwner.IsAdministrator) return true;

            // An own Allowed row returns true without reading roles or defaults, so it overrides a
            // denying role.
            if (_ownedSitePermList.ContainsKey(siteID))
            {
                SitePermission sp = _ownedSitePermList[siteID];
                if (sp.PrivLevel != (int)(PrivilegeLevel.Allowed))
                {
                    return false;
                }
            }
            else if (includeInherited)
            {
                if (_privilegeOwner.OwnerType == PrivilegeOwnerType.User)
                {
                    User u = (User)_privilegeOwner;
                    foreach (UserRole r in u.UserRoles)
                    {
                        if (!_roleSiteAccessPermList.ContainsKey(r.UserRoleID)) continue;
                        Dictionary<int, SitePermission> sitePermList = _roleSiteAccessPermList[r.UserRoleID];
                        if (sitePermList.ContainsKey(siteID))
                        {
                            SitePermission rsp = sitePermList[siteID];
                            if (rsp.PrivLevel != (int)(PrivilegeLevel.Allowed))
                            {
                                return false;
                            }
                        }
                    }
                }

                if (_checkDefaultSiteAccess)
                {
                    if (_systemSiteAccessPermission != null)
                    {
                        if (_systemSiteAccessPermission.PrivLevel != (int)(PrivilegeLevel.Allowed))
                        {
                            return false;
                        }
                    }
                }

                // Role system defaults apply whatever CheckDefaultSiteAccess is set to.
                if (_privilegeOwner.OwnerType == PrivilegeOwnerType.User)
                {
                    User u = (User)_privilegeOwner;
                    foreach (UserRole r in u.UserRoles)
                    {
                        if (_roleSystemSiteAccessPermList.ContainsKey(r.UserRoleID))
                        {
                            SystemPermission rsp = _roleSystemSiteAccessPermList[r.UserRoleID];
                            if (rsp.PrivLevel != (int)(PrivilegeLevel.Allowed))
                            {
                                return false;
                            }
                        }
                    }
                }

                if (!IsSiteDefaultPermitted())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when there is no Site_AccessSite Permission row or its default level is Allowed.
        /// </summary>
        public bool IsSiteDefaultPermitted()
        {
            return (_siteAccessPermission == null || _siteAccessPermission.SafeDefaultPrivLevel == (int)PrivilegeLevel.Allowed);
        }

        /// <summary>
        /// A null device is denied even for administrators and null owners, because this test comes
        /// first. The device's site must then pass IsSitePermitted with the same includeInherited
        /// flag. The device steps mirror the site steps: an own row decides alone, and inherited
        /// sources can only deny.
        /// </summary>
        public bool IsDevicePermitted(Device device, bool includeInherited)
        {
            if (device == null) return false;
            if (_privilegeOwner == null) return true;
            if (_privilegeOwner.IsAdministrator) return true;
            if (!IsSitePermitted(device.SiteID, includeInherited)) return false;

            if (_ownedDevicePermList.ContainsKey(device.DeviceID))
            {
                DevicePermission dp = _ownedDevicePermList[device.DeviceID];
                if (dp.PrivLevel != (int)(PrivilegeLevel.Allowed))
                {
                    return false;
                }
            }
            else if (includeInherited)
            {
                if (_privilegeOwner.OwnerType == PrivilegeOwnerType.User)
                {
                    User u = (User)_privilegeOwner;
                    foreach (UserRole r in u.UserRoles)
                    {
                        if (!_roleDeviceAccessPermList.ContainsKey(r.UserRoleID)) continue;
                        Dictionary<int, DevicePermission> devicePermList = _roleDeviceAccessPermList[r.UserRoleID];
                        if (devicePermList.ContainsKey(device.DeviceID))
                        {
                            DevicePermission rdp = devicePermList[device.DeviceID];
                            if (rdp.PrivLevel != (int)(PrivilegeLevel.Allowed))
                            {
                                return false;
                            }
                        }
                    }
                }

                if (_checkDefaultDeviceAccess)
                {
                    if (_systemDeviceAccessPermission != null)
                    {
                        if (_systemDeviceAccessPermission.PrivLevel != (int)(PrivilegeLevel.Allowed))
                        {
                            return false;
                        }
                    }
                }

                // Role system defaults apply whatever CheckDefaultDeviceAccess is set to.
                if (_privilegeOwner.OwnerType == PrivilegeOwnerType.User)
                {
                    User u = (User)_privilegeOwner;
                    foreach (UserRole r in u.UserRoles)
                    {
                        if (_roleSystemDeviceAccessPermList.ContainsKey(r.UserRoleID))
                        {
                            SystemPermission rdp = _roleSystemDeviceAccessPermList[r.UserRoleID];
                            if (rdp.PrivLevel != (int)(PrivilegeLevel.Allowed))
                            {
                                return false;
                            }
                        }
                    }
                }

                if (!IsDeviceDefaultPermitted())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when there is no Device_AccessDevice Permission row or its default level is
        /// Allowed.
        /// </summary>
        public bool IsDeviceDefaultPermitted()
        {
            return (_deviceAccessPermission == null || _deviceAccessPermission.SafeDefaultPrivLevel == (int)PrivilegeLevel.Allowed);
        }

        /// <summary>
        /// Non-generic entry point for callers that only have a Type at run time. It binds to the
        /// first generic method with this name. If genericType is not derived from TeldaliaBase,
        /// MakeGenericMethod throws. Exceptions from the target arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        public List<Dictionary<string, object>> GetPermittedEntityList(Type genericType, bool includeStateData)
        {
            System.Reflection.MethodInfo method = null;
            foreach (System.Reflection.MethodInfo info in this.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy))
            {
                // The non-generic overload has IsGenericMethod false, so only the generic one
                // matches.
                if (info.IsGenericMethod && info.Name == "GetPermittedEntityList")
                {
                    method = info.MakeGenericMethod(genericType);
                    break;
                }
            }
            if (method == null) throw new InvalidOperationException("Method not found");
            return (List<Dictionary<string, object>>)method.Invoke(this, new object[] { includeStateData });
        }

        /// <summary>
        /// Turns every entity of type T in the store into a dictionary from ColumnName to property
        /// value, adding CustomProperties by name when includeStateData is true. For an owner that
        /// is set and not an administrator, Device entities are filtered by IsDevicePermitted with
        /// inherited rules, and Camera, Sensor, Relay and Audio are filtered through their Device.
        /// Other types, and every type for administrators or a null owner, are returned whole.
        /// </summary>
        public List<Dictionary<string, object>> GetPermittedEntityList<T>(bool includeStateData) where T : TeldaliaBase
        {
            List<Dictionary<string, object>> permittedDataList = new List<Dictionary<string, object>>();
            EntitySchema schema = TeldaliaSchema.GetEntitySchema(typeof(T));
            try
            {
                bool filterByDevice = _privilegeOwner != null && !_privilegeOwner.IsAdministrator;
                if (filterByDevice && typeof(T) == typeof(Device))
                {
                    foreach (Device d in _dataStore.GetEntityList<Device>())
                    {
                        if (IsDevicePermitted(d, true))
                        {
                            Dictionary<string, object> dataDict = new Dictionary<string, object>();
                            foreach (ColumnSchema c in schema.ColumnSchemas)
                            {
                                // Add throws on a repeated name, for instance a custom property
                                // named like a column; the catch below then ends the whole list
                                // early.
                                dataDict.Add(c.ColumnName, c.Property.GetValue(d,null));
                            }
                            if (includeStateData)
                            {
                                foreach (System.Reflection.PropertyInfo p in schema.CustomProperties)
                                {
                                    dataDict.Add(p.Name, p.GetValue(d,null));
                                }
                            }
                            permittedDataList.Add(dataDict);
                        }
                    }
                }
                else if (filterByDevice && typeof(T) == typeof(Camera))
                {
                    foreach (Camera c in _dataStore.GetEntityList<Camera>())
                    {
                        // A camera whose Device is null is left out, since IsDevicePermitted
                        // returns false for null.
                        Device d = c.Device;
                        if (IsDevicePermitted(d, true))
                        {
                            Dictionary<string, object> dataDict = new Dictionary<string, object>();
                            foreach (ColumnSchema col in schema.ColumnSchemas)
                            {
                                dataDict.Add(col.ColumnName, col.Property.GetValue(c,null));
                            }
                            if (includeStateData)
                            {
                                foreach (System.Reflection.PropertyInfo p in schema.CustomProperties)
                                {
                                    dataDict.Add(p.Name, p.GetValue(c,null));
                                }
                            }
                            permittedDataList.Add(dataDict);
                        }
                    }
                }
                else if (filterByDevice && typeof(T) == typeof(Sensor))
                {
                    foreach (Sensor s in _dataStore.GetEntityList<Sensor>())
                    {
                        Device d = s.Device;
                        if (IsDevicePermitted(d, true))
                        {
                            Dictionary<string, object> dataDict = new Dictionary<string, object>();
                            foreach (ColumnSchema col in schema.ColumnSchemas)
                            {
                                dataDict.Add(col.ColumnName, col.Property.GetValue(s,null));
                            }
                            if (includeStateData)
                            {
                                foreach (System.Reflection.PropertyInfo p in schema.CustomProperties)
                                {
                                    dataDict.Add(p.Name, p.GetValue(s,null));
                                }
                            }
                            permittedDataList.Add(dataDict);
                        }
                    }
                }
                else if (filterByDevice && typeof(T) == typeof(Relay))
                {
                    foreach (Relay rl in _dataStore.GetEntityList<Relay>())
                    {
                        Device d = rl.Device;
                        if (IsDevicePermitted(d, true))
                        {
                            Dictionary<string, object> dataDict = new Dictionary<string, object>();
                            foreach (ColumnSchema col in schema.ColumnSchemas)
                            {
                                dataDict.Add(col.ColumnName, col.Property.GetValue(rl, null));
                            }
                            if (includeStateData)
                            {
                                foreach (System.Reflection.PropertyInfo p in schema.CustomProperties)
                                {
                                    dataDict.Add(p.Name, p.GetValue(rl, null));
                                }
                            }
                            permittedDataList.Add(dataDict);
                        }
                    }
                }
                else if (filterByDevice && typeof(T) == typeof(Audio))
                {
                    foreach (Audio rl in _dataStore.GetEntityList<Audio>())
                    {
                        Device d = rl.Device;
                        if (IsDevicePermitted(d, true))
                        {
                            Dictionary<string, object> dataDict = new Dictionary<string, object>();
                            foreach (ColumnSchema col in schema.ColumnSchemas)
                            {
                                dataDict.Add(col.ColumnName, col.Property.GetValue(rl, null));
                            }
                            if (includeStateData)
                            {
                                foreach (System.Reflection.PropertyInfo p in schema.CustomProperties)
                                {
                                    dataDict.Add(p.Name, p.GetValue(rl, null));
                                }
                            }
                            permittedDataList.Add(dataDict);
                        }
                    }
                }
                else
                {

                    // Unfiltered branch: every row of T is included.
                    foreach (T entity in _dataStore.GetEntityList<T>())
                    {
                        Dictionary<string, object> dataDict = new Dictionary<string, object>();
                        foreach (ColumnSchema c in schema.ColumnSchemas)
                        {
                            dataDict.Add(c.ColumnName, c.Property.GetValue(entity,null));
                        }
                        if (includeStateData)
                        {
                            foreach (System.Reflection.PropertyInfo p in schema.CustomProperties)
                            {
                                dataDict.Add(p.Name, p.GetValue(entity,null));
                            }
                        }
                        permittedDataList.Add(dataDict);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers get the rows built up to
                // that point.
                Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
            }
            return permittedDataList;
        }
    }
}
