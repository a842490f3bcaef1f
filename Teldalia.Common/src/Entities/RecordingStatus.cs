/*
 * RecordingStatus holds one row of the RecordingStatuses table: recording and streaming statistics
 * for a device under a health check, with each column described by a DataColumn attribute. Values
 * come in through the value constructor, LoadFromDataReader or the deserialization constructor,
 * and GetObjectData writes them back out. Each column setter checks editability, ignores equal
 * values, records the old and new value when tracking is on, then sets EntityChanged and a
 * per-field flag and raises a property notification; ResetChangeFlags clears all of these.
 * HealthCheck, Device and HealthCheckFailures are loaded lazily from DataStore, using refresh-time
 * fields that the ID setters and ResetRelatedRefreshTimes zero to force a reload. HaveFailure
 * combines IsFailed with the custom FailUpdatedTime to decide whether a failure has lasted past a
 * threshold.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.Generic;

#endregion

namespace Teldalia.Common.Entities
{
#region RecordingStatus Class

// Entity type: RecordingStatus
[Serializable]
[LogTable()]
[TableName("RecordingStatuses")]
public class RecordingStatus : TeldaliaBase, INotifyPropertyChanged, ISerializable, Interfaces.IHealthCheckStatus
{
    #region Fields

    /// <summary>
    /// Primary key value; the ID property lets it be assigned only while it is still zero or
    /// negative.
    /// </summary>
    private int _RecordingStatusID;
    /// <summary>
    /// Each ...Changed flag pairs with the field above it: the property setter raises it on a real
    /// change, _ResetChangeFlags clears it, and a method named after the property reads it.
    /// </summary>
    private bool _RecordingStatusIDChanged;
    private int _HealthCheckID;
    private bool _HealthCheckIDChanged;
    /// <summary>
    /// The cached HealthCheck object is excluded from serialization; only HealthCheckID is written,
    /// and the HealthCheck getter can fetch the object again from DataStore.
    /// </summary>
    [NonSerialized]
    private HealthCheck _HealthCheck;
    private int _DeviceID;
    private bool _DeviceIDChanged;
    /// <summary>
    /// Same arrangement as _HealthCheck: only DeviceID is carried, and the Device getter refetches
    /// the object when DataStore is available.
    /// </summary>
    [NonSerialized]
    private Device _Device;
    private bool _IsContinuous;
    private bool _IsContinuousChanged;
    private bool _IsEvent;
    private bool _IsEventChanged;
    private DateTime _RecordedStartTime;
    private bool _RecordedStartTimeChanged;
    private DateTime _RecordedEndTime;
    private bool _RecordedEndTimeChanged;
    private int _StreamingFps;
    private bool _StreamingFpsChanged;
    private long _StreamingBps;
    private bool _StreamingBpsChanged;
    private int _WritingFps;
    private bool _WritingFpsChanged;
    private long _WritingBps;
    private bool _WritingBpsChanged;
    private long _RecordedSize;
    private bool _RecordedSizeChanged;
    /// <summary>
    /// Read as RecordingCodecType.Unknown when the database column is DBNull.
    /// </summary>
    private RecordingCodecType _CodecType;
    private bool _CodecTypeChanged;
    private int _VideoWidth;
    private bool _VideoWidthChanged;
    private int _VideoHeight;
    private bool _VideoHeightChanged;
    /// <summary>
    /// Backs a column declared AllowNull=false, which is why the value constructor takes this
    /// argument as a non-nullable DateTime.
    /// </summary>
    private DateTime _DateTimeChecked;
    private bool _DateTimeCheckedChanged;
    /// <summary>
    /// Together with the custom _FailUpdateTime, this flag decides what HaveFailure returns.
    /// </summary>
    private bool _IsFailed;
    private bool _IsFailedChanged;
    private int _StatisticsPeriod;
    private bool _StatisticsPeriodChanged;

    #endregion

    #region Constructors


    /// <summary>
    /// Only runs CustomConstructor; every column field keeps its default of 0, false or
    /// DateTime.MinValue.
    /// </summary>
    public RecordingStatus()
    {
        this.CustomConstructor();
    }


    /// <summary>
    /// Nullable arguments collapse to defaults through GetValueOrDefault, so a null StreamingBps
    /// becomes 0L and a null RecordedStartTime becomes DateTime.MinValue. RecordingStatusID is not
    /// a parameter and stays 0 until ID is assigned. Fields are written directly, bypassing the
    /// setters, so no per-field flag or property notification comes from these assignments.
    /// </summary>
    public RecordingStatus(int? __HealthCheckID, int? __DeviceID, bool? __IsContinuous, bool? __IsEvent, DateTime? __RecordedStartTime, DateTime? __RecordedEndTime, int? __StreamingFps, long? __StreamingBps, int? __WritingFps, long? __WritingBps, long? __RecordedSize, RecordingCodecType? __CodecType, int? __VideoWidth, int? __VideoHeight, DateTime __DateTimeChecked, bool __IsFailed, int? __StatisticsPeriod)
    {
        this.CustomConstructor();
        this._HealthCheckID = __HealthCheckID.GetValueOrDefault();
        this._DeviceID = __DeviceID.GetValueOrDefault();
        this._IsContinuous = __IsContinuous.GetValueOrDefault();
        this._IsEvent = __IsEvent.GetValueOrDefault();
        this._RecordedStartTime = __RecordedStartTime.GetValueOrDefault();
        this._RecordedEndTime = __RecordedEndTime.GetValueOrDefault();
        this._StreamingFps = __StreamingFps.GetValueOrDefault();
        this._StreamingBps = __StreamingBps.GetValueOrDefault();
        this._WritingFps = __WritingFps.GetValueOrDefault();
        this._WritingBps = __WritingBps.GetValueOrDefault();
        this._RecordedSize = __RecordedSize.GetValueOrDefault();
        this._CodecType = __CodecType.GetValueOrDefault();
        this._VideoWidth = __VideoWidth.GetValueOrDefault();
        this._VideoHeight = __VideoHeight.GetValueOrDefault();
        this._DateTimeChecked = __DateTimeChecked;
        this._IsFailed = __IsFailed;
        this._StatisticsPeriod = __StatisticsPeriod.GetValueOrDefault();
    }


    /// <summary>
    /// All entries are first copied into a dictionary so that each field can be looked up by name
    /// in any order. A missing key leaves the field at its default, which matches GetObjectData
    /// leaving out zero and false values.
    /// </summary>
    public RecordingStatus(SerializationInfo info, StreamingContext context)
    {
        Dictionary<string, object> valueMap = new Dictionary<string, object>();
        SerializationInfoEnumerator sie = info.GetEnumerator();
        while (sie.MoveNext())
        {
            SerializationEntry se = sie.Current;
            valueMap[se.Name] = se.Value;
        }

        // Each field gets its own try/catch, so a value that Convert.ChangeType cannot convert is
        // dropped and that field keeps its default while the rest still load.
        try {
        if(valueMap.ContainsKey("RecordingStatusID")) {
            _RecordingStatusID = (int)Convert.ChangeType(valueMap["RecordingStatusID"], typeof(int));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("HealthCheckID")) {
            _HealthCheckID = (int)Convert.ChangeType(valueMap["HealthCheckID"], typeof(int));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("DeviceID")) {
            _DeviceID = (int)Convert.ChangeType(valueMap["DeviceID"], typeof(int));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("IsContinuous")) {
            _IsContinuous = (bool)Convert.ChangeType(valueMap["IsContinuous"], typeof(bool));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("IsEvent")) {
            _IsEvent = (bool)Convert.ChangeType(valueMap["IsEvent"], typeof(bool));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("RecordedStartTime")) {
            _RecordedStartTime = (DateTime)Convert.ChangeType(valueMap["RecordedStartTime"], typeof(DateTime));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("RecordedEndTime")) {
            _RecordedEndTime = (DateTime)Convert.ChangeType(valueMap["RecordedEndTime"], typeof(DateTime));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("StreamingFps")) {
            _StreamingFps = (int)Convert.ChangeType(valueMap["StreamingFps"], typeof(int));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("StreamingBps")) {
            _StreamingBps = (long)Convert.ChangeType(valueMap["StreamingBps"], typeof(long));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("WritingFps")) {
            _WritingFps = (int)Convert.ChangeType(valueMap["WritingFps"], typeof(int));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("WritingBps")) {
            _WritingBps = (long)Convert.ChangeType(valueMap["WritingBps"], typeof(long));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("RecordedSize")) {
            _RecordedSize = (long)Convert.ChangeType(valueMap["RecordedSize"], typeof(long));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("CodecType")) {
            _CodecType = (RecordingCodecType)Convert.ChangeType(valueMap["CodecType"], typeof(RecordingCodecType));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("VideoWidth")) {
            _VideoWidth = (int)Convert.ChangeType(valueMap["VideoWidth"], typeof(int));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("VideoHeight")) {
            _VideoHeight = (int)Convert.ChangeType(valueMap["VideoHeight"], typeof(int));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("DateTimeChecked")) {
            _DateTimeChecked = (DateTime)Convert.ChangeType(valueMap["DateTimeChecked"], typeof(DateTime));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("IsFailed")) {
            _IsFailed = (bool)Convert.ChangeType(valueMap["IsFailed"], typeof(bool));
        }
} catch { } 

        try {
        if(valueMap.ContainsKey("StatisticsPeriod")) {
            _StatisticsPeriod = (int)Convert.ChangeType(valueMap["StatisticsPeriod"], typeof(int));
        }
} catch { } 


        // Unlike the field lookups, this one is neither key-checked nor wrapped in try/catch, so a
        // stream without "EntityChanged" throws KeyNotFoundException. The value is captured now
        // because ResetChangeFlags below sets EntityChanged to false.
        bool entityChanged = (bool)Convert.ChangeType(valueMap["EntityChanged"], typeof(bool));

        // Custom fields are restored from the same name-to-value map after the column fields.
        RestoreCustomObjectData(valueMap);

        // Note that the Deserialization constructor is considered 
        // a special constructor. According to MSDN:

        // The common language runtime checks for the existence of 
        // this constructor when it is creating objects during 
        // deserialization. If you fail to implement this constructor 
        // in your serializable object, you will not get an error at 
        // compile time, but you will get a SerializationException at 
        // run time.

        ResetChangeFlags();
        // Only the overall dirty state survives a round trip. Every per-field ...Changed flag
        // stays cleared after ResetChangeFlags.
        EntityChanged = entityChanged;
    }
    #endregion
    
    /// <summary>
    /// Integer keys and counts are omitted when 0 and booleans when false, because the
    /// deserialization constructor's defaults rebuild them. Both DateTimes, StreamingBps,
    /// WritingBps, RecordedSize, CodecType and DateTimeChecked are always written. Example: with
    /// IsFailed false, no "IsFailed" entry is written, and the constructor leaves _IsFailed false.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        if(_RecordingStatusID != 0) {
            info.AddValue("RecordingStatusID", _RecordingStatusID);
        }
        if(_HealthCheckID != 0) {
            info.AddValue("HealthCheckID", _HealthCheckID);
        }
        if(_DeviceID != 0) {
            info.AddValue("DeviceID", _DeviceID);
        }
        if(_IsContinuous != false) {
            info.AddValue("IsContinuous", _IsContinuous);
        }
        if(_IsEvent != false) {
            info.AddValue("IsEvent", _IsEvent);
        }
        info.AddValue("RecordedStartTime", _RecordedStartTime);
        info.AddValue("RecordedEndTime", _RecordedEndTime);
        if(_StreamingFps != 0) {
            info.AddValue("StreamingFps", _StreamingFps);
        }
        info.AddValue("StreamingBps", _StreamingBps);
        if(_WritingFps != 0) {
            info.AddValue("WritingFps", _WritingFps);
        }
        info.AddValue("WritingBps", _WritingBps);
        info.AddValue("RecordedSize", _RecordedSize);
        info.AddValue("CodecType", _CodecType);
        if(_VideoWidth != 0) {
            info.AddValue("VideoWidth", _VideoWidth);
        }
        if(_VideoHeight != 0) {
            info.AddValue("VideoHeight", _VideoHeight);
        }
        info.AddValue("DateTimeChecked", _DateTimeChecked);
        if(_IsFailed != false) {
            info.AddValue("IsFailed", _IsFailed);
        }
        if(_StatisticsPeriod != 0) {
            info.AddValue("StatisticsPeriod", _StatisticsPeriod);
        }

        // Always written, because the deserialization constructor reads this key without checking
        // that it exists.
        info.AddValue("EntityChanged", EntityChanged);

        // Custom fields are appended after the generated column values.
        GetCustomObjectData(info, context);
    }


#region Properties

    public const string TypeName = "RecordingStatus";
    #region ID

    public override Teldalia.Common.Entities.EntityType EntityType
    {
        get { return Teldalia.Common.Entities.EntityType.RecordingStatus; }
    }

    /// <summary>
    /// The ID can be written once: with the current value 0, assigning 42 succeeds and calls
    /// OnIdChanged; a later assignment throws InvalidRequestException. Unlike the RecordingStatusID
    /// setter, this skips the IsEditable check, change tracking and the per-field flag.
    /// </summary>
    public override int ID
    {
        get { return _RecordingStatusID; }
        set {
            if(_RecordingStatusID <= 0) {
                _RecordingStatusID = value;

                OnIdChanged(value);
            }
            else
                throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "RecordingStatus", "attempt to change ID value");
        }
    }
    #endregion


    /// <summary>
    /// Clones the current instance
    /// </summary>
    /// <returns>A shallow copy of the current instance</returns>
    public new RecordingStatus Clone()
    {
        return (RecordingStatus)base.Clone();
    }

    /// <summary>
    /// Every column is read inside its own try/catch, so a missing column or an unexpected type
    /// leaves that field at its previous value while the others still load. DBNull maps to 0, 0L,
    /// false, DateTime.MinValue or RecordingCodecType.Unknown. Fields are assigned directly, so no
    /// change flags are raised.
    /// </summary>
    public override void LoadFromDataReader(IDataReader dr)
    {
        try {
            // No DBNull check here, because the column is a non-null identity key; a DBNull would
            // make the cast throw, and the catch would leave the field unchanged.
            _RecordingStatusID = (int)dr["RecordingStatusID"];
        } catch { }
        try {
            _HealthCheckID = (dr["HealthCheckID"] == DBNull.Value ? 0 :(int)dr["HealthCheckID"]);
        } catch { }
        try {
            _DeviceID = (dr["DeviceID"] == DBNull.Value ? 0 :(int)dr["DeviceID"]);
        } catch { }
        try {
            // Convert.ToBoolean accepts a bit or a numeric value, and the && short-circuits so
            // that DBNull gives false without attempting a conversion.
            _IsContinuous = (dr["IsContinuous"] != DBNull.Value && Convert.ToBoolean(dr["IsContinuous"]));
        } catch { }
        try {
            _IsEvent = (dr["IsEvent"] != DBNull.Value && Convert.ToBoolean(dr["IsEvent"]));
        } catch { }
        try {
            // The SQL datetime minimum (1753-01-01) and DBNull both become DateTime.MinValue, so
            // MinValue is the single "no time" value in memory.
            _RecordedStartTime = (dr["RecordedStartTime"] != DBNull.Value ? ((DateTime)dr["RecordedStartTime"] == SqlDateTime.MinValue.Value ? DateTime.MinValue : (DateTime)dr["RecordedStartTime"]) : DateTime.MinValue);
        } catch { }
        try {
            _RecordedEndTime = (dr["RecordedEndTime"] != DBNull.Value ? ((DateTime)dr["RecordedEndTime"] == SqlDateTime.MinValue.Value ? DateTime.MinValue : (DateTime)dr["RecordedEndTime"]) : DateTime.MinValue);
        } catch { }
        try {
            _StreamingFps = (dr["StreamingFps"] == DBNull.Value ? 0 :(int)dr["StreamingFps"]);
        } catch { }
        try {
            _StreamingBps = (dr["StreamingBps"] == DBNull.Value ? 0L :(long)dr["StreamingBps"]);
        } catch { }
        try {
            _WritingFps = (dr["WritingFps"] == DBNull.Value ? 0 :(int)dr["WritingFps"]);
        } catch { }
        try {
            _WritingBps = (dr["WritingBps"] == DBNull.Value ? 0L :(long)dr["WritingBps"]);
        } catch { }
        try {
            _RecordedSize = (dr["RecordedSize"] == DBNull.Value ? 0L :(long)dr["RecordedSize"]);
        } catch { }
        try {
            // The direct unbox needs the stored value's type to match the enum's underlying type;
            // otherwise the cast throws and the field keeps its prior value.
            _CodecType = (dr["CodecType"] == DBNull.Value ? RecordingCodecType.Unknown : (RecordingCodecType)dr["CodecType"]);
        } catch { }
        try {
            _VideoWidth = (dr["VideoWidth"] == DBNull.Value ? 0 :(int)dr["VideoWidth"]);
        } catch { }
        try {
            _VideoHeight = (dr["VideoHeight"] == DBNull.Value ? 0 :(int)dr["VideoHeight"]);
        } catch { }
        try {
            _DateTimeChecked = (dr["DateTimeChecked"] != DBNull.Value ? ((DateTime)dr["DateTimeChecked"] == SqlDateTime.MinValue.Value ? DateTime.MinValue : (DateTime)dr["DateTimeChecked"]) : DateTime.MinValue);
        } catch { }
        try {
            _IsFailed = (dr["IsFailed"] != DBNull.Value && Convert.ToBoolean(dr["IsFailed"]));
        } catch { }
        try {
            _StatisticsPeriod = (dr["StatisticsPeriod"] == DBNull.Value ? 0 :(int)dr["StatisticsPeriod"]);
        } catch { }


        // Called last so that custom loading logic sees all column fields already populated.
        CustomLoadFromReader();
    }

    #region Change Tracking

    // Resets Parent/ID-related refreshtimes to force a datastore lookup - used for Equals testing etc
    public override void ResetRelatedRefreshTimes()
    {
        // Zeroing the refresh times that the HealthCheck and Device getters pass to
        // CheckEntityChangedTime is what triggers the lookup described above.
        // _HealthCheckFailuresUpdatedTime is not reset here.
        _HealthCheckUpdatedTime = DateTime.MinValue;
        _DeviceUpdatedTime = DateTime.MinValue;
        ResetCustomRelatedRefreshTimes();
    }

    /// <summary>
    /// The generated column flags are cleared first, then the custom ones.
    /// </summary>
    public override void ResetChangeFlags()
    {
        _ResetChangeFlags();
        ResetCustomChangeFlags();
    }

    private void _ResetChangeFlags()
    {
        // EntityChanged is cleared along with every per-field flag; the deserialization
        // constructor depends on this and sets EntityChanged again afterward. ChannelNo and
        // FailUpdatedTime have no flags to clear.
        EntityChanged = false;
        _RecordingStatusIDChanged = false;
        _HealthCheckIDChanged = false;
        _DeviceIDChanged = false;
        _IsContinuousChanged = false;
        _IsEventChanged = false;
        _RecordedStartTimeChanged = false;
        _RecordedEndTimeChanged = false;
        _StreamingFpsChanged = false;
        _StreamingBpsChanged = false;
        _WritingFpsChanged = false;
        _WritingBpsChanged = false;
        _RecordedSizeChanged = false;
        _CodecTypeChanged = false;
        _VideoWidthChanged = false;
        _VideoHeightChanged = false;
        _DateTimeCheckedChanged = false;
        _IsFailedChanged = false;
        _StatisticsPeriodChanged = false;
    }
    #endregion
    #region Properties

    #region RecordingStatusID

    /// <summary>
    /// Identity primary key at column index 0. Unlike ID, this setter lets an editable entity
    /// change the key repeatedly.
    /// </summary>
    [DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
    public int RecordingStatusID
    {
        get { return _RecordingStatusID; }
        // Every column setter in this class follows the same order: throw when not editable, do
        // nothing when the value is equal (no flag, no event), record the old and new values if
        // tracking, then set EntityChanged, the field and its flag, and finally raise the
        // notification.
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_RecordingStatusID != value)
            {
                if (IsTrackingFieldChanges)
                {
                    // The old value is passed before the field is overwritten; reversing these
                    // steps would record the new value twice.
                    TrackFieldValueChange("RecordingStatusID", _RecordingStatusID, value);
                }
                EntityChanged = true;
                _RecordingStatusID = value;
                _RecordingStatusIDChanged = true;
                OnPropertyChanged("RecordingStatusID");
            }
        }
    }

    /// <summary>
    /// Returns true after the setter has changed the value, until ResetChangeFlags runs; loading
    /// from a reader or from serialized data leaves it false.
    /// </summary>
    public bool RecordingStatusIDChanged() { return _RecordingStatusIDChanged; }


    #endregion

    #region HealthCheckID

    /// <summary>
    /// Foreign key to HealthCheck; the attribute declares a cascading delete.
    /// </summary>
    [DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(HealthCheck), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
    public int HealthCheckID
    {
        get { return _HealthCheckID; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_HealthCheckID != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("HealthCheckID", _HealthCheckID, value);
                }
                EntityChanged = true;
                _HealthCheckID = value;
                _HealthCheckIDChanged = true;
                // Zeroing the refresh time makes the next HealthCheck read reload for the new ID.
                // For ID 0 the cached object is dropped, because the getter never loads when the
                // ID is not positive and would otherwise keep returning the old object.
                _HealthCheckUpdatedTime = DateTime.MinValue;
                if (value == 0) _HealthCheck = null;
                OnPropertyChanged("HealthCheckID");
            }
        }
    }

    public bool HealthCheckIDChanged() { return _HealthCheckIDChanged; }

    [ForeignKey("HealthCheckID", typeof(HealthCheck))]
    public HealthCheck HealthCheck
    {
        // The getter reloads only when DataStore is set, the ID is positive, and
        // CheckEntityChangedTime returns true; the time it returns by ref is stored for the next
        // comparison. In every other case it returns the cached object, which may be null.
        get {
            var loadedTime = _HealthCheckUpdatedTime;
            if (DataStore != null && _HealthCheckID > 0 && this.CheckEntityChangedTime<HealthCheck>(ref loadedTime))
            {
                _HealthCheck = DataStore.FindEntityByID<Entities.HealthCheck>(_HealthCheckID);
                _HealthCheckUpdatedTime = loadedTime;
            }

            return _HealthCheck;
        }
        // The object is cached first, and then the ID is set through the property so that the
        // editability check and tracking still apply. Null sets the ID to 0, which also clears the
        // cache; an unchanged ID leaves the new object cached with no flag raised.
        set {
            _HealthCheck = value;
            HealthCheckID = value == null ? 0 : value.ID;
        }
    }

    #endregion

    #region DeviceID

    /// <summary>
    /// Foreign key to Device; unlike HealthCheckID, deleting the device takes no action on this
    /// row.
    /// </summary>
    [DataColumn(ColIndex=2, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Device), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.NoAction)]
    public int DeviceID
    {
        get { return _DeviceID; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_DeviceID != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("DeviceID", _DeviceID, value);
                }
                EntityChanged = true;
                _DeviceID = value;
                _DeviceIDChanged = true;
                // Same reload and clear-on-zero logic as HealthCheckID, applied to the cached
                // Device.
                _DeviceUpdatedTime = DateTime.MinValue;
                if (value == 0) _Device = null;
                OnPropertyChanged("DeviceID");
            }
        }
    }

    public bool DeviceIDChanged() { return _DeviceIDChanged; }

    [ForeignKey("DeviceID", typeof(Device))]
    public Device Device
    {
        // Same lazy loading as HealthCheck, driven by _DeviceID and _DeviceUpdatedTime.
        get {
            var loadedTime = _DeviceUpdatedTime;
            if (DataStore != null && _DeviceID > 0 && this.CheckEntityChangedTime<Device>(ref loadedTime))
            {
                _Device = DataStore.FindEntityByID<Entities.Device>(_DeviceID);
                _DeviceUpdatedTime = loadedTime;
            }

            return _Device;
        }
        // Setting null sets DeviceID to 0, and the DeviceID setter then clears the cache again.
        set {
            _Device = value;
            DeviceID = value == null ? 0 : value.ID;
        }
    }

    #endregion

    #region IsContinuous

    /// <summary>
    /// The column allows NULL, but the CLR type is bool, so a NULL read from the database comes
    /// back as false.
    /// </summary>
    [DataColumn(ColIndex=3, SqlDataType=SqlDbType.Bit, AllowNull=true)]
    public bool IsContinuous
    {
        get { return _IsContinuous; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_IsContinuous != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("IsContinuous", _IsContinuous, value);
                }
                EntityChanged = true;
                _IsContinuous = value;
                _IsContinuousChanged = true;
                OnPropertyChanged("IsContinuous");
            }
        }
    }

    public bool IsContinuousChanged() { return _IsContinuousChanged; }


    #endregion

    #region IsEvent

    [DataColumn(ColIndex=4, SqlDataType=SqlDbType.Bit, AllowNull=true)]
    public bool IsEvent
    {
        get { return _IsEvent; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_IsEvent != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("IsEvent", _IsEvent, value);
                }
                EntityChanged = true;
                _IsEvent = value;
                _IsEventChanged = true;
                OnPropertyChanged("IsEvent");
            }
        }
    }

    public bool IsEventChanged() { return _IsEventChanged; }


    #endregion

    #region RecordedStartTime

    /// <summary>
    /// A NULL value and the SQL datetime minimum both read back as DateTime.MinValue, so MinValue
    /// means "no start time".
    /// </summary>
    [DataColumn(ColIndex=5, SqlDataType=SqlDbType.DateTime, AllowNull=true)]
    public DateTime RecordedStartTime
    {
        get { return _RecordedStartTime; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_RecordedStartTime != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("RecordedStartTime", _RecordedStartTime, value);
                }
                EntityChanged = true;
                _RecordedStartTime = value;
                _RecordedStartTimeChanged = true;
                OnPropertyChanged("RecordedStartTime");
            }
        }
    }

    public bool RecordedStartTimeChanged() { return _RecordedStartTimeChanged; }


    #endregion

    #region RecordedEndTime

    /// <summary>
    /// Same NULL and SQL-minimum handling as RecordedStartTime.
    /// </summary>
    [DataColumn(ColIndex=6, SqlDataType=SqlDbType.DateTime, AllowNull=true)]
    public DateTime RecordedEndTime
    {
        get { return _RecordedEndTime; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_RecordedEndTime != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("RecordedEndTime", _RecordedEndTime, value);
                }
                EntityChanged = true;
                _RecordedEndTime = value;
                _RecordedEndTimeChanged = true;
                OnPropertyChanged("RecordedEndTime");
            }
        }
    }

    public bool RecordedEndTimeChanged() { return _RecordedEndTimeChanged; }


    #endregion

    #region StreamingFps

    [DataColumn(ColIndex=7, SqlDataType=SqlDbType.Int, AllowNull=true)]
    public int StreamingFps
    {
        get { return _StreamingFps; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_StreamingFps != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("StreamingFps", _StreamingFps, value);
                }
                EntityChanged = true;
                _StreamingFps = value;
                _StreamingFpsChanged = true;
                OnPropertyChanged("StreamingFps");
            }
        }
    }

    public bool StreamingFpsChanged() { return _StreamingFpsChanged; }


    #endregion

    #region StreamingBps

    /// <summary>
    /// BigInt column held as long; GetObjectData writes it even when it is 0.
    /// </summary>
    [DataColumn(ColIndex=8, SqlDataType=SqlDbType.BigInt, AllowNull=true)]
    public long StreamingBps
    {
        get { return _StreamingBps; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_StreamingBps != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("StreamingBps", _StreamingBps, value);
                }
                EntityChanged = true;
                _StreamingBps = value;
                _StreamingBpsChanged = true;
                OnPropertyChanged("StreamingBps");
            }
        }
    }

    public bool StreamingBpsChanged() { return _StreamingBpsChanged; }


    #endregion

    #region WritingFps

    [DataColumn(ColIndex=9, SqlDataType=SqlDbType.Int, AllowNull=true)]
    public int WritingFps
    {
        get { return _WritingFps; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_WritingFps != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("WritingFps", _WritingFps, value);
                }
                EntityChanged = true;
                _WritingFps = value;
                _WritingFpsChanged = true;
                OnPropertyChanged("WritingFps");
            }
        }
    }

    public bool WritingFpsChanged() { return _WritingFpsChanged; }


    #endregion

    #region WritingBps

    [DataColumn(ColIndex=10, SqlDataType=SqlDbType.BigInt, AllowNull=true)]
    public long WritingBps
    {
        get { return _WritingBps; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_WritingBps != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("WritingBps", _WritingBps, value);
                }
                EntityChanged = true;
                _WritingBps = value;
                _WritingBpsChanged = true;
                OnPropertyChanged("WritingBps");
            }
        }
    }

    public bool WritingBpsChanged() { return _WritingBpsChanged; }


    #endregion

    #region RecordedSize

    [DataColumn(ColIndex=11, SqlDataType=SqlDbType.BigInt, AllowNull=true)]
    public long RecordedSize
    {
        get { return _RecordedSize; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_RecordedSize != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("RecordedSize", _RecordedSize, value);
                }
                EntityChanged = true;
                _RecordedSize = value;
                _RecordedSizeChanged = true;
                OnPropertyChanged("RecordedSize");
            }
        }
    }

    public bool RecordedSizeChanged() { return _RecordedSizeChanged; }


    #endregion

    #region CodecType

    /// <summary>
    /// Stored in an Int column; LoadFromDataReader maps DBNull to RecordingCodecType.Unknown.
    /// </summary>
    [DataColumn(ColIndex=12, SqlDataType=SqlDbType.Int, AllowNull=true)]
    public RecordingCodecType CodecType
    {
        get { return _CodecType; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_CodecType != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("CodecType", _CodecType, value);
                }
                EntityChanged = true;
                _CodecType = value;
                _CodecTypeChanged = true;
                OnPropertyChanged("CodecType");
            }
        }
    }

    public bool CodecTypeChanged() { return _CodecTypeChanged; }


    #endregion

    #region VideoWidth

    [DataColumn(ColIndex=13, SqlDataType=SqlDbType.Int, AllowNull=true)]
    public int VideoWidth
    {
        get { return _VideoWidth; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_VideoWidth != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("VideoWidth", _VideoWidth, value);
                }
                EntityChanged = true;
                _VideoWidth = value;
                _VideoWidthChanged = true;
                OnPropertyChanged("VideoWidth");
            }
        }
    }

    public bool VideoWidthChanged() { return _VideoWidthChanged; }


    #endregion

    #region VideoHeight

    [DataColumn(ColIndex=14, SqlDataType=SqlDbType.Int, AllowNull=true)]
    public int VideoHeight
    {
        get { return _VideoHeight; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_VideoHeight != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("VideoHeight", _VideoHeight, value);
                }
                EntityChanged = true;
                _VideoHeight = value;
                _VideoHeightChanged = true;
                OnPropertyChanged("VideoHeight");
            }
        }
    }

    public bool VideoHeightChanged() { return _VideoHeightChanged; }


    #endregion

    #region DateTimeChecked

    /// <summary>
    /// A non-null column; DateTime.MinValue is still accepted in memory, and the reader maps the
    /// SQL minimum to it.
    /// </summary>
    [DataColumn(ColIndex=15, SqlDataType=SqlDbType.DateTime, AllowNull=false)]
    public DateTime DateTimeChecked
    {
        get { return _DateTimeChecked; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_DateTimeChecked != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("DateTimeChecked", _DateTimeChecked, value);
                }
                EntityChanged = true;
                _DateTimeChecked = value;
                _DateTimeCheckedChanged = true;
                OnPropertyChanged("DateTimeChecked");
            }
        }
    }

    public bool DateTimeCheckedChanged() { return _DateTimeCheckedChanged; }


    #endregion

    #region IsFailed

    /// <summary>
    /// When this is false, HaveFailure returns false without looking at any time.
    /// </summary>
    [DataColumn(ColIndex=16, SqlDataType=SqlDbType.Bit, AllowNull=false)]
    [DefaultValue(typeof(bool), "false")]
    public bool IsFailed
    {
        get { return _IsFailed; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_IsFailed != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("IsFailed", _IsFailed, value);
                }
                EntityChanged = true;
                _IsFailed = value;
                _IsFailedChanged = true;
                OnPropertyChanged("IsFailed");
            }
        }
    }

    public bool IsFailedChanged() { return _IsFailedChanged; }


    #endregion

    #region StatisticsPeriod

    /// <summary>
    /// Nullable Int column; DBNull and a missing serialized value both become 0.
    /// </summary>
    [DataColumn(ColIndex=17, SqlDataType=SqlDbType.Int, AllowNull=true)]
    public int StatisticsPeriod
    {
        get { return _StatisticsPeriod; }
        set {
            if (!IsEditable)
				throw new InvalidOperationException("Can't edit item.");

            if (_StatisticsPeriod != value)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("StatisticsPeriod", _StatisticsPeriod, value);
                }
                EntityChanged = true;
                _StatisticsPeriod = value;
                _StatisticsPeriodChanged = true;
                OnPropertyChanged("StatisticsPeriod");
            }
        }
    }

    public bool StatisticsPeriodChanged() { return _StatisticsPeriodChanged; }


    #endregion

#endregion

    #region AreFieldsEqual() method

    /// <summary>
    /// Compares every column property, including the key, through the getters; HealthCheck and
    /// Device are compared only through their IDs. Null or another type returns false. DateTime
    /// equality compares ticks only. Custom fields are checked only when includeCustomFields is
    /// true, and only after every column matches.
    /// </summary>
    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
        RecordingStatus other = obj as RecordingStatus;
        if (other != null)
        {
            if (this.RecordingStatusID == other.RecordingStatusID
                && this.HealthCheckID == other.HealthCheckID
                && this.DeviceID == other.DeviceID
                && this.IsContinuous == other.IsContinuous
                && this.IsEvent == other.IsEvent
                && this.RecordedStartTime == other.RecordedStartTime
                && this.RecordedEndTime == other.RecordedEndTime
                && this.StreamingFps == other.StreamingFps
                && this.StreamingBps == other.StreamingBps
                && this.WritingFps == other.WritingFps
                && this.WritingBps == other.WritingBps
                && this.RecordedSize == other.RecordedSize
                && this.CodecType == other.CodecType
                && this.VideoWidth == other.VideoWidth
                && this.VideoHeight == other.VideoHeight
                && this.DateTimeChecked == other.DateTimeChecked
                && this.IsFailed == other.IsFailed
                && this.StatisticsPeriod == other.StatisticsPeriod
            ){
                if(!includeCustomFields) return true;
                return AreCustomFieldsEqual(obj);
            }
        }
        return false;
    }
    #endregion

    #region Health Check
    /// <summary>
    /// Compares against DateTime.UtcNow; DateTime subtraction ignores Kind, so the result is
    /// meaningful only when FailUpdatedTime is also in UTC.
    /// </summary>
    public bool HaveFailure(TimeSpan threshold)
    { return HaveFailure(DateTime.UtcNow, threshold); }
    /// <summary>
    /// Example: with IsFailed true and FailUpdatedTime at 10:00, a check at 10:05 with a 3-minute
    /// threshold gives 5 &gt; 3, which is true. With a 5-minute threshold it gives false, because
    /// the difference must be strictly greater.
    /// </summary>
    public bool HaveFailure(DateTime checkTime, TimeSpan threshold)
    {
        if (!IsFailed)
            return false;

        // A failure flag with no recorded failure time is not counted as a failure.
        if (_FailUpdateTime == DateTime.MinValue)
            return false;

        // A zero threshold reports the failure as soon as both the flag and the time are set.
        if (threshold == TimeSpan.Zero)
            return true;

        return (checkTime - _FailUpdateTime) > threshold;
    }
    /// <summary>
    /// Only the failure time is set on the new HealthCheckFailure; IsFailed, FailUpdatedTime and
    /// the failure's RecordingStatusID are left untouched. Adding goes through the
    /// HealthCheckFailures getter, which may first replace the list with one loaded from DataStore.
    /// </summary>
    public void AddFailure(DateTime time)
    {
        var failure = new HealthCheckFailure();
        failure.DateTimeFailure = time;
        HealthCheckFailures.Add(failure);
    }
    #endregion

#region Custom Fields
    #region Custom Properties
    /// <summary>
    /// Custom value with no DataColumn attribute; it is not handled by GetObjectData,
    /// LoadFromDataReader or the column comparisons in AreFieldsEqual.
    /// </summary>
    int _ChannelNo;
    
    [CustomEntityProperty]
    public int ChannelNo
    {
        get { return _ChannelNo; }
        // Unlike the column setters, this has no IsEditable check and no EntityChanged, changed
        // flag or notification; only tracking records the change.
        set {
            if (value != _ChannelNo)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("ChannelNo", _ChannelNo, value);
                }
                _ChannelNo = value;
            }
        }
    }
    
        /// <summary>
        /// Tracked under the name "FailUpdateTime", which differs from the property name
        /// FailUpdatedTime. DateTime.MinValue means no failure time is recorded, and HaveFailure
        /// then returns false.
        /// </summary>
        DateTime _FailUpdateTime;

    [CustomEntityProperty]
    public DateTime FailUpdatedTime
    {
        get { return _FailUpdateTime; }
        set {
            if (value != _FailUpdateTime)
            {
                if (IsTrackingFieldChanges)
                {
                    TrackFieldValueChange("FailUpdateTime", _FailUpdateTime, value);
                }
                _FailUpdateTime = value;
            }
        }
    }
    #endregion

    /// <summary>
    /// Both fields are assigned directly, so this reset is not recorded by field-change tracking.
    /// </summary>
    public override void ResetAllCustomFields()
    {
        _ChannelNo = 0;
        _FailUpdateTime = DateTime.MinValue;
    }

    #endregion

#region Relationships
    /// <summary>
    /// Last-load times for the cached HealthCheck and Device. DateTime.MinValue is the starting
    /// state, and the ID setters and ResetRelatedRefreshTimes set it again.
    /// </summary>
    private DateTime _HealthCheckUpdatedTime = DateTime.MinValue;
    private DateTime _DeviceUpdatedTime = DateTime.MinValue;


    /// <summary>
    /// Lists the HealthCheckFailure rows whose RecordingStatusID equals this entity's key, reloaded
    /// when CheckEntityChangedTime reports a change. While the key is 0, no load happens and the
    /// initial empty list is returned, so failures added before the key exists stay in that list
    /// until a reload replaces it.
    /// </summary>
    [ForeignKey("RecordingStatusID", typeof(HealthCheckFailure))]
    public SortedBindingList<HealthCheckFailure> HealthCheckFailures
    {
        get {
            var loadedTime = _HealthCheckFailuresUpdatedTime;
            if (DataStore != null && _RecordingStatusID > 0 && this.CheckEntityChangedTime<HealthCheckFailure>(ref loadedTime))
            {
                _HealthCheckFailures = DataStore.GetEntityList<HealthCheckFailure>().Filter(Entities.EntityField.HealthCheckFailure_RecordingStatusID, _RecordingStatusID);
                _HealthCheckFailuresUpdatedTime = loadedTime;
            }

            return _HealthCheckFailures;
        }
        // Replaces the list without touching _HealthCheckFailuresUpdatedTime, so the next read can
        // still replace it from DataStore.
        set { _HealthCheckFailures = value; }
    }

    /// <summary>
    /// Starts as an empty list so that the getter returns a list rather than null before any load.
    /// </summary>
    [NonSerialized()]
    private SortedBindingList<HealthCheckFailure> _HealthCheckFailures = new SortedBindingList<HealthCheckFailure>();
    /// <summary>
    /// DateTime.MinValue marks the failure list as not yet loaded.
    /// </summary>
    [NonSerialized()]
    private DateTime _HealthCheckFailuresUpdatedTime = DateTime.MinValue;

#endregion
#endregion
}
#endregion
}
