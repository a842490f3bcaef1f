/*
 * Models one row of the HealthChecks table: the failure counters, firmware version and recorded
 * and check time ranges reported for a device and server. Each column lives in a private field
 * paired with a changed flag. Rows come in through LoadFromDataReader, through the parameterised
 * constructor, or through the ISerializable constructor that reads back what GetObjectData writes;
 * all three write the fields directly and bypass the setters. Edits go through setters that reject
 * changes when the entity is not editable, record the old and new value when tracking is on, and
 * raise PropertyChanged. Device and Server are fetched lazily from the DataStore by ID, each with
 * its own refresh time that an ID change or ResetRelatedRefreshTimes sets back to
 * DateTime.MinValue.
 */
namespace Teldalia.Common.Entities
{
    using Teldalia.Common;
    using Teldalia.Common.Client;
    using Teldalia.Common.Data;
    using Teldalia.Common.Exceptions;
    using Teldalia.Common.Generic;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Runtime.Serialization;

    /// <summary>
    /// Together with the DataColumn attributes below, these attributes describe columns 0 to 13,
    /// from HealthCheckID, the identity primary key, to CheckEndTime.
    /// </summary>
    [Serializable, TableName("HealthChecks"), LogTable]
    public class HealthCheck : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        public const string TypeName = "HealthCheck";
        /// <summary>
        /// Equals 25, the same FieldLength declared on the FirmwareVersion column.
        /// </summary>
        public const int MaxLengthFirmwareVersion = 0x19;
        /// <summary>
        /// A value of 0 means no identity has been assigned yet; the ID setter accepts a new value
        /// only while this is not positive.
        /// </summary>
        private int _HealthCheckID;
        /// <summary>
        /// Each Changed flag pairs with the field above it. Within this class only the matching
        /// property setter sets it to true, and _ResetChangeFlags clears it, so a true flag means
        /// the value was edited through the public property since the last reset.
        /// </summary>
        private bool _HealthCheckIDChanged;
        private int _DeviceID;
        private bool _DeviceIDChanged;
        /// <summary>
        /// Not serialized, so only DeviceID survives a round trip; the Device getter can fetch the
        /// object again from the DataStore.
        /// </summary>
        [NonSerialized]
        private Teldalia.Common.Entities.Device _Device;
        /// <summary>
        /// The change time that CheckEntityChangedTime returned when Device was last fetched.
        /// DateTime.MinValue means no fetch has been recorded for the current DeviceID.
        /// </summary>
        private DateTime _DeviceUpdatedTime = DateTime.MinValue;
        private int _ServerID;
        private bool _ServerIDChanged;
        /// <summary>
        /// Not serialized, in the same way as _Device; the Server getter can fetch it again by
        /// ServerID.
        /// </summary>
        [NonSerialized]
        private Teldalia.Common.Entities.Server _Server;
        /// <summary>
        /// The change time recorded when Server was last fetched; DateTime.MinValue means none is
        /// recorded for the current ServerID.
        /// </summary>
        private DateTime _ServerUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Starts as an empty string rather than null, which is also the value GetObjectData treats
        /// as absent and LoadFromDataReader uses for a null column.
        /// </summary>
        private string _FirmwareVersion = string.Empty;
        private bool _FirmwareVersionChanged;
        private int _ConnectionFailures;
        private bool _ConnectionFailuresChanged;
        private int _RecordingFailures;
        private bool _RecordingFailuresChanged;
        private int _StorageFailures;
        private bool _StorageFailuresChanged;
        private int _VideoSignalFailures;
        private bool _VideoSignalFailuresChanged;
        private int _SmartFailures;
        private bool _SmartFailuresChanged;
        /// <summary>
        /// The time fields have no initialiser, so they start at DateTime.MinValue. That is the
        /// same value LoadFromDataReader stores for a null or SQL-minimum column, and the one the
        /// Local*Recorded* properties pass through unchanged.
        /// </summary>
        private DateTime _RecordedStartTime;
        private bool _RecordedStartTimeChanged;
        private DateTime _RecordedEndTime;
        private bool _RecordedEndTimeChanged;
        private int _StatisticsPeriod;
        private bool _StatisticsPeriodChanged;
        private DateTime _CheckStartTime;
        private bool _CheckStartTimeChanged;
        private DateTime _CheckEndTime;
        private bool _CheckEndTimeChanged;

        /// <summary>
        /// Leaves every field at its initialiser and runs only CustomConstructor; no change flag is
        /// set.
        /// </summary>
        public HealthCheck()
        {
            this.CustomConstructor();
        }

