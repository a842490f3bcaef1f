/*
 * Represents one row of the "Roles" table as an editable entity whose eight column fields each
 * carry a change flag that the property setters set and ResetChangeFlags clears. Values enter
 * through the constructors, LoadFromDataReader (database rows) or the ISerializable constructor,
 * which reads back what GetObjectData wrote; none of these paths marks fields as changed. The
 * related PasswordRule and the per-role child lists are cached and reloaded from DataStore
 * whenever CheckEntityChangedTime reports a newer change than the stored refresh time. The same
 * object also serves as a tree node and as a privilege owner, exposing RoleName and Administrator
 * under those interfaces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Maps the class to the "Roles" table; the DataColumn attributes below give each property's
    /// column index, SQL type and nullability.
    /// </summary>
    [TableName("Roles")]

    [Serializable()]
    public class Role : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode, IPrivilegeOwner
    {
    #region Fields

        /// <summary>
        /// Fixed per class, so every Role reports EntityType.Role regardless of its data.
        /// </summary>
        public override EntityType EntityType { get { return EntityType.Role; } }

        public const string TypeName = "Role";

        /// <summary>
        /// Matches FieldLength = 80 on the RoleName column attribute; the setter itself does not
        /// enforce it.
        /// </summary>
        public const int MaxLengthRoleName = 80;

        /// <summary>
        /// Matches FieldLength = 80 on the Description column attribute; the setter does not
        /// enforce it.
        /// </summary>
        public const int MaxLengthDescription = 80;
        
        /// <summary>
        /// Zero means no identity has been assigned yet: the ID setter accepts a value only while
        /// this is zero or less, and the child-list getters skip loading until it is positive.
        /// </summary>
        private int _RoleID;

        /// <summary>
        /// Each column field has a companion flag like this one, set only by its property setter
        /// and cleared by _ResetChangeFlags.
        /// </summary>
        private bool _RoleIDChanged;

        private string _RoleName = string.Empty;

        private bool _RoleNameChanged;

        private string _Description = string.Empty;

        private bool _DescriptionChanged;

        private bool _Administrator;

        private bool _AdministratorChanged;

        private DateTime _DateTimeAdded;

        private bool _DateTimeAddedChanged;

        private bool _ActiveDirectoryRole;

        private bool _ActiveDirectoryRoleChanged;

        private bool _IsDeleted;

        private bool _IsDeletedChanged;

        /// <summary>
        /// Zero stands for "no password rule": the constructor maps a null argument to 0, a DBNull
        /// column loads as 0, and the PasswordRule getter fetches only when this is positive.
        /// </summary>
        private int _PasswordRuleID;

        private bool _PasswordRuleIDChanged;

        /// <summary>
        /// Cached copy of the rule named by _PasswordRuleID; GetObjectData does not write it, so
        /// after deserialization it stays null until the getter reloads it.
        /// </summary>
        [NonSerialized()]
        private PasswordRule _PasswordRule;

        /// <summary>
        /// Passed by ref to CheckEntityChangedTime to decide whether the cached rule must be
        /// refetched; the PasswordRuleID setter and ResetRelatedRefreshTimes put it back to
        /// MinValue.
        /// </summary>
        private DateTime _PasswordRuleUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// GetObjectData writes none of the child lists or their times, so a deserialized Role
        /// starts with these fresh empty lists from the initializers and each time at MinValue.
        /// </summary>
        [NonSerialized()]
        private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();

        /// <summary>
        /// Paired with _ActionItems and used the same way as _PasswordRuleUpdatedTime; every child
        /// list below has its own time field.
        /// </summary>
        private DateTime _ActionItemsUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<ActiveDirectoryRole> _ActiveDirectoryRoles = new SortedBindingList<ActiveDirectoryRole>();

        private DateTime _ActiveDirectoryRolesUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<DevicePermission> _DevicePermissions = new SortedBindingList<DevicePermission>();

        private DateTime _DevicePermissionsUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<MacroPermission> _MacroPermissions = new SortedBindingList<MacroPermission>();

        private DateTime _MacroPermissionsUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<NetAddressFilter> _NetAddressFilters = new SortedBindingList<NetAddressFilter>();

        private DateTime _NetAddressFiltersUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<SendGroupAssignment> _SendGroupAssignments = new SortedBindingList<SendGroupAssignment>();

        private DateTime _SendGroupAssignmentsUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<SitePermission> _SitePermissions = new SortedBindingList<SitePermission>();

        private DateTime _SitePermissionsUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<SystemPermission> _SystemPermissions = new SortedBindingList<SystemPermission>();

        private DateTime _SystemPermissionsUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<UserRole> _UserRoles = new SortedBindingList<UserRole>();

        private DateTime _UserRolesUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<ViewLayoutPermission> _ViewLayoutPermissions = new SortedBindingList<ViewLayoutPermission>();

        private DateTime _ViewLayoutPermissionsUpdatedTime = DateTime.MinValue;

    #endregion // Fields
        
    #region Constructors

        /// <summary>
        /// CustomConstructor runs after the base constructor, so base state exists before any
        /// custom setup.
        /// </summary>
        public Role() : base()
        {
            CustomConstructor();
        }
		
        /// <summary>
        /// Writes the fields directly, so no change flags, EntityChanged or PropertyChanged events
        /// are raised; RoleID stays 0 until the store assigns one.
        /// </summary>
        public Role(string __RoleName, string __Description, bool __Administrator, bool __ActiveDirectoryRole, int? __PasswordRuleID)
        {
            CustomConstructor();

             _RoleName = __RoleName;
			 
             _Description = __Description;
			 
             _Administrator = __Administrator;
			 
             _ActiveDirectoryRole = __ActiveDirectoryRole;
			 
             // A null rule ID becomes 0, the same "no rule" value used everywhere else.
             _PasswordRuleID = __PasswordRuleID.GetValueOrDefault();
		}


        /// <summary>
        /// Rebuilds a Role from the entries GetObjectData wrote, first copying them into a
        /// name-keyed dictionary so each lookup is independent of entry order.
        /// </summary>
        public Role(SerializationInfo info, StreamingContext context)
        {
            Dictionary<string, object> _fieldDictionary = new Dictionary<string, object>();

            foreach (SerializationEntry field in info)
            {
                _fieldDictionary[field.Name] = field.Value;
            }

            
            // Each field is read in its own try, so a missing key or a failed conversion leaves
            // only that field at its initializer value while the rest still load.
            try
            {
                // GetObjectData omits default values, so an absent key correctly means the
                // default; for example a role saved with an empty Description has no "Description"
                // entry and reads back as string.Empty.
                if (_fieldDictionary.ContainsKey("RoleID"))
                {
                    _RoleID = (int)Convert.ChangeType(_fieldDictionary["RoleID"], typeof(int) );
                }
            }
            catch {}
			
            try
            {
                if (_fieldDictionary.ContainsKey("RoleName"))
                {
                    _RoleName = (string)Convert.ChangeType(_fieldDictionary["RoleName"], typeof(string) );
                }
            }
            catch {}
			
            try
            {
                if (_fieldDictionary.ContainsKey("Description"))
                {
                    _Description = (string)Convert.ChangeType(_fieldDictionary["Description"], typeof(string) );
                }
            }
            catch {}
			
            try
            {
                if (_fieldDictionary.ContainsKey("Administrator"))
                {
                    _Administrator = (bool)Convert.ChangeType(_fieldDictionary["Administrator"], typeof(bool) );
                }
            }
            catch {}
			
            try
            {
                if (_fieldDictionary.ContainsKey("DateTimeAdded"))
                {
                    _DateTimeAdded = (DateTime)Convert.ChangeType(_fieldDictionary["DateTimeAdded"], typeof(DateTime) );
                }
            }
            catch {}
			
            try
            {
                if (_fieldDictionary.ContainsKey("ActiveDirectoryRole"))
                {
                    _ActiveDirectoryRole = (bool)Convert.ChangeType(_fieldDictionary["ActiveDirectoryRole"], typeof(bool) );
                }
            }
            catch {}
			
            try
            {
                if (_fieldDictionary.ContainsKey("IsDeleted"))
                {
                    _IsDeleted = (bool)Convert.ChangeType(_fieldDictionary["IsDeleted"], typeof(bool) );
                }
            }
            catch {}
			
            try
            {
                if (_fieldDictionary.ContainsKey("PasswordRuleID"))
                {
                    _PasswordRuleID = (int)Convert.ChangeType(_fieldDictionary["PasswordRuleID"], typeof(int) );
                }
            }
            catch {}


            // Custom data is restored before the flags are reset, so anything it sets is also
            // treated as unchanged.
            RestoreCustomObjectData(_fieldDictionary);
            
            // Runs before the next line because resetting clears EntityChanged; the reverse order
            // would always leave it false.
            ResetChangeFlags();
            // Not guarded: the "EntityChanged" entry is required and GetObjectData always writes
            // it; without it the dictionary indexer throws KeyNotFoundException.
            EntityChanged = (bool)Convert.ChangeType(_fieldDictionary["EntityChanged"], typeof(bool));
            
        }


        /// <summary>
        /// Writes only fields that differ from their defaults (0, string.Empty, false), keeping the
        /// stream small; the deserialization constructor treats an absent entry as that default.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        
 			if (_RoleID != 0) info.AddValue("RoleID", _RoleID);
			
 			if (_RoleName != string.Empty) info.AddValue("RoleName", _RoleName);
			
 			if (_Description != string.Empty) info.AddValue("Description", _Description);
			
 			if (_Administrator != false) info.AddValue("Administrator", _Administrator);
			
			// DateTimeAdded is written unconditionally, even when it is DateTime.MinValue.
			info.AddValue("DateTimeAdded", _DateTimeAdded);
 			if (_ActiveDirectoryRole != false) info.AddValue("ActiveDirectoryRole", _ActiveDirectoryRole);
			
 			if (_IsDeleted != false) info.AddValue("IsDeleted", _IsDeleted);
			
 			if (_PasswordRuleID != 0) info.AddValue("PasswordRuleID", _PasswordRuleID);
			

            // Always written so the receiving side can restore the dirty state exactly.
            info.AddValue("EntityChanged", EntityChanged);
            
            GetCustomObjectData(info, context);

        }
        
    #endregion

    #region Public Instance Methods
    
        /// <summary>
        /// Copies one data-reader row into the fields without touching change flags or
        /// EntityChanged, then hands off to CustomLoadFromReader.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            // Each column is read in its own try, so an absent column or a type mismatch leaves
            // that field's previous value in place instead of aborting the load.
            try
            { 
			    // Unlike the other columns, a DBNull RoleID keeps the current ID rather than
			    // resetting it; the direct cast requires the column to hold a boxed int.
			    if (dr["RoleID"] != DBNull.Value) _RoleID = (int)dr["RoleID"]; 
			}
            catch {}
			
            try
            {
			    _RoleName =  dr["RoleName"] == DBNull.Value ? string.Empty : (string)dr["RoleName"]; 
			}
            catch {}
			
            try
            {
			    _Description =  dr["Description"] == DBNull.Value ? string.Empty : (string)dr["Description"]; 
			}
            catch {}
			
            try
            {
			    // Convert.ToBoolean accepts a bit as well as numeric values, so 1 becomes true and
			    // 0 false.
			    _Administrator = dr["Administrator"] == DBNull.Value ? false : Convert.ToBoolean(dr["Administrator"]);
			}
            catch {}
			
            try
            {
			    // SQL Server's smallest datetime (1753-01-01) is mapped to DateTime.MinValue, so
			    // both "unset" forms compare equal in .NET code.
			    _DateTimeAdded =  dr["DateTimeAdded"]   == DBNull.Value || (DateTime)dr["DateTimeAdded"] == SqlDateTime.MinValue.Value ? DateTime.MinValue : (DateTime)dr["DateTimeAdded"]; 
			}
            catch {}
			
            try
            {
			    _ActiveDirectoryRole = dr["ActiveDirectoryRole"] == DBNull.Value ? false : Convert.ToBoolean(dr["ActiveDirectoryRole"]);
			}
            catch {}
			
            try
            {
			    _IsDeleted = dr["IsDeleted"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsDeleted"]);
			}
            catch {}
			
            try
            {
			    // A DBNull foreign key becomes 0, the "no rule" value.
			    _PasswordRuleID =  dr["PasswordRuleID"]  == DBNull.Value ? 0 : (int)dr["PasswordRuleID"]; 
			}
            catch {}

            CustomLoadFromReader();

        }
        
        /// <summary>
        /// Only the password-rule time is reset here; the child-list times are left to
        /// ResetCustomRelatedRefreshTimes or their own getters.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {            
            _PasswordRuleUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// Identity used by the base class and the store; it can be assigned once, e.g. 0 → 42
        /// succeeds, but a later 42 → 43 throws InvalidRequestException.
        /// </summary>
        public override int ID
        {
            get { return _RoleID; }
            // This path raises OnIdChanged but sets neither _RoleIDChanged nor EntityChanged,
            // unlike the RoleID property setter.
            set { if (_RoleID <= 0) { _RoleID = value; OnIdChanged(value); } else { throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Role", "attempt to change ID value"); } }
        }


        /// <summary>
        /// Hides the base Clone so callers receive a Role without casting; the copying itself is
        /// done by base.Clone.
        /// </summary>
        new public Role Clone()
        {
            return (Role) base.Clone();
        }


    #endregion

        #region Change Flags

        /// <summary>
        /// Generated flags are cleared first, then ResetCustomChangeFlags handles any custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _RoleIDChanged = false;
            _RoleNameChanged = false;
            _DescriptionChanged = false;
            _AdministratorChanged = false;
            _DateTimeAddedChanged = false;
            _ActiveDirectoryRoleChanged = false;
            _IsDeletedChanged = false;
            _PasswordRuleIDChanged = false;
        }

        #endregion
        
    #region Public Properties

		/// <summary>
		/// Identity primary key; this setter has no once-only guard, unlike ID, and marks the
		/// entity changed.
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)] 
		public int RoleID
		{
			get { return _RoleID; }
            set
            { 
            	// The editability check comes before the equality test, so even assigning the
            	// current value throws when the item is not editable.
            	if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
            	if (_RoleID != value)
            	{ 
                    // The old value is recorded before the assignment so the tracked change holds
                    // both before and after.
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("RoleID", this._RoleID, value);
            		EntityChanged = true;
            		this._RoleID = value; 
            		_RoleIDChanged = true;
            		OnPropertyChanged("RoleID");
            	}
            }
		}
		
		public bool RoleIDChanged()
		{
			return _RoleIDChanged;
		}

		/// <summary>
		/// Comparison uses string equality, so assigning an identical string raises no event and
		/// sets no flag.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 80)] 
		public string RoleName
		{
			get { return _RoleName; }
            set
            { 
            	if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
            	if (_RoleName != value)
            	{ 
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("RoleName", this._RoleName, value);
            		EntityChanged = true;
            		this._RoleName = value; 
            		_RoleNameChanged = true;
            		OnPropertyChanged("RoleName");
            	}
            }
		}
		
		public bool RoleNameChanged()
		{
			return _RoleNameChanged;
		}

		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 80)] 
		public string Description
		{
			get { return _Description; }
            set
            { 
            	if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
            	if (_Description != value)
            	{ 
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("Description", this._Description, value);
            		EntityChanged = true;
            		this._Description = value; 
            		_DescriptionChanged = true;
            		OnPropertyChanged("Description");
            	}
            }
		}
		
		public bool DescriptionChanged()
		{
			return _DescriptionChanged;
		}

		[DefaultValue(false)]
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Bit, AllowNull = false)] 
		public bool Administrator
		{
			get { return _Administrator; }
            set
            { 
            	if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
            	if (_Administrator != value)
            	{ 
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("Administrator", this._Administrator, value);
            		EntityChanged = true;
            		this._Administrator = value; 
            		_AdministratorChanged = true;
            		OnPropertyChanged("Administrator");
            	}
            }
		}
		
		public bool AdministratorChanged()
		{
			return _AdministratorChanged;
		}

		/// <summary>
		/// The attribute marks the column read-only for the data layer, but this setter still
		/// accepts values and tracks them like any other field.
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.DateTime, AllowNull = false, IsReadOnly=true)] 
		public DateTime DateTimeAdded
		{
			get { return _DateTimeAdded; }
            set
            { 
            	if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
            	if (_DateTimeAdded != value)
            	{ 
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("DateTimeAdded", this._DateTimeAdded, value);
            		EntityChanged = true;
            		this._DateTimeAdded = value; 
            		_DateTimeAddedChanged = true;
            		OnPropertyChanged("DateTimeAdded");
            	}
            }
		}
		
		public bool DateTimeAddedChanged()
		{
			return _DateTimeAddedChanged;
		}

		[DefaultValue(false)]
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Bit, AllowNull = false)] 
		public bool ActiveDirectoryRole
		{
			get { return _ActiveDirectoryRole; }
            set
            { 
            	if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
            	if (_ActiveDirectoryRole != value)
            	{ 
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("ActiveDirectoryRole", this._ActiveDirectoryRole, value);
            		EntityChanged = true;
            		this._ActiveDirectoryRole = value; 
            		_ActiveDirectoryRoleChanged = true;
            		OnPropertyChanged("ActiveDirectoryRole");
            	}
            }
		}
		
		public bool ActiveDirectoryRoleChanged()
		{
			return _ActiveDirectoryRoleChanged;
		}

		[DefaultValue(false)]
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Bit, AllowNull = false)] 
		public bool IsDeleted
		{
			get { return _IsDeleted; }
            set
            { 
            	if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
            	if (_IsDeleted != value)
            	{ 
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("IsDeleted", this._IsDeleted, value);
            		EntityChanged = true;
            		this._IsDeleted = value; 
            		_IsDeletedChanged = true;
            		OnPropertyChanged("IsDeleted");
            	}
            }
		}
		
		public bool IsDeletedChanged()
		{
			return _IsDeletedChanged;
		}

		/// <summary>
		/// Nullable foreign key; database deletes of the rule set it to null, which loads here as
		/// 0.
		/// </summary>
		[DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType=typeof(PasswordRule), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.SetNull)] 
		public int PasswordRuleID
		{
			get { return _PasswordRuleID; }
            set
            { 
            	if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");
            	if (_PasswordRuleID != value)
            	{ 
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("PasswordRuleID", this._PasswordRuleID, value);
            		EntityChanged = true;
            		this._PasswordRuleID = value; 
            		_PasswordRuleIDChanged = true;
                    // Resetting the refresh time lets the PasswordRule getter refetch the new rule
                    // on its next read.
                    _PasswordRuleUpdatedTime = DateTime.MinValue;
                    // Only a 0 clears the cache; a change to another nonzero ID keeps the old
                    // object until the getter replaces it.
                    if(value == 0) _PasswordRule = null;
            		OnPropertyChanged("PasswordRuleID");
            	}
            }
		}
		
		public bool PasswordRuleIDChanged()
		{
			return _PasswordRuleIDChanged;
		}

        [ForeignKey("PasswordRuleID", typeof(PasswordRule))]
        public PasswordRule PasswordRule
        {
            // Works on a local copy of the time so the stored time advances only when a fetch
            // actually happens; with no DataStore or an ID of 0 it returns whatever is cached,
            // which may be null.
            get { DateTime updatedTime = _PasswordRuleUpdatedTime; if(DataStore != null && _PasswordRuleID > 0 && this.CheckEntityChangedTime<PasswordRule>(ref updatedTime)) {_PasswordRule = DataStore.FindEntityByID<PasswordRule>(_PasswordRuleID); _PasswordRuleUpdatedTime = updatedTime; } return _PasswordRule; }
            // Sets the ID through the property first (which may null the cache), then stores the
            // given object; assigning null yields ID 0.
            set { PasswordRuleID = value == null ? 0 : value.ID; _PasswordRule = value; }
        }
        
        [ForeignKey("RoleID", typeof(ActionItem))]
        public SortedBindingList<ActionItem> ActionItems
        {
            // Lazily replaces the list with the store's ActionItems filtered on this RoleID;
            // nothing loads while RoleID is 0 or no DataStore is attached.
            get { DateTime updatedTime = _ActionItemsUpdatedTime; if(DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<ActionItem>(ref updatedTime)) {_ActionItems = DataStore.GetEntityList<ActionItem>().Filter(EntityField.ActionItem_RoleID, _RoleID); _ActionItemsUpdatedTime = updatedTime; } return _ActionItems; }
            // Replacing the list does not touch its refresh time or change flags, so a later store
            // change can overwrite what was assigned here.
            set { _ActionItems = value; }
        }
        
        [ForeignKey("RoleID", typeof(ActiveDirectoryRole))]
        public SortedBindingList<ActiveDirectoryRole> ActiveDirectoryRoles
        {
            // Same load-on-change pattern as ActionItems, filtered on the ActiveDirectoryRole
            // table's RoleID field.
            get { DateTime updatedTime = _ActiveDirectoryRolesUpdatedTime; if(DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<ActiveDirectoryRole>(ref updatedTime)) {_ActiveDirectoryRoles = DataStore.GetEntityList<ActiveDirectoryRole>().Filter(EntityField.ActiveDirectoryRole_RoleID, _RoleID); _ActiveDirectoryRolesUpdatedTime = updatedTime; } return _ActiveDirectoryRoles; }
            set { _ActiveDirectoryRoles = value; }
        }
        
        [ForeignKey("RoleID", typeof(DevicePermission))]
        public SortedBindingList<DevicePermission> DevicePermissions
        {
            get { DateTime updatedTime = _DevicePermissionsUpdatedTime; if(DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<DevicePermission>(ref updatedTime)) {_DevicePermissions = DataStore.GetEntityList<DevicePermission>().Filter(EntityField.DevicePermission_RoleID, _RoleID); _DevicePermissionsUpdatedTime = updatedTime; } return _DevicePermissions; }
            set { _DevicePermissions = value; }
        }
        
        [ForeignKey("RoleID", typeof(MacroPermission))]
        public SortedBindingList<MacroPermission> MacroPermissions
        {
            get { DateTime updatedTime = _MacroPermissionsUpdatedTime; if(DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<MacroPermission>(ref updatedTime)) {_MacroPermissions = DataStore.GetEntityList<MacroPermission>().Filter(EntityField.MacroPermission_RoleID, _RoleID); _MacroPermissionsUpdatedTime = updatedTime; } return _MacroPermissions; }
            set { _MacroPermissions = value; }
        }
        
        [ForeignKey("RoleID", typeof(NetAddressFilter))]
        public SortedBindingList<NetAddressFilter> NetAddressFilters
        {
            get { DateTime updatedTime = _NetAddressFiltersUpdatedTime; if(DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<NetAddressFilter>(ref updatedTime)) {_NetAddressFilters = DataStore.GetEntityList<NetAddressFilter>().Filter(EntityField.NetAddressFilter_RoleID, _RoleID); _NetAddressFiltersUpdatedTime = updatedTime; } return _NetAddressFilters; }
            set { _NetAddressFilters = value; }
        }
        
        [ForeignKey("RoleID", typeof(SendGroupAssignment))]
        public SortedBindingList<SendGroupAssignment> SendGroupAssignments
        {
            get { DateTime updatedTime = _SendGroupAssignmentsUpdatedTime; if(DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<SendGroupAssignment>(ref updatedTime)) {_SendGroupAssignments = DataStore.GetEntityList<SendGroupAssignment>().Filter(EntityField.SendGroupAssignment_RoleID, _RoleID); _SendGroupAssignmentsUpdatedTime = updatedTime; } return _SendGroupAssignments; }
            set { _SendGroupAssignments = value; }
        }
        
        [ForeignKey("RoleID", typeof(SitePermission))]
        public SortedBindingList<SitePermission> SitePermissions
        {
            get { DateTime updatedTime = _SitePermissionsUpdatedTime; if(DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<SitePermission>(ref updatedTime)) {_SitePermissions = DataStore.GetEntityList<SitePermission>().Filter(EntityField.SitePermission_RoleID, _RoleID); _SitePermissionsUpdatedTime = updatedTime; } return _SitePermissions; }
            set { _SitePermissions = value; }
        }
        
        [ForeignKey("RoleID", typeof(SystemPermission))]
        public SortedBindingList<SystemPermission> SystemPermissions
        {
            get { DateTime updatedTime = _SystemPermissionsUpdatedTime; if(DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<SystemPermission>(ref updatedTime)) {_SystemPermissions = DataStore.GetEntityList<SystemPermission>().Filter(EntityField.SystemPermission_RoleID, _RoleID); _SystemPermissionsUpdatedTime = updatedTime; } return _SystemPermissions; }
            set { _SystemPermissions = value; }
        }
        
        [ForeignKey("RoleID", typeof(UserRole))]
        public SortedBindingList<UserRole> UserRoles
        {
            // Loads the UserRole rows pointing at this role using the same refresh-time check as
            // the other child lists.
            get { DateTime updatedTime = _UserRolesUpdatedTime; if(DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<UserRole>(ref updatedTime)) {_UserRoles = DataStore.GetEntityList<UserRole>().Filter(EntityField.UserRole_RoleID, _RoleID); _UserRolesUpdatedTime = updatedTime; } return _UserRoles; }
            set { _UserRoles = value; }
        }
        
        [ForeignKey("RoleID", typeof(ViewLayoutPermission))]
        public SortedBindingList<ViewLayoutPermission> ViewLayoutPermissions
        {
            // Last of the child lists; like the rest, each reload produces a new list instance
            // rather than updating the old one.
            get { DateTime updatedTime = _ViewLayoutPermissionsUpdatedTime; if(DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<ViewLayoutPermission>(ref updatedTime)) {_ViewLayoutPermissions = DataStore.GetEntityList<ViewLayoutPermission>().Filter(EntityField.ViewLayoutPermission_RoleID, _RoleID); _ViewLayoutPermissionsUpdatedTime = updatedTime; } return _ViewLayoutPermissions; }
            set { _ViewLayoutPermissions = value; }
        }
        


        #endregion

        #region Equality Methods

        /// <summary>
        /// Compares the eight column values through their properties; a null or non-Role argument
        /// returns false, and child lists and the PasswordRule object are never compared.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            Role comparedTo = obj as Role;
            if (comparedTo != null)
            {
 				if (this.RoleID != comparedTo.RoleID) return false; 
				if (this.RoleName != comparedTo.RoleName) return false; 
				if (this.Description != comparedTo.Description) return false; 
				if (this.Administrator != comparedTo.Administrator) return false; 
				if (this.DateTimeAdded != comparedTo.DateTimeAdded) return false; 
				if (this.ActiveDirectoryRole != comparedTo.ActiveDirectoryRole) return false; 
				if (this.IsDeleted != comparedTo.IsDeleted) return false; 
				if (this.PasswordRuleID != comparedTo.PasswordRuleID) return false; 
                // When all eight columns match, the result depends on custom fields only if
                // includeCustomFields is true; otherwise it is true.
                return includeCustomFields ? this.AreCustomFieldsEqual(obj) : true;
            }
            else
                return false;
        }

        #endregion


        #region ITeldaliaTreeNode Members

        /// <summary>
        /// Tree label; reflects RoleName live, so renaming the role changes the displayed text.
        /// </summary>
        public string DisplayText
        {
            get { return RoleName; }
        }

        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Role;
        }

        /// <summary>
        /// The image type always matches the node type, so every role node uses the Role image.
        /// </summary>
        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();

        }

        /// <summary>
        /// Not initialized, so ChildNodes returns null until a caller assigns a list.
        /// </summary>
        SortedBindingList<ITeldaliaTreeNode> childNodes;
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return childNodes;
            }
            set
            {
                childNodes = value;
            }
        }

        /// <summary>
        /// Set by whoever builds the tree; the entity itself never assigns it.
        /// </summary>
        public ITeldaliaTreeNode ParentNode { get; set; }

        #endregion

        #region IPrivilegeOwner

        /// <summary>
        /// Privilege-owner name is the role name, not a separate field.
        /// </summary>
        public string Name { get { return RoleName; } }
        public PrivilegeOwnerType OwnerType { get { return PrivilegeOwnerType.Role; } }
        /// <summary>
        /// Mirrors the Administrator column, so toggling that property changes privilege checks
        /// immediately.
        /// </summary>
        public bool IsAdministrator { get { return Administrator; } }
        #endregion
    }
}
