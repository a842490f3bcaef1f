/*
 * Holds one row of the VideoAnalysisSettings table as an editable entity whose columns are
 * described by DataColumn attributes. Each column has a backing field and a changed flag; the
 * public setters reject edits when the entity is not editable, optionally record old and new
 * values, set EntityChanged and raise PropertyChanged. Rows arrive through LoadFromDataReader or
 * the custom ISerializable constructor, and both write the backing fields directly, so neither
 * counts as an edit. The analyzer XML is parsed on demand into a cached VASetup, which is dropped
 * whenever the XML or the setting type changes. Related cameras and search settings are refetched
 * from DataStore, filtered by this entity's ID, when the store reports newer changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.VideoSystem.Library.VideoAnalysis;
using Teldalia.Common.VideoAnalysis.UDP;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
  [Serializable]
  [TableName("VideoAnalysisSettings")]
  public class VideoAnalysisSetting : TeldaliaBase, INotifyPropertyChanged, ISerializable
  {
    public const string TypeName = "VideoAnalysisSetting";
    public override EntityType EntityType { get { return EntityType.VideoAnalysisSetting; } }
    private int _VideoAnalysisSettingID;
    private bool _VideoAnalysisSettingIDChanged = false;
    private string _AnalyzerDataXml = string.Empty;
    private bool _AnalyzerDataXmlChanged = false;
    private int _AlarmFilter;
    private bool _AlarmFilterChanged = false;
    private bool _UseSignalPosition;
    private bool _UseSignalPositionChanged = false;
    private int _SignalPositionX;
    private bool _SignalPositionXChanged = false;
    private int _SignalPositionY;
    private bool _SignalPositionYChanged = false;
    private int _AnalysisSettingType;
    private bool _AnalysisSettingTypeChanged = false;

    /// <summary>
    /// Cached parse of AnalyzerDataXml; GetObjectData never writes it, so after deserialization it
    /// starts null and the VideoAnalysisDetailSetting getter rebuilds it from the XML.
    /// </summary>
    [NonSerialized]
    private VASetup _videoAnalysisDetailSetting = null;

    public VideoAnalysisSetting()
    {
      CustomConstructor();
    }

    /// <summary>
    /// CustomConstructor runs first, so these assignments win over anything it sets for the same
    /// fields. They write backing fields directly, leaving change flags and EntityChanged
    /// untouched. A null position becomes 0, the same value LoadFromDataReader uses for DBNull. The
    /// ID stays 0 until assigned.
    /// </summary>
    public VideoAnalysisSetting(string __AnalyzerDataXml, int __AlarmFilter, bool __UseSignalPosition, int? __SignalPositionX, int? __SignalPositionY, int __AnalysisSettingType)
    {
      CustomConstructor();
            this._AnalyzerDataXml = __AnalyzerDataXml;
            this._AlarmFilter = __AlarmFilter;
            this._UseSignalPosition = __UseSignalPosition;
            this._SignalPositionX = __SignalPositionX ?? 0;
            this._SignalPositionY = __SignalPositionY ?? 0;
            this._AnalysisSettingType = __AnalysisSettingType;
    }

    public VideoAnalysisSetting(SerializationInfo info, StreamingContext context)
    {
      // Entries are copied into a dictionary so a key that GetObjectData left out because its
      // value was the default simply leaves that field at its default.
      Dictionary<string, object> dict = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
        dict[entry.Name] = entry.Value;

      // Each field is read in its own try so that a failed conversion loses only that field and
      // leaves it at its default.
      try
      {
        if (dict.ContainsKey("VideoAnalysisSettingID"))
          _VideoAnalysisSettingID = (int)Convert.ChangeType(dict["VideoAnalysisSettingID"], typeof(int));
      }
      catch { }

      try
      {
        if (dict.ContainsKey("AnalyzerDataXml"))
          _AnalyzerDataXml = (string)Convert.ChangeType(dict["AnalyzerDataXml"], typeof(string));
      }
      catch { }

      try
      {
        if (dict.ContainsKey("AlarmFilter"))
          _AlarmFilter = (int)Convert.ChangeType(dict["AlarmFilter"], typeof(int));
      }
      catch { }

      try
      {
        if (dict.ContainsKey("UseSignalPosition"))
          _UseSignalPosition = (bool)Convert.ChangeType(dict["UseSignalPosition"], typeof(bool));
      }
      catch { }

      try
      {
        if (dict.ContainsKey("SignalPositionX"))
          _SignalPositionX = (int)Convert.ChangeType(dict["SignalPositionX"], typeof(int));
      }
      catch { }

      try
      {
        if (dict.ContainsKey("SignalPositionY"))
          _SignalPositionY = (int)Convert.ChangeType(dict["SignalPositionY"], typeof(int));
      }
      catch { }

      try
      {
        if (dict.ContainsKey("AnalysisSettingType"))
          _AnalysisSettingType = (int)Convert.ChangeType(dict["AnalysisSettingType"], typeof(int));
      }
      catch { }

      // Order matters: ResetChangeFlags sets EntityChanged to false, so the dirty state sent by
      // the other side is restored only after it. The per-field changed flags are not carried over
      // and stay false. GetObjectData always writes the EntityChanged key.
      RestoreCustomObjectData(dict);
      ResetChangeFlags();
      EntityChanged = (bool)Convert.ChangeType(dict["EntityChanged"], typeof(bool));
    }

    /// <summary>
    /// Only non-default values are written; for example SignalPositionX 0 is omitted, and the
    /// deserializing constructor then leaves it at 0. EntityChanged is always written because the
    /// reading side needs it.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      if (_VideoAnalysisSettingID != 0)
        info.AddValue("VideoAnalysisSettingID", _VideoAnalysisSettingID);

      if (_AnalyzerDataXml != string.Empty)
        info.AddValue("AnalyzerDataXml", _AnalyzerDataXml);

      if (_AlarmFilter != 0)
        info.AddValue("AlarmFilter", _AlarmFilter);

      if (_UseSignalPosition != false)
        info.AddValue("UseSignalPosition", _UseSignalPosition);

      if (_SignalPositionX != 0)
        info.AddValue("SignalPositionX", _SignalPositionX);

      if (_SignalPositionY != 0)
        info.AddValue("SignalPositionY", _SignalPositionY);

      if (_AnalysisSettingType != 0)
        info.AddValue("AnalysisSettingType", _AnalysisSettingType);

      info.AddValue("EntityChanged", EntityChanged);

      GetCustomObjectData(info, context);
    }

    /// <summary>
    /// Each column is read in its own try, so a missing column or a failed cast keeps the field's
    /// earlier value. ID, AlarmFilter and AnalysisSettingType are cast directly, so DBNull there
    /// also keeps the earlier value. Nullable columns map DBNull to "", false or 0.
    /// </summary>
    public override void LoadFromDataReader(IDataReader dr)
    {
      try { _VideoAnalysisSettingID = (int)dr["VideoAnalysisSettingID"]; }
      catch { }

      try { _AnalyzerDataXml = dr["AnalyzerDataXml"] == DBNull.Value ? "" : (string)dr["AnalyzerDataXml"]; }
      catch { }

      try { _AlarmFilter = (int)dr["AlarmFilter"]; }
      catch { }

      try { _UseSignalPosition = dr["UseSignalPosition"] == DBNull.Value ? false : Convert.ToBoolean(dr["UseSignalPosition"]); }
      catch { }

      try { _SignalPositionX = dr["SignalPositionX"] == DBNull.Value ? 0 : (int)dr["SignalPositionX"]; }
      catch { }

      try { _SignalPositionY = dr["SignalPositionY"] == DBNull.Value ? 0 : (int)dr["SignalPositionY"]; }
      catch { }

      try { _AnalysisSettingType = (int)dr["AnalysisSettingType"]; }
      catch { }


      // The loaded XML may differ from the XML that was parsed before, so the cache is dropped and
      // rebuilt on next access.
      _videoAnalysisDetailSetting = null;
      CustomLoadFromReader();
    }

    #region overrides
    public override void ResetRelatedRefreshTimes()
    {
      ResetCustomRelatedRefreshTimes();
    }
    #endregion overrides

    #region field properties

    /// <summary>
    /// Allows assignment only while the ID is 0 or negative, so an ID is set once (for example
    /// after an insert) and any later attempt throws InvalidRequestException. Unlike the
    /// VideoAnalysisSettingID setter, it skips the IsEditable check, the change flags and
    /// EntityChanged, and calls OnIdChanged instead.
    /// </summary>
    public override int ID
    {
      get
      {
        return _VideoAnalysisSettingID;
      }
      set
      {
        if (_VideoAnalysisSettingID <= 0)
        {
          _VideoAnalysisSettingID = value;
          OnIdChanged(value);
        }
        else
        {
          throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "VideoAnalysisSetting", "attempt to change ID value");
        }
      }
    }

    public VideoAnalysisSetting Clone()
    {
      return (VideoAnalysisSetting)base.Clone();
    }


    #region ChangeFlag Functions
    /// <summary>
    /// Sets all ChangeFlags to off, and marks Entity as Unchanged
    /// </summary>
    public override void ResetChangeFlags()
    {
      // Clears this class's own flags and EntityChanged before letting the custom part clear its
      // flags.
      _ResetChangeFlags();
      ResetCustomChangeFlags();
    }

    private void _ResetChangeFlags()
    {
      EntityChanged = false;
      _VideoAnalysisSettingIDChanged = false;
      _AnalyzerDataXmlChanged = false;
      _AlarmFilterChanged = false;
      _UseSignalPositionChanged = false;
      _SignalPositionXChanged = false;
      _SignalPositionYChanged = false;
      _AnalysisSettingTypeChanged = false;
    }
    #endregion //ChangeFlag Functions

    #region field properties
    [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
    public int VideoAnalysisSettingID
    {
      get
      {
        return _VideoAnalysisSettingID;
      }
      set
      {
        if (!this.IsEditable)
          throw new InvalidOperationException("Can't edit item.");

        // Assigning the current value is a no-op: no tracking, no changed flag and no
        // PropertyChanged event.
        if (_VideoAnalysisSettingID != value)
        {
          // The old value is recorded before it is overwritten so the tracker holds both sides of
          // the change.
          if (IsTrackingFieldChanges)
            this.TrackFieldValueChange("VideoAnalysisSettingID", _VideoAnalysisSettingID, value);

          EntityChanged = true;
          _VideoAnalysisSettingID = value;
          _VideoAnalysisSettingIDChanged = true;
          OnPropertyChanged("VideoAnalysisSettingID");
        }
      }
    }
    public bool VideoAnalysisSettingIDChanged() { return _VideoAnalysisSettingIDChanged; }

    [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = true)]
    public string AnalyzerDataXml
    {
      get
      {
        return _AnalyzerDataXml;
      }
      set
      {
        if (!this.IsEditable)
          throw new InvalidOperationException("Can't edit item.");

        if (_AnalyzerDataXml != value)
        {
          if (IsTrackingFieldChanges)
            this.TrackFieldValueChange("AnalyzerDataXml", _AnalyzerDataXml, value);

          EntityChanged = true;
          _AnalyzerDataXml = value;
          // A new XML value makes the cached VASetup stale, so it is cleared and the next getter
          // call parses the new text.
          _videoAnalysisDetailSetting = null;
          _AnalyzerDataXmlChanged = true;
          OnPropertyChanged("AnalyzerDataXml");
        }
      }
    }
    public bool AnalyzerDataXmlChanged() { return _AnalyzerDataXmlChanged; }

    [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false)]
    [DefaultValue(0)]
    public int AlarmFilter
    {
      get
      {
        return _AlarmFilter;
      }
      set
      {
        if (!this.IsEditable)
          throw new InvalidOperationException("Can't edit item.");

        if (_AlarmFilter != value)
        {
          if (IsTrackingFieldChanges)
            this.TrackFieldValueChange("AlarmFilter", _AlarmFilter, value);

          EntityChanged = true;
          _AlarmFilter = value;
          _AlarmFilterChanged = true;
          OnPropertyChanged("AlarmFilter");
        }
      }
    }
    public bool AlarmFilterChanged() { return _AlarmFilterChanged; }

    [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Bit, AllowNull = false)]
    [DefaultValue(false)]
    public bool UseSignalPosition
    {
      get
      {
        return _UseSignalPosition;
      }
      set
      {
        if (!this.IsEditable)
          throw new InvalidOperationException("Can't edit item.");

        if (_UseSignalPosition != value)
        {
          if (IsTrackingFieldChanges)
            this.TrackFieldValueChange("UseSignalPosition", _UseSignalPosition, value);

          EntityChanged = true;
          _UseSignalPosition = value;
          _UseSignalPositionChanged = true;
          OnPropertyChanged("UseSignalPosition");
        }
      }
    }
    public bool UseSignalPositionChanged() { return _UseSignalPositionChanged; }

    [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true)]
    public int SignalPositionX
    {
      get
      {
        return _SignalPositionX;
      }
      set
      {
        if (!this.IsEditable)
          throw new InvalidOperationException("Can't edit item.");

        if (_SignalPositionX != value)
        {
          if (IsTrackingFieldChanges)
            this.TrackFieldValueChange("SignalPositionX", _SignalPositionX, value);

          EntityChanged = true;
          _SignalPositionX = value;
          _SignalPositionXChanged = true;
          OnPropertyChanged("SignalPositionX");
        }
      }
    }
    public bool SignalPositionXChanged() { return _SignalPositionXChanged; }

    [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = true)]
    public int SignalPositionY
    {
      get
      {
        return _SignalPositionY;
      }
      set
      {
        if (!this.IsEditable)
          throw new InvalidOperationException("Can't edit item.");

        if (_SignalPositionY != value)
        {
          if (IsTrackingFieldChanges)
            this.TrackFieldValueChange("SignalPositionY", _SignalPositionY, value);

          EntityChanged = true;
          _SignalPositionY = value;
          _SignalPositionYChanged = true;
          OnPropertyChanged("SignalPositionY");
        }
      }
    }
    public bool SignalPositionYChanged() { return _SignalPositionYChanged; }

    [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = false)]
    public int AnalysisSettingType
    {
      get
      {
        return _AnalysisSettingType;
      }
      set
      {
        if (!this.IsEditable)
          throw new InvalidOperationException("Can't edit item.");

        if (_AnalysisSettingType != value)
        {
          if (IsTrackingFieldChanges)
            this.TrackFieldValueChange("AnalysisSettingType", _AnalysisSettingType, value);

          EntityChanged = true;
          _AnalysisSettingType = value;
          // The type decides whether the XML is parsed at all, since only VCADetail yields a
          // VASetup, so changing the type also drops the cache.
          _videoAnalysisDetailSetting = null;
          _AnalysisSettingTypeChanged = true;
          OnPropertyChanged("AnalysisSettingType");
        }
      }
    }
    public bool AnalysisSettingTypeChanged() { return _AnalysisSettingTypeChanged; }
    #endregion //field properties

    #region relationship properties
    #region related culture dependent collections
    /// <summary>
    /// Child lists are not serialized and are rebuilt from DataStore by the properties below.
    /// </summary>
    [NonSerialized]
    private SortedBindingList<Camera> _Cameras = new SortedBindingList<Camera>();
    private DateTime _CamerasUpdatedTime = DateTime.MinValue;
    #endregion

    #region related culture independent collections
    [NonSerialized]
    private SortedBindingList<SearchVideoAnalysisSetting> _SearchVideoAnalysisSettings = new SortedBindingList<SearchVideoAnalysisSetting>();
    private DateTime _SearchVideoAnalysisSettingsUpdatedTime = DateTime.MinValue;
    #endregion

    #region collection / child properties
    [ForeignKey("VideoAnalysisSettingID", typeof(Camera))]
    public SortedBindingList<Camera> Cameras
    {
      get
      {
        // A local copy of the last refresh time is passed by ref so the check can return the time
        // to keep. Only when the check returns true is the list refetched and the time stored.
        // With no DataStore, or an unsaved ID of 0 or less, the cached list is returned, which
        // starts empty.
        DateTime refreshTime = _CamerasUpdatedTime;
        if (DataStore != null && _VideoAnalysisSettingID > 0 && this.CheckEntityChangedTime<Camera>(ref refreshTime))
        {
          _Cameras = DataStore.GetEntityList<Camera>().Filter(EntityField.Camera_VideoAnalysisSettingID, _VideoAnalysisSettingID);
          _CamerasUpdatedTime = refreshTime;
        }

        return _Cameras;
      }
      set
      {
        // The assigned list is kept only until the getter's next refresh, which replaces it with a
        // fresh filtered list.
        _Cameras = value;
      }
    }

    [ForeignKey("VideoAnalysisSettingID", typeof(SearchVideoAnalysisSetting))]
    public SortedBindingList<SearchVideoAnalysisSetting> SearchVideoAnalysisSettings
    {
      get
      {
        DateTime refreshTime = _SearchVideoAnalysisSettingsUpdatedTime;
        // Follows the same refresh rule as Cameras, filtered on the search setting's
        // VideoAnalysisSettingID field.
        if (DataStore != null && _VideoAnalysisSettingID > 0 && this.CheckEntityChangedTime<SearchVideoAnalysisSetting>(ref refreshTime))
        {
          _SearchVideoAnalysisSettings = DataStore.GetEntityList<SearchVideoAnalysisSetting>().Filter(EntityField.SearchVideoAnalysisSetting_VideoAnalysisSettingID, _VideoAnalysisSettingID);
          _SearchVideoAnalysisSettingsUpdatedTime = refreshTime;
        }
        return _SearchVideoAnalysisSettings;
      }
      set
      {
        _SearchVideoAnalysisSettings = value;
      }
    }
    #endregion
    #endregion
    #endregion //field properties

    #region Logical Functions

    /// <summary>
    /// Compares the current instance with another object of the same type.
    /// </summary>
    /// <param name="obj">An object to compare with this instance.</param>
    /// <param name="includeCustomFields">Whether or not to include CustomFields in comparison</param>
    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      // A null argument or an object of another type gives false. The fields are compared one by
      // one and the first difference returns false. Custom fields are compared only when
      // includeCustomFields is true.
      VideoAnalysisSetting other = obj as VideoAnalysisSetting;

      if (other != null)
      {
        if (this.VideoAnalysisSettingID != other.VideoAnalysisSettingID) return false;
        if (this.AnalyzerDataXml != other.AnalyzerDataXml) return false;
        if (this.AlarmFilter != other.AlarmFilter) return false;
        if (this.UseSignalPosition != other.UseSignalPosition) return false;
        if (this.SignalPositionX != other.SignalPositionX) return false;
        if (this.SignalPositionY != other.SignalPositionY) return false;
        if (this.AnalysisSettingType != other.AnalysisSettingType) return false;
        if (includeCustomFields) return this.AreCustomFieldsEqual(obj);
        return true;
      }
      else
        return false;
    }

    public VASetup VideoAnalysisDetailSetting
    {
      get
      {
        // A cached value is returned as is. Otherwise non-empty XML triggers a rebuild, which
        // still gives null unless AnalysisSettingType is VCADetail. For example, with a VCAGeneral
        // type and non-empty XML, every call returns null.
        if (this._videoAnalysisDetailSetting != null) return _videoAnalysisDetailSetting;

        if (AnalyzerDataXml != null && AnalyzerDataXml.Length > 0)
        {
          ResetVideoAnalysisDetailSetting();
        }
        else
        {
          return null;
        }
        return _videoAnalysisDetailSetting;
      }
      set
      {
        // The same reference is ignored. Null clears the XML to "", and any other value is
        // serialized into AnalyzerDataXml through its setter. That setter checks IsEditable,
        // tracks the change and clears the cache.
        if (_videoAnalysisDetailSetting == value) return;
        _videoAnalysisDetailSetting = value;
        if (_videoAnalysisDetailSetting == null)
        {
          AnalyzerDataXml = "";
        }
        else
        {
          AnalyzerDataXml = VABase.SerializeToXml<VASetup>(_videoAnalysisDetailSetting);
        }
        // The AnalyzerDataXml setter just cleared the cache, so the new object is stored again;
        // without this line the next get would parse a fresh copy from the XML instead of
        // returning the assigned instance.
        _videoAnalysisDetailSetting = value;
      }
    }

    public List<EventTypeEnum> GetActivedVCARules()
    {
      // The XML is read for event types only when the type is Default or VCAGeneral; any other
      // type, including VCADetail, gives a new empty list.
      if (AnalysisSettingType == (int)AnalysisSettingTypeEnum.Default
             || AnalysisSettingType == (int)AnalysisSettingTypeEnum.VCAGeneral)
        return VCASettingLoader.GetEventTypes(AnalyzerDataXml);
      else
        return new List<EventTypeEnum>();
    }
    #endregion //Logical Functions

    #region Event Subscribers
    protected override void OnAfterCancelEdit()
    {
      // The cache is rebuilt from whatever XML and type the entity holds once the edit is
      // cancelled, so it no longer reflects values set during the edit.
      ResetVideoAnalysisDetailSetting();        
    }
    #endregion //Event Subscribers

    #region Event Publishers
    #endregion //Event Publishers

    #region Functions
    public void ResetVideoAnalysisDetailSetting()
    {
      // Parses eagerly rather than lazily. An empty XML string, or any type other than VCADetail,
      // leaves the cache null. Otherwise the XML is deserialized into a new VASetup.
      if (AnalyzerDataXml.Length <= 0 ||
        AnalysisSettingType != (int)AnalysisSettingTypeEnum.VCADetail)
        this._videoAnalysisDetailSetting = null;
      else
        this._videoAnalysisDetailSetting = VABase.DeserializeFromXml<VASetup>(AnalyzerDataXml);
    }
    #endregion //Functions

    #region Converting
    /// <summary>
    /// Casts the stored integer to the enum without a range check, so a value with no matching
    /// member is passed through unchanged. The setter goes through AlarmFilter, so it gets the same
    /// editable check, change tracking and PropertyChanged event.
    /// </summary>
    public AlarmFilterEnum AlarmFilterEnum
    {
      get
      {
        return (AlarmFilterEnum)AlarmFilter;
      }
      set
      {
        AlarmFilter = (int)value;
      }
    }
    #endregion
  }
}
