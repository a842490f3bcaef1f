/*
 * Maps one row of the EventDataTypes table, describing one data item of an event type: its owning
 * EventTypeID, an optional related-entity name, an integer value type, a resource ID for a
 * localized name and a sort order. Setters enforce IsEditable, record changes and raise
 * PropertyChanged. The EventType getter lazily reloads from DataStore, and DataName caches
 * localized text that DataNameResID changes clear. Loading from a reader, the data-store
 * constructor and deserialization write fields directly, so the entity starts unchanged;
 * GetObjectData leaves out zero and empty values, which the serialization constructor restores as
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("EventDataTypes")]
    public class EventDataType : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "EventDataType";
        /// <summary>
        /// Used as the column's declared FieldLength.
        /// </summary>
        public const int MaxLengthDataEntityName = 50;
 
        private DateTime _EventTypeUpdatedTime = DateTime.MinValue;
 
        public SettingValueType DataTypeEnum
        {
            get
            {
                // Integers not declared in SettingValueType map to Undefined rather than to an
                // unnamed enum value; the stored int itself is kept as is.
                return Enum.IsDefined(typeof(SettingValueType), this.DataType)
                    ? (SettingValueType)this.DataType
                    : SettingValueType.Undefined;
            }
            set
            {
                // Writes through the DataType property, so IsEditable, tracking and
                // PropertyChanged all apply.
                this.DataType = (int)value;
            }
        }

        public bool IsRelatedEntity
        {
            get
            {
                // True for any non-null, non-empty name; the reader and field initializer turn a
                // missing name into an empty string, which reads as false.
                return !string.IsNullOrEmpty(this.DataEntityName);
            }
        }

        public override EntityType EntityType
        {
            get { return EntityType.EventDataType; }
        }

        // Primary Key Data Member
	    private int _EventDataTypeID;
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false,
            IsPrimaryKey = true, IsIdentity = true)]
        public int EventDataTypeID
        {
            get { return _EventDataTypeID; }
            set
            {
                // A non-editable entity throws even for an unchanged value; an equal value does
                // nothing.
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_EventDataTypeID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("EventDataTypeID", _EventDataTypeID, value); }
                    EntityChanged = true;
                    _EventDataTypeID = value;
                    _EventDataTypeIDChanged = true;
                    OnPropertyChanged("EventDataTypeID");
                }
            }
        }

        public bool EventDataTypeIDChanged()
        {
            return _EventDataTypeIDChanged;
        }

        private bool _EventDataTypeIDChanged;

        // Constructor
        public EventDataType()
        {
            CustomConstructor();
        }

        // Non-Default Constructor for use when the entity is being initialized from an existing data store.
        // This prevents the EntityChanged property from being set to true
        public EventDataType(int __EventTypeID, string __DataEntityName, int? __DataType, int? __DataNameResID, int __DataOrder)
        {
            CustomConstructor();
            // EventTypeID and DataOrder are required ints, matching their non-null columns; the
            // nullable DataType and DataNameResID become 0. The name is stored as given, including
            // null.
            _EventTypeID = __EventTypeID;
            _DataEntityName = __DataEntityName;
            _DataType = __DataType ?? 0;
            _DataNameResID = __DataNameResID ?? 0;
            _DataOrder = __DataOrder;
        }

        // Deserialization constructor
        public EventDataType(SerializationInfo info, StreamingContext context)
        {
            // The dictionary makes every key optional except EntityChanged, since a missing name
            // is skipped rather than thrown on.
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                values[entry.Name] = entry.Value;
            }
            
            try
            {
                if (values.ContainsKey("EventDataTypeID"))
                {
                    _EventDataTypeID = (int)Convert.ChangeType(values["EventDataTypeID"], typeof(int), CultureInfo.InvariantCulture);
                }
            }
            catch { }
            try
            {
                if (values.ContainsKey("EventTypeID"))
                {
                    _EventTypeID = (int)Convert.ChangeType(values["EventTypeID"], typeof(int), CultureInfo.InvariantCulture);
                }
            }
            catch { }
            try
            {
                if (values.ContainsKey("DataEntityName"))
                {
                    // The key is absent when GetObjectData saw an empty name, leaving the field at
                    // its empty-string initializer.
                    _DataEntityName = (string)Convert.ChangeType(values["DataEntityName"], typeof(string), CultureInfo.InvariantCulture);
                }
            }
            catch { }
            try
            {
                if (values.ContainsKey("DataType"))
                {
                    _DataType = (int)Convert.ChangeType(values["DataType"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (values.ContainsKey("DataNameResID"))
                {
                    _DataNameResID = (int)Convert.ChangeType(values["DataNameResID"], typeof(int), CultureInfo.InvariantCulture);
                }
            }
            catch { }
            try
            {
                if (values.ContainsKey("DataOrder"))
                {
                    _DataOrder = (int)Convert.ChangeType(values["DataOrder"], typeof(int), CultureInfo.InvariantCulture);
                }
            }
            catch { }

            RestoreCustomObjectData(values);
            ResetChangeFlags();
            // Must be present or the indexer throws; GetObjectData always writes it.
            EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool), CultureInfo.InvariantCulture);
        }
 
        // ISerializable routine used in deep copy operations
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_EventDataTypeID != 0)
            {
                info.AddValue("EventDataTypeID", _EventDataTypeID);
            }
            if (_EventTypeID != 0)
            {
                info.AddValue("EventTypeID", _EventTypeID);
            }
            // An empty name is omitted and comes back as empty from the field initializer; a null
            // name is written and converts back to null.
            if (_DataEntityName != string.Empty)
            {
                info.AddValue("DataEntityName", _DataEntityName);
            }
            if (_DataType != 0)
            {
                info.AddValue("DataType", _DataType);
            }
            if (_DataNameResID != 0)
            {
                info.AddValue("DataNameResID", _DataNameResID);
            }
            if (_DataOrder != 0)
            {
                info.AddValue("DataOrder", _DataOrder);
            }
            info.AddValue("EntityChanged", EntityChanged);
            // Custom data is restored from the same dictionary by RestoreCustomObjectData.
            GetCustomObjectData(info, context);
        }

        // Populate this object from a data reader produced by the DataQuery object
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _EventDataTypeID = (int)dr["EventDataTypeID"];
            }
            catch { }
            try
            {
                // EventTypeID and DataOrder are cast without a DBNull check; a null or missing
                // value throws inside the try and the field keeps its previous value.
                _EventTypeID = (int)dr["EventTypeID"];
            }
            catch { }
            try
            {
                // DBNull becomes an empty string, so IsRelatedEntity reads false for such rows.
                _DataEntityName = dr["DataEntityName"] == DBNull.Value ? string.Empty : (string)dr["DataEntityName"];
            }
            catch { }
            try
            {
                _DataType = dr["DataType"] == DBNull.Value ? 0 : (int)dr["DataType"];
            }
            catch { }
            try
            {
                _DataNameResID = dr["DataNameResID"] == DBNull.Value ? 0 : (int)dr["DataNameResID"];
            }
            catch { }
            try
            {
                _DataOrder = (int)dr["DataOrder"];
            }
            catch { }

            CustomLoadFromReader();
        }

        public override void ResetRelatedRefreshTimes()
        {
            // Only EventType is cached with a refresh stamp here; DataName's cache is not cleared
            // by this call.
            _EventTypeUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        // Primary key accessor
        public override int ID
        {
            get { return _EventDataTypeID; }
            set
            {
                // Only an unassigned ID (0 or negative) may be set, bypassing IsEditable and
                // tracking; for example 0 to 7 works, but setting it again throws even with 7.
                if (_EventDataTypeID <= 0)
                {
                    _EventDataTypeID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "EventDataType", "attempt to change ID value");
                }
            }
        }

        public EventDataType Clone()
        {
            // Casts the base copy, built through GetObjectData and the serialization constructor.
            return (EventDataType)base.Clone();
        }

        // Mark all fields on the entity as unchanged
        public override void ResetChangeFlags()
        {
            // Generated flags are cleared first, then the custom flags.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            // Indicate that none of the entity fields have changed
            EntityChanged = false;
            _EventDataTypeIDChanged = false;
            _EventTypeIDChanged = false;
            _DataEntityNameChanged = false;
            _DataTypeChanged = false;
            _DataNameResIDChanged = false;
            _DataOrderChanged = false;
        }
 
        // Non-Primary Key Fields
	
        // Foreign Key Relation Member
        private bool _EventTypeIDChanged;
        private int _EventTypeID;
        /// <summary>
        /// The column is declared non-null, but the setter still accepts 0, which clears the cached
        /// EventType.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false,
            ForeignType = typeof(EventType), OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.Cascade)]
        public int EventTypeID
        {
            get { return _EventTypeID; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_EventTypeID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("EventTypeID", _EventTypeID, value); }
                    EntityChanged = true;
                    _EventTypeID = value;
                    _EventTypeIDChanged = true;
                    // Resetting the stamp makes the next EventType read re-check the store; with a
                    // 0 ID the cache is also cleared, since the getter never reloads for IDs below
                    // 1.
                    _EventTypeUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        _EventType = null;
                    }
                    OnPropertyChanged("EventTypeID");
                }
            }
        }

        public bool EventTypeIDChanged()
        {
            return _EventTypeIDChanged;
        }
 	
        [NonSerialized]
    	private EventType _EventType;
        [ForeignKey("EventTypeID", typeof(EventType))]
    	public EventType EventType
    	{
    		get
            {
                // Reloads only with a DataStore, an ID above 0 and a positive
                // CheckEntityChangedTime; otherwise the cached object, possibly one set through
                // the setter, is returned.
                DateTime updateTime = _EventTypeUpdatedTime;
                if (DataStore != null && _EventTypeID > 0 && this.CheckEntityChangedTime<EventType>(ref updateTime))
                {
                    _EventType = DataStore.FindEntityByID<EventType>(this._EventTypeID);
                    _EventTypeUpdatedTime = updateTime;
                }
    			return _EventType; 
    		}
    		set
            {   
    			// The cache is set before EventTypeID, whose setter resets the stamp only if the
    			// ID differs; a null value sets the ID to 0 and clears the cache.
    			_EventType = value;
    			EventTypeID = value == null ? 0 : value.ID;
    		}
    	}	
	    private bool _DataEntityNameChanged;
	    private string _DataEntityName = string.Empty;
        /// <summary>
        /// The 50-character limit is declared on the column only; the setter stores longer strings
        /// as given.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = true,
            FieldLength = EventDataType.MaxLengthDataEntityName)]
        public string DataEntityName
        {
            get { return _DataEntityName; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                // The comparison is ordinal, and null and empty count as different, so switching
                // between them marks the entity changed.
                if (_DataEntityName != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("DataEntityName", _DataEntityName, value); }
                    EntityChanged = true;
                    _DataEntityName = value;
                    _DataEntityNameChanged = true;
                    OnPropertyChanged("DataEntityName");
                }
            }
        }

        public bool DataEntityNameChanged()
        {
            return _DataEntityNameChanged;
        }

    	private bool _DataTypeChanged;
	    private int _DataType;
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int DataType
        {
            get { return _DataType; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_DataType != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("DataType", _DataType, value); }
                    EntityChanged = true;
                    _DataType = value;
                    _DataTypeChanged = true;
                    OnPropertyChanged("DataType");
                }
            }
        }

        public bool DataTypeChanged()
        {
            return _DataTypeChanged;
        }
 	
    	private bool _DataNameResIDChanged;
	    private int _DataNameResID;
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int DataNameResID
        {
            get { return _DataNameResID; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_DataNameResID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("DataNameResID", _DataNameResID, value); }
                    EntityChanged = true;
                    _DataNameResID = value;
                    // Clearing the cached text makes DataName fetch the text for the new resource
                    // ID on its next read.
                    _DataName = string.Empty;
                    _DataNameResIDChanged = true;
                    OnPropertyChanged("DataNameResID");
                }
            }
        }

        public bool DataNameResIDChanged()
        {
            return _DataNameResIDChanged;
        }

        // Localized version of Description field
    	private string _DataName = string.Empty;
        [LocalizedResource]
    	public string DataName
    	{
    		get
    		{
    			// The localized text is fetched once and then cached; changing DataNameResID
    			// clears it. If the lookup returns an empty string, it runs again on every access.
    			if (_DataName == string.Empty)
    			{
    				_DataName = Utilities.GetLocalizedResourceText(DataStore, _DataNameResID);
    			}
    			return _DataName;
    		}
    	}
    	private bool _DataOrderChanged;
	    private int _DataOrder;
        /// <summary>
        /// Declared non-null; the reader leaves DataOrder unchanged when the column cannot be cast
        /// to int.
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int DataOrder
        {
            get { return _DataOrder; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_DataOrder != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("DataOrder", _DataOrder, value); }
                    EntityChanged = true;
                    _DataOrder = value;
                    _DataOrderChanged = true;
                    OnPropertyChanged("DataOrder");
                }
            }
        }

        public bool DataOrderChanged()
        {
            return _DataOrderChanged;
        }

        // Determines whether this object is structurely equal to another object by comparing all fields
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            EventDataType other = obj as EventDataType;
            // DataNameResID is compared but the cached localized DataName is not; names compare
            // ordinally, so null and empty are unequal.
            if (other != null &&
                this.EventDataTypeID == other.EventDataTypeID &&
                this.EventTypeID == other.EventTypeID &&
                this.DataEntityName == other.DataEntityName &&
                this.DataType == other.DataType &&
                this.DataNameResID == other.DataNameResID &&
                this.DataOrder == other.DataOrder)
            {
                if (includeCustomFields)
                {
                    return AreCustomFieldsEqual(obj);
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
