/*
 * Defines two persisted entities on TeldaliaBase: SystemSetting, an attribute/value pair, and
 * SystemSpec, a row of machine details linked to a Device and a Host. Each column has a private
 * backing field paired with a changed flag. Every column setter checks IsEditable, records the old
 * value when change tracking is on, sets EntityChanged, sets its own flag and raises
 * OnPropertyChanged. Data also enters without those side effects, through the constructors,
 * LoadFromDataReader or the deserialization constructor, and the deserialization constructor ends
 * by clearing every flag. GetObjectData and the deserialization constructor form a matched pair:
 * fields left at their defaults are not written, and missing entries leave the defaults in place.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Entities
{
	[Serializable()]
	[TableName("SystemSettings")]
	public partial class SystemSetting : TeldaliaBase, INotifyPropertyChanged, ISerializable, ISetting

	{

		/// <summary>
		/// Returns a fixed tag that does not depend on any field.
		/// </summary>
		public override EntityType EntityType
		{
			get
			{
				return EntityType.SystemSetting;
			}
		}
		public const string DB_SCHEMA_VERSION = "2015.10.20";
		public const string TypeName = "SystemSetting";
		/// <summary>
		/// These lengths are used only as FieldLength in the DataColumn attributes below. The
		/// setters neither truncate nor reject longer strings.
		/// </summary>
		public const int MaxLengthAttribute = 100;
		public const int MaxLengthValue = 255;
		// IDENTITY_KEY PROPERTY
		private int _SystemSettingID;
		/// <summary>
		/// Set only by the matching property setter and cleared only by _ResetChangeFlags.
		/// Constructors and LoadFromDataReader write the backing field directly and leave the flag
		/// as it is.
		/// </summary>
		private bool _SystemSettingIDChanged = false;
		/// <summary>
		/// Strings start as empty rather than null, because GetObjectData treats the empty string
		/// as "not set" and skips it.
		/// </summary>
		private string _Attribute = string.Empty;
		private bool _AttributeChanged = false;
		private string _Value = string.Empty;
		private bool _ValueChanged = false;

		#region Constructor

		public SystemSetting()
		{
			// Runs the construction hook before anything else, so it sees every field at its
			// initializer value.
			CustomConstructor();
		}

		/// <summary>
		/// Assigns the backing fields directly after the hook, so these arguments override anything
		/// the hook set for the same fields. No change flag, EntityChanged or property notification
		/// results, and a null argument is stored as null.
		/// </summary>
		public SystemSetting(string __Attribute, string __Value)
		{
			CustomConstructor();
			_Attribute = __Attribute;
			_Value = __Value;
		}

		#endregion

		#region ISerializable

		#region Deserialization Constructor

		public SystemSetting(SerializationInfo info, StreamingContext context)
		{
			// Entries are copied into a dictionary first so each name can be tested with
			// ContainsKey. SerializationInfo.GetValue would throw for an absent name, and here an
			// absent field just keeps its default.
			Dictionary<string, object> properties = new Dictionary<string, object>();
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				properties[enumerator.Current.Name] = enumerator.Current.Value;
			}

			// Each field converts in its own try block. One bad entry, such as a non-numeric
			// string for SystemSettingID, leaves only that field at its default while the others
			// still load.
			try
			{
				if (properties.ContainsKey("SystemSettingID"))
				{
					_SystemSettingID = (int)Convert.ChangeType(properties["SystemSettingID"], typeof(int));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			try
			{
				if (properties.ContainsKey("Attribute"))
				{
					_Attribute = (string)Convert.ChangeType(properties["Attribute"], typeof(string));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			try
			{
				if (properties.ContainsKey("Value"))
				{
					_Value = (string)Convert.ChangeType(properties["Value"], typeof(string));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			// The hook receives the whole dictionary, including the keys already consumed above.
			RestoreCustomObjectData(properties);
			// Change flags are cleared after custom data is restored. A freshly deserialized
			// object therefore reports no field as changed; EntityChanged is cleared too, and gets
			// its stored value back after this reset.
			ResetChangeFlags();
			// GetObjectData always writes EntityChanged, and this line depends on that. The lookup
			// has no ContainsKey guard, so data without this entry makes the constructor throw.
			EntityChanged = (bool)Convert.ChangeType(properties["EntityChanged"], typeof(bool));
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Writes an entry only when the field differs from its default. Example: a new setting
		/// with ID 0 and an empty Value writes no SystemSettingID or Value entries, and
		/// deserializing gives back 0 and an empty string.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (_SystemSettingID != default(int))
			{
				info.AddValue("SystemSettingID", _SystemSettingID);
			}

			if (_Attribute != string.Empty)
			{
				info.AddValue("Attribute", _Attribute);
			}

			if (_Value != string.Empty)
			{
				info.AddValue("Value", _Value);
			}

			// Always written, whatever its value, because the deserialization constructor reads it
			// without a guard.
			info.AddValue("EntityChanged", EntityChanged);

			// The custom entries share this SerializationInfo, and AddValue rejects a duplicate
			// name. They must not reuse the names written above.
			GetCustomObjectData(info, context);
		}

		#endregion

		#endregion

		/// <summary>
		/// Fills backing fields directly, without flags, EntityChanged or notifications. If a
		/// column is missing from the reader or its value has an unexpected type, the read throws,
		/// the exception is swallowed and the field keeps its previous value, not a default.
		/// Example: a DBNull Attribute fails the string cast and the old Attribute remains. A
		/// DBNull Value becomes an empty string.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			try
			{
				_SystemSettingID = (int)dr["SystemSettingID"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				_Attribute = (string)dr["Attribute"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				_Value = dr["Value"] == DBNull.Value ? string.Empty : (string)dr["Value"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			// The hook is given no reader, so it can only work from the fields just loaded.
			CustomLoadFromReader();
		}
		/// <summary>
		/// SystemSetting caches no related entities, so only the custom hook has anything to reset.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			ResetCustomRelatedRefreshTimes();
		}

		#region VALUES

		/// <summary>
		/// Can be assigned only while the current ID is zero or negative. Once it is positive, any
		/// assignment throws, even of the same value. Example: ID 0, set 42 succeeds, then set 42
		/// again throws. This path ignores IsEditable, sets no change flag and raises OnIdChanged
		/// rather than OnPropertyChanged, unlike the SystemSettingID setter.
		/// </summary>
		public override int ID
		{
			get { return _SystemSettingID; }
			set
			{
				if (_SystemSettingID <= 0) { _SystemSettingID = value; OnIdChanged(value); }
				else { throw new Teldalia.Common.Exceptions.InvalidRequestException(Teldalia.Common.Exceptions.SeverityLevel.Critical, Teldalia.Common.Exceptions.LoggingLevel.Production, "SystemSetting", "attempt to change ID value"); }
			}
		}

		/// <summary>
		/// Narrows the result of the base Clone to this type. The cast throws if the base returns
		/// an object of another type.
		/// </summary>
		public SystemSetting Clone()
		{
			return (SystemSetting)base.Clone();
		}

		#endregion

		/// <summary>
		/// Built-in flags and EntityChanged are cleared first, then the custom flags.
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_SystemSettingIDChanged = false;
			_AttributeChanged = false;
			_ValueChanged = false;
		}

		/// <summary>
		/// Unlike ID, this setter can replace a positive key, but only while IsEditable holds. It
		/// goes through the full change-tracking path.
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int SystemSettingID
		{
			get { return _SystemSettingID; }
			set
			{
				// IsEditable is checked before the comparison, so assigning the current value to a
				// non-editable entity still throws.
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_SystemSettingID != value)
				{
					// The old value is captured before the field is overwritten. Assigning an
					// equal value records nothing and raises no event.
					if (IsTrackingFieldChanges) { TrackFieldValueChange("SystemSettingID", _SystemSettingID, value); }
					EntityChanged = true;

					_SystemSettingID = value;
					_SystemSettingIDChanged = true;
					OnPropertyChanged("SystemSettingID");
				}
			}
		}

		/// <summary>
		/// True from the first real change through the setter until the next ResetChangeFlags.
		/// </summary>
		public bool SystemSettingIDChanged() { return _SystemSettingIDChanged; }

		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.VarChar, AllowNull = false, FieldLength = MaxLengthAttribute)]
		public string Attribute
		{
			get { return _Attribute; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				// String == compares content ordinally and case-sensitively. Changing "abc" to
				// "ABC" counts as a change, and null to empty also counts.
				if (_Attribute != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("Attribute", _Attribute, value); }
					EntityChanged = true;

					_Attribute = value;
					_AttributeChanged = true;
					OnPropertyChanged("Attribute");
				}
			}
		}

		public bool AttributeChanged() { return _AttributeChanged; }

		/// <summary>
		/// Value maps to a nullable NVarChar column, while Attribute maps to a non-null VarChar.
		/// LoadFromDataReader turns a NULL Value into an empty string.
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = MaxLengthValue)]
		public string Value
		{
			get { return _Value; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_Value != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("Value", _Value, value); }
					EntityChanged = true;

					_Value = value;
					_ValueChanged = true;
					OnPropertyChanged("Value");
				}
			}
		}

		public bool ValueChanged() { return _ValueChanged; }

		/// <summary>
		/// Returns false for null or for any object that is not a SystemSetting. Otherwise it
		/// compares the three column values; change flags and EntityChanged play no part. Custom
		/// fields are compared only when includeCustomFields is true and the built-in fields
		/// already match.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			SystemSetting compareTo = obj as SystemSetting;
			if (compareTo != null)
			{
				if ((this.SystemSettingID == compareTo.SystemSettingID) && (this.Attribute == compareTo.Attribute) && (this.Value == compareTo.Value))
				{ if (includeCustomFields == false) { return true; } else { return AreCustomFieldsEqual(obj); } }

				else { return false; }
			}
			else { return false; }
		}
	}

	[Serializable()]
	[TableName("SystemSpecs")]
	public partial class SystemSpec : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{

		public override EntityType EntityType
		{
			get
			{
				return EntityType.SystemSpec;
			}
		}
		public const string TypeName = "SystemSpec";
		/// <summary>
		/// Used only as FieldLength values in the column attributes below.
		/// </summary>
		public const int MaxLengthOperatingSystem = 50;
		public const int MaxLengthProcessorName = 50;
		public const int MaxLengthGraphicCard = 50;
		public const int MaxLengthNetworkCard = 50;
		public const int MaxLengthMainboard = 30;
		// IDENTITY_KEY PROPERTY
		private int _SystemSpecID;
		private bool _SystemSpecIDChanged = false;
		private int _DeviceID;
		private bool _DeviceIDChanged = false;
		/// <summary>
		/// GetObjectData never writes the cached Device. A deserialized object starts with _Device
		/// null and _DeviceUpdatedTime at its MinValue initializer, which also runs for the
		/// deserialization constructor.
		/// </summary>
		[NonSerialized]
		private Device _Device;
		private int _HostID;
		private bool _HostIDChanged = false;
		[NonSerialized]
		private Host _Host;
		private string _OperatingSystem = string.Empty;
		private bool _OperatingSystemChanged = false;
		private int _ProcessorCount;
		private bool _ProcessorCountChanged = false;
		private string _ProcessorName = string.Empty;
		private bool _ProcessorNameChanged = false;
		private long _Memory;
		private bool _MemoryChanged = false;
		private string _GraphicCard = string.Empty;
		private bool _GraphicCardChanged = false;
		private string _NetworkCard = string.Empty;
		private bool _NetworkCardChanged = false;
		private string _Mainboard = string.Empty;
		private bool _MainboardChanged = false;
		private bool _IsDeleted;
		private bool _IsDeletedChanged = false;

		/// <summary>
		/// Stamps handed to CheckEntityChangedTime by the Device and Host getters. MinValue is what
		/// ResetRelatedRefreshTimes and the ID setters put back.
		/// </summary>
		private DateTime _DeviceUpdatedTime = DateTime.MinValue;
		private DateTime _HostUpdatedTime = DateTime.MinValue;

		#region Constructor

		public SystemSpec()
		{
			CustomConstructor();
		}

		/// <summary>
		/// A null nullable argument leaves its numeric field at 0. String arguments are stored as
		/// given, so null stays null. IsDeleted is not a parameter and stays false. None of this
		/// marks the entity as changed.
		/// </summary>
		public SystemSpec(
			int? __DeviceID,
			int? __HostID,
			string __OperatingSystem,
			int? __ProcessorCount,
			string __ProcessorName,
			long? __Memory,
			string __GraphicCard,
			string __NetworkCard,
			string __Mainboard
		)
		{
			CustomConstructor();
			if (__DeviceID != null) { _DeviceID = (int)__DeviceID; }
			if (__HostID != null) { _HostID = (int)__HostID; }
			_OperatingSystem = __OperatingSystem;
			if (__ProcessorCount != null) { _ProcessorCount = (int)__ProcessorCount; }
			_ProcessorName = __ProcessorName;
			if (__Memory != null) { _Memory = (long)__Memory; }
			_GraphicCard = __GraphicCard;
			_NetworkCard = __NetworkCard;
			_Mainboard = __Mainboard;
		}

		#endregion

		#region ISerializable

		#region Deserialization Constructor

		public SystemSpec(SerializationInfo info, StreamingContext context)
		{
			// Same name lookup as in SystemSetting, so absent or unconvertible entries leave the
			// field defaults.
			Dictionary<string, object> properties = new Dictionary<string, object>();
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext())
			{
				properties[enumerator.Current.Name] = enumerator.Current.Value;
			}

			try
			{
				if (properties.ContainsKey("SystemSpecID"))
				{
					_SystemSpecID = (int)Convert.ChangeType(properties["SystemSpecID"], typeof(int));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			try
			{
				if (properties.ContainsKey("DeviceID"))
				{
					_DeviceID = (int)Convert.ChangeType(properties["DeviceID"], typeof(int));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			try
			{
				if (properties.ContainsKey("HostID"))
				{
					_HostID = (int)Convert.ChangeType(properties["HostID"], typeof(int));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			try
			{
				if (properties.ContainsKey("OperatingSystem"))
				{
					_OperatingSystem = (string)Convert.ChangeType(properties["OperatingSystem"], typeof(string));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			try
			{
				if (properties.ContainsKey("ProcessorCount"))
				{
					_ProcessorCount = (int)Convert.ChangeType(properties["ProcessorCount"], typeof(int));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			try
			{
				if (properties.ContainsKey("ProcessorName"))
				{
					_ProcessorName = (string)Convert.ChangeType(properties["ProcessorName"], typeof(string));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			try
			{
				if (properties.ContainsKey("Memory"))
				{
					_Memory = (long)Convert.ChangeType(properties["Memory"], typeof(long));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			try
			{
				if (properties.ContainsKey("GraphicCard"))
				{
					_GraphicCard = (string)Convert.ChangeType(properties["GraphicCard"], typeof(string));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			try
			{
				if (properties.ContainsKey("NetworkCard"))
				{
					_NetworkCard = (string)Convert.ChangeType(properties["NetworkCard"], typeof(string));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			try
			{
				if (properties.ContainsKey("Mainboard"))
				{
					_Mainboard = (string)Convert.ChangeType(properties["Mainboard"], typeof(string));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			// IsDeleted is present only when it was true at serialization, so its absence restores
			// false.
			try
			{
				if (properties.ContainsKey("IsDeleted"))
				{
					_IsDeleted = (bool)Convert.ChangeType(properties["IsDeleted"], typeof(bool));
				}
			}
			catch { /* ignore any exceptions, leave field at default value */ }

			RestoreCustomObjectData(properties);
			// Change flags are cleared after custom data is restored, so nothing restored counts
			// as a pending field change; EntityChanged is restored after the reset.
			ResetChangeFlags();
			// Requires the EntityChanged entry, which GetObjectData always writes.
			EntityChanged = (bool)Convert.ChangeType(properties["EntityChanged"], typeof(bool));
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Same skip-the-default rule as SystemSetting, except that Memory is always written.
		/// Cached Device and Host objects and their stamps are not written.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (_SystemSpecID != default(int))
			{
				info.AddValue("SystemSpecID", _SystemSpecID);
			}

			if (_DeviceID != default(int))
			{
				info.AddValue("DeviceID", _DeviceID);
			}

			if (_HostID != default(int))
			{
				info.AddValue("HostID", _HostID);
			}

			if (_OperatingSystem != string.Empty)
			{
				info.AddValue("OperatingSystem", _OperatingSystem);
			}

			if (_ProcessorCount != default(int))
			{
				info.AddValue("ProcessorCount", _ProcessorCount);
			}

			if (_ProcessorName != string.Empty)
			{
				info.AddValue("ProcessorName", _ProcessorName);
			}

			// Written even when 0. Reading it back yields 0 either way, so the round trip gives
			// the same result.
			info.AddValue("Memory", _Memory);

			if (_GraphicCard != string.Empty)
			{
				info.AddValue("GraphicCard", _GraphicCard);
			}

			if (_NetworkCard != string.Empty)
			{
				info.AddValue("NetworkCard", _NetworkCard);
			}

			if (_Mainboard != string.Empty)
			{
				info.AddValue("Mainboard", _Mainboard);
			}

			if (_IsDeleted != default(bool))
			{
				info.AddValue("IsDeleted", _IsDeleted);
			}

			info.AddValue("EntityChanged", EntityChanged);

			GetCustomObjectData(info, context);
		}

		#endregion

		#endregion

		/// <summary>
		/// Nullable integer columns map DBNull to 0 and nullable string columns map it to an empty
		/// string. As in SystemSetting, any failed read keeps the field's previous value.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			try
			{
				// No DBNull check here. A NULL key fails the cast and the previous ID is kept.
				_SystemSpecID = (int)dr["SystemSpecID"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				_DeviceID = dr["DeviceID"] == DBNull.Value ? 0 : (int)dr["DeviceID"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				_HostID = dr["HostID"] == DBNull.Value ? 0 : (int)dr["HostID"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				_OperatingSystem = dr["OperatingSystem"] == DBNull.Value ? string.Empty : (string)dr["OperatingSystem"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				_ProcessorCount = dr["ProcessorCount"] == DBNull.Value ? 0 : (int)dr["ProcessorCount"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				_ProcessorName = dr["ProcessorName"] == DBNull.Value ? string.Empty : (string)dr["ProcessorName"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				// Unboxing requires the reader to return a long. An int-typed value fails the cast
				// and Memory keeps its previous value.
				_Memory = dr["Memory"] == DBNull.Value ? 0 : (long)dr["Memory"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				_GraphicCard = dr["GraphicCard"] == DBNull.Value ? string.Empty : (string)dr["GraphicCard"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				_NetworkCard = dr["NetworkCard"] == DBNull.Value ? string.Empty : (string)dr["NetworkCard"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				_Mainboard = dr["Mainboard"] == DBNull.Value ? string.Empty : (string)dr["Mainboard"];
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			try
			{
				// Convert.ToBoolean accepts bit or numeric values: DBNull gives false, 1 gives
				// true, 0 gives false.
				_IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]);
			}
			catch { /* ignore exceptions: some queries won't return this field */ }

			CustomLoadFromReader();
		}
		/// <summary>
		/// Only the stamps are reset, not the cached objects. The next Device or Host read asks
		/// CheckEntityChangedTime again starting from MinValue.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			_DeviceUpdatedTime = DateTime.MinValue;
			_HostUpdatedTime = DateTime.MinValue;

			ResetCustomRelatedRefreshTimes();
		}

		#region VALUES

		/// <summary>
		/// Same set-once rule as SystemSetting.ID: assignment succeeds only while the current ID is
		/// zero or negative.
		/// </summary>
		public override int ID
		{
			get { return _SystemSpecID; }
			set
			{
				if (_SystemSpecID <= 0) { _SystemSpecID = value; OnIdChanged(value); }
				else { throw new Teldalia.Common.Exceptions.InvalidRequestException(Teldalia.Common.Exceptions.SeverityLevel.Critical, Teldalia.Common.Exceptions.LoggingLevel.Production, "SystemSpec", "attempt to change ID value"); }
			}
		}

		public SystemSpec Clone()
		{
			return (SystemSpec)base.Clone();
		}

		#endregion

		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		/// <summary>
		/// Clears all eleven column flags plus EntityChanged.
		/// </summary>
		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_SystemSpecIDChanged = false;
			_DeviceIDChanged = false;
			_HostIDChanged = false;
			_OperatingSystemChanged = false;
			_ProcessorCountChanged = false;
			_ProcessorNameChanged = false;
			_MemoryChanged = false;
			_GraphicCardChanged = false;
			_NetworkCardChanged = false;
			_MainboardChanged = false;
			_IsDeletedChanged = false;
		}

		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int SystemSpecID
		{
			get { return _SystemSpecID; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_SystemSpecID != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("SystemSpecID", _SystemSpecID, value); }
					EntityChanged = true;

					_SystemSpecID = value;
					_SystemSpecIDChanged = true;
					OnPropertyChanged("SystemSpecID");
				}
			}
		}

		public bool SystemSpecIDChanged() { return _SystemSpecIDChanged; }

		/// <summary>
		/// The column is nullable but the property is int, so 0 stands for no device. The attribute
		/// declares no action on update and cascade on delete for the link to Device.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true,
			ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int DeviceID
		{
			get { return _DeviceID; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_DeviceID != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("DeviceID", _DeviceID, value); }
					EntityChanged = true;

					_DeviceID = value;
					_DeviceIDChanged = true;
					// Resetting the stamp makes the next Device read consult
					// CheckEntityChangedTime from MinValue rather than reuse the old device's
					// stamp.
					_DeviceUpdatedTime = DateTime.MinValue;

					// Only a zero ID drops the cached object. For any other new ID, the old Device
					// stays in _Device until the getter reloads it, and without a DataStore the
					// getter keeps returning it.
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
				// The stamp is checked through a copy and saved only after a reload, so a false
				// result leaves the stored stamp untouched.
				DateTime tempTime = _DeviceUpdatedTime;
				// Reloads only when a DataStore is attached, the ID is positive and the check
				// reports a change. Otherwise it returns whatever is cached, which is null after
				// DeviceID was set to 0.
				if (DataStore != null && _DeviceID > 0 && this.CheckEntityChangedTime<Device>(ref tempTime))
				{
					_Device = DataStore.FindEntityByID<Device>(_DeviceID);
					_DeviceUpdatedTime = tempTime;
				}
				return _Device;
			}
			set
			{
				// The object is stored before DeviceID is updated. A null value gives ID 0, whose
				// setter clears _Device again. Example: assigning a Device with ID 7 while
				// DeviceID is 3 stores it, sets DeviceID to 7, sets the flag and resets the stamp.
				_Device = value;
				DeviceID = value == null ? 0 : value.ID;
			}
		}

		/// <summary>
		/// Mirrors DeviceID: 0 means no host, and the attribute declares cascade on delete.
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true,
			ForeignType = typeof(Host), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int HostID
		{
			get { return _HostID; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_HostID != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("HostID", _HostID, value); }
					EntityChanged = true;

					_HostID = value;
					_HostIDChanged = true;
					// Same reason as for DeviceID: the next Host read rechecks from MinValue.
					_HostUpdatedTime = DateTime.MinValue;

					if (value == 0)
					{
						_Host = null;
					}
					OnPropertyChanged("HostID");
				}
			}
		}

		public bool HostIDChanged() { return _HostIDChanged; }

		[ForeignKey("HostID", typeof(Host))]
		public Host Host
		{
			get
			{
				// Same reload rule as the Device getter: a DataStore, a positive HostID and a
				// reported change are all required.
				DateTime tempTime = _HostUpdatedTime;
				if (DataStore != null && _HostID > 0 && this.CheckEntityChangedTime<Host>(ref tempTime))
				{
					_Host = DataStore.FindEntityByID<Host>(_HostID);
					_HostUpdatedTime = tempTime;
				}
				return _Host;
			}
			set
			{
				// Same order as the Device setter. A null value sets HostID to 0, which clears
				// _Host.
				_Host = value;
				HostID = value == null ? 0 : value.ID;
			}
		}

		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = MaxLengthOperatingSystem)]
		public string OperatingSystem
		{
			get { return _OperatingSystem; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_OperatingSystem != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("OperatingSystem", _OperatingSystem, value); }
					EntityChanged = true;

					_OperatingSystem = value;
					_OperatingSystemChanged = true;
					OnPropertyChanged("OperatingSystem");
				}
			}
		}

		public bool OperatingSystemChanged() { return _OperatingSystemChanged; }

		/// <summary>
		/// A NULL column loads as 0, so 0 and NULL cannot be told apart once loaded.
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int ProcessorCount
		{
			get { return _ProcessorCount; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_ProcessorCount != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("ProcessorCount", _ProcessorCount, value); }
					EntityChanged = true;

					_ProcessorCount = value;
					_ProcessorCountChanged = true;
					OnPropertyChanged("ProcessorCount");
				}
			}
		}

		public bool ProcessorCountChanged() { return _ProcessorCountChanged; }

		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = MaxLengthProcessorName)]
		public string ProcessorName
		{
			get { return _ProcessorName; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_ProcessorName != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("ProcessorName", _ProcessorName, value); }
					EntityChanged = true;

					_ProcessorName = value;
					_ProcessorNameChanged = true;
					OnPropertyChanged("ProcessorName");
				}
			}
		}

		public bool ProcessorNameChanged() { return _ProcessorNameChanged; }

		/// <summary>
		/// The BigInt column matches the long field, which LoadFromDataReader relies on when it
		/// unboxes.
		/// </summary>
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.BigInt, AllowNull = true)]
		public long Memory
		{
			get { return _Memory; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_Memory != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("Memory", _Memory, value); }
					EntityChanged = true;

					_Memory = value;
					_MemoryChanged = true;
					OnPropertyChanged("Memory");
				}
			}
		}

		public bool MemoryChanged() { return _MemoryChanged; }

		[DataColumn(ColIndex = 7, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = MaxLengthGraphicCard)]
		public string GraphicCard
		{
			get { return _GraphicCard; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_GraphicCard != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("GraphicCard", _GraphicCard, value); }
					EntityChanged = true;

					_GraphicCard = value;
					_GraphicCardChanged = true;
					OnPropertyChanged("GraphicCard");
				}
			}
		}

		public bool GraphicCardChanged() { return _GraphicCardChanged; }

		[DataColumn(ColIndex = 8, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = MaxLengthNetworkCard)]
		public string NetworkCard
		{
			get { return _NetworkCard; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_NetworkCard != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("NetworkCard", _NetworkCard, value); }
					EntityChanged = true;

					_NetworkCard = value;
					_NetworkCardChanged = true;
					OnPropertyChanged("NetworkCard");
				}
			}
		}

		public bool NetworkCardChanged() { return _NetworkCardChanged; }

		[DataColumn(ColIndex = 9, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = MaxLengthMainboard)]
		public string Mainboard
		{
			get { return _Mainboard; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_Mainboard != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("Mainboard", _Mainboard, value); }
					EntityChanged = true;

					_Mainboard = value;
					_MainboardChanged = true;
					OnPropertyChanged("Mainboard");
				}
			}
		}

		public bool MainboardChanged() { return _MainboardChanged; }

		/// <summary>
		/// The declared default matches the field's initial false, and the column is not nullable.
		/// Setting it only changes this value and its flags; nothing in this class removes
		/// anything.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 10, SqlDataType = SqlDbType.Bit, AllowNull = false)]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set
			{
				if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
				if (_IsDeleted != value)
				{
					if (IsTrackingFieldChanges) { TrackFieldValueChange("IsDeleted", _IsDeleted, value); }
					EntityChanged = true;

					_IsDeleted = value;
					_IsDeletedChanged = true;
					OnPropertyChanged("IsDeleted");
				}
			}
		}

		public bool IsDeletedChanged() { return _IsDeletedChanged; }

		/// <summary>
		/// Compares the eleven column values, using the foreign keys rather than the cached Device
		/// or Host objects. Returns false for null or for any object that is not a SystemSpec.
		/// Custom fields are compared only when includeCustomFields is true.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			SystemSpec compareTo = obj as SystemSpec;
			if (compareTo != null)
			{
				if ((this.SystemSpecID == compareTo.SystemSpecID) && (this.DeviceID == compareTo.DeviceID) && (this.HostID == compareTo.HostID) && (this.OperatingSystem == compareTo.OperatingSystem) && (this.ProcessorCount == compareTo.ProcessorCount) && (this.ProcessorName == compareTo.ProcessorName) && (this.Memory == compareTo.Memory) && (this.GraphicCard == compareTo.GraphicCard) && (this.NetworkCard == compareTo.NetworkCard) && (this.Mainboard == compareTo.Mainboard) && (this.IsDeleted == compareTo.IsDeleted))
				{ if (includeCustomFields == false) { return true; } else { return AreCustomFieldsEqual(obj); } }

				else { return false; }
			}
			else { return false; }
		}
	}
}
