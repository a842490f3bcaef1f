/*
 * Represents one row of the ActionsTaken table: an ID, the resource ID of its localized name, a
 * deleted flag and an ActionTakenType. It loads from a data reader, writes itself to
 * SerializationInfo and restores itself in a deserialization constructor. Each setter flips a
 * per-field Changed flag and EntityChanged, and ResetChangeFlags clears them. Restored values must
 * be in place before ResetChangeFlags runs, and EntityChanged is applied last. The related
 * Resource and the localized name text are fetched on demand through DataStore and cached in
 * fields.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;


using Teldalia.Common;
using Teldalia.Common.Data;

using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;



namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Entity whose four DataColumn properties map to ActionsTaken columns 0 to 3.
    /// </summary>
    [Serializable]
    [TableName("ActionsTaken")]
    public class ActionTaken : TeldaliaBase, IEditableResource, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "ActionTaken";

        /// <summary>
        /// Not serialized, so after deserialization this is null until the Resource getter reloads
        /// it.
        /// </summary>
        [NonSerialized]
        Resource _Resource;
        
        /// <summary>
        /// Puts the Resource timestamp back to its initial value before the base class resets its
        /// own timestamps.
        /// </summary>
        protected override void ResetCustomRelatedRefreshTimes()
        {
            _ResourceUpdatedTime = DateTime.MinValue;
            base.ResetCustomRelatedRefreshTimes();
        }

        [ForeignKey("ActionTakenNameResID", typeof(Resource))]
        public Resource Resource
        {
            get
            {
                DateTime updatedTime = this._ResourceUpdatedTime;
                // Reloads the resource only when there is a data store, the foreign key is
                // positive and the Resource cache reports a change since updatedTime; otherwise
                // the cached _Resource is returned, which may be null.
                if ((DataStore != null) && (_ActionTakenNameResID > 0) && (CheckEntityChangedTime<Resource>(ref updatedTime)))
                {
                    _Resource = DataStore.FindEntityByID<Resource>(_ActionTakenNameResID);
                    // CheckEntityChangedTime takes updatedTime by ref, so the value stored here is
                    // the one it wrote back, not the old timestamp.
                    _ResourceUpdatedTime = updatedTime;
                }
                return _Resource;
            }
            // Replaces the cache only; ActionTakenNameResID and the timestamp are untouched, so a
            // later read may overwrite this value when the change check succeeds.
            set { this._Resource = value; }
        }

        public override EntityType EntityType
        {
            get { return EntityType.ActionTaken; }
        }

        [NonSerialized]
        DateTime _ResourceUpdatedTime = DateTime.MinValue;

        #region Constructors
        /// <summary>
        /// Fields stay at their defaults: ID 0, name resource 0, not deleted, enum value zero.
        /// </summary>
        public ActionTaken()
            : base()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Fields are assigned directly, not through the setters, so no Changed flags,
        /// EntityChanged or notifications result.
        /// </summary>
        public ActionTaken(int __ActionTakenID, int __ActionTakenNameResID, ActionTakenType? __TakenType) :
            base()
        {
            CustomConstructor();

            this._ActionTakenID = __ActionTakenID;
            this._ActionTakenNameResID = __ActionTakenNameResID;
            // A null type becomes the enum value zero.
            this._TakenType = __TakenType.GetValueOrDefault();
        }

        public ActionTaken(SerializationInfo info, StreamingContext context)
        {
            // Copies every serialized entry into a dictionary keyed by name, so each field can be
            // looked up whether or not it was written.
            Dictionary<string, object> values = new Dictionary<string, object>();

            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext()) {
                SerializationEntry entry = enumerator.Current;
                values[entry.Name] = entry.Value;
            }
            // Each field is restored in its own try block, so a missing key or a failed conversion
            // leaves just that field at its default. GetObjectData omits zero IDs and a false
            // IsDeleted, which is why an absent key means zero or false.
            try {
                if (values.ContainsKey("ActionTakenID")) {
                    _ActionTakenID = (int)Convert.ChangeType(values["ActionTakenID"], typeof(int));
                }
            }
            catch {
            }
            try {
                if (values.ContainsKey("ActionTakenNameResID")) {
                    _ActionTakenNameResID = (int)Convert.ChangeType(values["ActionTakenNameResID"], typeof(int));
                }
            }
            catch {
            }
            try {
                if (values.ContainsKey("IsDeleted")) {
                    _IsDeleted = (bool)Convert.ChangeType(values["IsDeleted"], typeof(bool));
                }
            }
            catch {
            }
            try {
                if (values.ContainsKey("TakenType")) {
                    _TakenType = (ActionTakenType)Convert.ChangeType(values["TakenType"], typeof(ActionTakenType));
                }
            }
            catch {
            }
            // Receives the whole dictionary, including entries the fields above did not use.
            RestoreCustomObjectData(values);

            // Runs after the restore so that the values restored above do not count as edits: the
            // per-field Changed flags and EntityChanged are all cleared, so EntityChanged is read
            // after it.
            ResetChangeFlags();
            // Unlike the fields above, this read has no guard; it relies on GetObjectData always
            // writing the EntityChanged entry.
            this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }
        #endregion

        #region Overriden ISerializable interface implementation
        /// <summary>
        /// Declared with new, but because the class lists ISerializable itself, interface calls
        /// from a formatter reach this method. Example: an entity with ID 0 that is not deleted
        /// writes only TakenType, EntityChanged and the custom data.
        /// </summary>
        public new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_ActionTakenID != 0) {
                info.AddValue("ActionTakenID", _ActionTakenID);
            }
            if (_ActionTakenNameResID != 0) {
                info.AddValue("ActionTakenNameResID", _ActionTakenNameResID);
            }
            if (_IsDeleted) {
                info.AddValue("IsDeleted", _IsDeleted);
            }
            info.AddValue("TakenType", _TakenType);
            info.AddValue("EntityChanged", this.EntityChanged);
            GetCustomObjectData(info, context);
        }
        #endregion

        #region Overridden IPersistable members
        /// <summary>
        /// Each column is read in its own try block, so a missing column or a value of another type
        /// leaves the field unchanged. The direct casts need the value boxed as an int. Fields are
        /// set directly, so no change flags are set.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try {
                this._ActionTakenID = (int)dr["ActionTakenID"];
            }
            catch {
            }
            try {
                this._ActionTakenNameResID = (int)dr["ActionTakenNameResID"];
            }
            catch {
            }
            try {
                // A DBNull in IsDeleted reads as false.
                this._IsDeleted = ((dr["IsDeleted"] != DBNull.Value) && (Convert.ToBoolean(dr["IsDeleted"])));
            }
            catch {
            }
            try {
                this._TakenType = (dr["TakenType"] == DBNull.Value ? ActionTakenType.Undefined : (ActionTakenType)dr["TakenType"]);
            }
            catch {
            }
            CustomLoadFromReader();
        }
        #endregion

        /// <summary>
        /// Routes to the custom reset, which in turn calls the base reset.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            this.ResetCustomRelatedRefreshTimes();
        }

#region Properties
        /// <summary>
        /// Maps the generic ID onto ActionTakenID.
        /// </summary>
        public override int ID
        {
            get {
                return _ActionTakenID;
            }
            set {
                // The ID can be assigned only while it is zero or negative. Example: a new entity
                // with ID 0 accepts 42, but a later attempt to set 43 throws. This path bypasses
                // the ActionTakenID setter, so it sets no Changed flag.
                if (_ActionTakenID <= 0) {
                    _ActionTakenID = value;
                    OnIdChanged(value);
                    return;
                }
                throw new InvalidRequestException(SeverityLevel.Critical,
                    LoggingLevel.Production,
                    "ActionTaken",
                    "attempt to change ID value");
            }
        }
#endregion

        #region Public update tracking functions
        /// <summary>
        /// Casts the base clone, so the base Clone must produce an ActionTaken.
        /// </summary>
        public new ActionTaken Clone()
        {
            return (ActionTaken)base.Clone();
        }

        public override void ResetChangeFlags()
        {
            // Clears the column flags first, then the flags kept for custom data.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            this._ActionTakenIDChanged = false;
            this._ActionTakenNameResIDChanged = false;
            this._IsDeletedChanged = false;
            this._TakenTypeChanged = false;
        }

#endregion

        /// <summary>
        /// Column position used by the DataColumn attribute below.
        /// </summary>
        private const int _ActionTakenIDColIndex = 0;
        private int _ActionTakenID;
        private bool _ActionTakenIDChanged = false;
        [SoftwareIdentity(100000)]
        [DataColumn(ColIndex = _ActionTakenIDColIndex, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true )]
        public int ActionTakenID
        {
            get { return this._ActionTakenID; }
            set {
                // Throws even when the new value equals the current one, because this check comes
                // before the comparison.
                if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

               if (this._ActionTakenID != value) {
                   if (this.IsTrackingFieldChanges) {
                       // Records the old and new values before the field is overwritten.
                       TrackFieldValueChange("ActionTakenID", _ActionTakenID, value);
                   }
                   this.EntityChanged = true;
                   this._ActionTakenID = value;
                   this._ActionTakenIDChanged = true;
                   this.OnPropertyChanged("ActionTakenID");
               }
            }
        }
        /// <summary>
        /// Stays true after a value is set back to its original, until ResetChangeFlags runs.
        /// </summary>
        public bool ActionTakenIDChanged()
        {
            return this._ActionTakenIDChanged;
        }
        private const int _ActionTakenNameResIDColIndex = 1;
        private int _ActionTakenNameResID;
        private bool _ActionTakenNameResIDChanged = false;
        [DataColumn(ColIndex = _ActionTakenNameResIDColIndex, SqlDataType = SqlDbType.Int, AllowNull = false )]
        public int ActionTakenNameResID
        {
            get { return this._ActionTakenNameResID; }
            set {
                if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

               if (this._ActionTakenNameResID != value) {
                   if (this.IsTrackingFieldChanges) {
                       TrackFieldValueChange("ActionTakenNameResID", _ActionTakenNameResID, value);
                   }
                   this.EntityChanged = true;
                   this._ActionTakenNameResID = value;
                   // Clears the cached name so that the next read of ActionTakenName fetches the
                   // text for the new ID. The cached Resource is not cleared here.
                   this._ActionTakenName = string.Empty;
                   this._ActionTakenNameResIDChanged = true;
                   this.OnPropertyChanged("ActionTakenNameResID");
               }
            }
        }
        public bool ActionTakenNameResIDChanged()
        {
            return this._ActionTakenNameResIDChanged;
        }

        string _ActionTakenName = string.Empty;
        [LocalizedResource]
        public string ActionTakenName
        {
            get {
                // An empty string doubles as the "not loaded" marker, so a lookup that returns an
                // empty string is tried again on every read. The cache is cleared when
                // ActionTakenNameResID changes.
                if (_ActionTakenName == string.Empty) {
                    _ActionTakenName = Utilities.GetLocalizedResourceText(DataStore, this._ActionTakenNameResID);
                }
                return _ActionTakenName;
            }
        }

        private const int _IsDeletedColIndex = 2;
        private bool _IsDeleted;
        private bool _IsDeletedChanged = false;
        /// <summary>
        /// Declares false as the default for the column.
        /// </summary>
        [DefaultValue(typeof(Boolean), "false")]
        [DataColumn( ColIndex = _IsDeletedColIndex, SqlDataType = SqlDbType.Bit, AllowNull = false )]
        public bool IsDeleted
        {
            get { return this._IsDeleted; }
            set {
                if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

               if (this._IsDeleted != value) {
                   if (this.IsTrackingFieldChanges) {
                       TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                   }
                   this.EntityChanged = true;
                   this._IsDeleted = value;
                   this._IsDeletedChanged = true;
                   this.OnPropertyChanged("IsDeleted");
               }
            }
        }
        public bool IsDeletedChanged()
        {
            return this._IsDeletedChanged;
        }

        private const int _TakenTypeColIndex = 3;
        private ActionTakenType _TakenType;
        private bool _TakenTypeChanged = false;
        /// <summary>
        /// The column allows null; LoadFromDataReader maps DBNull to ActionTakenType.Undefined.
        /// </summary>
        [DataColumn(ColIndex = _TakenTypeColIndex, SqlDataType = SqlDbType.Int, AllowNull = true )]
        public ActionTakenType TakenType
        {
            get { return this._TakenType; }
            set {
                if (!this.IsEditable) throw new InvalidOperationException("Can't edit item.");

               if (this._TakenType != value) {
                   if (this.IsTrackingFieldChanges) {
                       TrackFieldValueChange("TakenType", _TakenType, value);
                   }
                   this.EntityChanged = true;
                   this._TakenType = value;
                   this._TakenTypeChanged = true;
                   this.OnPropertyChanged("TakenType");
               }
            }
        }
        public bool TakenTypeChanged()
        {
            return this._TakenTypeChanged;
        }



        /// <summary>
        /// Returns false for null or for a non-ActionTaken object. Otherwise it compares the four
        /// column values and checks custom fields only when includeCustomFields is true. Example:
        /// two entities that differ only in custom data are equal when the flag is false.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            ActionTaken other = obj as ActionTaken;
            if (other != null) {
                if ((this.ActionTakenID == other.ActionTakenID) && (this.ActionTakenNameResID == other.ActionTakenNameResID) && (this.IsDeleted == other.IsDeleted) && (this.TakenType == other.TakenType))
                {
                    if (!includeCustomFields) {
                        return true;
                    }
                    return AreCustomFieldsEqual(obj);
                }
                return false;
            }
            return false;
        }
    }
}
