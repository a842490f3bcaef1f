using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
  [TableName("DeviceSettings")]
  [Serializable]
  public partial class DeviceSetting : TeldaliaBase, IRelatedSetting, ISetting, INotifyPropertyChanged, ISerializable
  {
    public const string TypeName = "DeviceSetting";

    private int _DeviceSettingID;
    private bool _DeviceSettingIDChanged;
    private int _DeviceID;
    private bool _DeviceIDChanged;
    [NonSerialized]
    private Device _Device;
    private DateTime _DeviceUpdatedTime = DateTime.MinValue;
    private string _Attribute = String.Empty;
    private bool _AttributeChanged;
    private string _Value = String.Empty;
    private bool _ValueChanged;

    public override EntityType EntityType
    {
      get { return EntityType.DeviceSetting; }
    }

    public DeviceSetting()
    {
      CustomConstructor();
    }

    public DeviceSetting(int __DeviceID, string __Attribute, string __Value)
    {
      CustomConstructor();
      _DeviceID = __DeviceID;
      _Attribute = __Attribute;
      _Value = __Value;
    }

    /// <summary>
    /// A missing or unconvertible value keeps its default. The EntityChanged entry is required.
    /// </summary>
    public DeviceSetting(SerializationInfo info, StreamingContext context)
    {
      Dictionary<string, object> values = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
      {
        values[entry.Name] = entry.Value;
      }
      try
      {
        if (values.ContainsKey("DeviceSettingID"))
          _DeviceSettingID = (int)Convert.ChangeType(values["DeviceSettingID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("DeviceID"))
          _DeviceID = (int)Convert.ChangeType(values["DeviceID"], typeof(int));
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
      if (_DeviceSettingID != 0)
        info.AddValue("DeviceSettingID", _DeviceSettingID);
      if (_DeviceID != 0)
        info.AddValue("DeviceID", _DeviceID);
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
        _DeviceSettingID = (int)dr["DeviceSettingID"];
      }
      catch
      {
      }
      try
      {
        _DeviceID = (int)dr["DeviceID"];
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
      _DeviceUpdatedTime = DateTime.MinValue;
      ResetCustomRelatedRefreshTimes();
    }

    public override int ID
    {
      get
      {
        return _DeviceSettingID;
      }
      // The ID can be set once, while it is 0 or negative; reassigning it throws.
      set
      {
        if (_DeviceSettingID <= 0)
        {
          _DeviceSettingID = value;
          OnIdChanged(value);
          return;
        }
        throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, TypeName, "attempt to change ID value");
      }
    }

    public DeviceSetting Clone()
    {
      return (DeviceSetting)base.Clone();
    }

    public override void ResetChangeFlags()
    {
      EntityChanged = false;
      _DeviceSettingIDChanged = false;
      _DeviceIDChanged = false;
      _AttributeChanged = false;
      _ValueChanged = false;
      ResetCustomChangeFlags();
    }

    [Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
    public int DeviceSettingID
    {
      get
      {
        return _DeviceSettingID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_DeviceSettingID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("DeviceSettingID", _DeviceSettingID, value);
          EntityChanged = true;
          _DeviceSettingID = value;
          _DeviceSettingIDChanged = true;
          OnPropertyChanged("DeviceSettingID");
        }
      }
    }

    public bool DeviceSettingIDChanged()
    {
      return _DeviceSettingIDChanged;
    }

    [Data.DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
    public int DeviceID
    {
      get
      {
        return _DeviceID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_DeviceID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("DeviceID", _DeviceID, value);
          EntityChanged = true;
          _DeviceID = value;
          _DeviceIDChanged = true;
          _DeviceUpdatedTime = DateTime.MinValue;
          if (value == 0)
            _Device = null;
          OnPropertyChanged("DeviceID");
        }
      }
    }

    public bool DeviceIDChanged()
    {
      return _DeviceIDChanged;
    }

    [ForeignKey("DeviceID", typeof(Device))]
    public Device Device
    {
      get
      {
        DateTime updatedTime = _DeviceUpdatedTime;
        if (DataStore != null && _DeviceID > 0 && this.CheckEntityChangedTime<Device>(ref updatedTime))
        {
          _Device = DataStore.FindEntityByID<Device>(_DeviceID);
          _DeviceUpdatedTime = updatedTime;
        }
        return _Device;
      }
      set
      {
        // The cache is set before the ID, because setting the ID to 0 clears it.
        _Device = value;
        DeviceID = value == null ? 0 : value.ID;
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
      get { return DeviceID; }
      set { DeviceID = value; }
    }

    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      DeviceSetting other = obj as DeviceSetting;
      if (other == null)
        return false;
      if (DeviceSettingID != other.DeviceSettingID || DeviceID != other.DeviceID || Attribute != other.Attribute || Value != other.Value)
        return false;
      if (!includeCustomFields)
        return true;
      return AreCustomFieldsEqual(obj);
    }
  }
}
