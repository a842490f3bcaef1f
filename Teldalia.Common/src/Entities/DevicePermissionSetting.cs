using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
  [TableName("DevicePermissionSettings")]
  [Serializable]
  public partial class DevicePermissionSetting : TeldaliaBase, IRelatedSetting, ISetting, INotifyPropertyChanged, ISerializable
  {
    public const string TypeName = "DevicePermissionSetting";

    private int _DevicePermissionSettingID;
    private bool _DevicePermissionSettingIDChanged;
    private int _DevicePermissionID;
    private bool _DevicePermissionIDChanged;
    [NonSerialized]
    private DevicePermission _DevicePermission;
    private DateTime _DevicePermissionUpdatedTime = DateTime.MinValue;
    private string _Attribute = String.Empty;
    private bool _AttributeChanged;
    private string _Value = String.Empty;
    private bool _ValueChanged;

    public override EntityType EntityType
    {
      get { return EntityType.DevicePermissionSetting; }
    }

    public DevicePermissionSetting()
    {
      CustomConstructor();
    }

    /// <summary>
    /// A missing or unconvertible value keeps its default. The EntityChanged entry is required.
    /// </summary>
    public DevicePermissionSetting(SerializationInfo info, StreamingContext context)
    {
      Dictionary<string, object> values = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
      {
        values[entry.Name] = entry.Value;
      }
      try
      {
        if (values.ContainsKey("DevicePermissionSettingID"))
          _DevicePermissionSettingID = (int)Convert.ChangeType(values["DevicePermissionSettingID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("DevicePermissionID"))
          _DevicePermissionID = (int)Convert.ChangeType(values["DevicePermissionID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("Attribute"))
          _Attribute = (string)Convert.ChangeType(values["Attribute"], typeof(string));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("Value"))
          _Value = (string)Convert.ChangeType(values["Value"], typeof(string));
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
      if (_DevicePermissionSettingID != 0)
        info.AddValue("DevicePermissionSettingID", _DevicePermissionSettingID);
      if (_DevicePermissionID != 0)
        info.AddValue("DevicePermissionID", _DevicePermissionID);
      if (_Attribute != String.Empty)
        info.AddValue("Attribute", _Attribute);
      if (_Value != String.Empty)
        info.AddValue("Value", _Value);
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
        _DevicePermissionSettingID = (int)dr["DevicePermissionSettingID"];
      }
      catch
      {
      }
      try
      {
        _DevicePermissionID = (int)dr["DevicePermissionID"];
      }
      catch
      {
      }
      try
      {
        _Attribute = dr["Attribute"] == DBNull.Value ? String.Empty : (string)dr["Attribute"];
      }
      catch
      {
      }
      try
      {
        _Value = dr["Value"] == DBNull.Value ? String.Empty : (string)dr["Value"];
      }
      catch
      {
      }
      CustomLoadFromReader();
    }

    public override void ResetRelatedRefreshTimes()
    {
      _DevicePermissionUpdatedTime = DateTime.MinValue;
      ResetCustomRelatedRefreshTimes();
    }

    public override int ID
    {
      get
      {
        return _DevicePermissionSettingID;
      }
      // The ID can be set once, while it is 0 or negative; reassigning it throws.
      set
      {
        if (_DevicePermissionSettingID <= 0)
        {
          _DevicePermissionSettingID = value;
          OnIdChanged(value);
          return;
        }
        throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, TypeName, "attempt to change ID value");
      }
    }

    public DevicePermissionSetting Clone()
    {
      return (DevicePermissionSetting)base.Clone();
    }

    public override void ResetChangeFlags()
    {
      EntityChanged = false;
      _DevicePermissionSettingIDChanged = false;
      _DevicePermissionIDChanged = false;
      _AttributeChanged = false;
      _ValueChanged = false;
      ResetCustomChangeFlags();
    }

    [Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
    public int DevicePermissionSettingID
    {
      get
      {
        return _DevicePermissionSettingID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_DevicePermissionSettingID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("DevicePermissionSettingID", _DevicePermissionSettingID, value);
          EntityChanged = true;
          _DevicePermissionSettingID = value;
          _DevicePermissionSettingIDChanged = true;
          OnPropertyChanged("DevicePermissionSettingID");
        }
      }
    }

    public bool DevicePermissionSettingIDChanged()
    {
      return _DevicePermissionSettingIDChanged;
    }

    [Data.DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(DevicePermission), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
    public int DevicePermissionID
    {
      get
      {
        return _DevicePermissionID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_DevicePermissionID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("DevicePermissionID", _DevicePermissionID, value);
          EntityChanged = true;
          _DevicePermissionID = value;
          _DevicePermissionIDChanged = true;
          _DevicePermissionUpdatedTime = DateTime.MinValue;
          if (value == 0)
            _DevicePermission = null;
          OnPropertyChanged("DevicePermissionID");
        }
      }
    }

    public bool DevicePermissionIDChanged()
    {
      return _DevicePermissionIDChanged;
    }

    [ForeignKey("DevicePermissionID", typeof(DevicePermission))]
    public DevicePermission DevicePermission
    {
      get
      {
        DateTime updatedTime = _DevicePermissionUpdatedTime;
        if (DataStore != null && _DevicePermissionID > 0 && this.CheckEntityChangedTime<DevicePermission>(ref updatedTime))
        {
          _DevicePermission = DataStore.FindEntityByID<DevicePermission>(_DevicePermissionID);
          _DevicePermissionUpdatedTime = updatedTime;
        }
        return _DevicePermission;
      }
      set
      {
        // The cache is set before the ID, because setting the ID to 0 clears it.
        _DevicePermission = value;
        DevicePermissionID = value == null ? 0 : value.ID;
      }
    }

    [Data.DataColumn(ColIndex = 2, SqlDataType = SqlDbType.VarChar, AllowNull = false, FieldLength = 100)]
    public string Attribute
    {
      get
      {
        return _Attribute;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_Attribute != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("Attribute", _Attribute, value);
          EntityChanged = true;
          _Attribute = value;
          _AttributeChanged = true;
          OnPropertyChanged("Attribute");
        }
      }
    }

    public bool AttributeChanged()
    {
      return _AttributeChanged;
    }

    [Data.DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 255)]
    public string Value
    {
      get
      {
        return _Value;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_Value != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("Value", _Value, value);
          EntityChanged = true;
          _Value = value;
          _ValueChanged = true;
          OnPropertyChanged("Value");
        }
      }
    }

    public bool ValueChanged()
    {
      return _ValueChanged;
    }

    public int RelatedEntityID
    {
      get { return DevicePermissionID; }
      set { DevicePermissionID = value; }
    }

    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      DevicePermissionSetting other = obj as DevicePermissionSetting;
      if (other == null)
        return false;
      if (DevicePermissionSettingID != other.DevicePermissionSettingID || DevicePermissionID != other.DevicePermissionID || Attribute != other.Attribute || Value != other.Value)
        return false;
      if (!includeCustomFields)
        return true;
      return AreCustomFieldsEqual(obj);
    }
  }
}
