/*
 * Represents one network share belonging to a storage server: its own ID, the parent server ID, a
 * description, a path and login credentials. Values enter through the constructors, through
 * LoadFromDataReader from a database row, or through the ISerializable constructor, which reads
 * back what GetObjectData wrote. Each property setter checks IsEditable, records a per-field
 * change flag, sets EntityChanged and raises PropertyChanged. When a DataStore is attached, the
 * parent StorageServer and the child RecordingStorage list are looked up lazily and cached, and
 * timestamps decide when to refresh them. The class also acts as a tree node whose label is the
 * network path.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

#endregion

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Serialization goes through the ISerializable constructor and GetObjectData below, so the key
    /// strings used in both must stay identical.
    /// </summary>
    [Serializable]
    [TableName("NetworkDrives")]
    public class NetworkDrive : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        public const string TypeName = "NetworkDrive";

        public override EntityType EntityType { get { return EntityType.NetworkDrive; } }

        /// <summary>
        /// These limits repeat the FieldLength values on the matching DataColumn attributes; keep
        /// both in step when a column size changes.
        /// </summary>
        public const int MaxLengthDescription = 100;
        public const int MaxLengthNetworkPath = 255;
        public const int MaxLengthNetworkLogin = 30;
        public const int MaxLengthNetworkPassword = 64;

        /// <summary>
        /// An ID of 0 means no value; strings start empty, and GetObjectData leaves out values
        /// still at these defaults.
        /// </summary>
        private int _NetworkDriveID;
        private int _StorageServerID;
        private string _Description = String.Empty;
        private string _NetworkPath = String.Empty;
        private string _NetworkLogin = String.Empty;
        private string _NetworkPassword = String.Empty;

        #region Constructors
        /// <summary>
        /// Only CustomConstructor runs here; every field keeps its initializer value.
        /// </summary>
        public NetworkDrive()
        {
            CustomConstructor();
        }

        /// <summary>
        /// CustomConstructor runs first, so any field it sets is then overwritten by the arguments.
        /// Fields are assigned directly, bypassing the setters: there is no IsEditable check, no
        /// change flag and no PropertyChanged event, and NetworkDriveID stays 0.
        /// </summary>
        public NetworkDrive(int __StorageServerID, string __Description,
		            string __NetworkPath, string __NetworkLogin, string __NetworkPassword)
        {
            CustomConstructor();
            _StorageServerID = __StorageServerID;
            _Description = __Description;
            _NetworkPath = __NetworkPath;
            _NetworkLogin = __NetworkLogin;
            _NetworkPassword = __NetworkPassword;
        }

        /// <summary>
        /// Entries are copied into a dictionary so that a key GetObjectData left out simply leaves
        /// the field at its default. Each field is read in its own try block with an empty catch,
        /// so a value that cannot be converted is skipped and does not stop the rest.
        /// </summary>
        public NetworkDrive(SerializationInfo info, StreamingContext context)
        {
            var values = new Dictionary<string, object>();

            foreach (SerializationEntry entry in info)
            {
                values[entry.Name] = entry.Value;
            }

            try
            {
                if (values.ContainsKey("NetworkDriveID"))
                {
                    // Convert.ChangeType also accepts other convertible types here, such as a long
                    // or the string "42", and turns them into an int.
                    _NetworkDriveID = (int)Convert.ChangeType(values["NetworkDriveID"], typeof(int));
                }
            }
            catch { }

            try
            {
                if (values.ContainsKey("StorageServerID"))
                {
                    _StorageServerID = (int)Convert.ChangeType(values["StorageServerID"], typeof(int));
                }
            }
            catch { }

            try
            {
                if (values.ContainsKey("Description"))
                {
                    _Description = (string)Convert.ChangeType(values["Description"], typeof(string));
                }
            }
            catch { }

            try
            {
                if (values.ContainsKey("NetworkPath"))
                {
                    _NetworkPath = (string)Convert.ChangeType(values["NetworkPath"], typeof(string));
                }
            }
            catch { }

            try
            {
                if (values.ContainsKey("NetworkLogin"))
                {
                    _NetworkLogin = (string)Convert.ChangeType(values["NetworkLogin"], typeof(string));
                }
            }
            catch { }

            try
            {
                if (values.ContainsKey("NetworkPassword"))
                {
                    _NetworkPassword = (string)Convert.ChangeType(values["NetworkPassword"], typeof(string));
                }
            }
            catch { }

            // EntityChanged is not guarded by ContainsKey, so a stream without it fails here;
            // GetObjectData writes it in every case. It is set first so that it holds the stream
            // value while RestoreCustomObjectData runs.
            EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));

            RestoreCustomObjectData(values);
            // Flags are cleared after restoring fields and custom data so a freshly deserialized
            // object reports no per-field changes; EntityChanged is then set again to the value
            // restored from the stream.
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        #endregion

        /// <summary>
        /// Only non-default values are written: an ID of 0 and empty strings are skipped. For
        /// example, an unsaved drive with only NetworkPath set writes NetworkPath and
        /// EntityChanged, followed by whatever GetCustomObjectData adds.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_NetworkDriveID != 0)
            {
                info.AddValue("NetworkDriveID", _NetworkDriveID);
            }
            if (_StorageServerID != 0)
            {
                info.AddValue("StorageServerID", _StorageServerID);
            }
            if (_Description != String.Empty)
            {
                info.AddValue("Description", _Description);
            }
            if (_NetworkPath != String.Empty)
            {
                info.AddValue("NetworkPath", _NetworkPath);
            }
            if (_NetworkLogin != String.Empty)
            {
                info.AddValue("NetworkLogin", _NetworkLogin);
            }
            if (_NetworkPassword != String.Empty)
            {
                info.AddValue("NetworkPassword", _NetworkPassword);
            }

            info.AddValue("EntityChanged", EntityChanged);

            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Each column is read in its own try block, so a missing column, a DBNull ID or a type
        /// that fails the cast (such as a bigint cast to int) leaves that field unchanged. String
        /// columns holding DBNull become empty strings. Change flags and EntityChanged are not
        /// touched, and CustomLoadFromReader runs after all fields are read.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _NetworkDriveID = (int)dr["NetworkDriveID"];
            }
            catch { }

            try
            {
                _StorageServerID = (int)dr["StorageServerID"];
            }
            catch { }

            try
            {
                _Description = (dr["Description"] == DBNull.Value) ? String.Empty : (string)dr["Description"];
            }
            catch { }

            try
            {
                _NetworkPath = (dr["NetworkPath"] == DBNull.Value) ? String.Empty : (string)dr["NetworkPath"];
            }
            catch { }

            try
            {
                _NetworkLogin = (dr["NetworkLogin"] == DBNull.Value) ? String.Empty : (string)dr["NetworkLogin"];
            }
            catch { }

            try
            {
                _NetworkPassword = (dr["NetworkPassword"] == DBNull.Value) ? String.Empty : (string)dr["NetworkPassword"];
            }
            catch { }

            CustomLoadFromReader();
        }

        /// <summary>
        /// This is the refresh timestamp passed to CheckEntityChangedTime by the StorageServer
        /// getter; DateTime.MinValue is the value it starts from and is set back to.
        /// </summary>
        private DateTime _StorageServerUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// This clears the parent lookup timestamp, then lets the custom part clear its own
        /// timestamps.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _StorageServerUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

        public override int ID
        {
            get { return _NetworkDriveID; }
            // The ID can be assigned only while the current value is 0 or negative: 0 can be set
            // to 7, but a later set (even to 7 again) throws. This path skips the IsEditable
            // check, change flags and PropertyChanged, and notifies only through OnIdChanged.
            set
            {
                if (_NetworkDriveID <= 0)
                {
                    _NetworkDriveID = value;
                    OnIdChanged(value);
                    return;
                }

                throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "NetworkDrive", "attempt to change ID value");
            }
        }

        #region Properties

        /// <summary>
        /// Unlike ID, this setter can overwrite a positive value, but it goes through the
        /// editability check and change tracking.
        /// </summary>
        [DataColumn(ColIndex = 0,
                    SqlDataType = SqlDbType.Int,
                    AllowNull = false,
                    IsPrimaryKey = true,
                    IsIdentity = true)]
        public int NetworkDriveID
        {
            get { return _NetworkDriveID; }
            set
            {
                // The IsEditable check comes before the equality test, so a read-only object
                // throws even when the value is the same. An equal value then causes no flag, no
                // event and no tracking entry. TrackFieldValueChange runs before the field is
                // overwritten, so it still receives the old value.
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_NetworkDriveID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("NetworkDriveID", _NetworkDriveID, value);
                    }

                    EntityChanged = true;
                    _NetworkDriveID = value;
                    _NetworkDriveIDChanged = true;

                    OnPropertyChanged("NetworkDriveID");
                }
            }
        }

        /// <summary>
        /// Only the setter sets this flag, and _ResetChangeFlags clears it; the constructors,
        /// LoadFromDataReader and deserialization do not set it.
        /// </summary>
        private bool _NetworkDriveIDChanged;
        public bool NetworkDriveIDChanged()
        {
            return _NetworkDriveIDChanged;
        }

        [DataColumn(ColIndex = 1,
                    SqlDataType = SqlDbType.Int,
                    AllowNull = false,
                    ForeignType = typeof(StorageServer),
                    OnUpdate = RelationActions.NoAction,
                    OnDelete = RelationActions.Cascade)]
        public int StorageServerID
        {
            get { return _StorageServerID; }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_StorageServerID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("StorageServerID", _StorageServerID, value);
                    }

                    EntityChanged = true;
                    _StorageServerID = value;
                    _StorageServerIDChanged = true;
                    // Clearing the timestamp resets the refresh state the getter passes to
                    // CheckEntityChangedTime. A value of 0 also drops the cached parent, because
                    // the getter returns the cached field without a lookup when the ID is 0 or
                    // less.
                    _StorageServerUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        _StorageServer = null;
                    }

                    OnPropertyChanged("StorageServerID");
                }
            }
        }

        private bool _StorageServerIDChanged;
        public bool StorageServerIDChanged()
        {
            return _StorageServerIDChanged;
        }

        [NonSerialized]
        private StorageServer _StorageServer;

        ///<summary>
        ///Parent <see cref="StorageServer"/> via StorageServerID
        ///</summary>
        [ForeignKey("StorageServerID", typeof(StorageServer))]
        public StorageServer StorageServer
        {
            get
            {
                // With no DataStore or no parent ID, the getter returns whatever the setter last
                // stored, and no lookup happens.
                if (DataStore == null || _StorageServerID <= 0)
                    return _StorageServer;

                // A local copy is passed by ref; the cache and the stored timestamp change only
                // when CheckEntityChangedTime returns true.
                var updatedTime = _StorageServerUpdatedTime;
                if (this.CheckEntityChangedTime<StorageServer>(ref updatedTime))
                {
                    _StorageServer = DataStore.FindEntityByID<StorageServer>(_StorageServerID);
                    _StorageServerUpdatedTime = updatedTime;
                }

                return _StorageServer;
            }
            // The object is stored first and then its ID goes through the StorageServerID setter,
            // with null becoming 0. A server whose ID is still 0 also gives 0, so if the old ID
            // was non-zero, that setter clears the reference that was just stored.
            set
            {
                _StorageServer = value;
                StorageServerID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// The setter compares with the string != operator, which compares by value, so assigning
        /// equal text raises nothing.
        /// </summary>
        [DataColumn(ColIndex = 2,
                    SqlDataType = SqlDbType.NVarChar,
                    AllowNull = true,
                    FieldLength = 100)]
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

                    EntityChanged = true;
                    _Description = value;
                    _DescriptionChanged = true;

                    OnPropertyChanged("Description");
                }
            }
        }

        private bool _DescriptionChanged;
        public bool DescriptionChanged()
        {
            return _DescriptionChanged;
        }

        [DataColumn(ColIndex = 3,
                    SqlDataType = SqlDbType.NVarChar,
                    AllowNull = true,
                    FieldLength = 255)]
        public string NetworkPath
        {
            get { return _NetworkPath; }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_NetworkPath != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("NetworkPath", _NetworkPath, value);
                    }

                    EntityChanged = true;
                    _NetworkPath = value;
                    _NetworkPathChanged = true;

                    OnPropertyChanged("NetworkPath");
                }
            }
        }

        private bool _NetworkPathChanged;
        public bool NetworkPathChanged()
        {
            return _NetworkPathChanged;
        }

        [DataColumn(ColIndex = 4,
                    SqlDataType = SqlDbType.NVarChar,
                    AllowNull = true,
                    FieldLength = 30)]
        public string NetworkLogin
        {
            get { return _NetworkLogin; }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_NetworkLogin != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("NetworkLogin", _NetworkLogin, value);
                    }

                    EntityChanged = true;
                    _NetworkLogin = value;
                    _NetworkLoginChanged = true;

                    OnPropertyChanged("NetworkLogin");
                }
            }
        }

        private bool _NetworkLoginChanged;
        public bool NetworkLoginChanged()
        {
            return _NetworkLoginChanged;
        }

        /// <summary>
        /// This column is declared as VarChar, while the other text columns are NVarChar.
        /// </summary>
        [DataColumn(ColIndex = 5,
                    SqlDataType = SqlDbType.VarChar,
                    AllowNull = true,
                    FieldLength = 64)]
        public string NetworkPassword
        {
            get { return _NetworkPassword; }
            set
            {
                if (!IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }

                if (_NetworkPassword != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("NetworkPassword", _NetworkPassword, value);
                    }

                    EntityChanged = true;
                    _NetworkPassword = value;
                    _NetworkPasswordChanged = true;

                    OnPropertyChanged("NetworkPassword");
                }
            }
        }

        private bool _NetworkPasswordChanged;
        public bool NetworkPasswordChanged()
        {
            return _NetworkPasswordChanged;
        }

        /// <summary>
        /// This is the refresh timestamp for the child list, used the same way as
        /// _StorageServerUpdatedTime.
        /// </summary>
        private DateTime _RecordingStoragesUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// The list starts empty, so before a DataStore is attached the getter returns an empty
        /// list rather than null.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<RecordingStorage> _RecordingStorages = new SortedBindingList<RecordingStorage>();

        ///<summary>
        ///Child <see cref="RecordingStorage"/> List via NetworkDriveID
        ///</summary>
        [ForeignKey("NetworkDriveID", typeof(RecordingStorage))]
        public SortedBindingList<RecordingStorage> RecordingStorages
        {
            get
            {
                // A drive that has not been saved (ID 0 or less) never queries the store; it
                // returns the local list.
                if (DataStore == null || _NetworkDriveID <= 0)
                    return _RecordingStorages;

                var updatedTime = _RecordingStoragesUpdatedTime;
                if (this.CheckEntityChangedTime<RecordingStorage>(ref updatedTime))
                {
                    // The filter keeps the RecordingStorage entries whose NetworkDriveID equals
                    // this drive's ID. The cached list is replaced by a new instance, so callers
                    // holding the old list do not see the refreshed contents.
                    _RecordingStorages = DataStore.GetEntityList<RecordingStorage>().Filter(EntityField.RecordingStorage_NetworkDriveID, _NetworkDriveID);
                    _RecordingStoragesUpdatedTime = updatedTime;
                }

                return _RecordingStorages;
            }
            // The setter replaces the cache but leaves the timestamp alone, so a later get with a
            // DataStore may replace the assigned list if CheckEntityChangedTime returns true.
            set { _RecordingStorages = value; }
        }

        #endregion //Properties

        /// <summary>
        /// Check if objects are equal.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>Whether the objects are equal.</returns>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // This compares the six column values, including the ID; cached parent and child
            // objects and tree-node state are not compared. A null or a different type gives
            // false.
            var target = obj as NetworkDrive;

            if (target == null)
                return false;

            if (NetworkDriveID == target.NetworkDriveID
                && StorageServerID == target.StorageServerID
                && Description == target.Description
                && NetworkPath == target.NetworkPath
                && NetworkLogin == target.NetworkLogin
                && NetworkPassword == target.NetworkPassword)
            {
                if (!includeCustomFields)
                    return true;
                else
                    return AreCustomFieldsEqual(obj);
            }
            else
                return false;
        }

        /// <summary>
        /// Create a deep clone of this object.
        /// </summary>
        /// <returns>The cloned object.</returns>
        public new NetworkDrive Clone()
        {
            // The cast requires base.Clone to return a NetworkDrive instance. Because this method
            // uses new rather than override, a call through a base-typed reference runs the base
            // method.
            return (NetworkDrive)base.Clone();
        }

        /// <summary>
        /// The entity's own flags and EntityChanged are cleared first, then the custom flags.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _NetworkDriveIDChanged = false;
            _StorageServerIDChanged = false;
            _DescriptionChanged = false;

            _NetworkPathChanged = false;

            _NetworkLoginChanged = false;

            _NetworkPasswordChanged = false;
        }


        #region ITeldaliaTreeNode Members

        /// <summary>
        /// Tree children are kept apart from RecordingStorages; the field is null until something
        /// assigns ChildNodes.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes;

        public TeldaliaNodeType GetNodeType()
        {
            // GetImageType returns the same value, so the icon type always matches the node type.
            return TeldaliaNodeType.NetworkFolder;
        }

        [NodeColumn("Displayed Text")]
        public string DisplayText
        {
            // The tree label is the network path, so a drive with an empty path shows an empty
            // label.
            get { return NetworkPath; }
        }

        /// <summary>
        /// This is set by whoever builds the tree and is not connected to the StorageServer
        /// property.
        /// </summary>
        public ITeldaliaTreeNode ParentNode { get; set; }

        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return childNodes; }
            set { childNodes = value; }
        }

        #endregion
    }
}
