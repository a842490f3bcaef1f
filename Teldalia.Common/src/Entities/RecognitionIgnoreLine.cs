/*
 * Holds one row of the RecognitionIgnoreLines table: an optional link to a RecognitionAreaLine
 * plus four x/y integer pairs. Values arrive through LoadFromDataReader, the nullable-argument
 * constructor, the property setters, or the deserializing constructor, and GetObjectData writes
 * them back out for that constructor to read. Each setter checks IsEditable, reports the old and
 * new value to the change tracker, and sets EntityChanged, its own change flag and
 * PropertyChanged; ResetChangeFlags clears these flags again. The RecognitionAreaLine property
 * fetches the linked line from DataStore and caches it with a refresh time, which the link-ID
 * setter and ResetRelatedRefreshTimes set back to DateTime.MinValue so the next read queries the
 * store again.
 */
namespace Teldalia.Common.Entities
{
    #region Using Directives
    
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Xml.Serialization;
    using Teldalia.Common.Exceptions;
    using Teldalia.Common.Data;
    using Teldalia.Common.Generic;
    using System.Runtime.Serialization;
    #endregion

    [Serializable()]
    [TableName("RecognitionIgnoreLines")]
    public partial class RecognitionIgnoreLine : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        #region Constructors
        /// <summary>
        /// Leaves every field at its default: both IDs and all eight coordinates at 0, the cached
        /// area line null, and its refresh time at DateTime.MinValue; no change flag or
        /// EntityChanged is set.
        /// </summary>
        public RecognitionIgnoreLine()
        {
            // Both ordinary constructors call this hook before anything else; the deserializing
            // constructor does not call it.
            CustomConstructor();
        }
        
        /// <summary>
        /// A null argument is stored as 0. The backing fields are set directly, so nothing is
        /// tracked, no change flags are raised and IsEditable is not checked.
        /// </summary>
        public RecognitionIgnoreLine(int? __RecognitionAreaLineID, int? __Position1x, 
						int? __Position1y, 
						int? __Position2x, 
						int? __Position2y, 
						int? __Position3x, 
						int? __Position3y, 
						int? __Position4x, 
						int? __Position4y)
        {
            // The hook runs first, so whatever it leaves in the fields below is then replaced by
            // the arguments.
            CustomConstructor();
            // Example: passing null for the link and 5 for Position1x gives a
            // RecognitionAreaLineID of 0 and a Position1x of 5. No record ID parameter exists, so
            // RecognitionIgnoreLineID stays 0 until assigned.
            _RecognitionAreaLineID = (__RecognitionAreaLineID.HasValue ? __RecognitionAreaLineID.Value : default(int));
			// The arguments come in x, y order for point 1, then points 2, 3 and 4, the same order
			// as the ColIndex values 2 to 9.
			_Position1x = (__Position1x.HasValue ? __Position1x.Value : default(int));
			_Position1y = (__Position1y.HasValue ? __Position1y.Value : default(int));
			_Position2x = (__Position2x.HasValue ? __Position2x.Value : default(int));
			_Position2y = (__Position2y.HasValue ? __Position2y.Value : default(int));
			_Position3x = (__Position3x.HasValue ? __Position3x.Value : default(int));
			_Position3y = (__Position3y.HasValue ? __Position3y.Value : default(int));
			_Position4x = (__Position4x.HasValue ? __Position4x.Value : default(int));
			_Position4y = (__Position4y.HasValue ? __Position4y.Value : default(int));
        }
        
        #endregion
       
        #region Public Fields
        /// <summary>
        /// Holds the same text that the ID setter passes, as a literal, to its exception.
        /// </summary>
        public const string TypeName = "RecognitionIgnoreLine";
        #endregion

