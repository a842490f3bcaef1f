/*
 * Holds one row of the StartedBackups table: the Backup it belongs to, reserved, start and finish
 * times, a status, a file count and size, and a failure reason. Values come in through the
 * nullable-argument constructor, LoadFromDataReader or the serialization constructor, all of which
 * write fields directly. Property setters are the path that marks changes: each one checks
 * IsEditable, records the old value when tracking is on, raises EntityChanged and a per-field
 * flag, then fires PropertyChanged. ResetChangeFlags clears those flags. The Backup property
 * caches the related entity and reloads it from DataStore, keyed by _BackupUpdatedTime, which the
 * BackupID setter and ResetRelatedRefreshTimes both reset.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Because the class also implements ISerializable, the serializer uses GetObjectData and the
    /// SerializationInfo constructor below, so the field list is decided there and not by the field
    /// declarations.
    /// </summary>
    [System.Serializable]
    [TableName("StartedBackups")]
    public class StartedBackup:
        TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "StartedBackup";
        /// <summary>
        /// Supplies the FieldLength of the FailureReason column metadata; the FailureReason setter
        /// does not check it.
        /// </summary>
        public const int MaxLengthFailureReason = 100;

        private int _StartedBackupID;
        /// <summary>
        /// Each Changed flag is set only by its property setter, never by the constructors or
        /// LoadFromDataReader, and is cleared by _ResetChangeFlags.
        /// </summary>
        private bool _StartedBackupIDChanged;
        private int _BackupID;
        private bool _BackupIDChanged;
        /// <summary>
        /// Not written by GetObjectData, so after deserialization this is null until the Backup
        /// getter loads it.
        /// </summary>
        [NonSerialized] private Backup _Backup = null;
        /// <summary>
        /// MinValue is the starting state; the BackupID setter and ResetRelatedRefreshTimes put it
        /// back there, and the Backup getter replaces it only after a reload.
        /// </summary>
        private System.DateTime _BackupUpdatedTime = System.DateTime.MinValue;
        /// <summary>
        /// DateTime.MinValue stands for an empty time throughout: the constructor maps null to it
        /// and LoadFromDataReader maps DBNull and the SQL minimum date to it.
        /// </summary>
        private System.DateTime _ReservedTime;
        private bool _ReservedTimeChanged;
        private System.DateTime _StartTime;
        private bool _StartTimeChanged;
        private System.DateTime _FinishTime;
        private bool _FinishTimeChanged;
        private BackupStatusEnum _Status;
        private bool _StatusChanged;
        private int _BackupFileCount;
        private bool _BackupFileCountChanged;
        private int _BackupFileSize;
        private bool _BackupFileSizeChanged;
        /// <summary>
        /// Starts empty rather than null; GetObjectData leaves out an empty value, so a
        /// deserialized copy keeps this default.
        /// </summary>
        private string _FailureReason = string.Empty;
        private bool _FailureReasonChanged;

        public override EntityType EntityType
        {
            get { return EntityType.StartedBackup; }
        }

        public StartedBackup()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Nulls become MinValue or 0, but a null __FailureReason stays null, unlike
        /// LoadFromDataReader which turns DBNull into an empty string. Fields are set directly, so
        /// no change flags, tracking or events occur, and StartedBackupID stays 0 for the ID setter
        /// to fill later.
        /// </summary>
        public StartedBackup(int __BackupID, System.DateTime? __ReservedTime, 
            System.DateTime? __StartTime, System.DateTime? __FinishTime, 
            BackupStatusEnum __Status, int? __BackupFileCount, int? __BackupFileSize, string __FailureReason)
        {
            CustomConstructor();
            _BackupID = __BackupID;
            _ReservedTime = __ReservedTime ?? System.DateTime.MinValue;
            _StartTime = __StartTime ?? System.DateTime.MinValue;
            _FinishTime = __FinishTime ?? System.DateTime.MinValue;
            _Status = __Status;
            _BackupFileCount = __BackupFileCount ?? 0;
            _BackupFileSize = __BackupFileSize ?? 0;
            _FailureReason = __FailureReason;
        }

        /// <summary>
        /// Entries are first copied into a dictionary so that keys GetObjectData skipped leave the
        /// field at its default. Unlike the other two constructors, this one does not call
        /// CustomConstructor.
        /// </summary>
        public StartedBackup(SerializationInfo info, StreamingContext context)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
                values[entry.Name] = entry.Value;
			
            // Each field has its own try, so one bad or unconvertible entry leaves only that field
            // at its default. Example: an entity with StartedBackupID 0 was saved without the key,
            // so ContainsKey is false and the field stays 0.
            try { if (values.ContainsKey("StartedBackupID")) _StartedBackupID = (int)Convert.ChangeType(values["StartedBackupID"], typeof(int)); }
                catch { }
            try { if (values.ContainsKey("BackupID")) _BackupID = (int)Convert.ChangeType(values["BackupID"], typeof(int)); }
                catch { }
            try { if (values.ContainsKey("ReservedTime")) _ReservedTime = (System.DateTime)Convert.ChangeType(values["ReservedTime"], typeof(System.DateTime)); }
                catch { }
            try { if (values.ContainsKey("StartTime")) _StartTime = (System.DateTime)Convert.ChangeType(values["StartTime"], typeof(System.DateTime)); }
                catch { }
            try { if (values.ContainsKey("FinishTime")) _FinishTime = (System.DateTime)Convert.ChangeType(values["FinishTime"], typeof(System.DateTime)); }
                catch { }
            try { if (values.ContainsKey("Status")) _Status = (BackupStatusEnum)Convert.ChangeType(values["Status"], typeof(BackupStatusEnum)); }
                catch { }
            try { if (values.ContainsKey("BackupFileCount")) _BackupFileCount = (int)Convert.ChangeType(values["BackupFileCount"], typeof(int)); }
                catch { }
            try { if (values.ContainsKey("BackupFileSize")) _BackupFileSize = (int)Convert.ChangeType(values["BackupFileSize"], typeof(int)); }
                catch { }
            try { if (values.ContainsKey("FailureReason")) _FailureReason = (string)Convert.ChangeType(values["FailureReason"], typeof(string)); }
                catch { }

            RestoreCustomObjectData(values);
            // Flags are cleared before EntityChanged is restored, so the reset does not clear the
            // restored value.
            ResetChangeFlags();
            // This lookup has no ContainsKey check or try, so it needs the EntityChanged entry
            // that GetObjectData always writes.
            EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Zero and empty values are skipped to match the defaults the reading constructor falls
        /// back to; the three times are always written, even when MinValue.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_StartedBackupID != 0) info.AddValue("StartedBackupID", _StartedBackupID);
            if (_BackupID != 0) info.AddValue("BackupID", _BackupID);
            info.AddValue("ReservedTime", _ReservedTime);
            info.AddValue("StartTime", _StartTime);
            info.AddValue("FinishTime", _FinishTime);
            // Skipping 0 agrees with the DefaultValue of 0 declared on Status.
            if (_Status != 0) info.AddValue("Status", _Status);
            if (_BackupFileCount != 0) info.AddValue("BackupFileCount", _BackupFileCount);
            if (_BackupFileSize != 0) info.AddValue("BackupFileSize", _BackupFileSize);
            if (_FailureReason != string.Empty) info.AddValue("FailureReason", _FailureReason);

            // Written unconditionally because the reading constructor reads this key without
            // checking for it.
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Each column is read in its own try, so a missing column or failed cast keeps that
        /// field's previous value. Fields are written directly, so loading raises no
        /// PropertyChanged and sets no change flags; CustomLoadFromReader runs last, after all
        /// columns are in place.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try { _StartedBackupID = (int)dr["StartedBackupID"]; }
                catch { }
            try { _BackupID = (int)dr["BackupID"]; }
                catch { }
            // The DBNull test comes first so the DateTime cast is never tried on DBNull. Example:
            // a stored 1753-01-01 00:00, the SQL minimum, and a NULL both load as
            // DateTime.MinValue, so an empty time read back from the table is the same MinValue
            // that was set in memory.
            try { _ReservedTime = (dr["ReservedTime"] == System.DBNull.Value || (System.DateTime)dr["ReservedTime"] == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : (System.DateTime)dr["ReservedTime"]); }
                catch { }
            try { _StartTime = (dr["StartTime"] == System.DBNull.Value || (System.DateTime)dr["StartTime"] == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : (System.DateTime)dr["StartTime"]); }
                catch { }
            try { _FinishTime = (dr["FinishTime"] == System.DBNull.Value || (System.DateTime)dr["FinishTime"] == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : (System.DateTime)dr["FinishTime"]); }
                catch { }
            // An unboxing cast, so it succeeds for an int column value; a NULL throws, is caught,
            // and the previous status stays.
            try { _Status = (BackupStatusEnum)dr["Status"]; }
                catch { }
            try { _BackupFileCount = dr["BackupFileCount"] == DBNull.Value ? 0 : (int)dr["BackupFileCount"]; }
                catch { }
            try { _BackupFileSize = dr["BackupFileSize"] == DBNull.Value ? 0 : (int)dr["BackupFileSize"]; }
                catch { }
            try { _FailureReason = dr["FailureReason"] == DBNull.Value ? string.Empty : (string)dr["FailureReason"]; }
                catch { }

            CustomLoadFromReader();
        }

        /// <summary>
        /// Puts _BackupUpdatedTime back to its starting MinValue, the same state the BackupID
        /// setter leaves, then lets custom code reset its own times.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _BackupUpdatedTime = System.DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int StartedBackupID
        {
            get { return _StartedBackupID; }
            set
            {
                // The editability check comes before any comparison, so a read-only entity throws
                // even when the value would not change.
                if (IsEditable == false)
                    throw new System.InvalidOperationException("Can't edit item.");

                // An equal value is a no-op: no tracking entry, no flags, no event.
                if (_StartedBackupID != value)
                {
                    // The old value is recorded before the field is overwritten, and
                    // PropertyChanged fires last so listeners read the new value.
                    if (IsTrackingFieldChanges) TrackFieldValueChange("StartedBackupID", _StartedBackupID, value);
                    EntityChanged = true;
                    _StartedBackupID = value;
                    _StartedBackupIDChanged = true;
                    OnPropertyChanged("StartedBackupID");
                }
            }
        }
        public bool StartedBackupIDChanged()
        {
            return _StartedBackupIDChanged;
        }

        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Backup), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int BackupID
        {
            get { return _BackupID; }
            set
            {
                if (IsEditable == false)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_BackupID != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("BackupID", _BackupID, value);
                    EntityChanged = true;
                    _BackupID = value;
                    _BackupIDChanged = true;
                    // Invalidating the timestamp makes the next Backup read able to fetch the row
                    // for the new ID; for a non-zero ID the previous object stays in _Backup until
                    // that reload happens.
                    _BackupUpdatedTime = System.DateTime.MinValue;
                    // With the ID cleared, the cached object is dropped, since the getter will not
                    // reload for an ID of 0.
                    if (value == 0) _Backup = null;
                    OnPropertyChanged("BackupID");
                }
            }
        }
        public bool BackupIDChanged()
        {
            return _BackupIDChanged;
        }

        [ForeignKey("BackupID", typeof(Backup))]
        public Backup Backup
        {
            get
            {
                // A local copy is passed by ref so _BackupUpdatedTime changes only when a reload
                // actually happens.
                System.DateTime testDT = _BackupUpdatedTime;
                // Without a DataStore or a positive ID, the getter returns whatever is cached,
                // including an object given to the setter.
                if (DataStore != null && _BackupID > 0 && CheckEntityChangedTime<Backup>(ref testDT))
                {
                    _Backup = DataStore.FindEntityByID<Backup>(_BackupID);
                    _BackupUpdatedTime = testDT;
                }
                return _Backup;
            }
            // _Backup is set before BackupID, so the order matters. Example: with BackupID 5,
            // assigning a Backup whose ID is 0 changes BackupID to 0, and that setter then nulls
            // _Backup, discarding the object just assigned; with BackupID already 0, nothing
            // changes and the object is kept. A read-only entity throws in BackupID after _Backup
            // is already set.
            set { _Backup = value; BackupID = (value == null ? 0 : value.ID); }
        }

        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        public System.DateTime ReservedTime
        {
            get { return _ReservedTime; }
            set
            {
                if (IsEditable == false)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_ReservedTime != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("ReservedTime", _ReservedTime, value);
                    EntityChanged = true;
                    _ReservedTime = value;
                    _ReservedTimeChanged = true;
                    OnPropertyChanged("ReservedTime");
                }
            }
        }
        public bool ReservedTimeChanged()
        {
            return _ReservedTimeChanged;
        }

        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        public System.DateTime StartTime
        {
            get { return _StartTime; }
            set
            {
                if (IsEditable == false)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_StartTime != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("StartTime", _StartTime, value);
                    EntityChanged = true;
                    _StartTime = value;
                    _StartTimeChanged = true;
                    OnPropertyChanged("StartTime");
                }
            }
        }
        public bool StartTimeChanged()
        {
            return _StartTimeChanged;
        }

        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        public System.DateTime FinishTime
        {
            get { return _FinishTime; }
            set
            {
                if (IsEditable == false)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_FinishTime != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("FinishTime", _FinishTime, value);
                    EntityChanged = true;
                    _FinishTime = value;
                    _FinishTimeChanged = true;
                    OnPropertyChanged("FinishTime");
                }
            }
        }
        public bool FinishTimeChanged()
        {
            return _FinishTimeChanged;
        }

        /// <summary>
        /// The default of 0 matches GetObjectData leaving out a Status of 0.
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = false)]
        [DefaultValue(typeof(BackupStatusEnum), "0")]
        public BackupStatusEnum Status
        {
            get { return _Status; }
            set
            {
                if (IsEditable == false)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_Status != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("Status", _Status, value);
                    EntityChanged = true;
                    _Status = value;
                    _StatusChanged = true;
                    OnPropertyChanged("Status");
                }
            }
        }
        public bool StatusChanged()
        {
            return _StatusChanged;
        }

        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int BackupFileCount
        {
            get { return _BackupFileCount; }
            set
            {
                if (IsEditable == false)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_BackupFileCount != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("BackupFileCount", _BackupFileCount, value);
                    EntityChanged = true;
                    _BackupFileCount = value;
                    _BackupFileCountChanged = true;
                    OnPropertyChanged("BackupFileCount");
                }
            }
        }
        public bool BackupFileCountChanged()
        {
            return _BackupFileCountChanged;
        }

        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int BackupFileSize
        {
            get { return _BackupFileSize; }
            set
            {
                if (IsEditable == false)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_BackupFileSize != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("BackupFileSize", _BackupFileSize, value);
                    EntityChanged = true;
                    _BackupFileSize = value;
                    _BackupFileSizeChanged = true;
                    OnPropertyChanged("BackupFileSize");
                }
            }
        }
        public bool BackupFileSizeChanged()
        {
            return _BackupFileSizeChanged;
        }

        /// <summary>
        /// The column length is MaxLengthFailureReason, 100 characters.
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = MaxLengthFailureReason)]
        public string FailureReason
        {
            get { return _FailureReason; }
            set
            {
                if (IsEditable == false)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_FailureReason != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("FailureReason", _FailureReason, value);
                    EntityChanged = true;
                    _FailureReason = value;
                    _FailureReasonChanged = true;
                    OnPropertyChanged("FailureReason");
                }
            }
        }
        public bool FailureReasonChanged()
        {
            return _FailureReasonChanged;
        }

        /// <summary>
        /// Shares _StartedBackupID with StartedBackupID but follows different rules.
        /// </summary>
        public override int ID
        {
            get
            {
                return _StartedBackupID;
            }
            set
            {
                // Assignment is allowed only while the key is 0 or negative. It skips IsEditable,
                // change tracking, EntityChanged and the per-field flag, and raises OnIdChanged
                // instead of PropertyChanged.
                if (_StartedBackupID <= 0)
                {
                    _StartedBackupID = value;
                    OnIdChanged(value);
                }
                else
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "StartedBackup", "attempt to change ID value");

            }
        }

        /// <summary>
        /// Hides the base Clone to return the concrete type; the cast succeeds only if the base
        /// copy is a StartedBackup.
        /// </summary>
        public new StartedBackup Clone()
        {
            return (StartedBackup)base.Clone();
        }

        /// <summary>
        /// The class's own flags are cleared first, then custom flags.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared here too, so callers that need to keep it must set it again
            // afterwards.
            base.EntityChanged = false;
            this._StartedBackupIDChanged = false;
            this._BackupIDChanged = false;
            this._ReservedTimeChanged = false;
            this._StartTimeChanged = false;
            this._FinishTimeChanged = false;
            this._StatusChanged = false;
            this._BackupFileCountChanged = false;
            this._BackupFileSizeChanged = false;
            this._FailureReasonChanged = false;
        }

        /// <summary>
        /// Compares the nine column values through their properties; the cached Backup object and
        /// refresh timestamps are not compared. Custom fields count only when includeCustomFields
        /// is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            StartedBackup to = obj as StartedBackup;
            // A null argument or one of another type makes the result false.
            if (to != null)
            {
                bool fn = StartedBackupID == to.StartedBackupID;
                bool fn1 = BackupID == to.BackupID;
                bool fn2 = ReservedTime == to.ReservedTime;
                bool fn3 = StartTime == to.StartTime;
                bool fn4 = FinishTime == to.FinishTime;
                bool fn5 = Status == to.Status;
                bool fn6 = BackupFileCount == to.BackupFileCount;
                bool fn7 = BackupFileSize == to.BackupFileSize;
                // String equality tells null from empty. Example: an entity built with a null
                // reason and one loaded from a NULL column, which gives an empty string, are not
                // equal.
                bool fn8 = FailureReason == to.FailureReason;
                return fn && fn1 && fn2 && fn3 && fn4 && fn5 && fn6 && fn7 && fn8 && (includeCustomFields == false || AreCustomFieldsEqual(obj));
            }
            else
                return false;
        }
    }
}
