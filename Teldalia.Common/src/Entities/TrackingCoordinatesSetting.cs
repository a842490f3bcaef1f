using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data;
using System.ComponentModel.Design;
using Microsoft.Win32;
using System.IO.Ports;
using System.Management;

using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Exceptions;


namespace Teldalia.Common.Entities
{
	/// <summary>
	/// Describes one tracking coordinates configuration, main elements of code based on templates, but additional fields realized with help of /addon files
	/// </summary>
	[Serializable]
	[TableName("TrackingCoordinatesSettings")]
	public class TrackingCoordinatesSetting : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		/// <summary>
		/// Type key string for this entity; it should stay in step with the EntityType value
		/// returned below.
		/// </summary>
		public const string TypeName = "TrackingCoordinatesSetting";

		#region Private data
		private int _TrackingCoordinatesSettingID; private bool _TrackingCoordinatesSettingIDChanged = false;
		/// <summary>
		/// The cached Camera object is marked NonSerialized, so only CameraID travels with a
		/// serialized copy and the receiver resolves the Camera again through its own DataStore.
		/// </summary>
		private int _CameraID; private bool _CameraIDChanged = false; [NonSerialized] private Camera _Camera;
 /// <summary>
 /// DateTime.MinValue marks the cached Camera as never fetched, so the next read of Camera asks the
 /// DataStore again.
 /// </summary>
 private DateTime _CameraUpdatedTime = DateTime.MinValue;
		private int _PositionNumber; private bool _PositionNumberChanged = false;
		private int _AbsolutePan; private bool _AbsolutePanChanged = false;
		private int _AbsoluteTilt; private bool _AbsoluteTiltChanged = false;
		private int _AbsoluteZoom; private bool _AbsoluteZoomChanged = false;
		private int _AbsoluteFocus; private bool _AbsoluteFocusChanged = false;
		private int _PresetNo; private bool _PresetNoChanged = false;
		private int _TolerancePan; private bool _TolerancePanChanged = false;
		private int _ToleranceTilt; private bool _ToleranceTiltChanged = false;
		/// <summary>
		/// Starts as an empty string rather than null, because serialization and loading both treat
		/// the empty string as "no value".
		/// </summary>
		private string _AdditionalParams = string.Empty; private bool _AdditionalParamsChanged = false;
		#endregion Private data

		/// <summary>
		/// Default constructor
		/// </summary>
		public TrackingCoordinatesSetting() : base()
		{
			// Extension hook for per-entity setup; every constructor calls it before assigning any
			// field.
			CustomConstructor();
		}

		/// <summary>
		/// Constructors with only required and key fields
		/// </summary>
		
		public TrackingCoordinatesSetting(int __CameraID, int? __PositionNumber, int? __AbsolutePan, int? __AbsoluteTilt, int? __AbsoluteZoom, int? __AbsoluteFocus, int? __PresetNo, int? __TolerancePan, int? __ToleranceTilt, string __AdditionalParams) : base()
		{
			// CustomConstructor runs first so the passed values below are not overwritten by
			// custom defaults.
			CustomConstructor();
			_CameraID = __CameraID;
			// A null nullable argument is stored as 0, which matches how a DBNull column is
			// loaded, so "not set" and 0 cannot be told apart afterwards.
			_PositionNumber = (__PositionNumber == null ? 0 : __PositionNumber.Value);
			_AbsolutePan = (__AbsolutePan == null ? 0 : __AbsolutePan.Value);
			_AbsoluteTilt = (__AbsoluteTilt == null ? 0 : __AbsoluteTilt.Value);
			_AbsoluteZoom = (__AbsoluteZoom == null ? 0 : __AbsoluteZoom.Value);
			_AbsoluteFocus = (__AbsoluteFocus == null ? 0 : __AbsoluteFocus.Value);
			_PresetNo = (__PresetNo == null ? 0 : __PresetNo.Value);
			_TolerancePan = (__TolerancePan == null ? 0 : __TolerancePan.Value);
			_ToleranceTilt = (__ToleranceTilt == null ? 0 : __ToleranceTilt.Value);
			// Stored as passed, with no null-to-empty conversion, unlike the database load path.
			_AdditionalParams = __AdditionalParams;
		}

		public override EntityType EntityType { get { return EntityType.TrackingCoordinatesSetting; } }

