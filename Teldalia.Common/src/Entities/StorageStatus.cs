/*
 * Holds one storage-status record of a health check, mapped to the StorageStatuses table. It keeps
 * one field per column plus lazily loaded links to its health check, device, server and failure
 * rows. Values arrive through the constructors, binary deserialization or LoadFromDataReader.
 * Edits go through property setters that check IsEditable, set per-column change flags and
 * EntityChanged, and raise property notifications; ResetChangeFlags clears those flags, and the
 * deserialization constructor calls it so a restored object starts clean. HaveFailure combines
 * IsFailed with the unsaved FailUpdatedTime to decide whether a failure has lasted past a
 * threshold.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("StorageStatuses")]
    [LogTable]
    public class StorageStatus : TeldaliaBase, ISerializable, IHealthCheckStatus, IStorageStatus
    {
        public const string TypeName = "StorageStatus";

        #region Constructors
        // Custom constructor
        public StorageStatus()
        {
            // CustomConstructor runs here with every field still at its initializer.
            CustomConstructor();
        }

        public StorageStatus(int? __HealthCheckID, int? __DeviceID, int? __ServerID, StorageStatusType __StatusType, string __Path, string __Description, DateTime __DateTimeChecked, bool __IsFailed, int? __StatisticsPeriod)
        {
            // CustomConstructor runs before any assignment, so the values passed in overwrite
            // anything it sets on these fields.
            CustomConstructor();
            // A null ID becomes 0, the value the class treats as no link: the navigation getters
            // load nothing for 0, and GetObjectData leaves 0 out. Fields are written directly, so
            // there is no IsEditable check, change flag, tracking or notification.
            _HealthCheckID = __HealthCheckID == null ? 0 : (int)__HealthCheckID;
            _DeviceID = __DeviceID == null ? 0 : (int)__DeviceID;
            _ServerID = __ServerID == null ? 0 : (int)__ServerID;
            _StatusType = __StatusType;
            _Path = __Path;
            _Description = __Description;
            _DateTimeChecked = __DateTimeChecked;
            _IsFailed = __IsFailed;
            // A null period also becomes 0, the same value LoadFromDataReader uses for a database
            // null in this column.
            _StatisticsPeriod = __StatisticsPeriod == null ? 0 : (int)__StatisticsPeriod;
        }

        // Serialization constructor
        public StorageStatus(SerializationInfo info, StreamingContext context)
        {
            // Entries are copied into a dictionary so each field can be looked up by name. A key
            // missing from the stream leaves its field at the initializer, which matches
            // GetObjectData leaving out default values.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                dic[entry.Name] = entry.Value;
            }

            // Each field is restored in its own try block. An entry that cannot be converted
            // leaves only that field at its default, and the remaining fields still load.
            try
            {
                if (dic.ContainsKey("StorageStatusID"))
                    _StorageStatusID = (int)Convert.ChangeType(dic["StorageStatusID"], typeof(int));
            }
            catch { }

            try
            {
                if (dic.ContainsKey("HealthCheckID"))
                    _HealthCheckID = (int)Convert.ChangeType(dic["HealthCheckID"], typeof(int));
            }
            catch { }

            try
            {
                if (dic.ContainsKey("DeviceID"))
                    _DeviceID = (int)Convert.ChangeType(dic["DeviceID"], typeof(int));
            }
            catch { }

            try
            {
                if (dic.ContainsKey("ServerID"))
                    _ServerID = (int)Convert.ChangeType(dic["ServerID"], typeof(int));
            }
            catch { }

            try
            {
                if (dic.ContainsKey("StatusType"))
                    _StatusType = (StorageStatusType)Convert.ChangeType(dic["StatusType"], typeof(StorageStatusType));
            }
            catch { }

            try
            {
                if (dic.ContainsKey("Path"))
                    _Path = (string)Convert.ChangeType(dic["Path"], typeof(string));
            }
            catch { }

            try
            {
                if (dic.ContainsKey("Description"))
                    _Description = (string)Convert.ChangeType(dic["Description"], typeof(string));
            }
            catch { }

            try
            {
                if (dic.ContainsKey("DateTimeChecked"))
                    _DateTimeChecked = (DateTime)Convert.ChangeType(dic["DateTimeChecked"], typeof(DateTime));
            }
            catch { }

            try
            {
                if (dic.ContainsKey("IsFailed"))
                    _IsFailed = (bool)Convert.ChangeType(dic["IsFailed"], typeof(bool));
            }
            catch { }

            try
            {
                if (dic.ContainsKey("StatisticsPeriod"))
                    _StatisticsPeriod = (int)Convert.ChangeType(dic["StatisticsPeriod"], typeof(int));
            }
            catch { }

            // EntityChanged is read without a key check; GetObjectData writes it in every case, so
            // a stream it produced always has this entry.
            EntityChanged = (bool)Convert.ChangeType(dic["EntityChanged"], typeof(bool));
            // Custom fields are restored from the same dictionary after the column fields.
            // GetCustomObjectData writes them on the serializing side.
            RestoreCustomObjectData(dic);
            // Flags are reset after the restore, so a freshly deserialized object reports no field
            // as changed; EntityChanged is then set again from the value read from the stream.
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(dic["EntityChanged"], typeof(bool));
        }

        // Serialization function.
        public void GetObjectData(
            SerializationInfo info,
            StreamingContext context)
        {
            // Zero IDs, empty strings, false and a zero period are left out of the stream. The
            // deserialization constructor then keeps its initializers, which hold those same
            // values, so the round trip still gives equal fields. StatusType and DateTimeChecked
            // are written every time.
            if (_StorageStatusID != 0)
                info.AddValue("StorageStatusID", _StorageStatusID);

            if (_HealthCheckID != 0)
                info.AddValue("HealthCheckID", _HealthCheckID);

            if (_DeviceID != 0)
                info.AddValue("DeviceID", _DeviceID);

            if (_ServerID != 0)
                info.AddValue("ServerID", _ServerID);

            info.AddValue("StatusType", _StatusType);

            if (_Path != string.Empty)
                info.AddValue("Path", _Path);

            if (_Description != string.Empty)
                info.AddValue("Description", _Description);

            info.AddValue("DateTimeChecked", _DateTimeChecked);

            if (_IsFailed)
                info.AddValue("IsFailed", _IsFailed);

            if (_StatisticsPeriod != 0)
                info.AddValue("StatisticsPeriod", _StatisticsPeriod);

            // This entry must always be present, because the deserialization constructor reads it
            // without checking for the key.
            info.AddValue("EntityChanged", EntityChanged);
            // Custom fields are appended last; RestoreCustomObjectData reads them back from the
            // same entries.
            GetCustomObjectData(info, context);
        }
        #endregion

        #region Database Load
        // Load from database row
        public override void LoadFromDataReader(IDataReader dr)
        {
            // Each column is read in its own try block. A column missing from the reader, or
            // holding an unexpected type, leaves that field at its current value while the rest
            // still load.
            try 
            {
                // The primary key is cast without a DBNull test; its column is declared AllowNull
                // = false.
                _StorageStatusID = (int)dr["StorageStatusID"];
            }
            catch { }

            try 
            {
                // A database null maps to 0, so a missing link reads the same as one built with a
                // null ID.
                _HealthCheckID = dr["HealthCheckID"] == DBNull.Value ? 0 : (int)dr["HealthCheckID"];
            }
            catch { }

            try 
            {
                _DeviceID = dr["DeviceID"] == DBNull.Value ? 0 : (int)dr["DeviceID"];
            }
            catch { }

            try 
            {
                _ServerID = dr["ServerID"] == DBNull.Value ? 0 : (int)dr["ServerID"];
            }
            catch { }

            try 
            {
                // The column value is cast directly to StorageStatusType; the column is mapped as
                // Int.
                _StatusType = (StorageStatusType)dr["StatusType"];
            }
            catch { }

            try 
            {
                _Path = dr["Path"] == DBNull.Value ? string.Empty : (string)dr["Path"];
            }
            catch { }

            try 
            {
                _Description = dr["Description"] == DBNull.Value ? string.Empty : (string)dr["Description"];
            }
            catch { }

            try 
            {
                // Both a database null and SqlDateTime.MinValue become DateTime.MinValue, which
                // equals the field's initializer. Callers can therefore test a single value for an
                // unset check time.
                _DateTimeChecked = dr["DateTimeChecked"] == DBNull.Value || (DateTime)dr["DateTimeChecked"] == SqlDateTime.MinValue.Value ? DateTime.MinValue : (DateTime)dr["DateTimeChecked"];
            }
            catch { }

            try 
            {
                // Convert.ToBoolean accepts a bit column read as bool and also numeric values. For
                // example, 0 gives false and 1 or any other nonzero number gives true.
                _IsFailed = dr["IsFailed"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsFailed"]);
            }
            catch { }

            try 
            {
                _StatisticsPeriod = dr["StatisticsPeriod"] == DBNull.Value ? 0 : (int)dr["StatisticsPeriod"];
            }
            catch { }

            // Runs after every column is set, so custom load code can read the new values.
            CustomLoadFromReader();
        }
        #endregion

        #region Related Entity Properties
        public override void ResetRelatedRefreshTimes()
        {
            // Clearing these refresh times means the next HealthCheck, Device or Server read
            // passes DateTime.MinValue to CheckEntityChangedTime instead of the time of its last
            // load. The HealthCheckFailures refresh time is not part of this reset.
            _HealthCheckUpdatedTime = DateTime.MinValue;
            _DeviceUpdatedTime = DateTime.MinValue;
            _ServerUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

        #endregion

        #region Public properties
        public override EntityType EntityType
        {
            get
            {
                return EntityType.StorageStatus;
            }
        }

        public override int ID
        {
            get
            {
                return _StorageStatusID;
            }
            set
            {
                // The ID can be set only while it is 0 or negative, before the entity has a stored
                // identity. Example: an entity with ID 0 set to 42 succeeds and raises
                // OnIdChanged(42); setting it to 43 afterwards throws. This path sets no change
                // flag and does not touch EntityChanged.
                if (_StorageStatusID <= 0)
                {
                    _StorageStatusID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "StorageStatus",
                                                      "attempt to change ID value");
                }
            }
        }
        #endregion

        #region Clone
        public StorageStatus Clone()
        {
            // Casts the base copy so callers get a typed StorageStatus.
            return (StorageStatus)base.Clone();
        }
        #endregion

        #region Reset Change Flags
        public override void ResetChangeFlags()
        {
            // The column flags are cleared first, so ResetCustomChangeFlags runs last.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared together with the column flags, so after a reset the entity
            // reports no change until a setter runs again.
            EntityChanged = false;
            _StorageStatusIDChanged = false;
            _HealthCheckIDChanged = false;
            _DeviceIDChanged = false;
            _ServerIDChanged = false;
            _StatusTypeChanged = false;
            _PathChanged = false;
            _DescriptionChanged = false;
            _DateTimeCheckedChanged = false;
            _IsFailedChanged = false;
            _StatisticsPeriodChanged = false;
        }
        #endregion

        #region Fields
        /// <summary>
        /// Identity primary key. 0 means not yet saved: GetObjectData leaves it out, and
        /// HealthCheckFailures does no loading for it.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, IsPrimaryKey = true, IsIdentity = true, AllowNull = false)]
        public int StorageStatusID
        {
            get
            {
                return _StorageStatusID;
            }
            set
            {
                // Every column setter follows the same order. It refuses when the entity is not
                // editable and does nothing for an equal value, so no flag is set. It records the
                // old and new values before overwriting. Then it marks the entity and this column
                // changed and raises the notification last, so handlers see the new value.
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");
                if (_StorageStatusID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("StorageStatusID", _StorageStatusID, value);
                    EntityChanged = true;
                    _StorageStatusID = value;
                    _StorageStatusIDChanged = true;
                    OnPropertyChanged("StorageStatusID");
                }
            }
        }
        private int _StorageStatusID = new int();
        private bool _StorageStatusIDChanged = false;

        public bool StorageStatusIDChanged()
        {
            return _StorageStatusIDChanged;
        }

        /// <summary>
        /// The mapping declares cascade delete from HealthCheck, while the Device and Server links
        /// below use NoAction.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(HealthCheck), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int HealthCheckID
        {
            get
            {
                return _HealthCheckID;
            }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");
                if (_HealthCheckID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("HealthCheckID", _HealthCheckID, value);
                    EntityChanged = true;
                    _HealthCheckID = value;
                    _HealthCheckIDChanged = true;
                    // Clearing the refresh time lets the next HealthCheck read look up the row for
                    // the new ID. For 0 the cached object is dropped, because the getter never
                    // loads for an ID of 0 or less and would otherwise keep returning the old
                    // object.
                    _HealthCheckUpdatedTime = DateTime.MinValue;
                    if (value == 0) _HealthCheck = null;
                    OnPropertyChanged("HealthCheckID");
                }
            }
        }
        private int _HealthCheckID = new int();
        private bool _HealthCheckIDChanged = false;

        public bool HealthCheckIDChanged()
        {
            return _HealthCheckIDChanged;
        }

        [ForeignKey("HealthCheckID", typeof(HealthCheck))]
        public HealthCheck HealthCheck
        {
            get
            {
                DateTime tmpHealthCheckUpdatedTime = _HealthCheckUpdatedTime;
                // Loads only when a data store is attached, the ID is positive and
                // CheckEntityChangedTime reports a change against the time passed by reference.
                // The returned time is stored only after the lookup. In every other case the
                // cached object, which may be null, is returned.
                if (DataStore != null && _HealthCheckID > 0 && CheckEntityChangedTime<HealthCheck>(ref tmpHealthCheckUpdatedTime))
                {
                    _HealthCheck = DataStore.FindEntityByID<HealthCheck>(_HealthCheckID);
                    _HealthCheckUpdatedTime = tmpHealthCheckUpdatedTime;
                }
                return _HealthCheck;
            }
            set
            {
                // The object is cached before the ID setter runs. If the ID differs, that setter
                // clears the refresh time, so a later read may replace this object from the store.
                // A null value sets the ID to 0, which also drops the cache. The ID setter's
                // IsEditable check applies too, but only after the cache is already replaced.
                _HealthCheck = value;
                HealthCheckID = (value == null) ? 0 : value.ID;
            }
        }
        private DateTime _HealthCheckUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private HealthCheck _HealthCheck;

        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public int DeviceID
        {
            get
            {
                return _DeviceID;
            }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");
                if (_DeviceID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("DeviceID", _DeviceID, value);
                    EntityChanged = true;
                    _DeviceID = value;
                    _DeviceIDChanged = true;
                    // Same reset as HealthCheckID, so the next Device read can look up the device
                    // for the new ID.
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0) _Device = null;
                    OnPropertyChanged("DeviceID");
                }
            }
        }
        private int _DeviceID = new int();
        private bool _DeviceIDChanged = false;

        public bool DeviceIDChanged()
        {
            return _DeviceIDChanged;
        }

        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get
            {
                DateTime tmpDeviceUpdatedTime = _DeviceUpdatedTime;
                // Same lazy load rule as HealthCheck, keyed on DeviceID.
                if (DataStore != null && _DeviceID > 0 && CheckEntityChangedTime<Device>(ref tmpDeviceUpdatedTime))
                {
                    _Device = DataStore.FindEntityByID<Device>(_DeviceID);
                    _DeviceUpdatedTime = tmpDeviceUpdatedTime;
                }
                return _Device;
            }
            set
            {
                _Device = value;
                // Same ordering as the HealthCheck setter: the cache is replaced first, then the
                // ID setter runs.
                DeviceID = (value == null) ? 0 : value.ID;
            }
        }
        private DateTime _DeviceUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private Device _Device;

        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Server), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public int ServerID
        {
            get
            {
                return _ServerID;
            }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");
                if (_ServerID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ServerID", _ServerID, value);
                    EntityChanged = true;
                    _ServerID = value;
                    _ServerIDChanged = true;
                    // Same reset as HealthCheckID, so the next Server read can look up the server
                    // for the new ID.
                    _ServerUpdatedTime = DateTime.MinValue;
                    if (value == 0) _Server = null;
                    OnPropertyChanged("ServerID");
                }
            }
        }
        private int _ServerID = new int();
        private bool _ServerIDChanged = false;

        public bool ServerIDChanged()
        {
            return _ServerIDChanged;
        }

        [ForeignKey("ServerID", typeof(Server))]
        public Server Server
        {
            get
            {
                DateTime tmpServerUpdatedTime = _ServerUpdatedTime;
                // Same lazy load rule as HealthCheck, keyed on ServerID.
                if (DataStore != null && _ServerID > 0 && CheckEntityChangedTime<Server>(ref tmpServerUpdatedTime))
                {
                    _Server = DataStore.FindEntityByID<Server>(_ServerID);
                    _ServerUpdatedTime = tmpServerUpdatedTime;
                }
                return _Server;
            }
            set
            {
                _Server = value;
                // Same ordering as the HealthCheck setter: the cache is replaced first, then the
                // ID setter runs.
                ServerID = (value == null) ? 0 : value.ID;
            }
        }
        private DateTime _ServerUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private Server _Server;



        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public StorageStatusType StatusType
        {
            get
            {
                return _StatusType;
            }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");
                // Enum values compare by number, so assigning the current status sets no flag.
                if (_StatusType != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("StatusType", _StatusType, value);
                    EntityChanged = true;
                    _StatusType = value;
                    _StatusTypeChanged = true;
                    OnPropertyChanged("StatusType");
                }
            }
        }
        private StorageStatusType _StatusType = new StorageStatusType();
        private bool _StatusTypeChanged = false;

        public bool StatusTypeChanged()
        {
            return _StatusTypeChanged;
        }

        

        /// <summary>
        /// Width declared for the Path column mapping through FieldLength; Path is VarChar, while
        /// Description below is NVarChar.
        /// </summary>
        public const int MaxLengthPath = 50;
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.VarChar, FieldLength = StorageStatus.MaxLengthPath, AllowNull = true)]
        public string Path
        {
            get
            {
                return _Path;
            }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");
                // Strings compare by value, so assigning an equal string sets no flag.
                if (_Path != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Path", _Path, value);
                    EntityChanged = true;
                    _Path = value;
                    _PathChanged = true;
                    OnPropertyChanged("Path");
                }
            }
        }
        private string _Path = string.Empty;
        private bool _PathChanged = false;

        public bool PathChanged()
        {
            return _PathChanged;
        }

        /// <summary>
        /// Width declared for the Description column mapping through FieldLength.
        /// </summary>
        public const int MaxLengthDescription = 128;
        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.NVarChar, FieldLength = StorageStatus.MaxLengthDescription, AllowNull = true)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");
                if (_Description != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Description", _Description, value);
                    EntityChanged = true;
                    _Description = value;
                    _DescriptionChanged = true;
                    OnPropertyChanged("Description");
                }
            }
        }
        private string _Description = string.Empty;
        private bool _DescriptionChanged = false;

        public bool DescriptionChanged()
        {
            return _DescriptionChanged;
        }

        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.DateTime, AllowNull = false)]
        public DateTime DateTimeChecked
        {
            get
            {
                return _DateTimeChecked;
            }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");
                // Equality here is on DateTime ticks alone; two times differing only in Kind count
                // as equal.
                if (_DateTimeChecked != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("DateTimeChecked", _DateTimeChecked, value);
                    EntityChanged = true;
                    _DateTimeChecked = value;
                    _DateTimeCheckedChanged = true;
                    OnPropertyChanged("DateTimeChecked");
                }
            }
        }
        /// <summary>
        /// A default DateTime equals DateTime.MinValue, the same value LoadFromDataReader uses for
        /// a null or minimum check time.
        /// </summary>
        private DateTime _DateTimeChecked = new DateTime();
        private bool _DateTimeCheckedChanged = false;

        public bool DateTimeCheckedChanged()
        {
            return _DateTimeCheckedChanged;
        }

        /// <summary>
        /// False is the default; GetObjectData leaves IsFailed out when it is false.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        public bool IsFailed
        {
            get
            {
                return _IsFailed;
            }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");
                if (_IsFailed != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsFailed", _IsFailed, value);
                    EntityChanged = true;
                    _IsFailed = value;
                    _IsFailedChanged = true;
                    OnPropertyChanged("IsFailed");
                }
            }
        }
        private bool _IsFailed = new bool();
        private bool _IsFailedChanged = false;

        public bool IsFailedChanged()
        {
            return _IsFailedChanged;
        }

        /// <summary>
        /// The column allows null while the property is int, so null is held as 0 both when loading
        /// and in the constructor.
        /// </summary>
        [DataColumn(ColIndex = 9, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int StatisticsPeriod
        {
            get
            {
                return _StatisticsPeriod;
            }
            set
            {
                if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");
                if (_StatisticsPeriod != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("StatisticsPeriod", _StatisticsPeriod, value);
                    EntityChanged = true;
                    _StatisticsPeriod = value;
                    _StatisticsPeriodChanged = true;
                    OnPropertyChanged("StatisticsPeriod");
                }
            }
        }
        private int _StatisticsPeriod = new int();
        private bool _StatisticsPeriodChanged = false;

        public bool StatisticsPeriodChanged()
        {
            return _StatisticsPeriodChanged;
        }
        #endregion

        #region Comparison
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            if (obj is StorageStatus)
            {
                StorageStatus compare = obj as StorageStatus;
                // All ten mapped columns must match, the ID included. Two unsaved entities with ID
                // 0 and equal values therefore compare equal. A null obj, or one of another type,
                // fails the type test and returns false.
                if (StorageStatusID == compare.StorageStatusID && HealthCheckID == compare.HealthCheckID && DeviceID == compare.DeviceID && ServerID == compare.ServerID && StatusType == compare.StatusType && Path == compare.Path && Description == compare.Description && DateTimeChecked == compare.DateTimeChecked && IsFailed == compare.IsFailed && StatisticsPeriod == compare.StatisticsPeriod)
                {
                    // Custom fields are compared only when the caller asks for them.
                    if (!includeCustomFields)
                    {
                        return true;
                    }
                    return AreCustomFieldsEqual(obj);
                }
            }
            return false;
        }
        #endregion


        /// <summary>
        /// The current time is taken as UTC, so the result is meaningful only when FailUpdatedTime
        /// holds a UTC time.
        /// </summary>
        public bool HaveFailure(TimeSpan threshold)
        {
            return HaveFailure(DateTime.UtcNow, threshold);
        }

        public bool HaveFailure(DateTime checkTime, TimeSpan threshold)
        {
            // A status that is not marked failed never reports a failure, whatever FailUpdatedTime
            // holds.
            if (!IsFailed)
            {
                return false;
            }
            // A failure with no recorded FailUpdatedTime is not reported, even with a zero
            // threshold.
            if (_FailUpdateTime == DateTime.MinValue)
            {
                return false;
            }
            // A zero threshold reports any recorded failure at once, with no elapsed time needed.
            if (threshold == TimeSpan.Zero)
            {
                return true;
            }
            // Elapsed time must exceed the threshold strictly. Example: failure at 10:00 and
            // threshold 3 minutes; a check at 10:05 gives 5 > 3, true; a check at 10:03 gives 3 >
            // 3, false.
            return checkTime - _FailUpdateTime > threshold;
        }

        public void AddFailure(DateTime time)
        {
            // The new failure carries only its time. It goes into the list returned by
            // HealthCheckFailures, whose getter may first reload that list from the store for a
            // saved entity.
            HealthCheckFailure f = new HealthCheckFailure();
            f.DateTimeFailure = time;
            HealthCheckFailures.Add(f);
        }


        #region Custom Fields
        /// <summary>
        /// A custom property, not a mapped column. Its setter skips the IsEditable check,
        /// EntityChanged and change flags, and only records value tracking. HaveFailure measures
        /// elapsed failure time from it.
        /// </summary>
        [CustomEntityProperty]
        public DateTime FailUpdatedTime
        {
            get
            {
                return _FailUpdateTime;
            }
            set
            {
                if (value != _FailUpdateTime)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FailUpdateTime", _FailUpdateTime, value);
                    _FailUpdateTime = value;
                }
            }
        }
        [NonSerialized]
        private System.DateTime _FailUpdateTime;
        #endregion
        #region Custom Reset Methods
        public override void ResetAllCustomFields()
        {
            // MinValue means no failure time recorded, which makes HaveFailure return false.
            _FailUpdateTime = DateTime.MinValue;
        }
        #endregion

        [ForeignKey("StorageStatusID", typeof(HealthCheckFailure))]
        public SortedBindingList<HealthCheckFailure> HealthCheckFailures
        {
            get
            {
                DateTime tmpHealthCheckFailuresUpdatedTime = _HealthCheckFailuresUpdatedTime;
                // Loads only for a saved entity with a data store attached, taking the store's
                // full HealthCheckFailure list and keeping entries whose StorageStatusID matches
                // this ID. An unsaved entity keeps its in-memory list.
                if (DataStore != null && _StorageStatusID > 0 && CheckEntityChangedTime<HealthCheckFailure>(ref tmpHealthCheckFailuresUpdatedTime))
                {
                    _HealthCheckFailures = DataStore.GetEntityList<HealthCheckFailure>().Filter(EntityField.HealthCheckFailure_StorageStatusID, _StorageStatusID);
                    _HealthCheckFailuresUpdatedTime = tmpHealthCheckFailuresUpdatedTime;
                }
                return _HealthCheckFailures;
            }
            set
            {
                _HealthCheckFailures = value;
            }
        }
        [NonSerialized]
        private SortedBindingList<HealthCheckFailure> _HealthCheckFailures = new SortedBindingList<HealthCheckFailure>();
        [NonSerialized]
        private DateTime _HealthCheckFailuresUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// IStorageStatus members: StoragePath returns Path, and the others return fixed values of
        /// zero space, ready drive, no error message and unknown drive type.
        /// </summary>
        public string StoragePath { get { return Path; } }
        public long RecordedSpace { get { return 0; } }
        public long MaxRecordingSpace { get { return 0; } }
        public bool IsDriveReady { get { return true; } }
        public string LastDiskIOErrorMessage { get { return string.Empty; } }
        public DriveType DriveType
        {
            get
            {
                return DriveType.Unknown;
            }
        }
    }
}
