/*
 * Maps one row of the FailureChecks table (the IDs of a failure, a user and an alarm status, plus
 * notes, time added and a deleted flag) onto an entity that tracks its own edits. Rows come in
 * through LoadFromDataReader, which writes the fields directly. Edits go through property setters
 * that check IsEditable, record the old and new value when tracking is on, set EntityChanged and a
 * per-field flag, and raise PropertyChanged; ResetChangeFlags clears those flags again. The
 * Failure, User and AlarmStatus objects are loaded by ID from the DataStore and cached together
 * with a time stamp that key changes reset. Custom serialization writes only non-default values,
 * and the deserializing constructor restores whatever keys it finds.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;

using Teldalia.Common;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

#endregion

namespace Teldalia.Common.Entities
{
    /// <summary>
	/// This is a DAO class mapping to the FailureChecks table contains comments and status for a failure
	/// </summary> 
	[Serializable ]
	[TableName("FailureChecks")]
	public class FailureCheck: TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName = "FailureCheck";
		public const int MaxLengthNotes = 500;
		#region Member Variables
		
		private int _FailureCheckID;
		/// <summary>
		/// Each value field is paired with a Changed flag that its property setter sets and
		/// _ResetChangeFlags clears.
		/// </summary>
		private bool _FailureCheckIDChanged = false;		
		private int _FailureID;
		private bool _FailureIDChanged = false;
		/// <summary>
		/// Under ISerializable only what GetObjectData writes is kept, and the cached related
		/// entities are not written, so a deserialized copy starts with them null.
		/// </summary>
		[NonSerialized]	
		private Failure _Failure;
		private int _UserID;
		private bool _UserIDChanged = false;
		[NonSerialized]	
		private User _User;
		private int _AlarmStatusID;
		private bool _AlarmStatusIDChanged = false;
		[NonSerialized]	
		private AlarmStatus _AlarmStatus;
		/// <summary>
		/// Time stamps stored after each related entity is loaded. MinValue means never loaded or
		/// invalidated, and the getters hand them by ref to CheckEntityChangedTime.
		/// </summary>
		private DateTime _FailureUpdatedTime = DateTime.MinValue;		
		private DateTime _UserUpdatedTime = DateTime.MinValue;		
		private DateTime _AlarmStatusUpdatedTime = DateTime.MinValue;		
		private string _Notes = String.Empty;
		private bool _NotesChanged = false;
		/// <summary>
		/// Without an initializer this starts as default(DateTime), which equals DateTime.MinValue.
		/// </summary>
		private DateTime _DateTimeAdded;
		private bool _DateTimeAddedChanged = false;
		private bool _IsDeleted;
		private bool _IsDeletedChanged = false;
			

		#endregion Member Variables

		public override EntityType EntityType
		{
			get
			{
				return EntityType.FailureCheck;
			}
		}
		
		#region Constructors
		public FailureCheck(): base()
		{
			CustomConstructor();
		}

		/// <summary>
		/// Constructor with required parameters
		/// </summary>
		public FailureCheck (int? __FailureID, int? __UserID, int? __AlarmStatusID, string __Notes, DateTime __DateTimeAdded) 
		{
			// CustomConstructor runs first, so the values assigned below overwrite anything it
			// sets. A null ID becomes 0, which the rest of the class treats as no related entity.
			CustomConstructor();
			_FailureID = __FailureID.GetValueOrDefault();
			_UserID = __UserID.GetValueOrDefault();
			_AlarmStatusID = __AlarmStatusID.GetValueOrDefault();
			_Notes = __Notes;
			_DateTimeAdded = __DateTimeAdded;
		}
		#endregion Constructors
				
		#region Serialization Code
		/// <summary>
		/// Rebuilds the entity from the pairs written by GetObjectData, copied into a dictionary so
		/// each field can be looked up by name. A key that is absent (GetObjectData skips zero IDs,
		/// empty Notes and a false IsDeleted) leaves the field at its initial value. A value that
		/// Convert.ChangeType cannot convert is swallowed by the empty catch and also leaves the
		/// default.
		/// </summary>
		public FailureCheck(SerializationInfo info, StreamingContext context) 
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			foreach (SerializationEntry entry in info) 
			{
				values[entry.Name] = entry.Value;
			}
	
			try 
			{
				if (values.ContainsKey("FailureCheckID")) 
				{
					_FailureCheckID = (int) Convert.ChangeType(values["FailureCheckID"], typeof(int));
				}
			}
			catch 
			{
			}
			
				try 
				{
					if (values.ContainsKey("FailureID")) 
					{
						_FailureID = (int) Convert.ChangeType(values["FailureID"], typeof(int));
					}
				}
				catch 
				{
				}
			
			
				try 
				{
					if (values.ContainsKey("UserID")) 
					{
						_UserID = (int) Convert.ChangeType(values["UserID"], typeof(int));
					}
				}
				catch 
				{
				}
			
			
				try 
				{
					if (values.ContainsKey("AlarmStatusID")) 
					{
						_AlarmStatusID = (int) Convert.ChangeType(values["AlarmStatusID"], typeof(int));
					}
				}
				catch 
				{
				}
			
			
				try 
				{
					if (values.ContainsKey("Notes")) 
					{
						_Notes = (string) Convert.ChangeType(values["Notes"], typeof(string));
					}
				}
				catch 
				{
				}
			
			
				try 
				{
					if (values.ContainsKey("DateTimeAdded")) 
					{
						_DateTimeAdded = (DateTime) Convert.ChangeType(values["DateTimeAdded"], typeof(DateTime));
					}
				}
				catch 
				{
				}
			
			
				try 
				{
					if (values.ContainsKey("IsDeleted")) 
					{
						_IsDeleted = (bool) Convert.ChangeType(values["IsDeleted"], typeof(bool));
					}
				}
				catch 
				{
				}
			
			
			// Read without a guard. GetObjectData always writes this key, and a stream without it
			// throws KeyNotFoundException here.
			EntityChanged = (bool) Convert.ChangeType(values["EntityChanged"], typeof(bool));
   
			RestoreCustomObjectData(values);
			// Runs after the values are restored, so a deserialized entity begins with every
			// per-field Changed flag cleared; EntityChanged is then set back to the value read
			// above.
			ResetChangeFlags();
			EntityChanged = (bool) Convert.ChangeType(values["EntityChanged"], typeof(bool));
		}
		
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			
			
				// Zero IDs, empty Notes and a false IsDeleted are omitted. The deserializing
				// constructor falls back to the same defaults, so a round trip still restores
				// them.
				if (_FailureCheckID != 0) 
				{
					info.AddValue("FailureCheckID", _FailureCheckID);
				}
			
			
				if (_FailureID != 0) 
				{
					info.AddValue("FailureID", _FailureID);
				}
			
			
				if (_UserID != 0) 
				{
					info.AddValue("UserID", _UserID);
				}
			
			
				if (_AlarmStatusID != 0) 
				{
					info.AddValue("AlarmStatusID", _AlarmStatusID);
				}
			
			
				if (_Notes != String.Empty) 
				{
					//Store only if there is value
					info.AddValue("Notes", _Notes);
				}
			
			
			// Written even when it is DateTime.MinValue, unlike the conditional fields around it.
			info.AddValue("DateTimeAdded", _DateTimeAdded);
				if (_IsDeleted) 
				{
					info.AddValue("IsDeleted", _IsDeleted);
				}
			
			
			info.AddValue("EntityChanged", EntityChanged);
			
			// Any entries added here are handed back to RestoreCustomObjectData by the
			// deserializing constructor.
			GetCustomObjectData(info, context);
		}		
		#endregion Serialization Code
		
		/// <summary>
		/// Copies one row by column name. Each column has its own try block, so a missing column or
		/// a value of another type leaves only that field unchanged while the rest still load. No
		/// Changed flag, EntityChanged or related-entity cache is touched here.
		/// </summary>
		public override void LoadFromDataReader( IDataReader dr)
		{			
			
				try 
				{
  					// There is no DBNull check for the key. A DBNull here fails the int cast, the
  					// catch swallows it, and the previous ID stays.
  					_FailureCheckID = (int) dr["FailureCheckID"];
				}
				catch 
				{
				}
			
				try 
				{
  					// DBNull foreign keys become 0, the same value the setters and getters treat
  					// as no related entity.
  					_FailureID = (dr["FailureID"] == DBNull.Value) ? 0 : (int) dr["FailureID"];
				}
				catch 
				{
				}
			
				try 
				{
  					_UserID = (dr["UserID"] == DBNull.Value) ? 0 : (int) dr["UserID"];
				}
				catch 
				{
				}
			
				try 
				{
  					_AlarmStatusID = (dr["AlarmStatusID"] == DBNull.Value) ? 0 : (int) dr["AlarmStatusID"];
				}
				catch 
				{
				}
			
				try 
				{
  					_Notes = (dr["Notes"] == DBNull.Value) ? String.Empty : (string) dr["Notes"];
				}
				catch 
				{
				}
			
				try 
				{
					// A DBNull and SqlDateTime.MinValue both map to DateTime.MinValue, so either
					// form of no date reads back the same way.
					_DateTimeAdded = (dr["DateTimeAdded"] != System.DBNull.Value && (DateTime) dr["DateTimeAdded"] != SqlDateTime.MinValue.Value) ? (DateTime) dr["DateTimeAdded"] : DateTime.MinValue;
				}
				catch 
				{
				}
			
				try 
				{
					// Convert.ToBoolean accepts the bit column's bool and also numeric values, so
					// 1 gives true and 0 gives false.
					_IsDeleted = (dr["IsDeleted"] != DBNull.Value) ? Convert.ToBoolean(dr["IsDeleted"]) : false;
				}
				catch 
				{
				}
			
			
			// Runs only after every column above has been attempted, so it sees the loaded values.
			CustomLoadFromReader();
		}

		/// <summary>
		/// Resets all the updated times of related entites to DateTime.MinValue
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			// With the times cleared, the next read of each related-entity getter passes MinValue
			// to CheckEntityChangedTime, as if that entity had never been loaded.
			_FailureUpdatedTime= DateTime.MinValue;
			_UserUpdatedTime= DateTime.MinValue;
			_AlarmStatusUpdatedTime= DateTime.MinValue;
			
			ResetCustomRelatedRefreshTimes();
		}
		
		/// <summary>
		///Identifier Field
		/// </summary>
		public override int ID
		{
			get
			{ 
				return _FailureCheckID; 
			}
			set
			{ 
				// The ID can be assigned only while it is 0 or negative, which is the state of an
				// unsaved entity. For example, 0 → 42 succeeds and calls OnIdChanged(42), while
				// any later assignment throws, even of 42 again. This path skips IsEditable,
				// change tracking, the Changed flag and PropertyChanged.
				if (_FailureCheckID <= 0) 
				{
					_FailureCheckID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(SeverityLevel.Critical,  LoggingLevel.Production,"FailureCheck", "attempt to change ID value");
				}
			}
		}
		
		public new FailureCheck Clone()
		{
			// The cast throws InvalidCastException if base.Clone returns something that is not a
			// FailureCheck.
			return (FailureCheck) base.Clone();
		}
		
		/// <summary>
		/// Resets IsDirty properties for all the class fields.
		/// </summary>
		public override void ResetChangeFlags()
		{
			// The generated flags are cleared first, then the custom ones.
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{		
			// EntityChanged is cleared here too, so after this call the entity reports no pending
			// edits.
			EntityChanged = false;	
			_FailureCheckIDChanged = false;
			_FailureIDChanged = false;
			_UserIDChanged = false;
			_AlarmStatusIDChanged = false;
			_NotesChanged = false;
			_DateTimeAddedChanged = false;
			_IsDeletedChanged = false;
		}
		
		
		/// <summary>
		///FailureCheckID - 
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull  = false, IsPrimaryKey  = true, IsIdentity = true )]	
		public int FailureCheckID
		{
			get{ return _FailureCheckID;}
			set
			{
				// This check runs before the equality test, so a non-editable entity throws even
				// when the new value equals the old one.
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
				if (_FailureCheckID != value) 
				{
					if (IsTrackingFieldChanges) 
					{
						// The old value is recorded before it is overwritten. An assignment of an
						// equal value records nothing, sets no flag and raises no event.
						TrackFieldValueChange("FailureCheckID", _FailureCheckID, value);
					}
					EntityChanged = true;
					_FailureCheckID = value;
					_FailureCheckIDChanged = true;
					OnPropertyChanged("FailureCheckID");
				}
			}
		}
		/// <summary>
		///  - Check IsDirty() on FailureCheckIDChanged when you read this field.
		/// Dirty is true if FailureCheckID value has been changed else false.
		/// </summary>
		public bool FailureCheckIDChanged() { return _FailureCheckIDChanged; }
		/// <summary>
		///FailureID - 
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull  = true, ForeignType  = typeof(Failure), OnUpdate  = RelationActions.NoAction, OnDelete  = RelationActions.Cascade )]	
		public int FailureID
		{
			get{ return _FailureID;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
				if (_FailureID != value) 
				{
					if (IsTrackingFieldChanges) 
					{
						TrackFieldValueChange("FailureID", _FailureID, value);
					}
					EntityChanged = true;
					_FailureID = value;
					_FailureIDChanged = true;
					
					// The key change invalidates the cache time so the getter treats the entity as
					// not loaded. The cached object is cleared only for 0; for a nonzero ID it
					// stays until the getter reloads it.
					_FailureUpdatedTime = DateTime.MinValue; 
					if (value == 0)
						_Failure = null;
						
					OnPropertyChanged("FailureID");
				}
			}
		}
		/// <summary>
		///  - Check IsDirty() on FailureIDChanged when you read this field.
		/// Dirty is true if FailureID value has been changed else false.
		/// </summary>
		public bool FailureIDChanged() { return _FailureIDChanged; }
		
		/// <summary>
		/// The Failure Failure,
		///  typed class for FailureID field and
		/// </summary>
		[ForeignKey("FailureID", typeof(Failure))]	
		public Failure Failure
		{
			get
			{
				DateTime entityUpdatedTime = _FailureUpdatedTime;
				// A load happens only when a DataStore is attached, the ID is positive and
				// CheckEntityChangedTime returns true. The time it may update through ref is
				// stored after FindEntityByID. Otherwise the cached object, possibly null, is
				// returned.
				if (DataStore != null && _FailureID > 0 && this.CheckEntityChangedTime<Failure>(ref entityUpdatedTime)) 
				{	
					_Failure = DataStore.FindEntityByID<Failure>(_FailureID);
					_FailureUpdatedTime = entityUpdatedTime;
				}
				return _Failure;
			}
			set
			{
				_Failure = value; 
				// The ID goes through the FailureID setter, so editability, tracking and
				// notification apply. Null stores 0, which also clears the cache. Because a
				// different ID resets the time stamp, the getter may replace this object on its
				// next read.
				FailureID = value == null? 0: value.ID;
  			}
		}
		/// <summary>
		///UserID - 
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull  = true, ForeignType  = typeof(User), OnUpdate  = RelationActions.NoAction, OnDelete  = RelationActions.SetNull )]	
		public int UserID
		{
			get{ return _UserID;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
				if (_UserID != value) 
				{
					if (IsTrackingFieldChanges) 
					{
						TrackFieldValueChange("UserID", _UserID, value);
					}
					EntityChanged = true;
					_UserID = value;
					_UserIDChanged = true;
					
					// As with FailureID, the cache time is reset and the cached User is cleared
					// only for 0.
					_UserUpdatedTime = DateTime.MinValue; 
					if (value == 0)
						_User = null;
						
					OnPropertyChanged("UserID");
				}
			}
		}
		/// <summary>
		///  - Check IsDirty() on UserIDChanged when you read this field.
		/// Dirty is true if UserID value has been changed else false.
		/// </summary>
		public bool UserIDChanged() { return _UserIDChanged; }
		
		/// <summary>
		/// The User User,
		///  typed class for UserID field and
		/// </summary>
		[ForeignKey("UserID", typeof(User))]	
		public User User
		{
			get
			{
				DateTime entityUpdatedTime = _UserUpdatedTime;
				// The same lazy load as Failure, keyed by _UserID and _UserUpdatedTime.
				if (DataStore != null && _UserID > 0 && this.CheckEntityChangedTime<User>(ref entityUpdatedTime)) 
				{	
					_User = DataStore.FindEntityByID<User>(_UserID);
					_UserUpdatedTime = entityUpdatedTime;
				}
				return _User;
			}
			set
			{
				_User = value; 
				UserID = value == null? 0: value.ID;
  			}
		}
		/// <summary>
		///AlarmStatusID - 
		/// </summary>
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull  = true, ForeignType  = typeof(AlarmStatus), OnUpdate  = RelationActions.NoAction, OnDelete  = RelationActions.SetNull )]	
		public int AlarmStatusID
		{
			get{ return _AlarmStatusID;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
				if (_AlarmStatusID != value) 
				{
					if (IsTrackingFieldChanges) 
					{
						TrackFieldValueChange("AlarmStatusID", _AlarmStatusID, value);
					}
					EntityChanged = true;
					_AlarmStatusID = value;
					_AlarmStatusIDChanged = true;
					
					// As with FailureID, the cache time is reset and the cached AlarmStatus is
					// cleared only for 0.
					_AlarmStatusUpdatedTime = DateTime.MinValue; 
					if (value == 0)
						_AlarmStatus = null;
						
					OnPropertyChanged("AlarmStatusID");
				}
			}
		}
		/// <summary>
		///  - Check IsDirty() on AlarmStatusIDChanged when you read this field.
		/// Dirty is true if AlarmStatusID value has been changed else false.
		/// </summary>
		public bool AlarmStatusIDChanged() { return _AlarmStatusIDChanged; }
		
		/// <summary>
		/// The AlarmStatus AlarmStatus,
		///  typed class for AlarmStatusID field and
		/// </summary>
		[ForeignKey("AlarmStatusID", typeof(AlarmStatus))]	
		public AlarmStatus AlarmStatus
		{
			get
			{
				DateTime entityUpdatedTime = _AlarmStatusUpdatedTime;
				// The same lazy load as Failure, keyed by _AlarmStatusID and
				// _AlarmStatusUpdatedTime.
				if (DataStore != null && _AlarmStatusID > 0 && this.CheckEntityChangedTime<AlarmStatus>(ref entityUpdatedTime)) 
				{	
					_AlarmStatus = DataStore.FindEntityByID<AlarmStatus>(_AlarmStatusID);
					_AlarmStatusUpdatedTime = entityUpdatedTime;
				}
				return _AlarmStatus;
			}
			set
			{
				_AlarmStatus = value; 
				AlarmStatusID = value == null? 0: value.ID;
  			}
		}
		/// <summary>
		///Notes - 
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.NVarChar, AllowNull  = true, FieldLength  = 500 )]	
		public string Notes
		{
			get{ return _Notes;}
			set 
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				// String != compares contents, but null and empty differ, so setting null on an
				// empty Notes counts as a change.
				if (_Notes != value) 
				{
					if (IsTrackingFieldChanges) 
					{
						TrackFieldValueChange("Notes", _Notes, value);
					}
					EntityChanged = true;
					_Notes = value;
					_NotesChanged = true;
					OnPropertyChanged("Notes");	
				}
			}
		}
		/// <summary>
		///  - Check IsDirty() on NotesChanged when you read this field.
		/// Dirty is true if Notes value has been changed else false.
		/// </summary>
		public bool NotesChanged() { return _NotesChanged; }
		/// <summary>
		///DateTimeAdded - 
		/// </summary>
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.DateTime, AllowNull  = false )]	
		public DateTime DateTimeAdded
		{
			get{ return _DateTimeAdded;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
				// DateTime inequality compares ticks, so two values that differ only in Kind count
				// as equal and do not mark a change.
				if (_DateTimeAdded != value) 
				{
					if (IsTrackingFieldChanges) 
					{
						TrackFieldValueChange("DateTimeAdded", _DateTimeAdded, value);
					}
					EntityChanged = true;
					_DateTimeAdded = value;
					_DateTimeAddedChanged = true;
					OnPropertyChanged("DateTimeAdded");
				}
			}
		}
		/// <summary>
		///  - Check IsDirty() on DateTimeAddedChanged when you read this field.
		/// Dirty is true if DateTimeAdded value has been changed else false.
		/// </summary>
		public bool DateTimeAddedChanged() { return _DateTimeAddedChanged; }
		/// <summary>
		///IsDeleted - 
		/// </summary>
		[DefaultValue(typeof(bool), "false") ]
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Bit, AllowNull  = false )]	
		public bool IsDeleted
		{
			get{ return _IsDeleted;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
				// Only the flag changes. The row stays, and whether it is hidden is left to
				// whoever reads IsDeleted.
				if (_IsDeleted != value) 
				{
					if (IsTrackingFieldChanges) 
					{
						TrackFieldValueChange("IsDeleted", _IsDeleted, value);
					}
					EntityChanged = true;
					_IsDeleted = value;
					_IsDeletedChanged = true;
					OnPropertyChanged("IsDeleted");
				}
			}
		}
		/// <summary>
		///  - Check IsDirty() on IsDeletedChanged when you read this field.
		/// Dirty is true if IsDeleted value has been changed else false.
		/// </summary>
		public bool IsDeletedChanged() { return _IsDeletedChanged; }

		/// <summary>
		/// Compares the seven column values read through the properties. Related objects and
		/// Changed flags are not compared, and custom fields are checked only when
		/// includeCustomFields is true. Null or a non-FailureCheck gives false, while two unsaved
		/// entities with ID 0 and identical values compare equal.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			FailureCheck targetObject = obj as FailureCheck;
			
			if (targetObject == null)
				return false;
				
			if (this.FailureCheckID == targetObject.FailureCheckID
				&& this.FailureID == targetObject.FailureID
				&& this.UserID == targetObject.UserID
				&& this.AlarmStatusID == targetObject.AlarmStatusID
				&& this.Notes == targetObject.Notes
				&& this.DateTimeAdded == targetObject.DateTimeAdded
				&& this.IsDeleted == targetObject.IsDeleted
				)
			{
				if (!includeCustomFields)
					return true;
					
				return AreCustomFieldsEqual(obj);
			}
			else
				return false;
		}
	}
}
