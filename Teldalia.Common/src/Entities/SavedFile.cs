/*
 * Represents one row of the SavedFiles table and moves the file it describes between a local
 * folder and an ISavedFileProvider. Column values live in private fields paired with changed
 * flags: property setters update both, mark EntityChanged and raise PropertyChanged, while
 * LoadFromDataReader, the serialization constructor and ResetChangeFlags write the fields directly
 * and clear the flags. Create builds a new entity from a local file, recording its size, an MD5
 * hash and a generated managed name, and keeps the source path for UploadFileAsync, which streams
 * the file in 16 KB chunks to a provider writer opened for SavedFileID. Downloads run on a
 * BackgroundWorker that writes chunks to a temporary file beside LocalPath and copies it into
 * place on success; the internal completion handler then sets FileDownloadStatus and raises
 * DownloadComplete. Static helpers build local paths, hash files and prune a folder tree of files
 * whose names no entity uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Threading;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Each DataColumn property below maps one column of the SavedFiles table, with ColIndex
    /// running from 0 to 11 in the order the fields are declared; SavedFileID at index 0 is the
    /// identity primary key.
    /// </summary>
    [Serializable, LogTable]
    [TableName("SavedFiles")]
    public class SavedFile : TeldaliaBase, INotifyPropertyChanged, ISerializable, ISavedFileClient
    {
        public const string TypeName = "SavedFile";

        /// <summary>
        /// These limits feed the FieldLength of the FileName, FolderPath, ManagedFileName and Hash
        /// columns. A value of 32 fits both a Guid in "N" format (32 hex digits) and the MD5 string
        /// from GetFileHash (16 bytes at two hex digits each).
        /// </summary>
        public const int MaxLengthFileName = 150;
        public const int MaxLengthFolderPath = 200;
        public const int MaxLengthManagedFileName = 32;
        public const int MaxLengthHash = 32;


        /// <summary>
        /// Overrides the base entity kind with EntityType.SavedFile.
        /// </summary>
        public override EntityType EntityType { get { return EntityType.SavedFile; } }

        /// <summary>
        /// Both transfer directions use this chunk size, and a chunk shorter than it ends the
        /// download and upload loops. For example, a 40000-byte file moves as 16384 + 16384 + 7232
        /// bytes.
        /// </summary>
        private const int FILE_CHUNK_BYTES = 16384;



        #region Private Fields

        /// <summary>
        /// Backing fields come in pairs. Each column value has a flag that its setter sets and
        /// _ResetChangeFlags clears, and the flag is read through the matching XxxChanged() method.
        /// </summary>
        private int _SavedFileID;
        private Boolean _SavedFileIDChanged = false;
        private int _EventLogID;
        private Boolean _EventLogIDChanged = false;
        private int _ServerID;
        private Boolean _ServerIDChanged = false;
        /// <summary>
        /// The cached related Server is not serialized. _ServerUpdatedTime holds the refresh time
        /// used by the Server getter and is reset to DateTime.MinValue whenever ServerID changes or
        /// ResetRelatedRefreshTimes runs.
        /// </summary>
        [NonSerialized]
        private Server _Server;
        private DateTime _ServerUpdatedTime = DateTime.MinValue;
        private int _DeviceID;
        private Boolean _DeviceIDChanged = false;
        /// <summary>
        /// The Device cache follows the same scheme as Server: it is not serialized, and its
        /// refresh time is reset on a DeviceID change or by ResetRelatedRefreshTimes.
        /// </summary>
        [NonSerialized]
        private Device _Device;
        private DateTime _DeviceUpdatedTime = DateTime.MinValue;
        private SavedFileType _SavedFileType;
        private Boolean _SavedFileTypeChanged = false;
        /// <summary>
        /// String columns start as String.Empty rather than null, which matches the
        /// empty-means-default test in GetObjectData.
        /// </summary>
        private string _FileName = String.Empty;
        private Boolean _FileNameChanged = false;
        private string _FolderPath = String.Empty;
        private Boolean _FolderPathChanged = false;
        private int _FileSize;
        private Boolean _FileSizeChanged = false;
        private FileType _FileType;
        private Boolean _FileTypeChanged = false;
        private DateTime _SavedTime;
        private Boolean _SavedTimeChanged = false;
        private string _ManagedFileName = String.Empty;
        private Boolean _ManagedFileNameChanged = false;
        private string _Hash = String.Empty;
        private Boolean _HashChanged = false;

        #endregion Private Fields

        /// <summary>
        /// Leaves every column at its field initializer and runs CustomConstructor.
        /// </summary>
        public SavedFile()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Nullable arguments collapse to defaults: null IDs and a null FileSize become 0, a null
        /// FileType becomes default(FileType), and a null SavedTime becomes DateTime.MinValue.
        /// Strings are stored as given, so a null string stays null. These are direct field writes,
        /// so no change flags are set and no PropertyChanged is raised.
        /// </summary>
        public SavedFile(Nullable<Int32> __EventLogID, Nullable<Int32> __ServerID, Nullable<Int32> __DeviceID, SavedFileType __SavedFileType, string __FileName, string __FolderPath, Nullable<Int32> __FileSize, Nullable<FileType> __FileType, Nullable<DateTime> __SavedTime, string __ManagedFileName, string __Hash)
        {
            CustomConstructor();
            this._EventLogID = (__EventLogID == null) ? 0 : (Int32)__EventLogID;
            this._ServerID = (__ServerID == null) ? 0 : (Int32)__ServerID;
            this._DeviceID = (__DeviceID == null) ? 0 : (Int32)__DeviceID;
            this._SavedFileType = __SavedFileType;
            this._FileName = __FileName;
            this._FolderPath = __FolderPath;
            this._FileSize = (__FileSize == null) ? 0 : (Int32)__FileSize;
            this._FileType = (__FileType == null) ? default(FileType) : (FileType)__FileType;
            this._SavedTime = (__SavedTime == null) ? DateTime.MinValue : (DateTime)__SavedTime;
            this._ManagedFileName = __ManagedFileName;
            this._Hash = __Hash;
        }

        // ********************************** Serializable
        #region Serializable implementation

        public SavedFile(SerializationInfo info, StreamingContext context)
        {
            // Copies every serialization entry into a dictionary so that each name can be tested
            // before it is read, instead of relying on SerializationInfo.GetValue, which throws
            // for a missing name. Unlike the other two constructors, this one does not call
            // CustomConstructor.
            var dix = new Dictionary<string, object>();
            SerializationEntry e;
            var infoEnum = info.GetEnumerator();
            while (infoEnum.MoveNext())
            {
                e = infoEnum.Current;
                dix[e.Name] = e.Value;
            }

            // Deserialize all field values, but keep default if serialized value is missing
            try
            {
                // Each field is read in its own try block, so a missing entry or a failed
                // Convert.ChangeType leaves only that field at its initializer value while the
                // rest still load. Because GetObjectData omits zero IDs and empty strings, their
                // absence here restores exactly those defaults.
                if (dix.ContainsKey("SavedFileID"))
                    this._SavedFileID = (int)Convert.ChangeType(dix["SavedFileID"], typeof(int));
            }
            catch { /* silent */ }
            try
            {
                if (dix.ContainsKey("EventLogID"))
                    this._EventLogID = (int)Convert.ChangeType(dix["EventLogID"], typeof(int));
            }
            catch { /* silent */ }
            try
            {
                if (dix.ContainsKey("ServerID"))
                    this._ServerID = (int)Convert.ChangeType(dix["ServerID"], typeof(int));
            }
            catch { /* silent */ }
            try
            {
                if (dix.ContainsKey("DeviceID"))
                    this._DeviceID = (int)Convert.ChangeType(dix["DeviceID"], typeof(int));
            }
            catch { /* silent */ }
            try
            {
                // SavedFileType and FileType are converted to enum types; if Convert.ChangeType
                // throws, the silent catch keeps the enum's default value.
                if (dix.ContainsKey("SavedFileType"))
                    this._SavedFileType = (SavedFileType)Convert.ChangeType(dix["SavedFileType"], typeof(SavedFileType));
            }
            catch { /* silent */ }
            try
            {
                if (dix.ContainsKey("FileName"))
                    this._FileName = (string)Convert.ChangeType(dix["FileName"], typeof(string));
            }
            catch { /* silent */ }
            try
            {
                if (dix.ContainsKey("FolderPath"))
                    this._FolderPath = (string)Convert.ChangeType(dix["FolderPath"], typeof(string));
            }
            catch { /* silent */ }
            try
            {
                if (dix.ContainsKey("FileSize"))
                    this._FileSize = (int)Convert.ChangeType(dix["FileSize"], typeof(int));
            }
            catch { /* silent */ }
            try
            {
                if (dix.ContainsKey("FileType"))
                    this._FileType = (FileType)Convert.ChangeType(dix["FileType"], typeof(FileType));
            }
            catch { /* silent */ }
            try
            {
                // SavedTime is always written by GetObjectData, so the entry is normally present
                // even when it holds DateTime.MinValue.
                if (dix.ContainsKey("SavedTime"))
                    this._SavedTime = (DateTime)Convert.ChangeType(dix["SavedTime"], typeof(DateTime));
            }
            catch { /* silent */ }
            try
            {
                if (dix.ContainsKey("ManagedFileName"))
                    this._ManagedFileName = (string)Convert.ChangeType(dix["ManagedFileName"], typeof(string));
            }
            catch { /* silent */ }
            try
            {
                if (dix.ContainsKey("Hash"))
                    this._Hash = (string)Convert.ChangeType(dix["Hash"], typeof(string));
            }
            catch { /* silent */ }
            // Custom data is restored from the same dictionary before ResetChangeFlags runs, so
            // the flag reset also covers anything set during the restore.
            RestoreCustomObjectData(dix);
            ResetChangeFlags();
            // Unlike the fields above, EntityChanged is read without a guard. A stream missing
            // this entry throws out of the constructor. It is read after ResetChangeFlags, which
            // would overwrite it.
            this.EntityChanged = (bool)Convert.ChangeType(dix["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Writes ID columns only when non-zero and string columns only when not empty. The
        /// deserializing constructor treats a missing name as the default, so a round trip returns
        /// the same values with a smaller stream. SavedFileType, FileType, SavedTime and
        /// EntityChanged are written unconditionally. The cached Server and Device, their refresh
        /// times, SourceFilePath, the LocalPath override and the download state are not among the
        /// names written here.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only serialize field value if it's not the default value
            if (_SavedFileID != 0)
                info.AddValue("SavedFileID", this._SavedFileID);
            if (_EventLogID != 0)
                info.AddValue("EventLogID", this._EventLogID);
            if (_ServerID != 0)
                info.AddValue("ServerID", this._ServerID);
            if (_DeviceID != 0)
                info.AddValue("DeviceID", this._DeviceID);
            info.AddValue("SavedFileType", this._SavedFileType);
            // A null string passes the != String.Empty test and is added as null. On reading,
            // Convert.ChangeType of null to string gives null back.
            if (_FileName != String.Empty)
                info.AddValue("FileName", this._FileName);
            if (_FolderPath != String.Empty)
                info.AddValue("FolderPath", this._FolderPath);
            if (_FileSize != 0)
                info.AddValue("FileSize", this._FileSize);
            info.AddValue("FileType", this._FileType);
            info.AddValue("SavedTime", this._SavedTime);
            if (_ManagedFileName != String.Empty)
                info.AddValue("ManagedFileName", this._ManagedFileName);
            if (_Hash != String.Empty)
                info.AddValue("Hash", this._Hash);

            // Only the overall EntityChanged value is carried. Per-column changed flags are not
            // written, so a deserialized copy reports no column as changed even when EntityChanged
            // comes back true.
            info.AddValue("EntityChanged", this.EntityChanged);
            GetCustomObjectData(info, context);
        }

        #endregion Serializable implementation

#region DataStore traffics


        /// <summary>
        /// Each column is read in its own try block, so a column missing from the result set or
        /// holding an unexpected type leaves that field unchanged instead of aborting the load.
        /// Nullable columns map DBNull to 0, String.Empty or FileType.Unknown. SavedFileID,
        /// SavedFileType and FileName are cast directly, so a DBNull there fails the cast and the
        /// field keeps its prior value. Fields are assigned directly, so no flags or notifications
        /// fire.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try { _SavedFileID = (int)dr["SavedFileID"]; }
            catch { /* silent */ }
            try { _EventLogID = (dr["EventLogID"] == DBNull.Value) ? 0 : (int)dr["EventLogID"]; }
            catch { /* silent */ }
            try { _ServerID = (dr["ServerID"] == DBNull.Value) ? 0 : (int)dr["ServerID"]; }
            catch { /* silent */ }
            try { _DeviceID = (dr["DeviceID"] == DBNull.Value) ? 0 : (int)dr["DeviceID"]; }
            catch { /* silent */ }
            try { _SavedFileType = (SavedFileType)dr["SavedFileType"]; }
            catch { /* silent */ }
            try { _FileName = (string)dr["FileName"]; }
            catch { /* silent */ }
            try { _FolderPath = (dr["FolderPath"] == DBNull.Value) ? String.Empty : (string)dr["FolderPath"]; }
            catch { /* silent */ }
            try { _FileSize = (dr["FileSize"] == DBNull.Value) ? 0 : (int)dr["FileSize"]; }
            catch { /* silent */ }
            try { _FileType = (dr["FileType"] == DBNull.Value) ? FileType.Unknown : (FileType)dr["FileType"]; }
            catch { /* silent */ }
            // Both DBNull and SqlDateTime.MinValue, the smallest value a SQL datetime column
            // holds, become DateTime.MinValue. The in-memory unset value is therefore the same
            // whichever way it was stored.
            try { _SavedTime = (dr["SavedTime"] == DBNull.Value || (DateTime)dr["SavedTime"] == SqlDateTime.MinValue.Value) ? DateTime.MinValue : (DateTime)dr["SavedTime"]; }
            catch { /* silent */ }
            try { _ManagedFileName = (dr["ManagedFileName"] == DBNull.Value) ? String.Empty : (string)dr["ManagedFileName"]; }
            catch { /* silent */ }
            try { _Hash = (dr["Hash"] == DBNull.Value) ? String.Empty : (string)dr["Hash"]; }
            catch { /* silent */ }
            // Runs after every column is assigned, so CustomLoadFromReader sees the loaded values.
            CustomLoadFromReader();
        }

        /// <summary>
        /// Resets the refresh timestamps that are a stored part of this entity so that they will be updated on next request
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            // Only the timestamps are reset; the cached Server and Device objects stay until their
            // getters next decide to reload them.
            _ServerUpdatedTime = DateTime.MinValue;
            _DeviceUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

