/*
 * Defines two persisted row entities on TeldaliaBase: one for the BackupStorages table and one for
 * the CameraAudioConnections table. Each column has a private field and a changed flag. Rows enter
 * through LoadFromDataReader or the deserialization constructor, which write fields directly.
 * Edits go through property setters that check IsEditable, track the old and new values, set
 * EntityChanged and raise PropertyChanged. Each foreign-key ID is paired with a navigation
 * property that reloads the related entity from DataStore when CheckEntityChangedTime allows it.
 * Changing or clearing the ID invalidates that cache. GetObjectData skips zero IDs, empty strings
 * and false flags, and the deserialization constructor restores any missing keys as defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Row entity for BackupStorages. Each of the two foreign keys, BackupID and
    /// RecordingStorageID, has a non-serialized cached object and a refresh timestamp that together
    /// drive its lazy navigation property.
    /// </summary>
    [Serializable]
    [Teldalia.Common.Data.TableName("BackupStorages")]
    public class BackupStorage : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, ISerializable
    {
        /// <summary>
        /// Primary key. It is also exposed through the ID override, which accepts writes only while
        /// the stored key is zero or negative.
        /// </summary>
        private int _BackupStorageID;
        /// <summary>
        /// Changed flags like this one are set only by the public setters and are cleared together
        /// by _ResetChangeFlags. Constructors and LoadFromDataReader write fields without touching
        /// them, so those paths leave every flag false.
        /// </summary>
        private bool _BackupStorageIDChanged;
        private int _BackupID;
        private bool _BackupIDChanged;
        /// <summary>
        /// Not part of the serialized data: GetObjectData never writes it, so after deserialization
        /// it stays null until the Backup getter reloads it from DataStore.
        /// </summary>
        [NonSerialized()]
        private Backup _Backup;
        /// <summary>
        /// Zero means no linked recording storage in this class: the reader maps DBNull to 0, and
        /// the RecordingStorage getter only looks up IDs above 0.
        /// </summary>
        private int _RecordingStorageID;
        private bool _RecordingStorageIDChanged;
        [NonSerialized()]
        private RecordingStorage _RecordingStorage;
        private int _Sequence;
        private bool _SequenceChanged;
        /// <summary>
        /// The constructors leave this at default(BackupTargetMediaEnum) when no media is given,
        /// while LoadFromDataReader maps DBNull to CDRom, so the two paths can yield different
        /// values for an absent media.
        /// </summary>
        private BackupTargetMediaEnum _TargetMedia;
        private bool _TargetMediaChanged;
        /// <summary>
        /// String columns start as string.Empty, not null. GetObjectData omits empty strings, and
        /// the deserialization constructor then keeps this initial value, so an empty path
        /// round-trips as empty.
        /// </summary>
        private string _TargetPath = string.Empty;
        private bool _TargetPathChanged;
        private string _NetLogin = string.Empty;
        private bool _NetLoginChanged;
        private string _NetPassword = string.Empty;
        private bool _NetPasswordChanged;

        public const string TypeName = "BackupStorage";
        public override Teldalia.Common.Entities.EntityType EntityType
        {
            get
            {
                return Teldalia.Common.Entities.EntityType.BackupStorage;
            }
        }

        /// <summary>
        /// Timestamp of the last accepted refresh of _Backup. It is passed by ref to
        /// CheckEntityChangedTime in the Backup getter, and it is reset to MinValue whenever
        /// BackupID changes or ResetRelatedRefreshTimes runs.
        /// </summary>
        private DateTime _BackupUpdatedTime = DateTime.MinValue;
        private DateTime _RecordingStorageUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// These limits match the FieldLength values in the DataColumn attributes of TargetPath,
        /// NetLogin and NetPassword; the setters themselves do not check string length.
        /// </summary>
        public const Int32 MaxLengthTargetPath = 200;
        public const Int32 MaxLengthNetLogin = 20;
        public const Int32 MaxLengthNetPassword = 64;

        /// <summary>
        /// New, unsaved entity: all keys stay 0 and strings stay empty, so the ID setter will still
        /// accept a key later.
        /// </summary>
        public BackupStorage() {
            CustomConstructor();
        }

        /// <summary>
        /// Writes fields directly, so IsEditable is not consulted and no change flag, EntityChanged
        /// or PropertyChanged is raised. Nullable arguments fall back through GetValueOrDefault:
        /// (7, null, 3, null, "p", "u", "w") gives BackupID 7, RecordingStorageID 0, Sequence 3 and
        /// the enum's zero TargetMedia. Strings are stored as passed, so a null argument replaces
        /// the empty-string initializer.
        /// </summary>
        public BackupStorage(Int32 __BackupID, Int32? __RecordingStorageID, Int32? __Sequence, BackupTargetMediaEnum? __TargetMedia, String __TargetPath, String __NetLogin, String __NetPassword) {
            CustomConstructor();
            _BackupID = __BackupID;
            _RecordingStorageID = __RecordingStorageID.GetValueOrDefault();
            _Sequence = __Sequence.GetValueOrDefault();
            _TargetMedia = __TargetMedia.GetValueOrDefault();
            _TargetPath = __TargetPath;
            _NetLogin = __NetLogin;
            _NetPassword = __NetPassword;
        }

        /// <summary>
        /// Counterpart of GetObjectData. All entries are first copied into a dictionary so each
        /// field can be probed by name with ContainsKey. Any key that GetObjectData skipped, such
        /// as a zero ID or an empty string, leaves the field at its initializer default.
        /// </summary>
        public BackupStorage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            // get serialized values
            Dictionary<String, Object> serializedValues = new Dictionary<string, object>();
            foreach (SerializationEntry serialEntry in info)
            {
                serializedValues[serialEntry.Name] = serialEntry.Value;
            }

            // populate fields (BackupStorageID)
            try
            {
                // Each field is restored in its own try with an empty catch. A value that
                // Convert.ChangeType cannot convert leaves only that field at its default, and the
                // remaining fields still load.
                if (serializedValues.ContainsKey("BackupStorageID"))
                {
                    _BackupStorageID = (int)Convert.ChangeType(serializedValues["BackupStorageID"], typeof(int));
                }
            }
            catch { }

            // populate fields (BackupID)
            try
            {
                if (serializedValues.ContainsKey("BackupID"))
                {
                    _BackupID = (int)Convert.ChangeType(serializedValues["BackupID"], typeof(int));
                }
            }
            catch { }

            // populate fields (RecordingStorageID)
            try
            {
                if (serializedValues.ContainsKey("RecordingStorageID"))
                {
                    _RecordingStorageID = (int)Convert.ChangeType(serializedValues["RecordingStorageID"], typeof(int));
                }
            }
            catch { }

            // populate fields (Sequence)
            try
            {
                if (serializedValues.ContainsKey("Sequence"))
                {
                    _Sequence = (int)Convert.ChangeType(serializedValues["Sequence"], typeof(int));
                }
            }
            catch { }

            // populate fields (TargetMedia)
            try
            {
                // GetObjectData writes TargetMedia unconditionally, so this key is present in any
                // stream that method produced.
                if (serializedValues.ContainsKey("TargetMedia"))
                {
                    _TargetMedia = (BackupTargetMediaEnum)Convert.ChangeType(serializedValues["TargetMedia"], typeof(BackupTargetMediaEnum));
                }
            }
            catch { }

            // populate fields (TargetPath)
            try
            {
                if (serializedValues.ContainsKey("TargetPath"))
                {
                    _TargetPath = (string)Convert.ChangeType(serializedValues["TargetPath"], typeof(string));
                }
            }
            catch { }

            // populate fields (NetLogin)
            try
            {
                if (serializedValues.ContainsKey("NetLogin"))
                {
                    _NetLogin = (string)Convert.ChangeType(serializedValues["NetLogin"], typeof(string));
                }
            }
            catch { }

            // populate fields (NetPassword)
            try
            {
                if (serializedValues.ContainsKey("NetPassword"))
                {
                    _NetPassword = (string)Convert.ChangeType(serializedValues["NetPassword"], typeof(string));
                }
            }
            catch { }

            // Unlike the field blocks, this lookup has no ContainsKey check and no try. A stream
            // without an EntityChanged entry therefore makes the constructor throw, and
            // GetObjectData always writes one.
            EntityChanged = (bool)Convert.ChangeType(serializedValues["EntityChanged"], typeof(bool));

            // Passes the whole dictionary to RestoreCustomObjectData, which mirrors the
            // GetCustomObjectData call at the end of GetObjectData.
            RestoreCustomObjectData(serializedValues);

            // This runs after the restore so the per-field change flags end up false and the restored object
            // reports no pending field edits. ResetChangeFlags also sets EntityChanged to false,
            // so the stored value is applied again afterwards.
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(serializedValues["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Skips zero keys and empty strings, and the deserialization constructor restores them
        /// from defaults. For example, an entity with only BackupID 5 set writes BackupID,
        /// TargetMedia and EntityChanged, plus any custom data. A null string is not equal to
        /// string.Empty, so it is written.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            if (_BackupStorageID != 0)
            {
                info.AddValue("BackupStorageID", _BackupStorageID);
            }
            if (_BackupID != 0)
            {
                info.AddValue("BackupID", _BackupID);
            }
            if (_RecordingStorageID != 0)
            {
                info.AddValue("RecordingStorageID", _RecordingStorageID);
            }
            if (_Sequence != 0)
            {
                info.AddValue("Sequence", _Sequence);
            }

            // Written even at the enum's zero value, unlike the int and string fields.
            info.AddValue("TargetMedia", _TargetMedia);
            if (_TargetPath != string.Empty)
            {
                info.AddValue("TargetPath", _TargetPath);
            }
            if (_NetLogin != string.Empty)
            {
                info.AddValue("NetLogin", _NetLogin);
            }
            if (_NetPassword != string.Empty)
            {
                info.AddValue("NetPassword", _NetPassword);
            }

            // Always written, because the deserialization constructor reads this key without
            // checking for it.
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Fills fields straight from a data row, bypassing the setters, so change flags,
        /// EntityChanged and PropertyChanged are left untouched; CustomLoadFromReader runs last.
        /// Each column has its own try with an empty catch, so a missing column or a failed cast
        /// leaves that field at its previous value instead of aborting the load.
        /// </summary>
        public override void LoadFromDataReader(System.Data.IDataReader dr)
        {
            // populate fields (BackupStorageID)
            try
            {
                // Non-null key columns are unboxed directly. A DBNull here makes the cast throw,
                // and the catch keeps whatever value the field already had.
                _BackupStorageID = (int)dr["BackupStorageID"];
            }
            catch { }

            // populate fields (BackupID)
            try
            {
                _BackupID = (int)dr["BackupID"];
            }
            catch { }

            // populate fields (RecordingStorageID)
            try
            {
                // Nullable int columns map DBNull to 0. A value boxed as another numeric type,
                // such as a long, fails the unboxing cast and is skipped by the catch.
                _RecordingStorageID = dr["RecordingStorageID"] == DBNull.Value ? 0 : (int)dr["RecordingStorageID"];
            }
            catch { }

            // populate fields (Sequence)
            try
            {
                _Sequence = dr["Sequence"] == DBNull.Value ? 0 : (int)dr["Sequence"];
            }
            catch { }

            // populate fields (TargetMedia)
            try
            {
                // DBNull maps to CDRom here, not to the zero value the constructors use.
                _TargetMedia = dr["TargetMedia"] == DBNull.Value ? BackupTargetMediaEnum.CDRom : (BackupTargetMediaEnum)dr["TargetMedia"];
            }
            catch { }

            // populate fields (TargetPath)
            try
            {
                _TargetPath = dr["TargetPath"] == DBNull.Value ? string.Empty : (string)dr["TargetPath"];
            }
            catch { }

            // populate fields (NetLogin)
            try
            {
                _NetLogin = dr["NetLogin"] == DBNull.Value ? string.Empty : (string)dr["NetLogin"];
            }
            catch { }

            // populate fields (NetPassword)
            try
            {
                _NetPassword = dr["NetPassword"] == DBNull.Value ? string.Empty : (string)dr["NetPassword"];
            }
            catch { }

            CustomLoadFromReader();
        }

        /// <summary>
        /// Puts both refresh timestamps back into the state a changed foreign key leaves, so the
        /// next Backup or RecordingStorage read re-runs its refresh check. Custom related caches
        /// are reset through ResetCustomRelatedRefreshTimes.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _BackupUpdatedTime = DateTime.MinValue;
            _RecordingStorageUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// Key accessor used through the base type. Writes go straight to the field, bypassing
        /// IsEditable and change tracking. For example, 0 → 42 succeeds and calls OnIdChanged(42),
        /// but any later write, even 42 again, throws InvalidRequestException because the stored
        /// key is now positive. The BackupStorageID property, by contrast, allows any change while
        /// the entity is editable.
        /// </summary>
        public override Int32 ID
        {
            get
            {
                return _BackupStorageID;
            }
            set
            {
                if (_BackupStorageID <= 0)
                {
                    _BackupStorageID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "BackupStorage", "attempt to change ID value");
                }
            }
        }
        /// <summary>
        /// Hides the base Clone with a typed result. The cast throws InvalidCastException if
        /// base.Clone returns anything other than a BackupStorage.
        /// </summary>
        public new BackupStorage Clone()
        {
            return (BackupStorage)base.Clone();
        }

        /// <summary>
        /// Generated flags are cleared first, then ResetCustomChangeFlags clears any custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        /// <summary>
        /// Clears EntityChanged together with all eight per-column flags of this class.
        /// </summary>
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _BackupStorageIDChanged = false;
            _BackupIDChanged = false;
            _RecordingStorageIDChanged = false;
            _SequenceChanged = false;
            _TargetMediaChanged = false;
            _TargetPathChanged = false;
            _NetLoginChanged = false;
            _NetPasswordChanged = false;
        }

        /// <summary>
        /// Every column setter in this class uses the same pattern. It checks IsEditable, and does
        /// nothing if the value is unchanged. It passes the old and new values to
        /// TrackFieldValueChange before overwriting the field. It then sets EntityChanged, the
        /// field and the flag, and raises PropertyChanged last so listeners read the new value.
        /// </summary>
        [Teldalia.Common.Data.DataColumn(
            ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public Int32 BackupStorageID
        {
            get
            {
                return this._BackupStorageID;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // Assigning the current value returns here, so no flag is set, nothing is tracked
                // and no event fires.
                if (this._BackupStorageID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("BackupStorageID", this._BackupStorageID, value);
                    }

                    EntityChanged = true;
                    this._BackupStorageID = value;
                    this._BackupStorageIDChanged = true;

                    OnPropertyChanged("BackupStorageID");
                }
            }
        }

        /// <summary>
        /// True only if a setter changed this column since the last ResetChangeFlags.
        /// </summary>
        public Boolean BackupStorageIDChanged()
        {
            return this._BackupStorageIDChanged;
        }

        /// <summary>
        /// Foreign key to Backup. Besides the common setter steps, it invalidates the cached Backup
        /// whenever the key changes.
        /// </summary>
        [Teldalia.Common.Data.DataColumn(
            ColIndex = 1, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, ForeignType = typeof(Backup), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public Int32 BackupID
        {
            get
            {
                return this._BackupID;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (this._BackupID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("BackupID", this._BackupID, value);
                    }

                    EntityChanged = true;
                    this._BackupID = value;
                    this._BackupIDChanged = true;

                    // Clearing the timestamp makes the next Backup read re-run the refresh check.
                    // The cached object is dropped outright only for 0, because the getter never
                    // looks up IDs of 0 or below and would otherwise keep returning the old
                    // object.
                    _BackupUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        this._Backup = null;
                    }

                    OnPropertyChanged("BackupID");
                }
            }
        }

        /// <summary>
        /// True only if BackupID was changed through its setter, including indirectly through the
        /// Backup setter.
        /// </summary>
        public Boolean BackupIDChanged()
        {
            return this._BackupIDChanged;
        }

        [Teldalia.Common.Data.ForeignKey("BackupID", typeof(Backup))]
        public Backup Backup
        {
            get
            {
                DateTime foreignModified = _BackupUpdatedTime;
                // The timestamp is copied to a local and passed by ref, and it is kept only when a
                // reload actually happens. A reload needs a DataStore, a positive BackupID and a
                // true result from CheckEntityChangedTime. Otherwise the cached object is returned
                // as is, which is null after BackupID was set to 0.
                if (DataStore != null && _BackupID > 0 && CheckEntityChangedTime<Backup>(ref foreignModified))
                {
                    this._Backup = DataStore.FindEntityByID<Backup>(_BackupID);
                    _BackupUpdatedTime = foreignModified;
                }
                return this._Backup;
            }
            set
            {
                // The object is stored first, and the key then goes through the BackupID setter so
                // editability and tracking rules apply. For example, with BackupID 5, assigning a
                // Backup whose ID is still 0 sets BackupID to 0, and that setter clears _Backup,
                // so the getter then returns null.
                this._Backup = value;
                this.BackupID = value == null ? 0 : value.ID;
            }
        }

        [Teldalia.Common.Data.DataColumn(
            ColIndex = 2, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true, ForeignType = typeof(RecordingStorage), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public Int32 RecordingStorageID
        {
            get
            {
                return this._RecordingStorageID;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (this._RecordingStorageID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RecordingStorageID", this._RecordingStorageID, value);
                    }

                    EntityChanged = true;
                    this._RecordingStorageID = value;
                    this._RecordingStorageIDChanged = true;

                    // Same invalidation as BackupID: any key change forces a refresh check, and a
                    // key of 0 also drops the cached RecordingStorage.
                    _RecordingStorageUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        this._RecordingStorage = null;
                    }

                    OnPropertyChanged("RecordingStorageID");
                }
            }
        }

        public Boolean RecordingStorageIDChanged()
        {
            return this._RecordingStorageIDChanged;
        }

        [Teldalia.Common.Data.ForeignKey("RecordingStorageID", typeof(RecordingStorage))]
        public RecordingStorage RecordingStorage
        {
            get
            {
                DateTime foreignModified = _RecordingStorageUpdatedTime;
                // Reloads the related RecordingStorage only when a DataStore exists, the key is
                // positive and CheckEntityChangedTime returns true. The updated timestamp is
                // stored only on reload.
                if (DataStore != null && _RecordingStorageID > 0 && CheckEntityChangedTime<RecordingStorage>(ref foreignModified))
                {
                    this._RecordingStorage = DataStore.FindEntityByID<RecordingStorage>(_RecordingStorageID);
                    _RecordingStorageUpdatedTime = foreignModified;
                }
                return this._RecordingStorage;
            }
            set
            {
                // Routed through RecordingStorageID, so assigning null or an unsaved object sets
                // the key to 0 and ends with no cached object.
                this._RecordingStorage = value;
                this.RecordingStorageID = value == null ? 0 : value.ID;
            }
        }

        [Teldalia.Common.Data.DataColumn(
            ColIndex = 3, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true)]
        public Int32 Sequence
        {
            get
            {
                return this._Sequence;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (this._Sequence != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Sequence", this._Sequence, value);
                    }

                    EntityChanged = true;
                    this._Sequence = value;
                    this._SequenceChanged = true;

                    OnPropertyChanged("Sequence");
                }
            }
        }

        public Boolean SequenceChanged()
        {
            return this._SequenceChanged;
        }

        [Teldalia.Common.Data.DataColumn(
            ColIndex = 4, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true)]
        public BackupTargetMediaEnum TargetMedia
        {
            get
            {
                return this._TargetMedia;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (this._TargetMedia != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("TargetMedia", this._TargetMedia, value);
                    }

                    EntityChanged = true;
                    this._TargetMedia = value;
                    this._TargetMediaChanged = true;

                    OnPropertyChanged("TargetMedia");
                }
            }
        }

        public Boolean TargetMediaChanged()
        {
            return this._TargetMediaChanged;
        }

        [Teldalia.Common.Data.DataColumn(
            ColIndex = 5, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 200)]
        public String TargetPath
        {
            get
            {
                return this._TargetPath;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // String equality here compares contents, so assigning an equal string from
                // another instance counts as no change.
                if (this._TargetPath != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("TargetPath", this._TargetPath, value);
                    }

                    EntityChanged = true;
                    this._TargetPath = value;
                    this._TargetPathChanged = true;

                    OnPropertyChanged("TargetPath");
                }
            }
        }

        public Boolean TargetPathChanged()
        {
            return this._TargetPathChanged;
        }

        [Teldalia.Common.Data.DataColumn(
            ColIndex = 6, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 20)]
        public String NetLogin
        {
            get
            {
                return this._NetLogin;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (this._NetLogin != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("NetLogin", this._NetLogin, value);
                    }

                    EntityChanged = true;
                    this._NetLogin = value;
                    this._NetLoginChanged = true;

                    OnPropertyChanged("NetLogin");
                }
            }
        }

        public Boolean NetLoginChanged()
        {
            return this._NetLoginChanged;
        }

        [Teldalia.Common.Data.DataColumn(
            ColIndex = 7, SqlDataType = System.Data.SqlDbType.VarChar, AllowNull = true, FieldLength = 64)]
        public String NetPassword
        {
            get
            {
                return this._NetPassword;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (this._NetPassword != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("NetPassword", this._NetPassword, value);
                    }

                    EntityChanged = true;
                    this._NetPassword = value;
                    this._NetPasswordChanged = true;

                    OnPropertyChanged("NetPassword");
                }
            }
        }

        public Boolean NetPasswordChanged()
        {
            return this._NetPasswordChanged;
        }

        /// <summary>
        /// Compares every column property by value and ignores the cached navigation objects. A
        /// null argument or one of another type gives false. When all columns match, custom fields
        /// are compared only if includeCustomFields is true: the same columns with false return
        /// true without calling AreCustomFieldsEqual.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            BackupStorage other = obj as BackupStorage;
            if (other != null)
            {
                if (
                    (this.BackupStorageID == other.BackupStorageID)
                    && (this.BackupID == other.BackupID)
                    && (this.RecordingStorageID == other.RecordingStorageID)
                    && (this.Sequence == other.Sequence)
                    && (this.TargetMedia == other.TargetMedia)
                    && (this.TargetPath == other.TargetPath)
                    && (this.NetLogin == other.NetLogin)
                    && (this.NetPassword == other.NetPassword)
                    )
                {
                    return (!includeCustomFields || this.AreCustomFieldsEqual(obj));
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Row entity for CameraAudioConnections linking a Camera to an Audio, with IsDefault and
    /// IsDeleted bit columns. It uses the same field, flag, cache and serialization scheme as
    /// BackupStorage.
    /// </summary>
    [Serializable]
    [Teldalia.Common.Data.TableName("CameraAudioConnections")]
    public class CameraAudioConnection : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, ISerializable
    {
        private int _CameraAudioConnectionID;
        private bool _CameraAudioConnectionIDChanged;
        private int _CameraID;
        private bool _CameraIDChanged;
        [NonSerialized()]
        private Camera _Camera;
        private int _AudioID;
        private bool _AudioIDChanged;
        [NonSerialized()]
        private Audio _Audio;
        /// <summary>
        /// Both bit fields start false, which GetObjectData treats as the value it does not need to
        /// write.
        /// </summary>
        private bool _IsDefault;
        private bool _IsDefaultChanged;
        private bool _IsDeleted;
        private bool _IsDeletedChanged;

        public const string TypeName = "CameraAudioConnection";
        public override Teldalia.Common.Entities.EntityType EntityType
        {
            get
            {
                return Teldalia.Common.Entities.EntityType.CameraAudioConnection;
            }
        }

        /// <summary>
        /// Refresh timestamps for the cached Camera and Audio. They are reset to MinValue when the
        /// matching key changes or ResetRelatedRefreshTimes runs.
        /// </summary>
        private DateTime _CameraUpdatedTime = DateTime.MinValue;
        private DateTime _AudioUpdatedTime = DateTime.MinValue;

        public CameraAudioConnection() {
            CustomConstructor();
        }

        /// <summary>
        /// Writes the three fields directly, with no change flags or events. IsDeleted stays false,
        /// and the key stays 0 so ID can still be assigned once.
        /// </summary>
        public CameraAudioConnection(Int32 __CameraID, Int32 __AudioID, Boolean __IsDefault) {
            CustomConstructor();
            _CameraID = __CameraID;
            _AudioID = __AudioID;
            _IsDefault = __IsDefault;
        }

        /// <summary>
        /// Restores each field by name in its own try/catch, so an absent or unconvertible entry
        /// leaves only that field at 0 or false.
        /// </summary>
        public CameraAudioConnection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            // get serialized values
            Dictionary<String, Object> serializedValues = new Dictionary<string, object>();
            foreach (SerializationEntry serialEntry in info)
            {
                serializedValues[serialEntry.Name] = serialEntry.Value;
            }

            // populate fields (CameraAudioConnectionID)
            try
            {
                if (serializedValues.ContainsKey("CameraAudioConnectionID"))
                {
                    _CameraAudioConnectionID = (int)Convert.ChangeType(serializedValues["CameraAudioConnectionID"], typeof(int));
                }
            }
            catch { }

            // populate fields (CameraID)
            try
            {
                if (serializedValues.ContainsKey("CameraID"))
                {
                    _CameraID = (int)Convert.ChangeType(serializedValues["CameraID"], typeof(int));
                }
            }
            catch { }

            // populate fields (AudioID)
            try
            {
                if (serializedValues.ContainsKey("AudioID"))
                {
                    _AudioID = (int)Convert.ChangeType(serializedValues["AudioID"], typeof(int));
                }
            }
            catch { }

            // populate fields (IsDefault)
            try
            {
                if (serializedValues.ContainsKey("IsDefault"))
                {
                    _IsDefault = (bool)Convert.ChangeType(serializedValues["IsDefault"], typeof(bool));
                }
            }
            catch { }

            // populate fields (IsDeleted)
            try
            {
                if (serializedValues.ContainsKey("IsDeleted"))
                {
                    _IsDeleted = (bool)Convert.ChangeType(serializedValues["IsDeleted"], typeof(bool));
                }
            }
            catch { }

            // Read without a ContainsKey check. GetObjectData always writes EntityChanged, and a
            // stream lacking it makes this constructor throw.
            EntityChanged = (bool)Convert.ChangeType(serializedValues["EntityChanged"], typeof(bool));

            RestoreCustomObjectData(serializedValues);

            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(serializedValues["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Skips zero keys and false flags. For CameraID 3, AudioID 8 and IsDefault false, it
        /// writes CameraID, AudioID and EntityChanged, and deserialization rebuilds the rest as 0
        /// and false.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            if (_CameraAudioConnectionID != 0)
            {
                info.AddValue("CameraAudioConnectionID", _CameraAudioConnectionID);
            }
            if (_CameraID != 0)
            {
                info.AddValue("CameraID", _CameraID);
            }
            if (_AudioID != 0)
            {
                info.AddValue("AudioID", _AudioID);
            }
            if (_IsDefault != false)
            {
                info.AddValue("IsDefault", _IsDefault);
            }
            if (_IsDeleted != false)
            {
                info.AddValue("IsDeleted", _IsDeleted);
            }

            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Same per-column try/catch scheme as BackupStorage: failures keep the previous field
        /// value, and setters are bypassed.
        /// </summary>
        public override void LoadFromDataReader(System.Data.IDataReader dr)
        {
            // populate fields (CameraAudioConnectionID)
            try
            {
                // Key columns are unboxed directly, so DBNull or a missing column leaves the key
                // unchanged through the catch.
                _CameraAudioConnectionID = (int)dr["CameraAudioConnectionID"];
            }
            catch { }

            // populate fields (CameraID)
            try
            {
                _CameraID = (int)dr["CameraID"];
            }
            catch { }

            // populate fields (AudioID)
            try
            {
                _AudioID = (int)dr["AudioID"];
            }
            catch { }

            // populate fields (IsDefault)
            try
            {
                // Convert.ToBoolean accepts a bool or a numeric column value, so 1 becomes true
                // and 0 false; DBNull maps to false.
                _IsDefault = dr["IsDefault"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsDefault"]);
            }
            catch { }

            // populate fields (IsDeleted)
            try
            {
                _IsDeleted = dr["IsDeleted"] == DBNull.Value ? false : Convert.ToBoolean(dr["IsDeleted"]);
            }
            catch { }

            CustomLoadFromReader();
        }

        /// <summary>
        /// Forces the next Camera and Audio reads to re-run their refresh checks, then resets any
        /// custom caches.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _CameraUpdatedTime = DateTime.MinValue;
            _AudioUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// Accepts a write only while the stored key is 0 or negative. It bypasses IsEditable and
        /// tracking, calls OnIdChanged, and throws InvalidRequestException on any write once a
        /// positive key is set.
        /// </summary>
        public override Int32 ID
        {
            get
            {
                return _CameraAudioConnectionID;
            }
            set
            {
                if (_CameraAudioConnectionID <= 0)
                {
                    _CameraAudioConnectionID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "CameraAudioConnection", "attempt to change ID value");
                }
            }
        }
        /// <summary>
        /// Typed wrapper over base.Clone; the cast throws InvalidCastException if the base returns
        /// another type.
        /// </summary>
        public new CameraAudioConnection Clone()
        {
            return (CameraAudioConnection)base.Clone();
        }

        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        /// <summary>
        /// Clears EntityChanged and all five per-column flags.
        /// </summary>
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _CameraAudioConnectionIDChanged = false;
            _CameraIDChanged = false;
            _AudioIDChanged = false;
            _IsDefaultChanged = false;
            _IsDeletedChanged = false;
        }

        [Teldalia.Common.Data.DataColumn(
            ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public Int32 CameraAudioConnectionID
        {
            get
            {
                return this._CameraAudioConnectionID;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                // No-op on an equal value, as in every setter of this class.
                if (this._CameraAudioConnectionID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("CameraAudioConnectionID", this._CameraAudioConnectionID, value);
                    }

                    EntityChanged = true;
                    this._CameraAudioConnectionID = value;
                    this._CameraAudioConnectionIDChanged = true;

                    OnPropertyChanged("CameraAudioConnectionID");
                }
            }
        }

        public Boolean CameraAudioConnectionIDChanged()
        {
            return this._CameraAudioConnectionIDChanged;
        }

        [Teldalia.Common.Data.DataColumn(
            ColIndex = 1, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, ForeignType = typeof(Camera), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public Int32 CameraID
        {
            get
            {
                return this._CameraID;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (this._CameraID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("CameraID", this._CameraID, value);
                    }

                    EntityChanged = true;
                    this._CameraID = value;
                    this._CameraIDChanged = true;

                    // A changed key forces a refresh check on the next Camera read, and 0 drops
                    // the cached Camera entirely.
                    _CameraUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        this._Camera = null;
                    }

                    OnPropertyChanged("CameraID");
                }
            }
        }

        public Boolean CameraIDChanged()
        {
            return this._CameraIDChanged;
        }

        [Teldalia.Common.Data.ForeignKey("CameraID", typeof(Camera))]
        public Camera Camera
        {
            get
            {
                DateTime foreignModified = _CameraUpdatedTime;
                // Reloads only with a DataStore, a positive CameraID and a true
                // CheckEntityChangedTime result; otherwise the cached Camera, possibly null, is
                // returned.
                if (DataStore != null && _CameraID > 0 && CheckEntityChangedTime<Camera>(ref foreignModified))
                {
                    this._Camera = DataStore.FindEntityByID<Camera>(_CameraID);
                    _CameraUpdatedTime = foreignModified;
                }
                return this._Camera;
            }
            set
            {
                // The key goes through the CameraID setter, so an unsaved Camera with ID 0 sets
                // CameraID to 0, and that setter then clears the cached object.
                this._Camera = value;
                this.CameraID = value == null ? 0 : value.ID;
            }
        }

        [Teldalia.Common.Data.DataColumn(
            ColIndex = 2, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, ForeignType = typeof(Audio), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public Int32 AudioID
        {
            get
            {
                return this._AudioID;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (this._AudioID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("AudioID", this._AudioID, value);
                    }

                    EntityChanged = true;
                    this._AudioID = value;
                    this._AudioIDChanged = true;

                    // Same invalidation as CameraID: any key change forces a refresh check, and 0
                    // drops the cached Audio.
                    _AudioUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        this._Audio = null;
                    }

                    OnPropertyChanged("AudioID");
                }
            }
        }

        public Boolean AudioIDChanged()
        {
            return this._AudioIDChanged;
        }

        [Teldalia.Common.Data.ForeignKey("AudioID", typeof(Audio))]
        public Audio Audio
        {
            get
            {
                DateTime foreignModified = _AudioUpdatedTime;
                // Reloads the Audio only when a DataStore exists, AudioID is positive and
                // CheckEntityChangedTime returns true; the new timestamp is kept only then.
                if (DataStore != null && _AudioID > 0 && CheckEntityChangedTime<Audio>(ref foreignModified))
                {
                    this._Audio = DataStore.FindEntityByID<Audio>(_AudioID);
                    _AudioUpdatedTime = foreignModified;
                }
                return this._Audio;
            }
            set
            {
                // Stores the object, then sets AudioID through its setter; null or an Audio with
                // ID 0 leaves AudioID 0 and no cached Audio.
                this._Audio = value;
                this.AudioID = value == null ? 0 : value.ID;
            }
        }

        /// <summary>
        /// DefaultValue only describes the default to component tooling; the false starting value
        /// comes from the field's own default.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(Boolean), "false")]
        [Teldalia.Common.Data.DataColumn(
            ColIndex = 3, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
        public Boolean IsDefault
        {
            get
            {
                return this._IsDefault;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (this._IsDefault != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("IsDefault", this._IsDefault, value);
                    }

                    EntityChanged = true;
                    this._IsDefault = value;
                    this._IsDefaultChanged = true;

                    OnPropertyChanged("IsDefault");
                }
            }
        }

        public Boolean IsDefaultChanged()
        {
            return this._IsDefaultChanged;
        }

        [System.ComponentModel.DefaultValue(typeof(Boolean), "false")]
        [Teldalia.Common.Data.DataColumn(
            ColIndex = 4, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
        public Boolean IsDeleted
        {
            get
            {
                return this._IsDeleted;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (this._IsDeleted != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("IsDeleted", this._IsDeleted, value);
                    }

                    EntityChanged = true;
                    this._IsDeleted = value;
                    this._IsDeletedChanged = true;

                    OnPropertyChanged("IsDeleted");
                }
            }
        }

        public Boolean IsDeletedChanged()
        {
            return this._IsDeletedChanged;
        }

        /// <summary>
        /// Compares the five column properties by value, ignoring cached Camera and Audio objects;
        /// a null argument or one of another type gives false. Custom fields are compared only when
        /// includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            CameraAudioConnection other = obj as CameraAudioConnection;
            if (other != null)
            {
                if (
                    (this.CameraAudioConnectionID == other.CameraAudioConnectionID)
                    && (this.CameraID == other.CameraID)
                    && (this.AudioID == other.AudioID)
                    && (this.IsDefault == other.IsDefault)
                    && (this.IsDeleted == other.IsDeleted)
                    )
                {
                    return (!includeCustomFields || this.AreCustomFieldsEqual(obj));
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }

}
