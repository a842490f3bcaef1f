/*
 * Holds one default user setting (an identity, an attribute name and its value) and maps it to the
 * DefaultUserSettings table through the DataColumn attributes. Rows arrive through
 * LoadFromDataReader, and ISerializable round trips go through GetObjectData and the serialization
 * constructor. Property setters require IsEditable, log the old and new value when tracking is on,
 * then set EntityChanged and a per-field flag and raise PropertyChanged. ResetChangeFlags clears
 * all of those flags, and each step also calls a matching custom hook.
 */
#pragma warning disable CS1570

using System;
using System.Data;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Teldalia.Common.Entities
{
  [Serializable()]
  [TableName("DefaultUserSettings")]
  public class DefaultUserSetting : TeldaliaBase, ISetting, INotifyPropertyChanged, ISerializable
  {
    public const string TypeName = "DefaultUserSetting";
    /// <summary>
    /// Used as the FieldLength of the Attribute column below, as MaxLengthValue is for the Value
    /// column.
    /// </summary>
    public const int MaxLengthAttribute = 100;
    public const int MaxLengthValue = 255;
    #region Entity Data
    private int _DefaultUserSettingID;
    private bool _DefaultUserSettingIDChanged;
    /// <summary>
    /// Strings start as string.Empty, so the serialization code below can treat empty as the
    /// default and omit it.
    /// </summary>
    private string _Attribute = string.Empty;
    private bool _AttributeChanged;
    private string _Value = string.Empty;
    private bool _ValueChanged;
    public override EntityType EntityType
    {
      get
      {
        return Entities.EntityType.DefaultUserSetting;
      }
    }

    #endregion

    #region Constructors
    public DefaultUserSetting()
    {
      CustomConstructor();
    }

    /// <summary>
    /// Writes the fields directly instead of using the setters, so no change flags or
    /// PropertyChanged events come from construction; CustomConstructor runs before the values are
    /// assigned.
    /// </summary>
    public DefaultUserSetting(string __Attribute, string __Value)
    {
      CustomConstructor();
      _Attribute = __Attribute;
      _Value = __Value;
    }
    #endregion

    #region Serialization Constructor
    public DefaultUserSetting(SerializationInfo info, StreamingContext context)
    {
      // Copies the entries into a dictionary so each field can be checked for presence first; a
      // missing or unconvertible field keeps its initial value.
      Dictionary<string, object> entries = new Dictionary<string, object>();
      foreach (SerializationEntry sEntry in info)
      {
        entries[sEntry.Name] = sEntry.Value;
      }

      try
      {
        if (entries.ContainsKey("DefaultUserSettingID"))
        {
          _DefaultUserSettingID = (int)Convert.ChangeType(entries["DefaultUserSettingID"], typeof(int));
        }
      }
      catch { }

      try
      {
        if (entries.ContainsKey("Attribute"))
        {
          _Attribute = (string)Convert.ChangeType(entries["Attribute"], typeof(string));
        }
      }
      catch { }

      try
      {
        if (entries.ContainsKey("Value"))
        {
          _Value = (string)Convert.ChangeType(entries["Value"], typeof(string));
        }
      }
      catch { }

      // Unlike the fields above, EntityChanged is read without a presence check, so data lacking
      // that entry makes this constructor throw.
      bool entityChanged = (Boolean)Convert.ChangeType(entries["EntityChanged"], typeof(Boolean));
      RestoreCustomObjectData(entries);
      // Runs after the fields are loaded so that loading field values through this constructor
      // never leaves them marked as changed; the stored EntityChanged is then applied.
      ResetChangeFlags();
      EntityChanged = entityChanged;
    }
    #endregion


    #region GetObjectData
    /// <summary>
    /// Writes only non-default fields. For example, ID 0, Attribute "x" and an empty Value write
    /// just Attribute and EntityChanged; reading that back restores ID 0 and an empty Value from
    /// the initializers.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      if (_DefaultUserSettingID != 0) { info.AddValue("DefaultUserSettingID", _DefaultUserSettingID); }
      if (_Attribute != string.Empty) { info.AddValue("Attribute", _Attribute); }
      if (_Value != string.Empty) { info.AddValue("Value", _Value); }
      info.AddValue("EntityChanged", EntityChanged);
      GetCustomObjectData(info, context);
    }
    #endregion

    #region ReadFromDataReader
    /// <summary>
    /// Each column is read in its own try, so a missing column or failed cast leaves that field as
    /// it was. Fields are set directly, so loading marks nothing as changed.
    /// </summary>
    public override void LoadFromDataReader(IDataReader dr)
    {

      try
      {
        _DefaultUserSettingID = (int)dr["DefaultUserSettingID"];
      }
      catch { } // ID field

      try
      {
        _Attribute = (string)dr["Attribute"];
      }
      catch { }

      try
      {
        // Value is a nullable column, so a database null becomes string.Empty; a null Attribute
        // fails the cast above and is ignored.
        _Value = (dr["Value"] == System.DBNull.Value ? string.Empty : (string)dr["Value"]);
      }
      catch { }

      CustomLoadFromReader();
    }
    #endregion

    #region ResetRelatedRefreshTimes
    public override void ResetRelatedRefreshTimes()
    {
      ResetCustomRelatedRefreshTimes();
    }
    #endregion

    #region ID
    /// <summary>
    /// The ID can be assigned only while it is zero or negative. For example, once it is set to 42,
    /// assigning 43 throws InvalidRequestException. Unlike the DefaultUserSettingID setter, it sets
    /// no change flags.
    /// </summary>
    public override int ID
    {
      get
      {
        return _DefaultUserSettingID;
      }
      set
      {
        if (_DefaultUserSettingID <= 0)
        {
          {
            _DefaultUserSettingID = value;
            OnIdChanged(value);
          }
        }
        else
        {
          throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "DefaultUserSetting", "attempt to change ID value");
        }
      }

    }
    #endregion

    #region Clone
    public DefaultUserSetting Clone()
    {
      // The cast throws if base.Clone returns an object of another type.
      return (DefaultUserSetting)base.Clone();
    }
    #endregion

    #region ResetChangeFlags
    public override void ResetChangeFlags()
    {
      // Entity-level flags are cleared before the custom hook runs.
      _ResetChangeFlags();
      ResetCustomChangeFlags();
    }
    private void _ResetChangeFlags()
    {
      EntityChanged = false;
      _DefaultUserSettingIDChanged = false;
      _AttributeChanged = false;
      _ValueChanged = false;
    }
    #endregion

    #region Public Properties
    [DataColumn(ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
    public int DefaultUserSettingID
    {
      get
      {
        return _DefaultUserSettingID;
      }
      set
      {
        if (!IsEditable)
        {
          throw new InvalidOperationException("Can't edit item.");
        }
        // Assigning the current value is a no-op, so it neither marks the entity changed nor
        // raises an event.
        if (_DefaultUserSettingID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("DefaultUserSettingID", _DefaultUserSettingID, value);
          EntityChanged = true;
          _DefaultUserSettingID = value;
          _DefaultUserSettingIDChanged = true;
          OnPropertyChanged("DefaultUserSettingID");
        }
      }
    }
    public bool DefaultUserSettingIDChanged()
    {
      return _DefaultUserSettingIDChanged;
    }
    [DataColumn(ColIndex = 1, SqlDataType = System.Data.SqlDbType.VarChar, AllowNull = false, FieldLength = MaxLengthAttribute)]
    public string Attribute
    {
      get
      {
        return _Attribute;
      }
      set
      {
        if (!IsEditable)
        {
          throw new InvalidOperationException("Can't edit item.");
        }
        // The comparison is ordinal, and null differs from string.Empty, so setting null on an
        // empty Attribute counts as a change.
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
    [DataColumn(ColIndex = 2, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = MaxLengthValue)]
    public string Value
    {
      get
      {
        return _Value;
      }
      set
      {
        if (!IsEditable)
        {
          throw new InvalidOperationException("Can't edit item.");
        }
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
    #endregion

    #region AreFieldsEqual
    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      // A null argument or any other type yields false.
      DefaultUserSetting testItem = obj as DefaultUserSetting;
      if (testItem != null)
      {
        bool Match = (this.DefaultUserSettingID == testItem.DefaultUserSettingID)
                      && (this.Attribute == testItem.Attribute)
                      && (this.Value == testItem.Value);
        // Custom fields are compared only when the three mapped fields already match.
        if (Match && includeCustomFields)
          return AreCustomFieldsEqual(obj);
        else
          return Match;
      }
      else
      {
        return false;
      }
    }
    #endregion
  }
}
