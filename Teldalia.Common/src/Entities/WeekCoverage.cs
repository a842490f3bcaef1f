using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
  [TableName("WeekCoverages")]
  [Serializable]
  public partial class WeekCoverage : TeldaliaBase, INotifyPropertyChanged, ISerializable
  {
    public const string TypeName = "WeekCoverage";

    private int _WeekCoverageID;
    private bool _WeekCoverageIDChanged;
    private int _ScheduleID;
    private bool _ScheduleIDChanged;
    [NonSerialized]
    private Schedule _Schedule;
    private DateTime _ScheduleUpdatedTime = DateTime.MinValue;
    private WeekdayEnum _Weekday;
    private bool _WeekdayChanged;
    private bool _IsAdvanced;
    private bool _IsAdvancedChanged;

    public override EntityType EntityType
    {
      get { return EntityType.WeekCoverage; }
    }

    public WeekCoverage()
    {
      CustomConstructor();
    }

    public WeekCoverage(Int32 __ScheduleID, WeekdayEnum __Weekday, Boolean __IsAdvanced)
    {
      CustomConstructor();
      _ScheduleID = __ScheduleID;
      _Weekday = __Weekday;
      _IsAdvanced = __IsAdvanced;
    }

    /// <summary>
    /// A missing or unconvertible value keeps its default. The EntityChanged entry is required.
    /// </summary>
    public WeekCoverage(SerializationInfo info, StreamingContext context)
    {
      Dictionary<string, object> values = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
      {
        values[entry.Name] = entry.Value;
      }
      try
      {
        if (values.ContainsKey("WeekCoverageID"))
          _WeekCoverageID = (int)Convert.ChangeType(values["WeekCoverageID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("ScheduleID"))
          _ScheduleID = (int)Convert.ChangeType(values["ScheduleID"], typeof(int));
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("Weekday"))
          _Weekday = (WeekdayEnum)Convert.ToInt32(values["Weekday"]);
      }
      catch
      {
      }
      try
      {
        if (values.ContainsKey("IsAdvanced"))
          _IsAdvanced = (bool)Convert.ChangeType(values["IsAdvanced"], typeof(bool));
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
      if (_WeekCoverageID != 0)
        info.AddValue("WeekCoverageID", _WeekCoverageID);
      if (_ScheduleID != 0)
        info.AddValue("ScheduleID", _ScheduleID);
      if (_Weekday != default(WeekdayEnum))
        info.AddValue("Weekday", (int)_Weekday);
      if (_IsAdvanced != false)
        info.AddValue("IsAdvanced", _IsAdvanced);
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
        _WeekCoverageID = (int)dr["WeekCoverageID"];
      }
      catch
      {
      }
      try
      {
        _ScheduleID = (int)dr["ScheduleID"];
      }
      catch
      {
      }
      try
      {
        _Weekday = (WeekdayEnum)Convert.ToInt32(dr["Weekday"]);
      }
      catch
      {
      }
      try
      {
        _IsAdvanced = dr["IsAdvanced"] != DBNull.Value && Convert.ToBoolean(dr["IsAdvanced"]);
      }
      catch
      {
      }
      CustomLoadFromReader();
    }

    public override void ResetRelatedRefreshTimes()
    {
      _ScheduleUpdatedTime = DateTime.MinValue;
      ResetCustomRelatedRefreshTimes();
    }

    public override int ID
    {
      get
      {
        return _WeekCoverageID;
      }
      // The ID can be set once, while it is 0 or negative; reassigning it throws.
      set
      {
        if (_WeekCoverageID <= 0)
        {
          _WeekCoverageID = value;
          OnIdChanged(value);
          return;
        }
        throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, TypeName, "attempt to change ID value");
      }
    }

    public WeekCoverage Clone()
    {
      return (WeekCoverage)base.Clone();
    }

    public override void ResetChangeFlags()
    {
      EntityChanged = false;
      _WeekCoverageIDChanged = false;
      _ScheduleIDChanged = false;
      _WeekdayChanged = false;
      _IsAdvancedChanged = false;
      ResetCustomChangeFlags();
    }

    [Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
    public int WeekCoverageID
    {
      get
      {
        return _WeekCoverageID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_WeekCoverageID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("WeekCoverageID", _WeekCoverageID, value);
          EntityChanged = true;
          _WeekCoverageID = value;
          _WeekCoverageIDChanged = true;
          OnPropertyChanged("WeekCoverageID");
        }
      }
    }

    public bool WeekCoverageIDChanged()
    {
      return _WeekCoverageIDChanged;
    }

    [Data.DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Schedule), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
    public int ScheduleID
    {
      get
      {
        return _ScheduleID;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_ScheduleID != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("ScheduleID", _ScheduleID, value);
          EntityChanged = true;
          _ScheduleID = value;
          _ScheduleIDChanged = true;
          _ScheduleUpdatedTime = DateTime.MinValue;
          if (value == 0)
            _Schedule = null;
          OnPropertyChanged("ScheduleID");
        }
      }
    }

    public bool ScheduleIDChanged()
    {
      return _ScheduleIDChanged;
    }

    [ForeignKey("ScheduleID", typeof(Schedule))]
    public Schedule Schedule
    {
      get
      {
        DateTime updatedTime = _ScheduleUpdatedTime;
        if (DataStore != null && _ScheduleID > 0 && this.CheckEntityChangedTime<Schedule>(ref updatedTime))
        {
          _Schedule = DataStore.FindEntityByID<Schedule>(_ScheduleID);
          _ScheduleUpdatedTime = updatedTime;
        }
        return _Schedule;
      }
      set
      {
        // The cache is set before the ID, because setting the ID to 0 clears it.
        _Schedule = value;
        ScheduleID = value == null ? 0 : value.ID;
      }
    }

    [Data.DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false)]
    public WeekdayEnum Weekday
    {
      get
      {
        return _Weekday;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_Weekday != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("Weekday", _Weekday, value);
          EntityChanged = true;
          _Weekday = value;
          _WeekdayChanged = true;
          OnPropertyChanged("Weekday");
        }
      }
    }

    public bool WeekdayChanged()
    {
      return _WeekdayChanged;
    }

    [Data.DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Bit, AllowNull = false)]
    public bool IsAdvanced
    {
      get
      {
        return _IsAdvanced;
      }
      set
      {
        if (!IsEditable)
          throw new InvalidOperationException("Can't edit item.");
        if (_IsAdvanced != value)
        {
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("IsAdvanced", _IsAdvanced, value);
          EntityChanged = true;
          _IsAdvanced = value;
          _IsAdvancedChanged = true;
          OnPropertyChanged("IsAdvanced");
        }
      }
    }

    public bool IsAdvancedChanged()
    {
      return _IsAdvancedChanged;
    }

    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      WeekCoverage other = obj as WeekCoverage;
      if (other == null)
        return false;
      if (WeekCoverageID != other.WeekCoverageID || ScheduleID != other.ScheduleID || Weekday != other.Weekday || IsAdvanced != other.IsAdvanced)
        return false;
      if (!includeCustomFields)
        return true;
      return AreCustomFieldsEqual(obj);
    }
  }
}