		#region Serialization support
		/// <summary>
		/// Constructor with which object is serialized
		/// </summary>
		public TrackingCoordinatesSetting(SerializationInfo info, StreamingContext context)
		   : base(info, context)
		{
			// Copies every serialized entry into a dictionary so each field can be looked up by
			// name. A field left out by GetObjectData simply keeps its default.
			Dictionary<string, object> values = new Dictionary<string, object>();

			SerializationEntry entry;
			System.Runtime.Serialization.SerializationInfoEnumerator iter = info.GetEnumerator();
			while (iter.MoveNext())
			{
				entry = iter.Current;
				values[entry.Name] = entry.Value;
			}

			// GetObjectData writes a field only when it is non-zero or non-empty, so a missing key
			// means 0 here. A value that cannot be converted is ignored and the field keeps its
			// current value.
			try { if (values.ContainsKey("TrackingCoordinatesSettingID")) _TrackingCoordinatesSettingID = (int)Convert.ChangeType(values["TrackingCoordinatesSettingID"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("CameraID")) _CameraID = (int)Convert.ChangeType(values["CameraID"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("PositionNumber")) _PositionNumber = (int)Convert.ChangeType(values["PositionNumber"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("AbsolutePan")) _AbsolutePan = (int)Convert.ChangeType(values["AbsolutePan"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("AbsoluteTilt")) _AbsoluteTilt = (int)Convert.ChangeType(values["AbsoluteTilt"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("AbsoluteZoom")) _AbsoluteZoom = (int)Convert.ChangeType(values["AbsoluteZoom"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("AbsoluteFocus")) _AbsoluteFocus = (int)Convert.ChangeType(values["AbsoluteFocus"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("PresetNo")) _PresetNo = (int)Convert.ChangeType(values["PresetNo"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("TolerancePan")) _TolerancePan = (int)Convert.ChangeType(values["TolerancePan"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("ToleranceTilt")) _ToleranceTilt = (int)Convert.ChangeType(values["ToleranceTilt"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("AdditionalParams")) _AdditionalParams = (string)Convert.ChangeType(values["AdditionalParams"], typeof(string)); }
			catch { }
			// Custom fields are restored from the same dictionary, after the generated fields.
			RestoreCustomObjectData(values);
			// Clears the per-field change flags so the new copy starts with no pending field
			// changes.
			ResetChangeFlags();
			// No ContainsKey guard here, because GetObjectData always writes EntityChanged.
			this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
		}

		/// <summary>
		/// Function called when object serialized
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
				// Zero and empty values are left out to keep the payload small. The deserializing
				// constructor reads a missing key back as the same default, so round trips keep
				// their values.
				if (TrackingCoordinatesSettingID != 0) info.AddValue("TrackingCoordinatesSettingID", TrackingCoordinatesSettingID);
				if (CameraID != 0) info.AddValue("CameraID", CameraID);
				if (PositionNumber != 0) info.AddValue("PositionNumber", PositionNumber);
				if (AbsolutePan != 0) info.AddValue("AbsolutePan", AbsolutePan);
				if (AbsoluteTilt != 0) info.AddValue("AbsoluteTilt", AbsoluteTilt);
				if (AbsoluteZoom != 0) info.AddValue("AbsoluteZoom", AbsoluteZoom);
				if (AbsoluteFocus != 0) info.AddValue("AbsoluteFocus", AbsoluteFocus);
				if (PresetNo != 0) info.AddValue("PresetNo", PresetNo);
				if (TolerancePan != 0) info.AddValue("TolerancePan", TolerancePan);
				if (ToleranceTilt != 0) info.AddValue("ToleranceTilt", ToleranceTilt);
				if (AdditionalParams != string.Empty) info.AddValue("AdditionalParams", AdditionalParams);
			// Always written, because the deserializing constructor reads this key without
			// checking that it exists.
			info.AddValue("EntityChanged", this.EntityChanged);
			GetCustomObjectData(info, context);
		}
		#endregion Serialization support

		#region Data access //////////////////////////////////////////////
		/// <summary>
		/// Fills fields straight from a row without going through the setters. No change flags are
		/// set and no PropertyChanged events are raised. A missing column or a failed cast leaves
		/// that field unchanged, because each read swallows its own exception.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// Key and foreign key columns are NOT NULL, so no DBNull check is made. A null here
			// throws and is swallowed, leaving the old value.
			try { _TrackingCoordinatesSettingID = (int)dr["TrackingCoordinatesSettingID"]; }
			catch { }
			try { _CameraID = (int)dr["CameraID"]; }
			catch { }
			// A DBNull in a nullable column is stored as 0, the same default that serialization
			// leaves out.
			try { _PositionNumber = (dr["PositionNumber"] == DBNull.Value) ? 0 : (int)dr["PositionNumber"]; }
			catch { }
			try { _AbsolutePan = (dr["AbsolutePan"] == DBNull.Value) ? 0 : (int)dr["AbsolutePan"]; }
			catch { }
			try { _AbsoluteTilt = (dr["AbsoluteTilt"] == DBNull.Value) ? 0 : (int)dr["AbsoluteTilt"]; }
			catch { }
			try { _AbsoluteZoom = (dr["AbsoluteZoom"] == DBNull.Value) ? 0 : (int)dr["AbsoluteZoom"]; }
			catch { }
			try { _AbsoluteFocus = (dr["AbsoluteFocus"] == DBNull.Value) ? 0 : (int)dr["AbsoluteFocus"]; }
			catch { }
			try { _PresetNo = (dr["PresetNo"] == DBNull.Value) ? 0 : (int)dr["PresetNo"]; }
			catch { }
			try { _TolerancePan = (dr["TolerancePan"] == DBNull.Value) ? 0 : (int)dr["TolerancePan"]; }
			catch { }
			try { _ToleranceTilt = (dr["ToleranceTilt"] == DBNull.Value) ? 0 : (int)dr["ToleranceTilt"]; }
			catch { }
			// A DBNull string is stored as an empty string, keeping AdditionalParams non-null
			// after a load.
			try { _AdditionalParams = (dr["AdditionalParams"] == DBNull.Value) ? string.Empty : (string)dr["AdditionalParams"]; }
			catch { }

			// Hook for custom columns; runs after all generated fields are filled.
			this.CustomLoadFromReader();
		}
		#endregion Data access //////////////////////////////////////////////

		#region Related objects access support functions

		/// <summary>
		/// Forces the related Camera to be fetched again from the DataStore on its next read.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			_CameraUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}
		#endregion Related objects access support functions 

		/// <summary>
		/// A unique identifier for the entity (see Teldalia.Common.Entities.TeldaliaBase).
		/// </summary>
		public override int ID
		{
			get
			{
				return this._TrackingCoordinatesSettingID;
			}
			set
			{
				// The ID can be assigned only while it is unset (zero or negative), for example
				// after an identity insert. Any later change throws.
				if (this._TrackingCoordinatesSettingID <= 0)
				{
					this._TrackingCoordinatesSettingID = value;
					// This goes around the TrackingCoordinatesSettingID setter, so no change flag
					// or PropertyChanged is raised for the ID itself.
					OnIdChanged(value);
				}
				else
				{
					// attempt to change ID.
					throw new InvalidRequestException(SeverityLevel.Critical, Teldalia.Common.Exceptions.LoggingLevel.Production, "TrackingCoordinatesSetting", "attempt to change ID value");
				}
			}
		}

		public TrackingCoordinatesSetting Clone()
		{
			// Relies on the base Clone; the cast holds because the base clones this runtime type.
			return (TrackingCoordinatesSetting)base.Clone();
		}

		#region Changes tracking support
		/// <summary>
		/// Resets internal indications of changes. Changes occur in specific field are tracked with xxxChanged bools.
		/// When a specific field is updated, all the objects is serialized, but only changed fields are applied to 
		/// the database object.
		/// </summary>
		public override void ResetChangeFlags()
		{
			// Generated flags are reset before custom ones; both sets must be cleared for the
			// entity to count as unchanged.
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_TrackingCoordinatesSettingIDChanged = false;
			_CameraIDChanged = false;
			_PositionNumberChanged = false;
			_AbsolutePanChanged = false;
			_AbsoluteTiltChanged = false;
			_AbsoluteZoomChanged = false;
			_AbsoluteFocusChanged = false;
			_PresetNoChanged = false;
			_TolerancePanChanged = false;
			_ToleranceTiltChanged = false;
			_AdditionalParamsChanged = false;
		}
		#endregion Changes tracking support

		#region Public properties
		/// <summary>
		/// Gets or sets TrackingCoordinatesSettingID value.
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int TrackingCoordinatesSettingID
		{
			get { return _TrackingCoordinatesSettingID; }
			// Every setter checks IsEditable first and throws, even when the new value equals the
			// current one.
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
// Assigning the same value is a no-op, with no flag, no tracking and no event.
if (_TrackingCoordinatesSettingID != value) 
				{ 
					// The old value is recorded before the field is overwritten, so the tracked
					// change has both old and new values.
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("TrackingCoordinatesSettingID", _TrackingCoordinatesSettingID, value); 
					EntityChanged = true; 

					_TrackingCoordinatesSettingID = value; _TrackingCoordinatesSettingIDChanged = true; 
					OnPropertyChanged("TrackingCoordinatesSettingID"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether TrackingCoordinatesSettingID changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool TrackingCoordinatesSettingIDChanged() { return _TrackingCoordinatesSettingIDChanged; }

		/// <summary>
		/// Gets or sets CameraID value, reference to Camera.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Camera), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int CameraID
		{
			get { return _CameraID; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_CameraID != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("CameraID", _CameraID, value); 
					EntityChanged = true; 

					// Changing the foreign key makes the cached Camera stale: the refresh time is
					// reset so the getter fetches again.
					_CameraID = value; _CameraIDChanged = true; _CameraUpdatedTime = DateTime.MinValue;
					// 0 means no camera, so the cached object is dropped at once instead of
					// waiting for a fetch that the getter skips for IDs of 0 or less.
					if (value == 0) _Camera = null; 
					OnPropertyChanged("CameraID"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether CameraID changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool CameraIDChanged() { return _CameraIDChanged; }

		/// <summary>
		/// Gets or sets Camera. Related object, reference based on CameraID (the name of the reference property ends with ID).
		/// </summary>
		[ForeignKey("CameraID", typeof(Camera))]
		public Camera Camera
		{
			get
			{
				// A working copy is passed by ref; the stored time only advances once the fetch
				// has actually been made.
				DateTime TempTime = _CameraUpdatedTime;
				// Fetches only when there is a DataStore, a positive CameraID, and the base
				// reports Camera data newer than the last fetch. Otherwise the cached value,
				// possibly null, is returned.
				if ((this.DataStore != null) && (this._CameraID > 0) && (this.CheckEntityChangedTime<Camera>(ref TempTime) == true))
				{
					_Camera  = DataStore.FindEntityByID<Camera>(this._CameraID);
					_CameraUpdatedTime = TempTime;
				}
				return _Camera;
			}

			// The object is cached before CameraID is set. If the ID is unchanged, the setter does
			// nothing and the assigned object stays cached. Assigning null sets CameraID to 0,
			// which also clears the cache.
			set { _Camera = value; CameraID = (value == null ? 0 : value.ID); }
		}

		/// <summary>
		/// Gets or sets PositionNumber value.
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int PositionNumber
		{
			get { return _PositionNumber; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_PositionNumber != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("PositionNumber", _PositionNumber, value); 
					EntityChanged = true; 

					_PositionNumber = value; _PositionNumberChanged = true; 
					OnPropertyChanged("PositionNumber"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether PositionNumber changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool PositionNumberChanged() { return _PositionNumberChanged; }

		/// <summary>
		/// Gets or sets AbsolutePan value.
		/// </summary>
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int AbsolutePan
		{
			get { return _AbsolutePan; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_AbsolutePan != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("AbsolutePan", _AbsolutePan, value); 
					EntityChanged = true; 

					_AbsolutePan = value; _AbsolutePanChanged = true; 
					OnPropertyChanged("AbsolutePan"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether AbsolutePan changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool AbsolutePanChanged() { return _AbsolutePanChanged; }

		/// <summary>
		/// Gets or sets AbsoluteTilt value.
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int AbsoluteTilt
		{
			get { return _AbsoluteTilt; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_AbsoluteTilt != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("AbsoluteTilt", _AbsoluteTilt, value); 
					EntityChanged = true; 

					_AbsoluteTilt = value; _AbsoluteTiltChanged = true; 
					OnPropertyChanged("AbsoluteTilt"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether AbsoluteTilt changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool AbsoluteTiltChanged() { return _AbsoluteTiltChanged; }

		/// <summary>
		/// Gets or sets AbsoluteZoom value.
		/// </summary>
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int AbsoluteZoom
		{
			get { return _AbsoluteZoom; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_AbsoluteZoom != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("AbsoluteZoom", _AbsoluteZoom, value); 
					EntityChanged = true; 

					_AbsoluteZoom = value; _AbsoluteZoomChanged = true; 
					OnPropertyChanged("AbsoluteZoom"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether AbsoluteZoom changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool AbsoluteZoomChanged() { return _AbsoluteZoomChanged; }

		/// <summary>
		/// Gets or sets AbsoluteFocus value.
		/// </summary>
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int AbsoluteFocus
		{
			get { return _AbsoluteFocus; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_AbsoluteFocus != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("AbsoluteFocus", _AbsoluteFocus, value); 
					EntityChanged = true; 

					_AbsoluteFocus = value; _AbsoluteFocusChanged = true; 
					OnPropertyChanged("AbsoluteFocus"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether AbsoluteFocus changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool AbsoluteFocusChanged() { return _AbsoluteFocusChanged; }

		/// <summary>
		/// Gets or sets PresetNo value.
		/// </summary>
		[DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int PresetNo
		{
			get { return _PresetNo; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_PresetNo != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("PresetNo", _PresetNo, value); 
					EntityChanged = true; 

					_PresetNo = value; _PresetNoChanged = true; 
					OnPropertyChanged("PresetNo"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether PresetNo changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool PresetNoChanged() { return _PresetNoChanged; }

		/// <summary>
		/// Gets or sets TolerancePan value.
		/// </summary>
		[DataColumn(ColIndex = 8, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int TolerancePan
		{
			get { return _TolerancePan; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_TolerancePan != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("TolerancePan", _TolerancePan, value); 
					EntityChanged = true; 

					_TolerancePan = value; _TolerancePanChanged = true; 
					OnPropertyChanged("TolerancePan"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether TolerancePan changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool TolerancePanChanged() { return _TolerancePanChanged; }

		/// <summary>
		/// Gets or sets ToleranceTilt value.
		/// </summary>
		[DataColumn(ColIndex = 9, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int ToleranceTilt
		{
			get { return _ToleranceTilt; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_ToleranceTilt != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("ToleranceTilt", _ToleranceTilt, value); 
					EntityChanged = true; 

					_ToleranceTilt = value; _ToleranceTiltChanged = true; 
					OnPropertyChanged("ToleranceTilt"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether ToleranceTilt changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool ToleranceTiltChanged() { return _ToleranceTiltChanged; }

		/// <summary>
		/// Gets or sets AdditionalParams value.
		/// </summary>
		[DataColumn(ColIndex = 10, SqlDataType = SqlDbType.NVarChar, AllowNull = true)]
		public string AdditionalParams
		{
			get { return _AdditionalParams; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_AdditionalParams != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("AdditionalParams", _AdditionalParams, value); 
					EntityChanged = true; 

					_AdditionalParams = value; _AdditionalParamsChanged = true; 
					OnPropertyChanged("AdditionalParams"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether AdditionalParams changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool AdditionalParamsChanged() { return _AdditionalParamsChanged; }

		#endregion Public properties

		/// <summary>
		/// Compares every generated column, including the ID. Custom fields are compared only when
		/// asked. A null or another type is never equal.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			TrackingCoordinatesSetting Obj = (obj as TrackingCoordinatesSetting);
			if (Obj != null)
			{
				if ((TrackingCoordinatesSettingID == Obj.TrackingCoordinatesSettingID) && (CameraID == Obj.CameraID) && (PositionNumber == Obj.PositionNumber) && (AbsolutePan == Obj.AbsolutePan) && (AbsoluteTilt == Obj.AbsoluteTilt) && (AbsoluteZoom == Obj.AbsoluteZoom) && (AbsoluteFocus == Obj.AbsoluteFocus) && (PresetNo == Obj.PresetNo) && (TolerancePan == Obj.TolerancePan) && (ToleranceTilt == Obj.ToleranceTilt) && (AdditionalParams == Obj.AdditionalParams))
				{
					if (includeCustomFields == false) return true;
					return AreCustomFieldsEqual(obj);
				}
			}
			return false;
		}
	}
}
