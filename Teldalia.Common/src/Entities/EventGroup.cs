/*
 * Maps one row of the EventGroups table (ID, resource ID of a localized name, deleted flag) to an
 * object that can be edited, change-tracked and serialized. Each setter refuses edits when
 * IsEditable is false, logs old and new values when tracking is on, sets EntityChanged and that
 * field's own flag, then raises a property notification; ResetChangeFlags clears these.
 * Data-reader loading and the serialization constructor both fill fields directly and skip any
 * value that fails to convert. The name text and the group's event types are fetched lazily
 * through DataStore.
 */
#pragma warning disable 1591
namespace Teldalia.Common.Entities
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Runtime.Serialization;
	using System.Collections.Generic;
    using System.ComponentModel;
    using Teldalia.Common.Data;
    using Teldalia.Common.Exceptions;
    using Teldalia.Common.Generic;

	[Serializable, TableName("EventGroups")]
	public class EventGroup : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
        public const string TypeName = "EventGroup";

		#region Private Fields

		private int _EventGroupID;
		private bool _EventGroupIDChanged = false;
        private int _EventGroupNameResID;
		private bool _EventGroupNameResIDChanged = false;
        private string _EventGroupName = string.Empty;
        private bool _IsDeleted;
		private bool _IsDeletedChanged = false;
		
		#endregion Private Fields

        #region Businness Logic

        public EventGroupEnum EventGroupValue
        {
            get { return (EventGroupEnum)EventGroupID; }
        }

        /// <summary>
        /// The ID bands don't overlap: 10 to 19 are device events, 20 to 29 server events and only
        /// 7 a user event, so an ID such as 5 is none of the three.
        /// </summary>
        public bool IsServerEvent
        {
            get { return (this.EventGroupID >= 20 && this.EventGroupID < 30); }
        }

        public bool IsDeviceEvent
        {
            get { return (this.EventGroupID >= 10 && this.EventGroupID < 20); }
        }

        public bool IsUserEvent
        {
            get { return (this.EventGroupID == 7); }
        }

        public override EntityType EntityType { get { return EntityType.EventGroup; } }

        /// <summary>
        /// GetObjectData never writes this list, so a deserialized instance starts with the empty
        /// list from this initializer and a MinValue refresh time.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<EventType> _EventTypes = new SortedBindingList<EventType>();
        /// <summary>
        /// MinValue means never loaded; the EventTypes getter passes a copy by ref to
        /// CheckEntityChangedTime and stores the result only after a refresh.
        /// </summary>
        private DateTime _EventTypesUpdatedTime = DateTime.MinValue;

        #endregion

		#region Constructors

		public EventGroup() : base() { CustomConstructor(); }

        /// <summary>
        /// Fields are set directly, so no IsEditable check, change flag or notification happens.
        /// CustomConstructor runs first, so these arguments override whatever it sets.
        /// </summary>
        public EventGroup(int __EventGroupID, int __EventGroupNameResID) : base()
		{
            CustomConstructor();
			_EventGroupID = __EventGroupID;
            _EventGroupNameResID = __EventGroupNameResID;
		}

		#endregion Constructors

		#region ISerializable Members

        public EventGroup(SerializationInfo info, StreamingContext context) : base()
		{
			// Copying into a dictionary allows lookup by name, since GetObjectData leaves out zero
			// and false values.
			Dictionary<string, object> values = new Dictionary<string, object>();
			
			foreach (var val in info)
				values[val.Name] = val.Value;

			// Each field converts inside its own try, so a missing or bad value leaves that field
			// at its default while the others still load.
			try { if (values.ContainsKey("EventGroupID")) this._EventGroupID = (int)Convert.ChangeType(values["EventGroupID"], typeof(int)); } catch {}
			try { if (values.ContainsKey("EventGroupNameResID")) this._EventGroupNameResID = (int)Convert.ChangeType(values["EventGroupNameResID"], typeof(int)); } catch {}
			try { if (values.ContainsKey("IsDeleted")) this._IsDeleted = (bool)Convert.ChangeType(values["IsDeleted"], typeof(bool)); } catch {}

            RestoreCustomObjectData(values);

            // The reset also clears EntityChanged, so the stored value must be restored after it;
            // swapping the two lines would always lose it. This key has no presence check, and
            // GetObjectData always writes it.
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Zero and false are omitted, and the reading constructor leaves missing keys at their
			// defaults, so an ID of 0 round-trips as 0.
			if (_EventGroupID != 0) info.AddValue("EventGroupID", _EventGroupID);
			if (_EventGroupNameResID != 0) info.AddValue("EventGroupNameResID", _EventGroupNameResID);
			if (_IsDeleted) info.AddValue("IsDeleted", _IsDeleted);
            info.AddValue("EntityChanged", EntityChanged);

            GetCustomObjectData(info, context);
        }

		#endregion ISerializable Members

		#region IDataReaderMapper Members

		public override void LoadFromDataReader(IDataReader dr)
		{
			// A missing column or a value that isn't the expected type leaves that field
			// unchanged. Change flags are not touched.
			try { this._EventGroupID = (int)dr["EventGroupID"]; } catch {}
			// Clearing the cached name makes the next EventGroupName read fetch text for the new
			// resource ID.
			try { this._EventGroupNameResID = (int)dr["EventGroupNameResID"]; this._EventGroupName = string.Empty; } catch {}
			// A DBNull value reads as false.
			try { this._IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]); } catch {}

            CustomLoadFromReader();
		}

		#endregion IDataReaderMapper Members
        
        public override void ResetRelatedRefreshTimes()
        {
            ResetCustomRelatedRefreshTimes();
        }

		#region Public Properties

        /// <summary>
        /// The ID can be assigned only while it is 0 or negative. For example, a new entity with ID
        /// 0 can take 42 and raise OnIdChanged, but any later assignment throws. There is no
        /// IsEditable check and no change flag.
        /// </summary>
        public override int ID
        {
            get { return this._EventGroupID; }
            set
            {
                if(this._EventGroupID <= 0)
                {
                    this._EventGroupID = value;
                    OnIdChanged(value);
                }
                else throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "EventGroup", "attempt to change ID value");
            }
        }

        public new EventGroup Clone() { return (EventGroup)base.Clone(); }

        #endregion Public Properties

		#region Public Methods

        /// <summary>
        /// Clears this class's own flags first, then the custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
		{
			EntityChanged = false;
			this._EventGroupIDChanged = false;
			this._EventGroupNameResIDChanged = false;
			this._IsDeletedChanged = false;
		}

		#endregion

		#region Public Properties

		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true)]
		public int EventGroupID
		{
			get { return _EventGroupID; }
			set
			{
				if ( ! IsEditable )
					throw new InvalidOperationException("Can't edit item.");

				// Assigning the current value does nothing: no tracking, flag or notification.
				if (this._EventGroupID != value)
				{
				    // The old value is logged before the field is overwritten.
				    if (IsTrackingFieldChanges) TrackFieldValueChange("EventGroupID", _EventGroupID, value);
					EntityChanged = true;
					this._EventGroupID = value;
					this._EventGroupIDChanged = true;
				    OnPropertyChanged("EventGroupID");
				}
			}
		}

		public bool EventGroupIDChanged() { return _EventGroupIDChanged; }

		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=false)]
        public int EventGroupNameResID
		{
			get { return _EventGroupNameResID; }
			set
			{
				if ( ! IsEditable )
					throw new InvalidOperationException("Can't edit item.");

				if (this._EventGroupNameResID != value)
				{
				    if (IsTrackingFieldChanges) TrackFieldValueChange("EventGroupNameResID", _EventGroupNameResID, value);
					EntityChanged = true;
					this._EventGroupNameResID = value;
					// Dropping the cached text makes the EventGroupName getter look it up again
					// for the new resource ID.
					this._EventGroupName = string.Empty;
					this._EventGroupNameResIDChanged = true;
				    OnPropertyChanged("EventGroupNameResID");
				}
			}
		}

		public bool EventGroupNameResIDChanged() { return _EventGroupNameResIDChanged; }

        [LocalizedResource()]
		public string EventGroupName
		{
			get
			{
				// An empty string means "not yet looked up", so the resource text is fetched on
				// first read and cached. A lookup that returns empty is repeated on every read,
				// and a later change to EventGroupNameResID clears the cached name.
				if (_EventGroupName == string.Empty)
                    _EventGroupName = Utilities.GetLocalizedResourceText(DataStore, _EventGroupNameResID);

				return _EventGroupName;
			}
		}

		[DataColumn(ColIndex=2, SqlDataType=SqlDbType.Bit, AllowNull=false), DefaultValue(typeof(bool), "false")]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set
			{
				if ( ! IsEditable )
					throw new InvalidOperationException("Can't edit item.");

				if (this._IsDeleted != value)
				{
				    if (IsTrackingFieldChanges) TrackFieldValueChange("IsDeleted", _IsDeleted, value);
					EntityChanged = true;
					this._IsDeleted = value;
					this._IsDeletedChanged = true;
				    OnPropertyChanged("IsDeleted");
				}
			}
		}

		public bool IsDeletedChanged() { return _IsDeletedChanged; }

		#endregion Public Properties

		#region Foreign Key properties


        [ForeignKey("EventGroupID", typeof(EventType))]
        public SortedBindingList<EventType> EventTypes
        {
            get
            {
                DateTime lastRefreshTime = this._EventTypesUpdatedTime;
                // A refresh needs a DataStore, a positive ID, and CheckEntityChangedTime reporting
                // newer EventType data. Otherwise the cached list is returned; for an unsaved
                // entity that is the empty initial list.
                if (this.DataStore != null && this._EventGroupID > 0 && this.CheckEntityChangedTime<EventType>(ref lastRefreshTime))
                {
                    // Takes the full EventType list from the store and keeps only those whose
                    // EventGroupID matches this group.
                    this._EventTypes = this.DataStore.GetEntityList<EventType>().Filter(EntityField.EventType_EventGroupID, this._EventGroupID);

                    this._EventTypesUpdatedTime = lastRefreshTime;
                }

                return _EventTypes;
            }
            // Replacing the list leaves the timestamp alone, so a later get may overwrite it when
            // EventType data changes.
            set { this._EventTypes = value; }
        }

		#endregion Foreign Key properties

        #region Equality

        /// <summary>
        /// Only the three table columns are compared; the cached name and EventTypes are not. A
        /// null or non-EventGroup argument gives false, and custom fields are checked only when
        /// includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            EventGroup other = obj as EventGroup;

            if (other != null)
            {
                if( EventGroupID == other.EventGroupID &&
                    EventGroupNameResID == other.EventGroupNameResID &&
                    IsDeleted == other.IsDeleted )
                {
                    if (!includeCustomFields)
                        return true;

                    return AreCustomFieldsEqual(obj);
                }

                return false;
            }

            return false;
        }

        #endregion
    }
}
#pragma warning restore 1591
