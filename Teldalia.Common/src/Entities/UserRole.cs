/*
 * Maps one row of the UserRoles table, a link between a User key and a Role key, to an editable
 * entity. Rows are read from an IDataReader, edits pass through setters that keep per-field change
 * flags and EntityChanged, and ISerializable carries the keys and EntityChanged. The User and Role
 * objects are looked up lazily from DataStore and cached with a lookup time. Changing a key or
 * calling ResetRelatedRefreshTimes clears that time. RoleName and UserName read through those
 * cached lookups.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
  [TableName("UserRoles")]
  [Serializable]
  public partial class UserRole: TeldaliaBase, INotifyPropertyChanged, ISerializable
  {
    public const string TypeName = "UserRole";

    private int _UserRoleID;
    private bool _UserRoleIDChanged;
    private int _UserID;
    private bool _UserIDChanged;
    [NonSerialized]
    private User _User;
    private int _RoleID;
    private bool _RoleIDChanged;
    [NonSerialized]
    private Role _Role;
    private DateTime _UserUpdatedTime = DateTime.MinValue;
    private DateTime _RoleUpdatedTime = DateTime.MinValue;

    public override EntityType EntityType
    {
      get
      {
        return EntityType.UserRole;
      }
    }

    public UserRole()
    {
      CustomConstructor();
    }

    /// <summary>
    /// Both keys are set directly, so the new link carries no change flags for them.
    /// </summary>
    public UserRole(int __UserID, int __RoleID)
    {
      CustomConstructor();
      _UserID = __UserID;
      _RoleID = __RoleID;
    }

    public UserRole(SerializationInfo info, StreamingContext context)
    {
      // Keys that GetObjectData omitted because they were 0 stay 0. A value that fails to convert
      // is swallowed for that field alone.
      Dictionary<string, object> values = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
      {
        values[entry.Name] = entry.Value;
      }
      try
      {
        if (values.ContainsKey("UserRoleID"))
          _UserRoleID = (int)Convert.ChangeType(values["UserRoleID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("UserID"))
          _UserID = (int)Convert.ChangeType(values["UserID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("RoleID"))
          _RoleID = (int)Convert.ChangeType(values["RoleID"], typeof(int));
      }
      catch
      {
      }
      // Restoring comes before ResetChangeFlags, which also clears EntityChanged, so the
      // serialized EntityChanged is applied last. It must be present, because it is read without a
      // ContainsKey check.
      RestoreCustomObjectData(values);
      ResetChangeFlags();
      EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Only non-zero keys are written. An unsaved link with UserRoleID 0 sends just UserID,
      // RoleID and EntityChanged.
      if (_UserRoleID != 0)
        info.AddValue("UserRoleID", _UserRoleID);
      if (_UserID != 0)
        info.AddValue("UserID", _UserID);
      if (_RoleID != 0)
        info.AddValue("RoleID", _RoleID);
      info.AddValue("EntityChanged", EntityChanged);
      GetCustomObjectData(info, context);
    }

    public override void LoadFromDataReader(IDataReader dr)
    {
      try
      {
        // A missing column or a failed int cast leaves that field unchanged.
        _UserRoleID = (int)dr["UserRoleID"];
      }
      catch
      {
      }
      try
      {
        _UserID = (int)dr["UserID"];
      }
      catch
      {
      }
      try
      {
        _RoleID = (int)dr["RoleID"];
      }
      catch
      {
      }
      CustomLoadFromReader();
    }

    public override void ResetRelatedRefreshTimes()
    {
      // Both lookup times go back to DateTime.MinValue for the next User and Role reads.
      _UserUpdatedTime = DateTime.MinValue;
      _RoleUpdatedTime = DateTime.MinValue;
      ResetCustomRelatedRefreshTimes();
    }

    public override int ID
    {
      get
      {
        return _UserRoleID;
      }
      set
      {
        // Assignable only while the key is 0 or negative; a second set on a saved link throws. No
        // IsEditable check or change flag applies here.
        if (_UserRoleID <= 0)
        {
          _UserRoleID = value;
          OnIdChanged(value);
          return;
        }
        throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "UserRole", "attempt to change ID value");
      }
    }

    public UserRole Clone()
    {
      return (UserRole)base.Clone();
    }

    public override void ResetChangeFlags()
    {
      _ResetChangeFlags();
      ResetCustomChangeFlags();
    }

    private void _ResetChangeFlags()
    {
      EntityChanged = false;
      _UserRoleIDChanged = false;
      _UserIDChanged = false;
      _RoleIDChanged = false;
    }

    [Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
    public int UserRoleID
    {
      get
      {
        return _UserRoleID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_UserRoleID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("UserRoleID", _UserRoleID, value);
          EntityChanged = true;
          _UserRoleID = value;
          _UserRoleIDChanged = true;
          OnPropertyChanged("UserRoleID");
        }
      }
    }

    public bool UserRoleIDChanged()
    {
      return _UserRoleIDChanged;
    }

    [Data.DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
    public int UserID
    {
      get
      {
        return _UserID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_UserID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("UserID", _UserID, value);
          EntityChanged = true;
          _UserID = value;
          _UserIDChanged = true;
          // A new key clears the lookup time. A key of 0 also drops the cached User, since the
          // getter loads nothing for keys at or below 0.
          _UserUpdatedTime = DateTime.MinValue;
          if (value == 0)
            _User = null;
          OnPropertyChanged("UserID");
        }
      }
    }

    public bool UserIDChanged()
    {
      return _UserIDChanged;
    }

    [ForeignKey("UserID", typeof(User))]
    public User User
    {
      get
      {
        DateTime updatedTime = _UserUpdatedTime;
        // Reloads only with a store, a positive key and a change reported by
        // CheckEntityChangedTime, which also supplies the time kept for the next check.
        if (DataStore != null && _UserID > 0 && this.CheckEntityChangedTime<User>(ref updatedTime))
        {
          _User = DataStore.FindEntityByID<User>(_UserID);
          _UserUpdatedTime = updatedTime;
        }
        return _User;
      }
      set
      {
        // Caches the object, then routes its ID, or 0 for null, through the checked UserID setter.
        _User = value;
        UserID = value == null ? 0 : value.ID;
      }
    }

    [Data.DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Role), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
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
          // Same rule as UserID: a new key resets the Role lookup time, and 0 also drops the
          // cached Role.
          _RoleUpdatedTime = DateTime.MinValue;
          if (value == 0)
            _Role = null;
          OnPropertyChanged("RoleID");
        }
      }
    }

    public bool RoleIDChanged()
    {
      return _RoleIDChanged;
    }

    [ForeignKey("RoleID", typeof(Role))]
    public Role Role
    {
      get
      {
        DateTime updatedTime = _RoleUpdatedTime;
        if (DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<Role>(ref updatedTime))
        {
          _Role = DataStore.FindEntityByID<Role>(_RoleID);
          _RoleUpdatedTime = updatedTime;
        }
        return _Role;
      }
      set
      {
        _Role = value;
        RoleID = value == null ? 0 : value.ID;
      }
    }

    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      UserRole other = obj as UserRole;
      if (other == null)
        return false;
      // Equality uses the three key columns only, not the loaded User or Role.
      if (UserRoleID != other.UserRoleID || UserID != other.UserID || RoleID != other.RoleID)
        return false;
      if (!includeCustomFields)
        return true;
      return AreCustomFieldsEqual(obj);
    }

    public string RoleName
    {
      get
      {
        // Goes through the Role getter, so reading the name can trigger a store lookup and needs
        // that getter to return an object.
        return this.Role.RoleName;
      }
    }

    public string UserName
    {
      get
      {
        // Works like RoleName, through the User getter.
        return this.User.UserName;
      }
    }
  }
}
