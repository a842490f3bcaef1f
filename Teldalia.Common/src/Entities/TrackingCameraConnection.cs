using System;
using System.Collections.Generic;
using System.Data;

using System.ComponentModel;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;


namespace Teldalia.Common.Entities
{
	[Serializable()]
	[TableName("TrackingCameraConnections")]
	public partial class TrackingCameraConnection:TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName ="TrackingCameraConnection";
		public override EntityType EntityType { get { return EntityType.TrackingCameraConnection; } }
		#region Data Store Related Public Events
		#endregion

		#region Private variables
		private int _TrackingCameraConnectionID ;
		// keep track of changed fields
		private bool _TrackingCameraConnectionIDChanged=false;
		private int _TrackingCameraID ;
		// keep track of changed fields
		private bool _TrackingCameraIDChanged=false;
		/// <summary>
		///Related entity
		/// </summary>
		[NonSerialized]
		private Camera _TrackingCamera  = null ;
		/// <summary>
		///Related entity upadet DateTime
		/// used for external data refreshing
		/// </summary>
		private System.DateTime _TrackingCameraUpdatedTime = System.DateTime.MinValue;
		private int _FixedCameraID ;
		// keep track of changed fields
		private bool _FixedCameraIDChanged=false;
		/// <summary>
		///Related entity
		/// </summary>
		[NonSerialized]
		private Camera _FixedCamera  = null ;
		/// <summary>
		///Related entity upadet DateTime
		/// used for external data refreshing
		/// </summary>
		private System.DateTime _FixedCameraUpdatedTime = System.DateTime.MinValue;
		#endregion
		#region Default ( Empty ) Class Constructor
		/// <summary>
		/// create a new ENtityObject
		/// </summary>
		public TrackingCameraConnection():base()
		{
			CustomConstructor();
		}

		/// <summary>
		/// create a new object
		/// </summary>
		public TrackingCameraConnection(System.Int32 __TrackingCameraID, System.Int32 __FixedCameraID):base()
		{
			CustomConstructor();
			_TrackingCameraID = __TrackingCameraID;
			_FixedCameraID = __FixedCameraID;
		}

		#endregion

		#region De-Serializer initialization
		/// <summary>
		/// do any object deserialization initialization here
		/// </summary>
		public TrackingCameraConnection(SerializationInfo info, StreamingContext context)
		{
			// Entries go into a dictionary so fields can be looked up by name; values equal to 0
			// are never written, so a missing key leaves the field at 0.
			Dictionary<string, object> values = new Dictionary<string, object>();
			// when you overrided the GetObjectData method, you 'must' use the same
			// names as you call in the AddValue method.

			SerializationEntry entry ;

			// get enumerator
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			// go thru all the items and save them into local 
			// Dictionary for easy access
			while(enumerator.MoveNext())
			{
				entry = enumerator.Current;
				values[entry.Name] = entry.Value;
			}


			// A separate try per field means a value that fails to convert affects only that
			// field.
			try
			{
				if (values.ContainsKey("TrackingCameraConnectionID"))
					_TrackingCameraConnectionID = (System.Int32) Convert.ChangeType (values["TrackingCameraConnectionID"], typeof(System.Int32));
			}
			catch 
			{}

			try
			{
				if (values.ContainsKey("TrackingCameraID"))
					_TrackingCameraID = (System.Int32) Convert.ChangeType (values["TrackingCameraID"], typeof(System.Int32));
			}
			catch 
			{}

			try
			{
				if (values.ContainsKey("FixedCameraID"))
					_FixedCameraID = (System.Int32) Convert.ChangeType (values["FixedCameraID"], typeof(System.Int32));
			}
			catch 
			{}

			// EntityChanged is always serialized, so it is read without a key check; a stream
			// without it throws.
			bool entityChanged = (bool) Convert.ChangeType(values["EntityChanged"], typeof(bool));
			RestoreCustomObjectData(values);

			// Flags are reset after the restore, so the loaded values are not counted as edits.
			ResetChangeFlags();
			EntityChanged = entityChanged;
		}

