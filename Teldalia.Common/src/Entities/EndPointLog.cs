/*
 * Holds one log row: an event time, a log time, a description, and five optional links to an event
 * type, host, user, device and endpoint file. Values come in from an IDataReader, from the
 * constructors or from serialized data, and go out through GetObjectData. Property setters check
 * that the item is editable, record what changed and raise PropertyChanged. The related-object
 * getters fetch from DataStore by id and keep the result, along with a per-relation timestamp,
 * until CheckEntityChangedTime reports a newer change. Custom* hooks run after the standard fields
 * at each stage.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using static Teldalia.Common.Resources;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("EndPointLog"), LogTable]
    public class EndPointLog : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "EndPointLog";
        /// <summary>
        /// Matches the FieldLength of 255 declared on the Description column attribute.
        /// </summary>
        public const int MaxLengthDescription = 255;

        /// <summary>
        /// Stays null until a caller assigns ChildNodes, since nothing in this class fills it.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes;

        // field value members
    	private Int32 _EndPointLogID;
    	/// <summary>
    	/// Each *Changed flag is set only by its property setter when the value really differs, and
    	/// cleared together in _ResetChangeFlags.
    	/// </summary>
    	private bool _EndPointLogIDChanged;
    	private Int32 _EventTypeID;
    	private bool _EventTypeIDChanged;
        /// <summary>
        /// The cached related objects are not written by GetObjectData; only their ids are, and the
        /// navigation getters reload the objects from DataStore by id.
        /// </summary>
        [NonSerialized]
        private EventType _EventType;
    	private Int32 _HostID;
    	private bool _HostIDChanged;
        [NonSerialized]
        private Host _Host;
    	private Int32 _UserID;
    	private bool _UserIDChanged;
        [NonSerialized]
        private User _User;
    	private Int32 _DeviceID;
    	private bool _DeviceIDChanged;
        [NonSerialized]
        private Device _Device;
    	private Int32 _EndPointFileID;
    	private bool _EndPointFileIDChanged;
        [NonSerialized]
        private EndPointFile _EndPointFile;
    	private DateTime _EventDateTime;
    	private bool _EventDateTimeChanged;
    	/// <summary>
    	/// Starts empty rather than null, so an entity whose serialized form leaves out Description
    	/// is rebuilt with an empty string.
    	/// </summary>
    	private String _Description = string.Empty;
    	private bool _DescriptionChanged;
    	private DateTime _LogDateTime;
    	private bool _LogDateTimeChanged;

        // virtual field value members
        public string EventTypeName
        {
            get 
            {
                // Reading EventType may query DataStore; with id 0 or no store it returns the
                // cached value, often null, which is shown as an empty string.
                if (this.EventType == null) return string.Empty;
                return EventType.EventTypeName;
            }
        }
        public DateTime EventLocalDateTime
        {
           // DateTime.ToLocalTime treats a value of Unspecified kind as UTC, so a time read from
           // the database is shifted by the local offset.
           get { return EventDateTime.ToLocalTime(); }
        }
        public string DeviceName
        {
            get
            {
                if (this.Device == null) return string.Empty;
                return Device.DisplayText;
            }
        }
        public string UserName
        {
           get 
            {
                if (this.User == null) return string.Empty;
                return User.UserName;
            }
        }
        public string UserFullName
        {
            get
            {
                if (this.User == null) return string.Empty;
                return User.FullName;
            }
        }
        public string HostAddress
        {
            get
            {
                if (this.Host == null) return string.Empty;
                return Host.NetAddress;
            }
        }

        public string HostTypeName
        {
            get
            {
                if (this.Host == null) return string.Empty;
                return Host.HostTypeName;
            }
        }

        /// <summary>
        /// This and GetImageType return the same node type, so the tree uses one value to pick both
        /// the node kind and its image.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.EndPointLog;
        }

        public TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.EndPointLog;
        }

        /// <summary>
        /// The tree label is the Description itself, so an empty description gives an empty label.
        /// </summary>
        public string DisplayText
        {
     
            get 
            { 
                return Description; 
            }
        }


        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return this.childNodes;
            }
            set
            {
                this.childNodes = value;
            }
        }

        public override EntityType EntityType
        {
            get { return EntityType.EndPointLog; }
        }

        /// <summary>
        /// One last-refresh stamp per relation, passed by ref to CheckEntityChangedTime in each
        /// navigation getter; MinValue is the earliest possible stamp.
        /// </summary>
        private DateTime _EventTypeUpdatedTime = DateTime.MinValue;
		private DateTime _HostUpdatedTime = DateTime.MinValue;
		private DateTime _UserUpdatedTime = DateTime.MinValue;
		private DateTime _DeviceUpdatedTime = DateTime.MinValue;
		private DateTime _EndPointFileUpdatedTime = DateTime.MinValue;

        #region Constructors
		/// <summary>
		/// CustomConstructor runs before any field is set.
		/// </summary>
		public EndPointLog() : base()
		{
			CustomConstructor();
		}

        /// <summary>
        /// A null id becomes 0, which the class uses for "no related row". Fields are assigned
        /// directly, bypassing the setters, so no change flag, EntityChanged or PropertyChanged is
        /// raised, and ID stays 0 until one is given.
        /// </summary>
        public EndPointLog(int? __EventTypeID, int? __HostID, int? __UserID, int? __DeviceID, int? __EndPointFileID,  DateTime __EventDateTime, string __Description, DateTime __LogDateTime)
			: base()
		{
			CustomConstructor();
			this._EventTypeID = __EventTypeID.GetValueOrDefault();
			this._HostID = __HostID.GetValueOrDefault();
			this._UserID = __UserID.GetValueOrDefault();
			this._DeviceID = __DeviceID.GetValueOrDefault();
			this._EndPointFileID = __EndPointFileID.GetValueOrDefault();
			this._EventDateTime = __EventDateTime;
			// Unlike the field initializer, this may store null if the caller passes null.
			this._Description = __Description;
			this._LogDateTime = __LogDateTime;
		}

        /// <summary>
        /// Copies every serialized entry into a dictionary so that each field can check for its
        /// key. A key that is absent, such as a zero id or empty description that GetObjectData
        /// left out, keeps the field's default. Each field has its own try so that one failed
        /// conversion leaves only that field at its default.
        /// </summary>
        public EndPointLog(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            //Get the values from info and assign them to the appropriate properties

            //Create a property/index list
            Dictionary<string, object> propertyList = new Dictionary<string, object>();

            // Create list of avaliable properties and assign them to the
            // property list
            SerializationEntry saObject;
            SerializationInfoEnumerator saEnumerator = info.GetEnumerator();
            while (saEnumerator.MoveNext())
            {
                saObject = saEnumerator.Current;
                propertyList[saObject.Name] = saObject.Value;
            }

            try
            { 
                // An absent key means GetObjectData saw 0, so leaving the default 0 restores the
                // same value.
                if (propertyList.ContainsKey("EndPointLogID"))
                    this._EndPointLogID = (Int32)Convert.ChangeType(propertyList["EndPointLogID"], typeof(Int32));
            }
            catch { }
            try
            { 
                if (propertyList.ContainsKey("EventTypeID"))
                    this._EventTypeID = (Int32)Convert.ChangeType(propertyList["EventTypeID"], typeof(Int32));
            }
            catch { }
            try
            { 
                if (propertyList.ContainsKey("HostID"))
                    this._HostID = (Int32)Convert.ChangeType(propertyList["HostID"], typeof(Int32));
            }
            catch { }
            try
            { 
                if (propertyList.ContainsKey("UserID"))
                    this._UserID = (Int32)Convert.ChangeType(propertyList["UserID"], typeof(Int32));
            }
            catch { }
            try
            { 
                if (propertyList.ContainsKey("DeviceID"))
                    this._DeviceID = (Int32)Convert.ChangeType(propertyList["DeviceID"], typeof(Int32));
            }
            catch { }
            try
            { 
                if (propertyList.ContainsKey("EndPointFileID"))
                    this._EndPointFileID = (Int32)Convert.ChangeType(propertyList["EndPointFileID"], typeof(Int32));
            }
            catch { }
            try
            { 
                if (propertyList.ContainsKey("EventDateTime"))
                    this._EventDateTime = (DateTime)Convert.ChangeType(propertyList["EventDateTime"], typeof(DateTime));
            }
            catch { }
            try
            { 
                // Example: an entity saved with Description "" has no such key and comes back with
                // "" from the field initializer.
                if (propertyList.ContainsKey("Description"))
                    this._Description = (String)Convert.ChangeType(propertyList["Description"], typeof(String));
            }
            catch { }
            try
            { 
                if (propertyList.ContainsKey("LogDateTime"))
                    this._LogDateTime = (DateTime)Convert.ChangeType(propertyList["LogDateTime"], typeof(DateTime));
            }
            catch { }

            // Custom data is restored only after all standard fields, so the hook can read them.
            RestoreCustomObjectData(propertyList);

            // Clears EntityChanged along with the field flags, so the sender's EntityChanged must
            // be restored after this call, not before. That line has no try and requires the key,
            // which GetObjectData always writes.
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(propertyList["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Leaves out zero ids and an empty Description to keep the payload small; the
        /// deserializing constructor reads absent keys as those defaults. The two timestamps and
        /// EntityChanged are always written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Add the field values to info
            if (this._EndPointLogID != 0)
                info.AddValue("EndPointLogID", this._EndPointLogID);
            if (this._EventTypeID != 0)
                info.AddValue("EventTypeID", this._EventTypeID);
            if (this._HostID != 0)
                info.AddValue("HostID", this._HostID);
            if (this._UserID != 0)
                info.AddValue("UserID", this._UserID);
            if (this._DeviceID != 0)
                info.AddValue("DeviceID", this._DeviceID);
            if (this._EndPointFileID != 0)
                info.AddValue("EndPointFileID", this._EndPointFileID);
            info.AddValue("EventDateTime", this._EventDateTime);
            if (this._Description != String.Empty)
                info.AddValue("Description", this._Description);
            info.AddValue("LogDateTime", this._LogDateTime);
            info.AddValue("EntityChanged", EntityChanged);
            // Custom data is appended after the standard values, mirroring the order used when
            // restoring.
            GetCustomObjectData(info, context); 
        }

        
        /// <summary>
        /// Writes fields directly, so loading sets no change flags and raises no events. Each
        /// column has its own try, so a missing column or a failed cast leaves that field unchanged
        /// while the rest still load.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
		    try { this._EndPointLogID = (Int32)dr["EndPointLogID"]; } catch { }
		    // A DBNull foreign key becomes 0, the same value the navigation getters treat as no
		    // link.
		    try { this._EventTypeID = dr["EventTypeID"] == DBNull.Value ? 0 : (Int32)dr["EventTypeID"]; } catch { }
		    try { this._HostID = dr["HostID"] == DBNull.Value ? 0 : (Int32)dr["HostID"]; } catch { }
		    try { this._UserID = dr["UserID"] == DBNull.Value ? 0 : (Int32)dr["UserID"]; } catch { }
		    try { this._DeviceID = dr["DeviceID"] == DBNull.Value ? 0 : (Int32)dr["DeviceID"]; } catch { }
		    try { this._EndPointFileID = dr["EndPointFileID"] == DBNull.Value ? 0 : (Int32)dr["EndPointFileID"]; } catch { }
		    // Both DBNull and SqlDateTime.MinValue, the smallest value a SQL datetime holds, are
		    // read as DateTime.MinValue, so either form of "no time" compares equal in memory.
		    try { this._EventDateTime = dr["EventDateTime"] == DBNull.Value || (DateTime)dr["EventDateTime"] == SqlDateTime.MinValue.Value ? DateTime.MinValue : (DateTime)dr["EventDateTime"]; } catch { }
		    try { this._Description = dr["Description"] == DBNull.Value ? string.Empty : (String)dr["Description"]; } catch { }
            try { this._LogDateTime = dr["LogDateTime"] == DBNull.Value || (DateTime)dr["LogDateTime"] == SqlDateTime.MinValue.Value ? DateTime.MinValue : (DateTime)dr["LogDateTime"]; } catch { }
            // Runs after the standard columns are in place, so the hook sees the loaded values.
            CustomLoadFromReader();
   
        }

        /// <summary>
        /// Setting every relation stamp back to MinValue makes the next read of each navigation
        /// property compare against the earliest time.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
		{
			_EventTypeUpdatedTime = DateTime.MinValue;
			_HostUpdatedTime = DateTime.MinValue;
			_UserUpdatedTime = DateTime.MinValue;
			_DeviceUpdatedTime = DateTime.MinValue;
			_EndPointFileUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
		}

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter accepts a value only while the current ID is 0 or negative, meaning not yet
        /// assigned. Example: 0 to 42 succeeds and calls OnIdChanged; a later 42 to 43, or even 42
        /// to 42, throws. It skips IsEditable and the change flags.
        /// </summary>
        public override int ID
        {
            get
            {
                return _EndPointLogID; // table primary key id column name
            }
            set
            {
                if(_EndPointLogID <= 0)
                {
				    _EndPointLogID = value; //table primary key id column name
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "EndPointLog", "attempt to change ID value");
                }
            }
        }

        /// <summary>
        /// Hides the base Clone and casts its result, so the base copy must be an EndPointLog
        /// instance.
        /// </summary>
        public new EndPointLog Clone()
        {
            return (EndPointLog)base.Clone();
        }


        /// <summary>
        /// Standard flags are cleared first, then any custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }


        private void _ResetChangeFlags()
        {
            EntityChanged = false;
    		_EndPointLogIDChanged = false;
    		_EventTypeIDChanged = false;
    		_HostIDChanged = false;
    		_UserIDChanged = false;
    		_DeviceIDChanged = false;
    		_EndPointFileIDChanged = false;
    		_EventDateTimeChanged = false;
    		_DescriptionChanged = false;
    		_LogDateTimeChanged = false;
        }
        
        #region Field Properties


        /// <summary>
        /// Identity primary key; the ID property writes the same field but only while it is still 0
        /// or negative.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity=true)]
        public Int32 EndPointLogID
        {
			get
			{ 
				return _EndPointLogID; 
			}
			set
			{
				// Checked before the equality test, so even assigning the current value throws
				// when the item is not editable.
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				// Assigning the same value changes no flag and raises no event.
				if( _EndPointLogID != value)
                {
					// Called before the field is overwritten, so the tracker receives the old
					// value and the new one.
					if (IsTrackingFieldChanges) 
                        TrackFieldValueChange("EndPointLogID", _EndPointLogID,  value);
                    EntityChanged = true;
					_EndPointLogID = value;
					_EndPointLogIDChanged = true;
					// Raised last, so listeners see the new value and the flags already set.
					OnPropertyChanged("EndPointLogID");
				}
			}
        }

        public bool EndPointLogIDChanged()
        {
            return _EndPointLogIDChanged; 
        }

        /// <summary>
        /// Optional link; 0 stands for a null column both when loading and in the navigation
        /// getter.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(EventType), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public Int32 EventTypeID
        {
			get
			{ 
				return _EventTypeID; 
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if( _EventTypeID != value)
                {
					if (IsTrackingFieldChanges) 
                        TrackFieldValueChange("EventTypeID", _EventTypeID,  value);
                    EntityChanged = true;
					_EventTypeID = value;
					_EventTypeIDChanged = true;
					// Resets the stamp so the EventType getter checks again against the new id
					// instead of keeping the stamp of the old one.
					_EventTypeUpdatedTime = DateTime.MinValue;
					// With id 0 the getter never looks anything up, so the cached object must be
					// dropped here or the old one would still be returned.
					if (value == 0) _EventType = null;
					OnPropertyChanged("EventTypeID");
				}
			}
        }

        public bool EventTypeIDChanged()
        {
            return _EventTypeIDChanged; 
        }
        /// <summary>
        /// Works on a local copy of the stamp, passed by ref. Only when CheckEntityChangedTime
        /// returns true is the entity fetched and the updated stamp kept. Without a DataStore or a
        /// positive id, the cached value is returned unchanged.
        /// </summary>
        [ForeignKey("EventTypeID", typeof(EventType))]
        public EventType EventType
        {
            get 
            {
                DateTime lastDt = _EventTypeUpdatedTime;
                if(DataStore != null && _EventTypeID > 0 && this.CheckEntityChangedTime<EventType>(ref lastDt)) 
                {
                    _EventType = DataStore.FindEntityByID<EventType>(_EventTypeID);
                    _EventTypeUpdatedTime = lastDt;
                }
                return _EventType; 
            }
            // Stores the object, then routes its id through EventTypeID, so the editability check,
            // change tracking and PropertyChanged all apply; null gives id 0.
            set 
            {
                _EventType = value;
                EventTypeID = (value == null) ? 0 : value.ID;
            }
        }

        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Host), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public Int32 HostID
        {
			get
			{ 
				return _HostID; 
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if( _HostID != value)
                {
					if (IsTrackingFieldChanges) 
                        TrackFieldValueChange("HostID", _HostID,  value);
                    EntityChanged = true;
					_HostID = value;
					_HostIDChanged = true;
					// Same pattern as EventTypeID: a new id forgets the refresh stamp, and id 0
					// drops the cached Host.
					_HostUpdatedTime = DateTime.MinValue;
					if (value == 0) _Host = null;
					OnPropertyChanged("HostID");
				}
			}
        }

        public bool HostIDChanged()
        {
            return _HostIDChanged; 
        }
        [ForeignKey("HostID", typeof(Host))]
        public Host Host
        {
            get 
            {
                DateTime lastDt = _HostUpdatedTime;
                // Fetches from DataStore only with a positive HostID and when
                // CheckEntityChangedTime returns true; otherwise the cached Host is returned.
                if(DataStore != null && _HostID > 0 && this.CheckEntityChangedTime<Host>(ref lastDt)) 
                {
                    _Host = DataStore.FindEntityByID<Host>(_HostID);
                    _HostUpdatedTime = lastDt;
                }
                return _Host; 
            }
            set 
            {
                _Host = value;
                HostID = (value == null) ? 0 : value.ID;
            }
        }

        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public Int32 UserID
        {
			get
			{ 
				return _UserID; 
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if( _UserID != value)
                {
					if (IsTrackingFieldChanges) 
                        TrackFieldValueChange("UserID", _UserID,  value);
                    EntityChanged = true;
					_UserID = value;
					_UserIDChanged = true;
					// Resets the user stamp; the UserName and UserFullName values follow on their
					// next read.
					_UserUpdatedTime = DateTime.MinValue;
					if (value == 0) _User = null;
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
                DateTime lastDt = _UserUpdatedTime;
                // Fetches from DataStore only with a positive UserID and when
                // CheckEntityChangedTime returns true; otherwise the cached User is returned.
                if(DataStore != null && _UserID > 0 && this.CheckEntityChangedTime<User>(ref lastDt)) 
                {
                    _User = DataStore.FindEntityByID<User>(_UserID);
                    _UserUpdatedTime = lastDt;
                }
                return _User; 
            }
            set 
            {
                _User = value;
                UserID = (value == null) ? 0 : value.ID;
            }
        }

        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public Int32 DeviceID
        {
			get
			{ 
				return _DeviceID; 
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if( _DeviceID != value)
                {
					if (IsTrackingFieldChanges) 
                        TrackFieldValueChange("DeviceID", _DeviceID,  value);
                    EntityChanged = true;
					_DeviceID = value;
					_DeviceIDChanged = true;
					// Resets the device stamp; DeviceName follows the new device on its next read.
					_DeviceUpdatedTime = DateTime.MinValue;
					if (value == 0) _Device = null;
					OnPropertyChanged("DeviceID");
				}
			}
        }

        public bool DeviceIDChanged()
        {
            return _DeviceIDChanged; 
        }
        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get 
            {
                DateTime lastDt = _DeviceUpdatedTime;
                // Fetches from DataStore only with a positive DeviceID and when
                // CheckEntityChangedTime returns true; otherwise the cached Device is returned.
                if(DataStore != null && _DeviceID > 0 && this.CheckEntityChangedTime<Device>(ref lastDt)) 
                {
                    _Device = DataStore.FindEntityByID<Device>(_DeviceID);
                    _DeviceUpdatedTime = lastDt;
                }
                return _Device; 
            }
            set 
            {
                _Device = value;
                DeviceID = (value == null) ? 0 : value.ID;
            }
        }

        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(EndPointFile), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public Int32 EndPointFileID
        {
			get
			{ 
				return _EndPointFileID; 
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if( _EndPointFileID != value)
                {
					if (IsTrackingFieldChanges) 
                        TrackFieldValueChange("EndPointFileID", _EndPointFileID,  value);
                    EntityChanged = true;
					_EndPointFileID = value;
					_EndPointFileIDChanged = true;
					// Resets the file stamp so the EndPointFile getter checks again against the
					// new id.
					_EndPointFileUpdatedTime = DateTime.MinValue;
					if (value == 0) _EndPointFile = null;
					OnPropertyChanged("EndPointFileID");
				}
			}
        }

        public bool EndPointFileIDChanged()
        {
            return _EndPointFileIDChanged; 
        }
        [ForeignKey("EndPointFileID", typeof(EndPointFile))]
        public EndPointFile EndPointFile
        {
            get 
            {
                DateTime lastDt = _EndPointFileUpdatedTime;
                // Fetches from DataStore only with a positive EndPointFileID and when
                // CheckEntityChangedTime returns true; otherwise the cached file is returned.
                if(DataStore != null && _EndPointFileID > 0 && this.CheckEntityChangedTime<EndPointFile>(ref lastDt)) 
                {
                    _EndPointFile = DataStore.FindEntityByID<EndPointFile>(_EndPointFileID);
                    _EndPointFileUpdatedTime = lastDt;
                }
                return _EndPointFile; 
            }
            set 
            {
                _EndPointFile = value;
                EndPointFileID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Declared not null; in memory DateTime.MinValue stands for a missing or SQL-minimum
        /// value, as set in LoadFromDataReader.
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.DateTime, AllowNull = false)]
        public DateTime EventDateTime
        {
			get
			{ 
				return _EventDateTime; 
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if( _EventDateTime != value)
                {
					if (IsTrackingFieldChanges) 
                        TrackFieldValueChange("EventDateTime", _EventDateTime,  value);
                    EntityChanged = true;
					_EventDateTime = value;
					_EventDateTimeChanged = true;
					OnPropertyChanged("EventDateTime");
				}
			}
        }

        public bool EventDateTimeChanged()
        {
            return _EventDateTimeChanged; 
        }

        /// <summary>
        /// Nullable NVarChar(255); in memory a null column becomes an empty string when loading.
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 255)]
        public String Description
        {
			get
			{ 
				return _Description; 
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if( _Description != value)
                {
					if (IsTrackingFieldChanges) 
                        TrackFieldValueChange("Description", _Description,  value);
                    EntityChanged = true;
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

        /// <summary>
        /// Declared not null, and mapped like EventDateTime when loading.
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.DateTime, AllowNull = false)]
        public DateTime LogDateTime
        {
			get
			{ 
				return _LogDateTime; 
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if( _LogDateTime != value)
                {
					if (IsTrackingFieldChanges) 
                        TrackFieldValueChange("LogDateTime", _LogDateTime,  value);
                    EntityChanged = true;
					_LogDateTime = value;
					_LogDateTimeChanged = true;
					OnPropertyChanged("LogDateTime");
				}
			}
        }

        public bool LogDateTimeChanged()
        {
            return _LogDateTimeChanged; 
        }
        #endregion

        #endregion

        /// <summary>
        /// Compares only the persisted column values, not the cached related objects or change
        /// flags. Description uses string equality, so null and "" differ. Example: two rows alike
        /// except Description null versus "" return false.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            EndPointLog other = obj as EndPointLog;
            if (other == null)
                return false;

            if(this.EndPointLogID == other.EndPointLogID &&
                this.EventTypeID == other.EventTypeID &&
                this.HostID == other.HostID &&
                this.UserID == other.UserID &&
                this.DeviceID == other.DeviceID &&
                this.EndPointFileID == other.EndPointFileID &&
                this.EventDateTime == other.EventDateTime &&
                this.Description == other.Description &&
                this.LogDateTime == other.LogDateTime)
            {
                // Custom fields are compared only when asked for, and only after every standard
                // column matches.
                if (!includeCustomFields)
                    return true;
                return AreCustomFieldsEqual(obj);

            }
            return false;
        }

    }
}
