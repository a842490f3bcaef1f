/*
 * Represents one attribute/value pair for a server, stored as a row of the ServerSettings table
 * and linked to its Server by ServerID. The constructors, LoadFromDataReader and the
 * SerializationInfo constructor fill the backing fields directly. The public setters do four
 * things: they check IsEditable, track the change, set EntityChanged and a per-property flag, and
 * raise PropertyChanged. The Server property loads its object from DataStore and is invalidated
 * whenever ServerID changes. RelatedEntityID exposes ServerID under the IRelatedSetting member, so
 * code that works on settings generically edits the same key.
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
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{      
    [Serializable()]
    [TableName("ServerSettings")]
    public class ServerSetting : TeldaliaBase, INotifyPropertyChanged, ISerializable, IRelatedSetting, ISetting
    {
        
        public const string TypeName = "ServerSetting";

        ///<summary>Specifies the maximum length of the Attribute attribute.</summary>
        public const Int32 MaxLengthAttribute = 100;
        ///<summary>Specifies the maximum length of the Value attribute.</summary>
        public const Int32 MaxLengthValue = 255;

        private int _ServerSettingID;
        private bool _ServerSettingIDChanged;
        private int _ServerID;
        private bool _ServerIDChanged;
        /// <summary>
        /// GetObjectData does not write the cached Server, so after a restore it starts null and is
        /// filled only by the Server getter or setter.
        /// </summary>
        [NonSerialized()]
        private Server _Server;
        /// <summary>
        /// Both strings start as string.Empty rather than null. GetObjectData leaves out empty
        /// strings, and the constructor then keeps this initial value, so an empty Attribute
        /// round-trips as empty.
        /// </summary>
        private string _Attribute = string.Empty;
        private bool _AttributeChanged;
        private string _Value = string.Empty;
        private bool _ValueChanged;

        public override EntityType EntityType
        {
            get {
               return EntityType.ServerSetting;
            }
        }

        /// <summary>
        /// The Server getter passes this stamp by ref to CheckEntityChangedTime. Changes to
        /// ServerID and calls to ResetRelatedRefreshTimes set it back to MinValue to force that
        /// check.
        /// </summary>
        DateTime _ServerUpdatedTime = DateTime.MinValue;

    
        public ServerSetting()
        {
            CustomConstructor();

        }
    
        /// <summary>
        /// The fields are written directly, so a new setting starts with no change flags set and
        /// raises no PropertyChanged. ServerSettingID stays 0 until it is assigned through ID.
        /// </summary>
        public ServerSetting(int __ServerID, string __Attribute, string __Value)
        {
            CustomConstructor();
            _ServerID = __ServerID;
            _Attribute = __Attribute;
            _Value = __Value;

        }

    
        /// <summary>
        /// Absent keys leave the defaults in place: ServerSettingID and ServerID stay 0, and
        /// Attribute and Value stay string.Empty. These are exactly the values GetObjectData leaves
        /// out.
        /// </summary>
        public ServerSetting(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            // Build a dictionary of property names vs values
            Dictionary<string, object> propertyNames = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                propertyNames[entry.Name] = entry.Value;

            }

            // Each conversion has its own try, so one value that cannot be converted leaves only
            // that field at its default.
            try
            {
                if (propertyNames.ContainsKey("ServerSettingID")) _ServerSettingID = (int)Convert.ChangeType(propertyNames["ServerSettingID"], typeof(int));
            }
            catch { }
            try
            {
                if (propertyNames.ContainsKey("ServerID")) _ServerID = (int)Convert.ChangeType(propertyNames["ServerID"], typeof(int));
            }
            catch { }
            try
            {
                if (propertyNames.ContainsKey("Attribute")) _Attribute = (string)Convert.ChangeType(propertyNames["Attribute"], typeof(string));
            }
            catch { }
            try
            {
                if (propertyNames.ContainsKey("Value")) _Value = (string)Convert.ChangeType(propertyNames["Value"], typeof(string));
            }
            catch { }
            // EntityChanged is read without a ContainsKey check, so the entry must be present;
            // GetObjectData always writes it. Its value is captured before ResetChangeFlags sets
            // EntityChanged to false, and it is assigned back afterwards.
            bool entityChanged = (bool)Convert.ChangeType(propertyNames["EntityChanged"], typeof(bool));
            RestoreCustomObjectData(propertyNames);
            ResetChangeFlags();
            EntityChanged = entityChanged;

        }


        /// <summary>
        /// Zero IDs and empty strings are left out, while EntityChanged is always written. A string
        /// that is null rather than empty does not equal string.Empty and is therefore written.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            // Simple properties (fields) that are set
            if (_ServerSettingID != 0) info.AddValue("ServerSettingID", _ServerSettingID);
            if (_ServerID != 0) info.AddValue("ServerID", _ServerID);
            if (_Attribute != string.Empty) info.AddValue("Attribute", _Attribute);
            if (_Value != string.Empty) info.AddValue("Value", _Value);
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }


    
        // Continue the chain
        public override void LoadFromDataReader(IDataReader dr)
        {
            // Each column is read in its own try. A missing column or a value of the wrong type
            // leaves that field unchanged, and no change flags or events result.
            try
            {
                _ServerSettingID = (int)dr["ServerSettingID"];
            
            }
            catch { }
            try
            {
                _ServerID = (int)dr["ServerID"];
            
            }
            catch { }
            try
            {
                // A DBNull Attribute becomes string.Empty instead of failing the cast, which
                // matches the field's initial value.
                _Attribute = dr["Attribute"] == DBNull.Value ? string.Empty : (string)dr["Attribute"];
            
            }
            catch { }
            try
            {
                _Value = dr["Value"] == DBNull.Value ? string.Empty : (string)dr["Value"];
            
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

            ResetCustomRelatedRefreshTimes();
        }
        
        /// <summary>
        /// ID can be assigned only once. While the current ID is 0 or negative, any value is
        /// accepted and OnIdChanged is called; after that, any set throws InvalidRequestException.
        /// It bypasses IsEditable, tracking and PropertyChanged.
        /// </summary>
        public override int ID
        {
            get {
                return _ServerSettingID;
            }
            set {
                if ((_ServerSettingID <= 0)) 
                {
                    _ServerSettingID = value;
                    OnIdChanged(value);
                }
                else 
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "ServerSetting", "attempt to change ID value");
                }
            }
        }


        /// <summary>
        /// strongly typed accessor for clone.
        /// </summary>
        public new ServerSetting Clone()
        {
            return (ServerSetting)base.Clone();
        }
        
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _ServerSettingIDChanged = false;
            _ServerIDChanged = false;
            _AttributeChanged = false;
            _ValueChanged = false;
        }


        /// <summary>
        /// Unique identifier
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int ServerSettingID
        {
            get {
                return _ServerSettingID;
            }
            set {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // An equal value does nothing. Otherwise the change is tracked before the
                // assignment so that TrackFieldValueChange receives the old value, and
                // PropertyChanged is raised last.
                if (_ServerSettingID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ServerSettingID", _ServerSettingID, value);
                    EntityChanged = true;
                    _ServerSettingID = value;
                    _ServerSettingIDChanged = true;
                    
                    OnPropertyChanged("ServerSettingID");
                }
            }
        }
        
        
        /// <summary>
        /// ServerSettingIDChanged returns true if the public ServerSettingID property has changed since
        /// the last time ResetChangeFlags was called.
        /// </summary> 
        public bool ServerSettingIDChanged()
        {
            return _ServerSettingIDChanged;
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
                    // Changing the key sends the stamp back to MinValue so the next Server read
                    // checks again. A key of 0 drops the cached object, since the getter never
                    // loads for IDs of 0 or less.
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
                // Loading happens only when there is a DataStore and ServerID is positive;
                // otherwise the cached object, possibly null, is returned. The stamp is stored
                // only when CheckEntityChangedTime returns true.
                if (DataStore != null && _ServerID > 0)
                {
                    DateTime updatedTime = _ServerUpdatedTime;
                    if (this.CheckEntityChangedTime<Server>(ref updatedTime))
                    {
                        _Server = DataStore.FindEntityByID<Server>(_ServerID);
                        _ServerUpdatedTime = updatedTime;
                    }
                }
                return _Server;
            }
            set {
                // The object is cached before ServerID is set, and it stays cached only if its ID
                // equals the current ServerID. A different ID resets the stamp, so a later read
                // may reload from DataStore. When the new key is 0 and that is a change, the cache
                // is cleared.
                _Server = value;
                ServerID = (value == null ? 0 : value.ID);
            }
        }
        /// <summary>
        /// Name
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 100)]
        public string Attribute
        {
            get {
                return _Attribute;
            }
            set {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // Strings are compared by value, so assigning an equal string from another source
                // counts as no change.
                if (_Attribute != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Attribute", _Attribute, value);
                    EntityChanged = true;
                    _Attribute = value;
                    _AttributeChanged = true;
                    
                    OnPropertyChanged("Attribute");
                }
            }
        }
        
        
        /// <summary>
        /// AttributeChanged returns true if the public Attribute property has changed since
        /// the last time ResetChangeFlags was called.
        /// </summary> 
        public bool AttributeChanged()
        {
            return _AttributeChanged;
        }
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 255)]
        public string Value
        {
            get {
                return _Value;
            }
            set {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_Value != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Value", _Value, value);
                    EntityChanged = true;
                    _Value = value;
                    _ValueChanged = true;
                    
                    OnPropertyChanged("Value");
                }
            }
        }
        
        
        /// <summary>
        /// ValueChanged returns true if the public Value property has changed since
        /// the last time ResetChangeFlags was called.
        /// </summary> 
        public bool ValueChanged()
        {
            return _ValueChanged;
        }
        
        


        /// <summary>
        /// Only the four column values are compared, and the string columns are compared by value.
        /// A null or a different type yields false, and custom fields are compared only when
        /// includeCustomFields is set.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            ServerSetting fromDB = obj as ServerSetting;
            if (fromDB != null)
            {
                if ((this.ServerSettingID == fromDB.ServerSettingID) && 
                    (this.ServerID == fromDB.ServerID) && 
                    (this.Attribute == fromDB.Attribute) && 
                    (this.Value == fromDB.Value))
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

        /// <summary>
        /// Reads and writes go through the ServerID property. A write therefore gets the full
        /// setter behavior: the IsEditable check, tracking, ServerIDChanged, cache invalidation and
        /// a PropertyChanged for "ServerID".
        /// </summary>
        public int RelatedEntityID
        {
            get
            {
                return ServerID;
            }
            set
            {
                ServerID = value;
            }
        }
        
        
    }
}
