/*
 * Holds one row of the ActionTypes table as a change-tracked entity that also serves as a tree
 * node and raises PropertyChanged. Values arrive through LoadFromDataReader, the full constructor
 * or the SerializationInfo constructor, and all three write the backing fields directly without
 * setting change flags. Later edits go through property setters that check IsEditable, record the
 * old and new value, set EntityChanged and a per-field flag, and raise PropertyChanged;
 * ResetChangeFlags clears those flags again. GetObjectData writes only non-default values, and the
 * deserializing constructor falls back on the field initializers for missing keys. The related
 * ActionGroup, ActionItems and EventActionRelations are fetched lazily from DataStore and cached
 * with a timestamp checked through CheckEntityChangedTime.
 */
using System;
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using System.Data;
using Teldalia.Common.Client;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Because the class implements ISerializable, its serialized form is whatever GetObjectData
    /// writes, read back by the (SerializationInfo, StreamingContext) constructor; TableName maps
    /// the class to the ActionTypes table.
    /// </summary>
    [Serializable]
    [TableName("ActionTypes")]
    public class ActionType : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
    {		
        public const string TypeName = "ActionType";
        public const EntityField ActionTypeIDField = EntityField.ActionType_ActionTypeID;
        /// <summary>
        /// Same limit as FieldLength=20 on the FirstSupportingDBVersion column attribute.
        /// </summary>
        public const Int32 MaxLengthFirstSupportingDBVersion = 20;

        /// <summary>
        /// Casts the numeric ID with no range check, so an ID that no member is defined for yields
        /// an unnamed enum value.
        /// </summary>
        public ActionTypeEnum ActionTypeEnum
        {
            get { return (ActionTypeEnum)ActionTypeID; }
        }

        /// <summary>
        /// Resolves the class named after the enum member's name in the Teldalia.Common.Actions
        /// namespace. Type.GetType with a name that is not assembly-qualified searches only the
        /// calling assembly and mscorlib, and returns null when no such type is found.
        /// </summary>
        public static Type GetBehaviorClassType(ActionBehaviorType behaviorType)
        {
            // For example, the member None gives "Teldalia.Common.Actions.None"; a numeric value
            // with no named member formats as digits, which no class name can match.
            string lTypeName = string.Format("Teldalia.Common.Actions.{0}",
                behaviorType.ToString());
            return Type.GetType(lTypeName);
        }

        #region ITeldaliaTreeNode Members
        /// <summary>
        /// Plain storage for the tree position; nothing in this class sets it, and it takes no part
        /// in change tracking, serialization or AreFieldsEqual.
        /// </summary>
        public ITeldaliaTreeNode ParentNode
        {
            get;
            set;
        }

        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.ActionType;
        }

        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        /// <summary>
        /// Reads ActionTypeName, which may run the resource lookup on first access; the null check
        /// turns a lookup that returned null into an empty string for the tree column.
        /// </summary>
        [NodeColumn("Displayed Text")]
        public string DisplayText
        {
            get
            {
                if (ActionTypeName == null)
                    return string.Empty;
                return ActionTypeName;
            }
        }

        /// <summary>
        /// Starts null and is only set from outside; assigning it raises no event and sets no
        /// change flag.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes;
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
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

        public override EntityType EntityType
        {
            get { return Teldalia.Common.Entities.EntityType.ActionType; }
        }

        #region Field Members
		
        #region ActionTypeID
        /// <summary>
        /// Each persisted field is paired with a Changed flag that only its property setter sets
        /// and only ResetChangeFlags clears; the constructors and LoadFromDataReader write the
        /// fields without touching the flags.
        /// </summary>
        private Int32            _ActionTypeID;
        private Boolean          _ActionTypeIDChanged;
        #endregion		
        #region ActionTypeNameResID
        private Int32            _ActionTypeNameResID;
        private Boolean          _ActionTypeNameResIDChanged;
        #endregion		
        /// <summary>
        /// Cache for the localized text of _ActionTypeNameResID, where empty means not fetched yet;
        /// it has no change flag and is neither written by GetObjectData nor read from the data
        /// reader.
        /// </summary>
        private String           _ActionTypeName = string.Empty;
        #region ActionGroupID
        private Int32            _ActionGroupID;
        private Boolean          _ActionGroupIDChanged;
        /// <summary>
        /// _ActionGroup caches the related entity, and _ActionGroupUpdatedTime holds the time from
        /// its last reload, with DateTime.MinValue meaning never loaded or reset.
        /// </summary>
        [NonSerialized]
        private ActionGroup      _ActionGroup;
        private DateTime         _ActionGroupUpdatedTime = DateTime.MinValue;
        #endregion		
        #region ActionHandlerType
        private ActionHandlerType _ActionHandlerType;
        private Boolean          _ActionHandlerTypeChanged;
        #endregion		
        #region ActionBehaviorType
        private ActionBehaviorType  _ActionBehaviorType;
        private Boolean          _ActionBehaviorTypeChanged;
        #endregion		
        #region LogByDefault
        /// <summary>
        /// Defaults to true, unlike the other flags; GetObjectData writes it only when false, and
        /// the deserializing constructor relies on this initializer when the key is absent.
        /// </summary>
        private bool _LogByDefault = true;
        private Boolean          _LogByDefaultChanged;
        #endregion		
        #region AllowCustomLogSetting
        private Boolean          _AllowCustomLogSetting;
        private Boolean          _AllowCustomLogSettingChanged;
        #endregion
        #region IsAlarmAction
        private Boolean _IsAlarmAction;
        private Boolean _IsAlarmActionChanged;
        #endregion
        #region IsMacroAction
        private Boolean _IsMacroAction;
        private Boolean _IsMacroActionChanged;
        #endregion
        #region FirstSupportingDBVersion
        private String           _FirstSupportingDBVersion = string.Empty;
        private Boolean          _FirstSupportingDBVersionChanged;
        #endregion
        #region IsDeleted
        private Boolean          _IsDeleted;
        private Boolean          _IsDeletedChanged;
        #endregion
        #region ActionItems
        /// <summary>
        /// Cached child list, replaced as a whole when the getter reloads; the initializer gives an
        /// empty list before the first reload, also after deserialization, since field initializers
        /// run in every constructor.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();
        private DateTime           _ActionItemsUpdatedTime = DateTime.MinValue;
        #endregion	
        #region EventActionRelations
        /// <summary>
        /// Same caching scheme as _ActionItems, with its own timestamp.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<EventActionRelation> _EventActionRelations = new SortedBindingList<EventActionRelation>();
        private DateTime           _EventActionRelationsUpdatedTime = DateTime.MinValue;
        #endregion	
        #endregion
		
        #region Constructors
        /// <summary>
        /// All values come from the field initializers and from whatever CustomConstructor sets; no
        /// change flag is raised here.
        /// </summary>
        public ActionType()
        {
            CustomConstructor();
        }
		
        /// <summary>
        /// CustomConstructor runs first, so these arguments override anything it assigns. A null
        /// nullable argument becomes 0 or the enum's zero value; for example a null __ActionGroupID
        /// leaves ActionGroupID at 0, which the ActionGroup getter treats as no group. The
        /// assignments write fields directly and set no change flag, EntityChanged or
        /// PropertyChanged.
        /// </summary>
        public ActionType(Int32 __ActionTypeID, Int32? __ActionTypeNameResID, Int32? __ActionGroupID, ActionHandlerType __ActionHandlerType, ActionBehaviorType? __ActionBehaviorType, Boolean __LogByDefault, Boolean __AllowCustomLogSetting, Boolean __IsAlarmAction, Boolean __IsMacroAction, String __FirstSupportingDBVersion)
        {
            CustomConstructor();
            _ActionTypeID = __ActionTypeID;
            _ActionTypeNameResID = __ActionTypeNameResID.GetValueOrDefault();
            _ActionGroupID = __ActionGroupID.GetValueOrDefault();
            _ActionHandlerType = __ActionHandlerType;
            _ActionBehaviorType = __ActionBehaviorType.GetValueOrDefault();
            _LogByDefault = __LogByDefault;
            _AllowCustomLogSetting = __AllowCustomLogSetting;
            _IsAlarmAction = __IsAlarmAction;
            _IsMacroAction = __IsMacroAction;
            _FirstSupportingDBVersion = __FirstSupportingDBVersion;
        }
		
        #region Deserialization
        public ActionType(SerializationInfo info, StreamingContext context)
        {
            // Copies every entry into a dictionary so that absent keys can be detected with
            // ContainsKey; since GetObjectData omits default values, a missing key means the field
            // keeps its initializer value.
            Dictionary<String, Object> lDict = new Dictionary<string, object>();
            foreach (SerializationEntry lEntry in info)
                lDict[lEntry.Name] = lEntry.Value;
            #region ActionTypeID
            // Each field is read in its own try block: a missing key skips the assignment, and a
            // value that cannot be converted is swallowed, so that field keeps its initializer
            // value while the rest still load.
            try {
                if (lDict.ContainsKey("ActionTypeID"))
                    _ActionTypeID = (Int32)Convert.ChangeType(lDict["ActionTypeID"], typeof(Int32));
            }
            catch{}
            #endregion
            #region ActionTypeNameResID
            try {
                if (lDict.ContainsKey("ActionTypeNameResID"))
                    _ActionTypeNameResID = (Int32)Convert.ChangeType(lDict["ActionTypeNameResID"], typeof(Int32));
            }
            catch{}
            #endregion
            #region ActionGroupID
            try {
                if (lDict.ContainsKey("ActionGroupID"))
                    _ActionGroupID = (Int32)Convert.ChangeType(lDict["ActionGroupID"], typeof(Int32));
            }
            catch{}
            #endregion
            #region ActionHandlerType
            try {
                if (lDict.ContainsKey("ActionHandlerType"))
                    _ActionHandlerType = (ActionHandlerType)Convert.ChangeType(lDict["ActionHandlerType"], typeof(ActionHandlerType));
            }
            catch{}
            #endregion
            #region ActionBehaviorType
            try {
                if (lDict.ContainsKey("ActionBehaviorType"))
                    _ActionBehaviorType = (ActionBehaviorType)Convert.ChangeType(lDict["ActionBehaviorType"], typeof(ActionBehaviorType));
            }
            catch{}
            #endregion
            #region LogByDefault
            // When the key is absent the field stays at its initializer value true, which matches
            // GetObjectData, since it omits this entry only when the value is true.
            try {
                if (lDict.ContainsKey("LogByDefault"))
                    _LogByDefault = (Boolean)Convert.ChangeType(lDict["LogByDefault"], typeof(Boolean));
            }
            catch{}
            #endregion
            #region AllowCustomLogSetting
            try {
                if (lDict.ContainsKey("AllowCustomLogSetting"))
                    _AllowCustomLogSetting = (Boolean)Convert.ChangeType(lDict["AllowCustomLogSetting"], typeof(Boolean));
            }
            catch{}
            #endregion
            #region IsAlarmAction
            try {
                if (lDict.ContainsKey("IsAlarmAction"))
                    _IsAlarmAction = (Boolean)Convert.ChangeType(lDict["IsAlarmAction"], typeof(Boolean));
            }
            catch { }
            #endregion
            #region IsMacroAction
            try {
                if (lDict.ContainsKey("IsMacroAction"))
                    _IsMacroAction = (Boolean)Convert.ChangeType(lDict["IsMacroAction"], typeof(Boolean));
            }
            catch { }
            #endregion
            #region FirstSupportingDBVersion
            // When absent, the field keeps its string.Empty initializer, the same value
            // GetObjectData treats as nothing to write.
            try {
                if (lDict.ContainsKey("FirstSupportingDBVersion"))
                    _FirstSupportingDBVersion = (String)Convert.ChangeType(lDict["FirstSupportingDBVersion"], typeof(String));
            }
            catch{}
            #endregion
            #region IsDeleted
            try {
                if (lDict.ContainsKey("IsDeleted"))
                    _IsDeleted = (Boolean)Convert.ChangeType(lDict["IsDeleted"], typeof(Boolean));
            }
            catch{}
            #endregion
            // Unlike the per-field reads, this entry is required: it sits outside any try block
            // and has no ContainsKey check, so a missing entry throws KeyNotFoundException out of
            // the constructor. GetObjectData always writes it.
            Boolean lEntityChanged = (Boolean)Convert.ChangeType(lDict["EntityChanged"], typeof(Boolean));
            EntityChanged = lEntityChanged;
            RestoreCustomObjectData(lDict);
            // Runs after the field reads so that the restored field values are not reported as
            // pending edits. The field assignments above write the backing fields directly and
            // never set the per-field change flags. The stored EntityChanged value is applied again
            // afterwards.
            ResetChangeFlags();
            EntityChanged = lEntityChanged;
        }

        /// <summary>
        /// Writes only values that differ from what the deserializing constructor starts with; for
        /// example an entity with ActionGroupID 0 and IsDeleted false writes neither key.
        /// ActionTypeName and the related-entity caches are not written, so after deserialization
        /// they start empty and are fetched again on first read.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_ActionTypeID != default(Int32))
                info.AddValue("ActionTypeID", _ActionTypeID);
            if (_ActionTypeNameResID != default(Int32))
                info.AddValue("ActionTypeNameResID", _ActionTypeNameResID);
            if (_ActionGroupID != default(Int32))
                info.AddValue("ActionGroupID", _ActionGroupID);
            // These two enums are written even at their zero value, so the reader always finds
            // both keys.
            info.AddValue("ActionHandlerType", _ActionHandlerType);
            info.AddValue("ActionBehaviorType", _ActionBehaviorType);
            // Compared with true rather than default(Boolean) because true is this field's
            // initializer.
            if (_LogByDefault != true)
                info.AddValue("LogByDefault", _LogByDefault);
            if (_AllowCustomLogSetting != default(Boolean))
                info.AddValue("AllowCustomLogSetting", _AllowCustomLogSetting);
            if (_IsAlarmAction != default(Boolean))
                info.AddValue("IsAlarmAction", _IsAlarmAction);
            if (_IsMacroAction != default(Boolean))
                info.AddValue("IsMacroAction", _IsMacroAction);
            // A null string differs from string.Empty, so it is written as a null entry and comes
            // back as null.
            if (_FirstSupportingDBVersion != string.Empty)
                info.AddValue("FirstSupportingDBVersion", _FirstSupportingDBVersion);
            if (_IsDeleted != default(Boolean))
                info.AddValue("IsDeleted", _IsDeleted);
            info.AddValue("EntityChanged", EntityChanged);
            // Custom entries go into the same SerializationInfo, so their names must differ from
            // the keys above, because AddValue rejects a name that is already present.
            GetCustomObjectData(info, context);
        }
        #endregion
		
        /// <summary>
        /// Copies one reader row into the backing fields. Each column is read in its own try block,
        /// so a missing column or a value of an unexpected type leaves that field as it was while
        /// the other columns still load. No change flag, EntityChanged or PropertyChanged is
        /// touched, and CustomLoadFromReader runs last, after all standard columns are in place.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            #region ActionTypeID
            try {
            // The unboxing cast needs the column to hold exactly an Int32; any other numeric type
            // throws and is swallowed, keeping the previous ID.
            _ActionTypeID = (Int32)dr["ActionTypeID"];
            }
            catch{}
            #endregion
            #region ActionTypeNameResID
            try {
            _ActionTypeNameResID = dr["ActionTypeNameResID"] != DBNull.Value ? (Int32)dr["ActionTypeNameResID"] : 0;
            }
            catch{}
            #endregion
            #region ActionGroupID
            try {
            // DBNull becomes 0, which the ActionGroup getter treats as no group and never looks
            // up.
            _ActionGroupID = dr["ActionGroupID"] != DBNull.Value ? (Int32)dr["ActionGroupID"] : 0;
            }
            catch{}
            #endregion
            #region ActionHandlerType
            try {
            // No DBNull check, matching AllowNull=false on the column; a DBNull fails the cast and
            // the previous value is kept.
            _ActionHandlerType = (ActionHandlerType)(dr["ActionHandlerType"]);
            }
            catch{}
            #endregion
            #region ActionBehaviorType
            try {
            // A database null maps to ActionBehaviorType.None, since this column allows nulls.
            _ActionBehaviorType = dr["ActionBehaviorType"] != DBNull.Value ? (ActionBehaviorType)(dr["ActionBehaviorType"]) : Entities.ActionBehaviorType.None;
            }
            catch{}
            #endregion
            #region LogByDefault
            try {
            // The && short-circuits, so Convert.ToBoolean never sees DBNull; a DBNull here gives
            // false even though the field's initializer is true.
            _LogByDefault = dr["LogByDefault"] != DBNull.Value && Convert.ToBoolean(dr["LogByDefault"]);
            }
            catch{}
            #endregion
            #region AllowCustomLogSetting
            try {
            _AllowCustomLogSetting = dr["AllowCustomLogSetting"] != DBNull.Value && Convert.ToBoolean(dr["AllowCustomLogSetting"]);
            }
            catch{}
            #endregion
            #region IsAlarmAction
            try
            {
                _IsAlarmAction = dr["IsAlarmAction"] != DBNull.Value && Convert.ToBoolean(dr["IsAlarmAction"]);
            }
            catch { }
            #endregion
            #region IsMacroAction
            try
            {
                _IsMacroAction = dr["IsMacroAction"] != DBNull.Value && Convert.ToBoolean(dr["IsMacroAction"]);
            }
            catch { }
            #endregion
            #region FirstSupportingDBVersion
            try {
            _FirstSupportingDBVersion = dr["FirstSupportingDBVersion"] != DBNull.Value ? (String)dr["FirstSupportingDBVersion"] : string.Empty;
            }
            catch{}
            #endregion
            #region IsDeleted
            try {
            _IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]);
            }
            catch{}
            #endregion
            CustomLoadFromReader();
        }

        /// <summary>
        /// Clears only the ActionGroup timestamp, so the next ActionGroup read passes
        /// DateTime.MinValue to CheckEntityChangedTime; the ActionItems and EventActionRelations
        /// timestamps are left as they are.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _ActionGroupUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }
		
        /// <summary>
        /// Write-once: a value is accepted only while the current ID is zero or negative, so a new
        /// entity with ID 0 accepts 42, and any later assignment throws, even one repeating 42. It
        /// skips IsEditable, change tracking and PropertyChanged and reports through OnIdChanged
        /// instead; the ActionTypeID property has no such guard and can overwrite a positive ID.
        /// </summary>
        public override Int32 ID
        {
            get { return _ActionTypeID; }
            set
            {
                if (_ActionTypeID <= 0)
                {
                    _ActionTypeID = value;
                    OnIdChanged(value);
                }
                else
                    throw new InvalidRequestException(
                        SeverityLevel.Critical,
                        LoggingLevel.Production,
                        TypeName,
                        "attempt to change ID value");
            }
        }

        /// <summary>
        /// Casts the copy made by the base class; which fields are copied is decided there.
        /// </summary>
        public ActionType Clone()
        {
            return (ActionType)base.Clone();
        }

        /// <summary>
        /// The standard flags, including EntityChanged, are cleared before the custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        #region internal implementations
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _ActionTypeIDChanged = false;
            _ActionTypeNameResIDChanged = false;
            _ActionGroupIDChanged = false;
            _ActionHandlerTypeChanged = false;
            _ActionBehaviorTypeChanged = false;
            _LogByDefaultChanged = false;
            _AllowCustomLogSettingChanged = false;
            _IsAlarmActionChanged = false;
            _IsMacroActionChanged = false;
            _FirstSupportingDBVersionChanged = false;
            _IsDeletedChanged = false;
        }
		
        #region ActionTypeID
        /// <summary>
        /// The setter follows the pattern shared by every persisted property: it throws when the
        /// entity is not editable, does nothing when the value is unchanged, passes the old and new
        /// values to TrackFieldValueChange before overwriting, marks EntityChanged and the field's
        /// flag, and raises PropertyChanged last so that handlers read the new value.
        /// </summary>
        [DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true)]
        public Int32 ActionTypeID
        {
            get{return _ActionTypeID;}
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ActionTypeID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActionTypeID", _ActionTypeID, value);
                    EntityChanged = true;
                    _ActionTypeID = value;
                    _ActionTypeIDChanged = true;
                    this.OnPropertyChanged("ActionTypeID");
                }
            }
        }
        /// <summary>
        /// True only if a setter changed the value since the last ResetChangeFlags; constructing or
        /// loading from a reader does not count.
        /// </summary>
        public Boolean ActionTypeIDChanged()
        {return _ActionTypeIDChanged;}
        #endregion		
        #region ActionTypeNameResID
        [DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public Int32 ActionTypeNameResID
        {
            get{return _ActionTypeNameResID;}
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ActionTypeNameResID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActionTypeNameResID", _ActionTypeNameResID, value);
                    EntityChanged = true;
                    _ActionTypeNameResID = value;
                    _ActionTypeName = string.Empty;
                    _ActionTypeNameResIDChanged = true;
                    this.OnPropertyChanged("ActionTypeNameResID");
                }
            }
        }
        public Boolean ActionTypeNameResIDChanged()
        {return _ActionTypeNameResIDChanged;}
        /// <summary>
        /// The text is fetched once and cached. The cache is refilled only while it equals the
        /// empty string, so a resource lookup that returns empty text is repeated on every read.
        /// Changing ActionTypeNameResID clears the cache.
        /// </summary>
        [LocalizedResource]
        public String ActionTypeName
        {
            get
            {
                if (_ActionTypeName == string.Empty)
                    _ActionTypeName = Utilities.GetLocalizedResourceText(DataStore, _ActionTypeNameResID);
                return _ActionTypeName;
            }
        }
        #endregion		
        #region ActionGroupID
        /// <summary>
        /// The attribute records ActionGroup as the foreign type, with cascading delete; AllowNull
        /// is true, while the field itself uses 0 for no group.
        /// </summary>
        [DataColumn(ColIndex=2, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(ActionGroup), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
        public Int32 ActionGroupID
        {
            get{return _ActionGroupID;}
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ActionGroupID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActionGroupID", _ActionGroupID, value);
                    EntityChanged = true;
                    _ActionGroupID = value;
                    _ActionGroupIDChanged = true;
                    // Resetting the timestamp makes the getter check its cache again. A zero ID
                    // also drops the cached object outright, because the getter never reloads when
                    // the ID is 0 and would otherwise keep returning the old group.
                    _ActionGroupUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _ActionGroup = null;
                    this.OnPropertyChanged("ActionGroupID");
                }
            }
        }
        public Boolean ActionGroupIDChanged()
        {return _ActionGroupIDChanged;}
        [ForeignKey("ActionGroupID",typeof(ActionGroup))]
        public ActionGroup ActionGroup
        {
            get
            {
                // CheckEntityChangedTime updates the local copy by ref and decides whether to
                // reload; the new time is stored only after FindEntityByID returns, so a lookup
                // that throws leaves the old timestamp.
                DateTime time = _ActionGroupUpdatedTime;
                if (DataStore != null && _ActionGroupID > 0 && this.CheckEntityChangedTime<ActionGroup>(ref time))
                {
                    _ActionGroup = DataStore.FindEntityByID<ActionGroup>(_ActionGroupID);
                    _ActionGroupUpdatedTime = time;
                }
                // With no DataStore, or an ID of 0 or less, the last cached object is returned,
                // which may be null.
                return _ActionGroup;
            }
            // The object is stored before ActionGroupID is set, and when its ID equals the current
            // one the ID setter does nothing and the timestamp stays. Example: assigning a group
            // with ID 7 while ActionGroupID is 3 sets ActionGroupID to 7, raises its flag and
            // resets the timestamp, so the next read may replace the assigned object with the
            // DataStore copy.
            set {_ActionGroup = value; ActionGroupID = value == null ? 0 : value.ID;}
        }
        #endregion		
        #region ActionHandlerType
        /// <summary>
        /// AllowNull=false here matches LoadFromDataReader, which has no DBNull fallback for this
        /// column.
        /// </summary>
        [DataColumn(ColIndex=3, SqlDataType=SqlDbType.Int, AllowNull=false)]
        public ActionHandlerType ActionHandlerType
        {
            get{return _ActionHandlerType;}
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ActionHandlerType != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActionHandlerType", _ActionHandlerType, value);
                    EntityChanged = true;
                    _ActionHandlerType = value;
                    _ActionHandlerTypeChanged = true;
                    this.OnPropertyChanged("ActionHandlerType");
                }
            }
        }
        public Boolean ActionHandlerTypeChanged()
        {return _ActionHandlerTypeChanged;}
        #endregion		
        #region ActionBehaviorType
        /// <summary>
        /// A database null is read as None; this value is what GetBehaviorClassType turns into a
        /// class name.
        /// </summary>
        [DataColumn(ColIndex=4, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public ActionBehaviorType ActionBehaviorType
        {
            get{return _ActionBehaviorType;}
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ActionBehaviorType != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("ActionBehaviorType", _ActionBehaviorType, value);
                    EntityChanged = true;
                    _ActionBehaviorType = value;
                    _ActionBehaviorTypeChanged = true;
                    this.OnPropertyChanged("ActionBehaviorType");
                }
            }
        }
        public Boolean ActionBehaviorTypeChanged()
        {return _ActionBehaviorTypeChanged;}
        #endregion		
        #region LogByDefault
        /// <summary>
        /// DefaultValue records true, matching the field initializer; the attribute itself assigns
        /// nothing.
        /// </summary>
        [DataColumn(ColIndex=5, SqlDataType=SqlDbType.Bit, AllowNull=false)]
        [DefaultValue(typeof(Boolean), "true")]
        public Boolean LogByDefault
        {
            get{return _LogByDefault;}
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_LogByDefault != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("LogByDefault", _LogByDefault, value);
                    EntityChanged = true;
                    _LogByDefault = value;
                    _LogByDefaultChanged = true;
                    this.OnPropertyChanged("LogByDefault");
                }
            }
        }
        public Boolean LogByDefaultChanged()
        {return _LogByDefaultChanged;}
        #endregion		
        #region AllowCustomLogSetting
        /// <summary>
        /// Same setter pattern as ActionTypeID; false is both the declared default and the value
        /// GetObjectData omits.
        /// </summary>
        [DataColumn(ColIndex=6, SqlDataType=SqlDbType.Bit, AllowNull=false)]
        [DefaultValue(typeof(Boolean), "false")]
        public Boolean AllowCustomLogSetting
        {
            get{return _AllowCustomLogSetting;}
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_AllowCustomLogSetting != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("AllowCustomLogSetting", _AllowCustomLogSetting, value);
                    EntityChanged = true;
                    _AllowCustomLogSetting = value;
                    _AllowCustomLogSettingChanged = true;
                    this.OnPropertyChanged("AllowCustomLogSetting");
                }
            }
        }
        public Boolean AllowCustomLogSettingChanged()
        {return _AllowCustomLogSettingChanged;}
        #endregion
        #region IsAlarmAction
        /// <summary>
        /// Same setter pattern; a database null is read as false.
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        [DefaultValue(typeof(Boolean), "false")]
        public Boolean IsAlarmAction
        {
            get { return _IsAlarmAction; }
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsAlarmAction != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsAlarmAction", _IsAlarmAction, value);
                    EntityChanged = true;
                    _IsAlarmAction = value;
                    _IsAlarmActionChanged = true;
                    this.OnPropertyChanged("IsAlarmAction");
                }
            }
        }
        public Boolean IsAlarmActionChanged()
        { return _IsAlarmActionChanged; }
        #endregion
        #region IsMacroAction
        /// <summary>
        /// Same setter pattern; a database null is read as false, and false is not serialized.
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        [DefaultValue(typeof(Boolean), "false")]
        public Boolean IsMacroAction
        {
            get { return _IsMacroAction; }
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsMacroAction != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsMacroAction", _IsMacroAction, value);
                    EntityChanged = true;
                    _IsMacroAction = value;
                    _IsMacroActionChanged = true;
                    this.OnPropertyChanged("IsMacroAction");
                }
            }
        }
        public Boolean IsMacroActionChanged()
        { return _IsMacroActionChanged; }
        #endregion
        #region FirstSupportingDBVersion
        /// <summary>
        /// FieldLength 20 equals MaxLengthFirstSupportingDBVersion. Strings are compared by value,
        /// so assigning null over string.Empty counts as a change.
        /// </summary>
        [DataColumn(ColIndex=9, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=20)]
        public String FirstSupportingDBVersion
        {
            get{return _FirstSupportingDBVersion;}
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_FirstSupportingDBVersion != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FirstSupportingDBVersion", _FirstSupportingDBVersion, value);
                    EntityChanged = true;
                    _FirstSupportingDBVersion = value;
                    _FirstSupportingDBVersionChanged = true;
                    this.OnPropertyChanged("FirstSupportingDBVersion");
                }
            }
        }
        public Boolean FirstSupportingDBVersionChanged()
        {return _FirstSupportingDBVersionChanged;}
        #endregion
        #region IsDeleted
        /// <summary>
        /// Setting this only changes the field and its flags; nothing in this class removes or
        /// filters out an entity marked as deleted.
        /// </summary>
        [DataColumn(ColIndex=10, SqlDataType=SqlDbType.Bit, AllowNull=false)]
        [DefaultValue(typeof(Boolean), "false")]
        public Boolean IsDeleted
        {
            get{return _IsDeleted;}
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsDeleted != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    EntityChanged = true;
                    _IsDeleted = value;
                    _IsDeletedChanged = true;
                    this.OnPropertyChanged("IsDeleted");
                }
            }
        }
        public Boolean IsDeletedChanged()
        {return _IsDeletedChanged;}
        #endregion
        #region ActionItems
        /// <summary>
        /// Rebuilt only when DataStore is set, the ID is positive and CheckEntityChangedTime
        /// reports a change. Each rebuild is a fresh result filtered on ActionItem_ActionTypeID, so
        /// items added to the previous list are not carried over. The setter replaces the list but
        /// keeps the timestamp, so a later reload can overwrite what was set.
        /// </summary>
        [ForeignKey("ActionTypeID",typeof(ActionItem))]
        public SortedBindingList<ActionItem> ActionItems
        {
            get
            {
                DateTime time = _ActionItemsUpdatedTime;
                if (DataStore != null && _ActionTypeID > 0 && CheckEntityChangedTime<ActionItem>(ref time))
                {
                    _ActionItems = DataStore.GetEntityList<ActionItem>().Filter(
                        EntityField.ActionItem_ActionTypeID, _ActionTypeID);
                    _ActionItemsUpdatedTime = time;
                }
                return _ActionItems;
            }
            set {_ActionItems = value;}
        }
        #endregion
        #region EventActionRelations
        /// <summary>
        /// Same reload rule as ActionItems, filtered on EventActionRelation_ActionTypeID;
        /// ResetRelatedRefreshTimes does not reset this timestamp.
        /// </summary>
        [ForeignKey("ActionTypeID",typeof(EventActionRelation))]
        public SortedBindingList<EventActionRelation> EventActionRelations
        {
            get
            {
                DateTime time = _EventActionRelationsUpdatedTime;
                if (DataStore != null && _ActionTypeID > 0 && CheckEntityChangedTime<EventActionRelation>(ref time))
                {
                    _EventActionRelations = DataStore.GetEntityList<EventActionRelation>().Filter(
                        EntityField.EventActionRelation_ActionTypeID, _ActionTypeID);
                    _EventActionRelationsUpdatedTime = time;
                }
                return _EventActionRelations;
            }
            set {_EventActionRelations = value;}
        }
        #endregion
        #endregion

        /// <summary>
        /// Compares the persisted fields through their properties; ActionTypeName, the related
        /// entities and the change flags are not compared. A null or non-ActionType argument
        /// returns false. Strings are compared by value, so a null and an empty
        /// FirstSupportingDBVersion count as different. Custom fields are checked only when
        /// requested, and only after every standard field matches.
        /// </summary>
        public override bool AreFieldsEqual(Object obj, Boolean includeCustomFields)
        {
            ActionType rhs = (obj as ActionType);
            if (rhs != null)
            {
                if (ActionTypeID == rhs.ActionTypeID &&
                    ActionTypeNameResID == rhs.ActionTypeNameResID &&
                    ActionGroupID == rhs.ActionGroupID &&
                    ActionHandlerType == rhs.ActionHandlerType &&
                    ActionBehaviorType == rhs.ActionBehaviorType &&
                    LogByDefault == rhs.LogByDefault &&
                    AllowCustomLogSetting == rhs.AllowCustomLogSetting &&
                    IsAlarmAction == rhs.IsAlarmAction &&
                    IsMacroAction == rhs.IsMacroAction &&
                    FirstSupportingDBVersion == rhs.FirstSupportingDBVersion &&
                    IsDeleted == rhs.IsDeleted
                    )
                {
                    if (!includeCustomFields)
                        return true;
                    return AreCustomFieldsEqual(obj);
                }
            }
            return false;      
        }
        #endregion
    }
}
