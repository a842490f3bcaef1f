/*
 * Maps one row of the AuxiliaryDevices table to an entity that tracks its own edits and fetches
 * three related records on demand. Rows arrive through LoadFromDataReader or the serialization
 * constructor, and both write fields directly without setting any per-field change flag. Later
 * edits go through the property setters, which check IsEditable, record the old value when
 * tracking is on, and set EntityChanged, the matching flag and PropertyChanged. The three
 * foreign-key setters also reset the refresh time of their cached related object, so the matching
 * navigation getter next asks the DataStore whether to fetch it again by ID. GetObjectData and the
 * serialization constructor work as a pair: zero and empty values are left out when writing and
 * come back as the field defaults when reading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// AuxiliaryDevice business entity.
    /// </summary>
    [Serializable()]
    [TableName("AuxiliaryDevices")]
    public class AuxiliaryDevice : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "AuxiliaryDevice";

		public override EntityType EntityType
		{
			get { return EntityType.AuxiliaryDevice; }
		}

        /// <summary>
        /// These limits equal the FieldLength values on the matching DataColumn attributes (IP
        /// address 50, port 20, parity, stop bits and flow 10, description 30); the setters in this
        /// class do not compare lengths against them, so a longer string is stored here as given.
        /// </summary>
        public const int MaxLengthAuxiliaryDeviceIPAddress = 50;
        public const int MaxLengthAuxiliaryDevicePort = 20;
        public const int MaxLengthParity = 10;
        public const int MaxLengthStopBits = 10;
        public const int MaxLengthFlow = 10;
        public const int MaxLengthDescription = 30;

        /// <summary>
        /// Each mapped column has a backing field and a Changed flag. Only that column's property
        /// setter sets the flag and _ResetChangeFlags clears it; the constructors and
        /// LoadFromDataReader never set it.
        /// </summary>
        int _AuxiliaryDeviceID;
        bool _AuxiliaryDeviceIDChanged;

        int _ConnectionType;
        bool _ConnectionTypeChanged;

        /// <summary>
        /// String fields start as String.Empty rather than null. Deserialization depends on these
        /// initializers, because GetObjectData leaves empty strings out and an omitted entry then
        /// reads back as empty.
        /// </summary>
        string _AuxiliaryDeviceIPAddress = String.Empty;
        bool _AuxiliaryDeviceIPAddressChanged;

        string _AuxiliaryDevicePort = String.Empty;
        bool _AuxiliaryDevicePortChanged;

        int _BaudRate;
        bool _BaudRateChanged;

        int _DataBit;
        bool _DataBitChanged;

        string _Parity = String.Empty;
        bool _ParityChanged;

        string _StopBits = String.Empty;
        bool _StopBitsChanged;

        string _Flow = String.Empty;
        bool _FlowChanged;

        string _Description = String.Empty;
        bool _DescriptionChanged;

        int _DeviceModelID;
        bool _DeviceModelIDChanged;
        /// <summary>
        /// The cached related objects are NonSerialized and GetObjectData does not write them
        /// either. After deserialization each cache is null and its refresh time is MinValue, so
        /// the first navigation read starts its DataStore check from MinValue.
        /// </summary>
        [NonSerialized]
        DeviceModel _DeviceModel;
        /// <summary>
        /// Time of the last recorded fetch of _DeviceModel; MinValue means none. The DeviceModelID
        /// setter and ResetRelatedRefreshTimes set it back to MinValue.
        /// </summary>
        DateTime _DeviceModelUpdatedTime = DateTime.MinValue;

        int _ElectronicDisplayID;
        bool _ElectronicDisplayIDChanged;
        [NonSerialized]
        ElectronicDisplay _ElectronicDisplay;
        DateTime _ElectronicDisplayUpdatedTime = DateTime.MinValue;

        int _DeviceID;
        bool _DeviceIDChanged;
        [NonSerialized]
        Device _Device;
        DateTime _DeviceUpdatedTime = DateTime.MinValue;
        #region Constructors

        public AuxiliaryDevice() : base()
        {
            CustomConstructor();
        }

        /// <summary>
        /// CustomConstructor runs before the assignments, so if it sets any of these fields, the
        /// arguments overwrite it. Fields are written directly, so this raises no change flag,
        /// EntityChanged or PropertyChanged, and the ID is not among the parameters. A null int?
        /// becomes 0 (for example, a null __BaudRate gives BaudRate 0), while a null string
        /// argument is stored as null, not String.Empty.
        /// </summary>
        public AuxiliaryDevice(int? __ConnectionType, string __AuxiliaryDeviceIPAddress, string __AuxiliaryDevicePort, int? __BaudRate, int? __DataBit, string __Parity, string __StopBits, string __Flow, string __Description, int? __DeviceModelID, int? __ElectronicDisplayID, int? __DeviceID) : base()
        {
            CustomConstructor();
            _ConnectionType = (__ConnectionType != null ? __ConnectionType.Value : default(int));
            _AuxiliaryDeviceIPAddress = __AuxiliaryDeviceIPAddress;
            _AuxiliaryDevicePort = __AuxiliaryDevicePort;
            _BaudRate = (__BaudRate != null ? __BaudRate.Value : default(int));
            _DataBit = (__DataBit != null ? __DataBit.Value : default(int));
            _Parity = __Parity;
            _StopBits = __StopBits;
            _Flow = __Flow;
            _Description = __Description;
            _DeviceModelID = (__DeviceModelID != null ? __DeviceModelID.Value : default(int));
            _ElectronicDisplayID = (__ElectronicDisplayID != null ? __ElectronicDisplayID.Value : default(int));
            _DeviceID = (__DeviceID != null ? __DeviceID.Value : default(int));
        }

        #endregion

        #region Serialization Code

        /// <summary>
        /// Reads back what GetObjectData wrote. The entries are first copied into a dictionary so
        /// each field can be looked up by name. A missing key leaves the field at its initializer
        /// default, and a value that fails to convert is dropped by the empty catch, which also
        /// keeps the default.
        /// </summary>
        public AuxiliaryDevice(SerializationInfo info, StreamingContext context) : base()
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            { values[entry.Name] = entry.Value; }

            try { if (values.ContainsKey("AuxiliaryDeviceID")) _AuxiliaryDeviceID = Convert.ToInt32(values["AuxiliaryDeviceID"]); }
            catch { }
            try { if (values.ContainsKey("ConnectionType")) _ConnectionType = Convert.ToInt32(values["ConnectionType"]); }
            catch { }
            try { if (values.ContainsKey("AuxiliaryDeviceIPAddress")) _AuxiliaryDeviceIPAddress = (string)Convert.ChangeType(values["AuxiliaryDeviceIPAddress"], typeof(string)); }
            catch { }
            try { if (values.ContainsKey("AuxiliaryDevicePort")) _AuxiliaryDevicePort = (string)Convert.ChangeType(values["AuxiliaryDevicePort"], typeof(string)); }
            catch { }
            // Example: an entity with BaudRate 0 is written without a "BaudRate" entry, so
            // ContainsKey is false here and _BaudRate keeps its default 0, matching the value that
            // was written.
            try { if (values.ContainsKey("BaudRate")) _BaudRate = Convert.ToInt32(values["BaudRate"]); }
            catch { }
            try { if (values.ContainsKey("DataBit")) _DataBit = Convert.ToInt32(values["DataBit"]); }
            catch { }
            try { if (values.ContainsKey("Parity")) _Parity = (string)Convert.ChangeType(values["Parity"], typeof(string)); }
            catch { }
            try { if (values.ContainsKey("StopBits")) _StopBits = (string)Convert.ChangeType(values["StopBits"], typeof(string)); }
            catch { }
            try { if (values.ContainsKey("Flow")) _Flow = (string)Convert.ChangeType(values["Flow"], typeof(string)); }
            catch { }
            try { if (values.ContainsKey("Description")) _Description = (string)Convert.ChangeType(values["Description"], typeof(string)); }
            catch { }
            try { if (values.ContainsKey("DeviceModelID")) _DeviceModelID = Convert.ToInt32(values["DeviceModelID"]); }
            catch { }
            try { if (values.ContainsKey("ElectronicDisplayID")) _ElectronicDisplayID = Convert.ToInt32(values["ElectronicDisplayID"]); }
            catch { }
            try { if (values.ContainsKey("DeviceID")) _DeviceID = Convert.ToInt32(values["DeviceID"]); }
            catch { }
            // This line is not guarded like the fields above. GetObjectData always writes
            // "EntityChanged", and if it is absent the dictionary lookup throws
            // KeyNotFoundException and deserialization fails. It is set before
            // RestoreCustomObjectData runs.
            EntityChanged = Convert.ToBoolean(values["EntityChanged"]);

            // Receives the same dictionary, so any entries that GetCustomObjectData added when the
            // object was written are available here.
            RestoreCustomObjectData(values);

            // Change flags are cleared last, after the custom restore, so a freshly deserialized
            // object reports no per-field changes. ResetChangeFlags sets EntityChanged to false as
            // well, so the restored value is assigned again after this call.
            ResetChangeFlags();
            EntityChanged = Convert.ToBoolean(values["EntityChanged"]);
        }

        /// <summary>
        /// Writes only fields that differ from their defaults, plus EntityChanged, then passes the
        /// SerializationInfo to GetCustomObjectData for extra entries. Leaving out zeros and empty
        /// strings works because the reading constructor falls back to the same defaults.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_AuxiliaryDeviceID != 0) info.AddValue("AuxiliaryDeviceID", _AuxiliaryDeviceID);
            if (_ConnectionType != 0) info.AddValue("ConnectionType", _ConnectionType);
            if (_AuxiliaryDeviceIPAddress != string.Empty) info.AddValue("AuxiliaryDeviceIPAddress", _AuxiliaryDeviceIPAddress);
            if (_AuxiliaryDevicePort != string.Empty) info.AddValue("AuxiliaryDevicePort", _AuxiliaryDevicePort);
            if (_BaudRate != 0) info.AddValue("BaudRate", _BaudRate);
            if (_DataBit != 0) info.AddValue("DataBit", _DataBit);
            if (_Parity != string.Empty) info.AddValue("Parity", _Parity);
            if (_StopBits != string.Empty) info.AddValue("StopBits", _StopBits);
            if (_Flow != string.Empty) info.AddValue("Flow", _Flow);
            if (_Description != string.Empty) info.AddValue("Description", _Description);
            if (_DeviceModelID != 0) info.AddValue("DeviceModelID", _DeviceModelID);
            if (_ElectronicDisplayID != 0) info.AddValue("ElectronicDisplayID", _ElectronicDisplayID);
            if (_DeviceID != 0) info.AddValue("DeviceID", _DeviceID);
            // Written even when false, because the reading constructor requires this entry.
            info.AddValue("EntityChanged", EntityChanged);

            GetCustomObjectData(info, context);
        }

        #endregion

        /// <summary>
        /// Copies one data row into the fields without going through the setters. As a result,
        /// IsEditable is not checked and no change flag, tracking call or PropertyChanged is
        /// produced. Each column has its own try/catch: if a column is missing from the reader or
        /// holds an unexpected type, that field keeps its previous value and the next column is
        /// still read. This method itself does not touch the cached related objects or their
        /// refresh times.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            // There is no DBNull test here; a DBNull fails the unboxing cast, the exception is
            // swallowed, and _AuxiliaryDeviceID keeps its previous value. The attribute declares
            // this column as a non-null identity key.
            try { _AuxiliaryDeviceID = (int)dr["AuxiliaryDeviceID"]; }
            catch { }
            // For int columns, DBNull becomes 0, so a null ConnectionType and a stored 0 look the
            // same after loading. The unboxing cast needs an Int32 value; any other numeric type
            // throws and is swallowed.
            try { _ConnectionType = dr["ConnectionType"] == DBNull.Value ? default(int) : (int)dr["ConnectionType"]; }
            catch { }
            try { _AuxiliaryDeviceIPAddress = dr["AuxiliaryDeviceIPAddress"] == DBNull.Value ? String.Empty : (String)dr["AuxiliaryDeviceIPAddress"]; }
            catch { }
            try { _AuxiliaryDevicePort = dr["AuxiliaryDevicePort"] == DBNull.Value ? String.Empty : (String)dr["AuxiliaryDevicePort"]; }
            catch { }
            try { _BaudRate = dr["BaudRate"] == DBNull.Value ? default(int) : (int)dr["BaudRate"]; }
            catch { }
            try { _DataBit = dr["DataBit"] == DBNull.Value ? default(int) : (int)dr["DataBit"]; }
            catch { }
            try { _Parity = dr["Parity"] == DBNull.Value ? String.Empty : (String)dr["Parity"]; }
            catch { }
            try { _StopBits = dr["StopBits"] == DBNull.Value ? String.Empty : (String)dr["StopBits"]; }
            catch { }
            try { _Flow = dr["Flow"] == DBNull.Value ? String.Empty : (String)dr["Flow"]; }
            catch { }
            try { _Description = dr["Description"] == DBNull.Value ? String.Empty : (String)dr["Description"]; }
            catch { }
            try { _DeviceModelID = dr["DeviceModelID"] == DBNull.Value ? default(int) : (int)dr["DeviceModelID"]; }
            catch { }
            try { _ElectronicDisplayID = dr["ElectronicDisplayID"] == DBNull.Value ? default(int) : (int)dr["ElectronicDisplayID"]; }
            catch { }
            try { _DeviceID = dr["DeviceID"] == DBNull.Value ? default(int) : (int)dr["DeviceID"]; }
            catch { }

            CustomLoadFromReader();
        }

        /// <summary>
        /// Sets all three refresh times back to MinValue but does not clear the cached objects. The
        /// next read of DeviceModel, ElectronicDisplay or Device then passes MinValue to
        /// CheckEntityChangedTime instead of the last recorded fetch time.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _DeviceModelUpdatedTime = DateTime.MinValue;
            _ElectronicDisplayUpdatedTime = DateTime.MinValue;
            _DeviceUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// Gets and sets the ID
        /// </summary>
        public override int ID
        {
            get { return _AuxiliaryDeviceID; }
            set 
            {
                // Example: with ID 0, assigning 17 succeeds; a later assignment of 18 throws
                // InvalidRequestException because 17 is above 0. Only a positive value locks the
                // ID, so a current value of 0 or below can still be replaced. This setter skips
                // IsEditable, change tracking and the Changed flag, unlike the AuxiliaryDeviceID
                // property, which writes the same field.
                if (_AuxiliaryDeviceID > 0) // This is not reversible!
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "AuxiliaryDevice", "attempt to change ID value");
                _AuxiliaryDeviceID = value;
                this.OnIdChanged(value);
            }
        }

        /// <summary>
        /// Hides the base Clone with a typed return. The cast throws InvalidCastException unless
        /// base.Clone produces an AuxiliaryDevice.
        /// </summary>
        public new AuxiliaryDevice Clone()
        {
            return (AuxiliaryDevice)base.Clone();
        }

        public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            // Clearing EntityChanged together with every per-field flag marks the whole entity as
            // unmodified in one step.
            EntityChanged = false;
            _AuxiliaryDeviceIDChanged = false;
            _ConnectionTypeChanged = false;
            _AuxiliaryDeviceIPAddressChanged = false;
            _AuxiliaryDevicePortChanged = false;
            _BaudRateChanged = false;
            _DataBitChanged = false;
            _ParityChanged = false;
            _StopBitsChanged = false;
            _FlowChanged = false;
            _DescriptionChanged = false;
            _DeviceModelIDChanged = false;
            _ElectronicDisplayIDChanged = false;
            _DeviceIDChanged = false;
        }

        /// <summary>
        /// Non-null identity primary key at index 0; the column indexes 0 to 12 follow the field
        /// order used in LoadFromDataReader and GetObjectData.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int AuxiliaryDeviceID
        {
            get 
            { 
                return _AuxiliaryDeviceID; 
            }
            set 
            {
                // The editability check comes before the equality test, so on a non-editable
                // entity even assigning the current value throws InvalidOperationException. Every
                // column setter in this class uses the same order.
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // Assigning the current value does nothing: no flag, no tracking entry and no
                // PropertyChanged.
                if (_AuxiliaryDeviceID != value)
                {
                    // Called before the assignment, so it receives the old value along with the
                    // new one.
                    if (IsTrackingFieldChanges) TrackFieldValueChange("AuxiliaryDeviceID", _AuxiliaryDeviceID, value);
                    EntityChanged = true;
                    _AuxiliaryDeviceID = value;
                    _AuxiliaryDeviceIDChanged = true;
                    OnPropertyChanged("AuxiliaryDeviceID");
                }
            }
        }

        /// <summary>
        /// Returns true once the setter has changed this column and stays true until
        /// ResetChangeFlags; loading from a reader does not set it.
        /// </summary>
        public bool AuxiliaryDeviceIDChanged() { return _AuxiliaryDeviceIDChanged; }

        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int ConnectionType
        {
            get 
            { 
                return _ConnectionType; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ConnectionType != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("ConnectionType", _ConnectionType, value);
                    EntityChanged = true;
                    _ConnectionType = value;
                    _ConnectionTypeChanged = true;
                    OnPropertyChanged("ConnectionType");
                }
            }
        }

        public bool ConnectionTypeChanged() { return _ConnectionTypeChanged; }

        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength=50)]
        public string AuxiliaryDeviceIPAddress
        {
            get 
            { 
                return _AuxiliaryDeviceIPAddress; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // Strings compare by value, so a different string with the same characters changes
                // nothing. Null and an empty string count as different, so switching between them
                // is recorded as a change.
                if (_AuxiliaryDeviceIPAddress != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("AuxiliaryDeviceIPAddress", _AuxiliaryDeviceIPAddress, value);
                    EntityChanged = true;
                    _AuxiliaryDeviceIPAddress = value;
                    _AuxiliaryDeviceIPAddressChanged = true;
                    OnPropertyChanged("AuxiliaryDeviceIPAddress");
                }
            }
        }

        public bool AuxiliaryDeviceIPAddressChanged() { return _AuxiliaryDeviceIPAddressChanged; }

        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength=20)]
        public string AuxiliaryDevicePort
        {
            get 
            { 
                return _AuxiliaryDevicePort; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_AuxiliaryDevicePort != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("AuxiliaryDevicePort", _AuxiliaryDevicePort, value);
                    EntityChanged = true;
                    _AuxiliaryDevicePort = value;
                    _AuxiliaryDevicePortChanged = true;
                    OnPropertyChanged("AuxiliaryDevicePort");
                }
            }
        }

        public bool AuxiliaryDevicePortChanged() { return _AuxiliaryDevicePortChanged; }

        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int BaudRate
        {
            get 
            { 
                return _BaudRate; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_BaudRate != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("BaudRate", _BaudRate, value);
                    EntityChanged = true;
                    _BaudRate = value;
                    _BaudRateChanged = true;
                    OnPropertyChanged("BaudRate");
                }
            }
        }

        public bool BaudRateChanged() { return _BaudRateChanged; }

        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int DataBit
        {
            get 
            { 
                return _DataBit; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_DataBit != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("DataBit", _DataBit, value);
                    EntityChanged = true;
                    _DataBit = value;
                    _DataBitChanged = true;
                    OnPropertyChanged("DataBit");
                }
            }
        }

        public bool DataBitChanged() { return _DataBitChanged; }

        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength=10)]
        public string Parity
        {
            get 
            { 
                return _Parity; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_Parity != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("Parity", _Parity, value);
                    EntityChanged = true;
                    _Parity = value;
                    _ParityChanged = true;
                    OnPropertyChanged("Parity");
                }
            }
        }

        public bool ParityChanged() { return _ParityChanged; }

        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength=10)]
        public string StopBits
        {
            get 
            { 
                return _StopBits; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_StopBits != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("StopBits", _StopBits, value);
                    EntityChanged = true;
                    _StopBits = value;
                    _StopBitsChanged = true;
                    OnPropertyChanged("StopBits");
                }
            }
        }

        public bool StopBitsChanged() { return _StopBitsChanged; }

        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength=10)]
        public string Flow
        {
            get 
            { 
                return _Flow; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_Flow != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("Flow", _Flow, value);
                    EntityChanged = true;
                    _Flow = value;
                    _FlowChanged = true;
                    OnPropertyChanged("Flow");
                }
            }
        }

        public bool FlowChanged() { return _FlowChanged; }

        [DataColumn(ColIndex = 9, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength=30)]
        public string Description
        {
            get 
            { 
                return _Description; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_Description != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("Description", _Description, value);
                    EntityChanged = true;
                    _Description = value;
                    _DescriptionChanged = true;
                    OnPropertyChanged("Description");
                }
            }
        }

        public bool DescriptionChanged() { return _DescriptionChanged; }

        /// <summary>
        /// Only this foreign key declares OnDelete as Cascade; ElectronicDisplayID and DeviceID use
        /// NoAction for both update and delete.
        /// </summary>
        [DataColumn(ColIndex = 10, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType=typeof(DeviceModel), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int DeviceModelID
        {
            get 
            { 
                return _DeviceModelID; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_DeviceModelID != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("DeviceModelID", _DeviceModelID, value);
                    EntityChanged = true;
                    _DeviceModelID = value;
                    _DeviceModelIDChanged = true;
                    // Resetting the refresh time to MinValue makes the next DeviceModel read run
                    // its check again, instead of relying on the object cached for the old ID.
                    _DeviceModelUpdatedTime = DateTime.MinValue;
                    // For a nonzero ID, the old object stays cached until the getter replaces it.
                    // An ID of 0 clears it at once, because the getter never loads anything for an
                    // ID of 0 or less.
                    if (value == 0) _DeviceModel = null;
                    OnPropertyChanged("DeviceModelID");
                }
            }
        }

        public bool DeviceModelIDChanged() { return _DeviceModelIDChanged; }

        [ForeignKey("DeviceModelID", typeof(DeviceModel))]
        public DeviceModel DeviceModel
        {
            get 
            {
                // Example: after DeviceModelID is set to 5, the refresh time is MinValue. If a
                // DataStore is attached and CheckEntityChangedTime returns true, FindEntityByID
                // loads model 5 and checkTime, as that call left it, is stored. With no DataStore,
                // an ID of 0 or less, or a false check, the cached object is returned as is, and
                // it may be null.
                DateTime checkTime = _DeviceModelUpdatedTime;
                if ((DataStore != null) && (_DeviceModelID > 0) && (CheckEntityChangedTime<DeviceModel>(ref checkTime)))
                {
                    _DeviceModel = this.DataStore.FindEntityByID<DeviceModel>(_DeviceModelID);
                    _DeviceModelUpdatedTime = checkTime;
                }
                return _DeviceModel;
            }
            set 
            {
                // The object is cached before DeviceModelID is assigned. If its ID equals the
                // current one, the ID setter does nothing, so the object stays cached and its
                // refresh time is kept. With a different ID, the refresh time drops to MinValue,
                // so a later read may replace the assigned object with the one from the DataStore.
                // Assigning null sets the ID to 0, which also clears the cache.
                _DeviceModel = value;
                DeviceModelID = (value == null) ? 0 : value.ID;
            }
        }

        [DataColumn(ColIndex = 11, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType=typeof(ElectronicDisplay), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public int ElectronicDisplayID
        {
            get 
            { 
                return _ElectronicDisplayID; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ElectronicDisplayID != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("ElectronicDisplayID", _ElectronicDisplayID, value);
                    EntityChanged = true;
                    _ElectronicDisplayID = value;
                    _ElectronicDisplayIDChanged = true;
                    // Makes the next ElectronicDisplay read run its check again, just as
                    // DeviceModelID does for its own cache.
                    _ElectronicDisplayUpdatedTime = DateTime.MinValue;
                    if (value == 0) _ElectronicDisplay = null;
                    OnPropertyChanged("ElectronicDisplayID");
                }
            }
        }

        public bool ElectronicDisplayIDChanged() { return _ElectronicDisplayIDChanged; }

        [ForeignKey("ElectronicDisplayID", typeof(ElectronicDisplay))]
        public ElectronicDisplay ElectronicDisplay
        {
            get 
            {
                DateTime checkTime = _ElectronicDisplayUpdatedTime;
                if ((DataStore != null) && (_ElectronicDisplayID > 0) && (CheckEntityChangedTime<ElectronicDisplay>(ref checkTime)))
                {
                    _ElectronicDisplay = this.DataStore.FindEntityByID<ElectronicDisplay>(_ElectronicDisplayID);
                    _ElectronicDisplayUpdatedTime = checkTime;
                }
                return _ElectronicDisplay;
            }
            set 
            {
                _ElectronicDisplay = value;
                ElectronicDisplayID = (value == null) ? 0 : value.ID;
            }
        }

        [DataColumn(ColIndex = 12, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType=typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public int DeviceID
        {
            get 
            { 
                return _DeviceID; 
            }
            set 
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_DeviceID != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("DeviceID", _DeviceID, value);
                    EntityChanged = true;
                    _DeviceID = value;
                    _DeviceIDChanged = true;
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0) _Device = null;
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
                DateTime checkTime = _DeviceUpdatedTime;
                if ((DataStore != null) && (_DeviceID > 0) && (CheckEntityChangedTime<Device>(ref checkTime)))
                {
                    _Device = this.DataStore.FindEntityByID<Device>(_DeviceID);
                    _DeviceUpdatedTime = checkTime;
                }
                return _Device;
            }
            set 
            {
                _Device = value;
                DeviceID = (value == null) ? 0 : value.ID;
            }
        }


        /// <summary>
        /// Compare 'this' with another AuxiliaryDevice.
        /// </summary>
        /// <returns>true or false</returns>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // Any object that is not an AuxiliaryDevice, including null, compares as unequal.
            AuxiliaryDevice compareItem = obj as AuxiliaryDevice;
            if (compareItem != null)
            {
                // Compares the thirteen mapped column values through their properties. Cached
                // related objects, change flags and EntityChanged are not compared, and strings
                // compare by value, so null and empty differ.
                if( 
						AuxiliaryDeviceID == compareItem.AuxiliaryDeviceID &&
						ConnectionType == compareItem.ConnectionType &&
						AuxiliaryDeviceIPAddress == compareItem.AuxiliaryDeviceIPAddress &&
						AuxiliaryDevicePort == compareItem.AuxiliaryDevicePort &&
						BaudRate == compareItem.BaudRate &&
						DataBit == compareItem.DataBit &&
						Parity == compareItem.Parity &&
						StopBits == compareItem.StopBits &&
						Flow == compareItem.Flow &&
						Description == compareItem.Description &&
						DeviceModelID == compareItem.DeviceModelID &&
						ElectronicDisplayID == compareItem.ElectronicDisplayID &&
						DeviceID == compareItem.DeviceID
				)
                {
                    // Once all thirteen columns match, the result with includeCustomFields set is
                    // whatever AreCustomFieldsEqual returns; that method is passed the original
                    // obj, not the cast reference.
                    if (!includeCustomFields)
                        return true;
                    else
                        return AreCustomFieldsEqual(obj);
                }
                else
                    return false;
            }
            else
                return false;
        }
    }
}
