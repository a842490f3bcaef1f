/*
 * Maps one row of the RecognitionSettings table onto an entity that can be loaded from a data
 * reader, edited, change-tracked and serialized. Each persisted column is a private field paired
 * with a Changed flag; every property setter updates both, sets EntityChanged and raises
 * OnPropertyChanged. GetObjectData writes only non-default values and the deserializing
 * constructor reads back whatever names are present, so fields that were left out keep their
 * defaults. Related cameras are fetched lazily from DataStore and cached by timestamp. The class
 * also carries a remote status enum held only in memory and acts as a tree node, taking its
 * display text from its first camera.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Collections.Generic;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Common;

namespace Teldalia.Common.Entities
{
	[Serializable]	[TableName("RecognitionSettings")]	public partial class RecognitionSetting : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode	{
	#region class properties
		/// <summary>
		/// Type name constant for this entity; nothing in this class reads it.
		/// </summary>
		public const string TypeName = "RecognitionSetting";
        /// <summary>
        /// Matches the FieldLength of 30 declared on the UniqueCode column attribute below.
        /// </summary>
        public const int MaxLengthUniqueCode = 30;

		/// <summary>
		/// Each persisted field has a companion Changed flag. Setters set the flag only when the
		/// value really differs, and _ResetChangeFlags clears all of them, so the flags record
		/// edits made since the last load or reset.
		/// </summary>
		private int _RecognitionSettingID;
		private	bool		_RecognitionSettingIDChanged = false;

		private bool _IsDefaultSystemSetting;
		private	bool		_IsDefaultSystemSettingChanged = false;

		private int _RecognitionInterval;
		private	bool		_RecognitionIntervalChanged = false;

		private int _RecognitionTimeInterval1;
		private	bool		_RecognitionTimeInterval1Changed = false;

		private int _RecognitionTimeInterval2;
		private	bool		_RecognitionTimeInterval2Changed = false;

		private int _RecognitionTimeInterval3;
		private	bool		_RecognitionTimeInterval3Changed = false;

		private int _RecognitionTimeInterval4;
		private	bool		_RecognitionTimeInterval4Changed = false;

		private int _RecognitionTimeInterval5;
		private	bool		_RecognitionTimeInterval5Changed = false;

		private int _AutoZoomRate1;
		private	bool		_AutoZoomRate1Changed = false;

		private int _AutoZoomRate2;
		private	bool		_AutoZoomRate2Changed = false;

		private int _AutoZoomRate3;
		private	bool		_AutoZoomRate3Changed = false;

		private int _AutoZoomRate4;
		private	bool		_AutoZoomRate4Changed = false;

		private int _AutoZoomRate5;
		private	bool		_AutoZoomRate5Changed = false;

		private int _TourTimeInterval;
		private	bool		_TourTimeIntervalChanged = false;

		private bool _UseAreaSemiAutoMode;
		private	bool		_UseAreaSemiAutoModeChanged = false;

		private bool _UseAbsoluteSemiAutoMode;
		private	bool		_UseAbsoluteSemiAutoModeChanged = false;

		private bool _UseAutoMode;
		private	bool		_UseAutoModeChanged = false;

		private bool _UseNonAbsoluteAutoMode;
		private	bool		_UseNonAbsoluteAutoModeChanged = false;

		private bool _UseTourMode;
		private	bool		_UseTourModeChanged = false;

		/// <summary>
		/// Starts as string.Empty rather than null, so GetObjectData's comparison against
		/// string.Empty skips a code that was never set.
		/// </summary>
		private string _UniqueCode = string.Empty;
		private	bool		_UniqueCodeChanged = false;

		private bool _IsSchoolZone;
		private	bool		_IsSchoolZoneChanged = false;

		/// <summary>
		/// Empty by default for the same reason as _UniqueCode, so an unset XML payload is not
		/// written during serialization.
		/// </summary>
		private string _RecognitionOptionXml = string.Empty;
		private	bool		_RecognitionOptionXmlChanged = false;

		/// <summary>
		/// _Cameras begins as an empty list and _CamerasUpdatedTime at DateTime.MinValue, which
		/// makes the first read of Cameras eligible for a refresh. _IPSRemoteStatus defaults to
		/// IPSControlStatus.None because that member is 0.
		/// </summary>
		[NonSerialized]        private Teldalia.Common.Generic.SortedBindingList<Camera> _Cameras = new Teldalia.Common.Generic.SortedBindingList<Camera>();		private DateTime _CamerasUpdatedTime = DateTime.MinValue;        private IPSControlStatus _IPSRemoteStatus;
#endregion
		/// <summary>
		/// Fixed discriminator that base-class code can switch on instead of testing the runtime
		/// type.
		/// </summary>
		public override EntityType EntityType { get { return EntityType.RecognitionSetting; } }
    #region Constructors

	/// <summary>
	/// Leaves every column at its field default (0, false or string.Empty) after CustomConstructor
	/// runs.
	/// </summary>
	public RecognitionSetting()	{		CustomConstructor();	}

	/// <summary>
	/// Runs CustomConstructor first and then assigns the fields directly. Any value that hook puts
	/// in these fields is therefore overwritten, and no change flag, EntityChanged or
	/// OnPropertyChanged is triggered. A null nullable argument becomes 0 or false: passing null
	/// for __AutoZoomRate3 gives _AutoZoomRate3 = 0. The two strings are copied as given, so a null
	/// __UniqueCode leaves _UniqueCode null, not empty.
	/// </summary>
	public RecognitionSetting(bool __IsDefaultSystemSetting, int? __RecognitionInterval, int? __RecognitionTimeInterval1, int? __RecognitionTimeInterval2, int? __RecognitionTimeInterval3, int? __RecognitionTimeInterval4, int? __RecognitionTimeInterval5, int? __AutoZoomRate1, int? __AutoZoomRate2, int? __AutoZoomRate3, int? __AutoZoomRate4, int? __AutoZoomRate5, int? __TourTimeInterval, bool? __UseAreaSemiAutoMode, bool? __UseAbsoluteSemiAutoMode, bool? __UseAutoMode, bool? __UseNonAbsoluteAutoMode, bool? __UseTourMode, string __UniqueCode, bool? __IsSchoolZone, string __RecognitionOptionXml)	{		CustomConstructor();		_IsDefaultSystemSetting = __IsDefaultSystemSetting;		_RecognitionInterval = __RecognitionInterval != null ? __RecognitionInterval.Value : 0;		_RecognitionTimeInterval1 = __RecognitionTimeInterval1 != null ? __RecognitionTimeInterval1.Value : 0;		_RecognitionTimeInterval2 = __RecognitionTimeInterval2 != null ? __RecognitionTimeInterval2.Value : 0;		_RecognitionTimeInterval3 = __RecognitionTimeInterval3 != null ? __RecognitionTimeInterval3.Value : 0;		_RecognitionTimeInterval4 = __RecognitionTimeInterval4 != null ? __RecognitionTimeInterval4.Value : 0;		_RecognitionTimeInterval5 = __RecognitionTimeInterval5 != null ? __RecognitionTimeInterval5.Value : 0;		_AutoZoomRate1 = __AutoZoomRate1 != null ? __AutoZoomRate1.Value : 0;		_AutoZoomRate2 = __AutoZoomRate2 != null ? __AutoZoomRate2.Value : 0;		_AutoZoomRate3 = __AutoZoomRate3 != null ? __AutoZoomRate3.Value : 0;		_AutoZoomRate4 = __AutoZoomRate4 != null ? __AutoZoomRate4.Value : 0;		_AutoZoomRate5 = __AutoZoomRate5 != null ? __AutoZoomRate5.Value : 0;		_TourTimeInterval = __TourTimeInterval != null ? __TourTimeInterval.Value : 0;		_UseAreaSemiAutoMode = __UseAreaSemiAutoMode != null ? __UseAreaSemiAutoMode.Value : false;		_UseAbsoluteSemiAutoMode = __UseAbsoluteSemiAutoMode != null ? __UseAbsoluteSemiAutoMode.Value : false;		_UseAutoMode = __UseAutoMode != null ? __UseAutoMode.Value : false;		_UseNonAbsoluteAutoMode = __UseNonAbsoluteAutoMode != null ? __UseNonAbsoluteAutoMode.Value : false;		_UseTourMode = __UseTourMode != null ? __UseTourMode.Value : false;		_UniqueCode = __UniqueCode;		_IsSchoolZone = __IsSchoolZone != null ? __IsSchoolZone.Value : false;		_RecognitionOptionXml = __RecognitionOptionXml;	}
    // The special constructor is used to deserialize values. 
	public RecognitionSetting(SerializationInfo info, StreamingContext context)
	{
		// Copies the SerializationInfo entries into a dictionary so that each field can test for
		// its name with ContainsKey. SerializationInfo would throw on a missing name, and
		// GetObjectData leaves out every default value.
		Dictionary<string,object> values = new Dictionary<string,object>();
	    SerializationEntry entry;
        SerializationInfoEnumerator enumerator = info.GetEnumerator();
        while (enumerator.MoveNext())
        {
	        entry = enumerator.Current;
			values[entry.Name] = entry.Value;
        }
        // Each field is restored in its own try block. A missing name or a value that
        // Convert.ChangeType cannot convert leaves that field at its default and does not stop the
        // remaining fields from loading. For example, an absent RecognitionSettingID stays 0.
        try { if (values.ContainsKey("RecognitionSettingID")) {_RecognitionSettingID =  (int) Convert.ChangeType(values["RecognitionSettingID"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("IsDefaultSystemSetting")) {_IsDefaultSystemSetting =  (bool) Convert.ChangeType(values["IsDefaultSystemSetting"],typeof(bool)); } } catch {}
        try { if (values.ContainsKey("RecognitionInterval")) {_RecognitionInterval =  (int) Convert.ChangeType(values["RecognitionInterval"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("RecognitionTimeInterval1")) {_RecognitionTimeInterval1 =  (int) Convert.ChangeType(values["RecognitionTimeInterval1"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("RecognitionTimeInterval2")) {_RecognitionTimeInterval2 =  (int) Convert.ChangeType(values["RecognitionTimeInterval2"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("RecognitionTimeInterval3")) {_RecognitionTimeInterval3 =  (int) Convert.ChangeType(values["RecognitionTimeInterval3"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("RecognitionTimeInterval4")) {_RecognitionTimeInterval4 =  (int) Convert.ChangeType(values["RecognitionTimeInterval4"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("RecognitionTimeInterval5")) {_RecognitionTimeInterval5 =  (int) Convert.ChangeType(values["RecognitionTimeInterval5"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("AutoZoomRate1")) {_AutoZoomRate1 =  (int) Convert.ChangeType(values["AutoZoomRate1"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("AutoZoomRate2")) {_AutoZoomRate2 =  (int) Convert.ChangeType(values["AutoZoomRate2"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("AutoZoomRate3")) {_AutoZoomRate3 =  (int) Convert.ChangeType(values["AutoZoomRate3"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("AutoZoomRate4")) {_AutoZoomRate4 =  (int) Convert.ChangeType(values["AutoZoomRate4"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("AutoZoomRate5")) {_AutoZoomRate5 =  (int) Convert.ChangeType(values["AutoZoomRate5"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("TourTimeInterval")) {_TourTimeInterval =  (int) Convert.ChangeType(values["TourTimeInterval"],typeof(int)); } } catch {}
        try { if (values.ContainsKey("UseAreaSemiAutoMode")) {_UseAreaSemiAutoMode =  (bool) Convert.ChangeType(values["UseAreaSemiAutoMode"],typeof(bool)); } } catch {}
        try { if (values.ContainsKey("UseAbsoluteSemiAutoMode")) {_UseAbsoluteSemiAutoMode =  (bool) Convert.ChangeType(values["UseAbsoluteSemiAutoMode"],typeof(bool)); } } catch {}
        try { if (values.ContainsKey("UseAutoMode")) {_UseAutoMode =  (bool) Convert.ChangeType(values["UseAutoMode"],typeof(bool)); } } catch {}
        try { if (values.ContainsKey("UseNonAbsoluteAutoMode")) {_UseNonAbsoluteAutoMode =  (bool) Convert.ChangeType(values["UseNonAbsoluteAutoMode"],typeof(bool)); } } catch {}
        try { if (values.ContainsKey("UseTourMode")) {_UseTourMode =  (bool) Convert.ChangeType(values["UseTourMode"],typeof(bool)); } } catch {}
        // Convert.ChangeType to string turns a non-string stored value into its string form. A
        // failed conversion leaves the initializer value string.Empty.
        try { if (values.ContainsKey("UniqueCode")) {_UniqueCode =  (string) Convert.ChangeType(values["UniqueCode"],typeof(string)); } } catch {}
        try { if (values.ContainsKey("IsSchoolZone")) {_IsSchoolZone =  (bool) Convert.ChangeType(values["IsSchoolZone"],typeof(bool)); } } catch {}
        try { if (values.ContainsKey("RecognitionOptionXml")) {_RecognitionOptionXml =  (string) Convert.ChangeType(values["RecognitionOptionXml"],typeof(string)); } } catch {}
		// Not wrapped like the field reads. This lookup depends on GetObjectData always adding
		// EntityChanged, which it does unconditionally.
		bool entityChanged  =  (bool) Convert.ChangeType(values["EntityChanged"],typeof(bool));
		// Restores custom data from the same dictionary before the flags are reset, so whatever
		// the custom code changes is cleared as well.
		RestoreCustomObjectData(values);
		// Clears every Changed flag and EntityChanged, because restoring fields is not an edit.
		ResetChangeFlags();
		// Must come after ResetChangeFlags, which sets EntityChanged to false. Doing this earlier
		// would lose an unsaved-changes state that was captured when the object was serialized.
		EntityChanged = entityChanged;
	}

	/// <summary>
	/// Writes a field only when it differs from its default: 0 for ints, false for bools,
	/// string.Empty for strings. A setting whose only non-default values are ID 7 and UseTourMode
	/// true produces just those two entries plus EntityChanged. The deserializing constructor's
	/// ContainsKey checks depend on this omission.
	/// </summary>
	public void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		if (_RecognitionSettingID != 0)
		{
			info.AddValue("RecognitionSettingID", _RecognitionSettingID);
		}
		if (_IsDefaultSystemSetting)
		{
			info.AddValue("IsDefaultSystemSetting", _IsDefaultSystemSetting);
		}
		if (_RecognitionInterval != 0)
		{
			info.AddValue("RecognitionInterval", _RecognitionInterval);
		}
		if (_RecognitionTimeInterval1 != 0)
		{
			info.AddValue("RecognitionTimeInterval1", _RecognitionTimeInterval1);
		}
		if (_RecognitionTimeInterval2 != 0)
		{
			info.AddValue("RecognitionTimeInterval2", _RecognitionTimeInterval2);
		}
		if (_RecognitionTimeInterval3 != 0)
		{
			info.AddValue("RecognitionTimeInterval3", _RecognitionTimeInterval3);
		}
		if (_RecognitionTimeInterval4 != 0)
		{
			info.AddValue("RecognitionTimeInterval4", _RecognitionTimeInterval4);
		}
		if (_RecognitionTimeInterval5 != 0)
		{
			info.AddValue("RecognitionTimeInterval5", _RecognitionTimeInterval5);
		}
		if (_AutoZoomRate1 != 0)
		{
			info.AddValue("AutoZoomRate1", _AutoZoomRate1);
		}
		if (_AutoZoomRate2 != 0)
		{
			info.AddValue("AutoZoomRate2", _AutoZoomRate2);
		}
		if (_AutoZoomRate3 != 0)
		{
			info.AddValue("AutoZoomRate3", _AutoZoomRate3);
		}
		if (_AutoZoomRate4 != 0)
		{
			info.AddValue("AutoZoomRate4", _AutoZoomRate4);
		}
		if (_AutoZoomRate5 != 0)
		{
			info.AddValue("AutoZoomRate5", _AutoZoomRate5);
		}
		if (_TourTimeInterval != 0)
		{
			info.AddValue("TourTimeInterval", _TourTimeInterval);
		}
		if (_UseAreaSemiAutoMode)
		{
			info.AddValue("UseAreaSemiAutoMode", _UseAreaSemiAutoMode);
		}
		if (_UseAbsoluteSemiAutoMode)
		{
			info.AddValue("UseAbsoluteSemiAutoMode", _UseAbsoluteSemiAutoMode);
		}
		if (_UseAutoMode)
		{
			info.AddValue("UseAutoMode", _UseAutoMode);
		}
		if (_UseNonAbsoluteAutoMode)
		{
			info.AddValue("UseNonAbsoluteAutoMode", _UseNonAbsoluteAutoMode);
		}
		if (_UseTourMode)
		{
			info.AddValue("UseTourMode", _UseTourMode);
		}
		// A null UniqueCode is not equal to string.Empty, so it is written as a null entry. Only
		// an empty string is omitted.
		if (_UniqueCode != string.Empty)
		{
			info.AddValue("UniqueCode", _UniqueCode);
		}
		if (_IsSchoolZone)
		{
			info.AddValue("IsSchoolZone", _IsSchoolZone);
		}
		if (_RecognitionOptionXml != string.Empty)
		{
			info.AddValue("RecognitionOptionXml", _RecognitionOptionXml);
		}
		// Written every time, because the deserializing constructor reads it without checking that
		// it exists.
		info.AddValue("EntityChanged", EntityChanged);
		// Lets custom code add entries to the same info; RestoreCustomObjectData reads them back
		// from the dictionary.
		GetCustomObjectData(info, context);
	}
	#endregion
	#region LoadFromDataReader
	/// <summary>
	/// Reads each column by name in its own try block. A missing column or an unexpected type
	/// leaves that field at its previous value and the other columns still load.
	/// CustomLoadFromReader runs after all columns are assigned. This method does not reset change
	/// flags.
	/// </summary>
	public override void LoadFromDataReader(IDataReader dr)
	{
		// A direct unboxing cast with no DBNull test. A NULL or non-int ID throws inside the try,
		// and the current _RecognitionSettingID is kept.
		try {_RecognitionSettingID =  (int) dr["RecognitionSettingID"]; } catch {}
		// Boolean columns map DBNull to false, and the && short-circuit skips the conversion in
		// that case. Convert.ToBoolean accepts a bool, or a number where nonzero means true. For
		// example, 1 gives true.
		try {_IsDefaultSystemSetting = dr["IsDefaultSystemSetting"] != DBNull.Value && Convert.ToBoolean(dr["IsDefaultSystemSetting"]); } catch {}
		// Integer columns map DBNull to 0. Otherwise the value must be a boxed int: 15 gives 15,
		// while a boxed long or short makes the cast throw, and the field keeps its old value.
		try {_RecognitionInterval = dr["RecognitionInterval"] == DBNull.Value ? 0 : (int) dr["RecognitionInterval"]; } catch {}
		try {_RecognitionTimeInterval1 = dr["RecognitionTimeInterval1"] == DBNull.Value ? 0 : (int) dr["RecognitionTimeInterval1"]; } catch {}
		try {_RecognitionTimeInterval2 = dr["RecognitionTimeInterval2"] == DBNull.Value ? 0 : (int) dr["RecognitionTimeInterval2"]; } catch {}
		try {_RecognitionTimeInterval3 = dr["RecognitionTimeInterval3"] == DBNull.Value ? 0 : (int) dr["RecognitionTimeInterval3"]; } catch {}
		try {_RecognitionTimeInterval4 = dr["RecognitionTimeInterval4"] == DBNull.Value ? 0 : (int) dr["RecognitionTimeInterval4"]; } catch {}
		try {_RecognitionTimeInterval5 = dr["RecognitionTimeInterval5"] == DBNull.Value ? 0 : (int) dr["RecognitionTimeInterval5"]; } catch {}
		try {_AutoZoomRate1 = dr["AutoZoomRate1"] == DBNull.Value ? 0 : (int) dr["AutoZoomRate1"]; } catch {}
		try {_AutoZoomRate2 = dr["AutoZoomRate2"] == DBNull.Value ? 0 : (int) dr["AutoZoomRate2"]; } catch {}
		try {_AutoZoomRate3 = dr["AutoZoomRate3"] == DBNull.Value ? 0 : (int) dr["AutoZoomRate3"]; } catch {}
		try {_AutoZoomRate4 = dr["AutoZoomRate4"] == DBNull.Value ? 0 : (int) dr["AutoZoomRate4"]; } catch {}
		try {_AutoZoomRate5 = dr["AutoZoomRate5"] == DBNull.Value ? 0 : (int) dr["AutoZoomRate5"]; } catch {}
		try {_TourTimeInterval = dr["TourTimeInterval"] == DBNull.Value ? 0 : (int) dr["TourTimeInterval"]; } catch {}
		try {_UseAreaSemiAutoMode = dr["UseAreaSemiAutoMode"] != DBNull.Value && Convert.ToBoolean(dr["UseAreaSemiAutoMode"]); } catch {}
		try {_UseAbsoluteSemiAutoMode = dr["UseAbsoluteSemiAutoMode"] != DBNull.Value && Convert.ToBoolean(dr["UseAbsoluteSemiAutoMode"]); } catch {}
		try {_UseAutoMode = dr["UseAutoMode"] != DBNull.Value && Convert.ToBoolean(dr["UseAutoMode"]); } catch {}
		try {_UseNonAbsoluteAutoMode = dr["UseNonAbsoluteAutoMode"] != DBNull.Value && Convert.ToBoolean(dr["UseNonAbsoluteAutoMode"]); } catch {}
		try {_UseTourMode = dr["UseTourMode"] != DBNull.Value && Convert.ToBoolean(dr["UseTourMode"]); } catch {}
		// DBNull becomes string.Empty, so a row loaded from the database never gives a null
		// UniqueCode.
		try {_UniqueCode =  dr["UniqueCode"] == DBNull.Value ? string.Empty : (string) dr["UniqueCode"]; } catch {}
		try {_IsSchoolZone = dr["IsSchoolZone"] != DBNull.Value && Convert.ToBoolean(dr["IsSchoolZone"]); } catch {}
		try {_RecognitionOptionXml =  dr["RecognitionOptionXml"] == DBNull.Value ? string.Empty : (string) dr["RecognitionOptionXml"]; } catch {}
		// Called last so custom loading can rely on every column field already being filled.
		CustomLoadFromReader();
	}

	/// <summary>
	/// Delegates entirely to the custom hook. This class keeps its own refresh timestamp in
	/// _CamerasUpdatedTime, which this method does not touch.
	/// </summary>
	public override void ResetRelatedRefreshTimes()
	{
		ResetCustomRelatedRefreshTimes();
	}

	#endregion
	#region public properties
	/// <summary>
	/// The ID can be assigned once. Any assignment while the current value is above 0 throws,
	/// including assigning the same number again. It writes the field directly, so no change flag
	/// or property-changed event fires; OnIdChanged is the only notification. The
	/// RecognitionSettingID property is a separate path with no such guard.
	/// </summary>
	public override int ID	{		get { return _RecognitionSettingID; }		set 		{			if (_RecognitionSettingID > 0) 	throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "RecognitionSetting", "attempt to change ID value");			_RecognitionSettingID = value;			OnIdChanged(value);		}			}

	/// <summary>
	/// Hides the base Clone only to return the concrete type. The copy itself is made by
	/// TeldaliaBase.Clone.
	/// </summary>
	public new RecognitionSetting Clone()
	{
		return (RecognitionSetting) base.Clone();
	}


	/// <summary>
	/// Clears the generated flags first and then the custom ones, so custom code sees the generated
	/// state already reset.
	/// </summary>
	public override void ResetChangeFlags()
	{
		_ResetChangeFlags();
		ResetCustomChangeFlags();
	}
	/// <summary>
	/// Also sets EntityChanged to false, which is why the deserializing constructor saves and
	/// restores that value around the call.
	/// </summary>
	private void _ResetChangeFlags()
	{
		EntityChanged = false;
		_RecognitionSettingIDChanged = false;
		_IsDefaultSystemSettingChanged = false;
		_RecognitionIntervalChanged = false;
		_RecognitionTimeInterval1Changed = false;
		_RecognitionTimeInterval2Changed = false;
		_RecognitionTimeInterval3Changed = false;
		_RecognitionTimeInterval4Changed = false;
		_RecognitionTimeInterval5Changed = false;
		_AutoZoomRate1Changed = false;
		_AutoZoomRate2Changed = false;
		_AutoZoomRate3Changed = false;
		_AutoZoomRate4Changed = false;
		_AutoZoomRate5Changed = false;
		_TourTimeIntervalChanged = false;
		_UseAreaSemiAutoModeChanged = false;
		_UseAbsoluteSemiAutoModeChanged = false;
		_UseAutoModeChanged = false;
		_UseNonAbsoluteAutoModeChanged = false;
		_UseTourModeChanged = false;
		_UniqueCodeChanged = false;
		_IsSchoolZoneChanged = false;
		_RecognitionOptionXmlChanged = false;
	}

	/// <summary>
	/// ColIndex runs from 0 to 21 across the persisted properties, in the same order used by
	/// LoadFromDataReader, GetObjectData and AreFieldsEqual. This column is the identity primary
	/// key.
	/// </summary>
	[DataColumn(ColIndex  = 0, SqlDataType = SqlDbType.Int, AllowNull  = false, IsPrimaryKey = true, IsIdentity = true )]
	public int RecognitionSettingID
	{
		get { return _RecognitionSettingID; }
		set 		{
			// Every generated setter checks IsEditable before comparing values, so even assigning
			// an unchanged value to a read-only entity throws.
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			// Assigning the current value does nothing: no flag, no EntityChanged and no event.
			if (_RecognitionSettingID != value) 				{
				// The old and new values are recorded before the field is overwritten; reversing
				// these two steps would record the new value twice.
				if (IsTrackingFieldChanges) { TrackFieldValueChange("RecognitionSettingID", _RecognitionSettingID, value); }
				EntityChanged = true;
				_RecognitionSettingID = value;
				_RecognitionSettingIDChanged = true;
				OnPropertyChanged("RecognitionSettingID");			}		}	}	public bool RecognitionSettingIDChanged()	{	return _RecognitionSettingIDChanged; 	}

	/// <summary>
	/// Marked non-nullable, unlike the columns after it, yet the reader still maps a DBNull to
	/// false.
	/// </summary>
	[DataColumn(ColIndex  = 1, SqlDataType = SqlDbType.Bit, AllowNull  = false )]
	public bool IsDefaultSystemSetting
	{
		get { return _IsDefaultSystemSetting; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_IsDefaultSystemSetting != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("IsDefaultSystemSetting", _IsDefaultSystemSetting, value); }
				EntityChanged = true;
				_IsDefaultSystemSetting = value;
				_IsDefaultSystemSettingChanged = true;
				OnPropertyChanged("IsDefaultSystemSetting");			}		}	}	public bool IsDefaultSystemSettingChanged()	{	return _IsDefaultSystemSettingChanged; 	}

	/// <summary>
	/// Columns 2 to 13 are nullable ints that LoadFromDataReader reads as 0 when NULL. In memory, a
	/// stored 0 cannot be told apart from NULL.
	/// </summary>
	[DataColumn(ColIndex  = 2, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int RecognitionInterval
	{
		get { return _RecognitionInterval; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_RecognitionInterval != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("RecognitionInterval", _RecognitionInterval, value); }
				EntityChanged = true;
				_RecognitionInterval = value;
				_RecognitionIntervalChanged = true;
				OnPropertyChanged("RecognitionInterval");			}		}	}	public bool RecognitionIntervalChanged()	{	return _RecognitionIntervalChanged; 	}

	[DataColumn(ColIndex  = 3, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int RecognitionTimeInterval1
	{
		get { return _RecognitionTimeInterval1; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_RecognitionTimeInterval1 != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("RecognitionTimeInterval1", _RecognitionTimeInterval1, value); }
				EntityChanged = true;
				_RecognitionTimeInterval1 = value;
				_RecognitionTimeInterval1Changed = true;
				OnPropertyChanged("RecognitionTimeInterval1");			}		}	}	public bool RecognitionTimeInterval1Changed()	{	return _RecognitionTimeInterval1Changed; 	}

	[DataColumn(ColIndex  = 4, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int RecognitionTimeInterval2
	{
		get { return _RecognitionTimeInterval2; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_RecognitionTimeInterval2 != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("RecognitionTimeInterval2", _RecognitionTimeInterval2, value); }
				EntityChanged = true;
				_RecognitionTimeInterval2 = value;
				_RecognitionTimeInterval2Changed = true;
				OnPropertyChanged("RecognitionTimeInterval2");			}		}	}	public bool RecognitionTimeInterval2Changed()	{	return _RecognitionTimeInterval2Changed; 	}

	[DataColumn(ColIndex  = 5, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int RecognitionTimeInterval3
	{
		get { return _RecognitionTimeInterval3; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_RecognitionTimeInterval3 != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("RecognitionTimeInterval3", _RecognitionTimeInterval3, value); }
				EntityChanged = true;
				_RecognitionTimeInterval3 = value;
				_RecognitionTimeInterval3Changed = true;
				OnPropertyChanged("RecognitionTimeInterval3");			}		}	}	public bool RecognitionTimeInterval3Changed()	{	return _RecognitionTimeInterval3Changed; 	}

	[DataColumn(ColIndex  = 6, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int RecognitionTimeInterval4
	{
		get { return _RecognitionTimeInterval4; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_RecognitionTimeInterval4 != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("RecognitionTimeInterval4", _RecognitionTimeInterval4, value); }
				EntityChanged = true;
				_RecognitionTimeInterval4 = value;
				_RecognitionTimeInterval4Changed = true;
				OnPropertyChanged("RecognitionTimeInterval4");			}		}	}	public bool RecognitionTimeInterval4Changed()	{	return _RecognitionTimeInterval4Changed; 	}

	[DataColumn(ColIndex  = 7, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int RecognitionTimeInterval5
	{
		get { return _RecognitionTimeInterval5; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_RecognitionTimeInterval5 != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("RecognitionTimeInterval5", _RecognitionTimeInterval5, value); }
				EntityChanged = true;
				_RecognitionTimeInterval5 = value;
				_RecognitionTimeInterval5Changed = true;
				OnPropertyChanged("RecognitionTimeInterval5");			}		}	}	public bool RecognitionTimeInterval5Changed()	{	return _RecognitionTimeInterval5Changed; 	}

	[DataColumn(ColIndex  = 8, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int AutoZoomRate1
	{
		get { return _AutoZoomRate1; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_AutoZoomRate1 != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("AutoZoomRate1", _AutoZoomRate1, value); }
				EntityChanged = true;
				_AutoZoomRate1 = value;
				_AutoZoomRate1Changed = true;
				OnPropertyChanged("AutoZoomRate1");			}		}	}	public bool AutoZoomRate1Changed()	{	return _AutoZoomRate1Changed; 	}

	[DataColumn(ColIndex  = 9, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int AutoZoomRate2
	{
		get { return _AutoZoomRate2; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_AutoZoomRate2 != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("AutoZoomRate2", _AutoZoomRate2, value); }
				EntityChanged = true;
				_AutoZoomRate2 = value;
				_AutoZoomRate2Changed = true;
				OnPropertyChanged("AutoZoomRate2");			}		}	}	public bool AutoZoomRate2Changed()	{	return _AutoZoomRate2Changed; 	}

	[DataColumn(ColIndex  = 10, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int AutoZoomRate3
	{
		get { return _AutoZoomRate3; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_AutoZoomRate3 != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("AutoZoomRate3", _AutoZoomRate3, value); }
				EntityChanged = true;
				_AutoZoomRate3 = value;
				_AutoZoomRate3Changed = true;
				OnPropertyChanged("AutoZoomRate3");			}		}	}	public bool AutoZoomRate3Changed()	{	return _AutoZoomRate3Changed; 	}

	[DataColumn(ColIndex  = 11, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int AutoZoomRate4
	{
		get { return _AutoZoomRate4; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_AutoZoomRate4 != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("AutoZoomRate4", _AutoZoomRate4, value); }
				EntityChanged = true;
				_AutoZoomRate4 = value;
				_AutoZoomRate4Changed = true;
				OnPropertyChanged("AutoZoomRate4");			}		}	}	public bool AutoZoomRate4Changed()	{	return _AutoZoomRate4Changed; 	}

	[DataColumn(ColIndex  = 12, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int AutoZoomRate5
	{
		get { return _AutoZoomRate5; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_AutoZoomRate5 != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("AutoZoomRate5", _AutoZoomRate5, value); }
				EntityChanged = true;
				_AutoZoomRate5 = value;
				_AutoZoomRate5Changed = true;
				OnPropertyChanged("AutoZoomRate5");			}		}	}	public bool AutoZoomRate5Changed()	{	return _AutoZoomRate5Changed; 	}

	[DataColumn(ColIndex  = 13, SqlDataType = SqlDbType.Int, AllowNull  = true )]
	public int TourTimeInterval
	{
		get { return _TourTimeInterval; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_TourTimeInterval != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("TourTimeInterval", _TourTimeInterval, value); }
				EntityChanged = true;
				_TourTimeInterval = value;
				_TourTimeIntervalChanged = true;
				OnPropertyChanged("TourTimeInterval");			}		}	}	public bool TourTimeIntervalChanged()	{	return _TourTimeIntervalChanged; 	}

	/// <summary>
	/// Bit columns 14 to 18 and 20 follow the same rule as the ints, with NULL read as false.
	/// </summary>
	[DataColumn(ColIndex  = 14, SqlDataType = SqlDbType.Bit, AllowNull  = true )]
	public bool UseAreaSemiAutoMode
	{
		get { return _UseAreaSemiAutoMode; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_UseAreaSemiAutoMode != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("UseAreaSemiAutoMode", _UseAreaSemiAutoMode, value); }
				EntityChanged = true;
				_UseAreaSemiAutoMode = value;
				_UseAreaSemiAutoModeChanged = true;
				OnPropertyChanged("UseAreaSemiAutoMode");			}		}	}	public bool UseAreaSemiAutoModeChanged()	{	return _UseAreaSemiAutoModeChanged; 	}

	[DataColumn(ColIndex  = 15, SqlDataType = SqlDbType.Bit, AllowNull  = true )]
	public bool UseAbsoluteSemiAutoMode
	{
		get { return _UseAbsoluteSemiAutoMode; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_UseAbsoluteSemiAutoMode != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("UseAbsoluteSemiAutoMode", _UseAbsoluteSemiAutoMode, value); }
				EntityChanged = true;
				_UseAbsoluteSemiAutoMode = value;
				_UseAbsoluteSemiAutoModeChanged = true;
				OnPropertyChanged("UseAbsoluteSemiAutoMode");			}		}	}	public bool UseAbsoluteSemiAutoModeChanged()	{	return _UseAbsoluteSemiAutoModeChanged; 	}

	[DataColumn(ColIndex  = 16, SqlDataType = SqlDbType.Bit, AllowNull  = true )]
	public bool UseAutoMode
	{
		get { return _UseAutoMode; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_UseAutoMode != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("UseAutoMode", _UseAutoMode, value); }
				EntityChanged = true;
				_UseAutoMode = value;
				_UseAutoModeChanged = true;
				OnPropertyChanged("UseAutoMode");			}		}	}	public bool UseAutoModeChanged()	{	return _UseAutoModeChanged; 	}

	[DataColumn(ColIndex  = 17, SqlDataType = SqlDbType.Bit, AllowNull  = true )]
	public bool UseNonAbsoluteAutoMode
	{
		get { return _UseNonAbsoluteAutoMode; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_UseNonAbsoluteAutoMode != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("UseNonAbsoluteAutoMode", _UseNonAbsoluteAutoMode, value); }
				EntityChanged = true;
				_UseNonAbsoluteAutoMode = value;
				_UseNonAbsoluteAutoModeChanged = true;
				OnPropertyChanged("UseNonAbsoluteAutoMode");			}		}	}	public bool UseNonAbsoluteAutoModeChanged()	{	return _UseNonAbsoluteAutoModeChanged; 	}

	[DataColumn(ColIndex  = 18, SqlDataType = SqlDbType.Bit, AllowNull  = true )]
	public bool UseTourMode
	{
		get { return _UseTourMode; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_UseTourMode != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("UseTourMode", _UseTourMode, value); }
				EntityChanged = true;
				_UseTourMode = value;
				_UseTourModeChanged = true;
				OnPropertyChanged("UseTourMode");			}		}	}	public bool UseTourModeChanged()	{	return _UseTourModeChanged; 	}

	/// <summary>
	/// Compared with != and ==, which for strings compare by value. Replacing "A" with a new "A"
	/// instance does not raise a change.
	/// </summary>
	[DataColumn(ColIndex  = 19, SqlDataType = SqlDbType.NVarChar, AllowNull  = true, FieldLength = 30)]
	public string UniqueCode
	{
		get { return _UniqueCode; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_UniqueCode != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("UniqueCode", _UniqueCode, value); }
				EntityChanged = true;
				_UniqueCode = value;
				_UniqueCodeChanged = true;
				OnPropertyChanged("UniqueCode");			}		}	}	public bool UniqueCodeChanged()	{	return _UniqueCodeChanged; 	}

	[DataColumn(ColIndex  = 20, SqlDataType = SqlDbType.Bit, AllowNull  = true )]
	public bool IsSchoolZone
	{
		get { return _IsSchoolZone; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_IsSchoolZone != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("IsSchoolZone", _IsSchoolZone, value); }
				EntityChanged = true;
				_IsSchoolZone = value;
				_IsSchoolZoneChanged = true;
				OnPropertyChanged("IsSchoolZone");			}		}	}	public bool IsSchoolZoneChanged()	{	return _IsSchoolZoneChanged; 	}

	/// <summary>
	/// The XML column is held as a plain string, and its content is not parsed or validated here.
	/// </summary>
	[DataColumn(ColIndex  = 21, SqlDataType = SqlDbType.Xml, AllowNull  = true )]
	public string RecognitionOptionXml
	{
		get { return _RecognitionOptionXml; }
		set 		{
			if (IsEditable == false)		 throw new System.InvalidOperationException("Can't edit item.");
			if (_RecognitionOptionXml != value) 				{
				if (IsTrackingFieldChanges) { TrackFieldValueChange("RecognitionOptionXml", _RecognitionOptionXml, value); }
				EntityChanged = true;
				_RecognitionOptionXml = value;
				_RecognitionOptionXmlChanged = true;
				OnPropertyChanged("RecognitionOptionXml");			}		}	}	public bool RecognitionOptionXmlChanged()	{	return _RecognitionOptionXmlChanged; 	}
		#region ForeignKey Properties
	        /// <summary>
	        /// Refreshes only when DataStore is set, the ID is above 0 and CheckEntityChangedTime
	        /// reports a newer Camera change. The list is then rebuilt by filtering all Cameras on
	        /// a matching RecognitionSettingID. The timestamp is copied into tempUpdated and saved
	        /// only after the filter succeeds, so a failed refresh is retried on the next read. An
	        /// unsaved entity with ID 0 keeps returning the cached list. The setter replaces the
	        /// list without touching the timestamp, so a later refresh can overwrite a list that
	        /// was assigned this way.
	        /// </summary>
	        [ForeignKey("RecognitionSettingID", typeof(Camera))]        public Teldalia.Common.Generic.SortedBindingList<Camera> Cameras        {            get            {                DateTime tempUpdated = _CamerasUpdatedTime;                if (DataStore != null && _RecognitionSettingID > 0 &&                     CheckEntityChangedTime<Camera>(ref tempUpdated))                {                    _Cameras = DataStore.GetEntityList<Camera>().Filter                         (EntityField.Camera_RecognitionSettingID, _RecognitionSettingID);                    _CamerasUpdatedTime = tempUpdated;                }                return _Cameras;            }            set            {                _Cameras = value;            }        }
        #endregion
#endregion
	/// <summary>
	/// Returns false for null or a non-RecognitionSetting argument. Otherwise it compares all 22
	/// column properties, including the ID, so two rows with the same settings but different IDs
	/// are not equal. Custom fields are checked through AreCustomFieldsEqual only when
	/// includeCustomFields is true. Cameras and ChildNodes are never compared.
	/// </summary>
	public override bool AreFieldsEqual(object obj, bool includeCustomFields)	{		RecognitionSetting typedObj = obj as RecognitionSetting;		if (typedObj == null) return false;		if (RecognitionSettingID == typedObj.RecognitionSettingID 		    && 	IsDefaultSystemSetting == typedObj.IsDefaultSystemSetting 		    && 	RecognitionInterval == typedObj.RecognitionInterval 		    && 	RecognitionTimeInterval1 == typedObj.RecognitionTimeInterval1 		    && 	RecognitionTimeInterval2 == typedObj.RecognitionTimeInterval2 		    && 	RecognitionTimeInterval3 == typedObj.RecognitionTimeInterval3 		    && 	RecognitionTimeInterval4 == typedObj.RecognitionTimeInterval4 		    && 	RecognitionTimeInterval5 == typedObj.RecognitionTimeInterval5 		    && 	AutoZoomRate1 == typedObj.AutoZoomRate1 		    && 	AutoZoomRate2 == typedObj.AutoZoomRate2 		    && 	AutoZoomRate3 == typedObj.AutoZoomRate3 		    && 	AutoZoomRate4 == typedObj.AutoZoomRate4 		    && 	AutoZoomRate5 == typedObj.AutoZoomRate5 		    && 	TourTimeInterval == typedObj.TourTimeInterval 		    && 	UseAreaSemiAutoMode == typedObj.UseAreaSemiAutoMode 		    && 	UseAbsoluteSemiAutoMode == typedObj.UseAbsoluteSemiAutoMode 		    && 	UseAutoMode == typedObj.UseAutoMode 		    && 	UseNonAbsoluteAutoMode == typedObj.UseNonAbsoluteAutoMode 		    && 	UseTourMode == typedObj.UseTourMode 		    && 	UniqueCode == typedObj.UniqueCode 		    && 	IsSchoolZone == typedObj.IsSchoolZone 		    && 	RecognitionOptionXml == typedObj.RecognitionOptionXml 		)		{			if (!includeCustomFields) return true;			return AreCustomFieldsEqual(obj);		}		return false;	}
	#region custom properties
	#endregion

    #region Status

    /// <summary>
    /// Only None has an explicit value; the rest follow in order, so Pause is 1 and TourMode is 6.
    /// Values stored or sent as integers depend on this order.
    /// </summary>
    public enum IPSControlStatus
    {
        None = 0,
        Pause,
        MenualMode,
        AreaSemiAutoMode,
        AbsoluteSemiAutoMode,
        AutoMode,
        TourMode
    }

    /// <summary>
    /// Held only in memory. It has no column attribute and is not part of LoadFromDataReader,
    /// GetObjectData or AreFieldsEqual, so it is lost when the entity is serialized or reloaded.
    /// </summary>
    [CustomEntityProperty]
    public IPSControlStatus IPSRemoteStatus
    {
        get {
            return _IPSRemoteStatus;
        }
        set
        {
            // Setting the same status again is a no-op, so nothing is tracked twice.
            if (_IPSRemoteStatus == value)
                return;

            // Unlike the column setters, this setter does not check IsEditable, set EntityChanged
            // or raise OnPropertyChanged. Tracking is its only record of the change.
            if (IsTrackingFieldChanges)
                TrackFieldValueChange("IPSRemoteStatus", _IPSRemoteStatus, value);

            _IPSRemoteStatus = value;
        }
    }

    #endregion

    #region ITeldaliaTreeNode Members

    /// <summary>
    /// Every instance reports the same node type, whatever its data.
    /// </summary>
    public TeldaliaNodeType GetNodeType()
    {
        return TeldaliaNodeType.Recognition;
    }

    /// <summary>
    /// Uses the same value as the node type for the image, so both always agree.
    /// </summary>
    public TeldaliaNodeType GetImageType()
    {
        return GetNodeType();
    }

    /// <summary>
    /// Reads through the Cameras property, so getting the text can trigger a DataStore refresh.
    /// </summary>
    public string DisplayText
    {
        get
        {
            // Uses the Device of the first camera in the list's current order; with no cameras the
            // text is empty.
            if (Cameras != null && Cameras.Count > 0)
                return Cameras[0].Device.DisplayText;
            return string.Empty;
        }
    }
    /// <summary>
    /// Starts as null, and nothing in this class fills it. Whoever builds the tree must assign it
    /// before ChildNodes is read.
    /// </summary>
    private SortedBindingList<ITeldaliaTreeNode> childNodes;
    public Generic.SortedBindingList<ITeldaliaTreeNode> ChildNodes
    {
        get
        {
            return childNodes;
        }
        set
        {
            childNodes = value;
        }
    }

    #endregion
}}
