/*
 * Maps one row of the UserSettings table, an attribute/value string pair owned by a User key, to
 * an editable entity. The entity also serves as a setting through IRelatedSetting and ISetting.
 * Rows come from an IDataReader, and edits pass through setters that keep per-field change flags,
 * EntityChanged and optional field tracking. ISerializable carries the non-empty fields plus
 * EntityChanged. The owning User is looked up lazily from DataStore and cached with a lookup time.
 * Changing UserID or calling ResetRelatedRefreshTimes clears that time.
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
  [TableName("UserSettings")]
  [Serializable]
  public partial class UserSetting: TeldaliaBase, INotifyPropertyChanged, ISerializable, IRelatedSetting, ISetting
  {
    public const string TypeName = "UserSetting";
    /// <summary>
    /// These constants match the FieldLength values on the Attribute (100) and Value (255) columns
    /// below.
    /// </summary>
    public const int MaxLengthAttribute = 100;
    public const int MaxLengthValue = 255;

    private int _UserSettingID;
    private bool _UserSettingIDChanged;
    private int _UserID;
    private bool _UserIDChanged;
    [NonSerialized]
    private User _User;
    private bool _AttributeChanged;
    private bool _ValueChanged;
    private DateTime _UserUpdatedTime = DateTime.MinValue;
    /// <summary>
    /// Strings start empty rather than null. Empty is the value GetObjectData leaves out and the
    /// value the reader gives a NULL Value.
    /// </summary>
    private string _Attribute = string.Empty;
    private string _Value = string.Empty;

    public override EntityType EntityType
    {
      get
      {
        return EntityType.UserSetting;
      }
    }

    public UserSetting()
    {
      CustomConstructor();
    }

    /// <summary>
    /// Fields are set directly, so none of the three values is flagged as changed.
    /// </summary>
    public UserSetting(int __UserID, string __Attribute, string __Value)
    {
      CustomConstructor();
      _UserID = __UserID;
      _Attribute = __Attribute;
      _Value = __Value;
    }

    public UserSetting(SerializationInfo info, StreamingContext context)
    {
      // Field initializers run before this body, so an omitted key keeps its initial value: 0 for
      // the IDs, and the empty string for Attribute and Value.
      Dictionary<string, object> values = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
      {
        values[entry.Name] = entry.Value;
      }
      try
      {
        if (values.ContainsKey("UserSettingID"))
          _UserSettingID = (int)Convert.ChangeType(values["UserSettingID"], typeof(int));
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
      // Flags are reset after restoring, and EntityChanged is applied last because
      // ResetChangeFlags sets it to false. The key must exist.
      RestoreCustomObjectData(values);
      ResetChangeFlags();
      EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      if (_UserSettingID != 0)
        info.AddValue("UserSettingID", _UserSettingID);
      if (_UserID != 0)
        info.AddValue("UserID", _UserID);
      // Empty strings are skipped and come back as the empty initial value, so a setting with
      // Value "" round-trips unchanged.
      if (_Attribute != string.Empty)
        info.AddValue("Attribute", _Attribute);
      if (_Value != string.Empty)
        info.AddValue("Value", _Value);
      info.AddValue("EntityChanged", EntityChanged);
      GetCustomObjectData(info, context);
    }

    public override void LoadFromDataReader(IDataReader dr)
    {
      // Missing columns and failed casts are swallowed per field. A NULL Attribute fails the
      // string cast and keeps the previous value, while a NULL Value becomes empty.
      try
      {
        _UserSettingID = (int)dr["UserSettingID"];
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
        _Attribute = (string)dr["Attribute"];
      }
      catch
      {
      }
      try
      {
        _Value = dr["Value"] == DBNull.Value ? string.Empty : (string)dr["Value"];
      }
      catch
      {
      }
      CustomLoadFromReader();
    }

    public override void ResetRelatedRefreshTimes()
    {
      // Sets the User lookup time back to DateTime.MinValue for the next User read.
      _UserUpdatedTime = DateTime.MinValue;
      ResetCustomRelatedRefreshTimes();
    }

    public override int ID
    {
      get
      {
        return _UserSettingID;
      }
      set
      {
        // The key is settable only while 0 or negative; assigning again once it is positive
        // throws. Editability and change flags are bypassed here.
        if (_UserSettingID <= 0)
        {
          _UserSettingID = value;
          OnIdChanged(value);
          return;
        }
        throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "UserSetting", "attempt to change ID value");
      }
    }

    public UserSetting Clone()
    {
      return (UserSetting)base.Clone();
    }

    public override void ResetChangeFlags()
    {
      _ResetChangeFlags();
      ResetCustomChangeFlags();
    }

    private void _ResetChangeFlags()
    {
      EntityChanged = false;
      _UserSettingIDChanged = false;
      _UserIDChanged = false;
      _AttributeChanged = false;
      _ValueChanged = false;
    }

    [Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
    public int UserSettingID
    {
      get
      {
        return _UserSettingID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_UserSettingID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("UserSettingID", _UserSettingID, value);
          EntityChanged = true;
          _UserSettingID = value;
          _UserSettingIDChanged = true;
          OnPropertyChanged("UserSettingID");
        }
      }
    }

    public bool UserSettingIDChanged()
    {
      return _UserSettingIDChanged;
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
          // getter never loads for keys at or below 0.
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
        // Loads only with a store, a positive key and a change reported by CheckEntityChangedTime.
        // Otherwise it returns the cached object, which may be null.
        if (DataStore != null && _UserID > 0 && this.CheckEntityChangedTime<User>(ref updatedTime))
        {
          _User = DataStore.FindEntityByID<User>(_UserID);
          _UserUpdatedTime = updatedTime;
        }
        return _User;
      }
      set
      {
        // Caches the object, then passes its ID, or 0 for null, through the checked UserID setter.
        _User = value;
        UserID = value == null ? 0 : value.ID;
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
        // String inequality is ordinal, so a change of case alone counts as a change, and null
        // differs from empty.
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

    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      UserSetting other = obj as UserSetting;
      if (other == null)
        return false;
      // Attribute and Value compare ordinally, the same test the setters use to detect a change.
      if (UserSettingID != other.UserSettingID || UserID != other.UserID || Attribute != other.Attribute || Value != other.Value)
        return false;
      if (!includeCustomFields)
        return true;
      return AreCustomFieldsEqual(obj);
    }

    public int RelatedEntityID
    {
      get
      {
        // Exposes UserID under the related-setting contract. Setting it goes through the UserID
        // setter, so the editability check, change flags and User cache reset all apply.
        return UserID;
      }
      set
      {
        UserID = value;
      }
    }
  }
}
