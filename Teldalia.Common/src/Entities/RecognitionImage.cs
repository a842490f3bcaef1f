/*
 * Holds one row of the RecognitionImages table, which links a Recognition to a SavedFile through
 * two integer foreign keys under an identity key. Field values arrive from a constructor, from
 * LoadFromDataReader or from deserialization, and all three write the backing fields directly.
 * Only the property setters enforce IsEditable, record changes, set the per-field flags and
 * EntityChanged, and raise notifications. The Recognition and SavedFile properties load their
 * related entity from DataStore on demand and cache it with a refresh timestamp. Changing an ID or
 * calling ResetRelatedRefreshTimes clears that timestamp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Implementing ISerializable means GetObjectData and the SerializationInfo constructor fully
    /// decide what is written and read back.
    /// </summary>
    [Serializable()]
    [LogTable]
    [TableName("RecognitionImages")]
    public class RecognitionImage : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        /// <summary>
        /// Type Name used by the framework
        /// This field is auto-generated.
        /// </summary>
        public const string TypeName = "RecognitionImage";
        
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
        public RecognitionImage()
        {
            // Only the two ordinary constructors run this hook; the deserialization constructor
            // does not.
            CustomConstructor();
        }

		/// <summary>
		/// Creates the entity with its required fields
		/// </summary>
		/// <param name="__RecognitionID">Recognition ID</param>
		/// <param name="__SavedFileID">Saved file ID</param>
        public RecognitionImage(int __RecognitionID, int __SavedFileID)
        {
            CustomConstructor();
            // The backing fields are set directly, so a new instance starts with EntityChanged and
            // all per-field change flags false and raises no PropertyChanged events.
            _RecognitionID = __RecognitionID;
            _SavedFileID = __SavedFileID;
        }

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialization context</param>
        public RecognitionImage(SerializationInfo info, StreamingContext context)
        {
            // Entries are first gathered by name so that each field can be skipped when its entry
            // is absent, which happens because GetObjectData leaves out zero IDs.
            Dictionary<string, object> values = new Dictionary<string, object>();
            SerializationEntry entry;

            // copy serialization entries to dictionary
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext())
            {
                entry = enumerator.Current;
                values[entry.Name] = entry.Value;
            }

            // assign serialized fields

			// try to assign a field called RecognitionImageID
            try { if(values.ContainsKey("RecognitionImageID")) _RecognitionImageID = (int) Convert.ChangeType(values["RecognitionImageID"], typeof(int)); } catch { }

			// try to assign a field called RecognitionID
            try { if(values.ContainsKey("RecognitionID")) _RecognitionID = (int) Convert.ChangeType(values["RecognitionID"], typeof(int)); } catch { }

			// try to assign a field called SavedFileID
            try { if(values.ContainsKey("SavedFileID")) _SavedFileID = (int) Convert.ChangeType(values["SavedFileID"], typeof(int)); } catch { }

            // The custom restore hook receives the whole dictionary, including the ID entries
            // already read above.
            RestoreCustomObjectData(values);

            // reset change flags after deserialization
            ResetChangeFlags();
            // EntityChanged is read after ResetChangeFlags, because that call sets it to false.
            // This keeps the serialized dirty state while the per-field flags stay false. There is
            // no ContainsKey check here, so a stream without EntityChanged makes the dictionary
            // indexer throw KeyNotFoundException.
            EntityChanged = (bool) Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Serialize the object
        /// </summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">serialization context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Zero IDs are not written, and on reading the field keeps its default of 0, so the
            // round trip still matches. For example, an unsaved image with RecognitionImageID 0
            // writes only RecognitionID, SavedFileID and EntityChanged.
            if (_RecognitionImageID != 0) info.AddValue("RecognitionImageID", _RecognitionImageID);
            if (_RecognitionID != 0) info.AddValue("RecognitionID", _RecognitionID);
            if (_SavedFileID != 0) info.AddValue("SavedFileID", _SavedFileID);
            info.AddValue("EntityChanged", EntityChanged);
            // Custom data is added after the standard entries and is read back by
            // RestoreCustomObjectData.
            GetCustomObjectData(info, context);
        }

		#endregion

		#region TeldaliaBase Overrides

        /// <summary>
        /// Loads the entity from a Data Reader
        /// </summary>
        /// <param name="dr">data reader</param>
        public override void LoadFromDataReader(IDataReader dr)
        {
			// assigns RecognitionImageID
			try { _RecognitionImageID = (int) dr["RecognitionImageID"]; } catch {}
			
			// assigns RecognitionID
			try { _RecognitionID = (int) dr["RecognitionID"]; } catch {}
			
			// assigns SavedFileID
			try { _SavedFileID = (int) dr["SavedFileID"]; } catch {}
			

            // Each column above is unboxed straight to int. A missing column or a DBNull value
            // throws, and the empty catch leaves that field unchanged. No change flags are
            // touched, and the hook runs only after all three fields are assigned.
            CustomLoadFromReader();
        }

        /// <summary>
        /// Resets related entities refresh times
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            // DateTime.MinValue is the same value the ID setters store, so the next Recognition or
            // SavedFile access starts its check from the earliest time.
            _RecognitionUpdatedTime = DateTime.MinValue;
            _SavedFileUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// Unique ID of this object
        /// </summary>
        public override int ID
        {
            get { return _RecognitionImageID; }

            set 
            {
                // The ID can be assigned only while it is zero or negative. For example, 0 → 42
                // after an insert succeeds, but a later 42 → 43 throws. This path skips
                // IsEditable, change tracking and the per-field flag; it calls OnIdChanged
                // instead.
                if (_RecognitionImageID > 0)
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "RecognitionImage", "attempt to change ID value");
                _RecognitionImageID = value;
                OnIdChanged(value);
            }
        }

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        public new RecognitionImage Clone()
        {
            // This hides the base Clone with a typed wrapper so callers get a RecognitionImage
            // without casting.
            return (RecognitionImage)base.Clone();
        }
        
        /// <summary>
        /// Reset change flags on persisted properties
        /// </summary>
        public override void ResetChangeFlags()
        {
            // The generated per-field flags are cleared first, and then the custom hook runs.
            _ResetChangeFlags();

            ResetCustomChangeFlags();
        }

        // Reset change flags on persisted properties
        void _ResetChangeFlags()
        {
            // EntityChanged is cleared together with the three field flags.
            EntityChanged = false;
			_RecognitionImageIDChanged = false;
			_RecognitionIDChanged = false;
			_SavedFileIDChanged = false;
        }

		#endregion
        
        #region Public Properties

		/// <summary>
		/// This is the identity primary key at column index 0.
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey=true, IsIdentity=true)]
		public int RecognitionImageID
		{
		    get { return _RecognitionImageID; }
		    set
		    {
                // The steps run in this order: edit guard, no-op when the value is equal, record
                // the old and new values before overwriting, set the flags, and notify last so
                // handlers read the new value.
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
		        if(_RecognitionImageID != value)
		        {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("RecognitionImageID", _RecognitionImageID, value);

		            EntityChanged = true;
		            _RecognitionImageID = value;
		            _RecognitionImageIDChanged = true;
					OnPropertyChanged("RecognitionImageID");
		        }
		    }
		}
		/// <summary>
		/// The setter sets this flag, and only ResetChangeFlags clears it. Constructors,
		/// LoadFromDataReader and the ID setter leave it alone.
		/// </summary>
		bool _RecognitionImageIDChanged = false;

		public bool RecognitionImageIDChanged() { return _RecognitionImageIDChanged; }

		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Recognition), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int RecognitionID
		{
		    get { return _RecognitionID; }
		    set
		    {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_RecognitionID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("RecognitionID", _RecognitionID, value);

                    EntityChanged = true;
                    _RecognitionID = value;
                    _RecognitionIDChanged = true;
					// The timestamp is reset so the getter re-checks for the new ID. A value of 0
					// also drops the cached object. For a non-zero ID the old object stays cached
					// until the getter reloads it.
					_RecognitionUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Recognition = null;
                    OnPropertyChanged("RecognitionID");
                }
            }
		}
		bool _RecognitionIDChanged = false;

		public bool RecognitionIDChanged() { return _RecognitionIDChanged; }


        /// <summary>
        /// This is the time of the last successful load of _Recognition, or MinValue when it has
        /// never been loaded or has been invalidated.
        /// </summary>
        DateTime _RecognitionUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// The cached object is never part of the serialized data. After deserialization it is null
        /// until the getter loads it.
        /// </summary>
        [NonSerialized()]
		Recognition _Recognition;

        [ForeignKey("RecognitionID", typeof(Recognition))]
		public Recognition Recognition
		{
		    get
		    {
                DateTime currentCheckTime = _RecognitionUpdatedTime;
                // A reload needs a DataStore, a positive ID, and CheckEntityChangedTime returning
                // true. That call may advance currentCheckTime, which is stored only after a
                // reload. Otherwise the cached value is returned, and it may be null.
                if (DataStore != null && _RecognitionID > 0 && this.CheckEntityChangedTime<Recognition>(ref currentCheckTime))
                {
                    _Recognition = DataStore.FindEntityByID<Recognition>(_RecognitionID);
                    _RecognitionUpdatedTime = currentCheckTime;
                }
		        return _Recognition;
		    }
		    set 
            { 
                // The object is stored before RecognitionID is set, so a non-editable entity
                // throws with _Recognition already replaced. Null maps to ID 0, and if value.ID
                // equals the current ID the RecognitionID setter changes nothing, so no flags are
                // set and the timestamp is not reset.
                _Recognition = value;
                RecognitionID = value == null ? 0 : value.ID; 
            }
		}

		/// <summary>
		/// This is a required foreign key to SavedFile; deleting the SavedFile cascades to this
		/// row.
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(SavedFile), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int SavedFileID
		{
		    get { return _SavedFileID; }
		    set
		    {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_SavedFileID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SavedFileID", _SavedFileID, value);

                    EntityChanged = true;
                    _SavedFileID = value;
                    _SavedFileIDChanged = true;
					// This works the same as RecognitionID: the refresh timestamp is cleared, and
					// the cache is emptied for ID 0.
					_SavedFileUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _SavedFile = null;
                    OnPropertyChanged("SavedFileID");
                }
            }
		}
		bool _SavedFileIDChanged = false;

		public bool SavedFileIDChanged() { return _SavedFileIDChanged; }


        DateTime _SavedFileUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
		SavedFile _SavedFile;

        [ForeignKey("SavedFileID", typeof(SavedFile))]
		public SavedFile SavedFile
		{
		    get
		    {
                DateTime currentCheckTime = _SavedFileUpdatedTime;
                // This uses the same lazy-load and cache rule as the Recognition getter.
                if (DataStore != null && _SavedFileID > 0 && this.CheckEntityChangedTime<SavedFile>(ref currentCheckTime))
                {
                    _SavedFile = DataStore.FindEntityByID<SavedFile>(_SavedFileID);
                    _SavedFileUpdatedTime = currentCheckTime;
                }
		        return _SavedFile;
		    }
		    set 
            { 
                _SavedFile = value;
                // Setting through SavedFileID applies the edit guard, change tracking and flags;
                // null becomes 0.
                SavedFileID = value == null ? 0 : value.ID; 
            }
		}

        #endregion

        #region Instance Variables

		/// <summary>
		/// These backing fields are written directly by the constructors, LoadFromDataReader,
		/// deserialization and ID.
		/// </summary>
		int _RecognitionImageID;

		int _RecognitionID;

		int _SavedFileID;

        #endregion

        /// <summary>
        /// This compares the three IDs only; cached related objects are ignored. A null argument or
        /// an object of another type returns false. Custom fields are compared only when the IDs
        /// match and includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            RecognitionImage other = obj as RecognitionImage;
            if (other != null)
            {
                if (RecognitionImageID == other.RecognitionImageID && RecognitionID == other.RecognitionID && SavedFileID == other.SavedFileID)
                {
                    if (!includeCustomFields)
                        return true;
                    else
                        return AreCustomFieldsEqual(obj);
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Gets the type (class name) of this entity
        /// </summary>
        public override EntityType EntityType
        {
            // This always reports the RecognitionImage value, whatever the instance state.
            get { return Teldalia.Common.Entities.EntityType.RecognitionImage; }
        }
    }
}
