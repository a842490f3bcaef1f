/*
 * Represents one row of the Failures table: a failure raised against a Device or a Server, with
 * the times it was added and completed and a soft-delete flag, plus the FailureCheck rows linked
 * to it by FailureID. Column fields are filled from a data reader or from serialization. Setters
 * check editability, set per-field change flags and EntityChanged, and raise PropertyChanged.
 * Device, Server and FailureChecks are non-serialized caches, fetched from DataStore and fetched
 * again when CheckEntityChangedTime reports a change. The extended properties derive display
 * strings from the last FailureCheck in list order. The explicit ITeldaliaTreeNode members present
 * a failure as a childless node labelled with its device name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("Failures")]
    
    public class Failure : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
    {

        public const string TypeName = "Failure";
      
    
    
        #region Enumlation types.

        #endregion
        
        #region Private Field.

		/// <summary>
		/// Cached notes of the last FailureCheck. This is not a table column, so it is neither
		/// serialized nor compared.
		/// </summary>
		private string _LastNotes;
		/// <summary>
		/// Refresh time for _LastNotes. It starts at default(DateTime), which equals
		/// DateTime.MinValue.
		/// </summary>
		private DateTime _LastNotesUpdatedTime;
		private int _FailureID;
		private bool _FailureIDChanged;
		private int _DeviceID;
		private bool _DeviceIDChanged;
		[NonSerialized]
		private Device _Device;
		private int _ServerID;
		private bool _ServerIDChanged;
		[NonSerialized]
		private Server _Server;
		private DateTime _DateTimeAdded;
		private bool _DateTimeAddedChanged;
		private DateTime _DateTimeCompleted;
		private bool _DateTimeCompletedChanged;
		private bool _IsDeleted;
		private bool _IsDeletedChanged;

        #endregion

        #region Extended Properties

        /// <summary>
        /// Formats the local added time as year-month-day and a 24-hour time, so the strings sort
        /// in time order.
        /// </summary>
        public string DateTimeFailureString
        {
            get 
            { 
                return LocalDateTimeAdded.ToString("yyyy-MM-dd HH:mm:ss"); 
            }
        }

        public DateTime LocalDateTimeAdded
        {
            get
            {
                return this.DateTimeAdded.ToLocalTime();
            }
        }

        /// <summary>
        /// DateTime.MinValue marks a failure that is not completed. It is returned unchanged rather
        /// than converted, so callers can still test for it after conversion.
        /// </summary>
        public DateTime LocalDateTimeCompleted
        {
            get
            {
                if (DateTimeCompleted == DateTime.MinValue)
                    return DateTime.MinValue;

                return this.DateTimeCompleted.ToLocalTime();
            }
        }

        /// <summary>
        /// Returns an empty string when no device resolves. A non-IP device whose parent's model
        /// type is DVR is shown by PathWithoutSS. Any other device uses DisplayText.
        /// </summary>
        public string DeviceName
        {
            get
            {
                if (this.Device == null)
                    return string.Empty;

                if (!this.Device.IsIPDevice && this.Device.ParentDevice.DeviceModel.DeviceTypeEnum == DeviceTypeEnum.DVR)
                    return this.Device.PathWithoutSS;

                return this.Device.DisplayText;
            }
        }

        /// <summary>
        /// Picks the last element by list position. With three checks it returns index 2, and with
        /// none it returns null. Each call reads FailureChecks, which may fetch the list again.
        /// </summary>
        public FailureCheck GetLastFailureCheck()
        {
            if (this.FailureChecks.Count <= 0)
                return null;

            return this.FailureChecks[this.FailureChecks.Count-1];
        }

        public string CheckStatusString
        {
            get
            {
                AlarmStatus status = this.CheckStatus;
                if (status == null)
                    return string.Empty;

                return status.AlarmStatusName;
            }
        }

        /// <summary>
        /// Null when the failure has no checks, and CheckStatusString then gives an empty string.
        /// </summary>
        public AlarmStatus CheckStatus
        {
            get
            {
                FailureCheck lastCheck = GetLastFailureCheck();
                if (lastCheck == null)
                    return null;

                return lastCheck.AlarmStatus;
            }
        }

        public string LastUpdatedUser
        {
            get
            {
                FailureCheck lastCheck = GetLastFailureCheck();
                if (lastCheck == null)
                    return string.Empty;

                return lastCheck.User.DisplayText;
            }
        }

        public string LastUpdatedTimeString
        {
            get
            {
                FailureCheck lastCheck = GetLastFailureCheck();
                if (lastCheck == null)
                    return string.Empty;

                return lastCheck.DateTimeAdded.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Fetches the notes again only when DataStore is set, the failure has an ID and
        /// FailureCheck data has changed since the last refresh. When there is no last check, both
        /// the cached notes and the refresh time stay as they were.
        /// </summary>
        public string LastNotes
        {
            get
            {
                DateTime tmpTime = _LastNotesUpdatedTime;
                if (DataStore != null && _FailureID > 0 && CheckEntityChangedTime<FailureCheck>(ref tmpTime))
                {
                    FailureCheck lastCheck = GetLastFailureCheck();
                    if (lastCheck != null)
                    {
                        _LastNotes = lastCheck.Notes;
                        _LastNotesUpdatedTime = tmpTime;
                    }
                }

                return _LastNotes;
            }
            // Writes only the cache and leaves the refresh time unchanged, so a later detected
            // FailureCheck change overwrites the assigned value.
            set { _LastNotes = value; }
        }

        /// <summary>
        /// Prefers the Device. It falls back to the Server only when no device resolves, so the
        /// result can be null.
        /// </summary>
        public object RelatedEntity
        {
            get
            {
                if (this.Device != null)
                    return this.Device;

                return this.Server;
            }
        }

        /// <summary>
        /// Both node-type methods return Undefined, so tree code gets no specific node or image
        /// kind from a failure.
        /// </summary>
        TeldaliaNodeType ITeldaliaTreeNode.GetNodeType()
        {
            return TeldaliaNodeType.Undefined;
        }

        TeldaliaNodeType ITeldaliaTreeNode.GetImageType()
        {
            return TeldaliaNodeType.Undefined;
        }

        string ITeldaliaTreeNode.DisplayText
        {
            get { return DeviceName; }
        }

        /// <summary>
        /// A failure never has child nodes: the getter returns null and assignments are ignored.
        /// </summary>
        SortedBindingList<ITeldaliaTreeNode> ITeldaliaTreeNode.ChildNodes
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        
        #endregion

        #region Constructor, Destructor.

		public Failure()
		{
			CustomConstructor();
		}

		/// <summary>
		/// Null IDs become 0. A null completion time becomes DateTime.MinValue, the "not completed"
		/// value that LocalDateTimeCompleted checks. The fields are written directly, without
		/// change flags or events.
		/// </summary>
		public Failure(int? __DeviceID, int? __ServerID, DateTime __DateTimeAdded, DateTime? __DateTimeCompleted)
		{
			CustomConstructor();
		
			_DeviceID = (!__DeviceID.HasValue ? 0 : __DeviceID.Value);
            _ServerID = (!__ServerID.HasValue ? 0 : __ServerID.Value);
            _DateTimeAdded = __DateTimeAdded;
            _DateTimeCompleted = (!__DateTimeCompleted.HasValue ? DateTime.MinValue : __DateTimeCompleted.Value);
		}

		/// <summary>
		/// Each field is restored in its own try block, so a missing or unconvertible entry leaves
		/// that field at its default. For example, an absent IsDeleted entry gives false.
		/// </summary>
		public Failure(SerializationInfo info, StreamingContext context)
        {
			Dictionary<string, object> values = new Dictionary<string, object>();
			foreach(SerializationEntry element in info)
				values[element.Name] = element.Value;
				
			try
			{
				if (values.ContainsKey("FailureID"))
				{
					_FailureID = (int) Convert.ChangeType(values["FailureID"], typeof(int));
				}
			}
			catch {}
			
			try
			{
				if (values.ContainsKey("DeviceID"))
				{
					_DeviceID = (int) Convert.ChangeType(values["DeviceID"], typeof(int));
				}
			}
			catch {}
			
			try
			{
				if (values.ContainsKey("ServerID"))
				{
					_ServerID = (int) Convert.ChangeType(values["ServerID"], typeof(int));
				}
			}
			catch {}
			
			try
			{
				if (values.ContainsKey("DateTimeAdded"))
				{
					_DateTimeAdded = (DateTime) Convert.ChangeType(values["DateTimeAdded"], typeof(DateTime));
				}
			}
			catch {}
			
			try
			{
				if (values.ContainsKey("DateTimeCompleted"))
				{
					_DateTimeCompleted = (DateTime) Convert.ChangeType(values["DateTimeCompleted"], typeof(DateTime));
				}
			}
			catch {}
			
			try
			{
				if (values.ContainsKey("IsDeleted"))
				{
					_IsDeleted = (bool) Convert.ChangeType(values["IsDeleted"], typeof(bool));
				}
			}
			catch {}
			
			
			
			// Read before RestoreCustomObjectData and the flag reset, so the serialized value can
			// be put back afterwards. With no guard on this key, a stream without it throws
			// KeyNotFoundException.
			bool entityChanged = (bool) Convert.ChangeType(values["EntityChanged"], typeof(bool));
			EntityChanged = entityChanged;

			RestoreCustomObjectData(values);

			// Resets the per-field flags after restoring, so a deserialized entity reports no
			// field as changed. The entity-level flag keeps its serialized value.
			ResetChangeFlags();
			EntityChanged = entityChanged;
		}
		
		/// <summary>
		/// Zero IDs and a false IsDeleted are left out of the stream. The reader's ContainsKey
		/// checks then leave those fields at their defaults, so the values still survive the round
		/// trip.
		/// </summary>
		public void GetObjectData(	SerializationInfo info,	StreamingContext context)
		{
			if (_FailureID != 0)
				info.AddValue("FailureID", _FailureID);
			
			if (_DeviceID != 0)
				info.AddValue("DeviceID", _DeviceID);
			
			if (_ServerID != 0)
				info.AddValue("ServerID", _ServerID);
			
			// Both times are always written, including the DateTime.MinValue used for "not
			// completed".
			info.AddValue("DateTimeAdded", _DateTimeAdded);
			info.AddValue("DateTimeCompleted", _DateTimeCompleted);
			
			if (_IsDeleted)
				info.AddValue("IsDeleted", _IsDeleted);
				
			info.AddValue("EntityChanged", EntityChanged);

			GetCustomObjectData(info, context);
		}

        #endregion

        public override EntityType EntityType
        {
            get
            {
                return EntityType.Failure;
            }
        }

        #region Public Override Function

        /// <summary>
        /// Each column is read in its own try block, so a missing column keeps the field's previous
        /// value. DBNull gives 0 for the IDs, DateTime.MinValue for the times and false for
        /// IsDeleted. The fields are set directly, without change flags or events.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try { _FailureID = (int)dr["FailureID"]; }
            catch { /* Database column or the relations doesn't exist. */ }

            try { _DeviceID = dr["DeviceID"] == DBNull.Value ? 0 : (int)dr["DeviceID"]; }
            catch { /* Database column or the relations doesn't exist. */ }

            try { _ServerID = dr["ServerID"] == DBNull.Value ? 0 : (int)dr["ServerID"]; }
            catch { /* Database column or the relations doesn't exist. */ }

            // SqlDateTime.MinValue (1753-01-01) is mapped to DateTime.MinValue, so the database's
            // earliest storable date and an in-memory unset time compare equal.
            try { _DateTimeAdded = dr["DateTimeAdded"] != DBNull.Value && (DateTime)dr["DateTimeAdded"] != SqlDateTime.MinValue.Value ? (DateTime)dr["DateTimeAdded"] : DateTime.MinValue; }
            catch { /* Database column or the relations doesn't exist. */ }

            try { _DateTimeCompleted = dr["DateTimeCompleted"] != DBNull.Value && (DateTime)dr["DateTimeCompleted"] != SqlDateTime.MinValue.Value ? (DateTime)dr["DateTimeCompleted"] : DateTime.MinValue; }
            catch { /* Database column or the relations doesn't exist. */ }

            // Convert.ToBoolean accepts a bool, or a number where nonzero means true, for the bit
            // column.
            try { _IsDeleted = (dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"])); }
            catch { /* Database column or the relations doesn't exist. */ }

            CustomLoadFromReader();
        }
        
        #endregion
        
        #region Private/Protected Function

        /// <summary>
        /// Separate refresh times for the cached Device and Server. MinValue means the object has
        /// not been fetched since the last reset or ID change.
        /// </summary>
        private DateTime _DeviceUpdatedTime = DateTime.MinValue;
        private DateTime _ServerUpdatedTime = DateTime.MinValue;
        
        public override void ResetRelatedRefreshTimes()
        {
            _DeviceUpdatedTime = DateTime.MinValue;
            _ServerUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }        

        #endregion

        #region Public Properties

		public override int ID
		{
			get
			{
				return _FailureID;
			}
			set 
			{
				// The ID can be assigned only while it is 0 or negative. A second assignment to an
				// entity that already has a positive ID throws InvalidRequestException.
				if (_FailureID <= 0)
				{
					_FailureID = value;
					OnIdChanged(value);
				}
				else
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Failure", "attempt to change ID value");
			}
		}

		public Failure Clone()
        {
            return (Failure) base.Clone();
        }
		
		public override void ResetChangeFlags()
        {
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		
		private void _ResetChangeFlags()
		{
            EntityChanged = false;
			_FailureIDChanged = false;
			_DeviceIDChanged = false;
			_ServerIDChanged = false;
			_DateTimeAddedChanged = false;
			_DateTimeCompletedChanged = false;
            _IsDeletedChanged = false;
		}

		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int FailureID
		{
			get { return _FailureID; }
			set
			{
			    if (!IsEditable)
			        throw new InvalidOperationException("Can't edit item.");

				if (_FailureID != value)
				{
				    if (IsTrackingFieldChanges)
				        TrackFieldValueChange("FailureID", _FailureID, value);

					EntityChanged = true;
					_FailureID = value;
					_FailureIDChanged = true;

                    OnPropertyChanged("FailureID");
				}
			}
		}

		public bool FailureIDChanged()
		{
			return _FailureIDChanged;
		}

		/// <summary>
		/// The attribute declares a nullable foreign key to Device with cascade on delete, unlike
		/// the no-action rule on update. ServerID below is declared the same way for Server.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int DeviceID
		{
			get { return _DeviceID; }
			set
			{
			    if (!IsEditable)
			        throw new InvalidOperationException("Can't edit item.");

				if (_DeviceID != value)
				{
				    if (IsTrackingFieldChanges)
				        TrackFieldValueChange("DeviceID", _DeviceID, value);

					EntityChanged = true;
					_DeviceID = value;
					_DeviceIDChanged = true;
                    // A new DeviceID resets the refresh time. A value of 0 also drops the cached
                    // Device. A nonzero value keeps the old object until the getter fetches it
                    // again.
                    _DeviceUpdatedTime = DateTime.MinValue;
					if (value == 0)
						_Device = null;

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
                DateTime tmpTime = _DeviceUpdatedTime;
                // Works on a copy of the refresh time and commits it only after a fetch. Without a
                // DataStore, or with DeviceID 0, the cached object is returned as it is.
                if (DataStore != null && _DeviceID > 0 && CheckEntityChangedTime<Device>(ref tmpTime))
                {
                    _Device = DataStore.FindEntityByID<Device>(_DeviceID);
                    _DeviceUpdatedTime = tmpTime;
                }

			    return _Device; 
			}
			set
			{
				_Device = value;
				// Stores the object first and then sets DeviceID through its setter. A null value
				// gives 0 and clears the cache. The Server setter below follows the same pattern.
				DeviceID = (value == null ? 0 : value.ID);
			}
		}		

		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Server), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int ServerID
		{
			get { return _ServerID; }
			set
			{
			    if (!IsEditable)
			        throw new InvalidOperationException("Can't edit item.");

				if (_ServerID != value)
				{
				    if (IsTrackingFieldChanges)
				        TrackFieldValueChange("ServerID", _ServerID, value);

					EntityChanged = true;
					_ServerID = value;
					_ServerIDChanged = true;
                    _ServerUpdatedTime = DateTime.MinValue;
					if (value == 0)
						_Server = null;

                    OnPropertyChanged("ServerID");
				}
			}
		}

		public bool ServerIDChanged()
		{
			return _ServerIDChanged;
		}

		[ForeignKey("ServerID", typeof(Server))]
		public Server Server
		{
			get 
			{
                DateTime tmpTime = _ServerUpdatedTime;
                if (DataStore != null && _ServerID > 0 && CheckEntityChangedTime<Server>(ref tmpTime))
                {
                    _Server = DataStore.FindEntityByID<Server>(_ServerID);
                    _ServerUpdatedTime = tmpTime;
                }

			    return _Server; 
			}
			set
			{
				_Server = value;
				ServerID = (value == null ? 0 : value.ID);
			}
		}		

		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.DateTime, AllowNull = false)]
		public DateTime DateTimeAdded
		{
			get { return _DateTimeAdded; }
			set
			{
			    if (!IsEditable)
			        throw new InvalidOperationException("Can't edit item.");

				if (_DateTimeAdded != value)
				{
				    if (IsTrackingFieldChanges)
				        TrackFieldValueChange("DateTimeAdded", _DateTimeAdded, value);

					EntityChanged = true;
					_DateTimeAdded = value;
					_DateTimeAddedChanged = true;

                    OnPropertyChanged("DateTimeAdded");
				}
			}
		}

		public bool DateTimeAddedChanged()
		{
			return _DateTimeAddedChanged;
		}

		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
		public DateTime DateTimeCompleted
		{
			get { return _DateTimeCompleted; }
			set
			{
			    if (!IsEditable)
			        throw new InvalidOperationException("Can't edit item.");

				if (_DateTimeCompleted != value)
				{
				    if (IsTrackingFieldChanges)
				        TrackFieldValueChange("DateTimeCompleted", _DateTimeCompleted, value);

					EntityChanged = true;
					_DateTimeCompleted = value;
					_DateTimeCompletedChanged = true;

                    OnPropertyChanged("DateTimeCompleted");
				}
			}
		}

		public bool DateTimeCompletedChanged()
		{
			return _DateTimeCompletedChanged;
		}

		/// <summary>
		/// DefaultValue records false as the property's default, matching the false that
		/// LoadFromDataReader uses for DBNull.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Bit, AllowNull = false)]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set
			{
			    if (!IsEditable)
			        throw new InvalidOperationException("Can't edit item.");

				if (_IsDeleted != value)
				{
				    if (IsTrackingFieldChanges)
				        TrackFieldValueChange("IsDeleted", _IsDeleted, value);

					EntityChanged = true;
					_IsDeleted = value;
					_IsDeletedChanged = true;

                    OnPropertyChanged("IsDeleted");
				}
			}
		}

		public bool IsDeletedChanged()
		{
			return _IsDeletedChanged;
		}

		/// <summary>
		/// Starts as an empty list so the getter never returns null before the first fetch. It is
		/// excluded from serialization.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<FailureCheck> _FailureChecks = new SortedBindingList<FailureCheck>();
		private DateTime _FailureChecksUpdatedTime = DateTime.MinValue;
		[ForeignKey("FailureID", typeof(FailureCheck))]
		public SortedBindingList<FailureCheck> FailureChecks 
		{ 
			get
			{
                DateTime tmpTime = _FailureChecksUpdatedTime;
                if (DataStore != null && _FailureID > 0 && CheckEntityChangedTime<FailureCheck>(ref tmpTime))
                {
                    // Takes the full FailureCheck list from DataStore and keeps the entries whose
                    // FailureID matches. A new list object replaces the cached one on each
                    // refresh.
                    _FailureChecks = DataStore.GetEntityList<FailureCheck>().Filter(EntityField.FailureCheck_FailureID, _FailureID);
                    _FailureChecksUpdatedTime = tmpTime;
                }

                return _FailureChecks; 
			}
			set{ _FailureChecks = value; } 
		}

		#endregion
		
        #region Public Functions

		/// <summary>
		/// Compares the six column values only. The Device, Server, FailureChecks and notes are not
		/// compared. Null or a non-Failure argument gives false.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			Failure other = obj as Failure;
			
			if (other != null)
			{
				if (this.FailureID == other.FailureID &&
					this.DeviceID == other.DeviceID &&
					this.ServerID == other.ServerID &&
					this.DateTimeAdded == other.DateTimeAdded &&
					this.DateTimeCompleted == other.DateTimeCompleted &&
					this.IsDeleted == other.IsDeleted)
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

		#endregion
    }
}
