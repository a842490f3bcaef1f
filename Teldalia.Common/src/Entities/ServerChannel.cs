/*
 * Represents one row of the ServerChannels table, linking a server and a device by ID together
 * with a channel number and type, and exposes it as a node in the tree. Data enters through
 * LoadFromDataReader, the field constructor or the SerializationInfo constructor, which write the
 * backing fields directly and so set no change flags. Edits through the public setters do four
 * things: they check IsEditable, record the old and new value when tracking is on, set
 * EntityChanged and a per-property flag, and raise PropertyChanged. The Server and Device
 * properties fetch their objects from DataStore by ID. Changing an ID, or calling
 * ResetRelatedRefreshTimes, sets the matching timestamp back to MinValue so that the next read
 * checks again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.Serialization;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{      
    /// <summary>
    /// Because the class implements ISerializable, the runtime serializes it through GetObjectData
    /// and the SerializationInfo constructor rather than field by field.
    /// </summary>
    [Serializable()]
    [TableName("ServerChannels")]
    public class ServerChannel : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        
        public const string TypeName = "ServerChannel";

        /// <summary>
        /// Each ...Changed flag is set only by the matching public setter and cleared only by
        /// _ResetChangeFlags.
        /// </summary>
        private int _ServerChannelID;
        private bool _ServerChannelIDChanged;
        private int _ServerID;
        private bool _ServerIDChanged;
        /// <summary>
        /// GetObjectData does not write the cached Server, so after a restore it starts null and is
        /// filled only by the Server getter or setter.
        /// </summary>
        [NonSerialized()]
        private Server _Server;
        private int _DeviceID;
        private bool _DeviceIDChanged;
        [NonSerialized()]
        private Device _Device;
        private int _ChannelNo;
        private bool _ChannelNoChanged;
        private ServerChannelTypeEnum _ChannelType;
        private bool _ChannelTypeChanged;

        public override EntityType EntityType
        {
            get {
               return EntityType.ServerChannel;
            }
        }

        /// <summary>
        /// The Server and Device getters pass these stamps by ref to CheckEntityChangedTime.
        /// MinValue is the value the ID setters and ResetRelatedRefreshTimes write to force that
        /// check on the next read.
        /// </summary>
        DateTime _ServerUpdatedTime = DateTime.MinValue;
        DateTime _DeviceUpdatedTime = DateTime.MinValue;

    
        public ServerChannel()
        {
            CustomConstructor();

        }
    
        /// <summary>
        /// The fields are written directly after CustomConstructor, so these assignments set no
        /// change flags and raise no events. ServerChannelID stays 0 until it is assigned through
        /// ID.
        /// </summary>
        public ServerChannel(int __ServerID, int __DeviceID, int __ChannelNo, ServerChannelTypeEnum __ChannelType)
        {
            CustomConstructor();
            _ServerID = __ServerID;
            _DeviceID = __DeviceID;
            _ChannelNo = __ChannelNo;
            _ChannelType = __ChannelType;

        }

    
        /// <summary>
        /// The entries are copied into a dictionary so each field can be looked up by name. An
        /// absent key leaves the field at its default, which matches GetObjectData leaving out zero
        /// values: for example, a ServerID of 0 is not written and comes back as 0.
        /// </summary>
        public ServerChannel(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            // Build a dictionary of property names vs values
            Dictionary<string, object> propertyNames = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                propertyNames[entry.Name] = entry.Value;

            }

            // Each conversion has its own try, so a value that cannot be converted leaves only
            // that field at its default and the other fields still load.
            try
            {
                if (propertyNames.ContainsKey("ServerChannelID")) _ServerChannelID = (int)Convert.ChangeType(propertyNames["ServerChannelID"], typeof(int));
            }
            catch { }
            try
            {
                if (propertyNames.ContainsKey("ServerID")) _ServerID = (int)Convert.ChangeType(propertyNames["ServerID"], typeof(int));
            }
            catch { }
            try
            {
                if (propertyNames.ContainsKey("DeviceID")) _DeviceID = (int)Convert.ChangeType(propertyNames["DeviceID"], typeof(int));
            }
            catch { }
            try
            {
                if (propertyNames.ContainsKey("ChannelNo")) _ChannelNo = (int)Convert.ChangeType(propertyNames["ChannelNo"], typeof(int));
            }
            catch { }
            try
            {
                if (propertyNames.ContainsKey("ChannelType")) _ChannelType = (ServerChannelTypeEnum)Convert.ChangeType(propertyNames["ChannelType"], typeof(ServerChannelTypeEnum));
            }
            catch { }
            // Unlike the fields, EntityChanged is read without a ContainsKey check, so the entry
            // must be present; GetObjectData always writes it. Its value is captured here because
            // ResetChangeFlags sets EntityChanged to false, and it is assigned back afterwards.
            bool entityChanged = (bool)Convert.ChangeType(propertyNames["EntityChanged"], typeof(bool));
            RestoreCustomObjectData(propertyNames);
            // Runs after the fields are restored so that the property-level change flags start out clear after a restore.
            ResetChangeFlags();
            EntityChanged = entityChanged;

        }


        /// <summary>
        /// Zero-valued int fields are left out and read back as 0 by the constructor. ChannelType
        /// and EntityChanged are always written, and GetCustomObjectData adds its entries after
        /// them.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            // Simple properties (fields) that are set
            if (_ServerChannelID != 0) info.AddValue("ServerChannelID", _ServerChannelID);
            if (_ServerID != 0) info.AddValue("ServerID", _ServerID);
            if (_DeviceID != 0) info.AddValue("DeviceID", _DeviceID);
            if (_ChannelNo != 0) info.AddValue("ChannelNo", _ChannelNo);
            info.AddValue("ChannelType", _ChannelType);
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }


    
        // Continue the chain
        public override void LoadFromDataReader(IDataReader dr)
        {
            // Each column is read in its own try. A missing column, a DBNull or a value of another
            // type leaves that field with whatever it held before, and the remaining columns still
            // load. No change flags are set and no PropertyChanged is raised.
            try
            {
                _ServerChannelID = (int)dr["ServerChannelID"];
            
            }
            catch { }
            try
            {
                _ServerID = (int)dr["ServerID"];
            
            }
            catch { }
            try
            {
                _DeviceID = (int)dr["DeviceID"];
            
            }
            catch { }
            try
            {
                _ChannelNo = (int)dr["ChannelNo"];
            
            }
            catch { }
            try
            {
                // The boxed column value is cast straight to ServerChannelTypeEnum. If the boxed
                // type does not match the enum's underlying type, the cast throws, the exception
                // is caught, and the old value stays.
                _ChannelType = (ServerChannelTypeEnum)dr["ChannelType"];
            
            }
            catch { }

            CustomLoadFromReader();
        }

    
        /// <summary>
        /// Forces the next call to a related single object property to refresh the cache from the data store
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _ServerUpdatedTime = DateTime.MinValue;
            _DeviceUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }
        
        /// <summary>
        /// ID can be assigned only once. While the current ID is 0 or negative, any value is
        /// accepted and OnIdChanged is called, for example 0 to 42. A later set, even to the same
        /// 42, throws InvalidRequestException. Unlike ServerChannelID, this setter bypasses
        /// IsEditable, tracking, EntityChanged and PropertyChanged.
        /// </summary>
        public override int ID
        {
            get {
                return _ServerChannelID;
            }
            set {
                if ((_ServerChannelID <= 0)) 
                {
                    _ServerChannelID = value;
                    OnIdChanged(value);
                }
                else 
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "ServerChannel", "attempt to change ID value");
                }
            }
        }


        /// <summary>
        /// strongly typed accessor for clone.
        /// </summary>
        public new ServerChannel Clone()
        {
            return (ServerChannel)base.Clone();
        }
        
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _ServerChannelIDChanged = false;
            _ServerIDChanged = false;
            _DeviceIDChanged = false;
            _ChannelNoChanged = false;
            _ChannelTypeChanged = false;
        }


        /// <summary>
        /// Unique identifier
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int ServerChannelID
        {
            get {
                return _ServerChannelID;
            }
            set {
                // IsEditable is checked before the comparison, so a locked entity throws even when
                // the value would not change.
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // Assigning a value equal to the current one does nothing: no flag is set, nothing
                // is tracked and no event is raised.
                if (_ServerChannelID != value)
                {
                    // The change is tracked before the assignment so that TrackFieldValueChange
                    // receives the old value alongside the new one.
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ServerChannelID", _ServerChannelID, value);
                    EntityChanged = true;
                    _ServerChannelID = value;
                    _ServerChannelIDChanged = true;
                    
                    OnPropertyChanged("ServerChannelID");
                }
            }
        }
        
        
        /// <summary>
        /// ServerChannelIDChanged returns true if the public ServerChannelID property has changed since
        /// the last time ResetChangeFlags was called.
        /// </summary> 
        public bool ServerChannelIDChanged()
        {
            return _ServerChannelIDChanged;
        }
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Server), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int ServerID
        {
            get {
                return _ServerID;
            }
            set {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ServerID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ServerID", _ServerID, value);
                    EntityChanged = true;
                    _ServerID = value;
                    _ServerIDChanged = true;
                    // Changing the key invalidates the cached Server: the stamp returns to
                    // MinValue so the next read checks again. A key of 0 drops the object
                    // outright, since the getter does not load for IDs of 0 or less.
                    _ServerUpdatedTime = DateTime.MinValue;
                    if (value == 0) _Server = null;
                    
                    OnPropertyChanged("ServerID");
                }
            }
        }
        
        
        /// <summary>
        /// ServerIDChanged returns true if the public ServerID property has changed since
        /// the last time ResetChangeFlags was called.
        /// </summary> 
        public bool ServerIDChanged()
        {
            return _ServerIDChanged;
        }
        
        /// <summary>
        /// get or sets the PK instance for this entity
        /// </summary>
        [ForeignKey("ServerID", typeof(Server))]
        public Server Server
        {
            get {
                // Loading happens only when there is a DataStore and ServerID is positive.
                // Otherwise the getter returns whatever is cached, which may be null or an object
                // assigned through the setter.
                if (DataStore != null && _ServerID > 0)
                {
                    DateTime updatedTime = _ServerUpdatedTime;
                    // CheckEntityChangedTime may update the local copy through ref. The stamp is
                    // stored only when the call returns true, together with the Server just found.
                    if (this.CheckEntityChangedTime<Server>(ref updatedTime))
                    {
                        _Server = DataStore.FindEntityByID<Server>(_ServerID);
                        _ServerUpdatedTime = updatedTime;
                    }
                }
                return _Server;
            }
            set {
                // The object is cached before ServerID is set. If its ID equals the current
                // ServerID, the ID setter does nothing and the assigned object stays cached. If
                // the ID differs, the stamp is reset, so a later read may replace the object with
                // the one DataStore finds for that ID. Null, or an object with ID 0, sets ServerID
                // to 0; when that is a change, the cache is then cleared.
                _Server = value;
                ServerID = (value == null ? 0 : value.ID);
            }
        }
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int DeviceID
        {
            get {
                return _DeviceID;
            }
            set {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_DeviceID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("DeviceID", _DeviceID, value);
                    EntityChanged = true;
                    _DeviceID = value;
                    _DeviceIDChanged = true;
                    // As with ServerID, the cached Device is invalidated here and dropped when the
                    // key is 0.
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0) _Device = null;
                    
                    OnPropertyChanged("DeviceID");
                }
            }
        }
        
        
        /// <summary>
        /// DeviceIDChanged returns true if the public DeviceID property has changed since
        /// the last time ResetChangeFlags was called.
        /// </summary> 
        public bool DeviceIDChanged()
        {
            return _DeviceIDChanged;
        }
        
        /// <summary>
        /// get or sets the PK instance for this entity
        /// </summary>
        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get {
                // This follows the same loading rule as Server, using DeviceID and
                // _DeviceUpdatedTime.
                if (DataStore != null && _DeviceID > 0)
                {
                    DateTime updatedTime = _DeviceUpdatedTime;
                    if (this.CheckEntityChangedTime<Device>(ref updatedTime))
                    {
                        _Device = DataStore.FindEntityByID<Device>(_DeviceID);
                        _DeviceUpdatedTime = updatedTime;
                    }
                }
                return _Device;
            }
            set {
                // As in the Server setter, the assigned object stays cached only when its ID
                // matches the current DeviceID.
                _Device = value;
                DeviceID = (value == null ? 0 : value.ID);
            }
        }
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int ChannelNo
        {
            get {
                return _ChannelNo;
            }
            set {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ChannelNo != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ChannelNo", _ChannelNo, value);
                    EntityChanged = true;
                    _ChannelNo = value;
                    _ChannelNoChanged = true;
                    
                    OnPropertyChanged("ChannelNo");
                }
            }
        }
        
        
        /// <summary>
        /// ChannelNoChanged returns true if the public ChannelNo property has changed since
        /// the last time ResetChangeFlags was called.
        /// </summary> 
        public bool ChannelNoChanged()
        {
            return _ChannelNoChanged;
        }
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public ServerChannelTypeEnum ChannelType
        {
            get {
                return _ChannelType;
            }
            set {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ChannelType != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ChannelType", _ChannelType, value);
                    EntityChanged = true;
                    _ChannelType = value;
                    _ChannelTypeChanged = true;
                    
                    OnPropertyChanged("ChannelType");
                }
            }
        }
        
        
        /// <summary>
        /// ChannelTypeChanged returns true if the public ChannelType property has changed since
        /// the last time ResetChangeFlags was called.
        /// </summary> 
        public bool ChannelTypeChanged()
        {
            return _ChannelTypeChanged;
        }
        
        


        /// <summary>
        /// Only the five column values are compared, not the cached Server or Device. A null or a
        /// different type yields false, and custom fields are compared only when
        /// includeCustomFields is set.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            ServerChannel fromDB = obj as ServerChannel;
            if (fromDB != null)
            {
                if ((this.ServerChannelID == fromDB.ServerChannelID) && 
                    (this.ServerID == fromDB.ServerID) && 
                    (this.DeviceID == fromDB.DeviceID) && 
                    (this.ChannelNo == fromDB.ChannelNo) && 
                    (this.ChannelType == fromDB.ChannelType))
                {
                    if (!includeCustomFields) return true;
                    return AreCustomFieldsEqual(obj);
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
        #region ITeldaliaTreeNode interface
        /// <summary>
        /// DeviceName, GetNodeType, GetImageType and DisplayText all read Device, so any of them
        /// can query DataStore through that getter. Each one falls back when no Device is found.
        /// </summary>
        public string DeviceName
        {
            get
            {
                if (Device == null) return string.Empty;
                return Device.DisplayText;
            }
        }

        public TeldaliaNodeType GetNodeType()
        {
            // A channel whose device cannot be resolved reports Undefined for both its node type
            // and its image type.
            if (Device == null) return TeldaliaNodeType.Undefined;
            return TeldaliaNodeType.ServerChannel;
        }

        public TeldaliaNodeType GetImageType()
        {
            if (Device == null) return TeldaliaNodeType.Undefined;
            return TeldaliaNodeType.ServerChannel;
        }

        public string DisplayText
        {
            get
            {
                // For example, ChannelNo 3 with a device whose DisplayText is "Line A" gives "3,
                // Line A". With no device the result is "3, ", keeping the separator.
                return string.Format("{0}, {1}", this.ChannelNo, Device != null ? Device.DisplayText : string.Empty);
            }
        }
        /// <summary>
        /// The channel is always a leaf: the getter returns null and assignments are ignored.
        /// </summary>
        public Teldalia.Common.Generic.SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        #endregion
        
        
    }
}