        #region Private Fields
        /// <summary>
        /// Primary key value; while it is 0 or negative the ID setter still accepts a new value,
        /// and once it is positive that setter refuses every change.
        /// </summary>
        private int _RecognitionIgnoreLineID;
        /// <summary>
        /// Each Changed flag is set only by its property setter when the value really differs, and
        /// is cleared only by _ResetChangeFlags; constructors and LoadFromDataReader leave the
        /// flags alone.
        /// </summary>
        private bool _RecognitionIgnoreLineIDChanged;
        /// <summary>
        /// Link to the owning RecognitionAreaLine; 0 means no link, which is also what a NULL
        /// column or a null constructor argument becomes.
        /// </summary>
        private int _RecognitionAreaLineID;
        private bool _RecognitionAreaLineIDChanged;
        /// <summary>
        /// GetObjectData never writes this reference, so a deserialized copy starts with no cached
        /// line and a MinValue refresh time, and the next read may fetch it again.
        /// </summary>
        [NonSerialized()]
        private RecognitionAreaLine _RecognitionAreaLine;
        /// <summary>
        /// DateTime.MinValue forces the next read of RecognitionAreaLine to consult the data store.
        /// </summary>
        private DateTime _RecognitionAreaLineUpdatedTime = DateTime.MinValue;
		/// <summary>
		/// The eight coordinates are plain ints with no range check; a NULL from the database and
		/// an omitted constructor argument both become 0.
		/// </summary>
		private int _Position1x;
        private bool _Position1xChanged;
        
		private int _Position1y;
        private bool _Position1yChanged;
        
		private int _Position2x;
        private bool _Position2xChanged;
        
		private int _Position2y;
        private bool _Position2yChanged;
        
		private int _Position3x;
        private bool _Position3xChanged;
        
		private int _Position3y;
        private bool _Position3yChanged;
        
		private int _Position4x;
        private bool _Position4xChanged;
        
		private int _Position4y;
        private bool _Position4yChanged;
        #endregion
 
        #region Implementation of ISerializable
        /// <summary>
        /// Initializes a new instance of the RecognitionIgnoreLine class.
        /// </summary>
        /// <param name="info">SerializationInfo.</param>
        /// <param name="context">StreamingContext.</param>
        public RecognitionIgnoreLine(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Entries are gathered by name first, so any field that was left out of the stream
            // keeps its default.
            Dictionary<String, object> _serializedMembers = new Dictionary<String, object>();
            // The enumerator visits every entry, including EntityChanged and any entries added by
            // GetCustomObjectData.
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;
                // Uses the indexer rather than Add, so a repeated name overwrites the earlier
                // entry instead of throwing.
                _serializedMembers[entry.Name] = entry.Value;
            }

