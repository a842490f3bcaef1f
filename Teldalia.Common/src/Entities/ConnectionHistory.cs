/*
 * Maps a ConnectionHistory row recording a device's connection to a storage server between a start
 * and a stop time, with a soft-delete flag. Rows are read through LoadFromDataReader, which turns
 * NULL or SQL Server's smallest datetime into DateTime.MinValue so an unset time has one in-memory
 * form. Setters track per-field changes and the entity-wide EntityChanged flag, and those flags
 * are cleared together by ResetChangeFlags. Device and StorageServer are navigation properties
 * that cache the related entity and look it up again by ID when their timestamp is reset or when
 * CheckEntityChangedTime allows. GetObjectData and the serialization constructor round-trip the
 * columns, leaving out zero IDs and a false IsDeleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("ConnectionHistory")]
    
    public class ConnectionHistory : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
		public const string TypeName = "ConnectionHistory";

		#region Implementation of ISerializable

		public ConnectionHistory(SerializationInfo info, StreamingContext context)
		{
			// Entries are probed by name, because GetObjectData omits zero IDs and a false
			// IsDeleted; an absent entry keeps the field default.
			Dictionary<string, object> fields = new Dictionary<string, object>();

			foreach (var field in info)
				fields[field.Name] = field.Value;

			try
			{
				if (fields.ContainsKey("ConnectionHistoryID"))
					this._ConnectionHistoryID = (int) Convert.ChangeType(fields["ConnectionHistoryID"], typeof(int));
			}
			catch { }

			try
			{
				if (fields.ContainsKey("DeviceID"))
					this._DeviceID = (int) Convert.ChangeType(fields["DeviceID"], typeof(int));
			}
			catch { }

			try
			{
				if (fields.ContainsKey("StorageServerID"))
					this._StorageServerID = (int) Convert.ChangeType(fields["StorageServerID"], typeof(int));
			}
			catch { }

			// Start and Stop are always written, unlike the IDs, so these entries are normally
			// present.
			try
			{
				if (fields.ContainsKey("Start"))
					this._Start = (DateTime) Convert.ChangeType(fields["Start"], typeof(DateTime));
			}
			catch { }

			try
			{
				if (fields.ContainsKey("Stop"))
					this._Stop = (DateTime) Convert.ChangeType(fields["Stop"], typeof(DateTime));
			}
			catch { }

			try
			{
				// A missing entry means false through the field initializer, since only true is
				// written.
				if (fields.ContainsKey("IsDeleted"))
					this._IsDeleted = (bool) Convert.ChangeType(fields["IsDeleted"], typeof(bool));
			}
			catch { }


			RestoreCustomObjectData(fields);			
			this.ResetChangeFlags();
			// Restored after the flag reset so the stream's dirty state wins; the EntityChanged
			// entry is always written.
			this.EntityChanged = (bool)Convert.ChangeType(fields["EntityChanged"], typeof(bool));
		}

        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this._ConnectionHistoryID != 0)
				info.AddValue("ConnectionHistoryID", this._ConnectionHistoryID);
			if (this._DeviceID != 0)
				info.AddValue("DeviceID", this._DeviceID);
			if (this._StorageServerID != 0)
				info.AddValue("StorageServerID", this._StorageServerID);
			info.AddValue("Start", this._Start);
			info.AddValue("Stop", this._Stop);
			if (this._IsDeleted)
				info.AddValue("IsDeleted", this._IsDeleted);
		
			
			info.AddValue("EntityChanged", EntityChanged);			

			GetCustomObjectData(info, context);
		}
		#endregion

		public override void LoadFromDataReader(IDataReader dr)
		{
			try { this._ConnectionHistoryID = (int) dr["ConnectionHistoryID"]; } catch { }
			// These two reads have no NULL check, so a NULL makes the cast throw and the field
			// keeps its previous value.
			try { this._DeviceID = (int) dr["DeviceID"]; } catch { }
			try { this._StorageServerID = (int) dr["StorageServerID"]; } catch { }
			// NULL and SQL Server's smallest datetime both become DateTime.MinValue, so an unset
			// time reads the same whichever way the row stores it.
			try { this._Start = dr["Start"] != DBNull.Value && (DateTime) dr["Start"] != SqlDateTime.MinValue.Value ? (DateTime) dr["Start"] : DateTime.MinValue; } catch { }
			try { this._Stop = dr["Stop"] != DBNull.Value && (DateTime) dr["Stop"] != SqlDateTime.MinValue.Value ? (DateTime) dr["Stop"] : DateTime.MinValue; } catch { }
			// Convert.ToBoolean accepts a bit or numeric value, and NULL counts as not deleted.
			try { this._IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]); } catch { }
						
			CustomLoadFromReader();
		}

        public override void ResetRelatedRefreshTimes()
        {
        	// MinValue makes the next Device or StorageServer read start the
        	// CheckEntityChangedTime check from scratch.
        	this._DeviceUpdatedTime = DateTime.MinValue;
        	this._StorageServerUpdatedTime = DateTime.MinValue;
        	
			ResetCustomRelatedRefreshTimes();
		}

        public override EntityType EntityType {
            get { return EntityType.ConnectionHistory; }
        }

    	public override int ID
    	{
    		get { return _ConnectionHistoryID; }
    		set
    		{
    			// The key can be assigned once, while it is 0 or negative; a later assignment
    			// throws, and this path sets no change flag.
    			if (_ConnectionHistoryID <= 0)
    			{
    				_ConnectionHistoryID = value;
    				OnIdChanged(value);    					
    			}
    			else throw new InvalidRequestException(SeverityLevel.Critical,
    									              LoggingLevel.Production,
    									              "ConnectionHistory",
                                                      "attempt to change ID value");
    		}
    	}        
    	
new 		public ConnectionHistory Clone()
		{
			return (ConnectionHistory)base.Clone();
		}
    	
    	public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            
            ResetCustomChangeFlags();
        }

		private void _ResetChangeFlags()
        {
            EntityChanged = false;
			
			this._ConnectionHistoryIDChanged = false;
			this._DeviceIDChanged = false;
			this._StorageServerIDChanged = false;
			this._StartChanged = false;
			this._StopChanged = false;
			this._IsDeletedChanged = false;
        }

		private int 		_ConnectionHistoryID;

        private bool		_ConnectionHistoryIDChanged;
		private int 		_DeviceID;

        private bool		_DeviceIDChanged;
		[NonSerialized]
		private Device 		_Device;
		private int 		_StorageServerID;

        private bool		_StorageServerIDChanged;
		[NonSerialized]
		private StorageServer 		_StorageServer;
		private DateTime 		_Start;

        private bool		_StartChanged;
		private DateTime 		_Stop;

        private bool		_StopChanged;
		private bool 	_IsDeleted = false;

        private bool		_IsDeletedChanged;

		private DateTime 	_DeviceUpdatedTime = DateTime.MinValue;
		private DateTime 	_StorageServerUpdatedTime = DateTime.MinValue;
	
		
        public ConnectionHistory() {
			CustomConstructor();
        }

		
		/// <summary>
		/// The device and storage server IDs are required and a null Start or Stop becomes
		/// DateTime.MinValue; fields are set directly, so nothing is marked changed.
		/// </summary>
		public ConnectionHistory(int __DeviceID, int __StorageServerID, DateTime? __Start, DateTime? __Stop) {
			CustomConstructor();
						
			this._DeviceID = __DeviceID;
			this._StorageServerID = __StorageServerID;
			this._Start = __Start.GetValueOrDefault();
			this._Stop = __Stop.GetValueOrDefault();
		}

		
		/// <summary>
		/// Mapped to column index 5 although declared first; DefaultValue agrees with the false
		/// initializer.
		/// </summary>
		[DataColumn(ColIndex=5, SqlDataType=SqlDbType.Bit, AllowNull=false)]
		[DefaultValue(typeof(bool), "false")]
		public bool IsDeleted
		{
			get {return this._IsDeleted;}
			set
			{
				// Like every setter here, it rejects edits when IsEditable is false, ignores an
				// equal value, records old and new values when tracking is on, and then sets
				// EntityChanged and its own flag before raising PropertyChanged.
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._IsDeleted != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("IsDeleted", this._IsDeleted, value);
					this.EntityChanged = true;
					this._IsDeleted = value;

					this._IsDeletedChanged = true;
										
					OnPropertyChanged("IsDeleted");
				}
			}
		}		
		
		public bool IsDeletedChanged()
		{
			return this._IsDeletedChanged;
		}	


		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity = true)]
		public int ConnectionHistoryID
        {
            get {return this._ConnectionHistoryID;}
            set
            {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
                if (this._ConnectionHistoryID != value)
				{	
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("ConnectionHistoryID", this._ConnectionHistoryID, value);
					this.EntityChanged = true;
                    this._ConnectionHistoryID = value;
					
                    this._ConnectionHistoryIDChanged = true;					                    
                    OnPropertyChanged("ConnectionHistoryID");
				}
            }
        }

        public bool ConnectionHistoryIDChanged()
        {
            return this._ConnectionHistoryIDChanged;
        }
        
    

		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=false, ForeignType=typeof(global::Teldalia.Common.Entities.Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int DeviceID
        {
            get {return this._DeviceID;}
            set
            {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
                if (this._DeviceID != value)
				{	
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("DeviceID", this._DeviceID, value);
					this.EntityChanged = true;
                    this._DeviceID = value;
					
                    this._DeviceIDChanged = true;					
					
					// Resetting the timestamp makes the next Device get look the device up again
					// for the new ID; for 0 the cache is cleared because the getter never loads
					// for IDs of 0 or less.
					this._DeviceUpdatedTime = DateTime.MinValue;
					
					if (value == 0) 
                       this._Device = null;

                    OnPropertyChanged("DeviceID");
				}
            }
        }

        public bool DeviceIDChanged()
        {
            return this._DeviceIDChanged;
        }
        
		
		[ForeignKey("DeviceID", typeof(Device))]
		public Device Device
		{
			get
			{
				DateTime _deviceUpdatedTime = this._DeviceUpdatedTime;
				// Reloads only with a DataStore, a positive ID and a true CheckEntityChangedTime;
				// the timestamp updated by ref is stored only after a load.
				if (this.DataStore != null && this._DeviceID > 0 && this.CheckEntityChangedTime<global::Teldalia.Common.Entities.Device>(ref _deviceUpdatedTime))
				{
					this._Device = this.DataStore.FindEntityByID<global::Teldalia.Common.Entities.Device>(this._DeviceID);
					this._DeviceUpdatedTime = _deviceUpdatedTime;
				}
				return this._Device;
			}
			set
			{
				// Caches the object, then syncs DeviceID through its setter; e.g. a device with ID
				// 9 while DeviceID is 4 records 4 to 9 and resets the timestamp, and null sets the
				// ID to 0.
				this._Device = value;
                this.DeviceID = value == null ? 0 : value.ID;
			}
		}
		

		[DataColumn(ColIndex=2, SqlDataType=SqlDbType.Int, AllowNull=false, ForeignType=typeof(global::Teldalia.Common.Entities.StorageServer), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int StorageServerID
        {
            get {return this._StorageServerID;}
            set
            {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
                if (this._StorageServerID != value)
				{	
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("StorageServerID", this._StorageServerID, value);
					this.EntityChanged = true;
                    this._StorageServerID = value;
					
                    this._StorageServerIDChanged = true;					
					
					// Same rule as DeviceID: a new ID forces a fresh StorageServer lookup, and 0
					// drops the cache.
					this._StorageServerUpdatedTime = DateTime.MinValue;
					
					if (value == 0) 
                       this._StorageServer = null;

                    OnPropertyChanged("StorageServerID");
				}
            }
        }

        public bool StorageServerIDChanged()
        {
            return this._StorageServerIDChanged;
        }
        
		
		[ForeignKey("StorageServerID", typeof(StorageServer))]
		public StorageServer StorageServer
		{
			get
			{
				DateTime _storageServerUpdatedTime = this._StorageServerUpdatedTime;
				if (this.DataStore != null && this._StorageServerID > 0 && this.CheckEntityChangedTime<global::Teldalia.Common.Entities.StorageServer>(ref _storageServerUpdatedTime))
				{
					this._StorageServer = this.DataStore.FindEntityByID<global::Teldalia.Common.Entities.StorageServer>(this._StorageServerID);
					this._StorageServerUpdatedTime = _storageServerUpdatedTime;
				}
				return this._StorageServer;
			}
			set
			{
				// Same order as the Device setter: cache the object, then sync StorageServerID.
				this._StorageServer = value;
                this.StorageServerID = value == null ? 0 : value.ID;
			}
		}
		

		[DataColumn(ColIndex=3, SqlDataType=SqlDbType.DateTime, AllowNull=true)]
		public DateTime Start
        {
            get {return this._Start;}
            set
            {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
                // DateTime inequality compares ticks only, so a value equal in ticks but of a
                // different Kind is ignored and not tracked.
                if (this._Start != value)
				{	
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("Start", this._Start, value);
					this.EntityChanged = true;
                    this._Start = value;
					
                    this._StartChanged = true;					                    
                    OnPropertyChanged("Start");
				}
            }
        }

        public bool StartChanged()
        {
            return this._StartChanged;
        }
        
    

		[DataColumn(ColIndex=4, SqlDataType=SqlDbType.DateTime, AllowNull=true)]
		public DateTime Stop
        {
            get {return this._Stop;}
            set
            {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
                if (this._Stop != value)
				{	
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("Stop", this._Stop, value);
					this.EntityChanged = true;
                    this._Stop = value;
					
                    this._StopChanged = true;					                    
                    OnPropertyChanged("Stop");
				}
            }
        }

        public bool StopChanged()
        {
            return this._StopChanged;
        }
        
    	
		
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			var item = obj as ConnectionHistory;
			if (item != null)
			{
			 	// Start and Stop must match to the tick, and the soft-delete flag is part of
			 	// equality; custom fields count only when includeCustomFields is true.
			 	if (ConnectionHistoryID == item.ConnectionHistoryID &&
			DeviceID == item.DeviceID &&
			StorageServerID == item.StorageServerID &&
			Start == item.Start &&
			Stop == item.Stop &&
			IsDeleted == item.IsDeleted)
			 	{
			 		return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
			 	}					
				return false;
			}
			return false;
		}
	}
}