		/// <summary>
		/// Implement this method to serialize data. The method is called on serialization.
		/// </summary>
		/// <param name="info">SerializationInfo instance</param>
		/// <param name="context">Streaming context</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// IDs of 0 are skipped; the reader treats a missing key as 0, which gives the same
			// value back.
			if (_TrackingCameraConnectionID != 0)
				info.AddValue ("TrackingCameraConnectionID",_TrackingCameraConnectionID);
			if (_TrackingCameraID != 0)
				info.AddValue ("TrackingCameraID",_TrackingCameraID);
			if (_FixedCameraID != 0)
				info.AddValue ("FixedCameraID",_FixedCameraID);
			info.AddValue("EntityChanged", EntityChanged );
			GetCustomObjectData(info, context);
		}
		#endregion

		#region IDataEntityBase Members
		/// <summary>
		/// Restore an object from a data reader
		/// </summary>
		/// <param name="dr">IDataReader</param>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// A missing or non-int column leaves that field unchanged; there is no DBNull mapping
			// here, because all three columns are declared non-null.
			try
			{
				this._TrackingCameraConnectionID = (System.Int32)dr["TrackingCameraConnectionID"];
			}
			catch {}//No field found

			try
			{
				this._TrackingCameraID = (System.Int32)dr["TrackingCameraID"];
			}
			catch {}//No field found

			try
			{
				this._FixedCameraID = (System.Int32)dr["FixedCameraID"];
			}
			catch {}//No field found

			CustomLoadFromReader();

		}

		/// <summary>
		/// Re-set the retrival time for externany referenced entities
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			// Both camera caches are cleared, so each getter checks the store again on its next
			// read.
			_TrackingCameraUpdatedTime = System.DateTime.MinValue;
			_FixedCameraUpdatedTime = System.DateTime.MinValue;

			ResetCustomRelatedRefreshTimes();
		}
		/// <summary>
		///A unique ID for this object.
		/// </summary>
		public override int ID
		{
			get{return _TrackingCameraConnectionID ;}
			set 
			{
				// The ID can be set only while it is 0 or negative; changing a positive ID throws.
				if(_TrackingCameraConnectionID <= 0)
				{
					_TrackingCameraConnectionID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(
						SeverityLevel.Critical , 
						LoggingLevel.Production, 
						"TrackingCameraConnection", 
						"attempt to change ID value");
				}
			}
		}

		/// <summary>
		/// create a copy of this object
		/// </summary>
		/// <returns></returns>
		public TrackingCameraConnection Clone()
		{
			return (TrackingCameraConnection) base.Clone(); 
		}

		#endregion

		#region IChangeTracking Members
		/// <summary>
		/// Call this function to reset all changes
		/// the caller is responsible for calling AcceptChanges on all corresponding entities
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_TrackingCameraConnectionIDChanged=false;
			_TrackingCameraIDChanged=false;
			_FixedCameraIDChanged=false;
		}

		#endregion

		#region Public Properties
		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int,AllowNull=false,IsPrimaryKey=true,IsIdentity=true)]
		public int TrackingCameraConnectionID
		{
			get{return _TrackingCameraConnectionID ;}
			set
			{
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if(_TrackingCameraConnectionID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("TrackingCameraConnectionID", _TrackingCameraConnectionID, value);
					EntityChanged = true;
					_TrackingCameraConnectionID = value;
					// keep track of changed fields
					 _TrackingCameraConnectionIDChanged=true;
					OnPropertyChanged("TrackingCameraConnectionID");
				}
			}
		}

		public bool TrackingCameraConnectionIDChanged()
		{
			return _TrackingCameraConnectionIDChanged;
		}
		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int,AllowNull=false, ForeignType=typeof(Camera),OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.NoAction)]
		public int TrackingCameraID
		{
			get{return _TrackingCameraID ;}
			set
			{
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if(_TrackingCameraID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("TrackingCameraID", _TrackingCameraID, value);
					EntityChanged = true;
					_TrackingCameraID = value;
					// keep track of changed fields
					 _TrackingCameraIDChanged=true;
					// force the related list or data proxy to be re-populated
					_TrackingCameraUpdatedTime = System.DateTime.MinValue;
					// if FKey value is 0 - reset the related object
					if(value == 0)
						_TrackingCamera = null;
					OnPropertyChanged("TrackingCameraID");
				}
			}
		}
		public bool TrackingCameraIDChanged()
		{
			return _TrackingCameraIDChanged;
		}
		[ForeignKey("TrackingCameraID",typeof(Camera))]
		public Camera TrackingCamera
		{
			get
			{
				// [2] - retrive only if needed - by comparing a refrence value
				// created when the entity is populated with the latest update time value in the store
				// if updated later than our local copy - pull the update
				// update related only if we have valid key stored in this entity
				DateTime serverTime = _TrackingCameraUpdatedTime;
				// Loads only with a store, a positive key and a store update newer than the stored
				// time; otherwise returns the cached camera, which may be null.
				if(DataStore != null 
					&& _TrackingCameraID > 0
					&& CheckEntityChangedTime<Camera>(ref serverTime) )
				{
					// [1] - retriev the data from store
					_TrackingCamera = DataStore.FindEntityByID<Camera>(_TrackingCameraID);
					_TrackingCameraUpdatedTime = serverTime;
				}
				return _TrackingCamera;
			}
			set
			{
				_TrackingCamera = value;
				// This goes through the TrackingCameraID setter, so it is subject to the
				// editability check and tracking; null sets the key to 0.
				TrackingCameraID = value == null ? 0 : value.ID;
			}
		}
		[DataColumn(ColIndex=2, SqlDataType=SqlDbType.Int,AllowNull=false, ForeignType=typeof(Camera),OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.NoAction)]
		public int FixedCameraID
		{
			get{return _FixedCameraID ;}
			set
			{
				if(!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if(_FixedCameraID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("FixedCameraID", _FixedCameraID, value);
					EntityChanged = true;
					_FixedCameraID = value;
					// keep track of changed fields
					 _FixedCameraIDChanged=true;
					// force the related list or data proxy to be re-populated
					_FixedCameraUpdatedTime = System.DateTime.MinValue;
					// if FKey value is 0 - reset the related object
					if(value == 0)
						_FixedCamera = null;
					OnPropertyChanged("FixedCameraID");
				}
			}
		}
		public bool FixedCameraIDChanged()
		{
			return _FixedCameraIDChanged;
		}
		[ForeignKey("FixedCameraID",typeof(Camera))]
		public Camera FixedCamera
		{
			get
			{
				// [2] - retrive only if needed - by comparing a refrence value
				// created when the entity is populated with the latest update time value in the store
				// if updated later than our local copy - pull the update
				// update related only if we have valid key stored in this entity
				DateTime serverTime = _FixedCameraUpdatedTime;
				// Same refresh rule as TrackingCamera, but with a separate timestamp, so each
				// camera reloads on its own.
				if(DataStore != null 
					&& _FixedCameraID > 0
					&& CheckEntityChangedTime<Camera>(ref serverTime) )
				{
					// [1] - retriev the data from store
					_FixedCamera = DataStore.FindEntityByID<Camera>(_FixedCameraID);
					_FixedCameraUpdatedTime = serverTime;
				}
				return _FixedCamera;
			}
			set
			{
				_FixedCamera = value;
				// Null sets FixedCameraID to 0 and clears the cache through the setter.
				FixedCameraID = value == null ? 0 : value.ID;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// compare the fields of this object with another one
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="includeCustomFields"></param>
		/// <returns></returns>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			TrackingCameraConnection other = obj as TrackingCameraConnection;
			if(other != null)
			{
				// The ID and both camera keys must all match; custom fields are compared only when
				// includeCustomFields is set.
				if(
					(
					this.TrackingCameraConnectionID == other.TrackingCameraConnectionID
					&& this.TrackingCameraID == other.TrackingCameraID
					&& this.FixedCameraID == other.FixedCameraID
					 )==true)
				{
					if(!includeCustomFields)
						return true;
					else
						return AreCustomFieldsEqual(obj);
				}
			}
			return false;
		}
		#endregion
		#region Additional Properties
		#endregion
	}
}
