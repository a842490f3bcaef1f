/*
 * Holds one MetadataDeviceModels row: its own key, a required link to a DeviceModel, two optional
 * DSI identifiers, default login name, password and port, and a protocol value. The row is loaded
 * from a data reader, set through guarded properties or restored by binary serialization. Each
 * setter refuses edits on a non-editable item, records old and new values when tracking is on, and
 * sets EntityChanged and a per-field flag before raising a notification. The DeviceModel object
 * and the MetadataDeviceModelSettings list are fetched lazily from the attached DataStore and
 * refetched only when the base change-time check reports newer data. Changing DeviceModelID resets
 * that object's timestamp. Tracking settings and a typed view of the protocol value are built on
 * demand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;

using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Metadata;

namespace Teldalia.Common.Entities
{
    #region MetadataDeviceModel Definition
    [Serializable]
    [TableName("MetadataDeviceModels")]
    public class MetadataDeviceModel : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "MetadataDeviceModel";
        
        override public EntityType EntityType
        {
            get { return EntityType.MetadataDeviceModel; }
        }

        /// <summary>
        /// Limits handed to the column attributes of DefaultLoginName and DefaultPassword; the
        /// setters do not check them.
        /// </summary>
        public const int MaxLengthDefaultLoginName = 20;
        public const int MaxLengthDefaultPassword = 64;

        #region Members
        #region Fields
        private int _MetadataDeviceModelID = 0;
        private bool _MetadataDeviceModelIDChanged = false;
        private int _DeviceModelID = 0;
        private bool _DeviceModelIDChanged = false;
        /// <summary>
        /// Cached related object, not serialized; it is filled from the store by the DeviceModel
        /// getter or assigned directly by its setter.
        /// </summary>
        [NonSerialized]
        private DeviceModel _DeviceModel = null;
        private int _DSIDeviceTypeID = 0;
        private bool _DSIDeviceTypeIDChanged = false;
        private int _DSIDeviceModelID = 0;
        private bool _DSIDeviceModelIDChanged = false;
        private string _DefaultLoginName = string.Empty;
        private bool _DefaultLoginNameChanged = false;
        private string _DefaultPassword = string.Empty;
        private bool _DefaultPasswordChanged = false;
        private int _DefaultPort = 0;
        private bool _DefaultPortChanged = false;
        private int _SupportProtocols = 0;
        private bool _SupportProtocolsChanged = false;
        #endregion
        #region Lists
        /// <summary>
        /// Time of the data the cached DeviceModel came from; DateTime.MinValue at start, after
        /// ResetRelatedRefreshTimes and after any DeviceModelID change.
        /// </summary>
        private DateTime _DeviceModelUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Left out of serialization; after deserialization the field initializer gives an empty
        /// list, with the timestamp below back at DateTime.MinValue.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<MetadataDeviceModelSetting> _MetadataDeviceModelSettings = new SortedBindingList<MetadataDeviceModelSetting>();
        private DateTime _MetadataDeviceModelSettingsUpdatedTime = DateTime.MinValue;
        #endregion
        #endregion

        #region Constructors
        public MetadataDeviceModel()
        {
            CustomConstructor();
        }
        /// <summary>
        /// Null nullable arguments become 0 through GetValueOrDefault, so a null port gives
        /// DefaultPort 0, the same value a DBNull column gives. Strings are stored as passed, and
        /// fields are set directly, so no change flags are raised.
        /// </summary>
        public MetadataDeviceModel(int __DeviceModelID, int? __DSIDeviceTypeID, int? __DSIDeviceModelID, string __DefaultLoginName, string __DefaultPassword, int? __DefaultPort, int? __SupportProtocols)
        {
            CustomConstructor();
            _DeviceModelID = __DeviceModelID;
            _DSIDeviceTypeID = __DSIDeviceTypeID.GetValueOrDefault();
            _DSIDeviceModelID = __DSIDeviceModelID.GetValueOrDefault();
            _DefaultLoginName = __DefaultLoginName;
            _DefaultPassword = __DefaultPassword;
            _DefaultPort = __DefaultPort.GetValueOrDefault();
            _SupportProtocols = __SupportProtocols.GetValueOrDefault();
        }
        #endregion

        #region Serialization
        public MetadataDeviceModel(SerializationInfo info, StreamingContext context)
        {
            // Entries are copied into a dictionary so each field is looked up by name; absent
            // names keep the initializer defaults.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            foreach (SerializationEntry se in info)
                dict[se.Name] = se.Value;

            // Each field has its own try, so one value that cannot be converted leaves that field
            // at its default without stopping the others.
            try
            {
                if (dict.ContainsKey("MetadataDeviceModelID"))
                {
                    _MetadataDeviceModelID = (int)Convert.ChangeType(dict["MetadataDeviceModelID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (dict.ContainsKey("DeviceModelID"))
                {
                    _DeviceModelID = (int)Convert.ChangeType(dict["DeviceModelID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (dict.ContainsKey("DSIDeviceTypeID"))
                {
                    _DSIDeviceTypeID = (int)Convert.ChangeType(dict["DSIDeviceTypeID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (dict.ContainsKey("DSIDeviceModelID"))
                {
                    _DSIDeviceModelID = (int)Convert.ChangeType(dict["DSIDeviceModelID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (dict.ContainsKey("DefaultLoginName"))
                {
                    _DefaultLoginName = (string)Convert.ChangeType(dict["DefaultLoginName"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (dict.ContainsKey("DefaultPassword"))
                {
                    _DefaultPassword = (string)Convert.ChangeType(dict["DefaultPassword"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (dict.ContainsKey("DefaultPort"))
                {
                    _DefaultPort = (int)Convert.ChangeType(dict["DefaultPort"], typeof(int));
                }
            }
            catch { }
            try 
            {
                if (dict.ContainsKey("SupportProtocols"))
                {
                    _SupportProtocols = (int)Convert.ChangeType(dict["SupportProtocols"], typeof(int));
                }
            }
            catch { }

            RestoreCustomObjectData(dict);
            // Clears all change flags after restoring, EntityChanged included, so EntityChanged is
            // read after it.
            ResetChangeFlags();
            // The key is present in data written by GetObjectData, which always adds it.
            EntityChanged = (bool)Convert.ChangeType(dict["EntityChanged"], typeof(bool));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only non-default values are written; on read the missing names leave 0 or
            // string.Empty, so a DefaultPort of 0 round-trips as 0. The cached DeviceModel and the
            // settings list are not written.
            if (_MetadataDeviceModelID != 0)
            {
                info.AddValue("MetadataDeviceModelID", _MetadataDeviceModelID);
            }
            if (_DeviceModelID != 0)
            {
                info.AddValue("DeviceModelID", _DeviceModelID);
            }
            if (_DSIDeviceTypeID != 0)
            {
                info.AddValue("DSIDeviceTypeID", _DSIDeviceTypeID);
            }
            if (_DSIDeviceModelID != 0)
            {
                info.AddValue("DSIDeviceModelID", _DSIDeviceModelID);
            }
            if (_DefaultLoginName != string.Empty)
            {
                info.AddValue("DefaultLoginName", _DefaultLoginName);
            }
            if (_DefaultPassword != string.Empty)
            {
                info.AddValue("DefaultPassword", _DefaultPassword);
            }
            if (_DefaultPort != 0)
            {
                info.AddValue("DefaultPort", _DefaultPort);
            }
            if (_SupportProtocols != 0)
            {
                info.AddValue("SupportProtocols", _SupportProtocols);
            }

            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }
        #endregion

        public override void LoadFromDataReader(IDataReader dr)
        {
            // The two required keys are cast directly; a missing column or a DBNull throws and is
            // swallowed, keeping the prior value.
            try { _MetadataDeviceModelID = (int)dr["MetadataDeviceModelID"]; } catch { }
            try { _DeviceModelID = (int)dr["DeviceModelID"]; } catch { }
            // Nullable columns map DBNull to 0 or string.Empty, so these fields never take null
            // from the reader.
            try { _DSIDeviceTypeID = dr["DSIDeviceTypeID"] == DBNull.Value ? 0 : (int)dr["DSIDeviceTypeID"]; } catch { }
            try { _DSIDeviceModelID = dr["DSIDeviceModelID"] == DBNull.Value ? 0 : (int)dr["DSIDeviceModelID"]; } catch { }
            try { _DefaultLoginName = dr["DefaultLoginName"] == DBNull.Value ? string.Empty : (string)dr["DefaultLoginName"]; } catch { }
            try { _DefaultPassword = dr["DefaultPassword"] == DBNull.Value ? string.Empty : (string)dr["DefaultPassword"]; } catch { }
            try { _DefaultPort = dr["DefaultPort"] == DBNull.Value ? 0 : (int)dr["DefaultPort"]; } catch { }
            try { _SupportProtocols = dr["SupportProtocols"] == DBNull.Value ? 0 : (int)dr["SupportProtocols"]; }
            catch { }
            // Runs after every column has been read, so the hook sees the loaded values.
            CustomLoadFromReader();
        }

        public override void ResetRelatedRefreshTimes()
        {
            // Only the DeviceModel timestamp is reset here; this method leaves the settings list
            // timestamp alone.
            _DeviceModelUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        public override int ID
        {
            get { return _MetadataDeviceModelID; }
            set 
            { 
                // Once-only assignment: setting 7 on a key of 0 succeeds and raises OnIdChanged;
                // any later set throws, even to 7.
                if (_MetadataDeviceModelID <= 0) 
                { 
                    _MetadataDeviceModelID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, EntityType.MetadataDeviceModel.ToString(), "attempt to change ID value");
                }
            }
        }

        /// <summary>
        /// Hides the base Clone with a typed version; the cast assumes the base returns a
        /// MetadataDeviceModel.
        /// </summary>
        public new MetadataDeviceModel Clone()
        {
            return (MetadataDeviceModel)base.Clone();
        }

        public override void ResetChangeFlags()
        {
            // This class's flags, EntityChanged among them, are cleared before the custom ones.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _MetadataDeviceModelIDChanged = false;
            _DeviceModelIDChanged = false;
            _DSIDeviceTypeIDChanged = false;
            _DSIDeviceModelIDChanged = false;
            _DefaultLoginNameChanged = false;
            _DefaultPasswordChanged = false;
            _DefaultPortChanged = false;
            _SupportProtocolsChanged = false;
        }

        #region Public Properties
        [DataColumn(0, SqlDbType.Int, false, true, true)]
        public int MetadataDeviceModelID
        {
            get { return _MetadataDeviceModelID; }
            set
            {
                // Unlike ID, this setter may replace a positive key and does not call OnIdChanged.
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_MetadataDeviceModelID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("MetadataDeviceModelID", _MetadataDeviceModelID, value); }
                    EntityChanged = true;
                    _MetadataDeviceModelID = value;
                    _MetadataDeviceModelIDChanged = true;
                    OnPropertyChanged("MetadataDeviceModelID");
                }
            }
        }

        /// <summary>
        /// Raised only by the MetadataDeviceModelID setter, not by ID, and cleared by
        /// ResetChangeFlags.
        /// </summary>
        public bool MetadataDeviceModelIDChanged()
		{
			return _MetadataDeviceModelIDChanged;
		}

        /// <summary>
        /// Declared non-null with DeviceModel as the foreign type, cascading on delete and taking
        /// no action on update.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(DeviceModel), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int DeviceModelID
        {
            get { return _DeviceModelID; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_DeviceModelID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("DeviceModelID", _DeviceModelID, value); }
                    EntityChanged = true;
                    _DeviceModelID = value;
                    _DeviceModelIDChanged = true;
                    // new DateTime() equals DateTime.MinValue, the initial timestamp, so the next
                    // DeviceModel read passes the reset time to the change check instead of the
                    // time of the old object.
                    _DeviceModelUpdatedTime = new DateTime();
                    // Only 0 clears the cached object at once; a nonzero change keeps the old
                    // object until the getter reloads it, which needs a DataStore.
                    if (value == 0)
                    {
                        _DeviceModel = null;
                    }
                    OnPropertyChanged("DeviceModelID");
                }
            }
        }

        /// <summary>
        /// Also raised when the DeviceModel setter assigns an object whose ID differs from the
        /// current one.
        /// </summary>
        public bool DeviceModelIDChanged()
		{
			return _DeviceModelIDChanged;
		}

        [ForeignKey("DeviceModelID", typeof(DeviceModel))]
        public DeviceModel DeviceModel
        {
            get
            {
                // The time goes by ref into a local and is stored back only after FindEntityByID
                // returns, so a throwing lookup leaves the old time.
                var trackedLastUpdatedTime = _DeviceModelUpdatedTime;
                // With no store or a key of 0 or less, the cached object, possibly null, is
                // returned unchanged.
                if (DataStore != null && _DeviceModelID > 0 && CheckEntityChangedTime<DeviceModel>(ref trackedLastUpdatedTime))
                {
                    _DeviceModel = DataStore.FindEntityByID<DeviceModel>(_DeviceModelID);
                    _DeviceModelUpdatedTime = trackedLastUpdatedTime;
                }
                return _DeviceModel;
            }
            set
            {
                // The object is cached first, then its ID goes through the DeviceModelID setter,
                // which applies the edit check, tracking and flags. Assigning null sets the ID to
                // 0, and that setter clears the cache again.
                _DeviceModel = value;
                DeviceModelID = value == null ? 0 : value.ID;
            }
        }

        /// <summary>
        /// A value of 0 stands for both a database NULL and a null constructor argument, and
        /// GetObjectData leaves it out.
        /// </summary>
        [DataColumn(2, SqlDbType.Int, true)]
        public int DSIDeviceTypeID
        {
            get { return _DSIDeviceTypeID; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_DSIDeviceTypeID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("DSIDeviceTypeID", _DSIDeviceTypeID, value); }
                    EntityChanged = true;
                    _DSIDeviceTypeID = value;
                    _DSIDeviceTypeIDChanged = true;
                    OnPropertyChanged("DSIDeviceTypeID");
                }
            }
        }

        public bool DSIDeviceTypeIDChanged()
		{
			return _DSIDeviceTypeIDChanged;
		}

        [DataColumn(3, SqlDbType.Int, true)]
        public int DSIDeviceModelID
        {
            get { return _DSIDeviceModelID; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_DSIDeviceModelID != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("DSIDeviceModelID", _DSIDeviceModelID, value); }
                    EntityChanged = true;
                    _DSIDeviceModelID = value;
                    _DSIDeviceModelIDChanged = true;
                    OnPropertyChanged("DSIDeviceModelID");
                }
            }
        }

        public bool DSIDeviceModelIDChanged()
		{
			return _DSIDeviceModelIDChanged;
		}

        [DataColumn(4, SqlDbType.NVarChar, true, MaxLengthDefaultLoginName)]
        public string DefaultLoginName
        {
            get { return _DefaultLoginName; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_DefaultLoginName != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("DefaultLoginName", _DefaultLoginName, value); }
                    EntityChanged = true;
                    _DefaultLoginName = value;
                    _DefaultLoginNameChanged = true;
                    OnPropertyChanged("DefaultLoginName");
                }
            }
        }

        public bool DefaultLoginNameChanged()
		{
			return _DefaultLoginNameChanged;
		}

        /// <summary>
        /// Declared as VarChar, unlike the NVarChar login name.
        /// </summary>
        [DataColumn(5, SqlDbType.VarChar, true, MaxLengthDefaultPassword)]
        public string DefaultPassword
        {
            get { return _DefaultPassword; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_DefaultPassword != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("DefaultPassword", _DefaultPassword, value); }
                    EntityChanged = true;
                    _DefaultPassword = value;
                    _DefaultPasswordChanged = true;
                    OnPropertyChanged("DefaultPassword");
                }
            }
        }

        public bool DefaultPasswordChanged()
		{
			return _DefaultPasswordChanged;
		}

        /// <summary>
        /// As with the DSI identifiers, 0 covers both an unset port and a database NULL.
        /// </summary>
        [DataColumn(6, SqlDbType.Int, true)]
        public int DefaultPort
        {
            get { return _DefaultPort; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_DefaultPort != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("DefaultPort", _DefaultPort, value); }
                    EntityChanged = true;
                    _DefaultPort = value;
                    _DefaultPortChanged = true;
                    OnPropertyChanged("DefaultPort");
                }
            }
        }

        public bool DefaultPortChanged()
		{
			return _DefaultPortChanged;
		}  

        /// <summary>
        /// Stored as a plain int; SupportProtocolsEnum gives the same value as a
        /// MetadataProtocolType.
        /// </summary>
        [DataColumn(7, SqlDbType.Int, true)]
        public int SupportProtocols
        {
            get { return _SupportProtocols; }
            set
            {
                if (!IsEditable) { throw new InvalidOperationException("Can't edit item."); }
                if (_SupportProtocols != value)
                {
                    if (IsTrackingFieldChanges) { TrackFieldValueChange("SupportProtocols",  _SupportProtocols, value); }
                    EntityChanged = true;
                    _SupportProtocols = value;
                    _SupportProtocolsChanged = true;
                    OnPropertyChanged("SupportProtocols");
                }
            }
        }

        public bool SupportProtocolsChanged()
		{
			return _SupportProtocolsChanged;
		}
        #endregion
        #region Lists
        [ForeignKey("MetadataDeviceModelID", typeof(MetadataDeviceModelSetting))]
        public SortedBindingList<MetadataDeviceModelSetting> MetadataDeviceModelSettings
        {
            get
            {
                // The timestamp goes through a local by ref and is written back only after the
                // filtered list is built.
                var trackedLastUpdatedTime = _MetadataDeviceModelSettingsUpdatedTime;
                // Without a store or a positive key, the current list is returned as is, empty
                // until first loaded or assigned.
                if (DataStore != null && _MetadataDeviceModelID > 0 && CheckEntityChangedTime<MetadataDeviceModelSetting>(ref trackedLastUpdatedTime))
                {
                    _MetadataDeviceModelSettings = DataStore.GetEntityList<MetadataDeviceModelSetting>().Filter(EntityField.MetadataDeviceModelSetting_MetadataDeviceModelID, _MetadataDeviceModelID);
                    _MetadataDeviceModelSettingsUpdatedTime = trackedLastUpdatedTime;
                }
                return _MetadataDeviceModelSettings;
            }
            // Replaces the list without touching the timestamp, so a later read may replace it
            // again after a positive change-time check.
            set { _MetadataDeviceModelSettings = value; }
        }
        #endregion

        #region Comparing
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            MetadataDeviceModel other = obj as MetadataDeviceModel;
            // Compares every stored column, DefaultPassword included, with ordinal string
            // equality; the cached DeviceModel and the settings list are not compared. A null or
            // another type gives false.
            if (other != null &&
                this.MetadataDeviceModelID == other.MetadataDeviceModelID &&
                this.DeviceModelID == other.DeviceModelID &&
                this.DSIDeviceTypeID == other.DSIDeviceTypeID &&
                this.DSIDeviceModelID == other.DSIDeviceModelID &&
                this.DefaultLoginName == other.DefaultLoginName &&
                this.DefaultPassword == other.DefaultPassword &&
                this.DefaultPort == other.DefaultPort &&
                this.SupportProtocols == other.SupportProtocols)
            {
                if (includeCustomFields) { return this.AreCustomFieldsEqual(obj); }
                return true;
            }
            else { return false; }
        }
        #endregion

        #region DataStore 
        /// <summary>
        /// Empty override: a change of store does not clear the cached DeviceModel or the settings
        /// list here.
        /// </summary>
        protected override void AfterDataStoreChanged()
        {

        }
        #endregion

        #region TrackingModelSettings
        /// <summary>
        /// Built fresh on every read through a short-lived settings manager, so the result is not
        /// cached. It returns null when no data store is attached. The store is passed with an
        /// as-cast, so a store that is not a TeldaliaDataStore arrives as null.
        /// </summary>
        public TrackingModelSetting TrackingModelSetting
        {
            get
            {
                if (DataStore == null) return null;
                TrackingModelSetting settings = null;
                using (var mgeMetadataDeviceModelSetting = new MetadataDeviceModelSettingsManager(DataStore as TeldaliaDataStore, this))
                {
                    settings = mgeMetadataDeviceModelSetting.TrackingModelSetting;
                }
                return settings;
            }            
        }

        /// <summary>
        /// Casts without checking, so an int with no named enum value comes back as that number.
        /// The setter goes through SupportProtocols, so the edit guard, tracking and flags apply.
        /// </summary>
        public MetadataProtocolType SupportProtocolsEnum
        {
            get { return (MetadataProtocolType)SupportProtocols; }
            set { SupportProtocols = (int)value; }
        }
        #endregion
    }
    #endregion
}
