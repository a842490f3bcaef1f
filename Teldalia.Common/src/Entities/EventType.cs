/*
 * Represents one row of the EventTypes table as a change-tracked entity, and classifies
 * EventTypeEnum values into fixed groups such as status, video-analysis, traffic, recognition and
 * mobile events. Values arrive through LoadFromDataReader, the nine-argument constructor or the
 * serialization constructor, and leave through GetObjectData or the public properties. Each column
 * setter records its own changed flag, EntityChanged, an optional field-change record and a
 * property-changed event; ResetChangeFlags clears the flags. The related group and child lists are
 * fetched lazily from DataStore and cached with a per-relation timestamp that
 * ResetRelatedRefreshTimes sets back to MinValue. IsEventTypeLogged caches a decision built from
 * LogByDefault and an optional system setting until IsChangedSystemSetting clears it.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Resources;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;


namespace Teldalia.Common.Entities
{
    /// <summary>
    /// EntityClass that represents table Event_Types.
    /// </summary>
    [Serializable]
    [TableName("EventTypes")]
    public class EventType : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "EventType";
        public const EntityField EventTypeIDField = EntityField.EventType_EventTypeID;
        /// <summary>
        /// Used as the FieldLength of the FirstSupportingDBVersion column attribute, so the
        /// declared column width and this constant cannot drift apart; the property setter itself
        /// does not check length.
        /// </summary>
        public const int MaxLengthFirstSupportingDBVersion = 20;
        /// <summary>
        /// Plain in-memory flag behind IsAllowAlarm: it is not a column, GetObjectData does not
        /// write it, ResetChangeFlags does not touch it, and changing it raises no property-changed
        /// event.
        /// </summary>
        bool isAllowAlarm = false;
        /// <summary>
        /// A plain cast of EventTypeID, so an ID with no named enum member still casts, and every
        /// switch below then falls through to its default of false.
        /// </summary>
        public EventTypeEnum EventTypeEnum
        {
            get { return (EventTypeEnum)this.EventTypeID; }
        }
        public bool IsEventTypeReported
        {
            get
            {
                // Status events count as reported whatever the log setting; thanks to
                // short-circuiting, the IsEventTypeLogged lookup against DataStore runs only for
                // non-status types.
                return this.IsStatusEvent || this.IsEventTypeLogged;
            }
        }
        public bool IsStatusEvent
        {
            get
            {
                // A fixed set of nineteen connection, signal, storage, PTZ, server,
                // instant-recording, CPU and relay kinds. RelayOn and RelayOff are also in the
                // default listen list.
                switch (this.EventTypeEnum)
                {
                    case EventTypeEnum.DeviceConnectionOK:
                    case EventTypeEnum.DeviceConnectionLoss:
                    case EventTypeEnum.DeviceSignalLoss:
                    case EventTypeEnum.DeviceSignalOK:
                    case EventTypeEnum.StorageWriteFail:
                    case EventTypeEnum.PTZTourStarted:
                    case EventTypeEnum.PTZTourStopped:
                    case EventTypeEnum.PTZPresetMoved:
                    case EventTypeEnum.PTZLightOn:
                    case EventTypeEnum.PTZLightOff:
                    case EventTypeEnum.PTZWiperOn:
                    case EventTypeEnum.PTZWiperOff:
                    case EventTypeEnum.ServerConnected:
                    case EventTypeEnum.ServerDisconnected:
                    case EventTypeEnum.InstantRecordingStarted:
                    case EventTypeEnum.InstantRecordingStopped:
                    case EventTypeEnum.CPUOK:
                    case EventTypeEnum.RelayOn:
                    case EventTypeEnum.RelayOff:
                        return true;
                    default:
                        return false;
                }
            }
        }
        /// <summary>
        /// Builds a new list on every call, so a caller may add to or remove from the result
        /// without affecting other callers. The video-analysis block matches the twenty kinds in
        /// IsUDPVideoAnalysisEvent, and the traffic block matches the six in IsTrafficEvent, so an
        /// addition to one of those groups may belong here as well.
        /// </summary>
        public static List<EventTypeEnum> GetDefaultListenEvents()
        {
            List<EventTypeEnum> eventTypeList = new List<EventTypeEnum>();
            // The order written here is the order callers receive, and GetDefaultListenEventsInt
            // keeps the same order.
            eventTypeList.AddRange(new List<EventTypeEnum>(){
                                                           EventTypeEnum.MotionDetected,
                                                           EventTypeEnum.SensorAck,
                                                           EventTypeEnum.DeviceSignalLoss,
                                                           EventTypeEnum.DeviceConnectionLoss,
                                                           EventTypeEnum.MetadataReceived,
                                                           EventTypeEnum.RelayOn,
                                                           EventTypeEnum.RelayOff,
                                                           EventTypeEnum.RecordingDriveUnplugged,
                                                           EventTypeEnum.RecordingDriveRecovered,

                                                           EventTypeEnum.VAObjectPresense,
                                                           EventTypeEnum.VAObjectEntered,
                                                           EventTypeEnum.VAObjectExited,
                                                           EventTypeEnum.VAObjectAppear,
                                                           EventTypeEnum.VAObjectDisappear,
                                                           EventTypeEnum.VAObjectStopped,
                                                           EventTypeEnum.VAAbandoned,
                                                           EventTypeEnum.VARemoved,
                                                           EventTypeEnum.VADwell,
                                                           EventTypeEnum.VADirectionViolation,
                                                           EventTypeEnum.VASpeedViolation,
                                                           EventTypeEnum.VATailgating,
                                                           EventTypeEnum.VACameraTamper,
                                                           EventTypeEnum.VASmoke,
                                                           EventTypeEnum.VAFire,
                                                           EventTypeEnum.VAFalling,
                                                           EventTypeEnum.VACrashing,                                                          
                                                           EventTypeEnum.VAColor,
                                                           EventTypeEnum.VALineCounterDirectionIN,
                                                           EventTypeEnum.VALineCounterDirectionOUT,
                                                           EventTypeEnum.LPRDetection,

                                                           EventTypeEnum.TrafficJaywalk,
                                                           EventTypeEnum.TrafficFlowCongest,
                                                           EventTypeEnum.TrafficDelays,
                                                           EventTypeEnum.TrafficSlow,
                                                           EventTypeEnum.TrafficFlowSmooth,
                                                           EventTypeEnum.TrafficNoneInformation,
                                                           EventTypeEnum.DeviceLoginFailed,
                                                           EventTypeEnum.DeviceLoginSucceed,
                                                           EventTypeEnum.DeviceLoggedOff,
                                                           EventTypeEnum.DeviceSetupStarted,
                                                           EventTypeEnum.DeviceSetupEnded,
                                                           EventTypeEnum.DeviceSearchStarted,
                                                           EventTypeEnum.DeviceSearchEnded,
                                                           EventTypeEnum.DeviceBackupExecuted,
                                                           EventTypeEnum.RequestMobileAlarm,
                                                           EventTypeEnum.MobileEmergencyNotification,
                                                           EventTypeEnum.MobileRequestSearchVideo
                                                           });
            return eventTypeList;
        }

        /// <summary>
        /// Returns the same events as their underlying integer values, in the same order, so they
        /// can be compared directly with EventTypeID values.
        /// </summary>
        public static List<int> GetDefaultListenEventsInt()
        {
            List<int> eventTypeList = new List<int>();

            // Each call rebuilds the enum list first, so the two methods always agree.
            foreach (EventTypeEnum eventTypeEnum in GetDefaultListenEvents())
            {
                eventTypeList.Add((int)eventTypeEnum);
            }
            return eventTypeList;
        }

        /// <summary>
        /// Null means not yet worked out. The first read of IsEventTypeLogged fills it, and only
        /// IsChangedSystemSetting = true empties it again; changing LogByDefault,
        /// AllowCustomLogSetting or EventTypeID afterwards does not change the cached answer.
        /// </summary>
        bool? isEventTypeLogged = null;

        public bool IsEventTypeLogged
        {
            get
            {
                // The decision is made once per cache fill, so the DataStore lookup runs at most
                // once until the cache is cleared.
                if (!this.isEventTypeLogged.HasValue)
                {
                    // this is to avoid trubles if cannot get system setting
                    isEventTypeLogged = this.LogByDefault;

                    // Verify if the custom log setting is available or not
                    if (AllowCustomLogSetting && this.DataStore != null)
                    {
                        // The setting key is built from the numeric ID; for example EventTypeID 12
                        // gives "LogEventType_12".
                        string attribute = string.Format("LogEventType_{0}", this.EventTypeID);
                        SystemSetting systemSetting = this.DataStore.FindEntity<SystemSetting>("Attribute", attribute);
                        // With no matching setting the LogByDefault value already stored stays in
                        // effect.
                        if (systemSetting != null)
                        {
                            // bool.Parse accepts "True" or "false" in any case, with surrounding
                            // whitespace. Any other text throws out of the getter, and because the
                            // cache already holds LogByDefault, later reads return that value
                            // without trying the lookup again.
                            this.isEventTypeLogged = bool.Parse(systemSetting.Value);
                        }
                    }

                }

                // The cast cannot fail, because both branches above give the nullable a value.
                return (bool)this.isEventTypeLogged;
            }
        }

        /// <summary>
        /// Set this to indicate User changed system setting of this EventType.<br/>
        /// </summary>
        /// <remarks>Set True to indicate this. Once set to true, the internal value will be cleared and it will retrieve from system settings.</remarks>
        public bool IsChangedSystemSetting
        {
            // Write-only switch. Assigning false does nothing; assigning true empties the cache so
            // that the next IsEventTypeLogged read goes back to DataStore.
            set
            {
                if (value)
                {
                    this.isEventTypeLogged = null;
                }
            }
        }

        /// <summary>
        /// VCA event is not anchor to a camera and does not provoke event to camera timeline.
        /// </summary>
        public bool IsNonVCACameraEvent
        {
            get
            {
                // Every UDP video-analysis kind and every traffic kind qualifies first, before the
                // fixed list below is checked.
                if (this.IsUDPVideoAnalysisEvent ||
                    this.IsTrafficEvent)
                    return true;

                switch (this.EventTypeEnum)
                {
                    // MotionDetected and WaterLevel are here alongside the recognition and mobile
                    // kinds. RequestMobileAlarm is not here, although IsMobileEvent includes it.
                    case EventTypeEnum.LPRDetection:
                    case EventTypeEnum.GetawayCar:
                    case EventTypeEnum.LPRServerDetected:
                    case EventTypeEnum.FaceRecognitionDetected:
                    case EventTypeEnum.MotionDetected:
                    case EventTypeEnum.MobileEmergencyNotification:
                    case EventTypeEnum.MobileRequestSearchVideo:
                    case EventTypeEnum.WaterLevel:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public bool IsUDPVideoAnalysisEvent
        {
            get
            {
                // The same twenty video-analysis kinds as the middle block of
                // GetDefaultListenEvents.
                switch (this.EventTypeEnum)
                {
                    case EventTypeEnum.VAObjectPresense:
                    case EventTypeEnum.VAObjectEntered:
                    case EventTypeEnum.VAObjectExited:
                    case EventTypeEnum.VAObjectAppear:
                    case EventTypeEnum.VAObjectDisappear:
                    case EventTypeEnum.VAObjectStopped:
                    case EventTypeEnum.VADwell:
                    case EventTypeEnum.VADirectionViolation:
                    case EventTypeEnum.VASpeedViolation:
                    case EventTypeEnum.VATailgating:
                    case EventTypeEnum.VACameraTamper:
                    case EventTypeEnum.VASmoke:
                    case EventTypeEnum.VAFire:
                    case EventTypeEnum.VACrashing:
                    case EventTypeEnum.VAFalling:
                    case EventTypeEnum.VAAbandoned:
                    case EventTypeEnum.VARemoved:
                    case EventTypeEnum.VAColor:
                    case EventTypeEnum.VALineCounterDirectionIN:
                    case EventTypeEnum.VALineCounterDirectionOUT:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public bool IsTrafficEvent
        {
            get
            {
                // The same six traffic kinds as the traffic block of GetDefaultListenEvents.
                switch (this.EventTypeEnum)
                {
                    case EventTypeEnum.TrafficJaywalk:
                    case EventTypeEnum.TrafficFlowCongest:
                    case EventTypeEnum.TrafficDelays:
                    case EventTypeEnum.TrafficSlow:
                    case EventTypeEnum.TrafficFlowSmooth:
                    case EventTypeEnum.TrafficNoneInformation:
                        return true;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Plain read/write access to isAllowAlarm, with no change tracking and no property-changed
        /// event.
        /// </summary>
        public bool IsAllowAlarm
        {
            get
            {
                return this.isAllowAlarm;
            }
            set
            {
                this.isAllowAlarm = value;
            }
        }

        /// <summary>
        /// Static and enum-based, so it can be called without an entity instance; all three kinds
        /// it accepts also make IsNonVCACameraEvent true.
        /// </summary>
        public static bool IsRecognitionEvent(EventTypeEnum eventTypeEnum)
        {
            if (eventTypeEnum == EventTypeEnum.LPRServerDetected
                || eventTypeEnum == EventTypeEnum.FaceRecognitionDetected
                || eventTypeEnum == EventTypeEnum.GetawayCar)
            {
                return true;
            }

            return false;
        }

        public static bool IsMobileEvent(EventTypeEnum eventTypeEnum)
        {
            // Matches exactly three mobile kinds.
            switch (eventTypeEnum)
            {
                case EventTypeEnum.RequestMobileAlarm:
                case EventTypeEnum.MobileEmergencyNotification:
                case EventTypeEnum.MobileRequestSearchVideo:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsVCAEvent(EventTypeEnum eventTypeEnum)
        {
            // This set differs from IsUDPVideoAnalysisEvent: it includes VAFighting and leaves out
            // VAObjectAppear, so the two checks cannot be swapped for each other.
            if (eventTypeEnum == EventTypeEnum.VACameraTamper
                || eventTypeEnum == EventTypeEnum.VADirectionViolation
                || eventTypeEnum == EventTypeEnum.VADwell
                || eventTypeEnum == EventTypeEnum.VAObjectDisappear
                || eventTypeEnum == EventTypeEnum.VAObjectEntered
                || eventTypeEnum == EventTypeEnum.VAObjectExited
                || eventTypeEnum == EventTypeEnum.VAObjectPresense
                || eventTypeEnum == EventTypeEnum.VAObjectStopped
                || eventTypeEnum == EventTypeEnum.VASpeedViolation
                || eventTypeEnum == EventTypeEnum.VATailgating
                || eventTypeEnum == EventTypeEnum.VASmoke
                || eventTypeEnum == EventTypeEnum.VAFire
                || eventTypeEnum == EventTypeEnum.VACrashing
                || eventTypeEnum == EventTypeEnum.VAFalling
                || eventTypeEnum == EventTypeEnum.VAColor
                || eventTypeEnum == EventTypeEnum.VAFighting
                || eventTypeEnum == EventTypeEnum.VAAbandoned
                || eventTypeEnum == EventTypeEnum.VARemoved
                || eventTypeEnum == EventTypeEnum.VAFighting
                || eventTypeEnum == EventTypeEnum.VALineCounterDirectionIN
                || eventTypeEnum == EventTypeEnum.VALineCounterDirectionOUT)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// MinValue is the starting value of the group cache timestamp. The EventGroupID setter and
        /// ResetRelatedRefreshTimes put it back to MinValue, and GetObjectData does not write it,
        /// so a deserialized object also starts at MinValue.
        /// </summary>
        private DateTime _EventGroupUpdatedTime = DateTime.MinValue;

        #region Public Constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="EventType"/> class.
        /// </summary>
        public EventType()
            : base()
        {
            // The construction hook runs before any field is assigned, so in the nine-argument
            // constructor the parameter values override anything it sets on those fields.
            CustomConstructor();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventType"/> class.
        /// </summary>
        public EventType(int __EventTypeID, int __EventGroupID, int __EventTypeNameResID, bool __LogByDefault, bool __AllowCustomLogSetting, string __FirstSupportingDBVersion, bool __InSystemLog, bool __InAlarmLog)
            : base()
        {
            CustomConstructor();
            // The backing fields are assigned directly, bypassing the setters: there is no
            // IsEditable check, no change tracking, no property-changed event, and EntityChanged
            // is not set. IsDeleted has no parameter and stays false.
            this._EventTypeID = __EventTypeID;
            this._EventGroupID = __EventGroupID;
            this._EventTypeNameResID = __EventTypeNameResID;
            this._LogByDefault = __LogByDefault;
            this._AllowCustomLogSetting = __AllowCustomLogSetting;
            this._FirstSupportingDBVersion = __FirstSupportingDBVersion;
            this._InSystemLog = __InSystemLog;
            this._InAlarmLog = __InAlarmLog;
        }
        #endregion Public Constructors

        #region Serialization Functions
        /// <summary>
        /// Initializes a new instance of the EventType class.
        /// Used by .Net binar serialization system to load binary serialized data.
        /// </summary>
        public EventType(SerializationInfo info, StreamingContext context)
            : base()
        {
            // All entries are copied into a dictionary first so that absent names can be tested
            // with ContainsKey; SerializationInfo.GetValue would throw for a name that is not
            // present.
            Dictionary<string, object> Keys = new Dictionary<string, object>();

            SerializationInfoEnumerator enumerator = info.GetEnumerator();

            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;
                // If the same name appears twice, the later entry wins.
                Keys[entry.Name] = entry.Value;
            }

            // Each field is read in its own try block, so one unconvertible value leaves only that
            // field at its initializer default and the rest still load. An absent LogByDefault
            // stays true, which matches GetObjectData writing that key only when it is false.
            try
            {
                // Convert.ChangeType also accepts other numeric types; for example a stored long 5
                // becomes int 5.
                if (Keys.ContainsKey("EventTypeID")) { this._EventTypeID = (int)Convert.ChangeType(Keys["EventTypeID"], typeof(int)); }
            }
            catch { }
            try
            {
                if (Keys.ContainsKey("EventGroupID")) { this._EventGroupID = (int)Convert.ChangeType(Keys["EventGroupID"], typeof(int)); }
            }
            catch { }
            try
            {
                if (Keys.ContainsKey("EventTypeNameResID")) { this._EventTypeNameResID = (int)Convert.ChangeType(Keys["EventTypeNameResID"], typeof(int)); }
            }
            catch { }
            try
            {
                if (Keys.ContainsKey("LogByDefault")) { this._LogByDefault = (bool)Convert.ChangeType(Keys["LogByDefault"], typeof(bool)); }
            }
            catch { }
            try
            {
                if (Keys.ContainsKey("AllowCustomLogSetting")) { this._AllowCustomLogSetting = (bool)Convert.ChangeType(Keys["AllowCustomLogSetting"], typeof(bool)); }
            }
            catch { }
            try
            {
                // An absent key leaves the field at string.Empty, which is also the value
                // GetObjectData skips writing.
                if (Keys.ContainsKey("FirstSupportingDBVersion")) { this._FirstSupportingDBVersion = (string)Convert.ChangeType(Keys["FirstSupportingDBVersion"], typeof(string)); }
            }
            catch { }
            try
            {
                if (Keys.ContainsKey("IsDeleted")) { this._IsDeleted = (bool)Convert.ChangeType(Keys["IsDeleted"], typeof(bool)); }
            }
            catch { }
            try
            {
                if (Keys.ContainsKey("InSystemLog")) { this._InSystemLog = (bool)Convert.ChangeType(Keys["InSystemLog"], typeof(bool)); }
            }
            catch { }
            try
            {
                if (Keys.ContainsKey("InAlarmLog")) { this._InAlarmLog = (bool)Convert.ChangeType(Keys["InAlarmLog"], typeof(bool)); }
            }
            catch { }


            //Restore Custom Class Specific members
            this.RestoreCustomObjectData(Keys);

            // The flags must be reset before EntityChanged is restored, because ResetChangeFlags
            // sets EntityChanged to false; swapping these two lines would lose the stored value.
            this.ResetChangeFlags();
            // GetObjectData always writes this key, unlike the field values, so it is read here
            // without a ContainsKey check.
            this.EntityChanged = (bool)Convert.ChangeType(Keys["EntityChanged"], typeof(bool));
        }


        /// <summary>
        /// Do not use this function directly.
        /// Used by .Net binar serialization system to help serialize object.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            // Only values that differ from the field initializers are written, and the
            // deserializing constructor relies on those same initializers to fill in whatever is
            // missing.
            if (this._EventTypeID != default(int)) { info.AddValue("EventTypeID", this._EventTypeID); }
            if (this._EventGroupID != default(int)) { info.AddValue("EventGroupID", this._EventGroupID); }
            if (this._EventTypeNameResID != default(int)) { info.AddValue("EventTypeNameResID", this._EventTypeNameResID); }
            // The test is against true rather than default(bool) because _LogByDefault starts as
            // true; for example LogByDefault false is written, and true is left out.
            if (this._LogByDefault != true) { info.AddValue("LogByDefault", this._LogByDefault); }
            if (this._AllowCustomLogSetting != default(bool)) { info.AddValue("AllowCustomLogSetting", this._AllowCustomLogSetting); }
            if (this._FirstSupportingDBVersion != string.Empty) { info.AddValue("FirstSupportingDBVersion", this._FirstSupportingDBVersion); }
            if (this._IsDeleted != default(bool)) { info.AddValue("IsDeleted", this._IsDeleted); }
            if (this._InSystemLog != default(bool)) { info.AddValue("InSystemLog", this._InSystemLog); }
            if (this._InAlarmLog != default(bool)) { info.AddValue("InAlarmLog", this._InAlarmLog); }
            // EntityChanged is written unconditionally, so a clean object is also marked clean
            // after a round trip.
            info.AddValue("EntityChanged", this.EntityChanged);

            // Class-specific data is written after the entity fields, into the same
            // SerializationInfo. Neither the cached log decision, IsAllowAlarm, the related lists
            // nor their timestamps are part of the stream.
            this.GetCustomObjectData(info, context);
        }

        #endregion //Serialization Functions

        #region Public Interface
        /// <summary>
        /// Gets the entity type name.
        /// </summary>
        /// <value>The entity type name.</value>
        public override EntityType EntityType { get { return EntityType.EventType; } }

        /// <summary>
        /// Loads from data reader.
        /// </summary>
        /// <param name="dr">The dr.</param>
        public override void LoadFromDataReader(System.Data.IDataReader dr)
        {
            // Each column is read in its own try block, so a missing column or a failed cast
            // leaves that field unchanged and the remaining columns still load. A DBNull in an int
            // column fails the cast and is skipped in the same way.
            try { this._EventTypeID = (int)dr["EventTypeID"]; }
            catch { }
            try { this._EventGroupID = (int)dr["EventGroupID"]; }
            catch { }
            try { this._EventTypeNameResID = (int)dr["EventTypeNameResID"]; }
            catch { }
            // A DBNull bit column becomes false rather than the field default; for example a null
            // LogByDefault gives false even though the initializer is true.
            try { this._LogByDefault = (dr["LogByDefault"] != DBNull.Value) && Convert.ToBoolean(dr["LogByDefault"]); }
            catch { }
            try { this._AllowCustomLogSetting = (dr["AllowCustomLogSetting"] != DBNull.Value) && Convert.ToBoolean(dr["AllowCustomLogSetting"]); }
            catch { }
            // A DBNull version column becomes string.Empty, the same value the field starts with.
            try { this._FirstSupportingDBVersion = (dr["FirstSupportingDBVersion"] == DBNull.Value) ? String.Empty : (string)dr["FirstSupportingDBVersion"]; }
            catch { }
            try { this._IsDeleted = (dr["IsDeleted"] != DBNull.Value) && Convert.ToBoolean(dr["IsDeleted"]); }
            catch { }
            try { this._InSystemLog = (dr["InSystemLog"] != DBNull.Value) && Convert.ToBoolean(dr["InSystemLog"]); }
            catch { }
            try { this._InAlarmLog = (dr["InAlarmLog"] != DBNull.Value) && Convert.ToBoolean(dr["InAlarmLog"]); }
            catch { }

            // Runs after every column has been read. This method does not reset the change flags,
            // the cached log decision or the cached localized name.
            this.CustomLoadFromReader();
        }


        /// <summary>
        /// All four relation timestamps go back to the MinValue they start with, so the next read
        /// of EventGroup, EventActionRelations, EventDataTypes or Events passes MinValue to
        /// CheckEntityChangedTime.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            // Resets the group refresh time and the related list times.
            this._EventGroupUpdatedTime = DateTime.MinValue;
            this._EventActionRelationsUpdatedTime = DateTime.MinValue;
            this._EventDataTypesUpdatedTime = DateTime.MinValue;
            this._EventsUpdatedTime = DateTime.MinValue;

            this.ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// This property overloads TeldaliaBase.ID and is used for easy data manipulation.
        /// </summary>
		public override int ID
        {
            get { return this._EventTypeID; }
            set
            {
                // The ID can be assigned only while it is still 0 or negative; for example 0 to 7
                // succeeds, and then 7 to 8 throws. This path skips IsEditable and change tracking
                // but still calls OnIdChanged.
                if (this._EventTypeID <= 0)
                {
                    this._EventTypeID = value;
                    this.OnIdChanged(value);
                }
                else
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, typeof(Entities.ActionType).Name, "attempt to change ID value");
            }
        }

        public EventType Clone()
        {
            // The cast throws InvalidCastException if base.Clone returns an object that is not an
            // EventType.
            return (EventType)base.Clone();
        }


        /// <summary>
        /// Resets the Entity and custom fields change flags.
        /// </summary>
        public override void ResetChangeFlags()
        {
            // The entity field flags are cleared first, then the class-specific ones.
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }
        #endregion

        #region Private Implementation

        /// <summary>
        /// Clears EntityChanged and the nine per-column flags only; the cached name, the log
        /// decision and the relation caches are left as they are.
        /// </summary>
        private void _ResetChangeFlags()
        {

            this.EntityChanged = false;
            this._EventTypeIDChanged = false;
            this._EventGroupIDChanged = false;
            this._EventTypeNameResIDChanged = false;
            this._LogByDefaultChanged = false;
            this._AllowCustomLogSettingChanged = false;
            this._FirstSupportingDBVersionChanged = false;
            this._IsDeletedChanged = false;
            this._InSystemLogChanged = false;
            this._InAlarmLogChanged = false;

        }

        /// <summary>
        /// Gets or sets EventTypeID.
        /// Primary key, The EventTypeID is not assigned by the user but set by Teldalia Server after the request has been sent.
        /// The EventTypeID of integer type that must not be null.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true)]
        public int EventTypeID
        {
            get { return this._EventTypeID; }
            set
            {
                // The editability check comes first, so a rejected edit changes no state and
                // raises no event. The same order is used by every column setter below.
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                // Assigning the current value is a no-op: no flag is set and no event is raised.
                if (this._EventTypeID != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        // Called before the field is overwritten, so the old value is still
                        // available to record.
                        this.TrackFieldValueChange("EventTypeID", this._EventTypeID, value);
                    }

                    // EntityChanged and the field flag are set before OnPropertyChanged, so
                    // handlers already see the entity as changed. Changing the ID does not clear
                    // the cached log decision or the relation caches.
                    EntityChanged = true;
                    this._EventTypeID = value;
                    _EventTypeIDChanged = true;
                    OnPropertyChanged("EventTypeID");
                }
            }
        }

        /// <summary>
        /// Gets if EventTypeID value has been changed.
        /// </summary>
        public bool EventTypeIDChanged() { return _EventTypeIDChanged; }

        private int _EventTypeID;
        private bool _EventTypeIDChanged = false;

        /// <summary>
        /// Gets or sets EventGroupID.
        /// Foreign key to EventGroups, The EventGroupID of integer type that must not be null.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, ForeignType = typeof(EventGroup), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int EventGroupID
        {
            get { return this._EventGroupID; }
            set
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                if (this._EventGroupID != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("EventGroupID", this._EventGroupID, value);
                    }

                    EntityChanged = true;
                    this._EventGroupID = value;
                    _EventGroupIDChanged = true;
                    // Clearing the timestamp lets the next EventGroup read reload the group for
                    // the new ID.
                    _EventGroupUpdatedTime = DateTime.MinValue;
                    // With an ID of 0 the EventGroup getter never reloads, so the cached object is
                    // dropped here; otherwise the old group would still be returned.
                    if (value == default(int))
                        _EventGroup = null;
                    OnPropertyChanged("EventGroupID");
                }
            }
        }

        /// <summary>
        /// Gets if EventGroupID value has been changed.
        /// </summary>
        public bool EventGroupIDChanged() { return _EventGroupIDChanged; }

        private int _EventGroupID;
        private bool _EventGroupIDChanged = false;

        [NonSerialized]
        private EventGroup _EventGroup;

        /// <summary>
        /// Relates to the EventGroup's EntityEntity object via the foreign key EventGroups.EventGroupID
        /// </summary>
        [ForeignKey("EventGroupID", typeof(EventGroup))]
        public EventGroup EventGroup
        {
            get
            {
                // Copied because CheckEntityChangedTime takes the timestamp by ref; the field is
                // updated only after FindEntityByID returns, so if that call throws the old
                // timestamp stays.
                DateTime updatedTime = _EventGroupUpdatedTime;   // pass this value in by copy
                // Without a DataStore, or with an ID of 0 or below, the cached field is returned
                // unchanged, for example an object assigned through the setter.
                if (DataStore != null && _EventGroupID > 0 && this.CheckEntityChangedTime<EventGroup>(ref updatedTime))
                {
                    // The stored result can be null if no group has that ID.
                    _EventGroup = DataStore.FindEntityByID<EventGroup>(_EventGroupID);
                    _EventGroupUpdatedTime = updatedTime;
                }
                return _EventGroup;
            }
            set
            {
                this._EventGroup = value;
                // Goes through the EventGroupID setter, so editability checks and change tracking
                // apply. A null group becomes ID 0, which makes that setter clear _EventGroup
                // again. If value.ID equals the current ID, the setter does nothing and the
                // timestamp is not reset.
                this.EventGroupID = value == null ? default(int) : value.ID;
            }
        }

        /// <summary>
        /// Gets or sets EventTypeNameResID.
        /// The EventTypeNameResID of integer type that must not be null.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false)]
        public int EventTypeNameResID
        {
            get { return this._EventTypeNameResID; }
            set
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                if (this._EventTypeNameResID != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("EventTypeNameResID", this._EventTypeNameResID, value);
                    }

                    EntityChanged = true;
                    this._EventTypeNameResID = value;
                    // Emptying the cached text makes EventTypeName resolve the new resource ID on
                    // its next read.
                    this._EventTypeName = string.Empty;
                    _EventTypeNameResIDChanged = true;
                    OnPropertyChanged("EventTypeNameResID");
                }
            }
        }

        /// <summary>
        /// Gets if EventTypeNameResID value has been changed.
        /// </summary>
        public bool EventTypeNameResIDChanged() { return _EventTypeNameResIDChanged; }

        private int _EventTypeNameResID;
        private bool _EventTypeNameResIDChanged = false;

        // read-only, not in db, for support of RESX localization
        /// <summary>
        /// Gets Name.
        /// </summary>
        [LocalizedResource()]
        public string EventTypeName
        {
            get
            {
                // An empty string means the text has not been resolved, so if the lookup itself
                // returns an empty string it is attempted again on every read.
                if (this._EventTypeName == string.Empty)
                {
                    // The text is looked up through DataStore using the numeric resource ID.
                    this._EventTypeName = Utilities.GetLocalizedResourceText(DataStore, this._EventTypeNameResID);
                }
                return this._EventTypeName;
            }
        }
        private string _EventTypeName = string.Empty;

        /// <summary>
        /// Gets or sets LogByDefault.
        /// default(System.Boolean)
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false), DefaultValue(typeof(bool), "true")]
        public bool LogByDefault
        {
            get { return this._LogByDefault; }
            set
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                if (this._LogByDefault != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("LogByDefault", this._LogByDefault, value);
                    }

                    // Changing this value does not clear the cached IsEventTypeLogged answer;
                    // assign IsChangedSystemSetting = true for that.
                    EntityChanged = true;
                    this._LogByDefault = value;
                    _LogByDefaultChanged = true;
                    OnPropertyChanged("LogByDefault");
                }
            }
        }

        /// <summary>
        /// Gets if LogByDefault value has been changed.
        /// </summary>
        public bool LogByDefaultChanged() { return _LogByDefaultChanged; }

        /// <summary>
        /// Both the deserializing constructor and GetObjectData depend on this initializer being
        /// true.
        /// </summary>
        private bool _LogByDefault = true; // default to true to guarrantee not break any requirement in case database missing this field.
        private bool _LogByDefaultChanged = false;

        /// <summary>
        /// Gets or sets AllowCustomLogSetting.
        /// default(System.Boolean)
        /// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false), DefaultValue(typeof(bool), "false")]
        public bool AllowCustomLogSetting
        {
            get { return this._AllowCustomLogSetting; }
            set
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                if (this._AllowCustomLogSetting != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("AllowCustomLogSetting", this._AllowCustomLogSetting, value);
                    }

                    // As with LogByDefault, an IsEventTypeLogged answer that is already cached is
                    // not recomputed.
                    EntityChanged = true;
                    this._AllowCustomLogSetting = value;
                    _AllowCustomLogSettingChanged = true;
                    OnPropertyChanged("AllowCustomLogSetting");
                }
            }
        }

        /// <summary>
        /// Gets if AllowCustomLogSetting value has been changed.
        /// </summary>
        public bool AllowCustomLogSettingChanged() { return _AllowCustomLogSettingChanged; }

        private bool _AllowCustomLogSetting;
        private bool _AllowCustomLogSettingChanged = false;

        /// <summary>
        /// Gets or sets FirstSupportingDBVersion.
        /// Maximum length 20 chars. default(System.String)
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = MaxLengthFirstSupportingDBVersion)]
        public string FirstSupportingDBVersion
        {
            get { return this._FirstSupportingDBVersion; }
            set
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                if (this._FirstSupportingDBVersion != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("FirstSupportingDBVersion", this._FirstSupportingDBVersion, value);
                    }

                    EntityChanged = true;
                    // Any string is accepted here; the twenty-character limit appears only on the
                    // column attribute.
                    this._FirstSupportingDBVersion = value;
                    _FirstSupportingDBVersionChanged = true;
                    OnPropertyChanged("FirstSupportingDBVersion");
                }
            }
        }

        /// <summary>
        /// Gets if FirstSupportingDBVersion value has been changed.
        /// </summary>
        public bool FirstSupportingDBVersionChanged() { return _FirstSupportingDBVersionChanged; }

        private string _FirstSupportingDBVersion = string.Empty;
        private bool _FirstSupportingDBVersionChanged = false;

        /// <summary>
        /// Gets or sets IsDeleted.
        /// default(System.Boolean)
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false), DefaultValue(typeof(bool), "false")]
        public bool IsDeleted
        {
            get { return this._IsDeleted; }
            set
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                if (this._IsDeleted != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("IsDeleted", this._IsDeleted, value);
                    }

                    // Only the flag and its tracking change here; none of the getters in this
                    // class filter on it.
                    EntityChanged = true;
                    this._IsDeleted = value;
                    _IsDeletedChanged = true;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }

        /// <summary>
        /// Gets if IsDeleted value has been changed.
        /// </summary>
        public bool IsDeletedChanged() { return _IsDeletedChanged; }

        private bool _IsDeleted;
        private bool _IsDeletedChanged = false;

        /// <summary>
        /// Gets or sets InSystemLog.
        /// default(System.Boolean)
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false), DefaultValue(typeof(bool), "false")]
        public bool InSystemLog
        {
            get { return this._InSystemLog; }
            set
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                if (this._InSystemLog != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("InSystemLog", this._InSystemLog, value);
                    }

                    EntityChanged = true;
                    this._InSystemLog = value;
                    _InSystemLogChanged = true;
                    OnPropertyChanged("InSystemLog");
                }
            }
        }

        /// <summary>
        /// Gets if InSystemLog value has been changed.
        /// </summary>
        public bool InSystemLogChanged() { return _InSystemLogChanged; }

        private bool _InSystemLog;
        private bool _InSystemLogChanged = false;

        /// <summary>
        /// Gets or sets InAlarmLog.
        /// default(System.Boolean)
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
        public bool InAlarmLog
        {
            get { return this._InAlarmLog; }
            set
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                if (this._InAlarmLog != value)
                {
                    if (this.IsTrackingFieldChanges)
                    {
                        this.TrackFieldValueChange("InAlarmLog", this._InAlarmLog, value);
                    }

                    EntityChanged = true;
                    this._InAlarmLog = value;
                    _InAlarmLogChanged = true;
                    OnPropertyChanged("InAlarmLog");
                }
            }
        }

        /// <summary>
        /// Gets if InAlarmLog value has been changed.
        /// </summary>
        public bool InAlarmLogChanged() { return _InAlarmLogChanged; }

        private bool _InAlarmLog;
        private bool _InAlarmLogChanged = false;

        /// <summary>
        /// Starting with an empty list means the getter returns an empty list rather than null when
        /// there is no DataStore or the ID is 0 or below, unless the setter has stored null.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<EventActionRelation> _EventActionRelations = new SortedBindingList<EventActionRelation>();
        private DateTime _EventActionRelationsUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Relates to the EventActionRelation List object via the foreign key EventActionRelations.EventTypeID
        /// </summary>
        [ForeignKey("EventTypeID", typeof(EventActionRelation))]
        public SortedBindingList<EventActionRelation> EventActionRelations
        {
            get
            {
                // Copied for the ref call, and written back only after the filtered list has been
                // built.
                DateTime updatedTime = _EventActionRelationsUpdatedTime;   // pass this value in by copy
                if (DataStore != null && _EventTypeID > 0 && this.CheckEntityChangedTime<EventActionRelation>(ref updatedTime))    
                {
                    // Takes the full EventActionRelation list from DataStore and keeps only the
                    // entries whose EventTypeID matches this one.
                    _EventActionRelations = DataStore.GetEntityList<EventActionRelation>().Filter(EntityField.EventActionRelation_EventTypeID, _EventTypeID);
                    _EventActionRelationsUpdatedTime = updatedTime;
                }
                return _EventActionRelations;
            }
            // Replaces the cached list without touching its timestamp, so a later read may
            // overwrite it with a freshly filtered list.
            set { this._EventActionRelations = value; }
        }
        [NonSerialized]
        private SortedBindingList<EventDataType> _EventDataTypes = new SortedBindingList<EventDataType>();
        private DateTime _EventDataTypesUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Relates to the EventDataType List object via the foreign key EventDataTypes.EventTypeID
        /// </summary>
        [ForeignKey("EventTypeID", typeof(EventDataType))]
        public SortedBindingList<EventDataType> EventDataTypes
        {
            get
            {
                DateTime updatedTime = _EventDataTypesUpdatedTime;   // pass this value in by copy
                // Uses the same guard and refresh pattern as EventActionRelations, filtering
                // EventDataType entries by this EventTypeID.
                if (DataStore != null && _EventTypeID > 0 && this.CheckEntityChangedTime<EventDataType>(ref updatedTime))    
                {
                    _EventDataTypes = DataStore.GetEntityList<EventDataType>().Filter(EntityField.EventDataType_EventTypeID, _EventTypeID);
                    _EventDataTypesUpdatedTime = updatedTime;
                }
                return _EventDataTypes;
            }
            // As with EventActionRelations, the timestamp is not touched, so a later refresh may
            // replace the assigned list.
            set { this._EventDataTypes = value; }
        }
        [NonSerialized]
        private SortedBindingList<Event> _Events = new SortedBindingList<Event>();
        private DateTime _EventsUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// Relates to the Event List object via the foreign key Events.EventTypeID
        /// </summary>
        [ForeignKey("EventTypeID", typeof(Event))]
        public SortedBindingList<Event> Events
        {
            get
            {
                DateTime updatedTime = _EventsUpdatedTime;   // pass this value in by copy
                // Uses the same guard and refresh pattern as EventActionRelations, filtering Event
                // entries by this EventTypeID.
                if (DataStore != null && _EventTypeID > 0 && this.CheckEntityChangedTime<Event>(ref updatedTime))    
                {
                    _Events = DataStore.GetEntityList<Event>().Filter(EntityField.Event_EventTypeID, _EventTypeID);
                    _EventsUpdatedTime = updatedTime;
                }
                return _Events;
            }
            // As with the other lists, assigning here does not touch the timestamp, so a later
            // refresh may replace the assigned list.
            set { this._Events = value; }
        }

        /// <summary>
        /// This function compares two entity related fields and returns if they are equal.
        /// </summary>
        /// <param name="obj">EventType object</param>
        /// <param name="includeCustomFields">Compare custom entity fields in this comparison</param>
        /// <returns>true if values of entity related fields are equal otherwise it returns false</returns>
        public override bool AreFieldsEqual(Object obj, bool includeCustomFields)
        {
            // The as-cast makes null or any other type return false instead of throwing.
            EventType other = obj as EventType;
            if (other != null)
            {

                // Only the nine column values are compared; the related lists, IsAllowAlarm and
                // the cached name or log decision are ignored. The string comparison is ordinal
                // and case-sensitive.
                if (this.EventTypeID == other.EventTypeID
                    && this.EventGroupID == other.EventGroupID
                    && this.EventTypeNameResID == other.EventTypeNameResID
                    && this.LogByDefault == other.LogByDefault
                    && this.AllowCustomLogSetting == other.AllowCustomLogSetting
                    && this.FirstSupportingDBVersion == other.FirstSupportingDBVersion
                    && this.IsDeleted == other.IsDeleted
                    && this.InSystemLog == other.InSystemLog
                    && this.InAlarmLog == other.InAlarmLog
                    )
                {
                    if (!includeCustomFields)
                        return true;

                    // Class-specific fields are compared only after every column value has
                    // matched.
                    return this.AreCustomFieldsEqual(obj);
                }
                else
                    return false;
            }
            else
                return false;
        }

        #endregion ///////////// Implementation Code Region ///////////////
    }
}
