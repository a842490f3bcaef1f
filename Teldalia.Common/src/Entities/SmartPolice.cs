/*
 * Holds the SmartPolice entity, mapped by its attributes to the SmartPolices table: two mobile
 * keys, a name, an added time and an optional camera link, plus in-memory custom properties such
 * as location, event, progress and connection state that carry no DataColumn attribute. Column
 * values come in through LoadFromDataReader or the ISerializable constructor and go out through
 * GetObjectData. Each column setter checks IsEditable, records the old and new value, sets
 * EntityChanged and a per-field flag, and raises PropertyChanged; ResetChangeFlags clears those
 * flags again. Camera and Users load related entities from DataStore on demand and cache them
 * behind timestamps checked by CheckEntityChangedTime. Display and tooltip text come from the
 * first entry of Users, and static helpers format and parse UTC times in one fixed pattern.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceProcess;
using System.Timers;
using System.Xml.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Generic;
using Teldalia.Common.Protocols.SmartCenter.IMSP;

namespace Teldalia.Common.Entities
{
	[Serializable]
	[TableName("SmartPolices")] 
	public class SmartPolice : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode, IToolTipData
	{
		/// <summary>
		/// Identifies this entity's kind to base-class code that switches on EntityType.
		/// </summary>
		public override EntityType EntityType
		{
			get
			{
				return EntityType.SmartPolice;
			}
		}


		public const string TypeName = "SmartPolice";

		/// <summary>
		/// Constraint MobileProjectKey cannot exceed 255 characters.
		/// </summary>
		public const int MaxLengthMobileProjectKey = 255;
		/// <summary>
		/// Constraint MobileRegisterKey cannot exceed 255 characters.
		/// </summary>
		public const int MaxLengthMobileRegisterKey = 255;
		/// <summary>
		/// Constraint MobileName cannot exceed 30 characters.
		/// </summary>
		public const int MaxLengthMobileName = 30;

		#region Private member variables
		/// <summary>
		/// Each column field has a matching Changed flag; the flag is set only by the public
		/// setter, never by loading, deserializing or the constructors.
		/// </summary>
		private int _SmartPoliceID;
		private bool _SmartPoliceIDChanged = false;
		private string _MobileProjectKey = string.Empty;
		private bool _MobileProjectKeyChanged = false;
		private string _MobileRegisterKey = string.Empty;
		private bool _MobileRegisterKeyChanged = false;
		private string _MobileName = string.Empty;
		private bool _MobileNameChanged = false;
		private DateTime _DateTimeAdded;
		private bool _DateTimeAddedChanged = false;
		private int _CameraID;
		private bool _CameraIDChanged = false;
		
		[NonSerialized]
		private Camera _Camera;

		/// <summary>
		/// Timestamp of the last Camera load, passed by ref to CheckEntityChangedTime; MinValue
		/// marks the cached camera as never loaded or invalidated.
		/// </summary>
		private DateTime _CameraUpdatedTime = DateTime.MinValue;
		[NonSerialized]
		private SortedBindingList<User> _Users = new SortedBindingList<User>();
		/// <summary>
		/// Same role as _CameraUpdatedTime, for the Users list.
		/// </summary>
		private DateTime _UsersUpdatedTime = DateTime.MinValue;
		private string _locationAddress;
		
		private double _Latitude;
		
		private double _Longitude;
		
		private int _EventLogID;
		
		private int _AlarmCheckID;
		
		private int _DeviceID;
		
		private EventTypeEnum _EventType;

		private DateTime _LocationUpdateTime;
		/// <summary>
		/// Progress steps kept in ProgressType; the value is held in memory only and never written
		/// to a column here.
		/// </summary>
		public enum SmartPoliceProgressType
		{
			None, RequestLiveVideo, RequestSearchVideo, UploadStreamStart, UploadStreamStop, Assigned, Unassigned,
			Complete, TimeConfirmed, Solve
		}
		private SmartPoliceProgressType _ProgressType = SmartPoliceProgressType.None;

		private bool _IsConnected = false;


		private SmartPoliceResolveType _resolveType = SmartPoliceResolveType.None;

		private string _RecordStartTime;

		private string _RecordEndTime;

		/// <summary>
		/// Distance is filled in from outside and formatted by DistanceDisplay.
		/// </summary>
		[NonSerialized]
		private double _distance;


		[NonSerialized]
		private DateTime _connectionTime = DateTime.MinValue;


		[NonSerialized]
		private string _eventIDDisplay = string.Empty;


		[NonSerialized]
		private string _statusDisplay = string.Empty;

		#endregion
		#region Constructors

		public SmartPolice() : base()
		{
			CustomConstructor();
		}

		/// <summary>
		/// CustomConstructor runs before these assignments, so these values override anything it
		/// sets for the same fields. The fields are written directly, so no change flags, tracking
		/// or PropertyChanged fire. A null added time becomes DateTime.MinValue and a null camera
		/// id becomes 0, the "no camera" value.
		/// </summary>
		public SmartPolice(string __MobileProjectKey, string __MobileRegisterKey, string __MobileName, DateTime? __DateTimeAdded, int? __CameraID) : base()
		{
			CustomConstructor();
			_MobileProjectKey = __MobileProjectKey;
			_MobileRegisterKey = __MobileRegisterKey;
			_MobileName = __MobileName;
			_DateTimeAdded = (__DateTimeAdded == null) ? DateTime.MinValue : __DateTimeAdded.Value;
			_CameraID = (__CameraID == null) ? 0 : __CameraID.Value;
		}

		/// <summary>
		/// Copies every entry into a dictionary first so each field can be looked up by name
		/// regardless of stream order.
		/// </summary>
		public SmartPolice(SerializationInfo info, StreamingContext context)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			SerializationEntry entry;
			
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while (enumerator.MoveNext())
			{
				entry = enumerator.Current;
				values[entry.Name] = entry.Value;
			}
			
			// GetObjectData leaves out zero ids and empty strings, so a missing key simply keeps
			// the field initializer's default (0 or string.Empty); a value that fails conversion
			// is likewise swallowed and the default kept.
			try { if (values.ContainsKey("SmartPoliceID")) { _SmartPoliceID = (int)Convert.ChangeType(values["SmartPoliceID"], typeof(int)); } } catch { }
			try { if (values.ContainsKey("MobileProjectKey")) { _MobileProjectKey = (string)Convert.ChangeType(values["MobileProjectKey"], typeof(string)); } } catch { }
			try { if (values.ContainsKey("MobileRegisterKey")) { _MobileRegisterKey = (string)Convert.ChangeType(values["MobileRegisterKey"], typeof(string)); } } catch { }
			try { if (values.ContainsKey("MobileName")) { _MobileName = (string)Convert.ChangeType(values["MobileName"], typeof(string)); } } catch { }
			try { if (values.ContainsKey("DateTimeAdded")) { _DateTimeAdded = (DateTime)Convert.ChangeType(values["DateTimeAdded"], typeof(DateTime)); } } catch { }
			try { if (values.ContainsKey("CameraID")) { _CameraID = (int)Convert.ChangeType(values["CameraID"], typeof(int)); } } catch { }
			
			RestoreCustomObjectData(values);
			
			// Loading from the stream must not leave the per-field change flags set.
			// ResetChangeFlags also sets EntityChanged to false, so that value is restored after
			// this call.
			ResetChangeFlags();
			// Read without a ContainsKey check, because GetObjectData always writes EntityChanged.
			EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
		}

		/// <summary>
		/// Writes only non-default ids and non-empty strings to keep the stream small;
		/// DateTimeAdded and EntityChanged are always written, then custom data is appended.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (_SmartPoliceID != 0) { info.AddValue("SmartPoliceID", _SmartPoliceID); }
			if (_MobileProjectKey != string.Empty) { info.AddValue("MobileProjectKey", _MobileProjectKey); }
			if (_MobileRegisterKey != string.Empty) { info.AddValue("MobileRegisterKey", _MobileRegisterKey); }
			if (_MobileName != string.Empty) { info.AddValue("MobileName", _MobileName); }
			info.AddValue("DateTimeAdded", _DateTimeAdded);
			if (_CameraID != 0) { info.AddValue("CameraID", _CameraID); }
			
			info.AddValue("EntityChanged", EntityChanged);

			GetCustomObjectData(info, context);
		}
		#endregion
		#region LoadFromDataReader

		/// <summary>
		/// Each column is read in its own try block, so a missing column or a value of the wrong
		/// type leaves that field unchanged instead of aborting the load. Change flags are not
		/// touched here.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			try { _SmartPoliceID= (int)dr["SmartPoliceID"]; } catch { } 
            
			try { _MobileProjectKey= (string)dr["MobileProjectKey"]; } catch { } 
            
			try { _MobileRegisterKey= (string)dr["MobileRegisterKey"]; } catch { } 
            
			// A database NULL name becomes string.Empty, matching the field's default.
			try { _MobileName= (dr["MobileName"] == System.DBNull.Value ? string.Empty : (string)dr["MobileName"]); } catch { } 
            
			// Both NULL and the SQL Server minimum datetime are turned into DateTime.MinValue, so
			// "no date" has one in-memory form.
			try { _DateTimeAdded= (dr["DateTimeAdded"] == System.DBNull.Value || (DateTime)dr["DateTimeAdded"] == SqlDateTime.MinValue.Value ? DateTime.MinValue : (DateTime)dr["DateTimeAdded"]); } catch { } 
            
			// NULL becomes 0, which the Camera getter treats as no linked camera.
			try { _CameraID= (dr["CameraID"] == System.DBNull.Value ? 0 : (int)dr["CameraID"]); } catch { } 
            
			
			CustomLoadFromReader();
		}

		/// <summary>
		/// Putting the timestamp back to MinValue makes the next Camera read compare from scratch,
		/// so the camera can be fetched again.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			_CameraUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}

		#endregion
		#region Public Properties

		///<summary>
		///PrimaryKey . must set on create
		///</summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int SmartPoliceID
		{
			get { return _SmartPoliceID; }
			set
			{
				// Every column setter follows the same order: refuse when not editable, skip when
				// the value is unchanged, record old and new value while the old one is still in
				// the field, then assign, flag and notify.
				if (IsEditable == false)
				{
					throw new InvalidOperationException("Can't edit item.");
				}

				if (_SmartPoliceID != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("SmartPoliceID", _SmartPoliceID, value); }
					EntityChanged = true;
					_SmartPoliceID = value;
					_SmartPoliceIDChanged = true;
					OnPropertyChanged("SmartPoliceID");
				}
			}
		}

		public bool SmartPoliceIDChanged()
		{
			return _SmartPoliceIDChanged;
		}

		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = MaxLengthMobileProjectKey)]
		public string MobileProjectKey
		{
			get { return _MobileProjectKey; }
			set
			{
				if (IsEditable == false)
				{
					throw new InvalidOperationException("Can't edit item.");
				}

				if (_MobileProjectKey != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("MobileProjectKey", _MobileProjectKey, value); }
					EntityChanged = true;
					_MobileProjectKey = value;
					_MobileProjectKeyChanged = true;
					OnPropertyChanged("MobileProjectKey");
				}
			}
		}

		public bool MobileProjectKeyChanged()
		{
			return _MobileProjectKeyChanged;
		}

		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = MaxLengthMobileRegisterKey)]
		public string MobileRegisterKey
		{
			get { return _MobileRegisterKey; }
			set
			{
				if (IsEditable == false)
				{
					throw new InvalidOperationException("Can't edit item.");
				}

				if (_MobileRegisterKey != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("MobileRegisterKey", _MobileRegisterKey, value); }
					EntityChanged = true;
					_MobileRegisterKey = value;
					_MobileRegisterKeyChanged = true;
					OnPropertyChanged("MobileRegisterKey");
				}
			}
		}

		public bool MobileRegisterKeyChanged()
		{
			return _MobileRegisterKeyChanged;
		}

		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = MaxLengthMobileName)]
		public string MobileName
		{
			get { return _MobileName; }
			set
			{
				if (IsEditable == false)
				{
					throw new InvalidOperationException("Can't edit item.");
				}

				if (_MobileName != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("MobileName", _MobileName, value); }
					EntityChanged = true;
					_MobileName = value;
					_MobileNameChanged = true;
					OnPropertyChanged("MobileName");
				}
			}
		}

		public bool MobileNameChanged()
		{
			return _MobileNameChanged;
		}

		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
		public DateTime DateTimeAdded
		{
			get { return _DateTimeAdded; }
			set
			{
				if (IsEditable == false)
				{
					throw new InvalidOperationException("Can't edit item.");
				}

				if (_DateTimeAdded != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("DateTimeAdded", _DateTimeAdded, value); }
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

		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Camera), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int CameraID
		{
			get { return _CameraID; }
			set
			{
				if (IsEditable == false)
				{
					throw new InvalidOperationException("Can't edit item.");
				}

				if (_CameraID != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("CameraID", _CameraID, value); }
					EntityChanged = true;
					_CameraID = value;
					_CameraIDChanged = true;
					// A new camera id invalidates the cached Camera; id 0 also drops the cached
					// object at once, because the getter will not reload for ids of 0 or below.
					_CameraUpdatedTime = DateTime.MinValue;
					if (value == 0) { _Camera = null; }
					OnPropertyChanged("CameraID");
				}
			}
		}

		public bool CameraIDChanged()
		{
			return _CameraIDChanged;
		}

		[ForeignKey("CameraID", typeof(Camera))]
		public Camera Camera
		{
			// Works on a local copy of the timestamp so it is only stored when a reload actually
			// happened. With no DataStore or an id of 0 or below, the cached object, possibly one
			// given to the setter, is returned as is.
			get
			{
				DateTime entityChangedTime = _CameraUpdatedTime;

				if (DataStore != null && _CameraID > 0 && CheckEntityChangedTime<Camera>(ref entityChangedTime))
				{
					_Camera = DataStore.FindEntityByID<Camera>(_CameraID);
					_CameraUpdatedTime = entityChangedTime;
				}

				return _Camera;
			}
			set
			{
				// The object is cached first; if its ID differs, the CameraID setter resets the
				// timestamp, so a later read may replace this object with the DataStore copy.
				_Camera = value;
				CameraID = (value == null) ? 0 : value.ID;
			}
		}

		[ForeignKey("SmartPoliceID", typeof(User))]
		public SortedBindingList<User> Users
		{
			// Reloads when the SmartPolice id is positive and CheckEntityChangedTime reports a
			// change, taking all users whose SmartPoliceID column matches this entity's id.
			get
			{
				DateTime entityChangedTime = _UsersUpdatedTime;

				if (DataStore != null && _SmartPoliceID > 0 && CheckEntityChangedTime<User>(ref entityChangedTime))
				{
					_Users = DataStore.GetEntityList<User>().Filter(EntityField.User_SmartPoliceID, _SmartPoliceID);
					_UsersUpdatedTime = entityChangedTime;
				}

				return _Users;
			}
			set
			{
				// Sets the list without touching the timestamp, so a later read may still replace
				// it with a fresh filtered list.
				_Users = value;
			}
		}
		#endregion
		
		#region methods
		public override int ID
		{
			get
			{
				return _SmartPoliceID;
			}
            // The key can be assigned only while it is 0 or negative, e.g. after an insert sets it
            // from 0 to 42; setting it again then throws. Unlike SmartPoliceID, this path skips
            // IsEditable, change tracking and the change flag, and raises OnIdChanged instead.
            set
			{
				if (_SmartPoliceID <= 0)
				{
					_SmartPoliceID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "SmartPolice", "attempt to change ID value");
				}	
			}
		}
		#endregion

		#region Cloning

		/// <summary>
		/// Returns a clone of the SmartPolice object
		/// </summary>
		public new SmartPolice Clone()
		{
			return (SmartPolice)base.Clone();
		}

		/// <summary>
		/// Returns true if sourceObj and SmartPolice object's field values are equal
		/// </summary> 
		/// <remarks>
		/// Customize this method to add more complex logic to the evaluation
		/// </remarks>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			// Anything that is not a SmartPolice, null included, compares unequal.
			SmartPolice sourceObj = obj as SmartPolice;

			if (sourceObj != null)
			{
				// Compares only the six column properties; custom fields are compared only when
				// the caller asks for them.
				if (SmartPoliceID == sourceObj.SmartPoliceID && 
					MobileProjectKey == sourceObj.MobileProjectKey && 
					MobileRegisterKey == sourceObj.MobileRegisterKey && 
					MobileName == sourceObj.MobileName && 
					DateTimeAdded == sourceObj.DateTimeAdded && 
					CameraID == sourceObj.CameraID)
				{
					if (!includeCustomFields) { return true; }
					return AreCustomFieldsEqual(obj);
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		#endregion
			
		#region methods
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
        
		/// <summary>
		/// Clears EntityChanged together with every column flag; the deserialization constructor
		/// restores EntityChanged right after calling this.
		/// </summary>
		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_SmartPoliceIDChanged = false;
			_MobileProjectKeyChanged = false;
			_MobileRegisterKeyChanged = false;
			_MobileNameChanged = false;
			_DateTimeAddedChanged = false;
			_CameraIDChanged = false;
		}
		#endregion



		/// <summary>
		/// Reads through Users, so it may trigger a DataStore reload; with no users the result is
		/// string.Empty.
		/// </summary>
		public string UserName
		{
			get
			{
				if (Users.Count > 0)
				{
					return Users[0].UserName;
				}
				return string.Empty;
			}
		}
		public string MobileNumber
		{
			get
			{
				if (Users.Count > 0)
				{
					return Users[0].Mobile;
				}
				return string.Empty;
			}
		}
		/// <summary>
		/// Returns 0 when no user is linked.
		/// </summary>
		public int UserID
		{
			get
			{
				if (Users.Count > 0)
				{
					return Users[0].UserID;
				}

				return 0;
			}
		}

		/// <summary>
		/// Reads through Camera, so it may reload the camera first; a null camera gives true.
		/// </summary>
		public bool IsSmartPolice
		{
			get
			{
				if (Camera == null || (Camera.Device.DeviceModel.DeviceTypeEnum == DeviceTypeEnum.MovableDevice && false))
				{
					return true;
				}

				return false;
			}
			
		}

		public string UserGroupName
		{
			get
			{
				// Users can be set to null through its setter, so null is checked along with an
				// empty list; a user with no group also gives string.Empty.
				if (Users == null || Users.Count == 0)
				{
					return string.Empty;
				}
				if (Users[0].CustomGroup == null)
				{
					return string.Empty;
				}
				return Users[0].CustomGroup.Name;
			}
		}

		public CustomGroup CustomUserGroup
		{
			get
			{
				// Same checks as UserGroupName, but returns the group object or null.
				if (Users == null || Users.Count == 0)
				{
					return null;
				}
				if (Users[0].CustomGroup == null)
				{
					return null;
				}
				return Users[0].CustomGroup;
			}
		}


		#region ITeldaliaTreeNode Members

		public TeldaliaNodeType GetNodeType()
		{
			return TeldaliaNodeType.SmartPolice;
		}

		/// <summary>
		/// Uses the node type to pick the image as well.
		/// </summary>
		public TeldaliaNodeType GetImageType()
		{
			return GetNodeType();
		}

		public string DisplayText
		{
			get
			{
				return MobileName;
			}
		}
		/// <summary>
		/// Starts null; tree-building code fills it through the setter.
		/// </summary>
		SortedBindingList<ITeldaliaTreeNode> childNodes = null;
		public SortedBindingList<ITeldaliaTreeNode> ChildNodes { get { return childNodes; } set { childNodes = value; } }

		#endregion

		public string DisplayName
		{
			get
			{
				// Falls back to the linked user's name when the mobile name is null or empty.
				if (string.IsNullOrEmpty(MobileName))
				{
					return UserName;
				}

				return MobileName;
			}
		}
		public string DisplayFullName
		{
			get
			{
				// With a name this yields "user - mobile", e.g. "U1 - M1"; without one it is just
				// the user name.
				if (string.IsNullOrEmpty(MobileName))
				{
					return UserName;
				}

				return string.Format("{0} - {1}", UserName, MobileName);
			}
		}

		/// <summary>
		/// Custom properties differ from the column properties: no IsEditable check, no
		/// EntityChanged, no change flag and no PropertyChanged. Only a TrackFieldValueChange entry
		/// records the edit, and only while tracking is on.
		/// </summary>
		[CustomEntityProperty]
		public string LocationAddress
		{
			get { return _locationAddress; }
			set
			{
				if (_locationAddress == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("LocationAddress", _locationAddress, value); }
				_locationAddress = value;
			}
		}
		[CustomEntityProperty]
		public double Latitude
		{
			get { return _Latitude; }
			set
			{
				if (_Latitude == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("Latitude", _Latitude, value); }
				_Latitude = value;
			}
		}
		[CustomEntityProperty]
		public double Longitude
		{
			get { return _Longitude; }
			set
			{
				if (_Longitude == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("Longitude", _Longitude, value); }
				_Longitude = value;
			}
		}
		[CustomEntityProperty]
		public int EventLogID
		{
			get { return _EventLogID; }
			set
			{
				if (_EventLogID == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("EventLogID", _EventLogID, value); }
				_EventLogID = value;
			}
		}
		[CustomEntityProperty]
		public int DeviceID
		{
			get { return _DeviceID; }
			set
			{
				if (_DeviceID == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("DeviceID", _DeviceID, value); }
				_DeviceID = value;
			}
		}
		[CustomEntityProperty]
		public EventTypeEnum EventType
		{
			get { return _EventType; }
			set
			{
				if (_EventType == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("EventType", _EventType, value); }
				_EventType = value;
			}
		}
		[CustomEntityProperty]
		public int AlarmCheckID
		{
			get { return _AlarmCheckID; }
			set
			{
				if (_AlarmCheckID == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("AlarmCheckID", _AlarmCheckID, value); }
				_AlarmCheckID = value;
			}
		}
		[CustomEntityProperty]
		public DateTime LocationUpdateTime
		{
			get { return _LocationUpdateTime; }
			set
			{
				if (_LocationUpdateTime == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("LocationUpdateTime", _LocationUpdateTime, value); }
				_LocationUpdateTime = value;
			}
		}

		/// <summary>
		/// Holds the current step from SmartPoliceProgressType, starting at None; it is set from
		/// outside and is not persisted as a column.
		/// </summary>
		[CustomEntityProperty]
		public SmartPoliceProgressType ProgressType
		{
			get { return _ProgressType; }
			set
			{
				if (_ProgressType == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("ProgressType", _ProgressType, value); }
				_ProgressType = value;
			}
		}
		[CustomEntityProperty]
		public bool IsConnected
		{
			get { return _IsConnected; }
			set
			{
				if (_IsConnected == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("IsConnected", _IsConnected, value); }
				_IsConnected = value;
			}
		}


		/// <summary>
		/// Starts at SmartPoliceResolveType.None and follows the same tracking-only rule as the
		/// other custom properties.
		/// </summary>
		[CustomEntityProperty]
		public Teldalia.Common.Protocols.SmartCenter.IMSP.SmartPoliceResolveType ResolveType
		{
			get { return _resolveType; }
			set
			{
				if (_resolveType == value)
				{
					return;
				}

				if (IsTrackingFieldChanges)
				{
					TrackFieldValueChange("ResolveType", _resolveType, value);
				}
				_resolveType = value;

			}
		}

		/// <summary>
		/// Kept as raw text, not as DateTime; no parsing is done on assignment.
		/// </summary>
		[CustomEntityProperty]
		public string RecordStartTime
		{
			get { return _RecordStartTime; }
			set
			{
				if (_RecordStartTime == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("RecordStartTime", _RecordStartTime, value); }
				_RecordStartTime = value;
			}
		}

		[CustomEntityProperty]
		public string RecordEndTime
		{
			get { return _RecordEndTime; }
			set
			{
				if (_RecordEndTime == value)
				{
					return;
				}

				if (IsTrackingFieldChanges) { TrackFieldValueChange("RecordEndTime", _RecordEndTime, value); }
				_RecordEndTime = value;
			}
		}

		/// <summary>
		/// Plain in-memory value with no tracking; DistanceDisplay treats it as metres.
		/// </summary>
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

		public DateTime ConnectionTime
		{
			get { return _connectionTime; }
			set
			{
				_connectionTime = value;
			}
		}

		public string EventIDDisplay
		{
			get { return _eventIDDisplay; }
			set
			{
				_eventIDDisplay = value;
			}
		}

		public string StatusDisplay
		{
			get { return _statusDisplay; }
			set
			{
				_statusDisplay = value;
			}
		}

		/// <summary>
		/// Above 1000 the value is divided by 1000 and shown with three decimals, e.g. 2500 gives
		/// "2.500 Km" in a culture that uses a dot; "K" and "m" are copied literally by the format.
		/// Up to 1000, e.g. 999.5, it gives "999.5 m".
		/// </summary>
		public string DistanceDisplay
		{
			get
			{
				if (_distance > 1000)
				{
					return (Distance / 1000).ToString(".000 Km");
				}
				else
				{
					return _distance.ToString() + " m";
				}
			}
		}


		#region IToolTipData Members

		public string ToolTipTitle
		{
			get { return UserName; }
		}

		/// <summary>
		/// Builds six "label: value" lines, each ended by CRLF, with labels from the resources.
		/// Reading Users may reach the DataStore, so any exception is logged and an empty string is
		/// returned instead of breaking the tooltip.
		/// </summary>
		public string ToolTipContents
		{
			get
			{
				try
				{
					string strText = "";
					strText += String.Format("{0}: {1}\r\n", Teldalia.Common.Resources.User, UserName);
					strText += String.Format("{0}: {1}\r\n", Teldalia.Common.Resources.MobileName, MobileName);
					strText += String.Format("{0}: {1}\r\n", Teldalia.Common.Resources.MobileNumber, MobileNumber);
					strText += String.Format("{0}: {1}\r\n", Teldalia.Common.Resources.Latitude, Latitude);
					strText += String.Format("{0}: {1}\r\n", Teldalia.Common.Resources.Longitude, Longitude);
					strText += String.Format("{0}: {1}\r\n", Teldalia.Common.Resources.LocationUpdateTime, LocationUpdateTime);
					return strText;
				}
				catch (Exception e)
				{
					LogWriter.WriteLogEntry(e);

					return string.Empty;
				}
			}
		}

		[NonSerialized]
		Image userImage;
		public Image UserImage
		{
			get { return userImage; }
			set { userImage = value; }
		}

		/// <summary>
		/// Shares the same field as UserImage, so setting UserImage changes the tooltip image.
		/// </summary>
		public Image ToolTipContentImage
		{
			get { return userImage; }
		}

		public string ToolTipFooter
		{
			get
			{
				return string.Empty;
			}
		}

		public bool ShowToolTipFooterSeparator
		{
			get
			{
				return false;
			}			
		}

		#endregion


		/// <summary>
		/// Single source of the pattern used by both UtcDateTimeNow and ConvertToMobileTime, which
		/// keeps formatting and parsing in step.
		/// </summary>
		static public string TypeDateUTC()
		{
			return "yyyy-MM-dd_HH:mm:ss";
		}

		static public string UtcDateTimeNow()
		{
			// Invariant culture makes ":" the time separator whatever the machine's settings are.
			return DateTime.UtcNow.ToString(TypeDateUTC(), CultureInfo.InvariantCulture);
		}

		public static DateTime ConvertToMobileTime(string dateTimeString)
		{
			// The string must match the pattern exactly, otherwise ParseExact throws
			// FormatException. The input is taken as UTC and the result is a UTC-kind DateTime,
			// with no shift to local time.
			return DateTime.ParseExact(dateTimeString, TypeDateUTC(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
		}
	}
}
