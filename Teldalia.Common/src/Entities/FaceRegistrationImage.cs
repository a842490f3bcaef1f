/*
 * Maps one row of the FaceRegistrationImages table onto an entity that loads from a data reader,
 * serializes and tracks edits. The row ties a FaceRegistration to a SharedFile and marks whether
 * the image is the default. Both foreign keys and the flag are nullable in the table but are held
 * as int and bool, so a database or caller null becomes 0 or false. The FaceRegistrations and
 * SharedFile properties fetch their entity from DataStore by key and cache it with a refresh time.
 * Key changes and ResetRelatedRefreshTimes set that time back to MinValue. All setters share one
 * sequence: editability check, equality skip, tracking, flags and PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Teldalia.Common.Data;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("FaceRegistrationImages")]
    public partial class FaceRegistrationImage : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable
    {
        public const string TypeName = "FaceRegistrationImage";

        /// <summary>
        /// Refresh times for the two cached related entities. MinValue is the starting value, and
        /// the key setters and ResetRelatedRefreshTimes restore it.
        /// </summary>
        private System.DateTime _FaceRegistrationsUpdatedTime = DateTime.MinValue;
        private System.DateTime _SharedFileUpdatedTime = DateTime.MinValue;

        #region Constructors & Deserialization Constructors
        public FaceRegistrationImage()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Nullable arguments collapse to 0 or false, so passing null for a key gives the same
        /// state as having no related row.
        /// </summary>
        public FaceRegistrationImage(int? __FaceRegistrationsID, int? __SharedFileID, bool? __DefaultImage)
        {
            CustomConstructor();
            _FaceRegistrationsID = __FaceRegistrationsID.GetValueOrDefault();
            _SharedFileID = __SharedFileID.GetValueOrDefault();
            _DefaultImage = __DefaultImage.GetValueOrDefault();
        }

        public FaceRegistrationImage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Missing entries leave the defaults. GetObjectData never writes zero keys or a false
            // DefaultImage, so restoring such a record yields 0 and false again.
            System.Collections.Generic.Dictionary<string, object> entries = new System.Collections.Generic.Dictionary<string, object>();
            foreach (System.Runtime.Serialization.SerializationEntry entry in info)
            {
                entries[entry.Name] = entry.Value;
            }
            // Each field converts in its own try, so a failed conversion affects only that field.
            try
            {
                if (entries.ContainsKey("FaceRegistrationImagesID"))
                {
                    _FaceRegistrationImagesID = (int)Convert.ChangeType(entries["FaceRegistrationImagesID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (entries.ContainsKey("FaceRegistrationsID"))
                {
                    _FaceRegistrationsID = (int)Convert.ChangeType(entries["FaceRegistrationsID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (entries.ContainsKey("SharedFileID"))
                {
                    _SharedFileID = (int)Convert.ChangeType(entries["SharedFileID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (entries.ContainsKey("DefaultImage"))
                {
                    _DefaultImage = (bool)Convert.ChangeType(entries["DefaultImage"], typeof(bool));
                }
            }
            catch { }

            // EntityChanged is set before RestoreCustomObjectData, so the custom restore runs with
            // the stored value. ResetChangeFlags then clears it, and it is read and set again, so
            // the object ends with the stored value and no field flags. It is read without a key
            // check; GetObjectData always writes it.
            this.EntityChanged = (bool)Convert.ChangeType(entries["EntityChanged"], typeof(bool));
            RestoreCustomObjectData(entries);
            ResetChangeFlags();
            this.EntityChanged = (bool)Convert.ChangeType(entries["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Writes fields to serialization info
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if (_FaceRegistrationImagesID != default(int))
            {
                info.AddValue("FaceRegistrationImagesID", _FaceRegistrationImagesID);
            }
            if (_FaceRegistrationsID != default(int))
            {
                info.AddValue("FaceRegistrationsID", _FaceRegistrationsID);
            }
            if (_SharedFileID != default(int))
            {
                info.AddValue("SharedFileID", _SharedFileID);
            }
            // false equals default(bool), so it is omitted just like zero keys.
            if (_DefaultImage != default(bool))
            {
                info.AddValue("DefaultImage", _DefaultImage);
            }

            info.AddValue("EntityChanged", this.EntityChanged);
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Fields are written directly, so loading sets no flags and fires no events. Each column
        /// has its own try, so a missing column keeps the prior value.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                // The identity key has no DBNull test; a failed cast leaves the current key.
                _FaceRegistrationImagesID = (int)dr["FaceRegistrationImagesID"];
            }
            catch { }
            try
            {
                // DBNull maps to 0, the value the key setter and the getter treat as no related
                // row.
                _FaceRegistrationsID = (dr["FaceRegistrationsID"] == System.DBNull.Value)?0:(int)dr["FaceRegistrationsID"];
            }
            catch { }
            try
            {
                _SharedFileID = (dr["SharedFileID"] == System.DBNull.Value)?0:(int)dr["SharedFileID"];
            }
            catch { }
            try
            {
                // Convert.ToBoolean accepts a bool and also numbers, so a non-zero integer loads
                // as true; DBNull gives false.
                _DefaultImage = (dr["DefaultImage"]==System.DBNull.Value) ? false : System.Convert.ToBoolean(dr["DefaultImage"]);
            }
            catch { }

            this.CustomLoadFromReader();
        }

        #endregion

        /// <summary>
        /// Both refresh times go back to MinValue, as in a new instance, before the custom hook
        /// runs.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _FaceRegistrationsUpdatedTime = DateTime.MinValue;
            _SharedFileUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        public override EntityType EntityType
        {
            get { return EntityType.FaceRegistrationImage; }
        }


        [DataColumn(
            ColIndex = 0,
            SqlDataType = System.Data.SqlDbType.Int,
            AllowNull = false,
            IsPrimaryKey = true,
            IsIdentity = true)]
        public int FaceRegistrationImagesID
        {
            get { return _FaceRegistrationImagesID; }
            set
            {
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                if (_FaceRegistrationImagesID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("FaceRegistrationImagesID", _FaceRegistrationImagesID, value);
                    }
                    EntityChanged = true;
                    _FaceRegistrationImagesID = value;
                    _FaceRegistrationImagesIDChanged = true;
                    OnPropertyChanged("FaceRegistrationImagesID");
                }
            }
        }
        private int _FaceRegistrationImagesID;
        private bool _FaceRegistrationImagesIDChanged;
        public bool FaceRegistrationImagesIDChanged()
        {
            return _FaceRegistrationImagesIDChanged;
        }

        /// <summary>
        /// Overrideable function to expose the Id of the object
        /// </summary>
        public override int ID
        {
            get
            {
                return _FaceRegistrationImagesID;
            }
            // Accepts a value only while the key is zero or negative. For example, 0 to 40 calls
            // OnIdChanged(40), but a later change from 40 to 41 throws. It writes the field
            // directly and does not itself check IsEditable, track the change or set
            // FaceRegistrationImagesIDChanged.
            set
            {
                if (_FaceRegistrationImagesID <= 0)
                {
                    _FaceRegistrationImagesID = value;
                    this.OnIdChanged(value);
                }
                else
                {
                    throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "FaceRegistrationImage", "attempt to change ID value");
                }
            }
        }

        [DataColumn(
            ColIndex = 1,
            SqlDataType = System.Data.SqlDbType.Int,
            AllowNull = true,
            ForeignType = typeof(FaceRegistration),
            OnUpdate=RelationActions.NoAction,
            OnDelete=RelationActions.NoAction)]
        public int FaceRegistrationsID
        {
            get { return _FaceRegistrationsID; }
            set
            {
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                if (_FaceRegistrationsID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("FaceRegistrationsID", _FaceRegistrationsID, value);
                    }
                    EntityChanged = true;
                    _FaceRegistrationsID = value;
                    _FaceRegistrationsIDChanged = true;
                    // Resetting the time restarts the getter's refresh check for the new key. Key
                    // 0 drops the cached FaceRegistration, because the getter never fetches for a
                    // non-positive key.
                    _FaceRegistrationsUpdatedTime = DateTime.MinValue;
                    if (value == 0) _FaceRegistrations = null;
                    OnPropertyChanged("FaceRegistrationsID");
                }
            }
        }
        private int _FaceRegistrationsID;
        private bool _FaceRegistrationsIDChanged;
        public bool FaceRegistrationsIDChanged()
        {
            return _FaceRegistrationsIDChanged;
        }

        /// <summary>
        /// This is a Foreign object that represents the
        /// concept that an FaceRegistrationImage instance
        /// is defined by zero or one FaceRegistrations.
        /// This code will automatically
        /// fetch the parent foreign object in the case
        /// that the object isn't loaded.
        /// </summary>
        [ForeignKey("FaceRegistrationsID", typeof(FaceRegistration))]
        public FaceRegistration FaceRegistrations
        {
            get
            {
                DateTime updatedTime = _FaceRegistrationsUpdatedTime;
                // Fetches only when there is a DataStore, the key is positive, and
                // CheckEntityChangedTime returns true. The time it writes back through ref is kept
                // for the next comparison; otherwise the cached object is returned as is.
                if (DataStore != null && _FaceRegistrationsID > 0 && CheckEntityChangedTime<FaceRegistration>(ref updatedTime))
                {
                    _FaceRegistrations = DataStore.FindEntityByID<FaceRegistration>(_FaceRegistrationsID);
                    _FaceRegistrationsUpdatedTime = updatedTime;
                }
                return _FaceRegistrations;
            }
            set
            {
                // A null object becomes key 0. The key setter runs first, resetting the time and
                // cache, and the given object is stored after it. If value.ID equals the current
                // key, the setter does nothing and only the cached object is replaced.
                FaceRegistrationsID = (value == null) ? 0 : value.ID;
                _FaceRegistrations = value;
            }
        }
        /// <summary>
        /// Not serialized, so a deserialized instance starts with no cached object and relies on
        /// the getter's fetch.
        /// </summary>
        [NonSerialized] private FaceRegistration _FaceRegistrations;

        [DataColumn(
            ColIndex = 2,
            SqlDataType = System.Data.SqlDbType.Int,
            AllowNull = true,
            ForeignType = typeof(SharedFile),
            OnUpdate=RelationActions.NoAction,
            OnDelete=RelationActions.NoAction)]
        public int SharedFileID
        {
            get { return _SharedFileID; }
            set
            {
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                if (_SharedFileID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SharedFileID", _SharedFileID, value);
                    }
                    EntityChanged = true;
                    _SharedFileID = value;
                    _SharedFileIDChanged = true;
                    // Same reset as for FaceRegistrationsID: the next SharedFile read restarts its
                    // check, and key 0 clears the cached file.
                    _SharedFileUpdatedTime = DateTime.MinValue;
                    if (value == 0) _SharedFile = null;
                    OnPropertyChanged("SharedFileID");
                }
            }
        }
        private int _SharedFileID;
        private bool _SharedFileIDChanged;
        public bool SharedFileIDChanged()
        {
            return _SharedFileIDChanged;
        }

        /// <summary>
        /// This is a Foreign object that represents the
        /// concept that an FaceRegistrationImage instance
        /// is defined by zero or one SharedFiles.
        /// This code will automatically
        /// fetch the parent foreign object in the case
        /// that the object isn't loaded.
        /// </summary>
        [ForeignKey("SharedFileID", typeof(SharedFile))]
        public SharedFile SharedFile
        {
            get
            {
                DateTime updatedTime = _SharedFileUpdatedTime;
                // Same three conditions as the FaceRegistrations getter, keyed by SharedFileID.
                if (DataStore != null && _SharedFileID > 0 && CheckEntityChangedTime<SharedFile>(ref updatedTime))
                {
                    _SharedFile = DataStore.FindEntityByID<SharedFile>(_SharedFileID);
                    _SharedFileUpdatedTime = updatedTime;
                }
                return _SharedFile;
            }
            set
            {
                // Null maps to key 0 and the key setter runs before the object is cached, so a
                // matching key only replaces the cached file.
                SharedFileID = (value == null) ? 0 : value.ID;
                _SharedFile = value;
            }
        }
        [NonSerialized] private SharedFile _SharedFile;

        [DataColumn(
            ColIndex = 3,
            SqlDataType = System.Data.SqlDbType.Bit,
            AllowNull = true)]
        public bool DefaultImage
        {
            get { return _DefaultImage; }
            set
            {
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                // Same setter sequence as the keys, with no related cache to reset.
                if (_DefaultImage != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DefaultImage", _DefaultImage, value);
                    }
                    EntityChanged = true;
                    _DefaultImage = value;
                    _DefaultImageChanged = true;
                    OnPropertyChanged("DefaultImage");
                }
            }
        }
        private bool _DefaultImage;
        private bool _DefaultImageChanged;
        public bool DefaultImageChanged()
        {
            return _DefaultImageChanged;
        }


        public FaceRegistrationImage Clone()
        {
            return (FaceRegistrationImage)base.Clone();
        }

        /// <summary>
        /// Clears the generated flags and EntityChanged first, then the custom flags.
        /// Deserialization relies on this to end with no field flags.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            _FaceRegistrationImagesIDChanged = false;
            _FaceRegistrationsIDChanged = false;
            _SharedFileIDChanged = false;
            _DefaultImageChanged = false;
        }

        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            FaceRegistrationImage entity = obj as FaceRegistrationImage;
            if (entity != null)
            {
                // Compares the key, both foreign keys and the flag, but not the cached related
                // objects. A null or other-typed argument returns false, and custom fields count
                // only when includeCustomFields is true.
                if (
                    FaceRegistrationImagesID == entity.FaceRegistrationImagesID &&
                    FaceRegistrationsID == entity.FaceRegistrationsID &&
                    SharedFileID == entity.SharedFileID &&
                    DefaultImage == entity.DefaultImage)
                {
                    if (!includeCustomFields) return true;
                    return (AreCustomFieldsEqual(obj));
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
    }
}
