/*
 * Holds one row of the RecordingStorages table as an entity with nine column fields, each paired
 * with a changed flag set by its property setter. Data enters through the constructors,
 * LoadFromDataReader or the ISerializable constructor, and leaves through GetObjectData. Edits go
 * through setters that check IsEditable, record the old and new value, set EntityChanged and raise
 * PropertyChanged; ResetChangeFlags clears all of that state. Related StorageServer, NetworkDrive
 * and child lists are fetched lazily from DataStore, keyed by the ID fields and gated by stored
 * refresh times. The extension properties at the end derive unit types and a size in MB from the
 * stored columns and an externally set VolumeInformation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common.Security;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Maps to the RecordingStorages table through the TableName and DataColumn attributes, and
    /// takes part in binding and serialization through INotifyPropertyChanged and ISerializable.
    /// </summary>
    [Serializable]

    [TableName("RecordingStorages")]
    public class RecordingStorage : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable
    {
        #region Constants

        public const string TypeName = "RecordingStorage";
        /// <summary>
        /// Kept equal to the FieldLength of 255 declared on the RootPath column below.
        /// </summary>
        public const int MaxLengthRootPath = 255;

        #endregion

        #region Class level variables

        /// <summary>
        /// Each column has a value field and a ...Changed flag; a flag is set only by its own
        /// property setter and cleared only by _ResetChangeFlags.
        /// </summary>
        private int _RecordingStorageID;
        private bool _RecordingStorageIDChanged;
        private int _StorageServerID;
        private bool _StorageServerIDChanged;
        [NonSerialized]
        private StorageServer _StorageServer;
        /// <summary>
        /// Refresh time for the cached StorageServer, passed by ref to CheckEntityChangedTime in
        /// the getter; it starts at MinValue and is set back to MinValue whenever StorageServerID
        /// changes.
        /// </summary>
        private System.DateTime _StorageServerUpdatedTime = System.DateTime.MinValue;
        private int _NetworkDriveID;
        private bool _NetworkDriveIDChanged;
        [NonSerialized]
        private NetworkDrive _NetworkDrive;
        /// <summary>
        /// Same role for the cached NetworkDrive: reset by the NetworkDriveID setter and by
        /// ResetRelatedRefreshTimes.
        /// </summary>
        private System.DateTime _NetworkDriveUpdatedTime = System.DateTime.MinValue;
        private string _RootPath = string.Empty;
        private bool _RootPathChanged;
        private int _MaximumRecordSpace;
        private bool _MaximumRecordSpaceChanged;
        private int _MaximumRecordUnit;
        private bool _MaximumRecordUnitChanged;
        private int _MinimumFreeSpace;
        private bool _MinimumFreeSpaceChanged;
        private int _MinimumFreeUnit;
        private bool _MinimumFreeUnitChanged;


        private StorageUseType _StorageUseType;
        private bool _StorageUseTypeChanged;

        /// <summary>
        /// Child lists start as empty, non-null lists, so their getters return an empty list while
        /// the entity has no ID or no DataStore.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<BackupStorage> _BackupStorages = new SortedBindingList<BackupStorage>();
        private System.DateTime _BackupStoragesUpdatedTime = System.DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<RecordingSpace> _RecordingSpaces = new SortedBindingList<RecordingSpace>();
        private System.DateTime _RecordingSpacesUpdatedTime = System.DateTime.MinValue;
        /// <summary>
        /// Set only through the VolumeInformation property; it is not written by GetObjectData, not
        /// loaded from the reader and not part of change tracking.
        /// </summary>
        [NonSerialized]
        private VolumeInformation _volumeInformation;
        #endregion



        /// <summary>
        /// Fixed entity kind that identifies this type to the shared base-class code.
        /// </summary>
        public override EntityType EntityType
        {
            get
            {
                return EntityType.RecordingStorage;
            }
        }

        #region Constructor

        public RecordingStorage()
        {
			CustomConstructor();
        }

        /// <summary>
        /// Null arguments become zero: a missing network drive is stored as ID 0 and a missing use
        /// type as the enum's zero value. The ID stays 0, and no changed flag or EntityChanged is
        /// set, because the fields are written directly rather than through the setters.
        /// </summary>
        public RecordingStorage(
                int __StorageServerID,
                int? __NetworkDriveID,
                string __RootPath,
                int __MaximumRecordSpace,
                int __MaximumRecordUnit,
                int __MinimumFreeSpace,
                int __MinimumFreeUnit,
                StorageUseType? __StorageUseType
        )
        {
				CustomConstructor();

            _StorageServerID = __StorageServerID;
            _NetworkDriveID = __NetworkDriveID ?? 0;
            _RootPath = __RootPath;
            _MaximumRecordSpace = __MaximumRecordSpace;
            _MaximumRecordUnit = __MaximumRecordUnit;
            _MinimumFreeSpace = __MinimumFreeSpace;
            _MinimumFreeUnit = __MinimumFreeUnit;
            _StorageUseType = __StorageUseType ?? 0;
        }

        #endregion

        #region Serialization

        /// <summary>
        /// The entries are first copied into a dictionary so that each field can be looked up by
        /// name, whatever order they were written in. A key that is absent leaves the field at its
        /// initializer value, which matches what GetObjectData skips writing.
        /// </summary>
        public RecordingStorage(SerializationInfo info, StreamingContext context)
        {
            var values = new Dictionary<string, object>();
            SerializationEntry entry;
            SerializationInfoEnumerator e = info.GetEnumerator();
            while(e.MoveNext())
            {
                entry = e.Current;
                values[entry.Name] = entry.Value;
            }


            // Each field has its own try block, so a value that fails to convert loses only that
            // field and the rest still restore.
            try
            {
                if (values.ContainsKey("RecordingStorageID")) _RecordingStorageID = (int)Convert.ChangeType(values["RecordingStorageID"], typeof(int));
            }
            catch
            {
            }
            try
            {
                if (values.ContainsKey("StorageServerID")) _StorageServerID = (int)Convert.ChangeType(values["StorageServerID"], typeof(int));
            }
            catch
            {
            }
            try
            {
                if (values.ContainsKey("NetworkDriveID")) _NetworkDriveID = (int)Convert.ChangeType(values["NetworkDriveID"], typeof(int));
            }
            catch
            {
            }
            try
            {
                if (values.ContainsKey("RootPath")) _RootPath = (string)Convert.ChangeType(values["RootPath"], typeof(string));
            }
            catch
            {
            }
            try
            {
                if (values.ContainsKey("MaximumRecordSpace")) _MaximumRecordSpace = (int)Convert.ChangeType(values["MaximumRecordSpace"], typeof(int));
            }
            catch
            {
            }
            try
            {
                if (values.ContainsKey("MaximumRecordUnit")) _MaximumRecordUnit = (int)Convert.ChangeType(values["MaximumRecordUnit"], typeof(int));
            }
            catch
            {
            }
            try
            {
                if (values.ContainsKey("MinimumFreeSpace")) _MinimumFreeSpace = (int)Convert.ChangeType(values["MinimumFreeSpace"], typeof(int));
            }
            catch
            {
            }
            try
            {
                if (values.ContainsKey("MinimumFreeUnit")) _MinimumFreeUnit = (int)Convert.ChangeType(values["MinimumFreeUnit"], typeof(int));
            }
            catch
            {
            }

            try
            {
                if (values.ContainsKey("StorageUseType")) _StorageUseType = (StorageUseType)Convert.ChangeType(values["StorageUseType"], typeof(StorageUseType));
            }
            catch
            {
            }

            // Read without a key check, because GetObjectData always writes EntityChanged; if the
            // key is missing, this line throws and the constructor fails.
            EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));

			// Custom data is restored before the flags are reset, so a freshly deserialized object
			// starts with no field marked changed, whatever the restore step set. EntityChanged then
			// takes back its stored value.
			RestoreCustomObjectData(values);
			ResetChangeFlags();
			EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Zero and empty values are left out to keep the payload small; the deserialization
        /// constructor restores them as the same defaults. Example: NetworkDriveID 0 is not written
        /// and comes back as 0. Cached related objects, child lists and refresh times are not
        /// written at all.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_RecordingStorageID != 0) info.AddValue("RecordingStorageID", _RecordingStorageID);
            if (_StorageServerID != 0) info.AddValue("StorageServerID", _StorageServerID);
            if (_NetworkDriveID != 0) info.AddValue("NetworkDriveID", _NetworkDriveID);
            if (_RootPath != string.Empty) info.AddValue("RootPath", _RootPath);
            if (_MaximumRecordSpace != 0) info.AddValue("MaximumRecordSpace", _MaximumRecordSpace);
            if (_MaximumRecordUnit != 0) info.AddValue("MaximumRecordUnit", _MaximumRecordUnit);
            if (_MinimumFreeSpace != 0) info.AddValue("MinimumFreeSpace", _MinimumFreeSpace);
            if (_MinimumFreeUnit != 0) info.AddValue("MinimumFreeUnit", _MinimumFreeUnit);

            // Always written, even for the zero value, unlike the other columns.
            info.AddValue("StorageUseType", _StorageUseType);


            info.AddValue("EntityChanged", EntityChanged);
			// Custom data goes last, after EntityChanged; the deserialization constructor restores
			// it in the same order.
			GetCustomObjectData(info, context);
        }
        #endregion

        #region DataAccess

        /// <summary>
        /// Each column is read in its own try block, so a missing or mistyped column keeps the
        /// field's previous value and the other columns still load. Change flags and EntityChanged
        /// are not touched here.
        /// </summary>
        public override void LoadFromDataReader(System.Data.IDataReader dr)
        {
            try
            {
                // Unboxing cast: the column must hold exactly an Int32; a value of any other
                // numeric type throws and is swallowed.
                _RecordingStorageID = (int)dr["RecordingStorageID"];
            }
            catch
            {
            }
            try
            {
                _StorageServerID = (int)dr["StorageServerID"];
            }
            catch
            {
            }
            try
            {
                // A NULL column becomes 0, the same value that means "no network drive" elsewhere
                // in the class.
                _NetworkDriveID = ((dr["NetworkDriveID"] == System.DBNull.Value) ? 0 : (int)dr["NetworkDriveID"]);
            }
            catch
            {
            }
            try
            {
                // A NULL RootPath makes this cast throw, so the field keeps its previous value,
                // for a new object string.Empty.
                _RootPath = (string)dr["RootPath"];
            }
            catch
            {
            }
            try
            {
                _MaximumRecordSpace = (int)dr["MaximumRecordSpace"];
            }
            catch
            {
            }
            try
            {
                _MaximumRecordUnit = (int)dr["MaximumRecordUnit"];
            }
            catch
            {
            }
            try
            {
                _MinimumFreeSpace = (int)dr["MinimumFreeSpace"];
            }
            catch
            {
            }
            try
            {
                _MinimumFreeUnit = (int)dr["MinimumFreeUnit"];
            }
            catch
            {
            }
            try
            {
                // A NULL column maps to StorageUseType.All, whereas the parameterized constructor
                // maps a null argument to the zero value.
                _StorageUseType = dr["StorageUseType"] == System.DBNull.Value ? StorageUseType.All : (StorageUseType)dr["StorageUseType"];
            }
            catch
            {
            }

			// Runs after all columns are assigned, so the custom step sees the loaded values.
			CustomLoadFromReader();
        }

        /// <summary>
        /// Resets only the two single-entity refresh times; the BackupStorages and RecordingSpaces
        /// times are left as they are.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _StorageServerUpdatedTime = System.DateTime.MinValue;
            _NetworkDriveUpdatedTime = System.DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

        #endregion

        #region Generic ID property

        /// <summary>
        /// Generic ID used by base-class code. The setter assigns only while the current ID is 0 or
        /// negative, and it bypasses IsEditable, change tracking and PropertyChanged. Example:
        /// after ID = 5, setting ID = 5 again still throws.
        /// </summary>
        public override int ID
        {
            get
            {
                return _RecordingStorageID;
            }
            set
            {
                if (_RecordingStorageID <= 0)
                {
                    _RecordingStorageID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "RecordingStorage", "attempt to change ID value");
                }
            }
        }

        /// <summary>
        /// Hides the base Clone only to return the typed result; the cast assumes base.Clone
        /// produces a RecordingStorage.
        /// </summary>
        public new RecordingStorage Clone()
        {
            return (RecordingStorage)base.Clone();
        }

        /// <summary>
        /// Clears EntityChanged and every built-in changed flag first, then the custom flags.
        /// Refresh times and cached related objects are not affected.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _RecordingStorageIDChanged = false;
            _StorageServerIDChanged = false;
            _NetworkDriveIDChanged = false;
            _RootPathChanged = false;
            _MaximumRecordSpaceChanged = false;
            _MaximumRecordUnitChanged = false;
            _MinimumFreeSpaceChanged = false;
            _MinimumFreeUnitChanged = false;

            _StorageUseTypeChanged = false;

        }

        #endregion

        #region Table fields

        /// <summary>
        /// Identity primary key. Unlike the ID setter, this setter allows any change while
        /// IsEditable is true and records it like an ordinary column.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int RecordingStorageID
        {
            get
            {
                return _RecordingStorageID;
            }
            set
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_RecordingStorageID != value)
                {
                    // The change is recorded before the field is assigned, so the tracker receives
                    // the old value and the new one.
                    if (IsTrackingFieldChanges) TrackFieldValueChange("RecordingStorageID", _RecordingStorageID, value);

                    EntityChanged = true;

                    _RecordingStorageID = value;
                    _RecordingStorageIDChanged = true;

                    OnPropertyChanged("RecordingStorageID");
                }
            }
        }
        public bool RecordingStorageIDChanged()
        {
            return _RecordingStorageIDChanged;
        }

        /// <summary>
        /// Foreign key to StorageServer with cascade on delete. Setting it also invalidates the
        /// cached StorageServer object.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(StorageServer), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int StorageServerID
        {
            get
            {
                return _StorageServerID;
            }
            set
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_StorageServerID != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("StorageServerID", _StorageServerID, value);

                    EntityChanged = true;

                    _StorageServerID = value;
                    _StorageServerIDChanged = true;

                    // Sets the refresh time back to MinValue so that the next StorageServer get
                    // compares against the earliest time and can reload the object for the new ID.
                    _StorageServerUpdatedTime = System.DateTime.MinValue;

                    // The getter never loads when the ID is 0, so the cached object is cleared
                    // here. For a non-zero ID, the old object stays cached until the getter
                    // reloads it; for example, changing 3 to 7 without a DataStore keeps returning
                    // server 3.
                    if (value == 0)
                    {
                        _StorageServer = null;
                    }

                    OnPropertyChanged("StorageServerID");
                }
            }
        }
        public bool StorageServerIDChanged()
        {
            return _StorageServerIDChanged;
        }

        [ForeignKey("StorageServerID", typeof(StorageServer))]
        public StorageServer StorageServer
        {
            get
            {
                // A local copy is passed by ref, so the stored time changes only when a reload
                // actually happens.
                DateTime refreshTime = _StorageServerUpdatedTime;

                // Loads only when a DataStore is attached, the key is positive, and
                // CheckEntityChangedTime returns true; otherwise the cached instance is returned,
                // which may be null.
                if (DataStore != null && _StorageServerID > 0 &&
                    this.CheckEntityChangedTime<StorageServer>(ref refreshTime))
                {
                    _StorageServer = DataStore.FindEntityByID<StorageServer>(_StorageServerID);
                    _StorageServerUpdatedTime = refreshTime;
                }
                return _StorageServer;
            }
            set
            {
                _StorageServer = value;
                // Routed through the ID property so that IsEditable, tracking and the refresh-time
                // reset apply. A non-null value with a new ID therefore sets the refresh time back
                // to MinValue, and the next get may replace the assigned object with the one from
                // DataStore.
                this.StorageServerID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Declared nullable in the table, but held as int, with 0 meaning no drive;
        /// LoadFromDataReader maps NULL to 0.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(NetworkDrive), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int NetworkDriveID
        {
            get
            {
                return _NetworkDriveID;
            }
            set
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_NetworkDriveID != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("NetworkDriveID", _NetworkDriveID, value);

                    EntityChanged = true;

                    _NetworkDriveID = value;
                    _NetworkDriveIDChanged = true;

                    _NetworkDriveUpdatedTime = System.DateTime.MinValue;

                    if (value == 0)
                    {
                        _NetworkDrive = null;
                    }

                    OnPropertyChanged("NetworkDriveID");
                }
            }
        }
        public bool NetworkDriveIDChanged()
        {
            return _NetworkDriveIDChanged;
        }

        [ForeignKey("NetworkDriveID", typeof(NetworkDrive))]
        public NetworkDrive NetworkDrive
        {
            get
            {
                DateTime refreshTime = _NetworkDriveUpdatedTime;

                // Same lazy load as StorageServer: it needs a DataStore, a positive key and a true
                // result from CheckEntityChangedTime.
                if (DataStore != null && _NetworkDriveID > 0 &&
                    this.CheckEntityChangedTime<NetworkDrive>(ref refreshTime))
                {
                    _NetworkDrive = DataStore.FindEntityByID<NetworkDrive>(_NetworkDriveID);
                    _NetworkDriveUpdatedTime = refreshTime;
                }
                return _NetworkDrive;
            }
            set
            {
                _NetworkDrive = value;
                this.NetworkDriveID = (value == null) ? 0 : value.ID;
            }
        }

        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, FieldLength = 255, AllowNull = false)]
        public string RootPath
        {
            get
            {
                return _RootPath;
            }
            set
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                // String inequality compares values ordinally, so a null RootPath and an empty one
                // count as different and trigger a change.
                if (_RootPath != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("RootPath", _RootPath, value);

                    EntityChanged = true;

                    _RootPath = value;
                    _RootPathChanged = true;

                    OnPropertyChanged("RootPath");
                }
            }
        }
        public bool RootPathChanged()
        {
            return _RootPathChanged;
        }

        /// <summary>
        /// Its meaning depends on MaximumRecordUnit; RecordingSpaceRealSizeByMB reads it either as
        /// MB or as a percentage of the volume.
        /// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int MaximumRecordSpace
        {
            get
            {
                return _MaximumRecordSpace;
            }
            set
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_MaximumRecordSpace != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("MaximumRecordSpace", _MaximumRecordSpace, value);

                    EntityChanged = true;

                    _MaximumRecordSpace = value;
                    _MaximumRecordSpaceChanged = true;

                    OnPropertyChanged("MaximumRecordSpace");
                }
            }
        }
        public bool MaximumRecordSpaceChanged()
        {
            return _MaximumRecordSpaceChanged;
        }

        /// <summary>
        /// Stored as int and read as AllocationUnitTypeEnum through MaximumRecordUnitType.
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int MaximumRecordUnit
        {
            get
            {
                return _MaximumRecordUnit;
            }
            set
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_MaximumRecordUnit != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("MaximumRecordUnit", _MaximumRecordUnit, value);

                    EntityChanged = true;

                    _MaximumRecordUnit = value;
                    _MaximumRecordUnitChanged = true;

                    OnPropertyChanged("MaximumRecordUnit");
                }
            }
        }
        public bool MaximumRecordUnitChanged()
        {
            return _MaximumRecordUnitChanged;
        }

        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int MinimumFreeSpace
        {
            get
            {
                return _MinimumFreeSpace;
            }
            set
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_MinimumFreeSpace != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("MinimumFreeSpace", _MinimumFreeSpace, value);

                    EntityChanged = true;

                    _MinimumFreeSpace = value;
                    _MinimumFreeSpaceChanged = true;

                    OnPropertyChanged("MinimumFreeSpace");
                }
            }
        }
        public bool MinimumFreeSpaceChanged()
        {
            return _MinimumFreeSpaceChanged;
        }

        /// <summary>
        /// Stored as int and read as AllocationUnitTypeEnum through MinimumFreeUnitType.
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int MinimumFreeUnit
        {
            get
            {
                return _MinimumFreeUnit;
            }
            set
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_MinimumFreeUnit != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("MinimumFreeUnit", _MinimumFreeUnit, value);

                    EntityChanged = true;

                    _MinimumFreeUnit = value;
                    _MinimumFreeUnitChanged = true;

                    OnPropertyChanged("MinimumFreeUnit");
                }
            }
        }
        public bool MinimumFreeUnitChanged()
        {
            return _MinimumFreeUnitChanged;
        }


        /// <summary>
        /// Declared nullable in the table; a NULL loads as StorageUseType.All.
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public StorageUseType StorageUseType
        {
            get
            {
                return _StorageUseType;
            }
            set
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_StorageUseType != value)
                {
                    if (IsTrackingFieldChanges) TrackFieldValueChange("StorageUseType", _StorageUseType, value);

                    EntityChanged = true;

                    _StorageUseType = value;
                    _StorageUseTypeChanged = true;

                    OnPropertyChanged("StorageUseType");
                }
            }
        }
        public bool StorageUseTypeChanged()
        {
            return _StorageUseTypeChanged;
        }

        #endregion

        #region Related Entity Lists

        [ForeignKey("RecordingStorageID", typeof(BackupStorage))]
        public SortedBindingList<BackupStorage> BackupStorages
        {
            // Child rows whose RecordingStorageID equals this entity's ID, found by filtering the
            // full BackupStorage list from DataStore.
            get
            {
                DateTime refreshTime = _BackupStoragesUpdatedTime;

                // An entity without a positive ID keeps its current list, which for a new object
                // is the initial empty one.
                if (DataStore != null && _RecordingStorageID > 0 &&
                    this.CheckEntityChangedTime<BackupStorage>(ref refreshTime))
                {
                    _BackupStorages = DataStore.GetEntityList<BackupStorage>().Filter(EntityField.BackupStorage_RecordingStorageID, _RecordingStorageID);
                    _BackupStoragesUpdatedTime = refreshTime;
                }
                return _BackupStorages;
            }
            set
            {
                // Replaces the list without touching the refresh time, so a later get may
                // overwrite it when CheckEntityChangedTime returns true.
                _BackupStorages = value;
            }
        }

        [ForeignKey("RecordingStorageID", typeof(RecordingSpace))]
        public SortedBindingList<RecordingSpace> RecordingSpaces
        {
            // Same lazy filter pattern as BackupStorages, applied to RecordingSpace rows with this
            // ID.
            get
            {
                DateTime refreshTime = _RecordingSpacesUpdatedTime;

                if (DataStore != null && _RecordingStorageID > 0 &&
                    this.CheckEntityChangedTime<RecordingSpace>(ref refreshTime))
                {
                    _RecordingSpaces = DataStore.GetEntityList<RecordingSpace>().Filter(EntityField.RecordingSpace_RecordingStorageID, _RecordingStorageID);
                    _RecordingSpacesUpdatedTime = refreshTime;
                }
                return _RecordingSpaces;
            }
            set
            {
                _RecordingSpaces = value;
            }
        }

        #endregion

        #region Compare

        /// <summary>
        /// Compares all nine columns through their properties, including the ID. Null or any object
        /// that is not a RecordingStorage gives false, and custom fields are checked only when
        /// includeCustomFields is true and the columns already match.
        /// </summary>
        public override bool AreFieldsEqual(Object obj, bool includeCustomFields)
        {
            RecordingStorage other = obj as RecordingStorage;
            if (other != null)
            {
                if (
                    (
                        (this.RecordingStorageID == other.RecordingStorageID) && 
                        (this.StorageServerID == other.StorageServerID) && 
                        (this.NetworkDriveID == other.NetworkDriveID) && 
                        (this.RootPath == other.RootPath) && 
                        (this.MaximumRecordSpace == other.MaximumRecordSpace) && 
                        (this.MaximumRecordUnit == other.MaximumRecordUnit) && 
                        (this.MinimumFreeSpace == other.MinimumFreeSpace) && 
                        (this.MinimumFreeUnit == other.MinimumFreeUnit) && 
                        this.StorageUseType == other.StorageUseType
                    )
                )
                {
                    if (includeCustomFields == false) return true;
                    else return AreCustomFieldsEqual(obj);
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }

        #endregion
        
		#region extend properties
		/// <summary>
		/// Always reports VideoAndAudio; assignments are discarded, and the value is not stored or
		/// serialized.
		/// </summary>
		public RecordingDataTypeEnum RecordingDataType
        {
            get
            {
                return RecordingDataTypeEnum.VideoAndAudio;
            }
            set
            { }
        }
        /// <summary>
        /// Casts the stored int to the enum without a range check, so any stored number is returned
        /// as an enum value.
        /// </summary>
        public AllocationUnitTypeEnum MaximumRecordUnitType
        {
            get
            {
                return (AllocationUnitTypeEnum)this.MaximumRecordUnit;
            }
            set
            {
                // An equal value returns early; otherwise the assignment goes through
                // MaximumRecordUnit, so IsEditable and change tracking apply.
                if (this.MaximumRecordUnit == (int)value)
                    return;
                this.MaximumRecordUnit = (int)value;
            }
        }
        /// <summary>
        /// Same cast-and-forward pattern as MaximumRecordUnitType, over MinimumFreeUnit.
        /// </summary>
        public AllocationUnitTypeEnum MinimumFreeUnitType
        {
            get
            {
                return (AllocationUnitTypeEnum)this.MinimumFreeUnit;
            }
            set
            {
                if (this.MinimumFreeUnit == (int)value)
                    return;
                this.MinimumFreeUnit = (int)value;
            }
        }
        /// <summary>
        /// Assigning it raises no PropertyChanged and does not set EntityChanged.
        /// </summary>
        public VolumeInformation VolumeInformation
        { 
            get
            {
                return this._volumeInformation;
            }
            set
            {
                if (this._volumeInformation == value)
                    return;
                this._volumeInformation = value;
            }        
        }
        /// <summary>
        /// With unit type Size, MaximumRecordSpace is already the size in MB. With any other unit
        /// type it is a percentage of the volume's total size minus its unknown used space; without
        /// volume information the result is 0. Example: a total of 500000, unknown used 100000 and
        /// MaximumRecordSpace 25 give 400000 * 25 / 100 = 100000. The multiplication runs before
        /// the division.
        /// </summary>
        public int RecordingSpaceRealSizeByMB
        {
            get
            {
                if (MaximumRecordUnitType == AllocationUnitTypeEnum.Size)
                    return MaximumRecordSpace;
                else if (VolumeInformation == null)
                    return 0;
                else
                    return Convert.ToInt32((VolumeInformation.TotalSizeByMB - VolumeInformation.TotalUnknownUsedSpaceByMB) * MaximumRecordSpace / 100);
            }
            
        }
        #endregion

    }
}
