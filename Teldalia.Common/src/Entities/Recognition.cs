/*
 * Models one row of the Recognitions table: a camera reading with an optional user, start and end
 * times, a registration number of up to 20 characters, an optional state and a confirmed flag.
 * Values arrive by the field constructor, by LoadFromDataReader from a query, or by the
 * ISerializable constructor. None of these routes touches the change flags. After that, each
 * public setter checks IsEditable and then records the change, sets EntityChanged and a per-field
 * flag, and raises PropertyChanged. Camera, User and RecognitionStates are loaded lazily from
 * DataStore by their ID fields and refreshed by a timestamp. Read-only helpers such as UserName
 * and CameraName turn those relations into display text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;


namespace Teldalia.Common.Entities
{
	/// <summary>
	/// Represents entity Recognition.
	/// </summary>
	[Serializable()]
    [LogTable]
	[TableName("Recognitions")]
	public partial class Recognition : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		/// <summary>
		/// Specifies name of the entity.
		/// </summary>
		public const string TypeName = "Recognition";

		/// <summary>
		/// Maximum length of the RegistrationNumber property.
		/// </summary>
		public const int MaxLengthRegistrationNumber = 20;

		/// <summary>
		/// Initializes a new instance of the Recognition entity.
		/// </summary>
		public Recognition() : base()
		{
			// The parameterless path leaves every field at its declared default, so a new instance
			// has ID 0 and can still receive an ID through the ID setter.
			CustomConstructor();
		}
		
		/// <summary>
		/// Initializes a new instance of the Recognition entity.
		/// </summary>
        public Recognition(int __CameraID, int? __UserID, DateTime __RecognitionStartDateTime, DateTime? __RecognitionEndDateTime, string __RegistrationNumber, int? __RecognitionStatesID, bool? __RecognitionConfirmed)
		{
			// CustomConstructor runs before the assignments below, so these arguments override
			// anything it sets on the same fields.
			CustomConstructor();
			// Fields are written directly rather than through the properties, so no change is
			// tracked and EntityChanged stays as it was.
			_CameraID = __CameraID;
            // A null argument becomes 0 here, and 0 is the value the User getter treats as having
            // no user.
            _UserID = __UserID.GetValueOrDefault();
			_RecognitionStartDateTime = __RecognitionStartDateTime;
			// A null end time becomes DateTime.MinValue, the same value LoadFromDataReader uses
			// for a NULL or SQL-minimum column.
			_RecognitionEndDateTime = __RecognitionEndDateTime.GetValueOrDefault();
			_RegistrationNumber = __RegistrationNumber;
            _RecognitionStatesID = __RecognitionStatesID.GetValueOrDefault();
            // A null confirmed flag becomes false, so null and false cannot be told apart later.
            _RecognitionConfirmed = __RecognitionConfirmed.GetValueOrDefault();
		}
		
		/// <summary>
		/// Initializes a new instance of the Recognition entity from a SerializationInfo object.
		/// </summary>
		public Recognition(SerializationInfo info, StreamingContext context) : base()
		{
			// The entries are copied into a dictionary so each key can be tested with ContainsKey,
			// because GetObjectData leaves out zero, empty and false values.
			Dictionary<string, object> dicVals = new Dictionary<string,object>();

			foreach (SerializationEntry entry in info) 
			{
				dicVals[entry.Name] = entry.Value;
			}		

			// Each field is converted in its own try block, so a value that cannot be converted
			// leaves only that field at its default while the rest still load.
			try
			{
				//if the fieldName is empty, leave it null
				if (dicVals.ContainsKey("RecognitionID")) 
				{
					// Convert.ChangeType lets a stored value of another numeric type, such as a
					// long, still become an int.
					_RecognitionID = (int) Convert.ChangeType(dicVals["RecognitionID"], typeof(System.Int32));
				}
			}
			catch
			{
			}

			try
			{
				//if the fieldName is empty, leave it null
				if (dicVals.ContainsKey("CameraID")) 
				{
					_CameraID = (int) Convert.ChangeType(dicVals["CameraID"], typeof(System.Int32));
				}
			}
			catch
			{
			}

			try
			{
				//if the fieldName is empty, leave it null
				if (dicVals.ContainsKey("UserID")) 
				{
					_UserID = (int) Convert.ChangeType(dicVals["UserID"], typeof(System.Int32));
				}
			}
			catch
			{
			}

			try
			{
				//if the fieldName is empty, leave it null
				if (dicVals.ContainsKey("RecognitionStartDateTime")) 
				{
					_RecognitionStartDateTime = (DateTime) Convert.ChangeType(dicVals["RecognitionStartDateTime"], typeof(System.DateTime));
				}
			}
			catch
			{
			}

			try
			{
				//if the fieldName is empty, leave it null
				if (dicVals.ContainsKey("RecognitionEndDateTime")) 
				{
					_RecognitionEndDateTime = (DateTime) Convert.ChangeType(dicVals["RecognitionEndDateTime"], typeof(System.DateTime));
				}
			}
			catch
			{
			}

			try
			{
				//if the fieldName is empty, leave it null
				if (dicVals.ContainsKey("RegistrationNumber")) 
				{
					_RegistrationNumber = (string) Convert.ChangeType(dicVals["RegistrationNumber"], typeof(System.String));
				}
			}
			catch
			{
			}

			try
			{
				//if the fieldName is empty, leave it null
				if (dicVals.ContainsKey("RecognitionStatesID")) 
				{
					_RecognitionStatesID = (int) Convert.ChangeType(dicVals["RecognitionStatesID"], typeof(System.Int32));
				}
			}
			catch
			{
			}

			try
			{
				//if the fieldName is empty, leave it null
				if (dicVals.ContainsKey("RecognitionConfirmed")) 
				{
					_RecognitionConfirmed = (bool) Convert.ChangeType(dicVals["RecognitionConfirmed"], typeof(System.Boolean));
				}
			}
			catch
			{
			}
			
			// Extra values written by GetCustomObjectData are handed back from the same
			// dictionary, after the generated fields are set.
			RestoreCustomObjectData(dicVals);
					
			// The flags are cleared first and EntityChanged is then restored, so the entity comes
			// back dirty or clean as it was serialized, with no per-field flag set.
			ResetChangeFlags();
			// Unlike the fields above, this key is read without a ContainsKey check. GetObjectData
			// writes it in every case.
			EntityChanged = (bool) Convert.ChangeType(dicVals["EntityChanged"], typeof(bool));
		}

		/// <summary>
		/// Populates a SerializationInfo object.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Zero IDs are not written. On reading, the missing key leaves the field at 0, so the
			// value still round-trips.
			if (_RecognitionID != 0)
			{
				info.AddValue("RecognitionID", _RecognitionID);
			}

			if (_CameraID != 0)
			{
				info.AddValue("CameraID", _CameraID);
			}

			if (_UserID != 0)
			{
				info.AddValue("UserID", _UserID);
			}

				// Both dates are written unconditionally, including DateTime.MinValue.
				info.AddValue("RecognitionStartDateTime", _RecognitionStartDateTime);

				info.AddValue("RecognitionEndDateTime", _RecognitionEndDateTime);

			// An empty number is skipped, and the field initializer restores string.Empty when the
			// object is deserialized.
			if (_RegistrationNumber != string.Empty)
			{
				info.AddValue("RegistrationNumber", _RegistrationNumber);
			}

			if (_RecognitionStatesID != 0)
			{
				info.AddValue("RecognitionStatesID", _RecognitionStatesID);
			}

			// Only true is written, since a missing key deserializes to false.
			if (_RecognitionConfirmed)
			{
				info.AddValue("RecognitionConfirmed", _RecognitionConfirmed);
			}

				// Written in every case because the deserializing constructor reads this key
				// without checking for it.
				info.AddValue("EntityChanged", this.EntityChanged);
			
			// Called last so that subclass or partial code can add its own entries, which come
			// back through RestoreCustomObjectData.
			GetCustomObjectData(info, context);
		}
		
		/// <summary>
		/// Loads the properties' values from the specified data source.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// Each column is read in its own try block, so a missing column or an unexpected type
			// leaves the current field value and the rest still load.
			try
			{
				_RecognitionID = (System.Int32) dr["RecognitionID"];
			}
			catch
			{
			}

			try
			{
				_CameraID = (System.Int32) dr["CameraID"];
			}
			catch
			{
			}

			try
			{
				// A NULL UserID becomes 0, the value the User getter treats as having no user.
				_UserID = dr["UserID"] == DBNull.Value ? 0 : (System.Int32) dr["UserID"];
			}
			catch
			{
			}

			try
			{
				// Both DBNull and SQL Server's minimum datetime become DateTime.MinValue, so all
				// three mean an unset time in memory.
				_RecognitionStartDateTime = (dr["RecognitionStartDateTime"]!=DBNull.Value && (System.DateTime) dr["RecognitionStartDateTime"] != SqlDateTime.MinValue.Value ? (System.DateTime) dr["RecognitionStartDateTime"] : DateTime.MinValue);
			}
			catch
			{
			}

			try
			{
				_RecognitionEndDateTime = (dr["RecognitionEndDateTime"]!=DBNull.Value && (System.DateTime) dr["RecognitionEndDateTime"] != SqlDateTime.MinValue.Value ? (System.DateTime) dr["RecognitionEndDateTime"] : DateTime.MinValue);
			}
			catch
			{
			}

			try
			{
				// There is no DBNull check here. A NULL value fails the cast, and the field keeps
				// its previous value, which starts as string.Empty.
				_RegistrationNumber = (System.String) dr["RegistrationNumber"];
			}
			catch
			{
			}

			try
			{
				_RecognitionStatesID = dr["RecognitionStatesID"] == DBNull.Value ? 0 : (System.Int32) dr["RecognitionStatesID"];
			}
			catch
			{
			}

			try
			{
				// DBNull becomes false. Otherwise Convert.ToBoolean accepts the bit value or a
				// numeric one, where any nonzero number gives true.
				_RecognitionConfirmed = dr["RecognitionConfirmed"]!=DBNull.Value && Convert.ToBoolean(dr["RecognitionConfirmed"]);
			}
			catch
			{
			}


			// Runs after all generated columns are set, so custom code can build on them. No
			// change flags are reset here.
			CustomLoadFromReader();
		}

		/// <summary>
		/// Sets all related reset times to DateTime.MinValue.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			// Setting these timestamps back to DateTime.MinValue, their starting value, makes the
			// next Camera, User or RecognitionStates access start from the same state as a fresh
			// instance.
			_CameraUpdatedTime = DateTime.MinValue;
			_UserUpdatedTime = DateTime.MinValue;
			_RecognitionStatesUpdatedTime = DateTime.MinValue;
			
			ResetCustomRelatedRefreshTimes();
		}

		/// <summary>
		/// Gets or sets ID (Primary key).
		/// </summary>
		public override int ID 
		{ 
			get {return _RecognitionID;}
			set { 
				// The ID can only be assigned while it is 0 or negative. For example, with ID 0,
				// setting 15 succeeds and calls OnIdChanged(15), and a later set to 16 throws.
				if (_RecognitionID <= 0)
				{
					// Unlike the RecognitionID property, this path skips IsEditable, field
					// tracking and EntityChanged.
					_RecognitionID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Recognition", "attempt to change ID value"); 
				}
			}
		}

		/// <summary>
		/// Creates new copy of Recognition.
		/// </summary>
		public new Recognition Clone()
		{
			// The copy is whatever base.Clone returns, cast back so callers get the entity type.
			return (Recognition)base.Clone();
		}

		/// <summary>
		/// Resets all change-tracking flags.
		/// </summary>
		public override void ResetChangeFlags()
		{
			// The generated flags are cleared before the custom ones.
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		/// <summary>
		/// Clears EntityChanged and every per-field flag, but does not undo any values recorded by
		/// TrackFieldValueChange.
		/// </summary>
		private void _ResetChangeFlags()
		{
			this.EntityChanged = false;

			_RecognitionIDChanged = false;		

			_CameraIDChanged = false;		

			_UserIDChanged = false;		

			_RecognitionStartDateTimeChanged = false;		

			_RecognitionEndDateTimeChanged = false;		

			_RegistrationNumberChanged = false;		

			_RecognitionStatesIDChanged = false;		

			_RecognitionConfirmedChanged = false;		
		}

		/// <summary>
		/// The primary key, marked as an identity column, so the database is expected to supply its
		/// value.
		/// </summary>
		private int _RecognitionID;
		/// <summary>
		/// Gets or sets the value of RecognitionID.
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int	RecognitionID
		{
			get {return _RecognitionID;}
			set 
			{ 
				// The editability check runs even when the value is unchanged, so a read-only
				// entity throws on any assignment.
				if (!IsEditable) throw new InvalidOperationException("Can't edit item."); 
				
				// Assigning the same value does nothing: no flag, no tracking and no
				// PropertyChanged event.
				if (_RecognitionID != value) 
				{
					// The old value is passed to tracking before the field is overwritten.
					if (IsTrackingFieldChanges) TrackFieldValueChange("RecognitionID", _RecognitionID, value);
					EntityChanged = true;
					_RecognitionIDChanged = true;
				
					_RecognitionID = value; 
					// The event fires only after the field holds the new value, so handlers read
					// the updated property.
					OnPropertyChanged("RecognitionID");
				}
			}
		}		
		private bool _RecognitionIDChanged;
		/// <summary>
		/// Detects whether RecognitionID has changed.
		/// </summary>
		public bool RecognitionIDChanged()
		{
			return _RecognitionIDChanged;
		}

		/// <summary>
		/// The time of the last lazy load of Camera. MinValue means there has been no load since
		/// the ID last changed.
		/// </summary>
		private DateTime _CameraUpdatedTime = DateTime.MinValue;
		private int _CameraID;
		/// <summary>
		/// Gets or sets the value of CameraID.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Camera), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int	CameraID
		{
			get {return _CameraID;}
		    set 
            { 
                if (!IsEditable) throw new InvalidOperationException("Can't edit item."); 
				
                if (_CameraID != value) 
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("CameraID", _CameraID, value);
                    EntityChanged = true;
                    _CameraIDChanged = true;

                    _CameraID = value;
					// Changing the ID clears the load timestamp, so the Camera getter will
					// consider reloading for the new ID.
					_CameraUpdatedTime = DateTime.MinValue;
                    // Only 0 clears the cached object. For any other new ID, the old Camera stays
                    // cached until the getter reloads it.
                    if (value == 0) _Camera = null;
					
                    OnPropertyChanged("CameraID");
                }
            }
		}		
		private bool _CameraIDChanged;
		/// <summary>
		/// Detects whether CameraID has changed.
		/// </summary>
		public bool CameraIDChanged()
		{
			return _CameraIDChanged;
		}
		[NonSerialized]
		private Camera _Camera;
		/// <summary>
		/// Gets or sets the value of Camera.
		/// </summary>
		[ForeignKey("CameraID", typeof(Camera))]
		public Camera Camera 
		{
			get
			{
				// A local copy is passed by ref so CheckEntityChangedTime can move it forward. It
				// is stored back only when a reload happens.
				DateTime timeToConsider = _CameraUpdatedTime;
				// A reload needs a DataStore, a positive CameraID and a true result from
				// CheckEntityChangedTime. Otherwise the cached value, possibly null, is returned.
				if (DataStore != null && _CameraID > 0 && this.CheckEntityChangedTime<Camera>(ref timeToConsider)) 
				{
					_Camera = DataStore.FindEntityByID<Camera>(_CameraID);
					_CameraUpdatedTime = timeToConsider;
				}

				return _Camera;
			}
			set
			{
				// The object is cached before the ID is set, so an assigned Camera is returned
				// even when DataStore is null.
				_Camera = value;
				// Goes through the CameraID property, so the IsEditable check, change tracking and
				// timestamp reset all apply. A null Camera sets the ID to 0.
				CameraID = value == null ? 0 : value.ID;
			}
		}		

		private DateTime _UserUpdatedTime = DateTime.MinValue;
		private int _UserID;
		/// <summary>
		/// Gets or sets the value of UserID.
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
		public int	UserID
		{
			get {return _UserID;}
			set 
			{ 
				if (!IsEditable) throw new InvalidOperationException("Can't edit item."); 
				
				if (_UserID != value) 
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("UserID", _UserID, value);
					EntityChanged = true;
					_UserIDChanged = true;
					
					_UserID = value;
					_UserUpdatedTime = DateTime.MinValue;
					// Mirrors CameraID. The column allows NULL, stored here as 0, and a value of 0
					// clears the cached User.
					if (value == 0) _User = null;
					
					OnPropertyChanged("UserID");
				}
			}
		}		
		private bool _UserIDChanged;
		/// <summary>
		/// Detects whether UserID has changed.
		/// </summary>
		public bool UserIDChanged()
		{
			return _UserIDChanged;
		}
		[NonSerialized]
		private User _User;
		/// <summary>
		/// Gets or sets the value of User.
		/// </summary>
		[ForeignKey("UserID", typeof(User))]
		public User User 
		{
			get
			{
				DateTime timeToConsider = _UserUpdatedTime;
				// Loads the user only when UserID is positive, so 0, the in-memory form of NULL,
				// always returns the cached value.
				if (DataStore != null && _UserID > 0 && this.CheckEntityChangedTime<User>(ref timeToConsider)) 
				{
					_User = DataStore.FindEntityByID<User>(_UserID);
					_UserUpdatedTime = timeToConsider;
				}

				return _User;
			}
			set
			{
				_User = value;
				// The same ordering as the Camera setter: the object is cached first, then the ID
				// setter applies tracking and clears the timestamp.
				UserID = value == null ? 0 : value.ID;
			}
		}		

		private DateTime _RecognitionStartDateTime;
		/// <summary>
		/// Gets or sets the value of RecognitionStartDateTime.
		/// </summary>
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.DateTime, AllowNull = false)]
		public DateTime	RecognitionStartDateTime
		{
			get {return _RecognitionStartDateTime;}
			set 
			{ 
				if (!IsEditable) throw new InvalidOperationException("Can't edit item."); 
				
				if (_RecognitionStartDateTime != value) 
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("RecognitionStartDateTime", _RecognitionStartDateTime, value);
					EntityChanged = true;
					_RecognitionStartDateTimeChanged = true;
				
					_RecognitionStartDateTime = value; 
					OnPropertyChanged("RecognitionStartDateTime");
				}
			}
		}		
		private bool _RecognitionStartDateTimeChanged;
		/// <summary>
		/// Detects whether RecognitionStartDateTime has changed.
		/// </summary>
		public bool RecognitionStartDateTimeChanged()
		{
			return _RecognitionStartDateTimeChanged;
		}

		private DateTime _RecognitionEndDateTime;
		/// <summary>
		/// Gets or sets the value of RecognitionEndDateTime.
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
		public DateTime	RecognitionEndDateTime
		{
			get {return _RecognitionEndDateTime;}
			set 
			{ 
				if (!IsEditable) throw new InvalidOperationException("Can't edit item."); 
				
				if (_RecognitionEndDateTime != value) 
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("RecognitionEndDateTime", _RecognitionEndDateTime, value);
					EntityChanged = true;
					_RecognitionEndDateTimeChanged = true;
				
					_RecognitionEndDateTime = value; 
					OnPropertyChanged("RecognitionEndDateTime");
				}
			}
		}		
		private bool _RecognitionEndDateTimeChanged;
		/// <summary>
		/// Detects whether RecognitionEndDateTime has changed.
		/// </summary>
		public bool RecognitionEndDateTimeChanged()
		{
			return _RecognitionEndDateTimeChanged;
		}

		/// <summary>
		/// Starts as string.Empty rather than null, which keeps GetObjectData's empty check and the
		/// display code consistent for new instances.
		/// </summary>
		private string _RegistrationNumber = string.Empty;
		/// <summary>
		/// Gets or sets the value of RegistrationNumber.
		/// </summary>
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 20)]
		public string	RegistrationNumber
		{
			get {return _RegistrationNumber;}
			set 
			{ 
				if (!IsEditable) throw new InvalidOperationException("Can't edit item."); 
				
				// Uses ordinal string equality, so a change in letter case alone counts as a
				// change. The setter does not check the length against
				// MaxLengthRegistrationNumber.
				if (_RegistrationNumber != value) 
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("RegistrationNumber", _RegistrationNumber, value);
					EntityChanged = true;
					_RegistrationNumberChanged = true;
				
					_RegistrationNumber = value; 
					OnPropertyChanged("RegistrationNumber");
				}
			}
		}		
		private bool _RegistrationNumberChanged;
		/// <summary>
		/// Detects whether RegistrationNumber has changed.
		/// </summary>
		public bool RegistrationNumberChanged()
		{
			return _RegistrationNumberChanged;
		}

		private DateTime _RecognitionStatesUpdatedTime = DateTime.MinValue;
		private int _RecognitionStatesID;
		/// <summary>
		/// Gets or sets the value of RecognitionStatesID.
		/// </summary>
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(RecognitionState), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
		public int	RecognitionStatesID
		{
			get {return _RecognitionStatesID;}
			set 
			{ 
				if (!IsEditable) throw new InvalidOperationException("Can't edit item."); 
				
				if (_RecognitionStatesID != value) 
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("RecognitionStatesID", _RecognitionStatesID, value);
					EntityChanged = true;
					_RecognitionStatesIDChanged = true;
					
					_RecognitionStatesID = value;
					// Clearing the timestamp lets the RecognitionStates getter consider reloading
					// for the new ID.
					_RecognitionStatesUpdatedTime = DateTime.MinValue;
					if (value == 0) _RecognitionStates = null;
					
					OnPropertyChanged("RecognitionStatesID");
				}
			}
		}		
		private bool _RecognitionStatesIDChanged;
		/// <summary>
		/// Detects whether RecognitionStatesID has changed.
		/// </summary>
		public bool RecognitionStatesIDChanged()
		{
			return _RecognitionStatesIDChanged;
		}
		[NonSerialized]
		private RecognitionState _RecognitionStates;
		/// <summary>
		/// Gets or sets the value of RecognitionStates.
		/// </summary>
		[ForeignKey("RecognitionStatesID", typeof(RecognitionState))]
		public RecognitionState RecognitionStates 
		{
			get
			{
				DateTime timeToConsider = _RecognitionStatesUpdatedTime;
				// The same lazy-load rule as Camera and User: a DataStore, a positive ID and a
				// true change check are all required.
				if (DataStore != null && _RecognitionStatesID > 0 && this.CheckEntityChangedTime<RecognitionState>(ref timeToConsider)) 
				{
					_RecognitionStates = DataStore.FindEntityByID<RecognitionState>(_RecognitionStatesID);
					_RecognitionStatesUpdatedTime = timeToConsider;
				}

				return _RecognitionStates;
			}
			set
			{
				_RecognitionStates = value;
				// Null maps to ID 0, which also clears the cached state through the
				// RecognitionStatesID setter.
				RecognitionStatesID = value == null ? 0 : value.ID;
			}
		}		

		private bool _RecognitionConfirmed;
		/// <summary>
		/// Gets or sets the value of RecognitionConfirmed.
		/// </summary>
		[DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Bit, AllowNull = true)]
		public bool	RecognitionConfirmed
		{
			get {return _RecognitionConfirmed;}
			set 
			{ 
				if (!IsEditable) throw new InvalidOperationException("Can't edit item."); 
				
				if (_RecognitionConfirmed != value) 
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("RecognitionConfirmed", _RecognitionConfirmed, value);
					EntityChanged = true;
					_RecognitionConfirmedChanged = true;
				
					_RecognitionConfirmed = value; 
					OnPropertyChanged("RecognitionConfirmed");
				}
			}
		}		
		private bool _RecognitionConfirmedChanged;
		/// <summary>
		/// Detects whether RecognitionConfirmed has changed.
		/// </summary>
		public bool RecognitionConfirmedChanged()
		{
			return _RecognitionConfirmedChanged;
		}

		/// <summary>
		/// Returns the entity's type.
		/// </summary>
		public override EntityType EntityType
		{
			get {return EntityType.Recognition;}
		}

		/// <summary>
		/// Compares the values of all fields with the values of all fields of the specified object.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			// A null argument or an object of another type fails the cast and gives false.
			Recognition dest = obj as Recognition;
			if (dest != null)					
			{
				// Compares through the properties, so for RecognitionStartDateTime, DateTime
				// equality checks ticks only and ignores Kind.
				if (this.RecognitionID != dest.RecognitionID) return false;
				if (this.CameraID != dest.CameraID) return false;
				if (this.UserID != dest.UserID) return false;
				if (this.RecognitionStartDateTime != dest.RecognitionStartDateTime) return false;
				if (this.RecognitionEndDateTime != dest.RecognitionEndDateTime) return false;
				if (this.RegistrationNumber != dest.RegistrationNumber) return false;
				if (this.RecognitionStatesID != dest.RecognitionStatesID) return false;
				if (this.RecognitionConfirmed != dest.RecognitionConfirmed) return false;
				
				// Custom fields are compared only on request, after every generated field has
				// matched.
				if (!includeCustomFields) return true;
				return AreCustomFieldsEqual(obj);
			}
			else
			{
				return false;
			}
		}

		public string RecognitionStateName 
		{ 
			get
			{
				// Reading RecognitionStates may cause a lazy load from DataStore.
				if (RecognitionStates == null)
					return string.Empty;
				else
					return RecognitionStates.RecognitionStateName;
			}
		}

		public int DeviceID
		{
			get
			{
				// -1 marks a missing camera, so callers can tell it apart from a real device ID.
				if (this.Camera == null)
					return -1;
				else
					return this.Camera.DeviceID;
			}
		}

		public string CameraName
		{
			get
			{
				// The name comes from the camera's Device rather than from the camera itself. It
				// is empty only when there is no camera.
				if (this.Camera == null)
					return string.Empty;
				else
					return this.Camera.Device.DeviceName;
			}
		}

		[NonSerialized]  private int _listNumber = 0;
		public int ListNumber
		{
			get
			{
				return _listNumber;
			}
			set
			{
				_listNumber = value;
			}
		}

		[NonSerialized] private string _spendTime = string.Empty;
		public string SpendTime
		{
			get
			{
				return _spendTime;
			}
			set
			{
				_spendTime = value;
			}
		}

		[NonSerialized]
		private string _deviceName = string.Empty;
		public string DeviceName
		{
			get
			{
				// A null or empty override falls back to CameraName, so assigning string.Empty
				// brings back the camera's device name.
				if (string.IsNullOrEmpty(_deviceName))
				{
					return CameraName;
				}
				else
				{
					return _deviceName;
				}
			}
			set
			{
				_deviceName = value;
			}
		}

		public string UserName
		{
			get
			{
				// Triggers the User lazy load, and gives an empty string when UserID is 0 or no
				// user is found.
				if (User == null)
					return string.Empty;
				else
					return User.UserName;
			}
		}

        public string RecognitionLocalTime
        {
            get
            {
                // ToLocalTime treats a DateTime with Unspecified kind as UTC. A value read from
                // the database is therefore shifted by the local offset before being formatted as
                // year-month-day hour:minute:second.
                DateTime dt = RecognitionStartDateTime;
                return dt.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
	}
}
