/*
 * Holds one resource-usage sample as a database-mapped entity: machine-wide CPU, memory and
 * network figures, per-process CPU, memory, handle, GDI-object and thread counts, and the check
 * time, plus integer keys to a SystemSpec, a Device and a Host. Values arrive through the
 * constructors, LoadFromDataReader or the serialization constructor, all of which write the fields
 * directly without marking anything changed. Later edits go through the property setters, which
 * enforce IsEditable, set a per-field flag and EntityChanged, optionally record the old value, and
 * raise PropertyChanged. The three related-object properties fetch their entity from DataStore by
 * key and keep it in a cache stamped with a time that setters and ResetRelatedRefreshTimes put
 * back to DateTime.MinValue.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

#endregion

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// Represents the 'Teldalia.Common.Entities.ResourceCheck'&amp;lt;BR&amp;gt;&amp;lt;BR&amp;gt;
	/// </summary>
	[Serializable()]
    [LogTable]
    [TableName("ResourceChecks")]
	public class ResourceCheck 
		: TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName = "ResourceCheck";

		/// <summary>
		/// Returns the fixed enum member for this class, so shared code can branch on the kind of
		/// entity without a type test.
		/// </summary>
		public override EntityType EntityType
        {
            get {
                 return Teldalia.Common.Entities.EntityType.ResourceCheck;
            }
        }

		#region Member Variables

		/// <summary>
		/// Primary key; zero or negative counts as not yet assigned, because the ID setter only
		/// accepts a new value while this is &lt;= 0.
		/// </summary>
		private int _ResourceCheckID;
		/// <summary>
		/// Each data field is paired with a flag like this one, set only by its property setter and
		/// cleared by _ResetChangeFlags; GetObjectData never writes these flags, so they do not
		/// survive serialization.
		/// </summary>
		private bool _ResourceCheckIDChanged;
		private int _SystemSpecID;
		private bool _SystemSpecIDChanged;
		/// <summary>
		/// Cached related object and its refresh stamp; both are NonSerialized, and GetObjectData
		/// does not write them, so a deserialized instance starts with no cached SystemSpec and a
		/// stamp of DateTime.MinValue.
		/// </summary>
		[NonSerialized] private SystemSpec _SystemSpec;
		[NonSerialized] private DateTime _SystemSpecUpdatedTime = DateTime.MinValue;
		private int _DeviceID;
		private bool _DeviceIDChanged;
		[NonSerialized] private Device _Device;
		[NonSerialized] private DateTime _DeviceUpdatedTime = DateTime.MinValue;
		private int _HostID;
		private bool _HostIDChanged;
		[NonSerialized] private Host _Host;
		[NonSerialized] private DateTime _HostUpdatedTime = DateTime.MinValue;
		/// <summary>
		/// The int and long widths of these metric fields match the Int and BigInt SqlDbType values
		/// in the DataColumn attributes of their properties.
		/// </summary>
		private int _CpuUsages;
		private bool _CpuUsagesChanged;
		private long _MemoryUsages;
		private bool _MemoryUsagesChanged;
		private long _NetReceiveBps;
		private bool _NetReceiveBpsChanged;
		private long _NetSendBps;
		private bool _NetSendBpsChanged;
		private int _ProcCpuUsages;
		private bool _ProcCpuUsagesChanged;
		private long _ProcMemoryUsages;
		private bool _ProcMemoryUsagesChanged;
		private int _ProcHandles;
		private bool _ProcHandlesChanged;
		private int _ProcGDIObjects;
		private bool _ProcGDIObjectsChanged;
		private int _ProcThreads;
		private bool _ProcThreadsChanged;
		private System.DateTime _DateTimeChecked;
		private bool _DateTimeCheckedChanged;

		
		#endregion // End of Member Variables


		#region Constructors

		/// <summary>
		/// Runs only the CustomConstructor hook; every field keeps its default of zero or
		/// DateTime.MinValue, and no change flag or EntityChanged is set.
		/// </summary>
		public ResourceCheck() 
		{
			this.CustomConstructor();
		}

		/// <summary>
		/// Each nullable argument collapses to 0 when null, so null and zero cannot be told apart
		/// afterwards, matching how LoadFromDataReader turns DBNull into 0; the key is not a
		/// parameter and stays 0.
		/// </summary>
		public ResourceCheck
		(
			System.Int32? __SystemSpecID,
			System.Int32? __DeviceID,
			System.Int32? __HostID,
			System.Int32? __CpuUsages,
			System.Int64? __MemoryUsages,
			System.Int64? __NetReceiveBps,
			System.Int64? __NetSendBps,
			System.Int32? __ProcCpuUsages,
			System.Int64? __ProcMemoryUsages,
			System.Int32? __ProcHandles,
			System.Int32? __ProcGDIObjects,
			System.Int32? __ProcThreads,
			System.DateTime __DateTimeChecked
		)
		{
			// The hook runs before the assignments below, so these argument values replace
			// anything it writes to the same fields; since the fields are set directly, no change
			// flag or notification results.
			this.CustomConstructor();
			_SystemSpecID = __SystemSpecID.GetValueOrDefault();
			_DeviceID = __DeviceID.GetValueOrDefault();
			_HostID = __HostID.GetValueOrDefault();
			_CpuUsages = __CpuUsages.GetValueOrDefault();
			_MemoryUsages = __MemoryUsages.GetValueOrDefault();
			_NetReceiveBps = __NetReceiveBps.GetValueOrDefault();
			_NetSendBps = __NetSendBps.GetValueOrDefault();
			_ProcCpuUsages = __ProcCpuUsages.GetValueOrDefault();
			_ProcMemoryUsages = __ProcMemoryUsages.GetValueOrDefault();
			_ProcHandles = __ProcHandles.GetValueOrDefault();
			_ProcGDIObjects = __ProcGDIObjects.GetValueOrDefault();
			_ProcThreads = __ProcThreads.GetValueOrDefault();
			// DateTimeChecked is the only non-nullable argument, matching its AllowNull = false
			// column.
			_DateTimeChecked = __DateTimeChecked;

		}
		#endregion // End Constructors

		#region Serialization Constructor

		/// <summary>
		/// This special constructor is used to deserialize values.
		/// </summary>
		/// <param name="info"> The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The StreamingContext that contains contextual information about the source or destination.</param>
		public ResourceCheck(SerializationInfo info, StreamingContext context) 
		{
			// Copies every entry into a dictionary so each field can be looked up by name and
			// skipped when absent; GetObjectData leaves out several zero values, so a missing key
			// must mean 0.
			Dictionary<string, object> serializationData = new Dictionary<string, object>();
			foreach (SerializationEntry serEntry in info)
			{
				serializationData[serEntry.Name] = serEntry.Value;
			}
			
			// Perform type specific deserialization
			try{if (serializationData.ContainsKey("ResourceCheckID")) _ResourceCheckID = (System.Int32)Convert.ChangeType(serializationData["ResourceCheckID"], typeof(System.Int32));}catch{}
			// Each read is wrapped in its own empty catch: a stored long of 7 converts to int 7,
			// while one above Int32.MaxValue makes ChangeType throw OverflowException, which is
			// swallowed and leaves the field at 0.
			try{if (serializationData.ContainsKey("SystemSpecID")) _SystemSpecID = (System.Int32)Convert.ChangeType(serializationData["SystemSpecID"], typeof(System.Int32));}catch{}
			try{if (serializationData.ContainsKey("DeviceID")) _DeviceID = (System.Int32)Convert.ChangeType(serializationData["DeviceID"], typeof(System.Int32));}catch{}
			try{if (serializationData.ContainsKey("HostID")) _HostID = (System.Int32)Convert.ChangeType(serializationData["HostID"], typeof(System.Int32));}catch{}
			try{if (serializationData.ContainsKey("CpuUsages")) _CpuUsages = (System.Int32)Convert.ChangeType(serializationData["CpuUsages"], typeof(System.Int32));}catch{}
			try{if (serializationData.ContainsKey("MemoryUsages")) _MemoryUsages = (System.Int64)Convert.ChangeType(serializationData["MemoryUsages"], typeof(System.Int64));}catch{}
			try{if (serializationData.ContainsKey("NetReceiveBps")) _NetReceiveBps = (System.Int64)Convert.ChangeType(serializationData["NetReceiveBps"], typeof(System.Int64));}catch{}
			try{if (serializationData.ContainsKey("NetSendBps")) _NetSendBps = (System.Int64)Convert.ChangeType(serializationData["NetSendBps"], typeof(System.Int64));}catch{}
			try{if (serializationData.ContainsKey("ProcCpuUsages")) _ProcCpuUsages = (System.Int32)Convert.ChangeType(serializationData["ProcCpuUsages"], typeof(System.Int32));}catch{}
			try{if (serializationData.ContainsKey("ProcMemoryUsages")) _ProcMemoryUsages = (System.Int64)Convert.ChangeType(serializationData["ProcMemoryUsages"], typeof(System.Int64));}catch{}
			try{if (serializationData.ContainsKey("ProcHandles")) _ProcHandles = (System.Int32)Convert.ChangeType(serializationData["ProcHandles"], typeof(System.Int32));}catch{}
			try{if (serializationData.ContainsKey("ProcGDIObjects")) _ProcGDIObjects = (System.Int32)Convert.ChangeType(serializationData["ProcGDIObjects"], typeof(System.Int32));}catch{}
			try{if (serializationData.ContainsKey("ProcThreads")) _ProcThreads = (System.Int32)Convert.ChangeType(serializationData["ProcThreads"], typeof(System.Int32));}catch{}
			// GetObjectData always writes this key, so on a round trip it is found; if conversion
			// fails the field stays DateTime.MinValue.
			try{if (serializationData.ContainsKey("DateTimeChecked")) _DateTimeChecked = (System.DateTime)Convert.ChangeType(serializationData["DateTimeChecked"], typeof(System.DateTime));}catch{}

			// custom data
			this.RestoreCustomObjectData(serializationData);

			// Clears every change flag and EntityChanged after the restore, so the per-field state
			// is not carried across serialization. EntityChanged is read after this, so its value
			// is kept.
			this.ResetChangeFlags();
			// base class entity state
			this.EntityChanged = (System.Boolean)Convert.ChangeType(serializationData["EntityChanged"], typeof(System.Boolean));
		}
 
		/// <summary>
		/// This method is called to serialize the object.
		/// </summary>
		/// <param name="info">The SerializationInfo to populate with data. </param>
		/// <param name="context">The destination for this serialization.</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// An int field is written only when nonzero; for example CpuUsages of 0 is omitted and
			// the serialization constructor, not finding the key, leaves it at 0, so the round
			// trip still yields 0.
			if (_ResourceCheckID != 0) info.AddValue("ResourceCheckID", _ResourceCheckID);
			if (_SystemSpecID != 0) info.AddValue("SystemSpecID", _SystemSpecID);
			if (_DeviceID != 0) info.AddValue("DeviceID", _DeviceID);
			if (_HostID != 0) info.AddValue("HostID", _HostID);
			if (_CpuUsages != 0) info.AddValue("CpuUsages", _CpuUsages);
			// The long fields and DateTimeChecked are written even when zero or MinValue;
			// EntityChanged follows because the serialization constructor reads it
			// unconditionally, and custom data comes last.
			info.AddValue("MemoryUsages", _MemoryUsages);
			info.AddValue("NetReceiveBps", _NetReceiveBps);
			info.AddValue("NetSendBps", _NetSendBps);
			if (_ProcCpuUsages != 0) info.AddValue("ProcCpuUsages", _ProcCpuUsages);
			info.AddValue("ProcMemoryUsages", _ProcMemoryUsages);
			if (_ProcHandles != 0) info.AddValue("ProcHandles", _ProcHandles);
			if (_ProcGDIObjects != 0) info.AddValue("ProcGDIObjects", _ProcGDIObjects);
			if (_ProcThreads != 0) info.AddValue("ProcThreads", _ProcThreads);
			info.AddValue("DateTimeChecked", _DateTimeChecked);

			// base class entity state
			info.AddValue("EntityChanged", EntityChanged);

			// custom data
			this.GetCustomObjectData(info, context);
		}
		#endregion // End Serialization Constructor

		#region Public Methods

		/// <summary>
		/// Load In Values In From DataReader
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr) 
		{
			// Each column is read in its own empty catch, so a missing column or a type that does
			// not unbox exactly leaves that field at its previous value rather than resetting it;
			// the key column has no DBNull test, so a null key also keeps the old value.
			try{_ResourceCheckID = (int)dr["ResourceCheckID"];}catch{}
			// DBNull maps to 0; the direct (int) unbox means a column returned as another numeric
			// type throws and is swallowed.
			try{_SystemSpecID = dr["SystemSpecID"]==DBNull.Value ? 0 : (int)dr["SystemSpecID"];}catch{}
			try{_DeviceID = dr["DeviceID"]==DBNull.Value ? 0 : (int)dr["DeviceID"];}catch{}
			try{_HostID = dr["HostID"]==DBNull.Value ? 0 : (int)dr["HostID"];}catch{}
			try{_CpuUsages = dr["CpuUsages"]==DBNull.Value ? 0 : (int)dr["CpuUsages"];}catch{}
			try{_MemoryUsages = dr["MemoryUsages"]==DBNull.Value ? 0 : (long)dr["MemoryUsages"];}catch{}
			try{_NetReceiveBps = dr["NetReceiveBps"]==DBNull.Value ? 0 : (long)dr["NetReceiveBps"];}catch{}
			try{_NetSendBps = dr["NetSendBps"]==DBNull.Value ? 0 : (long)dr["NetSendBps"];}catch{}
			try{_ProcCpuUsages = dr["ProcCpuUsages"]==DBNull.Value ? 0 : (int)dr["ProcCpuUsages"];}catch{}
			try{_ProcMemoryUsages = dr["ProcMemoryUsages"]==DBNull.Value ? 0 : (long)dr["ProcMemoryUsages"];}catch{}
			try{_ProcHandles = dr["ProcHandles"]==DBNull.Value ? 0 : (int)dr["ProcHandles"];}catch{}
			try{_ProcGDIObjects = dr["ProcGDIObjects"]==DBNull.Value ? 0 : (int)dr["ProcGDIObjects"];}catch{}
			try{_ProcThreads = dr["ProcThreads"]==DBNull.Value ? 0 : (int)dr["ProcThreads"];}catch{}
			// Both DBNull and SQL Server's smallest datetime value are mapped to
			// DateTime.MinValue, so either one reads back as the default used elsewhere in this
			// class.
			try{_DateTimeChecked = (dr["DateTimeChecked"]==DBNull.Value||(DateTime)dr["DateTimeChecked"]==System.Data.SqlTypes.SqlDateTime.MinValue.Value)?DateTime.MinValue:(DateTime)dr["DateTimeChecked"];}catch{}

			// Runs after every column is loaded; because fields were set directly, loading raises
			// no PropertyChanged and sets no change flag.
			this.CustomLoadFromReader();
		}

		/// <summary>
		/// Reset object update timers to minvalue to insure we get a new ref next time its accessed
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			// Putting each stamp back to MinValue is the same step the key setters take, so the
			// next getter call hands MinValue to CheckEntityChangedTime.
			_SystemSpecUpdatedTime = DateTime.MinValue;
			_DeviceUpdatedTime = DateTime.MinValue;
			_HostUpdatedTime = DateTime.MinValue;
			this.ResetCustomRelatedRefreshTimes();
		}
		#endregion // End Public Methods
		#region Public Properties

        /// <summary>
        /// The primary key for the ResourceCheck type
        /// </summary>
        public override int ID 
        {
            // Reads the same field as ResourceCheckID.
            get { return _ResourceCheckID; }
            set 
            {
                // Only an unassigned key can be set: from 0, setting 42 stores it and calls
                // OnIdChanged; once it is 42, any later set, even to 42, throws
                // InvalidRequestException. This path skips IsEditable, change flags, EntityChanged
                // and PropertyChanged.
                if (_ResourceCheckID <= 0) 
                {
                    _ResourceCheckID = value;
                    OnIdChanged(value);
                    return;
                }

                throw new Teldalia.Common.Exceptions.InvalidRequestException(
                    Teldalia.Common.Exceptions.SeverityLevel.Critical,
                    Teldalia.Common.Exceptions.LoggingLevel.Production,
                    "ResourceCheck",
                    "attempt to change ID value");
            }
        }

		public ResourceCheck Clone() 
		{
			// The cast requires base.Clone to return a ResourceCheck; any other result raises
			// InvalidCastException here.
			return (ResourceCheck)base.Clone();
		}

		#endregion // End Public Properties

		#region ChangeFlag Methods

        /// <summary>
        /// Reset all internal change tracking flags.
        /// </summary>
        public override void ResetChangeFlags()
        {
            // Clears this class's flags first, then lets the custom hook clear its own.
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared together with the field flags, so after this call the
            // entity reads as unchanged.
            this.EntityChanged = false;
			_ResourceCheckIDChanged = false;
			_SystemSpecIDChanged = false;
			_DeviceIDChanged = false;
			_HostIDChanged = false;
			_CpuUsagesChanged = false;
			_MemoryUsagesChanged = false;
			_NetReceiveBpsChanged = false;
			_NetSendBpsChanged = false;
			_ProcCpuUsagesChanged = false;
			_ProcMemoryUsagesChanged = false;
			_ProcHandlesChanged = false;
			_ProcGDIObjectsChanged = false;
			_ProcThreadsChanged = false;
			_DateTimeCheckedChanged = false;
        }

		#endregion // End ChangeFlag

		#region Public Change Properties

		/// <summary>
		/// [Required]
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public System.Int32 ResourceCheckID
		{
			get { return _ResourceCheckID; }
			set
            {
				// The IsEditable check comes before the equality test, so even assigning the
				// current value throws when the item is not editable.
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				// An equal value does nothing: no flag, no tracking entry, no event. Unlike the ID
				// property, this setter has no guard against replacing an existing key.
				if(_ResourceCheckID != value)
				{
					// The old value is recorded before the field is overwritten, so the tracker
					// receives old and new values in that order.
					if (IsTrackingFieldChanges) {TrackFieldValueChange("ResourceCheckID", this._ResourceCheckID, value);}
					EntityChanged = true;
					_ResourceCheckID = value;
					_ResourceCheckIDChanged = true;
					// Raised after the field and flag are updated, so handlers reading the
					// property see the new value.
					OnPropertyChanged("ResourceCheckID");
				}
			}
		}
	
		/// <summary>
		/// True once the setter has stored a different value, until ResetChangeFlags runs.
		/// </summary>
		public Boolean ResourceCheckIDChanged()
		{
			return _ResourceCheckIDChanged;
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true,
		ForeignType = typeof(Teldalia.Common.Entities.SystemSpec), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public System.Int32 SystemSpecID
		{
			get { return _SystemSpecID; }
			set
            {
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_SystemSpecID != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("SystemSpecID", this._SystemSpecID, value);}
					EntityChanged = true;
					_SystemSpecID = value;
					_SystemSpecIDChanged = true;
					// Resetting the stamp makes the next SystemSpec read ask
					// CheckEntityChangedTime again for the new key.
					_SystemSpecUpdatedTime = DateTime.MinValue;
					// Only a zero key drops the cached object; for a nonzero key the old object
					// stays cached until the getter reloads it.
					if (value == 0) _SystemSpec = null;
					OnPropertyChanged("SystemSpecID");
				}
			}
		}
	
		public Boolean SystemSpecIDChanged()
		{
			return _SystemSpecIDChanged;
		}

		/// <summary>
		/// [Related Property]
		/// </summary>
		[ForeignKey("SystemSpecID", typeof(SystemSpec))]
		public SystemSpec SystemSpec
		{
			get 
			{
				// The stamp is copied to a local and passed by ref, and written back only when a
				// reload happens, so a false check leaves the stored stamp unchanged.
				DateTime dt = this._SystemSpecUpdatedTime;
				// No lookup happens without a DataStore or with a key of zero or less; in those
				// cases the cached field is returned as it stands.
				if(DataStore != null && _SystemSpecID > 0 && this.CheckEntityChangedTime<SystemSpec>(ref dt))
				{
					_SystemSpec = DataStore.FindEntityByID<SystemSpec>(_SystemSpecID);
					_SystemSpecUpdatedTime = dt;
				}
				return _SystemSpec; 
			}
			set
			{
				// The cache is assigned before the key setter runs, so if that setter throws
				// because the item is not editable, the cache already holds the new object.
				_SystemSpec = value;
				// Going through the SystemSpecID property applies its edit checks and change
				// tracking; null becomes key 0, which also clears the cache again. If value.ID
				// equals the current key, nothing but the cache changes.
				SystemSpecID = (value == null) ? 0 : value.ID;
			}
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true,
		ForeignType = typeof(Teldalia.Common.Entities.Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public System.Int32 DeviceID
		{
			get { return _DeviceID; }
			set
            {
				// Same edit, tracking and cache-reset pattern as SystemSpecID; the attribute above
				// declares OnDelete NoAction here, where SystemSpecID declares Cascade.
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_DeviceID != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("DeviceID", this._DeviceID, value);}
					EntityChanged = true;
					_DeviceID = value;
					_DeviceIDChanged = true;
					_DeviceUpdatedTime = DateTime.MinValue;
					if (value == 0) _Device = null;
					OnPropertyChanged("DeviceID");
				}
			}
		}
	
		public Boolean DeviceIDChanged()
		{
			return _DeviceIDChanged;
		}

		/// <summary>
		/// [Related Property]
		/// </summary>
		[ForeignKey("DeviceID", typeof(Device))]
		public Device Device
		{
			get 
			{
				// Same lazy fetch as SystemSpec: reload through DataStore only when a store
				// exists, the key is positive and CheckEntityChangedTime returns true.
				DateTime dt = this._DeviceUpdatedTime;
				if(DataStore != null && _DeviceID > 0 && this.CheckEntityChangedTime<Device>(ref dt))
				{
					_Device = DataStore.FindEntityByID<Device>(_DeviceID);
					_DeviceUpdatedTime = dt;
				}
				return _Device; 
			}
			set
			{
				// Cache first, then the DeviceID setter; null maps to key 0 and clears the cache.
				_Device = value;
				DeviceID = (value == null) ? 0 : value.ID;
			}
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 3, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true,
		ForeignType = typeof(Teldalia.Common.Entities.Host), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public System.Int32 HostID
		{
			get { return _HostID; }
			set
            {
				// Same pattern as DeviceID, including the reset of the Host stamp and clearing the
				// cached Host when the key becomes 0.
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_HostID != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("HostID", this._HostID, value);}
					EntityChanged = true;
					_HostID = value;
					_HostIDChanged = true;
					_HostUpdatedTime = DateTime.MinValue;
					if (value == 0) _Host = null;
					OnPropertyChanged("HostID");
				}
			}
		}
	
		public Boolean HostIDChanged()
		{
			return _HostIDChanged;
		}

		/// <summary>
		/// [Related Property]
		/// </summary>
		[ForeignKey("HostID", typeof(Host))]
		public Host Host
		{
			get 
			{
				// Same lazy fetch rule as the other related properties, keyed on HostID.
				DateTime dt = this._HostUpdatedTime;
				if(DataStore != null && _HostID > 0 && this.CheckEntityChangedTime<Host>(ref dt))
				{
					_Host = DataStore.FindEntityByID<Host>(_HostID);
					_HostUpdatedTime = dt;
				}
				return _Host; 
			}
			set
			{
				// Cache first, then the HostID setter with its edit checks; null maps to 0.
				_Host = value;
				HostID = (value == null) ? 0 : value.ID;
			}
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true)]
		public System.Int32 CpuUsages
		{
			get { return _CpuUsages; }
			set
            {
				// Every metric setter from here on follows one pattern: IsEditable check, no-op on
				// an equal value, tracking of the old value, then EntityChanged, field, flag and
				// PropertyChanged in that order.
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_CpuUsages != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("CpuUsages", this._CpuUsages, value);}
					EntityChanged = true;
					_CpuUsages = value;
					_CpuUsagesChanged = true;
					OnPropertyChanged("CpuUsages");
				}
			}
		}
	
		public Boolean CpuUsagesChanged()
		{
			return _CpuUsagesChanged;
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 5, SqlDataType = System.Data.SqlDbType.BigInt, AllowNull = true)]
		public System.Int64 MemoryUsages
		{
			// Stored as long to match the BigInt column; the long fields are also the ones
			// GetObjectData writes even when zero.
			get { return _MemoryUsages; }
			set
            {
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_MemoryUsages != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("MemoryUsages", this._MemoryUsages, value);}
					EntityChanged = true;
					_MemoryUsages = value;
					_MemoryUsagesChanged = true;
					OnPropertyChanged("MemoryUsages");
				}
			}
		}
	
		public Boolean MemoryUsagesChanged()
		{
			return _MemoryUsagesChanged;
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 6, SqlDataType = System.Data.SqlDbType.BigInt, AllowNull = true)]
		public System.Int64 NetReceiveBps
		{
			// BigInt column, long field; DBNull from the reader arrives here as 0.
			get { return _NetReceiveBps; }
			set
            {
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_NetReceiveBps != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("NetReceiveBps", this._NetReceiveBps, value);}
					EntityChanged = true;
					_NetReceiveBps = value;
					_NetReceiveBpsChanged = true;
					OnPropertyChanged("NetReceiveBps");
				}
			}
		}
	
		public Boolean NetReceiveBpsChanged()
		{
			return _NetReceiveBpsChanged;
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 7, SqlDataType = System.Data.SqlDbType.BigInt, AllowNull = true)]
		public System.Int64 NetSendBps
		{
			// Same long handling as NetReceiveBps.
			get { return _NetSendBps; }
			set
            {
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_NetSendBps != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("NetSendBps", this._NetSendBps, value);}
					EntityChanged = true;
					_NetSendBps = value;
					_NetSendBpsChanged = true;
					OnPropertyChanged("NetSendBps");
				}
			}
		}
	
		public Boolean NetSendBpsChanged()
		{
			return _NetSendBpsChanged;
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 8, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true)]
		public System.Int32 ProcCpuUsages
		{
			get { return _ProcCpuUsages; }
			set
            {
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_ProcCpuUsages != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("ProcCpuUsages", this._ProcCpuUsages, value);}
					EntityChanged = true;
					_ProcCpuUsages = value;
					_ProcCpuUsagesChanged = true;
					OnPropertyChanged("ProcCpuUsages");
				}
			}
		}
	
		public Boolean ProcCpuUsagesChanged()
		{
			return _ProcCpuUsagesChanged;
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 9, SqlDataType = System.Data.SqlDbType.BigInt, AllowNull = true)]
		public System.Int64 ProcMemoryUsages
		{
			// Long like the machine-wide memory figure, unlike the other process counts, which are
			// int.
			get { return _ProcMemoryUsages; }
			set
            {
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_ProcMemoryUsages != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("ProcMemoryUsages", this._ProcMemoryUsages, value);}
					EntityChanged = true;
					_ProcMemoryUsages = value;
					_ProcMemoryUsagesChanged = true;
					OnPropertyChanged("ProcMemoryUsages");
				}
			}
		}
	
		public Boolean ProcMemoryUsagesChanged()
		{
			return _ProcMemoryUsagesChanged;
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 10, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true)]
		public System.Int32 ProcHandles
		{
			get { return _ProcHandles; }
			set
            {
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_ProcHandles != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("ProcHandles", this._ProcHandles, value);}
					EntityChanged = true;
					_ProcHandles = value;
					_ProcHandlesChanged = true;
					OnPropertyChanged("ProcHandles");
				}
			}
		}
	
		public Boolean ProcHandlesChanged()
		{
			return _ProcHandlesChanged;
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 11, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true)]
		public System.Int32 ProcGDIObjects
		{
			get { return _ProcGDIObjects; }
			set
            {
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_ProcGDIObjects != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("ProcGDIObjects", this._ProcGDIObjects, value);}
					EntityChanged = true;
					_ProcGDIObjects = value;
					_ProcGDIObjectsChanged = true;
					OnPropertyChanged("ProcGDIObjects");
				}
			}
		}
	
		public Boolean ProcGDIObjectsChanged()
		{
			return _ProcGDIObjectsChanged;
		}

		/// <summary>
		/// [Allow Null]
		/// </summary>
		[DataColumn(ColIndex = 12, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true)]
		public System.Int32 ProcThreads
		{
			get { return _ProcThreads; }
			set
            {
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				if(_ProcThreads != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("ProcThreads", this._ProcThreads, value);}
					EntityChanged = true;
					_ProcThreads = value;
					_ProcThreadsChanged = true;
					OnPropertyChanged("ProcThreads");
				}
			}
		}
	
		public Boolean ProcThreadsChanged()
		{
			return _ProcThreadsChanged;
		}

		/// <summary>
		/// [Required]
		/// </summary>
		[DataColumn(ColIndex = 13, SqlDataType = System.Data.SqlDbType.DateTime, AllowNull = false)]
		public System.DateTime DateTimeChecked
		{
			// DateTime equality compares ticks only, so assigning the same instant with a
			// different Kind counts as equal and raises nothing.
			get { return _DateTimeChecked; }
			set
            {
				if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
				// Required column; LoadFromDataReader turns a null or minimum SQL value into
				// DateTime.MinValue, which this setter treats as an ordinary value.
				if(_DateTimeChecked != value)
				{
					if (IsTrackingFieldChanges) {TrackFieldValueChange("DateTimeChecked", this._DateTimeChecked, value);}
					EntityChanged = true;
					_DateTimeChecked = value;
					_DateTimeCheckedChanged = true;
					OnPropertyChanged("DateTimeChecked");
				}
			}
		}
	
		public Boolean DateTimeCheckedChanged()
		{
			return _DateTimeCheckedChanged;
		}
	
		#endregion // End Public Change Properties

		#region IEditableObject

		/// <summary>
		/// Compares the key, the three foreign keys, all metrics and the check time through their
		/// getters; cached related objects are not compared. A null argument or an object of
		/// another type yields false.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			ResourceCheck compareObj = obj as ResourceCheck;
			if (compareObj != null)
			{
				if( ResourceCheckID == compareObj.ResourceCheckID && 
					SystemSpecID == compareObj.SystemSpecID && 
					DeviceID == compareObj.DeviceID && 
					HostID == compareObj.HostID && 
					CpuUsages == compareObj.CpuUsages && 
					MemoryUsages == compareObj.MemoryUsages && 
					NetReceiveBps == compareObj.NetReceiveBps && 
					NetSendBps == compareObj.NetSendBps && 
					ProcCpuUsages == compareObj.ProcCpuUsages && 
					ProcMemoryUsages == compareObj.ProcMemoryUsages && 
					ProcHandles == compareObj.ProcHandles && 
					ProcGDIObjects == compareObj.ProcGDIObjects && 
					ProcThreads == compareObj.ProcThreads && 
					DateTimeChecked == compareObj.DateTimeChecked ) 
				{
				    // The fourteen fields matched; when includeCustomFields is false that alone
				    // counts as equal, otherwise the custom comparison decides.
				    return includeCustomFields ? this.AreCustomFieldsEqual(obj) : true;
				}
				return false;
			}
			return false;
		}
		#endregion // End IEditableObject
	}
}
