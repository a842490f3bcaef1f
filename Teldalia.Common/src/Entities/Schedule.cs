/*
 * Represents one row of the Schedules table as an editable entity. Columns are loaded from an
 * IDataReader or a serialization stream and exposed as properties whose setters check IsEditable,
 * skip unchanged values, raise a per-field changed flag and send a property notification. Related
 * child rows (time and week coverages, specific dates, events and others) are fetched lazily from
 * DataStore, filtered by this schedule's ID and cached until CheckEntityChangedTime reports newer
 * data. IsTimeInCoverage combines the recurrence range, the day rules in IsDayCovered and the
 * TimeCoverages windows to decide whether a moment falls inside the schedule. The class also acts
 * as a tree node, mapping ScheduleType to a node type and producing the displayed text.
 */
#region Using Directives

using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;

using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;


#endregion Using Directives

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Serialization goes through ISerializable (GetObjectData and the serialization constructor)
    /// rather than field by field, and the TableName attribute binds the entity to the Schedules
    /// table.
    /// </summary>
    [Serializable()]
    [TableName("Schedules")]
    public class Schedule : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        #region Constants

        /// <summary>
        /// Identifies the type of object (used in messages)
        /// </summary>
        public const string TypeName = "Schedule";

        /// <summary>
        /// Maximum length of the ScheduleName property
        /// </summary>
        public const int MaxLengthScheduleName = 40;

        /// <summary>
        /// Maximum length of the TimeZone property
        /// </summary>
        public const int MaxLengthTimeZone = 50;



        #endregion Constants

        #region Fields

        /// <summary>
        /// Each persisted column has a backing field paired with a Changed flag. Setters raise the
        /// flag, the public XxxChanged() methods read it, and _ResetChangeFlags clears all of them
        /// together with EntityChanged.
        /// </summary>
        private int _ScheduleID;
        private bool _ScheduleIDChanged;
        /// <summary>
        /// Starts empty rather than null, so GetObjectData's comparison with string.Empty leaves
        /// out an untouched name.
        /// </summary>
        private string _ScheduleName = string.Empty;
        private bool _ScheduleNameChanged;
        private ScheduleType _ScheduleType;
        private bool _ScheduleTypeChanged;
        private bool _IsAdvanced;
        private bool _IsAdvancedChanged;
        private bool _UseRecurrence;
        private bool _UseRecurrenceChanged;
        private Recurrence _RecurrencePattern;
        private bool _RecurrencePatternChanged;
        private DateCoverageValue _DateCoveragePeriod;
        private bool _DateCoveragePeriodChanged;
        private TimeCoverageValue _TimeCoveragePeriod;
        private bool _TimeCoveragePeriodChanged;
        private int _WeekNumber;
        private bool _WeekNumberChanged;
        private int _YearNumber;
        private bool _YearNumberChanged;
        private MonthEnum _MonthNumber;
        private bool _MonthNumberChanged;
        private int _DayNumber;
        private bool _DayNumberChanged;
        private bool _UseSunriseToSunset;
        private bool _UseSunriseToSunsetChanged;
        private int _SunriseOffset;
        private bool _SunriseOffsetChanged;
        private int _SunsetOffset;
        private bool _SunsetOffsetChanged;
        /// <summary>
        /// Solar is the starting value here, and GetObjectData writes CalendarType only when it
        /// differs from Solar, so a stream without the entry keeps Solar after deserialization.
        /// </summary>
        private CalendarType _CalendarType = CalendarType.Solar;
        private bool _CalendarTypeChanged;
        private DateTime _RecurrenceStart;
        private bool _RecurrenceStartChanged;
        private RecurrenceRangeType _RecurrenceRangeType;
        private bool _RecurrenceRangeTypeChanged;
        private int _RecurrenceCount;
        private bool _RecurrenceCountChanged;
        private DateTime _RecurrenceEndDate;
        private bool _RecurrenceEndDateChanged;
        private DateTime _DateTimeAdded;
        private bool _DateTimeAddedChanged;
        private bool _IsDefault;
        private bool _IsDefaultChanged;
        private string _TimeZone = string.Empty;
        private bool _TimeZoneChanged;
        /// <summary>
        /// Starts as true, and GetObjectData writes IsUserDefined only when it is false, so this
        /// initializer supplies the value whenever the entry is absent.
        /// </summary>
        private bool _IsUserDefined = true;
        private bool _IsUserDefinedChanged;
        private bool _IsDeleted;
        private bool _IsDeletedChanged;

        /// <summary>
        /// The cached child lists are excluded from serialization. Each starts as an empty list, so
        /// its getter has something to return before any fetch has happened, for example while the
        /// schedule has no ID.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<EventAction> _EventActions = new SortedBindingList<EventAction>();
        /// <summary>
        /// Each cache timestamp starts at DateTime.MinValue and is passed by ref to
        /// CheckEntityChangedTime in the matching getter. It advances only after a refetch has been
        /// done.
        /// </summary>
        private DateTime _EventActionsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Event> _Events = new SortedBindingList<Event>();
        private DateTime _EventsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<GISSchedule> _GISSchedules = new SortedBindingList<GISSchedule>();
        private DateTime _GISSchedulesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<RecognitionSchedule> _RecognitionSchedules = new SortedBindingList<RecognitionSchedule>();
        private DateTime _RecognitionSchedulesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<RecordingSchedule> _RecordingSchedules = new SortedBindingList<RecordingSchedule>();
        private DateTime _RecordingSchedulesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<SpecificDate> _SpecificDates = new SortedBindingList<SpecificDate>();
        private DateTime _SpecificDatesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<TimeCoverage> _TimeCoverages = new SortedBindingList<TimeCoverage>();
        private DateTime _TimeCoveragesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<WeekCoverage> _WeekCoverages = new SortedBindingList<WeekCoverage>();
        private DateTime _WeekCoveragesUpdatedTime = DateTime.MinValue;

        #endregion Fields

        /// <summary>
        /// Identifies the entity type of this object.
        /// </summary>
        public override EntityType EntityType
        {
            // Constant for the class: every Schedule instance reports EntityType.Schedule.
            get { return EntityType.Schedule; }
        }

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public Schedule()
            : base()
        {
            // Apart from whatever the CustomConstructor hook sets, the fields keep their
            // initializers: empty name and time zone, Solar calendar, IsUserDefined true and empty
            // child lists.
            CustomConstructor();
        }


        /// <summary>
        /// Comprehensive constructor
        /// </summary>
        public Schedule(string __ScheduleName, ScheduleType __ScheduleType, bool __IsAdvanced, bool __UseRecurrence, 
            Recurrence __RecurrencePattern, DateCoverageValue __DateCoveragePeriod, TimeCoverageValue __TimeCoveragePeriod, 
            int? __WeekNumber, int? __YearNumber, MonthEnum __MonthNumber, int? __DayNumber, 
            bool __UseSunriseToSunset, int? __SunriseOffset, int? __SunsetOffset, CalendarType __CalendarType, 
            DateTime? __RecurrenceStart, RecurrenceRangeType? __RecurrenceRangeType, int? __RecurrenceCount, DateTime? __RecurrenceEndDate,
            bool __IsDefault, string __TimeZone, bool __IsUserDefined)
            : base()
        {
            // CustomConstructor runs first, so the assignments below take precedence for any field
            // it also sets.
            CustomConstructor();

            // Fields are written directly instead of through the property setters, so construction
            // raises no change flags, no EntityChanged and no property notifications. ScheduleID,
            // DateTimeAdded and IsDeleted are not parameters and keep their defaults.
            _ScheduleName = __ScheduleName;
            _ScheduleType = __ScheduleType;
            _IsAdvanced = __IsAdvanced;
            _UseRecurrence = __UseRecurrence;
            _RecurrencePattern = __RecurrencePattern;
            _DateCoveragePeriod = __DateCoveragePeriod;
            _TimeCoveragePeriod = __TimeCoveragePeriod;
            // Null optional numbers become 0 through GetValueOrDefault, the same value
            // LoadFromDataReader uses for a DBNull column. For example, a null __WeekNumber gives
            // WeekNumber 0.
            _WeekNumber = __WeekNumber.GetValueOrDefault();
            _YearNumber = __YearNumber.GetValueOrDefault();
            _MonthNumber = __MonthNumber;
            _DayNumber = __DayNumber.GetValueOrDefault();
            
            _UseSunriseToSunset = __UseSunriseToSunset;
            _SunriseOffset = __SunriseOffset.GetValueOrDefault();
            _SunsetOffset = __SunsetOffset.GetValueOrDefault();
            _CalendarType = __CalendarType;

            // A null start or end date becomes DateTime.MinValue, the value
            // LastDateOfRecurrenceRange treats as no date. A null range type becomes the enum's
            // zero value.
            _RecurrenceStart = __RecurrenceStart.GetValueOrDefault();
            _RecurrenceRangeType = __RecurrenceRangeType.GetValueOrDefault();
            _RecurrenceCount = __RecurrenceCount.GetValueOrDefault();
            _RecurrenceEndDate = __RecurrenceEndDate.GetValueOrDefault();

            _IsDefault = __IsDefault;
            _TimeZone = __TimeZone;
            _IsUserDefined = __IsUserDefined;
        }


        /// <summary>
        /// Serialization constructor
        /// </summary>
        public Schedule(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base()
        {
            // Every serialized entry is first copied into a dictionary, so each field can be
            // looked up by name and an absent entry can be detected with ContainsKey. Absent
            // entries are expected, because GetObjectData leaves out values equal to the defaults.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;
                dictionary[entry.Name] = entry.Value;
            }
            // Each field is restored in its own try block. A missing key leaves the value from the
            // field initializer, and a value that Convert.ChangeType cannot convert is dropped
            // silently without affecting the other fields.
            try { if (dictionary.ContainsKey("ScheduleID")) _ScheduleID = (int)Convert.ChangeType(dictionary["ScheduleID"], typeof(int)); } catch { }
            try { if (dictionary.ContainsKey("ScheduleName")) _ScheduleName = (string)Convert.ChangeType(dictionary["ScheduleName"], typeof(string)); } catch { }
            try { if (dictionary.ContainsKey("ScheduleType")) _ScheduleType = (ScheduleType)Convert.ChangeType(dictionary["ScheduleType"], typeof(ScheduleType)); } catch { }
            try { if (dictionary.ContainsKey("IsAdvanced")) _IsAdvanced = (bool)Convert.ChangeType(dictionary["IsAdvanced"], typeof(bool)); } catch { }
            try { if (dictionary.ContainsKey("UseRecurrence")) _UseRecurrence = (bool)Convert.ChangeType(dictionary["UseRecurrence"], typeof(bool)); } catch { }
            try { if (dictionary.ContainsKey("RecurrencePattern")) _RecurrencePattern = (Recurrence)Convert.ChangeType(dictionary["RecurrencePattern"], typeof(Recurrence)); } catch { }
            try { if (dictionary.ContainsKey("DateCoveragePeriod")) _DateCoveragePeriod = (DateCoverageValue)Convert.ChangeType(dictionary["DateCoveragePeriod"], typeof(DateCoverageValue)); } catch { }
            try { if (dictionary.ContainsKey("TimeCoveragePeriod")) _TimeCoveragePeriod = (TimeCoverageValue)Convert.ChangeType(dictionary["TimeCoveragePeriod"], typeof(TimeCoverageValue)); } catch { }
            try { if (dictionary.ContainsKey("WeekNumber")) _WeekNumber = (int)Convert.ChangeType(dictionary["WeekNumber"], typeof(int)); } catch { }
            try { if (dictionary.ContainsKey("YearNumber")) _YearNumber = (int)Convert.ChangeType(dictionary["YearNumber"], typeof(int)); } catch { }
            try { if (dictionary.ContainsKey("MonthNumber")) _MonthNumber = (MonthEnum)Convert.ChangeType(dictionary["MonthNumber"], typeof(MonthEnum)); } catch { }
            try { if (dictionary.ContainsKey("DayNumber")) _DayNumber = (int)Convert.ChangeType(dictionary["DayNumber"], typeof(int)); } catch { }
            try { if (dictionary.ContainsKey("UseSunriseToSunset")) _UseSunriseToSunset = (bool)Convert.ChangeType(dictionary["UseSunriseToSunset"], typeof(bool)); } catch { }
            try { if (dictionary.ContainsKey("SunriseOffset")) _SunriseOffset = (int)Convert.ChangeType(dictionary["SunriseOffset"], typeof(int)); } catch { }
            try { if (dictionary.ContainsKey("SunsetOffset")) _SunsetOffset = (int)Convert.ChangeType(dictionary["SunsetOffset"], typeof(int)); } catch { }
            // If the entry is absent, the field keeps Solar from its initializer, which matches
            // GetObjectData leaving Solar out.
            try { if (dictionary.ContainsKey("CalendarType")) _CalendarType = (CalendarType)Convert.ChangeType(dictionary["CalendarType"], typeof(CalendarType)); } catch { }
            try { if (dictionary.ContainsKey("RecurrenceStart")) _RecurrenceStart = (DateTime)Convert.ChangeType(dictionary["RecurrenceStart"], typeof(DateTime)); } catch { }
            try { if (dictionary.ContainsKey("RecurrenceRangeType")) _RecurrenceRangeType = (RecurrenceRangeType)Convert.ChangeType(dictionary["RecurrenceRangeType"], typeof(RecurrenceRangeType)); } catch { }
            try { if (dictionary.ContainsKey("RecurrenceCount")) _RecurrenceCount = (int)Convert.ChangeType(dictionary["RecurrenceCount"], typeof(int)); } catch { }
            try { if (dictionary.ContainsKey("RecurrenceEndDate")) _RecurrenceEndDate = (DateTime)Convert.ChangeType(dictionary["RecurrenceEndDate"], typeof(DateTime)); } catch { }
            try { if (dictionary.ContainsKey("DateTimeAdded")) _DateTimeAdded = (DateTime)Convert.ChangeType(dictionary["DateTimeAdded"], typeof(DateTime)); } catch { }
            try { if (dictionary.ContainsKey("IsDefault")) _IsDefault = (bool)Convert.ChangeType(dictionary["IsDefault"], typeof(bool)); } catch { }
            try { if (dictionary.ContainsKey("TimeZone")) _TimeZone = (string)Convert.ChangeType(dictionary["TimeZone"], typeof(string)); } catch { }
            // Likewise, an absent IsUserDefined entry leaves the initializer's true in place.
            try { if (dictionary.ContainsKey("IsUserDefined")) _IsUserDefined = (bool)Convert.ChangeType(dictionary["IsUserDefined"], typeof(bool)); } catch { }
            try { if (dictionary.ContainsKey("IsDeleted")) _IsDeleted = (bool)Convert.ChangeType(dictionary["IsDeleted"], typeof(bool)); } catch { }
            // Custom fields are restored after the standard ones, from the same dictionary of
            // entries.
            RestoreCustomObjectData(dictionary);
            // Clearing the change flags marks the restored state as unchanged. It also sets
            // EntityChanged to false, which is why the serialized EntityChanged is applied on the
            // next line and not earlier.
            ResetChangeFlags();
            // Read without a ContainsKey check, so the stream must contain EntityChanged.
            // GetObjectData writes it unconditionally.
            EntityChanged = (bool)Convert.ChangeType(dictionary["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Writes only values that differ from the defaults the serialization constructor falls
        /// back on. For example, a schedule with IsAdvanced false, WeekNumber 0 and a Solar
        /// calendar writes none of those three entries.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if (_ScheduleID != 0) info.AddValue("ScheduleID", _ScheduleID);
            if (_ScheduleName != string.Empty) info.AddValue("ScheduleName", _ScheduleName);
            if (_ScheduleType != (ScheduleType)0) info.AddValue("ScheduleType", _ScheduleType);
            if (_IsAdvanced) info.AddValue("IsAdvanced", _IsAdvanced);
            if (_UseRecurrence) info.AddValue("UseRecurrence", _UseRecurrence);
            // These three enum values are always written, whatever their value.
            info.AddValue("RecurrencePattern", _RecurrencePattern);
            info.AddValue("DateCoveragePeriod", _DateCoveragePeriod);
            info.AddValue("TimeCoveragePeriod", _TimeCoveragePeriod);
            if (_WeekNumber != 0) info.AddValue("WeekNumber", _WeekNumber);
            if (_YearNumber != 0) info.AddValue("YearNumber", _YearNumber);
            // MonthEnum.None counts as the empty month and is left out.
            if (_MonthNumber != MonthEnum.None) info.AddValue("MonthNumber", _MonthNumber);
            if (_DayNumber != 0) info.AddValue("DayNumber", _DayNumber);
            if (_UseSunriseToSunset) info.AddValue("UseSunriseToSunset", _UseSunriseToSunset);
            if (_SunriseOffset != 0) info.AddValue("SunriseOffset", _SunriseOffset);
            if (_SunsetOffset != 0) info.AddValue("SunsetOffset", _SunsetOffset);
            if (_CalendarType != CalendarType.Solar) info.AddValue("CalendarType", _CalendarType);
            // The recurrence dates, the range type and DateTimeAdded are always written, even when
            // they hold DateTime.MinValue or a zero enum value.
            info.AddValue("RecurrenceStart", _RecurrenceStart);
            info.AddValue("RecurrenceRangeType", _RecurrenceRangeType);
            if (_RecurrenceCount != 0) info.AddValue("RecurrenceCount", _RecurrenceCount);
            info.AddValue("RecurrenceEndDate", _RecurrenceEndDate);
            info.AddValue("DateTimeAdded", _DateTimeAdded);
            if (_IsDefault) info.AddValue("IsDefault", _IsDefault);
            if (_TimeZone != string.Empty) info.AddValue("TimeZone", _TimeZone);
            // Written only when false, the reverse of the other flags, because this field's
            // initial value is true.
            if (_IsUserDefined != true) info.AddValue("IsUserDefined", _IsUserDefined);
            if (_IsDeleted) info.AddValue("IsDeleted", _IsDeleted);
            // Always written. The serialization constructor reads it without checking that it
            // exists, and applies it after resetting the change flags.
            info.AddValue("EntityChanged", EntityChanged);
            // Custom fields are added after the standard entries, and RestoreCustomObjectData
            // reads them back from the same name/value set.
            GetCustomObjectData(info, context);
        }

        #endregion Constructors

        #region Externally-visible methods, but not Properties

        /// <summary>
        /// Loads a Schedule entity from an IDataReader.
        /// </summary>
        /// <param name="dr">IDataReader to read from</param>
        public override void LoadFromDataReader(IDataReader dr)
        {
            // Every column is read in its own try block. A missing column or a value of unexpected
            // type leaves that field as it was, and loading continues with the next column. A
            // DBNull ScheduleID fails the cast and keeps the previous ID.
            try { _ScheduleID = (int)dr["ScheduleID"]; } catch { }
            // DBNull text columns map to string.Empty, never to null.
            try { _ScheduleName = (dr["ScheduleName"] == DBNull.Value) ? string.Empty : (string)dr["ScheduleName"]; } catch { }
            // Enum columns are cast straight from the reader value with no DBNull check. A null
            // there fails the cast, is swallowed, and the field keeps its previous value.
            try { _ScheduleType = (ScheduleType)dr["ScheduleType"]; } catch { }
            // Bit columns go through Convert.ToBoolean, so both bool and numeric values are
            // accepted, and DBNull becomes false.
            try { _IsAdvanced = (dr["IsAdvanced"] == DBNull.Value) ? false : Convert.ToBoolean(dr["IsAdvanced"]); } catch { }
            try { _UseRecurrence = (dr["UseRecurrence"] == DBNull.Value) ? false : Convert.ToBoolean(dr["UseRecurrence"]); } catch { }
            try { _RecurrencePattern = (Recurrence)dr["RecurrencePattern"]; } catch { }
            try { _DateCoveragePeriod = (DateCoverageValue)dr["DateCoveragePeriod"]; } catch { }
            try { _TimeCoveragePeriod = (TimeCoverageValue)dr["TimeCoveragePeriod"]; } catch { }
            // Nullable integer columns map DBNull to 0, the same value the comprehensive
            // constructor uses for a null argument.
            try { _WeekNumber = (dr["WeekNumber"] == DBNull.Value) ? 0 : (int)dr["WeekNumber"]; } catch { }
            try { _YearNumber = (dr["YearNumber"] == DBNull.Value) ? 0 : (int)dr["YearNumber"]; } catch { }
            try { _MonthNumber = (MonthEnum)dr["MonthNumber"]; } catch { }
            try { _DayNumber = (dr["DayNumber"] == DBNull.Value) ? 0 : (int)dr["DayNumber"]; } catch { }
            try { _UseSunriseToSunset = (dr["UseSunriseToSunset"] == DBNull.Value) ? false : Convert.ToBoolean(dr["UseSunriseToSunset"]); } catch { }
            try { _SunriseOffset = (dr["SunriseOffset"] == DBNull.Value) ? 0 : (int)dr["SunriseOffset"]; } catch { }
            try { _SunsetOffset = (dr["SunsetOffset"] == DBNull.Value) ? 0 : (int)dr["SunsetOffset"]; } catch { }
            try { _CalendarType = (CalendarType)dr["CalendarType"]; } catch { }
            // A null date, or SqlDateTime.MinValue (the smallest SQL datetime), is normalised to
            // DateTime.MinValue, which LastDateOfRecurrenceRange treats as no date.
            try { _RecurrenceStart = ((dr["RecurrenceStart"] != DBNull.Value) && ((DateTime)dr["RecurrenceStart"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value)) ? (DateTime)dr["RecurrenceStart"] : DateTime.MinValue; } catch { }
            // Unlike the other enum columns, a null range type maps explicitly to
            // RecurrenceRangeType.None, which GetLastDateOfRecurrenceRange treats as an open-ended
            // range.
            try { _RecurrenceRangeType = (dr["RecurrenceRangeType"] == DBNull.Value) ? RecurrenceRangeType.None : (RecurrenceRangeType)dr["RecurrenceRangeType"]; } catch { }
            try { _RecurrenceCount = (dr["RecurrenceCount"] == DBNull.Value) ? 0 : (int)dr["RecurrenceCount"]; } catch { }
            try { _RecurrenceEndDate = ((dr["RecurrenceEndDate"] != DBNull.Value) && ((DateTime)dr["RecurrenceEndDate"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value)) ? (DateTime)dr["RecurrenceEndDate"] : DateTime.MinValue; } catch { }
            try { _DateTimeAdded = ((dr["DateTimeAdded"] != DBNull.Value) && ((DateTime)dr["DateTimeAdded"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value)) ? (DateTime)dr["DateTimeAdded"] : DateTime.MinValue; } catch { }
            try { _IsDefault = (dr["IsDefault"] == DBNull.Value) ? false : Convert.ToBoolean(dr["IsDefault"]); } catch { }
            try { _TimeZone = (dr["TimeZone"] == DBNull.Value) ? string.Empty : (string)dr["TimeZone"]; } catch { }
            // A DBNull IsUserDefined loads as false, although a newly constructed entity starts
            // with true.
            try { _IsUserDefined = (dr["IsUserDefined"] == DBNull.Value) ? false : Convert.ToBoolean(dr["IsUserDefined"]); } catch { }
            try { _IsDeleted = (dr["IsDeleted"] == DBNull.Value) ? false : Convert.ToBoolean(dr["IsDeleted"]); } catch { }
            // Runs after all standard columns have been assigned, so the hook sees the loaded
            // values.
            CustomLoadFromReader();
        }

        /// <summary>
        /// Deletes related entities from any cached child entity lists.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            // Only delegates to the custom hook. The per-list UpdatedTime fields of this class are
            // not touched here.
            ResetCustomRelatedRefreshTimes();
        }

        #endregion Externally-visible methods, but not Properties

        #region Properties

        /// <summary>
        /// Unique identifier
        /// </summary>
        public override int ID
        {
            // Shares its backing field with ScheduleID, but this path bypasses IsEditable, change
            // tracking, change flags and property notifications.
            get { return _ScheduleID; }
                set {
                // An ID of 0 or below counts as unassigned. Once a positive ID is stored, any
                // further assignment throws, even with the same value. Example: a new schedule
                // with ID 0 accepts 42, and then assigning 42 again throws
                // InvalidRequestException.
                if (_ScheduleID <= 0)
                {
                    // only allow the ID value to be assigned once (it's an identity column)
                    _ScheduleID = value;
                    // OnIdChanged receives the new value after the field has been stored.
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Schedule", "attempt to change ID value");
                }
            }
        }

        /// <summary>
        /// Creates a copy of this Schedule object.
        /// </summary>
        public new Schedule Clone()
        {
            // Delegates to the base clone and casts the result. The `new` modifier hides the base
            // method, so callers holding a Schedule get a typed copy.
            return (Schedule)base.Clone();
        }

        /// <summary>
        /// Clears the standard flags first and then the custom ones. The serialization constructor
        /// calls this after restoring values, so the restored state counts as unchanged.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared together with every per-field flag, so after this no
            // XxxChanged() method returns true.
            EntityChanged = false;
            _ScheduleIDChanged = false;
            _ScheduleNameChanged = false;
            _ScheduleTypeChanged = false;
            _IsAdvancedChanged = false;
            _UseRecurrenceChanged = false;
            _RecurrencePatternChanged = false;
            _DateCoveragePeriodChanged = false;
            _TimeCoveragePeriodChanged = false;
            _WeekNumberChanged = false;
            _YearNumberChanged = false;
            _MonthNumberChanged = false;
            _DayNumberChanged = false;
            _UseSunriseToSunsetChanged = false;
            _SunriseOffsetChanged = false;
            _SunsetOffsetChanged = false;
            _CalendarTypeChanged = false;
            _RecurrenceStartChanged = false;
            _RecurrenceRangeTypeChanged = false;
            _RecurrenceCountChanged = false;
            _RecurrenceEndDateChanged = false;
            _DateTimeAddedChanged = false;
            _IsDefaultChanged = false;
            _TimeZoneChanged = false;
            _IsUserDefinedChanged = false;
            _IsDeletedChanged = false;
        }

        /// <summary>
        /// The DataColumn attribute maps this property to column 0, a non-null int identity primary
        /// key.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        /// <summary>
        /// Unique identifier
        /// </summary>
        public int ScheduleID
        {
            get { return _ScheduleID; }
            set
            {
                // Every property setter below follows the same sequence. It refuses edits when
                // IsEditable is false and does nothing when the value is unchanged. Otherwise it
                // passes old and new values to TrackFieldValueChange if IsTrackingFieldChanges is
                // set, then sets EntityChanged, stores the value, raises the field's flag and
                // calls OnPropertyChanged. Assigning the current value therefore leaves all flags
                // untouched.
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ScheduleID != value)
                {
                    // The old value is passed before the field is overwritten, so the tracker
                    // receives both the previous and the new value.
                    if (IsTrackingFieldChanges) TrackFieldValueChange("ScheduleID", _ScheduleID, value);
                    EntityChanged = true;
                    _ScheduleID = value;
                    _ScheduleIDChanged = true;
                    // The notification comes last, so handlers that read the property see the new
                    // value and the raised flags.
                    OnPropertyChanged("ScheduleID");
                }
            }
        }
        /// <summary>
        /// Checks if the ScheduleID property has changed.
        /// </summary>
        public bool ScheduleIDChanged()
        {
            // Stays true until ResetChangeFlags runs, even if the value is later set back to what
            // it was.
            return _ScheduleIDChanged;
        }
        /// <summary>
        /// DefaultSortProperty marks the name as the default sort key. The column is nullable
        /// NVarChar of MaxLengthScheduleName (40) characters, but the setter itself does not check
        /// the length.
        /// </summary>
        [DefaultSortProperty]
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 40)]
        public string ScheduleName
        {
            get { return _ScheduleName; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                // String == compares by value, so setting an equal string does not mark the entity
                // changed.
                if (_ScheduleName != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("ScheduleName", _ScheduleName, value);
                    EntityChanged = true;
                    _ScheduleName = value;
                    _ScheduleNameChanged = true;
                    OnPropertyChanged("ScheduleName");
                }
            }
        }
        /// <summary>
        /// Checks if the ScheduleName property has changed.
        /// </summary>
        public bool ScheduleNameChanged()
        {
            return _ScheduleNameChanged;
        }
        /// <summary>
        /// Column 2, not nullable. GetObjectData leaves out a ScheduleType whose value is zero.
        /// </summary>
        [DefaultValue(typeof(ScheduleType), "0")]
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false)]
        /// <summary>
        /// Helps determine the type of schedule.
        /// </summary>
        public ScheduleType ScheduleType
        {
            get { return _ScheduleType; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ScheduleType != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("ScheduleType", _ScheduleType, value);
                    EntityChanged = true;
                    _ScheduleType = value;
                    _ScheduleTypeChanged = true;
                    OnPropertyChanged("ScheduleType");
                }
            }
        }
        /// <summary>
        /// Checks if the ScheduleType property has changed.
        /// </summary>
        public bool ScheduleTypeChanged()
        {
            return _ScheduleTypeChanged;
        }
        /// <summary>
        /// Column 3. GetObjectData writes it only when true. IsStandard reads and writes this same
        /// value in negated form.
        /// </summary>
        [DefaultValue(false)]
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        public bool IsAdvanced
        {
            get { return _IsAdvanced; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsAdvanced != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("IsAdvanced", _IsAdvanced, value);
                    EntityChanged = true;
                    _IsAdvanced = value;
                    _IsAdvancedChanged = true;
                    OnPropertyChanged("IsAdvanced");
                }
            }
        }
        /// <summary>
        /// Checks if the IsAdvanced property has changed.
        /// </summary>
        public bool IsAdvancedChanged()
        {
            return _IsAdvancedChanged;
        }
        [DefaultValue(false)]
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        /// <summary>
        /// Determines if a schedule uses recurrence or not 
        /// </summary>
        public bool UseRecurrence
        {
            get { return _UseRecurrence; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_UseRecurrence != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("UseRecurrence", _UseRecurrence, value);
                    EntityChanged = true;
                    _UseRecurrence = value;
                    _UseRecurrenceChanged = true;
                    OnPropertyChanged("UseRecurrence");
                }
            }
        }
        /// <summary>
        /// Checks if the UseRecurrence property has changed.
        /// </summary>
        public bool UseRecurrenceChanged()
        {
            return _UseRecurrenceChanged;
        }
        /// <summary>
        /// RecurrencePattern selects the branch taken in IsTimeInCoverage, IsInRecurrenceRange,
        /// IsDayCovered and GetLastDateOfRecurrenceRange.
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = false)]
        /// <summary>
        /// Determines the recurrence of the schedule.
        /// </summary>
        public Recurrence RecurrencePattern
        {
            get { return _RecurrencePattern; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_RecurrencePattern != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("RecurrencePattern", _RecurrencePattern, value);
                    EntityChanged = true;
                    _RecurrencePattern = value;
                    _RecurrencePatternChanged = true;
                    OnPropertyChanged("RecurrencePattern");
                }
            }
        }
        /// <summary>
        /// Checks if the RecurrencePattern property has changed.
        /// </summary>
        public bool RecurrencePatternChanged()
        {
            return _RecurrencePatternChanged;
        }
        /// <summary>
        /// DateCoveragePeriod refines the Monthly and Yearly patterns in IsDayCovered. No other
        /// pattern consults it.
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = false)]
        /// <summary>
        /// Determines how the schedule interprets date coverage.
        /// </summary>
        public DateCoverageValue DateCoveragePeriod
        {
            get { return _DateCoveragePeriod; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_DateCoveragePeriod != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("DateCoveragePeriod", _DateCoveragePeriod, value);
                    EntityChanged = true;
                    _DateCoveragePeriod = value;
                    _DateCoveragePeriodChanged = true;
                    OnPropertyChanged("DateCoveragePeriod");
                }
            }
        }
        /// <summary>
        /// Checks if the DateCoveragePeriod property has changed.
        /// </summary>
        public bool DateCoveragePeriodChanged()
        {
            return _DateCoveragePeriodChanged;
        }
        /// <summary>
        /// IsTimeInCoverage evaluates only TimeCoverageValue.Range. SunriseSunset, and any value
        /// the switch does not list, make it return false.
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = false)]
        /// <summary>
        /// Defines how the schedule interprets time coverage.
        /// </summary>
        public TimeCoverageValue TimeCoveragePeriod
        {
            get { return _TimeCoveragePeriod; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_TimeCoveragePeriod != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("TimeCoveragePeriod", _TimeCoveragePeriod, value);
                    EntityChanged = true;
                    _TimeCoveragePeriod = value;
                    _TimeCoveragePeriodChanged = true;
                    OnPropertyChanged("TimeCoveragePeriod");
                }
            }
        }
        /// <summary>
        /// Checks if the TimeCoveragePeriod property has changed.
        /// </summary>
        public bool TimeCoveragePeriodChanged()
        {
            return _TimeCoveragePeriodChanged;
        }
        /// <summary>
        /// The column allows null, which LoadFromDataReader maps to 0. IsDayCovered compares it
        /// with ceil(day / 7), so 1 means days 1 to 7, 2 means days 8 to 14, and so on. 0 never
        /// matches.
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.Int, AllowNull = true)]
        /// <summary>
        /// Represents a Week Number of a special day part derived from a calendar. (e.g. first, second in "first monday of September", "second Tuesday of December")
        /// </summary>
        public int WeekNumber
        {
            get { return _WeekNumber; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_WeekNumber != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("WeekNumber", _WeekNumber, value);
                    EntityChanged = true;
                    _WeekNumber = value;
                    _WeekNumberChanged = true;
                    OnPropertyChanged("WeekNumber");
                }
            }
        }
        /// <summary>
        /// Checks if the WeekNumber property has changed.
        /// </summary>
        public bool WeekNumberChanged()
        {
            return _WeekNumberChanged;
        }
        /// <summary>
        /// Only the None and Specific patterns compare a date's year with YearNumber.
        /// </summary>
        [DataColumn(ColIndex = 9, SqlDataType = SqlDbType.Int, AllowNull = true)]
        /// <summary>
        /// Represents a year in a calendar. (e.g. "For the entire year of 1970").
        /// </summary>
        public int YearNumber
        {
            get { return _YearNumber; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_YearNumber != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("YearNumber", _YearNumber, value);
                    EntityChanged = true;
                    _YearNumber = value;
                    _YearNumberChanged = true;
                    OnPropertyChanged("YearNumber");
                }
            }
        }
        /// <summary>
        /// Checks if the YearNumber property has changed.
        /// </summary>
        public bool YearNumberChanged()
        {
            return _YearNumberChanged;
        }
        /// <summary>
        /// IsDayCovered casts it to int and compares it with DateTime.Month. GetObjectData leaves
        /// out MonthEnum.None, and ResetPatterns sets the value back to None.
        /// </summary>
        [DefaultValue(typeof(MonthEnum), "0")]
        [DataColumn(ColIndex = 10, SqlDataType = SqlDbType.Int, AllowNull = false)]
        /// <summary>
        /// Represents a month in January through December. (e.g. "The month of December").
        /// </summary>
        public MonthEnum MonthNumber
        {
            get { return _MonthNumber; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_MonthNumber != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("MonthNumber", _MonthNumber, value);
                    EntityChanged = true;
                    _MonthNumber = value;
                    _MonthNumberChanged = true;
                    OnPropertyChanged("MonthNumber");
                }
            }
        }
        /// <summary>
        /// Checks if the MonthNumber property has changed.
        /// </summary>
        public bool MonthNumberChanged()
        {
            return _MonthNumberChanged;
        }
        /// <summary>
        /// Compared directly with DateTime.Day, so 0 matches no date and 31 never matches in a
        /// shorter month.
        /// </summary>
        [DataColumn(ColIndex = 11, SqlDataType = SqlDbType.Int, AllowNull = true)]
        /// <summary>
        /// Represents a day in a month. (e.g. "July fourth", "December twenty-sixth").
        /// </summary>
        public int DayNumber
        {
            get { return _DayNumber; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_DayNumber != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("DayNumber", _DayNumber, value);
                    EntityChanged = true;
                    _DayNumber = value;
                    _DayNumberChanged = true;
                    OnPropertyChanged("DayNumber");
                }
            }
        }
        /// <summary>
        /// Checks if the DayNumber property has changed.
        /// </summary>
        public bool DayNumberChanged()
        {
            return _DayNumberChanged;
        }
        /// <summary>
        /// Stored and tracked, but IsTimeInCoverage looks at TimeCoveragePeriod, not at this flag.
        /// </summary>
        [DefaultValue(false)]
        [DataColumn(ColIndex = 12, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        /// <summary>
        /// Determines if time coverage is in terms of Hours or Sunrise/Sunset
        /// </summary>
        public bool UseSunriseToSunset
        {
            get { return _UseSunriseToSunset; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_UseSunriseToSunset != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("UseSunriseToSunset", _UseSunriseToSunset, value);
                    EntityChanged = true;
                    _UseSunriseToSunset = value;
                    _UseSunriseToSunsetChanged = true;
                    OnPropertyChanged("UseSunriseToSunset");
                }
            }
        }
        /// <summary>
        /// Checks if the UseSunriseToSunset property has changed.
        /// </summary>
        public bool UseSunriseToSunsetChanged()
        {
            return _UseSunriseToSunsetChanged;
        }
        /// <summary>
        /// No method in this class applies SunriseOffset or SunsetOffset; they are stored and
        /// tracked like the other columns.
        /// </summary>
        [DataColumn(ColIndex = 13, SqlDataType = SqlDbType.Int, AllowNull = true)]
        /// <summary>
        /// Amount of minutes to offset sunrise time by.
        /// </summary>
        public int SunriseOffset
        {
            get { return _SunriseOffset; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_SunriseOffset != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("SunriseOffset", _SunriseOffset, value);
                    EntityChanged = true;
                    _SunriseOffset = value;
                    _SunriseOffsetChanged = true;
                    OnPropertyChanged("SunriseOffset");
                }
            }
        }
        /// <summary>
        /// Checks if the SunriseOffset property has changed.
        /// </summary>
        public bool SunriseOffsetChanged()
        {
            return _SunriseOffsetChanged;
        }
        [DataColumn(ColIndex = 14, SqlDataType = SqlDbType.Int, AllowNull = true)]
        /// <summary>
        /// Amount of minutes to offset sunset time by.
        /// </summary>
        public int SunsetOffset
        {
            get { return _SunsetOffset; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_SunsetOffset != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("SunsetOffset", _SunsetOffset, value);
                    EntityChanged = true;
                    _SunsetOffset = value;
                    _SunsetOffsetChanged = true;
                    OnPropertyChanged("SunsetOffset");
                }
            }
        }
        /// <summary>
        /// Checks if the SunsetOffset property has changed.
        /// </summary>
        public bool SunsetOffsetChanged()
        {
            return _SunsetOffsetChanged;
        }
        /// <summary>
        /// Column 15, not nullable. GetObjectData and the serialization constructor both treat
        /// Solar, the initial field value, as the value to assume when the entry is absent.
        /// </summary>
        [DefaultValue(typeof(CalendarType), "1")]
        [DataColumn(ColIndex = 15, SqlDataType = SqlDbType.Int, AllowNull = false)]
        /// <summary>
        /// Determines which calendar to use for this schedule.
        /// </summary>
        public CalendarType CalendarType
        {
            get { return _CalendarType; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_CalendarType != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("CalendarType", _CalendarType, value);
                    EntityChanged = true;
                    _CalendarType = value;
                    _CalendarTypeChanged = true;
                    OnPropertyChanged("CalendarType");
                }
            }
        }
        /// <summary>
        /// Checks if the CalendarType property has changed.
        /// </summary>
        public bool CalendarTypeChanged()
        {
            return _CalendarTypeChanged;
        }
        /// <summary>
        /// RecurrenceStart is the lower bound in IsInRecurrenceRange and the base date for counted
        /// ranges in GetLastDateOfRecurrenceRange. The range check compares it with the tested day
        /// at midnight, so a start that carries a time of day does not include its own date.
        /// </summary>
        [DataColumn(ColIndex = 16, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        /// <summary>
        /// Determines the starting date of the recurrence. 
        /// </summary>
        public DateTime RecurrenceStart
        {
            get { return _RecurrenceStart; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_RecurrenceStart != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("RecurrenceStart", _RecurrenceStart, value);
                    EntityChanged = true;
                    _RecurrenceStart = value;
                    _RecurrenceStartChanged = true;
                    OnPropertyChanged("RecurrenceStart");
                }
            }
        }
        /// <summary>
        /// Checks if the RecurrenceStart property has changed.
        /// </summary>
        public bool RecurrenceStartChanged()
        {
            return _RecurrenceStartChanged;
        }
        /// <summary>
        /// GetLastDateOfRecurrenceRange handles Count, EndDate and None. Any other value yields
        /// DateTime.MinValue, which puts every date outside the range for the recurring patterns.
        /// </summary>
        [DataColumn(ColIndex = 17, SqlDataType = SqlDbType.Int, AllowNull = true)]
        /// <summary>
        /// Defines what number to use in regards to the number of occurrences a schedule will use.
        /// </summary>
        public RecurrenceRangeType RecurrenceRangeType
        {
            get { return _RecurrenceRangeType; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_RecurrenceRangeType != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("RecurrenceRangeType", _RecurrenceRangeType, value);
                    EntityChanged = true;
                    _RecurrenceRangeType = value;
                    _RecurrenceRangeTypeChanged = true;
                    OnPropertyChanged("RecurrenceRangeType");
                }
            }
        }
        /// <summary>
        /// Checks if the RecurrenceRangeType property has changed.
        /// </summary>
        public bool RecurrenceRangeTypeChanged()
        {
            return _RecurrenceRangeTypeChanged;
        }
        /// <summary>
        /// Used only when RecurrenceRangeType is Count. It is read as days, weeks, months or years
        /// depending on RecurrencePattern.
        /// </summary>
        [DataColumn(ColIndex = 18, SqlDataType = SqlDbType.Int, AllowNull = true)]
        /// <summary>
        /// Determines the number of occurrences ("branches") a recurring schedule will allow.
        /// </summary>
        public int RecurrenceCount
        {
            get { return _RecurrenceCount; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_RecurrenceCount != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("RecurrenceCount", _RecurrenceCount, value);
                    EntityChanged = true;
                    _RecurrenceCount = value;
                    _RecurrenceCountChanged = true;
                    OnPropertyChanged("RecurrenceCount");
                }
            }
        }
        /// <summary>
        /// Checks if the RecurrenceCount property has changed.
        /// </summary>
        public bool RecurrenceCountChanged()
        {
            return _RecurrenceCountChanged;
        }
        /// <summary>
        /// Returned as the last date when RecurrenceRangeType is EndDate. The range check includes
        /// a day only if that day at midnight is not later than this value.
        /// </summary>
        [DataColumn(ColIndex = 19, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        /// <summary>
        /// Determines the ending date of a recurring schedule. 
        /// </summary>
        public DateTime RecurrenceEndDate
        {
            get { return _RecurrenceEndDate; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_RecurrenceEndDate != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("RecurrenceEndDate", _RecurrenceEndDate, value);
                    EntityChanged = true;
                    _RecurrenceEndDate = value;
                    _RecurrenceEndDateChanged = true;
                    OnPropertyChanged("RecurrenceEndDate");
                }
            }
        }
        /// <summary>
        /// Checks if the RecurrenceEndDate property has changed.
        /// </summary>
        public bool RecurrenceEndDateChanged()
        {
            return _RecurrenceEndDateChanged;
        }
        /// <summary>
        /// Marked IsReadOnly for the column mapping, yet the setter goes through the same editable
        /// path as the other properties.
        /// </summary>
        [DataColumn(ColIndex = 20, SqlDataType = SqlDbType.DateTime, AllowNull = false, IsReadOnly = true)]
        public DateTime DateTimeAdded
        {
            get { return _DateTimeAdded; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_DateTimeAdded != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("DateTimeAdded", _DateTimeAdded, value);
                    EntityChanged = true;
                    _DateTimeAdded = value;
                    _DateTimeAddedChanged = true;
                    OnPropertyChanged("DateTimeAdded");
                }
            }
        }
        /// <summary>
        /// Checks if the DateTimeAdded property has changed.
        /// </summary>
        public bool DateTimeAddedChanged()
        {
            return _DateTimeAddedChanged;
        }
        /// <summary>
        /// When true, DisplayText appends the localized default marker to the name.
        /// </summary>
        [DefaultValue(false)]
        [DataColumn(ColIndex = 21, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        public bool IsDefault
        {
            get { return _IsDefault; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsDefault != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("IsDefault", _IsDefault, value);
                    EntityChanged = true;
                    _IsDefault = value;
                    _IsDefaultChanged = true;
                    OnPropertyChanged("IsDefault");
                }
            }
        }
        /// <summary>
        /// Checks if the IsDefault property has changed.
        /// </summary>
        public bool IsDefaultChanged()
        {
            return _IsDefaultChanged;
        }
        /// <summary>
        /// VarChar of up to MaxLengthTimeZone (50) characters. IsTimeInCoverage does not read it
        /// and treats the checked time as local.
        /// </summary>
        [DataColumn(ColIndex = 22, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 50)]
        /// <summary>
        /// Indicates a time zone
        /// </summary>
        public string TimeZone
        {
            get { return _TimeZone; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_TimeZone != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("TimeZone", _TimeZone, value);
                    EntityChanged = true;
                    _TimeZone = value;
                    _TimeZoneChanged = true;
                    OnPropertyChanged("TimeZone");
                }
            }
        }
        /// <summary>
        /// Checks if the TimeZone property has changed.
        /// </summary>
        public bool TimeZoneChanged()
        {
            return _TimeZoneChanged;
        }
        /// <summary>
        /// Starts as true. An absent serialized entry keeps true, while a DBNull column from the
        /// reader gives false.
        /// </summary>
        [DefaultValue(true)]
        [DataColumn(ColIndex = 23, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        /// <summary>
        /// Indicates if this schedule is user-defined (as opposed to organization-defined)
        /// </summary>
        public bool IsUserDefined
        {
            get { return _IsUserDefined; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsUserDefined != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("IsUserDefined", _IsUserDefined, value);
                    EntityChanged = true;
                    _IsUserDefined = value;
                    _IsUserDefinedChanged = true;
                    OnPropertyChanged("IsUserDefined");
                }
            }
        }
        /// <summary>
        /// Checks if the IsUserDefined property has changed.
        /// </summary>
        public bool IsUserDefinedChanged()
        {
            return _IsUserDefinedChanged;
        }
        /// <summary>
        /// Stored and tracked like any other column. None of the coverage methods read it.
        /// </summary>
        [DefaultValue(false)]
        [DataColumn(ColIndex = 24, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsDeleted != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    EntityChanged = true;
                    _IsDeleted = value;
                    _IsDeletedChanged = true;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        /// <summary>
        /// Checks if the IsDeleted property has changed.
        /// </summary>
        public bool IsDeletedChanged()
        {
            return _IsDeletedChanged;
        }
        /// <summary>
        /// ForeignKey ties the ScheduleID column of EventAction rows to this entity. Its getter is
        /// the pattern repeated by every related list below.
        /// </summary>
        [ForeignKey("ScheduleID", typeof(EventAction))]
        /// <summary>
        /// Gets a list of related EventAction entities 
        /// </summary>
        public SortedBindingList<EventAction> EventActions
        {
            get
            {
                // only refetch list from datastore if data changed since our last list fetch
                DateTime updateTime = _EventActionsUpdatedTime;
                // Refetches only when a DataStore is attached, this schedule has a positive ID,
                // and CheckEntityChangedTime returns true, which may also move updateTime forward
                // through the ref argument. Otherwise the cached list is returned as is, so an
                // unsaved schedule keeps whatever list it was given.
                if ((DataStore != null) && (_ScheduleID > 0) && this.CheckEntityChangedTime<EventAction>(ref updateTime))
                {
                    // Takes the full EventAction list from the store and keeps only rows whose
                    // ScheduleID equals this schedule's ID. The timestamp is stored only after the
                    // filter has returned.
                    _EventActions = DataStore.GetEntityList<EventAction>().Filter(EntityField.EventAction_ScheduleID, _ScheduleID);
                    _EventActionsUpdatedTime = updateTime;
                }
                return _EventActions;
            }
            set
            {
                // Replaces the cache without touching the timestamp, so a later get can overwrite
                // the assigned list when the store reports newer EventAction data.
                _EventActions = value;
            }
        }

        [ForeignKey("ScheduleID", typeof(Event))]
        /// <summary>
        /// Gets a list of related Event entities 
        /// </summary>
        public SortedBindingList<Event> Events
        {
            get
            {
                // only refetch list from datastore if data changed since our last list fetch
                DateTime updateTime = _EventsUpdatedTime;
                // Same refresh rule as EventActions, driven by changes to Event data.
                if ((DataStore != null) && (_ScheduleID > 0) && this.CheckEntityChangedTime<Event>(ref updateTime))
                {
                    _Events = DataStore.GetEntityList<Event>().Filter(EntityField.Event_ScheduleID, _ScheduleID);
                    _EventsUpdatedTime = updateTime;
                }
                return _Events;
            }
            set
            {
                _Events = value;
            }
        }

        [ForeignKey("ScheduleID", typeof(GISSchedule))]
        /// <summary>
        /// Gets a list of related GISSchedule entities 
        /// </summary>
        public SortedBindingList<GISSchedule> GISSchedules
        {
            get
            {
                // only refetch list from datastore if data changed since our last list fetch
                DateTime updateTime = _GISSchedulesUpdatedTime;
                // Same refresh rule, driven by changes to GISSchedule data.
                if ((DataStore != null) && (_ScheduleID > 0) && this.CheckEntityChangedTime<GISSchedule>(ref updateTime))
                {
                    _GISSchedules = DataStore.GetEntityList<GISSchedule>().Filter(EntityField.GISSchedule_ScheduleID, _ScheduleID);
                    _GISSchedulesUpdatedTime = updateTime;
                }
                return _GISSchedules;
            }
            set
            {
                _GISSchedules = value;
            }
        }

        [ForeignKey("ScheduleID", typeof(RecognitionSchedule))]
        /// <summary>
        /// Gets a list of related RecognitionSchedule entities 
        /// </summary>
        public SortedBindingList<RecognitionSchedule> RecognitionSchedules
        {
            get
            {
                // only refetch list from datastore if data changed since our last list fetch
                DateTime updateTime = _RecognitionSchedulesUpdatedTime;
                // Same refresh rule, driven by changes to RecognitionSchedule data.
                if ((DataStore != null) && (_ScheduleID > 0) && this.CheckEntityChangedTime<RecognitionSchedule>(ref updateTime))
                {
                    _RecognitionSchedules = DataStore.GetEntityList<RecognitionSchedule>().Filter(EntityField.RecognitionSchedule_ScheduleID, _ScheduleID);
                    _RecognitionSchedulesUpdatedTime = updateTime;
                }
                return _RecognitionSchedules;
            }
            set
            {
                _RecognitionSchedules = value;
            }
        }

        [ForeignKey("ScheduleID", typeof(RecordingSchedule))]
        /// <summary>
        /// Gets a list of related RecordingSchedule entities 
        /// </summary>
        public SortedBindingList<RecordingSchedule> RecordingSchedules
        {
            get
            {
                // only refetch list from datastore if data changed since our last list fetch
                DateTime updateTime = _RecordingSchedulesUpdatedTime;
                // Same refresh rule, driven by changes to RecordingSchedule data.
                if ((DataStore != null) && (_ScheduleID > 0) && this.CheckEntityChangedTime<RecordingSchedule>(ref updateTime))
                {
                    _RecordingSchedules = DataStore.GetEntityList<RecordingSchedule>().Filter(EntityField.RecordingSchedule_ScheduleID, _ScheduleID);
                    _RecordingSchedulesUpdatedTime = updateTime;
                }
                return _RecordingSchedules;
            }
            set
            {
                _RecordingSchedules = value;
            }
        }

        [ForeignKey("ScheduleID", typeof(SpecificDate))]
        /// <summary>
        /// Gets a list of related SpecificDate entities 
        /// </summary>
        public SortedBindingList<SpecificDate> SpecificDates
        {
            get
            {
                // only refetch list from datastore if data changed since our last list fetch
                DateTime updateTime = _SpecificDatesUpdatedTime;
                // Same refresh rule, driven by changes to SpecificDate data.
                if ((DataStore != null) && (_ScheduleID > 0) && this.CheckEntityChangedTime<SpecificDate>(ref updateTime))
                {
                    _SpecificDates = DataStore.GetEntityList<SpecificDate>().Filter(EntityField.SpecificDate_ScheduleID, _ScheduleID);
                    _SpecificDatesUpdatedTime = updateTime;
                }
                return _SpecificDates;
            }
            set
            {
                _SpecificDates = value;
            }
        }

        [ForeignKey("ScheduleID", typeof(TimeCoverage))]
        /// <summary>
        /// Gets a list of related TimeCoverage entities 
        /// </summary>
        public SortedBindingList<TimeCoverage> TimeCoverages
        {
            get
            {
                // only refetch list from datastore if data changed since our last list fetch
                DateTime updateTime = _TimeCoveragesUpdatedTime;
                // IsTimeCovered iterates this list on every coverage check, so this refresh rule
                // decides which time windows IsTimeInCoverage sees.
                if ((DataStore != null) && (_ScheduleID > 0) && this.CheckEntityChangedTime<TimeCoverage>(ref updateTime))
                {
                    _TimeCoverages = DataStore.GetEntityList<TimeCoverage>().Filter(EntityField.TimeCoverage_ScheduleID, _ScheduleID);
                    _TimeCoveragesUpdatedTime = updateTime;
                }
                return _TimeCoverages;
            }
            set
            {
                _TimeCoverages = value;
            }
        }

        [ForeignKey("ScheduleID", typeof(WeekCoverage))]
        /// <summary>
        /// Gets a list of related WeekCoverage entities 
        /// </summary>
        public SortedBindingList<WeekCoverage> WeekCoverages
        {
            get
            {
                // only refetch list from datastore if data changed since our last list fetch
                DateTime updateTime = _WeekCoveragesUpdatedTime;
                // IsWeekdayCovered iterates this list, so a refetch here changes which weekdays
                // the Monthly and Yearly weekday rules accept.
                if ((DataStore != null) && (_ScheduleID > 0) && this.CheckEntityChangedTime<WeekCoverage>(ref updateTime))
                {
                    _WeekCoverages = DataStore.GetEntityList<WeekCoverage>().Filter(EntityField.WeekCoverage_ScheduleID, _ScheduleID);
                    _WeekCoveragesUpdatedTime = updateTime;
                }
                return _WeekCoverages;
            }
            set
            {
                _WeekCoverages = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Compares this instance to a specified object and returns an indication of their relative values.
        /// </summary>
        /// <param name="obj">an object to compare, or null</param>
        /// <param name="includeCustomFields">true to compare the custom fields as well (if any), false to skip the custom fields</param>
        /// <returns>true if the objects are equal, false if the objects are not equal</returns>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // A null or non-Schedule argument makes the method return false.
            Schedule comparedTo = obj as Schedule;
            if (comparedTo != null)
            {
                // Compares every persisted column, including ScheduleID and DateTimeAdded, so two
                // schedules with different IDs are never equal. Related lists and tree links are
                // not compared, and custom fields are compared only when includeCustomFields is
                // true.
                return (ScheduleID.Equals(comparedTo.ScheduleID) &&
                    ScheduleName == comparedTo.ScheduleName &&
                    ScheduleType.Equals(comparedTo.ScheduleType) &&
                    IsAdvanced.Equals(comparedTo.IsAdvanced) &&
                    UseRecurrence.Equals(comparedTo.UseRecurrence) &&
                    RecurrencePattern.Equals(comparedTo.RecurrencePattern) &&
                    DateCoveragePeriod.Equals(comparedTo.DateCoveragePeriod) &&
                    TimeCoveragePeriod.Equals(comparedTo.TimeCoveragePeriod) &&
                    WeekNumber.Equals(comparedTo.WeekNumber) &&
                    YearNumber.Equals(comparedTo.YearNumber) &&
                    MonthNumber.Equals(comparedTo.MonthNumber) &&
                    DayNumber.Equals(comparedTo.DayNumber) &&
                    UseSunriseToSunset.Equals(comparedTo.UseSunriseToSunset) &&
                    SunriseOffset.Equals(comparedTo.SunriseOffset) &&
                    SunsetOffset.Equals(comparedTo.SunsetOffset) &&
                    CalendarType.Equals(comparedTo.CalendarType) &&
                    RecurrenceStart.Equals(comparedTo.RecurrenceStart) &&
                    RecurrenceRangeType.Equals(comparedTo.RecurrenceRangeType) &&
                    RecurrenceCount.Equals(comparedTo.RecurrenceCount) &&
                    RecurrenceEndDate.Equals(comparedTo.RecurrenceEndDate) &&
                    DateTimeAdded.Equals(comparedTo.DateTimeAdded) &&
                    IsDefault.Equals(comparedTo.IsDefault) &&
                    TimeZone == comparedTo.TimeZone &&
                    IsUserDefined.Equals(comparedTo.IsUserDefined) &&
                    IsDeleted.Equals(comparedTo.IsDeleted) &&
                    (includeCustomFields ? AreCustomFieldsEqual(obj) : true));
            }
            else return false;
        }

        /// <summary>
        /// Checks if a specified date and time are covered in this schedule.
        /// </summary>
        /// <param name="dateTime">a date time instance</param>
        /// <returns>true if the specified date and time are covered in this schedule, false if not</returns>
        public bool IsTimeInCoverage(DateTime dateTime)
        {
            // Three checks run in order. The day must lie in the recurrence range,
            // TimeCoveragePeriod must be Range, and then the time (and for some patterns the day)
            // must be covered. Any failure falls through to false.
            bool ignoreDay = false;
            // make sure dateTime is considered local time
            dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Local);
            // SpecifyKind only relabels the value as local without shifting the clock. The
            // midnight date is used for the range and day checks, while the full value goes to the
            // time windows.
            DateTime day = dateTime.Date;
            // For the None and Specific patterns the range check always passes, so those patterns
            // depend on IsDayCovered instead.
            if (IsInRecurrenceRange(day))
            {
                // check time
                switch (TimeCoveragePeriod)
                {
                    case TimeCoverageValue.Range:
                        switch (RecurrencePattern)
                        {
                            // Daily and Weekly patterns consult only the time windows.
                            // IsDayCovered and the WeekCoverages list are not checked on this
                            // path.
                            case Recurrence.Daily:
                            case Recurrence.Weekly:
                                // if time covered then success
                                if (IsTimeCovered(dateTime))
                                    return true;
                                else
                                    ignoreDay = true;
                                break;
                            // These patterns need both the day rule from IsDayCovered and a
                            // matching time window. Example: Yearly with MonthNumber 7 and
                            // DayNumber 4 accepts only the fourth day of the seventh month, and
                            // then only inside a TimeCoverage window.
                            case Recurrence.Specific:
                            case Recurrence.Yearly:
                            case Recurrence.Monthly:
                            case Recurrence.None:
                                // if day and time covered then success
                                if (IsDayCovered(day) && IsTimeCovered(dateTime))
                                    return true;
                                else
                                    ignoreDay = true;
                                break;
                        }
                        break;
                    // Sunrise-to-sunset coverage is not evaluated here, so such schedules never
                    // report a covered time.
                    case TimeCoverageValue.SunriseSunset:
                        break;
                }
            }
            // Reached whenever no branch returned true, including days outside the recurrence
            // range.
            return false; 
        }

        /// <summary>
        /// Checks if this instance of the Schedule entity is standard
        /// </summary>
        public bool IsStandard
        {
            get
            {
                // IsStandard is simply the negation of IsAdvanced; there is no separate field.
                return !this.IsAdvanced;
            }
            set
            {
                // Goes through the IsAdvanced setter, so the editability check, change tracking
                // and notification all apply under the IsAdvanced name.
                this.IsAdvanced = !value;
            }
        }

        /// <summary>
        /// Resets the patterns, setting back to original, default values.
        /// </summary>
        public void ResetPatterns()
        {
            // Each assignment goes through its property setter. A non-editable schedule throws at
            // the first line, and only fields that actually differ raise their flags.
            // RecurrencePattern, TimeCoveragePeriod and the recurrence range fields are left as
            // they are.
            this.DateCoveragePeriod = DateCoverageValue.None;
            this.WeekNumber = 0;
            this.YearNumber = 0;
            this.MonthNumber = MonthEnum.None;
            this.DayNumber = 0;
        }

        #endregion Methods

        #region Private methods

        private bool IsInRecurrenceRange(DateTime date)
        {
            // None and Specific patterns have no range bound; their own year, month and day fields
            // decide coverage.
            if (RecurrencePattern == Recurrence.None || RecurrencePattern == Recurrence.Specific)
                return true;
            // Inclusive at both ends. Example: Daily, Count 3, starting at midnight of day 1 gives
            // a last date of day 4, so days 1 to 4 pass. With range type None the upper bound is
            // DateTime.MaxValue. With an unhandled combination it is DateTime.MinValue, and no day
            // passes.
            return date >= RecurrenceStart && date <= GetLastDateOfRecurrenceRange();
        }

        private bool IsTimeCovered(DateTime dateTime)
        {
            // Any single window that covers the moment is enough. An empty TimeCoverages list
            // covers nothing. Reading TimeCoverages may trigger a refetch from the store.
            foreach (TimeCoverage timeCoverage in TimeCoverages)
            {
                if (timeCoverage.IsTimeInCoverage(dateTime))
                    return true;
            }
            return false;
        }

        private bool IsWeekdayCovered(DateTime date)
        {
            // Same any-match rule over WeekCoverages. An empty list covers no weekday.
            foreach (WeekCoverage weekCoverage in WeekCoverages)
            {
                if (weekCoverage.IsWeekdayCovered(date))
                    return true;
            }
            return false;
        }

        private bool IsDayCovered(DateTime date)
        {
            // Decides only whether the calendar day matches the pattern; the time of day plays no
            // part here.
            switch (RecurrencePattern)
            {
                // Every day matches for Daily. IsTimeInCoverage does not call this method for
                // Daily or Weekly.
                case Recurrence.Daily:
                    return true;
                case Recurrence.Weekly:
                    return IsWeekdayCovered(date);
                case Recurrence.Monthly:
                    switch (DateCoveragePeriod)
                    {
                        case DateCoverageValue.DayOfMonth:
                            // Exact day of the month, so DayNumber 31 never matches in a 30-day
                            // month.
                            return date.Day == DayNumber;
                        case DateCoverageValue.SpecialWeekdayOfMonth:
                            // ceil(day / 7) gives which occurrence of the weekday within the month
                            // the date is. Day 15 gives 15 / 7 ≈ 2.14, rounded up to 3, so it is
                            // the third such weekday; day 14 gives exactly 2. The float divisor
                            // matters, because integer division would give 2 for day 15.
                            return IsWeekdayCovered(date) && (int)Math.Ceiling(date.Day / 7f) == WeekNumber;
                    }
                    // Any other DateCoveragePeriod under Monthly leaves the switch and ends in
                    // false.
                    break;
                case Recurrence.Yearly:
                    switch (DateCoveragePeriod)
                    {
                        case DateCoverageValue.None:
                        case DateCoverageValue.DayOfSpecialMonth:
                            // None is handled the same as DayOfSpecialMonth: a fixed month and
                            // day, every year.
                            return date.Month == (int)MonthNumber && date.Day == DayNumber;
                        case DateCoverageValue.SpecialWeekdayofSpecialMonth:
                            // Same occurrence formula as the monthly case, with the month also
                            // required to match.
                            return IsWeekdayCovered(date) && (int)Math.Ceiling(date.Day / 7f) == WeekNumber && date.Month == (int)MonthNumber;
                    }
                    break;
                case Recurrence.None:
                case Recurrence.Specific:
                    // One-off dates need the year, month and day to match exactly, so YearNumber 0
                    // never matches.
                    return date.Year == YearNumber && date.Month == (int)MonthNumber && date.Day == DayNumber;
            }
            return false;
        }

        /// <summary>
        /// Sums the lengths of recurrenceCount consecutive months, starting at the given month.
        /// Example: month 11 with count 3 adds 30 + 31 + 31 = 92 and rolls over to month 1 of the
        /// next year after 12. A count of 0 or below gives 0.
        /// </summary>
        private int GetTotalDaysForMonths(int year, int month, int recurrenceCount)
        {
            int number = 0;
            for (int index = 0; index < recurrenceCount; index++)
            {
                number += DateTime.DaysInMonth(year, month);
                // After December the year is increased, so DaysInMonth gets the correct year for a
                // later February.
                if (month >= 12)
                {
                    year++;
                    month = 1;
                }
                else
                    month++;
            }
            return number;
        }

        /// <summary>
        /// Adds the lengths of whole calendar years month by month, starting at January of the
        /// given year, so a leap year counts 366. Example: a leap year followed by an ordinary one,
        /// with count 2, gives 366 + 365 = 731.
        /// </summary>
        private int GetTotalDaysForYears(int year, int recurrenceCount)
        {
            int number = 0;
            for (int yearCount = 0; yearCount < recurrenceCount; yearCount++)
            {
                for (int month = 1; month <= 12; month++)
                {
                    number += DateTime.DaysInMonth(year, month);
                }
                year++;
            }
            return number;
        }

        /// <summary>
        /// Gets the last date of the recurrence range as a short date string, or an empty string if there is none.
        /// </summary>
        public string LastDateOfRecurrenceRange
        {
            // Returns an empty string when the last date is DateTime.MinValue, which marks an
            // unhandled combination. An open-ended range returns DateTime.MaxValue and is
            // formatted as that date.
            get
            {
                DateTime lastDate = GetLastDateOfRecurrenceRange();
                return lastDate == DateTime.MinValue ? "" : lastDate.ToShortDateString();
            }
        }

        public DateTime GetLastDateOfRecurrenceRange()
        {
            // The last date is derived from RecurrenceRangeType; only the Count case also depends
            // on RecurrencePattern.
            switch (RecurrenceRangeType)
            {
                case RecurrenceRangeType.Count:
                    switch (RecurrencePattern)
                    {
                        case Recurrence.Daily:
                            // Adds Count days to the start, keeping its time of day. Count 3 from
                            // day 1 gives day 4.
                            return RecurrenceStart + new TimeSpan(RecurrenceCount, 0, 0, 0, 0);
                        case Recurrence.Weekly:
                            // Count weeks become Count × 7 days, so Count 2 adds 14 days.
                            return RecurrenceStart + new TimeSpan(RecurrenceCount * 7, 0, 0, 0, 0);
                        case Recurrence.Monthly:
                            // Adds real month lengths from GetTotalDaysForMonths. A start on the
                            // 10th of a 31-day month with Count 1 ends on the 10th of the next
                            // month.
                            return RecurrenceStart + new TimeSpan(GetTotalDaysForMonths(RecurrenceStart.Year, RecurrenceStart.Month,  RecurrenceCount), 0, 0, 0, 0);
                        case Recurrence.Yearly:
                            return RecurrenceStart + new TimeSpan(GetTotalDaysForYears(RecurrenceStart.Year, RecurrenceCount), 0, 0, 0, 0);
                    }
                    // Count combined with a None or Specific pattern leaves the inner switch and
                    // returns DateTime.MinValue.
                    break;
                case RecurrenceRangeType.EndDate:
                    return RecurrenceEndDate;
                case RecurrenceRangeType.None:
                    // No range type means the recurrence never ends.
                    return DateTime.MaxValue;
            }
            // Fallback for every combination not handled above.
            return DateTime.MinValue;
        }

        /// <summary>
        /// Gets the type of node that represents this schedule.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            // ScheduledEvent and any value not listed both map to ScheduledSchedule.
            switch (ScheduleType)
            {
                case ScheduleType.Schedule:
                    return TeldaliaNodeType.Schedule;
                case ScheduleType.Template:
                    return TeldaliaNodeType.TemplateSchedule;
                case ScheduleType.ScheduledEvent:
                default:
                    return TeldaliaNodeType.ScheduledSchedule;
            }
        }

        /// <summary>
        /// Gets the type of node that should be represented in the IconMapper.
        /// </summary>
        public TeldaliaNodeType GetImageType()
        {
            // Image selection uses the same mapping as the node type.
            return GetNodeType();
        }

        /// <summary>
        /// Gets the text that should be displayed in the tree.
        /// </summary>
        [NodeColumn("Displayed Text")]
        public string DisplayText
        {
            get
            {
                // Default schedules show the name followed by the localized Resources.Default text
                // in parentheses. An empty name still gets the suffix.
                return IsDefault ? String.Format("{0} ({1})", ScheduleName, Resources.Default) : ScheduleName;
            }
        }

        /// <summary>
        /// Stores a collection of child nodes.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                // Returns null until a list has been assigned, because the backing field has no
                // initializer.
                return childNodes;
            }
            set
            {
                childNodes = value;
            }
        }
        /// <summary>
        /// Not initialised here, and neither GetObjectData nor AreFieldsEqual includes it.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes;

        /// <summary>
        /// Stores a reference to the parent node.
        /// </summary>
        public ITeldaliaTreeNode ParentNode
        {
            // Auto-property; nothing in this class assigns it.
            get;
            set;
        }

        #endregion Private methods
    }

}
