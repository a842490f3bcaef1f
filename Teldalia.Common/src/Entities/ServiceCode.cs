/*
 * Represents a row of the ServiceCodes table, with a key supplied by the caller, a resource ID for
 * the name and a color string. The name text is resolved on first read from ServiceCodeNameResID
 * through Utilities.GetLocalizedResourceText and cached in a field that is not a column. That
 * cache is neither serialized nor compared. The rest follows the pattern of the other entities:
 * direct field writes when constructing, loading and restoring; setters that check IsEditable and
 * flag and track changes; and an ID that can be assigned only once.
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
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{      
    [Serializable()]
    [TableName("ServiceCodes")]
    public class ServiceCode : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        
        public const string TypeName = "ServiceCode";

        ///<summary>Specifies the maximum length of the Color attribute.</summary>
        public const Int32 MaxLengthColor = 50;

        private int _ServiceCodeID;
        private bool _ServiceCodeIDChanged;
        private int _ServiceCodeNameResID;
        private bool _ServiceCodeNameResIDChanged;
        /// <summary>
        /// Cache for ServiceCodeName, where string.Empty means not yet resolved. It has no change
        /// flag because it is derived from ServiceCodeNameResID.
        /// </summary>
        private string _ServiceCodeName = string.Empty;
        private string _Color = string.Empty;
        private bool _ColorChanged;

        public override EntityType EntityType
        {
            get {
               return EntityType.ServiceCode;
            }
        }


    
        public ServiceCode()
        {
            CustomConstructor();

        }
    
        /// <summary>
        /// The ServiceCodeID column is a primary key without IsIdentity, so the key is passed in
        /// here. All three fields are written directly, so no change flags are set.
        /// </summary>
        public ServiceCode(int __ServiceCodeID, int __ServiceCodeNameResID, string __Color)
        {
            CustomConstructor();
            _ServiceCodeID = __ServiceCodeID;
            _ServiceCodeNameResID = __ServiceCodeNameResID;
            _Color = __Color;

        }

    
        /// <summary>
        /// An absent key leaves that field at its default (0, or string.Empty for Color), which
        /// matches what GetObjectData leaves out.
        /// </summary>
        public ServiceCode(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            // Build a dictionary of property names vs values
            Dictionary<string, object> propertyNames = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                propertyNames[entry.Name] = entry.Value;

            }

            try
            {
                if (propertyNames.ContainsKey("ServiceCodeID")) _ServiceCodeID = (int)Convert.ChangeType(propertyNames["ServiceCodeID"], typeof(int));
            }
            catch { }
            try
            {
                if (propertyNames.ContainsKey("ServiceCodeNameResID")) _ServiceCodeNameResID = (int)Convert.ChangeType(propertyNames["ServiceCodeNameResID"], typeof(int));
            }
            catch { }
            try
            {
                if (propertyNames.ContainsKey("Color")) _Color = (string)Convert.ChangeType(propertyNames["Color"], typeof(string));
            }
            catch { }
            // Here ResetChangeFlags runs before EntityChanged is read. Because the assignment
            // still comes after the reset, the saved value survives. The EntityChanged key must be
            // present, and GetObjectData always writes it.
            RestoreCustomObjectData(propertyNames);
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(propertyNames["EntityChanged"], typeof(bool));

        }


        /// <summary>
        /// Zero IDs and an empty Color are left out, while EntityChanged is always written. The
        /// name cache is never written, so it is resolved again after a restore.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            // Simple properties (fields) that are set
            if (_ServiceCodeID != 0) info.AddValue("ServiceCodeID", _ServiceCodeID);
            if (_ServiceCodeNameResID != 0) info.AddValue("ServiceCodeNameResID", _ServiceCodeNameResID);
            if (_Color != string.Empty) info.AddValue("Color", _Color);
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }


    
        // Continue the chain
        public override void LoadFromDataReader(IDataReader dr)
        {
            // Each column is read in its own try, so a failing column leaves that field with its
            // previous value.
            try
            {
                _ServiceCodeID = (int)dr["ServiceCodeID"];
            
            }
            catch { }
            try
            {
                _ServiceCodeNameResID = (int)dr["ServiceCodeNameResID"];
            
            }
            catch { }
            try
            {
                // Color has no DBNull check. A null Color makes the cast throw, the exception is
                // caught, and the field keeps its prior value, which is string.Empty on a new
                // entity.
                _Color = (string)dr["Color"];
            
            }
            catch { }

            CustomLoadFromReader();
        }

    
        /// <summary>
        /// Forces the next call to a related single object property to refresh the cache from the data store
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {

            // This entity has no related single objects, so only the custom reset is called.
            ResetCustomRelatedRefreshTimes();
        }
        
        /// <summary>
        /// ID can be assigned only once. While the current ID is 0 or negative, any value is
        /// accepted and OnIdChanged is called, for example 0 to 7. Any later set throws
        /// InvalidRequestException. It bypasses IsEditable, tracking and PropertyChanged.
        /// </summary>
        public override int ID
        {
            get {
                return _ServiceCodeID;
            }
            set {
                if ((_ServiceCodeID <= 0)) 
                {
                    _ServiceCodeID = value;
                    OnIdChanged(value);
                }
                else 
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "ServiceCode", "attempt to change ID value");
                }
            }
        }


        /// <summary>
        /// strongly typed accessor for clone.
        /// </summary>
        public new ServiceCode Clone()
        {
            return (ServiceCode)base.Clone();
        }
        
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _ServiceCodeIDChanged = false;
            _ServiceCodeNameResIDChanged = false;
            _ColorChanged = false;
        }


        /// <summary>
        /// Unique identifier
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true)]
        public int ServiceCodeID
        {
            get {
                return _ServiceCodeID;
            }
            set {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // An equal value does nothing. Otherwise the change is tracked before the
                // assignment so that the old value is recorded, and PropertyChanged is raised
                // last.
                if (_ServiceCodeID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ServiceCodeID", _ServiceCodeID, value);
                    EntityChanged = true;
                    _ServiceCodeID = value;
                    _ServiceCodeIDChanged = true;
                    
                    OnPropertyChanged("ServiceCodeID");
                }
            }
        }
        
        
        /// <summary>
        /// ServiceCodeIDChanged returns true if the public ServiceCodeID property has changed since
        /// the last time ResetChangeFlags was called.
        /// </summary> 
        public bool ServiceCodeIDChanged()
        {
            return _ServiceCodeIDChanged;
        }
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int ServiceCodeNameResID
        {
            get {
                return _ServiceCodeNameResID;
            }
            set {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ServiceCodeNameResID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ServiceCodeNameResID", _ServiceCodeNameResID, value);
                    EntityChanged = true;
                    _ServiceCodeNameResID = value;
                    _ServiceCodeNameResIDChanged = true;
                    // Clearing the name cache makes the next ServiceCodeName read resolve the text
                    // for the new resource ID. For example, changing the ID from 12 to 15 discards
                    // the text cached for 12.
                    _ServiceCodeName = string.Empty;
                    
                    OnPropertyChanged("ServiceCodeNameResID");
                }
            }
        }
        
        
        /// <summary>
        /// ServiceCodeNameResIDChanged returns true if the public ServiceCodeNameResID property has changed since
        /// the last time ResetChangeFlags was called.
        /// </summary> 
        public bool ServiceCodeNameResIDChanged()
        {
            return _ServiceCodeNameResIDChanged;
        }

        [LocalizedResource()]
        public string ServiceCodeName {
            get
            {
                // An empty lookup result looks the same as the unresolved state, so a resource
                // whose text is empty is looked up again on every read.
                if (_ServiceCodeName == string.Empty)
                {
                    // Needs the DataStore at first read. The result is kept until
                    // ServiceCodeNameResID is changed through its setter.
                    _ServiceCodeName = Utilities.GetLocalizedResourceText(this.DataStore, _ServiceCodeNameResID);
                }
                return _ServiceCodeName;
            }
        }
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.VarChar, AllowNull = false, FieldLength = 50)]
        public string Color
        {
            get {
                return _Color;
            }
            set {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_Color != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Color", _Color, value);
                    EntityChanged = true;
                    _Color = value;
                    _ColorChanged = true;
                    
                    OnPropertyChanged("Color");
                }
            }
        }
        
        
        /// <summary>
        /// ColorChanged returns true if the public Color property has changed since
        /// the last time ResetChangeFlags was called.
        /// </summary> 
        public bool ColorChanged()
        {
            return _ColorChanged;
        }
        
        


        /// <summary>
        /// Only the three column values are compared, not the cached name. A null or a different
        /// type yields false, and custom fields are compared only when includeCustomFields is set.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            ServiceCode fromDB = obj as ServiceCode;
            if (fromDB != null)
            {
                if ((this.ServiceCodeID == fromDB.ServiceCodeID) && 
                    (this.ServiceCodeNameResID == fromDB.ServiceCodeNameResID) && 
                    (this.Color == fromDB.Color))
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
        
        
    }
}
