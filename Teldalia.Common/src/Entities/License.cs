/*
 * Holds one license row of the Licenses table: the key string, a system key, an optional server
 * reference, the license type, the time it was added and a deleted flag. Like the other entities,
 * it loads from a data reader or serialized data and tracks edits through setters that raise
 * per-field flags, EntityChanged and PropertyChanged. Two custom properties carry trial details
 * outside the table columns. Capacity turns the license key into an ILicenseCapacity object,
 * chosen first by license type and then by the key's first character, and keeps it until the key
 * changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Reflection;
using System.Runtime.Serialization;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Interfaces;
using Teldalia.Common.UnmanagedLibraries;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Summary description for License.
    /// </summary>
    [Serializable()]
    [TableName("Licenses")]
    public class License : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const String TypeName = "License";
        /// <summary>
        /// Used as the width of the SystemKey column in its DataColumn attribute.
        /// </summary>
        public const int MaxLengthSystemKey = 255;

        #region constructors

        public License() : base()
        {
            CustomConstructor();
        }

        #region constructor with ntext fields having min length .. or do not allow null

        /// <summary>
        /// GetValueOrDefault turns a null ServerID into 0 and a null LicenseType into the enum's
        /// zero value. The values go straight into the fields, so no change flags or events result.
        /// </summary>
        public License(String __LicenseKey, String __SystemKey, Nullable<Int32> __ServerID, Nullable<LicenseType> __LicenseType) : base()
        {
            CustomConstructor();
            _LicenseKey = __LicenseKey;
            _SystemKey = __SystemKey;
            _ServerID = __ServerID.GetValueOrDefault();
            _LicenseType = __LicenseType.GetValueOrDefault();
        }

        #endregion

        /// <summary>
        /// Copies the entries into a dictionary for lookup by name. Each field is restored only if
        /// its entry is present and convertible; otherwise it keeps its initializer value, such as
        /// string.Empty for the keys or 0 for ServerID.
        /// </summary>
        public License(SerializationInfo info, StreamingContext context) : base()
        {
            System.Collections.Generic.Dictionary<String, object> serializedValues = new System.Collections.Generic.Dictionary<string, object>();
            SerializationInfoEnumerator numerator = info.GetEnumerator();
            while (numerator.MoveNext())
            {
                SerializationEntry e = numerator.Current;
                serializedValues[e.Name] = e.Value;
            }
            try
            {
                if (serializedValues.ContainsKey("LicenseID"))
                {
                    _LicenseID = (Int32)(Convert.ChangeType(serializedValues["LicenseID"], typeof(Int32)));
                }
            }
            catch
            {
            }
            try
            {
                if (serializedValues.ContainsKey("LicenseKey"))
                {
                    _LicenseKey = (String)(Convert.ChangeType(serializedValues["LicenseKey"], typeof(String)));
                }
            }
            catch
            {
            }
            try
            {
                if (serializedValues.ContainsKey("SystemKey"))
                {
                    _SystemKey = (String)(Convert.ChangeType(serializedValues["SystemKey"], typeof(String)));
                }
            }
            catch
            {
            }
            try
            {
                if (serializedValues.ContainsKey("ServerID"))
                {
                    _ServerID = (Int32)(Convert.ChangeType(serializedValues["ServerID"], typeof(Int32)));
                }
            }
            catch
            {
            }
            try
            {
                if (serializedValues.ContainsKey("LicenseType"))
                {
                    _LicenseType = (LicenseType)(Convert.ChangeType(serializedValues["LicenseType"], typeof(LicenseType)));
                }
            }
            catch
            {
            }
            try
            {
                if (serializedValues.ContainsKey("DateTimeAdded"))
                {
                    _DateTimeAdded = (DateTime)(Convert.ChangeType(serializedValues["DateTimeAdded"], typeof(DateTime)));
                }
            }
            catch
            {
            }
            try
            {
                if (serializedValues.ContainsKey("IsDeleted"))
                {
                    _IsDeleted = (Boolean)(Convert.ChangeType(serializedValues["IsDeleted"], typeof(Boolean)));
                }
            }
            catch
            {
            }
            RestoreCustomObjectData(serializedValues);
            // Custom data is restored before the flags are cleared. EntityChanged is then set from
            // the serialized value, so it reflects the sender's state while every per-field flag
            // stays false.
            ResetChangeFlags();
            // This entry has no presence check and must exist; GetObjectData always writes it.
            EntityChanged = (Boolean)(Convert.ChangeType(serializedValues["EntityChanged"], typeof(Boolean)));
        }

        /// <summary>
        /// Skips a zero ID, empty keys, a zero ServerID and a false IsDeleted, which the
        /// deserializing constructor restores as defaults. LicenseType, DateTimeAdded and
        /// EntityChanged are always written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_LicenseID != 0) info.AddValue("LicenseID", _LicenseID);
            if (_LicenseKey != string.Empty) info.AddValue("LicenseKey", _LicenseKey);
            if (_SystemKey != string.Empty) info.AddValue("SystemKey", _SystemKey);
            if (_ServerID != 0) info.AddValue("ServerID", _ServerID);
            info.AddValue("LicenseType", _LicenseType);
            info.AddValue("DateTimeAdded", _DateTimeAdded);
            if (_IsDeleted != false) info.AddValue("IsDeleted", _IsDeleted);
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        #region LoadFromDataReader
        /// <summary>
        /// Each column is read in its own try, so one failing cast leaves only that field
        /// unchanged. Nullable columns map DBNull to defaults: ServerID to 0, LicenseType to
        /// TRIUMi, DateTimeAdded to DateTime.MinValue and IsDeleted to false.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _LicenseID = (Int32)dr["LicenseID"];
            }
            catch
            {
            }
            try
            {
                _LicenseKey = (String)dr["LicenseKey"];
            }
            catch
            {
            }
            try
            {
                _SystemKey = (String)dr["SystemKey"];
            }
            catch
            {
            }
            try
            {
                _ServerID = (Convert.IsDBNull(dr["ServerID"])) ? 0 : (Int32)dr["ServerID"];
            }
            catch
            {
            }
            try
            {
                _LicenseType = Convert.IsDBNull(dr["LicenseType"]) ? LicenseType.TRIUMi : (LicenseType)dr["LicenseType"];
            }
            catch
            {
            }
            try
            {
                // Both DBNull and SqlDateTime.MinValue become DateTime.MinValue, so either empty
                // form compares equal to MinValue in code. Any other date is kept as read.
                _DateTimeAdded = (Convert.IsDBNull(dr["DateTimeAdded"])) ?
                    System.DateTime.MinValue :
                    (DateTime)dr["DateTimeAdded"] == (DateTime)SqlDateTime.MinValue ? System.DateTime.MinValue : (DateTime)dr["DateTimeAdded"];
            }
            catch
            {
            }
            try
            {
                // Convert.ToBoolean accepts a bit column delivered as a bool or as a number, where
                // any nonzero number means true.
                _IsDeleted = Convert.IsDBNull(dr["IsDeleted"]) ? false : Convert.ToBoolean(dr["IsDeleted"]);
            }
            catch
            {
            }

            CustomLoadFromReader();
        }
        #endregion

        #endregion

        #region ResetRelatedRefreshTimes
        /// <summary>
        /// Clears the Server refresh time so the next Server read passes MinValue to the
        /// change-time check.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _ServerUpdatedTime = System.DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }
        #endregion

        #region EntityType

        public override EntityType EntityType
        {
            get
            {
                return EntityType.License;
            }
        }

        #endregion

        #region Id

        /// <summary>
        /// Set-once rule as in LayoutTile: it assigns only while the current ID is 0 or negative
        /// and ignores IsEditable, tracking and events. Any later set throws
        /// InvalidRequestException.
        /// </summary>
        public override int ID
        {
            get
            {
                return _LicenseID;
            }
            set
            {
                if (_LicenseID <= 0)
                {
                    _LicenseID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production,
                        "License", "attempt to change ID value");
                }
            }
        }

        #endregion

        #region Clone

        /// <summary>
        /// Hides the base Clone to return a typed copy; the cast relies on the base producing a
        /// License.
        /// </summary>
        public new License Clone()
        {
            return (License)base.Clone();
        }

        #endregion

        /// <summary>
        /// Clears the entity-wide and per-field flags first, then the custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        void _ResetChangeFlags()
        {
            EntityChanged = false;
            _LicenseIDChanged = false;
            _LicenseKeyChanged = false;
            _SystemKeyChanged = false;
            _ServerIDChanged = false;
            _LicenseTypeChanged = false;
            _DateTimeAddedChanged = false;
            _IsDeletedChanged = false;
        }

        #region fields

        int _LicenseID;
        bool _LicenseIDChanged;
        String _LicenseKey = string.Empty;
        bool _LicenseKeyChanged;
        String _SystemKey = string.Empty;
        bool _SystemKeyChanged;
        int _ServerID;
        bool _ServerIDChanged;
        /// <summary>
        /// Cached Server, excluded from serialization and reloaded on demand by the Server getter.
        /// </summary>
        [NonSerialized]
        Server _Server;
        System.DateTime _ServerUpdatedTime = System.DateTime.MinValue;
        LicenseType _LicenseType;
        bool _LicenseTypeChanged;
        System.DateTime _DateTimeAdded;
        bool _DateTimeAddedChanged;
        bool _IsDeleted;
        bool _IsDeletedChanged;
        /// <summary>
        /// Capacity object built from LicenseKey by the Capacity property. It is excluded from
        /// serialization, so a deserialized license builds it again on first use.
        /// </summary>
        [NonSerialized]
        ILicenseCapacity _LicenseCapacity;

        #endregion

        #region properties

        #region LicenseID

        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public Int32 LicenseID
        {
            get
            {
                return _LicenseID;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_LicenseID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("LicenseID", _LicenseID, value);
                    }
                    EntityChanged = true;
                    _LicenseID = value;
                    _LicenseIDChanged = true;

                    OnPropertyChanged("LicenseID");
                }
            }
        }

        public bool LicenseIDChanged()
        {
            return _LicenseIDChanged;
        }

        #endregion LicenseID

        #region LicenseKey

        /// <summary>
        /// Its first character selects the capacity class in CreateLicenseCapacity, and changing it
        /// makes Capacity rebuild.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = false)]
        public String LicenseKey
        {
            get
            {
                return _LicenseKey;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_LicenseKey != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("LicenseKey", _LicenseKey, value);
                    }
                    EntityChanged = true;
                    _LicenseKey = value;
                    _LicenseKeyChanged = true;

                    OnPropertyChanged("LicenseKey");
                }
            }
        }

        public bool LicenseKeyChanged()
        {
            return _LicenseKeyChanged;
        }

        #endregion LicenseKey

        #region SystemKey

        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength= MaxLengthSystemKey)]
        public String SystemKey
        {
            get
            {
                return _SystemKey;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_SystemKey != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SystemKey", _SystemKey, value);
                    }
                    EntityChanged = true;
                    _SystemKey = value;
                    _SystemKeyChanged = true;

                    OnPropertyChanged("SystemKey");
                }
            }
        }

        public bool SystemKeyChanged()
        {
            return _SystemKeyChanged;
        }

        #endregion SystemKey

        #region ServerID

        /// <summary>
        /// Nullable foreign key to Server, held as 0 in memory when the column is DBNull.
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Server),
            OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public Int32 ServerID
        {
            get
            {
                return _ServerID;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_ServerID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ServerID", _ServerID, value);
                    }
                    EntityChanged = true;
                    _ServerID = value;
                    _ServerIDChanged = true;

                    // A new key invalidates the cached Server by clearing its refresh time; for 0
                    // the cached object is dropped as well.
                    _ServerUpdatedTime = System.DateTime.MinValue;
                    if (value == 0)
                    {
                        _Server = null;
                    }
                    OnPropertyChanged("ServerID");
                }
            }
        }

        public bool ServerIDChanged()
        {
            return _ServerIDChanged;
        }

        [ForeignKey("ServerID", typeof(Server))]
        public Server Server
        {
            get
            {
                DateTime refreshTime = _ServerUpdatedTime;
                // Reloads only when there is a data store, the key is positive and the change-time
                // check, which may advance the time passed by reference, returns true.
                if ((DataStore != null) && (_ServerID > 0) && this.CheckEntityChangedTime<Server>(ref refreshTime))
                {
                    _Server = DataStore.FindEntityByID<Server>(_ServerID);
                    _ServerUpdatedTime = refreshTime;
                }
                return _Server;
            }
            set
            {
                // The object is stored first; a null value sets ServerID to 0, which also clears
                // the cache.
                _Server = value;
                ServerID = (value == null) ? 0 : value.ID;
            }
        }

        #endregion ServerID

        #region LicenseType

        /// <summary>
        /// Nullable column, loaded as TRIUMi when DBNull. CreateLicenseCapacity checks this type
        /// before it looks at the key.
        /// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public LicenseType LicenseType
        {
            get
            {
                return _LicenseType;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_LicenseType != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("LicenseType", _LicenseType, value);
                    }
                    EntityChanged = true;
                    _LicenseType = value;
                    _LicenseTypeChanged = true;

                    OnPropertyChanged("LicenseType");
                }
            }
        }

        public bool LicenseTypeChanged()
        {
            return _LicenseTypeChanged;
        }

        #endregion LicenseType
	
        #region DateTimeAdded

        /// <summary>
        /// The column attribute declares IsReadOnly; in memory the setter still flags edits like
        /// any other field.
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.DateTime, AllowNull = false, IsReadOnly = true)]
        public System.DateTime DateTimeAdded
        {
            get
            {
                return _DateTimeAdded;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_DateTimeAdded != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DateTimeAdded", _DateTimeAdded, value);
                    }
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

        #endregion DateTimeAdded

        #region IsDeleted

        /// <summary>
        /// Defaults to false, and GetObjectData writes it only when it is true.
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        [DefaultValue(typeof(Boolean), "false")]
        public Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_IsDeleted != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    }
                    EntityChanged = true;
                    _IsDeleted = value;
                    _IsDeletedChanged = true;

                    OnPropertyChanged("IsDeleted");
                }
            }
        }

        public bool IsDeletedChanged()
        {
            return _IsDeletedChanged;
        }

        #endregion IsDeleted

        #endregion

        #region OtherMethods

        /// <summary>
        /// Compares all seven columns of another License, with the keys compared as string values
        /// and DateTimeAdded compared exactly to the tick. The trial properties are not part of
        /// this check; custom fields go through AreCustomFieldsEqual only when includeCustomFields
        /// is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            License params_obj = (obj as License);

            if (params_obj != null)
            {
                if (LicenseID == params_obj.LicenseID &&
                    LicenseKey == params_obj.LicenseKey &&
                    SystemKey == params_obj.SystemKey &&
                    ServerID == params_obj.ServerID &&
                    LicenseType == params_obj.LicenseType &&
                    DateTimeAdded == params_obj.DateTimeAdded &&
                    IsDeleted == params_obj.IsDeleted)
                {

                    if (!includeCustomFields)
                    {
                        return true;
                    }

                    return AreCustomFieldsEqual(obj);
                }
                return false;
            }

            return false;
        }
        #endregion

        #region CustomEntityProperty

        /// <summary>
        /// IsTrialPeriod compares this value with DateTime.UtcNow, so it is treated as UTC.
        /// MinValue means no trial date is set.
        /// </summary>
        DateTime _TrialEndDate = System.DateTime.MinValue;
        [CustomEntityProperty]
        public DateTime TrialEndDate
        {
            get
            {
                return _TrialEndDate;
            }
            // Custom properties skip the IsEditable check, EntityChanged, a changed flag and
            // PropertyChanged; they only record the change while tracking is on.
            set
            {
                if (_TrialEndDate != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("TrialEndDate", _TrialEndDate, value);
                    }
                    _TrialEndDate = value;
                }
            }
        }

        /// <summary>
        /// Returns MinValue unchanged, so the no-date value is not shifted by the local offset; any
        /// other date is converted to local time.
        /// </summary>
        public DateTime TrialLocalEndDate
        {
            get
            {
                if (this.TrialEndDate == DateTime.MinValue)
                {
                    return this.TrialEndDate;
                }
                else
                {
                return this.TrialEndDate.ToLocalTime();
                }
            }
        }

        /// <summary>
        /// Day count as given by callers; nothing in this class computes it from TrialEndDate.
        /// </summary>
        int _RemainingTrialDays;
        [CustomEntityProperty]
        public int RemainingTrialDays
        {
            get
            {
                return _RemainingTrialDays;
            }
            set
            {
                if (_RemainingTrialDays != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("RemainingTrialDays", _RemainingTrialDays, value);
                    }
                    _RemainingTrialDays = value;
                }
            }
        }

        /// <summary>
        /// Resets both trial values through their fields, bypassing the setters, so no change is
        /// tracked.
        /// </summary>
        public override void ResetAllCustomFields()
        {
            _TrialEndDate = System.DateTime.MinValue;
            _RemainingTrialDays = 0;
        }

        #endregion

        #region Helper Properties

        /// <summary>
        /// True only while the end date is later than the current UTC time, so an unset MinValue
        /// date gives false.
        /// </summary>
        public bool IsTrialPeriod
        {
            get
            {
                if (TrialEndDate > DateTime.UtcNow)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Reads Server twice, and each read can reload it from DataStore. A missing server gives
        /// an empty string; ServerIP below behaves the same way.
        /// </summary>
        public string ServerName
        {
            get
            {
                if (this.Server == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.Server.ServerName;
                }
            }
        }

        public string ServerIP
        {
            get
            {
                if (this.Server == null)
                {
                    return string.Empty;
                }
                else
                {
                    return this.Server.IP;
                }
            }
        }

        /// <summary>
        /// Built lazily and rebuilt whenever the cached object's LicenseKey no longer matches, so
        /// an edit to LicenseKey is picked up on the next read. A null result leaves the cache
        /// empty, so every read with an empty or unrecognised key tries again.
        /// </summary>
        public ILicenseCapacity Capacity
        {
            get
            {
                if (_LicenseCapacity == null)
                {
                    _LicenseCapacity = CreateLicenseCapacity();
                }
                else if (_LicenseCapacity.LicenseKey != this.LicenseKey)
                {
                    _LicenseCapacity = CreateLicenseCapacity();
                }
                return _LicenseCapacity;
            }
        }

        #endregion

        #region Private Methods

        private ILicenseCapacity CreateLicenseCapacity()
        {
            // A null or empty key gives no capacity, and no character is indexed.
            if (string.IsNullOrEmpty(LicenseKey))
            {
                return null;
            }

            // This check must come before the key is parsed, because UDP keys start with the number 1
            switch (LicenseType)
            {
                case LicenseType.UDPVCAPCOpen:
                    return new UDPVCALicenseCapacity(this);
                default:
                    break;
            }

            // The first character's code is cast to LicenseKinds; for example, a key starting with
            // 'A' gives kind value 65.
            LicenseKinds licenseKinds = (LicenseKinds)this.LicenseKey[0];
            switch (licenseKinds)
            {
                // Code 0, a leading NUL character, yields no capacity.
                case 0:
                    {
                        break;
                    }
                // This kind maps explicitly to GeneralLicenseCapacity rather than through the name
                // lookup below.
                case LicenseKinds.OldGeneral:
                    {
                        return new GeneralLicenseCapacity(this);
                    }
                default:
                    {
                        // Other kinds are found by naming convention: the enum name plus
                        // "LicenseCapacity" in the Teldalia.Common.Data.Licenses namespace. A code
                        // with no enum name formats as a number and finds no type.
                        string className = string.Format("Teldalia.Common.Data.Licenses.{0}LicenseCapacity", (LicenseKinds)this.LicenseKey[0]);
                        // Searches only the assembly that holds this code and constructs the class
                        // with this license as its single argument. A found type that is not an
                        // ILicenseCapacity gives null through the as-cast.
                        Type instanceType = Assembly.GetExecutingAssembly().GetType(className);
                        if (instanceType != null)
                        {
                            return Activator.CreateInstance(instanceType, this) as ILicenseCapacity;
                        }
                        break;
                    }
            }
            return null;
        }

        #endregion
    }
}
