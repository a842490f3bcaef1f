/*
 * Maps one row of the EndPointFiles table to an object that describes a file tied to a device and
 * a server, with its key, name, paths, size and timestamp. Values come in through the
 * constructors, through LoadFromDataReader for database rows, or through the serialization
 * constructor. They go out through GetObjectData and the property getters. Each column setter
 * refuses edits when IsEditable is false and does nothing when the value is unchanged. Otherwise
 * it records the old and new value if tracking is on, sets EntityChanged and that column's own
 * flag, and raises PropertyChanged. ResetChangeFlags clears all these flags together, and the
 * Device and Server properties fetch their related entities through DataStore and cache them
 * between reloads.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Teldalia.Common.Data;  
using Teldalia.Common.Exceptions;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Implements ISerializable, so serialization writes and reads only the named entries handled
    /// by GetObjectData and the serialization constructor below.
    /// </summary>
    [Serializable]
	[TableName("EndPointFiles")]
	[LogTable()]
	public class EndPointFile : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable
	{
		public const string TypeName = "EndPointFile";
		/// <summary>
		/// These lengths feed the FieldLength of the string column attributes below; the setters do
		/// not check them.
		/// </summary>
		public const int MaxLengthFileKey = 36;
		public const int MaxLengthFileName = 150;
		public const int MaxLengthFileServerPath = 200;
		public const int MaxLengthFullPath = 255;
		
		public override EntityType EntityType{get{return EntityType.EndPointFile;}}

		private int _EndPointFileID;
		private bool _EndPointFileIDChanged = false; 
		private int _DeviceID;
		private bool _DeviceIDChanged = false; 
		/// <summary>
		/// Refresh timestamp for the cached Device; it is passed by ref to CheckEntityChangedTime
		/// and set back to DateTime.MinValue when DeviceID changes or ResetRelatedRefreshTimes
		/// runs.
		/// </summary>
		private DateTime _DeviceUpdatedTime = DateTime.MinValue;
		/// <summary>
		/// Cached related Device, filled by the Device getter and cleared when DeviceID is set to
		/// 0.
		/// </summary>
		[NonSerialized]
		private Device _Device;
		private int _ServerID;
		private bool _ServerIDChanged = false; 
		/// <summary>
		/// Refresh timestamp for the cached Server, handled the same way as the Device timestamp.
		/// </summary>
		private DateTime _ServerUpdatedTime = DateTime.MinValue;
		[NonSerialized]
		private Server _Server;
		private string _FileKey	= string.Empty;
		private bool _FileKeyChanged = false; 
		private string _FileName	= string.Empty;
		private bool _FileNameChanged = false; 
		private string _FileServerPath	= string.Empty;
		private bool _FileServerPathChanged = false; 
		private string _FullPath	= string.Empty;
		private bool _FullPathChanged = false; 
		private int _FileSize;
		private bool _FileSizeChanged = false; 
		private DateTime _FileDateTime;
		private bool _FileDateTimeChanged = false; 

		#region Constructors

		public EndPointFile() 
		{
      
      			CustomConstructor();
		}

		/// <summary>
		/// Assigns the backing fields directly, so no change flag, EntityChanged or field tracking
		/// is set; a null size becomes 0 and a null date becomes DateTime.MinValue.
		/// </summary>
		public EndPointFile(
			int __DeviceID, 
			int __ServerID, 
			string __FileKey, 
			string __FileName, 
			string __FileServerPath, 
			string __FullPath, 
			int? __FileSize, 
			DateTime? __FileDateTime) 
		{
			CustomConstructor();

			_DeviceID = __DeviceID; 
			_ServerID = __ServerID; 
			_FileKey = __FileKey; 
			_FileName = __FileName; 
			_FileServerPath = __FileServerPath; 
			_FullPath = __FullPath;
			_FileSize = __FileSize.GetValueOrDefault();
			_FileDateTime = __FileDateTime.GetValueOrDefault();
		}
		#endregion

		#region Serialization
		public EndPointFile(SerializationInfo info, StreamingContext context)
		{
			// Copies every entry into a dictionary so fields can be looked up by name, because
			// SerializationInfo.GetValue throws for a name that was never written.
			Dictionary<string, object> cache = new Dictionary<string, object>();
			
			foreach (SerializationEntry entry in info)
			{
				cache[entry.Name] = entry.Value;
			}

			// Each field is read in its own try block, so an absent or unconvertible entry leaves
			// only that field at its initializer value. Absent entries are normal, because
			// GetObjectData skips zero and empty values.
			try
			{
				if (cache.ContainsKey("EndPointFileID"))
				{
		_EndPointFileID = (int)Convert.ChangeType(cache["EndPointFileID"], typeof(int));
				}
			
			}
			catch { /* ignore missing/invalid values */ }
			try
			{
				if (cache.ContainsKey("DeviceID"))
				{
		_DeviceID = (int)Convert.ChangeType(cache["DeviceID"], typeof(int));
				}
			
			}
			catch { /* ignore missing/invalid values */ }
			try
			{
				if (cache.ContainsKey("ServerID"))
				{
		_ServerID = (int)Convert.ChangeType(cache["ServerID"], typeof(int));
				}
			
			}
			catch { /* ignore missing/invalid values */ }
			try
			{
				if (cache.ContainsKey("FileKey"))
				{
		_FileKey = (string)Convert.ChangeType(cache["FileKey"], typeof(string));
				}
			
			}
			catch { /* ignore missing/invalid values */ }
			try
			{
				if (cache.ContainsKey("FileName"))
				{
		_FileName = (string)Convert.ChangeType(cache["FileName"], typeof(string));
				}
			
			}
			catch { /* ignore missing/invalid values */ }
			try
			{
				if (cache.ContainsKey("FileServerPath"))
				{
		_FileServerPath = (string)Convert.ChangeType(cache["FileServerPath"], typeof(string));
				}
			
			}
			catch { /* ignore missing/invalid values */ }
			try
			{
				if (cache.ContainsKey("FullPath"))
				{
		_FullPath = (string)Convert.ChangeType(cache["FullPath"], typeof(string));
				}
			
			}
			catch { /* ignore missing/invalid values */ }
			try
			{
				if (cache.ContainsKey("FileSize"))
				{
		_FileSize = (int)Convert.ChangeType(cache["FileSize"], typeof(int));
				}
			
			}
			catch { /* ignore missing/invalid values */ }
			try
			{
				if (cache.ContainsKey("FileDateTime"))
				{
		_FileDateTime = (DateTime)Convert.ChangeType(cache["FileDateTime"], typeof(DateTime));
				}
			
			}
			catch { /* ignore missing/invalid values */ }

			RestoreCustomObjectData(cache);
			// ResetChangeFlags also clears EntityChanged, so the saved EntityChanged has to be
			// applied after it, as the next line does.
			ResetChangeFlags();
			// GetObjectData always writes EntityChanged, so unlike the column entries this lookup
			// is not guarded by ContainsKey.
			EntityChanged = (bool)Convert.ChangeType(cache["EntityChanged"], typeof(bool));
		}

		/// <summary>
		/// Writes a column only when it differs from its default. For example, FileSize 0 or an
		/// empty FileName produces no entry, and the serialization constructor then keeps the field
		/// initializer, so the round trip gives back the same values.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (_EndPointFileID != 0)
			{
				info.AddValue("EndPointFileID", _EndPointFileID);
			}
			if (_DeviceID != 0)
			{
				info.AddValue("DeviceID", _DeviceID);
			}
			if (_ServerID != 0)
			{
				info.AddValue("ServerID", _ServerID);
			}
			if (_FileKey != string.Empty)
			{
				info.AddValue("FileKey", _FileKey);
			}
			if (_FileName != string.Empty)
			{
				info.AddValue("FileName", _FileName);
			}
			if (_FileServerPath != string.Empty)
			{
				info.AddValue("FileServerPath", _FileServerPath);
			}
			if (_FullPath != string.Empty)
			{
				info.AddValue("FullPath", _FullPath);
			}
			if (_FileSize != 0)
			{
				info.AddValue("FileSize", _FileSize);
			}
			// FileDateTime has no default check, so it is always present in the stream, as is
			// EntityChanged.
			info.AddValue("FileDateTime", _FileDateTime);
			info.AddValue("EntityChanged", EntityChanged);

			GetCustomObjectData(info, context);
		}
		#endregion
		
		/// <summary>
		/// Reads each column in its own try block, so a missing column or a value of the wrong type
		/// leaves that field unchanged instead of stopping the load. DBNull maps to string.Empty or
		/// 0, and no change flags are touched.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			try { _EndPointFileID = (int)dr["EndPointFileID"]; } catch {/* ignore */}
			try { _DeviceID = (int)dr["DeviceID"]; } catch {/* ignore */}
			try { _ServerID = (int)dr["ServerID"]; } catch {/* ignore */}
			try { _FileKey = (dr["FileKey"] == System.DBNull.Value) ? string.Empty : (string)dr["FileKey"]; } catch {/* ignore */}
			try { _FileName = (dr["FileName"] == System.DBNull.Value) ? string.Empty : (string)dr["FileName"]; } catch {/* ignore */}
			try { _FileServerPath = (dr["FileServerPath"] == System.DBNull.Value) ? string.Empty : (string)dr["FileServerPath"]; } catch {/* ignore */}
			try { _FullPath = (dr["FullPath"] == System.DBNull.Value) ? string.Empty : (string)dr["FullPath"]; } catch {/* ignore */}
			try { _FileSize = (dr["FileSize"] == System.DBNull.Value) ? 0 : (int)dr["FileSize"]; } catch {/* ignore */}
			// A null date and SQL Server's minimum datetime both become DateTime.MinValue; any
			// other value is taken as read.
			try { _FileDateTime = ((dr["FileDateTime"] != DBNull.Value) ? (((DateTime)dr["FileDateTime"] != System.Data.SqlTypes.SqlDateTime.MinValue) ? (DateTime)dr["FileDateTime"] : DateTime.MinValue) : DateTime.MinValue); } catch {/* ignore */}

            // Custom loading runs only after all column fields have been read.
            CustomLoadFromReader();
		} 

        /// <summary>
        /// Sets both related-entity timestamps back to the earliest value; the cached Device and
        /// Server objects themselves are kept.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _DeviceUpdatedTime = DateTime.MinValue;
            _ServerUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

		#region Public Properties

        /// <summary>
        /// Can be assigned only while the current ID is zero or negative. Starting from 0, setting
        /// 42 stores it and calls OnIdChanged(42); a later set to 43 throws
        /// InvalidRequestException. Unlike EndPointFileID, it skips the IsEditable check, change
        /// tracking and PropertyChanged.
        /// </summary>
        public override int ID
        {
            get { return _EndPointFileID; }
            set
            {
                if (_EndPointFileID <= 0)
                {
                    _EndPointFileID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new Teldalia.Common.Exceptions.InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "EndPointFile", "attempt to change ID value");
                }
            }
        }

		/// <summary>
		/// Casts the result of the base Clone to this type; whatever copying happens is done there.
		/// </summary>
		public EndPointFile Clone()
		{
			return (EndPointFile)base.Clone();
		}
		
		
		/// <summary>
		/// Clears this class's flags and EntityChanged first, then any custom flags.
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		} 
		

        private void _ResetChangeFlags()
        {
			EntityChanged = false;
			_EndPointFileIDChanged = false; 
			_DeviceIDChanged = false; 
			_ServerIDChanged = false; 
			_FileKeyChanged = false; 
			_FileNameChanged = false; 
			_FileServerPathChanged = false; 
			_FullPathChanged = false; 
			_FileSizeChanged = false; 
			_FileDateTimeChanged = false; 
		}
				
		/// <summary>
		/// Primary key and identity column; its setter writes the same field as ID but with the
		/// full edit check and change tracking.
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true )]
		public int EndPointFileID
		{
			get{return _EndPointFileID;}
			set
			{
				// IsEditable is checked before the equality test, so even assigning the current
				// value throws on an item that is not editable.
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				// Assigning the current value returns here without marking the entity changed or
				// raising PropertyChanged.
				if (this._EndPointFileID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("EndPointFileID", this._EndPointFileID, value);
					}
					EntityChanged = true;
					this._EndPointFileID = value;
					_EndPointFileIDChanged = true;
					OnPropertyChanged("EndPointFileID");
				}
			}
		}

		public bool EndPointFileIDChanged()
		{
			return _EndPointFileIDChanged;
		}
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int DeviceID
		{
			get{return _DeviceID;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if (this._DeviceID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("DeviceID", this._DeviceID, value);
					}
					EntityChanged = true;
					this._DeviceID = value;
					_DeviceIDChanged = true;
					// A new key drops the refresh timestamp, and a key of 0 also drops the cached
					// Device so the getter returns null instead of the old entity.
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
				// Reloads the Device only when a DataStore is attached, the key is positive and
				// CheckEntityChangedTime reports a change, then keeps the timestamp it returned
				// through ref. Otherwise it returns the cached value, which may be null.
				DateTime contextTime = _DeviceUpdatedTime;
				if (DataStore != null && _DeviceID > 0 && this.CheckEntityChangedTime<Device>(ref contextTime))
				{
					_Device = DataStore.FindEntityByID<Device>(_DeviceID);
					_DeviceUpdatedTime = contextTime;
				}
				
				return _Device;
			}
			set
			{
				// Caches the object before updating the key, and passing null sets DeviceID to 0.
				// If value.ID equals the current DeviceID, the setter sees no change and no flag
				// is set.
				_Device = value;
				DeviceID = (value == null ? 0 : value.ID);
			}
		}
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Server), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int ServerID
		{
			get{return _ServerID;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if (this._ServerID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("ServerID", this._ServerID, value);
					}
					EntityChanged = true;
					this._ServerID = value;
					_ServerIDChanged = true;
					// Same rule as DeviceID: a new key resets the Server timestamp, and 0 clears
					// the cached Server.
					_ServerUpdatedTime = DateTime.MinValue;
					if (value == 0) _Server = null;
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
				// Same reload conditions as Device, using the Server key and timestamp.
				DateTime contextTime = _ServerUpdatedTime;
				if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<Server>(ref contextTime))
				{
					_Server = DataStore.FindEntityByID<Server>(_ServerID);
					_ServerUpdatedTime = contextTime;
				}
				
				return _Server;
			}
			set
			{
				// Caches the object, then routes its ID through ServerID so the change flag and
				// tracking apply.
				_Server = value;
				ServerID = (value == null ? 0 : value.ID);
			}
		}
		/// <summary>
		/// FileKey is stored as VarChar, while the other text columns are NVarChar.
		/// </summary>
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = MaxLengthFileKey)]
		public string FileKey
		{
			get{return _FileKey;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				// Compares strings by value, so assigning null while the field holds an empty
				// string counts as a change.
				if (this._FileKey != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("FileKey", this._FileKey, value);
					}
					EntityChanged = true;
					this._FileKey = value;
					_FileKeyChanged = true;
					OnPropertyChanged("FileKey");
				}
			}
		}

		public bool FileKeyChanged()
		{
			return _FileKeyChanged;
		}
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = MaxLengthFileName)]
		public string FileName
		{
			get{return _FileName;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if (this._FileName != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("FileName", this._FileName, value);
					}
					EntityChanged = true;
					this._FileName = value;
					_FileNameChanged = true;
					OnPropertyChanged("FileName");
				}
			}
		}

		public bool FileNameChanged()
		{
			return _FileNameChanged;
		}
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = MaxLengthFileServerPath)]
		public string FileServerPath
		{
			get{return _FileServerPath;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if (this._FileServerPath != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("FileServerPath", this._FileServerPath, value);
					}
					EntityChanged = true;
					this._FileServerPath = value;
					_FileServerPathChanged = true;
					OnPropertyChanged("FileServerPath");
				}
			}
		}

		public bool FileServerPathChanged()
		{
			return _FileServerPathChanged;
		}
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = MaxLengthFullPath)]
		public string FullPath
		{
			get{return _FullPath;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if (this._FullPath != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("FullPath", this._FullPath, value);
					}
					EntityChanged = true;
					this._FullPath = value;
					_FullPathChanged = true;
					OnPropertyChanged("FullPath");
				}
			}
		}

		public bool FullPathChanged()
		{
			return _FullPathChanged;
		}
		[DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int FileSize
		{
			get{return _FileSize;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if (this._FileSize != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("FileSize", this._FileSize, value);
					}
					EntityChanged = true;
					this._FileSize = value;
					_FileSizeChanged = true;
					OnPropertyChanged("FileSize");
				}
			}
		}

		public bool FileSizeChanged()
		{
			return _FileSizeChanged;
		}
		[DataColumn(ColIndex = 8, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
		public DateTime FileDateTime
		{
			get{return _FileDateTime;}
			set
			{
				if (!IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				// DateTime equality compares ticks only, so two values that differ only in Kind
				// count as unchanged.
				if (this._FileDateTime != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("FileDateTime", this._FileDateTime, value);
					}
					EntityChanged = true;
					this._FileDateTime = value;
					_FileDateTimeChanged = true;
					OnPropertyChanged("FileDateTime");
				}
			}
		}

		public bool FileDateTimeChanged()
		{
			return _FileDateTimeChanged;
		}
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Compares every column including the primary key, so a copy saved under another ID is not
		/// equal. Custom fields are compared only when includeCustomFields is true, and a null or
		/// differently typed obj gives false.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields) 
		{
			EndPointFile compare = obj as EndPointFile;
			if (compare != null)
			{
				if (EndPointFileID == compare.EndPointFileID && 
				DeviceID == compare.DeviceID && 
				ServerID == compare.ServerID && 
				FileKey == compare.FileKey && 
				FileName == compare.FileName && 
				FileServerPath == compare.FileServerPath && 
				FullPath == compare.FullPath && 
				FileSize == compare.FileSize && 
				FileDateTime == compare.FileDateTime)
				{
					return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
				}
				return false;
			}
			return false;
		}
		#endregion
	}
}