        /// <summary>
        /// The arguments are assigned after CustomConstructor, so they win over anything it puts in
        /// these fields. Because they go straight to the fields, neither EntityChanged nor any
        /// Changed flag is raised.
        /// </summary>
        public HealthCheck(int? __DeviceID, int? __ServerID, string __FirmwareVersion, int? __ConnectionFailures, int? __RecordingFailures, int? __StorageFailures, int? __VideoSignalFailures, int? __SmartFailures, DateTime? __RecordedStartTime, DateTime? __RecordedEndTime, int? __StatisticsPeriod, DateTime __CheckStartTime, DateTime __CheckEndTime)
        {
            this.CustomConstructor();
            // A null argument becomes 0, and a null time argument becomes DateTime.MinValue. For
            // example, __DeviceID = null gives DeviceID 0, so Device stays null because its getter
            // needs an ID above 0.
            this._DeviceID = __DeviceID.GetValueOrDefault();
            this._ServerID = __ServerID.GetValueOrDefault();
            // Stored as passed: a null argument replaces the empty-string initialiser with null.
            this._FirmwareVersion = __FirmwareVersion;
            this._ConnectionFailures = __ConnectionFailures.GetValueOrDefault();
            this._RecordingFailures = __RecordingFailures.GetValueOrDefault();
            this._StorageFailures = __StorageFailures.GetValueOrDefault();
            this._VideoSignalFailures = __VideoSignalFailures.GetValueOrDefault();
            this._SmartFailures = __SmartFailures.GetValueOrDefault();
            this._RecordedStartTime = __RecordedStartTime.GetValueOrDefault();
            this._RecordedEndTime = __RecordedEndTime.GetValueOrDefault();
            this._StatisticsPeriod = __StatisticsPeriod.GetValueOrDefault();
            // The two check times are non-nullable parameters, matching their AllowNull=false
            // columns, so a caller must always supply them.
            this._CheckStartTime = __CheckStartTime;
            this._CheckEndTime = __CheckEndTime;
        }

