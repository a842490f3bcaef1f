using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

using Teldalia.Common;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// Entity object representing the data schema of the EmergencyGroupAgent table.
	/// </summary>
	[Serializable()]
	[TableName("EmergencyGroupAgents")]
	public class EmergencyGroupAgent : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		/// <summary>
		/// The EntityType name constant string for an EmergencyGroupAgent object ("EmergencyGroupAgent")
		/// </summary>
		public const string TypeName = "EmergencyGroupAgent";

		/// <summary>
		/// Get the type of entity represented by this EntityObject
		/// </summary>
		public override EntityType EntityType
		{
			get	{ return EntityType.EmergencyGroupAgent; }
		}

		#region FIELD VARIABLES
		private int _EmergencyGroupAgentID;
		private bool _EmergencyGroupAgentIDChanged;

		private int _EmergencyGroupID;
		private bool _EmergencyGroupIDChanged;
		/// <summary>
		/// Related objects are not serialized; after deserialization they are null and can be
		/// fetched again from their IDs.
		/// </summary>
		[NonSerialized()]
		private EmergencyGroup _EmergencyGroup;

		private int _EmergencyAgentID;
		private bool _EmergencyAgentIDChanged;
		[NonSerialized()]
		private EmergencyAgent _EmergencyAgent;

		#endregion

		#region FIELD UPDATED TIME VARIABLES
		private DateTime _EmergencyGroupUpdatedTime = DateTime.MinValue;
		private DateTime _EmergencyAgentUpdatedTime = DateTime.MinValue;
		#endregion
		#region CONSTRUCTORS

		/// <summary>
		/// Default Constructor. Populates entity object with default values.
		/// </summary>
		public EmergencyGroupAgent()
		{
			CustomConstructor();
		}

		/// <summary>
		/// Create constructor. Populates entity with minimum required fields.
		/// </summary>
		public EmergencyGroupAgent(int? __EmergencyGroupID, int? __EmergencyAgentID)
		{
			CustomConstructor();
			// Null maps to 0, which this class treats as no linked record: the getters skip the
			// lookup and setting 0 clears the cached object.
			_EmergencyGroupID = (int)(__EmergencyGroupID == null ? 0 : __EmergencyGroupID);
			_EmergencyAgentID = (int)(__EmergencyAgentID == null ? 0 : __EmergencyAgentID);
		}

		/// <summary>
		/// Deserialize constructor for serialization
		/// </summary>
		public EmergencyGroupAgent(SerializationInfo info, StreamingContext context)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			// Entries are copied into a dictionary so that keys left out by GetObjectData can be
			// tested with ContainsKey instead of failing on lookup.
			foreach (SerializationEntry en in info)
			{
				values[en.Name] = en.Value;
			}
			// Each field gets its own try so an unconvertible value leaves only that field at its
			// default of 0 and does not stop the others from loading.
			try
			{
				if (values.ContainsKey("EmergencyGroupAgentID"))
				{
					_EmergencyGroupAgentID = (int)Convert.ChangeType(values["EmergencyGroupAgentID"], typeof(int));
				}
			}
			catch { }

			try
			{
				if (values.ContainsKey("EmergencyGroupID"))
				{
					_EmergencyGroupID = (int)Convert.ChangeType(values["EmergencyGroupID"], typeof(int));
				}
			}
			catch { }

			try
			{
				if (values.ContainsKey("EmergencyAgentID"))
				{
					_EmergencyAgentID = (int)Convert.ChangeType(values["EmergencyAgentID"], typeof(int));
				}
			}
			catch { }

			RestoreCustomObjectData(values);
			ResetChangeFlags();
			// Unlike the ID fields, this entry is required and read without a guard; GetObjectData
			// always writes it.
			this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
		}

		/// <summary>
		/// Serialize GetObjectData
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Zero IDs are left out. The deserializing constructor leaves an absent key at 0, so
			// zero survives the round trip.
			if(_EmergencyGroupAgentID != 0)
			{
				info.AddValue("EmergencyGroupAgentID", this.EmergencyGroupAgentID);
			}

			if(_EmergencyGroupID != 0)
			{
				info.AddValue("EmergencyGroupID", this.EmergencyGroupID);
			}

			if(_EmergencyAgentID != 0)
			{
				info.AddValue("EmergencyAgentID", this.EmergencyAgentID);
			}

			info.AddValue("EntityChanged", this.EntityChanged);
			GetCustomObjectData(info, context);
		}

		/// <summary>
		/// Populates the entity object from the current position of a data reader.
		/// Useful for populating entities from a custom select stored procedure.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// Each column is read on its own, so a missing column or a value of the wrong type
			// leaves that field as it was. DBNull on the foreign keys becomes 0.
			try{ _EmergencyGroupAgentID = (int)dr["EmergencyGroupAgentID"];}catch{}
			try{ this._EmergencyGroupID = dr["EmergencyGroupID"]==DBNull.Value?0:(int)dr["EmergencyGroupID"];}catch{}
			try{ this._EmergencyAgentID = dr["EmergencyAgentID"]==DBNull.Value?0:(int)dr["EmergencyAgentID"];}catch{}
			CustomLoadFromReader();
		}

		/// <summary>
		/// Reset state of all child and cached parent references so they can be reloaded from a data store.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			_EmergencyGroupUpdatedTime = DateTime.MinValue;
			_EmergencyAgentUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}

		#endregion

		#region ID

		/// <summary>
		/// Named ID property for use in custom code
		/// </summary>
		public override int ID
		{
			get	{ return _EmergencyGroupAgentID; }
			set
			{
				// The ID can be assigned only while it is zero or negative. Once it is positive,
				// any further assignment throws, even with the same value. This path skips
				// IsEditable and change tracking.
				if(this._EmergencyGroupAgentID <= 0)
				{
					this._EmergencyGroupAgentID = value;
					OnIdChanged(value);
				}
				else
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "EmergencyGroupAgent", "attempt to change ID value");
			}
		}

		#endregion

		#region METHODS

		/// <summary>
		/// Clone this entity object and return the instance.
		/// </summary>
		public EmergencyGroupAgent Clone()
		{
			return (EmergencyGroupAgent)(object)base.Clone();
		}

		/// <summary>
		/// Reset all the ChangeIndicators on the object after saving.
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_EmergencyGroupAgentIDChanged = false;

			_EmergencyGroupIDChanged = false;

			_EmergencyAgentIDChanged = false;

		}
		#endregion


		#region FIELDS
		/// <summary>
		/// Gets or sets the EmergencyGroupAgentID value.
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType=System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int EmergencyGroupAgentID
		{
			get { return _EmergencyGroupAgentID; }
			set {
				if (!this.IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if(_EmergencyGroupAgentID != value)
				{
					// The old value is recorded before the field is overwritten.
					if (IsTrackingFieldChanges) 
					{ 
						TrackFieldValueChange("EmergencyGroupAgentID", _EmergencyGroupAgentID, value); 
					}
					EntityChanged = true;
					this._EmergencyGroupAgentID = value;
					this._EmergencyGroupAgentIDChanged = true;
					OnPropertyChanged("EmergencyGroupAgentID");
				}
			}
		}

		/// <summary>
		/// Get a value indicating whether the EmergencyGroupAgentID has changed since the last save.
		/// </summary>
		public bool EmergencyGroupAgentIDChanged()
		{
			return _EmergencyGroupAgentIDChanged;
		}

		/// <summary>
		/// Gets or sets the EmergencyGroupID value.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType=System.Data.SqlDbType.Int, AllowNull = true, ForeignType = typeof(Teldalia.Common.Entities.EmergencyGroup), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int EmergencyGroupID
		{
			get { return _EmergencyGroupID; }
			set {
				if (!this.IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if(_EmergencyGroupID != value)
				{
					if (IsTrackingFieldChanges) 
					{ 
						TrackFieldValueChange("EmergencyGroupID", _EmergencyGroupID, value); 
					}
					EntityChanged = true;
					this._EmergencyGroupID = value;
					this._EmergencyGroupIDChanged = true;
					// Setting MinValue gives the same state as ResetRelatedRefreshTimes, so the
					// cached group counts as stale for the new ID.
					this._EmergencyGroupUpdatedTime = DateTime.MinValue;
					// The getter never fetches for an ID of 0, so the cached object must be
					// cleared here or a stale one would still be returned.
					if(value == 0){this._EmergencyGroup = null;}
					OnPropertyChanged("EmergencyGroupID");
				}
			}
		}

		/// <summary>
		/// Get a value indicating whether the EmergencyGroupID has changed since the last save.
		/// </summary>
		public bool EmergencyGroupIDChanged()
		{
			return _EmergencyGroupIDChanged;
		}

		/// <summary>
		/// ForeignKey Property on EmergencyGroupID that returns the related entity
		/// </summary>
		[ForeignKey("EmergencyGroupID", typeof(Teldalia.Common.Entities.EmergencyGroup))]
		public EmergencyGroup EmergencyGroup
		{
			get { 
				DateTime lastRefreshTime = _EmergencyGroupUpdatedTime;
				// A fetch happens only with a data store and a positive ID. Otherwise the cached
				// value is returned, which may be null or an object assigned through the setter.
				if(DataStore != null && _EmergencyGroupID > 0 && CheckEntityChangedTime<Teldalia.Common.Entities.EmergencyGroup>(ref lastRefreshTime))
				{
					_EmergencyGroup = DataStore.FindEntityByID<Teldalia.Common.Entities.EmergencyGroup>(_EmergencyGroupID);
					// The refresh time returned by CheckEntityChangedTime is stored only after a
					// fetch.
					_EmergencyGroupUpdatedTime = lastRefreshTime;
				}
				return _EmergencyGroup; 
			}
			set 
			{ 
				// The cache is set before the ID. If the ID changes, its refresh time is reset, so
				// a later read may replace this object with one fetched by ID.
				_EmergencyGroup = value;
				EmergencyGroupID = value == null ? 0 : value.ID; 
			}
		}

		/// <summary>
		/// Gets or sets the EmergencyAgentID value.
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType=System.Data.SqlDbType.Int, AllowNull = true, ForeignType = typeof(Teldalia.Common.Entities.EmergencyAgent), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int EmergencyAgentID
		{
			get { return _EmergencyAgentID; }
			set {
				if (!this.IsEditable)
				{
					throw new InvalidOperationException("Can't edit item.");
				}
				if(_EmergencyAgentID != value)
				{
					if (IsTrackingFieldChanges) 
					{ 
						TrackFieldValueChange("EmergencyAgentID", _EmergencyAgentID, value); 
					}
					EntityChanged = true;
					this._EmergencyAgentID = value;
					this._EmergencyAgentIDChanged = true;
					this._EmergencyAgentUpdatedTime = DateTime.MinValue;
					// Same reason as for the group: an ID of 0 is never fetched, so the cached
					// agent is dropped here.
					if(value == 0){this._EmergencyAgent = null;}
					OnPropertyChanged("EmergencyAgentID");
				}
			}
		}

		/// <summary>
		/// Get a value indicating whether the EmergencyAgentID has changed since the last save.
		/// </summary>
		public bool EmergencyAgentIDChanged()
		{
			return _EmergencyAgentIDChanged;
		}

		/// <summary>
		/// ForeignKey Property on EmergencyAgentID that returns the related entity
		/// </summary>
		[ForeignKey("EmergencyAgentID", typeof(Teldalia.Common.Entities.EmergencyAgent))]
		public EmergencyAgent EmergencyAgent
		{
			get { 
				DateTime lastRefreshTime = _EmergencyAgentUpdatedTime;
				if(DataStore != null && _EmergencyAgentID > 0 && CheckEntityChangedTime<Teldalia.Common.Entities.EmergencyAgent>(ref lastRefreshTime))
				{
					_EmergencyAgent = DataStore.FindEntityByID<Teldalia.Common.Entities.EmergencyAgent>(_EmergencyAgentID);
					_EmergencyAgentUpdatedTime = lastRefreshTime;
				}
				return _EmergencyAgent; 
			}
			set 
			{ 
				_EmergencyAgent = value;
				EmergencyAgentID = value == null ? 0 : value.ID; 
			}
		}


		#endregion

		/// <summary>
		/// Compares the fields of this object with another instance. References are shallow compared, meaning IDs only, no object graph compare.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			// Null or an object of another type compares as not equal.
			EmergencyGroupAgent entity = obj as EmergencyGroupAgent;
			if(entity == null)
			{
				return false;
			}
			else if(	this.EmergencyGroupAgentID == entity.EmergencyGroupAgentID
				 && 	this.EmergencyGroupID == entity.EmergencyGroupID
				 && 	this.EmergencyAgentID == entity.EmergencyAgentID
				)
			{
				if(!includeCustomFields)
				{
					return true;
				}
				return AreCustomFieldsEqual(obj);
			}
			else
			{
				return false;
			}
		}
	}
}
