/*
 * Models one row of the MapOrgGroups table, which links a Map to a CustomGroup through two integer
 * keys, and lets that row act as a node in a tree. Field values come in through LoadFromDataReader
 * or the serialization constructor, and those paths write the fields directly. The public setters
 * go through IsEditable, change tracking and PropertyChanged notification. The Map and CustomGroup
 * getters keep a cached object and refetch it from DataStore when CheckEntityChangedTime allows. A
 * Children list forms a hierarchy that GetAllChildMaps walks, and ChildNodes merges those children
 * with the maps linked to this row's CustomGroup.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Represents a entity in the MapOrgGroups table, which supports master/detail relationships, event handling.
    /// </summary>
    [Serializable]
    [TableName("MapOrgGroups")]
    public class MapOrgGroup : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
    {
        public const string TypeName = "MapOrgGroup";
        public override EntityType EntityType { get { return EntityType.MapOrgGroup; } }
        #region Property Fields

        /// <summary>
        /// Each column field is paired with a Changed flag. Only the public setter raises the flag,
        /// and ResetChangeFlags clears it.
        /// </summary>
        private int _MapOrgGroupID;
        private bool _MapOrgGroupIDChanged;

        private int _MapID;
        private bool _MapIDChanged;

        /// <summary>
        /// The cached Map is not serialized, so a deserialized instance starts with null and must
        /// fetch the Map again. The refresh time below starts at DateTime.MinValue and is reset to
        /// that value whenever MapID changes or ResetRelatedRefreshTimes runs.
        /// </summary>
        [NonSerialized]
        private Map _Map;
        private DateTime _MapUpdatedTime = DateTime.MinValue;

        private int _CustomGroupID;
        private bool _CustomGroupIDChanged;

        [NonSerialized]
        private CustomGroup _CustomGroup;
        private DateTime _CustomGroupUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Stays null until something assigns the Children property; the code here never fills it.
        /// </summary>
        private SortedBindingList<MapOrgGroup> _Children;

        #endregion Property Fields


        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MapOrgGroup()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Paramterized Constructor
        /// </summary>
        public MapOrgGroup(int __MapID, int __CustomGroupID)
        {
            CustomConstructor();
            // These assignments bypass the setters, so the new object has no change flags set,
            // EntityChanged is not raised and no PropertyChanged event fires.
            this._MapID = __MapID;
            this._CustomGroupID = __CustomGroupID;
        }

        /// <summary>
        /// Paramterized Constructor
        /// </summary>
        public MapOrgGroup(SerializationInfo info, StreamingContext context)
        {
            // Entries are copied into a dictionary so each key can be tested for presence.
            // GetObjectData leaves out zero values, so a missing key just leaves that field at 0.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            SerializationInfoEnumerator ser = info.GetEnumerator();
            while (ser.MoveNext())
            {
                SerializationEntry ent = ser.Current;
                dict[ent.Name] = ent.Value;
            }

            //
            // Extract the serialized properties and restore the serialized
            // object's state.
            //

            try { if (dict.ContainsKey("MapOrgGroupID")) this._MapOrgGroupID = (int)Convert.ChangeType(dict["MapOrgGroupID"], typeof(int)); }
            catch { }

            // Each field has its own try with an empty catch, so a value that cannot convert
            // leaves the field at 0 and the rest of the fields still restore.
            try { if (dict.ContainsKey("MapID")) this._MapID = (int)Convert.ChangeType(dict["MapID"], typeof(int)); }
            catch { }

            try { if (dict.ContainsKey("CustomGroupID")) this._CustomGroupID = (int)Convert.ChangeType(dict["CustomGroupID"], typeof(int)); }
            catch { }

            // The same dictionary goes to RestoreCustomObjectData, which reads the entries that
            // GetCustomObjectData added.
            RestoreCustomObjectData(dict);

            // The order matters: ResetChangeFlags sets EntityChanged to false, so the serialized
            // EntityChanged value must be applied afterwards. That key is read without a presence
            // check because GetObjectData always writes it.
            ResetChangeFlags();
            this.EntityChanged = (bool)Convert.ChangeType(dict["EntityChanged"], typeof(bool));
        }

		#endregion Constructors


		#region ISerializable members

        /// <summary>
        /// Serializes the contents of the entity (excluding complex types).
        /// <seealso cref="GetCustomObjectData"/>
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //
            // Persist the serialized properties on the serialization info object. To give good serialization
            // performance, only persist non-default field values.
            //

            if (_MapOrgGroupID != 0) info.AddValue("MapOrgGroupID", this._MapOrgGroupID);

            // Zero fields are skipped. For example, an unsaved row with MapOrgGroupID 0, MapID 5
            // and CustomGroupID 7 writes only MapID, CustomGroupID and EntityChanged.
            if (_MapID != 0) info.AddValue("MapID", this._MapID);

            if (_CustomGroupID != 0) info.AddValue("CustomGroupID", this._CustomGroupID);

            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        #endregion ISerializable members


        #region Public Load and Save Methods

        /// <summary>
        /// Fill all fields of the data entity with values from the supplied IDataReader.
        /// </summary>
        /// <param name="dr"></param>
        public override void LoadFromDataReader(IDataReader dr)
        {


            // Columns are cast directly into the fields. A missing column or a non-int value such
            // as DBNull throws, the empty catch swallows it, and the field keeps its previous
            // value. Change flags are not touched.
            try { this._MapOrgGroupID = (int)dr["MapOrgGroupID"]; } catch { }

            try { this._MapID = (int)dr["MapID"]; } catch { }

            try { this._CustomGroupID = (int)dr["CustomGroupID"]; } catch { }

            CustomLoadFromReader();
        }

        #endregion Public Load and Save Methods


        /// <summary>
        /// After this runs, the next Map or CustomGroup access passes DateTime.MinValue to
        /// CheckEntityChangedTime.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _MapUpdatedTime = DateTime.MinValue;
            _CustomGroupUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }


        #region ID/Value Property

        /// <summary>
        /// The ID can be assigned only while it is 0 or negative. For example, a new row can take
        /// 42, but any later assignment throws InvalidRequestException. Unlike the MapOrgGroupID
        /// setter, this path skips IsEditable, the change flags and PropertyChanged, and calls
        /// OnIdChanged instead.
        /// </summary>
        public override int ID { get { return _MapOrgGroupID; } set { if (this._MapOrgGroupID <= 0) { this._MapOrgGroupID = value; OnIdChanged(value); } else throw new InvalidRequestException(Teldalia.Common.Exceptions.SeverityLevel.Critical, LoggingLevel.Production, "MapOrgGroup", "attempt to change ID value"); } }


        #endregion ID/Value Property


		#region Explicit GetNewEntity Implementation

        /// <summary>
        /// Returns an exact copy of the current entity.
        /// </summary>
        public new MapOrgGroup Clone() { return (MapOrgGroup)base.Clone(); }

        #endregion Explicit GetNew Implementation



        /// <summary>
        /// Sets the various EntityChanged status bool fields to their initial (unchanged) value,
        /// without changing their respective data fields.
        /// </summary>
        public override void ResetChangeFlags()
        {
            // The generated flags are cleared first, then the custom ones.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            this._MapOrgGroupIDChanged = false;

            this._MapIDChanged = false;

            this._CustomGroupIDChanged = false;
        }


        #region MapOrgGroupID

        /// <summary>
        /// Marked as the identity primary key, so the value is expected to come from the database.
        /// </summary>
        [DataColumn(ColIndex = 0,
                    SqlDataType = System.Data.SqlDbType.Int,
                    AllowNull = false,
                    IsPrimaryKey = true, IsIdentity = true)]
        public int MapOrgGroupID
        {
            get
            {
                return _MapOrgGroupID;
            }
            set
            {
                // A non-editable entity throws before anything changes, and assigning the current
                // value does nothing. The old value is handed to TrackFieldValueChange before the
                // field is overwritten.
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_MapOrgGroupID != value)
                {
                    if (this.IsTrackingFieldChanges) TrackFieldValueChange("MapOrgGroupID", _MapOrgGroupID, value);
                    EntityChanged = true;
                    _MapOrgGroupID = value;
                    _MapOrgGroupIDChanged = true;
                    OnPropertyChanged("MapOrgGroupID");
                }
            }
        }

        /// <summary>
        /// Reports only changes made through the setter since the last ResetChangeFlags. Values
        /// from a constructor or LoadFromDataReader do not count.
        /// </summary>
        public bool MapOrgGroupIDChanged()
        {
            return _MapOrgGroupIDChanged;
        }

        #endregion MapOrgGroupID


        #region MapID

        [DataColumn(ColIndex = 1,
                    SqlDataType = System.Data.SqlDbType.Int,
                    AllowNull = false,
                    ForeignType = typeof(Teldalia.Common.Entities.Map),
                    OnUpdate = RelationActions.NoAction,
                    OnDelete = RelationActions.Cascade
        )]
        public int MapID
        {
            get
            {
                return _MapID;
            }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_MapID != value)
                {
                    if (this.IsTrackingFieldChanges) TrackFieldValueChange("MapID", _MapID, value);
                    EntityChanged = true;
                    _MapID = value;
                    _MapIDChanged = true;
                    // A new key invalidates the refresh time. A key of 0 also drops the cached
                    // Map. With a nonzero key, the old object stays cached until the getter
                    // refetches it.
                    _MapUpdatedTime = DateTime.MinValue;
                    if (value == 0) _Map = null;
                    OnPropertyChanged("MapID");
                }
            }
        }

        public bool MapIDChanged()
        {
            return _MapIDChanged;
        }

        [ForeignKey("MapID", typeof(Teldalia.Common.Entities.Map))]
        public Map Map
        {
            get
            {
                DateTime updatedTime = _MapUpdatedTime;
                // A fetch happens only when there is a DataStore, the key is positive and
                // CheckEntityChangedTime returns true. Because the time is checked on a local
                // copy, the field advances only together with a fetch.
                if (DataStore != null && _MapID > 0 && CheckEntityChangedTime<Map>(ref updatedTime))
                {
                    _Map = DataStore.FindEntityByID<Map>(_MapID);
                    _MapUpdatedTime = updatedTime;
                }
                return _Map;
            }
            set
            {
                this._Map = value;
                // Assigning null stores 0 in MapID, which also clears the cache. Assigning an
                // object whose ID equals the current MapID leaves the flags unchanged.
                this.MapID = value == null ? 0 : value.ID;
            }
        }

        #endregion MapID


        #region CustomGroupID

        [DataColumn(ColIndex = 2,
                    SqlDataType = System.Data.SqlDbType.Int,
                    AllowNull = false,
                    ForeignType = typeof(Teldalia.Common.Entities.CustomGroup),
                    OnUpdate = RelationActions.NoAction,
                    OnDelete = RelationActions.Cascade
        )]
        public int CustomGroupID
        {
            get
            {
                return _CustomGroupID;
            }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_CustomGroupID != value)
                {
                    if (this.IsTrackingFieldChanges) TrackFieldValueChange("CustomGroupID", _CustomGroupID, value);
                    EntityChanged = true;
                    _CustomGroupID = value;
                    _CustomGroupIDChanged = true;
                    // Mirrors MapID: a changed key forces a refetch check, and a key of 0 discards
                    // the cached group.
                    _CustomGroupUpdatedTime = DateTime.MinValue;
                    if (value == 0) _CustomGroup = null;
                    OnPropertyChanged("CustomGroupID");
                }
            }
        }

        public bool CustomGroupIDChanged()
        {
            return _CustomGroupIDChanged;
        }

        [ForeignKey("CustomGroupID", typeof(Teldalia.Common.Entities.CustomGroup))]
        public CustomGroup CustomGroup
        {
            get
            {
                DateTime updatedTime = _CustomGroupUpdatedTime;
                // Uses the same lazy-refresh rule as the Map getter, keyed on CustomGroupID.
                if (DataStore != null && _CustomGroupID > 0 && CheckEntityChangedTime<CustomGroup>(ref updatedTime))
                {
                    _CustomGroup = DataStore.FindEntityByID<CustomGroup>(_CustomGroupID);
                    _CustomGroupUpdatedTime = updatedTime;
                }
                return _CustomGroup;
            }
            set
            {
                this._CustomGroup = value;
                this.CustomGroupID = value == null ? 0 : value.ID;
            }
        }

        #endregion CustomGroupID


        /// <summary>
        /// compares all the this object's serialized fields to the other object's corresponding fields.
        /// All field values must be equal, otherwise the equality comparison fails and returns false.
        /// Assumes the other object is the same type as this object.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // Null or any other type compares as unequal. Custom fields are compared only when
            // includeCustomFields is true.
            MapOrgGroup other = obj as MapOrgGroup;
            if (other == null)
                return false;

            if (this.MapOrgGroupID != other.MapOrgGroupID) return false;
            if (this.MapID != other.MapID) return false;
            if (this.CustomGroupID != other.CustomGroupID) return false;
            return includeCustomFields ? AreCustomFieldsEqual(obj) : true;

        }

        #region Children

        /// <summary>
        /// A plain get and set, with no change tracking or notification.
        /// </summary>
        public SortedBindingList<MapOrgGroup> Children
        {
            get
            {
                return this._Children;
            }

            set
            {
                this._Children = value;
            }


        }

        #endregion

        #region TopLevel

        public bool IsTopLevelMapOrgGroup
        {
            get
            {
                // True for any row that has a positive ID; the check does not look at ParentNode
                // or Children.
                return MapOrgGroupID > 0;
            }
        }
        
        #endregion 

        #region GetAllChildMaps()
        public SortedBindingList<Map> GetAllChildMaps()
        {
            SortedBindingList<Map> ReturnList=new SortedBindingList<Map>();
            // The list is passed by ref; AddChildMaps adds the Map of each child group while
            // recursing through Children.
            AddChildMaps(this, ref ReturnList);
                // A group with no Children returns an empty list.
                return ReturnList;            
              
        }

        /// <summary>
        /// Walks the hierarchy depth-first and does not include parentGroup's own Map. For example,
        /// with A → B → C, calling it on A adds B's Map and then C's Map.
        /// </summary>
        private void AddChildMaps(MapOrgGroup parentGroup, ref SortedBindingList<Map> maps)
        {

            // A node with no Children contributes nothing, as in ChildNodes.
            if (parentGroup.Children == null) return;
            foreach (MapOrgGroup mapOrgGroup in parentGroup.Children)
            {
                Map map = mapOrgGroup.Map;
                if (map != null) maps.Add(map);
                // Recursion follows each child's own Children after that child's Map has been
                // added.
                AddChildMaps(mapOrgGroup,ref maps);
            }
            
        }
        #endregion
        #region ITeldaliaTreeNode Members
        /// <summary>
        /// A single list reused by every ChildNodes call and cleared at the start of each build.
        /// </summary>
        private SortedBindingList<Teldalia.Common.Entities.Map> ChildNodeMap=new SortedBindingList<Teldalia.Common.Entities.Map>();
        public TeldaliaNodeType GetNodeType()
        {
            return Client.TeldaliaNodeType.MapOrgGroup;
        }

        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        // Custom Field Attributes are specified as strings (not name or constants) as a
        // property may be used in multiple contexts, where the caption is not appropriate
        // outside the particular context.
        // The assumption is the caption will be supplied when the property is used.

        [NodeColumn("Displayed Text")]
        public string DisplayText
        {
            get
            {
                // Reads through the lazily loaded CustomGroup property, so showing the text can
                // trigger a DataStore fetch.
                return this.CustomGroup.Name;
            }
        }


        /// <summary>
        /// Holds a list assigned through the ChildNodes setter; while it is non-null, the getter
        /// returns it instead of building one.
        /// </summary>
        SortedBindingList<ITeldaliaTreeNode> childNodes;

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                if (childNodes != null)
                {
                    return childNodes;
                }

                // Without an assigned list, a new list is built on every call.
                var retuList = new SortedBindingList<ITeldaliaTreeNode>();
                if (Children != null)
                {
                    retuList = Children.ConvertItemType<ITeldaliaTreeNode>();
                }

                // Collects the Map of each MapOrgGroup linked to this row's CustomGroup and skips
                // entries with no Map. For example, three links with one missing Map add two nodes
                // after the Children.
                ChildNodeMap.Clear();
                for (int i = 0; i < this.CustomGroup.MapOrgGroups.Count; i++)
                {
                    Map map = this.CustomGroup.MapOrgGroups[i].Map;
                    if (map == null)
                        continue;
                    ChildNodeMap.Add(map);
                }
                if (ChildNodeMap.Count > 0)
                {
                    retuList.AddList(ChildNodeMap.ConvertItemType<ITeldaliaTreeNode>());
                }
                return retuList;
            }
            set
            {
                this.childNodes = value;
            }
        }

        /// <summary>
        /// An auto-property that no code here sets.
        /// </summary>
        public ITeldaliaTreeNode ParentNode
        {
            get;
            set;
        }
        #endregion
    }
}
