using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
  [TableName("SystemPermissions")]
  [Serializable]
  public partial class SystemPermission : TeldaliaBase, INotifyPropertyChanged, ISerializable
  {
    public const string TypeName = "SystemPermission";

    /// <summary>
    /// PrivLevel values of an allow/deny permission row; Inherited takes the level of the roles.
    /// </summary>
    public const int PrivilegeLevelAllow = 1;
    public const int PrivilegeLevelDeny = 0;
    public const int PrivilegeLevelInherited = -1;

    private int _SystemPermissionID;
    private bool _SystemPermissionIDChanged;
    private int _RoleID;
    private bool _RoleIDChanged;
    [NonSerialized]
    private Role _Role;
    private DateTime _RoleUpdatedTime = DateTime.MinValue;
    private int _UserID;
    private bool _UserIDChanged;
    [NonSerialized]
    private User _User;
    private DateTime _UserUpdatedTime = DateTime.MinValue;
    private int _PermissionID;
    private bool _PermissionIDChanged;
    [NonSerialized]
    private Permission _Permission;
    private DateTime _PermissionUpdatedTime = DateTime.MinValue;
    private int _PrivLevel;
    private bool _PrivLevelChanged;

    public override EntityType EntityType
    {
      get { return EntityType.SystemPermission; }
    }

    public SystemPermission()
    {
      CustomConstructor();
    }

    /// <summary>
    /// A missing or unconvertible value keeps its default. The EntityChanged entry is required.
    /// </summary>
    public SystemPermission(SerializationInfo info, StreamingContext context)
    {
      Dictionary<string, object> values = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
      {
        values[entry.Name] = entry.Value;
      }
      try
      {
        if (values.ContainsKey("SystemPermissionID"))
          _SystemPermissionID = (int)Convert.ChangeType(values["SystemPermissionID"], typeof(int));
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
        if (values.ContainsKey("PermissionID"))
          _PermissionID = (int)Convert.ChangeType(values["PermissionID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("PrivLevel"))
          _PrivLevel = (int)Convert.ChangeType(values["PrivLevel"], typeof(int));
      }
      catch
      {
      }
      RestoreCustomObjectData(values);
      ResetChangeFlags();
      EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      if (_SystemPermissionID != 0)
        info.AddValue("SystemPermissionID", _SystemPermissionID);
      if (_RoleID != 0)
        info.AddValue("RoleID", _RoleID);
      if (_UserID != 0)
        info.AddValue("UserID", _UserID);
      if (_PermissionID != 0)
        info.AddValue("PermissionID", _PermissionID);
      if (_PrivLevel != 0)
        info.AddValue("PrivLevel", _PrivLevel);
      info.AddValue("EntityChanged", EntityChanged);
      GetCustomObjectData(info, context);
    }

    /// <summary>
    /// Each column is read on its own; a missing or invalid column leaves that field unchanged.
    /// </summary>
    public override void LoadFromDataReader(IDataReader dr)
    {
      try
      {
        _SystemPermissionID = (int)dr["SystemPermissionID"];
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
      try
      {
        _UserID = (int)dr["UserID"];
      }
      catch
      {
      }
      try
      {
        _PermissionID = (int)dr["PermissionID"];
      }
      catch
      {
      }
      try
      {
        _PrivLevel = (int)dr["PrivLevel"];
      }
      catch
      {
      }
      CustomLoadFromReader();
    }

    public override void ResetRelatedRefreshTimes()
    {
      _RoleUpdatedTime = DateTime.MinValue;
      _UserUpdatedTime = DateTime.MinValue;
      _PermissionUpdatedTime = DateTime.MinValue;
      ResetCustomRelatedRefreshTimes();
    }

    public override int ID
    {
      get
      {
        return _SystemPermissionID;
      }
      // The ID can be set once, while it is 0 or negative; reassigning it throws.
      set
      {
        if (_SystemPermissionID <= 0)
        {
          _SystemPermissionID = value;
          OnIdChanged(value);
          return;
        }
        throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, TypeName, "attempt to change ID value");
      }
    }

    public SystemPermission Clone()
    {
      return (SystemPermission)base.Clone();
    }

    public override void ResetChangeFlags()
    {
      EntityChanged = false;
      _SystemPermissionIDChanged = false;
      _RoleIDChanged = false;
      _UserIDChanged = false;
      _PermissionIDChanged = false;
      _PrivLevelChanged = false;
      ResetCustomChangeFlags();
    }

    [Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
    public int SystemPermissionID
    {
      get
      {
        return _SystemPermissionID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_SystemPermissionID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("SystemPermissionID", _SystemPermissionID, value);
          EntityChanged = true;
          _SystemPermissionID = value;
          _SystemPermissionIDChanged = true;
          OnPropertyChanged("SystemPermissionID");
        }
      }
    }

    public bool SystemPermissionIDChanged()
    {
      return _SystemPermissionIDChanged;
    }

    [Data.DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Role), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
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
        // The cache is set before the ID, because setting the ID to 0 clears it.
        _Role = value;
        RoleID = value == null ? 0 : value.ID;
      }
    }

    [Data.DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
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
        if (DataStore != null && _UserID > 0 && this.CheckEntityChangedTime<User>(ref updatedTime))
        {
          _User = DataStore.FindEntityByID<User>(_UserID);
          _UserUpdatedTime = updatedTime;
        }
        return _User;
      }
      set
      {
        // The cache is set before the ID, because setting the ID to 0 clears it.
        _User = value;
        UserID = value == null ? 0 : value.ID;
      }
    }

    [Data.DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Permission), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
    public int PermissionID
    {
      get
      {
        return _PermissionID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_PermissionID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("PermissionID", _PermissionID, value);
          EntityChanged = true;
          _PermissionID = value;
          _PermissionIDChanged = true;
          _PermissionUpdatedTime = DateTime.MinValue;
          if (value == 0)
            _Permission = null;
          OnPropertyChanged("PermissionID");
        }
      }
    }

    public bool PermissionIDChanged()
    {
      return _PermissionIDChanged;
    }

    [ForeignKey("PermissionID", typeof(Permission))]
    public Permission Permission
    {
      get
      {
        DateTime updatedTime = _PermissionUpdatedTime;
        if (DataStore != null && _PermissionID > 0 && this.CheckEntityChangedTime<Permission>(ref updatedTime))
        {
          _Permission = DataStore.FindEntityByID<Permission>(_PermissionID);
          _PermissionUpdatedTime = updatedTime;
        }
        return _Permission;
      }
      set
      {
        // The cache is set before the ID, because setting the ID to 0 clears it.
        _Permission = value;
        PermissionID = value == null ? 0 : value.ID;
      }
    }

    [Data.DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = false)]
    public int PrivLevel
    {
      get
      {
        return _PrivLevel;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_PrivLevel != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("PrivLevel", _PrivLevel, value);
          EntityChanged = true;
          _PrivLevel = value;
          _PrivLevelChanged = true;
          OnPropertyChanged("PrivLevel");
        }
      }
    }

    public bool PrivLevelChanged()
    {
      return _PrivLevelChanged;
    }

    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      SystemPermission other = obj as SystemPermission;
      if (other == null)
        return false;
      if (SystemPermissionID != other.SystemPermissionID || RoleID != other.RoleID || UserID != other.UserID || PermissionID != other.PermissionID || PrivLevel != other.PrivLevel)
        return false;
      if (!includeCustomFields)
        return true;
      return AreCustomFieldsEqual(obj);
    }
  }
}
