/*
 * Represents one row of the Maps table as a change-tracked entity that can be filled from a data
 * reader, sent through .NET serialization, bound to a UI through PropertyChanged, and shown as a
 * node in a tree. Each column has a backing field and a changed flag. Every column setter refuses
 * edits when IsEditable is false, records the old and new value when tracking is on, and raises
 * PropertyChanged. The related SharedFile and the MapOrgGroup, Marker, Sequence_x_View and
 * TileAssignment lists are fetched lazily from DataStore. Each is cached with a timestamp that
 * CheckEntityChangedTime compares to decide when to fetch again. Serialization writes only the
 * column values and EntityChanged, so none of these caches travel with the object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Client;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Because the class implements ISerializable, the formatter calls GetObjectData and the
    /// (SerializationInfo, StreamingContext) constructor instead of copying fields, so only what
    /// those two write and read is carried.
    /// </summary>
    [Serializable]
    [TableName("Maps")]
    public class Map : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        public Map() 
        {
            CustomConstructor();
        }

        /// <summary>
        /// Nullable arguments match nullable columns: a null ID, type or coordinate becomes 0,
        /// while both strings are stored as given, so a null name stays null rather than
        /// string.Empty. Fields are assigned directly, so no change flag, EntityChanged or
        /// PropertyChanged results, and CustomConstructor runs before these assignments.
        /// </summary>
        public Map(int? __SharedFileID, int? __MapType, string __MapName, string __MapDescription, double? __CenterLat, double? __CenterLong, int __ZoomLevel) 
        {
            CustomConstructor();

			_SharedFileID = (__SharedFileID == null) ? 0 : __SharedFileID.Value;
			_MapType = (__MapType == null) ? 0 : __MapType.Value;
			_MapName = __MapName;
			_MapDescription = __MapDescription;
			_CenterLat = (__CenterLat == null) ? 0 : __CenterLat.Value;
			_CenterLong = (__CenterLong == null) ? 0 : __CenterLong.Value;
			_ZoomLevel = __ZoomLevel;
		}

        #region Serialization Functions

        public Map(SerializationInfo info, StreamingContext context)
        {
            // Copying the entries into a dictionary allows lookup by name, and a name that
            // GetObjectData skipped because the value was 0 or empty leaves the field at its
            // initializer value.
            System.Collections.Generic.Dictionary<string, object> dict = new System.Collections.Generic.Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
                dict[entry.Name] = entry.Value;


            // Each field sits in its own empty catch, so one value that cannot be converted is
            // dropped without stopping the others; for example a MapID stored as the long 12
            // becomes int 12, while the string "abc" throws FormatException, is swallowed, and
            // _MapID stays 0.
            try
            {
                if (dict.ContainsKey("MapID"))
                    _MapID = (int)Convert.ChangeType(dict["MapID"], typeof(int));
            }
            catch { }
            try
            {
                if (dict.ContainsKey("SharedFileID"))
                    _SharedFileID = (int)Convert.ChangeType(dict["SharedFileID"], typeof(int));
            }
            catch { }
            try
            {
                if (dict.ContainsKey("MapType"))
                    _MapType = (int)Convert.ChangeType(dict["MapType"], typeof(int));
            }
            catch { }
            try
            {
                if (dict.ContainsKey("MapName"))
                    _MapName = (string)Convert.ChangeType(dict["MapName"], typeof(string));
            }
            catch { }
            try
            {
                if (dict.ContainsKey("MapDescription"))
                    _MapDescription = (string)Convert.ChangeType(dict["MapDescription"], typeof(string));
            }
            catch { }
            try
            {
                if (dict.ContainsKey("CenterLat"))
                    _CenterLat = (double)Convert.ChangeType(dict["CenterLat"], typeof(double));
            }
            catch { }
            try
            {
                if (dict.ContainsKey("CenterLong"))
                    _CenterLong = (double)Convert.ChangeType(dict["CenterLong"], typeof(double));
            }
            catch { }
            try
            {
                if (dict.ContainsKey("ZoomLevel"))
                    _ZoomLevel = (int)Convert.ChangeType(dict["ZoomLevel"], typeof(int));
            }
            catch { }

            // No ContainsKey check here, because GetObjectData always adds EntityChanged; a stream
            // without that name makes this line throw.
            bool entityChanged = (bool)Convert.ChangeType(dict["EntityChanged"], typeof(bool));
            // RestoreCustomObjectData receives the whole dictionary, so entries written by
            // GetCustomObjectData are restored before the flags are cleared.
            RestoreCustomObjectData(dict);
            // This clears every change flag and also sets EntityChanged to false, so the
            // EntityChanged value read above is applied afterwards.
            ResetChangeFlags();
            EntityChanged = entityChanged;
        }

        /// <summary>
        /// A column is written only when it differs from 0 or string.Empty, and the constructor
        /// above then falls back to field defaults for the skipped names. A null _MapName is not
        /// equal to String.Empty and is written as null. CenterLat and CenterLong are always
        /// written, even when 0.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (this._MapID != 0)
                info.AddValue("MapID", _MapID);
            if (this._SharedFileID != 0)
                info.AddValue("SharedFileID", _SharedFileID);
            if (this._MapType != 0)
                info.AddValue("MapType", _MapType);
            if (this._MapName != String.Empty)
                info.AddValue("MapName", _MapName);
            if (this._MapDescription != String.Empty)
                info.AddValue("MapDescription", _MapDescription);
            info.AddValue("CenterLat", _CenterLat);
            info.AddValue("CenterLong", _CenterLong);
            if (this._ZoomLevel != 0)
                info.AddValue("ZoomLevel", _ZoomLevel);

            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        #endregion

        /// <summary>
        /// Each column is read by name in its own try block, so a missing column or an unexpected
        /// type leaves that field at its previous value while the rest still load. DBNull becomes 0
        /// or string.Empty for the nullable columns, and no change flag is set.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                // MapID and ZoomLevel are non-null columns cast without a DBNull check, so a
                // DBNull throws InvalidCastException, which is caught and leaves the old value.
                _MapID = (int)dr["MapID"];
            }
            catch { }
            try
            {
                _SharedFileID = (dr["SharedFileID"] == DBNull.Value) ? 0 : (int)dr["SharedFileID"];
            }
            catch { }
            try
            {
                _MapType = (dr["MapType"] == DBNull.Value) ? 0 : (int)dr["MapType"];
            }
            catch { }
            try
            {
                _MapName = (dr["MapName"] == DBNull.Value) ? string.Empty : (string)dr["MapName"];
            }
            catch { }
            try
            {
                _MapDescription = (dr["MapDescription"] == DBNull.Value) ? string.Empty : (string)dr["MapDescription"];
            }
            catch { }
            try
            {
                // The column is declared SqlDbType.Float, which a SQL Server reader returns as
                // double, matching this unboxing cast; any other boxed type throws and is ignored.
                _CenterLat = (dr["CenterLat"] == DBNull.Value) ? 0 : (double)dr["CenterLat"];
            }
            catch { }
            try
            {
                _CenterLong = (dr["CenterLong"] == DBNull.Value) ? 0 : (double)dr["CenterLong"];
            }
            catch { }
            try
            {
                _ZoomLevel = (int)dr["ZoomLevel"];
            }
            catch { }

            // Called last, so custom loading sees every column value already in place.
            CustomLoadFromReader();
        }

        /// <summary>
        /// Sets the SharedFile timestamp back to DateTime.MinValue, the value a new object or a
        /// changed SharedFileID also starts with, before the next SharedFile read is checked. The
        /// four collection timestamps are not reset here; LinkedMarkers is reset by the
        /// ResetCustomRelatedRefreshTimes override.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _SharedFileUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        public const string TypeName = "Map";
        /// <summary>
        /// Each column flag is set by its property setter, cleared by _ResetChangeFlags, and read
        /// through the matching ...Changed() method.
        /// </summary>
        private int _MapID;
        private bool _MapIDChanged = false;
        private int _SharedFileID;
        private bool _SharedFileIDChanged = false;
        /// <summary>
        /// Cached related object. _SharedFileUpdatedTime holds the timestamp handed to
        /// CheckEntityChangedTime when deciding whether to look it up again.
        /// </summary>
        [NonSerialized]
        private SharedFile _SharedFile;
        private DateTime _SharedFileUpdatedTime = DateTime.MinValue;
        private int _MapType;
        private bool _MapTypeChanged = false;
        private string _MapName = string.Empty;
        private bool _MapNameChanged = false;
        /// <summary>
        /// Equals the FieldLength of the MapName column; the MapName setter does not check it.
        /// </summary>
        public const int MaxLengthMapName = 50;
        private string _MapDescription = string.Empty;
        private bool _MapDescriptionChanged = false;
        /// <summary>
        /// Equals the FieldLength of the MapDescription column, and likewise is not checked by its
        /// setter.
        /// </summary>
        public const int MaxLengthMapDescription = 80;
        private double _CenterLat;
        private bool _CenterLatChanged = false;
        private double _CenterLong;
        private bool _CenterLongChanged = false;
        private int _ZoomLevel;
        private bool _ZoomLevelChanged = false;
        /// <summary>
        /// Collection caches start as empty lists, so their getters return an empty list rather
        /// than null when DataStore is missing or MapID is not yet positive.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<MapOrgGroup> _MapOrgGroups = new SortedBindingList<MapOrgGroup>();
        private DateTime _MapOrgGroupsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Marker> _Markers = new SortedBindingList<Marker>();
        private DateTime _MarkersUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Sequence_x_View> _Sequence_x_Views = new SortedBindingList<Sequence_x_View>();
        private DateTime _Sequence_x_ViewsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<TileAssignment> _TileAssignments = new SortedBindingList<TileAssignment>();
        private DateTime _TileAssignmentsUpdatedTime = DateTime.MinValue;
        public override EntityType EntityType
        {
            get { return EntityType.Map; }
        }

        public override int ID
        {
            get { return _MapID; }
            // Write-once identity: the assignment succeeds only while _MapID is 0 or negative, so
            // 0 to 17 works but a later 17 to 18 throws InvalidRequestException. Unlike the MapID
            // setter it skips IsEditable, change tracking, EntityChanged and PropertyChanged, and
            // calls OnIdChanged instead.
            set
            {
                if (_MapID <= 0)
                {
                    _MapID = value;
                    OnIdChanged(value);
                }
                else
                    throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "Map", "attempt to change ID value");
            }
        }

        public Map Clone()
        {
            // Gives a Map-typed result; the cast throws InvalidCastException if base.Clone returns
            // anything but a Map.
            return (Map)base.Clone();
        }

        public override void ResetChangeFlags()
        {
            // Clears EntityChanged and the eight column flags first, then the custom flags.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _MapIDChanged = false;
            _SharedFileIDChanged = false;
            _MapTypeChanged = false;
            _MapNameChanged = false;
            _MapDescriptionChanged = false;
            _CenterLatChanged = false;
            _CenterLongChanged = false;
            _ZoomLevelChanged = false;
        }

        /// <summary>
        /// Identity primary key. Unlike ID, this setter requires IsEditable, records the change
        /// like any column, and can replace a positive value.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int MapID
        {
            get { return _MapID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // Assigning the current value does nothing: no flag, no tracking entry and no
                // PropertyChanged. All column setters in this class follow this rule.
                if (_MapID != value)
                {
                    // The old value is passed before the field is overwritten, so the tracker gets
                    // both sides of the change.
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("MapID", _MapID, value);

                    EntityChanged = true;
                    _MapID = value;
                    _MapIDChanged = true;
                    OnPropertyChanged("MapID");
                }
            }
        }

        public bool MapIDChanged()
        {
            return _MapIDChanged;
        }

        /// <summary>
        /// The column allows null, but the field is an int, so 0 stands for no file. The value
        /// constructor, LoadFromDataReader and the SharedFile setter all turn null into 0.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(SharedFile), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int SharedFileID
        {
            get { return _SharedFileID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_SharedFileID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SharedFileID", _SharedFileID, value);

                    EntityChanged = true;
                    _SharedFileID = value;
                    _SharedFileIDChanged = true;
                    // A new ID resets the timestamp so the next SharedFile read is checked again.
                    // The cached object is dropped only when the ID becomes 0, because the getter
                    // then never looks up a replacement.
                    _SharedFileUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _SharedFile = null;
                    OnPropertyChanged("SharedFileID");
                }
            }
        }

        public bool SharedFileIDChanged()
        {
            return _SharedFileIDChanged;
        }

        // reference class properties
        /// <summary>
        /// This property returns the SharedFile object with an ID corresponding to this object's SharedFileID property.  If no such object exists, 
        /// null is returned.
        /// </summary>
        /// <value>Related SharedFile object.</value>
        [ForeignKey("SharedFileID", typeof(SharedFile))]
        public SharedFile SharedFile
        {
            get
            {
                // The getter works on a copy of the timestamp, which CheckEntityChangedTime may
                // advance through ref; the field takes the new value only when the lookup really
                // runs. With no DataStore or an ID of 0 or less, the cached object is returned
                // unchanged and may be null.
                DateTime orgUpdatedTime = _SharedFileUpdatedTime;
                if (DataStore != null && _SharedFileID > 0 && CheckEntityChangedTime<SharedFile>(ref orgUpdatedTime))
                {
                    // A null result is cached like any other until a later check triggers another
                    // lookup.
                    _SharedFile = DataStore.FindEntityByID<SharedFile>(_SharedFileID);
                    _SharedFileUpdatedTime = orgUpdatedTime;
                }
                return _SharedFile;
            }
            set
            {
                // The object is stored first and its ID is then sent through SharedFileID, so the
                // editability check, tracking and flags apply. If the ID is unchanged, that setter
                // does nothing and the new object stays cached. Null sets the ID to 0, which also
                // clears the cache.
                _SharedFile = value;
                SharedFileID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Raw value behind MapTypeEnum; any int is accepted.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int MapType
        {
            get { return _MapType; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_MapType != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("MapType", _MapType, value);

                    EntityChanged = true;
                    _MapType = value;
                    _MapTypeChanged = true;
                    OnPropertyChanged("MapType");
                }
            }
        }

        public bool MapTypeChanged()
        {
            return _MapTypeChanged;
        }

        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public string MapName
        {
            get { return _MapName; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // Strings compare by value, so an equal string is a no-op, while null and
                // string.Empty count as different.
                if (_MapName != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("MapName", _MapName, value);

                    EntityChanged = true;
                    _MapName = value;
                    _MapNameChanged = true;
                    OnPropertyChanged("MapName");
                }
            }
        }

        public bool MapNameChanged()
        {
            return _MapNameChanged;
        }

        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 80)]
        public string MapDescription
        {
            get { return _MapDescription; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_MapDescription != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("MapDescription", _MapDescription, value);

                    EntityChanged = true;
                    _MapDescription = value;
                    _MapDescriptionChanged = true;
                    OnPropertyChanged("MapDescription");
                }
            }
        }

        public bool MapDescriptionChanged()
        {
            return _MapDescriptionChanged;
        }

        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Float, AllowNull = true)]
        public double CenterLat
        {
            get { return _CenterLat; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                // Doubles compare with !=, so NaN never equals itself and each assignment of NaN
                // counts as a change.
                if (_CenterLat != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("CenterLat", _CenterLat, value);

                    EntityChanged = true;
                    _CenterLat = value;
                    _CenterLatChanged = true;
                    OnPropertyChanged("CenterLat");
                }
            }
        }

        public bool CenterLatChanged()
        {
            return _CenterLatChanged;
        }

        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Float, AllowNull = true)]
        public double CenterLong
        {
            get { return _CenterLong; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_CenterLong != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("CenterLong", _CenterLong, value);

                    EntityChanged = true;
                    _CenterLong = value;
                    _CenterLongChanged = true;
                    OnPropertyChanged("CenterLong");
                }
            }
        }

        public bool CenterLongChanged()
        {
            return _CenterLongChanged;
        }

        /// <summary>
        /// DefaultValue(0) matches the int default the field starts with.
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = false)]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int ZoomLevel
        {
            get { return _ZoomLevel; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ZoomLevel != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ZoomLevel", _ZoomLevel, value);

                    EntityChanged = true;
                    _ZoomLevel = value;
                    _ZoomLevelChanged = true;
                    OnPropertyChanged("ZoomLevel");
                }
            }
        }

        public bool ZoomLevelChanged()
        {
            return _ZoomLevelChanged;
        }
        // collection properties

        /// <summary>
        /// This property returns the collection of MapOrgGroup objects associated with this object.
        /// </summary>
        /// <value>MapOrgGroup collection.</value>
        [ForeignKey("MapID", typeof(MapOrgGroup))]
        public SortedBindingList<MapOrgGroup> MapOrgGroups
        {
            get
            {
                DateTime orgUpdatedTime = _MapOrgGroupsUpdatedTime;
                // Same refresh pattern as SharedFile, keyed on this map's own ID: until MapID is
                // positive, the cached list is returned without a query. On refresh, every
                // MapOrgGroup in DataStore is filtered on its MapID field.
                if (DataStore != null && _MapID > 0 && CheckEntityChangedTime<MapOrgGroup>(ref orgUpdatedTime))
                {
                    _MapOrgGroups = DataStore.GetEntityList<MapOrgGroup>().Filter(EntityField.MapOrgGroup_MapID, _MapID);
                    _MapOrgGroupsUpdatedTime = orgUpdatedTime;
                }
                return _MapOrgGroups;
            }
            set
            {
                // Replaces the cached list without touching the timestamp, so the next read may
                // overwrite it with a fresh query.
                _MapOrgGroups = value;
            }
        }
        /// <summary>
        /// This property returns the collection of Marker objects associated with this object.
        /// </summary>
        /// <value>Marker collection.</value>
        [ForeignKey("MapID", typeof(Marker))]
        public SortedBindingList<Marker> Markers
        {
            get
            {
                DateTime orgUpdatedTime = _MarkersUpdatedTime;
                // Same pattern as MapOrgGroups, with its own timestamp, so each collection
                // refreshes on its own.
                if (DataStore != null && _MapID > 0 && CheckEntityChangedTime<Marker>(ref orgUpdatedTime))
                {
                    _Markers = DataStore.GetEntityList<Marker>().Filter(EntityField.Marker_MapID, _MapID);
                    _MarkersUpdatedTime = orgUpdatedTime;
                }
                return _Markers;
            }
            set
            {
                _Markers = value;
            }
        }
        /// <summary>
        /// This property returns the collection of Sequence_x_View objects associated with this object.
        /// </summary>
        /// <value>Sequence_x_View collection.</value>
        [ForeignKey("MapID", typeof(Sequence_x_View))]
        public SortedBindingList<Sequence_x_View> Sequence_x_Views
        {
            get
            {
                DateTime orgUpdatedTime = _Sequence_x_ViewsUpdatedTime;
                // Filters every Sequence_x_View in DataStore on its MapID field, refreshing on its
                // own timestamp.
                if (DataStore != null && _MapID > 0 && CheckEntityChangedTime<Sequence_x_View>(ref orgUpdatedTime))
                {
                    _Sequence_x_Views = DataStore.GetEntityList<Sequence_x_View>().Filter(EntityField.Sequence_x_View_MapID, _MapID);
                    _Sequence_x_ViewsUpdatedTime = orgUpdatedTime;
                }
                return _Sequence_x_Views;
            }
            set
            {
                _Sequence_x_Views = value;
            }
        }
        /// <summary>
        /// This property returns the collection of TileAssignment objects associated with this object.
        /// </summary>
        /// <value>TileAssignment collection.</value>
        [ForeignKey("MapID", typeof(TileAssignment))]
        public SortedBindingList<TileAssignment> TileAssignments
        {
            get
            {
                DateTime orgUpdatedTime = _TileAssignmentsUpdatedTime;
                // Filters every TileAssignment in DataStore on its MapID field, refreshing on its
                // own timestamp.
                if (DataStore != null && _MapID > 0 && CheckEntityChangedTime<TileAssignment>(ref orgUpdatedTime))
                {
                    _TileAssignments = DataStore.GetEntityList<TileAssignment>().Filter(EntityField.TileAssignment_MapID, _MapID);
                    _TileAssignmentsUpdatedTime = orgUpdatedTime;
                }
                return _TileAssignments;
            }
            set
            {
                _TileAssignments = value;
            }
        }

        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // A null argument or one of another type gives false. All eight columns must match
            // before custom fields are compared, and those only when includeCustomFields is true.
            // Cached related objects and collections play no part.
            Map other = obj as Map;
            if (other != null)
            {
                // Coordinates compare exactly, so 37.5 and 37.5000001 differ even though
                // CenterLatLon shows both as 37.5000.
                if (MapID == other.MapID &&
                    SharedFileID == other.SharedFileID &&
                    MapType == other.MapType &&
                    MapName == other.MapName &&
                    MapDescription == other.MapDescription &&
                    CenterLat == other.CenterLat &&
                    CenterLong == other.CenterLong &&
                    ZoomLevel == other.ZoomLevel)
                {
                    if (!includeCustomFields)
                        return true;
                    return AreCustomFieldsEqual(obj);
                }
            }
            return false;
        }

        /// <summary>
        /// This property returns the collection of Marker objects associated with this object.
        /// </summary>
        [ForeignKey("TargetMapID", typeof(Marker))]
        public SortedBindingList<Marker> LinkedMarkers
        {
            get
            {
                // Markers whose TargetMapID points at this map, unlike Markers, which filters on
                // Marker.MapID. It shares the Marker type check with Markers but keeps its own
                // timestamp, so refreshing one does not make the other current.
                DateTime orgUpdatedTime = _LinkedMarkersUpdatedTime;
                if (DataStore != null && _MapID > 0 && CheckEntityChangedTime<Marker>(ref orgUpdatedTime))
                {
                    _LinkedMarkers = DataStore.GetEntityList<Marker>().Filter(EntityField.Marker_TargetMapID, _MapID);
                    _LinkedMarkersUpdatedTime = orgUpdatedTime;
                }
                return _LinkedMarkers;
            }
            set
            {
                _LinkedMarkers = value;
            }
        }

        /// <summary>
        /// Field initializers run before any constructor body wherever they are declared, so this
        /// list exists on first read unless a setter assigns null.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<Marker> _LinkedMarkers = new SortedBindingList<Marker>();
        private DateTime _LinkedMarkersUpdatedTime = DateTime.MinValue;

        protected override void ResetCustomRelatedRefreshTimes()
        {
            // Extends the hook that ResetRelatedRefreshTimes calls, adding the LinkedMarkers
            // timestamp before the base reset runs.
            _LinkedMarkersUpdatedTime = DateTime.MinValue;
            base.ResetCustomRelatedRefreshTimes();
        }

        #region Additional Display-only properties
        public string FileName
        {
            // Each of these path properties reads the SharedFile getter twice, so both reads pass
            // the refresh check. A missing file shows as an empty string rather than null.
            get { return SharedFile == null ? "" : SharedFile.FileName; }
        }
        public string RelativePath
        {
            get { return SharedFile == null ? "" : SharedFile.RelativePath; }
        }
        public string LocalImagePath
        {
            get { return SharedFile == null ? "" : SharedFile.LocalPath; }
        }
        public string DisplayText
        {
            // Returns MapName unchanged, including null.
            get { return MapName; }
        }
        public string CenterLatLon
        {
            // Four decimals each, in the current culture: 37.56651 and 126.978 give "37.5665 /
            // 126.9780", with a comma as decimal separator under cultures that use one.
            get { return string.Format("{0:F4} / {1:F4}", CenterLat, CenterLong); }
        }

        #endregion

        #region ITeldaliaTreeNode interface
        public MapTypeEnum MapTypeEnum
        {
            // The stored int is cast without validation, so an unlisted MapType gives an unnamed
            // enum value. The setter goes through MapType and so is subject to IsEditable and
            // tracking.
            get { return (MapTypeEnum)MapType; }
            set { MapType = (int)value; }
        }
        public TeldaliaNodeType GetNodeType()
        {
            // Each of the five listed map types maps to the node type of the same name; any other
            // value returns Undefined.
            if (MapTypeEnum == MapTypeEnum.YahooMap)
                return TeldaliaNodeType.YahooMap;
            if (MapTypeEnum == MapTypeEnum.ImageMap)
                return TeldaliaNodeType.ImageMap;
            if (MapTypeEnum == MapTypeEnum.CADMap)
                return TeldaliaNodeType.CADMap;
            if (MapTypeEnum == MapTypeEnum.URLMap)
                return TeldaliaNodeType.URLMap;
            if (MapTypeEnum == MapTypeEnum.NaverMap)
                return TeldaliaNodeType.NaverMap;
            return TeldaliaNodeType.Undefined;
        }
        public TeldaliaNodeType GetImageType()
        {
            // Returns the node type unchanged.
            return GetNodeType();
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            // Until a list is assigned, the children are the map's Markers converted on every
            // read, so they follow the Markers refresh. Assigning a list overrides this, and
            // assigning null brings it back.
            get { return childNodes == null ? Markers.ConvertItemType<ITeldaliaTreeNode>() : childNodes; }
            set { childNodes = value; }
        }

        /// <summary>
        /// Map itself never assigns this.
        /// </summary>
        public ITeldaliaTreeNode ParentNode { get; set; }

        SortedBindingList<ITeldaliaTreeNode> childNodes;
        #endregion
    }
}
