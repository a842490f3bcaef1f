/*
 * Maps one row of the SSFailovers table to an entity that links a storage server, a device and a
 * failover storage server, together with a Sequence number. Rows are filled by LoadFromDataReader
 * or the serialization constructor, which write the backing fields directly rather than through
 * the setters. Edits go through the property setters, which check IsEditable, record the change,
 * set EntityChanged and raise OnPropertyChanged. The three related objects are loaded lazily from
 * DataStore by their IDs and cached. Each cache has its own refresh time, which an ID change or
 * ResetRelatedRefreshTimes sets back to DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
	[Serializable, TableName("SSFailovers")]
	public class SSFailover : TeldaliaBase, ISerializable
	{
		public const string TypeName = "SSFailover";
		
		#region ---- Declarations ----

		/// <summary>
		/// Primary key; the ID setter accepts a new value only while this is 0 or below.
		/// </summary>
		private int _SSFailoverID;
		private bool _SSFailoverIDChanged;

		private int _StorageServerID;
		private bool _StorageServerIDChanged;
		/// <summary>
		/// Cached related object. It is not serialized, so after deserialization only
		/// _StorageServerID is carried over and the object has to be looked up again through the
		/// StorageServer getter.
		/// </summary>
		[NonSerialized]
		private StorageServer _StorageServer;

		private int _DeviceID;
		private bool _DeviceIDChanged;
		[NonSerialized]
		private Device _Device;

		private int _FailoverSSID;
		private bool _FailoverSSIDChanged;
		[NonSerialized]
		private StorageServer _FailoverSS;

		private int _Sequence;
		private bool _SequenceChanged;

		#endregion
		#region ---- public Properties ----

		public override EntityType EntityType
		{
			get  { return EntityType.SSFailover; }
		}
		
		#endregion
		#region ---- Ctors and Init ----
		public SSFailover() 
		{
			CustomConstructor();
		}

		/// <summary>
		/// A null argument leaves its field at 0, which the relation getters and GetObjectData
		/// treat as no value. Fields are written directly, so no change flag or EntityChanged is
		/// set.
		/// </summary>
		public SSFailover(Nullable<int> __StorageServerID, Nullable<int> __DeviceID, Nullable<int> __FailoverSSID, Nullable<int> __Sequence) 
		{
			CustomConstructor();
			if (__StorageServerID != null )
			_StorageServerID = (int)__StorageServerID;
			if (__DeviceID != null )
			_DeviceID = (int)__DeviceID;
			if (__FailoverSSID != null )
			_FailoverSSID = (int)__FailoverSSID;
			if (__Sequence != null )
			_Sequence = (int)__Sequence;
		}
		#endregion
    #region ---- ISerializable implementation ----

    /// <summary>
    /// Copies the entries into a dictionary so each field can be looked up by name. A missing or
    /// non-convertible value is skipped by its own try block and the field stays 0, which matches
    /// GetObjectData leaving zero values out.
    /// </summary>
    public SSFailover(SerializationInfo info, StreamingContext context)
    {
      Dictionary<string, object> values = new Dictionary<string, object>();
      foreach (SerializationEntry entry in info)
      {
        values[entry.Name] = entry.Value;
      }
      try
      {
        if (values.ContainsKey("SSFailoverID"))
          _SSFailoverID = (int)Convert.ChangeType(values["SSFailoverID"], typeof(int));
      }
      catch { }

      try
      {
        if (values.ContainsKey("StorageServerID"))
          _StorageServerID = (int)Convert.ChangeType(values["StorageServerID"], typeof(int));
      }
      catch { }

      try
      {
        if (values.ContainsKey("DeviceID"))
          _DeviceID = (int)Convert.ChangeType(values["DeviceID"], typeof(int));
      }
      catch { }

      try
      {
        if (values.ContainsKey("FailoverSSID"))
          _FailoverSSID = (int)Convert.ChangeType(values["FailoverSSID"], typeof(int));
      }
      catch { }

      try
      {
        if (values.ContainsKey("Sequence"))
          _Sequence = (int)Convert.ChangeType(values["Sequence"], typeof(int));
      }
      catch { }

      // Order matters: custom data is restored first, then ResetChangeFlags clears every flag
      // including EntityChanged, and only after that is EntityChanged taken from the stream.
      // Unlike the fields above, a missing EntityChanged entry is not caught, so the dictionary
      // lookup throws.
      RestoreCustomObjectData(values);
      this.ResetChangeFlags();
      this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
    }

    /// <summary>
    /// Zero fields are not written, and the deserializing constructor then leaves them at their
    /// default 0, so a round trip keeps the same values.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      if (_SSFailoverID != 0)
				info.AddValue("SSFailoverID", _SSFailoverID);
      if (_StorageServerID != 0)
				info.AddValue("StorageServerID", _StorageServerID);
      if (_DeviceID != 0)
				info.AddValue("DeviceID", _DeviceID);
      if (_FailoverSSID != 0)
				info.AddValue("FailoverSSID", _FailoverSSID);
      if (_Sequence != 0)
				info.AddValue("Sequence", _Sequence);
			// Always written, because the deserializing constructor reads it without a ContainsKey
			// check.
			info.AddValue("EntityChanged", this.EntityChanged);
      this.GetCustomObjectData(info, context);
    }
    #endregion

		/// <summary>
		/// Each column is read in its own try block, so a missing column or a type mismatch leaves
		/// only that field at its previous value. DBNull foreign keys and DBNull Sequence become 0.
		/// SSFailoverID has no DBNull check, so a null key ends in the catch.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
      try { _SSFailoverID = (int)dr["SSFailoverID"]; } catch { };
      try { _StorageServerID = (dr["StorageServerID"] != DBNull.Value ? (int)dr["StorageServerID"] : 0); } catch { };
      try { _DeviceID = (dr["DeviceID"] != DBNull.Value ? (int)dr["DeviceID"] : 0); } catch { };
      try { _FailoverSSID = (dr["FailoverSSID"] != DBNull.Value ? (int)dr["FailoverSSID"] : 0); } catch { };
      try { _Sequence = (dr["Sequence"] != DBNull.Value ? (int)dr["Sequence"] : 0); } catch { };
			this.CustomLoadFromReader();
		}

    /// <summary>
    /// Last refresh times of the cached related objects. The getters pass them to
    /// CheckEntityChangedTime. DateTime.MinValue is the reset value written by the ID setters and
    /// by ResetRelatedRefreshTimes.
    /// </summary>
    private DateTime _StorageServerUpdatedTime = DateTime.MinValue;
    private DateTime _DeviceUpdatedTime = DateTime.MinValue;
    private DateTime _FailoverSSUpdatedTime = DateTime.MinValue;
    public override void ResetRelatedRefreshTimes()
    {
      _StorageServerUpdatedTime = DateTime.MinValue;
      _DeviceUpdatedTime = DateTime.MinValue;
      _FailoverSSUpdatedTime = DateTime.MinValue;
      this.ResetCustomRelatedRefreshTimes();
    }

    /// <summary>
    /// Can be set only while the key is 0 or negative, and a second assignment throws
    /// InvalidRequestException. Unlike the SSFailoverID setter, it skips IsEditable, change flags
    /// and EntityChanged and calls OnIdChanged instead.
    /// </summary>
    public override int ID
		{
			get  { return _SSFailoverID; }
			set  
			{
			if (_SSFailoverID <= 0)
			{
				_SSFailoverID = value;
				OnIdChanged(value);			}
			else
			{
				throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "SSFailover", "attempt to change ID value");
			}
			}
		}

		public SSFailover Clone() { return (SSFailover)base.Clone(); }

		#region ---- Change-Management Methods ----

    /// <summary>
    /// Clears both the flags for the mapped columns and any custom ones, and sets EntityChanged to
    /// false.
    /// </summary>
    public override void ResetChangeFlags()
    {
      _ResetChangeFlags();
			this.ResetCustomChangeFlags();
		}

    private void _ResetChangeFlags()
    {
      EntityChanged = false;
			_SSFailoverIDChanged = false;
			_StorageServerIDChanged = false;
			_DeviceIDChanged = false;
			_FailoverSSIDChanged = false;
			_SequenceChanged = false;
		}
    #endregion


		#region ---- public Fields  ----

		[DataColumn(ColIndex=0,  SqlDataType=SqlDbType.Int,  AllowNull=false,  IsPrimaryKey=true,  IsIdentity=true)]
		public int SSFailoverID
		{
			get  {	return _SSFailoverID;	}
			// Throws when the entity is not editable. An equal value does nothing: no tracking, no
			// flag and no event. The old value is passed to TrackFieldValueChange before the field
			// is overwritten.
			set
			{
       if (!IsEditable)
         throw new InvalidOperationException("Can't edit item.");
				if (_SSFailoverID != value)
				{
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("SSFailoverID", _SSFailoverID, value);				
          EntityChanged = true;
					_SSFailoverID = value;
					_SSFailoverIDChanged = true;
					OnPropertyChanged("SSFailoverID");
				}
			}
		}

  public bool SSFailoverIDChanged() { return _SSFailoverIDChanged; }

	[DataColumn(ColIndex=1,  SqlDataType=SqlDbType.Int,  AllowNull=true,  ForeignType=typeof(StorageServer),  OnUpdate=RelationActions.NoAction,  OnDelete=RelationActions.Cascade)]
		public int StorageServerID
		{
			get  {	return _StorageServerID;	}
			set
			{
       if (!IsEditable)
         throw new InvalidOperationException("Can't edit item.");
				if (_StorageServerID != value)
				{
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("StorageServerID", _StorageServerID, value);				
          EntityChanged = true;
					_StorageServerID = value;
					_StorageServerIDChanged = true;
          // The refresh time goes back to DateTime.MinValue for the next StorageServer read. For 0
          // the cached object is dropped, because the getter never reloads when the ID is 0 or
          // less and would otherwise keep returning the old server.
          _StorageServerUpdatedTime = DateTime.MinValue;
          if (value == 0)
          {
            _StorageServer = null;
          }
					OnPropertyChanged("StorageServerID");
				}
			}
		}

  public bool StorageServerIDChanged() { return _StorageServerIDChanged; }

	[ForeignKey("StorageServerID", typeof(StorageServer))]
		public StorageServer StorageServer
		{
      // Reloads from DataStore only when there is a store, the ID is positive and
      // CheckEntityChangedTime reports a change since tmpTime. That call updates tmpTime by ref,
      // and the updated value becomes the new refresh time. Otherwise the cached object, possibly
      // null, is returned.
      get
      {
        DateTime tmpTime = _StorageServerUpdatedTime;
        if (DataStore != null && _StorageServerID > 0 && CheckEntityChangedTime<StorageServer>(ref tmpTime))
        {
          _StorageServer = DataStore.FindEntityByID<StorageServer>(_StorageServerID);
          _StorageServerUpdatedTime = tmpTime;
        }
        return _StorageServer;
      }
      // Goes through StorageServerID, so the editability check, change tracking and refresh reset
      // all apply. Null maps to ID 0, which also clears the cache.
      set
      {
        _StorageServer = value;
        StorageServerID = (value == null ? 0 : value.ID);
      }
		}

	[DataColumn(ColIndex=2,  SqlDataType=SqlDbType.Int,  AllowNull=true,  ForeignType=typeof(Device),  OnUpdate=RelationActions.NoAction,  OnDelete=RelationActions.Cascade)]
		public int DeviceID
		{
			get  {	return _DeviceID;	}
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
          _DeviceUpdatedTime = DateTime.MinValue;
          if (value == 0)
          {
            _Device = null;
          }
					OnPropertyChanged("DeviceID");
				}
			}
		}

  public bool DeviceIDChanged() { return _DeviceIDChanged; }

	[ForeignKey("DeviceID", typeof(Device))]
		public Device Device
		{
      get
      {
        DateTime tmpTime = _DeviceUpdatedTime;
        // Same lazy reload as StorageServer, using the Device cache and its own refresh time.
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
        DeviceID = (value == null ? 0 : value.ID);
      }
		}

	[DataColumn(ColIndex=3,  SqlDataType=SqlDbType.Int,  AllowNull=true,  ForeignType=typeof(StorageServer),  OnUpdate=RelationActions.NoAction,  OnDelete=RelationActions.Cascade)]
		public int FailoverSSID
		{
			get  {	return _FailoverSSID;	}
			set
			{
       if (!IsEditable)
         throw new InvalidOperationException("Can't edit item.");
				if (_FailoverSSID != value)
				{
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("FailoverSSID", _FailoverSSID, value);				
          EntityChanged = true;
					_FailoverSSID = value;
					_FailoverSSIDChanged = true;
          _FailoverSSUpdatedTime = DateTime.MinValue;
          if (value == 0)
          {
            _FailoverSS = null;
          }
					OnPropertyChanged("FailoverSSID");
				}
			}
		}

  public bool FailoverSSIDChanged() { return _FailoverSSIDChanged; }

	[ForeignKey("FailoverSSID", typeof(StorageServer))]
		public StorageServer FailoverSS
		{
      get
      {
        DateTime tmpTime = _FailoverSSUpdatedTime;
        // Loads a StorageServer the same way as the StorageServer property, but by FailoverSSID
        // and with its own cache and refresh time, so the two relations never share a cached
        // object.
        if (DataStore != null && _FailoverSSID > 0 && CheckEntityChangedTime<StorageServer>(ref tmpTime))
        {
          _FailoverSS = DataStore.FindEntityByID<StorageServer>(_FailoverSSID);
          _FailoverSSUpdatedTime = tmpTime;
        }
        return _FailoverSS;
      }
      set
      {
        _FailoverSS = value;
        FailoverSSID = (value == null ? 0 : value.ID);
      }
		}

	[DataColumn(ColIndex=4,  SqlDataType=SqlDbType.Int,  AllowNull=true)]
		public int Sequence
		{
			get  {	return _Sequence;	}
			set
			{
       if (!IsEditable)
         throw new InvalidOperationException("Can't edit item.");
				if (_Sequence != value)
				{
          if (IsTrackingFieldChanges)
            TrackFieldValueChange("Sequence", _Sequence, value);				
          EntityChanged = true;
					_Sequence = value;
					_SequenceChanged = true;
					OnPropertyChanged("Sequence");
				}
			}
		}

  public bool SequenceChanged() { return _SequenceChanged; }

		#endregion
		#region ---- Misc ----

    /// <summary>
    /// Compares the five column values through their properties. Null or an object that is not an
    /// SSFailover gives false, and custom fields are compared only when includeCustomFields is
    /// true.
    /// </summary>
    public override bool AreFieldsEqual(object obj, bool includeCustomFields)
    {
      SSFailover other = obj as SSFailover;
			if (other != null)
      {
				bool fieldsEqual = (SSFailoverID == other.SSFailoverID) && (StorageServerID == other.StorageServerID) && (DeviceID == other.DeviceID) && (FailoverSSID == other.FailoverSSID) && (Sequence == other.Sequence);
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
