/*
 * Maps one row of the Sequence_x_Views table to an entity that ties a sequence to a camera, view
 * layout, map and shared file, with an item order, a dwell time and a single-view flag. Data comes
 * in through the constructors or LoadFromDataReader, goes out through the DataColumn-annotated
 * properties, and is carried across serialization by GetObjectData and the matching
 * SerializationInfo constructor, which use the same entry names. The property setters share the
 * per-field change flags, EntityChanged and the related-entity refresh stamps, and
 * ResetChangeFlags clears the flags after a restore. Related objects are fetched lazily from
 * DataStore by ID and cached, and DisplayText builds a tree-node label from whichever related ID
 * is set first in a fixed order.
 */
namespace Teldalia.Common.Entities
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using Teldalia.Common;
    using Teldalia.Common.Data;
    using Teldalia.Common.Generic;
    using Teldalia.Common.Exceptions;

    /// <summary>
    /// The TableName attribute binds the class to the Sequence_x_Views table, and the
    /// ITeldaliaTreeNode interface supplies GetNodeType, GetImageType, DisplayText and ChildNodes
    /// further down.
    /// </summary>
    [Serializable]
    [TableName("Sequence_x_Views")]
    public class Sequence_x_View : TeldaliaBase, INotifyPropertyChanged, ISerializable, Teldalia.Common.Client.ITeldaliaTreeNode
    {
        /// <summary>
        /// Matches the class name exactly, so code that identifies the entity by this string and
        /// code that uses typeof(Sequence_x_View).Name see the same value.
        /// </summary>
        public const string TypeName = "Sequence_x_View";

        #region Constructors

        /// <summary>
        /// Leaves every column at zero or false. Each constructor here except the SerializationInfo
        /// one calls CustomConstructor.
        /// </summary>
        public Sequence_x_View() : 
                base()
        {
            this.CustomConstructor();
        }

        /// <summary>
        /// Each nullable argument becomes 0 when null, the same value the rest of the class uses
        /// for a missing relation, so new Sequence_x_View(3, null, 8, null, null, 1, 10, false)
        /// gets SequenceID 3, CameraID 8 and ViewLayoutID, MapID and SharedFileID all 0.
        /// </summary>
        public Sequence_x_View(
                int? __SequenceID,
                int? __ViewLayoutID,
                int? __CameraID,
                int? __MapID,
                int? __SharedFileID,
                int? __ItemOrder,
                int? __DwellTime,
                bool __ViewSingle) : 
                base()
        {
            // CustomConstructor runs before the assignments below, so any value it puts into these
            // fields is overwritten by the arguments.
            this.CustomConstructor();
            // The fields are written directly rather than through the properties, so there is no
            // IsEditable check, no change flag, no EntityChanged and no PropertyChanged event for
            // these initial values.
            _SequenceID = __SequenceID.GetValueOrDefault();
            _ViewLayoutID = __ViewLayoutID.GetValueOrDefault();
            _CameraID = __CameraID.GetValueOrDefault();
            _MapID = __MapID.GetValueOrDefault();
            _SharedFileID = __SharedFileID.GetValueOrDefault();
            _ItemOrder = __ItemOrder.GetValueOrDefault();
            _DwellTime = __DwellTime.GetValueOrDefault();
            _ViewSingle = __ViewSingle;
        }

        /// <summary>
        /// Rebuilds the entity from the entries that GetObjectData wrote. Any entry that is absent
        /// leaves its field at the default of 0 or false, and this matches GetObjectData, which
        /// skips zero and false values.
        /// </summary>
        public Sequence_x_View(SerializationInfo info, StreamingContext context) : 
                base()
        {
            // The entries are copied into a dictionary so that each field can be looked up by name
            // with ContainsKey, whatever order the entries arrive in.
            Dictionary<string, object> values = new Dictionary<string, object>();
            SerializationEntry entry;
            foreach (SerializationEntry entry_loopVariable in info)
            {
                entry = entry_loopVariable;
                values[entry.Name] = entry.Value;
            }

            // Each field is restored in its own try block, so a value that fails to convert leaves
            // only that field at its default and the remaining fields are still read.
            try
            {
                if ((values.ContainsKey("Sequence_x_ViewID")))
                {
                    _Sequence_x_ViewID = ((int)(Convert.ChangeType(values["Sequence_x_ViewID"], typeof(int))));
                }
            }
            catch
            {
            }

            try
            {
                if ((values.ContainsKey("SequenceID")))
                {
                    // Convert.ChangeType accepts any IConvertible numeric, so a stored long 7
                    // becomes int 7. A value outside the int range throws OverflowException, which
                    // is caught, and the field stays 0.
                    _SequenceID = ((int)(Convert.ChangeType(values["SequenceID"], typeof(int))));
                }
            }
            catch
            {
            }

            try
            {
                if ((values.ContainsKey("ViewLayoutID")))
                {
                    _ViewLayoutID = ((int)(Convert.ChangeType(values["ViewLayoutID"], typeof(int))));
                }
            }
            catch
            {
            }

            try
            {
                if ((values.ContainsKey("CameraID")))
                {
                    _CameraID = ((int)(Convert.ChangeType(values["CameraID"], typeof(int))));
                }
            }
            catch
            {
            }

            try
            {
                if ((values.ContainsKey("MapID")))
                {
                    _MapID = ((int)(Convert.ChangeType(values["MapID"], typeof(int))));
                }
            }
            catch
            {
            }

            try
            {
                if ((values.ContainsKey("SharedFileID")))
                {
                    _SharedFileID = ((int)(Convert.ChangeType(values["SharedFileID"], typeof(int))));
                }
            }
            catch
            {
            }

            try
            {
                if ((values.ContainsKey("ItemOrder")))
                {
                    _ItemOrder = ((int)(Convert.ChangeType(values["ItemOrder"], typeof(int))));
                }
            }
            catch
            {
            }

            try
            {
                if ((values.ContainsKey("DwellTime")))
                {
                    _DwellTime = ((int)(Convert.ChangeType(values["DwellTime"], typeof(int))));
                }
            }
            catch
            {
            }

            try
            {
                if ((values.ContainsKey("ViewSingle")))
                {
                    // Converted the same way as the integer fields. GetObjectData writes this
                    // entry only when the flag is true.
                    _ViewSingle = ((bool)(Convert.ChangeType(values["ViewSingle"], typeof(bool))));
                }
            }
            catch
            {
            }

            // The whole dictionary, including the entries already handled above, goes to
            // RestoreCustomObjectData so that custom fields can be restored from the same entries.
            RestoreCustomObjectData(values);
            // This has to come before EntityChanged is assigned, because resetting the flags also
            // sets EntityChanged to false and would wipe out the restored value.
            this.ResetChangeFlags();
            // Unlike the fields above, this read has no ContainsKey check or try block.
            // GetObjectData always writes EntityChanged, so a stream it produced carries the key,
            // while any other stream without it makes this constructor throw KeyNotFoundException.
            EntityChanged = ((bool)(Convert.ChangeType(values["EntityChanged"], typeof(bool))));
        }
        #endregion

        #region ISerializable Implementation
        /// <summary>
        /// Writes only the fields that differ from their defaults. For example, an entity with
        /// SequenceID 3, CameraID 8, ItemOrder 1 and everything else 0 or false produces just
        /// SequenceID, CameraID, ItemOrder and EntityChanged, and the deserializing constructor
        /// fills the skipped fields back in as 0 or false.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            if ((_Sequence_x_ViewID != 0))
            {
                info.AddValue("Sequence_x_ViewID", _Sequence_x_ViewID);
            }

            if ((_SequenceID != 0))
            {
                info.AddValue("SequenceID", _SequenceID);
            }

            if ((_ViewLayoutID != 0))
            {
                info.AddValue("ViewLayoutID", _ViewLayoutID);
            }

            if ((_CameraID != 0))
            {
                info.AddValue("CameraID", _CameraID);
            }

            if ((_MapID != 0))
            {
                info.AddValue("MapID", _MapID);
            }

            if ((_SharedFileID != 0))
            {
                info.AddValue("SharedFileID", _SharedFileID);
            }

            if ((_ItemOrder != 0))
            {
                info.AddValue("ItemOrder", _ItemOrder);
            }

            if ((_DwellTime != 0))
            {
                info.AddValue("DwellTime", _DwellTime);
            }

            // Written only when true, because the false case is rebuilt from the field's default.
            if (_ViewSingle)
            {
                info.AddValue("ViewSingle", _ViewSingle);
            }
            // EntityChanged is always written, unlike the fields above, because the deserializing
            // constructor reads it without checking that it exists. Custom data is added after the
            // generated fields.
            info.AddValue("EntityChanged", EntityChanged);
            this.GetCustomObjectData(info, context);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies the current row's columns into the backing fields without going through the
        /// setters, so no change flag or PropertyChanged event is raised. If reading or casting a
        /// column throws, that field keeps its previous value and loading goes on with the next
        /// column.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {

            try
            {
                // The primary key is cast without a DBNull check, so a null or missing value
                // throws inside the try block and the ID stays as it was.
                _Sequence_x_ViewID = ((int)(dr["Sequence_x_ViewID"]));
            }
            catch
            {
            }

            try
            {
                // A database NULL becomes 0, the value that the related-object getters treat as no
                // relation.
                _SequenceID = ((dr["SequenceID"] == DBNull.Value) ? 0 : ((int)(dr["SequenceID"])));
            }
            catch
            {
            }

            try
            {
                _ViewLayoutID = ((dr["ViewLayoutID"] == DBNull.Value) ? 0 : ((int)(dr["ViewLayoutID"])));
            }
            catch
            {
            }

            try
            {
                _CameraID = ((dr["CameraID"] == DBNull.Value) ? 0 : ((int)(dr["CameraID"])));
            }
            catch
            {
            }

            try
            {
                _MapID = ((dr["MapID"] == DBNull.Value) ? 0 : ((int)(dr["MapID"])));
            }
            catch
            {
            }

            try
            {
                _SharedFileID = ((dr["SharedFileID"] == DBNull.Value) ? 0 : ((int)(dr["SharedFileID"])));
            }
            catch
            {
            }

            try
            {
                _ItemOrder = ((dr["ItemOrder"] == DBNull.Value) ? 0 : ((int)(dr["ItemOrder"])));
            }
            catch
            {
            }

            try
            {
                _DwellTime = ((dr["DwellTime"] == DBNull.Value) ? 0 : ((int)(dr["DwellTime"])));
            }
            catch
            {
            }

            try
            {
                // Convert.ToBoolean accepts both a bool and a numeric bit value. NULL becomes
                // false through the short-circuit test.
                _ViewSingle = ((dr["ViewSingle"] != DBNull.Value) && Convert.ToBoolean(dr["ViewSingle"]));
            }
            catch
            {
            }

            // Runs once every generated column has been read, so custom loading can rely on all
            // the IDs already being set.
            this.CustomLoadFromReader();
        }

        /// <summary>
        /// Only the refresh stamps are reset here, not the cached objects. A cached related object
        /// stays until its getter next decides to fetch it again or its ID is set to 0.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _SequenceUpdatedTime = DateTime.MinValue;
            _ViewLayoutUpdatedTime = DateTime.MinValue;
            _CameraUpdatedTime = DateTime.MinValue;
            _MapUpdatedTime = DateTime.MinValue;
            _SharedFileUpdatedTime = DateTime.MinValue;
            this.ResetCustomRelatedRefreshTimes();
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Each column has a backing field and a Changed flag. Only the matching property setter
        /// sets the flag, and ResetChangeFlags clears it.
        /// </summary>
        private int _Sequence_x_ViewID;
        private bool _Sequence_x_ViewIDChanged;
        private int _SequenceID;
        private bool _SequenceIDChanged;

        /// <summary>
        /// Holds the cached related object, which GetObjectData does not write. After
        /// deserialization it is null until the Sequence getter fetches it from DataStore.
        /// </summary>
        [NonSerialized()]
        private Sequence _Sequence;
        private int _ViewLayoutID;
        private bool _ViewLayoutIDChanged;

        [NonSerialized()]
        private ViewLayout _ViewLayout;
        private int _CameraID;
        private bool _CameraIDChanged;

        [NonSerialized()]
        private Camera _Camera;
        private int _MapID;
        private bool _MapIDChanged;

        [NonSerialized()]
        private Map _Map;
        private int _SharedFileID;
        private bool _SharedFileIDChanged;

        [NonSerialized()]
        private SharedFile _SharedFile;
        private int _ItemOrder;
        private bool _ItemOrderChanged;
        private int _DwellTime;
        private bool _DwellTimeChanged;
        private bool _ViewSingle;
        private bool _ViewSingleChanged;
        #endregion

        #region Properties

        /// <summary>
        /// Identifies this entity kind to base-class code through the EntityType enumeration
        /// instead of by type checks.
        /// </summary>
        public override EntityType EntityType
        {
            get
            {
                return EntityType.Sequence_x_View;
            }
        }

        /// <summary>
        /// Each stamp stores the time passed back through CheckEntityChangedTime when the related
        /// object was last fetched. It is reset to DateTime.MinValue whenever the related ID
        /// changes or ResetRelatedRefreshTimes runs.
        /// </summary>
        private DateTime _SequenceUpdatedTime = DateTime.MinValue;
        private DateTime _ViewLayoutUpdatedTime = DateTime.MinValue;
        private DateTime _CameraUpdatedTime = DateTime.MinValue;
        private DateTime _MapUpdatedTime = DateTime.MinValue;
        private DateTime _SharedFileUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Lets base-class code read and assign the primary key without knowing its column name.
        /// </summary>
        public override int ID
        {
            get
            {
                return _Sequence_x_ViewID;
            }
            set
            {
                // The key can be set only while it is zero or negative. A new entity at 0 accepts
                // ID = 42 and calls OnIdChanged(42), but a later ID = 43 throws
                // InvalidRequestException. Unlike the Sequence_x_ViewID setter, this path does not
                // check IsEditable or set a change flag.
                if ((_Sequence_x_ViewID <= 0))
                {
                    _Sequence_x_ViewID = value;
                    this.OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Sequence_x_View", "attempt to change ID value");
                }
            }
        }

        /// <summary>
        /// Narrows the base Clone result to this type. The cast succeeds only when base.Clone
        /// returns a Sequence_x_View.
        /// </summary>
        public Sequence_x_View Clone()
        {
            return ((Sequence_x_View)(base.Clone()));
        }

        /// <summary>
        /// Generated flags are cleared first and custom ones second, so custom reset code sees
        /// EntityChanged already false.
        /// </summary>
        public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _Sequence_x_ViewIDChanged = false;
            _SequenceIDChanged = false;
            _ViewLayoutIDChanged = false;
            _CameraIDChanged = false;
            _MapIDChanged = false;
            _SharedFileIDChanged = false;
            _ItemOrderChanged = false;
            _DwellTimeChanged = false;
            _ViewSingleChanged = false;
        }

        /// <summary>
        /// The identity primary key at column 0. Unlike ID, this setter will change an existing key
        /// while the entity is editable, and it records the change like any other column.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int Sequence_x_ViewID
        {
            get
            {
                return _Sequence_x_ViewID;
            }
            set
            {
                if ((this.IsEditable == false))
                {
                    throw new InvalidOperationException("Can\'t edit item.");
                }
                if ((_Sequence_x_ViewID != value))
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Sequence_x_ViewID", _Sequence_x_ViewID, value);
                    }
                    EntityChanged = true;
                    _Sequence_x_ViewID = value;
                    _Sequence_x_ViewIDChanged = true;
                    OnPropertyChanged("Sequence_x_ViewID");
                }
            }
        }

        /// <summary>
        /// Reports whether Sequence_x_ViewID was changed through its setter since the last
        /// ResetChangeFlags. Loading from a reader or a constructor never sets it, and the other
        /// ...Changed methods follow the same rule.
        /// </summary>
        public bool Sequence_x_ViewIDChanged()
        {
            return _Sequence_x_ViewIDChanged;
        }

        /// <summary>
        /// Setting the same value again does nothing. A new value is recorded through field
        /// tracking, EntityChanged, the change flag and PropertyChanged.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Sequence), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int SequenceID
        {
            get
            {
                return _SequenceID;
            }
            set
            {
                if ((this.IsEditable == false))
                {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((_SequenceID != value))
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SequenceID", _SequenceID, value);
                    }
                    EntityChanged = true;
                    _SequenceID = value;
                    _SequenceIDChanged = true;
                    // Clearing the stamp makes the next Sequence get compare against the oldest
                    // possible time. The cached object is dropped only for 0, so a non-zero change
                    // keeps the old object until the getter fetches the new one.
                    _SequenceUpdatedTime = DateTime.MinValue;
                    if ((value == 0))
                    {
                        _Sequence = null;
                    }
                    this.OnPropertyChanged("SequenceID");
                }
            }
        }

        public bool SequenceIDChanged()
        {
            return _SequenceIDChanged;
        }

        /// <summary>
        /// 
        /// <para><b>Uses related id SequenceID from table Sequences</b></para>
        /// 
        /// </summary>

        [ForeignKey("SequenceID", typeof(Sequence))]
        public Sequence Sequence
        {
            // Fetches again only when a DataStore is attached, the ID is positive and
            // CheckEntityChangedTime reports a change. Otherwise it returns the cached object,
            // which may be null.
            get
            {
                DateTime lastUpdated = _SequenceUpdatedTime;
                // The checks are in short-circuit order, so CheckEntityChangedTime is not called
                // when there is no store or no ID. The stamp it updates through ref is stored only
                // after a fetch.
                if ((DataStore != null && _SequenceID > 0 && this.CheckEntityChangedTime<Sequence>(ref lastUpdated)))
                {
                    _Sequence = DataStore.FindEntityByID<Sequence>(_SequenceID);
                    _SequenceUpdatedTime = lastUpdated;
                }
                return _Sequence;
            }
            set
            {
                // The object is cached before the ID is set. When the ID actually changes to a
                // non-zero value, the SequenceID setter keeps this object, and null sets the ID to
                // 0, which clears the cache as well.
                _Sequence = value;
                if ((value == null))
                {
                    SequenceID = 0;
                }
                else
                {
                    SequenceID = value.ID;
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as SequenceID: the ID is at column 2, and setting it to 0
        /// clears the cached ViewLayout.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(ViewLayout), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int ViewLayoutID
        {
            get
            {
                return _ViewLayoutID;
            }
            set
            {
                if ((this.IsEditable == false))
                {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((_ViewLayoutID != value))
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ViewLayoutID", _ViewLayoutID, value);
                    }
                    EntityChanged = true;
                    _ViewLayoutID = value;
                    _ViewLayoutIDChanged = true;
                    _ViewLayoutUpdatedTime = DateTime.MinValue;
                    if ((value == 0))
                    {
                        _ViewLayout = null;
                    }
                    this.OnPropertyChanged("ViewLayoutID");
                }
            }
        }

        public bool ViewLayoutIDChanged()
        {
            return _ViewLayoutIDChanged;
        }

        /// <summary>
        /// 
        /// <para><b>Uses related id ViewLayoutID from table ViewLayouts</b></para>
        /// 
        /// </summary>

        [ForeignKey("ViewLayoutID", typeof(ViewLayout))]
        public ViewLayout ViewLayout
        {
            // Same lazy fetch rules as the Sequence getter, keyed on ViewLayoutID and its own
            // refresh stamp.
            get
            {
                DateTime lastUpdated = _ViewLayoutUpdatedTime;
                if ((DataStore != null && _ViewLayoutID > 0 && this.CheckEntityChangedTime<ViewLayout>(ref lastUpdated)))
                {
                    _ViewLayout = DataStore.FindEntityByID<ViewLayout>(_ViewLayoutID);
                    _ViewLayoutUpdatedTime = lastUpdated;
                }
                return _ViewLayout;
            }
            set
            {
                // Assigning null sets ViewLayoutID to 0. Assigning an object copies its ID, which
                // goes through the editability check and change tracking.
                _ViewLayout = value;
                if ((value == null))
                {
                    ViewLayoutID = 0;
                }
                else
                {
                    ViewLayoutID = value.ID;
                }
            }
        }

        /// <summary>
        /// Same pattern as SequenceID, at column 3. CameraID is checked first when DisplayText is
        /// built.
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Camera), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int CameraID
        {
            get
            {
                return _CameraID;
            }
            set
            {
                if ((this.IsEditable == false))
                {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((_CameraID != value))
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("CameraID", _CameraID, value);
                    }
                    EntityChanged = true;
                    _CameraID = value;
                    _CameraIDChanged = true;
                    _CameraUpdatedTime = DateTime.MinValue;
                    if ((value == 0))
                    {
                        _Camera = null;
                    }
                    this.OnPropertyChanged("CameraID");
                }
            }
        }

        public bool CameraIDChanged()
        {
            return _CameraIDChanged;
        }

        /// <summary>
        /// 
        /// <para><b>Uses related id CameraID from table Cameras</b></para>
        /// 
        /// </summary>

        [ForeignKey("CameraID", typeof(Camera))]
        public Camera Camera
        {
            // Same lazy fetch rules as the Sequence getter. DisplayText reads Camera.Name from
            // this result.
            get
            {
                DateTime lastUpdated = _CameraUpdatedTime;
                if ((DataStore != null && _CameraID > 0 && this.CheckEntityChangedTime<Camera>(ref lastUpdated)))
                {
                    _Camera = DataStore.FindEntityByID<Camera>(_CameraID);
                    _CameraUpdatedTime = lastUpdated;
                }
                return _Camera;
            }
            set
            {
                _Camera = value;
                if ((value == null))
                {
                    CameraID = 0;
                }
                else
                {
                    CameraID = value.ID;
                }
            }
        }

        /// <summary>
        /// Same pattern as SequenceID, at column 4. MapID comes last in the DisplayText order.
        /// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Map), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int MapID
        {
            get
            {
                return _MapID;
            }
            set
            {
                if ((this.IsEditable == false))
                {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((_MapID != value))
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("MapID", _MapID, value);
                    }
                    EntityChanged = true;
                    _MapID = value;
                    _MapIDChanged = true;
                    _MapUpdatedTime = DateTime.MinValue;
                    if ((value == 0))
                    {
                        _Map = null;
                    }
                    this.OnPropertyChanged("MapID");
                }
            }
        }

        public bool MapIDChanged()
        {
            return _MapIDChanged;
        }

        /// <summary>
        /// 
        /// <para><b>Uses related id MapID from table Maps</b></para>
        /// 
        /// </summary>

        [ForeignKey("MapID", typeof(Map))]
        public Map Map
        {
            // Same lazy fetch rules as the Sequence getter, keyed on MapID.
            get
            {
                DateTime lastUpdated = _MapUpdatedTime;
                if ((DataStore != null && _MapID > 0 && this.CheckEntityChangedTime<Map>(ref lastUpdated)))
                {
                    _Map = DataStore.FindEntityByID<Map>(_MapID);
                    _MapUpdatedTime = lastUpdated;
                }
                return _Map;
            }
            set
            {
                _Map = value;
                if ((value == null))
                {
                    MapID = 0;
                }
                else
                {
                    MapID = value.ID;
                }
            }
        }

        /// <summary>
        /// Same pattern as SequenceID, at column 5. It comes after CameraID and ViewLayoutID when
        /// DisplayText is built.
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(SharedFile), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int SharedFileID
        {
            get
            {
                return _SharedFileID;
            }
            set
            {
                if ((this.IsEditable == false))
                {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((_SharedFileID != value))
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SharedFileID", _SharedFileID, value);
                    }
                    EntityChanged = true;
                    _SharedFileID = value;
                    _SharedFileIDChanged = true;
                    _SharedFileUpdatedTime = DateTime.MinValue;
                    if ((value == 0))
                    {
                        _SharedFile = null;
                    }
                    this.OnPropertyChanged("SharedFileID");
                }
            }
        }

        public bool SharedFileIDChanged()
        {
            return _SharedFileIDChanged;
        }

        /// <summary>
        /// 
        /// <para><b>Uses related id SharedFileID from table SharedFiles</b></para>
        /// 
        /// </summary>

        [ForeignKey("SharedFileID", typeof(SharedFile))]
        public SharedFile SharedFile
        {
            // Same lazy fetch rules as the Sequence getter. DisplayText uses the FileName of this
            // result.
            get
            {
                DateTime lastUpdated = _SharedFileUpdatedTime;
                if ((DataStore != null && _SharedFileID > 0 && this.CheckEntityChangedTime<SharedFile>(ref lastUpdated)))
                {
                    _SharedFile = DataStore.FindEntityByID<SharedFile>(_SharedFileID);
                    _SharedFileUpdatedTime = lastUpdated;
                }
                return _SharedFile;
            }
            set
            {
                _SharedFile = value;
                if ((value == null))
                {
                    SharedFileID = 0;
                }
                else
                {
                    SharedFileID = value.ID;
                }
            }
        }

        /// <summary>
        /// A plain ordering column with no related object, so no refresh stamp or cache is
        /// involved. A NULL in the database loads as 0.
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int ItemOrder
        {
            get
            {
                return _ItemOrder;
            }
            set
            {
                if ((this.IsEditable == false))
                {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((_ItemOrder != value))
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ItemOrder", _ItemOrder, value);
                    }
                    EntityChanged = true;
                    _ItemOrder = value;
                    _ItemOrderChanged = true;
                    this.OnPropertyChanged("ItemOrder");
                }
            }
        }

        public bool ItemOrderChanged()
        {
            return _ItemOrderChanged;
        }

        /// <summary>
        /// A plain integer column handled like ItemOrder. This class does not interpret its value.
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int DwellTime
        {
            get
            {
                return _DwellTime;
            }
            set
            {
                if ((this.IsEditable == false))
                {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((_DwellTime != value))
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DwellTime", _DwellTime, value);
                    }
                    EntityChanged = true;
                    _DwellTime = value;
                    _DwellTimeChanged = true;
                    this.OnPropertyChanged("DwellTime");
                }
            }
        }

        public bool DwellTimeChanged()
        {
            return _DwellTimeChanged;
        }

        /// <summary>
        /// The only non-nullable column other than the key. DefaultValue false matches both the
        /// field default and GetObjectData, which omits false.
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        public bool ViewSingle
        {
            get
            {
                return _ViewSingle;
            }
            set
            {
                if ((this.IsEditable == false))
                {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((_ViewSingle != value))
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ViewSingle", _ViewSingle, value);
                    }
                    EntityChanged = true;
                    _ViewSingle = value;
                    _ViewSingleChanged = true;
                    this.OnPropertyChanged("ViewSingle");
                }
            }
        }

        public bool ViewSingleChanged()
        {
            return _ViewSingleChanged;
        }
        #endregion

        #region Other Members

        /// <summary>
        /// Returns false for null or for any object that is not a Sequence_x_View. Custom fields
        /// are compared only when includeCustomFields is true and every generated column matches.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            Sequence_x_View item = (obj as Sequence_x_View);
            if ((item != null))
            {
                // The primary key is part of the comparison, so two entities whose other columns
                // all match but whose IDs are 4 and 9 are reported as unequal.
                if (((this.Sequence_x_ViewID == item.Sequence_x_ViewID) 
                            && (this.SequenceID == item.SequenceID) 
                            && (this.ViewLayoutID == item.ViewLayoutID) 
                            && (this.CameraID == item.CameraID) 
                            && (this.MapID == item.MapID) 
                            && (this.SharedFileID == item.SharedFileID) 
                            && (this.ItemOrder == item.ItemOrder) 
                            && (this.DwellTime == item.DwellTime) 
                            && (this.ViewSingle == item.ViewSingle)))
                {
                    if ((includeCustomFields == false))
                    {
                        return true;
                    }
                    return this.AreCustomFieldsEqual(obj);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Lookup Interface Members

        public Teldalia.Common.Client.TeldaliaNodeType GetNodeType()
        {
            // Sequence rows appear in the client tree as the SequenceViews node type.
            return Teldalia.Common.Client.TeldaliaNodeType.SequenceViews;
        }

        public Teldalia.Common.Client.TeldaliaNodeType GetImageType()
        {
            // Undefined is returned as the image type, so no node-specific image is selected
            // through this value.
            return Teldalia.Common.Client.TeldaliaNodeType.Undefined;
        }

        /// <summary>
        /// Picks the label from the first positive ID in this order: camera, view layout, shared
        /// file, map. For example, CameraID 0, ViewLayoutID 5 and MapID 3 give the ViewLayout's
        /// DisplayText. The related object comes from the lazy getters above, and an empty string
        /// is returned when no ID is set.
        /// </summary>
        public string DisplayText
        {
            get
            {
                if (CameraID > 0)
                {
                    return this.Camera.Name;
                }
                else if (ViewLayoutID > 0)
                {
                    return this.ViewLayout.DisplayText;
                }
                else if (SharedFileID > 0)
                {
                    return this.SharedFile.FileName;
                }
                else if (MapID > 0)
                {
                    return this.Map.DisplayText;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Backing store for the tree's child list. This class never fills it, so it stays null
        /// until a caller assigns one.
        /// </summary>
        Teldalia.Common.Generic.SortedBindingList<Teldalia.Common.Client.ITeldaliaTreeNode> childNodes;
        public Teldalia.Common.Generic.SortedBindingList<Teldalia.Common.Client.ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                return childNodes;
            }
            set
            {
                childNodes = value;
            }
        }

        #endregion

    }
}
