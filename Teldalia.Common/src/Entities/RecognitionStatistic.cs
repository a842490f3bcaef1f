/*
 * Represents one row of the RecognitionStatistics log table: an identity key, a camera ID, a user
 * ID, a timestamp and an optional shared-file ID stored as 0 when absent. Each foreign ID has a
 * navigation property whose getter reloads the entity from DataStore through FindEntityByID when
 * CheckEntityChangedTime approves, and then stores the refresh time it returns. The navigation
 * setters write the ID through the ID property, so edit checks, changed flags and notifications
 * still apply. Changing an ID resets that entity's refresh time to DateTime.MinValue and drops the
 * cached entity when the new ID is 0. Loading from a data reader, serialization and the change
 * flags behave as in the other entities, with a null or SQL-minimum timestamp read as
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.ComponentModel;

using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
	#region RecognitionStatistic

	[Serializable()]
	[TableName("RecognitionStatistics")]
	[LogTable]
	public class RecognitionStatistic : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName = "RecognitionStatistic";
	   
		public override EntityType EntityType { get {return EntityType.RecognitionStatistic;} }
		
	
		#region Member Variables
		
		/// <summary>
		/// Each column field has a Changed flag that only its setter sets and that
		/// _ResetChangeFlags clears.
		/// </summary>
		private int _RecognitionStatisticID;
		private bool _RecognitionStatisticIDChanged = false;
		private int _CameraID;
		private bool _CameraIDChanged = false;
		/// <summary>
		/// The cached entity is not serialized. After deserialization it is null until the getter
		/// reloads it.
		/// </summary>
		[NonSerialized] 
		private Camera _Camera;
		private int _UserID;
		private bool _UserIDChanged = false;
		[NonSerialized] 
		private User _User;
		private DateTime _RecognitionStatisticDateTime;
		private bool _RecognitionStatisticDateTimeChanged = false;
		private int _SharedFileID;
		private bool _SharedFileIDChanged = false;
		[NonSerialized] 
		private SharedFile _SharedFile;
		
		#endregion
		
		#region Foreign Entities

		/// <summary>
		/// These are the last refresh times of the cached foreign entities, passed by ref to
		/// CheckEntityChangedTime. They are reset to DateTime.MinValue when the matching ID changes
		/// or when ResetRelatedRefreshTimes runs.
		/// </summary>
		private DateTime _CameraUpdatedTime = DateTime.MinValue;
		private DateTime _UserUpdatedTime = DateTime.MinValue;
		private DateTime _SharedFileUpdatedTime = DateTime.MinValue;

		#endregion
		
		#region Constructors

		public RecognitionStatistic()
		{
			CustomConstructor();
		}
		/// <summary>
		/// A null SharedFileID becomes 0, the same value LoadFromDataReader uses for DBNull. The
		/// fields are assigned directly, so no changed flags or notifications result.
		/// </summary>
		public RecognitionStatistic(int __CameraID, int __UserID, DateTime __RecognitionStatisticDateTime, int? __SharedFileID)
		{
			CustomConstructor();		
			
			_CameraID = __CameraID;
			_UserID = __UserID;
			_RecognitionStatisticDateTime = __RecognitionStatisticDateTime;
			_SharedFileID = __SharedFileID.GetValueOrDefault();
		}

		#endregion
		
		#region Custom Methods




		#endregion

		#region ISerializable Implementation

		public RecognitionStatistic(SerializationInfo info, StreamingContext context)
		{
			// The entries are copied into a dictionary so that names GetObjectData skipped can be
			// tested with ContainsKey rather than throwing.
			Dictionary<string, object> entries = new Dictionary<string, object>();

			SerializationInfoEnumerator e = info.GetEnumerator();
      
			while (e.MoveNext()) 
			{
				SerializationEntry entry = e.Current;
				entries[entry.Name] = entry.Value;
			}

			// Each field is restored in its own try block. A missing key or a failed conversion
			// leaves that field at its default, which matches the zero values GetObjectData leaves
			// out.
			try
			{
				if (entries.ContainsKey("RecognitionStatisticID"))
				{
					_RecognitionStatisticID = (int)Convert.ChangeType(entries["RecognitionStatisticID"], typeof(int));
				}
			}
			catch{}
			try
			{
				if (entries.ContainsKey("CameraID"))
				{
					_CameraID = (int)Convert.ChangeType(entries["CameraID"], typeof(int));
				}
			}
			catch{}
			try
			{
				if (entries.ContainsKey("UserID"))
				{
					_UserID = (int)Convert.ChangeType(entries["UserID"], typeof(int));
				}
			}
			catch{}
			try
			{
				if (entries.ContainsKey("RecognitionStatisticDateTime"))
				{
					// The timestamp is always present, because GetObjectData writes it
					// unconditionally.
					_RecognitionStatisticDateTime = (DateTime)Convert.ChangeType(entries["RecognitionStatisticDateTime"], typeof(DateTime));
				}
			}
			catch{}
			try
			{
				if (entries.ContainsKey("SharedFileID"))
				{
					_SharedFileID = (int)Convert.ChangeType(entries["SharedFileID"], typeof(int));
				}
			}
			catch{}

			// Custom data is restored before ResetChangeFlags, so the reset comes after it as
			// well.
			RestoreCustomObjectData(entries);

			ResetChangeFlags();
			// EntityChanged is always written by GetObjectData, so it is read without a guard. It
			// is read after ResetChangeFlags, which would clear it.
			EntityChanged = (bool)Convert.ChangeType(entries["EntityChanged"], typeof(bool));
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// Integer fields equal to 0 are left out, and the deserializing constructor restores
			// them as 0.
			if (_RecognitionStatisticID != 0)
			{
				info.AddValue("RecognitionStatisticID", _RecognitionStatisticID);
			}
			if (_CameraID != 0)
			{
				info.AddValue("CameraID", _CameraID);
			}
			if (_UserID != 0)
			{
				info.AddValue("UserID", _UserID);
			}
			// The timestamp is written even when it is DateTime.MinValue, so it has no zero-skip
			// rule.
			info.AddValue("RecognitionStatisticDateTime", _RecognitionStatisticDateTime);
			if (_SharedFileID != 0)
			{
				info.AddValue("SharedFileID", _SharedFileID);
			}

			// This key is always written because the deserializing constructor reads it without a
			// guard.
			info.AddValue("EntityChanged", EntityChanged);
			GetCustomObjectData(info, context);
		}

		#endregion

		#region Methods

		public override void LoadFromDataReader(IDataReader dr)
		{
			// Each column is read in its own try block, so a missing column or one of the wrong
			// type keeps the previous field value and does not stop the others. Direct field
			// writes leave the changed flags untouched.
			try
			{
				_RecognitionStatisticID = (int)dr["RecognitionStatisticID"];
			}
			catch {}
			try
			{
				_CameraID = (int)dr["CameraID"];
			}
			catch {}
			try
			{
				_UserID = (int)dr["UserID"];
			}
			catch {}
			// DBNull and SqlDateTime.MinValue, the smallest value a SQL datetime holds, both map
			// to DateTime.MinValue. A stored minimum therefore reads back as the .NET minimum.
			try
			{	_RecognitionStatisticDateTime = (dr["RecognitionStatisticDateTime"] == DBNull.Value ? DateTime.MinValue : 
					 (DateTime)dr["RecognitionStatisticDateTime"] == SqlDateTime.MinValue.Value ? DateTime.MinValue : 
						 (DateTime)dr["RecognitionStatisticDateTime"]);
			}
			catch{}
			try
			{
				// DBNull becomes 0, so 0 is this entity's marker for no shared file.
				_SharedFileID = (dr["SharedFileID"] == DBNull.Value ? 0 : (int)dr["SharedFileID"]);
			}
			catch {}

			CustomLoadFromReader();
		}		

		/// <summary>
		/// All three foreign refresh times are cleared, and then the custom hook runs.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			_CameraUpdatedTime = DateTime.MinValue;
			_UserUpdatedTime = DateTime.MinValue;
			_SharedFileUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}

		#endregion

		#region Properties

		/// <summary>
		/// ID can be assigned only while the key is zero or negative. Once it is positive, any
		/// assignment throws. It bypasses IsEditable, the changed flags and tracking, and calls
		/// OnIdChanged.
		/// </summary>
		public override int ID
		{
			get { return _RecognitionStatisticID; }
			set 
			{
				if (_RecognitionStatisticID <= 0)
				{
					_RecognitionStatisticID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "RecognitionStatistic", "attempt to change ID value");
				}
			}
		}

		/// <summary>
		/// This hides the base Clone to return the typed instance, by casting the result of
		/// base.Clone.
		/// </summary>
		public new RecognitionStatistic Clone()
		{
			return (RecognitionStatistic)base.Clone();
		}

		/// <summary>
		/// This methods resets all change flags related to this instance.
		/// </summary>
		public override void ResetChangeFlags()
		{
			// The generated flags are cleared first, and then the custom hook runs.
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		
		private void _ResetChangeFlags() 
		{
			EntityChanged = false;
			_RecognitionStatisticIDChanged = false;
			_CameraIDChanged = false;
			_UserIDChanged = false;
			_RecognitionStatisticDateTimeChanged = false;
			_SharedFileIDChanged = false;
		}
		
		/// <summary>
		/// IsIdentity marks the key as database-assigned. Outside the ID property, only this setter
		/// can change it.
		/// </summary>
		[DataColumn(ColIndex = 0,  SqlDataType = SqlDbType.Int,  AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int RecognitionStatisticID
		{
			get { return _RecognitionStatisticID; }
			set 
			{
				// The IsEditable check throws before any change. Assigning the current value is a
				// no-op with no notification.
				if (!IsEditable) { throw new InvalidOperationException("Can\'t edit item."); } // There is no point in testing for rights here since this is an in-memory operation only.
				if (_RecognitionStatisticID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("RecognitionStatisticID", _RecognitionStatisticID,  value);
					}
					EntityChanged = true;
					_RecognitionStatisticID = value;
					_RecognitionStatisticIDChanged = true;
					OnPropertyChanged("RecognitionStatisticID");
				}
			}
		}
		public bool RecognitionStatisticIDChanged()
		{
			return _RecognitionStatisticIDChanged;
		}
		
		[DataColumn(ColIndex = 1,  SqlDataType = SqlDbType.Int,  AllowNull = false, ForeignType = typeof(Camera),  OnUpdate = RelationActions.NoAction, OnDelete =  RelationActions.NoAction)]
		public int CameraID
		{
			get { return _CameraID; }
			set 
			{
				if (!IsEditable) { throw new InvalidOperationException("Can\'t edit item."); } // There is no point in testing for rights here since this is an in-memory operation only.
				if (_CameraID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("CameraID", _CameraID,  value);
					}
					EntityChanged = true;
					_CameraID = value;
					_CameraIDChanged = true;
					// Resetting the refresh time leaves reloading to the Camera getter. The cached
					// entity is dropped only for 0. For example, when CameraID changes from 5 to
					// 7, _Camera still holds camera 5 until the getter's check passes and loads 7.
					_CameraUpdatedTime = DateTime.MinValue;
					if (value == 0)
					{
						_Camera = null;
					}
					OnPropertyChanged("CameraID");
				}
			}
		}
		public bool CameraIDChanged()
		{
			return _CameraIDChanged;
		}
		
		[ForeignKey("CameraID", typeof(Camera))]
        public Camera Camera
		{
    		get
    		{
				// A copy of the refresh time is passed by ref and stored back only after a lookup.
				// With no DataStore or a non-positive ID, the getter returns whatever is cached,
				// which is null after deserialization.
				DateTime lastRefreshTime = _CameraUpdatedTime;
				if (DataStore != null && _CameraID > 0 && this.CheckEntityChangedTime<Camera>(ref lastRefreshTime))
        		{
					_Camera = DataStore.FindEntityByID<Camera>(_CameraID);
					_CameraUpdatedTime = lastRefreshTime;
				}
				return _Camera;
			}
			set
			{
				// The entity is cached first, and then its ID goes through the CameraID setter.
				// That setter applies the edit check and flags, resets the refresh time when the
				// ID differs, and clears the cache again when value is null.
				_Camera = value;
				CameraID = (value == null ? 0 : value.ID);
			}
		}
		
		[DataColumn(ColIndex = 2,  SqlDataType = SqlDbType.Int,  AllowNull = false, ForeignType = typeof(User),  OnUpdate = RelationActions.NoAction, OnDelete =  RelationActions.NoAction)]
		public int UserID
		{
			get { return _UserID; }
			set 
			{
				if (!IsEditable) { throw new InvalidOperationException("Can\'t edit item."); } // There is no point in testing for rights here since this is an in-memory operation only.
				if (_UserID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("UserID", _UserID,  value);
					}
					EntityChanged = true;
					_UserID = value;
					_UserIDChanged = true;
					// This follows the same pattern as CameraID: the refresh time is reset, and
					// the cached User is dropped only when the new ID is 0.
					_UserUpdatedTime = DateTime.MinValue;
					if (value == 0)
					{
						_User = null;
					}
					OnPropertyChanged("UserID");
				}
			}
		}
		public bool UserIDChanged()
		{
			return _UserIDChanged;
		}
		
		[ForeignKey("UserID", typeof(User))]
        public User User
		{
    		get
    		{
				// This reloads the user only when DataStore exists, the ID is positive and
				// CheckEntityChangedTime returns true. Otherwise the cached _User is returned.
				DateTime lastRefreshTime = _UserUpdatedTime;
				if (DataStore != null && _UserID > 0 && this.CheckEntityChangedTime<User>(ref lastRefreshTime))
        		{
					_User = DataStore.FindEntityByID<User>(_UserID);
					_UserUpdatedTime = lastRefreshTime;
				}
				return _User;
			}
			set
			{
				// The ID is written through UserID, so a null user sets the ID to 0, which also
				// clears _User.
				_User = value;
				UserID = (value == null ? 0 : value.ID);
			}
		}
		
		[DataColumn(ColIndex = 3,  SqlDataType = SqlDbType.DateTime,  AllowNull = false)]
		public DateTime RecognitionStatisticDateTime
		{
			get { return _RecognitionStatisticDateTime; }
			set 
			{
				if (!IsEditable) { throw new InvalidOperationException("Can\'t edit item."); } // There is no point in testing for rights here since this is an in-memory operation only.
				if (_RecognitionStatisticDateTime != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("RecognitionStatisticDateTime", _RecognitionStatisticDateTime,  value);
					}
					EntityChanged = true;
					_RecognitionStatisticDateTime = value;
					_RecognitionStatisticDateTimeChanged = true;
					OnPropertyChanged("RecognitionStatisticDateTime");
				}
			}
		}
		public bool RecognitionStatisticDateTimeChanged()
		{
			return _RecognitionStatisticDateTimeChanged;
		}
		
		/// <summary>
		/// The column allows NULL, but the property is a plain int, and 0 stands for NULL on read
		/// and in the constructor.
		/// </summary>
		[DataColumn(ColIndex = 4,  SqlDataType = SqlDbType.Int,  AllowNull = true, ForeignType = typeof(SharedFile),  OnUpdate = RelationActions.NoAction, OnDelete =  RelationActions.NoAction)]
		public int SharedFileID
		{
			get { return _SharedFileID; }
			set 
			{
				if (!IsEditable) { throw new InvalidOperationException("Can\'t edit item."); } // There is no point in testing for rights here since this is an in-memory operation only.
				if (_SharedFileID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("SharedFileID", _SharedFileID,  value);
					}
					EntityChanged = true;
					_SharedFileID = value;
					_SharedFileIDChanged = true;
					// The refresh time is reset, and the cached SharedFile is dropped only when
					// the new ID is 0.
					_SharedFileUpdatedTime = DateTime.MinValue;
					if (value == 0)
					{
						_SharedFile = null;
					}
					OnPropertyChanged("SharedFileID");
				}
			}
		}
		public bool SharedFileIDChanged()
		{
			return _SharedFileIDChanged;
		}
		
		[ForeignKey("SharedFileID", typeof(SharedFile))]
        public SharedFile SharedFile
		{
    		get
    		{
				DateTime lastRefreshTime = _SharedFileUpdatedTime;
				// Because SharedFileID is 0 when no file is linked, the ID > 0 test skips the
				// lookup and returns the cached value.
				if (DataStore != null && _SharedFileID > 0 && this.CheckEntityChangedTime<SharedFile>(ref lastRefreshTime))
        		{
					_SharedFile = DataStore.FindEntityByID<SharedFile>(_SharedFileID);
					_SharedFileUpdatedTime = lastRefreshTime;
				}
				return _SharedFile;
			}
			set
			{
				_SharedFile = value;
				SharedFileID = (value == null ? 0 : value.ID);
			}
		}
		

		#endregion

		/// <summary>
		/// This method is used to compare two instances of this class and determine they are equal or not.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			RecognitionStatistic other = obj as RecognitionStatistic;
			if (other != null)
			{
				if (RecognitionStatisticID != other.RecognitionStatisticID)
				{
					return false;
				}	
				if (CameraID != other.CameraID)
				{
					return false;
				}	
				if (UserID != other.UserID)
				{
					return false;
				}	
				// DateTime equality compares ticks only, so two timestamps that differ only in
				// Kind count as equal.
				if (RecognitionStatisticDateTime != other.RecognitionStatisticDateTime)
				{
					return false;
				}	
				if (SharedFileID != other.SharedFileID)
				{
					return false;
				}	
				// When includeCustomFields is false, only the five mapped columns decide equality.
				if (!includeCustomFields)
					return true;

				return AreCustomFieldsEqual(obj);
			}
			// A null argument or another type is never equal.
			return false;
		}
		

	}
	#endregion
}
