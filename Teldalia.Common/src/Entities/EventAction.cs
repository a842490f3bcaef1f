/*
 * Maps one row of the EventActions table, linking an optional event, action item, recording
 * schedule and schedule by integer IDs, and acts as a node in a tree through ParentNode and
 * ChildNodes. Each ID setter enforces IsEditable, records the change and clears that link's cached
 * object and refresh stamp. Each related-entity getter then lazily reloads the object from
 * DataStore by ID when CheckEntityChangedTime says to. Rows enter through the data-store
 * constructor or LoadFromDataReader, and copies go through GetObjectData and the serialization
 * constructor; none of these three paths raises a change flag, so the entity starts unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("EventActions")]
    public class EventAction : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "EventAction";

        private SortedBindingList<ITeldaliaTreeNode> childNodes;

        /// <summary>
        /// Last-refresh stamps for the four cached related entities; MinValue marks a cache as
        /// needing a check, and each getter passes its stamp to CheckEntityChangedTime by ref.
        /// </summary>
        private DateTime _EventUpdatedTime = DateTime.MinValue;
 
        private DateTime _ActionItemUpdatedTime = DateTime.MinValue;
 
        private DateTime _RecordingScheduleUpdatedTime = DateTime.MinValue;

        private DateTime _ScheduleUpdatedTime = DateTime.MinValue;

        public bool IsTopLevelEventActions
        {
            get
            {
                // Zero and negative IDs both count, so an entity that has not yet been given an
                // identity value (ID 0) reports true.
                return this.EventActionID < 1;
            }
        }

        public string EventTypeName
        {
            get
            {
                if (this.Event == null)
                {
                    return "";
                }
                return this.Event.EventTypeName;
            }
        }

        public string ActionTypeName
        {
            get
            {
                if (this.ActionItem == null)
                {
                    return "";
                }
                return this.ActionItem.ActionTypeName;
            }
        }

        public string ScheduleName
        {
            get
            {
                if (this.Schedule == null)
                {
                    return "";
                }
                return this.Schedule.ScheduleName;
            }
        }

        public string DisplayText
        {
           get {return "";}
        }

        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.EventAction;
        }

        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return childNodes; }
            set
            {
                childNodes = value;
            }
        }

        /// <summary>
        /// Neither ParentNode nor ChildNodes is written by GetObjectData, so a deserialized copy
        /// starts with no parent and null children.
        /// </summary>
        public ITeldaliaTreeNode ParentNode
        {
            get;
            set;
        }

        public override EntityType EntityType
        {
            get { return EntityType.EventAction; }
        }

        // Primary Key Data Member
	    private int _EventActionID;
        /// <summary>
        /// Declared as the identity primary key; the ID property below is the other way to set it
        /// and follows different rules.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false,
            IsPrimaryKey = true, IsIdentity = true)]
        public int EventActionID
        {
            get { return _EventActionID; }
            set
            {
                // A non-editable entity throws even when the value is unchanged; an equal value
                // raises no PropertyChanged and leaves EntityChanged and the change flag
                // untouched.
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_EventActionID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("EventActionID", _EventActionID, value); }
                    EntityChanged = true;
                    _EventActionID = value;
                    _EventActionIDChanged = true;
                    OnPropertyChanged("EventActionID");
                }
            }
        }

        public bool EventActionIDChanged()
        {
            return _EventActionIDChanged;
        }

        private bool _EventActionIDChanged;
	
	    // Constructor
        public EventAction()
        {
           CustomConstructor();
        }

        // Non-Default Constructor for use when the entity is being initialized from an existing data store.
        // This prevents the EntityChanged property from being set to true
        public EventAction(int? __EventID, int? __ActionItemID, int? __RecordingScheduleID, int? __ScheduleID)
        {
            CustomConstructor();
            // A null ID becomes 0, the value the related-entity getters treat as no link since
            // they only load for IDs above 0; writing fields directly also skips
            // TrackFieldValueChange and the per-field flags.
            _EventID = __EventID ?? 0;
            _ActionItemID = __ActionItemID ?? 0;
            _RecordingScheduleID = __RecordingScheduleID ?? 0;
            _ScheduleID = __ScheduleID ?? 0;
        }

        // Deserialization constructor
        public EventAction(SerializationInfo info, StreamingContext context)
        {
            // Copying the entries into a dictionary lets each field be looked up by name and
            // skipped when absent, since SerializationInfo.GetValue would throw for a missing
            // name.
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                values[entry.Name] = entry.Value;
            }
            
            try
            {
                // Each field converts in its own try, so a bad value leaves only that field at 0;
                // for example a stored long of 5000000000 overflows int and is dropped.
                if (values.ContainsKey("EventActionID"))
                {
                    _EventActionID = (int)Convert.ChangeType(values["EventActionID"], typeof(int), CultureInfo.InvariantCulture);
                }
            }
            catch { }
            try
            {
                if (values.ContainsKey("EventID"))
                {
                    _EventID = (int)Convert.ChangeType(values["EventID"], typeof(int), CultureInfo.InvariantCulture);
                }
            }
            catch { }
            try
            {
                if (values.ContainsKey("ActionItemID"))
                {
                    _ActionItemID = (int)Convert.ChangeType(values["ActionItemID"], typeof(int), CultureInfo.InvariantCulture);
                }
            }
            catch { }
            try
            {
                if (values.ContainsKey("RecordingScheduleID"))
                {
                    _RecordingScheduleID = (int)Convert.ChangeType(values["RecordingScheduleID"], typeof(int), CultureInfo.InvariantCulture);
                }
            }
            catch { }
            try
            {
                if (values.ContainsKey("ScheduleID"))
                {
                    _ScheduleID = (int)Convert.ChangeType(values["ScheduleID"], typeof(int), CultureInfo.InvariantCulture);
                }
            }
            catch { }

            RestoreCustomObjectData(values);
            // ResetChangeFlags sets EntityChanged to false, so the dirty state is restored after
            // it.
            ResetChangeFlags();
            // Unlike the optional field keys, EntityChanged must be present or the indexer throws
            // KeyNotFoundException; GetObjectData writes it unconditionally.
            EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool), CultureInfo.InvariantCulture);
        }
 
        // ISerializable routine used in deep copy operations
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Zero IDs are omitted and the deserialization constructor leaves a missing key at 0,
            // so a round trip keeps the same values. Cached related entities, refresh stamps and
            // tree links are not written, so a copy starts with empty caches and MinValue stamps.
            if (_EventActionID != 0)
            {
                info.AddValue("EventActionID", _EventActionID);
            }
            if (_EventID != 0)
            {
                info.AddValue("EventID", _EventID);
            }
            if (_ActionItemID != 0)
            {
                info.AddValue("ActionItemID", _ActionItemID);
            }
            if (_RecordingScheduleID != 0)
            {
                info.AddValue("RecordingScheduleID", _RecordingScheduleID);
            }
            if (_ScheduleID != 0)
            {
                info.AddValue("ScheduleID", _ScheduleID);
            }
            info.AddValue("EntityChanged", EntityChanged);
            // Custom data goes into the same SerializationInfo and comes back through
            // RestoreCustomObjectData from the same dictionary.
            GetCustomObjectData(info, context);
        }

        // Populate this object from a data reader produced by the DataQuery object
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                // The key is cast with no DBNull check; a null, missing or non-int column throws
                // inside the try and the field keeps its previous value, as does any other column
                // here that fails.
                _EventActionID = (int)dr["EventActionID"];
            }
            catch { }
            try
            {
                // DBNull becomes 0, the same no-link value the constructors use; fields are set
                // directly, so no change flags are raised.
                _EventID = dr["EventID"] == DBNull.Value ? 0 : (int)dr["EventID"];
            }
            catch { }
            try
            {
                _ActionItemID = dr["ActionItemID"] == DBNull.Value ? 0 : (int)dr["ActionItemID"];
            }
            catch { }
            try
            {
                _RecordingScheduleID = dr["RecordingScheduleID"] == DBNull.Value ? 0 : (int)dr["RecordingScheduleID"];
            }
            catch { }
            try
            {
                _ScheduleID = dr["ScheduleID"] == DBNull.Value ? 0 : (int)dr["ScheduleID"];
            }
            catch { }
            // Runs only after all five columns have been read, so custom loading sees the new IDs.
            CustomLoadFromReader();
        }

        public override void ResetRelatedRefreshTimes()
        {
            // After this, the next read of each related-entity property passes MinValue to
            // CheckEntityChangedTime.
            _EventUpdatedTime = DateTime.MinValue;
            _ActionItemUpdatedTime = DateTime.MinValue;
			_RecordingScheduleUpdatedTime = DateTime.MinValue;
            _ScheduleUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        // Primary key accessor
        public override int ID
        {
            get { return _EventActionID; }
            set
            {
                // Only an unassigned ID (0 or negative) may be set, bypassing IsEditable and
                // change tracking; for example 0 to 42 succeeds and calls OnIdChanged, but any
                // later set throws, even to 42 again.
                if (_EventActionID <= 0)
                {
                    _EventActionID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "EventAction", "attempt to change ID value");
                }
            }
        }

        public EventAction Clone()
        {
            // Casts the base copy, which is assumed to be an EventAction produced through the
            // ISerializable members above.
            return (EventAction)base.Clone();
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
            _EventActionIDChanged = false;
            _EventIDChanged = false;
            _ActionItemIDChanged = false;
           _RecordingScheduleIDChanged = false;
            _ScheduleIDChanged = false;
        }
 
        // Non-Primary Key Fields
	
        // Foreign Key Relation Member

	    private int _EventID;
        private bool _EventIDChanged;
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true,
            ForeignType = typeof(Event), OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.Cascade)]
        public int EventID
        {
            get { return _EventID; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_EventID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("EventID", _EventID, value); }
                    EntityChanged = true;
                    _EventID = value;
                    _EventIDChanged = true;
                    // The stamp reset makes the next Event read re-check the store for the new ID;
                    // a 0 ID also drops the cached object, because the getter never reloads for
                    // IDs below 1 and would keep returning the old one.
                    _EventUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        _Event = null;
                    }
                    OnPropertyChanged("EventID");
                }
            }
        }

        public bool EventIDChanged()
        {
            return _EventIDChanged;
        }
 	
        [NonSerialized]
    	private Event _Event;
        [ForeignKey("EventID", typeof(Event))]
    	public Event Event
    	{
    		get
            {
                // The stamp is copied to a local and written back only when a reload happens. With
                // no DataStore or an ID of 0, the getter returns whatever is cached, which may be
                // an object assigned through the setter.
                DateTime updateTime = _EventUpdatedTime;
                if (DataStore != null && _EventID > 0 && this.CheckEntityChangedTime<Event>(ref updateTime))
                {
                    _Event = DataStore.FindEntityByID<Event>(this._EventID);
                    _EventUpdatedTime = updateTime;
                }
    			return _Event; 
    		}
    		set
            {   
    			// The cache is set before EventID, whose setter resets the refresh stamp when the
    			// ID changes, so a later read with a DataStore may replace this object with the
    			// stored one. A null value sets the ID to 0, which also clears the cache.
    			_Event = value;
    			EventID = value == null ? 0 : value.ID;
    		}
    	}	
	    private int _ActionItemID;
        private bool _ActionItemIDChanged;
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true,
            ForeignType = typeof(ActionItem), OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.Cascade)]
        public int ActionItemID
        {
            get { return _ActionItemID; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_ActionItemID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("ActionItemID", _ActionItemID, value); }
                    EntityChanged = true;
                    _ActionItemID = value;
                    _ActionItemIDChanged = true;
                    _ActionItemUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        _ActionItem = null;
                    }
                    OnPropertyChanged("ActionItemID");
                }
            }
        }

        public bool ActionItemIDChanged()
        {
            return _ActionItemIDChanged;
        }
 	
        [NonSerialized]
    	private ActionItem _ActionItem;
        [ForeignKey("ActionItemID", typeof(ActionItem))]
    	public ActionItem ActionItem
    	{
    		get
            {
                DateTime updateTime = _ActionItemUpdatedTime;
    			// Same lazy reload as Event: only with a DataStore and an ID above 0, and only
    			// when CheckEntityChangedTime reports a change.
    			if (DataStore != null && _ActionItemID > 0 && this.CheckEntityChangedTime<ActionItem>(ref updateTime))
                {
    				_ActionItem = DataStore.FindEntityByID<ActionItem>(this._ActionItemID);
                    _ActionItemUpdatedTime = updateTime;
    			}
    			return _ActionItem; 
    		}
    		set
            {   
    			// As with Event, a null item sets ActionItemID to 0, and the ID setter resets the
    			// stamp only if the ID actually differs.
    			_ActionItem = value;
    			ActionItemID = value == null ? 0 : value.ID;
    		}
    	}	

	    private int _RecordingScheduleID;
        private bool _RecordingScheduleIDChanged;
        /// <summary>
        /// Unlike EventID and ActionItemID, this relation is declared with OnDelete SetNull rather
        /// than Cascade.
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true,
            ForeignType = typeof(RecordingSchedule), OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.SetNull)]
        public int RecordingScheduleID
        {
            get { return _RecordingScheduleID; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_RecordingScheduleID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("RecordingScheduleID", _RecordingScheduleID, value); }
                    EntityChanged = true;
                    _RecordingScheduleID = value;
                    _RecordingScheduleIDChanged = true;
                    _RecordingScheduleUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        _RecordingSchedule = null;
                    }
                    OnPropertyChanged("RecordingScheduleID");
                }
            }
        }

        public bool RecordingScheduleIDChanged()
        {
            return _RecordingScheduleIDChanged;
        }
 	
        [NonSerialized]
    	private RecordingSchedule _RecordingSchedule;
        [ForeignKey("RecordingScheduleID", typeof(RecordingSchedule))]
    	public RecordingSchedule RecordingSchedule
    	{
    		get
            {
                DateTime updateTime = _RecordingScheduleUpdatedTime;
    			if (DataStore != null && _RecordingScheduleID > 0 && this.CheckEntityChangedTime<RecordingSchedule>(ref updateTime))
                {
    				_RecordingSchedule = DataStore.FindEntityByID<RecordingSchedule>(this._RecordingScheduleID);
                    _RecordingScheduleUpdatedTime = updateTime;
    			}
    			return _RecordingSchedule; 
    		}
    		set
            {   
    			// Assigning an object whose ID equals the current RecordingScheduleID leaves the
    			// refresh stamp unchanged, because the ID setter returns early.
    			_RecordingSchedule = value;
    			RecordingScheduleID = value == null ? 0 : value.ID;
    		}
    	}	
	    private int _ScheduleID;
        private bool _ScheduleIDChanged;
        /// <summary>
        /// Declared with OnDelete SetNull, like RecordingScheduleID.
        /// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true,
            ForeignType = typeof(Schedule), OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.SetNull)]
        public int ScheduleID
        {
            get { return _ScheduleID; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_ScheduleID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("ScheduleID", _ScheduleID, value); }
                    EntityChanged = true;
                    _ScheduleID = value;
                    _ScheduleIDChanged = true;
                    _ScheduleUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        _Schedule = null;
                    }
                    OnPropertyChanged("ScheduleID");
                }
            }
        }

        public bool ScheduleIDChanged()
        {
            return _ScheduleIDChanged;
        }
 	
        [NonSerialized]
    	private Schedule _Schedule;
        [ForeignKey("ScheduleID", typeof(Schedule))]
    	public Schedule Schedule
    	{
    		get
            {
                DateTime updateTime = _ScheduleUpdatedTime;
    			// Same reload rule as the other related entities; an ID of 0 or less never hits
    			// the store.
    			if (DataStore != null && _ScheduleID > 0 && this.CheckEntityChangedTime<Schedule>(ref updateTime))
                {
    				_Schedule = DataStore.FindEntityByID<Schedule>(this._ScheduleID);
                    _ScheduleUpdatedTime = updateTime;
    			}
    			return _Schedule; 
    		}
    		set
            {   
    			_Schedule = value;
    			ScheduleID = value == null ? 0 : value.ID;
    		}
    	}	

        // Determines whether this object is structurely equal to another object by comparing all fields
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // Compares only the primary key and the four foreign-key IDs, never the cached related
            // objects, and adds custom fields only when includeCustomFields is true.
            EventAction other = obj as EventAction;
            if (other != null &&
                this.EventActionID == other.EventActionID &&
                this.EventID == other.EventID &&
                this.ActionItemID == other.ActionItemID &&
                this.RecordingScheduleID == other.RecordingScheduleID &&
                this.ScheduleID == other.ScheduleID)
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
