/*
 * A persisted radar-sequence point (latitude, longitude, optional altitude, ordering number and
 * owning group ID) that also shows up as a tree node. Values come in through the constructors,
 * through LoadFromDataReader from a database row, or through the ISerializable constructor that
 * reads what GetObjectData wrote. Each mapped property setter records a per-field change flag,
 * raises EntityChanged and fires a property-changed notification, and ResetChangeFlags clears all
 * of these. The related group object is not stored with the entity; the getter looks it up by
 * group ID from DataStore and caches it with a refresh timestamp.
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
    [Serializable()]
    [TableName("GISRadarSequences")]
    public class GISRadarSequence : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        public const string TypeName = "GISRadarSequence";

        public override EntityType EntityType
        {
            get { return EntityType.GISRadarSequence; }
        }
        #region Class Data Members
        private Int32 _GISRadarSequenceID;
        /// <summary>
        /// Each field has a paired bool that is set only by its property setter and cleared by
        /// ResetChangeFlags, so it shows whether the field was edited since the last reset.
        /// </summary>
        private bool _GISRadarSequenceIDChanged;
        private Double _Latitude;
        private bool _LatitudeChanged;
        private Double _Longitude;
        private bool _LongitudeChanged;
        private Int32 _Sequence;
        private bool _SequenceChanged;
        private Double _Altitude;
        private bool _AltitudeChanged;
        private Int32 _GISRadarSequenceGroupID;
        private bool _GISRadarSequenceGroupIDChanged;
        /// <summary>
        /// ISerializable replaces default field serialization here, so GetObjectData decides what
        /// travels; the group object is never written and must be looked up again after
        /// deserialization.
        /// </summary>
        [NonSerializedAttribute]
        private GISRadarSequenceGroup _GISRadarSequenceGroup;
        /// <summary>
        /// GetObjectData does not write this list, so a deserialized instance starts with it null.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes;
        #endregion // End of Data Members Region

        #region Custom Data Members
        /// <summary>
        /// MinValue is the "never loaded" marker; the group getter passes this to
        /// CheckEntityChangedTime and stores the updated value after a lookup.
        /// </summary>
        private DateTime _GISRadarSequenceGroupUpdatedTime = DateTime.MinValue;
        #endregion

        #region Constructors
        public GISRadarSequence() : base()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Sets the backing fields directly, so no change flags, EntityChanged or property-changed
        /// events are raised for these starting values.
        /// </summary>
        public GISRadarSequence
        (
            Double __Latitude,
            Double __Longitude,
            Int32 __Sequence,
            Double? __Altitude,
            Int32 __GISRadarSequenceGroupID
        )
            : base()
        {
            CustomConstructor();
            _Latitude = __Latitude;
            _Longitude = __Longitude;
            _Sequence = __Sequence;
            // A null altitude is stored as 0, matching how LoadFromDataReader maps a DBNull
            // column, so a point built with null altitude and lat 10, lon 20 reads back Altitude
            // == 0.
            _Altitude = __Altitude!=null ? (Double)__Altitude : 0;
            _GISRadarSequenceGroupID = __GISRadarSequenceGroupID;
        }

        public GISRadarSequence(SerializationInfo info, StreamingContext context)
            : base()
        {
            // Copies every serialized entry into a dictionary first so each field can be looked up
            // by name, and absent keys simply leave the field at its default.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            SerializationInfoEnumerator iter = info.GetEnumerator();
            while (iter.MoveNext())
            {
                SerializationEntry entry = iter.Current;
                dic[entry.Name] = entry.Value;
            }

            #region GISRadarSequenceID
            try
            {
                // GetObjectData omits this ID when it is 0, so a missing key restores 0, which is
                // the same value.
                if (dic.ContainsKey("GISRadarSequenceID") == true) 
                {
                    _GISRadarSequenceID = (Int32)Convert.ChangeType( dic["GISRadarSequenceID"], typeof(Int32));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Latitude
            try
            {
                if (dic.ContainsKey("Latitude") == true) 
                {
                    _Latitude = (Double)Convert.ChangeType( dic["Latitude"], typeof(Double));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Longitude
            try
            {
                if (dic.ContainsKey("Longitude") == true) 
                {
                    _Longitude = (Double)Convert.ChangeType( dic["Longitude"], typeof(Double));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Sequence
            try
            {
                if (dic.ContainsKey("Sequence") == true) 
                {
                    // Sequence is written only when non-zero, so an entity with Sequence 0
                    // round-trips through the missing-key path and still ends up 0.
                    _Sequence = (Int32)Convert.ChangeType( dic["Sequence"], typeof(Int32));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Altitude
            try
            {
                if (dic.ContainsKey("Altitude") == true) 
                {
                    _Altitude = (Double)Convert.ChangeType( dic["Altitude"], typeof(Double));
                }
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region GISRadarSequenceGroupID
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

            #region EntityChanged
            // Unlike the fields above, this key is read without a ContainsKey check; GetObjectData
            // always writes it, so input produced by that method carries it.
            bool restoredEntityChanged = (bool)Convert.ChangeType(dic["EntityChanged"], typeof(bool));
            this.EntityChanged = restoredEntityChanged;
            #endregion

            // Derived-class custom data is restored after the mapped fields, so custom restore
            // code can already see them.
            RestoreCustomObjectData(dic);
            // Clears every per-field change flag so a freshly deserialized entity does not report
            // fields as edited merely because they were restored.
            ResetChangeFlags();
            this.EntityChanged = restoredEntityChanged;
        }
        #endregion // End of Constructors Region

        #region Public Methods
        /// <summary>
        /// Writes the mapped fields plus EntityChanged; zero-valued ID, Sequence and GroupID are
        /// left out, and the deserialization constructor treats their absence as 0.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            #region GISRadarSequenceID
            if (_GISRadarSequenceID != 0)
            {
                info.AddValue("GISRadarSequenceID", _GISRadarSequenceID);
            }
            #endregion

            #region Latitude
            info.AddValue("Latitude", _Latitude);
            #endregion

            #region Longitude
            info.AddValue("Longitude", _Longitude);
            #endregion

            #region Sequence
            if (_Sequence != 0)
            {
                info.AddValue("Sequence", _Sequence);
            }
            #endregion

            #region Altitude
            info.AddValue("Altitude", _Altitude);
            #endregion

            #region GISRadarSequenceGroupID
            if (_GISRadarSequenceGroupID != 0)
            {
                info.AddValue("GISRadarSequenceGroupID", _GISRadarSequenceGroupID);
            }
            #endregion

            #region EntityChanged
            info.AddValue("EntityChanged", EntityChanged);
            #endregion

            // Custom data is appended last, and the deserialization constructor hands the whole
            // dictionary to RestoreCustomObjectData.
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Casts each column directly to the field's CLR type, so the reader must return exactly
        /// Int32 or Double for these columns; the fields are assigned directly, leaving change
        /// flags and EntityChanged as they were.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            #region GISRadarSequenceID
            try
            {
                _GISRadarSequenceID = (System.Int32)dr["GISRadarSequenceID"];
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Latitude
            try
            {
                _Latitude = (System.Double)dr["Latitude"];
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Longitude
            try
            {
                _Longitude = (System.Double)dr["Longitude"];
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Sequence
            try
            {
                _Sequence = (System.Int32)dr["Sequence"];
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region Altitude
            try
            {
                // Altitude is the only nullable column; DBNull is mapped to 0.
                _Altitude = (dr["Altitude"] == DBNull.Value) ? 0 : (System.Double)dr["Altitude"];
            }
            catch (Exception ex)
            {
            }
            #endregion

            #region GISRadarSequenceGroupID
            try
            {
                _GISRadarSequenceGroupID = (System.Int32)dr["GISRadarSequenceGroupID"];
            }
            catch (Exception ex)
            {
            }
            #endregion

            // Runs after every mapped field is filled, so custom load logic can depend on them.
            CustomLoadFromReader();
        }

        /// <summary>
        /// Putting the timestamp back to MinValue makes the next GISRadarSequenceGroup read go
        /// through the refresh check again as if it had never been loaded.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _GISRadarSequenceGroupUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }
        #endregion
        
        #region Public Properties
        #region ID Property
        /// <summary>
        /// The setter here accepts a value only while the current ID is below 1: 0 → 42 succeeds,
        /// but a later 42 → 43 throws; it also bypasses IsEditable and the change flags used by
        /// GISRadarSequenceID.
        /// </summary>
        public override int ID 
        {
            get
            {
                return _GISRadarSequenceID;
            }
            set 
            {
                if (_GISRadarSequenceID < 1)
                {
                    _GISRadarSequenceID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "GISRadarSequence", "attempt to change ID value");
                }
            }
        }
        #endregion

        #region Clone
        public new GISRadarSequence Clone()
        {
            // The base clone is cast back so callers get the concrete type without casting.
            return (GISRadarSequence)base.Clone();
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
            // Mapped flags are cleared before the custom ones, and EntityChanged is cleared too.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            // Clearing EntityChanged here does not lose the value restored during
            // deserialization, because the constructor sets it again after calling this.
            EntityChanged = false;
            _GISRadarSequenceIDChanged = false;
            _LatitudeChanged = false;
            _LongitudeChanged = false;
            _SequenceChanged = false;
            _AltitudeChanged = false;
            _GISRadarSequenceGroupIDChanged = false;
        }
        #endregion
        #endregion
        
        #region Public Properties
        #region GISRadarSequenceID
        [DataColumn( ColIndex=0, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
        public Int32 GISRadarSequenceID
        {
            get { return _GISRadarSequenceID; }
            set 
            {
                // Every mapped setter refuses edits when IsEditable is false, even if the new
                // value equals the current one.
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                // An equal value is a no-op: no tracking, no flag, no event.
                if (_GISRadarSequenceID != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("GISRadarSequenceID", _GISRadarSequenceID, value);

                    EntityChanged = true;
                    _GISRadarSequenceID = value;
                    _GISRadarSequenceIDChanged = true;
                    OnPropertyChanged("GISRadarSequenceID");
                    
                }
            }
        }
        public bool GISRadarSequenceIDChanged()
        {
            return _GISRadarSequenceIDChanged;
        }
        #endregion

        #region Latitude
        [DataColumn( ColIndex=1, SqlDataType=System.Data.SqlDbType.Float, AllowNull=false)]
        public Double Latitude
        {
            get { return _Latitude; }
            set 
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                // Double inequality is exact, so 1.0 versus 1.0000001 counts as a change, and a
                // NaN value always compares unequal and is treated as a change each time.
                if (_Latitude != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Latitude", _Latitude, value);

                    EntityChanged = true;
                    _Latitude = value;
                    _LatitudeChanged = true;
                    OnPropertyChanged("Latitude");
                    
                }
            }
        }
        public bool LatitudeChanged()
        {
            return _LatitudeChanged;
        }
        #endregion

        #region Longitude
        [DataColumn( ColIndex=2, SqlDataType=System.Data.SqlDbType.Float, AllowNull=false)]
        public Double Longitude
        {
            get { return _Longitude; }
            set 
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_Longitude != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Longitude", _Longitude, value);

                    EntityChanged = true;
                    _Longitude = value;
                    _LongitudeChanged = true;
                    OnPropertyChanged("Longitude");
                    
                }
            }
        }
        public bool LongitudeChanged()
        {
            return _LongitudeChanged;
        }
        #endregion

        #region Sequence
        [DataColumn( ColIndex=3, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false)]
        public Int32 Sequence
        {
            get { return _Sequence; }
            set 
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_Sequence != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Sequence", _Sequence, value);

                    EntityChanged = true;
                    _Sequence = value;
                    _SequenceChanged = true;
                    OnPropertyChanged("Sequence");
                    
                }
            }
        }
        public bool SequenceChanged()
        {
            return _SequenceChanged;
        }
        #endregion

        #region Altitude
        [DataColumn( ColIndex=4, SqlDataType=System.Data.SqlDbType.Float, AllowNull=true)]
        public Double Altitude
        {
            get { return _Altitude; }
            set 
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                // Altitude is marked nullable in the column metadata, but the property is a plain
                // Double, so "no altitude" is represented as 0.
                if (_Altitude != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Altitude", _Altitude, value);

                    EntityChanged = true;
                    _Altitude = value;
                    _AltitudeChanged = true;
                    OnPropertyChanged("Altitude");
                    
                }
            }
        }
        public bool AltitudeChanged()
        {
            return _AltitudeChanged;
        }
        #endregion

        #region GISRadarSequenceGroupID
        [DataColumn( ColIndex=5, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, ForeignType=typeof(GISRadarSequenceGroup), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.NoAction)]
        public Int32 GISRadarSequenceGroupID
        {
            get { return _GISRadarSequenceGroupID; }
            set 
            {
                if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
                if (_GISRadarSequenceGroupID != value )
                {
                    // track old value
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("GISRadarSequenceGroupID", _GISRadarSequenceGroupID, value);

                    EntityChanged = true;
                    _GISRadarSequenceGroupID = value;
                    _GISRadarSequenceGroupIDChanged = true;
                    // reset the master data so it will be reloaded if it's needed
                    _GISRadarSequenceGroupUpdatedTime = DateTime.MinValue;
                    // The getter never looks up IDs of 0 or below, so the cached object is dropped
                    // here; otherwise a stale group would keep being returned.
                    if (value == 0)
                        _GISRadarSequenceGroup = null;
                    OnPropertyChanged("GISRadarSequenceGroupID");
                    
                }
            }
        }
        public bool GISRadarSequenceGroupIDChanged()
        {
            return _GISRadarSequenceGroupIDChanged;
        }
        
        /// <summary>
        /// related object
        /// </summary>
        [ForeignKey("GISRadarSequenceGroupID", typeof(GISRadarSequenceGroup))]
        public GISRadarSequenceGroup GISRadarSequenceGroup
        {
            get 
            {
                // The timestamp is copied to a local because CheckEntityChangedTime takes it by
                // ref; the field is updated only after a lookup actually happens.
                DateTime udt = this._GISRadarSequenceGroupUpdatedTime;
                // Without a DataStore or with no positive group ID, the getter returns whatever
                // object is cached, possibly null.
                if (DataStore != null 
                    && _GISRadarSequenceGroupID > 0 
                    && CheckEntityChangedTime<GISRadarSequenceGroup>(ref udt))
                {
                    _GISRadarSequenceGroup = DataStore.FindEntityByID<GISRadarSequenceGroup>(_GISRadarSequenceGroupID);
                    _GISRadarSequenceGroupUpdatedTime = udt;
                }
                return _GISRadarSequenceGroup;
            }
            set 
            {
                _GISRadarSequenceGroup = value;
                // Assigning through the ID property reuses its flag, event and timestamp reset;
                // setting null yields ID 0, which in turn clears the cached object.
                this.GISRadarSequenceGroupID = (value==null)? 0: value.ID;
            }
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
            // A null argument or an object of another type fails the `as` cast and compares
            // unequal.
            GISRadarSequence srcEntity = obj as GISRadarSequence;
            if (srcEntity != null)
            {
                // Fields are compared with exact equality, doubles included, and the ID is part of
                // the comparison, so two otherwise identical points with different IDs are not
                // equal.
                if (
                this.GISRadarSequenceID == srcEntity.GISRadarSequenceID && 
                this.Latitude == srcEntity.Latitude && 
                this.Longitude == srcEntity.Longitude && 
                this.Sequence == srcEntity.Sequence && 
                this.Altitude == srcEntity.Altitude && 
                this.GISRadarSequenceGroupID == srcEntity.GISRadarSequenceGroupID)
                {
                    // compare the custom fields as well
                    if (includeCustomFields == true)
                    {
                        // Custom fields are compared only after all mapped fields match.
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
        /// Both the node type and the image type report Sequence, so every instance looks the same
        /// in the tree.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Sequence;
        }
        public TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.Sequence;
        }

        public string DisplayText
        {
            get {
                // Reading the group property can trigger a DataStore lookup, so showing this text
                // may hit the store.
                if (this.GISRadarSequenceGroup != null)
                    return this.GISRadarSequenceGroup.SequenceGroupName;
                else
                    return string.Format("{0}-{1}", Latitude, Longitude);
            }
        }

        /// <summary>
        /// A plain holder that this entity never fills itself; whoever builds the tree assigns it.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return this.childNodes; }
            set { this.childNodes = value; }
        }
        #endregion
    }
}
