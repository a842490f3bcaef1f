/*
 * Maps the ActiveDirectoryRoles table to an entity that links a group name to a Role through
 * RoleID. Field values arrive from a data reader or from remoting serialization data, and
 * GetObjectData writes them back out, leaving out zero and empty values so that the deserializing
 * constructor keeps its defaults. Each property setter refuses changes when IsEditable is false,
 * logs old and new values while tracking is on, and sets its own changed flag, EntityChanged and a
 * property-change notice; ResetChangeFlags clears all of these. The Role property fetches the
 * linked Role from DataStore, with _RoleUpdatedTime deciding when to fetch again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using System.ComponentModel;

namespace Teldalia.Common.Entities {
    [Serializable()]
    [TableName("ActiveDirectoryRoles")]

	public class ActiveDirectoryRole : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "ActiveDirectoryRole";
        /// <summary>
        /// Matches the FieldLength of 80 declared on the ActiveDirectoryGroupName column.
        /// </summary>
        public const int MaxLengthActiveDirectoryGroupName = 80;

        private int _ActiveDirectoryRoleID;
        private bool _ActiveDirectoryRoleIDChanged;
        private bool _ActiveDirectoryGroupNameChanged;
        private int _RoleID;
        private bool _RoleIDChanged;
        /// <summary>
        /// GetObjectData never writes the cached Role, so a deserialized copy starts with it null
        /// and gets it back only through the Role getter.
        /// </summary>
        [NonSerialized()] private Role _Role;

        
        public override EntityType EntityType
        { 
            get { return EntityType.ActiveDirectoryRole;} 
        }

        private string _ActiveDirectoryGroupName = String.Empty;

        /// <summary>
        /// Set back to DateTime.MinValue whenever RoleID changes or ResetRelatedRefreshTimes runs,
        /// so the next Role read is not checked against the time of a stale Role.
        /// </summary>
        private DateTime _RoleUpdatedTime = DateTime.MinValue;


        /// <summary>
        /// Constructor
        /// </summary>
        public ActiveDirectoryRole()
            : base()
        {
            CustomConstructor();
        }


        /// <summary>
        /// Constructor - to set all non-nullable fields
        /// </summary>
        public ActiveDirectoryRole(
            string __ActiveDirectoryGroupName, 
            int? __RoleID)
            : base()
        {

            CustomConstructor();

            _ActiveDirectoryGroupName = __ActiveDirectoryGroupName;
            // A null RoleID becomes 0, which the Role getter treats as no role and never looks up.
            _RoleID = __RoleID.GetValueOrDefault();

        }

        /// <summary>
        /// Constructor for de-serialization (entity passes across .NET remoting calls)
        /// </summary>
        public ActiveDirectoryRole(SerializationInfo info, StreamingContext context)
            : base()
        {

            // Entries are copied into a dictionary so each field can be tested by name, because
            // GetObjectData leaves out fields that hold default values.
            var infoDict = new Dictionary<string, object>();
            foreach (var entry in info)
                infoDict[entry.Name] = entry.Value;

            try
            {
                // A missing key or a value that cannot be converted leaves the field at its
                // default, and the empty catch swallows the error.
                if (infoDict.ContainsKey("ActiveDirectoryRoleID"))
                    _ActiveDirectoryRoleID = (int)Convert.ChangeType(infoDict["ActiveDirectoryRoleID"], typeof(int));
            }
            catch
            {

            }
            
            try
            {
                if (infoDict.ContainsKey("ActiveDirectoryGroupName"))
                    _ActiveDirectoryGroupName = (string)Convert.ChangeType(infoDict["ActiveDirectoryGroupName"], typeof(string));
            }
            catch
            {

            }
            
            try
            {
                if (infoDict.ContainsKey("RoleID"))
                    _RoleID = (int)Convert.ChangeType(infoDict["RoleID"], typeof(int));
            }
            catch
            {

            }
            
            // Runs before ResetChangeFlags, so the entity starts with every per-field flag
            // cleared.
            RestoreCustomObjectData(infoDict);

            ResetChangeFlags();
            // EntityChanged is always written by GetObjectData and is read without a key check.
            // It is read after ResetChangeFlags, which clears it together with every per-field
            // flag.
            EntityChanged = (bool) Convert.ChangeType(infoDict["EntityChanged"], typeof(bool));

        }

        /// <summary>
        /// Method to get object data when serialized by .NET remoting
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            // Zero and empty values are not written, and the constructor then leaves those fields
            // at the same defaults; for example RoleID 0 adds no "RoleID" entry and comes back as
            // 0.
            if (_ActiveDirectoryRoleID != 0)
                info.AddValue("ActiveDirectoryRoleID", _ActiveDirectoryRoleID);
            if (_ActiveDirectoryGroupName != string.Empty)
                info.AddValue("ActiveDirectoryGroupName", _ActiveDirectoryGroupName);
            if (_RoleID != 0)
                info.AddValue("RoleID", _RoleID);
            info.AddValue("EntityChanged", EntityChanged);

            GetCustomObjectData(info, context);

        }

        
        /// <summary>
        /// Writes fields directly, bypassing the setters, so no change flags, tracking or notices
        /// fire; each column has its own try, so a missing column or a wrong type keeps that
        /// field's current value. DBNull becomes an empty name or RoleID 0.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            
            try
            {
                _ActiveDirectoryRoleID = (int)dr["ActiveDirectoryRoleID"];
            }
            catch
            {
            }
            
            try
            {
                _ActiveDirectoryGroupName = dr["ActiveDirectoryGroupName"] == DBNull.Value ? string.Empty : (string)dr["ActiveDirectoryGroupName"];
            }
            catch
            {
            }
            
            try
            {
                _RoleID = dr["RoleID"] == DBNull.Value ? 0 : (int)dr["RoleID"];
            }
            catch
            {
            }

            // call custom load from reader
            CustomLoadFromReader();

        }
        
        public override void ResetRelatedRefreshTimes()
        {
            _RoleUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }
        
        /// <summary>
        /// Get/ set ID (unique identifer) field
        /// </summary>
        public override int ID
        {
            get { return _ActiveDirectoryRoleID; }
            set
            {
                // Only an unassigned ID (zero or below) can be set: a new entity with 0 accepts
                // 42, and any later set throws, even with 42 again. Unlike the
                // ActiveDirectoryRoleID setter, this skips IsEditable and the change flags.
                if (_ActiveDirectoryRoleID <= 0)
                {
                    _ActiveDirectoryRoleID = value;
                    OnIdChanged(value);
                }
                else
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "ActiveDirectoryRole", "attempt to change ID value");
            }
        }
        
        /// <summary>
        /// Hides the base Clone to give a typed result; the cast throws if base.Clone returns an
        /// object of another type.
        /// </summary>
        public new ActiveDirectoryRole Clone()
        {
            return (ActiveDirectoryRole)base.Clone();
        }

        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            // call custom
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _ActiveDirectoryRoleIDChanged = false;
            _ActiveDirectoryGroupNameChanged = false;
            _RoleIDChanged = false;
        }

        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int ActiveDirectoryRoleID
        {
            get
            {
                return _ActiveDirectoryRoleID;
            }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                // Assigning the current value does nothing, so flags and notices mark only real
                // changes.
                if (_ActiveDirectoryRoleID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActiveDirectoryRoleID", _ActiveDirectoryRoleID, value);
                    EntityChanged = true;
                    _ActiveDirectoryRoleID = value;
                    _ActiveDirectoryRoleIDChanged = true;
                    OnPropertyChanged("ActiveDirectoryRoleID");
                }
            }
        }

        public bool ActiveDirectoryRoleIDChanged()
        {
            return _ActiveDirectoryRoleIDChanged;
        }

        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 80)]
        public string ActiveDirectoryGroupName
        {
            get
            {
                return _ActiveDirectoryGroupName;
            }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_ActiveDirectoryGroupName != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActiveDirectoryGroupName", _ActiveDirectoryGroupName, value);
                    EntityChanged = true;
                    _ActiveDirectoryGroupName = value;
                    _ActiveDirectoryGroupNameChanged = true;
                    OnPropertyChanged("ActiveDirectoryGroupName");
                }
            }
        }

        public bool ActiveDirectoryGroupNameChanged()
        {
            return _ActiveDirectoryGroupNameChanged;
        }

        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Role), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int RoleID
        {
            get
            {
                return _RoleID;
            }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_RoleID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("RoleID", _RoleID, value);
                    EntityChanged = true;
                    _RoleID = value;
                    _RoleIDChanged = true;
                    // Clearing the refresh time makes the next Role read check again; a value of 0
                    // also drops the cached Role, while a non-zero value keeps the old object
                    // until the getter fetches again.
                    _RoleUpdatedTime = DateTime.MinValue;
                    if (value == 0) _Role = null;
                    OnPropertyChanged("RoleID");
                }
            }
        }

        public bool RoleIDChanged()
        {
            return _RoleIDChanged;
        }

        /// <summary>
        /// Foreign key field for EntityType: Role, Name: Role
        /// </summary>
        [ForeignKey("RoleID", typeof(Role))]
        public Role Role {
            get {
                
                // Works on a copy that CheckEntityChangedTime may update by ref, and stores it
                // only after FindEntityByID returns.
                var updatedTime = _RoleUpdatedTime;
                
                // With no DataStore or a RoleID of 0 or below, the getter returns whatever _Role
                // already holds, for example a Role assigned through the setter.
                if (DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<Role>(ref updatedTime))
                {
                    _Role = DataStore.FindEntityByID<Role>(_RoleID);
                    
                    _RoleUpdatedTime = updatedTime;
                }
                
                return _Role;
                
            }
            set {
                // _Role is set first because the RoleID setter may clear it; assigning a Role with
                // ID 7 stores it and sets RoleID to 7, and assigning null sets RoleID to 0 and
                // clears the cache.
                _Role = value;
                RoleID = value == null ? 0 : value.ID;
            }
        }
        
        /// <summary>
        /// Compares only the three column values through their getters, not the cached Role
        /// objects; custom fields count only when includeCustomFields is true, and any object that
        /// is not an ActiveDirectoryRole gives false.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            var item = obj as ActiveDirectoryRole;
            if (item != null)
            {
                
                if (ActiveDirectoryRoleID == item.ActiveDirectoryRoleID 
                    && ActiveDirectoryGroupName == item.ActiveDirectoryGroupName
                    && RoleID == item.RoleID)
                {
                    if (!includeCustomFields)
                        return true;
                    return AreCustomFieldsEqual(obj);
                }
                
                return false;
                
            }
            return false;
        }
        
    }
}