        /// <summary>
        /// Rebuilds the entity from the entries GetObjectData wrote. Missing or unconvertible
        /// entries leave the field at its initialiser, and at the end the change flags are cleared
        /// and EntityChanged is restored from the stream.
        /// </summary>
        public HealthCheck(SerializationInfo info, StreamingContext context)
        {
            // Copying the entries into a dictionary lets each field be probed with ContainsKey.
            // SerializationInfo.GetValue would throw for the keys GetObjectData skips when a value
            // is zero or empty.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                dictionary[entry.Name] = entry.Value;
            }
            try
            {
                // Each field is read inside its own guard, so a failed conversion affects only
                // that field. For example, a HealthCheckID entry stored as a long 7 is converted
                // to the int 7. An entry whose conversion throws is skipped, leaving the field at
                // 0.
                if (dictionary.ContainsKey("HealthCheckID"))
                {
                    this._HealthCheckID = (int) Convert.ChangeType(dictionary["HealthCheckID"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("DeviceID"))
                {
                    this._DeviceID = (int) Convert.ChangeType(dictionary["DeviceID"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("ServerID"))
                {
                    this._ServerID = (int) Convert.ChangeType(dictionary["ServerID"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                // When the key is absent because GetObjectData skipped an empty version, the field
                // keeps its string.Empty initialiser.
                if (dictionary.ContainsKey("FirmwareVersion"))
                {
                    this._FirmwareVersion = (string) Convert.ChangeType(dictionary["FirmwareVersion"], typeof(string));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("ConnectionFailures"))
                {
                    this._ConnectionFailures = (int) Convert.ChangeType(dictionary["ConnectionFailures"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("RecordingFailures"))
                {
                    this._RecordingFailures = (int) Convert.ChangeType(dictionary["RecordingFailures"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("StorageFailures"))
                {
                    this._StorageFailures = (int) Convert.ChangeType(dictionary["StorageFailures"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("VideoSignalFailures"))
                {
                    this._VideoSignalFailures = (int) Convert.ChangeType(dictionary["VideoSignalFailures"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("SmartFailures"))
                {
                    this._SmartFailures = (int) Convert.ChangeType(dictionary["SmartFailures"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                // GetObjectData always writes the four time entries, so for a stream it produced
                // these keys are present even when the value is DateTime.MinValue.
                if (dictionary.ContainsKey("RecordedStartTime"))
                {
                    this._RecordedStartTime = (DateTime) Convert.ChangeType(dictionary["RecordedStartTime"], typeof(DateTime));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("RecordedEndTime"))
                {
                    this._RecordedEndTime = (DateTime) Convert.ChangeType(dictionary["RecordedEndTime"], typeof(DateTime));
                }
            }
            catch
            {
            }
            try
            {
                // An absent StatisticsPeriod key means the stored value was 0, which is also the
                // field's default.
                if (dictionary.ContainsKey("StatisticsPeriod"))
                {
                    this._StatisticsPeriod = (int) Convert.ChangeType(dictionary["StatisticsPeriod"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("CheckStartTime"))
                {
                    this._CheckStartTime = (DateTime) Convert.ChangeType(dictionary["CheckStartTime"], typeof(DateTime));
                }
            }
            catch
            {
            }
            try
            {
                if (dictionary.ContainsKey("CheckEndTime"))
                {
                    this._CheckEndTime = (DateTime) Convert.ChangeType(dictionary["CheckEndTime"], typeof(DateTime));
                }
            }
            catch
            {
            }
            // Receives the whole dictionary, including the entries already consumed above, so
            // custom fields can read their own keys from the same data.
            this.RestoreCustomObjectData(dictionary);
            // Must run before the next line: _ResetChangeFlags sets EntityChanged to false, which
            // would overwrite the restored value if the order were reversed.
            this.ResetChangeFlags();
            // Unlike the field reads above, this lookup has no ContainsKey guard. GetObjectData
            // always writes EntityChanged, so a stream it produced carries the key.
            this.EntityChanged = (bool) Convert.ChangeType(dictionary["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Returns false for null or for an object that is not a HealthCheck. Otherwise it compares
        /// all fourteen column values, and only when those match and includeCustomFields is true
        /// does it defer to the base comparison of custom fields.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            HealthCheck check = obj as HealthCheck;
            if (check == null)
            {
                return false;
            }
            // String inequality compares FirmwareVersion by value, so null and an empty string
            // count as different. DateTime inequality compares ticks only, so two times with equal
            // ticks but different Kind count as equal.
            if ((((((((((((((this.HealthCheckID != check.HealthCheckID) || (this.DeviceID != check.DeviceID)) || ((this.ServerID != check.ServerID) || (this.FirmwareVersion != check.FirmwareVersion))) || (((this.ConnectionFailures != check.ConnectionFailures) || (this.RecordingFailures != check.RecordingFailures)) || ((this.StorageFailures != check.StorageFailures) || (this.VideoSignalFailures != check.VideoSignalFailures)))) || ((((this.SmartFailures != check.SmartFailures) || (this.RecordedStartTime != check.RecordedStartTime)) || ((this.RecordedEndTime != check.RecordedEndTime) || (this.StatisticsPeriod != check.StatisticsPeriod))) || (this.CheckStartTime != check.CheckStartTime))) || (this.CheckEndTime != check.CheckEndTime))))))))))
            {
                return false;
            }
            if (!includeCustomFields)
            {
                return true;
            }
            return base.AreCustomFieldsEqual(obj);
        }

        /// <summary>
        /// Narrows the base Clone result to HealthCheck; the cast throws if the base returns
        /// another type.
        /// </summary>
        public HealthCheck Clone()
        {
            return (HealthCheck) base.Clone();
        }

        /// <summary>
        /// Writes the state that the deserialization constructor reads back. Integer fields equal
        /// to 0 and an empty FirmwareVersion are left out, so the reader falls back to its defaults
        /// for them.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // For example, a new unsaved entity with _HealthCheckID 0 writes no HealthCheckID
            // entry, and the reader keeps 0.
            if (this._HealthCheckID != 0)
            {
                info.AddValue("HealthCheckID", this._HealthCheckID);
            }
            if (this._DeviceID != 0)
            {
                info.AddValue("DeviceID", this._DeviceID);
            }
            if (this._ServerID != 0)
            {
                info.AddValue("ServerID", this._ServerID);
            }
            // Only string.Empty is skipped. A null version compares unequal to string.Empty and is
            // written as a null entry.
            if (this._FirmwareVersion != string.Empty)
            {
                info.AddValue("FirmwareVersion", this._FirmwareVersion);
            }
            if (this._ConnectionFailures != 0)
            {
                info.AddValue("ConnectionFailures", this._ConnectionFailures);
            }
            if (this._RecordingFailures != 0)
            {
                info.AddValue("RecordingFailures", this._RecordingFailures);
            }
            if (this._StorageFailures != 0)
            {
                info.AddValue("StorageFailures", this._StorageFailures);
            }
            if (this._VideoSignalFailures != 0)
            {
                info.AddValue("VideoSignalFailures", this._VideoSignalFailures);
            }
            if (this._SmartFailures != 0)
            {
                info.AddValue("SmartFailures", this._SmartFailures);
            }
            // The time fields are written unconditionally, even when they hold DateTime.MinValue.
            info.AddValue("RecordedStartTime", this._RecordedStartTime);
            info.AddValue("RecordedEndTime", this._RecordedEndTime);
            if (this._StatisticsPeriod != 0)
            {
                info.AddValue("StatisticsPeriod", this._StatisticsPeriod);
            }
            info.AddValue("CheckStartTime", this._CheckStartTime);
            info.AddValue("CheckEndTime", this._CheckEndTime);
            // Always written because the deserialization constructor reads this key without a
            // guard.
            info.AddValue("EntityChanged", this.EntityChanged);
            // Called last so custom data is added after the generated entries.
            this.GetCustomObjectData(info, context);
        }

        /// <summary>
        /// The column allows NULL, but the property is a plain int. LoadFromDataReader turns a NULL
        /// into 0, so 0 and NULL cannot be told apart once loaded.
        /// </summary>
        [DataColumn(ColIndex=4, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int ConnectionFailures
        {
            get
            {
                return this._ConnectionFailures;
            }
            // The editable check comes first, so a read-only entity throws even when the value
            // would not change.
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Assigning the current value is a no-op: no tracking entry, no EntityChanged, no
                // flag and no event.
                if (this._ConnectionFailures != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        // Recorded before the field is overwritten, because the old value is
                        // passed to the tracker.
                        base.TrackFieldValueChange("ConnectionFailures", this._ConnectionFailures, value);
                    }
                    base.EntityChanged = true;
                    this._ConnectionFailures = value;
                    this._ConnectionFailuresChanged = true;
                    // Raised after the field is updated, so listeners reading the property see the
                    // new value.
                    this.OnPropertyChanged("ConnectionFailures");
                }
            }
        }

        /// <summary>
        /// Reports whether the setter has changed this value since the last ResetChangeFlags.
        /// Loading from a reader or a constructor never sets it.
        /// </summary>
        public bool ConnectionFailuresChanged()
        {
            return this._ConnectionFailuresChanged;
        }

        /// <summary>
        /// Lazily resolves the device for DeviceID. While there is no DataStore or DeviceID is not
        /// positive, it returns whatever _Device already holds, including an object assigned
        /// through the setter.
        /// </summary>
        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get
            {
                DateTime entityLastChangedTime = this._DeviceUpdatedTime;
                // CheckEntityChangedTime receives the stored time by ref. When it returns true,
                // the device is fetched again and the time it passed back is kept for the next
                // comparison.
                if (((base.DataStore != null) && (this._DeviceID > 0)) && base.CheckEntityChangedTime<Device>(ref entityLastChangedTime))
                {
                    this._Device = base.DataStore.FindEntityByID<Device>(this._DeviceID);
                    this._DeviceUpdatedTime = entityLastChangedTime;
                }
                return this._Device;
            }
            // _Device is assigned before DeviceID. The DeviceID setter clears _Device only when
            // the new ID is 0, so an assigned non-null device stays cached. Assigning null sets
            // _Device to null and DeviceID to 0.
            set
            {
                this._Device = value;
                // If value.ID equals the current DeviceID, the setter below does nothing, and the
                // only effect is replacing the cached object.
                this.DeviceID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// The column declares a foreign key to Device, with cascade on delete and no action on
        /// update.
        /// </summary>
        [DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Teldalia.Common.Entities.Device), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
        public int DeviceID
        {
            get
            {
                return this._DeviceID;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._DeviceID != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("DeviceID", this._DeviceID, value);
                    }
                    base.EntityChanged = true;
                    this._DeviceID = value;
                    this._DeviceIDChanged = true;
                    // Drops the refresh time of the previous device, so the next Device read
                    // compares from DateTime.MinValue instead of the old device's time.
                    this._DeviceUpdatedTime = DateTime.MinValue;
                    // With no device ID there is nothing to fetch, so the cached object is dropped
                    // here; the Device getter will not replace it while the ID is 0.
                    if (value == 0)
                    {
                        this._Device = null;
                    }
                    this.OnPropertyChanged("DeviceID");
                }
            }
        }

        /// <summary>
        /// Returns an empty string rather than null when no device resolves. Each call goes through
        /// the Device getter, so it may trigger a DataStore lookup.
        /// </summary>
        public string DeviceName
        {
            get
            {
                if (this.Device == null)
                {
                    return string.Empty;
                }
                return this.Device.DisplayText;
            }
        }

        public bool DeviceIDChanged()
        {
            return this._DeviceIDChanged;
        }

        /// <summary>
        /// VarChar(25) column. The setter accepts a value of any length.
        /// </summary>
        [DataColumn(ColIndex=3, SqlDataType=SqlDbType.VarChar, AllowNull=true, FieldLength=25)]
        public string FirmwareVersion
        {
            get
            {
                return this._FirmwareVersion;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Compared by string value, so changing null to an empty string counts as a change
                // and marks the entity changed.
                if (this._FirmwareVersion != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("FirmwareVersion", this._FirmwareVersion, value);
                    }
                    base.EntityChanged = true;
                    this._FirmwareVersion = value;
                    this._FirmwareVersionChanged = true;
                    this.OnPropertyChanged("FirmwareVersion");
                }
            }
        }

        public bool FirmwareVersionChanged()
        {
            return this._FirmwareVersionChanged;
        }

        [DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
        public int HealthCheckID
        {
            get
            {
                return this._HealthCheckID;
            }
            // Unlike ID, this setter goes through the editable check and change tracking, and it
            // will replace a positive value. ID bypasses both and raises OnIdChanged instead.
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._HealthCheckID != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("HealthCheckID", this._HealthCheckID, value);
                    }
                    base.EntityChanged = true;
                    this._HealthCheckID = value;
                    this._HealthCheckIDChanged = true;
                    this.OnPropertyChanged("HealthCheckID");
                }
            }
        }

        public bool HealthCheckIDChanged()
        {
            return this._HealthCheckIDChanged;
        }

        /// <summary>
        /// True when any of the five counters is above zero. Zero or negative counts are treated as
        /// no failures; for example, counts of 0, 0, 2, 0, 0 give true.
        /// </summary>
        public bool HasFailures
        {
            get
            {
                return ((((this.ConnectionFailures > 0) || (this.RecordingFailures > 0)) || (this.StorageFailures > 0)) || (this.VideoSignalFailures > 0)) || (this.SmartFailures > 0);
            }
        }

        /// <summary>
        /// Fills the fields from the current row of the reader and then calls CustomLoadFromReader.
        /// Each column is read in its own guard, so a missing column or a failed cast leaves that
        /// field as it was and the rest still load. No change flag or EntityChanged is set.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                // HealthCheckID is the non-null identity column, so there is no DBNull test here;
                // a DBNull would fail the cast and be skipped by the catch.
                this._HealthCheckID = (int) dr["HealthCheckID"];
            }
            catch
            {
            }
            try
            {
                // A NULL foreign key becomes 0, which the Device getter treats as no device.
                this._DeviceID = (dr["DeviceID"] == DBNull.Value) ? 0 : ((int) dr["DeviceID"]);
            }
            catch
            {
            }
            try
            {
                this._ServerID = (dr["ServerID"] == DBNull.Value) ? 0 : ((int) dr["ServerID"]);
            }
            catch
            {
            }
            try
            {
                // A NULL version becomes string.Empty, matching the field's initialiser.
                this._FirmwareVersion = (dr["FirmwareVersion"] == DBNull.Value) ? string.Empty : ((string) dr["FirmwareVersion"]);
            }
            catch
            {
            }
            try
            {
                this._ConnectionFailures = (dr["ConnectionFailures"] == DBNull.Value) ? 0 : ((int) dr["ConnectionFailures"]);
            }
            catch
            {
            }
            try
            {
                this._RecordingFailures = (dr["RecordingFailures"] == DBNull.Value) ? 0 : ((int) dr["RecordingFailures"]);
            }
            catch
            {
            }
            try
            {
                this._StorageFailures = (dr["StorageFailures"] == DBNull.Value) ? 0 : ((int) dr["StorageFailures"]);
            }
            catch
            {
            }
            try
            {
                this._VideoSignalFailures = (dr["VideoSignalFailures"] == DBNull.Value) ? 0 : ((int) dr["VideoSignalFailures"]);
            }
            catch
            {
            }
            try
            {
                this._SmartFailures = (dr["SmartFailures"] == DBNull.Value) ? 0 : ((int) dr["SmartFailures"]);
            }
            catch
            {
            }
            try
            {
                // A NULL column short-circuits before the DateTime cast. The SQL Server minimum
                // date is also folded into DateTime.MinValue, so both mean no time.
                this._RecordedStartTime = ((dr["RecordedStartTime"] == DBNull.Value) || (((DateTime) dr["RecordedStartTime"]) == SqlDateTime.MinValue.Value)) ? DateTime.MinValue : ((DateTime) dr["RecordedStartTime"]);
            }
            catch
            {
            }
            try
            {
                this._RecordedEndTime = ((dr["RecordedEndTime"] == DBNull.Value) || (((DateTime) dr["RecordedEndTime"]) == SqlDateTime.MinValue.Value)) ? DateTime.MinValue : ((DateTime) dr["RecordedEndTime"]);
            }
            catch
            {
            }
            try
            {
                this._StatisticsPeriod = (dr["StatisticsPeriod"] == DBNull.Value) ? 0 : ((int) dr["StatisticsPeriod"]);
            }
            catch
            {
            }
            try
            {
                // Applied to the non-null check times as well, so a stored SQL minimum date comes
                // back as DateTime.MinValue.
                this._CheckStartTime = ((dr["CheckStartTime"] == DBNull.Value) || (((DateTime) dr["CheckStartTime"]) == SqlDateTime.MinValue.Value)) ? DateTime.MinValue : ((DateTime) dr["CheckStartTime"]);
            }
            catch
            {
            }
            try
            {
                this._CheckEndTime = ((dr["CheckEndTime"] == DBNull.Value) || (((DateTime) dr["CheckEndTime"]) == SqlDateTime.MinValue.Value)) ? DateTime.MinValue : ((DateTime) dr["CheckEndTime"]);
            }
            catch
            {
            }
            // Runs after every generated column is loaded, so custom code can read them.
            this.CustomLoadFromReader();
        }

        /// <summary>
        /// Converts with no DateTime.MinValue guard. A value whose Kind is Unspecified, as is
        /// typical for values read from a database, is treated as UTC by ToLocalTime.
        /// </summary>
        public DateTime LocalCheckEndTime
        {
            get
            {
                return this.CheckEndTime.ToLocalTime();
            }
        }

        public DateTime LocalCheckStartTime
        {
            get
            {
                return this.CheckStartTime.ToLocalTime();
            }
        }

        /// <summary>
        /// Passes DateTime.MinValue through unchanged, so a missing time stays recognisable instead
        /// of being shifted by the local offset.
        /// </summary>
        public DateTime LocalRecordedEndTime
        {
            get
            {
                if (this.RecordedEndTime == DateTime.MinValue)
                {
                    return DateTime.MinValue;
                }
                return this.RecordedEndTime.ToLocalTime();
            }
        }

        /// <summary>
        /// Same guard as LocalRecordedEndTime: DateTime.MinValue means no recorded start and is
        /// returned as is.
        /// </summary>
        public DateTime LocalRecordedStartTime
        {
            get
            {
                if (this.RecordedStartTime == DateTime.MinValue)
                {
                    return DateTime.MinValue;
                }
                return this.RecordedStartTime.ToLocalTime();
            }
        }

        /// <summary>
        /// The base-class identity, backed by the same field as HealthCheckID.
        /// </summary>
        public override int ID
        {
            get
            {
                return this._HealthCheckID;
            }
            set
            {
                // For example, with _HealthCheckID at 0, setting 42 succeeds; a later attempt to
                // set 43 throws because 42 is positive. Zero or negative values can still be
                // replaced.
                if (this._HealthCheckID > 0)
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "HealthCheck", "attempt to change ID value");
                }
                this._HealthCheckID = value;
                // Skips the editable check, change tracking, the HealthCheckIDChanged flag and
                // PropertyChanged; OnIdChanged is the only notification.
                this.OnIdChanged(value);
            }
        }

        public override EntityType EntityType
        {
            get
            {
                return EntityType.HealthCheck;
            }
        }

        /// <summary>
        /// Health checks expose no display text in a tree.
        /// </summary>
        string ITeldaliaTreeNode.DisplayText
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reports no children, and the setter discards any list assigned.
        /// </summary>
        SortedBindingList<ITeldaliaTreeNode> ITeldaliaTreeNode.ChildNodes
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Both node queries report Undefined, so this entity has no specific tree image or node
        /// type.
        /// </summary>
        TeldaliaNodeType ITeldaliaTreeNode.GetImageType()
        {
            return TeldaliaNodeType.Undefined;
        }

        TeldaliaNodeType ITeldaliaTreeNode.GetNodeType()
        {
            return TeldaliaNodeType.Undefined;
        }

        [DataColumn(ColIndex=5, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int RecordingFailures
        {
            get
            {
                return this._RecordingFailures;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._RecordingFailures != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("RecordingFailures", this._RecordingFailures, value);
                    }
                    base.EntityChanged = true;
                    this._RecordingFailures = value;
                    this._RecordingFailuresChanged = true;
                    this.OnPropertyChanged("RecordingFailures");
                }
            }
        }

        public bool RecordingFailuresChanged()
        {
            return this._RecordingFailuresChanged;
        }

        /// <summary>
        /// Resolves the server for ServerID the same way Device does, using _ServerUpdatedTime as
        /// the refresh marker.
        /// </summary>
        [ForeignKey("ServerID", typeof(Server))]
        public Server Server
        {
            get
            {
                DateTime entityLastChangedTime = this._ServerUpdatedTime;
                if (((base.DataStore != null) && (this._ServerID > 0)) && base.CheckEntityChangedTime<Server>(ref entityLastChangedTime))
                {
                    this._Server = base.DataStore.FindEntityByID<Server>(this._ServerID);
                    this._ServerUpdatedTime = entityLastChangedTime;
                }
                return this._Server;
            }
            // The cached object is assigned before ServerID, so a non-null server stays cached
            // after the ID setter runs. Null clears both the object and the ID.
            set
            {
                this._Server = value;
                this.ServerID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// The column declares a foreign key to Server, with cascade on delete and no action on
        /// update.
        /// </summary>
        [DataColumn(ColIndex=2, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(Teldalia.Common.Entities.Server), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
        public int ServerID
        {
            get
            {
                return this._ServerID;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._ServerID != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("ServerID", this._ServerID, value);
                    }
                    base.EntityChanged = true;
                    this._ServerID = value;
                    this._ServerIDChanged = true;
                    // Drops the refresh time of the previous server, so the next Server read
                    // compares from DateTime.MinValue.
                    this._ServerUpdatedTime = DateTime.MinValue;
                    // An ID of 0 means no server, so the cached object is cleared; the getter will
                    // not fetch one while the ID is not positive.
                    if (value == 0)
                    {
                        this._Server = null;
                    }
                    this.OnPropertyChanged("ServerID");
                }
            }
        }

        public bool ServerIDChanged()
        {
            return this._ServerIDChanged;
        }

        [DataColumn(ColIndex=8, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int SmartFailures
        {
            get
            {
                return this._SmartFailures;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._SmartFailures != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("SmartFailures", this._SmartFailures, value);
                    }
                    base.EntityChanged = true;
                    this._SmartFailures = value;
                    this._SmartFailuresChanged = true;
                    this.OnPropertyChanged("SmartFailures");
                }
            }
        }

        public bool SmartFailuresChanged()
        {
            return this._SmartFailuresChanged;
        }

        /// <summary>
        /// A non-null column. A value is stored on every load, with the SQL minimum date mapped to
        /// DateTime.MinValue.
        /// </summary>
        [DataColumn(ColIndex=13, SqlDataType=SqlDbType.DateTime, AllowNull=false)]
        public DateTime CheckEndTime
        {
            get
            {
                return this._CheckEndTime;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._CheckEndTime != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("CheckEndTime", this._CheckEndTime, value);
                    }
                    base.EntityChanged = true;
                    this._CheckEndTime = value;
                    this._CheckEndTimeChanged = true;
                    this.OnPropertyChanged("CheckEndTime");
                }
            }
        }

        public bool CheckEndTimeChanged()
        {
            return this._CheckEndTimeChanged;
        }

        [DataColumn(ColIndex=12, SqlDataType=SqlDbType.DateTime, AllowNull=false)]
        public DateTime CheckStartTime
        {
            get
            {
                return this._CheckStartTime;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._CheckStartTime != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("CheckStartTime", this._CheckStartTime, value);
                    }
                    base.EntityChanged = true;
                    this._CheckStartTime = value;
                    this._CheckStartTimeChanged = true;
                    this.OnPropertyChanged("CheckStartTime");
                }
            }
        }

        public bool CheckStartTimeChanged()
        {
            return this._CheckStartTimeChanged;
        }

        /// <summary>
        /// A nullable column. NULL loads as DateTime.MinValue, which LocalRecordedEndTime passes
        /// through unchanged.
        /// </summary>
        [DataColumn(ColIndex=10, SqlDataType=SqlDbType.DateTime, AllowNull=true)]
        public DateTime RecordedEndTime
        {
            get
            {
                return this._RecordedEndTime;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._RecordedEndTime != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("RecordedEndTime", this._RecordedEndTime, value);
                    }
                    base.EntityChanged = true;
                    this._RecordedEndTime = value;
                    this._RecordedEndTimeChanged = true;
                    this.OnPropertyChanged("RecordedEndTime");
                }
            }
        }

        public bool RecordedEndTimeChanged()
        {
            return this._RecordedEndTimeChanged;
        }

        [DataColumn(ColIndex=9, SqlDataType=SqlDbType.DateTime, AllowNull=true)]
        public DateTime RecordedStartTime
        {
            get
            {
                return this._RecordedStartTime;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._RecordedStartTime != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("RecordedStartTime", this._RecordedStartTime, value);
                    }
                    base.EntityChanged = true;
                    this._RecordedStartTime = value;
                    this._RecordedStartTimeChanged = true;
                    this.OnPropertyChanged("RecordedStartTime");
                }
            }
        }

        public bool RecordedStartTimeChanged()
        {
            return this._RecordedStartTimeChanged;
        }

        /// <summary>
        /// Clears the generated flags first and then the custom ones; it also sets EntityChanged to
        /// false.
        /// </summary>
        public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }

        /// <summary>
        /// Sets every field's Changed flag, including the one for HealthCheckID, back to false.
        /// </summary>
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            this._HealthCheckIDChanged = false;
            this._DeviceIDChanged = false;
            this._ServerIDChanged = false;
            this._FirmwareVersionChanged = false;
            this._ConnectionFailuresChanged = false;
            this._RecordingFailuresChanged = false;
            this._StorageFailuresChanged = false;
            this._VideoSignalFailuresChanged = false;
            this._SmartFailuresChanged = false;
            this._RecordedStartTimeChanged = false;
            this._RecordedEndTimeChanged = false;
            this._StatisticsPeriodChanged = false;
            this._CheckStartTimeChanged = false;
            this._CheckEndTimeChanged = false;
        }

        /// <summary>
        /// Setting both refresh times to DateTime.MinValue makes the next Device or Server read
        /// compare from the minimum time rather than from the last recorded fetch.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            this._DeviceUpdatedTime = DateTime.MinValue;
            this._ServerUpdatedTime = DateTime.MinValue;
            this.ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// A nullable column. NULL loads as 0, and GetObjectData skips a value of 0.
        /// </summary>
        [DataColumn(ColIndex=11, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int StatisticsPeriod
        {
            get
            {
                return this._StatisticsPeriod;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._StatisticsPeriod != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("StatisticsPeriod", this._StatisticsPeriod, value);
                    }
                    base.EntityChanged = true;
                    this._StatisticsPeriod = value;
                    this._StatisticsPeriodChanged = true;
                    this.OnPropertyChanged("StatisticsPeriod");
                }
            }
        }

        public bool StatisticsPeriodChanged()
        {
            return this._StatisticsPeriodChanged;
        }

        /// <summary>
        /// A nullable column loaded as 0 when NULL; it counts toward HasFailures only when above
        /// zero.
        /// </summary>
        [DataColumn(ColIndex=6, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int StorageFailures
        {
            get
            {
                return this._StorageFailures;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._StorageFailures != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("StorageFailures", this._StorageFailures, value);
                    }
                    base.EntityChanged = true;
                    this._StorageFailures = value;
                    this._StorageFailuresChanged = true;
                    this.OnPropertyChanged("StorageFailures");
                }
            }
        }

        public bool StorageFailuresChanged()
        {
            return this._StorageFailuresChanged;
        }

        /// <summary>
        /// A nullable column loaded as 0 when NULL; like the other counters, it is omitted from
        /// serialization when it is 0.
        /// </summary>
        [DataColumn(ColIndex=7, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int VideoSignalFailures
        {
            get
            {
                return this._VideoSignalFailures;
            }
            set
            {
                if (!base.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (this._VideoSignalFailures != value)
                {
                    if (base.IsTrackingFieldChanges)
                    {
                        base.TrackFieldValueChange("VideoSignalFailures", this._VideoSignalFailures, value);
                    }
                    base.EntityChanged = true;
                    this._VideoSignalFailures = value;
                    this._VideoSignalFailuresChanged = true;
                    this.OnPropertyChanged("VideoSignalFailures");
                }
            }
        }

        public bool VideoSignalFailuresChanged()
        {
            return this._VideoSignalFailuresChanged;
        }
    }
}
