/*
 * Maps one row of the UserIcons table to an editable entity that ties a SharedFile key to an icon
 * image type and exposes the Marker rows that point back at it. Rows arrive through
 * LoadFromDataReader. Edits go through setters that raise per-field change flags, EntityChanged
 * and optional field tracking. ISerializable carries the column values plus EntityChanged.
 * SharedFile and Markers are fetched lazily from DataStore and cached with a lookup time, which
 * the key setters and ResetRelatedRefreshTimes set back to DateTime.MinValue.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
  [TableName("UserIcons")]
  [Serializable]
  public partial class UserIcon: TeldaliaBase, INotifyPropertyChanged, ISerializable
  {
    public const string TypeName = "UserIcon";

    private int _UserIconID;
    private bool _UserIconIDChanged;
    private int _SharedFileID;
    private bool _SharedFileIDChanged;
    [NonSerialized]
    private SharedFile _SharedFile;
    private int _IconImageType;
    private bool _IconImageTypeChanged;
    private DateTime _SharedFileUpdatedTime = DateTime.MinValue;
    [NonSerialized]
    private SortedBindingList<Marker> _Markers = new SortedBindingList<Marker>();
    private DateTime _MarkersUpdatedTime = DateTime.MinValue;

    public override EntityType EntityType
    {
      get
      {
        return EntityType.UserIcon;
      }
    }

    public UserIcon()
    {
      CustomConstructor();
    }

    /// <summary>
    /// Fields are set directly, so the new icon has no change flags for these values. A null image
    /// type becomes 0, the same value the reader uses for a NULL column.
    /// </summary>
    public UserIcon(int __SharedFileID, int? __IconImageType)
    {
      CustomConstructor();
      _SharedFileID = __SharedFileID;
      _IconImageType = __IconImageType.GetValueOrDefault();
    }

    public UserIcon(SerializationInfo info, StreamingContext context)
    {
      // Entries are copied into a dictionary so each field is looked up by name. A key that
      // GetObjectData skipped because its value was 0 simply leaves the field at 0.
      Dictionary<string, object> values = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
      {
        values[entry.Name] = entry.Value;
      }
      // Each field is restored in its own try block, so a value that fails to convert leaves only
      // that field at 0.
      try
      {
        if (values.ContainsKey("UserIconID"))
          _UserIconID = (int)Convert.ChangeType(values["UserIconID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("SharedFileID"))
          _SharedFileID = (int)Convert.ChangeType(values["SharedFileID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("IconImageType"))
          _IconImageType = (int)Convert.ChangeType(values["IconImageType"], typeof(int));
      }
      catch
      {
      }
      // Read without a ContainsKey check, so EntityChanged must be present; GetObjectData always
      // writes it.
      EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
      RestoreCustomObjectData(values);
      // Change flags are cleared after restoring, so a deserialized copy reports no per-field
      // changes; EntityChanged is set again after the reset to keep its serialized value.
      ResetChangeFlags();
      EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Zero values are left out and come back as 0, so an unsaved icon with UserIconID 0
      // round-trips unchanged.
      if (_UserIconID != 0)
        info.AddValue("UserIconID", _UserIconID);
      if (_SharedFileID != 0)
        info.AddValue("SharedFileID", _SharedFileID);
      if (_IconImageType != 0)
        info.AddValue("IconImageType", _IconImageType);
      info.AddValue("EntityChanged", EntityChanged);
      GetCustomObjectData(info, context);
    }

    public override void LoadFromDataReader(IDataReader dr)
    {
      // A missing column or a failed int cast is swallowed and leaves the field as it was; no
      // change flags are touched here.
      try
      {
        _UserIconID = (int)dr["UserIconID"];
      }
      catch
      {
      }
      try
      {
        _SharedFileID = (int)dr["SharedFileID"];
      }
      catch
      {
      }
      try
      {
        // This is the nullable column, so NULL maps to 0 instead of failing the cast.
        _IconImageType = dr["IconImageType"] == DBNull.Value ? 0 : (int)dr["IconImageType"];
      }
      catch
      {
      }
      CustomLoadFromReader();
    }

    public override void ResetRelatedRefreshTimes()
    {
      _SharedFileUpdatedTime = DateTime.MinValue;
      ResetCustomRelatedRefreshTimes();
    }

    public override int ID
    {
      get
      {
        return _UserIconID;
      }
      set
      {
        // The key can be assigned once. While it is 0 or negative it takes any value (0 becomes
        // 42), and a later set on 42 throws. This path skips IsEditable and the change flags.
        if (_UserIconID <= 0)
        {
          _UserIconID = value;
          OnIdChanged(value);
          return;
        }
        throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "UserIcon", "attempt to change ID value");
      }
    }

    public UserIcon Clone()
    {
      return (UserIcon)base.Clone();
    }

    public override void ResetChangeFlags()
    {
      _ResetChangeFlags();
      ResetCustomChangeFlags();
    }

    private void _ResetChangeFlags()
    {
      EntityChanged = false;
      _UserIconIDChanged = false;
      _SharedFileIDChanged = false;
      _IconImageTypeChanged = false;
    }

    [Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
    public int UserIconID
    {
      get
      {
        return _UserIconID;
      }
      set
      {
        // Throws when the entity isn't editable, and does nothing for an equal value, so
        // EntityChanged and PropertyChanged fire only on a real change.
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_UserIconID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("UserIconID", _UserIconID, value);
          EntityChanged = true;
          _UserIconID = value;
          _UserIconIDChanged = true;
          OnPropertyChanged("UserIconID");
        }
      }
    }

    public bool UserIconIDChanged()
    {
      return _UserIconIDChanged;
    }

    [Data.DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(SharedFile), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
    public int SharedFileID
    {
      get
      {
        return _SharedFileID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_SharedFileID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("SharedFileID", _SharedFileID, value);
          EntityChanged = true;
          _SharedFileID = value;
          _SharedFileIDChanged = true;
          // A new key clears the lookup time. A key of 0 also drops the cached object, since the
          // getter never loads for keys at or below 0.
          _SharedFileUpdatedTime = DateTime.MinValue;
          if (value == 0)
            _SharedFile = null;
          OnPropertyChanged("SharedFileID");
        }
      }
    }

    public bool SharedFileIDChanged()
    {
      return _SharedFileIDChanged;
    }

    [ForeignKey("SharedFileID", typeof(SharedFile))]
    public SharedFile SharedFile
    {
      get
      {
        DateTime updatedTime = _SharedFileUpdatedTime;
        // Loads only with a store and a positive key, and only when CheckEntityChangedTime reports
        // a change through updatedTime. Otherwise the cached object, possibly null, is returned.
        if (DataStore != null && _SharedFileID > 0 && this.CheckEntityChangedTime<SharedFile>(ref updatedTime))
        {
          _SharedFile = DataStore.FindEntityByID<SharedFile>(_SharedFileID);
          _SharedFileUpdatedTime = updatedTime;
        }
        return _SharedFile;
      }
      set
      {
        // Assigning an object with ID 7 caches it and sets SharedFileID to 7 through the checked
        // setter. Assigning null sets the key to 0.
        _SharedFile = value;
        SharedFileID = value == null ? 0 : value.ID;
      }
    }

    [Data.DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true)]
    public int IconImageType
    {
      get
      {
        return _IconImageType;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_IconImageType != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("IconImageType", _IconImageType, value);
          EntityChanged = true;
          _IconImageType = value;
          _IconImageTypeChanged = true;
          OnPropertyChanged("IconImageType");
        }
      }
    }

    public bool IconImageTypeChanged()
    {
      return _IconImageTypeChanged;
    }

    [ForeignKey("UserIconID", typeof(Marker))]
    public SortedBindingList<Marker> Markers
    {
      get
      {
        DateTime updatedTime = _MarkersUpdatedTime;
        if (DataStore != null && _UserIconID > 0 && this.CheckEntityChangedTime<Marker>(ref updatedTime))
        {
          // Filters the store's Marker list by this UserIconID, under the same store, key and
          // change-time checks as SharedFile.
          _Markers = DataStore.GetEntityList<Marker>().Filter(EntityField.Marker_UserIconID, _UserIconID);
          _MarkersUpdatedTime = updatedTime;
        }
        return _Markers;
      }
      set
      {
        _Markers = value;
      }
    }

    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      // Compares the three column values only, not the cached related objects.
      UserIcon other = obj as UserIcon;
      if (other == null)
        return false;
      if (UserIconID != other.UserIconID || SharedFileID != other.SharedFileID || IconImageType != other.IconImageType)
        return false;
      if (!includeCustomFields)
        return true;
      return AreCustomFieldsEqual(obj);
    }
  }
}
