/*
 * Holds one row of the GISSOSCoordinates table (call time, latitude, longitude, altitude and a
 * GISSafetyService key), tracks which columns were edited, and lazily fetches the related
 * GISSafetyService. Rows arrive through LoadFromDataReader or the serialization constructor, both
 * of which write the private fields directly and so set no per-column change flags. Edits go
 * through the property setters, which check IsEditable, pass the old and new value to
 * TrackFieldValueChange, set the column's flag and EntityChanged, and raise PropertyChanged.
 * GetObjectData and the serialization constructor must use the same entry names, and the
 * GISSafetyService getter shares its refresh timestamp with the key setter and
 * ResetRelatedRefreshTimes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;



#pragma warning disable 0169

namespace Teldalia.Common.Entities
{
	#region class GISSOSCoordinate

	[Serializable()]
    [LogTable()]
	[TableName("GISSOSCoordinates")]
	public partial class GISSOSCoordinate : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		#region Public Constants
		/// <summary>
		/// Declared with new so that reading TypeName through this type gives this entity's name
		/// rather than the base class value.
		/// </summary>
		public new const string TypeName = "GISSOSCoordinate";
		#endregion // Public Constants
		//---------------------------------------------------
		#region Field Definitions
		// Database Table Columns
		private int _GISSOSCoordinateID;
		/// <summary>
		/// Each column field has a paired flag that only its property setter raises and only
		/// _ResetChangeFlags clears; constructors and the reader loader leave the flags alone.
		/// </summary>
		private bool _GISSOSCoordinateIDChanged;

		private DateTime _GISCallTime;
		private bool _GISCallTimeChanged;

		private double _GISLatitude;
		private bool _GISLatitudeChanged;

		private double _GISLongitude;
		private bool _GISLongitudeChanged;

		/// <summary>
		/// The column allows nulls but is held as a plain double, so the constructor and loader
		/// store a null as 0 and a null can't be told apart from a real altitude of 0.
		/// </summary>
		private double _GISAltitude;
		private bool _GISAltitudeChanged;

		private int _GISSafetyServiceID;
		private bool _GISSafetyServiceIDChanged;


		//-----------------------------------------------------
		// Foreign Key Columns objects that are constructed
		//   only when queried (and refetched as needed)
		[NonSerialized()]
		private GISSafetyService _GISSafetyService;

		#endregion // Field Definitions

		public override EntityType EntityType
		{
			get { return EntityType.GISSOSCoordinate; }
		}

		#region Construction
		public GISSOSCoordinate()
		{
			CustomConstructor();
		}

		/// <summary>
		/// Fields are assigned directly, so no change flags are set, EntityChanged is not raised
		/// and no PropertyChanged fires; the ID stays 0 until one is assigned, and a null altitude
		/// becomes 0.
		/// </summary>
		public GISSOSCoordinate(DateTime __GISCallTime, double __GISLatitude, double __GISLongitude, double? __GISAltitude, Int32 __GISSafetyServiceID)
		{
			CustomConstructor();

			_GISCallTime = __GISCallTime;
			_GISLatitude = __GISLatitude;
			_GISLongitude = __GISLongitude;
			_GISAltitude = __GISAltitude ?? 0;
			_GISSafetyServiceID = __GISSafetyServiceID;

		}


		#endregion // Construction
		#region Serialization

		public GISSOSCoordinate(SerializationInfo info, StreamingContext context)
		{
			// Entries are copied into a dictionary so each column can be checked for presence;
			// GetObjectData leaves out zero IDs, and a missing entry leaves that field at its
			// default.
			var deserializedProperties =
				new Dictionary<string, object>();

			foreach (SerializationEntry entry in info)
			{
				deserializedProperties[entry.Name] = entry.Value;
			}

			// Each column has its own try so that a value Convert.ChangeType can't convert leaves
			// only that field at its default while the others still load.
			try
			{
				if (deserializedProperties.ContainsKey("GISSOSCoordinateID"))
				{
					this._GISSOSCoordinateID = (int)Convert.ChangeType(deserializedProperties["GISSOSCoordinateID"], typeof(int));
				}
			}
			catch { }

			try
			{
				if (deserializedProperties.ContainsKey("GISCallTime"))
				{
					this._GISCallTime = (DateTime)Convert.ChangeType(deserializedProperties["GISCallTime"], typeof(DateTime));
				}
			}
			catch { }

			try
			{
				if (deserializedProperties.ContainsKey("GISLatitude"))
				{
					this._GISLatitude = (double)Convert.ChangeType(deserializedProperties["GISLatitude"], typeof(double));
				}
			}
			catch { }

			try
			{
				if (deserializedProperties.ContainsKey("GISLongitude"))
				{
					this._GISLongitude = (double)Convert.ChangeType(deserializedProperties["GISLongitude"], typeof(double));
				}
			}
			catch { }

			try
			{
				if (deserializedProperties.ContainsKey("GISAltitude"))
				{
					this._GISAltitude = (double)Convert.ChangeType(deserializedProperties["GISAltitude"], typeof(double));
				}
			}
			catch { }

			try
			{
				if (deserializedProperties.ContainsKey("GISSafetyServiceID"))
				{
					this._GISSafetyServiceID = (int)Convert.ChangeType(deserializedProperties["GISSafetyServiceID"], typeof(int));
				}
			}
			catch { }

			// Unlike the column entries, EntityChanged is read without a presence check, so the
			// stream must carry it; GetObjectData writes it every time.
			var entityChanged = (bool)Convert.ChangeType(deserializedProperties["EntityChanged"], typeof(bool));
			this.EntityChanged = entityChanged;

			RestoreCustomObjectData(deserializedProperties);
			// ResetChangeFlags also clears EntityChanged, so the saved value is put back
			// afterwards while the per-column flags stay cleared.
			ResetChangeFlags();
			this.EntityChanged = entityChanged;

		}

		/// <summary>
		/// An ID or safety service key of 0 is not written; the serialization constructor then
		/// finds no entry and leaves the field at 0, so the round trip gives the same value. Custom
		/// data is added last and read back by RestoreCustomObjectData.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			/****Serialized Properties****/

			//Database Columns
			if (this._GISSOSCoordinateID != default(int)) info.AddValue("GISSOSCoordinateID", this._GISSOSCoordinateID);
				info.AddValue("GISCallTime", this._GISCallTime);
				info.AddValue("GISLatitude", this._GISLatitude);
				info.AddValue("GISLongitude", this._GISLongitude);
				info.AddValue("GISAltitude", this._GISAltitude);
			if (this._GISSafetyServiceID != default(int)) info.AddValue("GISSafetyServiceID", this._GISSafetyServiceID);

			//Change Tracking
			info.AddValue("EntityChanged", EntityChanged);

			GetCustomObjectData(info, context);
		}

		#endregion // Serialization

		//-----------------------------------------------------
		#region Load From DataReader

		/// <summary>
		/// Data Access Layer will call this public procedure after
		/// it constructs a new object in order to fill it with the
		/// row returned from the database.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// Each column is read in its own try, so a missing column or a failed cast leaves the
			// field unchanged; for example a DBNull in GISLatitude fails the double cast and the
			// earlier value stays.
			try { this._GISSOSCoordinateID = (int)dr["GISSOSCoordinateID"]; }
			catch { }

			// Both a database null and the SQL datetime minimum load as default(DateTime), so the
			// two can't be told apart after loading.
			try { this._GISCallTime = (dr["GISCallTime"] == System.DBNull.Value || (DateTime)dr["GISCallTime"] == SqlDateTime.MinValue.Value) ? default(DateTime) : (DateTime)dr["GISCallTime"]; }
			catch { }

			try { this._GISLatitude = (double)dr["GISLatitude"]; }
			catch { }

			try { this._GISLongitude = (double)dr["GISLongitude"]; }
			catch { }

			try { this._GISAltitude = dr["GISAltitude"] == DBNull.Value ? default(double) : (double)dr["GISAltitude"]; }
			catch { }

			try { this._GISSafetyServiceID = (int)dr["GISSafetyServiceID"]; }
			catch { }
			// Change flags are not reset here; the loader only fills fields and then runs the
			// custom hook.
			CustomLoadFromReader();
		}
		#endregion // Load From DataReader

		#region ResetRelatedRefreshTimes
		public override void ResetRelatedRefreshTimes()
		{
			// Puts the timestamp back to the value the field starts with, the same value the key
			// setter uses, so the getter's next CheckEntityChangedTime call starts from the
			// beginning.
			_GISSafetyServiceUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}
		#endregion 
		#region ID
		public override int ID
		{
			get { return _GISSOSCoordinateID; }
			set
			{
				// The ID can be assigned only while it is 0 or negative; setting 42 on a new
				// entity works, but setting it again, even to 42, throws. This path skips
				// IsEditable, change tracking and the change flags and calls OnIdChanged instead.
				if (this._GISSOSCoordinateID <= 0)
				{
					this._GISSOSCoordinateID = value; OnIdChanged(value); return;
				}
				throw new InvalidRequestException(SeverityLevel.Critical,
					LoggingLevel.Production, "GISSOSCoordinate", "attempt to change ID value");
			}
		}
		#endregion 

		public new GISSOSCoordinate Clone()
		{
			// The cast succeeds only if base.Clone returns a GISSOSCoordinate; otherwise it throws
			// InvalidCastException.
			return (GISSOSCoordinate)base.Clone();
		}

		#region ResetChangeFlags

		public override void ResetChangeFlags()
		{
			// The generated flags are cleared before the custom ones; this also clears
			// EntityChanged.
			_ResetChangeFlags();

			ResetCustomChangeFlags();

		}

		private void _ResetChangeFlags()
		{
			this.EntityChanged = false;
			_GISSOSCoordinateIDChanged = false;
			_GISCallTimeChanged = false;
			_GISLatitudeChanged = false;
			_GISLongitudeChanged = false;
			_GISAltitudeChanged = false;
			_GISSafetyServiceIDChanged = false;
		}
		#endregion ResetChangeFlags

		#region Properties

		#region GISSOSCoordinateID
		/// <summary>
		/// <para>
		/// Corresponding table column info:
		/// (Allow Nulls: No),
		/// (C# type: int)
		/// (SQL type: int)
		/// </para>
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int GISSOSCoordinateID
		{
			get { return _GISSOSCoordinateID; }
			set
			{
				// A non-editable entity rejects the assignment even when the value is the same; an
				// equal value otherwise changes nothing and raises no event. Unlike ID, this
				// setter doesn't stop an existing key from being changed.
				if (this.IsEditable == false)
				{
					throw new System.InvalidOperationException("Can't edit item.");
				}
				if (this._GISSOSCoordinateID != value)
				{
					if (IsTrackingFieldChanges)
					{
						// Called before the field is overwritten so the tracker gets the old value
						// along with the new one.
						TrackFieldValueChange("GISSOSCoordinateID", _GISSOSCoordinateID, value);	
					}
					_GISSOSCoordinateID = value;
                    this.EntityChanged = true;
                    _GISSOSCoordinateIDChanged = true;
					OnPropertyChanged("GISSOSCoordinateID");
				}
			}
		}

		public bool GISSOSCoordinateIDChanged()
		{
			return _GISSOSCoordinateIDChanged;
		}
		#endregion // GISSOSCoordinateID

		#region GISCallTime
		/// <summary>
		/// <para>
		/// Corresponding table column info:
		/// (Allow Nulls: No),
		/// (C# type: DateTime)
		/// (SQL type: datetime)
		/// </para>
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.DateTime, AllowNull = false)]
		public DateTime GISCallTime
		{
			get { return _GISCallTime; }
			set
			{
				if (this.IsEditable == false)
				{
					throw new System.InvalidOperationException("Can't edit item.");
				}
				if (this._GISCallTime != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("GISCallTime", _GISCallTime, value);	
					}
					_GISCallTime = value;
                    this.EntityChanged = true;
                    _GISCallTimeChanged = true;
					OnPropertyChanged("GISCallTime");
				}
			}
		}

		public bool GISCallTimeChanged()
		{
			return _GISCallTimeChanged;
		}
		#endregion // GISCallTime

		#region GISLatitude
		/// <summary>
		/// <para>
		/// Corresponding table column info:
		/// (Allow Nulls: No),
		/// (C# type: double)
		/// (SQL type: float)
		/// </para>
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Float, AllowNull = false)]
		public double GISLatitude
		{
			get { return _GISLatitude; }
			set
			{
				if (this.IsEditable == false)
				{
					throw new System.InvalidOperationException("Can't edit item.");
				}
				// Doubles are compared exactly, so assigning NaN over NaN counts as a change every
				// time, because NaN never equals itself.
				if (this._GISLatitude != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("GISLatitude", _GISLatitude, value);	
					}
					_GISLatitude = value;
                    this.EntityChanged = true;
                    _GISLatitudeChanged = true;
					OnPropertyChanged("GISLatitude");
				}
			}
		}

		public bool GISLatitudeChanged()
		{
			return _GISLatitudeChanged;
		}
		#endregion // GISLatitude

		#region GISLongitude
		/// <summary>
		/// <para>
		/// Corresponding table column info:
		/// (Allow Nulls: No),
		/// (C# type: double)
		/// (SQL type: float)
		/// </para>
		/// </summary>
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Float, AllowNull = false)]
		public double GISLongitude
		{
			get { return _GISLongitude; }
			set
			{
				if (this.IsEditable == false)
				{
					throw new System.InvalidOperationException("Can't edit item.");
				}
				if (this._GISLongitude != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("GISLongitude", _GISLongitude, value);	
					}
					_GISLongitude = value;
                    this.EntityChanged = true;
                    _GISLongitudeChanged = true;
					OnPropertyChanged("GISLongitude");
				}
			}
		}

		public bool GISLongitudeChanged()
		{
			return _GISLongitudeChanged;
		}
		#endregion // GISLongitude

		#region GISAltitude
		/// <summary>
		/// <para>
		/// Corresponding table column info:
		/// (Allow Nulls: Yes),
		/// (C# type: double)
		/// (SQL type: float)
		/// </para>
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Float, AllowNull = true)]
		public double GISAltitude
		{
			get { return _GISAltitude; }
			set
			{
				if (this.IsEditable == false)
				{
					throw new System.InvalidOperationException("Can't edit item.");
				}
				if (this._GISAltitude != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("GISAltitude", _GISAltitude, value);	
					}
					_GISAltitude = value;
                    this.EntityChanged = true;
                    _GISAltitudeChanged = true;
					OnPropertyChanged("GISAltitude");
				}
			}
		}

		public bool GISAltitudeChanged()
		{
			return _GISAltitudeChanged;
		}
		#endregion // GISAltitude

		#region GISSafetyServiceID
		/// <summary>
		/// <para>
		/// Corresponding table column info:
		/// (Allow Nulls: No),
		/// (C# type: int)
		/// (SQL type: int)
		/// </para>
		/// </summary>

		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(GISSafetyService), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int GISSafetyServiceID
		{
			get { return _GISSafetyServiceID; }
			set
			{
				if (this.IsEditable == false)
				{
					throw new System.InvalidOperationException("Can't edit item.");
				}
				if (this._GISSafetyServiceID != value)
				{
					if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("GISSafetyServiceID", _GISSafetyServiceID, value);	
					}
					_GISSafetyServiceID = value;
                    this.EntityChanged = true;
                    _GISSafetyServiceIDChanged = true;
					// Clearing the key to 0 also drops the cached object. Any other key keeps the
					// old object but resets its timestamp, so the getter fetches it again when its
					// check allows.
					if (value == 0) 
					{
						_GISSafetyService = null;
						_GISSafetyServiceUpdatedTime = DateTime.MinValue;
					}
					else
					{
						_GISSafetyServiceUpdatedTime = DateTime.MinValue;	
					}
					OnPropertyChanged("GISSafetyServiceID");
				}
			}
		}

		public bool GISSafetyServiceIDChanged()
		{
			return _GISSafetyServiceIDChanged;
		}
		#endregion // GISSafetyServiceID

		[ForeignKey("GISSafetyServiceID", typeof (GISSafetyService))]
		public GISSafetyService GISSafetyService
		{
			get
			{
				// A copy is passed by ref so CheckEntityChangedTime can update it, and it is
				// stored back only after a fetch. With no DataStore or a key of 0 or less, the
				// getter returns whatever object is cached, which may be null or one assigned
				// through the setter.
				var refreshTime = _GISSafetyServiceUpdatedTime;
				if (this.DataStore != null 
					&& _GISSafetyServiceID > 0 
					&& CheckEntityChangedTime<GISSafetyService>(ref refreshTime) == true)
				{
					_GISSafetyService = this.DataStore.FindEntityByID<GISSafetyService>(_GISSafetyServiceID);
					_GISSafetyServiceUpdatedTime = refreshTime;	
				}
				return _GISSafetyService;
			}
			set
			{
				_GISSafetyService = value;
				// The object is stored before the key is set through the property, so editability
				// and change tracking apply. For example, assigning a service with ID 7 when the
				// key was 3 stores the object, sets the key to 7 and resets the timestamp;
				// assigning null sets the key to 0.
				this.GISSafetyServiceID = (value == null) ? 0 : value.ID;
			}
		}
		private DateTime _GISSafetyServiceUpdatedTime = DateTime.MinValue;

		#endregion // Properties

		//-----------------------------------------------------
		#region AreFieldsEqual

		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			// Anything that is not a GISSOSCoordinate, including null, compares unequal. The
			// comparison reads only key and column properties, so GISSafetyService is never
			// fetched, and custom fields are checked only when includeCustomFields is true.
			GISSOSCoordinate comp = obj as GISSOSCoordinate;
			if (comp != null)
			{
				if (this.GISSOSCoordinateID != comp.GISSOSCoordinateID) return false;
				if (this.GISCallTime != comp.GISCallTime) return false;
				if (this.GISLatitude != comp.GISLatitude) return false;
				if (this.GISLongitude != comp.GISLongitude) return false;
				if (this.GISAltitude != comp.GISAltitude) return false;
				if (this.GISSafetyServiceID != comp.GISSafetyServiceID) return false;

				return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
			}

			return false;
		}
		#endregion // AreFieldsEqual
	}
	#endregion // class GISSOSCoordinate
}


#pragma warning restore 0169
