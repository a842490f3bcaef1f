/*
 * Represents one row of the RecordingSpaces table as an editable entity that tracks which fields
 * changed, can be serialized, and shows itself as a tree node. Values arrive through the
 * constructors, the serialization constructor or LoadFromDataReader, all of which write fields
 * directly; later edits go through the property setters, which mark the field and the entity as
 * changed and raise PropertyChanged. The related RecordingStorage and the child RecordingDevices
 * are read lazily from DataStore and cached. Each cache keeps a timestamp that is refreshed only
 * when CheckEntityChangedTime returns true. RealSizeByMB derives the space's size from the
 * storage's size and the quota percentage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Each column has a backing field and a matching Changed flag. Setters raise the flag and
    /// _ResetChangeFlags clears it, so the flags show edits since the last reset.
    /// </summary>
    [Serializable]
    [TableName("RecordingSpaces")]
    public class RecordingSpace : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        public const string TypeName = "RecordingSpace";
        public override EntityType EntityType { get { return EntityType.RecordingSpace; } }
        /// <summary>
        /// Matches the FieldLength of the Description column.
        /// </summary>
        public const int MaxLengthDescription = 50;
        private int _RecordingSpaceID;
        private bool _RecordingSpaceIDChanged;
        private int _RecordingStorageID;
        private bool _RecordingStorageIDChanged;
        /// <summary>
        /// Cache for the RecordingStorage property, filled by the getter from DataStore; the
        /// deserialization constructor leaves it null.
        /// </summary>
        [NonSerialized]
        private RecordingStorage _RecordingStorage;
        /// <summary>
        /// MinValue means the storage has not been fetched yet; this value goes to
        /// CheckEntityChangedTime by reference.
        /// </summary>
        private DateTime _RecordingStorageUpdatedTime = DateTime.MinValue;
        private RecordingSpaceUsage _Usage;
        private bool _UsageChanged;
        private int _RecordingQuota;
        private bool _RecordingQuotaChanged;
        private DeviceSelectionType _DeviceSelectionType;
        private bool _DeviceSelectionTypeChanged;
        private string _Description = string.Empty;
        private bool _DescriptionChanged;
        [NonSerialized]
        private SortedBindingList<RecordingDevice> _RecordingDevices = new SortedBindingList<RecordingDevice>();
        private DateTime _RecordingDevicesUpdatedTime = DateTime.MinValue;

        public RecordingSpace()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Writes the backing fields directly, bypassing the setters: no IsEditable check, no
        /// change flags, no EntityChanged and no notifications. The ID stays 0 until assigned.
        /// </summary>
        public RecordingSpace(int __RecordingStorageID, RecordingSpaceUsage __Usage, int __RecordingQuota, DeviceSelectionType __DeviceSelectionType, string __Description)
        {
            CustomConstructor();
            _RecordingStorageID = __RecordingStorageID;
            _Usage = __Usage;
            _RecordingQuota = __RecordingQuota;
            _DeviceSelectionType = __DeviceSelectionType;
            _Description = __Description;
        }

        #region "ISerializable Support"

        public RecordingSpace(SerializationInfo info, StreamingContext context)
        {
            // Copies the entries into a dictionary so that missing keys can be tested.
            // GetObjectData omits zero IDs, a zero quota and an empty description; for those the
            // field keeps its default (0, or string.Empty from its initializer).
            Dictionary<string, object> _values = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
                _values[entry.Name] = entry.Value;

            // Each field is read in its own try block, so a value that fails to convert leaves
            // only that field at its default while the rest still load.
            try
            {
                if (_values.ContainsKey("RecordingSpaceID"))
                {
                    _RecordingSpaceID = (int)Convert.ChangeType(_values["RecordingSpaceID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (_values.ContainsKey("RecordingStorageID"))
                {
                    _RecordingStorageID = (int)Convert.ChangeType(_values["RecordingStorageID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (_values.ContainsKey("Usage"))
                {
                    _Usage = (RecordingSpaceUsage)Convert.ChangeType(_values["Usage"], typeof(RecordingSpaceUsage));
                }
            }
            catch { }
            try
            {
                if (_values.ContainsKey("RecordingQuota"))
                {
                    _RecordingQuota = (int)Convert.ChangeType(_values["RecordingQuota"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (_values.ContainsKey("DeviceSelectionType"))
                {
                    _DeviceSelectionType = (DeviceSelectionType)Convert.ChangeType(_values["DeviceSelectionType"], typeof(DeviceSelectionType));
                }
            }
            catch { }
            try
            {
                if (_values.ContainsKey("Description"))
                {
                    _Description = (string)Convert.ChangeType(_values["Description"], typeof(string));
                }
            }
            catch { }
            // Passes the whole dictionary, so any extra entries written by GetCustomObjectData are
            // available to the custom restore.
            RestoreCustomObjectData(_values);
            // Reset runs after the restore, so the restored values and custom data count as
            // unchanged; this also clears EntityChanged, which is therefore restored after it.
            this.ResetChangeFlags();
            // Unlike the fields, this key is read without a ContainsKey check; a stream without an
            // EntityChanged entry throws KeyNotFoundException here.
            this.EntityChanged = (bool)Convert.ChangeType(_values["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Zero IDs, a zero quota and an empty description are left out, because the reading
        /// constructor yields the same defaults when a key is missing. Usage and
        /// DeviceSelectionType are always written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_RecordingSpaceID != 0)
            {
                info.AddValue("RecordingSpaceID", _RecordingSpaceID);
            }
            if (_RecordingStorageID != 0)
            {
                info.AddValue("RecordingStorageID", _RecordingStorageID);
            }
            info.AddValue("Usage", _Usage);
            if (_RecordingQuota != 0)
            {
                info.AddValue("RecordingQuota", _RecordingQuota);
            }
            info.AddValue("DeviceSelectionType", _DeviceSelectionType);
            if (_Description != string.Empty)
            {
                info.AddValue("Description", _Description);
            }

            // Written so that unsaved edits still count as unsaved after a round trip; the reading
            // constructor restores it after resetting the flags.
            info.AddValue("EntityChanged", this.EntityChanged);
            GetCustomObjectData(info, context);
        }

        #endregion

        /// <summary>
        /// Each column is read in its own try block. A missing column or a value of another type
        /// (for example a long where an int is cast) leaves that field as it was. Fields are set
        /// directly, so no change flags or notifications result, and CustomLoadFromReader runs
        /// last.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                this._RecordingSpaceID = (int)dr["RecordingSpaceID"];
            }
            catch { }
            try
            {
                this._RecordingStorageID = (int)dr["RecordingStorageID"];
            }
            catch { }
            try
            {
                this._Usage = (RecordingSpaceUsage)dr["Usage"];
            }
            catch { }
            try
            {
                this._RecordingQuota = (int)dr["RecordingQuota"];
            }
            catch { }
            try
            {
                this._DeviceSelectionType = (DeviceSelectionType)dr["DeviceSelectionType"];
            }
            catch { }
            try
            {
                // A database NULL becomes string.Empty, matching the field's initial value.
                this._Description = dr["Description"] == DBNull.Value ? string.Empty : (string)dr["Description"];
            }
            catch { }
            CustomLoadFromReader();
        }

        /// <summary>
        /// Only the storage timestamp is reset here; _RecordingDevicesUpdatedTime is left as is.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            this._RecordingStorageUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// The setter accepts a value only while the current ID is 0 or negative. For example,
        /// setting 17 on a new entity works, and setting 18 afterwards throws. It skips IsEditable
        /// and the change flags and calls OnIdChanged instead.
        /// </summary>
        public override int ID
        {
            get
            {
                return _RecordingSpaceID;
            }
            set
            {
                if (_RecordingSpaceID > 0) throw new Exceptions.InvalidRequestException
                    (Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production,
                    "RecordingSpace", "attempt to change ID value");
                _RecordingSpaceID = value;
                OnIdChanged(value);
            }
        }

        public new RecordingSpace Clone()
        {
            return (RecordingSpace)base.Clone();
        }

        /// <summary>
        /// Clears this class's flags first, then the custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            this._RecordingSpaceIDChanged = false;
            this._RecordingStorageIDChanged = false;
            this._UsageChanged = false;
            this._RecordingQuotaChanged = false;
            this._DeviceSelectionTypeChanged = false;
            this._DescriptionChanged = false;
        }

        #region Columns

        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int RecordingSpaceID
        {
            get { return _RecordingSpaceID; }
            // Every column setter follows the same steps: throw if not editable, do nothing when
            // the value is equal, otherwise record old and new values if tracking, mark the entity
            // changed, store the value, raise the field flag and notify. Unlike ID, this setter
            // has no guard against replacing a positive ID.
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (_RecordingSpaceID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RecordingSpaceID", _RecordingSpaceID, value);
                    }
                    this.EntityChanged = true;
                    _RecordingSpaceID = value;
                    _RecordingSpaceIDChanged = true;
                    OnPropertyChanged("RecordingSpaceID");
                }
            }
        }

        public bool RecordingSpaceIDChanged()
        {
            return _RecordingSpaceIDChanged;
        }

        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false
            , ForeignType = typeof(RecordingStorage), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade
           )]
        public int RecordingStorageID
        {
            get { return _RecordingStorageID; }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (_RecordingStorageID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RecordingStorageID", _RecordingStorageID, value);
                    }
                    this.EntityChanged = true;
                    _RecordingStorageID = value;
                    _RecordingStorageIDChanged = true;
                    // Resetting the timestamp makes the next RecordingStorage read fetch the
                    // entity for the new ID. Clearing the cache on 0 is needed because the getter
                    // never fetches for an ID of 0 and would otherwise return the old object.
                    _RecordingStorageUpdatedTime = DateTime.MinValue;
                    if (value == 0) _RecordingStorage = null;
                    OnPropertyChanged("RecordingStorageID");
                }
            }
        }

        public bool RecordingStorageIDChanged()
        {
            return _RecordingStorageIDChanged;
        }
        
        [ForeignKey("RecordingStorageID", typeof(RecordingStorage))]
        public RecordingStorage RecordingStorage
        {
            get
            {
                // Works on a local copy so the stored timestamp changes only when a fetch actually
                // happens.
                DateTime updatedTime = _RecordingStorageUpdatedTime;
                if (DataStore != null && _RecordingStorageID > 0 && CheckEntityChangedTime<RecordingStorage>(ref updatedTime))
                {
                    _RecordingStorage = DataStore.FindEntityByID<RecordingStorage>(_RecordingStorageID);
                    _RecordingStorageUpdatedTime = updatedTime;
                }
                return _RecordingStorage;
            }
            // The object is cached first and then the ID goes through the RecordingStorageID
            // setter. When the ID differs, that setter resets the timestamp, so with a DataStore
            // the next read fetches by ID and replaces the assigned object. Assigning null sets
            // the ID to 0, which clears the cache.
            set
            {
                _RecordingStorage = value;
                RecordingStorageID = value == null ? 0 : value.ID;
            }
        }

        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public RecordingSpaceUsage Usage
        {
            get { return _Usage; }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (_Usage != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Usage", _Usage, value);
                    }
                    this.EntityChanged = true;
                    _Usage = value;
                    _UsageChanged = true;
                    OnPropertyChanged("Usage");
                }
            }
        }

        public bool UsageChanged()
        {
            return _UsageChanged;
        }

        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int RecordingQuota
        {
            get { return _RecordingQuota; }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (_RecordingQuota != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RecordingQuota", _RecordingQuota, value);
                    }
                    this.EntityChanged = true;
                    _RecordingQuota = value;
                    _RecordingQuotaChanged = true;
                    OnPropertyChanged("RecordingQuota");
                }
            }
        }

        public bool RecordingQuotaChanged()
        {
            return _RecordingQuotaChanged;
        }

        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public DeviceSelectionType DeviceSelectionType
        {
            get { return _DeviceSelectionType; }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (_DeviceSelectionType != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DeviceSelectionType", _DeviceSelectionType, value);
                    }
                    this.EntityChanged = true;
                    _DeviceSelectionType = value;
                    _DeviceSelectionTypeChanged = true;
                    OnPropertyChanged("DeviceSelectionType");
                }
            }
        }

        public bool DeviceSelectionTypeChanged()
        {
            return _DeviceSelectionTypeChanged;
        }

        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public string Description
        {
            get { return _Description; }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (_Description != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Description", _Description, value);
                    }
                    this.EntityChanged = true;
                    _Description = value;
                    _DescriptionChanged = true;
                    OnPropertyChanged("Description");
                }
            }
        }

        public bool DescriptionChanged()
        {
            return _DescriptionChanged;
        }

        #endregion


        #region Other Properties

        /// <summary>
        /// All the RecordingDevices that are children of this RecordingSpace
        /// </summary>
        [ForeignKey("RecordingSpaceID", typeof(RecordingDevice))]
        public SortedBindingList<RecordingDevice> RecordingDevices
        {
            get
            {
                DateTime updatedTime = this._RecordingDevicesUpdatedTime;
                // Children are found by filtering the DataStore's full RecordingDevice list on
                // this space's ID, and only once the ID is positive.
                if (DataStore != null && _RecordingSpaceID > 0 && CheckEntityChangedTime<RecordingDevice>(ref updatedTime))
                {
                    _RecordingDevices = DataStore.GetEntityList<RecordingDevice>()
                        .Filter(EntityField.RecordingDevice_RecordingSpaceID, _RecordingSpaceID);
                    this._RecordingDevicesUpdatedTime = updatedTime;
                }
                return _RecordingDevices;
            }
            // Replaces the list without touching the timestamp, so a later read may overwrite it
            // when CheckEntityChangedTime returns true.
            set { _RecordingDevices = value; }
        }
        #endregion

        #region Equals Support
        /// <summary>
        /// Compares the six column values, including the ID, through their getters. The cached
        /// RecordingStorage and RecordingDevices take no part, and custom fields are compared only
        /// when asked.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            RecordingSpace that = obj as RecordingSpace;
            if (that == null) return false;
                                
            if (this.RecordingSpaceID == that.RecordingSpaceID &&
              this.RecordingStorageID == that.RecordingStorageID &&
              this.Usage == that.Usage &&
              this.RecordingQuota == that.RecordingQuota &&
              this.DeviceSelectionType == that.DeviceSelectionType &&
              this.Description == that.Description)
            {
                if (!includeCustomFields) return true;
                return AreCustomFieldsEqual(obj);
            }
            else 
            {
                return false;
            }
        }
        #endregion

        #region Other Presentation Properties
        /// <summary>
        /// The quota acts as a percentage of the storage's RecordingSpaceRealSizeByMB, multiplied
        /// before dividing so that precision is kept until the end. For example, 2000 MB with a
        /// quota of 25 gives 2000 * 25 / 100 = 500. With 999 MB and a quota of 10 it gives 9990 /
        /// 100 = 99, because integer division truncates.
        /// </summary>
        public long RealSizeByMB
        {
            get
            {
                // Reading RecordingStorage may trigger a DataStore fetch; without storage the size
                // is 0.
                if (this.RecordingStorage == null) return 0;
                return this.RecordingStorage.RecordingSpaceRealSizeByMB * this.RecordingQuota / 100;
            }
        }

        public string RealSizeText
        {
            get
            {
                // For example, a size of 500 gives "500 MB".
                return string.Format("{0} MB", RealSizeByMB);
            }
        }
        #endregion

        #region ITeldaliaTreeNode Members

        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.RecordingSpace;
        }

        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        /// <summary>
        /// Reads and writes Description, so tree edits follow the same IsEditable check and change
        /// tracking as the column.
        /// </summary>
        [NodeColumn("Displayed Text")]
        public string DisplayText
        {
            get { return Description; }
            set { Description = value; }
        }

        private SortedBindingList<ITeldaliaTreeNode> childNodes;
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                // While no list has been assigned, the nodes are built from RecordingDevices on
                // every read. Once a list is assigned, that list is returned instead.
                if (childNodes == null) return RecordingDevices.ConvertItemType<ITeldaliaTreeNode>();
                return childNodes;
            }
            set
            {
                childNodes = value;
            }
        }

        /// <summary>
        /// Not set anywhere in this class; whoever builds the tree assigns it.
        /// </summary>
        public ITeldaliaTreeNode ParentNode
        {
            get;
            set;
        }
        #endregion
    }
}
