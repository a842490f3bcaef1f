/*
 * Holds one row of the Markers table: a map position (pixel point, or latitude, longitude and
 * altitude) plus keys to a map, icon, device, server, target map, facility type and site. Values
 * come in through LoadFromDataReader or the serialization constructor and go out through
 * GetObjectData. After that, property setters record each edit in a per-field flag and in
 * EntityChanged, and raise PropertyChanged. Each foreign key is paired with a parent object that
 * is fetched lazily from DataStore and cached with a refresh stamp. The child lists are filtered
 * from the store by MarkerID. RelatedEntity picks the device, server or target map, and its result
 * drives MarkerType and the tree-node DisplayText.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
namespace Teldalia.Common.Entities
{
	/// <summary>
	/// Because the class implements ISerializable, the formatter writes only the entries added in
	/// GetObjectData and rebuilds the object through the (info, context) constructor, so this
	/// class's cached parents, stamps and child lists never travel and come back at their
	/// initializer values.
	/// </summary>
	[Serializable]
	[TableName("Markers")]
	public class Marker : TeldaliaBase, INotifyPropertyChanged, ISerializable, Client.ITeldaliaTreeNode
	{
		#region Constructors
		/// <summary>
		/// Field initializers run first, so a new marker starts with IsDisplayEnabled true and
		/// MapLinkXml empty before CustomConstructor runs.
		/// </summary>
		public Marker() : base()
		{
			CustomConstructor();
		}
		/// <summary>
		/// Each null argument becomes its type's default: 0, 0.0, false or the enum's zero member.
		/// For example, a null __IsDisplayEnabled gives false, unlike the default constructor's
		/// true, and a null __MapLinkXml stays null. CustomConstructor runs first, so the arguments
		/// win. Backing fields are set directly, so no change flag, EntityChanged, PropertyChanged
		/// or IsEditable check is involved, and MarkerID stays 0.
		/// </summary>
		public Marker(int? __MapID, int? __UserIconID, int? __DeviceID, int? __ServerID, int? __TargetMapID, MarkerType? __MarkerType, double? __Latitude, double? __Longitude, double? __Altitude, int? __PointX, int? __PointY, bool? __IsDisplayEnabled, int? __Rotation, string __MapLinkXml, int? __FacilityTypeID, CoordinateType? __CoordinateType, int? __SiteID) : base()
		{
			CustomConstructor();
			_MapID = __MapID.GetValueOrDefault();
			_UserIconID = __UserIconID.GetValueOrDefault();
			_DeviceID = __DeviceID.GetValueOrDefault();
			_ServerID = __ServerID.GetValueOrDefault();
			_TargetMapID = __TargetMapID.GetValueOrDefault();
			_MarkerType = __MarkerType.GetValueOrDefault();
			_Latitude = __Latitude.GetValueOrDefault();
			_Longitude = __Longitude.GetValueOrDefault();
			_Altitude = __Altitude.GetValueOrDefault();
			_PointX = __PointX.GetValueOrDefault();
			_PointY = __PointY.GetValueOrDefault();
			_IsDisplayEnabled = __IsDisplayEnabled.GetValueOrDefault();
			_Rotation = __Rotation.GetValueOrDefault();
			_MapLinkXml = __MapLinkXml;
			_FacilityTypeID = __FacilityTypeID.GetValueOrDefault();
			_CoordinateType = __CoordinateType.GetValueOrDefault();
			_SiteID = __SiteID.GetValueOrDefault();
		}
		/// <summary>
		/// This constructor does not call CustomConstructor. Entries are first copied into a
		/// dictionary keyed by name, so each field below can test for its own entry and skip it
		/// when absent.
		/// </summary>
		public Marker(SerializationInfo info, StreamingContext context)
		{
			Dictionary<string, object> dict = new Dictionary<string, object>();
			SerializationEntry prop;
			var iter = info.GetEnumerator();
			while (iter.MoveNext())
			{
				prop = iter.Current;
				dict[prop.Name] = prop.Value;
			}
			// Each field is converted in its own try block. An absent or unconvertible entry
			// leaves that field at its initializer value and does not stop the rest. For example,
			// a stream without IsDisplayEnabled, which GetObjectData omits when the value is true,
			// yields true here.
			try
			{
				if (dict.ContainsKey("MarkerID"))
					_MarkerID = (int)Convert.ChangeType(dict["MarkerID"], typeof(int));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("MapID"))
					_MapID = (int)Convert.ChangeType(dict["MapID"], typeof(int));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("UserIconID"))
					_UserIconID = (int)Convert.ChangeType(dict["UserIconID"], typeof(int));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("DeviceID"))
					_DeviceID = (int)Convert.ChangeType(dict["DeviceID"], typeof(int));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("ServerID"))
					_ServerID = (int)Convert.ChangeType(dict["ServerID"], typeof(int));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("TargetMapID"))
					_TargetMapID = (int)Convert.ChangeType(dict["TargetMapID"], typeof(int));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("MarkerType"))
					_MarkerType = (MarkerType)Convert.ChangeType(dict["MarkerType"], typeof(MarkerType));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("Latitude"))
					_Latitude = (double)Convert.ChangeType(dict["Latitude"], typeof(double));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("Longitude"))
					_Longitude = (double)Convert.ChangeType(dict["Longitude"], typeof(double));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("Altitude"))
					_Altitude = (double)Convert.ChangeType(dict["Altitude"], typeof(double));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("PointX"))
					_PointX = (int)Convert.ChangeType(dict["PointX"], typeof(int));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("PointY"))
					_PointY = (int)Convert.ChangeType(dict["PointY"], typeof(int));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("IsDisplayEnabled"))
					_IsDisplayEnabled = (bool)Convert.ChangeType(dict["IsDisplayEnabled"], typeof(bool));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("Rotation"))
					_Rotation = (int)Convert.ChangeType(dict["Rotation"], typeof(int));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("MapLinkXml"))
					_MapLinkXml = (string)Convert.ChangeType(dict["MapLinkXml"], typeof(string));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("FacilityTypeID"))
					_FacilityTypeID = (int)Convert.ChangeType(dict["FacilityTypeID"], typeof(int));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("CoordinateType"))
					_CoordinateType = (CoordinateType)Convert.ChangeType(dict["CoordinateType"], typeof(CoordinateType));
			}
			catch {}
			try
			{
				if (dict.ContainsKey("SiteID"))
					_SiteID = (int)Convert.ChangeType(dict["SiteID"], typeof(int));
			}
			catch {}
			// Custom entries are restored from the same dictionary before the change flags are
			// reset.
			RestoreCustomObjectData(dict);
			// A freshly deserialized marker starts with every per-field Changed flag false.
			// EntityChanged itself is also cleared here, and restored below.
			ResetChangeFlags();
			// This lookup has no ContainsKey test because GetObjectData always adds EntityChanged.
			// The sender's dirty state therefore survives the round trip even though every
			// per-field flag is now false.
			EntityChanged = (bool)Convert.ChangeType(dict["EntityChanged"], typeof(bool));
		}
		/// <summary>
		/// Int fields equal to 0 are left out because the reading constructor leaves a missing int
		/// at 0. For example, PointX 0 writes no entry and reads back as 0. IsDisplayEnabled is
		/// written only when false, since a missing entry reads back as true. MapLinkXml is written
		/// only when it differs from string.Empty.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (_MarkerID != 0)
				info.AddValue( "MarkerID", _MarkerID );
			if (_MapID != 0)
				info.AddValue( "MapID", _MapID );
			if (_UserIconID != 0)
				info.AddValue( "UserIconID", _UserIconID );
			if (_DeviceID != 0)
				info.AddValue( "DeviceID", _DeviceID );
			if (_ServerID != 0)
				info.AddValue( "ServerID", _ServerID );
			if (_TargetMapID != 0)
				info.AddValue( "TargetMapID", _TargetMapID );
			// MarkerType, the three coordinates and CoordinateType are written whatever their
			// value.
			info.AddValue("MarkerType", _MarkerType);
			info.AddValue( "Latitude", _Latitude );
			info.AddValue( "Longitude", _Longitude );
			info.AddValue( "Altitude", _Altitude );
			if (_PointX != 0)
				info.AddValue( "PointX", _PointX );
			if (_PointY != 0)
				info.AddValue( "PointY", _PointY );
			if (_IsDisplayEnabled == false)
				info.AddValue( "IsDisplayEnabled", _IsDisplayEnabled );
			if (_Rotation != 0)
				info.AddValue( "Rotation", _Rotation );
			if (_MapLinkXml != string.Empty)
				info.AddValue( "MapLinkXml", _MapLinkXml );
			if (_FacilityTypeID != 0)
				info.AddValue( "FacilityTypeID", _FacilityTypeID );
			info.AddValue("CoordinateType", _CoordinateType);
			if (_SiteID != 0)
				info.AddValue( "SiteID", _SiteID );
			// EntityChanged is always written, and the custom data is appended after all column
			// fields.
			info.AddValue("EntityChanged", EntityChanged);
			GetCustomObjectData(info, context);
		}
		/// <summary>
		/// Columns are read by name, each in its own try block, so a missing column or a failed
		/// cast leaves that field unchanged. The casts unbox, so the column's runtime type must
		/// match exactly (int for the Int columns, double for the Float ones). Any other numeric
		/// type throws and is swallowed.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			try
			{
				// The key column has no DBNull test; a null value fails the cast and leaves
				// _MarkerID as it was.
				_MarkerID = (int)dr["MarkerID"];
			}
			catch {}
			try
			{
				_MapID = (int)(dr["MapID"]==System.DBNull.Value?0:dr["MapID"]);
			}
			catch {}
			try
			{
				_UserIconID = (int)(dr["UserIconID"]==System.DBNull.Value?0:dr["UserIconID"]);
			}
			catch {}
			try
			{
				_DeviceID = (int)(dr["DeviceID"]==System.DBNull.Value?0:dr["DeviceID"]);
			}
			catch {}
			try
			{
				_ServerID = (int)(dr["ServerID"]==System.DBNull.Value?0:dr["ServerID"]);
			}
			catch {}
			try
			{
				_TargetMapID = (int)(dr["TargetMapID"]==System.DBNull.Value?0:dr["TargetMapID"]);
			}
			catch {}
			try
			{
				// On DBNull the enum columns fall back to MarkerType.Camera and CoordinateType.TM,
				// MapLinkXml falls back to an empty string, and the remaining columns fall back to
				// 0, 0.0 or false.
				_MarkerType = (MarkerType)(dr["MarkerType"]==System.DBNull.Value?MarkerType.Camera:dr["MarkerType"]);
			}
			catch {}
			try
			{
				_Latitude = (double)(dr["Latitude"]==System.DBNull.Value?0.0:dr["Latitude"]);
			}
			catch {}
			try
			{
				_Longitude = (double)(dr["Longitude"]==System.DBNull.Value?0.0:dr["Longitude"]);
			}
			catch {}
			try
			{
				_Altitude = (double)(dr["Altitude"]==System.DBNull.Value?0.0:dr["Altitude"]);
			}
			catch {}
			try
			{
				_PointX = (int)(dr["PointX"]==System.DBNull.Value?0:dr["PointX"]);
			}
			catch {}
			try
			{
				_PointY = (int)(dr["PointY"]==System.DBNull.Value?0:dr["PointY"]);
			}
			catch {}
			try
			{
				// This column uses Convert.ToBoolean rather than unboxing, so either a bit or a
				// numeric column converts, with nonzero giving true. A DBNull gives false, while a
				// fresh instance starts true.
				_IsDisplayEnabled = (dr["IsDisplayEnabled"]==Convert.DBNull ? false : Convert.ToBoolean(dr["IsDisplayEnabled"]));
			}
			catch {}
			try
			{
				_Rotation = (int)(dr["Rotation"]==System.DBNull.Value?0:dr["Rotation"]);
			}
			catch {}
			try
			{
				_MapLinkXml = (string)(dr["MapLinkXml"]==System.DBNull.Value?string.Empty:dr["MapLinkXml"]);
			}
			catch {}
			try
			{
				_FacilityTypeID = (int)(dr["FacilityTypeID"]==System.DBNull.Value?0:dr["FacilityTypeID"]);
			}
			catch {}
			try
			{
				_CoordinateType = (CoordinateType)(dr["CoordinateType"]==System.DBNull.Value?CoordinateType.TM:dr["CoordinateType"]);
			}
			catch {}
			try
			{
				_SiteID = (int)(dr["SiteID"]==System.DBNull.Value?0:dr["SiteID"]);
			}
			catch {}
			// The custom hook runs after every column is read, so it sees the loaded values. The
			// load assigns fields directly, so it neither sets nor clears change flags.
			CustomLoadFromReader();
		}
		/// <summary>
		/// Sets the seven parent-lookup stamps to MinValue, so the next read of each navigation
		/// property passes the oldest possible time to the changed-time check. The stamps of the
		/// FacilityValues, GISBookmarks and MapActions lists are left alone.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
	        	_MapUpdatedTime = System.DateTime.MinValue;
	        	_UserIconUpdatedTime = System.DateTime.MinValue;
	        	_DeviceUpdatedTime = System.DateTime.MinValue;
	        	_ServerUpdatedTime = System.DateTime.MinValue;
	        	_TargetMapUpdatedTime = System.DateTime.MinValue;
	        	_FacilityTypeUpdatedTime = System.DateTime.MinValue;
	        	_SiteUpdatedTime = System.DateTime.MinValue;
	        	ResetCustomRelatedRefreshTimes();
		}
		#endregion Constructors
		public const string TypeName = "Marker";
		public override EntityType EntityType
		{
			// Returns a fixed value that identifies this class to the shared entity code.
			get{ return EntityType.Marker;}
		}
		#region ID
		/// <summary>
		/// Get the unique identifier for this table.
		/// </summary>
		public override int ID
		{
			get
			{
				return _MarkerID;
			}
			// The key can be assigned only while it is zero or negative. For example, a new marker
			// with ID 0 accepts 57 and calls OnIdChanged(57), but any later assignment, even of 57
			// again, throws. Unlike the MarkerID property, this path skips IsEditable, the change
			// flags and PropertyChanged.
			set
			{
				if (_MarkerID <= 0)
				{
					_MarkerID = value;
					OnIdChanged(value);
				}
				else
					throw new InvalidRequestException (SeverityLevel.Critical
						, LoggingLevel.Production
						, "Marker"
						, "attempt to change ID value" );
			}
		}
		#endregion ID
		/// <summary>
		/// Narrows the base clone to Marker; the cast throws if the base returns an object of
		/// another type.
		/// </summary>
		public Marker Clone()
		{
			return (Marker)base.Clone();
		}
		/// <summary>
		/// Clears this class's own flags first and then the custom ones.
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		/// <summary>
		/// Clears EntityChanged and all eighteen per-field flags without touching any stored value.
		/// </summary>
		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_MarkerIDChanged = false;
			_MapIDChanged = false;
			_UserIconIDChanged = false;
			_DeviceIDChanged = false;
			_ServerIDChanged = false;
			_TargetMapIDChanged = false;
			_MarkerTypeChanged = false;
			_LatitudeChanged = false;
			_LongitudeChanged = false;
			_AltitudeChanged = false;
			_PointXChanged = false;
			_PointYChanged = false;
			_IsDisplayEnabledChanged = false;
			_RotationChanged = false;
			_MapLinkXmlChanged = false;
			_FacilityTypeIDChanged = false;
			_CoordinateTypeChanged = false;
			_SiteIDChanged = false;
		}
		/// <summary>
		/// Backing field shared by both the ID and MarkerID properties.
		/// </summary>
		private int _MarkerID;
		private bool _MarkerIDChanged;
		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
		public int MarkerID
		{
			get
			{
				return _MarkerID;
			}
			// This is the pattern every column setter follows. IsEditable is checked before
			// anything else. Assigning the current value does nothing. A different value is passed
			// to field tracking when enabled, marks EntityChanged and this field's flag, and then
			// raises PropertyChanged. Unlike ID, this setter also lets a positive key be changed.
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_MarkerID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("MarkerID", _MarkerID, value);
					EntityChanged = true;
					_MarkerID = value;
					_MarkerIDChanged = true;
					OnPropertyChanged("MarkerID");
				}
			}
		}
		/// <summary>
		/// Stays true after any setter changes the value, until ResetChangeFlags runs.
		/// </summary>
		public bool MarkerIDChanged()
		{
			return _MarkerIDChanged;
		}
		private int _MapID;
		private bool _MapIDChanged;
		/// <summary>
		/// The unique identifier on the parent table.
		/// </summary>
		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Map),
			OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int MapID
		{
			get
			{
				return _MapID;
			}
			// Beyond the common pattern, this setter resets the Map stamp so the next Map read
			// rechecks the store. Setting 0 also drops the cached object, while a nonzero key
			// keeps the old object cached until the getter reloads it.
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_MapID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("MapID", _MapID, value);
					EntityChanged = true;
					_MapID = value;
					_MapIDChanged = true;
		        		_MapUpdatedTime = System.DateTime.MinValue;
					if (value == 0)
						_Map = null;
					OnPropertyChanged("MapID");
				}
			}
		}
		public bool MapIDChanged()
		{
			return _MapIDChanged;
		}
		[NonSerialized]
		private Map _Map;
		/// <summary>
		/// Time of the last successful Map lookup, advanced only by the getter.
		/// </summary>
		private DateTime _MapUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// The parent object on the MapID relation.
		/// </summary>
		[ForeignKey("MapID", typeof(Map))]
		public  Map Map
		{
			// The stamp is copied to a local so the changed-time check can move it forward. When
			// DataStore is set, the key is positive and the check reports a change, the map is
			// fetched by key and the new stamp is kept. Otherwise the cached object is returned,
			// which is null for a new marker or after the key was set to 0.
			get
			{
				DateTime inTime = _MapUpdatedTime;
				if (DataStore != null && _MapID > 0 && CheckEntityChangedTime<Map>(ref inTime))
				{
					_Map = DataStore.FindEntityByID<Map>(_MapID);
					_MapUpdatedTime = inTime;
				}
				return _Map;
			}
			// The object is cached first and the key then goes through the MapID setter, so
			// tracking and events run. Null becomes key 0, which clears the cache. A map with a
			// different key resets the stamp, so a later read may replace the passed object with
			// the store's copy.
			set
			{
				_Map = value;
				MapID = value==null ? 0 : value.ID;
			}
		}
		private int _UserIconID;
		private bool _UserIconIDChanged;
		/// <summary>
		/// The unique identifier on the parent table.
		/// </summary>
		[DataColumn(ColIndex=2, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(UserIcon),
			OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.SetNull)]
		public int UserIconID
		{
			get
			{
				return _UserIconID;
			}
			// Same as MapID, for the UserIcon cache and stamp.
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_UserIconID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("UserIconID", _UserIconID, value);
					EntityChanged = true;
					_UserIconID = value;
					_UserIconIDChanged = true;
		        		_UserIconUpdatedTime = System.DateTime.MinValue;
					if (value == 0)
						_UserIcon = null;
					OnPropertyChanged("UserIconID");
				}
			}
		}
		public bool UserIconIDChanged()
		{
			return _UserIconIDChanged;
		}
		[NonSerialized]
		private UserIcon _UserIcon;
		private DateTime _UserIconUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// The parent object on the UserIconID relation.
		/// </summary>
		[ForeignKey("UserIconID", typeof(UserIcon))]
		public  UserIcon UserIcon
		{
			// Same lazy lookup as Map, keyed by _UserIconID.
			get
			{
				DateTime inTime = _UserIconUpdatedTime;
				if (DataStore != null && _UserIconID > 0 && CheckEntityChangedTime<UserIcon>(ref inTime))
				{
					_UserIcon = DataStore.FindEntityByID<UserIcon>(_UserIconID);
					_UserIconUpdatedTime = inTime;
				}
				return _UserIcon;
			}
			// Routes the key through UserIconID, so null clears both the key and the cached icon.
			set
			{
				_UserIcon = value;
				UserIconID = value==null ? 0 : value.ID;
			}
		}
		private int _DeviceID;
		private bool _DeviceIDChanged;
		/// <summary>
		/// The unique identifier on the parent table.
		/// </summary>
		[DataColumn(ColIndex=3, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Device),
			OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int DeviceID
		{
			get
			{
				return _DeviceID;
			}
			// Same as MapID, for the Device cache and stamp.
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_DeviceID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("DeviceID", _DeviceID, value);
					EntityChanged = true;
					_DeviceID = value;
					_DeviceIDChanged = true;
		        		_DeviceUpdatedTime = System.DateTime.MinValue;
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
		[NonSerialized]
		private Device _Device;
		private DateTime _DeviceUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// The parent object on the DeviceID relation.
		/// </summary>
		[ForeignKey("DeviceID", typeof(Device))]
		public  Device Device
		{
			// Same lazy lookup as Map, keyed by _DeviceID. IsGISMaker, RelatedEntity and
			// DeviceName all read through this getter.
			get
			{
				DateTime inTime = _DeviceUpdatedTime;
				if (DataStore != null && _DeviceID > 0 && CheckEntityChangedTime<Device>(ref inTime))
				{
					_Device = DataStore.FindEntityByID<Device>(_DeviceID);
					_DeviceUpdatedTime = inTime;
				}
				return _Device;
			}
			// Routes the key through DeviceID, so null clears both the key and the cached device.
			set
			{
				_Device = value;
				DeviceID = value==null ? 0 : value.ID;
			}
		}
		private int _ServerID;
		private bool _ServerIDChanged;
		/// <summary>
		/// The unique identifier on the parent table.
		/// </summary>
		[DataColumn(ColIndex=4, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Server),
			OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int ServerID
		{
			get
			{
				return _ServerID;
			}
			// Same as MapID, for the Server cache and stamp.
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_ServerID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("ServerID", _ServerID, value);
					EntityChanged = true;
					_ServerID = value;
					_ServerIDChanged = true;
		        		_ServerUpdatedTime = System.DateTime.MinValue;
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
		[NonSerialized]
		private Server _Server;
		private DateTime _ServerUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// The parent object on the ServerID relation.
		/// </summary>
		[ForeignKey("ServerID", typeof(Server))]
		public  Server Server
		{
			// Same lazy lookup as Map, keyed by _ServerID.
			get
			{
				DateTime inTime = _ServerUpdatedTime;
				if (DataStore != null && _ServerID > 0 && CheckEntityChangedTime<Server>(ref inTime))
				{
					_Server = DataStore.FindEntityByID<Server>(_ServerID);
					_ServerUpdatedTime = inTime;
				}
				return _Server;
			}
			// Routes the key through ServerID, so null clears both the key and the cached server.
			set
			{
				_Server = value;
				ServerID = value==null ? 0 : value.ID;
			}
		}
		private int _TargetMapID;
		private bool _TargetMapIDChanged;
		/// <summary>
		/// The unique identifier on the parent table.
		/// </summary>
		[DataColumn(ColIndex=5, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Map),
			OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int TargetMapID
		{
			get
			{
				return _TargetMapID;
			}
			// Same as MapID, but it resets only the TargetMap cache and stamp, leaving Map alone.
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_TargetMapID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("TargetMapID", _TargetMapID, value);
					EntityChanged = true;
					_TargetMapID = value;
					_TargetMapIDChanged = true;
		        		_TargetMapUpdatedTime = System.DateTime.MinValue;
					if (value == 0)
						_TargetMap = null;
					OnPropertyChanged("TargetMapID");
				}
			}
		}
		public bool TargetMapIDChanged()
		{
			return _TargetMapIDChanged;
		}
		[NonSerialized]
		private Map _TargetMap;
		private DateTime _TargetMapUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// The parent object on the TargetMapID relation.
		/// </summary>
		[ForeignKey("TargetMapID", typeof(Map))]
		public  Map TargetMap
		{
			// A second relation to the Map type. It uses the same changed-time check as Map but
			// keeps its own stamp, so each relation reloads independently.
			get
			{
				DateTime inTime = _TargetMapUpdatedTime;
				if (DataStore != null && _TargetMapID > 0 && CheckEntityChangedTime<Map>(ref inTime))
				{
					_TargetMap = DataStore.FindEntityByID<Map>(_TargetMapID);
					_TargetMapUpdatedTime = inTime;
				}
				return _TargetMap;
			}
			// Routes the key through TargetMapID, so null clears both the key and the cached
			// target map.
			set
			{
				_TargetMap = value;
				TargetMapID = value==null ? 0 : value.ID;
			}
		}
		private MarkerType _MarkerType;
		private bool _MarkerTypeChanged;
		[DataColumn(ColIndex=6, SqlDataType=SqlDbType.Int, AllowNull=true)]
		public MarkerType MarkerType
		{
			get
			{
				return _MarkerType;
			}
			// RelatedEntity sets this value when a device, server or map is assigned there.
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_MarkerType != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("MarkerType", _MarkerType, value);
					EntityChanged = true;
					_MarkerType = value;
					_MarkerTypeChanged = true;
					OnPropertyChanged("MarkerType");
				}
			}
		}
		public bool MarkerTypeChanged()
		{
			return _MarkerTypeChanged;
		}
		private double _Latitude;
		private bool _LatitudeChanged;
		[DataColumn(ColIndex=7, SqlDataType=SqlDbType.Float, AllowNull=true)]
		public double Latitude
		{
			get
			{
				return _Latitude;
			}
			// Doubles are compared with !=, so assigning NaN counts as a change every time, since
			// NaN never equals itself.
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_Latitude != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("Latitude", _Latitude, value);
					EntityChanged = true;
					_Latitude = value;
					_LatitudeChanged = true;
					OnPropertyChanged("Latitude");
				}
			}
		}
		public bool LatitudeChanged()
		{
			return _LatitudeChanged;
		}
		private double _Longitude;
		private bool _LongitudeChanged;
		[DataColumn(ColIndex=8, SqlDataType=SqlDbType.Float, AllowNull=true)]
		public double Longitude
		{
			get
			{
				return _Longitude;
			}
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_Longitude != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("Longitude", _Longitude, value);
					EntityChanged = true;
					_Longitude = value;
					_LongitudeChanged = true;
					OnPropertyChanged("Longitude");
				}
			}
		}
		public bool LongitudeChanged()
		{
			return _LongitudeChanged;
		}
		private double _Altitude;
		private bool _AltitudeChanged;
		[DataColumn(ColIndex=9, SqlDataType=SqlDbType.Float, AllowNull=true)]
		public double Altitude
		{
			get
			{
				return _Altitude;
			}
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_Altitude != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("Altitude", _Altitude, value);
					EntityChanged = true;
					_Altitude = value;
					_AltitudeChanged = true;
					OnPropertyChanged("Altitude");
				}
			}
		}
		public bool AltitudeChanged()
		{
			return _AltitudeChanged;
		}
		private int _PointX;
		private bool _PointXChanged;
		[DataColumn(ColIndex=10, SqlDataType=SqlDbType.Int, AllowNull=true)]
		public int PointX
		{
			get
			{
				return _PointX;
			}
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_PointX != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("PointX", _PointX, value);
					EntityChanged = true;
					_PointX = value;
					_PointXChanged = true;
					OnPropertyChanged("PointX");
				}
			}
		}
		public bool PointXChanged()
		{
			return _PointXChanged;
		}
		private int _PointY;
		private bool _PointYChanged;
		[DataColumn(ColIndex=11, SqlDataType=SqlDbType.Int, AllowNull=true)]
		public int PointY
		{
			get
			{
				return _PointY;
			}
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_PointY != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("PointY", _PointY, value);
					EntityChanged = true;
					_PointY = value;
					_PointYChanged = true;
					OnPropertyChanged("PointY");
				}
			}
		}
		public bool PointYChanged()
		{
			return _PointYChanged;
		}
		/// <summary>
		/// Starts true, matching the DefaultValue attribute, which is why GetObjectData writes this
		/// field only when it is false.
		/// </summary>
		private bool _IsDisplayEnabled = true;
		private bool _IsDisplayEnabledChanged;
		[DefaultValue(typeof(bool), "true")]
		[DataColumn(ColIndex=12, SqlDataType=SqlDbType.Bit, AllowNull=true)]
		public bool IsDisplayEnabled
		{
			get
			{
				return _IsDisplayEnabled;
			}
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_IsDisplayEnabled != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("IsDisplayEnabled", _IsDisplayEnabled, value);
					EntityChanged = true;
					_IsDisplayEnabled = value;
					_IsDisplayEnabledChanged = true;
					OnPropertyChanged("IsDisplayEnabled");
				}
			}
		}
		public bool IsDisplayEnabledChanged()
		{
			return _IsDisplayEnabledChanged;
		}
		private int _Rotation;
		private bool _RotationChanged;
		[DefaultValue(typeof(int), "0")]
		[DataColumn(ColIndex=13, SqlDataType=SqlDbType.Int, AllowNull=true)]
		public int Rotation
		{
			get
			{
				return _Rotation;
			}
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_Rotation != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("Rotation", _Rotation, value);
					EntityChanged = true;
					_Rotation = value;
					_RotationChanged = true;
					OnPropertyChanged("Rotation");
				}
			}
		}
		public bool RotationChanged()
		{
			return _RotationChanged;
		}
		/// <summary>
		/// Starts empty rather than null, and the setter compares strings by value. Null can still
		/// be assigned.
		/// </summary>
		private string _MapLinkXml = string.Empty;
		private bool _MapLinkXmlChanged;
		[DataColumn(ColIndex=14, SqlDataType=SqlDbType.NVarChar, AllowNull=true)]
		public string MapLinkXml
		{
			get
			{
				return _MapLinkXml;
			}
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_MapLinkXml != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("MapLinkXml", _MapLinkXml, value);
					EntityChanged = true;
					_MapLinkXml = value;
					_MapLinkXmlChanged = true;
					OnPropertyChanged("MapLinkXml");
				}
			}
		}
		public bool MapLinkXmlChanged()
		{
			return _MapLinkXmlChanged;
		}
		private int _FacilityTypeID;
		private bool _FacilityTypeIDChanged;
		/// <summary>
		/// The unique identifier on the parent table.
		/// </summary>
		[DataColumn(ColIndex=15, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(FacilityType),
			OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.NoAction)]
		public int FacilityTypeID
		{
			get
			{
				return _FacilityTypeID;
			}
			// Same as MapID, for the FacilityType cache and stamp.
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_FacilityTypeID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("FacilityTypeID", _FacilityTypeID, value);
					EntityChanged = true;
					_FacilityTypeID = value;
					_FacilityTypeIDChanged = true;
		        		_FacilityTypeUpdatedTime = System.DateTime.MinValue;
					if (value == 0)
						_FacilityType = null;
					OnPropertyChanged("FacilityTypeID");
				}
			}
		}
		public bool FacilityTypeIDChanged()
		{
			return _FacilityTypeIDChanged;
		}
		[NonSerialized]
		private FacilityType _FacilityType;
		private DateTime _FacilityTypeUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// The parent object on the FacilityTypeID relation.
		/// </summary>
		[ForeignKey("FacilityTypeID", typeof(FacilityType))]
		public  FacilityType FacilityType
		{
			// Same lazy lookup as Map, keyed by _FacilityTypeID.
			get
			{
				DateTime inTime = _FacilityTypeUpdatedTime;
				if (DataStore != null && _FacilityTypeID > 0 && CheckEntityChangedTime<FacilityType>(ref inTime))
				{
					_FacilityType = DataStore.FindEntityByID<FacilityType>(_FacilityTypeID);
					_FacilityTypeUpdatedTime = inTime;
				}
				return _FacilityType;
			}
			// Routes the key through FacilityTypeID, so null clears both the key and the cached
			// facility type.
			set
			{
				_FacilityType = value;
				FacilityTypeID = value==null ? 0 : value.ID;
			}
		}
		private CoordinateType _CoordinateType;
		private bool _CoordinateTypeChanged;
		[DataColumn(ColIndex=16, SqlDataType=SqlDbType.Int, AllowNull=true)]
		public CoordinateType CoordinateType
		{
			get
			{
				return _CoordinateType;
			}
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_CoordinateType != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("CoordinateType", _CoordinateType, value);
					EntityChanged = true;
					_CoordinateType = value;
					_CoordinateTypeChanged = true;
					OnPropertyChanged("CoordinateType");
				}
			}
		}
		public bool CoordinateTypeChanged()
		{
			return _CoordinateTypeChanged;
		}
		private int _SiteID;
		private bool _SiteIDChanged;
		/// <summary>
		/// The unique identifier on the parent table.
		/// </summary>
		[DataColumn(ColIndex=17, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Site),
			OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.NoAction)]
		public int SiteID
		{
			get
			{
				return _SiteID;
			}
			// Same as MapID, for the Site cache and stamp.
			set
			{
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");
				if (_SiteID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("SiteID", _SiteID, value);
					EntityChanged = true;
					_SiteID = value;
					_SiteIDChanged = true;
		        		_SiteUpdatedTime = System.DateTime.MinValue;
					if (value == 0)
						_Site = null;
					OnPropertyChanged("SiteID");
				}
			}
		}
		public bool SiteIDChanged()
		{
			return _SiteIDChanged;
		}
		[NonSerialized]
		private Site _Site;
		private DateTime _SiteUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// The parent object on the SiteID relation.
		/// </summary>
		[ForeignKey("SiteID", typeof(Site))]
		public  Site Site
		{
			// Same lazy lookup as Map, keyed by _SiteID.
			get
			{
				DateTime inTime = _SiteUpdatedTime;
				if (DataStore != null && _SiteID > 0 && CheckEntityChangedTime<Site>(ref inTime))
				{
					_Site = DataStore.FindEntityByID<Site>(_SiteID);
					_SiteUpdatedTime = inTime;
				}
				return _Site;
			}
			// Routes the key through SiteID, so null clears both the key and the cached site.
			set
			{
				_Site = value;
				SiteID = value==null ? 0 : value.ID;
			}
		}
		/// <summary>
		/// Starts as an empty list, so the getter never returns null for an unsaved marker.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<FacilityValue> _FacilityValues = new SortedBindingList<FacilityValue>();
		private DateTime _FacilityValuesUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// This entity is associated with a list of FacilityValues entities.
		/// </summary>
		/// <returns>FacilityValues entity list associated with this Marker</returns>
		[ForeignKey("MarkerID", typeof(FacilityValue))]
		public  SortedBindingList<FacilityValue> FacilityValues
		{
			// Reloads only when DataStore is set, MarkerID is positive and the check reports a
			// change. It then filters the store's whole FacilityValue list down to the rows whose
			// MarkerID matches. With MarkerID 0, the getter returns the initial empty list or
			// whatever was last assigned.
			get
			{
				DateTime inTime = _FacilityValuesUpdatedTime;
				if (DataStore != null && _MarkerID > 0 && CheckEntityChangedTime<FacilityValue>(ref inTime))
				{
					_FacilityValues = DataStore.GetEntityList<FacilityValue>().Filter(EntityField.FacilityValue_MarkerID, this._MarkerID);
					_FacilityValuesUpdatedTime = inTime;
				}
				return _FacilityValues;
			}
			// Replacing the list leaves the stamp unchanged, so a later store change can overwrite
			// the assigned list on the next read.
			set
			{
				_FacilityValues = value;
			}
		}
		[NonSerialized]
		private SortedBindingList<GISBookmark> _GISBookmarks = new SortedBindingList<GISBookmark>();
		private DateTime _GISBookmarksUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// This entity is associated with a list of GISBookmarks entities.
		/// </summary>
		/// <returns>GISBookmarks entity list associated with this Marker</returns>
		[ForeignKey("MarkerID", typeof(GISBookmark))]
		public  SortedBindingList<GISBookmark> GISBookmarks
		{
			// Same filtered reload as FacilityValues, over GISBookmark rows.
			get
			{
				DateTime inTime = _GISBookmarksUpdatedTime;
				if (DataStore != null && _MarkerID > 0 && CheckEntityChangedTime<GISBookmark>(ref inTime))
				{
					_GISBookmarks = DataStore.GetEntityList<GISBookmark>().Filter(EntityField.GISBookmark_MarkerID, this._MarkerID);
					_GISBookmarksUpdatedTime = inTime;
				}
				return _GISBookmarks;
			}
			set
			{
				_GISBookmarks = value;
			}
		}
		[NonSerialized]
		private SortedBindingList<MapAction> _MapActions = new SortedBindingList<MapAction>();
		private DateTime _MapActionsUpdatedTime = System.DateTime.MinValue;
		/// <summary>
		/// This entity is associated with a list of MapActions entities.
		/// </summary>
		/// <returns>MapActions entity list associated with this Marker</returns>
		[ForeignKey("MarkerID", typeof(MapAction))]
		public  SortedBindingList<MapAction> MapActions
		{
			// Same filtered reload as FacilityValues, over MapAction rows.
			get
			{
				DateTime inTime = _MapActionsUpdatedTime;
				if (DataStore != null && _MarkerID > 0 && CheckEntityChangedTime<MapAction>(ref inTime))
				{
					_MapActions = DataStore.GetEntityList<MapAction>().Filter(EntityField.MapAction_MarkerID, this._MarkerID);
					_MapActionsUpdatedTime = inTime;
				}
				return _MapActions;
			}
			set
			{
				_MapActions = value;
			}
		}
		/// <summary>
		/// Compares the eighteen column values through their properties. Navigation objects, child
		/// lists, tree-node state and Distance are not compared. A null or non-Marker argument
		/// gives false. Doubles must match exactly, so 0.1 + 0.2 and 0.3 are treated as different.
		/// Custom fields are compared only when requested.
		/// </summary>
		public override bool AreFieldsEqual(Object obj, bool includeCustomFields)
		{
			Marker target = obj as Marker;
			if (target != null)
			{
				if (MarkerID == target.MarkerID
					&& MapID == target.MapID
					&& UserIconID == target.UserIconID
					&& DeviceID == target.DeviceID
					&& ServerID == target.ServerID
					&& TargetMapID == target.TargetMapID
					&& MarkerType == target.MarkerType
					&& Latitude == target.Latitude
					&& Longitude == target.Longitude
					&& Altitude == target.Altitude
					&& PointX == target.PointX
					&& PointY == target.PointY
					&& IsDisplayEnabled == target.IsDisplayEnabled
					&& Rotation == target.Rotation
					&& MapLinkXml == target.MapLinkXml
					&& FacilityTypeID == target.FacilityTypeID
					&& CoordinateType == target.CoordinateType
					&& SiteID == target.SiteID
				)
				{
					if (includeCustomFields == false)
						return true;
					return AreCustomFieldsEqual(obj);
				}
				return false;
			}
			return false;
		}
		/// <summary>
		/// True only with no Map, with a Device, and with both coordinates nonzero. For example,
		/// latitude 37.5 with longitude 0 gives false. Reading Map and Device may query DataStore.
		/// </summary>
		public bool IsGISMaker
		{
			get
			{
				if (this.Map != null || this.Device==null || this.Latitude == 0.0 || this.Longitude == 0.0)
					return false;
				return true;
			}
		}

		/// <summary>
		/// The getter prefers Device, then Server, then TargetMap, and returns null when none
		/// resolves.
		/// </summary>
		public object RelatedEntity 
		{
			get
			{
				if (Device != null)
					return Device;
				if (Server != null)
					return Server;
				if (TargetMap != null)
					return TargetMap;
				return null;
			}
			// Only an exact runtime type match is handled, so a subclass or any other type changes
			// nothing, and a null value cannot be passed because its type is read first. Keys of
			// the other relations are not cleared, so a marker that already has a device keeps
			// returning it from the getter after a server is assigned. The explicit key
			// assignments repeat what the navigation setters did and change nothing further.
			set
			{
				if (value.GetType() == typeof(Device))
				{
					this.Device = value as Device;
					this.DeviceID = this.Device.ID;
					// Camera is set first and then replaced when the device reports itself as a
					// video server. When the final value is Camera, the second assignment is equal
					// and raises nothing.
					MarkerType = MarkerType.Camera;
					if ((value as Device).GetNodeType() == Client.TeldaliaNodeType.VideoServer)
						MarkerType = MarkerType.VideoServer;
					else
						MarkerType = MarkerType.Camera;
				}
				else if (value.GetType() == typeof(Server))
				{
					this.Server = value as Server;
					this.ServerID = this.Server.ID;
					MarkerType = MarkerType.Server;
				}
				else if (value.GetType() == typeof(Map))
				{
					this.TargetMap = value as Map;
					this.TargetMapID = this.TargetMap.ID;
					MarkerType = MarkerType.MapLink;
				}
			}
		}
		/// <summary>
		/// Returns an empty string when no device is linked.
		/// </summary>
		public string DeviceName
		{
			get
			{
				if (this.Device == null)
					return string.Empty;
				return this.Device.DeviceName;
			}
		}
		#region ITeldaliaTreeNode Members
		/// <summary>
		/// Every marker reports the same node type, and GetImageType reuses it.
		/// </summary>
		public Client.TeldaliaNodeType GetNodeType()
		{
			return Client.TeldaliaNodeType.Marker;
		}
		public Client.TeldaliaNodeType GetImageType()
		{
			return GetNodeType();
		}

		/// <summary>
		/// Text comes from the related device, server or map, and is empty when there is none.
		/// </summary>
		public string DisplayText
		{
			get 
			{
				// The related entity must implement ITeldaliaTreeNode, or the cast throws.
				if (RelatedEntity == null)
					return "";
				return ((Client.ITeldaliaTreeNode)RelatedEntity).DisplayText;
			}
		}

		/// <summary>
		/// Starts null, and nothing in this class fills it.
		/// </summary>
		SortedBindingList<Client.ITeldaliaTreeNode> childNodes = null;
		public SortedBindingList<Client.ITeldaliaTreeNode> ChildNodes
		{
			get { return childNodes; }
			set { childNodes = value; }
		}

		public Client.ITeldaliaTreeNode ParentNode{ get; set; }
		#endregion

        /// <summary>
        /// Not a mapped column: it is absent from GetObjectData and AreFieldsEqual, and its setter
        /// raises no change event and sets no flag.
        /// </summary>
        [NonSerialized]
        private double _distance;
        public double Distance 
        {
            get 
            {
                return _distance;
            }
            set 
            {
                _distance = value;
            }
        }
	}
}