            // A separate try for each field means one value that fails to convert leaves only that
            // field at its default.
            try 
            {
                // The key check matters because GetObjectData leaves out zero values; an absent
                // key therefore correctly means 0.
                if (_serializedMembers.ContainsKey("RecognitionIgnoreLineID"))
                {
                    // Convert.ChangeType also accepts a boxed value of another numeric type, such
                    // as a long; a value outside the int range throws OverflowException, which the
                    // empty catch swallows, leaving the field at 0.
                    _RecognitionIgnoreLineID = (int)Convert.ChangeType(_serializedMembers["RecognitionIgnoreLineID"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("RecognitionAreaLineID"))
                {
                    // Same rules as the record ID: an absent or unconvertible entry leaves the
                    // link at 0.
                    _RecognitionAreaLineID = (int)Convert.ChangeType(_serializedMembers["RecognitionAreaLineID"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("Position1x"))
                {
                    // Every coordinate below is restored with the same guarded pattern, each one
                    // independent of the others.
                    _Position1x = (int)Convert.ChangeType(_serializedMembers["Position1x"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("Position1y"))
                {
                    _Position1y = (int)Convert.ChangeType(_serializedMembers["Position1y"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("Position2x"))
                {
                    _Position2x = (int)Convert.ChangeType(_serializedMembers["Position2x"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("Position2y"))
                {
                    _Position2y = (int)Convert.ChangeType(_serializedMembers["Position2y"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("Position3x"))
                {
                    _Position3x = (int)Convert.ChangeType(_serializedMembers["Position3x"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("Position3y"))
                {
                    _Position3y = (int)Convert.ChangeType(_serializedMembers["Position3y"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("Position4x"))
                {
                    _Position4x = (int)Convert.ChangeType(_serializedMembers["Position4x"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("Position4y"))
                {
                    _Position4y = (int)Convert.ChangeType(_serializedMembers["Position4y"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }

            // Read without a key check; a stream that lacks EntityChanged throws and the object is
            // not created.
            bool entityChanged = (bool)Convert.ChangeType(_serializedMembers["EntityChanged"], typeof(bool));
            // EntityChanged already holds the stored value when RestoreCustomObjectData runs.
            EntityChanged = entityChanged;
            // The hook receives the whole dictionary, including the entries already used for the
            // generated fields above.
            RestoreCustomObjectData(_serializedMembers);
            // Clears the change flags, then the restored EntityChanged is applied again.
            ResetChangeFlags();
            EntityChanged = entityChanged;
        }

        /// <summary>
        /// Populates a SerializationInfo with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The SerializationInfo to populate with data.</param>
        /// <param name="context">The destination for this serialization.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only a value of exactly 0 is skipped; a negative, not-yet-saved ID is still written.
            if (_RecognitionIgnoreLineID != default(int))
            {
                info.AddValue("RecognitionIgnoreLineID", _RecognitionIgnoreLineID);
            }

            // A link of 0 is not written, and reading restores it as 0 through the key check in
            // the deserializing constructor.
            if (_RecognitionAreaLineID != default(int))
            {
                info.AddValue("RecognitionAreaLineID", _RecognitionAreaLineID);
            }

            // A coordinate of 0 is not written. On reading it back the field defaults to 0, so a
            // corner at 0 still round-trips.
            if (_Position1x != default(int))
            {
                info.AddValue("Position1x", _Position1x);
            }

            if (_Position1y != default(int))
            {
                info.AddValue("Position1y", _Position1y);
            }

            if (_Position2x != default(int))
            {
                info.AddValue("Position2x", _Position2x);
            }

            if (_Position2y != default(int))
            {
                info.AddValue("Position2y", _Position2y);
            }

            if (_Position3x != default(int))
            {
                info.AddValue("Position3x", _Position3x);
            }

            if (_Position3y != default(int))
            {
                info.AddValue("Position3y", _Position3y);
            }

            // Example: a line whose corners are (0,0), (10,0), (10,5) and (0,5) writes only
            // Position2x, Position2y, Position3x, Position3y and Position4y.
            if (_Position4x != default(int))
            {
                info.AddValue("Position4x", _Position4x);
            }

            if (_Position4y != default(int))
            {
                info.AddValue("Position4y", _Position4y);
            }


            // Written unconditionally, because the deserializing constructor reads this key
            // without checking that it exists.
            info.AddValue("EntityChanged", EntityChanged);
            // Custom entries are added after the generated ones; SerializationInfo.AddValue throws
            // on a duplicate name, so custom data must not reuse any of these keys.
            GetCustomObjectData(info, context);
            
         
        }
        #endregion
        
        #region TeldaliaBase Methods
        public override EntityType EntityType
        {
            // Always reports the RecognitionIgnoreLine member of EntityType, whatever the field
            // values.
            get { return EntityType.RecognitionIgnoreLine; }
        }

        /// <summary>
        /// Each column is read separately, so a missing column or a wrong type keeps the current
        /// value and the other columns still load.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            // The record ID is cast with no DBNull test, so a NULL there throws
            // InvalidCastException, which is swallowed and the previous value kept.
            try 
            {
                _RecognitionIgnoreLineID = (int)dr["RecognitionIgnoreLineID"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                // A NULL link or coordinate loads as 0, so a NULL in the database is
                // indistinguishable from a stored 0.
                _RecognitionAreaLineID = (dr["RecognitionAreaLineID"] == DBNull.Value) ? new int() : (int)dr["RecognitionAreaLineID"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                // The unboxing cast needs an int exactly; a column that comes back as another
                // type, such as a long, throws and keeps the current value.
                _Position1x = (dr["Position1x"] == DBNull.Value) ? new int() : (int)dr["Position1x"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                _Position1y = (dr["Position1y"] == DBNull.Value) ? new int() : (int)dr["Position1y"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                _Position2x = (dr["Position2x"] == DBNull.Value) ? new int() : (int)dr["Position2x"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                _Position2y = (dr["Position2y"] == DBNull.Value) ? new int() : (int)dr["Position2y"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                _Position3x = (dr["Position3x"] == DBNull.Value) ? new int() : (int)dr["Position3x"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                _Position3y = (dr["Position3y"] == DBNull.Value) ? new int() : (int)dr["Position3y"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                _Position4x = (dr["Position4x"] == DBNull.Value) ? new int() : (int)dr["Position4x"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                _Position4y = (dr["Position4y"] == DBNull.Value) ? new int() : (int)dr["Position4y"];
            }
            catch (Exception)
            {
            }

            // Runs after every generated column has been read, whether or not those reads
            // succeeded; the reader itself is not passed to the hook. Change flags are not touched
            // by loading.
            CustomLoadFromReader();
        }
       
        /// <summary>
        /// Only the refresh time is reset, not the cached object, so with no DataStore the old line
        /// is still returned.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _RecognitionAreaLineUpdatedTime = DateTime.MinValue;
            // Lets the partial class reset refresh times of its own relations after the generated
            // one.
            ResetCustomRelatedRefreshTimes();
        }
        
        /// <summary>
        /// The ID can be assigned only while it is 0 or negative. Once it is positive, any
        /// assignment throws, even one that repeats the same value.
        /// </summary>
        public override int ID 
        { 
            // Reads the same backing field as the RecognitionIgnoreLineID property.
            get { return _RecognitionIgnoreLineID; }
            set
            {
                // Skips IsEditable, change tracking and the per-field flag; only OnIdChanged is
                // called.
                if (_RecognitionIgnoreLineID <= 0)
                {
                    // Example: a new line with ID 0 or -1 can be given 42; after that, setting 42
                    // or any other value throws.
                    _RecognitionIgnoreLineID = value;
                    // Receives the new value; EntityChanged and the per-field flag are not set
                    // here.
                    OnIdChanged(value);
                }
                else
                {
                    // Thrown with SeverityLevel.Critical and LoggingLevel.Production, naming this
                    // entity type.
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, 
                        "RecognitionIgnoreLine", "attempt to change ID value");
                }
            }
        }
        
        /// <summary>
        /// Only narrows the return type of the base Clone; all the copying is done in TeldaliaBase.
        /// </summary>
        public RecognitionIgnoreLine Clone()
        {
            return (RecognitionIgnoreLine)base.Clone();
        }
        
        /// <summary>
        /// Clears the generated flags first, then lets the partial class clear any of its own.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        
        #endregion

        #region Generated Public Methods

        /// <summary>
        /// Clears EntityChanged and all ten per-field flags; field values and cached references are
        /// left as they are.
        /// </summary>
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _RecognitionIgnoreLineIDChanged = false;
			_RecognitionAreaLineIDChanged = false;
			_Position1xChanged = false;
			_Position1yChanged = false;
			_Position2xChanged = false;
			_Position2yChanged = false;
			_Position3xChanged = false;
			_Position3yChanged = false;
			_Position4xChanged = false;
			_Position4yChanged = false;
        }
        #endregion
        
        #region Generated Public Properties
        /// <summary>
        /// The unique database record ID used to distinguish this record from
        /// all other records. 
        /// </summary>
        [DataColumn(
            ColIndex            = 0, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = false, 
            IsPrimaryKey        = true, 
            IsIdentity          = true)]
        public int RecognitionIgnoreLineID 
        { 
            // Gets and sets the same field as ID, but this setter has no lock on positive values:
            // while IsEditable is true, a saved ID can be changed here.
            get { return _RecognitionIgnoreLineID; }
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                if (_RecognitionIgnoreLineID != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       TrackFieldValueChange("RecognitionIgnoreLineID", _RecognitionIgnoreLineID, value);
                    }
                    
            		EntityChanged = true;
            		
    				_RecognitionIgnoreLineID = value;
    				_RecognitionIgnoreLineIDChanged = true;
                    // Raised last, after the field and its flag are updated, so a handler reading
                    // the property sees the new value.
                    OnPropertyChanged("RecognitionIgnoreLineID");
                }
            }
        }

        /// <summary>
        /// True only if a setter stored a different value since the last ResetChangeFlags.
        /// </summary>
        public bool RecognitionIgnoreLineIDChanged()
        {
            return _RecognitionIgnoreLineIDChanged;
        }
        
        /// <summary>
        /// AllowNull is true, yet the property is a plain int, so a NULL link is exposed as 0.
        /// </summary>
        [DataColumn(
            ColIndex            = 1, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = true, 
            ForeignType = typeof(RecognitionAreaLine), 
            OnUpdate            = RelationActions.NoAction, 
            OnDelete            = RelationActions.NoAction)]
        public int RecognitionAreaLineID 
        { 
            get { return _RecognitionAreaLineID; }
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                // An unchanged value does nothing: nothing is tracked and no flag or event is
                // raised.
                if (_RecognitionAreaLineID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("RecognitionAreaLineID", _RecognitionAreaLineID, value);
                    }
                    
                    EntityChanged = true;
                    
                    _RecognitionAreaLineID = value;
                    _RecognitionAreaLineIDChanged = true;
                    // Marks the cached area line as stale. Setting the ID to 0 also drops the
                    // reference, since the getter never looks up ID 0.
                    _RecognitionAreaLineUpdatedTime = DateTime.MinValue;
                    // Only a 0 link drops the reference; another value keeps the old object until
                    // the next read replaces it.
                    if (value == default(int))
                    {
                        _RecognitionAreaLine = null;
                    }
                    OnPropertyChanged("RecognitionAreaLineID");
                }
            }
        }

        /// <summary>
        /// Reports a change of the link only, not of the cached RecognitionAreaLine object.
        /// </summary>
        public bool RecognitionAreaLineIDChanged()
        {
            return _RecognitionAreaLineIDChanged;
        }
        
        [ForeignKey("RecognitionAreaLineID", typeof(RecognitionAreaLine))]
        public RecognitionAreaLine RecognitionAreaLine 
        { 
            get 
            {
                // A copy of the refresh time is passed by ref and written back only when a lookup
                // happens, so a failed condition leaves the stored time unchanged.
                DateTime existingHostUpdatedTime = _RecognitionAreaLineUpdatedTime;
                // A lookup happens only with a data store attached, a positive ID, and an
                // area-line change newer than the last load. Otherwise the cached object is
                // returned.
                if (DataStore != null && _RecognitionAreaLineID > 0 && CheckEntityChangedTime<RecognitionAreaLine>(ref existingHostUpdatedTime))
                {
                    // Whatever FindEntityByID returns replaces the cached reference.
                    _RecognitionAreaLine = DataStore.FindEntityByID<RecognitionAreaLine>(_RecognitionAreaLineID);
                    _RecognitionAreaLineUpdatedTime = existingHostUpdatedTime;
                }
                // Without a DataStore, or with a link of 0 or below, this is whatever was cached
                // or assigned last, possibly null.
                return _RecognitionAreaLine;
            }
            // Goes through the RecognitionAreaLineID setter, so it throws on a read-only item
            // after the reference has already been stored.
            set 
            {
                // The reference is stored first. If the ID then changes, the refresh time is reset
                // and the next read reloads the line from the store.
                _RecognitionAreaLine = value;
                // Assigning null sets the ID to 0, which clears the cached reference again.
                RecognitionAreaLineID = (value == null ? default(int) : value.ID);
            }
        }

        /// <summary>
        /// Columns 2 to 9 hold Position1x through Position4y in the same x, y order as the
        /// constructor and GetObjectData.
        /// </summary>
        [DataColumn(
            ColIndex            = 2, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = true)]
        public int Position1x 
        { 
            get { return _Position1x; }
            set 
            {
                // The editability check comes before the equality test, so on a read-only item
                // even a no-op assignment throws.
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                if (_Position1x != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       // The old value is passed before the field is overwritten, so the tracker
                       // records the change from the old value to the new one.
                       TrackFieldValueChange("Position1x", _Position1x, value);
                    }
                    
            		EntityChanged = true;
            		
    				_Position1x = value;
    				_Position1xChanged = true;
                    OnPropertyChanged("Position1x");
                }
            }
        }

        /// <summary>
        /// True only after a differing value was assigned through Position1x since the last reset.
        /// </summary>
        public bool Position1xChanged()
        {
            return _Position1xChanged;
        }

        [DataColumn(
            ColIndex            = 3, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = true)]
        public int Position1y 
        { 
            get { return _Position1y; }
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                if (_Position1y != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       TrackFieldValueChange("Position1y", _Position1y, value);
                    }
                    
            		EntityChanged = true;
            		
    				_Position1y = value;
    				_Position1yChanged = true;
                    OnPropertyChanged("Position1y");
                }
            }
        }

        /// <summary>
        /// Like the other flag getters, this is not set by LoadFromDataReader or either
        /// constructor.
        /// </summary>
        public bool Position1yChanged()
        {
            return _Position1yChanged;
        }

        [DataColumn(
            ColIndex            = 4, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = true)]
        public int Position2x 
        { 
            get { return _Position2x; }
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                if (_Position2x != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       TrackFieldValueChange("Position2x", _Position2x, value);
                    }
                    
            		EntityChanged = true;
            		
    				_Position2x = value;
    				_Position2xChanged = true;
                    OnPropertyChanged("Position2x");
                }
            }
        }

        public bool Position2xChanged()
        {
            return _Position2xChanged;
        }

        [DataColumn(
            ColIndex            = 5, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = true)]
        public int Position2y 
        { 
            get { return _Position2y; }
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                if (_Position2y != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       TrackFieldValueChange("Position2y", _Position2y, value);
                    }
                    
            		EntityChanged = true;
            		
    				_Position2y = value;
    				_Position2yChanged = true;
                    OnPropertyChanged("Position2y");
                }
            }
        }

        public bool Position2yChanged()
        {
            return _Position2yChanged;
        }

        [DataColumn(
            ColIndex            = 6, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = true)]
        public int Position3x 
        { 
            get { return _Position3x; }
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                if (_Position3x != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       TrackFieldValueChange("Position3x", _Position3x, value);
                    }
                    
            		EntityChanged = true;
            		
    				_Position3x = value;
    				_Position3xChanged = true;
                    OnPropertyChanged("Position3x");
                }
            }
        }

        public bool Position3xChanged()
        {
            return _Position3xChanged;
        }

        [DataColumn(
            ColIndex            = 7, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = true)]
        public int Position3y 
        { 
            get { return _Position3y; }
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                if (_Position3y != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       TrackFieldValueChange("Position3y", _Position3y, value);
                    }
                    
            		EntityChanged = true;
            		
    				_Position3y = value;
    				_Position3yChanged = true;
                    OnPropertyChanged("Position3y");
                }
            }
        }

        public bool Position3yChanged()
        {
            return _Position3yChanged;
        }

        [DataColumn(
            ColIndex            = 8, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = true)]
        public int Position4x 
        { 
            get { return _Position4x; }
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                if (_Position4x != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       TrackFieldValueChange("Position4x", _Position4x, value);
                    }
                    
            		EntityChanged = true;
            		
    				_Position4x = value;
    				_Position4xChanged = true;
                    OnPropertyChanged("Position4x");
                }
            }
        }

        public bool Position4xChanged()
        {
            return _Position4xChanged;
        }

        [DataColumn(
            ColIndex            = 9, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = true)]
        public int Position4y 
        { 
            get { return _Position4y; }
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                if (_Position4y != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       TrackFieldValueChange("Position4y", _Position4y, value);
                    }
                    
            		EntityChanged = true;
            		
    				_Position4y = value;
    				_Position4yChanged = true;
                    OnPropertyChanged("Position4y");
                }
            }
        }

        public bool Position4yChanged()
        {
            return _Position4yChanged;
        }
        
        #endregion
        
              /// <summary>
        /// Compares the values of this instance with another and returns true
        /// if all field values are equal.
        /// </summary>
        /// <param name="obj">Object to compare.</param>
        /// <param name="includeCustomFields">Whether the comparison should include
        /// comparing values of custom fields.</param>
        /// <returns>
        /// Returns true 
        /// only if the objects being compared are of the same type and all
        /// custom field and auto-generated field values are equal, and false otherwise.
        /// </returns>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // Returns false for null or for any other type. The record ID is compared as well, so
            // two lines with the same corners but different IDs differ.
            RecognitionIgnoreLine other = obj as RecognitionIgnoreLine;
            
            // The null result of the as cast covers both a null argument and an object of another
            // type.
            if (other != null)
            {
                // All four corners are compared point by point in the order 1 to 4, so the same
                // region with its corners listed in a different order counts as different.
                if (this.RecognitionIgnoreLineID == other.RecognitionIgnoreLineID
                    && this.RecognitionAreaLineID == other.RecognitionAreaLineID
                    && this.Position1x == other.Position1x
                    && this.Position1y == other.Position1y
                    && this.Position2x == other.Position2x
                    && this.Position2y == other.Position2y
                    && this.Position3x == other.Position3x
                    && this.Position3y == other.Position3y
                    && this.Position4x == other.Position4x
                    && this.Position4y == other.Position4y)
                {
                    // With includeCustomFields false the test stops after the generated fields;
                    // otherwise the original obj is handed to AreCustomFieldsEqual.
                    if (!includeCustomFields)
                        return true;
                    else
                        return AreCustomFieldsEqual(obj);
                }
                else
                {
                    // Any one of the ten generated fields differing is enough to return false,
                    // without consulting custom fields.
                    return false;
                }
            }
            return false;
        }   
        
    }
}
