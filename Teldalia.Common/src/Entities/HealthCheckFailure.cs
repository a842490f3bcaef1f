/*
 * Holds one row of the HealthCheckFailures table: an identity key, three optional status IDs and
 * the failure time. Rows come in through LoadFromDataReader or the serialization constructor,
 * which write the backing fields directly so no setter-side tracking fires. Edits go through the
 * property setters, which check IsEditable, record the old and new values, set EntityChanged and a
 * per-field flag, and raise PropertyChanged. Each status ID has a matching object property that
 * reads the related entity from DataStore and caches it with a timestamp; changing an ID clears
 * that timestamp. A value of 0 means "no related entity" throughout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;

using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Only the values that GetObjectData writes are serialized; the cached related-entity objects
    /// are not part of the stream.
    /// </summary>
    [Serializable]
    [TableName("HealthCheckFailures")]
    [LogTable]
    public class HealthCheckFailure : TeldaliaBase, INotifyPropertyChanged, ISerializable

    {
    #region Static members
        public const string TypeName = "HealthCheckFailure";

    #endregion
        #region Base class properties

        public override EntityType EntityType
        {
            get
            {
                
                return EntityType.HealthCheckFailure;
            }
        }

        #endregion
        #region Constructors

        public HealthCheckFailure()
        {
            CustomConstructor();
        }
        


        /// <summary>
        /// A null ID becomes 0, the value the rest of the class treats as "no related entity":
        /// (null, 5, null, t) gives 0, 5, 0 and t. Fields are set directly, so no change flags or
        /// PropertyChanged events result.
        /// </summary>
        public HealthCheckFailure(int? __RecordingStatusID, int? __SignalStatusID, int? __StorageStatusID, DateTime __DateTimeFailure)
        {
            CustomConstructor();
            _RecordingStatusID = (int)((__RecordingStatusID == null) ? 0 : __RecordingStatusID);
            _SignalStatusID = (int)((__SignalStatusID == null) ? 0 : __SignalStatusID);
            _StorageStatusID = (int)((__StorageStatusID == null) ? 0 : __StorageStatusID);
            _DateTimeFailure = __DateTimeFailure;
        }
#region Serialization constructor and GetObjectData

    // The special constructor is used to deserialize values.
        public HealthCheckFailure(SerializationInfo info, StreamingContext context)
        {
            // The entries are copied into a dictionary so each name can be tested with
            // ContainsKey. Names can be absent because GetObjectData omits zero IDs.
            Dictionary<string, object> serializationEntries = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                serializationEntries[entry.Name] = entry.Value;
            }

            // Each field has its own try, so a value that fails to convert leaves only that field
            // at its default and the rest are still read.
            try
            {

                if (serializationEntries.ContainsKey("HealthCheckFailureID"))
                {
                    _HealthCheckFailureID = (int)Convert.ChangeType(serializationEntries["HealthCheckFailureID"], typeof(int));
                }
            }
            catch{}

            try
            {

                if (serializationEntries.ContainsKey("RecordingStatusID"))
                {
                    _RecordingStatusID = (int)Convert.ChangeType(serializationEntries["RecordingStatusID"], typeof(int));
                }
            }
            catch{}

            try
            {

                if (serializationEntries.ContainsKey("SignalStatusID"))
                {
                    _SignalStatusID = (int)Convert.ChangeType(serializationEntries["SignalStatusID"], typeof(int));
                }
            }
            catch{}

            try
            {

                if (serializationEntries.ContainsKey("StorageStatusID"))
                {
                    _StorageStatusID = (int)Convert.ChangeType(serializationEntries["StorageStatusID"], typeof(int));
                }
            }
            catch{}

            try
            {

                if (serializationEntries.ContainsKey("DateTimeFailure"))
                {
                    // Convert.ChangeType turns the stored object back into a DateTime. If the
                    // entry is missing or cannot be converted, the field keeps default(DateTime).
                    _DateTimeFailure = (DateTime)Convert.ChangeType(serializationEntries["DateTimeFailure"], typeof(DateTime));
                }
            }
            catch{}
            // Runs before the flags are reset, so whatever the custom restore changes also counts
            // as unchanged.
            RestoreCustomObjectData(serializationEntries);
            // The flags are reset after the restore, so that the restored values count as
            // unchanged; EntityChanged is copied from the stream after the reset.
            ResetChangeFlags();
            // Unlike the other entries, this one is read without ContainsKey, so the stream must
            // contain EntityChanged. GetObjectData always writes it.
            EntityChanged = (bool)Convert.ChangeType(serializationEntries["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Zero IDs are left out. The constructor then finds no entry and leaves the field at 0, so
        /// a round trip keeps the value. DateTimeFailure and EntityChanged are always written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_HealthCheckFailureID != 0) info.AddValue("HealthCheckFailureID", _HealthCheckFailureID);
            if (_RecordingStatusID != 0) info.AddValue("RecordingStatusID", _RecordingStatusID);
            if (_SignalStatusID != 0) info.AddValue("SignalStatusID", _SignalStatusID);
            if (_StorageStatusID != 0) info.AddValue("StorageStatusID", _StorageStatusID);
            info.AddValue("DateTimeFailure", _DateTimeFailure);
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }
        #endregion

        #endregion
        #region ILoadable members

        /// <summary>
        /// Each column is read in its own try, so a missing column or a value of another type
        /// leaves that field unchanged. A DBNull status ID becomes 0. Change flags are not touched
        /// here.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
            _HealthCheckFailureID = (int)dr["HealthCheckFailureID"];
            }catch{};
            try
            {
						_RecordingStatusID = (dr["RecordingStatusID"] == DBNull.Value) ? 0 : (int)dr["RecordingStatusID"];
            }catch{};
            try
            {
						_SignalStatusID = (dr["SignalStatusID"] == DBNull.Value) ? 0 : (int)dr["SignalStatusID"];
            }catch{};
            try
            {
						_StorageStatusID = (dr["StorageStatusID"] == DBNull.Value) ? 0 : (int)dr["StorageStatusID"];
            }catch{};
            try
            {
						// Both NULL and SQL's lowest datetime (SqlDateTime.MinValue) load as
						// DateTime.MinValue. When the value is DBNull, the || stops before the
						// DateTime cast is attempted.
						_DateTimeFailure = ((dr["DateTimeFailure"] == DBNull.Value) || ((DateTime)dr["DateTimeFailure"] == SqlDateTime.MinValue.Value)) ? DateTime.MinValue : (DateTime)dr["DateTimeFailure"];
            }catch{};
            CustomLoadFromReader();
        }
	
        #endregion

        #region Refresh members
        /// <summary>
        /// Sets each related-entity timestamp back to DateTime.MinValue, the same value the ID
        /// setters use when an ID changes. The getters pass this timestamp to
        /// CheckEntityChangedTime.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
		    _RecordingStatusUpdatedTime = DateTime.MinValue;
		    _SignalStatusUpdatedTime = DateTime.MinValue;
		    _StorageStatusUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }
        #endregion
	    #region IEntity Members

        /// <summary>
        /// The ID can be assigned only while the current key is 0 or negative. Setting 42 on a new
        /// entity stores it and calls OnIdChanged(42); a later set to 43 throws. Unlike the
        /// HealthCheckFailureID property, this path skips IsEditable and the change flags.
        /// </summary>
        override public int ID
        {
            get
            {
                return _HealthCheckFailureID;
            }
            set
            {
			    if (_HealthCheckFailureID <= 0)
			    {
				    _HealthCheckFailureID = value;
				    this.OnIdChanged(value);
			    }
                else
			    {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "HealthCheckFailure", "attempt to change ID value");
			    }
            }

        }

		#endregion

		#region IClonable Members

		/// <summary>
		/// Hides the base Clone so callers get a typed copy; the cast relies on base.Clone
		/// returning this runtime type.
		/// </summary>
		public new HealthCheckFailure Clone()
		{
			return (HealthCheckFailure)base.Clone();
		}

        #endregion
    #region Change tracking methods

        /// <summary>
        /// This class's own flags are cleared first, then ResetCustomChangeFlags clears any added
        /// ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
                    _ResetChangeFlags();
                    this.ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
                // EntityChanged is cleared along with the per-field flags, so after a reset the
                // entity reports no changes at all.
                EntityChanged = false;
			_HealthCheckFailureIDChanged = false;
			_RecordingStatusIDChanged = false;
			_SignalStatusIDChanged = false;
			_StorageStatusIDChanged = false;
			_DateTimeFailureChanged = false;
        }


	    #endregion
    #region Entity properties

        #region HealthCheckFailureID property
	    private int _HealthCheckFailureID;
	    private bool _HealthCheckFailureIDChanged;

        /// <summary>
        /// Identity primary key. This setter, unlike ID, lets an editable entity change the key at
        /// any time and marks it as changed.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
	    public int HealthCheckFailureID
	    {
		    get { return _HealthCheckFailureID; }
		    set
		    {
                // Every setter checks IsEditable first and throws before anything is modified.
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
			    // Assigning the current value is a no-op: no flag is set and no event is raised.
			    if(_HealthCheckFailureID != value)
			    {
                    if (IsTrackingFieldChanges)
                    {
				        // The old value is recorded before the field is overwritten, so the
				        // tracker receives both the old and the new value.
				        TrackFieldValueChange("HealthCheckFailureID", _HealthCheckFailureID, value);
                    }
				    EntityChanged = true;
				    _HealthCheckFailureID = value;
				    _HealthCheckFailureIDChanged = true;
				    OnPropertyChanged("HealthCheckFailureID");
			    }
		    }
	    }
	
	    public bool HealthCheckFailureIDChanged()
	    {
		    return _HealthCheckFailureIDChanged;
	    }
	    #endregion

        #region RecordingStatusID property
	    private int _RecordingStatusID;
	    private bool _RecordingStatusIDChanged;
        [NonSerialized]
        private RecordingStatus _RecordingStatus;
	    /// <summary>
	    /// Holds the value CheckEntityChangedTime last returned for the cached RecordingStatus.
	    /// DateTime.MinValue means no time has been recorded yet.
	    /// </summary>
	    private DateTime _RecordingStatusUpdatedTime = DateTime.MinValue;

        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(RecordingStatus), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
	    public int RecordingStatusID
	    {
		    get { return _RecordingStatusID; }
		    set
		    {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
			    if(_RecordingStatusID != value)
			    {
                    if (IsTrackingFieldChanges)
                    {
				        TrackFieldValueChange("RecordingStatusID", _RecordingStatusID, value);
                    }
				    EntityChanged = true;
				    _RecordingStatusID = value;
				    _RecordingStatusIDChanged = true;
                    // Clearing the timestamp ties the next getter call to the new ID and not to
                    // the timestamp of the old one.
                    _RecordingStatusUpdatedTime = DateTime.MinValue;
				    // The cached object is dropped only when the ID becomes 0. For a new nonzero
				    // ID, the old object stays cached until the getter loads it again.
				    if(value == 0)
				    {
					    _RecordingStatus = null;
				    }
				    OnPropertyChanged("RecordingStatusID");
			    }
		    }
	    }
	
	    public bool RecordingStatusIDChanged()
	    {
		    return _RecordingStatusIDChanged;
	    }


	    [ForeignKey("RecordingStatusID", typeof(RecordingStatus))]
	    public RecordingStatus RecordingStatus
	    {
		    get
		    {
			    // The timestamp is copied and passed by ref. A reload happens only when DataStore
			    // is set, the ID is positive and CheckEntityChangedTime returns true; the updated
			    // time is then stored. Otherwise the cached value, which may be null, is returned.
			    DateTime entityModifiedTime = this._RecordingStatusUpdatedTime;
                if ((DataStore != null) && (_RecordingStatusID > 0) && CheckEntityChangedTime<RecordingStatus>(ref entityModifiedTime))
			    {
				    _RecordingStatus = DataStore.FindEntityByID<RecordingStatus>(_RecordingStatusID);
				    _RecordingStatusUpdatedTime = entityModifiedTime;
			    }
			    return _RecordingStatus;
		    }
		    set
		    {
			    // A null value maps to ID 0, which also clears the cache through the ID setter.
			    // Otherwise the entity's ID is copied, going through the same IsEditable check and
			    // change tracking as a direct ID assignment.
			    this._RecordingStatus = value;
			    this.RecordingStatusID = value == null ? 0 : value.ID;
		    }
	    }
	    #endregion

        #region SignalStatusID property
	    private int _SignalStatusID;
	    private bool _SignalStatusIDChanged;
        [NonSerialized]
        private SignalStatus _SignalStatus;
	    private DateTime _SignalStatusUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Works the same way as RecordingStatusID, for SignalStatus.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(SignalStatus), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
	    public int SignalStatusID
	    {
		    get { return _SignalStatusID; }
		    set
		    {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
			    if(_SignalStatusID != value)
			    {
                    if (IsTrackingFieldChanges)
                    {
				        TrackFieldValueChange("SignalStatusID", _SignalStatusID, value);
                    }
				    EntityChanged = true;
				    _SignalStatusID = value;
				    _SignalStatusIDChanged = true;
                    _SignalStatusUpdatedTime = DateTime.MinValue;
				    if(value == 0)
				    {
					    _SignalStatus = null;
				    }
				    OnPropertyChanged("SignalStatusID");
			    }
		    }
	    }
	
	    public bool SignalStatusIDChanged()
	    {
		    return _SignalStatusIDChanged;
	    }


	    /// <summary>
	    /// Loads and caches SignalStatus the same way the RecordingStatus getter does, keyed by
	    /// _SignalStatusID and _SignalStatusUpdatedTime.
	    /// </summary>
	    [ForeignKey("SignalStatusID", typeof(SignalStatus))]
	    public SignalStatus SignalStatus
	    {
		    get
		    {
			    DateTime entityModifiedTime = this._SignalStatusUpdatedTime;
                if ((DataStore != null) && (_SignalStatusID > 0) && CheckEntityChangedTime<SignalStatus>(ref entityModifiedTime))
			    {
				    _SignalStatus = DataStore.FindEntityByID<SignalStatus>(_SignalStatusID);
				    _SignalStatusUpdatedTime = entityModifiedTime;
			    }
			    return _SignalStatus;
		    }
		    set
		    {
			    this._SignalStatus = value;
			    this.SignalStatusID = value == null ? 0 : value.ID;
		    }
	    }
	    #endregion

        #region StorageStatusID property
	    private int _StorageStatusID;
	    private bool _StorageStatusIDChanged;
        [NonSerialized]
        private StorageStatus _StorageStatus;
	    private DateTime _StorageStatusUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Works the same way as RecordingStatusID, for StorageStatus.
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(StorageStatus), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
	    public int StorageStatusID
	    {
		    get { return _StorageStatusID; }
		    set
		    {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
			    if(_StorageStatusID != value)
			    {
                    if (IsTrackingFieldChanges)
                    {
				        TrackFieldValueChange("StorageStatusID", _StorageStatusID, value);
                    }
				    EntityChanged = true;
				    _StorageStatusID = value;
				    _StorageStatusIDChanged = true;
                    _StorageStatusUpdatedTime = DateTime.MinValue;
				    if(value == 0)
				    {
					    _StorageStatus = null;
				    }
				    OnPropertyChanged("StorageStatusID");
			    }
		    }
	    }
	
	    public bool StorageStatusIDChanged()
	    {
		    return _StorageStatusIDChanged;
	    }


	    /// <summary>
	    /// Loads and caches StorageStatus the same way, keyed by _StorageStatusID and
	    /// _StorageStatusUpdatedTime.
	    /// </summary>
	    [ForeignKey("StorageStatusID", typeof(StorageStatus))]
	    public StorageStatus StorageStatus
	    {
		    get
		    {
			    DateTime entityModifiedTime = this._StorageStatusUpdatedTime;
                if ((DataStore != null) && (_StorageStatusID > 0) && CheckEntityChangedTime<StorageStatus>(ref entityModifiedTime))
			    {
				    _StorageStatus = DataStore.FindEntityByID<StorageStatus>(_StorageStatusID);
				    _StorageStatusUpdatedTime = entityModifiedTime;
			    }
			    return _StorageStatus;
		    }
		    set
		    {
			    this._StorageStatus = value;
			    this.StorageStatusID = value == null ? 0 : value.ID;
		    }
	    }
	    #endregion

        #region DateTimeFailure property
	    private DateTime _DateTimeFailure;
	    private bool _DateTimeFailureChanged;

        /// <summary>
        /// Not nullable. An unset value is default(DateTime), which equals DateTime.MinValue, the
        /// same value a NULL column loads as.
        /// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.DateTime, AllowNull = false)]
	    public DateTime DateTimeFailure
	    {
		    get { return _DateTimeFailure; }
		    set
		    {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
			    if(_DateTimeFailure != value)
			    {
                    if (IsTrackingFieldChanges)
                    {
				        TrackFieldValueChange("DateTimeFailure", _DateTimeFailure, value);
                    }
				    EntityChanged = true;
				    _DateTimeFailure = value;
				    _DateTimeFailureChanged = true;
				    OnPropertyChanged("DateTimeFailure");
			    }
		    }
	    }
	
	    public bool DateTimeFailureChanged()
	    {
		    return _DateTimeFailureChanged;
	    }
	    #endregion


	    #endregion
	    #region Common methods

        /// <summary>
        /// Compares all five mapped values, including the key, through their getters. A null
        /// argument or an object of another type returns false. Custom fields are compared only
        /// when includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            HealthCheckFailure entity = obj as HealthCheckFailure;
            if (entity != null)
            {
                if ((
                    (this.HealthCheckFailureID == entity.HealthCheckFailureID) &&
                    (this.RecordingStatusID == entity.RecordingStatusID) &&
                    (this.SignalStatusID == entity.SignalStatusID) &&
                    (this.StorageStatusID == entity.StorageStatusID) &&
                    (this.DateTimeFailure == entity.DateTimeFailure)))
                {
                    return includeCustomFields ? this.AreCustomFieldsEqual(obj) : true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
               


        /// <summary>
        /// Finds the public property whose name equals relatedEntity.EntityTypeName; for example, a
        /// name of "SignalStatus" selects the SignalStatus property. When no property matches, the
        /// method returns false and changes nothing. A null argument throws on the first line.
        /// </summary>
        public bool SetRelatedEntity<T>(T relatedEntity) where T : TeldaliaBase
        {
            PropertyInfo propInfo = GetType().GetProperty(relatedEntity.EntityTypeName);
            if (propInfo == null)
            {
                return false;
            }
            else
            {
                // All three relations are cleared before the new one is assigned, so only the
                // entity just given remains set.
                this.ResetRelatedEntity();
                propInfo.SetValue(this, relatedEntity, null);
                return true;
            }
        }

        /// <summary>
        /// Each assignment goes through the object setters, so every ID becomes 0. Change flags are
        /// raised for IDs that were nonzero, and a non-editable entity throws.
        /// </summary>
        public void ResetRelatedEntity()
        {
            this.SignalStatus = null;
            this.RecordingStatus = null;
            this.StorageStatus = null;
        }

        #endregion
    }
}
