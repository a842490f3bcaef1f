using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.Serialization;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Represents the HostType row of the HostTypes table
    /// </summary>
    [Serializable]
    [TableName("HostTypes")]
    public class HostType : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        #region Constants
        public const string TypeName = "HostType";
        public const int MaxLengthName = 80;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates and initializes the class
        /// </summary>
        public HostType()
        {
            this.CustomConstructor();
        }

        /// <summary>
        /// Initializes the class with a set of initial public values
        /// </summary>
        public HostType(int __HostTypeID, string __Name)
        {
            this.CustomConstructor();

            this._HostTypeID = __HostTypeID;
            this._Name = __Name;
        }

        /// <summary>
        /// Initializes the class for binary deseralization
        /// </summary>
        public HostType(SerializationInfo info, StreamingContext context)
        {
            Dictionary<string, object> fieldTable = new Dictionary<string, object>();
            foreach (SerializationEntry serialItem in info)
            {
                fieldTable[serialItem.Name] = serialItem.Value;
            }
            try
            {
                if (fieldTable.ContainsKey("HostTypeID"))
                {
                    this._HostTypeID = (int)Convert.ChangeType(fieldTable["HostTypeID"], typeof(int));
                }
            }
            catch
            {
                ;
            }
            try
            {
                if (fieldTable.ContainsKey("Name"))
                {
                    this._Name = (string)Convert.ChangeType(fieldTable["Name"], typeof(string));
                }
            }
            catch
            {
                ;
            }
            // Required entry: a stream without EntityChanged makes this constructor throw, while
            // HostTypeID and Name are optional.
            this.EntityChanged = (bool)Convert.ChangeType(fieldTable["EntityChanged"], typeof(bool));
            this.RestoreCustomObjectData(fieldTable);
            // Called last so that the assignments above leave no change flags set;
            // EntityChanged is then set back to its serialised value.
            this.ResetChangeFlags();
            this.EntityChanged = (bool)Convert.ChangeType(fieldTable["EntityChanged"], typeof(bool));
        }
        #endregion

        #region ISerializable Methods
        /// <summary>
        /// Populates a System.Runtime.Serialization.SerializationInfo with the data needed to serialize the target object
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // A zero ID and an empty name are not written; the deserialising constructor then
            // keeps its defaults of 0 and an empty string.
            if (this._HostTypeID != 0)
            {
                info.AddValue("HostTypeID", this._HostTypeID);
            }
            if (this._Name != string.Empty)
            {
                info.AddValue("Name", this._Name);
            }
            info.AddValue("EntityChanged", this.EntityChanged);
            this.GetCustomObjectData(info, context);
        }

        #endregion

        #region ISpitfireDataReader Interface Methods
        /// <summary>
        /// Loads the object from an IDataReader
        /// </summary>
        public override void LoadFromDataReader(System.Data.IDataReader dr)
        {
            // Each column is read separately, so a missing column or a failed cast leaves only
            // that field unchanged.
            try
            {
                this._HostTypeID = (int)dr["HostTypeID"];
            }
            catch
            {
                ;
            }
            try
            {
                // A NULL Name makes the cast throw, so the field keeps its previous value.
                this._Name = (string)dr["Name"];
            }
            catch
            {
                ;
            }
            this.CustomLoadFromReader();
        }

        /// <summary>
        /// Resets all the related entity refresh times
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            this.ResetCustomRelatedRefreshTimes();
        }
        #endregion

        #region Public and Protected Members

        #region Overridden Properties and Methods
        public override EntityType EntityType
        {
            get
            {
                return EntityType.HostType; 
            }
        } 
        #endregion

        #region Instance Fields
        private int _HostTypeID;
        private bool _HostTypeIDChanged;
        private string _Name = string.Empty;
        private bool _NameChanged;
        [NonSerialized]
        private SortedBindingList<Host> _Hosts = new SortedBindingList<Host>();
        private DateTime _HostsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<NetAddressFilter> _NetAddressFilters = new SortedBindingList<NetAddressFilter>();
        private DateTime _NetAddressFiltersUpdatedTime = DateTime.MinValue;
        #endregion

        #region Public Properties  

        /// <summary>
        /// Gets and sets the ID column of the HostTypes table
        /// </summary>
        public override int ID
        {
            get
            {
                return this._HostTypeID;
            }
            set
            {
                // The ID can only be set while it is 0 or negative; changing a positive ID throws.
                if (this._HostTypeID <= 0)
                {
                    this._HostTypeID = value;
                    this.OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "HostType", "attempt to change ID value");
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Creates and returns a clone of the HostType
        /// </summary>
        public HostType Clone()
        {
            return (HostType)base.Clone();
        }

        /// <summary>
        /// Resets change flags to false
        /// </summary>
        public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        /// <summary>
        /// includeCustomFields adds the comparison of non-persisted custom fields to HostTypeID and
        /// Name.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            HostType item = obj as HostType;
            if (item != null)
            {
                if (this.HostTypeID == item.HostTypeID &&
                    this.Name == item.Name
                )
                {
                    if (!includeCustomFields)
                    {
                        return true;
                    }
                    return this.AreCustomFieldsEqual(item);
                }
                return false;
            }
            return false;
        }
       
        #endregion

        #region ResetChangeFlags Methods
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;

            this._HostTypeIDChanged = false;
            this._NameChanged = false;
        }
        #endregion
        #endregion

        #region Public Properties

        #region HostTypeID

        /// <summary>
        /// Gets and sets the HostTypeID column of the HostTypes table
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when Teldalia is not in edit mode attempting to set this field
        /// </exception>
        [DataColumn(ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true)]
        public int HostTypeID
        {
            get
            {
                return this._HostTypeID;
            }
            set
            {  
                if (!this.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                
                if (this._HostTypeID != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("HostTypeID", this._HostTypeID, value);
                    }
                    this.EntityChanged = true;
                    this._HostTypeID = value;
                    this._HostTypeIDChanged = true;
                    this.OnPropertyChanged("HostTypeID");
                }
            }
        }

        /// <summary>
        /// Gets whether the HostTypeID field has been changed
        /// </summary>
        public bool HostTypeIDChanged()
        {
            return this._HostTypeIDChanged;
        }
        #endregion

        #region Name
        /// <summary>
        /// Gets and sets the Name column of the HostTypes table
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when Teldalia is not in edit mode attempting to set this field
        /// </exception>
        [DataColumn(ColIndex = 1, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = false, FieldLength = 80)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {  
                if (!this.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                
                if (this._Name != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("Name", this._Name, value);
                    }
                    this.EntityChanged = true;
                    this._Name = value;
                    this._NameChanged = true;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets whether the Name field has been changed
        /// </summary>
        public bool NameChanged()
        {
            return this._NameChanged;
        }
        #endregion

        #region Host
        /// <summary>
        /// Gets list of Host entity objects where HostTypeID matches this.HostTypeID
        /// </summary>
        [ForeignKey("HostTypeID", typeof(Host))]
        public SortedBindingList<Host> Hosts
        {
            get
            {
                DateTime updatedTime = this._HostsUpdatedTime;
                // A HostTypeID of 0 or less, or no data store, keeps the current list; otherwise
                // the list is refiltered only when CheckEntityChangedTime reports a newer change.
                if (this.DataStore != null && this._HostTypeID > 0 && this.CheckEntityChangedTime<Host>(ref updatedTime))
                {
                    this._Hosts = this.DataStore.GetEntityList<Host>().Filter(EntityField.Host_HostTypeID, this._HostTypeID);
                    this._HostsUpdatedTime = updatedTime;
                }
                return _Hosts;
            }
            set
            {
                _Hosts = value;
            }
        }
        #endregion

        #region NetAddressFilter
        /// <summary>
        /// Gets list of NetAddressFilter entity objects where HostTypeID matches this.HostTypeID
        /// </summary>
        [ForeignKey("HostTypeID", typeof(NetAddressFilter))]
        public SortedBindingList<NetAddressFilter> NetAddressFilters
        {
            get
            {
                DateTime updatedTime = this._NetAddressFiltersUpdatedTime;
                // Same refresh rule as Hosts, using the NetAddressFilter refresh time.
                if (this.DataStore != null && this._HostTypeID > 0 && this.CheckEntityChangedTime<NetAddressFilter>(ref updatedTime))
                {
                    this._NetAddressFilters = this.DataStore.GetEntityList<NetAddressFilter>().Filter(EntityField.NetAddressFilter_HostTypeID, this._HostTypeID);
                    this._NetAddressFiltersUpdatedTime = updatedTime;
                }
                return _NetAddressFilters;
            }
            set
            {
                _NetAddressFilters = value;
            }
        }
        #endregion
        #endregion
    }
}
