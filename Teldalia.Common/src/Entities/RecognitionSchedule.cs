/*
 * Holds one row of the RecognitionSchedules table, which ties a Schedule to a Camera through two
 * integer foreign keys under an identity key. Constructors, LoadFromDataReader and deserialization
 * fill the backing fields directly. The property setters are the tracked path: they check
 * IsEditable, record changes, set the per-field flags and EntityChanged, and raise
 * PropertyChanged. The Schedule and Camera properties fetch their entities from DataStore on
 * demand and cache them with a refresh timestamp that ID changes reset. Serialization writes
 * non-zero IDs plus EntityChanged; reading them back clears the flags and then restores
 * EntityChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// GetObjectData and the SerializationInfo constructor define the serialized shape because the
    /// class implements ISerializable.
    /// </summary>
    [Serializable()]
    [TableName("RecognitionSchedules")]
    public class RecognitionSchedule : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        /// <summary>
        /// Type Name used by the framework
        /// This field is auto-generated.
        /// </summary>
        public const string TypeName = "RecognitionSchedule";
        
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
        public RecognitionSchedule()
        {
            // The deserialization constructor does not run this hook; only the two ordinary
            // constructors do.
            CustomConstructor();
        }

		/// <summary>
		/// Creates the entity with its required fields
		/// </summary>
		/// <param name="__ScheduleID">Schedule ID</param>
		/// <param name="__CameraID">Camera ID</param>
        public RecognitionSchedule(int __ScheduleID, int __CameraID)
        {
            CustomConstructor();
            // The IDs bypass the setters, so the new entity reports no changes and raises no
            // notifications.
            _ScheduleID = __ScheduleID;
            _CameraID = __CameraID;
        }

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
        public RecognitionSchedule(SerializationInfo info, StreamingContext context)
        {
            // Entries are collected by name because zero IDs are omitted when writing, so any of
            // the three may be absent.
            Dictionary<string, object> values = new Dictionary<string, object>();
            SerializationEntry entry;

            // copy serialization entries to dictionary
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext())
            {
                entry = enumerator.Current;
                values[entry.Name] = entry.Value;
            }

            // assign serialized fields

			// try to assign a field called RecognitionSchedulesID
            try { if(values.ContainsKey("RecognitionSchedulesID")) _RecognitionSchedulesID = (int) Convert.ChangeType(values["RecognitionSchedulesID"], typeof(int)); } catch { }

			// try to assign a field called ScheduleID
            try { if(values.ContainsKey("ScheduleID")) _ScheduleID = (int) Convert.ChangeType(values["ScheduleID"], typeof(int)); } catch { }

			// try to assign a field called CameraID
            try { if(values.ContainsKey("CameraID")) _CameraID = (int) Convert.ChangeType(values["CameraID"], typeof(int)); } catch { }

            // RestoreCustomObjectData sees every entry, including the three IDs.
            RestoreCustomObjectData(values);

            // reset change flags after deserialization
            ResetChangeFlags();
            // This must follow ResetChangeFlags, which would otherwise leave EntityChanged false.
            // A missing EntityChanged entry throws KeyNotFoundException, because the lookup is
            // unguarded.
            EntityChanged = (bool) Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Serialize the object
        /// </summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">serialization context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // A zero ID is skipped on write and left at 0 on read. For example, an unsaved
            // schedule writes only ScheduleID, CameraID and EntityChanged.
            if (_RecognitionSchedulesID != 0) info.AddValue("RecognitionSchedulesID", _RecognitionSchedulesID);
            if (_ScheduleID != 0) info.AddValue("ScheduleID", _ScheduleID);
            if (_CameraID != 0) info.AddValue("CameraID", _CameraID);
            info.AddValue("EntityChanged", EntityChanged);
            // Custom entries follow the standard ones.
            GetCustomObjectData(info, context);
        }

		#endregion

		#region TeldaliaBase Overrides

        /// <summary>
        /// Loads the entity from a Data Reader
        /// </summary>
        /// <param name="dr">data reader</param>
        public override void LoadFromDataReader(IDataReader dr)
        {
			// assigns RecognitionSchedulesID
			try { _RecognitionSchedulesID = (int) dr["RecognitionSchedulesID"]; } catch {}
			
			// assigns ScheduleID
			try { _ScheduleID = (int) dr["ScheduleID"]; } catch {}
			
			// assigns CameraID
			try { _CameraID = (int) dr["CameraID"]; } catch {}
			

            // Each column is cast straight to int. A missing column or a DBNull value throws
            // inside its try and leaves that field unchanged. The custom hook runs after all three
            // fields are set, and no change flags are touched.
            CustomLoadFromReader();
        }

        /// <summary>
        /// Resets related entities refresh times
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            // Both timestamps return to MinValue, the value the ID setters also use, so both
            // getters re-check on next access.
            _ScheduleUpdatedTime = DateTime.MinValue;
            _CameraUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// Unique ID of this object
        /// </summary>
        public override int ID
        {
            get { return _RecognitionSchedulesID; }

            set 
            {
                // The key can be set once, while it is still zero or negative. For example, 0 → 17
                // succeeds but 17 → 18 throws. Unlike the RecognitionSchedulesID setter, this path
                // skips IsEditable, tracking and the changed flag, and calls OnIdChanged instead.
                if (_RecognitionSchedulesID > 0)
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "RecognitionSchedule", "attempt to change ID value");
                _RecognitionSchedulesID = value;
                OnIdChanged(value);
            }
        }

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        public new RecognitionSchedule Clone()
        {
            // This is a typed wrapper that hides the base Clone so callers need no cast.
            return (RecognitionSchedule)base.Clone();
        }
        
        /// <summary>
        /// Reset change flags on persisted properties
        /// </summary>
        public override void ResetChangeFlags()
        {
            // The generated flags are cleared before the custom hook runs.
            _ResetChangeFlags();

            ResetCustomChangeFlags();
        }

        // Reset change flags on persisted properties
        void _ResetChangeFlags()
        {
            EntityChanged = false;
			_RecognitionSchedulesIDChanged = false;
			_ScheduleIDChanged = false;
			_CameraIDChanged = false;
        }

		#endregion
        
        #region Public Properties

		/// <summary>
		/// This is the identity primary key at column index 0.
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey=true, IsIdentity=true)]
		public int RecognitionSchedulesID
		{
		    get { return _RecognitionSchedulesID; }
		    set
		    {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
		        // An equal value is a no-op. Otherwise the old and new values are tracked before
		        // the overwrite, and PropertyChanged fires last, after the field and flags are
		        // updated.
		        if(_RecognitionSchedulesID != value)
		        {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("RecognitionSchedulesID", _RecognitionSchedulesID, value);

		            EntityChanged = true;
		            _RecognitionSchedulesID = value;
		            _RecognitionSchedulesIDChanged = true;
					OnPropertyChanged("RecognitionSchedulesID");
		        }
		    }
		}
		/// <summary>
		/// Set only by the setter above and cleared only by ResetChangeFlags.
		/// </summary>
		bool _RecognitionSchedulesIDChanged = false;

		public bool RecognitionSchedulesIDChanged() { return _RecognitionSchedulesIDChanged; }

		/// <summary>
		/// This is a required foreign key to Schedule. Unlike the image links, deleting the
		/// Schedule does not cascade here.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Schedule), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int ScheduleID
		{
		    get { return _ScheduleID; }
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
					// The new ID is re-checked on the next Schedule read. ID 0 clears the cache,
					// while a non-zero ID keeps the old object until a reload replaces it.
					_ScheduleUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Schedule = null;
                    OnPropertyChanged("ScheduleID");
                }
            }
		}
		bool _ScheduleIDChanged = false;

		public bool ScheduleIDChanged() { return _ScheduleIDChanged; }


        /// <summary>
        /// This is MinValue until the first load or after any invalidation.
        /// </summary>
        DateTime _ScheduleUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// The cached Schedule is not serialized and is null after deserialization until the getter
        /// reloads it.
        /// </summary>
        [NonSerialized()]
		Schedule _Schedule;

        [ForeignKey("ScheduleID", typeof(Schedule))]
		public Schedule Schedule
		{
		    get
		    {
                DateTime currentCheckTime = _ScheduleUpdatedTime;
                // A reload needs a DataStore, a positive ScheduleID, and a true result from
                // CheckEntityChangedTime. Only then is the timestamp it produced stored; otherwise
                // the cached Schedule is returned unchanged, possibly null.
                if (DataStore != null && _ScheduleID > 0 && this.CheckEntityChangedTime<Schedule>(ref currentCheckTime))
                {
                    _Schedule = DataStore.FindEntityByID<Schedule>(_ScheduleID);
                    _ScheduleUpdatedTime = currentCheckTime;
                }
		        return _Schedule;
		    }
		    set 
            { 
                // The object is cached before ScheduleID is set, so an edit-guard exception leaves
                // the new object in place. Null becomes ID 0, and an unchanged ID skips the flags.
                _Schedule = value;
                ScheduleID = value == null ? 0 : value.ID; 
            }
		}

		/// <summary>
		/// This is a required foreign key to Camera with no cascading delete.
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Camera), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int CameraID
		{
		    get { return _CameraID; }
		    set
		    {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_CameraID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("CameraID", _CameraID, value);

                    EntityChanged = true;
                    _CameraID = value;
                    _CameraIDChanged = true;
					// The same invalidation rule applies as for ScheduleID.
					_CameraUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Camera = null;
                    OnPropertyChanged("CameraID");
                }
            }
		}
		bool _CameraIDChanged = false;

		public bool CameraIDChanged() { return _CameraIDChanged; }


        DateTime _CameraUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
		Camera _Camera;

        [ForeignKey("CameraID", typeof(Camera))]
		public Camera Camera
		{
		    get
		    {
                DateTime currentCheckTime = _CameraUpdatedTime;
                // This follows the same load-and-cache rule as the Schedule getter.
                if (DataStore != null && _CameraID > 0 && this.CheckEntityChangedTime<Camera>(ref currentCheckTime))
                {
                    _Camera = DataStore.FindEntityByID<Camera>(_CameraID);
                    _CameraUpdatedTime = currentCheckTime;
                }
		        return _Camera;
		    }
		    set 
            { 
                _Camera = value;
                // Routing through CameraID applies the edit guard, tracking and flags; null maps
                // to 0.
                CameraID = value == null ? 0 : value.ID; 
            }
		}

        #endregion

        #region Instance Variables

		/// <summary>
		/// These fields are written directly by the constructors, the reader load, deserialization
		/// and ID.
		/// </summary>
		int _RecognitionSchedulesID;

		int _ScheduleID;

		int _CameraID;

        #endregion

        /// <summary>
        /// Equality covers the three IDs only, and null or a non-RecognitionSchedule returns false.
        /// Custom fields are compared only when includeCustomFields is true and the IDs match.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            RecognitionSchedule other = obj as RecognitionSchedule;
            if (other != null)
            {
                if (RecognitionSchedulesID == other.RecognitionSchedulesID && ScheduleID == other.ScheduleID && CameraID == other.CameraID)
                {
                    if (!includeCustomFields)
                        return true;
                    else
                        return AreCustomFieldsEqual(obj);
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Gets the type (class name) of this entity
        /// </summary>
        public override EntityType EntityType
        {
            // This returns the same RecognitionSchedule value for every instance.
            get { return Teldalia.Common.Entities.EntityType.RecognitionSchedule; }
        }
    }
}
