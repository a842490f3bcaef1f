/*
 * Represents one row of the MapActions table, linking an ActionItem to a Marker through two
 * required foreign keys that both cascade on delete. It follows the same entity pattern as Map: a
 * changed flag per column, setters that check IsEditable, track changes and raise PropertyChanged,
 * loading from a data reader, and custom ISerializable round-tripping. ActionItem and Marker are
 * looked up lazily by ID through DataStore. Each is cached with a timestamp that
 * CheckEntityChangedTime compares before another lookup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("MapActions")]
    public class MapAction : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public MapAction() 
        {
            CustomConstructor();
        }

        /// <summary>
        /// Both foreign keys are required columns, so the arguments are plain ints. The identity
        /// key stays 0, and no change flag or event is raised.
        /// </summary>
        public MapAction(int __ActionItemID, int __MarkerID) 
        {
            CustomConstructor();

			_ActionItemID = __ActionItemID;
			_MarkerID = __MarkerID;
		}

        #region Serialization Functions

        public MapAction(SerializationInfo info, StreamingContext context)
        {
            // Only names that GetObjectData wrote are present, so an ID skipped for being 0 stays
            // 0. A value that fails conversion is dropped by its empty catch.
            System.Collections.Generic.Dictionary<string, object> dict = new System.Collections.Generic.Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
                dict[entry.Name] = entry.Value;


            try
            {
                if (dict.ContainsKey("MapActionID"))
                    _MapActionID = (int)Convert.ChangeType(dict["MapActionID"], typeof(int));
            }
            catch { }
            try
            {
                if (dict.ContainsKey("ActionItemID"))
                    _ActionItemID = (int)Convert.ChangeType(dict["ActionItemID"], typeof(int));
            }
            catch { }
            try
            {
                if (dict.ContainsKey("MarkerID"))
                    _MarkerID = (int)Convert.ChangeType(dict["MarkerID"], typeof(int));
            }
            catch { }

            RestoreCustomObjectData(dict);
            // Unlike Map, the flags are cleared before EntityChanged is read, which gives the same
            // result: the restored value survives the reset. There is again no key check, because
            // GetObjectData always writes EntityChanged.
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(dict["EntityChanged"], typeof(bool));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // IDs equal to 0 are skipped, which the constructor above reads back as 0 anyway.
            if (this._MapActionID != 0)
                info.AddValue("MapActionID", _MapActionID);
            if (this._ActionItemID != 0)
                info.AddValue("ActionItemID", _ActionItemID);
            if (this._MarkerID != 0)
                info.AddValue("MarkerID", _MarkerID);

            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        #endregion

        public override void LoadFromDataReader(IDataReader dr)
        {
            // All three are non-null int columns cast directly. Any missing column or failed cast
            // leaves that field unchanged, and reading moves on to the next.
            try
            {
                _MapActionID = (int)dr["MapActionID"];
            }
            catch { }
            try
            {
                _ActionItemID = (int)dr["ActionItemID"];
            }
            catch { }
            try
            {
                _MarkerID = (int)dr["MarkerID"];
            }
            catch { }

            CustomLoadFromReader();
        }

        public override void ResetRelatedRefreshTimes()
        {
            // Resets both reference timestamps to DateTime.MinValue, the value a changed ID also
            // sets, then calls the custom reset hook.
            _ActionItemUpdatedTime = DateTime.MinValue;
            _MarkerUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        public const string TypeName = "MapAction";
        private int _MapActionID;
        private bool _MapActionIDChanged = false;
        /// <summary>
        /// Each foreign key has a changed flag, a cached related object that is not serialized, and
        /// a timestamp for the refresh check.
        /// </summary>
        private int _ActionItemID;
        private bool _ActionItemIDChanged = false;
        [NonSerialized]
        private ActionItem _ActionItem;
        private DateTime _ActionItemUpdatedTime = DateTime.MinValue;
        private int _MarkerID;
        private bool _MarkerIDChanged = false;
        [NonSerialized]
        private Marker _Marker;
        private DateTime _MarkerUpdatedTime = DateTime.MinValue;
        public override EntityType EntityType
        {
            get { return EntityType.MapAction; }
        }

        public override int ID
        {
            get { return _MapActionID; }
            // Write-once like Map.ID: accepted only while the current ID is 0 or negative,
            // otherwise InvalidRequestException. It skips IsEditable, the change flag and
            // PropertyChanged, and calls OnIdChanged.
            set
            {
                if (_MapActionID <= 0)
                {
                    _MapActionID = value;
                    OnIdChanged(value);
                }
                else
                    throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "MapAction", "attempt to change ID value");
            }
        }

        public MapAction Clone()
        {
            return (MapAction)base.Clone();
        }

        public override void ResetChangeFlags()
        {
            // Clears EntityChanged and the three column flags, then the custom flags.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _MapActionIDChanged = false;
            _ActionItemIDChanged = false;
            _MarkerIDChanged = false;
        }

        /// <summary>
        /// Unlike ID, this setter can replace a positive key when the item is editable, and it
        /// records the change.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int MapActionID
        {
            get { return _MapActionID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_MapActionID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("MapActionID", _MapActionID, value);

                    EntityChanged = true;
                    _MapActionID = value;
                    _MapActionIDChanged = true;
                    OnPropertyChanged("MapActionID");
                }
            }
        }

        public bool MapActionIDChanged()
        {
            return _MapActionIDChanged;
        }

        /// <summary>
        /// The column is declared non-null, yet the setter still accepts 0, which also drops the
        /// cached ActionItem.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(ActionItem), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int ActionItemID
        {
            get { return _ActionItemID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ActionItemID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActionItemID", _ActionItemID, value);

                    EntityChanged = true;
                    _ActionItemID = value;
                    _ActionItemIDChanged = true;
                    // A new ID resets the timestamp so the next ActionItem read checks DataStore
                    // again. The cached object is cleared only for 0, which the getter never looks
                    // up.
                    _ActionItemUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _ActionItem = null;
                    OnPropertyChanged("ActionItemID");
                }
            }
        }

        public bool ActionItemIDChanged()
        {
            return _ActionItemIDChanged;
        }

        // reference class properties
        /// <summary>
        /// This property returns the ActionItem object with an ID corresponding to this object's ActionItemID property.  If no such object exists, 
        /// null is returned.
        /// </summary>
        /// <value>Related ActionItem object.</value>
        [ForeignKey("ActionItemID", typeof(ActionItem))]
        public ActionItem ActionItem
        {
            get
            {
                // A lookup runs only when DataStore exists, ActionItemID is positive and
                // CheckEntityChangedTime returns true. Otherwise the cached object is returned,
                // possibly null or one set earlier through the setter.
                DateTime orgUpdatedTime = _ActionItemUpdatedTime;
                if (DataStore != null && _ActionItemID > 0 && CheckEntityChangedTime<ActionItem>(ref orgUpdatedTime))
                {
                    _ActionItem = DataStore.FindEntityByID<ActionItem>(_ActionItemID);
                    _ActionItemUpdatedTime = orgUpdatedTime;
                }
                return _ActionItem;
            }
            set
            {
                // The object is stored first and its ID is then routed through ActionItemID for
                // the editability check and tracking. An unchanged ID leaves that setter idle, and
                // null sets the ID to 0.
                _ActionItem = value;
                ActionItemID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Same rules as ActionItemID, applied to the Marker reference.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Marker), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int MarkerID
        {
            get { return _MarkerID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_MarkerID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("MarkerID", _MarkerID, value);

                    EntityChanged = true;
                    _MarkerID = value;
                    _MarkerIDChanged = true;
                    _MarkerUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Marker = null;
                    OnPropertyChanged("MarkerID");
                }
            }
        }

        public bool MarkerIDChanged()
        {
            return _MarkerIDChanged;
        }

        // reference class properties
        /// <summary>
        /// This property returns the Marker object with an ID corresponding to this object's MarkerID property.  If no such object exists, 
        /// null is returned.
        /// </summary>
        /// <value>Related Marker object.</value>
        [ForeignKey("MarkerID", typeof(Marker))]
        public Marker Marker
        {
            get
            {
                DateTime orgUpdatedTime = _MarkerUpdatedTime;
                // Same lookup pattern as ActionItem, with its own cache and timestamp.
                if (DataStore != null && _MarkerID > 0 && CheckEntityChangedTime<Marker>(ref orgUpdatedTime))
                {
                    _Marker = DataStore.FindEntityByID<Marker>(_MarkerID);
                    _MarkerUpdatedTime = orgUpdatedTime;
                }
                return _Marker;
            }
            set
            {
                // Stores the object, then routes its ID through MarkerID; null sets the ID to 0
                // and clears the cache.
                _Marker = value;
                MarkerID = (value == null) ? 0 : value.ID;
            }
        }

        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // Equal only to another MapAction with the same three IDs. For example, two unsaved
            // links with MapActionID 0, ActionItemID 5 and MarkerID 9 compare equal. Custom fields
            // are checked only when includeCustomFields is true.
            MapAction other = obj as MapAction;
            if (other != null)
            {
                if (MapActionID == other.MapActionID &&
                    ActionItemID == other.ActionItemID &&
                    MarkerID == other.MarkerID)
                {
                    if (!includeCustomFields)
                        return true;
                    return AreCustomFieldsEqual(obj);
                }
            }
            return false;
        }
    }
}
