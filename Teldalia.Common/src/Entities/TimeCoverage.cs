/*
 * Represents one row of the TimeCoverages table: a daily time window tied to a schedule and,
 * optionally, to a week coverage. Values arrive through the parameterized constructor,
 * LoadFromDataReader, the serialization constructor or the property setters. Only the setters
 * check IsEditable, record per-field change flags and EntityChanged, and raise property-changed
 * events. The related WeekCoverage and Schedule are cached and fetched from DataStore when
 * CheckEntityChangedTime reports a change, using update-time fields that the ID setters and
 * ResetRelatedRefreshTimes clear. IsTimeInCoverage combines the time window with weekday checks
 * from the week coverage or the schedule.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
namespace Teldalia.Common.Entities
{
	/// <summary>
	/// A Business Entity is a combination of Data Access and Business Logic.  
	/// Each Business Entity is an instance of a Business Object that represents a specific record in the database,
	/// AND has been infused with intelligence: it knows how to save and retrieve itself from the data store, validate its
	/// data, raise "changed" events to its clients, and it can be uniquely identified among other Business Entities.
	/// </summary>
	[Serializable,Teldalia.Common.Data.TableName("TimeCoverages")]
	public class TimeCoverage: TeldaliaBase, INotifyPropertyChanged, ISerializable 
	{ 
		public const string TypeName = "TimeCoverage" ;
		#region members
		private int _TimeCoverageID;
		/// <summary>
		/// Each field's Changed flag is set only by its property setter when the value really
		/// differs, cleared by _ResetChangeFlags, and exposed through the matching XChanged()
		/// method.
		/// </summary>
		private bool _TimeCoverageIDChanged;
		
		private int _WeekCoverageID;
		private bool _WeekCoverageIDChanged;
		/// <summary>
		/// Cached related object that is left out of the serialization stream, so after
		/// deserialization only _WeekCoverageID remains until the getter fetches the object again.
		/// </summary>
		[NonSerialized]private WeekCoverage _WeekCoverage;
		
		private int _ScheduleID;
		private bool _ScheduleIDChanged;
		[NonSerialized]private Schedule _Schedule;
		
		private DateTime _TimeFrom;
		private bool _TimeFromChanged;
		
		private DateTime _TimeTo;
		private bool _TimeToChanged;
		
		/// <summary>
		/// IsDayAfter and IsAdvanced are stored and compared but are not consulted by
		/// IsTimeInCoverage.
		/// </summary>
		private bool _IsDayAfter;
		private bool _IsDayAfterChanged;
		private bool _IsAdvanced;
		private bool _IsAdvancedChanged;		
		#endregion members 
		public override Teldalia.Common.Entities.EntityType EntityType { get { return Teldalia.Common.Entities.EntityType.TimeCoverage; } }
		
		#region memebrs for storing associated objects' update time 
		/// <summary>
		/// Last known update times of the related entities, passed by ref to
		/// CheckEntityChangedTime. They start at MinValue and go back to MinValue whenever the
		/// matching ID changes or ResetRelatedRefreshTimes runs.
		/// </summary>
		private DateTime _WeekCoverageUpdatedTime = DateTime.MinValue;
		private DateTime _ScheduleUpdatedTime = DateTime.MinValue;
		#endregion members 
		#region constructors
		public TimeCoverage():base()
		{
			CustomConstructor();
		}
		
		/// <summary>
		/// A null argument leaves the field at its default (0 or DateTime.MinValue). Fields are
		/// assigned directly, so no change flags, EntityChanged or events are produced and
		/// IsEditable is not checked.
		/// </summary>
		public TimeCoverage(Int32? __WeekCoverageID,
					  Int32 __ScheduleID,
					  DateTime? __TimeFrom,
					  DateTime? __TimeTo,
					  Boolean __IsDayAfter,
					  Boolean __IsAdvanced) 
		{ 
			CustomConstructor();
			if(__WeekCoverageID != null)  _WeekCoverageID = (int)__WeekCoverageID; 
			_ScheduleID = __ScheduleID;
			if(__TimeFrom != null)  _TimeFrom = (DateTime)__TimeFrom; 
			if(__TimeTo != null)  _TimeTo = (DateTime)__TimeTo; 
			_IsDayAfter = __IsDayAfter;
			_IsAdvanced = __IsAdvanced;
		}
		
		/// <summary>
		/// Custom serialization
		/// </summary>
		///		
		public TimeCoverage(SerializationInfo info, StreamingContext context)
		{            
			// Entries are copied into a dictionary so each field can be looked up by name in any
			// order. A missing key or a failed conversion leaves the field at its default, which
			// matches GetObjectData omitting default ints and bools.
			System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
			SerializationEntry e;
			
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				e = enumerator.Current;
				values[e.Name] = e.Value;
			}
			
			
			try{if(values.ContainsKey("TimeCoverageID")) 
				_TimeCoverageID = (System.Int32)Convert.ChangeType(values["TimeCoverageID"], typeof(System.Int32));
			}catch{}
			
			try{if(values.ContainsKey("WeekCoverageID")) 
				_WeekCoverageID = (System.Int32)Convert.ChangeType(values["WeekCoverageID"], typeof(System.Int32));
			}catch{}
			
			try{if(values.ContainsKey("ScheduleID")) 
				_ScheduleID = (System.Int32)Convert.ChangeType(values["ScheduleID"], typeof(System.Int32));
			}catch{}
			
			try{if(values.ContainsKey("TimeFrom")) 
				_TimeFrom = (System.DateTime)Convert.ChangeType(values["TimeFrom"], typeof(System.DateTime));
			}catch{}
			
			try{if(values.ContainsKey("TimeTo")) 
				_TimeTo = (System.DateTime)Convert.ChangeType(values["TimeTo"], typeof(System.DateTime));
			}catch{}
			
			try{if(values.ContainsKey("IsDayAfter")) 
				_IsDayAfter = (System.Boolean)Convert.ChangeType(values["IsDayAfter"], typeof(System.Boolean));
			}catch{}
			
			try{if(values.ContainsKey("IsAdvanced")) 
				_IsAdvanced = (System.Boolean)Convert.ChangeType(values["IsAdvanced"], typeof(System.Boolean));
			}catch{}

			// Unlike the fields above, EntityChanged is read without a key check or catch, so a
			// stream without an "EntityChanged" entry throws here. The value is applied again after
			// ResetChangeFlags below.
			bool entityChanged = (System.Boolean)Convert.ChangeType(values["EntityChanged"], typeof(System.Boolean));
			EntityChanged = entityChanged;
			
			RestoreCustomObjectData(values);
			
			// Runs after the restore so that the fields restored above, and the custom data, are not
			// reported as changes.
			ResetChangeFlags();
			EntityChanged = entityChanged;
		}
		#endregion constructors
		
		#region GetObjectData
		/// <summary>
		/// The int and bool fields are written only when non-default, and the reading constructor
		/// turns an absent key back into the default, so the round trip keeps the values. TimeFrom,
		/// TimeTo and EntityChanged are always written, and the cached related objects never are.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if(_TimeCoverageID != default(int)) info.AddValue("TimeCoverageID", _TimeCoverageID);
			if(_WeekCoverageID != default(int)) info.AddValue("WeekCoverageID", _WeekCoverageID);
			if(_ScheduleID != default(int)) info.AddValue("ScheduleID", _ScheduleID);
			info.AddValue("TimeFrom", _TimeFrom);
			info.AddValue("TimeTo", _TimeTo);
			if(_IsDayAfter != default(bool)) info.AddValue("IsDayAfter", _IsDayAfter);
			if(_IsAdvanced != default(bool)) info.AddValue("IsAdvanced", _IsAdvanced);

            info.AddValue("EntityChanged", EntityChanged);

			GetCustomObjectData(info, context);
		}

		/// <summary>
		/// Each column is read in its own try block, so a missing column or a cast failure leaves
		/// that field as it was while the others still load. Fields are assigned directly, without
		/// change flags or events.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			try{ _TimeCoverageID = (int)dr["TimeCoverageID"];}catch{}
			// A NULL week coverage becomes 0, the same value the WeekCoverageID setter treats as
			// having no related object.
			try{ _WeekCoverageID = dr["WeekCoverageID"] == DBNull.Value ? default(int) : (int)dr["WeekCoverageID"];}catch{}
			try{ _ScheduleID = (int)dr["ScheduleID"];}catch{}
			// Only the time of day is kept, added to DateTime.MinValue. For example, a stored
			// 08:30 becomes 08:30 on MinValue's date, so the date part never affects comparisons.
			// A NULL becomes MinValue itself, which is midnight.
			try{ _TimeFrom = dr["TimeFrom"] == DBNull.Value ? DateTime.MinValue : DateTime.MinValue.Add( ((DateTime)dr["TimeFrom"]).TimeOfDay);}catch{}
			try{ _TimeTo = dr["TimeTo"] == DBNull.Value ? DateTime.MinValue : DateTime.MinValue.Add( ((DateTime)dr["TimeTo"]).TimeOfDay);}catch{}
			// A NULL bit reads as false.
			try{_IsDayAfter = dr["IsDayAfter"] != DBNull.Value && Convert.ToBoolean(dr["IsDayAfter"]);}catch{}
			try{_IsAdvanced = dr["IsAdvanced"] != DBNull.Value && Convert.ToBoolean(dr["IsAdvanced"]);}catch{}
			CustomLoadFromReader();
		}

		/// <summary>
		/// Clears both cached update times before the custom hook runs, so the next getter check
		/// starts again from MinValue.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			_WeekCoverageUpdatedTime = DateTime.MinValue;
			_ScheduleUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}
		/// <summary>
		/// Generic identifier used by the base class. The setter allows assignment only while the
		/// current ID is 0 or negative and throws otherwise. It skips IsEditable, change tracking
		/// and EntityChanged and calls OnIdChanged instead, unlike the TimeCoverageID setter.
		/// </summary>
		public override int ID 
		{
			get
			{
				return _TimeCoverageID;
			}
			set
			{
				if(_TimeCoverageID > 0)
				{
					throw new Teldalia.Common.Exceptions.InvalidRequestException(Teldalia.Common.Exceptions.SeverityLevel.Critical, Teldalia.Common.Exceptions.LoggingLevel.Production, "TimeCoverage", "attempt to change ID value");
				}
				_TimeCoverageID = value ;
				OnIdChanged(value);
			}
		}
		
		public new TimeCoverage Clone()
		{
			return	(TimeCoverage)base.Clone();
		}
		#endregion
		/// <summary>
		/// Clears the generated flags first and then the custom ones, leaving EntityChanged false.
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_TimeCoverageIDChanged = false;
			_WeekCoverageIDChanged = false;
			_ScheduleIDChanged = false;
			_TimeFromChanged = false;
			_TimeToChanged = false;
			_IsDayAfterChanged = false;
			_IsAdvancedChanged = false;
		}		
		#region public properties
	
		[Teldalia.Common.Data.DataColumn( ColIndex = 0, 
										  SqlDataType = SqlDbType.Int, 
										  AllowNull = false, 
										  IsPrimaryKey = true ,
										  IsIdentity = true)]
		public int TimeCoverageID
		{
			get
			{
				return _TimeCoverageID;
			}
			set
			{
				if(!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");			
				// Assigning the same value does nothing. TrackFieldValueChange runs before the
				// assignment so it still receives the old value.
				if(_TimeCoverageID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("TimeCoverageID", _TimeCoverageID, value);

					EntityChanged = true;
					_TimeCoverageID = value;
					_TimeCoverageIDChanged = true;
					OnPropertyChanged("TimeCoverageID");
				}
			}
		}

		public bool TimeCoverageIDChanged()
		{
			return _TimeCoverageIDChanged;
		}
	
		[Teldalia.Common.Data.DataColumn( ColIndex = 1, 
		                                  SqlDataType = SqlDbType.Int, 
		                                  AllowNull = true,
		                                  ForeignType = typeof(WeekCoverage), 
		                                  OnUpdate = RelationActions.NoAction, 
		                                  OnDelete = RelationActions.Cascade)]
		public int WeekCoverageID
		{
			get
			{
				return _WeekCoverageID;
			}
			set
			{
				if(!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");			
				if(_WeekCoverageID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("WeekCoverageID", _WeekCoverageID, value);

					EntityChanged = true;
					_WeekCoverageID = value;
					_WeekCoverageIDChanged = true;
					// A new ID clears the cached update time. The cached object itself is dropped
					// only when the ID becomes 0, and otherwise stays until the getter replaces
					// it.
					_WeekCoverageUpdatedTime = DateTime.MinValue;
					if(value == default(int))
						_WeekCoverage = null;
					OnPropertyChanged("WeekCoverageID");
				}
			}
		}
		public bool WeekCoverageIDChanged()
		{
			return _WeekCoverageIDChanged;
		}
		
		[Teldalia.Common.Data.ForeignKey("WeekCoverageID", typeof(WeekCoverage))]
		public WeekCoverage WeekCoverage
		{
			get 
			{ 
				// CheckEntityChangedTime works on a local copy that it may update by ref. Only
				// when a DataStore exists, the ID is positive and the check returns true is the
				// entity fetched and the new time stored. Otherwise the cached object, possibly
				// null, is returned.
				DateTime oldDBTime = _WeekCoverageUpdatedTime;
				if((DataStore != null) && (_WeekCoverageID > 0) && CheckEntityChangedTime<WeekCoverage>(ref oldDBTime))
				{
					_WeekCoverage =  DataStore.FindEntityByID<WeekCoverage>(_WeekCoverageID);
					_WeekCoverageUpdatedTime = oldDBTime;
				}
				return _WeekCoverage;
			}
			set 
			{ 
				// The object is cached before the ID setter runs. A null value gives ID 0, which
				// also clears the cache. If value.ID equals the current ID, the ID setter does
				// nothing and the update time is kept.
				_WeekCoverage = value ;
				WeekCoverageID = value == default(WeekCoverage) ? default(int) : value.ID;
			}
		}
	
		[Teldalia.Common.Data.DataColumn( ColIndex = 2, 
		                                  SqlDataType = SqlDbType.Int, 
		                                  AllowNull = false,
		                                  ForeignType = typeof(Schedule), 
		                                  OnUpdate = RelationActions.NoAction, 
		                                  OnDelete = RelationActions.Cascade)]
		public int ScheduleID
		{
			get
			{
				return _ScheduleID;
			}
			set
			{
				if(!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");			
				if(_ScheduleID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("ScheduleID", _ScheduleID, value);

					EntityChanged = true;
					_ScheduleID = value;
					_ScheduleIDChanged = true;
					// The same caching rules as WeekCoverageID apply: the update time is cleared
					// on any change, and the cached Schedule is dropped only for 0.
					_ScheduleUpdatedTime = DateTime.MinValue;
					if(value == default(int))
						_Schedule = null;
					OnPropertyChanged("ScheduleID");
				}
			}
		}
		public bool ScheduleIDChanged()
		{
			return _ScheduleIDChanged;
		}
		
		[Teldalia.Common.Data.ForeignKey("ScheduleID", typeof(Schedule))]
		public Schedule Schedule
		{
			get 
			{ 
				// This works the same way as the WeekCoverage getter, refreshing from DataStore
				// only when the schedule's change time check passes.
				DateTime oldDBTime = _ScheduleUpdatedTime;
				if((DataStore != null) && (_ScheduleID > 0) && CheckEntityChangedTime<Schedule>(ref oldDBTime))
				{
					_Schedule =  DataStore.FindEntityByID<Schedule>(_ScheduleID);
					_ScheduleUpdatedTime = oldDBTime;
				}
				return _Schedule;
			}
			set 
			{ 
				_Schedule = value ;
				ScheduleID = value == default(Schedule) ? default(int) : value.ID;
			}
		}
	
		/// <summary>
		/// The setter stores the full DateTime it is given. Only values loaded from a data reader
		/// are normalized to DateTime.MinValue's date.
		/// </summary>
		[Teldalia.Common.Data.DataColumn( ColIndex = 3, 
										  SqlDataType = SqlDbType.DateTime, 
										  AllowNull = true,
										  IsTimeOnly = true)]
		public DateTime TimeFrom
		{
			get
			{
				return _TimeFrom;
			}
			set
			{
				if(!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");			
				if(_TimeFrom != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("TimeFrom", _TimeFrom, value);

					EntityChanged = true;
					_TimeFrom = value;
					_TimeFromChanged = true;
					OnPropertyChanged("TimeFrom");
				}
			}
		}

		public bool TimeFromChanged()
		{
			return _TimeFromChanged;
		}
	
		[Teldalia.Common.Data.DataColumn( ColIndex = 4, 
										  SqlDataType = SqlDbType.DateTime, 
										  AllowNull = true,
										  IsTimeOnly = true)]
		public DateTime TimeTo
		{
			get
			{
				return _TimeTo;
			}
			set
			{
				if(!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");			
				if(_TimeTo != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("TimeTo", _TimeTo, value);

					EntityChanged = true;
					_TimeTo = value;
					_TimeToChanged = true;
					OnPropertyChanged("TimeTo");
				}
			}
		}

		public bool TimeToChanged()
		{
			return _TimeToChanged;
		}
	
		[Teldalia.Common.Data.DataColumn( ColIndex = 5, 
		                                  SqlDataType = SqlDbType.Bit, 
		                                  AllowNull = false)]
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		public bool IsDayAfter
		{
			get
			{
				return _IsDayAfter;
			}
			set
			{
				if(!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");			
				if(_IsDayAfter != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("IsDayAfter", _IsDayAfter, value);

					EntityChanged = true;
					_IsDayAfter = value;
					_IsDayAfterChanged = true;
					OnPropertyChanged("IsDayAfter");
				}
			}
		}

		public bool IsDayAfterChanged()
		{
			return _IsDayAfterChanged;
		}
	
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[Teldalia.Common.Data.DataColumn( ColIndex = 6, 
		                                  SqlDataType = SqlDbType.Bit, 
		                                  AllowNull = false)]
		public bool IsAdvanced
		{
			get
			{
				return _IsAdvanced;
			}
			set
			{
				if(!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");			
				if(_IsAdvanced != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("IsAdvanced", _IsAdvanced, value);

					EntityChanged = true;
					_IsAdvanced = value;
					_IsAdvancedChanged = true;
					OnPropertyChanged("IsAdvanced");
				}
			}
		}

		public bool IsAdvancedChanged()
		{
			return _IsAdvancedChanged;
		}		
		#endregion

        /// <summary>
        /// Compares the persisted fields by value, not the cached related objects. A null or
        /// non-TimeCoverage argument gives false, and custom fields are compared only when
        /// includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            TimeCoverage item = obj as TimeCoverage;
            if (item != null)
            {
                if (this.TimeCoverageID == item.TimeCoverageID
                    && this.WeekCoverageID == item.WeekCoverageID
                    && this.ScheduleID == item.ScheduleID
                    && this.TimeFrom == item.TimeFrom
                    && this.TimeTo == item.TimeTo
                    && this.IsDayAfter == item.IsDayAfter
                    && this.IsAdvanced == item.IsAdvanced
                    )
                {
                    if (includeCustomFields)
                    {
                        return (this.AreCustomFieldsEqual(obj));
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The window is half-open on time of day: with TimeFrom 08:00 and TimeTo 17:00, 16:59
        /// passes and 17:00 fails. When TimeTo is not later than TimeFrom, for example 22:00 to
        /// 02:00, no time passes this first check.
        /// </summary>
        public bool IsTimeInCoverage(DateTime time)
        {
            if (time.TimeOfDay < TimeFrom.TimeOfDay || time.TimeOfDay >= TimeTo.TimeOfDay)
                return false;
            // Reading WeekCoverage may fetch it from DataStore. When it resolves to null, the
            // result depends on the Schedule, which must then resolve to a non-null object.
            if (this.WeekCoverage == null)//for day-time-advanced based schedule-timecoverage case
            {
                if (this.Schedule.WeekCoverages.Count > 0)
                {//for day-time schedule-timecoverage case
                    // One week coverage of the schedule covering the weekday of time is enough to
                    // return true.
                    foreach (WeekCoverage weekCoverage in this.Schedule.WeekCoverages)
                    {
                        if (weekCoverage.IsWeekdayCovered(time))
                            return true;
                    }
                    return false;
                }
                else
                {//for advanced schedule-timecoverage case
                    // With no week coverages, a weekly recurrence gives false, while any other
                    // recurrence counts the time window alone as coverage.
                    if (this.Schedule.RecurrencePattern == Recurrence.Weekly)
                        return false;
                    return true;//in advanced case daily time here mefans it time coverage
                }
            }
            return this.WeekCoverage.IsWeekdayCovered(time);//for weekly based schedule-week-time coverage case
        }
        /// <summary>
        /// Returns the weekday of the related week coverage, which may first be fetched from
        /// DataStore, or None when no week coverage resolves.
        /// </summary>
        public WeekdayEnum Weekday
        {
            get
            {
                if (this.WeekCoverage != null)
                    return this.WeekCoverage.Weekday;
                return WeekdayEnum.None;
            }
        }
	}//end of class 
}//end of namespace 
