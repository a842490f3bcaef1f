/*
 * Maps one row of the EventActionRelations table, which links an EventType to an ActionType and
 * carries an IsDeleted flag. Values come from the constructors, from LoadFromDataReader or from
 * the serialization constructor. Each column setter checks IsEditable, skips unchanged values,
 * records tracked changes and sets EntityChanged plus a flag for that column, and ResetChangeFlags
 * clears them all. The EventType and ActionType properties fetch their related entities through
 * DataStore and cache them between reloads.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Teldalia.Common.Data;  
using Teldalia.Common.Exceptions;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities
{
    [Serializable]
	[TableName("EventActionRelations")]
	public class EventActionRelation : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable
	{
		public const string TypeName = "EventActionRelation";
		
		public override EntityType EntityType{get{return EntityType.EventActionRelation;}}

		private int _EventActionRelationID;
		private bool _EventActionRelationIDChanged = false; 
		private int _EventTypeID;
		private bool _EventTypeIDChanged = false; 
		/// <summary>
		/// Refresh timestamp for the cached EventType; it is reset to DateTime.MinValue when
		/// EventTypeID changes or ResetRelatedRefreshTimes runs.
		/// </summary>
		private DateTime _EventTypeUpdatedTime = DateTime.MinValue;
		[NonSerialized]
		private EventType _EventType;
		private int _ActionTypeID;
		private bool _ActionTypeIDChanged = false; 
		/// <summary>
		/// Refresh timestamp for the cached ActionType, handled the same way.
		/// </summary>
		private DateTime _ActionTypeUpdatedTime = DateTime.MinValue;
		[NonSerialized]
		private ActionType _ActionType;
		/// <summary>
		/// Starts as false, matching the DefaultValue attribute on the IsDeleted property.
		/// </summary>
		private bool _IsDeleted = false;
		private bool _IsDeletedChanged = false; 

		#region Constructors

		public EventActionRelation() 
		{
      
      			CustomConstructor();
		}

		/// <summary>
		/// Null IDs become 0, the same value the reader uses for DBNull; the fields are set
		/// directly, so no change flags are raised.
		/// </summary>
		public EventActionRelation(
			int? __EventTypeID, 
			int? __ActionTypeID) 
		{
			CustomConstructor();

			_EventTypeID = __EventTypeID.GetValueOrDefault();
			_ActionTypeID = __ActionTypeID.GetValueOrDefault();
		}
		#endregion

		#region Serialization
		public EventActionRelation(SerializationInfo info, StreamingContext context)
		{
			Dictionary<string, object> cache = new Dictionary<string, object>();
			
			foreach (SerializationEntry entry in info)
			{
				cache[entry.Name] = entry.Value;
			}

			// Each entry is converted in its own try block. An entry is missing whenever
			// GetObjectData skipped a default value, such as IsDeleted false, which leaves the
			// initializer's false in place.
			try
			{
				if (cache.ContainsKey("EventActionRelationID"))
				{
		_EventActionRelationID = (int)Convert.ChangeType(cache["EventActionRelationID"], typeof(int));
				}
			
			}
			catch { /* ignore missing/invalid values */ }
			try
			{
				if (cache.ContainsKey("EventTypeID"))
				{
		_EventTypeID = (int)Convert.ChangeType(cache["EventTypeID"], typeof(int));
				}
			
			}
			catch { /* ignore missing/invalid values */ }
			try
			{
				if (cache.ContainsKey("ActionTypeID"))
				{
		_ActionTypeID = (int)Convert.ChangeType(cache["ActionTypeID"], typeof(int));
				}
			
			}
			catch { /* ignore missing/invalid values */ }
			try
			{
				if (cache.ContainsKey("IsDeleted"))
				{
		_IsDeleted = (bool)Convert.ChangeType(cache["IsDeleted"], typeof(bool));
				}
			
			}
			catch { /* ignore missing/invalid values */ }

			RestoreCustomObjectData(cache);
			// Flags are reset before EntityChanged is restored, because the reset would otherwise
			// clear the saved value.
			ResetChangeFlags();
			EntityChanged = (bool)Convert.ChangeType(cache["EntityChanged"], typeof(bool));
		}

		/// <summary>
		/// Writes only non-default columns. A relation with ID 0, EventTypeID 5, ActionTypeID 0 and
		/// IsDeleted false writes just EventTypeID and EntityChanged.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (_EventActionRelationID != 0)
			{
				info.AddValue("EventActionRelationID", _EventActionRelationID);
			}
			if (_EventTypeID != 0)
			{
				info.AddValue("EventTypeID", _EventTypeID);
			}
			if (_ActionTypeID != 0)
			{
				info.AddValue("ActionTypeID", _ActionTypeID);
			}
			if (_IsDeleted != false)
			{
				info.AddValue("IsDeleted", _IsDeleted);
			}
			info.AddValue("EntityChanged", EntityChanged);

			GetCustomObjectData(info, context);
		}
		#endregion
		
		/// <summary>
		/// Both foreign keys map DBNull to 0, matching their nullable columns; each read is
		/// guarded, so a missing column leaves that field as it was.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			try { _EventActionRelationID = (int)dr["EventActionRelationID"]; } catch {/* ignore */}
			try { _EventTypeID = (dr["EventTypeID"] == System.DBNull.Value) ? 0 : (int)dr["EventTypeID"]; } catch {/* ignore */}
			try { _ActionTypeID = (dr["ActionTypeID"] == System.DBNull.Value) ? 0 : (int)dr["ActionTypeID"]; } catch {/* ignore */}
			// Convert.ToBoolean returns a bool unchanged and turns a nonzero number into true,
			// while DBNull gives false.
			try { _IsDeleted = (dr["IsDeleted"] != System.DBNull.Value && Convert.ToBoolean(dr["IsDeleted"] )== true) ? true : false; } catch {/* ignore */}

            CustomLoadFromReader();
		} 

        public override void ResetRelatedRefreshTimes()
        {
            _EventTypeUpdatedTime = DateTime.MinValue;
            _ActionTypeUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

		#region Public Properties

        /// <summary>
        /// Settable only while the current ID is zero or negative; after that any assignment
        /// throws. It bypasses IsEditable and change tracking.
        /// </summary>
        public override int ID
        {
            get { return _EventActionRelationID; }
            set
            {
                if (_EventActionRelationID <= 0)
                {
                    _EventActionRelationID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new Teldalia.Common.Exceptions.InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "EventActionRelation", "attempt to change ID value");
                }
            }
        }

		public EventActionRelation Clone()
		{
			return (EventActionRelation)base.Clone();
		}
		
		
		/// <summary>
		/// Clears this class's flags and EntityChanged, then any custom flags.
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		} 
		

        private void _ResetChangeFlags()
        {
			EntityChanged = false;
			_EventActionRelationIDChanged = false; 
			_EventTypeIDChanged = false; 
			_ActionTypeIDChanged = false; 
			_IsDeletedChanged = false; 
		}
				
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true )]
		public int EventActionRelationID
		{
			get{return _EventActionRelationID;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if (this._EventActionRelationID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("EventActionRelationID", this._EventActionRelationID, value);
					}
					EntityChanged = true;
					this._EventActionRelationID = value;
					_EventActionRelationIDChanged = true;
					OnPropertyChanged("EventActionRelationID");
				}
			}
		}

		public bool EventActionRelationIDChanged()
		{
			return _EventActionRelationIDChanged;
		}
		/// <summary>
		/// Nullable foreign key with cascading delete in its schema attribute; in memory an absent
		/// key is held as 0.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(EventType), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int EventTypeID
		{
			get{return _EventTypeID;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if (this._EventTypeID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("EventTypeID", this._EventTypeID, value);
					}
					EntityChanged = true;
					this._EventTypeID = value;
					_EventTypeIDChanged = true;
					// A new key drops the refresh timestamp, and 0 also clears the cached
					// EventType so the getter returns null.
					_EventTypeUpdatedTime = DateTime.MinValue;
					if (value == 0) _EventType = null;
					OnPropertyChanged("EventTypeID");
				}
			}
		}

		public bool EventTypeIDChanged()
		{
			return _EventTypeIDChanged;
		}
		
		[ForeignKey("EventTypeID", typeof(EventType))]
		public EventType EventType
		{
			get
			{
				DateTime contextTime = _EventTypeUpdatedTime;
				// Reloads only with a DataStore, a positive key and a change reported by
				// CheckEntityChangedTime; otherwise it returns the cached value.
				if (DataStore != null && _EventTypeID > 0 && this.CheckEntityChangedTime<EventType>(ref contextTime))
				{
					_EventType = DataStore.FindEntityByID<EventType>(_EventTypeID);
					_EventTypeUpdatedTime = contextTime;
				}
				
				return _EventType;
			}
			set
			{
				// Caches the object, then sets the key through EventTypeID so tracking and flags
				// apply; null gives key 0.
				_EventType = value;
				EventTypeID = (value == null ? 0 : value.ID);
			}
		}
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(ActionType), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int ActionTypeID
		{
			get{return _ActionTypeID;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if (this._ActionTypeID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("ActionTypeID", this._ActionTypeID, value);
					}
					EntityChanged = true;
					this._ActionTypeID = value;
					_ActionTypeIDChanged = true;
					// Same rule as EventTypeID: reset the timestamp, and clear the cached
					// ActionType on 0.
					_ActionTypeUpdatedTime = DateTime.MinValue;
					if (value == 0) _ActionType = null;
					OnPropertyChanged("ActionTypeID");
				}
			}
		}

		public bool ActionTypeIDChanged()
		{
			return _ActionTypeIDChanged;
		}
		
		[ForeignKey("ActionTypeID", typeof(ActionType))]
		public ActionType ActionType
		{
			get
			{
				DateTime contextTime = _ActionTypeUpdatedTime;
				if (DataStore != null && _ActionTypeID > 0 && this.CheckEntityChangedTime<ActionType>(ref contextTime))
				{
					_ActionType = DataStore.FindEntityByID<ActionType>(_ActionTypeID);
					_ActionTypeUpdatedTime = contextTime;
				}
				
				return _ActionType;
			}
			set
			{
				// Caches the object, then routes its ID through ActionTypeID; if the ID is
				// unchanged, no flag is set.
				_ActionType = value;
				ActionTypeID = (value == null ? 0 : value.ID);
			}
		}
		[System.ComponentModel.DefaultValue(typeof(Boolean), "false")]
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Bit, AllowNull = false)]
		public bool IsDeleted
		{
			get{return _IsDeleted;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				// Changes only the field and its flags; the EventType and ActionType keys stay as
				// they are.
				if (this._IsDeleted != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("IsDeleted", this._IsDeleted, value);
					}
					EntityChanged = true;
					this._IsDeleted = value;
					_IsDeletedChanged = true;
					OnPropertyChanged("IsDeleted");
				}
			}
		}

		public bool IsDeletedChanged()
		{
			return _IsDeletedChanged;
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Compares the key, both foreign keys and IsDeleted. Custom fields count only when
		/// includeCustomFields is true, and null or another type gives false.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields) 
		{
			EventActionRelation compare = obj as EventActionRelation;
			if (compare != null)
			{
				if (EventActionRelationID == compare.EventActionRelationID && 
				EventTypeID == compare.EventTypeID && 
				ActionTypeID == compare.ActionTypeID && 
				IsDeleted == compare.IsDeleted)
				{
					return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
				}
				return false;
			}
			return false;
		}
		#endregion
	}
}
