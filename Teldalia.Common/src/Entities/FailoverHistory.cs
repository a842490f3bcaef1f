/*
 * Holds one failover record between two storage servers, with its start, stop and active times,
 * start and stop reasons, the failed and failover server IDs, and a description, and moves it
 * between memory, the database and a serialization stream. Rows come in through
 * LoadFromDataReader; the streams go out through GetObjectData and come back through the
 * serialization constructor. Every property setter checks IsEditable, records the change through
 * the base class and raises OnPropertyChanged, so the per-field flags and EntityChanged show what
 * differs since the last ResetChangeFlags. The two StorageServer references are looked up lazily
 * from DataStore and cached against a refresh time.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("FailoverHistorys")]
    [LogTable()]
    public class FailoverHistory : TeldaliaBase, ITeldaliaTreeNode, System.Runtime.Serialization.ISerializable
    {
        #region Constructor
        
        /// <summary>
        /// The default constructor leaves every field at its initializer or type default, so the ID
        /// is 0 and Description is string.Empty until a setter or loader runs.
        /// </summary>
        public FailoverHistory()
        {
            CustomConstructor();
        }

        public FailoverHistory(DateTime? __FailoverStartTime, 
			DateTime? __FailoverStopTime, 
			FailStartReasonType? __FailoverStartReason, 
			FailStopReasonType? __FailoverStopReason, 
			DateTime? __FailoverActiveTime, 
			Int32 __FailedSSID, 
			Int32 __FailoverSSID, 
			String __Description)
        {
            // CustomConstructor runs first, so the argument values assigned after it replace
            // anything it may set for these fields. The ID is not taken here and stays 0.
            CustomConstructor();
            // A null time becomes DateTime.MinValue, which is also what LoadFromDataReader uses
            // for a database null.
            _FailoverStartTime = __FailoverStartTime ?? DateTime.MinValue;
			_FailoverStopTime = __FailoverStopTime ?? DateTime.MinValue;
			// GetValueOrDefault turns a null reason into the enum's zero value, which is not
			// necessarily the value LoadFromDataReader picks for a database null.
			_FailoverStartReason = __FailoverStartReason.GetValueOrDefault();
			_FailoverStopReason = __FailoverStopReason.GetValueOrDefault();
			_FailoverActiveTime = __FailoverActiveTime ?? DateTime.MinValue;
			_FailedSSID = __FailedSSID;
			_FailoverSSID = __FailoverSSID;
			_Description = __Description;
        }
        #endregion //Constructor

        #region Serialization Constructor
        /// <summary>
        /// Reads the values that GetObjectData wrote. Because GetObjectData omits a zero ID, zero
        /// server IDs and an empty Description, a missing key must leave the field unchanged. For
        /// example, a record with FailedSSID 0 has no "FailedSSID" entry, so _FailedSSID keeps its
        /// default of 0.
        /// </summary>
        public FailoverHistory(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {     
            // Accumulate serialized values for this class into a hashtable for later use
            Dictionary<String, Object> entries = new Dictionary<string, object>();
            // Copying the entries into a dictionary first lets each field be looked up by name and
            // tested for presence, which SerializationInfo has no direct method for.
            System.Runtime.Serialization.SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while( enumerator.MoveNext() )
            {
                System.Runtime.Serialization.SerializationEntry entry = enumerator.Current;
                entries[entry.Name] = entry.Value;
            }


            // Each field has its own try/catch, so a value that fails Convert.ChangeType leaves
            // only that field at its default while the rest still load.
            try
            {
                if( true == entries.ContainsKey("FailoverHistoryID") )
                    _FailoverHistoryID = (Int32)Convert.ChangeType(entries["FailoverHistoryID"], typeof(Int32));
            }
            catch{}

            try
            {
                if( true == entries.ContainsKey("FailoverStartTime") )
                    _FailoverStartTime = (DateTime)Convert.ChangeType(entries["FailoverStartTime"], typeof(DateTime));
            }
            catch{}

            try
            {
                if( true == entries.ContainsKey("FailoverStopTime") )
                    _FailoverStopTime = (DateTime)Convert.ChangeType(entries["FailoverStopTime"], typeof(DateTime));
            }
            catch{}

            try
            {
                if( true == entries.ContainsKey("FailoverStartReason") )
                    _FailoverStartReason = (FailStartReasonType)Convert.ChangeType(entries["FailoverStartReason"], typeof(FailStartReasonType));
            }
            catch{}

            try
            {
                if( true == entries.ContainsKey("FailoverStopReason") )
                    _FailoverStopReason = (FailStopReasonType)Convert.ChangeType(entries["FailoverStopReason"], typeof(FailStopReasonType));
            }
            catch{}

            try
            {
                if( true == entries.ContainsKey("FailoverActiveTime") )
                    _FailoverActiveTime = (DateTime)Convert.ChangeType(entries["FailoverActiveTime"], typeof(DateTime));
            }
            catch{}

            try
            {
                if( true == entries.ContainsKey("FailedSSID") )
                    _FailedSSID = (Int32)Convert.ChangeType(entries["FailedSSID"], typeof(Int32));
            }
            catch{}

            try
            {
                if( true == entries.ContainsKey("FailoverSSID") )
                    _FailoverSSID = (Int32)Convert.ChangeType(entries["FailoverSSID"], typeof(Int32));
            }
            catch{}

            try
            {
                if( true == entries.ContainsKey("Description") )
                    _Description = (string)Convert.ChangeType(entries["Description"], typeof(string));
            }
            catch{}


            // Unlike the fields above, this read has no presence check or catch, so every stream
            // must carry an "EntityChanged" entry, as GetObjectData always writes one.
            EntityChanged = (bool)Convert.ChangeType(entries["EntityChanged"], typeof(bool));
            
            // Lets the custom part of the class read any extra entries that GetCustomObjectData
            // added to the same stream.
            RestoreCustomObjectData(entries);

            // Runs last, after every field has been assigned. It clears all per-field flags and
            // EntityChanged, so the object comes out of deserialization with no pending field
            // changes recorded. EntityChanged is then restored from the stream.
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(entries["EntityChanged"], typeof(bool));
        }
        #endregion //Serialization Constructor

        #region ISerializable Interface

        /// <summary>
        /// Writes each persisted field under its property name. Zero IDs and an empty Description
        /// are skipped to keep the stream small; the serialization constructor restores them
        /// through its field defaults. The cached StorageServer objects and their refresh times are
        /// not written.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if( _FailoverHistoryID != 0 )
                info.AddValue("FailoverHistoryID", _FailoverHistoryID);

            info.AddValue("FailoverStartTime", _FailoverStartTime);

            info.AddValue("FailoverStopTime", _FailoverStopTime);

            info.AddValue("FailoverStartReason", _FailoverStartReason);

            info.AddValue("FailoverStopReason", _FailoverStopReason);

            info.AddValue("FailoverActiveTime", _FailoverActiveTime);

            if( _FailedSSID != 0 )
                info.AddValue("FailedSSID", _FailedSSID);

            if( _FailoverSSID != 0 )
                info.AddValue("FailoverSSID", _FailoverSSID);

            // This compares against string.Empty only, so a null Description is still written,
            // with a null value.
            if( _Description != string.Empty )
                info.AddValue("Description", _Description);


            // Always written, because the serialization constructor reads this key without
            // checking that it exists.
            info.AddValue("EntityChanged", EntityChanged);

            GetCustomObjectData(info, context);
        }

        #endregion //ISerializable Interface

        #region LoadFromDataReader
        /// <summary>
        /// Each column is read in its own try/catch, so a missing column or a failed cast leaves
        /// that field with whatever value it already held instead of stopping the load.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            // In our data model, null value for String object are stored as DBNull.Value in the actual
            // database. In general there is no point to keep empty string or null values in the database 
            // that causes unnecessary performance issue. Therefore, when DataReader is loaded these DBNull.Value
            // are reverted back into our convention for empty string value which is string.Empty.
            // DBNull.Value and the SQL minimum date are read back as DateTime.MinValue.

            try
            {
			    // A null in this column fails the cast and is swallowed, leaving the ID unchanged.
			    _FailoverHistoryID = (Int32)dr["FailoverHistoryID"];
            }
            catch{}

            try
            {
			    // The value is checked for DBNull before the DateTime cast, so a null reaches
			    // DateTime.MinValue and not the catch.
			    _FailoverStartTime = (dr["FailoverStartTime"] == DBNull.Value || (DateTime)dr["FailoverStartTime"] == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? DateTime.MinValue : (DateTime)dr["FailoverStartTime"];
            }
            catch{}

            try
            {
			    _FailoverStopTime = (dr["FailoverStopTime"] == DBNull.Value || (DateTime)dr["FailoverStopTime"] == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? DateTime.MinValue : (DateTime)dr["FailoverStopTime"];
            }
            catch{}

            try
            {
			    // A database null maps to Unspecific here, while the stop reason below maps a null
			    // to Unknown.
			    _FailoverStartReason = dr["FailoverStartReason"] == DBNull.Value ? FailStartReasonType.Unspecific : (FailStartReasonType)dr["FailoverStartReason"];
            }
            catch{}

            try
            {
			    _FailoverStopReason = dr["FailoverStopReason"] == DBNull.Value ? FailStopReasonType.Unknown : (FailStopReasonType)dr["FailoverStopReason"];
            }
            catch{}

            try
            {
			    _FailoverActiveTime = (dr["FailoverActiveTime"] == DBNull.Value || (DateTime)dr["FailoverActiveTime"] == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? DateTime.MinValue : (DateTime)dr["FailoverActiveTime"];
            }
            catch{}

            try
            {
			    // There is no DBNull branch for the server IDs; the column is declared AllowNull =
			    // false, and a null would fail the cast and keep the previous value.
			    _FailedSSID = (Int32)dr["FailedSSID"];
            }
            catch{}

            try
            {
			    _FailoverSSID = (Int32)dr["FailoverSSID"];
            }
            catch{}

            try
            {
			    _Description = dr["Description"] == DBNull.Value ? string.Empty : (String)dr["Description"];
            }
            catch{}


            // Runs after every column has been read, so the custom loading code sees the final
            // field values.
            CustomLoadFromReader();
        }
        #endregion //LoadFromDataReader

        #region ResetRelatedRefreshTimes and Other custom functions
        /// <summary>
        /// Clears both cached refresh times that the FailedSS and FailoverSS getters pass to
        /// CheckEntityChangedTime, so the next read compares against DateTime.MinValue rather than
        /// the time of the last lookup.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _FailedSSUpdatedTime = DateTime.MinValue;
            _FailoverSSUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }
        
        /// <summary>
        /// Base-class ID view of FailoverHistoryID. Unlike the FailoverHistoryID setter, it sets
        /// neither EntityChanged nor a change flag and does not check IsEditable.
        /// </summary>
        public override int ID
		{
			get
			{
				return _FailoverHistoryID;
			}
			set
			{
                // The ID may only be set while it is unassigned (zero or negative). For example,
                // an ID of 0 accepts 42 and calls OnIdChanged(42), and a second set to 43 throws.
                if (_FailoverHistoryID <= 0)
                {
				    _FailoverHistoryID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "FailoverHistory", "attempt to change ID value");
                }
			}
		}

        /// <summary>
        /// Narrows the base-class copy to this type; how deep the copy goes depends on the base
        /// Clone.
        /// </summary>
        public FailoverHistory Clone()
        {
            return (FailoverHistory)base.Clone();
        }

        /// <summary>
        /// Clears this class's flags first and then the custom ones, and is also called at the end
        /// of deserialization.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        /// <summary>
        /// Clears EntityChanged and the nine per-field flags; the cached server objects and refresh
        /// times are left as they are.
        /// </summary>
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _FailoverHistoryIDChanged = false;
            _FailoverStartTimeChanged = false;
            _FailoverStopTimeChanged = false;
            _FailoverStartReasonChanged = false;
            _FailoverStopReasonChanged = false;
            _FailoverActiveTimeChanged = false;
            _FailedSSIDChanged = false;
            _FailoverSSIDChanged = false;
            _DescriptionChanged = false;
        }
        #endregion

        #region ITeldaliaTreeNode Interface

        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.FailoverHistory;
        }

        /// <summary>
        /// The image type is the same value as the node type, so tree views draw every record with
        /// one image.
        /// </summary>
        public TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.FailoverHistory;
        }

        /// <summary>
        /// The tree label is the Description, so a record with an empty description shows an empty
        /// label.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return Description;
            }
        }

        /// <summary>
        /// Stays null until a caller assigns a list; nothing in this class fills it.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes = null;
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return childNodes;
            }
            set
            {
                childNodes = value;
            }
        }

        #endregion //ITeldaliaTreeNode Interface

        // methods that allows us to find fk. name when only have fk. id

        public string FailedServerName
        {
            // Looks the failed server up in DataStore on every read, bypassing the FailedSS cache,
            // and returns string.Empty when there is no store or no server with that ID.
            get
            {
                if (null == DataStore)
                {
                    return string.Empty;
                }
                StorageServer FailedServer = DataStore.FindEntityByID<StorageServer>(this.FailedSSID);
                if (FailedServer != null)
                {
                    return FailedServer.Name;
                }
                return string.Empty;
            }
        }


        public override EntityType EntityType
		{
			get
			{
				return EntityType.FailoverHistory;
			}
		}
		public const string TypeName = "FailoverHistory";
		/// <summary>
		/// Matches the FieldLength of the Description column; the Description setter does not
		/// enforce it.
		/// </summary>
		public const int MaxLengthDescription = 255;

		#region Private Variables

        /// <summary>
        /// Each persisted field has a matching flag that its setter sets and _ResetChangeFlags
        /// clears.
        /// </summary>
        private Int32 _FailoverHistoryID;
        private bool _FailoverHistoryIDChanged = false;
        private DateTime _FailoverStartTime;
        private bool _FailoverStartTimeChanged = false;
        private DateTime _FailoverStopTime;
        private bool _FailoverStopTimeChanged = false;
        private FailStartReasonType _FailoverStartReason;
        private bool _FailoverStartReasonChanged = false;
        private FailStopReasonType _FailoverStopReason;
        private bool _FailoverStopReasonChanged = false;
        private DateTime _FailoverActiveTime;
        private bool _FailoverActiveTimeChanged = false;
        private Int32 _FailedSSID;
        private bool _FailedSSIDChanged = false;
        /// <summary>
        /// The cached server objects and their refresh times are rebuilt on demand, not persisted;
        /// after deserialization the initializers leave them null and DateTime.MinValue.
        /// </summary>
        [NonSerialized]
        private StorageServer _FailedSS = null;
        [NonSerialized]
        private DateTime _FailedSSUpdatedTime = DateTime.MinValue;
        private Int32 _FailoverSSID;
        private bool _FailoverSSIDChanged = false;
        [NonSerialized]
        private StorageServer _FailoverSS = null;
        [NonSerialized]
        private DateTime _FailoverSSUpdatedTime = DateTime.MinValue;
        private String _Description = string.Empty;
        private bool _DescriptionChanged = false;
		#endregion //Private Variables


		#region FailoverHistoryID - primary key
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public Int32 FailoverHistoryID
		{
			get
			{
                return _FailoverHistoryID;
			}
			set
			{
                // The editable check comes before the equality test, so even assigning the current
                // value throws when the item is not editable.
                if(IsEditable == false)
                {
				    throw new System.InvalidOperationException("Can't edit item.");
                }

                // Assigning an equal value is a no-op: no tracking, no flag, no event.
                if (_FailoverHistoryID != value)
                {
                    // The old value is passed to TrackFieldValueChange before the field is
                    // overwritten, so the change log can record both sides.
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FailoverHistoryID", _FailoverHistoryID, value);
        
                    this.EntityChanged = true;
				    _FailoverHistoryID = value;
				    _FailoverHistoryIDChanged = true;
				    // The event is raised last, so listeners read the new value and see the flags
				    // already set.
				    OnPropertyChanged("FailoverHistoryID");
                }
			}
		}

		public bool FailoverHistoryIDChanged()
		{
			return _FailoverHistoryIDChanged;
		}
		#endregion

		#region FailoverStartTime

		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
		public DateTime FailoverStartTime
		{
			get
			{
                return _FailoverStartTime;
			}
			set
			{
                if(IsEditable == false)
                {
				    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (_FailoverStartTime != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FailoverStartTime", _FailoverStartTime, value);
        
                    this.EntityChanged = true;
				    _FailoverStartTime = value;
				    _FailoverStartTimeChanged = true;
				    OnPropertyChanged("FailoverStartTime");
                }
			}
		}
		public bool FailoverStartTimeChanged()
		{
			return _FailoverStartTimeChanged;
		}
		#endregion

		#region FailoverStopTime

		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
		public DateTime FailoverStopTime
		{
			get
			{
                return _FailoverStopTime;
			}
			set
			{
                if(IsEditable == false)
                {
				    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (_FailoverStopTime != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FailoverStopTime", _FailoverStopTime, value);
        
                    this.EntityChanged = true;
				    _FailoverStopTime = value;
				    _FailoverStopTimeChanged = true;
				    OnPropertyChanged("FailoverStopTime");
                }
			}
		}

		public bool FailoverStopTimeChanged()
		{
			return _FailoverStopTimeChanged;
		}
		#endregion

		#region FailoverStartReason

		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public FailStartReasonType FailoverStartReason
		{
			get
			{
                return _FailoverStartReason;
			}
			set
			{
                if(IsEditable == false)
                {
				    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (_FailoverStartReason != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FailoverStartReason", _FailoverStartReason, value);
        
                    this.EntityChanged = true;
				    _FailoverStartReason = value;
				    _FailoverStartReasonChanged = true;
				    OnPropertyChanged("FailoverStartReason");
                }
			}
		}

		public bool FailoverStartReasonChanged()
		{
			return _FailoverStartReasonChanged;
		}
		#endregion

		#region FailoverStopReason

		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public FailStopReasonType FailoverStopReason
		{
			get
			{
                return _FailoverStopReason;
			}
			set
			{
                if(IsEditable == false)
                {
				    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (_FailoverStopReason != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FailoverStopReason", _FailoverStopReason, value);
        
                    this.EntityChanged = true;
				    _FailoverStopReason = value;
				    _FailoverStopReasonChanged = true;
				    OnPropertyChanged("FailoverStopReason");
                }
			}
		}

		public bool FailoverStopReasonChanged()
		{
			return _FailoverStopReasonChanged;
		}
		#endregion

		#region FailoverActiveTime

		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
		public DateTime FailoverActiveTime
		{
			get
			{
                return _FailoverActiveTime;
			}
			set
			{
                if(IsEditable == false)
                {
				    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (_FailoverActiveTime != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FailoverActiveTime", _FailoverActiveTime, value);
        
                    this.EntityChanged = true;
				    _FailoverActiveTime = value;
				    _FailoverActiveTimeChanged = true;
				    OnPropertyChanged("FailoverActiveTime");
                }
			}
		}

		public bool FailoverActiveTimeChanged()
		{
			return _FailoverActiveTimeChanged;
		}
		#endregion

		#region FailedSSID
 
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(StorageServer), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public Int32 FailedSSID
		{
			get
			{
                return _FailedSSID;
			}
			set
			{
                if(IsEditable == false)
                {
				    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (_FailedSSID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FailedSSID", _FailedSSID, value);
        
                    this.EntityChanged = true;
				    _FailedSSID = value;
				    _FailedSSIDChanged = true;
                    // A new ID puts the refresh time back to MinValue so the cached StorageServer
                    // is looked up again, and a zero ID drops the cache right away since no server
                    // matches it.
                    _FailedSSUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        _FailedSS = null;
                    }
				    OnPropertyChanged("FailedSSID");
                }
			}
		}
		public bool FailedSSIDChanged()
		{
			return _FailedSSIDChanged;
		}

		[ForeignKey("FailedSSID", typeof(StorageServer))]
		public StorageServer FailedSS
		{
			get
			{
                // The cached time is copied into a local so CheckEntityChangedTime can write a
                // newer time into it, which is stored only when a fresh lookup is actually made.
                DateTime rtnMaxUpdTime = _FailedSSUpdatedTime;
                // A lookup is attempted only with a DataStore, a positive ID, and a true result
                // from the change check; otherwise the previously cached object, possibly null, is
                // returned.
                if (null != DataStore && _FailedSSID > 0 && this.CheckEntityChangedTime<StorageServer>(ref rtnMaxUpdTime) == true)
                {
                    _FailedSS = DataStore.FindEntityByID<StorageServer>(_FailedSSID);
                    _FailedSSUpdatedTime = rtnMaxUpdTime;
                }
                return _FailedSS;
			}
			set
			{
				// The object is cached first and then FailedSSID is set through its setter, which
				// does the editable check, change tracking and event. Assigning null sets the ID
				// to 0, which also clears the cache.
				_FailedSS = value;
                if (null == value)
					FailedSSID = 0;
                else
				    FailedSSID = value.ID;
			}
		}


		#endregion

		#region FailoverSSID
 
		[DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(StorageServer), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public Int32 FailoverSSID
		{
			get
			{
                return _FailoverSSID;
			}
			set
			{
                if(IsEditable == false)
                {
				    throw new System.InvalidOperationException("Can't edit item.");
                }

                if (_FailoverSSID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FailoverSSID", _FailoverSSID, value);
        
                    this.EntityChanged = true;
				    _FailoverSSID = value;
				    _FailoverSSIDChanged = true;
                    // Same as FailedSSID: reset the refresh time so the next FailoverSS read looks
                    // the server up again, and drop the cache when the ID becomes 0.
                    _FailoverSSUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        _FailoverSS = null;
                    }
				    OnPropertyChanged("FailoverSSID");
                }
			}
		}
		public bool FailoverSSIDChanged()
		{
			return _FailoverSSIDChanged;
		}

		[ForeignKey("FailoverSSID", typeof(StorageServer))]
		public StorageServer FailoverSS
		{
			get
			{
                // Works like the FailedSS getter, using the FailoverSSID key and its own refresh
                // time.
                DateTime rtnMaxUpdTime = _FailoverSSUpdatedTime;
                if (null != DataStore && _FailoverSSID > 0 && this.CheckEntityChangedTime<StorageServer>(ref rtnMaxUpdTime) == true)
                {
                    _FailoverSS = DataStore.FindEntityByID<StorageServer>(_FailoverSSID);
                    _FailoverSSUpdatedTime = rtnMaxUpdTime;
                }
                return _FailoverSS;
			}
			set
			{
				// Caches the given server and routes its ID through the FailoverSSID setter; null
				// becomes ID 0.
				_FailoverSS = value;
                if (null == value)
					FailoverSSID = 0;
                else
				    FailoverSSID = value.ID;
			}
		}


		#endregion

		#region Description

 
		[DataColumn(ColIndex = 8, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 255)]
		public String Description
		{
			get
			{
                return _Description;
			}
			set
			{
                if(IsEditable == false)
                {
				    throw new System.InvalidOperationException("Can't edit item.");
                }

                // String inequality compares content, so assigning an equal string instance does
                // not mark the entity as changed.
                if (_Description != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Description", _Description, value);
        
                    this.EntityChanged = true;
				    _Description = value;
				    _DescriptionChanged = true;
				    OnPropertyChanged("Description");
                }
			}
		}
		public bool DescriptionChanged()
		{
			return _DescriptionChanged;
		}


		#endregion

        #region AreFieldsEqual 

        /// <summary>
        /// Compares the nine persisted fields by value; ChildNodes and the cached servers are
        /// ignored. When includeCustomFields is true and those fields all match,
        /// AreCustomFieldsEqual decides.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // A null or an object of another type fails this cast, so the result is false.
            FailoverHistory other = obj as FailoverHistory;
            if( null != other)
            {
              	  if ( 
              	          FailoverHistoryID == other.FailoverHistoryID
						&&
              	          FailoverStartTime == other.FailoverStartTime
						&&
              	          FailoverStopTime == other.FailoverStopTime
						&&
              	          FailoverStartReason == other.FailoverStartReason
						&&
              	          FailoverStopReason == other.FailoverStopReason
						&&
              	          FailoverActiveTime == other.FailoverActiveTime
						&&
              	          FailedSSID == other.FailedSSID
						&&
              	          FailoverSSID == other.FailoverSSID
						&&
              	          Description == other.Description )
                {
                    if (false == includeCustomFields)
                        return true;
                    else
                        return (AreCustomFieldsEqual(obj));
                }
                else
                    return false;
            }
            else
            {
                return false;
            }
        }
        #endregion //AreFieldsEqual
    }

}
