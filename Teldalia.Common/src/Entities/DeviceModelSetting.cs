/*
 * Holds one attribute/value setting that belongs to a device model, with the same column,
 * change-flag and DataStore caching code as DeviceModel. Values come in through the constructors,
 * LoadFromDataReader or the serialization constructor, and go out through GetObjectData, which
 * leaves out default values. RelatedEntityID exposes the owning model's ID through the
 * DeviceModelID property, so it passes the same edit check and change tracking. The DeviceModel
 * getter resolves the owner from DataStore and caches it against a timestamp that changes to
 * DeviceModelID reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Client;

namespace Teldalia.Common.Entities
{
	[System.Serializable]
	[TableName("DeviceModelSettings")]
	public partial class DeviceModelSetting : TeldaliaBase, IRelatedSetting, ISetting, INotifyPropertyChanged, ISerializable
	{

		#region Member Variables

		public const string TypeName = "DeviceModelSetting";
		/// <summary>
		/// Both lengths match the FieldLength of their columns (Attribute VarChar 100, Value
		/// NVarChar 255); the setters do not enforce them.
		/// </summary>
		public const int MaxLengthAttribute = 100;
		public const int MaxLengthValue = 255;

		/// <summary>
		/// Refresh time for the cached owner; DeviceModelID changes and ResetRelatedRefreshTimes
		/// set it back to MinValue.
		/// </summary>
		private DateTime _DeviceModelUpdatedTime = DateTime.MinValue;
		private int _DeviceModelSettingID = 0;
		private bool _DeviceModelSettingIDChanged = false;
		private int _DeviceModelID = 0;
		private bool _DeviceModelIDChanged = false;
		[NonSerialized()] private DeviceModel _DeviceModel;
		private string _Attribute = String.Empty;
		private bool _AttributeChanged = false;
		private string _Value = String.Empty;
		private bool _ValueChanged = false;

		#endregion

		// ---- IRelatedSetting Implementation ----
		public int RelatedEntityID
		{
			get
			{
				return DeviceModelID;
			}
			set
			{
				// Goes through the property rather than the field, so it throws when the entity is
				// not editable and records the change like any other edit.
				DeviceModelID = value;
			}

		}
		// ---- IRelatedSetting Implementation ----
		

		#region Constructors

		public DeviceModelSetting() : base()
		{
			CustomConstructor();
		}

		/// <summary>
		/// The setting ID stays 0, so the ID setter can assign it later. CustomConstructor runs
		/// before the fields are set, so these arguments override anything it sets.
		/// </summary>
		public DeviceModelSetting(int __DeviceModelID, string __Attribute, string __Value) : base()
		{
			CustomConstructor();
			_DeviceModelID = __DeviceModelID;
			_Attribute = __Attribute;
			_Value = __Value;
		}

		#endregion

		#region Serialization

		public DeviceModelSetting(SerializationInfo info, StreamingContext context)
		{
			// For every public member variable, declared or otherwise, we will 
			// copy its field value into a Dictionary variable to iterate through
			// in the case statements
			Dictionary<string, object> ActualValues = new Dictionary<string, object>();
			SerializationEntry entry;
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				entry = enumerator.Current;
				ActualValues[entry.Name] = entry.Value;
			}
			// A missing entry leaves its field at the default, matching GetObjectData, which omits
			// 0 and empty values; each conversion is guarded on its own.
			try
			{ 
				if (ActualValues.ContainsKey("DeviceModelSettingID"))
					_DeviceModelSettingID = (int) Convert.ChangeType(ActualValues["DeviceModelSettingID"], typeof(int));
			}
			catch {}
			try
			{ 
				if (ActualValues.ContainsKey("DeviceModelID"))
					_DeviceModelID = (int) Convert.ChangeType(ActualValues["DeviceModelID"], typeof(int));
			}
			catch {}
			try
			{ 
				if (ActualValues.ContainsKey("Attribute"))
					_Attribute = (string) Convert.ChangeType(ActualValues["Attribute"], typeof(string));
			}
			catch {}
			try
			{ 
				if (ActualValues.ContainsKey("Value"))
					_Value = (string) Convert.ChangeType(ActualValues["Value"], typeof(string));
			}
			catch {}
			RestoreCustomObjectData(ActualValues);
			// call ResetChangeFlags as per the documentation for
			//TeldaliaObjectStore.OnDeserializeObjectSuccess(TeldaliaBase sender)
			// to reset any potentially erroneous flags which will arise from
			// the deserialization process
			ResetChangeFlags();
			// EntityChanged is restored last because ResetChangeFlags clears it. The entry must
			// exist, since it is read without a key check; GetObjectData always writes it.
			EntityChanged = (bool) Convert.ChangeType(ActualValues["EntityChanged"], typeof(bool));
		}

		/// <summary>
		/// Populates a <see cref="System.Runtime.Serialization.SerializationInfo"></see> with the data needed to serialize the target object.
		/// </summary>
		/// <param name="info">The System.Runtime.Serialization.SerializationInfo to populate with data.</param>
		/// <param name="context">The destination (see System.Runtime.Serialization.StreamingContext) for this serialization.</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (_DeviceModelSettingID != 0)
                info.AddValue("DeviceModelSettingID", _DeviceModelSettingID);
			if (_DeviceModelID != 0)
                info.AddValue("DeviceModelID", _DeviceModelID);
			if (_Attribute != String.Empty)
				info.AddValue("Attribute", _Attribute);
			if (_Value != String.Empty)
				info.AddValue("Value", _Value);
            info.AddValue("EntityChanged", EntityChanged);
			GetCustomObjectData(info, context);
		}

		#endregion

		#region DataReader

		/// <summary>
		/// Populate the properties of this object using a data reader result.
		/// </summary>
		/// <param name="dr">The data reader. Programmers must advance the reader.</param>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// Each column has its own try block, so a missing or mistyped column leaves that field
			// as it was without stopping the load.
			try
			{ 
				_DeviceModelSettingID = (int) dr["DeviceModelSettingID"];
			}
			catch {}
			try
			{ 
				_DeviceModelID = (int) dr["DeviceModelID"];
			}
			catch {}
			try
			{ 
				_Attribute = (string) dr["Attribute"];
			}
			catch {}
			try
			{ 
				// Value is the nullable column: NULL becomes String.Empty, so NULL and an empty
				// string load the same way. A NULL Attribute instead fails the cast above and
				// keeps the previous value.
				_Value = dr["Value"] == DBNull.Value ? String.Empty : (string) dr["Value"];
			}
			catch {}
			CustomLoadFromReader();
		}

		#endregion

		#region Related Methods

		public override void ResetRelatedRefreshTimes()
		{
			// Only the owner reference has a timestamp to reset here.
			_DeviceModelUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}

		#endregion

		#region Array Methods

		#endregion

		#region Ranged Methods

		#endregion

		#region Enhanced public properties

		public override EntityType EntityType
		{
			get
			{
				return EntityType.DeviceModelSetting;
			}
		}

		public override int ID
		{
			get
			{
				return _DeviceModelSettingID;
			}
			set
			{
				// Settable only while 0 or negative: a new setting with ID 0 can be given 12, but
				// a later change to 13 throws.
				if (_DeviceModelSettingID <= 0)
				{
					_DeviceModelSettingID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "DeviceModelSetting", "attempt to change ID value");
				}
			}
		}

		#endregion

		#region Private EventHandlers

		#endregion

		#region Public EventHandlers


		#endregion

		#region Database Methods

		#endregion

		#region Object Conversion

		#endregion

		#region Publicly Accessible Methods

		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		public DeviceModelSetting Clone()
		{
			return (DeviceModelSetting)base.Clone();
		}

		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			DeviceModelSetting other = obj as DeviceModelSetting;
			if (other == null)
				return false;
			// Equality covers all four columns, with strings compared by value; custom fields are
			// compared only when includeCustomFields is true.
			if (DeviceModelSettingID != other.DeviceModelSettingID
				|| DeviceModelID != other.DeviceModelID
				|| Attribute != other.Attribute
				|| Value != other.Value)
				return false;
			return !includeCustomFields || AreCustomFieldsEqual(obj);
		}

		#endregion

		#region Private/Protected Methods

		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_DeviceModelSettingIDChanged = false;
			_DeviceModelIDChanged = false;
			_AttributeChanged = false;
			_ValueChanged = false;
		}

		#endregion

		#region Data Columns

		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int DeviceModelSettingID
		{
			get
			{
				return _DeviceModelSettingID;
			}
			set
			{
				// Like the other column setters, this throws when not editable and ignores equal
				// values. Unlike the ID setter, a change here counts as an edit and raises
				// PropertyChanged.
				if (IsEditable)
				{
					if (_DeviceModelSettingID != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("DeviceModelSettingID", _DeviceModelSettingID, value);
						EntityChanged = true;
						_DeviceModelSettingID = value;
						_DeviceModelSettingIDChanged = true;
						OnPropertyChanged("DeviceModelSettingID");
					}
				}
				else
				{
					throw new InvalidOperationException("Can't edit item.");
				}
			}
		}

		public bool DeviceModelSettingIDChanged()
		{
			return _DeviceModelSettingIDChanged;
		}

		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(DeviceModel), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int DeviceModelID
		{
			get
			{
				return _DeviceModelID;
			}
			set
			{
				if (IsEditable)
				{
					if (_DeviceModelID != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("DeviceModelID", _DeviceModelID, value);
						EntityChanged = true;
						_DeviceModelID = value;
						_DeviceModelIDChanged = true;
						
                        // Clearing the timestamp, and the cached owner when the ID becomes 0,
                        // stops the DeviceModel getter from returning the owner of the previous
                        // ID. The getter never queries for ID 0.
                        _DeviceModelUpdatedTime = DateTime.MinValue; 
                        if (value == 0)
							_DeviceModel = null;
							
						OnPropertyChanged("DeviceModelID");
					}
				}
				else
				{
					throw new InvalidOperationException("Can't edit item.");
				}
			}
		}

		public bool DeviceModelIDChanged()
		{
			return _DeviceModelIDChanged;
		}

		[ForeignKey("DeviceModelID", typeof(DeviceModel))]
		public DeviceModel DeviceModel
		{
			    get
			{
				DateTime ModifiedTime = _DeviceModelUpdatedTime;
				// Queries DataStore only for a positive ID and only when CheckEntityChangedTime
				// reports a change through its ref argument. The returned time is stored after the
				// lookup, so the next read compares against it.
				if (DataStore != null && _DeviceModelID > 0 && CheckEntityChangedTime<DeviceModel>(ref ModifiedTime))
				{
					_DeviceModel = DataStore.FindEntityByID<DeviceModel>(_DeviceModelID);
					_DeviceModelUpdatedTime = ModifiedTime;
				}
				return _DeviceModel;
			}
			set
			{
				// Caches the object before setting DeviceModelID, whose reset of the timestamp
				// means a later read may replace it with the DataStore copy; null sets the ID to
				// 0.
				_DeviceModel = value;
				DeviceModelID = value == null ? 0 : value.ID;
			}
		}

		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.VarChar, AllowNull = false, FieldLength = 100)]
		public string Attribute
		{
			get
			{
				return _Attribute;
			}
			set
			{
				// A real change records the old value when tracking is on, sets EntityChanged and
				// the field flag, then raises PropertyChanged; Value below follows the same steps.
				if (IsEditable)
				{
					if (_Attribute != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("Attribute", _Attribute, value);
						EntityChanged = true;
						_Attribute = value;
						_AttributeChanged = true;
						OnPropertyChanged("Attribute");
					}
				}
				else
				{
					throw new InvalidOperationException("Can't edit item.");
				}
			}
		}

		public bool AttributeChanged()
		{
			return _AttributeChanged;
		}

		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 255)]
		public string Value
		{
			get
			{
				return _Value;
			}
			set
			{
				if (IsEditable)
				{
					if (_Value != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("Value", _Value, value);
						EntityChanged = true;
						_Value = value;
						_ValueChanged = true;
						OnPropertyChanged("Value");
					}
				}
				else
				{
					throw new InvalidOperationException("Can't edit item.");
				}
			}
		}

		public bool ValueChanged()
		{
			return _ValueChanged;
		}

		#endregion
	}
}
