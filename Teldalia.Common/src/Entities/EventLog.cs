/*
 * Represents one row of the EventLog table: a logged event with its event type, optional links to
 * a device, user, server, schedule, host and recognition log, a typed XML payload and two free
 * data slots. Rows enter an object in one of three ways: built from an Event by
 * InitializeEventLog, filled column by column by LoadFromDataReader, or rebuilt from a
 * SerializationInfo that GetObjectData wrote. Every column setter checks IsEditable, skips equal
 * values, sets a per-field flag and EntityChanged, and calls OnPropertyChanged; ResetChangeFlags
 * clears those flags again. Navigation properties fetch related entities from DataStore by ID and
 * keep them until the matching timestamp field is reset. EventLogEntity turns the stored XML into
 * a typed log object chosen by EventLogXmlType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Reflection;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Logs;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Serialization goes through ISerializable, so GetObjectData and the SerializationInfo
    /// constructor decide what is written and read. The DataColumn attributes on the properties
    /// below describe the twenty mapped columns, ColIndex 0 to 19.
    /// </summary>
    [Serializable()]
    [LogTable()]
    [TableName("EventLog")]
    public class EventLog : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
    {
       /// <summary>
       /// These limits match the FieldLength values on the SourceName (50), LogDescription (255),
       /// EventData1 and EventData2 (50) columns. Only InitializeEventLog cuts text to them, and
       /// only SourceName and LogDescription.
       /// </summary>
       public const int MaxLengthSourceName = 50;
       public const int MaxLengthLogDescription = 255;
       public const int MaxLengthEventData1 = 50;
       public const int MaxLengthEventData2 = 50;
       public const string TypeName = "EventLog";

        /// <summary>
        /// Holds the object deserialized from EventLogXml. It is filled on the first successful
        /// read of EventLogEntity and is then returned without parsing again.
        /// </summary>
        private object eventLogEntity;
        /// <summary>
        /// Backing store for ChildNodes. Nothing in this class fills it; callers assign the list
        /// through the property.
        /// </summary>
        private SortedBindingList<ITeldaliaTreeNode> childNodes;

        /// <summary>
        /// Builds a log row from an event without additional log items, so InitializeEventLog
        /// receives null for them.
        /// </summary>
        public EventLog(Event evt, DateTime eventTime)
        {
            this.InitializeEventLog(evt, eventTime, null);
        }

        /// <summary>
        /// Same as the two-argument constructor, but passes additionalLogs on to
        /// Event.MakeEventLogXml so that they become part of the stored XML.
        /// </summary>
        public EventLog(Event evt, DateTime eventTime, List<LogAdditionalItem> additionalLogs)
        {
            InitializeEventLog(evt, eventTime, additionalLogs);
        }

        /// <summary>
        /// Copies the event's data into the backing fields directly, so no per-field change flags
        /// or PropertyChanged calls result, except for EventTypeID, which is set through its
        /// property. The steps run in a fixed order: time, source, event type, XML payload,
        /// description, and truncation last, so that it sees the final strings.
        /// </summary>
        private void InitializeEventLog(Event evt, DateTime eventTime, List<LogAdditionalItem> additionalLogs)
        {
            // DateTime.MinValue means no time was supplied, and the current UTC time is used
            // instead. This keeps LogDateTime in UTC, like rows that CustomLoadFromReader marks as
            // UTC.
            if (eventTime == DateTime.MinValue)
            {
                eventTime = DateTime.UtcNow;
            }

            //general information
            _LogDateTime = eventTime;
            // Both fields get the full value here, date included. Rows read by LoadFromDataReader
            // carry only the time part, on DateTime.MinValue's day.
            _LogTimeOfDay = eventTime;

            //create source name
            switch (evt.EventSourceType)
            {
                // Only the branch that matches EventSourceType runs, and only when the related
                // entity is available. Otherwise the matching ID stays 0 and SourceName keeps its
                // empty default. For a device described as Lobby camera, the result is the source
                // name Device: Lobby camera, and DeviceID is copied from the event.
                case EventSourceType.Device:
                    if (evt.Device != null)
                    {
                        _DeviceID = evt.DeviceID;
                        _SourceName = "Device: " + evt.Device.Description;
                    }
                    break;

                case EventSourceType.Schedule:
                    if (evt.Schedule != null)
                    {
                        _ScheduleID = evt.ScheduleID;
                        _SourceName = "Schedule: " + evt.Schedule.DisplayText;
                    }
                    break;

                case EventSourceType.Server:
                    if (evt.Server != null)
                    {
                        _ServerID = evt.ServerID;
                        _SourceName = "Server: " + evt.Server.DisplayText;
                    }
                    break;

                case EventSourceType.User:
                    if (evt.User != null)
                    {
                        _UserID = evt.UserID;
                        _SourceName = "User: " + evt.User.UserName;
                    }
                    break;
            }




            //event information    
            EventTypeID = evt.EventTypeID;

            // The out value gives the XML type, which is stored in the EventLogXmlType field.
            LogXmlTypeEnum logDetailType = LogXmlTypeEnum.Undefined;
            // The payload kind is kept beside the XML because EventLogEntity needs it later to
            // choose the class to deserialize into. If MakeEventLogXml leaves the kind Undefined,
            // EventLogEntity returns null for this row.
            _EventLogXml = evt.MakeEventLogXml(out logDetailType, additionalLogs);
            _EventLogXmlType = logDetailType;
            // The description is the related entity name, a dash, then the event type name; for
            // example, Front door - Motion detected.
            _LogDescription = string.Format("{0} - {1}", evt.RelatedEntityName, evt.EventTypeName);

            //ajust the lengths
            _SourceName = Utilities.Left(_SourceName, MaxLengthSourceName);
            // Utilities.Left keeps both strings within their column widths. For example, a
            // 60-character Device: label is cut to MaxLengthSourceName, which is 50.
            _LogDescription = Utilities.Left(_LogDescription, MaxLengthLogDescription);
        }
     
        /// <summary>
        /// Runs at the end of LoadFromDataReader to mark both time values as UTC. DateTime equality
        /// ignores Kind, so assigning SpecifyKind(logDt, Utc) straight after the load would compare
        /// equal, the setter would return early, and the Kind would stay as loaded. Writing
        /// DateTime.MaxValue first makes each restore a real change, so the Utc value is stored. As
        /// a result, LogDateTimeChanged, LogTimeOfDayChanged and EntityChanged are true after a
        /// load.
        /// </summary>
        protected override void CustomLoadFromReader()
        {
            // The loaded values are saved first, because the next two assignments overwrite both
            // properties with DateTime.MaxValue.
            DateTime logDt = LogDateTime;
            DateTime dtTimeOfDay = LogTimeOfDay;
            
            //force changed flag
            LogDateTime = DateTime.MaxValue;
            LogTimeOfDay = DateTime.MaxValue;
            
            //resetore LogDateTime and assume Utc
            LogDateTime = DateTime.SpecifyKind(logDt, DateTimeKind.Utc);
            LogTimeOfDay = DateTime.SpecifyKind(dtTimeOfDay, DateTimeKind.Utc);
        }

        /// <summary>
        /// Lazily turns EventLogXml into an instance of the log class named by EventLogXmlType, by
        /// calling the generic DeserializeXml. A null or empty XML string, or an Undefined type,
        /// gives null and caches nothing, so each later read tries again. Once an object is cached,
        /// changing EventLogXml or EventLogXmlType does not replace it.
        /// </summary>
        public object EventLogEntity
        {
            get
            {
                if (this.eventLogEntity == null)
                {

                    if ((this._EventLogXml == null) || (this._EventLogXml.Length <= 0))
                    {
                        return null;
                    }

                    LogXmlTypeEnum logType = this.EventLogTypeEnum;

                    if (logType == LogXmlTypeEnum.Undefined)
                    {
                        return null;
                    }

                    // DeserializeXml is generic, and the target type is only known at run time, so
                    // the method is found by reflection and then closed over the type from
                    // GetLogEntityType. NonPublic is needed because the method is protected, and
                    // it is still found when GetType returns a subclass.
                    MethodInfo method = this.GetType().GetMethod("DeserializeXml",
                        BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);

                    MethodInfo generic = method.MakeGenericMethod(GetLogEntityType(logType));
                    // Invoke passes the XML as the single argument. Its result, which is null when
                    // deserialization fails, goes into the cache field.
                    this.eventLogEntity = generic.Invoke(this, new object[] { this._EventLogXml });
                }

                return this.eventLogEntity;
            }
        }

        /// <summary>
        /// The type is read from the EventLogXmlType field.
        /// </summary>
        public LogXmlTypeEnum EventLogTypeEnum
        {
            get
            {
                if (this._EventLogXmlType == LogXmlTypeEnum.Undefined)
                {
                    return LogXmlTypeEnum.Undefined;
                }
                else
                {
                    // The stored type is returned as it is, whether or not it is a defined member.
                    return this._EventLogXmlType;
                }
            }
        }

        /// <summary>
        /// The type is found by name: a value named Alarm, for example, resolves to
        /// Teldalia.Common.Logs.LogAlarm. Renaming an enum member or a log class breaks this lookup
        /// silently, because Type.GetType returns null.
        /// </summary>
        protected Type GetLogEntityType(LogXmlTypeEnum logType)
        {
            string typeName = string.Format("Teldalia.Common.Logs.Log{0}", logType.ToString());
            // Type.GetType with a name that has no assembly part searches only the calling
            // assembly and the core library, so each Log class has to be in the same assembly as
            // this code.
            return Type.GetType(typeName);
        }

        /// <summary>
        /// Returns a T built from xmlString. It returns null when the string is null or empty, or
        /// when anything throws; exceptions are written through LogWriter.WriteLogEntry and are not
        /// passed to the caller.
        /// </summary>
        protected object DeserializeXml<T>(string xmlString) where T : class
        {
            XmlSerializer serializer = null;
            StringReader reader = null;
            object resObj = null;

            try
            {
                if ((xmlString == null) || (xmlString.Length <= 0))
                {
                    return null;
                }

                serializer = new XmlSerializer(typeof(T));
                reader = new StringReader(xmlString);
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTD processing prohibited and no resolver set, a document that contains a
                // DTD raises an exception during Deserialize, which ends in the catch branch and
                // returns null.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                // The as T cast yields null if the serializer produces an object of another type.
                resObj = serializer.Deserialize(XmlReader.Create(reader, settings)) as T;
                reader.Close();
                return resObj;
            }
            catch(Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return null;
            }
        }

        #region custom varaibles and properties

        /// <summary>
        /// Returns an empty string rather than null when the event type cannot be loaded, so
        /// bindings and string formatting always get text.
        /// </summary>
        public string EventTypeName
        {
            get
            {
                if (this.EventType == null)
                    return "";
                else
                    return this.EventType.EventTypeName;
            }
        }

        /// <summary>
        /// ToLocalTime converts from UTC when Kind is Utc, and also when Kind is Unspecified, which
        /// it treats as UTC; a value already marked Local is returned unchanged. Loaded rows are
        /// marked Utc by CustomLoadFromReader.
        /// </summary>
        public DateTime LogLocalDateTime
        {
            get
            {
                return this.LogDateTime.ToLocalTime();
            }
        }

        /// <summary>
        /// Turns the first custom data slot into display text. The EventDataType with DataOrder 1
        /// of this row's event type says how to read EventData1. When IsRelatedEntity is true,
        /// EventData1 holds an entity ID and DataEntityName names an EntityType member; otherwise
        /// the stored text is returned as it is. Without a DataStore, or without a matching
        /// EventDataType, the result is empty.
        /// </summary>
        public string LogNote1
        {
            get
            {
                if (this.DataStore == null)
                    return string.Empty;

                EventDataType eventDataType;
                eventDataType = this.EventType.EventDataTypes.Find(EntityField.EventDataType_DataOrder, 1);

                //get custom details for task
                if (eventDataType == null)
                {
                    return string.Empty;
                }
                else
                {
                    if (eventDataType.IsRelatedEntity)
                    {
                        // Enum.IsDefined with a string compares names exactly, including case, so
                        // Enum.Parse below only sees an exact member name. An empty slot, or a
                        // name that is not an EntityType member, gives an empty string.
                        if (string.IsNullOrEmpty(this.EventData1)
                            || !Enum.IsDefined(typeof(EntityType), eventDataType.DataEntityName))
                            return string.Empty;

                        EntityType entityType = (EntityType)Enum.Parse(typeof(EntityType), eventDataType.DataEntityName);
                        // Example: DataEntityName Device and EventData1 17 look up entity 17 in
                        // the Device list and return its DisplayText.
                        int entityID = Convert.ToInt32(this.EventData1);
                        // The as cast gives null both when no entity has that ID and when the
                        // entity found is not an ITeldaliaTreeNode; both cases return an empty
                        // string.
                        ITeldaliaTreeNode entity = this.DataStore.GetEntityListByType(entityType).FindEntityByID(entityID) as ITeldaliaTreeNode;

                        if (entity == null)
                            return string.Empty;
                        else
                            return entity.DisplayText;
                    }
                    else
                    {
                        return this.EventData1;
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as LogNote1, but for the EventDataType with DataOrder 2 and the EventData2
        /// slot.
        /// </summary>
        public string LogNote2
        {
            get
            {
                if (this.DataStore == null)
                    return string.Empty;

                EventDataType eventDataType;
                eventDataType = this.EventType.EventDataTypes.Find(EntityField.EventDataType_DataOrder, 2);

                //get custom details for task
                if (eventDataType == null)
                {
                    return string.Empty;
                }
                else
                {
                    if (eventDataType.IsRelatedEntity)
                    {
                        // Same rules as in LogNote1: an empty EventData2, or a DataEntityName that
                        // is not an exact EntityType member name, gives an empty string.
                        if (string.IsNullOrEmpty(this.EventData2)
                            || !Enum.IsDefined(typeof(EntityType), eventDataType.DataEntityName))
                            return string.Empty;

                        EntityType entityType = (EntityType)Enum.Parse(typeof(EntityType), eventDataType.DataEntityName);
                        // The text in EventData2 becomes the entity ID; for example, 5 selects
                        // entity 5 in the list for the named entity type.
                        int entityID = Convert.ToInt32(this.EventData2);
                        ITeldaliaTreeNode entity = this.DataStore.GetEntityListByType(entityType).FindEntityByID(entityID) as ITeldaliaTreeNode;

                        if (entity == null)
                            return string.Empty;
                        else
                            return entity.DisplayText;
                    }
                    else
                    {
                        return this.EventData2;
                    }
                }
            }
        }

        /// <summary>
        /// Each Related...Name property reads through its navigation property, which may trigger a
        /// DataStore lookup. It falls back to an empty string when the ID is 0 or no entity is
        /// found.
        /// </summary>
        public string RelatedDeviceName
        {
            get
            {
                if (this.Device == null)
                    return string.Empty;
                else
                    return this.Device.DeviceName;
            }
        }

        /// <summary>
        /// Reads through User, so a UserID of 0 or an unknown user gives an empty string.
        /// </summary>
        public string RelatedUserName
        {
            get
            {
                if (this.User == null)
                    return string.Empty;
                else
                    return this.User.UserName;
            }
        }

        /// <summary>
        /// Reads through Server, so a ServerID of 0 or an unknown server gives an empty string.
        /// </summary>
        public string RelatedServerName
        {
            get
            {
                if (this.Server == null)
                    return string.Empty;
                else
                    return this.Server.ServerName;
            }
        }

        /// <summary>
        /// Returns Host.NetAddress as stored on the host entity; the result is empty when HostID is
        /// 0 or the host cannot be found.
        /// </summary>
        public string RelatedHostAddress
        {
            get
            {
                if (this.Host == null)
                    return string.Empty;
                else
                    return this.Host.NetAddress;
            }
        }

        #endregion
        #region ITeldaliaTreeNode

        /// <summary>
        /// Node type and image type are the same fixed value, so the tree shows every log row the
        /// same way, whatever its event type.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.EventLog;
        }

        public TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.EventLog;
        }

        /// <summary>
        /// The tree label is the stored LogDescription; for example, Front door - Motion detected,
        /// as built by InitializeEventLog.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return this.LogDescription;
            }
        }

        /// <summary>
        /// Plain storage, with no change flag and no PropertyChanged call. The list stays null
        /// until a caller assigns one.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get 
            { 
                return this.childNodes; 
            }
            set 
            { 
                this.childNodes = value; 
            }
        }

        #endregion
        #region property EntityType

        /// <summary>
        /// Returns the enum for this entity type (more efficient than type)
        /// </summary>
        public override EntityType EntityType
        {
            get { return EntityType.EventLog; }
        }

        #endregion
        #region Constructors/Destructors

        /// <summary>
        /// Use this constructor to create a new instance of the EventLog class.
        /// </summary>
        public EventLog() 
        {
            // Runs the custom setup hook. All fields keep their initial values: empty strings,
            // zero IDs and DateTime.MinValue times.
            this.CustomConstructor();
        }
        
        /// <summary>
        /// Use this constructor to load a new instance of the EventLog class.
        /// </summary>
        public EventLog(int __EventTypeID, Nullable<int> __DeviceID, Nullable<int> __UserID, Nullable<int> __ServerID, 
            LogXmlTypeEnum __EventLogXmlType, string __EventLogXml, DateTime __LogDateTime, DateTime __LogTimeOfDay, 
            int __DayInt, int __EventDayCount, string __SourceName, string __LogDescription, Nullable<int> __ScheduleID, 
            Nullable<int> __VideoAnalyticsLogID, Nullable<int> __RecognitionServerLogID, Nullable<int> __HostID, 
            Nullable<DateTime> __DateTimeChecked, string __EventData1, string __EventData2)
        {
            // CustomConstructor runs first, so the assignments below come after any setup it does.
            // Values go straight into the backing fields, so no change flags, field tracking or
            // PropertyChanged calls result. A null nullable ID becomes 0 and a null
            // DateTimeChecked becomes DateTime.MinValue, the same values LoadFromDataReader uses
            // for DBNull.
            this.CustomConstructor();
            this._EventTypeID = __EventTypeID;
            this._DeviceID = __DeviceID.GetValueOrDefault();
            this._UserID = __UserID.GetValueOrDefault();
            this._ServerID = __ServerID.GetValueOrDefault();
            this._EventLogXmlType = __EventLogXmlType;
            this._EventLogXml = __EventLogXml;
            this._LogDateTime = __LogDateTime;
            this._LogTimeOfDay = __LogTimeOfDay;
            this._DayInt = __DayInt;
            this._EventDayCount = __EventDayCount;
            this._SourceName = __SourceName;
            this._LogDescription = __LogDescription;
            this._ScheduleID = __ScheduleID.GetValueOrDefault();
            this._VideoAnalyticsLogID = __VideoAnalyticsLogID.GetValueOrDefault();
            this._RecognitionServerLogID = __RecognitionServerLogID.GetValueOrDefault();
            this._HostID = __HostID.GetValueOrDefault();
            this._DateTimeChecked = __DateTimeChecked.GetValueOrDefault();
            this._EventData1 = __EventData1;
            this._EventData2 = __EventData2;
        }
        #endregion
        #region serialization/deserialization

        /// <summary>
        /// For use with custom serialization and deserialization (allows backwards compatibility with serialized objects)
        /// </summary>
        public EventLog(SerializationInfo info, StreamingContext context)
        {
            // Every entry is first copied into a dictionary, so each field can test for its own
            // key. Entries that GetObjectData skipped because the value was 0 or empty leave the
            // field at its initial value, which restores the same 0 or empty value.
            Dictionary<string, object> _values = new Dictionary<string, object>();
            SerializationEntry e;

            SerializationInfoEnumerator enumInfo = info.GetEnumerator();
            while (enumInfo.MoveNext())
            {
                e = enumInfo.Current;
                _values[e.Name] = e.Value;
            }

            //backwards compatable												
            if (_values.ContainsKey("EventLogID")) 
            {
	            // Each field is read in its own try block. A value that cannot be converted to the
	            // field's type is skipped, the field keeps its initial value, and the remaining
	            // fields still load.
	            try
	            {
		            this._EventLogID = (int)Convert.ChangeType(_values["EventLogID"], typeof(int));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("EventTypeID")) 
            {
	            try
	            {
		            this._EventTypeID = (int)Convert.ChangeType(_values["EventTypeID"], typeof(int));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("DeviceID")) 
            {
	            try
	            {
		            this._DeviceID = (int)Convert.ChangeType(_values["DeviceID"], typeof(int));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("UserID")) 
            {
	            try
	            {
		            this._UserID = (int)Convert.ChangeType(_values["UserID"], typeof(int));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("ServerID")) 
            {
	            try
	            {
		            this._ServerID = (int)Convert.ChangeType(_values["ServerID"], typeof(int));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("EventLogXmlType")) 
            {
	            try
	            {
		            // The enum is stored as written by GetObjectData, which adds the
		            // LogXmlTypeEnum value itself.
		            this._EventLogXmlType = (LogXmlTypeEnum)Convert.ChangeType(_values["EventLogXmlType"], typeof(LogXmlTypeEnum));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("EventLogXml")) 
            {
	            try
	            {
		            this._EventLogXml = (string)Convert.ChangeType(_values["EventLogXml"], typeof(string));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("LogDateTime")) 
            {
	            try
	            {
		            // Times come back with whatever Kind they were serialized with; unlike
		            // LoadFromDataReader, this path does not call CustomLoadFromReader.
		            this._LogDateTime = (DateTime)Convert.ChangeType(_values["LogDateTime"], typeof(DateTime));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("LogTimeOfDay")) 
            {
	            try
	            {
		            this._LogTimeOfDay = (DateTime)Convert.ChangeType(_values["LogTimeOfDay"], typeof(DateTime));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("DayInt")) 
            {
	            try
	            {
		            this._DayInt = (int)Convert.ChangeType(_values["DayInt"], typeof(int));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("EventDayCount")) 
            {
	            try
	            {
		            this._EventDayCount = (int)Convert.ChangeType(_values["EventDayCount"], typeof(int));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("SourceName")) 
            {
	            try
	            {
		            this._SourceName = (string)Convert.ChangeType(_values["SourceName"], typeof(string));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("LogDescription")) 
            {
	            try
	            {
		            this._LogDescription = (string)Convert.ChangeType(_values["LogDescription"], typeof(string));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("ScheduleID")) 
            {
	            try
	            {
		            this._ScheduleID = (int)Convert.ChangeType(_values["ScheduleID"], typeof(int));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("VideoAnalyticsLogID")) 
            {
	            try
	            {
		            this._VideoAnalyticsLogID = (int)Convert.ChangeType(_values["VideoAnalyticsLogID"], typeof(int));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("RecognitionServerLogID")) 
            {
	            try
	            {
		            this._RecognitionServerLogID = (int)Convert.ChangeType(_values["RecognitionServerLogID"], typeof(int));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("HostID")) 
            {
	            try
	            {
		            this._HostID = (int)Convert.ChangeType(_values["HostID"], typeof(int));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("DateTimeChecked")) 
            {
	            try
	            {
		            this._DateTimeChecked = (DateTime)Convert.ChangeType(_values["DateTimeChecked"], typeof(DateTime));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("EventData1")) 
            {
	            try
	            {
		            this._EventData1 = (string)Convert.ChangeType(_values["EventData1"], typeof(string));
	            }  
	            catch
	            {}
            }

            //backwards compatable												
            if (_values.ContainsKey("EventData2")) 
            {
	            try
	            {
		            this._EventData2 = (string)Convert.ChangeType(_values["EventData2"], typeof(string));
	            }  
	            catch
	            {}
            }

            // Unlike the other keys, EntityChanged must be present: the dictionary indexer throws
            // KeyNotFoundException when it is missing. GetObjectData always writes it.
            bool entityChanged = (bool)Convert.ChangeType(_values["EntityChanged"], typeof(bool));
            this.EntityChanged = entityChanged;
            // RestoreCustomObjectData receives every entry, including keys not handled above.
            this.RestoreCustomObjectData(_values);
            // Deserializing sets fields directly, and then every change flag is cleared, so a
            // freshly deserialized object reports no per-field changes. The restored EntityChanged
            // value is then applied again.
            this.ResetChangeFlags();
            this.EntityChanged = entityChanged;
        }

        /// <summary>
        /// Writes the fields for ISerializable. IDs, counts and strings are written only when they
        /// are non-zero or not empty, and the constructor above treats a missing key as the initial
        /// value, so a round trip keeps the same values. EventLogXmlType, both log times,
        /// DateTimeChecked and EntityChanged are always written; EntityChanged has to be, because
        /// the constructor reads it without a key check.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (this._EventLogID != 0)
                info.AddValue("EventLogID", this._EventLogID);

            if (this._EventTypeID != 0)
                info.AddValue("EventTypeID", this._EventTypeID);

            if (this._DeviceID != 0)
                info.AddValue("DeviceID", this._DeviceID);

            if (this._UserID != 0)
                info.AddValue("UserID", this._UserID);

            if (this._ServerID != 0)
                info.AddValue("ServerID", this._ServerID);

            info.AddValue("EventLogXmlType", this._EventLogXmlType);

            if (this._EventLogXml != String.Empty)
                info.AddValue("EventLogXml", this._EventLogXml);

            info.AddValue("LogDateTime", this._LogDateTime);

            info.AddValue("LogTimeOfDay", this._LogTimeOfDay);

            if (this._DayInt != 0)
                info.AddValue("DayInt", this._DayInt);

            if (this._EventDayCount != 0)
                info.AddValue("EventDayCount", this._EventDayCount);

            if (this._SourceName != String.Empty)
                info.AddValue("SourceName", this._SourceName);

            if (this._LogDescription != String.Empty)
                info.AddValue("LogDescription", this._LogDescription);

            if (this._ScheduleID != 0)
                info.AddValue("ScheduleID", this._ScheduleID);

            if (this._VideoAnalyticsLogID != 0)
                info.AddValue("VideoAnalyticsLogID", this._VideoAnalyticsLogID);

            if (this._RecognitionServerLogID != 0)
                info.AddValue("RecognitionServerLogID", this._RecognitionServerLogID);

            if (this._HostID != 0)
                info.AddValue("HostID", this._HostID);

            info.AddValue("DateTimeChecked", this._DateTimeChecked);

            if (this._EventData1 != String.Empty)
                info.AddValue("EventData1", this._EventData1);

            if (this._EventData2 != String.Empty)
                info.AddValue("EventData2", this._EventData2);

            info.AddValue("EntityChanged", this.EntityChanged);
            // GetCustomObjectData adds its entries to the same SerializationInfo; the constructor
            // passes all entries back to RestoreCustomObjectData.
            this.GetCustomObjectData(info, context);
        }
        #endregion
        #region methods > LoadFromDataReader

        /// <summary>
        /// Loads a single EventLog object from an IDataReader (the reader's Read method must be called before passing it to this method)
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {

            // Each column is read in its own try block. A missing column or a failed cast leaves
            // that field at its previous value, and loading continues with the next column.
            // Columns read without a DBNull test (EventLogID, EventTypeID, EventLogXmlType,
            // EventLogXml, DayInt, EventDayCount) also keep their previous value when the database
            // returns NULL, because casting DBNull throws.
            try { this._EventLogID = (int)dr["EventLogID"]; }
            catch { }

            try { this._EventTypeID = (int)dr["EventTypeID"]; }
            catch { }

            // NULL in a foreign key column becomes 0, the value the navigation getters treat as no
            // link.
            try { this._DeviceID = (dr["DeviceID"] == DBNull.Value) ? 0 : (int)dr["DeviceID"]; }
            catch { }

            try { this._UserID = (dr["UserID"] == DBNull.Value) ? 0 : (int)dr["UserID"]; }
            catch { }

            try { this._ServerID = (dr["ServerID"] == DBNull.Value) ? 0 : (int)dr["ServerID"]; }
            catch { }

            try { this._EventLogXmlType = (LogXmlTypeEnum)dr["EventLogXmlType"]; }
            catch { }

            try { this._EventLogXml = (string)dr["EventLogXml"]; }
            catch { }

            // NULL and SqlDateTime.MinValue, the lowest SQL Server datetime, both become
            // DateTime.MinValue, the value the rest of the class treats as no time.
            try { this._LogDateTime = (dr["LogDateTime"] == DBNull.Value || (DateTime)dr["LogDateTime"] == SqlDateTime.MinValue.Value) ? DateTime.MinValue : (DateTime)dr["LogDateTime"]; }
            catch { }

            // Only the time part is kept, placed on DateTime.MinValue's day. For example, a stored
            // 14:30:05 becomes 14:30:05 on day one of year one, whatever date the column held.
            try { this._LogTimeOfDay = (dr["LogTimeOfDay"] == DBNull.Value) ? DateTime.MinValue : DateTime.MinValue.Add(((DateTime)dr["LogTimeOfDay"]).TimeOfDay); }
            catch { }

            try { this._DayInt = (int)dr["DayInt"]; }
            catch { }

            try { this._EventDayCount = (int)dr["EventDayCount"]; }
            catch { }

            // NULL text columns become String.Empty, so string properties are not null after a
            // load, provided the column exists.
            try { this._SourceName = (dr["SourceName"] == DBNull.Value) ? String.Empty : (string)dr["SourceName"]; }
            catch { }

            try { this._LogDescription = (dr["LogDescription"] == DBNull.Value) ? String.Empty : (string)dr["LogDescription"]; }
            catch { }

            try { this._ScheduleID = (dr["ScheduleID"] == DBNull.Value) ? 0 : (int)dr["ScheduleID"]; }
            catch { }

            try { this._VideoAnalyticsLogID = (dr["VideoAnalyticsLogID"] == DBNull.Value) ? 0 : (int)dr["VideoAnalyticsLogID"]; }
            catch { }

            try { this._RecognitionServerLogID = (dr["RecognitionServerLogID"] == DBNull.Value) ? 0 : (int)dr["RecognitionServerLogID"]; }
            catch { }

            try { this._HostID = (dr["HostID"] == DBNull.Value) ? 0 : (int)dr["HostID"]; }
            catch { }

            // Same mapping as LogDateTime: NULL or the SQL minimum becomes DateTime.MinValue.
            try { this._DateTimeChecked = (dr["DateTimeChecked"] == DBNull.Value || (DateTime)dr["DateTimeChecked"] == SqlDateTime.MinValue.Value) ? DateTime.MinValue : (DateTime)dr["DateTimeChecked"]; }
            catch { }

            try { this._EventData1 = (dr["EventData1"] == DBNull.Value) ? String.Empty : (string)dr["EventData1"]; }
            catch { }

            try { this._EventData2 = (dr["EventData2"] == DBNull.Value) ? String.Empty : (string)dr["EventData2"]; }
            catch { }

            // Must stay last: it reads LogDateTime and LogTimeOfDay as loaded above, marks them
            // UTC and sets their change flags.
            this.CustomLoadFromReader();
        }

        #endregion
        #region methods > RelatedUpdatedTimes

        /// <summary>
        /// Sets every cached navigation timestamp back to DateTime.MinValue, the same value each ID
        /// setter uses. The next read of EventType, Device, User, Server, Schedule,
        /// RecognitionServerLog or Host then passes MinValue to CheckEntityChangedTime.
        /// VideoAnalyticsLogID has no navigation property, so it has no timestamp here.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            this._EventTypeUpdatedTime = DateTime.MinValue;
            this._DeviceUpdatedTime = DateTime.MinValue;
            this._UserUpdatedTime = DateTime.MinValue;
            this._ServerUpdatedTime = DateTime.MinValue;
            this._ScheduleUpdatedTime = DateTime.MinValue;
            this._RecognitionServerLogUpdatedTime = DateTime.MinValue;
            this._HostUpdatedTime = DateTime.MinValue;

            this.ResetCustomRelatedRefreshTimes();
        }
        #endregion
        #region methods > EntityKey

        /// <summary>
        /// Gets or Sets the key value for this Entity
        /// </summary>
        public override int ID
        {
            get
            {
                return this._EventLogID;
            }

            // The key can be assigned while it is 0 or negative; the value is stored and
            // OnIdChanged is called. Once the key is positive, any further assignment throws, even
            // with the same value. For example, setting 0 to 42 succeeds, and a later 42 or 43
            // throws. This setter writes the field directly, so EventLogIDChanged and
            // EntityChanged are not set, unlike when the EventLogID property is used.
            set
            {
                if (this._EventLogID <= 0)
                {
                    this._EventLogID = value;
                    this.OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(
                        SeverityLevel.Critical, LoggingLevel.Production, "EventLog", "attempt to change ID value");
                }
            }
        }
        #endregion
        #region methods > Clone

        public EventLog Clone()
        {
            // Casts the copy from TeldaliaBase.Clone back to EventLog; the base method decides how
            // fields are copied.
            return (EventLog)base.Clone();
        }
        #endregion

        #region methods > ResetChangeFlags

        /// <summary>
        /// All changed local variables are flagged, call this method to reset the flags.
        /// </summary>
        public override void ResetChangeFlags()
        {
            // Clears the flags generated for this class, then calls the custom hook; both calls
            // are needed for EntityChanged and every flag to read false afterwards.
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }

        /// <summary>
        /// All changed local variables are flagged, call this method to reset the flags.
        /// </summary>
        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared together with the twenty per-field flags, one for each
            // DataColumn property from EventLogID to EventData2.
            this.EntityChanged = false;
            this._EventLogIDChanged = false;
            this._EventTypeIDChanged = false;
            this._DeviceIDChanged = false;
            this._UserIDChanged = false;
            this._ServerIDChanged = false;
            this._EventLogXmlTypeChanged = false;
            this._EventLogXmlChanged = false;
            this._LogDateTimeChanged = false;
            this._LogTimeOfDayChanged = false;
            this._DayIntChanged = false;
            this._EventDayCountChanged = false;
            this._SourceNameChanged = false;
            this._LogDescriptionChanged = false;
            this._ScheduleIDChanged = false;
            this._VideoAnalyticsLogIDChanged = false;
            this._RecognitionServerLogIDChanged = false;
            this._HostIDChanged = false;
            this._DateTimeCheckedChanged = false;
            this._EventData1Changed = false;
            this._EventData2Changed = false;
        }
        #endregion
        #region object properties and flags

        //EventLogIDChanged
        private bool _EventLogIDChanged;

        //EventTypeIDChanged
        private bool _EventTypeIDChanged;

        //EventTypeUpdatedTime
        private DateTime _EventTypeUpdatedTime = DateTime.MinValue;

        //DeviceIDChanged
        private bool _DeviceIDChanged;

        //DeviceUpdatedTime
        private DateTime _DeviceUpdatedTime = DateTime.MinValue;

        //UserIDChanged
        private bool _UserIDChanged;

        //UserUpdatedTime
        private DateTime _UserUpdatedTime = DateTime.MinValue;

        //ServerIDChanged
        private bool _ServerIDChanged;

        //ServerUpdatedTime
        private DateTime _ServerUpdatedTime = DateTime.MinValue;

        //EventLogXmlTypeChanged
        private bool _EventLogXmlTypeChanged;

        //EventLogXmlChanged
        private bool _EventLogXmlChanged;

        //LogDateTimeChanged
        private bool _LogDateTimeChanged;

        //LogTimeOfDayChanged
        private bool _LogTimeOfDayChanged;

        //DayIntChanged
        private bool _DayIntChanged;

        //EventDayCountChanged
        private bool _EventDayCountChanged;

        //SourceNameChanged
        private bool _SourceNameChanged;

        //LogDescriptionChanged
        private bool _LogDescriptionChanged;

        //ScheduleIDChanged
        private bool _ScheduleIDChanged;

        //ScheduleUpdatedTime
        private DateTime _ScheduleUpdatedTime = DateTime.MinValue;

        //VideoAnalyticsLogIDChanged
        private bool _VideoAnalyticsLogIDChanged;

        //RecognitionServerLogIDChanged
        private bool _RecognitionServerLogIDChanged;

        //RecognitionServerLogUpdatedTime
        private DateTime _RecognitionServerLogUpdatedTime = DateTime.MinValue;

        //HostIDChanged
        private bool _HostIDChanged;

        //HostUpdatedTime
        private DateTime _HostUpdatedTime = DateTime.MinValue;

        //DateTimeCheckedChanged
        private bool _DateTimeCheckedChanged;

        //EventData1Changed
        private bool _EventData1Changed;

        //EventData2Changed
        private bool _EventData2Changed;

        /// <summary>
        /// Backing fields for the twenty columns. The navigation caches are marked NonSerialized
        /// and are not written by GetObjectData either, so after deserialization they are empty
        /// until a navigation getter fills them.
        /// </summary>
        private int _EventLogID;
        private int _EventTypeID;
        [NonSerialized]
        private EventType _EventType;
        private int _DeviceID;
        [NonSerialized]
        private Device _Device;
        private int _UserID;
        [NonSerialized]
        private User _User;
        private int _ServerID;
        [NonSerialized]
        private Server _Server;
        private LogXmlTypeEnum _EventLogXmlType;
        /// <summary>
        /// Strings start empty rather than null, which matches the empty checks in GetObjectData
        /// and the DBNull mapping in LoadFromDataReader.
        /// </summary>
        private string _EventLogXml = string.Empty;
        private DateTime _LogDateTime;
        private DateTime _LogTimeOfDay;
        private int _DayInt;
        private int _EventDayCount;
        private string _SourceName = string.Empty;
        private string _LogDescription = string.Empty;
        private int _ScheduleID;
        [NonSerialized]
        private Schedule _Schedule;
        private int _VideoAnalyticsLogID;
        private int _RecognitionServerLogID;
        [NonSerialized]
        private RecognitionServerLog _RecognitionServerLog;
        private int _HostID;
        [NonSerialized]
        private Host _Host;
        /// <summary>
        /// DateTimeChecked maps to a nullable column but is held in a plain DateTime, in which
        /// DateTime.MinValue represents NULL.
        /// </summary>
        private DateTime _DateTimeChecked;
        private string _EventData1 = string.Empty;
        private string _EventData2 = string.Empty;

        #endregion object properties and flags
        #region properties > get/set > Nullable

        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int EventLogID
        {
            get
            {
                return this._EventLogID;
            }
            // Every column setter below follows the same pattern. It throws when IsEditable is
            // false and does nothing when the value is unchanged. Otherwise, it records the old
            // and new values if field tracking is on, sets EntityChanged, stores the value, sets
            // the per-field flag and calls OnPropertyChanged with the property name. Assigning an
            // equal value therefore leaves every flag untouched.
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._EventLogID != value)
                {
                    // TrackFieldValueChange receives the old value before the field is
                    // overwritten; after the assignment, only the new value would be left.
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("EventLogID", this._EventLogID, value);

                    this.EntityChanged = true;  
                    this._EventLogID = value;
                    this._EventLogIDChanged = true;
                    this.OnPropertyChanged("EventLogID");
                }
            }
        }
        /// <summary>
        /// Reports whether the EventLogID property changed the key since the last ResetChangeFlags;
        /// assignments through ID, constructors or LoadFromDataReader do not set it.
        /// </summary>
        public bool EventLogIDChanged()
        {
            return this._EventLogIDChanged;
        }
        #endregion
        #region properties > get/set > Non-Nullable

        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(EventType), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int EventTypeID
        {
            get
            {
                return this._EventTypeID;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._EventTypeID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("EventTypeID", this._EventTypeID, value);

                    this.EntityChanged = true;  
                    this._EventTypeID = value;
                    this._EventTypeIDChanged = true;

                    // Setting the ID also sets the cache timestamp to DateTime.MinValue, so the
                    // next EventType read can look the entity up again for the new ID. An ID of 0
                    // also drops the cached object, because no lookup runs for IDs of 0 or less.
                    this._EventTypeUpdatedTime = DateTime.MinValue;
                    if (value == 0) { this._EventType = null; }
                    
                    this.OnPropertyChanged("EventTypeID");
                }
            }
        }
        public bool EventTypeIDChanged()
        {
            return this._EventTypeIDChanged;
        }
        [ForeignKey("EventTypeID", typeof(EventType))]
        public EventType EventType
        {
            get
            {
                // The lookup runs only when a DataStore is attached, the ID is positive and
                // CheckEntityChangedTime reports a change for EventType. A copy of the stored
                // timestamp is passed by ref, and the value it returns is kept for the next check.
                // In all other cases the cached object is returned, which may be null.
                DateTime dtUpdated = this._EventTypeUpdatedTime;
                if (this.DataStore != null && this._EventTypeID > 0 && this.CheckEntityChangedTime<EventType>(ref dtUpdated))
                {
                    this._EventType = this.DataStore.FindEntityByID<EventType>(this._EventTypeID);
                    this._EventTypeUpdatedTime = dtUpdated;
                }
                return this._EventType;
            }

            set
            {
                // Stores the object first, then sets the ID through EventTypeID, so flags,
                // tracking and OnPropertyChanged run. Null becomes ID 0, which clears the cache
                // again.
                this._EventType = value;
                this.EventTypeID = (value == null) ? 0 : value.ID;
            }
        }


        #endregion
        #region properties > get/set > Nullable

        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int DeviceID
        {
            get
            {
                return this._DeviceID;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._DeviceID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("DeviceID", this._DeviceID, value);

                    this.EntityChanged = true;  
                    this._DeviceID = value;
                    this._DeviceIDChanged = true;

                    // As for EventTypeID: the timestamp reset lets the next Device read look the
                    // entity up again, and an ID of 0 drops the cached device.
                    this._DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0) { this._Device = null; }
                    
                    this.OnPropertyChanged("DeviceID");
                }
            }
        }
        public bool DeviceIDChanged()
        {
            return this._DeviceIDChanged;
        }
        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get
            {
                // Same lookup rule as EventType: a DataStore, a positive DeviceID and a reported
                // change are all needed for a new FindEntityByID; otherwise the cached device is
                // returned.
                DateTime dtUpdated = this._DeviceUpdatedTime;
                if (this.DataStore != null && this._DeviceID > 0 && this.CheckEntityChangedTime<Device>(ref dtUpdated))
                {
                    this._Device = this.DataStore.FindEntityByID<Device>(this._DeviceID);
                    this._DeviceUpdatedTime = dtUpdated;
                }
                return this._Device;
            }

            set
            {
                // Assigning null sets DeviceID to 0 through the property, which also clears the
                // cached device.
                this._Device = value;
                this.DeviceID = (value == null) ? 0 : value.ID;
            }
        }
        #endregion
        #region properties > get/set > Nullable

        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._UserID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("UserID", this._UserID, value);

                    this.EntityChanged = true;  
                    this._UserID = value;
                    this._UserIDChanged = true;

                    // The timestamp reset and the clearing of the cache at 0 follow the same rule
                    // as DeviceID.
                    this._UserUpdatedTime = DateTime.MinValue;
                    if (value == 0) { this._User = null; }
                    
                    this.OnPropertyChanged("UserID");
                }
            }
        }
        public bool UserIDChanged()
        {
            return this._UserIDChanged;
        }
        [ForeignKey("UserID", typeof(User))]
        public User User
        {
            get
            {
                // The user is looked up again only with a DataStore, a positive UserID and a
                // change reported by CheckEntityChangedTime.
                DateTime dtUpdated = this._UserUpdatedTime;
                if (this.DataStore != null && this._UserID > 0 && this.CheckEntityChangedTime<User>(ref dtUpdated))
                {
                    this._User = this.DataStore.FindEntityByID<User>(this._UserID);
                    this._UserUpdatedTime = dtUpdated;
                }
                return this._User;
            }

            set
            {
                // Assigning a user stores it and copies its ID through UserID; null gives ID 0.
                this._User = value;
                this.UserID = (value == null) ? 0 : value.ID;
            }
        }
        #endregion
        #region properties > get/set > Nullable

        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Server), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int ServerID
        {
            get
            {
                return this._ServerID;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._ServerID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("ServerID", this._ServerID, value);

                    this.EntityChanged = true;  
                    this._ServerID = value;
                    this._ServerIDChanged = true;

                    // The timestamp reset and the clearing of the cache at 0 follow the same rule
                    // as DeviceID.
                    this._ServerUpdatedTime = DateTime.MinValue;
                    if (value == 0) { this._Server = null; }
                    
                    this.OnPropertyChanged("ServerID");
                }
            }
        }
        public bool ServerIDChanged()
        {
            return this._ServerIDChanged;
        }
        [ForeignKey("ServerID", typeof(Server))]
        public Server Server
        {
            get
            {
                // The server is looked up again only with a DataStore, a positive ServerID and a
                // change reported by CheckEntityChangedTime.
                DateTime dtUpdated = this._ServerUpdatedTime;
                if (this.DataStore != null && this._ServerID > 0 && this.CheckEntityChangedTime<Server>(ref dtUpdated))
                {
                    this._Server = this.DataStore.FindEntityByID<Server>(this._ServerID);
                    this._ServerUpdatedTime = dtUpdated;
                }
                return this._Server;
            }

            set
            {
                // Assigning a server stores it and copies its ID through ServerID; null gives ID
                // 0.
                this._Server = value;
                this.ServerID = (value == null) ? 0 : value.ID;
            }
        }
        #endregion
        #region properties > get/set > Non-Nullable

        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public LogXmlTypeEnum EventLogXmlType
        {
            get
            {
                return this._EventLogXmlType;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                // Changing the type does not refresh an object already cached by EventLogEntity.
                if (this._EventLogXmlType != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("EventLogXmlType", this._EventLogXmlType, value);

                    this.EntityChanged = true;  
                    this._EventLogXmlType = value;
                    this._EventLogXmlTypeChanged = true;
                    this.OnPropertyChanged("EventLogXmlType");
                }
            }
        }
        public bool EventLogXmlTypeChanged()
        {
            return this._EventLogXmlTypeChanged;
        }
        #endregion
        #region properties > get/set > Non-Nullable

        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Xml, AllowNull = false)]
        public string EventLogXml
        {
            get
            {
                return this._EventLogXml;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                // Changing the XML does not refresh an object already cached by EventLogEntity.
                if (this._EventLogXml != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("EventLogXml", this._EventLogXml, value);

                    this.EntityChanged = true;  
                    this._EventLogXml = value;
                    this._EventLogXmlChanged = true;
                    this.OnPropertyChanged("EventLogXml");
                }
            }
        }
        public bool EventLogXmlChanged()
        {
            return this._EventLogXmlChanged;
        }
        #endregion
        #region properties > get/set > Non-Nullable

        /// <summary>
        /// Held in UTC: InitializeEventLog falls back to DateTime.UtcNow, and CustomLoadFromReader
        /// marks loaded values as Utc. LogLocalDateTime gives the local view.
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.DateTime, AllowNull = false)]
        public DateTime LogDateTime
        {
            get
            {
                return this._LogDateTime;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                // The != comparison ignores Kind, so assigning the same ticks with another Kind is
                // not a change; CustomLoadFromReader relies on this.
                if (this._LogDateTime != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("LogDateTime", this._LogDateTime, value);

                    this.EntityChanged = true;  
                    this._LogDateTime = value;
                    this._LogDateTimeChanged = true;
                    this.OnPropertyChanged("LogDateTime");
                }
            }
        }
        public bool LogDateTimeChanged()
        {
            return this._LogDateTimeChanged;
        }
        #endregion
        #region properties > get/set > Non-Nullable

        /// <summary>
        /// Marked as time-only. LoadFromDataReader keeps just the time part, while
        /// InitializeEventLog stores the full event time, so the date part differs between objects
        /// built from an event and rows read back.
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.DateTime, AllowNull = false, IsTimeOnly = true)]
        public DateTime LogTimeOfDay
        {
            get
            {
                return this._LogTimeOfDay;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._LogTimeOfDay != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("LogTimeOfDay", this._LogTimeOfDay, value);

                    this.EntityChanged = true;  
                    this._LogTimeOfDay = value;
                    this._LogTimeOfDayChanged = true;
                    this.OnPropertyChanged("LogTimeOfDay");
                }
            }
        }
        public bool LogTimeOfDayChanged()
        {
            return this._LogTimeOfDayChanged;
        }
        #endregion
        #region properties > get/set > Non-Nullable

        [DataColumn(ColIndex = 9, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int DayInt
        {
            get
            {
                return this._DayInt;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                // Same setter pattern as EventLogID; no other field depends on this value in this
                // class.
                if (this._DayInt != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("DayInt", this._DayInt, value);

                    this.EntityChanged = true;  
                    this._DayInt = value;
                    this._DayIntChanged = true;
                    this.OnPropertyChanged("DayInt");
                }
            }
        }
        public bool DayIntChanged()
        {
            return this._DayIntChanged;
        }
        #endregion
        #region properties > get/set > Non-Nullable

        [DataColumn(ColIndex = 10, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int EventDayCount
        {
            get
            {
                return this._EventDayCount;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                // Same setter pattern as EventLogID; no other field depends on this value in this
                // class.
                if (this._EventDayCount != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("EventDayCount", this._EventDayCount, value);

                    this.EntityChanged = true;  
                    this._EventDayCount = value;
                    this._EventDayCountChanged = true;
                    this.OnPropertyChanged("EventDayCount");
                }
            }
        }
        public bool EventDayCountChanged()
        {
            return this._EventDayCountChanged;
        }
        #endregion
        #region properties > get/set > Nullable

        /// <summary>
        /// The setter does not truncate. Only InitializeEventLog cuts values to
        /// MaxLengthSourceName, so longer text set here reaches the 50-character column as it is.
        /// </summary>
        [DataColumn(ColIndex = 11, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public string SourceName
        {
            get
            {
                return this._SourceName;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._SourceName != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("SourceName", this._SourceName, value);

                    this.EntityChanged = true;  
                    this._SourceName = value;
                    this._SourceNameChanged = true;
                    this.OnPropertyChanged("SourceName");
                }
            }
        }
        public bool SourceNameChanged()
        {
            return this._SourceNameChanged;
        }
        #endregion
        #region properties > get/set > Nullable

        /// <summary>
        /// The setter does not truncate; only InitializeEventLog cuts values to
        /// MaxLengthLogDescription, which is 255. DisplayText shows this value in the tree.
        /// </summary>
        [DataColumn(ColIndex = 12, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 255)]
        public string LogDescription
        {
            get
            {
                return this._LogDescription;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._LogDescription != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("LogDescription", this._LogDescription, value);

                    this.EntityChanged = true;  
                    this._LogDescription = value;
                    this._LogDescriptionChanged = true;
                    this.OnPropertyChanged("LogDescription");
                }
            }
        }
        public bool LogDescriptionChanged()
        {
            return this._LogDescriptionChanged;
        }
        #endregion
        #region properties > get/set > Nullable

        [DataColumn(ColIndex = 13, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Schedule), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int ScheduleID
        {
            get
            {
                return this._ScheduleID;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._ScheduleID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("ScheduleID", this._ScheduleID, value);

                    this.EntityChanged = true;  
                    this._ScheduleID = value;
                    this._ScheduleIDChanged = true;

                    // The timestamp reset and the clearing of the cache at 0 follow the same rule
                    // as DeviceID.
                    this._ScheduleUpdatedTime = DateTime.MinValue;
                    if (value == 0) { this._Schedule = null; }
                    
                    this.OnPropertyChanged("ScheduleID");
                }
            }
        }
        public bool ScheduleIDChanged()
        {
            return this._ScheduleIDChanged;
        }
        [ForeignKey("ScheduleID", typeof(Schedule))]
        public Schedule Schedule
        {
            get
            {
                // The schedule is looked up again only with a DataStore, a positive ScheduleID and
                // a change reported by CheckEntityChangedTime.
                DateTime dtUpdated = this._ScheduleUpdatedTime;
                if (this.DataStore != null && this._ScheduleID > 0 && this.CheckEntityChangedTime<Schedule>(ref dtUpdated))
                {
                    this._Schedule = this.DataStore.FindEntityByID<Schedule>(this._ScheduleID);
                    this._ScheduleUpdatedTime = dtUpdated;
                }
                return this._Schedule;
            }

            set
            {
                // Assigning a schedule stores it and copies its ID through ScheduleID; null gives
                // ID 0.
                this._Schedule = value;
                this.ScheduleID = (value == null) ? 0 : value.ID;
            }
        }
        #endregion
        #region properties > get/set > Nullable

        /// <summary>
        /// Unlike the other foreign keys, this one has no navigation property and no cache
        /// timestamp, so the setter only stores the ID.
        /// </summary>
        [DataColumn(ColIndex = 14, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(VideoAnalyticsLog), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public int VideoAnalyticsLogID
        {
            get
            {
                return this._VideoAnalyticsLogID;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._VideoAnalyticsLogID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("VideoAnalyticsLogID", this._VideoAnalyticsLogID, value);

                    this.EntityChanged = true;  
                    this._VideoAnalyticsLogID = value;
                    this._VideoAnalyticsLogIDChanged = true;
                    this.OnPropertyChanged("VideoAnalyticsLogID");
                }
            }
        }
        public bool VideoAnalyticsLogIDChanged()
        {
            return this._VideoAnalyticsLogIDChanged;
        }
        #endregion
        #region properties > get/set > Nullable

        [DataColumn(ColIndex = 15, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(RecognitionServerLog), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public int RecognitionServerLogID
        {
            get
            {
                return this._RecognitionServerLogID;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._RecognitionServerLogID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("RecognitionServerLogID", this._RecognitionServerLogID, value);

                    this.EntityChanged = true;  
                    this._RecognitionServerLogID = value;
                    this._RecognitionServerLogIDChanged = true;

                    // The timestamp reset and the clearing of the cache at 0 follow the same rule
                    // as DeviceID.
                    this._RecognitionServerLogUpdatedTime = DateTime.MinValue;
                    if (value == 0) { this._RecognitionServerLog = null; }
                    
                    this.OnPropertyChanged("RecognitionServerLogID");
                }
            }
        }
        public bool RecognitionServerLogIDChanged()
        {
            return this._RecognitionServerLogIDChanged;
        }
        [ForeignKey("RecognitionServerLogID", typeof(RecognitionServerLog))]
        public RecognitionServerLog RecognitionServerLog
        {
            get
            {
                // The recognition log is looked up again only with a DataStore, a positive ID and
                // a change reported by CheckEntityChangedTime.
                DateTime dtUpdated = this._RecognitionServerLogUpdatedTime;
                if (this.DataStore != null && this._RecognitionServerLogID > 0 && this.CheckEntityChangedTime<RecognitionServerLog>(ref dtUpdated))
                {
                    this._RecognitionServerLog = this.DataStore.FindEntityByID<RecognitionServerLog>(this._RecognitionServerLogID);
                    this._RecognitionServerLogUpdatedTime = dtUpdated;
                }
                return this._RecognitionServerLog;
            }

            set
            {
                // Assigning a log stores it and copies its ID through RecognitionServerLogID; null
                // gives ID 0.
                this._RecognitionServerLog = value;
                this.RecognitionServerLogID = (value == null) ? 0 : value.ID;
            }
        }
        #endregion
        #region properties > get/set > Nullable

        [DataColumn(ColIndex = 16, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Host), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
        public int HostID
        {
            get
            {
                return this._HostID;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._HostID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("HostID", this._HostID, value);

                    this.EntityChanged = true;  
                    this._HostID = value;
                    this._HostIDChanged = true;

                    // The timestamp reset and the clearing of the cache at 0 follow the same rule
                    // as DeviceID.
                    this._HostUpdatedTime = DateTime.MinValue;
                    if (value == 0) { this._Host = null; }
                    
                    this.OnPropertyChanged("HostID");
                }
            }
        }
        public bool HostIDChanged()
        {
            return this._HostIDChanged;
        }
        [ForeignKey("HostID", typeof(Host))]
        public Host Host
        {
            get
            {
                // The host is looked up again only with a DataStore, a positive HostID and a
                // change reported by CheckEntityChangedTime; RelatedHostAddress reads through this
                // getter.
                DateTime dtUpdated = this._HostUpdatedTime;
                if (this.DataStore != null && this._HostID > 0 && this.CheckEntityChangedTime<Host>(ref dtUpdated))
                {
                    this._Host = this.DataStore.FindEntityByID<Host>(this._HostID);
                    this._HostUpdatedTime = dtUpdated;
                }
                return this._Host;
            }

            set
            {
                // Assigning a host stores it and copies its ID through HostID; null gives ID 0.
                this._Host = value;
                this.HostID = (value == null) ? 0 : value.ID;
            }
        }
        #endregion
        #region properties > get/set > Nullable

        /// <summary>
        /// Maps to a nullable column but is held in a plain DateTime: DateTime.MinValue is what
        /// LoadFromDataReader and the load constructor produce for NULL.
        /// </summary>
        [DataColumn(ColIndex = 17, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
        public DateTime DateTimeChecked
        {
            get
            {
                return this._DateTimeChecked;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._DateTimeChecked != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("DateTimeChecked", this._DateTimeChecked, value);

                    this.EntityChanged = true;  
                    this._DateTimeChecked = value;
                    this._DateTimeCheckedChanged = true;
                    this.OnPropertyChanged("DateTimeChecked");
                }
            }
        }
        public bool DateTimeCheckedChanged()
        {
            return this._DateTimeCheckedChanged;
        }
        #endregion
        #region properties > get/set > Nullable

        /// <summary>
        /// Holds either plain text or, when the first EventDataType of the event type is a related
        /// entity, an entity ID as text; LogNote1 interprets it.
        /// </summary>
        [DataColumn(ColIndex = 18, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public string EventData1
        {
            get
            {
                return this._EventData1;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._EventData1 != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("EventData1", this._EventData1, value);

                    this.EntityChanged = true;  
                    this._EventData1 = value;
                    this._EventData1Changed = true;
                    this.OnPropertyChanged("EventData1");
                }
            }
        }
        public bool EventData1Changed()
        {
            return this._EventData1Changed;
        }
        #endregion
        #region properties > get/set > Nullable

        /// <summary>
        /// Holds either plain text or an entity ID as text, depending on the EventDataType with
        /// DataOrder 2; LogNote2 interprets it.
        /// </summary>
        [DataColumn(ColIndex = 19, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public string EventData2
        {
            get
            {
                return this._EventData2;
            }
            set
            {
                if (!this.IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (this._EventData2 != value)
                {
                    if (this.IsTrackingFieldChanges)
                        this.TrackFieldValueChange("EventData2", this._EventData2, value);

                    this.EntityChanged = true;  
                    this._EventData2 = value;
                    this._EventData2Changed = true;
                    this.OnPropertyChanged("EventData2");
                }
            }
        }
        public bool EventData2Changed()
        {
            return this._EventData2Changed;
        }
        #endregion
        #region methods > AreEqual

        /// <summary>
        /// Returns false for null or for any object that is not an EventLog. Otherwise all twenty
        /// column values must match: strings with ordinal ==, and DateTime values by ticks with
        /// Kind ignored, so a Utc and an Unspecified value with the same ticks count as equal. Only
        /// when all of them match and includeCustomFields is true does AreCustomFieldsEqual decide
        /// the result.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            EventLog instance = obj as EventLog;
            if (instance != null)
            {
	            if ((this.EventLogID == instance.EventLogID) && (this.EventTypeID == instance.EventTypeID) && (this.DeviceID == instance.DeviceID) 
                    && (this.UserID == instance.UserID) && (this.ServerID == instance.ServerID) && (this.EventLogXmlType == instance.EventLogXmlType) 
                    && (this.EventLogXml == instance.EventLogXml) && (this.LogDateTime == instance.LogDateTime) && (this.LogTimeOfDay == instance.LogTimeOfDay) 
                    && (this.DayInt == instance.DayInt) && (this.EventDayCount == instance.EventDayCount) && (this.SourceName == instance.SourceName) 
                    && (this.LogDescription == instance.LogDescription) && (this.ScheduleID == instance.ScheduleID) && (this.VideoAnalyticsLogID == instance.VideoAnalyticsLogID)
                    && (this.RecognitionServerLogID == instance.RecognitionServerLogID) && (this.HostID == instance.HostID) && (this.DateTimeChecked == instance.DateTimeChecked) 
                    && (this.EventData1 == instance.EventData1) && (this.EventData2 == instance.EventData2))
                {
                    if (includeCustomFields)
                    {
                        return this.AreCustomFieldsEqual(obj);
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
