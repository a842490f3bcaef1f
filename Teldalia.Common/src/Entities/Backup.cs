/*
 * Holds one row of the "Backups" table: ten column values, each with a change flag. Values arrive
 * through the constructors, through LoadFromDataReader from a database reader, or through the
 * serialization constructor. In the reader and serialization paths each field is read on its own,
 * so a missing or badly typed value leaves only that field unchanged. Public setters check
 * IsEditable, record the old and new value, mark EntityChanged and raise change notifications. The
 * related StorageServer, BackupStorages and StartedBackups are fetched from DataStore on read and
 * cached with a timestamp that CheckEntityChangedTime compares.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Exceptions;
using System.Data.SqlClient;
using Teldalia.Common.Security;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;

#endregion

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("Backups")]
    public class Backup : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "Backup";

        /// <summary>
        /// These match the FieldLength given on the Description and RequestingIP column attributes
        /// below.
        /// </summary>
        public const int MaxLengthDescription = 100;
        public const int MaxLengthRequestingIP = 15;

        /// <summary>
        /// Reading StartedBackups first may refresh the list from DataStore, so this returns the
        /// first item of the current list, or null when the list is null or empty.
        /// </summary>
        public StartedBackup StartedBackup
        {
            get
            {
                if (StartedBackups != null && StartedBackups.Count > 0)
                {
                    return StartedBackups[0];
                }

                return null;
            }
        }

        /// <summary>
        /// Works like StartedBackup: the first item of the possibly refreshed BackupStorages list,
        /// or null when there is none.
        /// </summary>
        public BackupStorage BackupStorage
        {
            get
            {
                if (BackupStorages != null && BackupStorages.Count > 0)
                {
                    return BackupStorages[0];
                }

                return null;
            }
        }

        public override EntityType EntityType
        {
            get { return EntityType.Backup; }
        }

        /// <summary>
        /// Time of the last StorageServer lookup, passed by ref to CheckEntityChangedTime. It goes
        /// back to MinValue whenever StorageServerID changes or ResetRelatedRefreshTimes runs.
        /// </summary>
        DateTime _StorageServerUpdatedTime = DateTime.MinValue;

        string _Description = string.Empty;
        string _BackupCameras = string.Empty;
        string _RequestingIP = string.Empty;

        /// <summary>
        /// Not serialized, and GetObjectData never writes it, so after deserialization the field
        /// initializer leaves an empty list until DataStore refills it.
        /// </summary>
        [NonSerialized]
        SortedBindingList<BackupStorage> _BackupStorages = new SortedBindingList<BackupStorage>();

        /// <summary>
        /// Refresh timestamp for _BackupStorages, stored only after a successful reload in the
        /// BackupStorages getter.
        /// </summary>
        DateTime _BackupStoragesUpdatedTime = DateTime.MinValue;

        [NonSerialized]
        SortedBindingList<StartedBackup> _StartedBackups = new SortedBindingList<StartedBackup>();

        DateTime _StartedBackupsUpdatedTime = DateTime.MinValue;

        public Backup()
            : base()
		{
            CustomConstructor();
		}

        /// <summary>
        /// CustomConstructor runs first, so the arguments overwrite anything it sets. Fields are
        /// assigned directly, which skips the setters: no change flags, no EntityChanged and no
        /// notifications. A null FromTime, ToTime or RequestingUserID becomes DateTime.MinValue or
        /// 0.
        /// </summary>
        public Backup(int __StorageServerID, string __Description, BackupTypeEnum __BackupType, string __BackupCameras, bool __IsIncludeViewer, DateTime? __FromTime, DateTime? __ToTime, int? __RequestingUserID, string __RequestingIP)
            : base()
		{
            CustomConstructor();
			_StorageServerID = __StorageServerID;
            _Description = __Description;
            _BackupType = __BackupType;
            _BackupCameras = __BackupCameras;
            _IsIncludeViewer = __IsIncludeViewer;
            _FromTime = __FromTime.GetValueOrDefault();
            _ToTime = __ToTime.GetValueOrDefault();
            _RequestingUserID = __RequestingUserID.GetValueOrDefault();
            _RequestingIP = __RequestingIP;
		}
        public Backup(SerializationInfo info, StreamingContext context)
		{
			// Copying the entries into a dictionary lets each field be looked up by name. Keys
			// that GetObjectData left out for default values are simply absent.
			Dictionary<string, object> values = new Dictionary<string, object>();

			// Iterate in same order as when it was serialized
			foreach (SerializationEntry entry in info)
			{
				values[entry.Name] = entry.Value;
			}

			// Each field has its own try, so one value that fails to convert skips only that field
			// and keeps its initializer value.
			try
			{
				if (values.ContainsKey("BackupID"))
				{
					_BackupID =	(int) Convert.ChangeType(values["BackupID"], typeof(int));		}
			}
			catch
			{
			}

			try
			{
				if (values.ContainsKey("StorageServerID"))
				{
					_StorageServerID =	(int) Convert.ChangeType(values["StorageServerID"], typeof(int));		}
			}
			catch
			{
			}

			try
			{
				if (values.ContainsKey("Description"))
				{
					_Description =	(string) Convert.ChangeType(values["Description"], typeof(string));		}
			}
			catch
			{
			}

			try
			{
				if (values.ContainsKey("BackupType"))
				{
					// GetObjectData stores this value with the enum type itself, so the conversion
					// returns it as it is.
					_BackupType =	(BackupTypeEnum) Convert.ChangeType(values["BackupType"], typeof(BackupTypeEnum));		}
			}
			catch
			{
			}

			try
			{
				if (values.ContainsKey("BackupCameras"))
				{
					_BackupCameras =	(string) Convert.ChangeType(values["BackupCameras"], typeof(string));		}
			}
			catch
			{
			}

			try
			{
				if (values.ContainsKey("IsIncludeViewer"))
				{
					_IsIncludeViewer =	(bool) Convert.ChangeType(values["IsIncludeViewer"], typeof(bool));		}
			}
			catch
			{
			}

			try
			{
				if (values.ContainsKey("FromTime"))
				{
					_FromTime =	(DateTime) Convert.ChangeType(values["FromTime"], typeof(DateTime));		}
			}
			catch
			{
			}

			try
			{
				if (values.ContainsKey("ToTime"))
				{
					_ToTime =	(DateTime) Convert.ChangeType(values["ToTime"], typeof(DateTime));		}
			}
			catch
			{
			}

			try
			{
				if (values.ContainsKey("RequestingUserID"))
				{
					_RequestingUserID =	(int) Convert.ChangeType(values["RequestingUserID"], typeof(int));		}
			}
			catch
			{
			}

			try
			{
				if (values.ContainsKey("RequestingIP"))
				{
					_RequestingIP =	(string) Convert.ChangeType(values["RequestingIP"], typeof(string));		}
			}
			catch
			{
			}

			// This key has no ContainsKey guard. GetObjectData always writes it, and a stream
			// without it throws KeyNotFoundException here.
			bool entityChanged = (bool) Convert.ChangeType(values["EntityChanged"], typeof(bool));
			// Receives the whole dictionary, so custom fields written by GetCustomObjectData are
			// read back from the same entries.
			RestoreCustomObjectData(values);
			
			// ResetChangeFlags also clears EntityChanged. The saved value is therefore read before
			// it and applied after it, so a deserialized object reports the same dirty state it
			// was sent with.
			ResetChangeFlags();
			EntityChanged = entityChanged;
		}

		/// <summary>
		/// Only non-default values are written, to match the ContainsKey checks in the
		/// serialization constructor. BackupType, FromTime, ToTime and EntityChanged are always
		/// written. For example, a new Backup with ID 0, empty strings and IsIncludeViewer false
		/// writes just those four entries plus the custom data.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (_BackupID != 0) { info.AddValue("BackupID", _BackupID, typeof(int)); }
			if (_StorageServerID != 0) { info.AddValue("StorageServerID", _StorageServerID, typeof(int)); }
			if (_Description != string.Empty) { info.AddValue("Description", _Description, typeof(string)); }
			info.AddValue("BackupType", _BackupType, typeof(BackupTypeEnum));
			if (_BackupCameras != string.Empty) { info.AddValue("BackupCameras", _BackupCameras, typeof(string)); }
			if (_IsIncludeViewer) { info.AddValue("IsIncludeViewer", _IsIncludeViewer, typeof(bool)); }
			info.AddValue("FromTime", _FromTime, typeof(DateTime));
			info.AddValue("ToTime", _ToTime, typeof(DateTime));
			if (_RequestingUserID != 0) { info.AddValue("RequestingUserID", _RequestingUserID, typeof(int)); }
			if (_RequestingIP != string.Empty) { info.AddValue("RequestingIP", _RequestingIP, typeof(string)); }
			info.AddValue("EntityChanged", EntityChanged, typeof(bool));

			GetCustomObjectData(info, context);
		}

        /// <summary>
        /// Assigns fields directly, so loading skips IsEditable, change tracking and notifications.
        /// A column that is missing or fails its cast leaves that field at its previous value.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _BackupID = (int)dr["BackupID"];
            }
            catch
            {
            }

            try
            {
                _StorageServerID = (int)dr["StorageServerID"];
            }
            catch
            {
            }

            try
            {
                // DBNull becomes string.Empty, so code using this property compares against an
                // empty string rather than null.
                _Description = (dr["Description"] == DBNull.Value) ? string.Empty : (string)dr["Description"];
            }
            catch
            {
            }

            try
            {
                _BackupType = (BackupTypeEnum)dr["BackupType"];
            }
            catch
            {
            }

            try
            {
                // There is no DBNull check here. A NULL in this column fails the cast and keeps
                // the previous value.
                _BackupCameras = (string)dr["BackupCameras"];
            }
            catch
            {
            }

            try
            {
                // DBNull reads as false. Convert.ToBoolean also accepts numeric column values,
                // where any non-zero value means true.
                _IsIncludeViewer = dr["IsIncludeViewer"] != DBNull.Value && Convert.ToBoolean(dr["IsIncludeViewer"]);
            }
            catch
            {
            }

            try
            {
                // Both DBNull and SQL Server's minimum datetime (1753-01-01) map to
                // DateTime.MinValue, so "no time" has one in-memory form.
                _FromTime = (dr["FromTime"] != DBNull.Value && (DateTime)dr["FromTime"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? (DateTime)dr["FromTime"] : DateTime.MinValue;
            }
            catch
            {
            }

            try
            {
                _ToTime = (dr["ToTime"] != DBNull.Value && (DateTime)dr["ToTime"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? (DateTime)dr["ToTime"] : DateTime.MinValue;
            }
            catch
            {
            }

            try
            {
                // A NULL user becomes 0, the same value the full constructor uses for a null
                // RequestingUserID.
                _RequestingUserID = (dr["RequestingUserID"] == DBNull.Value) ? 0 : (int)dr["RequestingUserID"];
            }
            catch
            {
            }

            try
            {
                _RequestingIP = (dr["RequestingIP"] == DBNull.Value) ? string.Empty : (string)dr["RequestingIP"];
            }
            catch
            {
            }


            // Runs after every generated column has been assigned.
            CustomLoadFromReader();
        }


        /// <summary>
        /// Putting the StorageServer timestamp back to MinValue makes the next StorageServer read
        /// hand the earliest possible time to CheckEntityChangedTime.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _StorageServerUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

        #region Columns Properties
        /// <summary>
        /// Gets or sets the ID for the entity.
        /// </summary>
        /// <value><c>int</c> representing the ID for the entity.</value>
        public override int ID
        {            
            get
            {
                
                return _BackupID;
            }
            set
            {
				// The ID can be written once. An entity still at 0 (or less) accepts, say, 42 and
				// calls OnIdChanged. Any later set throws. Unlike the BackupID setter, this path
				// skips IsEditable, change flags and PropertyChanged.
				if (_BackupID <= 0)
				{
					_BackupID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(SeverityLevel.Critical,LoggingLevel.Production, "Backup", "attempt to change ID value");
				}
            }
        }

        /// <summary>
        /// Typed wrapper over the base Clone; the cast throws if that call returns anything other
        /// than a Backup.
        /// </summary>
        public Backup Clone()
        {
            return (Backup)base.Clone();
        }
        
        /// <summary>
        /// Generated flags are cleared first, then custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
			EntityChanged = false;
			
            _BackupIDChanged = false;
            
            _StorageServerIDChanged = false;
            
            _DescriptionChanged = false;
            
            _BackupTypeChanged = false;
            
            _BackupCamerasChanged = false;
            
            _IsIncludeViewerChanged = false;
            
            _FromTimeChanged = false;
            
            _ToTimeChanged = false;
            
            _RequestingUserIDChanged = false;
            
            _RequestingIPChanged = false;
            
        }

        int _BackupID;
		bool _BackupIDChanged;
        /// <summary>
        /// Identity primary key. Its setter is the pattern shared by every column setter here:
        /// throw when not editable, do nothing when the value is equal, otherwise record the old
        /// and new value if tracking is on, set EntityChanged and the field's flag, and raise
        /// PropertyChanged last so handlers see the new value.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType=SqlDbType.Int, AllowNull = false, IsPrimaryKey=true, IsIdentity=true)]
        public int BackupID
        {
            get
            {
                return _BackupID;
            }
            set
            {
				if (! IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
                if (_BackupID != value)
                {
					if (IsTrackingFieldChanges)
					{
                        TrackFieldValueChange("BackupID", _BackupID, value);
					}
					EntityChanged = true;
	                _BackupID = value;
	                _BackupIDChanged = true;
                    OnPropertyChanged("BackupID");
                }
            }
        }
        /// <summary>
        /// True from the first set to a different value until ResetChangeFlags runs. Loading and
        /// constructors never set it.
        /// </summary>
        public bool BackupIDChanged()
        {
            return _BackupIDChanged;
        }
        int _StorageServerID;
		bool _StorageServerIDChanged;
        /// <summary>
        /// Cached related StorageServer; not serialized, so it is rebuilt from DataStore after
        /// deserialization.
        /// </summary>
        [NonSerialized()]
        StorageServer _StorageServer;
        [DataColumn(ColIndex = 1, SqlDataType=SqlDbType.Int, AllowNull = false, 
            ForeignType=typeof(StorageServer), 
            OnUpdate=RelationActions.NoAction, 
            OnDelete=RelationActions.Cascade)]
        public int StorageServerID
        {
            get
            {
                return _StorageServerID;
            }
            set
            {
				if (! IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
                if (_StorageServerID != value)
                {
					if (IsTrackingFieldChanges)
					{
                        TrackFieldValueChange("StorageServerID", _StorageServerID, value);
					}
					EntityChanged = true;
	                _StorageServerID = value;
	                _StorageServerIDChanged = true;
					// Changing the ID resets the lookup timestamp, so the next StorageServer read
					// can fetch the server that matches the new ID.
					_StorageServerUpdatedTime = DateTime.MinValue;
                    // The getter never loads for an ID of 0, so without this a stale server would
                    // stay cached after the link is cleared.
                    if (value == 0)
                    {
						_StorageServer = null;
                    }
                    OnPropertyChanged("StorageServerID");
                }
            }
        }
        public bool StorageServerIDChanged()
        {
            return _StorageServerIDChanged;
        }
        [ForeignKey("StorageServerID", typeof(StorageServer))]
        public StorageServer StorageServer
        {
            get
            {
				// A local copy goes to CheckEntityChangedTime by ref, and it is stored back only
				// after the entity has been fetched again. Without a DataStore, or with an ID of 0
				// or less, the cached object is returned as it is, possibly null.
				DateTime lastChangedTime = _StorageServerUpdatedTime;
				if (DataStore != null && _StorageServerID > 0 && this.CheckEntityChangedTime<StorageServer>(ref lastChangedTime))
				{
					_StorageServer = DataStore.FindEntityByID<StorageServer>(_StorageServerID);
					_StorageServerUpdatedTime = lastChangedTime;
				}
                return _StorageServer;
            }
            set 
            {
                // The object is cached before the ID is set. If the ID differs, the
                // StorageServerID setter resets the timestamp, so a later read may replace this
                // object with the DataStore copy. Assigning null sets the ID to 0 and the cache to
                // null.
                _StorageServer = value;
				
                StorageServerID = value == null ? 0 : value.ID; 
            }
        }
		bool _DescriptionChanged;
        [DataColumn(ColIndex = 2, SqlDataType=SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
				if (! IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
                // Compared by string value; null and string.Empty count as different, so setting
                // either one over the other marks a change.
                if (_Description != value)
                {
					if (IsTrackingFieldChanges)
					{
                        TrackFieldValueChange("Description", _Description, value);
					}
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
        BackupTypeEnum _BackupType;
		bool _BackupTypeChanged;
        /// <summary>
        /// Stored as SmallInt; setting the same enum value again raises nothing.
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.SmallInt, AllowNull = false)]
		public BackupTypeEnum BackupType
        {
            get
            {
                return _BackupType;
            }
            set
            {
				if (! IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
                if (_BackupType != value)
                {
					if (IsTrackingFieldChanges)
					{
                        TrackFieldValueChange("BackupType", _BackupType, value);
					}
					EntityChanged = true;
	                _BackupType = value;
	                _BackupTypeChanged = true;
                    OnPropertyChanged("BackupType");
                }
            }
        }
        public bool BackupTypeChanged()
        {
            return _BackupTypeChanged;
        }
		/// <summary>
		/// This column does not allow NULL, which matches the missing DBNull handling in
		/// LoadFromDataReader.
		/// </summary>
		bool _BackupCamerasChanged;
        [DataColumn(ColIndex = 4, SqlDataType=SqlDbType.NVarChar, AllowNull = false)]
        public string BackupCameras
        {
            get
            {
                return _BackupCameras;
            }
            set
            {
				if (! IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
                if (_BackupCameras != value)
                {
					if (IsTrackingFieldChanges)
					{
                        TrackFieldValueChange("BackupCameras", _BackupCameras, value);
					}
					EntityChanged = true;
	                _BackupCameras = value;
	                _BackupCamerasChanged = true;
                    OnPropertyChanged("BackupCameras");
                }
            }
        }
        public bool BackupCamerasChanged()
        {
            return _BackupCamerasChanged;
        }
        bool _IsIncludeViewer;
		bool _IsIncludeViewerChanged;
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        [DefaultValue(typeof(Boolean), "false")]
        public bool IsIncludeViewer
        {
            get
            {
                return _IsIncludeViewer;
            }
            set
            {
				if (! IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
                if (_IsIncludeViewer != value)
                {
					if (IsTrackingFieldChanges)
					{
                        TrackFieldValueChange("IsIncludeViewer", _IsIncludeViewer, value);
					}
					EntityChanged = true;
	                _IsIncludeViewer = value;
	                _IsIncludeViewerChanged = true;
                    OnPropertyChanged("IsIncludeViewer");
                }
            }
        }
        public bool IsIncludeViewerChanged()
        {
            return _IsIncludeViewerChanged;
        }
        DateTime _FromTime;
		bool _FromTimeChanged;
        /// <summary>
        /// The column allows NULL but the property is not nullable. DateTime.MinValue is the
        /// in-memory form of a NULL or SQL-minimum value.
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        public DateTime FromTime
        {
            get
            {
                return _FromTime;
            }
            set
            {
				if (! IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
                if (_FromTime != value)
                {
					if (IsTrackingFieldChanges)
					{
                        TrackFieldValueChange("FromTime", _FromTime, value);
					}
					EntityChanged = true;
	                _FromTime = value;
	                _FromTimeChanged = true;
                    OnPropertyChanged("FromTime");
                }
            }
        }
        public bool FromTimeChanged()
        {
            return _FromTimeChanged;
        }
        DateTime _ToTime;
		bool _ToTimeChanged;
        /// <summary>
        /// Same NULL handling as FromTime: a missing bound reads back as DateTime.MinValue.
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        public DateTime ToTime
        {
            get
            {
                return _ToTime;
            }
            set
            {
				if (! IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
                if (_ToTime != value)
                {
					if (IsTrackingFieldChanges)
					{
                        TrackFieldValueChange("ToTime", _ToTime, value);
					}
					EntityChanged = true;
	                _ToTime = value;
	                _ToTimeChanged = true;
                    OnPropertyChanged("ToTime");
                }
            }
        }
        public bool ToTimeChanged()
        {
            return _ToTimeChanged;
        }
        int _RequestingUserID;
		bool _RequestingUserIDChanged;
        /// <summary>
        /// 0 stands for "no user", both after loading a NULL and after constructing with a null
        /// argument.
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType=SqlDbType.Int, AllowNull = true)]
        public int RequestingUserID
        {
            get
            {
                return _RequestingUserID;
            }
            set
            {
				if (! IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
                if (_RequestingUserID != value)
                {
					if (IsTrackingFieldChanges)
					{
                        TrackFieldValueChange("RequestingUserID", _RequestingUserID, value);
					}
					EntityChanged = true;
	                _RequestingUserID = value;
	                _RequestingUserIDChanged = true;
                    OnPropertyChanged("RequestingUserID");
                }
            }
        }
        public bool RequestingUserIDChanged()
        {
            return _RequestingUserIDChanged;
        }
		bool _RequestingIPChanged;
        /// <summary>
        /// Fifteen characters holds a dotted IPv4 address such as 255.255.255.255.
        /// </summary>
        [DataColumn(ColIndex = 9, SqlDataType=SqlDbType.NVarChar, AllowNull = true, FieldLength = 15)]
        public string RequestingIP
        {
            get
            {
                return _RequestingIP;
            }
            set
            {
				if (! IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				
                if (_RequestingIP != value)
                {
					if (IsTrackingFieldChanges)
					{
                        TrackFieldValueChange("RequestingIP", _RequestingIP, value);
					}
					EntityChanged = true;
	                _RequestingIP = value;
	                _RequestingIPChanged = true;
                    OnPropertyChanged("RequestingIP");
                }
            }
        }
        public bool RequestingIPChanged()
        {
            return _RequestingIPChanged;
        }
        [ForeignKey("BackupID", typeof(BackupStorage))]
        public SortedBindingList<BackupStorage> BackupStorages
        {
            get
            {
                DateTime _lastChangedTime = _BackupStoragesUpdatedTime;
                // Entities not yet saved (ID 0) never load. Otherwise the full BackupStorage list
                // from DataStore is filtered by this BackupID each time CheckEntityChangedTime
                // reports a newer change. The setter does not touch the timestamp, so an assigned
                // list can later be replaced by such a reload.
                if (DataStore != null && _BackupID > 0 && CheckEntityChangedTime<BackupStorage>(ref _lastChangedTime))
                {
                    _BackupStorages = DataStore.GetEntityList<BackupStorage>().Filter(EntityField.BackupStorage_BackupID, _BackupID);
                    _BackupStoragesUpdatedTime = _lastChangedTime;
                }
                return _BackupStorages;
            }
            set { _BackupStorages = value; }
        }

        [ForeignKey("BackupID", typeof(StartedBackup))]
        public SortedBindingList<StartedBackup> StartedBackups
        {
            get
            {
                DateTime _lastChangedTime = _StartedBackupsUpdatedTime;
                // Same refresh rule as BackupStorages, applied to StartedBackup rows that carry
                // this BackupID.
                if (DataStore != null && _BackupID > 0 && CheckEntityChangedTime<StartedBackup>(ref _lastChangedTime))
                {
                    _StartedBackups = DataStore.GetEntityList<StartedBackup>().Filter(EntityField.StartedBackup_BackupID, _BackupID);
                    _StartedBackupsUpdatedTime = _lastChangedTime;
                }
                return _StartedBackups;
            }
            set { _StartedBackups = value; }
        }

        #endregion

        #region Common Methods

        /// <summary>
        /// Compares the ten column values only. Cached related entities are never read, so the
        /// comparison loads nothing. Anything that is not a Backup, including null, is unequal.
        /// Custom fields are compared only when includeCustomFields is true, and the original
        /// object is passed on.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            Backup other = obj as Backup;
			if (other != null)
            {
				if (BackupID != other.BackupID) return false;
				if (StorageServerID != other.StorageServerID) return false;
				if (Description != other.Description) return false;
				if (BackupType != other.BackupType) return false;
				if (BackupCameras != other.BackupCameras) return false;
				if (IsIncludeViewer != other.IsIncludeViewer) return false;
				if (FromTime != other.FromTime) return false;
				if (ToTime != other.ToTime) return false;
				if (RequestingUserID != other.RequestingUserID) return false;
				if (RequestingIP != other.RequestingIP) return false;
                if (includeCustomFields)
				{
					return AreCustomFieldsEqual(obj);
				}
				return true;
			}
			
			return false;
        }
        #endregion
    }
}
