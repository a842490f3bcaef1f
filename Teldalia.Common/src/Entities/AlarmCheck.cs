using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// The alarm check table.
	/// </summary>
	[Serializable]
	[TableName("AlarmChecks")]
	[LogTable]
	public class AlarmCheck: TeldaliaBase, INotifyPropertyChanged, ISerializable
	{

		#region constants

		public const string TypeName = "AlarmCheck";
		public const int MaxLengthNotes = 500;
		public const int MaxLengthCompletedNote = 500;

		#endregion

		#region private member fields

		private int _AlarmCheckID;
		private bool _AlarmCheckIDChanged;

		private int _ActionLogID;
		private bool _ActionLogIDChanged;

		private int _UserID;
		private bool _UserIDChanged;
		private DateTime _UserUpdatedTime = DateTime.MinValue;
		[NonSerialized]
		private User _User; 

		private System.DateTime _CheckDateTime;
		private bool _CheckDateTimeChanged;

		private System.DateTime _CheckTimeOfDay;
		private bool _CheckTimeOfDayChanged;

		private string _Notes = string.Empty;
		private bool _NotesChanged;

		private int _AlarmStatusID;
		private bool _AlarmStatusIDChanged;
		private DateTime _AlarmStatusUpdatedTime = DateTime.MinValue;
		[NonSerialized]
		private AlarmStatus _AlarmStatus; 

		private int _ActionTakenID;
		private bool _ActionTakenIDChanged;
		private DateTime _ActionTakenUpdatedTime = DateTime.MinValue;
		[NonSerialized]
		private ActionTaken _ActionTaken; 

		private int _AlarmPriorityID;
		private bool _AlarmPriorityIDChanged;
		private DateTime _AlarmPriorityUpdatedTime = DateTime.MinValue;
		[NonSerialized]
		private AlarmPriority _AlarmPriority; 

		private int _AlarmCategoryID;
		private bool _AlarmCategoryIDChanged;
		private DateTime _AlarmCategoryUpdatedTime = DateTime.MinValue;
		[NonSerialized]
		private AlarmCategory _AlarmCategory; 

		private System.DateTime _CompletedTime;
		private bool _CompletedTimeChanged;

		private string _CompletedNote = string.Empty;
		private bool _CompletedNoteChanged;


		#endregion

		#region construction

		/// <summary>
		/// Initializes a new instance of the AlarmCheck class.
		/// </summary>
		public AlarmCheck()
			: base()
		{
			CustomConstructor();
		}

		/// <summary>
		/// Initializes a new instance of the AlarmCheck class.
		/// </summary>
		public AlarmCheck(int? __ActionLogID, int? __UserID, DateTime? __CheckDateTime, DateTime? __CheckTimeOfDay, string __Notes, int? __AlarmStatusID, int? __ActionTakenID, int? __AlarmPriorityID, int? __AlarmCategoryID, DateTime? __CompletedTime, string __CompletedNote)
			
		{
			CustomConstructor();
			_ActionLogID = __ActionLogID.GetValueOrDefault();
			_UserID = __UserID.GetValueOrDefault();
			_CheckDateTime = __CheckDateTime.GetValueOrDefault();
			_CheckTimeOfDay = __CheckTimeOfDay.GetValueOrDefault();
			_Notes = __Notes;
			_AlarmStatusID = __AlarmStatusID.GetValueOrDefault();
			_ActionTakenID = __ActionTakenID.GetValueOrDefault();
			_AlarmPriorityID = __AlarmPriorityID.GetValueOrDefault();
			_AlarmCategoryID = __AlarmCategoryID.GetValueOrDefault();
			_CompletedTime = __CompletedTime.GetValueOrDefault();
			_CompletedNote = __CompletedNote;
		}


		#endregion

		#region serialization

		/// <summary>
		/// Initializes a new instance of the AlarmCheck class.
		/// </summary>
		public AlarmCheck(SerializationInfo info, StreamingContext context)
		{
			Dictionary<string, object> dictValues = new Dictionary<string, object>();
			SerializationInfoEnumerator e = info.GetEnumerator();
			while (e.MoveNext())
			{
				SerializationEntry entry = e.Current;
				dictValues[entry.Name] = entry.Value;
			}

			try
			{
				if(dictValues.ContainsKey("AlarmCheckID"))
				{
					_AlarmCheckID = (System.Int32)Convert.ChangeType(dictValues["AlarmCheckID"], typeof(System.Int32));
				}
			}
			catch {}
			try
			{
				if(dictValues.ContainsKey("ActionLogID"))
				{
					_ActionLogID = (System.Int32)Convert.ChangeType(dictValues["ActionLogID"], typeof(System.Int32));
				}
			}
			catch {}
			try
			{
				if(dictValues.ContainsKey("UserID"))
				{
					_UserID = (System.Int32)Convert.ChangeType(dictValues["UserID"], typeof(System.Int32));
				}
			}
			catch {}
			try
			{
				if(dictValues.ContainsKey("CheckDateTime"))
				{
					_CheckDateTime = (System.DateTime)Convert.ChangeType(dictValues["CheckDateTime"], typeof(System.DateTime));
				}
			}
			catch {}
			try
			{
				if(dictValues.ContainsKey("CheckTimeOfDay"))
				{
					_CheckTimeOfDay = (System.DateTime)Convert.ChangeType(dictValues["CheckTimeOfDay"], typeof(System.DateTime));
				}
			}
			catch {}
			try
			{
				if(dictValues.ContainsKey("Notes"))
				{
					_Notes = (System.String)Convert.ChangeType(dictValues["Notes"], typeof(System.String));
				}
			}
			catch {}
			try
			{
				if(dictValues.ContainsKey("AlarmStatusID"))
				{
					_AlarmStatusID = (System.Int32)Convert.ChangeType(dictValues["AlarmStatusID"], typeof(System.Int32));
				}
			}
			catch {}
			try
			{
				if(dictValues.ContainsKey("ActionTakenID"))
				{
					_ActionTakenID = (System.Int32)Convert.ChangeType(dictValues["ActionTakenID"], typeof(System.Int32));
				}
			}
			catch {}
			try
			{
				if(dictValues.ContainsKey("AlarmPriorityID"))
				{
					_AlarmPriorityID = (System.Int32)Convert.ChangeType(dictValues["AlarmPriorityID"], typeof(System.Int32));
				}
			}
			catch {}
			try
			{
				if(dictValues.ContainsKey("AlarmCategoryID"))
				{
					_AlarmCategoryID = (System.Int32)Convert.ChangeType(dictValues["AlarmCategoryID"], typeof(System.Int32));
				}
			}
			catch {}
			try
			{
				if(dictValues.ContainsKey("CompletedTime"))
				{
					_CompletedTime = (System.DateTime)Convert.ChangeType(dictValues["CompletedTime"], typeof(System.DateTime));
				}
			}
			catch {}
			try
			{
				if(dictValues.ContainsKey("CompletedNote"))
				{
					_CompletedNote = (System.String)Convert.ChangeType(dictValues["CompletedNote"], typeof(System.String));
				}
			}
			catch {}

			RestoreCustomObjectData(dictValues);

			ResetChangeFlags();
			EntityChanged = (Boolean)Convert.ChangeType(dictValues["EntityChanged"], typeof(Boolean));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(_AlarmCheckID != 0)
				info.AddValue("AlarmCheckID", _AlarmCheckID);

			if(_ActionLogID != 0)
				info.AddValue("ActionLogID", _ActionLogID);

			if(_UserID != 0)
				info.AddValue("UserID", _UserID);

			info.AddValue("CheckDateTime", _CheckDateTime);

			info.AddValue("CheckTimeOfDay", _CheckTimeOfDay);

			if(_Notes != string.Empty)
				info.AddValue("Notes", _Notes);

			if(_AlarmStatusID != 0)
				info.AddValue("AlarmStatusID", _AlarmStatusID);

			if(_ActionTakenID != 0)
				info.AddValue("ActionTakenID", _ActionTakenID);

			if(_AlarmPriorityID != 0)
				info.AddValue("AlarmPriorityID", _AlarmPriorityID);

			if(_AlarmCategoryID != 0)
				info.AddValue("AlarmCategoryID", _AlarmCategoryID);

			info.AddValue("CompletedTime", _CompletedTime);

			if(_CompletedNote != string.Empty)
				info.AddValue("CompletedNote", _CompletedNote);


			info.AddValue("EntityChanged", EntityChanged );

			GetCustomObjectData(info, context);
		}

		/// <summary>
		/// Initializes an instance based upon the information passing in the IDataReader.
		/// </summary>
		/// <param name="dr">The IDataReader containing a record with the AlarmCheck columns.</param>
		public override void LoadFromDataReader(System.Data.IDataReader dr)
		{
			// first check if the field exists, if not it will 
			// throw an IndexOutOfRangeException. If the field doesn't exist
			// then we just let it go else the object might be corrupted.

			// do this first in-case the id is invalid will raise exception
			try
			{
				_AlarmCheckID = (int)dr["AlarmCheckID"];
			}
			catch {}

			try
			{
				_ActionLogID = dr["ActionLogID"] == DBNull.Value ? 0 : (int)dr["ActionLogID"]; 
			}
			catch {}

			try
			{
				_UserID = dr["UserID"] == DBNull.Value ? 0 : (int)dr["UserID"]; 
			}
			catch {}

			try
			{
				_CheckDateTime = dr["CheckDateTime"] == DBNull.Value || (DateTime)dr["CheckDateTime"] == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? DateTime.MinValue : (DateTime)dr["CheckDateTime"]; 
			}
			catch {}

			try
			{
				_CheckTimeOfDay = dr["CheckTimeOfDay"] == DBNull.Value ? DateTime.MinValue : DateTime.MinValue.Add(((DateTime)dr["CheckTimeOfDay"]).TimeOfDay); 
			}
			catch {}

			try
			{
				_Notes = dr["Notes"] == DBNull.Value ? string.Empty : (string)dr["Notes"]; 
			}
			catch {}

			try
			{
				_AlarmStatusID = dr["AlarmStatusID"] == DBNull.Value ? 0 : (int)dr["AlarmStatusID"]; 
			}
			catch {}

			try
			{
				_ActionTakenID = dr["ActionTakenID"] == DBNull.Value ? 0 : (int)dr["ActionTakenID"]; 
			}
			catch {}

			try
			{
				_AlarmPriorityID = dr["AlarmPriorityID"] == DBNull.Value ? 0 : (int)dr["AlarmPriorityID"]; 
			}
			catch {}

			try
			{
				_AlarmCategoryID = dr["AlarmCategoryID"] == DBNull.Value ? 0 : (int)dr["AlarmCategoryID"]; 
			}
			catch {}

			try
			{
				_CompletedTime = dr["CompletedTime"] == DBNull.Value || (DateTime)dr["CompletedTime"] == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? DateTime.MinValue : (DateTime)dr["CompletedTime"]; 
			}
			catch {}

			try
			{
				_CompletedNote = dr["CompletedNote"] == DBNull.Value ? string.Empty : (string)dr["CompletedNote"]; 
			}
			catch {}

			CustomLoadFromReader();
		}
 

		#endregion

		#region access properties

		/// <summary>
		/// Return the entity type.
		/// </summary>
		public override EntityType EntityType { get { return EntityType.AlarmCheck; } }

		/// <summary>
		/// Reset the foreign key id fields relations refresh time flags so next grab will go directly to db.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			_UserUpdatedTime = DateTime.MinValue; 
			_AlarmStatusUpdatedTime = DateTime.MinValue; 
			_ActionTakenUpdatedTime = DateTime.MinValue; 
			_AlarmPriorityUpdatedTime = DateTime.MinValue; 
			_AlarmCategoryUpdatedTime = DateTime.MinValue; 
			ResetCustomRelatedRefreshTimes();
		}

		public override int ID
		{
			set 
			{ 
				if(_AlarmCheckID <= 0)
				{
					_AlarmCheckID = value;
					OnIdChanged(value);
				}
				else
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "AlarmCheck", "attempt to change ID value");
			}
			get { return _AlarmCheckID; } 
		}

		#endregion

		#region methods

		/// <summary>
		/// Create an independent copy of the current AlarmCheck instance.
		/// </summary>
		public AlarmCheck Clone()
		{
			return (AlarmCheck)base.Clone();
		}

		/// <summary>
		/// Clear all the change flags for all the fields in the AlarmCheck.
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		/// <summary>
		/// Clear all the change flags for all the fields in the AlarmCheck.
		/// </summary>
		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_AlarmCheckIDChanged = false;
			_ActionLogIDChanged = false;
			_UserIDChanged = false;
			_CheckDateTimeChanged = false;
			_CheckTimeOfDayChanged = false;
			_NotesChanged = false;
			_AlarmStatusIDChanged = false;
			_ActionTakenIDChanged = false;
			_AlarmPriorityIDChanged = false;
			_AlarmCategoryIDChanged = false;
			_CompletedTimeChanged = false;
			_CompletedNoteChanged = false;
		}

		#endregion

		#region field access

		/// <summary>
		/// Get/Set the value of AlarmCheckID.
		/// </summary>
		[DataColumn(ColIndex=0, SqlDataType= System.Data.SqlDbType.Int, AllowNull= false, IsPrimaryKey=true, IsIdentity=true)]
		public int AlarmCheckID
		{
			get {return _AlarmCheckID;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_AlarmCheckID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("AlarmCheckID", _AlarmCheckID, value);
					EntityChanged = true;
					_AlarmCheckID = value;
					_AlarmCheckIDChanged = true;
					OnPropertyChanged("AlarmCheckID");
				}
			}
		}

		/// <summary>
		/// Check is AlarmCheckID field has changed since load.
		/// </summary>
		/// <returns>True if AlarmCheckID value has changed.</returns>
		public bool AlarmCheckIDChanged()
		{
			return _AlarmCheckIDChanged;
		}

		/// <summary>
		/// Get/Set the value of ActionLogID.
		/// </summary>
		[DataColumn(ColIndex=1, SqlDataType= System.Data.SqlDbType.Int, AllowNull= true, ForeignType=typeof(ActionLog), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int ActionLogID
		{
			get {return _ActionLogID;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_ActionLogID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("ActionLogID", _ActionLogID, value);
					EntityChanged = true;
					_ActionLogID = value;
					_ActionLogIDChanged = true;
					OnPropertyChanged("ActionLogID");
				}
			}
		}

		/// <summary>
		/// Check is ActionLogID field has changed since load.
		/// </summary>
		/// <returns>True if ActionLogID value has changed.</returns>
		public bool ActionLogIDChanged()
		{
			return _ActionLogIDChanged;
		}

		/// <summary>
		/// Get/Set the value of UserID.
		/// </summary>
		[DataColumn(ColIndex=2, SqlDataType= System.Data.SqlDbType.Int, AllowNull= true, ForeignType=typeof(User), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int UserID
		{
			get {return _UserID;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_UserID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("UserID", _UserID, value);
					EntityChanged = true;
					_UserID = value;
					_UserIDChanged = true;
					_UserUpdatedTime = DateTime.MinValue; 
					if(value == 0)
						_User = null; 
					OnPropertyChanged("UserID");
				}
			}
		}

		/// <summary>
		/// Check is UserID field has changed since load.
		/// </summary>
		/// <returns>True if UserID value has changed.</returns>
		public bool UserIDChanged()
		{
			return _UserIDChanged;
		}

		/// <summary>
		/// Get/Set the referenced User.
		/// </summary>
		[ForeignKey("UserID", typeof(User))]
		public User User
		{
			get
			{
				DateTime lastEntitySaveTime = _UserUpdatedTime;
				if(DataStore != null && _UserID > 0 && CheckEntityChangedTime<User>(ref lastEntitySaveTime))
				{
					_User = DataStore.FindEntityByID<User>(_UserID);
					_UserUpdatedTime = lastEntitySaveTime; 
				}

				return _User;
			}
			set
			{
				_User = value;
				UserID = (value == null ? 0 : value.ID);
			}
		}

		/// <summary>
		/// Get/Set the value of CheckDateTime.
		/// </summary>
		[DataColumn(ColIndex=3, SqlDataType= System.Data.SqlDbType.DateTime, AllowNull= true)]
		public DateTime CheckDateTime
		{
			get {return _CheckDateTime;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_CheckDateTime != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("CheckDateTime", _CheckDateTime, value);
					EntityChanged = true;
					_CheckDateTime = value;
					_CheckDateTimeChanged = true;
					OnPropertyChanged("CheckDateTime");
				}
			}
		}

		/// <summary>
		/// Check is CheckDateTime field has changed since load.
		/// </summary>
		/// <returns>True if CheckDateTime value has changed.</returns>
		public bool CheckDateTimeChanged()
		{
			return _CheckDateTimeChanged;
		}

		/// <summary>
		/// Get/Set the value of CheckTimeOfDay.
		/// </summary>
		[DataColumn(ColIndex=4, SqlDataType= System.Data.SqlDbType.DateTime, AllowNull= true, IsTimeOnly=true)]
		public DateTime CheckTimeOfDay
		{
			get {return _CheckTimeOfDay;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_CheckTimeOfDay != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("CheckTimeOfDay", _CheckTimeOfDay, value);
					EntityChanged = true;
					_CheckTimeOfDay = value;
					_CheckTimeOfDayChanged = true;
					OnPropertyChanged("CheckTimeOfDay");
				}
			}
		}

		/// <summary>
		/// Check is CheckTimeOfDay field has changed since load.
		/// </summary>
		/// <returns>True if CheckTimeOfDay value has changed.</returns>
		public bool CheckTimeOfDayChanged()
		{
			return _CheckTimeOfDayChanged;
		}

		/// <summary>
		/// Get/Set the value of Notes.
		/// </summary>
		[DataColumn(ColIndex=5, SqlDataType= System.Data.SqlDbType.NVarChar, AllowNull= true, FieldLength=500)]
		public string Notes
		{
			get {return _Notes;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_Notes != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("Notes", _Notes, value);
					EntityChanged = true;
					_Notes = value;
					_NotesChanged = true;
					OnPropertyChanged("Notes");
				}
			}
		}

		/// <summary>
		/// Check is Notes field has changed since load.
		/// </summary>
		/// <returns>True if Notes value has changed.</returns>
		public bool NotesChanged()
		{
			return _NotesChanged;
		}

		/// <summary>
		/// Get/Set the value of AlarmStatusID.
		/// </summary>
		[DataColumn(ColIndex=6, SqlDataType= System.Data.SqlDbType.Int, AllowNull= true, ForeignType=typeof(AlarmStatus), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.SetNull)]
		public int AlarmStatusID
		{
			get {return _AlarmStatusID;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_AlarmStatusID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("AlarmStatusID", _AlarmStatusID, value);
					EntityChanged = true;
					_AlarmStatusID = value;
					_AlarmStatusIDChanged = true;
					_AlarmStatusUpdatedTime = DateTime.MinValue; 
					if(value == 0)
						_AlarmStatus = null; 
					OnPropertyChanged("AlarmStatusID");
				}
			}
		}

		/// <summary>
		/// Check is AlarmStatusID field has changed since load.
		/// </summary>
		/// <returns>True if AlarmStatusID value has changed.</returns>
		public bool AlarmStatusIDChanged()
		{
			return _AlarmStatusIDChanged;
		}

		/// <summary>
		/// Get/Set the referenced AlarmStatus.
		/// </summary>
		[ForeignKey("AlarmStatusID", typeof(AlarmStatus))]
		public AlarmStatus AlarmStatus
		{
			get
			{
				DateTime lastEntitySaveTime = _AlarmStatusUpdatedTime;
				if(DataStore != null && _AlarmStatusID > 0 && CheckEntityChangedTime<AlarmStatus>(ref lastEntitySaveTime))
				{
					_AlarmStatus = DataStore.FindEntityByID<AlarmStatus>(_AlarmStatusID);
					_AlarmStatusUpdatedTime = lastEntitySaveTime; 
				}

				return _AlarmStatus;
			}
			set
			{
				_AlarmStatus = value;
				AlarmStatusID = (value == null ? 0 : value.ID);
			}
		}

		/// <summary>
		/// Get/Set the value of ActionTakenID.
		/// </summary>
		[DataColumn(ColIndex=7, SqlDataType= System.Data.SqlDbType.Int, AllowNull= true, ForeignType=typeof(ActionTaken), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.SetNull)]
		public int ActionTakenID
		{
			get {return _ActionTakenID;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_ActionTakenID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("ActionTakenID", _ActionTakenID, value);
					EntityChanged = true;
					_ActionTakenID = value;
					_ActionTakenIDChanged = true;
					_ActionTakenUpdatedTime = DateTime.MinValue; 
					if(value == 0)
						_ActionTaken = null; 
					OnPropertyChanged("ActionTakenID");
				}
			}
		}

		/// <summary>
		/// Check is ActionTakenID field has changed since load.
		/// </summary>
		/// <returns>True if ActionTakenID value has changed.</returns>
		public bool ActionTakenIDChanged()
		{
			return _ActionTakenIDChanged;
		}

		/// <summary>
		/// Get/Set the referenced ActionTaken.
		/// </summary>
		[ForeignKey("ActionTakenID", typeof(ActionTaken))]
		public ActionTaken ActionTaken
		{
			get
			{
				DateTime lastEntitySaveTime = _ActionTakenUpdatedTime;
				if(DataStore != null && _ActionTakenID > 0 && CheckEntityChangedTime<ActionTaken>(ref lastEntitySaveTime))
				{
					_ActionTaken = DataStore.FindEntityByID<ActionTaken>(_ActionTakenID);
					_ActionTakenUpdatedTime = lastEntitySaveTime; 
				}

				return _ActionTaken;
			}
			set
			{
				_ActionTaken = value;
				ActionTakenID = (value == null ? 0 : value.ID);
			}
		}

		/// <summary>
		/// Get/Set the value of AlarmPriorityID.
		/// </summary>
		[DataColumn(ColIndex=8, SqlDataType= System.Data.SqlDbType.Int, AllowNull= true, ForeignType=typeof(AlarmPriority), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.SetNull)]
		public int AlarmPriorityID
		{
			get {return _AlarmPriorityID;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_AlarmPriorityID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("AlarmPriorityID", _AlarmPriorityID, value);
					EntityChanged = true;
					_AlarmPriorityID = value;
					_AlarmPriorityIDChanged = true;
					_AlarmPriorityUpdatedTime = DateTime.MinValue; 
					if(value == 0)
						_AlarmPriority = null; 
					OnPropertyChanged("AlarmPriorityID");
				}
			}
		}

		/// <summary>
		/// Check is AlarmPriorityID field has changed since load.
		/// </summary>
		/// <returns>True if AlarmPriorityID value has changed.</returns>
		public bool AlarmPriorityIDChanged()
		{
			return _AlarmPriorityIDChanged;
		}

		/// <summary>
		/// Get/Set the referenced AlarmPriority.
		/// </summary>
		[ForeignKey("AlarmPriorityID", typeof(AlarmPriority))]
		public AlarmPriority AlarmPriority
		{
			get
			{
				DateTime lastEntitySaveTime = _AlarmPriorityUpdatedTime;
				if(DataStore != null && _AlarmPriorityID > 0 && CheckEntityChangedTime<AlarmPriority>(ref lastEntitySaveTime))
				{
					_AlarmPriority = DataStore.FindEntityByID<AlarmPriority>(_AlarmPriorityID);
					_AlarmPriorityUpdatedTime = lastEntitySaveTime; 
				}

				return _AlarmPriority;
			}
			set
			{
				_AlarmPriority = value;
				AlarmPriorityID = (value == null ? 0 : value.ID);
			}
		}

		/// <summary>
		/// Get/Set the value of AlarmCategoryID.
		/// </summary>
		[DataColumn(ColIndex=9, SqlDataType= System.Data.SqlDbType.Int, AllowNull= true, ForeignType=typeof(AlarmCategory), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.SetNull)]
		public int AlarmCategoryID
		{
			get {return _AlarmCategoryID;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_AlarmCategoryID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("AlarmCategoryID", _AlarmCategoryID, value);
					EntityChanged = true;
					_AlarmCategoryID = value;
					_AlarmCategoryIDChanged = true;
					_AlarmCategoryUpdatedTime = DateTime.MinValue; 
					if(value == 0)
						_AlarmCategory = null; 
					OnPropertyChanged("AlarmCategoryID");
				}
			}
		}

		/// <summary>
		/// Check is AlarmCategoryID field has changed since load.
		/// </summary>
		/// <returns>True if AlarmCategoryID value has changed.</returns>
		public bool AlarmCategoryIDChanged()
		{
			return _AlarmCategoryIDChanged;
		}

		/// <summary>
		/// Get/Set the referenced AlarmCategory.
		/// </summary>
		[ForeignKey("AlarmCategoryID", typeof(AlarmCategory))]
		public AlarmCategory AlarmCategory
		{
			get
			{
				DateTime lastEntitySaveTime = _AlarmCategoryUpdatedTime;
				if(DataStore != null && _AlarmCategoryID > 0 && CheckEntityChangedTime<AlarmCategory>(ref lastEntitySaveTime))
				{
					_AlarmCategory = DataStore.FindEntityByID<AlarmCategory>(_AlarmCategoryID);
					_AlarmCategoryUpdatedTime = lastEntitySaveTime; 
				}

				return _AlarmCategory;
			}
			set
			{
				_AlarmCategory = value;
				AlarmCategoryID = (value == null ? 0 : value.ID);
			}
		}

		/// <summary>
		/// Get/Set the value of CompletedTime.
		/// </summary>
		[DataColumn(ColIndex=10, SqlDataType= System.Data.SqlDbType.DateTime, AllowNull= true)]
		public DateTime CompletedTime
		{
			get {return _CompletedTime;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_CompletedTime != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("CompletedTime", _CompletedTime, value);
					EntityChanged = true;
					_CompletedTime = value;
					_CompletedTimeChanged = true;
					OnPropertyChanged("CompletedTime");
				}
			}
		}

		/// <summary>
		/// Check is CompletedTime field has changed since load.
		/// </summary>
		/// <returns>True if CompletedTime value has changed.</returns>
		public bool CompletedTimeChanged()
		{
			return _CompletedTimeChanged;
		}

		/// <summary>
		/// Get/Set the value of CompletedNote.
		/// </summary>
		[DataColumn(ColIndex=11, SqlDataType= System.Data.SqlDbType.NVarChar, AllowNull= true, FieldLength=500)]
		public string CompletedNote
		{
			get {return _CompletedNote;}
			set
			{	
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if(_CompletedNote != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("CompletedNote", _CompletedNote, value);
					EntityChanged = true;
					_CompletedNote = value;
					_CompletedNoteChanged = true;
					OnPropertyChanged("CompletedNote");
				}
			}
		}

		/// <summary>
		/// Check is CompletedNote field has changed since load.
		/// </summary>
		/// <returns>True if CompletedNote value has changed.</returns>
		public bool CompletedNoteChanged()
		{
			return _CompletedNoteChanged;
		}
 

		#endregion

		#region comparision

		
		/// <summary>
		/// Test if two AlarmCheck objects have identicle field values.
		/// </summary>
		/// <param name="obj">Object to compare.</param>
		/// <param name="includeCustomFields">Whether to include custom field values in comparison.</param>
		/// <returns>True if field values are the same.</returns>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			AlarmCheck other = obj as AlarmCheck;
			if (other != null)
			{
				bool areEqual =	(AlarmCheckID == other.AlarmCheckID &&
					ActionLogID == other.ActionLogID &&
					UserID == other.UserID &&
					CheckDateTime == other.CheckDateTime &&
					CheckTimeOfDay == other.CheckTimeOfDay &&
					Notes == other.Notes &&
					AlarmStatusID == other.AlarmStatusID &&
					ActionTakenID == other.ActionTakenID &&
					AlarmPriorityID == other.AlarmPriorityID &&
					AlarmCategoryID == other.AlarmCategoryID &&
					CompletedTime == other.CompletedTime &&
					CompletedNote == other.CompletedNote );
				if(!areEqual)
					return false;

				if(!includeCustomFields)
					return true;

				return AreCustomFieldsEqual(obj);
			}
			else
				return false;
		}

		#endregion
	}
}
