/*
 * Keeps one row of the StorageServers table as a change-tracked entity. Column values sit in
 * private fields, and each field has its own Changed flag. A property setter raises that flag,
 * sets EntityChanged and fires PropertyChanged. Values come in from an IDataReader through
 * LoadFromDataReader or from a SerializationInfo through the serialization constructor, and go out
 * through GetObjectData, which writes only non-default columns. The parent Server and the child
 * lists keyed by this server's ID are fetched lazily from DataStore and cached with a refresh
 * stamp that CheckEntityChangedTime checks before each reload. Non-column state (connection
 * status, license XML, camera count) and tree-node display members sit alongside the table
 * columns.
 */
#pragma warning disable 1591

namespace Teldalia.Common.Entities
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Generic;
    using Data;
    using Teldalia.Common.VideoAnalysis.UDP;
    using Teldalia.Common.Client;
    
    /// <summary>
    /// Because the class implements ISerializable, the formatter writes through GetObjectData and
    /// reads through the (SerializationInfo, StreamingContext) constructor, so both must use the
    /// same key names.
    /// </summary>
    [Serializable()]
    [TableName("StorageServers")]
    public class StorageServer:  TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        public const string TypeName = "StorageServer";
        /// <summary>
        /// These length limits equal the FieldLength values on the Name, StreamingAddress,
        /// RemoteLogin and RemotePassword column attributes below, so a change to one side must be
        /// made on the other too.
        /// </summary>
        public const int MaxLengthName = 80;
        public const int MaxLengthStreamingAddress = 50;
        public const int MaxLengthRemoteLogin = 20;
        public const int MaxLengthRemotePassword = 32;
        
        /// <summary>
        /// Fixed per class, so the base type and DataStore can identify this entity kind without
        /// reflection on the runtime type.
        /// </summary>
        public override EntityType EntityType { get { return EntityType.StorageServer; } }

        /// <summary>
        /// Refresh stamp for the cached Server reference. It starts at DateTime.MinValue, and the
        /// ServerID setter and ResetRelatedRefreshTimes put it back to that value.
        /// </summary>
        private DateTime _ServerUpdatedTime = DateTime.MinValue;
        
        #region Private Columns
        /// <summary>
        /// Every column field has a matching Changed flag that its setter raises and
        /// _ResetChangeFlags lowers. GetObjectData does not write the flags, so a deserialized copy
        /// starts with all of them cleared.
        /// </summary>
        private int _StorageServerID;
        private bool _StorageServerIDChanged = false;
        private int _ServerID;
        private bool _ServerIDChanged = false;
        /// <summary>
        /// _Server is only a cache of the entity whose ID is _ServerID. It is left out of
        /// serialization and rebuilt by the Server getter.
        /// </summary>
        [NonSerialized]
        private Server _Server;
        private string _Name= string.Empty;
        private bool _NameChanged = false;
        private string _StreamingAddress= string.Empty;
        private bool _StreamingAddressChanged = false;
        private int _TCPLivePort;
        private bool _TCPLivePortChanged = false;
        private int _TCPPlaybackPort;
        private bool _TCPPlaybackPortChanged = false;
        private int _MaximumRecordDays;
        private bool _MaximumRecordDaysChanged = false;
        private int _RecompressDays;
        private bool _RecompressDaysChanged = false;
        private int _RecompressFrameRate;
        private bool _RecompressFrameRateChanged = false;
        private bool _IsRemoteServer;
        private bool _IsRemoteServerChanged = false;
        private string _RemoteLogin= string.Empty;
        private bool _RemoteLoginChanged = false;
        private string _RemotePassword= string.Empty;
        private bool _RemotePasswordChanged = false;
        private int _MaxFailoverRecording;
        private bool _MaxFailoverRecordingChanged = false;
        private int _MaxFailoverStreaming;
        private bool _MaxFailoverStreamingChanged = false;
        private bool _IsDeleted;
        private bool _IsDeletedChanged = false;
        /// <summary>
        /// Each child list has its own refresh stamp. The lists start empty and are NonSerialized,
        /// so a new or deserialized entity returns an empty list until DataStore is set and the ID
        /// is positive.
        /// </summary>
        [NonSerialized]
        private Teldalia.Common.Generic.SortedBindingList<Backup> _Backups = new Teldalia.Common.Generic.SortedBindingList<Backup>();
        private DateTime _BackupsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private Teldalia.Common.Generic.SortedBindingList<ConnectionHistory> _ConnectionHistory = new Teldalia.Common.Generic.SortedBindingList<ConnectionHistory>();
        private DateTime _ConnectionHistoryUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private Teldalia.Common.Generic.SortedBindingList<Device> _Devices = new Teldalia.Common.Generic.SortedBindingList<Device>();
        private DateTime _DevicesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private Teldalia.Common.Generic.SortedBindingList<NetworkDrive> _NetworkDrives = new Teldalia.Common.Generic.SortedBindingList<NetworkDrive>();
        private DateTime _NetworkDrivesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private Teldalia.Common.Generic.SortedBindingList<RecordingStorage> _RecordingStorages = new Teldalia.Common.Generic.SortedBindingList<RecordingStorage>();
        private DateTime _RecordingStoragesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private Teldalia.Common.Generic.SortedBindingList<SSFailover> _SSFailovers = new Teldalia.Common.Generic.SortedBindingList<SSFailover>();
        private DateTime _SSFailoversUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private Teldalia.Common.Generic.SortedBindingList<StreamingRelayServer> _StreamingRelayServers = new Teldalia.Common.Generic.SortedBindingList<StreamingRelayServer>();
        private DateTime _StreamingRelayServersUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Runtime connection state, not a table column. It is changed through IsConnected, which
        /// also stamps _LastUpdatedIsConnected.
        /// </summary>
        private bool _IsConnected;

        private DateTime _LastUpdatedIsConnected = DateTime.MinValue;

        #region Custom Columns

        /// <summary>
        /// XML text of the license. _VCA5LicenseUpdated tells VCA5License to parse this text
        /// instead of returning the cached _VCA5License.
        /// </summary>
        private string _VCA5LicenseInfo = "";
        private bool _VCA5LicenseUpdated;
        private UDPAnalysisLicense _VCA5License;

        /// <summary>
        /// Free text that travels only as a custom property. StorageServerInfo is the only member
        /// that reads or writes it.
        /// </summary>
        private string storageServerInfo = string.Empty;
        [NonSerialized]
        private int _CameraCount = 0;
        private DateTime _CameraCountUpdatedTime = DateTime.MinValue;


        #endregion
        #endregion

        #region Constructors
        public StorageServer():base()
        {
            //Set default values for columns
            CustomConstructor();
        }
        
        /// <summary>
        /// Builds an unsaved entity from column values. StorageServerID stays 0, so the ID setter
        /// can still assign it once. A null failover limit becomes 0; for example, null for
        /// __MaxFailoverRecording leaves MaxFailoverRecording at 0. Fields are assigned directly,
        /// so no Changed flag, EntityChanged or PropertyChanged event is raised.
        /// </summary>
        public StorageServer(int __ServerID, string __Name, string __StreamingAddress, int __TCPLivePort, int __TCPPlaybackPort, int __MaximumRecordDays, int __RecompressDays, int __RecompressFrameRate, bool __IsRemoteServer, string __RemoteLogin, string __RemotePassword, int? __MaxFailoverRecording, int? __MaxFailoverStreaming)
        {
            //Set default values for columns            
            CustomConstructor();
            
            this._ServerID = __ServerID;
            this._Name = __Name;
            this._StreamingAddress = __StreamingAddress;
            this._TCPLivePort = __TCPLivePort;
            this._TCPPlaybackPort = __TCPPlaybackPort;
            this._MaximumRecordDays = __MaximumRecordDays;
            this._RecompressDays = __RecompressDays;
            this._RecompressFrameRate = __RecompressFrameRate;
            this._IsRemoteServer = __IsRemoteServer;
            this._RemoteLogin = __RemoteLogin;
            this._RemotePassword = __RemotePassword;
            this._MaxFailoverRecording = (__MaxFailoverRecording==null)?0:__MaxFailoverRecording.Value;
            this._MaxFailoverStreaming = (__MaxFailoverStreaming==null)?0:__MaxFailoverStreaming.Value;
        }
        
        /// <summary>
        /// Rebuilds the entity from data written by GetObjectData. The entries are first copied
        /// into a dictionary so each key can be tested with ContainsKey, because GetObjectData
        /// leaves out any column at its default value. A missing key leaves the field at its
        /// initializer value, which is that same default (0, empty string or false).
        /// </summary>
        public StorageServer(SerializationInfo info, StreamingContext context) : base()
        {
            System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                // If a name appears twice, the indexer assignment keeps the last value instead of
                // throwing.
                values[entry.Name] = entry.Value;
            }
            // Each column has its own try, so a value that cannot be converted leaves only that
            // field at its default and the remaining columns still load.
            try
            {
                
				if (values.ContainsKey("StorageServerID"))
                {
                    // Convert.ChangeType converts between compatible types; for example, a stored
                    // long 7 becomes the int 7. A value outside int range throws, and the empty
                    // catch leaves _StorageServerID at 0.
                    this._StorageServerID = (int)Convert.ChangeType(values["StorageServerID"], typeof(int));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("ServerID"))
                {
                    this._ServerID = (int)Convert.ChangeType(values["ServerID"], typeof(int));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("Name"))
                {
                    // ChangeType to string returns null for a null entry, so _Name can become null
                    // here rather than the empty string it starts as.
                    this._Name = (string)Convert.ChangeType(values["Name"], typeof(string));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("StreamingAddress"))
                {
                    this._StreamingAddress = (string)Convert.ChangeType(values["StreamingAddress"], typeof(string));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("TCPLivePort"))
                {
                    this._TCPLivePort = (int)Convert.ChangeType(values["TCPLivePort"], typeof(int));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("TCPPlaybackPort"))
                {
                    this._TCPPlaybackPort = (int)Convert.ChangeType(values["TCPPlaybackPort"], typeof(int));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("MaximumRecordDays"))
                {
                    this._MaximumRecordDays = (int)Convert.ChangeType(values["MaximumRecordDays"], typeof(int));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("RecompressDays"))
                {
                    this._RecompressDays = (int)Convert.ChangeType(values["RecompressDays"], typeof(int));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("RecompressFrameRate"))
                {
                    this._RecompressFrameRate = (int)Convert.ChangeType(values["RecompressFrameRate"], typeof(int));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("IsRemoteServer"))
                {
                    // IsRemoteServer is written only when true, so a missing key correctly reads
                    // back as false.
                    this._IsRemoteServer = (bool)Convert.ChangeType(values["IsRemoteServer"], typeof(bool));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("RemoteLogin"))
                {
                    this._RemoteLogin = (string)Convert.ChangeType(values["RemoteLogin"], typeof(string));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("RemotePassword"))
                {
                    this._RemotePassword = (string)Convert.ChangeType(values["RemotePassword"], typeof(string));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("MaxFailoverRecording"))
                {
                    this._MaxFailoverRecording = (int)Convert.ChangeType(values["MaxFailoverRecording"], typeof(int));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("MaxFailoverStreaming"))
                {
                    this._MaxFailoverStreaming = (int)Convert.ChangeType(values["MaxFailoverStreaming"], typeof(int));
                    
                }
				
            }catch{}
            try
            {
                
				if (values.ContainsKey("IsDeleted"))
                {
                    // IsDeleted follows the same rule: it is present only when it was true at
                    // serialization time.
                    this._IsDeleted = (bool)Convert.ChangeType(values["IsDeleted"], typeof(bool));
                    
                }
				
            }catch{}
            
            // RestoreCustomObjectData receives the same dictionary, so it reads whatever custom
            // keys GetCustomObjectData added on the writing side.
            this.RestoreCustomObjectData(values);
            // Clearing the flags after the restore means only edits made after deserialization
            // count as changes. EntityChanged is cleared here as well, so it is restored after it.
            ResetChangeFlags();
            // GetObjectData always writes EntityChanged, so it is read here without a ContainsKey
            // check and outside any try. This restores the dirty state the entity had when it was
            // serialized, even though every per-column flag is now false.
            this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"],typeof(bool));
        }
        
        /// <summary>
        /// Demands SerializationFormatter permission from the callers before the field values can
        /// be read out into a SerializationInfo.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
			// Columns at their default (0, empty string or false) are skipped, and the reading
			// constructor treats a missing key as that default. For example, a server with
			// TCPLivePort 0 round-trips with no TCPLivePort entry and still comes back as 0.
			if(this._StorageServerID != 0)
                info.AddValue("StorageServerID", this._StorageServerID);
			if(this._ServerID != 0)
                info.AddValue("ServerID", this._ServerID);
			// A null _Name is not equal to string.Empty, so it is written as a null entry, and the
			// reading constructor then restores null.
			if(this._Name != string.Empty)
                info.AddValue("Name", this._Name);
			if(this._StreamingAddress != string.Empty)
                info.AddValue("StreamingAddress", this._StreamingAddress);
			if(this._TCPLivePort != 0)
                info.AddValue("TCPLivePort", this._TCPLivePort);
			if(this._TCPPlaybackPort != 0)
                info.AddValue("TCPPlaybackPort", this._TCPPlaybackPort);
			if(this._MaximumRecordDays != 0)
                info.AddValue("MaximumRecordDays", this._MaximumRecordDays);
			if(this._RecompressDays != 0)
                info.AddValue("RecompressDays", this._RecompressDays);
			if(this._RecompressFrameRate != 0)
                info.AddValue("RecompressFrameRate", this._RecompressFrameRate);
			if(this._IsRemoteServer == true)
                info.AddValue("IsRemoteServer", this._IsRemoteServer);
			if(this._RemoteLogin != string.Empty)
                info.AddValue("RemoteLogin", this._RemoteLogin);
			if(this._RemotePassword != string.Empty)
                info.AddValue("RemotePassword", this._RemotePassword);
			if(this._MaxFailoverRecording != 0)
                info.AddValue("MaxFailoverRecording", this._MaxFailoverRecording);
			if(this._MaxFailoverStreaming != 0)
                info.AddValue("MaxFailoverStreaming", this._MaxFailoverStreaming);
			if(this._IsDeleted == true)
                info.AddValue("IsDeleted", this._IsDeleted);
            // Written unconditionally, because the reading constructor reads this key without
            // checking that it exists.
            info.AddValue("EntityChanged",EntityChanged);
            // Custom values go into the same SerializationInfo after the columns. AddValue throws
            // on a duplicate name, so custom keys must not reuse any column name above or
            // EntityChanged.
            this.GetCustomObjectData(info, context);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies one row from the reader into the fields without touching Changed flags or
        /// EntityChanged. Each column has its own try, so a column missing from the result set or
        /// holding an unexpected type leaves that field as it was, and the next column still loads.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                // The direct (int) cast needs the column to come back as Int32; a wider type such
                // as Int64 fails the unboxing and leaves the field unchanged.
                this._StorageServerID = (int)dr["StorageServerID"];
            }
            catch{}
            try
            {
                this._ServerID = (int)dr["ServerID"];
            }
            catch{}
            try
            {
                // Name is cast with no DBNull check, in line with AllowNull = false on its column.
                // A DBNull here fails the cast and keeps the previous _Name.
                this._Name = (string)dr["Name"];
            }
            catch{}
            try
            {
                // Nullable columns map DBNull to the same defaults GetObjectData skips: empty
                // string for text, 0 for integers and false for bits.
                this._StreamingAddress = (dr["StreamingAddress"] == DBNull.Value ? string.Empty : (string)dr["StreamingAddress"]);
            }
            catch{}
            try
            {
                this._TCPLivePort = (int)dr["TCPLivePort"];
            }
            catch{}
            try
            {
                this._TCPPlaybackPort = (int)dr["TCPPlaybackPort"];
            }
            catch{}
            try
            {
                this._MaximumRecordDays = (int)dr["MaximumRecordDays"];
            }
            catch{}
            try
            {
                this._RecompressDays = (int)dr["RecompressDays"];
            }
            catch{}
            try
            {
                this._RecompressFrameRate = (int)dr["RecompressFrameRate"];
            }
            catch{}
            try
            {
                // Convert.ToBoolean accepts a bool or a number, and any nonzero number gives true.
                // DBNull short-circuits to false before the conversion is tried.
                this._IsRemoteServer = (dr["IsRemoteServer"] != DBNull.Value && System.Convert.ToBoolean(dr["IsRemoteServer"]));
            }
            catch{}
            try
            {
                this._RemoteLogin = (dr["RemoteLogin"] == DBNull.Value ? string.Empty : (string)dr["RemoteLogin"]);
            }
            catch{}
            try
            {
                this._RemotePassword = (dr["RemotePassword"] == DBNull.Value ? string.Empty : (string)dr["RemotePassword"]);
            }
            catch{}
            try
            {
                // The column allows NULL but the field is a plain int, so NULL and a stored 0 both
                // load as 0 and cannot be told apart afterwards.
                this._MaxFailoverRecording = (dr["MaxFailoverRecording"] == DBNull.Value ? 0 : (int)dr["MaxFailoverRecording"]);
            }
            catch{}
            try
            {
                this._MaxFailoverStreaming = (dr["MaxFailoverStreaming"] == DBNull.Value ? 0 : (int)dr["MaxFailoverStreaming"]);
            }
            catch{}
            try
            {
                this._IsDeleted = (dr["IsDeleted"] != DBNull.Value && System.Convert.ToBoolean(dr["IsDeleted"]));
            }
            catch{}
            // Called last, after every column field has been assigned from the reader.
            CustomLoadFromReader();
        }
        /// <summary>
        /// Puts the Server stamp back to MinValue and, through ResetCustomRelatedRefreshTimes, the
        /// MemberFailovers stamp. The stamps of Backups, Devices and the other child lists are not
        /// touched here.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            this._ServerUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }
        
        #endregion
        #region Properties
        /// <summary>
        /// ID can be assigned only while the current value is 0 or negative. For example, a new
        /// entity at 0 accepts 42, and after that, setting 42 again or 43 throws
        /// InvalidRequestException. Unlike the StorageServerID setter, it ignores IsEditable,
        /// records no field change and calls OnIdChanged instead of raising PropertyChanged.
        /// </summary>
        public override int ID
        {
            get { return _StorageServerID; }
            set
            {
                if (_StorageServerID <= 0)
                {
                    this._StorageServerID = value;
                    OnIdChanged(value);
                }
                else
                    throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "StorageServer", "attempt to change ID value");
            }
        }
        
        /// <summary>
        /// Hides the base Clone to return the concrete type. The cast succeeds only when base.Clone
        /// returns a StorageServer instance.
        /// </summary>
        public new StorageServer Clone()
        {
            return (StorageServer)base.Clone();
        }
        /// <summary>
        /// Clears EntityChanged and every column flag first, then the custom flags through
        /// ResetCustomChangeFlags.
        /// </summary>
        public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            this.EntityChanged=false;
			this._StorageServerIDChanged=false;
			this._ServerIDChanged=false;
			this._NameChanged=false;
			this._StreamingAddressChanged=false;
			this._TCPLivePortChanged=false;
			this._TCPPlaybackPortChanged=false;
			this._MaximumRecordDaysChanged=false;
			this._RecompressDaysChanged=false;
			this._RecompressFrameRateChanged=false;
			this._IsRemoteServerChanged=false;
			this._RemoteLoginChanged=false;
			this._RemotePasswordChanged=false;
			this._MaxFailoverRecordingChanged=false;
			this._MaxFailoverStreamingChanged=false;
			this._IsDeletedChanged=false;
        }
        
        /// <summary>
        /// All column setters follow one pattern. They throw when IsEditable is false and do
        /// nothing when the value is equal. Otherwise they record the old and new values if
        /// tracking is on, mark EntityChanged and the column flag, store the value and raise
        /// PropertyChanged. Assigning an equal value therefore leaves the entity clean.
        /// </summary>
        [DataColumn(ColIndex=0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey=true, IsIdentity=true)]
        public int StorageServerID
        {
            get
            {
                return _StorageServerID;
            }
            set 
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_StorageServerID != value)
                {
                    // The change is tracked before the assignment, while the field still holds the
                    // old value that TrackFieldValueChange records.
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("StorageServerID", _StorageServerID, value);
                    }
                    this.EntityChanged = true;
                    this._StorageServerID = value;
                    this._StorageServerIDChanged = true;
                    this.OnPropertyChanged("StorageServerID");
                }
            }
        }
        
        public bool StorageServerIDChanged() { return this._StorageServerIDChanged; }
        /// <summary>
        /// The DataColumn attribute declares ServerID as a required foreign key to Server, with
        /// cascade on delete and no action on update.
        /// </summary>
        [DataColumn(ColIndex=1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType=typeof(Server), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade )]
        public int ServerID
        {
            get
            {
                return _ServerID;
            }
            set 
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ServerID != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("ServerID", _ServerID, value);
                    }
                    this.EntityChanged = true;
                    this._ServerID = value;
                    this._ServerIDChanged = true;
                    // Putting the stamp back to MinValue makes the next Server get compare against
                    // the earliest time instead of the stamp taken for the previous server.
                    _ServerUpdatedTime = DateTime.MinValue;
                    // With an ID of 0 the Server getter never reloads, so the old reference is
                    // cleared here; otherwise it would keep being returned for a server that is no
                    // longer referenced.
                    if (value == 0)
                    {
                        _Server = null;
                    }
                    this.OnPropertyChanged("ServerID");
                }
            }
        }
        
        public bool ServerIDChanged() { return this._ServerIDChanged; }
        [ForeignKey("ServerID", typeof(Server))]
        public Server Server
        {
            get
            {
                // checkTime is passed by ref. When CheckEntityChangedTime returns true, the Server
                // is fetched again by _ServerID and the value written back becomes the new stamp.
                // Without DataStore, or with ServerID 0, the cached _Server is returned as is,
                // which may be null.
                DateTime checkTime = _ServerUpdatedTime;
             
                if (DataStore != null && _ServerID > 0 && CheckEntityChangedTime<Server>(ref checkTime))
                {
                    this._Server = DataStore.FindEntityByID<Server>(_ServerID);
                    _ServerUpdatedTime = checkTime;
                }
                    

                return _Server;
            }
            set
            {
                // The reference is stored first, then ServerID is set from it. A null value gives
                // ServerID 0, which also clears _Server in that setter. When the ID differs, the
                // ServerID setter resets the stamp, so a later get may replace this object with
                // the DataStore copy.
                this._Server = value;
                this.ServerID = (value == null)?0:value.ID;
            }
        }

        /// <summary>
        /// The string != comparison in the setter is ordinal, so a change in letter case counts as
        /// an edit and raises NameChanged.
        /// </summary>
        [DataColumn(ColIndex=2, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 80)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_Name != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("Name", _Name, value);
                    }
                    this.EntityChanged = true;
                    this._Name = value;
                    this._NameChanged = true;
                    this.OnPropertyChanged("Name");
                }
            }
        }
        
        public bool NameChanged() { return this._NameChanged; }
        /// <summary>
        /// The table allows NULL here, but LoadFromDataReader turns DBNull into an empty string,
        /// and GetObjectData skips an empty value.
        /// </summary>
        [DataColumn(ColIndex=3, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 50)]
        public string StreamingAddress
        {
            get
            {
                return _StreamingAddress;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_StreamingAddress != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("StreamingAddress", _StreamingAddress, value);
                    }
                    this.EntityChanged = true;
                    this._StreamingAddress = value;
                    this._StreamingAddressChanged = true;
                    this.OnPropertyChanged("StreamingAddress");
                }
            }
        }
        
        public bool StreamingAddressChanged() { return this._StreamingAddressChanged; }
        [DataColumn(ColIndex=4, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int TCPLivePort
        {
            get
            {
                return _TCPLivePort;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_TCPLivePort != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("TCPLivePort", _TCPLivePort, value);
                    }
                    this.EntityChanged = true;
                    this._TCPLivePort = value;
                    this._TCPLivePortChanged = true;
                    this.OnPropertyChanged("TCPLivePort");
                }
            }
        }
        
        public bool TCPLivePortChanged() { return this._TCPLivePortChanged; }
        [DataColumn(ColIndex=5, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int TCPPlaybackPort
        {
            get
            {
                return _TCPPlaybackPort;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_TCPPlaybackPort != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("TCPPlaybackPort", _TCPPlaybackPort, value);
                    }
                    this.EntityChanged = true;
                    this._TCPPlaybackPort = value;
                    this._TCPPlaybackPortChanged = true;
                    this.OnPropertyChanged("TCPPlaybackPort");
                }
            }
        }
        
        public bool TCPPlaybackPortChanged() { return this._TCPPlaybackPortChanged; }
        /// <summary>
        /// MaximumRecordDays, RecompressDays and RecompressFrameRate carry a DefaultValue of 0, the
        /// same value GetObjectData leaves out of the serialized data.
        /// </summary>
        [DataColumn(ColIndex=6, SqlDataType = SqlDbType.Int, AllowNull = false)]
        [DefaultValue(typeof(int),"0")]
        public int MaximumRecordDays
        {
            get
            {
                return _MaximumRecordDays;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_MaximumRecordDays != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("MaximumRecordDays", _MaximumRecordDays, value);
                    }
                    this.EntityChanged = true;
                    this._MaximumRecordDays = value;
                    this._MaximumRecordDaysChanged = true;
                    this.OnPropertyChanged("MaximumRecordDays");
                }
            }
        }
        
        public bool MaximumRecordDaysChanged() { return this._MaximumRecordDaysChanged; }
        [DataColumn(ColIndex=7, SqlDataType = SqlDbType.Int, AllowNull = false)]
        [DefaultValue(typeof(int),"0")]
        public int RecompressDays
        {
            get
            {
                return _RecompressDays;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_RecompressDays != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("RecompressDays", _RecompressDays, value);
                    }
                    this.EntityChanged = true;
                    this._RecompressDays = value;
                    this._RecompressDaysChanged = true;
                    this.OnPropertyChanged("RecompressDays");
                }
            }
        }
        
        public bool RecompressDaysChanged() { return this._RecompressDaysChanged; }
        [DataColumn(ColIndex=8, SqlDataType = SqlDbType.Int, AllowNull = false)]
        [DefaultValue(typeof(int),"0")]
        public int RecompressFrameRate
        {
            get
            {
                return _RecompressFrameRate;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_RecompressFrameRate != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("RecompressFrameRate", _RecompressFrameRate, value);
                    }
                    this.EntityChanged = true;
                    this._RecompressFrameRate = value;
                    this._RecompressFrameRateChanged = true;
                    this.OnPropertyChanged("RecompressFrameRate");
                }
            }
        }
        
        public bool RecompressFrameRateChanged() { return this._RecompressFrameRateChanged; }
        /// <summary>
        /// IsRemoteServer is stored as a bit; GetObjectData writes it only when true, and
        /// LoadFromDataReader reads DBNull as false.
        /// </summary>
        [DataColumn(ColIndex=9, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        [DefaultValue(typeof(bool),"false")]
        public bool IsRemoteServer
        {
            get
            {
                return _IsRemoteServer;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsRemoteServer != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("IsRemoteServer", _IsRemoteServer, value);
                    }
                    this.EntityChanged = true;
                    this._IsRemoteServer = value;
                    this._IsRemoteServerChanged = true;
                    this.OnPropertyChanged("IsRemoteServer");
                }
            }
        }
        
        public bool IsRemoteServerChanged() { return this._IsRemoteServerChanged; }
        /// <summary>
        /// RemoteLogin and RemotePassword are nullable in the table; both load DBNull as an empty
        /// string.
        /// </summary>
        [DataColumn(ColIndex=10, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 20)]
        public string RemoteLogin
        {
            get
            {
                return _RemoteLogin;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_RemoteLogin != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("RemoteLogin", _RemoteLogin, value);
                    }
                    this.EntityChanged = true;
                    this._RemoteLogin = value;
                    this._RemoteLoginChanged = true;
                    this.OnPropertyChanged("RemoteLogin");
                }
            }
        }
        
        public bool RemoteLoginChanged() { return this._RemoteLoginChanged; }
        [DataColumn(ColIndex=11, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 32)]
        public string RemotePassword
        {
            get
            {
                return _RemotePassword;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_RemotePassword != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("RemotePassword", _RemotePassword, value);
                    }
                    this.EntityChanged = true;
                    this._RemotePassword = value;
                    this._RemotePasswordChanged = true;
                    this.OnPropertyChanged("RemotePassword");
                }
            }
        }
        
        public bool RemotePasswordChanged() { return this._RemotePasswordChanged; }
        /// <summary>
        /// MaxFailoverRecording and MaxFailoverStreaming are nullable in the table but plain ints
        /// here. DBNull and a null constructor argument both become 0.
        /// </summary>
        [DataColumn(ColIndex=12, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int MaxFailoverRecording
        {
            get
            {
                return _MaxFailoverRecording;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_MaxFailoverRecording != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("MaxFailoverRecording", _MaxFailoverRecording, value);
                    }
                    this.EntityChanged = true;
                    this._MaxFailoverRecording = value;
                    this._MaxFailoverRecordingChanged = true;
                    this.OnPropertyChanged("MaxFailoverRecording");
                }
            }
        }
        
        public bool MaxFailoverRecordingChanged() { return this._MaxFailoverRecordingChanged; }
        [DataColumn(ColIndex=13, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int MaxFailoverStreaming
        {
            get
            {
                return _MaxFailoverStreaming;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_MaxFailoverStreaming != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("MaxFailoverStreaming", _MaxFailoverStreaming, value);
                    }
                    this.EntityChanged = true;
                    this._MaxFailoverStreaming = value;
                    this._MaxFailoverStreamingChanged = true;
                    this.OnPropertyChanged("MaxFailoverStreaming");
                }
            }
        }
        
        public bool MaxFailoverStreamingChanged() { return this._MaxFailoverStreamingChanged; }
        /// <summary>
        /// Apart from loading, serialization and AreFieldsEqual, no member of this class reads
        /// IsDeleted.
        /// </summary>
        [DataColumn(ColIndex=14, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        [DefaultValue(typeof(bool),"false")]
        public bool IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                if(!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsDeleted != value)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    }
                    this.EntityChanged = true;
                    this._IsDeleted = value;
                    this._IsDeletedChanged = true;
                    this.OnPropertyChanged("IsDeleted");
                }
            }
        }
        
        public bool IsDeletedChanged() { return this._IsDeletedChanged; }
        /// <summary>
        /// The child lists share one pattern. When DataStore is set, the ID is positive and
        /// CheckEntityChangedTime reports changes to that entity type since the stamp, the full
        /// list from DataStore is filtered on its StorageServerID field and cached with the
        /// returned stamp. Otherwise the cached list is returned, which is empty for an entity that
        /// has never loaded.
        /// </summary>
        [ForeignKey("StorageServerID", typeof(Backup))]
        public Teldalia.Common.Generic.SortedBindingList<Backup> Backups
        {
            get
            {
                DateTime checkTime = _BackupsUpdatedTime;
             
                if (DataStore != null && _StorageServerID > 0 && CheckEntityChangedTime<Backup>(ref checkTime))
                {
                    this._Backups = DataStore.GetEntityList<Backup>().Filter(EntityField.Backup_StorageServerID, _StorageServerID);
                    _BackupsUpdatedTime = checkTime;
                }
                    

                return _Backups;
            }
            // Replacing the list does not change the stamp, so a later get may overwrite the
            // assigned list with a fresh DataStore result.
            set
            {
                this._Backups = value;
            }
        }
        [ForeignKey("StorageServerID", typeof(ConnectionHistory))]
        public Teldalia.Common.Generic.SortedBindingList<ConnectionHistory> ConnectionHistory
        {
            get
            {
                DateTime checkTime = _ConnectionHistoryUpdatedTime;
             
                if (DataStore != null && _StorageServerID > 0 && CheckEntityChangedTime<ConnectionHistory>(ref checkTime))
                {
                    // Filtered on ConnectionHistory_StorageServerID, so only history rows of this
                    // server are kept.
                    this._ConnectionHistory = DataStore.GetEntityList<ConnectionHistory>().Filter(EntityField.ConnectionHistory_StorageServerID, _StorageServerID);
                    _ConnectionHistoryUpdatedTime = checkTime;
                }
                    

                return _ConnectionHistory;
            }
            set
            {
                this._ConnectionHistory = value;
            }
        }
        [ForeignKey("StorageServerID", typeof(Device))]
        public Teldalia.Common.Generic.SortedBindingList<Device> Devices
        {
            get
            {
                DateTime checkTime = _DevicesUpdatedTime;
             
                if (DataStore != null && _StorageServerID > 0 && CheckEntityChangedTime<Device>(ref checkTime))
                {
                    // Devices feeds HasChildDevices, CameraCount, and the Cameras, Relays, Sensors
                    // and Audios views, so reading any of them can trigger this reload.
                    this._Devices = DataStore.GetEntityList<Device>().Filter(EntityField.Device_StorageServerID, _StorageServerID);
                    _DevicesUpdatedTime = checkTime;
                }
                    

                return _Devices;
            }
            set
            {
                this._Devices = value;
            }
        }
        [ForeignKey("StorageServerID", typeof(NetworkDrive))]
        public Teldalia.Common.Generic.SortedBindingList<NetworkDrive> NetworkDrives
        {
            get
            {
                DateTime checkTime = _NetworkDrivesUpdatedTime;
             
                if (DataStore != null && _StorageServerID > 0 && CheckEntityChangedTime<NetworkDrive>(ref checkTime))
                {
                    // Same reload rule as the other lists, keyed on NetworkDrive_StorageServerID.
                    this._NetworkDrives = DataStore.GetEntityList<NetworkDrive>().Filter(EntityField.NetworkDrive_StorageServerID, _StorageServerID);
                    _NetworkDrivesUpdatedTime = checkTime;
                }
                    

                return _NetworkDrives;
            }
            set
            {
                this._NetworkDrives = value;
            }
        }
        [ForeignKey("StorageServerID", typeof(RecordingStorage))]
        public Teldalia.Common.Generic.SortedBindingList<RecordingStorage> RecordingStorages
        {
            get
            {
                DateTime checkTime = _RecordingStoragesUpdatedTime;
             
                if (DataStore != null && _StorageServerID > 0 && CheckEntityChangedTime<RecordingStorage>(ref checkTime))
                {
                    // HasRecordingStorages reads this list, so it can trigger the reload as well.
                    this._RecordingStorages = DataStore.GetEntityList<RecordingStorage>().Filter(EntityField.RecordingStorage_StorageServerID, _StorageServerID);
                    _RecordingStoragesUpdatedTime = checkTime;
                }
                    

                return _RecordingStorages;
            }
            set
            {
                this._RecordingStorages = value;
            }
        }
        [ForeignKey("StorageServerID", typeof(SSFailover))]
        public Teldalia.Common.Generic.SortedBindingList<SSFailover> SSFailovers
        {
            get
            {
                DateTime checkTime = _SSFailoversUpdatedTime;
             
                if (DataStore != null && _StorageServerID > 0 && CheckEntityChangedTime<SSFailover>(ref checkTime))
                {
                    // SSFailovers matches the SSFailover StorageServerID field, while
                    // MemberFailovers further down matches the FailoverSSID field against the same
                    // ID.
                    this._SSFailovers = DataStore.GetEntityList<SSFailover>().Filter(EntityField.SSFailover_StorageServerID, _StorageServerID);
                    _SSFailoversUpdatedTime = checkTime;
                }
                    

                return _SSFailovers;
            }
            set
            {
                this._SSFailovers = value;
            }
        }
        [ForeignKey("StorageServerID", typeof(StreamingRelayServer))]
        public Teldalia.Common.Generic.SortedBindingList<StreamingRelayServer> StreamingRelayServers
        {
            get
            {
                DateTime checkTime = _StreamingRelayServersUpdatedTime;
             
                if (DataStore != null && _StorageServerID > 0 && CheckEntityChangedTime<StreamingRelayServer>(ref checkTime))
                {
                    // Same reload rule, keyed on StreamingRelayServer_StorageServerID.
                    this._StreamingRelayServers = DataStore.GetEntityList<StreamingRelayServer>().Filter(EntityField.StreamingRelayServer_StorageServerID, _StorageServerID);
                    _StreamingRelayServersUpdatedTime = checkTime;
                }
                    

                return _StreamingRelayServers;
            }
            set
            {
                this._StreamingRelayServers = value;
            }
        }
        /// <summary>
        /// Compares all fifteen table columns through their getters and stops at the first
        /// difference. A null obj, or one that is not a StorageServer, gives false. Cached related
        /// entities are never compared. Custom fields are compared through AreCustomFieldsEqual
        /// only when includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            StorageServer other = obj as StorageServer;
            if(other != null)
            {
                if(this.StorageServerID != other.StorageServerID)
                    return false;            
                if(this.ServerID != other.ServerID)
                    return false;            
                // The string != comparison is ordinal by value, so null and an empty Name count as
                // different.
                if(this.Name != other.Name)
                    return false;            
                if(this.StreamingAddress != other.StreamingAddress)
                    return false;            
                if(this.TCPLivePort != other.TCPLivePort)
                    return false;            
                if(this.TCPPlaybackPort != other.TCPPlaybackPort)
                    return false;            
                if(this.MaximumRecordDays != other.MaximumRecordDays)
                    return false;            
                if(this.RecompressDays != other.RecompressDays)
                    return false;            
                if(this.RecompressFrameRate != other.RecompressFrameRate)
                    return false;            
                if(this.IsRemoteServer != other.IsRemoteServer)
                    return false;            
                if(this.RemoteLogin != other.RemoteLogin)
                    return false;            
                if(this.RemotePassword != other.RemotePassword)
                    return false;            
                if(this.MaxFailoverRecording != other.MaxFailoverRecording)
                    return false;            
                if(this.MaxFailoverStreaming != other.MaxFailoverStreaming)
                    return false;            
                if(this.IsDeleted != other.IsDeleted)
                    return false;            
                if (includeCustomFields == false)
                {
                    return true;
                }
                return this.AreCustomFieldsEqual(obj);
            }
            else            
                return false;

        }
        #endregion

        #region Custom Properties

       /// <summary>
       /// A custom property outside the table. Its setter has no IsEditable check and sets neither
       /// EntityChanged nor any Changed flag, though the change is still recorded when tracking is
       /// on. A real change also stamps LastUpdatedIsConnected with the current UTC time; for
       /// example, false to true records the moment of the switch, while assigning true again
       /// leaves the stamp alone.
       /// </summary>
       [CustomEntityProperty()]
        public bool IsConnected
        {
            get { return _IsConnected; }
            set
            {
                if (value != _IsConnected)
                {
                    if (IsTrackingFieldChanges) {
                        TrackFieldValueChange("IsConnected", _IsConnected, value);
                    }
                    _IsConnected = value;
                    // Going through the property rather than the field means the stamp change is
                    // also recorded by field tracking.
                    LastUpdatedIsConnected = DateTime.Now.ToUniversalTime();                    
                }
            }
        }

       /// <summary>
       /// Set to UTC now by IsConnected and to MinValue by ResetConnectionCustomFields. Like
       /// IsConnected, it does not mark the entity changed.
       /// </summary>
       [CustomEntityProperty()]
       public DateTime LastUpdatedIsConnected
       {
           get { return _LastUpdatedIsConnected; }
           set
           {
               if (value != _LastUpdatedIsConnected)
               {
                   if (IsTrackingFieldChanges) {
                       TrackFieldValueChange("LastUpdatedIsConnected", _LastUpdatedIsConnected, value);
                   }
                   _LastUpdatedIsConnected = value;
               }
           }
       }

        /// <summary>
        /// Any assignment raises _VCA5LicenseUpdated, even one with equal text, so VCA5License
        /// parses the text again on its next get.
        /// </summary>
        [CustomEntityProperty()]
       public string VCA5LicenseInfo
       {
           get { return _VCA5LicenseInfo; }
           set 
           { 
               _VCA5LicenseInfo = value;
               _VCA5LicenseUpdated = true;
           }
       }

       /// <summary>
       /// While the updated flag is set, each get parses _VCA5LicenseInfo as XML into _VCA5License,
       /// because nothing here clears the flag. If parsing throws, or the flag was never set, the
       /// cached object is returned. A new default UDPAnalysisLicense is created when none exists,
       /// so a parse error never surfaces to the caller.
       /// </summary>
       public UDPAnalysisLicense VCA5License
       {
           get
           {
               if (_VCA5LicenseUpdated == true)
               {
                   try
                   {
                       //deserialize 
                       Teldalia.Common.Generic.Utilities.DeserializeXml(_VCA5LicenseInfo, out _VCA5License);
                       return _VCA5License;
                   }
                   catch
                   {
                       //ignore the error!
                   }
               }
               if (_VCA5License == null)
                   _VCA5License = new UDPAnalysisLicense();
               return _VCA5License;
           }
       }

       /// <summary>
       /// Throws when DataStore is missing. It looks at the License entities of the parent server
       /// (matched by ServerID, not StorageServerID) and is true when at least one has type
       /// UDPVCAPCOpen. For example, two licenses of which one is UDPVCAPCOpen give a count of 1
       /// and true. The list is fetched and filtered on every get, with no cache.
       /// </summary>
       public bool SupportsVCADectectionLicense
       {
           get
           {
               if (DataStore == null)
                   throw new Exception("DataStore is null");
               Teldalia.Common.Generic.SortedBindingList<License> licenses = DataStore.GetEntityList<License>().Filter(EntityField.License_ServerID,ServerID);
               int SupportsVCADetection = 0;
               foreach (License item in licenses)
               {
                   if (item.LicenseType == LicenseType.UDPVCAPCOpen)
                   {
                       SupportsVCADetection++;
                   }
               }
               return SupportsVCADetection > 0;
           }
       }
       [CustomEntityProperty()]
        public string StorageServerInfo
        {
            get { return storageServerInfo; }
            set { storageServerInfo = value; }
        }

       //handles refreshing of camera count
        public int CameraCount
        {
            // Recounts when Device entities have changed since _CameraCountUpdatedTime, counting
            // the Devices entries whose IsCamera is true; for example, 5 devices of which 3 are
            // cameras give 3. It does not test the ID itself, but Devices stays empty for an ID of
            // 0, so the count is then 0. Without DataStore, the last count is returned.
            get
            {
                DateTime checkTime = _CameraCountUpdatedTime;
                if (DataStore != null && CheckEntityChangedTime<Device>(ref checkTime))
                {
                    // Reset before counting, so a recount never adds to the previous total.
                    _CameraCount = 0;
                    foreach (Device device in Devices)
                    {
                        if (device.IsCamera)
                        {
                            _CameraCount++;
                        }
                    }
                    // The stamp is stored only after the loop, so if the count fails partway, the
                    // next get tries again.
                    _CameraCountUpdatedTime = checkTime;
                }
                return _CameraCount;
            }
        }

       /// <summary>
       /// Order matters here. Setting IsConnected from true to false stamps LastUpdatedIsConnected
       /// with the current time, and the next line then overwrites that with MinValue. In the
       /// reverse order, the stamp would be left at the current time.
       /// </summary>
       public void ResetConnectionCustomFields()
       {
           IsConnected = false;
           LastUpdatedIsConnected = DateTime.MinValue;
       }

    
       /// <summary>
       /// Clears connection state and drops the license text by assigning the field directly, so
       /// _VCA5LicenseUpdated is not raised by this call. It also puts the camera-count stamp back
       /// to MinValue, so the next CameraCount get compares against that.
       /// </summary>
       public override void ResetAllCustomFields()
       {
           this.ResetConnectionCustomFields();
           _VCA5LicenseInfo = "";
           _CameraCountUpdatedTime = DateTime.MinValue;
       }
        

        #endregion

        #region Properties
        /// <summary>
        /// Reads Devices, so it can trigger a reload from DataStore; it is true for any device, not
        /// only cameras.
        /// </summary>
        public bool HasChildDevices
        {
            get
            {
                return Devices.Count > 0;
            }
        }
        /// <summary>
        /// returns list with no null items
        /// </summary>
        public SortedBindingList<Camera> Cameras
        {
            get
            {
                // A new list is built on each get from Devices, so adding to or removing from the
                // returned list does not change Devices. A device whose Camera is null is skipped.
                SortedBindingList<Camera> temp = new SortedBindingList<Camera>();
                SortedBindingList<Device> devs = Devices;
                foreach (Device item in devs)
                {
                    if (item.Camera != null)
                        temp.Add(item.Camera);
                }
                return temp;
            }
        }
        /// <summary>
        /// returns list with no null items
        /// </summary>
        public SortedBindingList<Relay> Relays
        {
            get
            {
                // Built the same way as Cameras, keeping only devices with a non-null Relay.
                SortedBindingList<Relay> temp = new SortedBindingList<Relay>();
                SortedBindingList<Device> devs = Devices;
                foreach (Device item in devs)
                {
                    if (item.Relay != null)
                        temp.Add(item.Relay);
                }
                return temp;
            }
        }
        /// <summary>
        /// returns list with no null items
        /// </summary>
        public SortedBindingList<Sensor> Sensors
        {
            get
            {
                // Built the same way, keeping only devices with a non-null Sensor.
                SortedBindingList<Sensor> temp = new SortedBindingList<Sensor>();
                SortedBindingList<Device> devs = Devices;
                foreach (Device item in devs)
                {
                    if (item.Sensor != null)
                        temp.Add(item.Sensor);
                }
                return temp;
            }
        }

        /// <summary>
        /// returns list with no null items
        /// </summary>
        public SortedBindingList<Audio> Audios
        {
            get
            {
                // Built the same way, keeping only devices with a non-null Audio.
                SortedBindingList<Audio> temp = new SortedBindingList<Audio>();
                SortedBindingList<Device> devs = Devices;
                foreach (Device item in devs)
                {
                    if (item.Audio != null)
                        temp.Add(item.Audio);
                }
                return temp;
            }
        }

        /// <summary>
        /// Reads through the Server getter with no null check, so it needs a Server. With ServerID
        /// 0, or with no DataStore and no cached Server, it throws NullReferenceException.
        /// </summary>
        public string HostName
        {
            get
            {
                return Server.HostName;
            }
        }

        /// <summary>
        /// Has the same requirement as HostName: Server must resolve to an entity, or this get
        /// throws.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return Server.Enabled;
            }
        }

        public bool HasRecordingStorages
        {
            get
            {
                // RecordingStorages is read up to twice, and each read may reload it. A null or
                // empty list gives false.
                if (RecordingStorages == null || RecordingStorages.Count <= 0)
                    return false;
                return true;
            }
        }



        #endregion
        #region Custom Columns
        /// <summary>
        /// Cache for MemberFailovers. Its stamp is reset through ResetCustomRelatedRefreshTimes,
        /// unlike the stamps of the generated child lists.
        /// </summary>
        [NonSerialized]
        private Teldalia.Common.Generic.SortedBindingList<SSFailover> _MemberFailovers = new Teldalia.Common.Generic.SortedBindingList<SSFailover>();
        private DateTime _MemberFailoversUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Reached from ResetRelatedRefreshTimes. It calls the base afterwards so any custom stamps
        /// kept there are reset too.
        /// </summary>
        protected override void ResetCustomRelatedRefreshTimes()
        {
            _MemberFailoversUpdatedTime = DateTime.MinValue;
            base.ResetCustomRelatedRefreshTimes();
        }

        #endregion
        #region Custom Properties
        /// <summary>
        /// Uses the same lazy pattern as SSFailovers, but filters on FailoverSSID, so it lists the
        /// SSFailover rows that refer to this server through that field.
        /// </summary>
        [ForeignKey("FailoverSSID", typeof(SSFailover))]
        public Teldalia.Common.Generic.SortedBindingList<SSFailover> MemberFailovers
        {
            get
            {
                DateTime checkTime = _MemberFailoversUpdatedTime;

                if (DataStore != null && _StorageServerID > 0 && CheckEntityChangedTime<SSFailover>(ref checkTime))
                {
                    this._MemberFailovers = DataStore.GetEntityList<SSFailover>().Filter(EntityField.SSFailover_FailoverSSID, _StorageServerID);
                    _MemberFailoversUpdatedTime = checkTime;
                }


                return _MemberFailovers;
            }
            set
            {
                this._MemberFailovers = value;
            }
        }

        #endregion
        #region ITeldaliaTreeNode Members

        /// <summary>
        /// Null until ChildNodes is assigned. Nothing here fills it from Devices or any other list.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes;


        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.StorageServer;
        }

        /// <summary>
        /// The image type is taken from the node type, so both return StorageServer.
        /// </summary>
        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        /// <summary>
        /// Shows Name alone when Server is null; otherwise Name followed by the server's IP in
        /// parentheses. Server is read twice, and each read may reload it from DataStore.
        /// </summary>
        [NodeColumn("Displayed Text")]
        public string DisplayText
        {
            get {
                if (Server == null)
                    return Name;
                return string.Format("{0} ({1})",Name,Server.IP);
            }
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                // Returned as stored, with no refresh and no null check.
                return childNodes;
            }
            set
            {
                childNodes = value;
            }
        }

        /// <summary>
        /// An auto-property with no link to ServerID or Server; no member of this class assigns it.
        /// </summary>
        public ITeldaliaTreeNode ParentNode
        {
            get;
            set;
        }

        #endregion
    }
}
#pragma warning restore 1591
