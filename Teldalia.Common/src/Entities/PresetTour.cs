/*
 * Models one row of the PresetTours table: one step of a tour, holding its own key, the camera
 * item and tour it points to, a dwell time and a sort position. Each column has a backing field
 * and a changed flag. Its setter refuses edits when IsEditable is false, skips unchanged values,
 * records the old and new value while tracking is on, and raises PropertyChanged. The
 * constructors, the reader loader and the serialization constructor write the backing fields
 * directly, so they raise no events and set no per-column flags. The two foreign-key properties
 * cache the referenced entity and refetch it from DataStore when a timestamp check allows it.
 * Serialization stores only values that differ from the field defaults, and the deserializer falls
 * back to those defaults for anything absent.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;



namespace Teldalia.Common.Entities
{
    /// <summary>
    /// A step of a camera preset tour.
    /// </summary>
    [Serializable, TableName("PresetTours")]
    public class PresetTour
        : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        public override EntityType EntityType
        {
            get { return EntityType.PresetTour; }
        }

        public const string TypeName = "PresetTour";
 
 
		#region Constructors
		/// <summary>
		/// Parameterless constructor - for deserialization
		/// </summary>
		public PresetTour()
			{
                CustomConstructor();
			}
		
		/// <summary>
		///  Constructor with all parameters
		/// </summary>
        public PresetTour(int __CameraItemID, int __TourID, int __DwellTime, int __Sequence)
            {
                // CustomConstructor runs first, so the four arguments below overwrite anything it
                // may set on these fields. The key is not a parameter and stays 0 until ID is
                // assigned. No change flag or EntityChanged is set here.
                CustomConstructor();

                _CameraItemID = __CameraItemID;
                _TourID = __TourID;
                _DwellTime = __DwellTime;
                _Sequence = __Sequence;
			}
		#endregion

		#region Serialization
		/// <summary>
		/// Serialization constructor
		/// </summary>
		public PresetTour(SerializationInfo info, StreamingContext context)
			{
                // restore the serialized properties
                Dictionary<string, object> values = new Dictionary<string, object>();
                // This constructor does not call CustomConstructor, but field initializers still
                // run, so DwellTime starts at 5 and the other columns at 0 before stored values
                // are applied. Every entry is first copied into a dictionary so each column can be
                // looked up by name and skipped when absent.
                SerializationInfoEnumerator _enumerator = info.GetEnumerator();
                SerializationEntry _entry;
                while (_enumerator.MoveNext())
                    {
                    _entry = _enumerator.Current;
                    values[_entry.Name] = _entry.Value;
                    }

                // set member values
                try
                    {
                    // Each column is restored in its own try. A missing entry, or a value that
                    // will not convert to int, leaves just that field at its default. For example,
                    // a stored long too large for int makes ChangeType throw OverflowException,
                    // and PresetTourID stays 0.
                    if (values.ContainsKey("PresetTourID")) _PresetTourID = (int)Convert.ChangeType(values["PresetTourID"], typeof(int));
                    }
                catch { }

                try
                    {
                    if (values.ContainsKey("CameraItemID")) _CameraItemID = (int)Convert.ChangeType(values["CameraItemID"], typeof(int));
                    }
                catch { }

                try
                    {
                    if (values.ContainsKey("TourID")) _TourID = (int)Convert.ChangeType(values["TourID"], typeof(int));
                    }
                catch { }

                try 
                    { 
                    // GetObjectData omits DwellTime when it equals 5, so an absent entry leaves
                    // the initializer's 5, which matches the value that was written.
                    if(values.ContainsKey("DwellTime")) _DwellTime = (int)Convert.ChangeType(values["DwellTime"], typeof(int));
                    }
                catch { }

                try 
                    { 
                    if(values.ContainsKey("Sequence")) _Sequence = (int)Convert.ChangeType(values["Sequence"], typeof(int));
                    }
                catch { }


                // Unlike the column reads, this has neither a key check nor a try, so the info
                // must contain an EntityChanged entry or a KeyNotFoundException escapes.
                // GetObjectData writes that entry every time.
                bool _entityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
                EntityChanged = _entityChanged;

                // Restore custom serialization
                RestoreCustomObjectData(values);

                // Restoring fields writes the backing fields directly, and ResetChangeFlags then
                // clears EntityChanged as well, so the value restored above is assigned again
                // afterwards.
                ResetChangeFlags();
                EntityChanged = _entityChanged;
			}

		/// <summary>
		/// Fill a SerializationInfo object with the non-default values
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
			{
            // Store non-default values
            if(_PresetTourID != 0) info.AddValue("PresetTourID", _PresetTourID);
            if(_CameraItemID != 0) info.AddValue("CameraItemID", _CameraItemID);
            if(_TourID != 0) info.AddValue("TourID", _TourID);
            // DwellTime's default is 5 rather than 0, so only values other than 5 are stored. For
            // example, a step left at 5 seconds writes no DwellTime entry at all.
            if(_DwellTime != 5) info.AddValue("DwellTime", _DwellTime);
            if(_Sequence != 0) info.AddValue("Sequence", _Sequence);
           
            // Written unconditionally because the serialization constructor reads this entry
            // without checking that it exists.
            info.AddValue("EntityChanged", EntityChanged);

            // Get custom serialization
            GetCustomObjectData(info, context);
			}
		#endregion


		#region LoadFromDataReader
        /// <summary>
        /// Load the entity from the passed datareader  
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
            {

            // Each column is cast and assigned straight to its backing field, bypassing the
            // setters, so there is no IsEditable check, no tracking, no flag and no
            // PropertyChanged. A missing column, DBNull or a non-int value throws inside the try
            // and leaves that field's previous value.
            try { _PresetTourID = (int)dr["PresetTourID"]; }
            catch { }
                
            try { _CameraItemID = (int)dr["CameraItemID"]; }
            catch { }
                
            try { _TourID = (int)dr["TourID"]; }
            catch { }
                
            try { _DwellTime = (int)dr["DwellTime"]; }
            catch { }
                
            try { _Sequence = (int)dr["Sequence"]; }
            catch { }
            // Runs after every column has been assigned, so the custom loader sees the loaded
            // values.
            CustomLoadFromReader();
            }
        #endregion

        /// <summary>
        /// Time of the last fetch for each cached reference, passed by ref to
        /// CheckEntityChangedTime. MinValue is the reset state written by the ID setters and
        /// ResetRelatedRefreshTimes.
        /// </summary>
        DateTime _CameraItemUpdatedTime = DateTime.MinValue;
        DateTime _TourUpdatedTime = DateTime.MinValue;
        

        /// <summary>
        /// Returns both fetch timestamps to MinValue without discarding the cached objects, so the
        /// next getter read runs its check from that earliest time. ResetCustomRelatedRefreshTimes
        /// is called afterwards.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
                    
            _CameraItemUpdatedTime = DateTime.MinValue; 
                    
            _TourUpdatedTime = DateTime.MinValue; 
            ResetCustomRelatedRefreshTimes();
        }

        #region Properties

        /// <summary>
        /// Typed EntityID accessor - shortcut for EntityID to avoid casting
        /// </summary>
        override public int ID
            {
            get { return _PresetTourID; }
            set
                {
                // The key may be assigned only while it is zero or negative, that is, before the
                // entity has an identity. For example, 0 → 42 stores 42 and calls OnIdChanged(42),
                // while a later 42 → 43 throws InvalidRequestException. Unlike the PresetTourID
                // setter, this path skips IsEditable, change tracking and PropertyChanged.
                if(_PresetTourID <= 0) 
                    { 
                    _PresetTourID = value; 
                    OnIdChanged(value);
                    }
                else throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "PresetTour", "attempt to change ID value");
                }
            }
        #endregion

        #region Clone
        /// <summary>
        /// 
        /// Clone the current entity into a new instance.
        /// </summary> 
        public new PresetTour Clone()
            { 
            // Because of new, this hides rather than overrides, so a call through a TeldaliaBase
            // reference runs base.Clone and gets the base return type. The cast requires
            // base.Clone to produce a PresetTour instance.
            return (PresetTour)base.Clone();
            }
        #endregion


        #region ResetChangeFlags
        /// <summary>
        /// This class's own flags are cleared before ResetCustomChangeFlags runs.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        /// <summary>
        /// EntityChanged is cleared together with every per-column flag. Afterwards each
        /// XxxChanged() method returns false until its setter receives a different value.
        /// </summary>
        private void _ResetChangeFlags()
            {
            EntityChanged = false;
            
            _PresetTourIDChanged = false; 
            _CameraItemIDChanged = false; 
            _TourIDChanged = false; 
            _DwellTimeChanged = false; 
            _SequenceChanged = false; 
            }
        #endregion



        #region Fields
        private int _PresetTourID;
        private bool _PresetTourIDChanged;

		/// <summary>
		/// Primary key.
		/// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int PresetTourID
            {
                    get { return _PresetTourID; }

                    set 
                    {
                        // The editability check comes before the equality check, so even assigning
                        // the current value to a non-editable entity throws.
                        if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                        if (_PresetTourID != value)
                        {
                            // TrackFieldValueChange gets the old value, so it has to be called
                            // before the field is overwritten below.
                            if(IsTrackingFieldChanges) TrackFieldValueChange("PresetTourID", _PresetTourID, value);
                            EntityChanged = true;

                        
                            _PresetTourID = value; 

                            _PresetTourIDChanged = true;
                            OnPropertyChanged("PresetTourID"); 
                        }
                    }
            }

        /// <summary>
        /// Flag if PresetTourID has been changed.
        /// </summary>
        public bool PresetTourIDChanged()
            {
                return _PresetTourIDChanged;
            }

        private int _CameraItemID;
        private bool _CameraItemIDChanged;
        /// <summary>
        /// Holds the value of the CameraItem property
        /// </summary>
        [NonSerialized]
        private CameraItem _CameraItem;

		/// <summary>
		/// Foreign key to the CameraItem table.
		/// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(CameraItem), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int CameraItemID
            {
                    get { return _CameraItemID; }

                    set 
                    {
                        if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                        if (_CameraItemID != value)
                        {
                            if(IsTrackingFieldChanges) TrackFieldValueChange("CameraItemID", _CameraItemID, value);
                            EntityChanged = true;

                        
                            _CameraItemID = value; 

                            _CameraItemIDChanged = true;
                            // Clearing the fetch time makes the next CameraItem read run its
                            // refresh check from MinValue against the new key.
                            _CameraItemUpdatedTime = DateTime.MinValue;
                                
                            // Only a zero key drops the cached object. For a new non-zero key, the
                            // old object stays in _CameraItem until the getter refetches it, so
                            // with no DataStore attached the getter keeps returning it.
                            if (value == 0) _CameraItem = null;
                            
                            OnPropertyChanged("CameraItemID"); 
                        }
                    }
            }

        /// <summary>
        /// Flag if CameraItemID has been changed.
        /// </summary>
        public bool CameraItemIDChanged()
            {
                return _CameraItemIDChanged;
            }

        /// <summary>
        /// Return the Entity correpsonding to the CameraItemID foreign key.
        /// </summary>
        [ForeignKey("CameraItemID", typeof(CameraItem))]
        public CameraItem CameraItem
            {
                get
                {
                    DateTime lastTS = _CameraItemUpdatedTime;
                    // A refetch happens only when a DataStore is attached, the key is positive,
                    // and CheckEntityChangedTime returns true, possibly advancing lastTS through
                    // ref. The new timestamp is stored only after a fetch. Otherwise the cached
                    // object, which may be null, is returned unchanged.
                    if (DataStore != null && _CameraItemID > 0 &&   this.CheckEntityChangedTime<CameraItem>(ref lastTS))
                        {
                        _CameraItem = DataStore.FindEntityByID<CameraItem>(_CameraItemID);
                        _CameraItemUpdatedTime = lastTS;
                        }

                    return _CameraItem;
                }

                set 
                { 
                    _CameraItem = value; 
                    // The object is cached first, then the key goes through CameraItemID, which
                    // applies IsEditable, tracking and events. Null maps to key 0. If the new
                    // object has the same ID as before, the key setter does nothing, so the cache
                    // changes without marking the entity changed.
                    CameraItemID = value == null ? 0 : value.ID; 
                }
            }
        private int _TourID;
        private bool _TourIDChanged;
        /// <summary>
        /// Holds the value of the Tour property
        /// </summary>
        [NonSerialized]
        private Tour _Tour;

		/// <summary>
		/// Foreign key to the Tour table.
		/// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Tour), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int TourID
            {
                    get { return _TourID; }

                    set 
                    {
                        if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                        if (_TourID != value)
                        {
                            if(IsTrackingFieldChanges) TrackFieldValueChange("TourID", _TourID, value);
                            EntityChanged = true;

                        
                            _TourID = value; 

                            _TourIDChanged = true;
                            // Same reset as for CameraItem, applied to the Tour cache, which is
                            // kept separately.
                            _TourUpdatedTime = DateTime.MinValue;
                                
                            if (value == 0) _Tour = null;
                            
                            OnPropertyChanged("TourID"); 
                        }
                    }
            }

        /// <summary>
        /// Flag if TourID has been changed.
        /// </summary>
        public bool TourIDChanged()
            {
                return _TourIDChanged;
            }

        /// <summary>
        /// Return the Entity correpsonding to the TourID foreign key.
        /// </summary>
        [ForeignKey("TourID", typeof(Tour))]
        public Tour Tour
            {
                get
                {
                    DateTime lastTS = _TourUpdatedTime;
                    // Same refresh rule as the CameraItem getter, using the Tour timestamp and the
                    // Tour entity type.
                    if (DataStore != null && _TourID > 0 &&   this.CheckEntityChangedTime<Tour>(ref lastTS))
                        {
                        _Tour = DataStore.FindEntityByID<Tour>(_TourID);
                        _TourUpdatedTime = lastTS;
                        }

                    return _Tour;
                }

                set 
                { 
                    _Tour = value; 
                    // Null becomes key 0. Setting a Tour with the current ID only replaces the
                    // cached object.
                    TourID = value == null ? 0 : value.ID; 
                }
            }
        /// <summary>
        /// The initializer 5 matches the DefaultValue attribute and the value GetObjectData leaves
        /// out.
        /// </summary>
        private int _DwellTime = 5;
        private bool _DwellTimeChanged;

		/// <summary>
		/// Dwell time in seconds.
		/// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = false)]
        [DefaultValue(typeof(int), "5")]
        public int DwellTime
            {
                    get { return _DwellTime; }

                    set 
                    {
                        if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                        if (_DwellTime != value)
                        {
                            if(IsTrackingFieldChanges) TrackFieldValueChange("DwellTime", _DwellTime, value);
                            EntityChanged = true;

                        
                            _DwellTime = value; 

                            _DwellTimeChanged = true;
                            OnPropertyChanged("DwellTime"); 
                        }
                    }
            }

        /// <summary>
        /// Flag if DwellTime has been changed.
        /// </summary>
        public bool DwellTimeChanged()
            {
                return _DwellTimeChanged;
            }
        private int _Sequence;
        private bool _SequenceChanged;

		/// <summary>
		/// Sort order.
		/// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = false)]
        [DefaultValue(typeof(int), "0")]
        public int Sequence
            {
                    get { return _Sequence; }

                    set 
                    {
                        if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                        if (_Sequence != value)
                        {
                            if(IsTrackingFieldChanges) TrackFieldValueChange("Sequence", _Sequence, value);
                            EntityChanged = true;

                        
                            _Sequence = value; 

                            _SequenceChanged = true;
                            OnPropertyChanged("Sequence"); 
                        }
                    }
            }

        /// <summary>
        /// Flag if Sequence has been changed.
        /// </summary>
        public bool SequenceChanged()
            {
                return _SequenceChanged;
            }

        #endregion Fields
  
        #region AreFieldsEqual
        public override bool AreFieldsEqual(Object obj, bool includeCustomFields)
            {
            PresetTour other = obj as PresetTour;
            // Null or any object that is not a PresetTour compares unequal.
            if (other == null) return false;

            // Compares through the public getters. Custom fields are compared only when
            // includeCustomFields is true, and only after all five columns match.
            if (   PresetTourID ==  other.PresetTourID
                && CameraItemID ==  other.CameraItemID
                && TourID ==  other.TourID
                && DwellTime ==  other.DwellTime
                && Sequence ==  other.Sequence
                    ) 
                {
                return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
                }
            else return false;
            }
        #endregion

        #region ITeldaliaTreeNode Members

        public TeldaliaNodeType GetNodeType()
        {
            // Always the same node type. GetImageType returns this value too.
            return TeldaliaNodeType.PTZPresetTour;
        }

        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        public string DisplayText
        {
            get 
            {
                // Goes through the CameraItem getter, so reading DisplayText can trigger a
                // DataStore fetch, and the getter runs twice. An unresolved camera item yields an
                // empty string.
                if (CameraItem == null)
                    return string.Empty;
                else return CameraItem.DisplayText;
            }
        }

        #region ChildNodes
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            // A preset step is a leaf: the getter always returns null and assignments are ignored.
            get { return null; }
            set { ; }
        }
        #endregion
        #endregion
    }
}
