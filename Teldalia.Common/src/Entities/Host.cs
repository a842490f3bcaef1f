/*
 * Maps one row of the Hosts table to an editable, change-tracked object that can also act as a
 * node in a connection-status tree. Rows come in through LoadFromDataReader or the
 * binary-deserialization constructor, and both write the backing fields directly, so they produce
 * no change flags or notifications. Edits through the column properties check IsEditable, record
 * the old and new value when tracking is on, set a per-field flag plus EntityChanged, and raise
 * PropertyChanged. ResetChangeFlags clears those flags. Related HostType, User, Server and
 * SystemSpec objects are cached and re-read from DataStore when CheckEntityChangedTime reports
 * newer data, and ID changes reset the timestamps that drive this. IsConnected lives only in
 * memory and stamps LastDateTimeDisconnected in UTC when it turns false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Represents the Host row of the Hosts table
    /// </summary>
    [Serializable]
    [TableName("Hosts")]
    public class Host : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaConnectStateNode, ITeldaliaTreeNodeEx, ITeldaliaTreeNode
    {
        #region Constants
        public const string TypeName = "Host";
        /// <summary>
        /// Matches the FieldLength declared on the NetAddress column attribute; the NetAddress
        /// setter accepts strings of any length, so any limit has to be applied by the caller.
        /// </summary>
        public const int MaxLengthNetAddress = 50;
        /// <summary>
        /// Matches the FieldLength declared on the Description column attribute; as with
        /// NetAddress, the setter does not check it.
        /// </summary>
        public const int MaxLengthDescription = 80;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates and initializes the class
        /// </summary>
        public Host()
        {
            // Runs the shared custom initialisation before any field is touched.
            this.CustomConstructor();
        }

        /// <summary>
        /// Initializes the class with a set of initial public values
        /// </summary>
        public Host(int __HostTypeID, string __NetAddress, string __Description, DateTime? __LastDateTimeDisconnected, int? __UserID, int? __ServerID)
        {
            // Called before the arguments are stored, so anything it sets on these fields is
            // overwritten by the assignments that follow.
            this.CustomConstructor();

            // Writes the backing fields directly, so IsEditable is not checked, no change flag or
            // EntityChanged is set and no PropertyChanged fires; HostID and DateTimeAdded keep
            // their defaults.
            this._HostTypeID = __HostTypeID;
            this._NetAddress = __NetAddress;
            this._Description = __Description;
            // A null argument becomes DateTime.MinValue, the same value the reader uses for a
            // missing or SQL-minimum date, so LocalDateTimeDisconnectedText shows an empty string
            // for it.
            this._LastDateTimeDisconnected = __LastDateTimeDisconnected.GetValueOrDefault();
            // Null becomes 0, which the User and Server getters treat as no reference and never
            // fetch; for example new Host(1, "a", "", null, null, 5) ends with UserID 0 and
            // ServerID 5.
            this._UserID = __UserID.GetValueOrDefault();
            this._ServerID = __ServerID.GetValueOrDefault();
        }

        /// <summary>
        /// Initializes the class for binary deseralization
        /// </summary>
        public Host(SerializationInfo info, StreamingContext context)
        {
            // Copies every serialized entry into a dictionary so that each field below can be
            // looked up by name and its absence detected.
            Dictionary<string, object> fieldTable = new Dictionary<string, object>();
            foreach (SerializationEntry serialItem in info)
            {
                fieldTable[serialItem.Name] = serialItem.Value;
            }
            // Each field has its own try block, so a missing key leaves that field at its default
            // and a failed conversion is skipped without affecting the others; GetObjectData
            // leaves zero, empty and false values out, so absent keys are expected.
            try
            {
                if (fieldTable.ContainsKey("HostID"))
                {
                    // Convert.ChangeType accepts any IConvertible, so a long 7 stored under HostID
                    // becomes int 7; a value outside the int range throws OverflowException, which
                    // the catch swallows.
                    this._HostID = (int)Convert.ChangeType(fieldTable["HostID"], typeof(int));
                }
            }
            catch
            {
                ;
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
                if (fieldTable.ContainsKey("NetAddress"))
                {
                    // A null entry converts to null for string rather than failing, so NetAddress
                    // can come back null.
                    this._NetAddress = (string)Convert.ChangeType(fieldTable["NetAddress"], typeof(string));
                }
            }
            catch
            {
                ;
            }
            try
            {
                if (fieldTable.ContainsKey("Description"))
                {
                    this._Description = (string)Convert.ChangeType(fieldTable["Description"], typeof(string));
                }
            }
            catch
            {
                ;
            }
            try
            {
                if (fieldTable.ContainsKey("DateTimeAdded"))
                {
                    // DateTimeAdded and LastDateTimeDisconnected are always written by
                    // GetObjectData, unlike the conditional fields around them.
                    this._DateTimeAdded = (DateTime)Convert.ChangeType(fieldTable["DateTimeAdded"], typeof(DateTime));
                }
            }
            catch
            {
                ;
            }
            try
            {
                if (fieldTable.ContainsKey("LastDateTimeDisconnected"))
                {
                    this._LastDateTimeDisconnected = (DateTime)Convert.ChangeType(fieldTable["LastDateTimeDisconnected"], typeof(DateTime));
                }
            }
            catch
            {
                ;
            }
            try
            {
                if (fieldTable.ContainsKey("UserID"))
                {
                    this._UserID = (int)Convert.ChangeType(fieldTable["UserID"], typeof(int));
                }
            }
            catch
            {
                ;
            }
            try
            {
                if (fieldTable.ContainsKey("ServerID"))
                {
                    this._ServerID = (int)Convert.ChangeType(fieldTable["ServerID"], typeof(int));
                }
            }
            catch
            {
                ;
            }
            try
            {
                if (fieldTable.ContainsKey("IsDeleted"))
                {
                    // Written only when true, so a missing key leaves the field at its false
                    // default, which matches the saved state.
                    this._IsDeleted = (bool)Convert.ChangeType(fieldTable["IsDeleted"], typeof(bool));
                }
            }
            catch
            {
                ;
            }
            // Unlike the fields above, this key is read without a ContainsKey check or try block,
            // so a stream lacking EntityChanged makes the constructor throw; the value is held in
            // a local so it can be reapplied after the reset below.
            bool entityChanged = (bool)Convert.ChangeType(fieldTable["EntityChanged"], typeof(bool));
            // Receives the full name-to-value table, including entries that none of the field
            // assignments above consumed.
            this.RestoreCustomObjectData(fieldTable);
            // Runs after the restore so that the field assignments above and any custom restore
            // leave no per-field change flags set; EntityChanged is cleared as well, so the value
            // read above is applied again afterwards.
            this.ResetChangeFlags();
            this.EntityChanged = entityChanged;
        }
        #endregion

        #region ISerializable Methods
        /// <summary>
        /// Populates a System.Runtime.Serialization.SerializationInfo with the data needed to serialize the target object
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Zero IDs, empty strings and a false IsDeleted are left out; the deserialization
            // constructor leaves such fields at their defaults, so the round trip restores the
            // same values.
            if (this._HostID != 0)
            {
                info.AddValue("HostID", this._HostID);
            }
            if (this._HostTypeID != 0)
            {
                info.AddValue("HostTypeID", this._HostTypeID);
            }
            if (this._NetAddress != string.Empty)
            {
                info.AddValue("NetAddress", this._NetAddress);
            }
            if (this._Description != string.Empty)
            {
                info.AddValue("Description", this._Description);
            }
            // Both dates are written unconditionally, including DateTime.MinValue for a date that
            // was never set.
            info.AddValue("DateTimeAdded", this._DateTimeAdded);
            info.AddValue("LastDateTimeDisconnected", this._LastDateTimeDisconnected);
            if (this._UserID != 0)
            {
                info.AddValue("UserID", this._UserID);
            }
            if (this._ServerID != 0)
            {
                info.AddValue("ServerID", this._ServerID);
            }
            if (this._IsDeleted)
            {
                info.AddValue("IsDeleted", this._IsDeleted);
            }
            // Always written, because the deserialization constructor reads this key without
            // checking that it exists.
            info.AddValue("EntityChanged", this.EntityChanged);
            // Runs after the column values, so custom data is added to the same SerializationInfo.
            this.GetCustomObjectData(info, context);
        }

        #endregion

        #region ISpitfireDataReader Interface Methods
        /// <summary>
        /// Loads the object from an IDataReader
        /// </summary>
        public override void LoadFromDataReader(System.Data.IDataReader dr)
        {
            // Each column is read in its own try block; a missing column or a value of an
            // unexpected type leaves that field holding whatever it had before the call, and the
            // remaining columns still load.
            try
            {
                // The direct casts require the reader to return exactly Int32 or String for these
                // columns; a DBNull here fails the cast and is skipped by the catch.
                this._HostID = (int)dr["HostID"];
            }
            catch
            {
                ;
            }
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
                this._NetAddress = (string)dr["NetAddress"];
            }
            catch
            {
                ;
            }
            try
            {
                // Description may be NULL in the table; it is turned into an empty string, which
                // also keeps it out of GetObjectData.
                this._Description = dr["Description"] == DBNull.Value ? string.Empty : (string)dr["Description"];
            }
            catch
            {
                ;
            }
            try
            {
                // DBNull and the SQL Server datetime minimum both become DateTime.MinValue, giving
                // one "not set" value that LocalDateTimeDisconnected tests for.
                this._DateTimeAdded = dr["DateTimeAdded"] != DBNull.Value && (DateTime)dr["DateTimeAdded"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value ? (DateTime)dr["DateTimeAdded"] : DateTime.MinValue;
            }
            catch
            {
                ;
            }
            try
            {
                this._LastDateTimeDisconnected = dr["LastDateTimeDisconnected"] != DBNull.Value && (DateTime)dr["LastDateTimeDisconnected"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value ? (DateTime)dr["LastDateTimeDisconnected"] : DateTime.MinValue;
            }
            catch
            {
                ;
            }
            try
            {
                // NULL foreign keys become 0, the value the related-entity getters treat as no
                // reference.
                this._UserID = dr["UserID"] == DBNull.Value ? 0 : (int)dr["UserID"];
            }
            catch
            {
                ;
            }
            try
            {
                this._ServerID = dr["ServerID"] == DBNull.Value ? 0 : (int)dr["ServerID"];
            }
            catch
            {
                ;
            }
            try
            {
                // Convert.ToBoolean accepts a bool or a numeric bit value; NULL yields false
                // through the short-circuit without calling it.
                this._IsDeleted = dr["IsDeleted"] != DBNull.Value && System.Convert.ToBoolean(dr["IsDeleted"]);
            }
            catch
            {
                ;
            }
            // Called after all columns are assigned and without resetting change flags, so any
            // flags set before loading stay as they were.
            this.CustomLoadFromReader();
        }

        /// <summary>
        /// Resets all the related entity refresh times
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            // Returning the timestamps to their initial value means the next HostType, User or
            // Server get passes DateTime.MinValue to CheckEntityChangedTime.
            this._HostTypeUpdatedTime = DateTime.MinValue;
            this._UserUpdatedTime = DateTime.MinValue;
            this._ServerUpdatedTime = DateTime.MinValue;
            this.ResetCustomRelatedRefreshTimes();
        }
        #endregion

        #region Public and Protected Members

        #region Overridden Properties and Methods
        /// <summary>
        /// Always EntityType.Host, whatever the state of the instance.
        /// </summary>
        public override EntityType EntityType
        {
            get
            {
                return EntityType.Host; 
            }
        } 
        #endregion

        #region Instance Fields
        private int _HostID;
        private bool _HostIDChanged;
        private int _HostTypeID;
        private bool _HostTypeIDChanged;
        /// <summary>
        /// The related-entity caches are excluded from serialization and GetObjectData does not
        /// write them, so a deserialized host starts without cached HostType, User or Server and
        /// relies on the getters to load them again.
        /// </summary>
        [NonSerialized]
        private HostType _HostType;
        /// <summary>
        /// Time last returned by CheckEntityChangedTime for the HostType lookup; DateTime.MinValue
        /// means no fetch has been recorded since the last reset.
        /// </summary>
        private DateTime _HostTypeUpdatedTime = DateTime.MinValue;
        private string _NetAddress = string.Empty;
        private bool _NetAddressChanged;
        private string _Description = string.Empty;
        private bool _DescriptionChanged;
        private DateTime _DateTimeAdded;
        private bool _DateTimeAddedChanged;
        private DateTime _LastDateTimeDisconnected;
        private bool _LastDateTimeDisconnectedChanged;
        private int _UserID;
        private bool _UserIDChanged;
        [NonSerialized]
        private User _User;
        private DateTime _UserUpdatedTime = DateTime.MinValue;
        private int _ServerID;
        private bool _ServerIDChanged;
        [NonSerialized]
        private Server _Server;
        private DateTime _ServerUpdatedTime = DateTime.MinValue;
        private bool _IsDeleted;
        private bool _IsDeletedChanged;
        [NonSerialized]
        private SortedBindingList<SystemSpec> _SystemSpecs = new SortedBindingList<SystemSpec>();
        private DateTime _SystemSpecsUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Held only in memory: it has no column attribute, is not written by GetObjectData, and is
        /// cleared by ResetAllCustomFields.
        /// </summary>
        private bool _IsConnected;
        #endregion

        #region Public Properties  

        /// <summary>
        /// Gets and sets the ID column of the Hosts table
        /// </summary>
        public override int ID
        {
            get
            {
                return this._HostID;
            }
            set
            {
                // ID can be assigned only while the current value is zero or negative, so 0 to 42
                // succeeds but a later 42 to 43 throws; unlike HostID, this skips the IsEditable
                // check and change tracking.
                if (this._HostID <= 0)
                {
                    this._HostID = value;
                    this.OnIdChanged(value);
                }
                else
                {
                    throw new Teldalia.Common.Exceptions.InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Host", "attempt to change ID value");
                }
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Creates and returns a clone of the Host
        /// </summary>
        public Host Clone()
        {
            // base.Clone does the copying; this overload only spares callers the cast to Host.
            return (Host)base.Clone();
        }

        /// <summary>
        /// Resets change flags to false
        /// </summary>
        public override void ResetChangeFlags()
        {
            // Built-in flags are cleared first and custom flags second; the deserialization
            // constructor relies on this also clearing EntityChanged.
            this._ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        /// <summary>
        /// Compares the nine column values; string comparison is ordinal and case-sensitive, dates
        /// must match exactly, and any object that is not a Host, including null, gives false.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            Host item = obj as Host;
            if (item != null)
            {
                if (this.HostID == item.HostID &&
                    this.HostTypeID == item.HostTypeID &&
                    this.NetAddress == item.NetAddress &&
                    this.Description == item.Description &&
                    this.DateTimeAdded == item.DateTimeAdded &&
                    this.LastDateTimeDisconnected == item.LastDateTimeDisconnected &&
                    this.UserID == item.UserID &&
                    this.ServerID == item.ServerID &&
                    this.IsDeleted == item.IsDeleted
                )
                {
                    // Custom fields are compared only when requested, and only after every column
                    // value has matched.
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

        #region Public virtual Methods
        /// <summary>
        /// Resets all the custom entity nonpersisted fields
        /// </summary>
        public override void ResetAllCustomFields()
        {
            // Assigns the field directly and bypasses the IsConnected setter, so
            // LastDateTimeDisconnected is not stamped.
            this._IsConnected = false;
        }
        #endregion

        #region ResetChangeFlags Methods
        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared together with the per-field flags.
            this.EntityChanged = false;

            this._HostIDChanged = false;
            this._HostTypeIDChanged = false;
            this._NetAddressChanged = false;
            this._DescriptionChanged = false;
            this._DateTimeAddedChanged = false;
            this._LastDateTimeDisconnectedChanged = false;
            this._UserIDChanged = false;
            this._ServerIDChanged = false;
            this._IsDeletedChanged = false;
        }
        #endregion
        #endregion

        #region Public Properties

        #region HostID

        /// <summary>
        /// Gets and sets the HostID column of the Hosts table
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when Teldalia is not in edit mode attempting to set this field
        /// </exception>
        [DataColumn(ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true,
            IsIdentity = true)]
        public int HostID
        {
            get
            {
                return this._HostID;
            }
            set
            {  
                // Checked before the values are compared, so even assigning the current value
                // throws when the entity is not editable.
                if (!this.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                
                // Assigning an equal value does nothing: no tracking entry, no flag and no event.
                if (this._HostID != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        // Receives the old value before the field is overwritten.
                        this.TrackFieldValueChange("HostID", this._HostID, value);
                    }
                    // EntityChanged and the field flag are set before PropertyChanged is raised,
                    // so handlers already see the entity as changed.
                    this.EntityChanged = true;
                    this._HostID = value;
                    this._HostIDChanged = true;
                    this.OnPropertyChanged("HostID");
                }
            }
        }

        /// <summary>
        /// Gets whether the HostID field has been changed
        /// </summary>
        public bool HostIDChanged()
        {
            return this._HostIDChanged;
        }
        #endregion

        #region HostTypeID & HostType
        /// <summary>
        /// Gets and sets the HostTypeID column of the Hosts table
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when Teldalia is not in edit mode attempting to set this field
        /// </exception>
        [DataColumn(ColIndex = 1, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, ForeignType = typeof(HostType), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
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
                    // Resetting the timestamp makes the next HostType get start its change check
                    // from DateTime.MinValue, so a cached object for the old ID can be replaced.
                    this._HostTypeUpdatedTime = DateTime.MinValue;
                    // The getter never fetches for an ID of 0 or below, so the cache is cleared
                    // here instead; for a nonzero ID the previous object stays until the getter
                    // next loads one.
                    if (value == 0)
                    {
                        this._HostType = null;
                    }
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

        /// <summary>
        /// Gets the HostType entity object that is referenced by this.HostTypeID
        /// </summary>
        [ForeignKey("HostTypeID", typeof(HostType))]
        public HostType HostType
        {
            // fetch from datastore if changed
            get
            {
                // The timestamp is passed by ref through a local, and the field is updated only
                // when a fetch actually happens.
                DateTime updatedTime = this._HostTypeUpdatedTime;
                // A fetch needs a DataStore, a positive ID and a report from
                // CheckEntityChangedTime that HostType data is newer than the cached time;
                // otherwise the cached object, possibly null, is returned.
                if (this.DataStore != null && this._HostTypeID > 0 && this.CheckEntityChangedTime<HostType>(ref updatedTime))
                {
                    this._HostType = this.DataStore.FindEntityByID<HostType>(_HostTypeID);
                    this._HostTypeUpdatedTime = updatedTime;
                }
                return _HostType;
            }
            set
            {
                // The object is cached first, then its ID goes through the HostTypeID setter, so
                // the editing rules and change tracking apply; assigning null sets the ID to 0,
                // which also clears the cache.
                _HostType = value;
                this.HostTypeID = value == null ? 0 : value.ID;
            }
        }
        #endregion

        #region NetAddress
        /// <summary>
        /// Gets and sets the NetAddress column of the Hosts table
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when Teldalia is not in edit mode attempting to set this field
        /// </exception>
        [DataColumn(ColIndex = 2, SqlDataType = System.Data.SqlDbType.VarChar, AllowNull = false, FieldLength = 50)]
        public string NetAddress
        {
            get
            {
                return this._NetAddress;
            }
            set
            {  
                if (!this.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                
                // Uses string inequality, so null counts as different from the empty default and
                // is stored.
                if (this._NetAddress != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("NetAddress", this._NetAddress, value);
                    }
                    this.EntityChanged = true;
                    this._NetAddress = value;
                    this._NetAddressChanged = true;
                    this.OnPropertyChanged("NetAddress");
                }
            }
        }

        /// <summary>
        /// Gets whether the NetAddress field has been changed
        /// </summary>
        public bool NetAddressChanged()
        {
            return this._NetAddressChanged;
        }
        #endregion

        #region Description
        /// <summary>
        /// Gets and sets the Description column of the Hosts table
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when Teldalia is not in edit mode attempting to set this field
        /// </exception>
        [DataColumn(ColIndex = 3, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 80)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {  
                if (!this.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                
                if (this._Description != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("Description", this._Description, value);
                    }
                    this.EntityChanged = true;
                    this._Description = value;
                    this._DescriptionChanged = true;
                    this.OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets whether the Description field has been changed
        /// </summary>
        public bool DescriptionChanged()
        {
            return this._DescriptionChanged;
        }
        #endregion

        #region DateTimeAdded
        /// <summary>
        /// Gets and sets the DateTimeAdded column of the Hosts table
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when Teldalia is not in edit mode attempting to set this field
        /// </exception>
        [DataColumn(ColIndex = 4, SqlDataType = System.Data.SqlDbType.DateTime, AllowNull = false, IsReadOnly = true)]
        public DateTime DateTimeAdded
        {
            get
            {
                return this._DateTimeAdded;
            }
            set
            {  
                if (!this.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                
                // The column attribute marks DateTimeAdded read-only, but this setter still
                // accepts a new value whenever IsEditable is true.
                if (this._DateTimeAdded != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("DateTimeAdded", this._DateTimeAdded, value);
                    }
                    this.EntityChanged = true;
                    this._DateTimeAdded = value;
                    this._DateTimeAddedChanged = true;
                    this.OnPropertyChanged("DateTimeAdded");
                }
            }
        }

        /// <summary>
        /// Gets whether the DateTimeAdded field has been changed
        /// </summary>
        public bool DateTimeAddedChanged()
        {
            return this._DateTimeAddedChanged;
        }
        #endregion

        #region LastDateTimeDisconnected
        /// <summary>
        /// Gets and sets the LastDateTimeDisconnected column of the Hosts table
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when Teldalia is not in edit mode attempting to set this field
        /// </exception>
        [DataColumn(ColIndex = 5, SqlDataType = System.Data.SqlDbType.DateTime, AllowNull = true)]
        public DateTime LastDateTimeDisconnected
        {
            get
            {
                return this._LastDateTimeDisconnected;
            }
            set
            {  
                if (!this.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                
                // DateTime.MinValue is the "never disconnected" value shared by the reader and
                // LocalDateTimeDisconnected; IsConnected also writes here when it turns false.
                if (this._LastDateTimeDisconnected != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("LastDateTimeDisconnected", this._LastDateTimeDisconnected, value);
                    }
                    this.EntityChanged = true;
                    this._LastDateTimeDisconnected = value;
                    this._LastDateTimeDisconnectedChanged = true;
                    this.OnPropertyChanged("LastDateTimeDisconnected");
                }
            }
        }

        /// <summary>
        /// Gets whether the LastDateTimeDisconnected field has been changed
        /// </summary>
        public bool LastDateTimeDisconnectedChanged()
        {
            return this._LastDateTimeDisconnectedChanged;
        }
        #endregion

        #region UserID & User
        /// <summary>
        /// Gets and sets the UserID column of the Hosts table
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when Teldalia is not in edit mode attempting to set this field
        /// </exception>
        [DataColumn(ColIndex = 6, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true, ForeignType = typeof(User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {  
                if (!this.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                
                if (this._UserID != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("UserID", this._UserID, value);
                    }
                    this.EntityChanged = true;
                    this._UserID = value;
                    this._UserIDChanged = true;
                    // Cache handling matches HostTypeID: the next User get starts from a reset
                    // timestamp, and an ID of 0 drops the cached user.
                    this._UserUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        this._User = null;
                    }
                    this.OnPropertyChanged("UserID");
                }
            }
        }

        /// <summary>
        /// Gets whether the UserID field has been changed
        /// </summary>
        public bool UserIDChanged()
        {
            return this._UserIDChanged;
        }

        /// <summary>
        /// Gets the User entity object that is referenced by this.UserID
        /// </summary>
        [ForeignKey("UserID", typeof(User))]
        public User User
        {
            // fetch from datastore if changed
            get
            {
                DateTime updatedTime = this._UserUpdatedTime;
                // Same lookup rule as HostType: a DataStore must be present, the ID must be
                // positive, and the change time must be newer.
                if (this.DataStore != null && this._UserID > 0 && this.CheckEntityChangedTime<User>(ref updatedTime))
                {
                    this._User = this.DataStore.FindEntityByID<User>(_UserID);
                    this._UserUpdatedTime = updatedTime;
                }
                return _User;
            }
            set
            {
                // Assigning null sets UserID to 0, which the reader and writer treat as a NULL
                // column.
                _User = value;
                this.UserID = value == null ? 0 : value.ID;
            }
        }
        #endregion

        #region ServerID & Server
        /// <summary>
        /// Gets and sets the ServerID column of the Hosts table
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when Teldalia is not in edit mode attempting to set this field
        /// </exception>
        [DataColumn(ColIndex = 7, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true, ForeignType = typeof(Server), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int ServerID
        {
            get
            {
                return this._ServerID;
            }
            set
            {  
                if (!this.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                
                if (this._ServerID != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("ServerID", this._ServerID, value);
                    }
                    this.EntityChanged = true;
                    this._ServerID = value;
                    this._ServerIDChanged = true;
                    // Same reset as for HostTypeID and UserID, so the next Server get can reload
                    // for the new ID.
                    this._ServerUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        this._Server = null;
                    }
                    this.OnPropertyChanged("ServerID");
                }
            }
        }

        /// <summary>
        /// Gets whether the ServerID field has been changed
        /// </summary>
        public bool ServerIDChanged()
        {
            return this._ServerIDChanged;
        }

        /// <summary>
        /// Gets the Server entity object that is referenced by this.ServerID
        /// </summary>
        [ForeignKey("ServerID", typeof(Server))]
        public Server Server
        {
            // fetch from datastore if changed
            get
            {
                DateTime updatedTime = this._ServerUpdatedTime;
                if (this.DataStore != null && this._ServerID > 0 && this.CheckEntityChangedTime<Server>(ref updatedTime))
                {
                    this._Server = this.DataStore.FindEntityByID<Server>(_ServerID);
                    this._ServerUpdatedTime = updatedTime;
                }
                return _Server;
            }
            set
            {
                _Server = value;
                // Assigning null sets ServerID to 0, which also clears the cached server through
                // the setter.
                this.ServerID = value == null ? 0 : value.ID;
            }
        }
        #endregion

        #region IsDeleted
        /// <summary>
        /// Gets and sets the IsDeleted column of the Hosts table
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// Thrown when Teldalia is not in edit mode attempting to set this field
        /// </exception>
        [DataColumn(ColIndex = 8, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
        [DefaultValue(typeof(bool), "false")]
        public bool IsDeleted
        {
            get
            {
                return this._IsDeleted;
            }
            set
            {  
                if (!this.IsEditable)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                
                if (this._IsDeleted != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("IsDeleted", this._IsDeleted, value);
                    }
                    this.EntityChanged = true;
                    this._IsDeleted = value;
                    this._IsDeletedChanged = true;
                    this.OnPropertyChanged("IsDeleted");
                }
            }
        }

        /// <summary>
        /// Gets whether the IsDeleted field has been changed
        /// </summary>
        public bool IsDeletedChanged()
        {
            return this._IsDeletedChanged;
        }
        #endregion

        #region SystemSpec
        /// <summary>
        /// Gets list of SystemSpec entity objects where HostID matches this.HostID
        /// </summary>
        [ForeignKey("HostID", typeof(SystemSpec))]
        public SortedBindingList<SystemSpec> SystemSpecs
        {
            get
            {
                // SystemSpecs are keyed by this host's own ID, so a host without a positive ID
                // keeps its current list, which is empty unless one was assigned.
                DateTime updatedTime = this._SystemSpecsUpdatedTime;
                if (this.DataStore != null && this._HostID > 0 && this.CheckEntityChangedTime<SystemSpec>(ref updatedTime))
                {
                    // Loads the whole SystemSpec list from DataStore and keeps only the entries
                    // whose HostID matches; the result replaces the cached list rather than
                    // merging into it.
                    this._SystemSpecs = this.DataStore.GetEntityList<SystemSpec>().Filter(EntityField.SystemSpec_HostID, this._HostID);
                    this._SystemSpecsUpdatedTime = updatedTime;
                }
                return _SystemSpecs;
            }
            set
            {
                // An assigned list stays in place until a later get finds newer SystemSpec data
                // and replaces it.
                _SystemSpecs = value;
            }
        }
        #endregion

        #region Custom Properties

        public string UserName
        {
            get
            {
                // Each read of User may trigger a DataStore lookup; the getter is read twice here,
                // and the second read normally returns the cached object.
                if (this.User == null)
                {
                    return string.Empty;
                }
                return this.User.UserName;
            }
        }

        public string UserRealName
        {
            get 
            {
                if (this.User == null)
                {
                    return string.Empty;
                }
                return this.User.FullName;                
            }
        }

        #region LocalDateTimeDisconnected
        /// <summary>
        /// Gets the LastDateTimeDisconnected field in local time. Returns DateTime.MinValue if LastDateTimeDisconnected is DateTime.MinValue
        /// </summary>
        public DateTime LocalDateTimeDisconnected
        {
            get
            {
                // Keeps the "not set" value as DateTime.MinValue instead of converting it, so
                // LocalDateTimeDisconnectedText can test for it.
                if (this.LastDateTimeDisconnected == DateTime.MinValue)
                {
                    return DateTime.MinValue;
                }
                // ToLocalTime treats a Kind of Unspecified as UTC, which matches values stored
                // from DateTime.UtcNow by IsConnected.
                return this.LastDateTimeDisconnected.ToLocalTime();
            }
        } 
        #endregion

        #region LocalDateTimeDisconnectedText
        /// <summary>
        /// Gets the LocalDateTimeDisconnected field as a yyyy-MM-dd HH:mm:ss formatted string. 
        /// Returns string.Empty if LocalDateTimeDisconnected is DateTime.MinValue
        /// </summary>
        public string LocalDateTimeDisconnectedText
        {
            get
            {
                // Tests the converted value, which the getter keeps at DateTime.MinValue for an
                // unset date, so the sentinel check still holds after conversion.
                if (this.LocalDateTimeDisconnected == DateTime.MinValue)
                {
                    return string.Empty;
                }
                // HH is a 24-hour clock, so a local time of 9 seconds past 2:15 in the afternoon
                // shows its time part as 14:15:09.
                return this.LocalDateTimeDisconnected.ToString("yyyy-MM-dd HH:mm:ss");
            }
        } 
        #endregion

        public string HostTypeName
        {
            get
            {
                // Reading HostType may fetch from DataStore, as described for the getter; a
                // missing host type gives an empty name.
                if (this.HostType == null)
                {
                    return string.Empty;
                }
                return this.HostType.Name;
            }
        }       

        /// <summary>
        /// Gets the related server.Address
        /// </summary>
        public string ServerAddress
        {
            get
            {
                if (this.Server == null)
                {
                    return string.Empty;
                }
                return this.Server.Address;
            }
        }

        /// <summary>
        /// Gets and sets a value indicating whether the object is connected to its remote side.
        /// </summary>
        [CustomEntityProperty]
        public bool IsConnected
        {
            get
            {
                return _IsConnected;
            }
            set
            {
                // Repeating the current value returns early, so reporting a disconnect twice does
                // not move the disconnect time.
                if (_IsConnected == value)
                {
                    return;
                }

                // The change is tracked, but this setter neither sets EntityChanged nor raises
                // PropertyChanged for IsConnected itself.
                if (IsTrackingFieldChanges)
                {
                    this.TrackFieldValueChange("IsConnected", _IsConnected, value);
                }
                _IsConnected = value;
                // Only the change from true to false stamps the time, through the
                // LastDateTimeDisconnected setter, which requires IsEditable, marks the entity
                // changed and raises PropertyChanged for that column.
                if (!value)
                {
                    LastDateTimeDisconnected = DateTime.UtcNow;
                }
            }
        }        
        #endregion
        #endregion

        #region Related Nodes
        /// <summary>
        /// Null until assigned through ChildNodes; nothing in this class fills it.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes;
        #endregion
        #region ITeldaliaConnectStateNode Members
        public Teldalia.Common.Client.ConnectionStatus GetConnectionStatus(Teldalia.Common.Client.ConnectionType type)
        {
            // The connection type argument is ignored; IsConnected alone decides, so the result is
            // either OK or Disconnected.
            if (this.IsConnected)
            {
                return Client.ConnectionStatus.OK;
            }
            return Client.ConnectionStatus.Disconnected;
        }

        public string GetConnectionStatusText(Teldalia.Common.Client.ConnectionType type)
        {
            // Derives the text from GetConnectionStatus so that the status and its text always
            // agree for the same type.
            Teldalia.Common.Client.ConnectionStatus status = this.GetConnectionStatus(type);
            switch (status)
            {
                case Client.ConnectionStatus.Disconnected:
                    return Resources.ConnectionStatus_Disconnected;
                case Client.ConnectionStatus.OK:
                    return Resources.ConnectionStatus_Connected;
                // Any status other than these two gives an empty string.
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region ITeldaliaTreeNodeEx Members

        public bool Enabled
        {
            // A host is always reported as enabled, whatever its connection state.
            get { return true; }
        }

        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Host;
        }

        public TeldaliaNodeType GetImageType()
        {
            // The image type is the node type itself, Host.
            return this.GetNodeType();
        }

        #endregion

        #region ITeldaliaTreeNode Members

        public string DisplayText
        {
            // The tree shows the host by its NetAddress, which is empty for a host whose address
            // was never set.
            get { return this.NetAddress; }
        }               

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return this.childNodes;
            }
            set
            {
                this.childNodes = value;
            }
        }

        #endregion
    }
}
