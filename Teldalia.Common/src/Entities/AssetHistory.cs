using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;

using Teldalia.Common.Data;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Class which represents a record in a SQL AssetHistorys table.
    /// </summary>
    [Serializable]
    [TableName("AssetHistorys")]
    [LogTable]
    public class AssetHistory : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        /// <summary>
        /// Entity type name constant. It is kept beside the EntityType override but neither refers
        /// to the other, so a rename must update both.
        /// </summary>
        public const string TypeName = "AssetHistory";

        /// <summary>
        /// Matches FieldLength = 80 on the Description column. Description's setter does not check
        /// the length, so callers must enforce this limit before saving.
        /// </summary>
        public const int MaxLengthDescription = 80;

        private Int32 _AssetHistoryID;
        private Boolean _AssetHistoryIDChanged;

        private Int32 _SiteID;
        private Boolean _SiteIDChanged;
        /// <summary>
        /// Excluded from serialization. After deserialization the cached Site is null until the
        /// Site getter reloads it from DataStore using _SiteID.
        /// </summary>
        [NonSerialized]
        private Site _Site;

        private Int32 _DeviceID;
        private Boolean _DeviceIDChanged;
        [NonSerialized]
        private Device _Device;

        private AssetChangeTypeEnum _AssetChangeType;
        private Boolean _AssetChangeTypeChanged;

        private DateTime _DateTimeChanged;
        private Boolean _DateTimeChangedChanged;

        private String _Description = String.Empty;
        private Boolean _DescriptionChanged;

        /// <summary>
        /// Convenience constructor for a new history row. It stamps the change time with
        /// DateTime.UtcNow and an empty description, so DateTimeChanged is always held in UTC.
        /// </summary>
        public AssetHistory(Int32 __SiteID, Int32 __DeviceID, AssetChangeTypeEnum __AssetChangeType)
            : this(__SiteID, __DeviceID, __AssetChangeType, DateTime.UtcNow, String.Empty)
        {

        }

        public DateTime LocalDateTimeChanged
        {
            // DateTime.MinValue is passed through unchanged. It means "no time set", and
            // converting it to local time could shift it out of range or make it look like a real
            // value.
            get
            {
                if (DateTimeChanged == DateTime.MinValue)
                    return DateTime.MinValue;
                return DateTimeChanged.ToLocalTime();
            }
            set
            {
                // Stores UTC so the value matches what the UtcNow constructor and the database
                // column hold. A value whose Kind is Unspecified is treated as local time by
                // ToUniversalTime.
                DateTimeChanged = value.ToUniversalTime();
            }
        }

        public string AssetChangeTypeText
        {
            get
            {
                string str = string.Empty;
                // An enum value with no case here, including one read from an unknown integer in
                // the database, produces an empty string rather than an exception.
                switch (AssetChangeType)
                {
                    case AssetChangeTypeEnum.Destroy:
                        str = Resources.Destroy;
                        break;

                    case AssetChangeTypeEnum.Install:
                        str = Resources.Install;
                        break;

                    case AssetChangeTypeEnum.Remove:
                        str = Resources.Remove;
                        break;

                    default:
                        break;
                }

                return str;
            }
        }

        public string AssetChangeDateText
        {
            get
            {
                string str = string.Empty;
                // LocalDateTimeChanged is read twice. Both reads convert the same stored value, so
                // the test against MinValue and the formatted text always agree.
                if (LocalDateTimeChanged != DateTime.MinValue)
                {
                    // Formatted in ISO date order with no time part. For example, a UTC value of
                    // 2020-03-01 23:30 in a UTC+2 zone shows as 2020-03-02.
                    str = LocalDateTimeChanged.ToString("yyyy-MM-dd");
                }

                return str;
            }
        }

        public string DeviceModelName
        {
            get
            {
                // Reading Device may trigger a DataStore lookup. Null is shown as empty text so
                // that grid bindings do not fail when the foreign key is 0 or the row is missing.
                if (Device == null) return string.Empty;
                return Device.DeviceModelName;
            }
        }

        public string DeviceCode
        {
            get
            {
                if (Device == null) return string.Empty;
                return Device.DeviceCode;
            }
        }

        public string DeviceName
        {
            get
            {
                if (Device == null) return string.Empty;
                return Device.DeviceName;
            }
        }

        public string SiteName
        {
            get
            {
                if (Site == null) return string.Empty;
                return Site.Name;
            }
        }

        /// <summary>
        /// Used to identify the entity type.
        /// </summary>
        public override Teldalia.Common.Entities.EntityType EntityType
        {
            get
            {
                return Teldalia.Common.Entities.EntityType.AssetHistory;
            }
        }

        #region Code to handle tracking of related (foreign key) entities that need refreshing

        /// <summary>
        /// MinValue forces the next read of Site or Device to reload from DataStore.
        /// CheckEntityChangedTime compares against these stamps and updates them when a newer
        /// change exists.
        /// </summary>
        DateTime _SiteUpdatedTime = DateTime.MinValue;
        DateTime _DeviceUpdatedTime = DateTime.MinValue;

        #endregion

        #region Constructors (default, with primary key(s), all non-auto fields, from values in an IDataReader, and from values in an IDictionary, through Serialization)

        /// <summary>
        /// Creates a new AssetHistory object.
        /// </summary>
        public AssetHistory()
            : base()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Used to create a new item in db
        /// </summary>
        public AssetHistory(Int32 __SiteID, Int32 __DeviceID, AssetChangeTypeEnum __AssetChangeType, DateTime __DateTimeChanged, String __Description)
        {
            CustomConstructor();

            _SiteID = __SiteID;
            _DeviceID = __DeviceID;
            _AssetChangeType = __AssetChangeType;
            _DateTimeChanged = __DateTimeChanged;
            _Description = __Description;
        }

        /// <summary>
        /// Constructor called for serialization
        /// </summary>
        public AssetHistory(SerializationInfo info, StreamingContext context)
        {
            // Entries are copied into a dictionary so each field can be looked up by name.
            // GetObjectData leaves out zero and empty values, so missing keys are expected and
            // leave the field defaults in place.
            Dictionary<string, object> fields = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
                fields[entry.Name] = entry.Value;

            // Each field is converted in its own empty catch, so a value that cannot be converted
            // leaves only that field at its default and the rest of the object still loads.
            try
            {
                if (fields.ContainsKey("AssetHistoryID"))
                    _AssetHistoryID = (Int32)(Convert.ChangeType(fields["AssetHistoryID"], typeof(Int32)));
            }
            catch { }

            try
            {
                if (fields.ContainsKey("SiteID"))
                    _SiteID = (Int32)(Convert.ChangeType(fields["SiteID"], typeof(Int32)));
            }
            catch { }

            try
            {
                if (fields.ContainsKey("DeviceID"))
                    _DeviceID = (Int32)(Convert.ChangeType(fields["DeviceID"], typeof(Int32)));
            }
            catch { }

            try
            {
                if (fields.ContainsKey("AssetChangeType"))
                    _AssetChangeType = (AssetChangeTypeEnum)(Convert.ChangeType(fields["AssetChangeType"], typeof(AssetChangeTypeEnum)));
            }
            catch { }

            try
            {
                if (fields.ContainsKey("DateTimeChanged"))
                    _DateTimeChanged = (DateTime)(Convert.ChangeType(fields["DateTimeChanged"], typeof(DateTime)));
            }
            catch { }

            try
            {
                if (fields.ContainsKey("Description"))
                    _Description = (String)(Convert.ChangeType(fields["Description"], typeof(String)));
            }
            catch { }

            // Unlike the other fields this one is not guarded. GetObjectData always writes
            // EntityChanged, so a stream without it throws here.
            EntityChanged = (Boolean)(Convert.ChangeType(fields["EntityChanged"], typeof(Boolean)));

            RestoreCustomObjectData(fields);

            // Change flags are cleared last, and then EntityChanged is set again from the stream,
            // so a deserialized object keeps its pending state.
            ResetChangeFlags();
            EntityChanged = (Boolean)(Convert.ChangeType(fields["EntityChanged"], typeof(Boolean)));
        }

        /// <summary>
        /// Called during Serialization
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Zero IDs and an empty description are left out of the stream. The deserializing
            // constructor restores them to the same defaults when the keys are missing.
            if (_AssetHistoryID != 0)
                info.AddValue("AssetHistoryID", _AssetHistoryID);

            if (_SiteID != 0)
                info.AddValue("SiteID", _SiteID);

            if (_DeviceID != 0)
                info.AddValue("DeviceID", _DeviceID);

            // The enum and the date are always written, even at their default values, because they
            // have no "unset" value that the reader can assume.
            info.AddValue("AssetChangeType", _AssetChangeType);

            info.AddValue("DateTimeChanged", _DateTimeChanged);

            if (_Description != String.Empty)
                info.AddValue("Description", _Description);

            info.AddValue("EntityChanged", EntityChanged);

            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Loads field values of the entity from SqlDataReader (only call from TeldaliaClient.DataSet).
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                // Each column sits in its own empty catch, so a missing column or a type that does
                // not match leaves the field as it was instead of aborting the whole load.
                _AssetHistoryID = (Int32)dr["AssetHistoryID"];
            }
            catch { }
            try
            {
                _SiteID = (Int32)dr["SiteID"];
            }
            catch { }
            try
            {
                _DeviceID = (Int32)dr["DeviceID"];
            }
            catch { }
            try
            {
                _AssetChangeType = (AssetChangeTypeEnum)dr["AssetChangeType"];
            }
            catch { }
            try
            {
                // DBNull and SQL's minimum datetime, which is 1753-01-01, both map to
                // DateTime.MinValue. That keeps the "no time" sentinel the same on the client
                // side.
                _DateTimeChanged = (DateTime)(((dr["DateTimeChanged"] != DBNull.Value) && ((DateTime)(dr["DateTimeChanged"]) != SqlDateTime.MinValue.Value)) ? dr["DateTimeChanged"] : DateTime.MinValue);
            }
            catch { }
            try
            {
                _Description = dr["Description"] == DBNull.Value ? String.Empty : (String)dr["Description"];
            }
            catch { }

            // Runs after all columns are assigned, so custom load logic sees the final field
            // values. Change flags are not reset here.
            CustomLoadFromReader();
        }
        #endregion

        /// <summary>
        /// Tells this entity to refresh its caches of related entities (next time they are referenced, they will be refreshed from the DataStore).
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            this._SiteUpdatedTime = DateTime.MinValue;
            this._DeviceUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// Field or Property to represent the primary key of the corresponding entity in the db
        /// </summary>
        /// <remarks>
        /// This is a special case, since it's an auto-field
        /// </remarks>
        public override Int32 ID
        {
            get
            {
                return _AssetHistoryID;
            }
            set
            {
                // The ID can be assigned only while it is 0 or negative, that is, once after an
                // identity insert. A second assignment throws. The AssetHistoryID setter below has
                // no such check.
                if (_AssetHistoryID <= 0)
                {
                    _AssetHistoryID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new Teldalia.Common.Exceptions.InvalidRequestException(
                    Teldalia.Common.Exceptions.SeverityLevel.Critical,
                    Teldalia.Common.Exceptions.LoggingLevel.Production,
                    "AssetHistory",
                    "attempt to change ID value");
                }
            }
        }

        #region Standard Framework Implementation (PropertyChanged event, IsEditable, Clone, EntityType, ResetChangeFlags)

        /// <summary>
        /// Returns a copy of the entity object (new reference won't be equal, but properties will be.
        /// </summary>
        public new AssetHistory Clone()
        {
            return (AssetHistory)base.Clone();
        }

        /// <summary>
        /// Resets the change flags on all the fields of this entity
        /// </summary>
        public override void ResetChangeFlags()
        {
            // Entity fields are reset first and then custom fields, and EntityChanged ends up
            // false.
            _ResetChangeFlags();

            ResetCustomChangeFlags();
        }

        /// <summary>
        /// Resets the field level change flags of the entity object
        /// </summary>
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            _AssetHistoryIDChanged = false;
            _SiteIDChanged = false;
            _DeviceIDChanged = false;
            _AssetChangeTypeChanged = false;
            _DateTimeChangedChanged = false;
            _DescriptionChanged = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Property for representing fields in the underlying db table
        /// Notifies any listeners of a property change through the PropertyChanged event
        /// Notifies listeners of value being changed through the FieldValueChanged event
        /// Tells listeners that there are changes by setting EntityChanged to true
        /// Throws an exception when setting this property if this object's IsEditable field is false
        /// </summary>
        [Teldalia.Common.Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public Int32 AssetHistoryID
        {
            get { return _AssetHistoryID; }
            set
            {
                // Every field setter checks IsEditable before comparing values, so assigning the
                // same value to a read-only entity still throws.
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_AssetHistoryID != value)
                {
                    // The old value is captured for tracking before the field is overwritten.
                    // Moving these lines after the assignment would record the new value as the
                    // old one.
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("AssetHistoryID", _AssetHistoryID, value);
                    EntityChanged = true;
                    _AssetHistoryID = value;
                    _AssetHistoryIDChanged = true;
                    OnPropertyChanged("AssetHistoryID");
                }
            }
        }

        /// <summary>
        /// Returns whether the AssetHistoryID's value has changed and the changes haven't been cleared.
        /// </summary>
        public Boolean AssetHistoryIDChanged()
        {
            return _AssetHistoryIDChanged;
        }


        /// <summary>
        /// Property for representing fields in the underlying db table
        /// Notifies any listeners of a property change through the PropertyChanged event
        /// Notifies listeners of value being changed through the FieldValueChanged event
        /// Tells listeners that there are changes by setting EntityChanged to true
        /// Throws an exception when setting this property if this object's IsEditable field is false
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Site), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public Int32 SiteID
        {
            get { return _SiteID; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_SiteID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SiteID", _SiteID, value);
                    EntityChanged = true;
                    _SiteID = value;
                    _SiteIDChanged = true;
                    // A new key invalidates the cached Site so the next read reloads it. A key of
                    // 0 also drops the cached object, because the getter never looks up IDs of 0
                    // or below.
                    _SiteUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Site = null;
                    OnPropertyChanged("SiteID");
                }
            }
        }

        /// <summary>
        /// Returns whether the SiteID's value has changed and the changes haven't been cleared.
        /// </summary>
        public Boolean SiteIDChanged()
        {
            return _SiteIDChanged;
        }


        /// <summary>
        /// Related parent entity (based on a foreign key relationship.  If this returns null (Nothing in VB.NET) and you think
        /// it shouldn't be null, check the foreign key relationship to see that it is valid.
        /// </summary>
        /// <returns>
        /// The Site entity based on the foreign key of SiteID.
        /// </returns>

        [ForeignKey("SiteID", typeof(Site))]
        public Site Site
        {
            get
            {
                DateTime updateCheck = _SiteUpdatedTime;
                // Lookup happens only when a DataStore exists, the key is positive, and the Site
                // type has changed since the last stamp. Otherwise the cached object is returned
                // as is, and it may be null.
                if (DataStore != null && _SiteID > 0 && CheckEntityChangedTime<Site>(ref updateCheck))
                {
                    _Site = DataStore.FindEntityByID<Site>(_SiteID);
                    // The stamp is advanced only after a successful lookup. If FindEntityByID
                    // throws, the next read tries again.
                    _SiteUpdatedTime = updateCheck;
                }
                return _Site;
            }
            set
            {
                // The object is cached before SiteID is set. SiteID's setter then clears the
                // refresh stamp, so the next read reloads the Site by its ID. A null value gives a
                // key of 0 and clears the cache.
                _Site = value;
                SiteID = value == null ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Property for representing fields in the underlying db table
        /// Notifies any listeners of a property change through the PropertyChanged event
        /// Notifies listeners of value being changed through the FieldValueChanged event
        /// Tells listeners that there are changes by setting EntityChanged to true
        /// Throws an exception when setting this property if this object's IsEditable field is false
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public Int32 DeviceID
        {
            get { return _DeviceID; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_DeviceID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("DeviceID", _DeviceID, value);
                    EntityChanged = true;
                    _DeviceID = value;
                    _DeviceIDChanged = true;
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Device = null;
                    OnPropertyChanged("DeviceID");
                }
            }
        }

        /// <summary>
        /// Returns whether the DeviceID's value has changed and the changes haven't been cleared.
        /// </summary>
        public Boolean DeviceIDChanged()
        {
            return _DeviceIDChanged;
        }


        /// <summary>
        /// Related parent entity (based on a foreign key relationship.  If this returns null (Nothing in VB.NET) and you think
        /// it shouldn't be null, check the foreign key relationship to see that it is valid.
        /// </summary>
        /// <returns>
        /// The Device entity based on the foreign key of DeviceID.
        /// </returns>

        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get
            {
                DateTime updateCheck = _DeviceUpdatedTime;
                if (DataStore != null && _DeviceID > 0 && CheckEntityChangedTime<Device>(ref updateCheck))
                {
                    _Device = DataStore.FindEntityByID<Device>(_DeviceID);
                    _DeviceUpdatedTime = updateCheck;
                }
                return _Device;
            }
            set
            {
                _Device = value;
                DeviceID = value == null ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Property for representing fields in the underlying db table
        /// Notifies any listeners of a property change through the PropertyChanged event
        /// Notifies listeners of value being changed through the FieldValueChanged event
        /// Tells listeners that there are changes by setting EntityChanged to true
        /// Throws an exception when setting this property if this object's IsEditable field is false
        /// </summary>
        [Teldalia.Common.Data.DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public AssetChangeTypeEnum AssetChangeType
        {
            get { return _AssetChangeType; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_AssetChangeType != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("AssetChangeType", _AssetChangeType, value);
                    EntityChanged = true;
                    _AssetChangeType = value;
                    _AssetChangeTypeChanged = true;
                    OnPropertyChanged("AssetChangeType");
                }
            }
        }

        /// <summary>
        /// Returns whether the AssetChangeType's value has changed and the changes haven't been cleared.
        /// </summary>
        public Boolean AssetChangeTypeChanged()
        {
            return _AssetChangeTypeChanged;
        }


        /// <summary>
        /// Property for representing fields in the underlying db table
        /// Notifies any listeners of a property change through the PropertyChanged event
        /// Notifies listeners of value being changed through the FieldValueChanged event
        /// Tells listeners that there are changes by setting EntityChanged to true
        /// Throws an exception when setting this property if this object's IsEditable field is false
        /// </summary>
        [Teldalia.Common.Data.DataColumn(ColIndex = 4, SqlDataType = SqlDbType.DateTime, AllowNull = false)]
        public DateTime DateTimeChanged
        {
            get { return _DateTimeChanged; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_DateTimeChanged != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("DateTimeChanged", _DateTimeChanged, value);
                    EntityChanged = true;
                    _DateTimeChanged = value;
                    _DateTimeChangedChanged = true;
                    OnPropertyChanged("DateTimeChanged");
                }
            }
        }

        /// <summary>
        /// Returns whether the DateTimeChanged's value has changed and the changes haven't been cleared.
        /// </summary>
        public Boolean DateTimeChangedChanged()
        {
            return _DateTimeChangedChanged;
        }


        /// <summary>
        /// Property for representing fields in the underlying db table
        /// Notifies any listeners of a property change through the PropertyChanged event
        /// Notifies listeners of value being changed through the FieldValueChanged event
        /// Tells listeners that there are changes by setting EntityChanged to true
        /// Throws an exception when setting this property if this object's IsEditable field is false
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 80)]
        public String Description
        {
            get { return _Description; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                // This is an ordinary string comparison, so null and an empty string count as
                // different values and produce a change event.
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

        /// <summary>
        /// Returns whether the Description's value has changed and the changes haven't been cleared.
        /// </summary>
        public Boolean DescriptionChanged()
        {
            return _DescriptionChanged;
        }


        #endregion

        #region ObjectData Serialization/Compare methods

        /// <summary>
        /// Compares only the persisted columns and ignores the cached related entities. Custom
        /// fields are compared only when includeCustomFields is set.
        /// </summary>
        public override Boolean AreFieldsEqual(Object obj, Boolean includeCustomFields)
        {
            AssetHistory other = obj as AssetHistory;
            if (other == null) return false;
            if (AssetHistoryID != other.AssetHistoryID) return false;
            if (SiteID != other.SiteID) return false;
            if (DeviceID != other.DeviceID) return false;
            if (AssetChangeType != other.AssetChangeType) return false;
            if (DateTimeChanged != other.DateTimeChanged) return false;
            if (Description != other.Description) return false;
            if (includeCustomFields)
                return AreCustomFieldsEqual(obj);
            else
                return true;

        }

        #endregion

    }
}
