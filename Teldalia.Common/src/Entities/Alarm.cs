/*
 * Represents one row of the Alarms table as an editable, change-tracked entity that can also act
 * as a tree node and a macro. Each column property keeps a value field and a changed flag, and its
 * setter checks IsEditable, records old and new values when tracking is on, sets EntityChanged and
 * raises PropertyChanged. The related Camera, AlarmPriority, AlarmCategory and ActionItems values
 * are cached and fetched again from DataStore when CheckEntityChangedTime reports newer data for
 * their type. Rows arrive either through LoadFromDataReader or through the SerializationInfo
 * constructor. ResetChangeFlags clears all per-column flags together with EntityChanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;

using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// The column attributes give each property its index, SQL type, nullability and length. The
    /// in-memory setters do not check those lengths.
    /// </summary>
    [Serializable()]
    [TableName("Alarms")]
    public class Alarm : TeldaliaBase, ITeldaliaTreeNode, IMacro
    {
        #region Constants

        public const string TypeName = "Alarm";

        /// <summary>
        /// Both limits equal the FieldLength of the matching column attributes: 40 for AlarmName
        /// and 500 for Instructions. Nothing in this class enforces them.
        /// </summary>
        public const int MaxLengthAlarmName = 40;
        public const int MaxLengthInstructions = 500;

        #endregion Constants

        #region Node Interface Implementation

        /// <summary>
        /// Returns the first item in ActionItems whose type is TriggerAlarm, or null when none
        /// matches. Reading ActionItems here can reload that list from DataStore first. For items
        /// typed [other, TriggerAlarm, TriggerAlarm], the first TriggerAlarm item, which is the
        /// second in the list, is returned.
        /// </summary>
        public ActionItem TriggerAlarmActionItem
        {
            get
            {
                ActionItem triggerAlarmActionItem = null;
                foreach (ActionItem ai in this.ActionItems)
                {
                    if (ai.ActionTypeEnum == ActionTypeEnum.TriggerAlarm)
                    {
                        triggerAlarmActionItem = ai;
                        break;
                    }
                }
                return triggerAlarmActionItem;
            }
        }

        #region childActions

        /// <summary>
        /// Unlike ActionItems, this list is not cached. Each read filters the whole ActionItem list
        /// from DataStore by ActionItem_ParentAlarmID, sorts the result by Sequence and returns it.
        /// A null filter result becomes a new empty list, so callers never receive null.
        /// </summary>
        public SortedBindingList<ActionItem> ChildActions
        {
            get
            {
                SortedBindingList<ActionItem> list = this.DataStore.GetEntityList<ActionItem>().Filter(
                    EntityField.ActionItem_ParentAlarmID, this.AlarmID);

                if (list != null)
                {
                    list.Sort(EntityField.ActionItem_Sequence);
                    return list;
                }
                else
                {
                    return new SortedBindingList<ActionItem>();
                }
            }
        }

        #endregion childActions

        #region Name and Description

        /// <summary>
        /// Name and Description both route to AlarmName, so writing either one goes through
        /// AlarmName's editability check and change tracking.
        /// </summary>
        public string Name
        {
            get
            {
                return AlarmName;
            }

            set
            {
                AlarmName = value;
            }
        }

        public string Description
        {
            get
            {
                return this.Name;
            }

            set
            {
                this.Name = value;
            }
        }

        #endregion Name and Description

        #region ActionsString

        public string ActionsString
        {
            get
            {
                string ret = "";

                return ret;
            }
        }
        #endregion ActionsString
        #region overloadedImageType supports GetImage

        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Alarm;
        }

        public TeldaliaNodeType GetImageType()
        {
            return this.GetNodeType();
        }

        #endregion overloadedImageType supports GetImage

        #region displayText

        /// <summary>
        /// Supplies the tree's Displayed Text column. A null AlarmName is shown as an empty string
        /// instead of null.
        /// </summary>
        [NodeColumn("Displayed Text")]
        public string DisplayText
        {
            get
            {
                if (AlarmName == null)
                {
                    return "";
                }

                return AlarmName;
            }
        }
        #endregion displayText

        #region Node Collections support TreeNode Views

        /// <summary>
        /// Plain storage for the tree view. It starts as null, and nothing in this class fills it,
        /// unlike ChildActions, which reads from DataStore.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes = null;

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return childNodes; }
            set { childNodes = value; }
        }
        public ITeldaliaTreeNode ParentNode { get; set; }

        #endregion Node Collections support TreeNode Views

        #endregion Node Interface Implementation

        #region Member components and properties

        #region EntityType support

        public override EntityType EntityType
        {
            get { return EntityType.Alarm; }
        }

        #endregion EntityType support

        #region Fields

        /// <summary>
        /// Each column has a value field and a changed flag. Each foreign key also has an
        /// UpdatedTime for the change check and a cached entity marked NonSerialized, so a
        /// deserialized alarm keeps only the IDs and looks the entities up again. new int() is
        /// simply 0.
        /// </summary>
        private int _AlarmID = new int();
        private bool _AlarmIDChanged = false;

        private string _AlarmName = string.Empty;
        private bool _AlarmNameChanged = false;

        private int _CameraID = new int();
        private bool _CameraIDChanged = false;
        private DateTime _CameraUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private Camera _Camera = null;

        private string _Instructions = string.Empty;
        private bool _InstructionsChanged = false;

        private int _AlarmPriorityID = new int();
        private bool _AlarmPriorityIDChanged = false;
        private DateTime _AlarmPriorityUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private AlarmPriority _AlarmPriority = null;

        private int _AlarmCategoryID = new int();
        private bool _AlarmCategoryIDChanged = false;
        private DateTime _AlarmCategoryUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private AlarmCategory _AlarmCategory = null;

        private bool _IsDeleted = false;
        private bool _IsDeletedChanged = false;

        [NonSerialized]
        private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();
        private DateTime _ActionItemsUpdatedTime = DateTime.MinValue;

        #endregion Fields

        #region Accessor methods

        /// <summary>
        /// Every column setter follows this pattern. The IsEditable check comes first, so even
        /// assigning the current value throws on a read-only item. Only a real change is tracked,
        /// sets EntityChanged and the field's flag, and raises PropertyChanged. Assigning 5 over 5
        /// does nothing further, while assigning 5 over 3 records (3, 5) when tracking is on.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false,
            IsPrimaryKey = true, IsIdentity = true)]
        public int AlarmID
        {
            get { return _AlarmID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_AlarmID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("AlarmID", _AlarmID, value);
                    this.EntityChanged = true;
                    _AlarmID = value;
                    _AlarmIDChanged = true;
                    OnPropertyChanged("AlarmID");
                }
            }
        }
        public bool AlarmIDChanged()
        {
            return _AlarmIDChanged;
        }

        /// <summary>
        /// A null value is stored as given. DisplayText maps it to an empty string, and
        /// GetObjectData still writes it because null differs from string.Empty.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = false,
            FieldLength = 40)]
        public string AlarmName
        {
            get { return _AlarmName; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_AlarmName != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("AlarmName", _AlarmName, value);
                    this.EntityChanged = true;
                    _AlarmName = value;
                    _AlarmNameChanged = true;
                    OnPropertyChanged("AlarmName");
                }
            }
        }
        public bool AlarmNameChanged()
        {
            return _AlarmNameChanged;
        }

        /// <summary>
        /// 0 stands for no camera: the column allows NULL, and both LoadFromDataReader and the
        /// five-argument constructor map NULL to 0.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true,
            ForeignType = typeof(Camera), OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.Cascade)]
        public int CameraID
        {
            get { return _CameraID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_CameraID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("CameraID", _CameraID, value);
                    this.EntityChanged = true;
                    _CameraID = value;
                    _CameraIDChanged = true;
                    // Reset DateTime to trigger a refresh
                    _CameraUpdatedTime = DateTime.MinValue;
                    // A zero ID also drops the cached entity. The Camera getter skips the lookup
                    // for IDs of 0 or less and would otherwise keep returning the old camera.
                    if (value == 0)
                        _Camera = null;
                    OnPropertyChanged("CameraID");
                }
            }
        }
        public bool CameraIDChanged()
        {
            return _CameraIDChanged;
        }
        /// <summary>
        /// The getter works on a copy of the timestamp and stores it only after a lookup, so with
        /// no DataStore or no ID the cache and time stay unchanged. The setter caches the entity
        /// first and then assigns CameraID. Setting camera 7 over CameraID 3 marks the ID changed
        /// and resets the time, so the next read may fetch 7 from DataStore. Setting null yields
        /// CameraID 0 and a null cache.
        /// </summary>
        [ForeignKey("CameraID", typeof(Camera))]
        public Camera Camera
        {
            get
            {
                DateTime checkTime = this._CameraUpdatedTime;
                if (DataStore != null && this._CameraID > 0 &&
                    CheckEntityChangedTime<Camera>(ref checkTime))
                {
                    _Camera = DataStore.FindEntityByID<Camera>(_CameraID);
                    _CameraUpdatedTime = checkTime;
                }
                return _Camera;
            }
            set
            {
                _Camera = value;
                CameraID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Nullable column: LoadFromDataReader turns NULL into string.Empty, and GetObjectData
        /// leaves out an empty value.
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = true,
            FieldLength = 500)]
        public string Instructions
        {
            get { return _Instructions; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_Instructions != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Instructions", _Instructions, value);
                    this.EntityChanged = true;
                    _Instructions = value;
                    _InstructionsChanged = true;
                    OnPropertyChanged("Instructions");
                }
            }
        }
        public bool InstructionsChanged()
        {
            return _InstructionsChanged;
        }

        /// <summary>
        /// Unlike the camera and category keys, this column is NOT NULL. The constructor therefore
        /// takes a plain int, and LoadFromDataReader casts the value without a DBNull check.
        /// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = false,
            ForeignType = typeof(AlarmPriority), OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.Cascade)]
        public int AlarmPriorityID
        {
            get { return _AlarmPriorityID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_AlarmPriorityID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("AlarmPriorityID", _AlarmPriorityID, value);
                    this.EntityChanged = true;
                    _AlarmPriorityID = value;
                    _AlarmPriorityIDChanged = true;
                    // Reset DateTime to trigger a refresh
                    _AlarmPriorityUpdatedTime = DateTime.MinValue;
                    // As with CameraID, clearing the ID also clears the cached priority, so the
                    // getter cannot go on returning the previous one.
                    if (value == 0)
                        _AlarmPriority = null;
                    OnPropertyChanged("AlarmPriorityID");
                }
            }
        }
        public bool AlarmPriorityIDChanged()
        {
            return _AlarmPriorityIDChanged;
        }
        /// <summary>
        /// Uses the same caching as Camera: the priority is fetched again by ID when the
        /// AlarmPriority change check passes. The setter routes through AlarmPriorityID, so the
        /// flags and the refresh time follow the change.
        /// </summary>
        [ForeignKey("AlarmPriorityID", typeof(AlarmPriority))]
        public AlarmPriority AlarmPriority
        {
            get
            {
                DateTime checkTime = this._AlarmPriorityUpdatedTime;
                if (DataStore != null && this._AlarmPriorityID > 0 &&
                    CheckEntityChangedTime<AlarmPriority>(ref checkTime))
                {
                    _AlarmPriority = DataStore.FindEntityByID<AlarmPriority>(_AlarmPriorityID);
                    _AlarmPriorityUpdatedTime = checkTime;
                }
                return _AlarmPriority;
            }
            set
            {
                _AlarmPriority = value;
                AlarmPriorityID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Nullable foreign key, stored as 0 for no category. AlarmCategory.Alarms filters alarms
        /// by this column.
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = true,
            ForeignType = typeof(AlarmCategory), OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.Cascade)]
        public int AlarmCategoryID
        {
            get { return _AlarmCategoryID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_AlarmCategoryID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("AlarmCategoryID", _AlarmCategoryID, value);
                    this.EntityChanged = true;
                    _AlarmCategoryID = value;
                    _AlarmCategoryIDChanged = true;
                    // Reset DateTime to trigger a refresh
                    _AlarmCategoryUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _AlarmCategory = null;
                    OnPropertyChanged("AlarmCategoryID");
                }
            }
        }
        public bool AlarmCategoryIDChanged()
        {
            return _AlarmCategoryIDChanged;
        }
        /// <summary>
        /// Uses the same caching and setter routing as Camera, keyed on AlarmCategoryID and the
        /// AlarmCategory change check.
        /// </summary>
        [ForeignKey("AlarmCategoryID", typeof(AlarmCategory))]
        public AlarmCategory AlarmCategory
        {
            get
            {
                DateTime checkTime = this._AlarmCategoryUpdatedTime;
                if (DataStore != null && this._AlarmCategoryID > 0 &&
                    CheckEntityChangedTime<AlarmCategory>(ref checkTime))
                {
                    _AlarmCategory = DataStore.FindEntityByID<AlarmCategory>(_AlarmCategoryID);
                    _AlarmCategoryUpdatedTime = checkTime;
                }
                return _AlarmCategory;
            }
            set
            {
                _AlarmCategory = value;
                AlarmCategoryID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// A flag column, not a row removal. GetObjectData writes it only when true. The reader
        /// accepts any value Convert.ToBoolean understands, and NULL counts as false.
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_IsDeleted != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    this.EntityChanged = true;
                    _IsDeleted = value;
                    _IsDeletedChanged = true;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }
        public bool IsDeletedChanged()
        {
            return _IsDeletedChanged;
        }

        /// <summary>
        /// Cached list of ActionItem rows whose ActionItem_AlarmID equals this alarm's ID. It is
        /// reloaded when the ActionItem change check passes, and a null filter result is replaced
        /// by an empty list. An unsaved alarm with ID 0 keeps the initial empty list. The setter
        /// replaces the cache without touching the timestamp, so a later reload can overwrite what
        /// was set.
        /// </summary>
        [ForeignKey("AlarmID", typeof(ActionItem))]
        public SortedBindingList<ActionItem> ActionItems
        {
            get
            {
                DateTime checkTime = this._ActionItemsUpdatedTime;
                if (DataStore != null && this._AlarmID > 0 &&
                    CheckEntityChangedTime<ActionItem>(ref checkTime))
                {
                    _ActionItems = DataStore.GetEntityList<ActionItem>().Filter(EntityField.ActionItem_AlarmID, _AlarmID) ?? new SortedBindingList<ActionItem>();
                    _ActionItemsUpdatedTime = checkTime;
                }
                return _ActionItems;
            }
            set
            {
                _ActionItems = value;
            }
        }
        #endregion Accessor methods


        #endregion Member components and properties

        #region Constructors/Destructors

        public Alarm()
        : base()
        {
            this.CustomConstructor();
        }

        /// <summary>
        /// Assigns the fields directly, bypassing the setters. No changed flag, EntityChanged or
        /// PropertyChanged is raised, and IsEditable is not checked. Null camera or category IDs
        /// become 0. A new alarm keeps AlarmID 0 until ID is set. CustomConstructor runs first, so
        /// these assignments take precedence for these fields.
        /// </summary>
        public Alarm
        (
            string __AlarmName,
            int? __CameraID,
            string __Instructions,
            int __AlarmPriorityID,
            int? __AlarmCategoryID
        )
        : base()
        {
            this.CustomConstructor();
            this._AlarmName = __AlarmName;
            this._CameraID = (__CameraID == null) ? 0 : (int)__CameraID;
            this._Instructions = __Instructions;
            this._AlarmPriorityID = __AlarmPriorityID;
            this._AlarmCategoryID = (__AlarmCategoryID == null) ? 0 : (int)__AlarmCategoryID;
        }

        /// <summary>
        /// Copies every entry into a dictionary so each field can be looked up by name and skipped
        /// when absent. Each field sits in its own try block, so a missing or unconvertible entry
        /// leaves the field's initializer default. GetObjectData omits default values, so an alarm
        /// without a camera round-trips with CameraID 0. The NonSerialized caches return to their
        /// initializer values, for example an empty ActionItems list.
        /// </summary>
        public Alarm(SerializationInfo info, StreamingContext context)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            SerializationInfoEnumerator infoenum = info.GetEnumerator();
            SerializationEntry entry;
            while (infoenum.MoveNext())
            {
                entry = infoenum.Current;
                values[entry.Name] = entry.Value;
            }

            try { if (values.ContainsKey("AlarmID")) _AlarmID = (int)Convert.ChangeType(values["AlarmID"], typeof(int)); }
            catch { }

            try { if (values.ContainsKey("AlarmName")) _AlarmName = (string)Convert.ChangeType(values["AlarmName"], typeof(string)); }
            catch { }

            try { if (values.ContainsKey("CameraID")) _CameraID = (int)Convert.ChangeType(values["CameraID"], typeof(int)); }
            catch { }

            try { if (values.ContainsKey("Instructions")) _Instructions = (string)Convert.ChangeType(values["Instructions"], typeof(string)); }
            catch { }

            try { if (values.ContainsKey("AlarmPriorityID")) _AlarmPriorityID = (int)Convert.ChangeType(values["AlarmPriorityID"], typeof(int)); }
            catch { }

            try { if (values.ContainsKey("AlarmCategoryID")) _AlarmCategoryID = (int)Convert.ChangeType(values["AlarmCategoryID"], typeof(int)); }
            catch { }

            try { if (values.ContainsKey("IsDeleted")) _IsDeleted = (bool)Convert.ChangeType(values["IsDeleted"], typeof(bool)); }
            catch { }
            // EntityChanged is read without a ContainsKey guard. GetObjectData always writes it,
            // and a stream without it throws KeyNotFoundException. It is already set when
            // RestoreCustomObjectData runs.
            this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));

            this.RestoreCustomObjectData(values);
            // Resets the changed flags last, which also sets EntityChanged back to false, so the
            // restored value is applied again afterwards.
            this.ResetChangeFlags();
            this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        #endregion Constructors/Destructors

        #region Serialization and DataReader load

        /// <summary>
        /// Writes only non-default values, plus EntityChanged and the custom data. The names must
        /// match the keys the SerializationInfo constructor looks for. Cached entities and action
        /// items are not written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_AlarmID != 0) info.AddValue("AlarmID", _AlarmID);
            if (_AlarmName != string.Empty) info.AddValue("AlarmName", _AlarmName);
            if (_CameraID != 0) info.AddValue("CameraID", _CameraID);
            if (_Instructions != string.Empty) info.AddValue("Instructions", _Instructions);
            if (_AlarmPriorityID != 0) info.AddValue("AlarmPriorityID", _AlarmPriorityID);
            if (_AlarmCategoryID != 0) info.AddValue("AlarmCategoryID", _AlarmCategoryID);
            if (_IsDeleted) info.AddValue("IsDeleted", _IsDeleted);
            info.AddValue("EntityChanged", this.EntityChanged);
            this.GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Each column is read in its own try block, so a missing column or a value of the wrong
        /// type leaves that field unchanged instead of failing the whole load. Nullable columns map
        /// DBNull to 0 or string.Empty. The fields are written directly, so no flags, tracking or
        /// events are raised.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try { _AlarmID = (int)dr["AlarmID"]; }
            catch { }
            try { _AlarmName = (string)dr["AlarmName"]; }
            catch { }
            try { _CameraID = (dr["CameraID"] == DBNull.Value) ? 0 : (int)dr["CameraID"]; }
            catch { }
            try { _Instructions = (dr["Instructions"] == DBNull.Value) ? string.Empty : (string)dr["Instructions"]; }
            catch { }
            try { _AlarmPriorityID = (int)dr["AlarmPriorityID"]; }
            catch { }
            try { _AlarmCategoryID = (dr["AlarmCategoryID"] == DBNull.Value) ? 0 : (int)dr["AlarmCategoryID"]; }
            catch { }
            try { _IsDeleted = (dr["IsDeleted"] == DBNull.Value) ? false : Convert.ToBoolean(dr["IsDeleted"]); }
            catch { }

            this.CustomLoadFromReader();
        }
        #endregion Serialization and DataReader load

        #region References to other entities

        /// <summary>
        /// Sets the three single-entity timestamps to MinValue, so each getter's change check
        /// starts over. The custom hook then resets any others.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _CameraUpdatedTime = DateTime.MinValue;
            _AlarmPriorityUpdatedTime = DateTime.MinValue;
            _AlarmCategoryUpdatedTime = DateTime.MinValue;
            this.ResetCustomRelatedRefreshTimes();
        }

        #endregion Relationships

        #region Object Identity

        /// <summary>
        /// The key can be assigned only while it is 0 or negative, for example 0 to 42 once. Any
        /// later assignment, even 42 again, throws. It writes the field directly, skipping
        /// IsEditable, change tracking and PropertyChanged, and reports the new value through
        /// OnIdChanged instead.
        /// </summary>
        public override int ID
        {
            get { return _AlarmID; }
            set
            {
                if (_AlarmID <= 0)
                {
                    _AlarmID = value;
                    OnIdChanged(value);
                    return;
                }
                throw new InvalidRequestException(SeverityLevel.Critical,
                    LoggingLevel.Production, "Alarm", "attempt to change ID value");
            }
        }

        #endregion Object Identity

        #region Object Cloning

        /// <summary>
        /// Hides the base Clone so the copy is returned already typed as Alarm.
        /// </summary>
        public new Alarm Clone()
        {
            return (Alarm)base.Clone();
        }

        #endregion Object Cloning

        #region Reset Changed Flags

        /// <summary>
        /// Clears EntityChanged and every per-column flag, then the custom flags. Values and cached
        /// entities are left as they are.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            _AlarmIDChanged = false;
            _AlarmNameChanged = false;
            _CameraIDChanged = false;
            _InstructionsChanged = false;
            _AlarmPriorityIDChanged = false;
            _AlarmCategoryIDChanged = false;
            _IsDeletedChanged = false;
        }
        #endregion Reset Changed Flags

        #region AreFieldsEqual

        /// <summary>
        /// Compares all seven column values through their properties. A null argument, or one of
        /// another type, gives false. Strings compare by value, so two alarms both named "Door"
        /// match on that column. Custom fields take part only when includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            Alarm other = obj as Alarm;
            if (other != null &&
                this.AlarmID == other.AlarmID &&
                this.AlarmName == other.AlarmName &&
                this.CameraID == other.CameraID &&
                this.Instructions == other.Instructions &&
                this.AlarmPriorityID == other.AlarmPriorityID &&
                this.AlarmCategoryID == other.AlarmCategoryID &&
                this.IsDeleted == other.IsDeleted &&
                true)
            {
                if (!includeCustomFields)
                {
                    return true;
                }
                else
                {
                    return this.AreCustomFieldsEqual(obj);
                }
            }
            else
            {
                return false;
            }
        }

        #endregion AreFieldsEqual

    }
} 