#endregion

        /// <summary>
        /// Gets or sets the ID of this SavedFile.
        /// </summary>
        /// <value>
        /// The SavedFile ID.
        /// </value>
        public override Int32 ID
        {
            // ID and SavedFileID share the _SavedFileID field.
            get { return _SavedFileID; }
            set
            {
                // The ID can be assigned only while it is zero or negative; once it is positive,
                // any further set throws, even with the same value. For example, setting ID 0 to
                // 15 succeeds and calls OnIdChanged(15), while setting 15 or 16 afterwards throws
                // InvalidRequestException. This path skips IsEditable, change tracking and the
                // SavedFileIDChanged flag.
                if (_SavedFileID <= 0)
                {
                    _SavedFileID = value;
                    OnIdChanged(value);
                }
                else
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "SavedFile", "attempt to change ID value");
            }
        }

        /// <summary>
        /// Returns a detached copy of this SavedFile object.
        /// </summary>
        /// <returns>
        /// The cloned SavedFile object.
        /// </returns>
        public new SavedFile Clone()
        {
            // Casts the base clone back to SavedFile so callers get the typed result.
            return (SavedFile)base.Clone();
        }

        #region Overrides

        /// <summary>
        /// Sets an entity back into freshly loaded state.
        /// </summary>
        public override void ResetChangeFlags()
        {
            // Clears the built-in column flags first, then the custom ones.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared along with every per-column flag, so after this call no
            // column reports a change until a setter runs again.
            EntityChanged = false;
            _SavedFileIDChanged = false;
            _EventLogIDChanged = false;
            _ServerIDChanged = false;
            _DeviceIDChanged = false;
            _SavedFileTypeChanged = false;
            _FileNameChanged = false;
            _FolderPathChanged = false;
            _FileSizeChanged = false;
            _FileTypeChanged = false;
            _SavedTimeChanged = false;
            _ManagedFileNameChanged = false;
            _HashChanged = false;
        }

        #endregion Overrides

        // ********************************** Data Members

        // ********************************** SavedFileID
        /// <summary>
        /// Sets or gets the backing variable _SavedFileID.
        /// Notifies the DataStore when changed and sets SavedFileIDChanged property.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int SavedFileID
        {
            get { return _SavedFileID; }
            set
            {
                // All column setters share one pattern. They throw if the entity is not editable
                // and do nothing when the value is unchanged. Otherwise they record the old and
                // new values (only while tracking is on), set EntityChanged, store the value, set
                // its flag and raise PropertyChanged. Unlike the ID setter, this one also replaces
                // a positive value and calls no OnIdChanged.
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_SavedFileID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SavedFileID", _SavedFileID, value);

                    EntityChanged = true;
                    _SavedFileID = value;
                    _SavedFileIDChanged = true;
                    OnPropertyChanged("SavedFileID");
                }
            }
        }

        /// <summary>
        /// Reports whether SavedFileID was set through its property since the last
        /// ResetChangeFlags. The other XxxChanged methods below work the same way for their
        /// columns.
        /// </summary>
        public Boolean SavedFileIDChanged()
        {
            return _SavedFileIDChanged;
        }

        // ********************************** EventLogID
        /// <summary>
        /// Sets or gets the backing variable _EventLogID.
        /// Notifies the DataStore when changed and sets EventLogIDChanged property.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(EventLog), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int EventLogID
        {
            get { return _EventLogID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_EventLogID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("EventLogID", _EventLogID, value);

                    EntityChanged = true;
                    _EventLogID = value;
                    _EventLogIDChanged = true;
                    OnPropertyChanged("EventLogID");
                }
            }
        }

        public Boolean EventLogIDChanged()
        {
            return _EventLogIDChanged;
        }

        // ********************************** ServerID
        /// <summary>
        /// Sets or gets the backing variable _ServerID.
        /// Notifies the DataStore when changed and sets ServerIDChanged property.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Server), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int ServerID
        {
            get { return _ServerID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_ServerID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ServerID", _ServerID, value);

                    EntityChanged = true;
                    _ServerID = value;
                    _ServerIDChanged = true;

                    // Resetting the refresh time makes the Server getter's check start from
                    // DateTime.MinValue on its next call. An ID of 0 also drops the cached object,
                    // because the getter only reloads for IDs above 0 and would otherwise keep
                    // returning the old Server.
                    _ServerUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        this._Server = null;

                    OnPropertyChanged("ServerID");
                }
            }
        }

        public Boolean ServerIDChanged()
        {
            return _ServerIDChanged;
        }

        /// <summary>
        /// Provides strongly-typed access to Server object for ServerID field
        /// </summary>
        [ForeignKey("ServerID", typeof(Server))]
        public Server Server
        {
            // Reloads the Server by ID only when a DataStore is attached, ServerID is positive and
            // CheckEntityChangedTime returns true. That check receives the last refresh time by
            // ref, and the value it writes back becomes the new _ServerUpdatedTime. Otherwise the
            // cached _Server, possibly null, is returned.
            get
            {
                DateTime lastRefresh = _ServerUpdatedTime;
                if (DataStore != null && _ServerID > 0 &&
                    this.CheckEntityChangedTime<Server>(ref lastRefresh))
                {
                    _Server = DataStore.FindEntityByID<Server>(_ServerID);
                    _ServerUpdatedTime = lastRefresh;
                }
                return _Server;
            }
            // Stores the object first, then routes its ID through the ServerID setter, so
            // IsEditable, tracking and notification apply. Assigning null sets ServerID to 0,
            // which also clears the cached object. Assigning a Server whose ID equals the current
            // ServerID changes nothing but the cached reference.
            set { _Server = value; ServerID = (value == null ? 0 : value.ID); }
        }

        // ********************************** DeviceID
        /// <summary>
        /// Sets or gets the backing variable _DeviceID.
        /// Notifies the DataStore when changed and sets DeviceIDChanged property.
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int DeviceID
        {
            get { return _DeviceID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_DeviceID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("DeviceID", _DeviceID, value);

                    EntityChanged = true;
                    _DeviceID = value;
                    _DeviceIDChanged = true;

                    // As with ServerID, the refresh time is reset and an ID of 0 drops the cached
                    // Device.
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        this._Device = null;

                    OnPropertyChanged("DeviceID");
                }
            }
        }

        public Boolean DeviceIDChanged()
        {
            return _DeviceIDChanged;
        }

        /// <summary>
        /// Provides strongly-typed access to Device object for DeviceID field
        /// </summary>
        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get
            {
                // Same reload rule as the Server getter, using DeviceID and _DeviceUpdatedTime.
                DateTime lastRefresh = _DeviceUpdatedTime;
                if (DataStore != null && _DeviceID > 0 &&
                    this.CheckEntityChangedTime<Device>(ref lastRefresh))
                {
                    _Device = DataStore.FindEntityByID<Device>(_DeviceID);
                    _DeviceUpdatedTime = lastRefresh;
                }
                return _Device;
            }
            // Null becomes DeviceID 0 through the DeviceID setter, which also clears _Device.
            set { _Device = value; DeviceID = (value == null ? 0 : value.ID); }
        }

        // ********************************** SavedFileType
        /// <summary>
        /// Sets or gets the backing variable _SavedFileType.
        /// Notifies the DataStore when changed and sets SavedFileTypeChanged property.
        /// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public SavedFileType SavedFileType
        {
            get { return _SavedFileType; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_SavedFileType != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SavedFileType", _SavedFileType, value);

                    EntityChanged = true;
                    _SavedFileType = value;
                    _SavedFileTypeChanged = true;
                    OnPropertyChanged("SavedFileType");
                }
            }
        }

        public Boolean SavedFileTypeChanged()
        {
            return _SavedFileTypeChanged;
        }

        // ********************************** FileName
        /// <summary>
        /// Sets or gets the backing variable _FileName.
        /// Notifies the DataStore when changed and sets FileNameChanged property.
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = MaxLengthFileName)]
        public string FileName
        {
            get { return _FileName; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                // String == compares contents, so assigning null over an empty string counts as a
                // change.
                if (_FileName != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FileName", _FileName, value);

                    EntityChanged = true;
                    _FileName = value;
                    _FileNameChanged = true;
                    OnPropertyChanged("FileName");
                }
            }
        }

        public Boolean FileNameChanged()
        {
            return _FileNameChanged;
        }

        // ********************************** FolderPath
        /// <summary>
        /// Sets or gets the backing variable _FolderPath.
        /// Notifies the DataStore when changed and sets FolderPathChanged property.
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = MaxLengthFolderPath)]
        public string FolderPath
        {
            get { return _FolderPath; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_FolderPath != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FolderPath", _FolderPath, value);

                    EntityChanged = true;
                    _FolderPath = value;
                    _FolderPathChanged = true;
                    OnPropertyChanged("FolderPath");
                }
            }
        }

        public Boolean FolderPathChanged()
        {
            return _FolderPathChanged;
        }

        // ********************************** FileSize
        /// <summary>
        /// Sets or gets the backing variable _FileSize.
        /// Notifies the DataStore when changed and sets FileSizeChanged property.
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int FileSize
        {
            get { return _FileSize; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_FileSize != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FileSize", _FileSize, value);

                    EntityChanged = true;
                    _FileSize = value;
                    _FileSizeChanged = true;
                    OnPropertyChanged("FileSize");
                }
            }
        }

        public Boolean FileSizeChanged()
        {
            return _FileSizeChanged;
        }

        // ********************************** FileType
        /// <summary>
        /// Sets or gets the backing variable _FileType.
        /// Notifies the DataStore when changed and sets FileTypeChanged property.
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public FileType FileType
        {
            get { return _FileType; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_FileType != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FileType", _FileType, value);

                    EntityChanged = true;
                    _FileType = value;
                    _FileTypeChanged = true;
                    OnPropertyChanged("FileType");
                }
            }
        }

        public Boolean FileTypeChanged()
        {
            return _FileTypeChanged;
        }

        // ********************************** SavedTime
        /// <summary>
        /// Sets or gets the backing variable _SavedTime.
        /// Notifies the DataStore when changed and sets SavedTimeChanged property.
        /// </summary>
        [DataColumn(ColIndex = 9, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        public DateTime SavedTime
        {
            get { return _SavedTime; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                // DateTime equality compares ticks only, so the same instant with a different Kind
                // counts as unchanged and sets no flag.
                if (_SavedTime != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SavedTime", _SavedTime, value);

                    EntityChanged = true;
                    _SavedTime = value;
                    _SavedTimeChanged = true;
                    OnPropertyChanged("SavedTime");
                }
            }
        }

        public Boolean SavedTimeChanged()
        {
            return _SavedTimeChanged;
        }

        // ********************************** ManagedFileName
        /// <summary>
        /// Sets or gets the backing variable _ManagedFileName.
        /// Notifies the DataStore when changed and sets ManagedFileNameChanged property.
        /// </summary>
        [DataColumn(ColIndex = 10, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = MaxLengthManagedFileName)]
        public string ManagedFileName
        {
            get { return _ManagedFileName; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_ManagedFileName != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ManagedFileName", _ManagedFileName, value);

                    EntityChanged = true;
                    _ManagedFileName = value;
                    _ManagedFileNameChanged = true;
                    OnPropertyChanged("ManagedFileName");
                }
            }
        }

        public Boolean ManagedFileNameChanged()
        {
            return _ManagedFileNameChanged;
        }

        // ********************************** Hash
        /// <summary>
        /// Sets or gets the backing variable _Hash.
        /// Notifies the DataStore when changed and sets HashChanged property.
        /// </summary>
        [DataColumn(ColIndex = 11, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = MaxLengthHash)]
        public string Hash
        {
            get { return _Hash; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_Hash != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Hash", _Hash, value);

                    EntityChanged = true;
                    _Hash = value;
                    _HashChanged = true;
                    OnPropertyChanged("Hash");
                }
            }
        }

        public Boolean HashChanged()
        {
            return _HashChanged;
        }

        /// <summary>
        /// Compares field values.
        /// </summary>
        /// <param name="obj">Object to compare.</param>
        /// <param name="includeCustomFields">Compares only custom fields if true.</param>
        /// <returns>True/false.</returns>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // Any object that is not a SavedFile, including null, gives false.
            SavedFile savedFile = obj as SavedFile;

            if (savedFile != null)
            {


                // Compares all twelve column values with ==, strings by content. Custom fields
                // join the test only when includeCustomFields is true; otherwise that term is
                // simply true. Cached Server and Device objects and the path properties are not
                // compared.
                return (SavedFileID == savedFile.SavedFileID &&
                        EventLogID == savedFile.EventLogID &&
                        ServerID == savedFile.ServerID &&
                        DeviceID == savedFile.DeviceID &&
                        SavedFileType == savedFile.SavedFileType &&
                        FileName == savedFile.FileName &&
                        FolderPath == savedFile.FolderPath &&
                        FileSize == savedFile.FileSize &&
                        FileType == savedFile.FileType &&
                        SavedTime == savedFile.SavedTime &&
                        ManagedFileName == savedFile.ManagedFileName &&
                        Hash == savedFile.Hash &&
                        (includeCustomFields ? AreCustomFieldsEqual(obj) : true));

            }
            return false;
        }


        // ********************************** Misc.

        /// <summary>
        /// Creates a new SavedFile by uploading the file
        /// </summary>
        /// <param name="savedFileType">Type src SavedFile</param>
        /// <param name="localFilePath">FullPath src file to store</param>
        /// <returns>SavedFile which is new crated</returns>
        public static SavedFile Create(SavedFileType savedFileType, string localFilePath)
        {
            // Uses device 0 and, through the next overload, an empty folder name.
            return Create(savedFileType, localFilePath, 0);
        }
        /// <summary>
        /// Creates a new SavedFile by uploading the file.
        /// </summary>
        /// <param name="savedFileType">Type src SavedFile.</param>
        /// <param name="localFilePath">FullPath ref file to store.</param>
        /// <param name="deviceID">DeviceID src file storing request.</param>
        /// <returns>SavedFile which is new crated.</returns>
        public static SavedFile Create(SavedFileType savedFileType, string localFilePath, Int32 deviceID)
        {
            // string.Empty becomes FolderPath, so the file sits directly under the Recognition
            // folder.
            return Create(savedFileType, localFilePath, deviceID, string.Empty);
        }

        /// <summary>
        /// Creates a new SavedFile by uploading the file.
        /// </summary>
        /// <param name="savedFileType">Type src SavedFile.</param>
        /// <param name="localFilePath">FullPath src file to store.</param>
        /// <param name="deviceID">DeviceID src file storing request.</param>
        /// <param name="folderName">Folder name which will be stored.</param>
        /// <returns>SavedFile which is new crated.</returns>
        public static SavedFile Create(SavedFileType savedFileType, string localFilePath, Int32 deviceID, string folderName)
        {
            // A null, empty or nonexistent path returns null instead of throwing, so callers must
            // check the result.
            if (String.IsNullOrEmpty(localFilePath))
                return null;
            if (!File.Exists(localFilePath))
                return null;

            // Guid "N" format gives 32 hex digits with no dashes, exactly
            // MaxLengthManagedFileName. This managed name, not FileName, becomes SavedFileName and
            // therefore the name of the stored file.
            string managedFileName = Guid.NewGuid().ToString("N");
            string fileName = Path.GetFileName(localFilePath);
            FileInfo fileInfo = new FileInfo(localFilePath);

            // EventLogID and ServerID pass as null and become 0. FileType is FileType.JPG for
            // every file, and SavedTime is local DateTime.Now. Convert.ToInt32 throws
            // OverflowException for a file longer than Int32.MaxValue bytes. The hash is taken now
            // so VerifySavedFile can later check a copy. The source path is kept for
            // UploadFileAsync.
            SavedFile savedFile = new SavedFile(null, null, deviceID, savedFileType, fileName, folderName, Convert.ToInt32(fileInfo.Length),
                 FileType.JPG, DateTime.Now, managedFileName, GetFileHash(localFilePath))
            {
                _SourceFilePath = localFilePath
            };

            return savedFile;
        }

        /// <summary>
        /// Variant whose managed name starts with the recognition ID.
        /// </summary>
        public static SavedFile Create(SavedFileType savedFileType, string localFilePath, Int32 deviceID, Int32 RecognitionID, string folderName)
        {
            if (String.IsNullOrEmpty(localFilePath))
                return null;
            if (!File.Exists(localFilePath))
                return null;
            // The prefix, the underscore and 32 hex digits always exceed 32 characters, so the
            // substring trims the tail of the Guid to fit MaxLengthManagedFileName. For example,
            // RecognitionID 7 gives "7_" plus 32 digits (34 characters), cut to "7_" and the first
            // 30 digits. A negative ID adds a minus sign and keeps one digit fewer.
            var managedFileName = RecognitionID.ToString() + "_" + Guid.NewGuid().ToString("N");
            managedFileName = managedFileName.Substring(0, 32);

            string fileName = Path.GetFileName(localFilePath);
            FileInfo fileInfo = new FileInfo(localFilePath);

            // Otherwise built the same way as the four-argument Create.
            SavedFile savedFile = new SavedFile(null, null, deviceID, savedFileType, fileName, folderName, Convert.ToInt32(fileInfo.Length),
                 FileType.JPG, DateTime.Now, managedFileName, GetFileHash(localFilePath))
            {
                _SourceFilePath = localFilePath
            };
            return savedFile;
        }

        #region SavedFile instance

        /// <summary>
        /// Raised by the internal completion handler with the final download status.
        /// </summary>
        public new event EventHandler<FileDownloadEventArgs> DownloadComplete;

        /// <summary>
        /// Raises only when at least one handler is subscribed.
        /// </summary>
        protected void OnDownloadComplete(DownloadStatus status)
        {
            if (DownloadComplete != null) DownloadComplete(this, new FileDownloadEventArgs(status));
        }

        // ********************************** Custom Fields
        #region Custom Fields

        private bool _IsInvalid;

        /// <summary>
        /// A custom field outside the table columns. Its setter records the change only while
        /// tracking is on and sets neither EntityChanged nor PropertyChanged. When it is true,
        /// DownloadFile and the one-argument DownloadFileAsync return without downloading; the
        /// three-argument overload does not check it.
        /// </summary>
        [CustomEntityProperty]
        public bool IsInvalid
        {
            get { return _IsInvalid; }
            set
            {
                if (value != _IsInvalid)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsInvalid", _IsInvalid, value);

                    _IsInvalid = value;
                }
            }
        }

        /// <summary>
        /// Returns the custom field to its default of false.
        /// </summary>
        public override void ResetAllCustomFields()
        {
            _IsInvalid = false;
        }

        #endregion Custom Fields

        /// <summary>
        /// RecognitionData file name
        /// </summary>
        public string FullPath
        {
            // Joins FolderPath and FileName with Path.Combine. It uses the original FileName with
            // no Recognition prefix, unlike LocalPath and ServerPath.
            get
            {
                return Path.Combine(FolderPath, FileName);
            }
        }

        public string RelativeFolderPath
        {
            // Stored files live under a Recognition folder: a FolderPath of "Cam1" gives
            // "Recognition\Cam1", and an empty one gives just "Recognition". The backslash is
            // written literally rather than through Path.Combine.
            get
            {
                if (!String.IsNullOrEmpty(FolderPath))
                    return "Recognition\\" + FolderPath;
                else
                    return "Recognition";
            }
        }

        /// <summary>
        /// Source file path which is used for upload
        /// </summary>
        public string SourceFilePath
        {
            // Set by Create or by callers. It is the file UploadFileAsync reads, and it is not
            // serialized.
            get { return _SourceFilePath; }
            set { _SourceFilePath = value; }
        }
        [NonSerialized]
        public string _SourceFilePath = string.Empty;

        /// <summary>
        /// Local Teldalia file system full path
        /// </summary>
        public string LocalPath
        {
            get
            {
                // An explicitly set value wins. While it is null, the path is rebuilt on each get
                // from GlobalProperties.FilesFolder, RelativeFolderPath and SavedFileName, and
                // setting null restores that computed path.
                return sLocalPath != null ? sLocalPath : GetLocalPath(RelativeFolderPath, SavedFileName);
            }
            set
            {
                sLocalPath = value;
            }
        }
        private string sLocalPath = null;

        /// <summary>
        /// Remote branelor server file system full path
        /// </summary>
        public string ServerPath
        {
            get
            {
                // Same relative layout as LocalPath, but rooted at
                // GlobalProperties.BranelorSavedFilesFolder.
                return Path.Combine(Path.Combine(GlobalProperties.BranelorSavedFilesFolder, RelativeFolderPath), SavedFileName);
            }
        }


        public string RelativePath
        {
            get
            {
                // Ends in the original FileName, while LocalPath and ServerPath end in
                // SavedFileName.
                return Path.Combine(RelativeFolderPath, FileName);
            }
        }

        public string SavedFileName
        {
            get
            {
                // Uses the managed name when one is set; otherwise the ID is prefixed to the
                // original name, e.g. SavedFileID 42 and FileName "scan.jpg" give "42.scan.jpg".
                // RemoveUnusedSavedFiles matches disk files against this value.
                if (!String.IsNullOrEmpty(ManagedFileName))
                    return ManagedFileName;

                return String.Format("{0}.{1}", SavedFileID, FileName);
            }
        }

        public DownloadStatus FileDownloadStatus
        {
            get { return downloadStatus; }
        }

        /// <summary>
        /// Starts as Unavailable. It becomes Downloading when the three-argument DownloadFileAsync
        /// starts, then Available, Error or Unavailable in the completion handler.
        /// </summary>
        private DownloadStatus downloadStatus = DownloadStatus.Unavailable;
        /// <summary>
        /// Holds the worker of the last download started through the three-argument overload so
        /// CancelDownload can reach it.
        /// </summary>
        private BackgroundWorker downloadWorker = null;

        /// <summary>
        /// Downloads the file.
        /// </summary>
        /// <param name="fileService">The file service.</param>
        public void DownloadFile(ISavedFileProvider fileService)
        {
            // An entity flagged IsInvalid returns at once without touching the provider.
            if (IsInvalid)
                return;

            // The completion callback passed below sets this event, which the call then waits on;
            // the event is created already in the signaled state.
            AutoResetEvent autoEvent = new AutoResetEvent(true);

            // The lambda is combined with the internal status handler by the overload it reaches.
            DownloadFileAsync(fileService, null, (object o, RunWorkerCompletedEventArgs a) =>
            {
                autoEvent.Set();
            });
            autoEvent.WaitOne();
        }

        /// <summary>
        /// Downloads the file asynchronous.
        /// </summary>
        /// <param name="fileService">The file service.</param>
        public void DownloadFileAsync(ISavedFileProvider fileService)
        {
            if (IsInvalid)
                return;
            // Passes no progress or completion delegate, so only the internal status handler runs
            // at completion.
            DownloadFileAsync(fileService, null, null);
        }

        /// <summary>
        /// Downloads the file asynchronous
        /// </summary>
        /// <param name="fileService">ISavedFileProvider service</param>
        /// <param name="progressDelegate">ProgressDelegate to show the File downloading progress</param>
        /// <param name="completedDelegate">Completed event handler</param>
        /// <returns></returns>
        public BackgroundWorker DownloadFileAsync(ISavedFileProvider fileService,
            ProgressChangedEventHandler progressDelegate,
            RunWorkerCompletedEventHandler completedDelegate)
        {
            //Subscribe internal completed handler
            if (completedDelegate == null)
                completedDelegate = DataStore_DownloadCompleted;
            else
                completedDelegate += DataStore_DownloadCompleted;

            // The status is set before the worker is started, so a very fast completion is not
            // overwritten by Downloading.
            downloadStatus = DownloadStatus.Downloading;
            // The caller's handler comes first in the combined invocation list, so while it runs
            // FileDownloadStatus still reads Downloading; DataStore_DownloadCompleted updates it
            // afterwards. The worker is kept so CancelDownload can reach it.
            downloadWorker = DownloadFileAsync(fileService, this, progressDelegate, completedDelegate);

            return downloadWorker;
        }

        /// <summary>
        /// Works on whichever SavedFile is passed in and leaves this entity's status and worker
        /// untouched; only the three-argument overload wires in the status handler. A null provider
        /// throws before any worker is created.
        /// </summary>
        public BackgroundWorker DownloadFileAsync(ISavedFileProvider fileService, SavedFile savedFile,
            ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate)
        {
            if (fileService == null)
                throw new ArgumentException("The saved file provider is null.");

            BackgroundWorker bgWorker = new BackgroundWorker();

            // Data goes first to LocalPath plus an underscore, e.g. ".../abc" downloads to
            // ".../abc_", so partial data is written only to that temporary path.
            string downloadFilePath = savedFile.LocalPath + "_";
            bool downloadResult = false;

            // Both flags must be enabled, or ReportProgress and CancelAsync would throw
            // InvalidOperationException.
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;

            bgWorker.DoWork += (object sender, DoWorkEventArgs e) =>
            {
                BinaryWriter bw = null;
                long bytesRead = 0;
                // The entity is the worker result so a completion handler can reach it.
                // RunWorkerCompletedEventArgs.Result throws, however, when the run was cancelled
                // or failed.
                e.Result = savedFile;
                int readerID = 0;
                long length;

                try
                {
                    // Creates the folder of the final path, which is also the folder of the
                    // temporary file.
                    Directory.CreateDirectory(Path.GetDirectoryName(savedFile.LocalPath));
                    bw = new BinaryWriter(new FileStream(downloadFilePath, FileMode.Create));

                    // The provider returns a reader handle and the total length. readerID stays 0
                    // until this returns, so finally closes a reader only if one was opened.
                    readerID = fileService.OpenSavedFileReader(savedFile.SavedFileID, out length);
                    bool isEnd = false;

                    do
                    {
                        // Cancellation is checked before each chunk. Returning here still runs
                        // finally, which closes the reader and writer and deletes the temporary
                        // file because downloadResult is false.
                        if (bgWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // Reading stops on an empty chunk or on one shorter than FILE_CHUNK_BYTES.
                        // A 32768-byte file reads two full chunks and then an empty one; a
                        // 40000-byte file ends on its 7232-byte third chunk.
                        var bytes = fileService.ReadSavedFileData(readerID, FILE_CHUNK_BYTES);
                        if (bytes.Length <= 0)
                        {
                            break;
                        }

                        bw.Write(bytes);
                        bytesRead += bytes.Length;

                        // Multiplying by 100L keeps the product in long arithmetic: at bytesRead
                        // 30,000,000, 100 times that already exceeds Int32.MaxValue. For example,
                        // 16384 of 65536 bytes reports 25.
                        int progress = (int)((100L * bytesRead) / length);
                        bgWorker.ReportProgress(progress);

                        if (bytes.Length < FILE_CHUNK_BYTES)
                        {
                            isEnd = true;
                        }
                    }
                    while (!isEnd);
                    // Set only after the loop ends normally; the copy into place in finally
                    // depends on it.
                    downloadResult = true;
                    LogWriter.WriteLogEntry(String.Format("Downloaded saved file : {0}", savedFile.LocalPath));
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(String.Format("Can't download saved file : {0}", savedFile.LocalPath));
                    LogWriter.WriteLogEntry(ex);
                    // Rethrowing after logging makes the BackgroundWorker report the exception as
                    // Error, which the completion handler turns into DownloadStatus.Error.
                    throw;
                }
                finally
                {
                    // Cleanup runs in this order: the provider reader is closed, then the file
                    // writer is closed so the temporary file is released. Finally, the temporary
                    // file is either copied over LocalPath or removed.
                    if (readerID > 0)
                        fileService.CloseSavedFileReader(readerID);
                    if (bw != null)
                        bw.Close();

                    if (downloadResult)
                    {
                        // The overwrite flag replaces any existing file at LocalPath. A failure to
                        // delete the temporary file afterwards is ignored.
                        File.Copy(downloadFilePath, savedFile.LocalPath, true);
                        try
                        {
                            File.Delete(downloadFilePath);
                        }
                        catch { }
                    }
                    else
                    {
                        // On failure or cancel the temporary file is removed, and errors from that
                        // delete are ignored.
                        try
                        {
                            File.Delete(downloadFilePath);
                        }
                        catch { }
                    }
                }
            };

            // A null progressDelegate adds nothing to the event. The worker starts only after
            // every handler is attached, so none of its events can be missed.
            bgWorker.ProgressChanged += progressDelegate;
            bgWorker.RunWorkerCompleted += completedDelegate;
            bgWorker.RunWorkerAsync();

            return bgWorker;
        }

        /// <summary>
        /// Calls while file download is completed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DataStore_DownloadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A download counts as done only if the worker raised no error and the final file
            // exists at LocalPath. A failure inside DoWork is logged and passed on as Error, so it
            // becomes DownloadFailed.
            bool downloadCompleted = (e.Error == null && File.Exists(LocalPath));

            // Cancellation is tested first, so a cancelled run becomes Unavailable whatever the
            // disk shows; otherwise Available or Error follows downloadCompleted.
            if (e.Cancelled)
                downloadStatus = DownloadStatus.Unavailable;
            else
                downloadStatus = downloadCompleted ? DownloadStatus.Available : DownloadStatus.Error;

            // Raised after the status is stored, so subscribers that read FileDownloadStatus see
            // the final value.
            OnDownloadComplete(downloadStatus);
        }

        /// <summary>
        /// Cancels download
        /// </summary>
        public void CancelDownload()
        {
            // Only a worker started by the three-argument DownloadFileAsync is cancelled, and only
            // while it is busy. CancelAsync only sets a request that DoWork checks before each
            // chunk, so the chunk in progress still completes.
            if (downloadWorker != null)
            {
                if (downloadWorker.IsBusy)
                {
                    downloadWorker.CancelAsync();
                }
            }
        }

        /// <summary>
        /// Upload file SavedFile to server asynchronously
        /// </summary>
        /// <param name="fileService">ISavedFileProvider service</param>
        /// <param name="dataStore">IDataStore instance</param>
        /// <returns></returns>
        public BackgroundWorker UploadFileAsync(ISavedFileProvider fileService, IDataStore dataStore)
        {
            // Uploads this entity with no progress or completion delegates.
            return UploadFileAsync(fileService, dataStore, this, null, null);
        }

        /// <summary>
        /// Uploads the file asynchronous
        /// </summary>
        /// <param name="fileService">ISavedFileProvider service</param>
        /// <param name="dataStore">IDataStore instance</param>
        /// <param name="savedFile">SavedFile instance</param>
        /// <param name="progressDelegate">Progress delegate</param>
        /// <param name="completedDelegate">Completed delegate</param>
        /// <returns></returns>
        public BackgroundWorker UploadFileAsync(ISavedFileProvider fileService, IDataStore dataStore, SavedFile savedFile, ProgressChangedEventHandler progressDelegate, RunWorkerCompletedEventHandler completedDelegate)
        {
            // Null arguments are rejected with ArgumentException before any worker starts.
            if (savedFile == null)
                throw new ArgumentException("The SavedFile entity is null.");
            if (fileService == null)
                throw new ArgumentException("The ISavedFileProvider is null.");
            if (dataStore == null)
                throw new ArgumentException("The IDataStore is null.");

            // The precheck looks at SourceFilePath and FileSize, and the worker reads from
            // SourceFilePath and takes its length from the file on disk.
            if (!File.Exists(savedFile.SourceFilePath))
                throw new ArgumentException(String.Format("The file is not exist for upload : {0}", savedFile.SourceFilePath));
            // An entity built by Create carries its source file's length here, so a 0-byte source
            // file is refused at this point.
            if (savedFile.FileSize <= 0)
                throw new ArgumentException(String.Format("The file size is invalid for upload : {0}", savedFile.SourceFilePath));

            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.WorkerReportsProgress = true;
            bgWorker.WorkerSupportsCancellation = true;

            bgWorker.DoWork += (object sender, DoWorkEventArgs e) =>
            {
                // Ten percent is reported before any data moves, and the loop maps the bytes sent
                // onto the remaining 90.
                bgWorker.ReportProgress(10);
                if (bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // FileShare.ReadWrite lets the source be opened while another process still holds
                // it open for writing.
                using (BinaryReader br = new BinaryReader(
                    File.Open(savedFile.SourceFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    long bytesRead = 0;
                    long totalBytes = new FileInfo(savedFile.SourceFilePath).Length;

                    // The writer is opened for SavedFileID, so that is the ID the provider
                    // receives. This call sits before the try, so an error here skips the log and
                    // close below but still reaches the completion handler as Error.
                    int writerID = fileService.OpenSavedFileWriter(savedFile.SavedFileID);
                    try
                    {
                        bool isEnd = false;
                        do
                        {
                            if (bgWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            // ReadBytes returns fewer than FILE_CHUNK_BYTES only at the end of the
                            // file. For a file that is an exact multiple of the chunk size, the
                            // last call returns an empty array, which is still passed to
                            // WriteSavedFileData before the loop ends.
                            byte[] bytes = br.ReadBytes(FILE_CHUNK_BYTES);
                            fileService.WriteSavedFileData(writerID, bytes);
                            bytesRead += bytes.Length;

                            // For example, 16384 of 65536 bytes gives 10 + 1474560 / 65536 = 10 +
                            // 22 = 32. The 90L keeps the product in long arithmetic for large
                            // files.
                            int progress = (int)(10 + (90L * bytesRead) / totalBytes);
                            bgWorker.ReportProgress(progress);

                            isEnd = (bytes.Length < FILE_CHUNK_BYTES);
                        }
                        while (!isEnd);
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex, LogType.File);
                        throw;
                    }
                    finally
                    {
                        // The writer is always closed, even after a cancel return or a write
                        // error. Write errors are logged and passed on, so the completed handler
                        // sees the Error.
                        fileService.CloseSavedFileWriter(writerID);
                        // The reader is closed here and again by the using block's Dispose, which
                        // is harmless.
                        br.Close();
                    }
                }
            };

            // As for downloads, handlers are attached before RunWorkerAsync. Completion goes only
            // to the caller's delegate, since uploads have no internal status handler.
            bgWorker.ProgressChanged += progressDelegate;
            bgWorker.RunWorkerCompleted += completedDelegate;
            bgWorker.RunWorkerAsync();

            return bgWorker;
        }

        /// <summary>
        /// When the user delete SavedFiles, some SavedFiles can be removed from database and still remain in folders.
        /// This function fires a background thread to remove useless files and folders in local saved folder.
        /// </summary>
        /// <param name="entities">SavedFile entities which are loaded from database</param>
        public static void RemoveUnusedSavedFiles(SortedBindingList<SavedFile> entities, string searchingPath)
        {
            // The cleanup runs on a background thread, so the caller is not blocked and the thread
            // does not keep the process alive. Any exception, including one from the folder scan,
            // is logged and ends the cleanup.
            Thread thread = new Thread(() =>
            {
                try
                {
                    // Get file name list from entities
                    var savedFileMap = new Dictionary<string, SavedFile>();
                    foreach (var savedFile in entities)
                    {
                        // Keys are SavedFileName values. Dictionary.Add throws when two entities
                        // share a name, and the outer catch then logs and stops before any file is
                        // deleted.
                        savedFileMap.Add(savedFile.SavedFileName, savedFile);
                    }

                    DirectoryInfo dirInfoSearchPath = new DirectoryInfo(searchingPath);
                    // Files are removed first so that folders they left empty can be removed in
                    // the second pass.
                    RemoveUnusedFilesFromFolder(dirInfoSearchPath, savedFileMap);
                    RemoveEmptyFolders(dirInfoSearchPath);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Recurses into subfolders before handling this folder's files. A file is kept if its name
        /// matches any entity's SavedFileName, whichever folder it sits in; e.g. "42.scan.jpg"
        /// survives anywhere when an entity has that name. Files that cannot be deleted are skipped
        /// silently.
        /// </summary>
        private static void RemoveUnusedFilesFromFolder(DirectoryInfo folder, Dictionary<string, SavedFile> savedFiles)
        {
            foreach (DirectoryInfo childFolder in folder.GetDirectories())
            {
                RemoveUnusedFilesFromFolder(childFolder, savedFiles);
            }

            foreach (FileInfo file in folder.GetFiles())
            {
                if (!savedFiles.ContainsKey(file.Name))
                {
                    try
                    {
                        file.Delete();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Starts the recursion with the search folder as root, so the root itself is never
        /// deleted.
        /// </summary>
        private static void RemoveEmptyFolders(DirectoryInfo folder)
        {
            RemoveEmptyFolders(folder, folder);
        }

        private static void RemoveEmptyFolders(DirectoryInfo rootFolder, DirectoryInfo folder)
        {
            // Children are handled first, so a folder whose only contents were empty subfolders is
            // empty by the time it is checked. For root/a/b with b empty, b is removed, then a,
            // while root stays.
            foreach (DirectoryInfo childFolder in folder.GetDirectories())
            {
                RemoveEmptyFolders(rootFolder, childFolder);
            }

            // GetFiles and GetDirectories are called again after the recursion, so folders just
            // deleted no longer count. Deletion errors are ignored.
            if (folder.GetFiles().Length == 0 && folder.GetDirectories().Length == 0
                && folder.FullName != rootFolder.FullName)
            {
                try
                {
                    folder.Delete();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Verifies the local file of SavedFile
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool VerifySavedFile(string filePath)
        {
            // Null, empty or missing paths fail verification.
            if (String.IsNullOrEmpty(filePath))
                return false;
            if (!File.Exists(filePath))
                return false;

            FileInfo fileInfo = new FileInfo(filePath);
            // A FileSize of 0 or less skips the size check, and an empty Hash skips the hash
            // check, so an entity with neither passes any existing file. The size check runs
            // first, which avoids hashing a file whose length already differs.
            if (FileSize > 0 && FileSize != Convert.ToInt32(fileInfo.Length))
                return false;

            // The comparison is ordinal and case-sensitive against the uppercase hex that
            // GetFileHash produces.
            if (!String.IsNullOrEmpty(Hash) && Hash != GetFileHash(filePath))
                return false;

            return true;
        }

        public static string GetLocalPath(string relativeFolderPath, string fileName)
        {
            // Combines the relative folder and file name, then roots the result at
            // GlobalProperties.FilesFolder.
            return GetLocalPath(Path.Combine(relativeFolderPath, fileName));
        }

        public static string GetLocalPath(string relativePath)
        {
            // Path.Combine returns relativePath unchanged when it is already rooted, so an
            // absolute argument bypasses FilesFolder.
            return Path.Combine(GlobalProperties.FilesFolder, relativePath);
        }

        public static string GetFileHash(string filePath)
        {
            // A missing file gives an empty string rather than an exception.
            if (!File.Exists(filePath))
                return string.Empty;

            string hash = string.Empty;
            using (FileStream fileStream = File.OpenRead(filePath))
            {
                System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                // MD5 gives 16 bytes. BitConverter renders them as pairs joined by dashes, and
                // removing the dashes leaves 32 uppercase hex digits, matching MaxLengthHash. The
                // whole file is read through the stream.
                hash = BitConverter.ToString(md5.ComputeHash(fileStream)).Replace("-", "");
            }
            return hash;
        }

        /// <summary>
        /// Deletes the file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>Result of deleting file</returns>
        public bool DeleteFile(string filePath)
        {
            // A file that is already absent counts as deleted.
            if (!File.Exists(filePath))
                return true;

            // File.Delete fails on a read-only file, so that attribute is cleared first while the
            // other attributes are kept.
            try
            {
                //// Strip read only flag if set.
                if (Convert.ToBoolean(File.GetAttributes(filePath) & FileAttributes.ReadOnly))
                    File.SetAttributes(filePath, File.GetAttributes(filePath) & ~FileAttributes.ReadOnly);

                // Delete file.
                File.Delete(filePath);
            }
            catch (Exception ex)
            {
                // Any failure, including access errors, is logged and reported as false instead of
                // thrown.
                LogWriter.WriteLogEntry(String.Format("Can't delete saved file : {0}", filePath));
                LogWriter.WriteLogEntry(ex);
                return false;
            }
            return true;
        }


        #endregion SavedFile instance
    }
}
