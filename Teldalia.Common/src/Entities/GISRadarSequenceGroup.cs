/*
 * Maps one row of the GISRadarSequenceGroups table to an object that can be loaded from a data
 * reader, serialized through ISerializable, edited with per-field change tracking, and shown as a
 * tree node. Each editable setter checks IsEditable, records the old value when tracking is on,
 * sets EntityChanged and a per-field flag, then raises PropertyChanged; ResetChangeFlags clears
 * all of these after a load. GetObjectData writes only non-default fields plus EntityChanged, and
 * the deserialization constructor reads back whichever keys are present, resets the flags, then
 * restores EntityChanged. The GISRadarSequences and GISSchedules lists are filled on first read
 * from DataStore, filtered by this group's ID, and kept until CheckEntityChangedTime reports newer
 * data through a ref timestamp.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections.Generic;
using Teldalia.Common.Data;
using System.ComponentModel;
using Teldalia.Common.Generic;
using System.Runtime.Serialization;
using Teldalia.Common.Client;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Persisted scanning plan that groups GISRadarSequence points and carries radius, interval and
    /// rotation settings. It is the parent node of its points in the tree.
    /// </summary>
    [Serializable()]
    [TableName("GISRadarSequenceGroups")]
    public class GISRadarSequenceGroup : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        public const string TypeName = "GISRadarSequenceGroup";

        public override EntityType EntityType
        {
            get { return EntityType.GISRadarSequenceGroup; }
        }
        
        /// <summary>
        /// Matches FieldLength on SequenceGroupName; the setter does not check length against it.
        /// </summary>
        public const int MaxLengthSequenceGroupName = 255;

        #region Class Data Members
        /// <summary>
        /// Backs both ID and GISRadarSequenceGroupID, whose setters follow different rules: ID can
        /// be set only while this value is below 1, while the column property can change it at any
        /// time if the item is editable.
        /// </summary>
        private Int32 _GISRadarSequenceGroupID;
        private bool _GISRadarSequenceGroupIDChanged;
        /// <summary>
        /// Starts as string.Empty rather than null, which is the value GetObjectData skips and the
        /// deserialization constructor falls back to when the key is absent.
        /// </summary>
        private String _SequenceGroupName= string.Empty;
        private bool _SequenceGroupNameChanged;
        private Int32 _Radius;
        private bool _RadiusChanged;
        private Int32 _Interval;
        private bool _IntervalChanged;
        private Boolean _IsIncreaseRadius;
        private bool _IsIncreaseRadiusChanged;
        private Int32 _RadarRotationCount;
        private bool _RadarRotationCountChanged;
        private Boolean _UseRadarRotationCount;
        private bool _UseRadarRotationCountChanged;
        private SortedBindingList<ITeldaliaTreeNode> childNodes;
        #endregion // End of Data Members Region

        #region Custom Data Members
        /// <summary>
        /// Neither list is written by GetObjectData. After deserialization each starts empty with a
        /// MinValue timestamp, so the first read reloads it from DataStore when a store and a
        /// positive ID are present.
        /// </summary>
        [NonSerializedAttribute] private SortedBindingList<GISRadarSequence> _GISRadarSequences = new SortedBindingList<GISRadarSequence>();
        /// <summary>
        /// Passed by copy into CheckEntityChangedTime and written back only after a reload, so
        /// MinValue here means the list has not been loaded from the store yet.
        /// </summary>
        private DateTime _GISRadarSequencesUpdatedTime = DateTime.MinValue;
        [NonSerializedAttribute] private SortedBindingList<GISSchedule> _GISSchedules = new SortedBindingList<GISSchedule>();
        private DateTime _GISSchedulesUpdatedTime = DateTime.MinValue;
        #endregion

        #region Constructors
        /// <summary>
        /// The fields keep their initializers here: an empty name, zero numbers, false flags and
        /// two empty related lists.
        /// </summary>
        public GISRadarSequenceGroup() : base()
        {
            CustomConstructor();
        }

        /// <summary>
        /// A null interval or rotation count is stored as 0, the same as a DBNull column in
        /// LoadFromDataReader.
        /// </summary>
        public GISRadarSequenceGroup
        (
            String __SequenceGroupName,
            Int32 __Radius,
            Int32? __Interval,
            Boolean __IsIncreaseRadius,
            Int32? __RadarRotationCount,
            Boolean __UseRadarRotationCount
        )
            : base()
        {
            // CustomConstructor runs before the six fields are assigned, so any value it gives
            // these fields is overwritten. The ID stays 0, so the group counts as unsaved and its
            // list getters load nothing.
            CustomConstructor();
            // Fields are assigned directly, so none of the change flags or EntityChanged are set.
            // A null name is stored as given.
            _SequenceGroupName = __SequenceGroupName;
            _Radius = __Radius;
            _Interval = __Interval!=null ? (Int32)__Interval : 0;
            _IsIncreaseRadius = __IsIncreaseRadius;
            _RadarRotationCount = __RadarRotationCount!=null ? (Int32)__RadarRotationCount : 0;
            _UseRadarRotationCount = __UseRadarRotationCount;
        }

        /// <summary>
        /// Each entry is optional. An absent key leaves the field's default (0, false or
        /// string.Empty), which matches what GetObjectData leaves out.
        /// </summary>
        public GISRadarSequenceGroup(SerializationInfo info, StreamingContext context)
            : base()
        {
            // The indexer is used instead of Add, so a repeated name would overwrite the earlier
            // entry instead of throwing.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            SerializationInfoEnumerator iter = info.GetEnumerator();
            while (iter.MoveNext())
            {
                SerializationEntry entry = iter.Current;
                dic[entry.Name] = entry.Value;
            }

            #region GISRadarSequenceGroupID
            // Each field has its own try block, so one bad entry leaves only that field at its
            // initial value and the rest still load.
            try
            {
                if (dic.ContainsKey("GISRadarSequenceGroupID") == true) 
                {
                    _GISRadarSequenceGroupID = (Int32)Convert.ChangeType( dic["GISRadarSequenceGroupID"], typeof(Int32));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region SequenceGroupName
            try
            {
                if (dic.ContainsKey("SequenceGroupName") == true) 
                {
                    // Convert.ChangeType returns null for a null entry and a reference target
                    // type, so a name saved as null is restored as null, not string.Empty.
                    _SequenceGroupName = (String)Convert.ChangeType( dic["SequenceGroupName"], typeof(String));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Radius
            try
            {
                if (dic.ContainsKey("Radius") == true) 
                {
                    _Radius = (Int32)Convert.ChangeType( dic["Radius"], typeof(Int32));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Interval
            try
            {
                if (dic.ContainsKey("Interval") == true) 
                {
                    _Interval = (Int32)Convert.ChangeType( dic["Interval"], typeof(Int32));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region IsIncreaseRadius
            try
            {
                if (dic.ContainsKey("IsIncreaseRadius") == true) 
                {
                    _IsIncreaseRadius = (Boolean)Convert.ChangeType( dic["IsIncreaseRadius"], typeof(Boolean));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region RadarRotationCount
            try
            {
                if (dic.ContainsKey("RadarRotationCount") == true) 
                {
                    _RadarRotationCount = (Int32)Convert.ChangeType( dic["RadarRotationCount"], typeof(Int32));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region UseRadarRotationCount
            try
            {
                if (dic.ContainsKey("UseRadarRotationCount") == true) 
                {
                    _UseRadarRotationCount = (Boolean)Convert.ChangeType( dic["UseRadarRotationCount"], typeof(Boolean));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            // Receives the whole dictionary, so entries added by GetCustomObjectData beyond the
            // seven field keys are available here.
            RestoreCustomObjectData(dic);
            // Runs last, so flags set while restoring custom data are cleared too.
            ResetChangeFlags();

            #region EntityChanged
            // Read without a key check; a stream missing this entry throws. GetObjectData always
            // writes it.
            this.EntityChanged = (bool)Convert.ChangeType(dic["EntityChanged"], typeof(bool));
            #endregion
        }
        #endregion // End of Constructors Region

        #region Public Methods
        /// <summary>
        /// Default values (0, false and string.Empty) are not written, which keeps the stream
        /// small. The deserialization constructor restores them from the field defaults.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            #region GISRadarSequenceGroupID
            // For example, an unsaved group with ID 0, Radius 50 and everything else at its
            // default writes only Radius and EntityChanged.
            if (_GISRadarSequenceGroupID != 0)
            {
                info.AddValue("GISRadarSequenceGroupID", _GISRadarSequenceGroupID);
            }
            #endregion

            #region SequenceGroupName
            // Only an exact string.Empty is skipped; any other name, including whitespace, is
            // written.
            if (_SequenceGroupName != string.Empty)
            {
                info.AddValue("SequenceGroupName", _SequenceGroupName);
            }
            #endregion

            #region Radius
            if (_Radius != 0)
            {
                info.AddValue("Radius", _Radius);
            }
            #endregion

            #region Interval
            if (_Interval != 0)
            {
                info.AddValue("Interval", _Interval);
            }
            #endregion

            #region IsIncreaseRadius
            // Booleans are written only when true; a missing key is read back as the field's
            // default, false.
            if (_IsIncreaseRadius == true)
            {
                info.AddValue("IsIncreaseRadius", _IsIncreaseRadius);
            }
            #endregion

            #region RadarRotationCount
            if (_RadarRotationCount != 0)
            {
                info.AddValue("RadarRotationCount", _RadarRotationCount);
            }
            #endregion

            #region UseRadarRotationCount
            if (_UseRadarRotationCount == true)
            {
                info.AddValue("UseRadarRotationCount", _UseRadarRotationCount);
            }
            #endregion

            #region EntityChanged
            // Always written, because the deserialization constructor reads this key without
            // checking for it.
            info.AddValue("EntityChanged", EntityChanged);
            #endregion

            // Runs on the same SerializationInfo, so a custom entry must not reuse a field name:
            // AddValue throws on a duplicate name.
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Each column is read separately, so a failure on one column leaves only that field
        /// unchanged.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            #region GISRadarSequenceGroupID
            // A failed cast here leaves the field at its previous value, not at a default. This
            // matters when one instance is loaded more than once.
            try
            {
                _GISRadarSequenceGroupID = (System.Int32)dr["GISRadarSequenceGroupID"];
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region SequenceGroupName
            try
            {
                // A NULL name arrives as DBNull, the cast throws, and the name keeps its previous
                // value.
                _SequenceGroupName = (System.String)dr["SequenceGroupName"];
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Radius
            try
            {
                // Radius has no DBNull branch because its column does not allow nulls; a NULL
                // value would throw and be skipped.
                _Radius = (System.Int32)dr["Radius"];
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Interval
            try
            {
                // Interval and RadarRotationCount are the only nullable integer columns, and both
                // map NULL to 0.
                _Interval = (dr["Interval"] == DBNull.Value) ? 0 : (System.Int32)dr["Interval"];
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region IsIncreaseRadius
            try
            {
                // A NULL bit becomes false. Convert.ToBoolean also accepts numeric values, with
                // nonzero meaning true.
                _IsIncreaseRadius = ((dr["IsIncreaseRadius"] != DBNull.Value) && Convert.ToBoolean(dr["IsIncreaseRadius"]));
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region RadarRotationCount
            try
            {
                // A NULL rotation count becomes 0, the same as an explicit 0.
                _RadarRotationCount = (dr["RadarRotationCount"] == DBNull.Value) ? 0 : (System.Int32)dr["RadarRotationCount"];
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region UseRadarRotationCount
            try
            {
                // Follows the same rule as IsIncreaseRadius. A value that Convert.ToBoolean
                // rejects throws, is caught, and leaves the previous value.
                _UseRadarRotationCount = ((dr["UseRadarRotationCount"] != DBNull.Value) && Convert.ToBoolean(dr["UseRadarRotationCount"]));
            }
            catch (Exception ex)
            {
            }
            #endregion

            // Runs after every column has been read, so the hook sees the loaded values. Change
            // flags are not reset here.
            CustomLoadFromReader();
        }

        /// <summary>
        /// Only the custom hook runs. The two list timestamps keep their values, so the cached
        /// lists are replaced only when CheckEntityChangedTime reports newer data.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            ResetCustomRelatedRefreshTimes();
        }
        #endregion
        
        #region Public Properties
        #region ID Property
        /// <summary>
        /// The ID can be assigned only while it is below 1. Once it is positive, any assignment
        /// throws. It skips IsEditable, change tracking and PropertyChanged, and raises only
        /// OnIdChanged.
        /// </summary>
        public override int ID 
        {
            get
            {
                return _GISRadarSequenceGroupID;
            }
            set 
            {
                // The guard tests the current value, not the new one. Setting 0 to 42 succeeds,
                // and a later assignment of 42 or 43 throws.
                if (_GISRadarSequenceGroupID < 1)
                {
                    _GISRadarSequenceGroupID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "GISRadarSequenceGroup", "attempt to change ID value");
                }
            }
        }
        #endregion

        #region Clone
        /// <summary>
        /// Declared with new rather than override, so a caller holding a TeldaliaBase reference
        /// gets the base Clone and the base return type.
        /// </summary>
        public new GISRadarSequenceGroup Clone()
        {
            return (GISRadarSequenceGroup)base.Clone();
        }
        #endregion
        #endregion
        
        #region Public Methods
        #region ResetChangeFlags
        /// <summary>
        /// reset field change tracking status
        /// </summary>
        public override void ResetChangeFlags()
        {
            // Generated flags are cleared first, then the custom hook runs for any flags it owns.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared here as well. This is why the deserialization constructor
            // sets EntityChanged again after calling ResetChangeFlags.
            EntityChanged = false;
            _GISRadarSequenceGroupIDChanged = false;
            _SequenceGroupNameChanged = false;
            _RadiusChanged = false;
            _IntervalChanged = false;
            _IsIncreaseRadiusChanged = false;
            _RadarRotationCountChanged = false;
            _UseRadarRotationCountChanged = false;
        }
        #endregion
        #endregion
        
        #region Public Properties
        #region GISRadarSequenceGroupID
        /// <summary>
        /// This setter has no below-1 guard and does not call OnIdChanged. It also leaves the list
        /// timestamps alone, so lists already cached for the old ID are returned until the store
        /// reports a change.
        /// </summary>
        [DataColumn( ColIndex=0, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
        public Int32 GISRadarSequenceGroupID
        {
            get { return _GISRadarSequenceGroupID; }
            set 
            {
                // IsEditable is checked before the comparison, so assigning the current value to a
                // non-editable item still throws.
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_GISRadarSequenceGroupID != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("GISRadarSequenceGroupID", _GISRadarSequenceGroupID, value);

                    // The old value is tracked before the field is overwritten. PropertyChanged is
                    // raised last, so handlers see the new value and the flag already set.
                    EntityChanged = true;
                    _GISRadarSequenceGroupID = value;
                    _GISRadarSequenceGroupIDChanged = true;
                    OnPropertyChanged("GISRadarSequenceGroupID");
                    
                }
            }
        }
        public bool GISRadarSequenceGroupIDChanged()
        {
            return _GISRadarSequenceGroupIDChanged;
        }
        #endregion

        #region SequenceGroupName
        /// <summary>
        /// The setter accepts null and names longer than FieldLength. Only the column metadata
        /// records the limit.
        /// </summary>
        [DataColumn( ColIndex=1, SqlDataType=System.Data.SqlDbType.NVarChar, AllowNull=false, FieldLength=255)]
        public String SequenceGroupName
        {
            get { return _SequenceGroupName; }
            set 
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                // String comparison is ordinal and case-sensitive, so changing only the case still
                // counts as a change.
                if (_SequenceGroupName != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SequenceGroupName", _SequenceGroupName, value);

                    EntityChanged = true;
                    _SequenceGroupName = value;
                    _SequenceGroupNameChanged = true;
                    OnPropertyChanged("SequenceGroupName");
                    
                }
            }
        }
        public bool SequenceGroupNameChanged()
        {
            return _SequenceGroupNameChanged;
        }
        #endregion

        #region Radius
        /// <summary>
        /// There is no range check, so zero and negative radii are stored as given.
        /// </summary>
        [DataColumn( ColIndex=2, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false)]
        public Int32 Radius
        {
            get { return _Radius; }
            set 
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_Radius != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Radius", _Radius, value);

                    EntityChanged = true;
                    _Radius = value;
                    _RadiusChanged = true;
                    OnPropertyChanged("Radius");
                    
                }
            }
        }
        public bool RadiusChanged()
        {
            return _RadiusChanged;
        }
        #endregion

        #region Interval
        /// <summary>
        /// The column allows NULL but the property is a plain Int32. NULL is read as 0 and cannot
        /// be written back as NULL from this value.
        /// </summary>
        [DataColumn( ColIndex=3, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
        public Int32 Interval
        {
            get { return _Interval; }
            set 
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_Interval != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Interval", _Interval, value);

                    EntityChanged = true;
                    _Interval = value;
                    _IntervalChanged = true;
                    OnPropertyChanged("Interval");
                    
                }
            }
        }
        public bool IntervalChanged()
        {
            return _IntervalChanged;
        }
        #endregion

        #region IsIncreaseRadius
        [DataColumn( ColIndex=4, SqlDataType=System.Data.SqlDbType.Bit, AllowNull=false)]
        public Boolean IsIncreaseRadius
        {
            get { return _IsIncreaseRadius; }
            set 
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_IsIncreaseRadius != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsIncreaseRadius", _IsIncreaseRadius, value);

                    EntityChanged = true;
                    _IsIncreaseRadius = value;
                    _IsIncreaseRadiusChanged = true;
                    OnPropertyChanged("IsIncreaseRadius");
                    
                }
            }
        }
        public bool IsIncreaseRadiusChanged()
        {
            return _IsIncreaseRadiusChanged;
        }
        #endregion

        #region RadarRotationCount
        /// <summary>
        /// Nullable like Interval, with NULL read as 0. Whether the count applies is held
        /// separately in UseRadarRotationCount.
        /// </summary>
        [DataColumn( ColIndex=5, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
        public Int32 RadarRotationCount
        {
            get { return _RadarRotationCount; }
            set 
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_RadarRotationCount != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("RadarRotationCount", _RadarRotationCount, value);

                    EntityChanged = true;
                    _RadarRotationCount = value;
                    _RadarRotationCountChanged = true;
                    OnPropertyChanged("RadarRotationCount");
                    
                }
            }
        }
        public bool RadarRotationCountChanged()
        {
            return _RadarRotationCountChanged;
        }
        #endregion

        #region UseRadarRotationCount
        [DataColumn( ColIndex=6, SqlDataType=System.Data.SqlDbType.Bit, AllowNull=false)]
        public Boolean UseRadarRotationCount
        {
            get { return _UseRadarRotationCount; }
            set 
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_UseRadarRotationCount != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("UseRadarRotationCount", _UseRadarRotationCount, value);

                    EntityChanged = true;
                    _UseRadarRotationCount = value;
                    _UseRadarRotationCountChanged = true;
                    OnPropertyChanged("UseRadarRotationCount");
                    
                }
            }
        }
        public bool UseRadarRotationCountChanged()
        {
            return _UseRadarRotationCountChanged;
        }
        #endregion
        
        #region GISRadarSequences
        /// <summary>
        /// non-labeled foreign relations
        /// </summary>
        [ForeignKey("GISRadarSequenceGroupID", typeof(GISRadarSequence))]
        public SortedBindingList<GISRadarSequence> GISRadarSequences
        {
            // The list is reloaded only when the store reports newer GISRadarSequence data.
            // Otherwise the cached list is returned, including one assigned through the setter.
            get 
            {
                DateTime udt = _GISRadarSequencesUpdatedTime; // to receive updated value
                // The checks short-circuit, so CheckEntityChangedTime is not called for an unsaved
                // group and the timestamp stays at MinValue. The first read after the ID becomes
                // positive then loads the list.
                if (DataStore != null && this._GISRadarSequenceGroupID > 0 &&
                    CheckEntityChangedTime<GISRadarSequence>(ref udt))
                {
                    // Only points whose GISRadarSequenceGroupID equals this group's ID are kept.
                    // An unsaved group (ID 0 or less) never loads any points.
                    _GISRadarSequences = DataStore.GetEntityList<GISRadarSequence>().Filter(EntityField.GISRadarSequence_GISRadarSequenceGroupID, this._GISRadarSequenceGroupID);
                    // The timestamp is written only after the store call returns. If loading
                    // throws, the cache and timestamp are unchanged and the next read tries again.
                    _GISRadarSequencesUpdatedTime = udt;
                }
                return _GISRadarSequences;
            }
            // Assigning a list leaves the timestamp unchanged, so the next store change replaces
            // the assigned list.
            set { _GISRadarSequences = value; }
        }
        #endregion
        
        #region GISSchedules
        /// <summary>
        /// non-labeled foreign relations
        /// </summary>
        [ForeignKey("GISRadarSequenceGroupID", typeof(GISSchedule))]
        public SortedBindingList<GISSchedule> GISSchedules
        {
            get 
            {
                DateTime udt = _GISSchedulesUpdatedTime; // to receive updated value
                // The same rule applies as for GISRadarSequences: the list is filtered by this
                // group's ID and reloaded only when the store reports a change.
                if (DataStore != null && this._GISRadarSequenceGroupID > 0 && CheckEntityChangedTime<GISSchedule>(ref udt))
                {
                    // The filter uses the GISSchedule field that holds the group ID, so only
                    // schedules pointing at this group are kept.
                    _GISSchedules = DataStore.GetEntityList<GISSchedule>().Filter(EntityField.GISSchedule_GISRadarSequenceGroupID, this._GISRadarSequenceGroupID);
                    _GISSchedulesUpdatedTime = udt;
                }
                return _GISSchedules;
            }
            // As with GISRadarSequences, the assigned list stays until the store reports newer
            // GISSchedule data.
            set { _GISSchedules = value; }
        }
        #endregion
        #endregion // End of Public Properties Region

        #region Custom Code

        #endregion

        #region ITeldaliaEntity Members

        /// <summary>
        /// are all entity fields equal
        /// </summary>
        /// <param name="obj">source entity</param>
        /// <param name="includeCustomFields">compare custom field values</param>
        /// <returns></returns>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // The `as` cast yields null for any other type, including a GISRadarSequence, so such
            // a comparison returns false.
            GISRadarSequenceGroup srcEntity = obj as GISRadarSequenceGroup;
            if (srcEntity != null)
            {
                // The name is compared as an ordinal string. The related lists and child nodes are
                // not part of equality.
                if (
                this.GISRadarSequenceGroupID == srcEntity.GISRadarSequenceGroupID && 
                this.SequenceGroupName == srcEntity.SequenceGroupName && 
                this.Radius == srcEntity.Radius && 
                this.Interval == srcEntity.Interval && 
                this.IsIncreaseRadius == srcEntity.IsIncreaseRadius && 
                this.RadarRotationCount == srcEntity.RadarRotationCount && 
                this.UseRadarRotationCount == srcEntity.UseRadarRotationCount)
                {
                    // compare the custom fields as well
                    if (includeCustomFields == true)
                    {
                        // The original object is passed on, so the custom comparison does its own
                        // type handling.
                        return this.AreCustomFieldsEqual(obj);
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                    return false;

            }
            else
                return false;
        }
        #endregion

        #region ITeldaliaTreeNode
        /// <summary>
        /// Node and image type are the same value, so a group's tree icon always follows its node
        /// kind.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.SequenceGroup;
        }
        public TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.SequenceGroup;
        }

        /// <summary>
        /// Unlike a point's DisplayText, this makes no DataStore call.
        /// </summary>
        public string DisplayText
        {
            // The text is the raw group name, so an empty name shows as an empty node label.
            get { return this.SequenceGroupName; }
        }

        /// <summary>
        /// Not written by GetObjectData and not read by the deserialization constructor or
        /// LoadFromDataReader. It is set only through this setter or by other code outside this
        /// class.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return this.childNodes; }
            set { this.childNodes = value; }
        }
        #endregion
    }
}
