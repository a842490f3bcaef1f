/*
 * Holds one device-model row with five persisted columns (ID, device type, manufacturer, model
 * name, deleted flag) and a change flag per column, plus links to its device type, its
 * manufacturer and five child lists, each resolved when read. Values come in through the
 * constructors, LoadFromDataReader or the serialization constructor, and go out through
 * GetObjectData. Property setters mark EntityChanged, record the old value when tracking is on and
 * raise PropertyChanged. Related objects are fetched from DataStore on read and cached against a
 * timestamp; changing a foreign ID clears that timestamp so the next read asks again. The
 * tree-node members turn the model into a display label, with a special case for Onvif network
 * models.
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
	[TableName("DeviceModels")]
	public partial class DeviceModel : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
	{
	
		#region Member Variables

		public const string TypeName = "DeviceModel";
		/// <summary>
		/// Matches FieldLength 30 on the ModelName column; the ModelName setter does not check it,
		/// so callers must keep names within it.
		/// </summary>
		public const int MaxLengthModelName = 30;

		/// <summary>
		/// The getters pass these timestamps to CheckEntityChangedTime and store the time it
		/// returns. ResetRelatedRefreshTimes and the foreign-ID setters put them back to MinValue.
		/// </summary>
		private DateTime _DeviceTypeUpdatedTime = DateTime.MinValue;
		private DateTime _ManufacturerUpdatedTime = DateTime.MinValue;
		private int _DeviceModelID = 0;
		/// <summary>
		/// Each Changed flag is set by its property setter only when the value really changes, and
		/// is cleared only by ResetChangeFlags.
		/// </summary>
		private bool _DeviceModelIDChanged = false;
		private int _DeviceTypeID = 0;
		private bool _DeviceTypeIDChanged = false;
		/// <summary>
		/// Cached navigation object filled by the DeviceType getter; GetObjectData writes only the
		/// ID, never this object.
		/// </summary>
		[NonSerialized()] private DeviceType _DeviceType;
		private int _ManufacturerID = 0;
		private bool _ManufacturerIDChanged = false;
		[NonSerialized()] private Manufacturer _Manufacturer;
		private string _ModelName = String.Empty;
		private bool _ModelNameChanged = false;
		private bool _IsDeleted = false;
		private bool _IsDeletedChanged = false;
		/// <summary>
		/// Child lists start empty and are replaced as a whole by their getters once a DataStore
		/// and a positive ID exist; each has its own refresh timestamp beside it.
		/// </summary>
		[NonSerialized()] private SortedBindingList<AuxiliaryDevice> _AuxiliaryDevices = new SortedBindingList<AuxiliaryDevice>();
		private DateTime _AuxiliaryDevicesUpdatedTime = DateTime.MinValue;
		[NonSerialized()] private SortedBindingList<DeviceModelSetting> _DeviceModelSettings = new SortedBindingList<DeviceModelSetting>();
		private DateTime _DeviceModelSettingsUpdatedTime = DateTime.MinValue;
		[NonSerialized()] private SortedBindingList<Device> _Devices = new SortedBindingList<Device>();
		private DateTime _DevicesUpdatedTime = DateTime.MinValue;
		[NonSerialized()] private SortedBindingList<MetadataDeviceModel> _MetadataDeviceModels = new SortedBindingList<MetadataDeviceModel>();
		private DateTime _MetadataDeviceModelsUpdatedTime = DateTime.MinValue;
		[NonSerialized()] private SortedBindingList<NetworkDeviceModel> _NetworkDeviceModels = new SortedBindingList<NetworkDeviceModel>();
		private DateTime _NetworkDeviceModelsUpdatedTime = DateTime.MinValue;

		#endregion
		
		#region Constructors

		public DeviceModel() : base()
		{
			CustomConstructor();
		}

		/// <summary>
		/// Creates an unsaved model with ID 0, which the ID setter later accepts because it allows
		/// assignment only while the ID is 0 or less.
		/// </summary>
		public DeviceModel(int __DeviceTypeID, int? __ManufacturerID, string __ModelName) : this(
			0
			, __DeviceTypeID
			, __ManufacturerID
			, __ModelName
			)
		{
		}
		
		public DeviceModel(
			int __DeviceModelID
			, int __DeviceTypeID
			, int? __ManufacturerID
			, string __ModelName
			)
		{
			// CustomConstructor runs first, so the field assignments below override anything it
			// sets.
			CustomConstructor();
			_DeviceModelID = __DeviceModelID;
			_DeviceTypeID = __DeviceTypeID;
			// Null maps to 0. LoadFromDataReader uses the same value for DBNull, and the
			// Manufacturer getter treats 0 as nothing to look up.
			_ManufacturerID = __ManufacturerID.GetValueOrDefault();
			_ModelName = __ModelName;
		}
		
		#endregion

		#region Serialization

		/// <summary>
		/// A key that is missing leaves its field at the initializer default, which matches
		/// GetObjectData skipping 0, empty and false values. Each conversion has its own try block,
		/// so one bad entry does not stop the others.
		/// </summary>
		public DeviceModel(SerializationInfo info, StreamingContext context)
		{
			// For every public member variable, declared or otherwise, we will 
			// copy its field value into a Dictionary variable to iterate through
			// in the case statements
			Dictionary<string, object> ActualValues = new Dictionary<string, object>();
			SerializationEntry entry;
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while(enumerator.MoveNext())
			{
				entry = enumerator.Current;
				ActualValues[entry.Name] = entry.Value;
			}
			try
			{ 
				if (ActualValues.ContainsKey("DeviceModelID"))
					_DeviceModelID = (int) Convert.ChangeType(ActualValues["DeviceModelID"], typeof(int));
			}
			catch {}
			try
			{ 
				if (ActualValues.ContainsKey("DeviceTypeID"))
					_DeviceTypeID = (int) Convert.ChangeType(ActualValues["DeviceTypeID"], typeof(int));
			}
			catch {}
			try
			{ 
				if (ActualValues.ContainsKey("ManufacturerID"))
					_ManufacturerID = (int) Convert.ChangeType(ActualValues["ManufacturerID"], typeof(int));
			}
			catch {}
			try
			{ 
				if (ActualValues.ContainsKey("ModelName"))
					_ModelName = (string) Convert.ChangeType(ActualValues["ModelName"], typeof(string));
			}
			catch {}
			try
			{ 
				if (ActualValues.ContainsKey("IsDeleted"))
					_IsDeleted = (bool) Convert.ChangeType(ActualValues["IsDeleted"], typeof(bool));
			}
			catch {}
			// Unlike the fields above, EntityChanged is read without a key check, so the data must
			// contain it; GetObjectData always writes it.
			bool restoredEntityChanged = (bool) Convert.ChangeType(ActualValues["EntityChanged"], typeof(bool));
			// Set before RestoreCustomObjectData runs, and set again below because
			// ResetChangeFlags clears it.
			EntityChanged = restoredEntityChanged;
			RestoreCustomObjectData(ActualValues);
			// call ResetChangeFlags as per the documentation for
			//TeldaliaObjectStore.OnDeserializeObjectSuccess(TeldaliaBase sender)
			// to reset any potentially erroneous flags which will arise from
			// the deserialization process
			ResetChangeFlags();
			// ResetChangeFlags set EntityChanged to false, so the saved value is put back here
			// while the per-field flags stay cleared.
			EntityChanged = restoredEntityChanged;
		}

		/// <summary>
		/// Populates a <see cref="System.Runtime.Serialization.SerializationInfo"></see> with the data needed to serialize the target object.
		/// </summary>
		/// <param name="info">The System.Runtime.Serialization.SerializationInfo to populate with data.</param>
		/// <param name="context">The destination (see System.Runtime.Serialization.StreamingContext) for this serialization.</param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Default values (0, empty string, false) are not written. The deserializing
			// constructor then keeps its field defaults, so a round trip gives back the same
			// values.
			if (_DeviceModelID != 0)
                info.AddValue("DeviceModelID", _DeviceModelID);
			if (_DeviceTypeID != 0)
                info.AddValue("DeviceTypeID", _DeviceTypeID);
			if (_ManufacturerID != 0)
                info.AddValue("ManufacturerID", _ManufacturerID);
			if (_ModelName != String.Empty)
				info.AddValue("ModelName", _ModelName);
			if (_IsDeleted != false)
                info.AddValue("IsDeleted", _IsDeleted);
            // Written every time because the deserializing constructor reads it without a presence
            // check.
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
			// Each column is read in its own try block. A missing column or a value of another
			// type leaves that field unchanged and loading goes on, so one bad column does not
			// abort the row.
			try
			{ 
				_DeviceModelID = (int) dr["DeviceModelID"];
			}
			catch {}
			try
			{ 
				_DeviceTypeID = (int) dr["DeviceTypeID"];
			}
			catch {}
			try
			{ 
				// A NULL manufacturer column is stored as 0, the same as a null constructor
				// argument.
				_ManufacturerID = dr["ManufacturerID"] == DBNull.Value ? 0 : (int) dr["ManufacturerID"];
			}
			catch {}
			try
			{ 
				// A NULL ModelName fails the cast and keeps the previous value, which is
				// String.Empty on a new object.
				_ModelName = (string) dr["ModelName"];
			}
			catch {}
			try
			{ 
				// NULL reads as false; any other value goes through Convert.ToBoolean, so both a
				// bit and a 0/1 integer work.
				_IsDeleted = (dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]));
			}
			catch {}
			CustomLoadFromReader();
		}
		
		#endregion
		
		#region Related Methods

		/// <summary>
		/// Forgets when DeviceType and Manufacturer were last fetched; the five child-list
		/// timestamps are left as they are.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			_DeviceTypeUpdatedTime = DateTime.MinValue;
			_ManufacturerUpdatedTime = DateTime.MinValue;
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
				return EntityType.DeviceModel;
			}
		}

		public override int ID
		{
			get
			{
				return _DeviceModelID;
			}
			set
			{
				// The ID can be set only while it is 0 or negative. For example, a new model with
				// ID 0 can be given 5, but a later attempt to set 6 throws. Unlike the
				// DeviceModelID setter, this skips IsEditable, the change flags and
				// PropertyChanged, and calls OnIdChanged instead.
				if (_DeviceModelID <= 0)
				{
					_DeviceModelID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "DeviceModel", "attempt to change ID value");
				}
			}
		}

		public string DisplayName
		{
			get
			{
				// Manufacturer can resolve to null, for example when ManufacturerID is 0 or there
				// is no DataStore; the manufacturer name is then left empty.
				Manufacturer manufacturer = this.Manufacturer;
				string ManufacturerName = manufacturer != null ? manufacturer.Name : String.Empty;

				// The space is always added: manufacturer name Ax and ModelName M1 give "Ax M1",
				// and no manufacturer gives " M1".
				return ManufacturerName + " " + _ModelName;
			}
		}

		public DeviceTypeEnum DeviceTypeEnum
		{
			get
			{
				// A plain cast with no range check. An ID with no matching enum member yields an
				// unnamed value, which falls to the default branch in IsCamera and in DisplayText.
				return (DeviceTypeEnum) DeviceTypeID;
			}
			set
			{
				DeviceTypeID = (int) value;
			}
		}

		public bool IsCamera
		{
			get
			{
				// MovableDevice counts as a camera here, but DisplayText has no case for it, so it
				// is labelled there with its ModelName.
				switch (this.DeviceTypeEnum)
				{ 
					case DeviceTypeEnum.Camera:
					case DeviceTypeEnum.CameraWithPTZ:
					case DeviceTypeEnum.DomeCamera:
					case DeviceTypeEnum.DomeCameraWithPTZ:
					case DeviceTypeEnum.MovableDevice:

						return true;
					default:
						return false;
				}
			}
		}

		public bool IsNetworkDeviceModel
		{
			get
			{
				// Reads through the NetworkDeviceModels getter, so it may query DataStore. With no
				// DataStore or an ID of 0 it sees the cached list, which is empty on a new object.
				return NetworkDeviceModels.Count > 0;
			}
		}

		public NetworkDeviceModel NetworkDeviceModel
		{
			get
			{
				// Only the first entry is returned, even if the list holds several; null when the
				// list is empty.
				if (NetworkDeviceModels.Count > 0)
					return NetworkDeviceModels[0];
				return null;
			}
		}

		public MetadataDeviceModel MetadataDeviceModel
		{
			get
			{
				// Same rule as NetworkDeviceModel: the first entry, or null.
				if (MetadataDeviceModels.Count > 0)
					return MetadataDeviceModels[0];
				return null;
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
		public DeviceModel Clone()
		{
			// base.Clone returns the base type, so the cast gives callers the concrete type back.
			return (DeviceModel)base.Clone();
		}

		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			// Compares the five column values through their properties; a null argument or one of
			// another type is unequal. Custom fields are checked only when includeCustomFields is
			// true.
			DeviceModel other = obj as DeviceModel;
			if (other == null)
				return false;
			if (DeviceModelID != other.DeviceModelID
				|| DeviceTypeID != other.DeviceTypeID
				|| ManufacturerID != other.ManufacturerID
				|| ModelName != other.ModelName
				|| IsDeleted != other.IsDeleted)
				return false;
			return !includeCustomFields || AreCustomFieldsEqual(obj);
		}

		#endregion
		
		#region Private/Protected Methods

		public override void ResetChangeFlags()
		{
			// Clears the flags of the generated columns first, then the custom ones; the
			// deserializing constructor calls this after restoring values.
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			// EntityChanged is cleared too, which is why the deserializing constructor sets it
			// again afterwards.
			EntityChanged = false;
			_DeviceModelIDChanged = false;
			_DeviceTypeIDChanged = false;
			_ManufacturerIDChanged = false;
			_ModelNameChanged = false;
			_IsDeletedChanged = false;
		}
		
		#endregion

		#region Data Columns

		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true)]
		[SoftwareIdentity(100000)]
		public int DeviceModelID
		{
			get
			{
				return _DeviceModelID;
			}
			set
			{
				// Every column setter follows one pattern. It throws when the entity is not
				// editable and does nothing for an equal value (no flag, no event). Otherwise it
				// records the old value if tracking is on, marks the entity and the field as
				// changed, stores the value and raises PropertyChanged.
				if (IsEditable)
				{
					if (_DeviceModelID != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("DeviceModelID", _DeviceModelID, value);
						EntityChanged = true;
						_DeviceModelID = value;
						_DeviceModelIDChanged = true;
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

		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(DeviceType), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int DeviceTypeID
		{
			get
			{
				return _DeviceTypeID;
			}
			set
			{
				if (IsEditable)
				{
					if (_DeviceTypeID != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("DeviceTypeID", _DeviceTypeID, value);
						EntityChanged = true;
						_DeviceTypeID = value;
						_DeviceTypeIDChanged = true;
						
                        // Clearing the timestamp, and the cached object when the ID becomes 0,
                        // keeps the DeviceType getter from returning the object for the old ID.
                        // The getter never queries for an ID of 0, so the object would otherwise
                        // remain.
                        _DeviceTypeUpdatedTime = DateTime.MinValue; 
                        if (value == 0)
							_DeviceType = null;
							
						OnPropertyChanged("DeviceTypeID");
					}
				}
				else
				{
					throw new InvalidOperationException("Can't edit item.");
				}
			}
		}

		public bool DeviceTypeIDChanged()
		{
			return _DeviceTypeIDChanged;
		}

		[ForeignKey("DeviceTypeID", typeof(DeviceType))]
		public DeviceType DeviceType
		{
			get
			{
				// Works on a copy of the timestamp. CheckEntityChangedTime may update it through
				// ref, and the copy is stored only after the lookup, so the next read compares
				// against the time of the last fetch.
				DateTime ModifiedTime = _DeviceTypeUpdatedTime;
				if (DataStore != null && _DeviceTypeID > 0 && CheckEntityChangedTime<DeviceType>(ref ModifiedTime))
				{
					// Whatever FindEntityByID returns replaces the cached object.
					_DeviceType = DataStore.FindEntityByID<DeviceType>(_DeviceTypeID);
					_DeviceTypeUpdatedTime = ModifiedTime;
				}
				return _DeviceType;
			}
			set
			{
				// The object is cached before DeviceTypeID is set. That setter resets the
				// timestamp, so a later read may swap it for the DataStore copy. Null sets the ID
				// to 0.
				_DeviceType = value;
				DeviceTypeID = value == null ? 0 : value.ID;
			}
		}

		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Manufacturer), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int ManufacturerID
		{
			get
			{
				return _ManufacturerID;
			}
			set
			{
				if (IsEditable)
				{
					if (_ManufacturerID != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("ManufacturerID", _ManufacturerID, value);
						EntityChanged = true;
						_ManufacturerID = value;
						_ManufacturerIDChanged = true;
						
                        // Same invalidation as in DeviceTypeID, for the Manufacturer cache.
                        _ManufacturerUpdatedTime = DateTime.MinValue; 
                        if (value == 0)
							_Manufacturer = null;
							
						OnPropertyChanged("ManufacturerID");
					}
				}
				else
				{
					throw new InvalidOperationException("Can't edit item.");
				}
			}
		}

		public bool ManufacturerIDChanged()
		{
			return _ManufacturerIDChanged;
		}

		[ForeignKey("ManufacturerID", typeof(Manufacturer))]
		public Manufacturer Manufacturer
		{
			get
			{
				DateTime ModifiedTime = _ManufacturerUpdatedTime;
				// Same refresh rule as DeviceType. With ManufacturerID 0 there is no lookup, and
				// the getter returns whatever object is cached, or null if none was set.
				if (DataStore != null && _ManufacturerID > 0 && CheckEntityChangedTime<Manufacturer>(ref ModifiedTime))
				{
					_Manufacturer = DataStore.FindEntityByID<Manufacturer>(_ManufacturerID);
					_ManufacturerUpdatedTime = ModifiedTime;
				}
				return _Manufacturer;
			}
			set
			{
				_Manufacturer = value;
				// Null sets ManufacturerID to 0, which also drops the cached object.
				ManufacturerID = value == null ? 0 : value.ID;
			}
		}

		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 30)]
		[DefaultSortProperty()]
		public string ModelName
		{
			get
			{
				return _ModelName;
			}
			set
			{
				if (IsEditable)
				{
					if (_ModelName != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("ModelName", _ModelName, value);
						EntityChanged = true;
						_ModelName = value;
						_ModelNameChanged = true;
						OnPropertyChanged("ModelName");
					}
				}
				else
				{
					throw new InvalidOperationException("Can't edit item.");
				}
			}
		}

		public bool ModelNameChanged()
		{
			return _ModelNameChanged;
		}

		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Bit, AllowNull = false), DefaultValue(typeof(bool), "false")]
		public bool IsDeleted
		{
			get
			{
				return _IsDeleted;
			}
			set
			{
				if (IsEditable)
				{
					if (_IsDeleted != value)
					{
						if (IsTrackingFieldChanges) TrackFieldValueChange("IsDeleted", _IsDeleted, value);
						EntityChanged = true;
						_IsDeleted = value;
						_IsDeletedChanged = true;
						OnPropertyChanged("IsDeleted");
					}
				}
				else
				{
					throw new InvalidOperationException("Can't edit item.");
				}
			}
		}

		public bool IsDeletedChanged()
		{
			return _IsDeletedChanged;
		}

		#endregion
		
		#region Object Relationships

		[ForeignKey("DeviceModelID", typeof(AuxiliaryDevice))]
		public SortedBindingList<AuxiliaryDevice> AuxiliaryDevices
		{ 
			get
			{ 
				DateTime EntityUpdatedTime = _AuxiliaryDevicesUpdatedTime;
				// Reloads the list only with a DataStore and a saved, positive ID. Otherwise it
				// returns the cached list, which is the empty initial list unless the setter
				// assigned another. The reload filters the full AuxiliaryDevice list from
				// DataStore by this model's ID.
				if (DataStore != null && _DeviceModelID > 0 && CheckEntityChangedTime<AuxiliaryDevice>(ref EntityUpdatedTime))
				{
					_AuxiliaryDevices = DataStore.GetEntityList<AuxiliaryDevice>().Filter(EntityField.AuxiliaryDevice_DeviceModelID, _DeviceModelID);
					_AuxiliaryDevicesUpdatedTime = EntityUpdatedTime;
				}
				return _AuxiliaryDevices;
			}
			set
			{ 
				// Assigning does not touch the timestamp, so a later read may replace the assigned
				// list when CheckEntityChangedTime reports a change.
				_AuxiliaryDevices = value;
			}
		}

		[ForeignKey("DeviceModelID", typeof(DeviceModelSetting))]
		public SortedBindingList<DeviceModelSetting> DeviceModelSettings
		{ 
			get
			{ 
				DateTime EntityUpdatedTime = _DeviceModelSettingsUpdatedTime;
				// Same reload rule as AuxiliaryDevices, filtered on the DeviceModelID of the
				// settings.
				if (DataStore != null && _DeviceModelID > 0 && CheckEntityChangedTime<DeviceModelSetting>(ref EntityUpdatedTime))
				{
					_DeviceModelSettings = DataStore.GetEntityList<DeviceModelSetting>().Filter(EntityField.DeviceModelSetting_DeviceModelID, _DeviceModelID);
					_DeviceModelSettingsUpdatedTime = EntityUpdatedTime;
				}
				return _DeviceModelSettings;
			}
			set
			{ 
				_DeviceModelSettings = value;
			}
		}

		[ForeignKey("DeviceModelID", typeof(Device))]
		public SortedBindingList<Device> Devices
		{ 
			get
			{ 
				DateTime EntityUpdatedTime = _DevicesUpdatedTime;
				// Same reload rule as AuxiliaryDevices, filtered on the DeviceModelID of the
				// devices.
				if (DataStore != null && _DeviceModelID > 0 && CheckEntityChangedTime<Device>(ref EntityUpdatedTime))
				{
					_Devices = DataStore.GetEntityList<Device>().Filter(EntityField.Device_DeviceModelID, _DeviceModelID);
					_DevicesUpdatedTime = EntityUpdatedTime;
				}
				return _Devices;
			}
			set
			{ 
				_Devices = value;
			}
		}

		[ForeignKey("DeviceModelID", typeof(MetadataDeviceModel))]
		public SortedBindingList<MetadataDeviceModel> MetadataDeviceModels
		{ 
			get
			{ 
				DateTime EntityUpdatedTime = _MetadataDeviceModelsUpdatedTime;
				// Same reload rule as AuxiliaryDevices, filtered on the DeviceModelID of the
				// metadata models.
				if (DataStore != null && _DeviceModelID > 0 && CheckEntityChangedTime<MetadataDeviceModel>(ref EntityUpdatedTime))
				{
					_MetadataDeviceModels = DataStore.GetEntityList<MetadataDeviceModel>().Filter(EntityField.MetadataDeviceModel_DeviceModelID, _DeviceModelID);
					_MetadataDeviceModelsUpdatedTime = EntityUpdatedTime;
				}
				return _MetadataDeviceModels;
			}
			set
			{ 
				_MetadataDeviceModels = value;
			}
		}

		[ForeignKey("DeviceModelID", typeof(NetworkDeviceModel))]
		public SortedBindingList<NetworkDeviceModel> NetworkDeviceModels
		{ 
			get
			{ 
				DateTime EntityUpdatedTime = _NetworkDeviceModelsUpdatedTime;
				// Same reload rule as AuxiliaryDevices; IsNetworkDeviceModel, NetworkDeviceModel
				// and DisplayText all read through here.
				if (DataStore != null && _DeviceModelID > 0 && CheckEntityChangedTime<NetworkDeviceModel>(ref EntityUpdatedTime))
				{
					_NetworkDeviceModels = DataStore.GetEntityList<NetworkDeviceModel>().Filter(EntityField.NetworkDeviceModel_DeviceModelID, _DeviceModelID);
					_NetworkDeviceModelsUpdatedTime = EntityUpdatedTime;
				}
				return _NetworkDeviceModels;
			}
			set
			{ 
				_NetworkDeviceModels = value;
			}
		}

		#endregion

		#region ITeldaliaTreeNode Implementation
		public TeldaliaNodeType GetNodeType()
		{
			return TeldaliaNodeType.DeviceModel;
		}

		public TeldaliaNodeType GetImageType()
		{
			// Reuses the node type, so the image type and the node type always agree.
			return this.GetNodeType();
		}

		public string DisplayText
		{
			get
			{
				#region onvif re-display custom code
				// Network models skip the generic labels below and show ModelName. " (Onvif)" is
				// added only when the schema defines a software identity, the network model
				// carries the Onvif type and model constants, and this ID is at or above the start
				// of the software identity. For ModelName M1 that gives "M1 (Onvif)".
				if (this.NetworkDeviceModel != null)
				{
					EntitySchema deviceModelSchema = TeldaliaSchema.GetEntitySchema<DeviceModel>();
					if (deviceModelSchema != null && deviceModelSchema.IdentityColumnSchema.SoftwareIdentity != null
						&& this.NetworkDeviceModel.DSIDeviceTypeID == NetworkDeviceModel.OnVifDSIType
						&& this.NetworkDeviceModel.DSIDeviceModelID == NetworkDeviceModel.OnVifDSIModel
						&& ID >= deviceModelSchema.IdentityColumnSchema.SoftwareIdentity.Start)
					{
						return String.Format("{0} (Onvif)", this.ModelName);
					}
					else
						return this.ModelName;
				}
				#endregion

                // Models without a network entry and of the listed types show a localized generic
                // name from Resources instead of ModelName. MovableDevice and unlisted types fall
                // through to ModelName.
                switch (this.DeviceTypeEnum)
                {
                    case DeviceTypeEnum.Camera:
                    case DeviceTypeEnum.CameraWithPTZ:
                    case DeviceTypeEnum.DomeCamera:
                    case DeviceTypeEnum.DomeCameraWithPTZ:
                        return Resources.GenericCamera;
                    case DeviceTypeEnum.AudioIn:
                        return Resources.GenericMic;
                    case DeviceTypeEnum.AudioOut:
                        return Resources.GenericSpeaker;
                    case DeviceTypeEnum.Relay:
                        return Resources.GenericRelay;
                    case DeviceTypeEnum.Sensor:
                        return Resources.GenericSensor;
                }

                return this.ModelName;
			}
		}

		private SortedBindingList<ITeldaliaTreeNode> childNodes;
		public SortedBindingList<ITeldaliaTreeNode> ChildNodes
		{
			get
			{
				// Both branches return the field; it stays null until assigned, since nothing here
				// builds child nodes.
				if (childNodes != null)
					return this.childNodes;
				else
					return null;
			}
			set
			{
				this.childNodes = value;
			}
		}

		public ITeldaliaTreeNode ParentNode
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}
		#endregion
	}
}
