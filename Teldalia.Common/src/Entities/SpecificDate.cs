/*
 * Maps one row of the SpecificDates table: a required schedule reference and a DateTime day, keyed
 * by an identity column. Loads come from a data reader or a serialization stream and write the
 * fields directly. Edits pass through setters that check IsEditable and track changes. The
 * Schedule object is loaded lazily from DataStore by ID and cached with a refresh time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
	[Serializable, TableName("SpecificDates")]
	public class SpecificDate : TeldaliaBase, ISerializable
	{
		public const string TypeName = "SpecificDate";
		
		#region ---- Declarations ----

		private int _SpecificDateID;
		private bool _SpecificDateIDChanged;

		private int _ScheduleID;
		private bool _ScheduleIDChanged;
		[NonSerialized]
		private Schedule _Schedule;

		private DateTime _SpecificDay;
		private bool _SpecificDayChanged;

		#endregion
		#region ---- public Properties ----

		public override EntityType EntityType
		{
			get  { return EntityType.SpecificDate; }
		}
		
		#endregion
		#region ---- Ctors and Init ----
		public SpecificDate() 
		{
			CustomConstructor();
		}

		/// <summary>
		/// Fields are written directly, so no change flag or EntityChanged is set here.
		/// </summary>
		public SpecificDate(int __ScheduleID, DateTime __SpecificDay) 
		{
			CustomConstructor();
			_ScheduleID = __ScheduleID;
			_SpecificDay = __SpecificDay;
		}
		#endregion
    #region ---- ISerializable implementation ----

    /// <summary>
    /// Each field is restored in its own try block, so a missing or non-convertible entry leaves it
    /// at its default, 0 or DateTime.MinValue.
    /// </summary>
    public SpecificDate(SerializationInfo info, StreamingContext context)
    {
      Dictionary<string, object> values = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
      {
        values[entry.Name] = entry.Value;
      }
      try
      {
        if (values.ContainsKey("SpecificDateID"))
          _SpecificDateID = (int)Convert.ChangeType(values["SpecificDateID"], typeof(int));
      }
      catch { }

      try
      {
        if (values.ContainsKey("ScheduleID"))
          _ScheduleID = (int)Convert.ChangeType(values["ScheduleID"], typeof(int));
      }
      catch { }

      try
      {
        if (values.ContainsKey("SpecificDay"))
          _SpecificDay = (DateTime)Convert.ChangeType(values["SpecificDay"], typeof(DateTime));
      }
      catch { }
      // EntityChanged is read before custom data is restored. It is assigned both before and after
      // ResetChangeFlags, because that reset sets it back to false. A missing entry throws from
      // the dictionary lookup.
      bool restoredEntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
      this.EntityChanged = restoredEntityChanged;

      RestoreCustomObjectData(values);
      this.ResetChangeFlags();
      this.EntityChanged = restoredEntityChanged;
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      if (_SpecificDateID != 0)
				info.AddValue("SpecificDateID", _SpecificDateID);
      if (_ScheduleID != 0)
				info.AddValue("ScheduleID", _ScheduleID);
				// SpecificDay is written even when it is DateTime.MinValue, unlike the two IDs,
				// which are left out when they are 0.
				info.AddValue("SpecificDay", _SpecificDay);
			info.AddValue("EntityChanged", this.EntityChanged);
      this.GetCustomObjectData(info, context);
    }
    #endregion

		public override void LoadFromDataReader(IDataReader dr)
		{
      // Each column is read in its own try block. ScheduleID has no DBNull check, so a null or
      // missing value ends in the catch and the field keeps its previous value.
      try { _SpecificDateID = (int)dr["SpecificDateID"]; } catch { };
      try { _ScheduleID = (int)dr["ScheduleID"]; } catch { };
      // DBNull and SQL Server's minimum datetime both become DateTime.MinValue, so in memory a
      // missing date always has that one value.
      try { _SpecificDay = ((dr["SpecificDay"] != DBNull.Value && ((DateTime)dr["SpecificDay"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value ))  ? (DateTime)dr["SpecificDay"] : DateTime.MinValue); } catch { };
			this.CustomLoadFromReader();
		}

    private DateTime _ScheduleUpdatedTime = DateTime.MinValue;
    public override void ResetRelatedRefreshTimes()
    {
      _ScheduleUpdatedTime = DateTime.MinValue;
      this.ResetCustomRelatedRefreshTimes();
    }

    /// <summary>
    /// Can be assigned only while the key is 0 or below. It bypasses IsEditable and change tracking
    /// and calls OnIdChanged. Any later reassignment throws InvalidRequestException.
    /// </summary>
    public override int ID
		{
			get  { return _SpecificDateID; }
			set  
			{
			if (_SpecificDateID <= 0)
			{
				_SpecificDateID = value;
				OnIdChanged(value);			}
			else
			{
				throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "SpecificDate", "attempt to change ID value");
			}
			}
		}

		public SpecificDate Clone() { return (SpecificDate)base.Clone(); }

		#region ---- Change-Management Methods ----

    public override void ResetChangeFlags()
    {
      _ResetChangeFlags();
			this.ResetCustomChangeFlags();
		}

    private void _ResetChangeFlags()
    {
      EntityChanged = false;
			_SpecificDateIDChanged = false;
			_ScheduleIDChanged = false;
			_SpecificDayChanged = false;
		}
    #endregion


		#region ---- public Fields  ----

		[DataColumn(ColIndex=0,  SqlDataType=SqlDbType.Int,  AllowNull=false,  IsPrimaryKey=true,  IsIdentity=true)]
		public int SpecificDateID
		{
			get  {	return _SpecificDateID;	}
			set
			{
       if (!IsEditable)
         throw new InvalidOperationException("Can't edit item.");
				if (_SpecificDateID != value)
				{
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("SpecificDateID", _SpecificDateID, value);				
          EntityChanged = true;
					_SpecificDateID = value;
					_SpecificDateIDChanged = true;
					OnPropertyChanged("SpecificDateID");
				}
			}
		}

  public bool SpecificDateIDChanged() { return _SpecificDateIDChanged; }

	[DataColumn(ColIndex=1,  SqlDataType=SqlDbType.Int,  AllowNull=false,  ForeignType=typeof(Schedule),  OnUpdate=RelationActions.NoAction,  OnDelete=RelationActions.Cascade)]
		public int ScheduleID
		{
			get  {	return _ScheduleID;	}
			set
			{
       if (!IsEditable)
         throw new InvalidOperationException("Can't edit item.");
				if (_ScheduleID != value)
				{
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("ScheduleID", _ScheduleID, value);				
          EntityChanged = true;
					_ScheduleID = value;
					_ScheduleIDChanged = true;
          // Resetting the refresh time, and for 0 also dropping the cached Schedule, keeps the
          // getter from returning an object for a different or absent ID, since it only reloads
          // for positive IDs.
          _ScheduleUpdatedTime = DateTime.MinValue;
          if (value == 0)
          {
            _Schedule = null;
          }
					OnPropertyChanged("ScheduleID");
				}
			}
		}

  public bool ScheduleIDChanged() { return _ScheduleIDChanged; }

	[ForeignKey("ScheduleID", typeof(Schedule))]
		public Schedule Schedule
		{
      // Reloads from DataStore when a store exists, the ID is positive and CheckEntityChangedTime
      // reports a change since the stored time, which it updates by ref. Otherwise it returns the
      // cached object.
      get
      {
        DateTime tmpTime = _ScheduleUpdatedTime;
        if (DataStore != null && _ScheduleID > 0 && CheckEntityChangedTime<Schedule>(ref tmpTime))
        {
          _Schedule = DataStore.FindEntityByID<Schedule>(_ScheduleID);
          _ScheduleUpdatedTime = tmpTime;
        }
        return _Schedule;
      }
      // Goes through ScheduleID, so the editability check and tracking apply. Null becomes ID 0.
      set
      {
        _Schedule = value;
        ScheduleID = (value == null ? 0 : value.ID);
      }
		}

	[DataColumn(ColIndex=2,  SqlDataType=SqlDbType.DateTime,  AllowNull=false)]
		public DateTime SpecificDay
		{
			get  {	return _SpecificDay;	}
			set
			{
       if (!IsEditable)
         throw new InvalidOperationException("Can't edit item.");
				if (_SpecificDay != value)
				{
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("SpecificDay", _SpecificDay, value);				
          EntityChanged = true;
					_SpecificDay = value;
					_SpecificDayChanged = true;
					OnPropertyChanged("SpecificDay");
				}
			}
		}

  public bool SpecificDayChanged() { return _SpecificDayChanged; }

		#endregion
		#region ---- Misc ----

    /// <summary>
    /// Compares the key, the schedule ID and the day, using DateTime equality for the day. Null or
    /// another type gives false, and custom fields are checked only when includeCustomFields is
    /// true.
    /// </summary>
    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      SpecificDate other = obj as SpecificDate;
			if (other != null)
      {
				bool fieldsEqual = (SpecificDateID == other.SpecificDateID) && (ScheduleID == other.ScheduleID) && (SpecificDay == other.SpecificDay);
        if (!includeCustomFields)
          return fieldsEqual;

        return fieldsEqual && AreCustomFieldsEqual(obj);
      }
      else
        return false;
    }

    #endregion
	}
}
