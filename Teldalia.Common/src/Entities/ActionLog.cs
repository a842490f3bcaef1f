/*
 * Holds one log record of an action run against a target such as a device, user, role, server,
 * group, alarm or macro, and maps it column by column to the ActionLog table through attributes. A
 * record is filled from an ActionItem when an action is logged, from a data reader row when
 * loaded, or from ISerializable data. In each case the fields are written directly, with no change
 * tracking. Edits made through the column properties check IsEditable, record the old and new
 * values, set a per-field flag plus EntityChanged, and raise PropertyChanged until
 * ResetChangeFlags clears them. The action details live in an XML string; its type enum names a
 * Teldalia.Common.Logs class, and ActionLogEntity deserializes into that class on demand.
 * ActionType and Alarm are fetched from the DataStore by ID, guarded by refresh stamps.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using System.Collections.Generic;
using Teldalia.Common.Logs;
using System.Xml.Serialization;
using System.IO;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// This class is used to encapsulate a log data for alarm, device and user actions.
    /// </summary>
    [TableName("ActionLog")]
    [LogTable]
    [Serializable]
    public class ActionLog : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        #region constants
        /// <summary>
        /// Same text as the TableName attribute on this class.
        /// </summary>
        public const string TypeName = "ActionLog";
        /// <summary>
        /// Equal to FieldLength 50 on the TargetName column attribute.
        /// </summary>
        public const int MaxLengthTargetName = 50;
        /// <summary>
        /// Equal to FieldLength 255 on the LogDescription column attribute.
        /// </summary>
        public const int MaxLengthLogDescription = 255;

        #endregion

        #region Member Variables

        /// <summary>
        /// Identity key; 0 means not yet assigned, the state the ID setter needs before it accepts
        /// a new value.
        /// </summary>
        private int _ActionLogID;
        /// <summary>
        /// Every column field has a paired Changed flag. Its property setter sets the flag only
        /// when the value really differs, and _ResetChangeFlags clears all of them together. Direct
        /// field writes in the constructors and loaders leave the flags as they are.
        /// </summary>
        private bool _ActionLogIDChanged;
        private int _ActionTypeID;
        private bool _ActionTypeIDChanged;
        /// <summary>
        /// Not serialized, so after deserialization this is null until the ActionType getter
        /// reloads it from the DataStore using ActionTypeID.
        /// </summary>
        [NonSerialized]
        private ActionType _ActionType;
        /// <summary>
        /// Selects which Teldalia.Common.Logs class ActionLogXml is read as. Undefined makes
        /// ActionLogEntity return null.
        /// </summary>
        private LogXmlTypeEnum _ActionLogXmlType;
        private bool _ActionLogXmlTypeChanged;
        /// <summary>
        /// Strings start as string.Empty. These initializers run for every constructor, including
        /// the deserialization one, so a string that GetObjectData skipped for being empty comes
        /// back as empty.
        /// </summary>
        private string _ActionLogXml = string.Empty;
        private bool _ActionLogXmlChanged;
        /// <summary>
        /// The ActionItem constructor sets this in UTC. Other sources store whatever they are
        /// given.
        /// </summary>
        private DateTime _LogDateTime;
        private bool _LogDateTimeChanged;
        private int _DayInt;
        private bool _DayIntChanged;
        private int _EventDayCount;
        private bool _EventDayCountChanged;
        /// <summary>
        /// The ActionItem constructor writes 1 for success and 2 for failure, and leaves 0 when no
        /// result is passed.
        /// </summary>
        private int _ActionResult;
        private bool _ActionResultChanged;
        /// <summary>
        /// 0 means no event. The data reader loader turns a database null into 0.
        /// </summary>
        private int _EventLogID;
        private bool _EventLogIDChanged;
        private int _AlarmID;
        private bool _AlarmIDChanged;
        /// <summary>
        /// Not serialized, like _ActionType; the Alarm getter reloads it by AlarmID.
        /// </summary>
        [NonSerialized]
        private Alarm _Alarm;
        private string _TargetName = string.Empty;
        private bool _TargetNameChanged;
        private string _LogDescription = string.Empty;
        private bool _LogDescriptionChanged;
        /// <summary>
        /// Not set by the ActionItem constructor. For AssignAlarm that constructor copies the
        /// item's behavior XML into _ActionLogXml instead.
        /// </summary>
        private string _ActionBehaviorXml = string.Empty;
        private bool _ActionBehaviorXmlChanged;
        private int _UserID;
        private bool _UserIDChanged;
        /// <summary>
        /// Filled from the recording schedule only for TriggerAlarm actions; otherwise it stays 0.
        /// </summary>
        private int _PreRecord;
        private bool _PreRecordChanged;
        private int _PostRecord;
        private bool _PostRecordChanged;
        #endregion
        #region constructor
        /// <summary>
        /// Construct an initialized version of the ActionLog object.
        /// </summary>
        public ActionLog(ActionItem actionItem) : this(actionItem, 0, null)
        {
        }
        #endregion
        /// <summary>
        /// Builds a record from an action item: the target name, description, XML payload and IDs
        /// are copied from it. An eventLogID of 0 or less means the action did not answer an event,
        /// and a null isSuccess leaves ActionResult at 0.
        /// </summary>
        public ActionLog(ActionItem actionItem, int eventLogID, bool? isSuccess)
		{
            // Stored in UTC, so code comparing it with local times must convert first.
            _LogDateTime = DateTime.Now.ToUniversalTime();
            // The first non-null target in this order wins. An item with both Device and Alarm set
            // is logged under the device name, and with no target set TargetName stays
            // string.Empty.
            if (actionItem.Device != null)
            {
                _TargetName = actionItem.Device.DeviceName;
            }
            else if (actionItem.User != null)
            {
                _TargetName = actionItem.User.UserName;
            }
            else if (actionItem.Role != null)
            {
                _TargetName = actionItem.Role.Name;
            }
            else if (actionItem.Server != null)
            {
                _TargetName = actionItem.Server.DisplayText;
            }
            else if (actionItem.MessageSendGroup != null)
            {
                _TargetName = actionItem.MessageSendGroup.Description;
            }
            else if (actionItem.EmergencyGroup != null)
            {
                _TargetName = actionItem.EmergencyGroup.Description;
            }
            else if (actionItem.EmergencyAgent != null)
            {
                _TargetName = actionItem.EmergencyAgent.Description;
            }
            else if (actionItem.Alarm != null)
            {
                _TargetName = actionItem.Alarm.AlarmName;
            }
            else if (actionItem.Macro != null)
            {
                _TargetName = actionItem.Macro.MacroName;
            }
            // Stays empty unless the action answers an event, so the description is then just the
            // action text.
            string aText = "";
            if (eventLogID > 0)
            {
                // Goes through the EventLogID setter, unlike the direct field writes around it.
                // That setter checks IsEditable, sets EntityChanged and the EventLogID flag, and
                // raises PropertyChanged.
                this.EventLogID = eventLogID;
                // For eventLogID 42 the suffix is " in response to a event (EventLogID:42)". The
                // description then ends with that text.
                aText = " in response to a event (EventLogID:" + eventLogID.ToString() + ")";
            }
            // Recording margins are copied only for TriggerAlarm with a schedule present. Both go
            // through their setters, so they also mark the entity changed.
            if (actionItem.ActionTypeEnum == Teldalia.Common.Entities.ActionTypeEnum.TriggerAlarm && actionItem.RecordingSchedule != null)
            {
                this.PreRecord = actionItem.RecordingSchedule.PreRecord;
                this.PostRecord = actionItem.RecordingSchedule.PostRecord;
            }
            // Stays Undefined on the AssignAlarm path, so those records have no ActionLogEntity.
            LogXmlTypeEnum aActionType = LogXmlTypeEnum.Undefined;
            // AssignAlarm records keep the item's behavior XML as their log XML and carry the
            // assigned user. A UserID of 0 or less is not copied, leaving 0.
            if (actionItem.ActionTypeEnum == ActionTypeEnum.AssignAlarm)
            {
                if (actionItem.UserID > 0)
                {
                    this._UserID = actionItem.UserID;
                }
                this._ActionLogXml = actionItem.ActionBehaviorXml;
            }
            else
            {
                // For every other action type the item builds the log XML and reports through the
                // out argument which log type it fits. ActionLogEntity later reads the XML back as
                // that type.
                this._ActionLogXml = actionItem.MakeActionLogXml(out aActionType);
                this._ActionLogXmlType = aActionType;
            }
            // Copied as is for every action type; only the ID is kept, and the Alarm getter
            // resolves the object later.
            this._AlarmID = actionItem.AlarmID;
            // The description is the action text with the event suffix.
            this._LogDescription = string.Format("{0}{1}", actionItem.ActionDescription, aText);
            // Only the ID is stored; the ActionType getter loads the object when it is read.
            this._ActionTypeID = actionItem.ActionTypeID;

            // isSuccess true gives 1 and false gives 2. Null skips this step and keeps 0.
            if (isSuccess.HasValue)
            {
                this._ActionResult = isSuccess.Value ? 1 : 2;
            }
		}
        /// <summary>
        /// Refresh stamps for the ActionType and Alarm caches. They are set to MinValue whenever
        /// the matching ID changes or ResetRelatedRefreshTimes runs. The getters pass a copy by ref
        /// to CheckEntityChangedTime and store what it writes back only after a reload.
        /// </summary>
        DateTime _ActionTypeUpdatedTime = DateTime.MinValue;
        DateTime _AlarmUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Cache for ActionLogEntity. Only a non-null result is kept, so an empty XML, an Undefined
        /// type or a failed parse is tried again on every read.
        /// </summary>
        private object actionLogEntity = null;
        /// <summary>
        /// Returns the stored XML turned back into its typed log object, or null when the XML is
        /// empty or the stored type is Undefined.
        /// </summary>
        public object ActionLogEntity
        {
            get
            {
                if (actionLogEntity == null)
                {
                    if (this._ActionLogXml == null || this._ActionLogXml.Length <= 0)
                    {
                        return null;
                    }
                    LogXmlTypeEnum type = this.ActionLogTypeEnum;
                    if (type == LogXmlTypeEnum.Undefined)
                    {
                        return null;
                    }
                    // Looks up DeserializeXml by name on the runtime type; the binding flags let
                    // it find the protected instance method.
                    System.Reflection.MethodInfo methodinfo = this.GetType().GetMethod("DeserializeXml", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.FlattenHierarchy);
                    // Closes the generic method over the log class for the stored type, so
                    // XmlSerializer is built for that class. If GetLogEntityType finds no class,
                    // it returns null and MakeGenericMethod throws here instead of yielding null.
                    System.Reflection.MethodInfo genericMethodInfo = methodinfo.MakeGenericMethod(new Type[] { this.GetLogEntityType(type) });
                    // The stored XML is the only argument. A null return from DeserializeXml
                    // leaves the cache empty for the next read.
                    actionLogEntity = genericMethodInfo.Invoke(this, new object[] { this._ActionLogXml });
                    
                }
                return actionLogEntity;
            }
        }
        public LogXmlTypeEnum ActionLogTypeEnum
        {
            get 
            {
                // The type is read from the stored ActionLogXmlType field.
                return _ActionLogXmlType;
            }
        }
        /// <summary>
        /// Type.GetType with a namespace-qualified name and no assembly part searches only the
        /// calling assembly and the core library. The Log classes must therefore be in this
        /// assembly, or the lookup returns null.
        /// </summary>
        protected Type GetLogEntityType(LogXmlTypeEnum logType)
        {
            // The type name is built from the enum member name, so a member named X maps to
            // Teldalia.Common.Logs.LogX. Renaming either the enum member or the log class breaks
            // this lookup silently.
            string typeName = string.Format("Teldalia.Common.Logs.Log{0}", (logType).ToString());
            return Type.GetType(typeName);
        }
        /// <summary>
        /// Turns an XML string into an instance of T using a new XmlSerializer. Null or empty input
        /// gives null. Any exception, such as XML that does not match T, is written to LogWriter
        /// and also gives null, so callers cannot tell a bad payload from a missing one.
        /// </summary>
        protected object DeserializeXml<T>(string xmlString ) where T : class
        {
            XmlSerializer formatter = null;
            StringReader sr = null;
            object result = null;
            
            try
            {
                if (xmlString == null || xmlString.Length <= 0)
                {
                    return null;
                }
                formatter = new XmlSerializer(typeof(T));
                sr = new StringReader(xmlString);
                result = (T)formatter.Deserialize(sr);
                sr.Close();
            }
            catch (Exception exception)
            {
                // The exception is logged and not rethrown, so ActionLogEntity only ever sees null
                // on failure.
                LogWriter.WriteLogEntry(exception);
                return null;
            }
            return result;
        }
        #region Public Properties
        /// <summary>
        /// Gets the underlying entity of this type.
        /// </summary>
        /// <returns>An entity of this type.</returns>
        public override EntityType EntityType
        {
            // Fixed tag that tells the shared base code which entity type this object is.
            get { return EntityType.ActionLog; }
        }
        #endregion

        #region construction
        /// <summary>
        /// Construct an initialized version of the ActionLog object.
        /// </summary>
        public ActionLog()
        {
            // Only CustomConstructor runs. Every field keeps its declared default: 0,
            // string.Empty, DateTime.MinValue, or the enum's zero value.
            CustomConstructor();
        }

        /// <summary>
        /// The constructor is used to initialize an object whose values are known when the ActionLog object is created. ID and Record DateTime are not specified within the parameter list because it is not pertinent that they be supplied.
        /// </summary>
        /// <param name="__ActionTypeID">ActionTypeID</param>
        /// <param name="__ActionLogXmlType">ActionLogXmlType</param>
        /// <param name="__ActionLogXml">ActionLogXml</param>
        /// <param name="__LogDateTime">LogDateTime</param>
        /// <param name="__DayInt">DayInt</param>
        /// <param name="__EventDayCount">EventDayCount</param>
        /// <param name="__ActionResult">ActionResult</param>
        /// <param name="__EventLogID">EventLogID</param>
        /// <param name="__AlarmID">AlarmID</param>
        /// <param name="__TargetName">TargetName</param>
        /// <param name="__LogDescription">LogDescription</param>
        /// <param name="__ActionBehaviorXml">ActionBehaviorXml</param>
        /// <param name="__UserID">UserID</param>
        /// <param name="__PreRecord">PreRecord</param>
        /// <param name="__PostRecord">PostRecord</param>
        public ActionLog(int? __ActionTypeID, LogXmlTypeEnum __ActionLogXmlType, string __ActionLogXml, DateTime __LogDateTime, int __DayInt, int __EventDayCount, int __ActionResult, int? __EventLogID, int? __AlarmID, string __TargetName, string __LogDescription, string __ActionBehaviorXml, int? __UserID, int __PreRecord, int __PostRecord)
        {
            // CustomConstructor runs first, so the assignments below override anything it sets on
            // these fields. None of them set a change flag or EntityChanged.
            CustomConstructor();
            // Null IDs become 0, the same value the data reader loader uses for a database null.
            _ActionTypeID = __ActionTypeID.GetValueOrDefault();
            _ActionLogXmlType = __ActionLogXmlType;
            // Strings are taken as given, so a null replaces the empty default. GetObjectData then
            // writes that null, because it skips only string.Empty.
            _ActionLogXml = __ActionLogXml;
            _LogDateTime = __LogDateTime;
            _DayInt = __DayInt;
            _EventDayCount = __EventDayCount;
            _ActionResult = __ActionResult;
            _EventLogID = __EventLogID.GetValueOrDefault();
            _AlarmID = __AlarmID.GetValueOrDefault();
            _TargetName = __TargetName;
            _LogDescription = __LogDescription;
            _ActionBehaviorXml = __ActionBehaviorXml;
            _UserID = __UserID.GetValueOrDefault();
            _PreRecord = __PreRecord;
            _PostRecord = __PostRecord;
        }

        /// <summary>
        /// This constructor is used to restore serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        public ActionLog(SerializationInfo info, StreamingContext context)
        {
            // Convert binary serialization data to a more naturally accessible key/value dictionary
            Dictionary<string, object> aSerializationData = new Dictionary<string, object>();
            // Copies every serialized entry into a dictionary so that each field can test for its
            // key. GetObjectData leaves out zero and empty values, and a missing key leaves the
            // field at its declared default.
            SerializationInfoEnumerator aSerializationInfoEnumerator = info.GetEnumerator();
            while (aSerializationInfoEnumerator.MoveNext())
            {
                SerializationEntry aKeyValue = aSerializationInfoEnumerator.Current;
                aSerializationData[aKeyValue.Name] = aKeyValue.Value;
            }

            // Each field is converted in its own try block. A value that fails to convert leaves
            // just that field at its default, and the rest still load.
            try
            {
                if (aSerializationData.ContainsKey("ActionLogID"))
                {
                    // Written straight into the field, so the ID setter's positive-ID guard and
                    // OnIdChanged do not run.
                    _ActionLogID = (int) Convert.ChangeType(aSerializationData["ActionLogID"], typeof(int));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("ActionTypeID"))
                {
                    _ActionTypeID = (int) Convert.ChangeType(aSerializationData["ActionTypeID"], typeof(int));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("ActionLogXmlType"))
                {
                    _ActionLogXmlType = (LogXmlTypeEnum) Convert.ChangeType(aSerializationData["ActionLogXmlType"], typeof(LogXmlTypeEnum));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("ActionLogXml"))
                {
                    // Convert.ChangeType returns null for a null value and a string target, so a
                    // null string written by GetObjectData comes back as null.
                    _ActionLogXml = (string) Convert.ChangeType(aSerializationData["ActionLogXml"], typeof(string));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("LogDateTime"))
                {
                    // Always present in data from GetObjectData, which writes LogDateTime even
                    // when it is MinValue.
                    _LogDateTime = (DateTime) Convert.ChangeType(aSerializationData["LogDateTime"], typeof(DateTime));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("DayInt"))
                {
                    _DayInt = (int) Convert.ChangeType(aSerializationData["DayInt"], typeof(int));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("EventDayCount"))
                {
                    _EventDayCount = (int) Convert.ChangeType(aSerializationData["EventDayCount"], typeof(int));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("ActionResult"))
                {
                    _ActionResult = (int) Convert.ChangeType(aSerializationData["ActionResult"], typeof(int));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("EventLogID"))
                {
                    _EventLogID = (int) Convert.ChangeType(aSerializationData["EventLogID"], typeof(int));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("AlarmID"))
                {
                    _AlarmID = (int) Convert.ChangeType(aSerializationData["AlarmID"], typeof(int));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("TargetName"))
                {
                    _TargetName = (string) Convert.ChangeType(aSerializationData["TargetName"], typeof(string));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("LogDescription"))
                {
                    _LogDescription = (string) Convert.ChangeType(aSerializationData["LogDescription"], typeof(string));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("ActionBehaviorXml"))
                {
                    _ActionBehaviorXml = (string) Convert.ChangeType(aSerializationData["ActionBehaviorXml"], typeof(string));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("UserID"))
                {
                    _UserID = (int) Convert.ChangeType(aSerializationData["UserID"], typeof(int));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("PreRecord"))
                {
                    _PreRecord = (int) Convert.ChangeType(aSerializationData["PreRecord"], typeof(int));
                }
            }
            catch { }

            try
            {
                if (aSerializationData.ContainsKey("PostRecord"))
                {
                    _PostRecord = (int) Convert.ChangeType(aSerializationData["PostRecord"], typeof(int));
                }
            }
            catch { }

            // The whole dictionary, including the column entries above, goes to
            // RestoreCustomObjectData, so custom state restores from the same entries.
            RestoreCustomObjectData(aSerializationData);
            // Change flags are cleared after restoring, so a deserialized object starts with no
            // changed fields; EntityChanged is then restored as it was written.
            ResetChangeFlags();
            // Read without a ContainsKey check. GetObjectData always writes EntityChanged, and
            // data that lacks it makes this throw KeyNotFoundException.
            this.EntityChanged = (bool) Convert.ChangeType(aSerializationData["EntityChanged"], typeof(bool));
        }
        #endregion

        #region ISerializable implementation routines
        /// <summary>
        /// Interface method used by serialization routine.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Zero IDs and counters are left out. The reading constructor treats a missing key as
            // 0, so the round trip gives back the same value.
            if (_ActionLogID != 0)
            {
                info.AddValue("ActionLogID", _ActionLogID);
            }
            if (_ActionTypeID != 0)
            {
                info.AddValue("ActionTypeID", _ActionTypeID);
            }
            // The XML type and LogDateTime are written even at their default values.
            info.AddValue("ActionLogXmlType", _ActionLogXmlType);
            // String != compares contents, so only an exactly empty string is skipped. A null
            // string is written as a null entry.
            if (_ActionLogXml != string.Empty)
            {
                info.AddValue("ActionLogXml", _ActionLogXml);
            }
            info.AddValue("LogDateTime", _LogDateTime);
            if (_DayInt != 0)
            {
                info.AddValue("DayInt", _DayInt);
            }
            if (_EventDayCount != 0)
            {
                info.AddValue("EventDayCount", _EventDayCount);
            }
            if (_ActionResult != 0)
            {
                info.AddValue("ActionResult", _ActionResult);
            }
            if (_EventLogID != 0)
            {
                info.AddValue("EventLogID", _EventLogID);
            }
            if (_AlarmID != 0)
            {
                info.AddValue("AlarmID", _AlarmID);
            }
            if (_TargetName != string.Empty)
            {
                info.AddValue("TargetName", _TargetName);
            }
            if (_LogDescription != string.Empty)
            {
                info.AddValue("LogDescription", _LogDescription);
            }
            if (_ActionBehaviorXml != string.Empty)
            {
                info.AddValue("ActionBehaviorXml", _ActionBehaviorXml);
            }
            if (_UserID != 0)
            {
                info.AddValue("UserID", _UserID);
            }
            if (_PreRecord != 0)
            {
                info.AddValue("PreRecord", _PreRecord);
            }
            if (_PostRecord != 0)
            {
                info.AddValue("PostRecord", _PostRecord);
            }
            // Always written, because the reading constructor requires this key.
            info.AddValue("EntityChanged", this.EntityChanged);
            // Custom data is added after all column values and may add keys of its own.
            GetCustomObjectData(info, context);
        }
        #endregion

        #region Load data from data base
        /// <summary>
        /// Fills the fields straight from a row by column name and bypasses the setters, so there
        /// are no change flags, no EntityChanged and no PropertyChanged events. Each column sits in
        /// its own try block, so a missing column or a failed cast leaves that field as it was.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                // Columns declared AllowNull = false are cast directly. A database null there
                // makes the cast throw, the catch swallows it, and the previous value stays.
                this._ActionLogID = (int) dr["ActionLogID"];
            }
            catch { }

            try
            {
                // Nullable foreign-key columns turn a database null into 0, the value the rest of
                // the class reads as no reference.
                this._ActionTypeID = dr["ActionTypeID"] == System.DBNull.Value ? 0 : (int) dr["ActionTypeID"];
            }
            catch { }

            try
            {
                this._ActionLogXmlType = (LogXmlTypeEnum) dr["ActionLogXmlType"];
            }
            catch { }

            try
            {
                this._ActionLogXml = (string) dr["ActionLogXml"];
            }
            catch { }

            try
            {
                // A database null and SqlDateTime.MinValue, the smallest value a SQL datetime
                // column can hold, both become DateTime.MinValue. Code that reads this field only
                // needs to test for DateTime.MinValue.
                this._LogDateTime = (dr["LogDateTime"] == System.DBNull.Value || (DateTime) dr["LogDateTime"] == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? DateTime.MinValue : (DateTime) dr["LogDateTime"];
            }
            catch { }

            try
            {
                this._DayInt = (int) dr["DayInt"];
            }
            catch { }

            try
            {
                this._EventDayCount = (int) dr["EventDayCount"];
            }
            catch { }

            try
            {
                this._ActionResult = (int) dr["ActionResult"];
            }
            catch { }

            try
            {
                this._EventLogID = dr["EventLogID"] == System.DBNull.Value ? 0 : (int) dr["EventLogID"];
            }
            catch { }

            try
            {
                this._AlarmID = dr["AlarmID"] == System.DBNull.Value ? 0 : (int) dr["AlarmID"];
            }
            catch { }

            try
            {
                // Nullable text columns turn a database null into string.Empty, which matches the
                // field defaults and what GetObjectData skips.
                this._TargetName = dr["TargetName"] == System.DBNull.Value ? string.Empty : (string) dr["TargetName"];
            }
            catch { }

            try
            {
                this._LogDescription = dr["LogDescription"] == System.DBNull.Value ? string.Empty : (string) dr["LogDescription"];
            }
            catch { }

            try
            {
                this._ActionBehaviorXml = dr["ActionBehaviorXml"] == System.DBNull.Value ? string.Empty : (string) dr["ActionBehaviorXml"];
            }
            catch { }

            try
            {
                this._UserID = dr["UserID"] == System.DBNull.Value ? 0 : (int) dr["UserID"];
            }
            catch { }

            try
            {
                // Not null-checked because the column is declared AllowNull = false. The same
                // holds for PostRecord.
                this._PreRecord = (int) dr["PreRecord"];
            }
            catch { }

            try
            {
                this._PostRecord = (int) dr["PostRecord"];
            }
            catch { }
            // Runs after all columns, so custom loading sees the filled fields.
            CustomLoadFromReader();
        }
        #endregion

        #region public functions
        public override void ResetRelatedRefreshTimes()
        {
            // Both stamps go back to MinValue, as they are after construction. The next ActionType
            // or Alarm read passes MinValue to CheckEntityChangedTime.
            this._ActionTypeUpdatedTime = DateTime.MinValue;
            this._AlarmUpdatedTime = DateTime.MinValue;

            // Related caches outside the column set are reset after the two stamps here.
            ResetCustomRelatedRefreshTimes();
        }
        #endregion

        #region ID Property
        /// <summary>
        /// This property is used to uniquely identify this item. It can only be set while no ID has been assigned. If it is known that this value will only be accessed as a readonly value then use the ID parameter in preference to ActionLogID.
        /// </summary>
        public override int ID
        {
            get
            {
                return _ActionLogID;
            }
            set
            {
                // Only a positive current ID blocks the change, so 0 or a negative value can still
                // be replaced. For example, 0 to 17 is accepted, and a later 17 to 18 throws
                // InvalidRequestException.
                if (_ActionLogID > 0)
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "ActionLog", "attempt to change ID value");
                }
                else
                {
                    // Writes the field directly, with no IsEditable check, change flag,
                    // EntityChanged or PropertyChanged, unlike the ActionLogID setter. OnIdChanged
                    // is the only notification.
                    _ActionLogID = value;
                    OnIdChanged(value);
                }
            }
        }
        #endregion
        #region public accessor methods
        /// <summary>
        /// Create a duplicate copy of this ActionLog object.
        /// </summary>
        /// <returns>A new ActionLog object</returns>
        public new ActionLog Clone()
        {
            // Hides the base Clone to give a typed result. The cast needs base.Clone to return an
            // ActionLog, and throws InvalidCastException otherwise.
            return ((ActionLog) base.Clone());
        }
        #endregion
        #region Set/Reset change flags
        /// <summary>
        /// Reset property change flags.
        /// </summary>
        public override void ResetChangeFlags()
        {
            // Clears EntityChanged and every per-column flag, then the custom flags. The
            // deserialization constructor calls this before it restores EntityChanged from the
            // data.
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared together with the field flags, so one call resets both
            // levels of change tracking.
            this.EntityChanged = false;
            this._ActionLogIDChanged = false;
            this._ActionTypeIDChanged = false;
            this._ActionLogXmlTypeChanged = false;
            this._ActionLogXmlChanged = false;
            this._LogDateTimeChanged = false;
            this._DayIntChanged = false;
            this._EventDayCountChanged = false;
            this._ActionResultChanged = false;
            this._EventLogIDChanged = false;
            this._AlarmIDChanged = false;
            this._TargetNameChanged = false;
            this._LogDescriptionChanged = false;
            this._ActionBehaviorXmlChanged = false;
            this._UserIDChanged = false;
            this._PreRecordChanged = false;
            this._PostRecordChanged = false;
        }
        #endregion
        #region public properties
        /// <summary>
        /// This property uniquely identifies the ActionLog object.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int ActionLogID
        {
            get
            {
                return _ActionLogID;
            }
            set
            {
                // Setter pattern shared by every column property. It refuses when not editable and
                // returns early on an equal value. Otherwise it records the old and new values if
                // tracking is on, marks the entity and the field changed, and stores the value.
                // PropertyChanged is raised last, so handlers see the new value.
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // An equal value sets no flag and raises no event, so assigning the current ID
                // again is a no-op.
                if (_ActionLogID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ActionLogID", _ActionLogID, value);
                    }
                    EntityChanged = true;
                    _ActionLogID = value;
                    _ActionLogIDChanged = true;
                    OnPropertyChanged("ActionLogID");
                }
            }
        }
        /// <summary>
        /// True only after this property's setter stored a different value since the last
        /// ResetChangeFlags. The ID setter and the loaders do not set it.
        /// </summary>
        public bool ActionLogIDChanged()
        {
            return _ActionLogIDChanged;
        }

        /// <summary>
        /// Gets or Sets the value used to identify the a action type in a log file.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(ActionType), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int ActionTypeID
        {
            get
            {
                return _ActionTypeID;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (_ActionTypeID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ActionTypeID", _ActionTypeID, value);
                    }
                    EntityChanged = true;
                    _ActionTypeID = value;
                    _ActionTypeIDChanged = true;
                    // A new ID puts the refresh stamp back to MinValue, the same state
                    // ResetRelatedRefreshTimes produces.
                    _ActionTypeUpdatedTime = DateTime.MinValue;
                    // Setting the ID to 0 also drops the cached object. The getter never loads for
                    // an ID of 0 and would otherwise keep returning the old object.
                    if (value == 0)
                    {
                        _ActionType = null;
                    }
                    OnPropertyChanged("ActionTypeID");
                }
            }
        }
        public bool ActionTypeIDChanged()
        {
            return _ActionTypeIDChanged;
        }
        /// <summary>
        /// Links to the ActionTypeID column with a foreign data type of ActionType
        /// </summary>
        [ForeignKey("ActionTypeID", typeof(ActionType))]
        public ActionType ActionType
        {
            get
            {
                DateTime updatedTime = this._ActionTypeUpdatedTime;
                // Reloads only when a DataStore is attached, the ID is positive and
                // CheckEntityChangedTime returns true. In every other case the cached object,
                // possibly null, is returned as it is.
                if (this.DataStore != null && this._ActionTypeID > 0 && this.CheckEntityChangedTime<ActionType>(ref updatedTime) == true)
                {
                    _ActionType = this.DataStore.FindEntityByID<ActionType>(_ActionTypeID);
                    // The stamp that CheckEntityChangedTime wrote back is kept only after a load,
                    // so a skipped load leaves the old stamp.
                    this._ActionTypeUpdatedTime = updatedTime;
                }
                return _ActionType;
            }
            set
            {
                // The object is cached before the ID is set. A null value sets the ID to 0, and
                // the ActionTypeID setter then clears the cache again. If the object's ID equals
                // the current one, that setter does nothing and the refresh stamp stays as it was.
                _ActionType = value;
                ActionTypeID = value == null ? 0 : value.ID;
            }
        }
        /// <summary>
        /// Gets or Sets the value ActionLogXmlType.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public LogXmlTypeEnum ActionLogXmlType
        {
            get
            {
                return _ActionLogXmlType;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Declared AllowNull = false as an Int column. GetLogEntityType turns this enum
                // value into the log class name.
                if (_ActionLogXmlType != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ActionLogXmlType", _ActionLogXmlType, value);
                    }
                    EntityChanged = true;
                    _ActionLogXmlType = value;
                    _ActionLogXmlTypeChanged = true;
                    OnPropertyChanged("ActionLogXmlType");

                }
            }
        }
        public bool ActionLogXmlTypeChanged()
        {
            return _ActionLogXmlTypeChanged;
        }

        /// <summary>
        /// Gets or Sets the value ActionLogXml.
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Xml, AllowNull = false)]
        public string ActionLogXml
        {
            get
            {
                return _ActionLogXml;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // String != compares contents, so assigning an equal string counts as no change
                // and raises no event.
                if (_ActionLogXml != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ActionLogXml", _ActionLogXml, value);
                    }
                    EntityChanged = true;
                    _ActionLogXml = value;
                    _ActionLogXmlChanged = true;
                    OnPropertyChanged("ActionLogXml");

                }
            }
        }
        public bool ActionLogXmlChanged()
        {
            return _ActionLogXmlChanged;
        }

        /// <summary>
        /// Gets or Sets the value LogDateTime.
        /// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.DateTime, AllowNull = false)]
        public DateTime LogDateTime
        {
            get
            {
                return _LogDateTime;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // DateTime equality compares ticks only. A UTC value and a local value with the
                // same ticks count as equal, and no change is recorded.
                if (_LogDateTime != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("LogDateTime", _LogDateTime, value);
                    }
                    EntityChanged = true;
                    _LogDateTime = value;
                    _LogDateTimeChanged = true;
                    OnPropertyChanged("LogDateTime");

                }
            }
        }
        public bool LogDateTimeChanged()
        {
            return _LogDateTimeChanged;
        }

        /// <summary>
        /// Gets or Sets the value DayInt.
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int DayInt
        {
            get
            {
                return _DayInt;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Nothing in this class computes DayInt from LogDateTime. It only arrives through
                // constructors, the loaders or this setter.
                if (_DayInt != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DayInt", _DayInt, value);
                    }
                    EntityChanged = true;
                    _DayInt = value;
                    _DayIntChanged = true;
                    OnPropertyChanged("DayInt");

                }
            }
        }
        public bool DayIntChanged()
        {
            return _DayIntChanged;
        }

        /// <summary>
        /// Gets or Sets the value EventDayCount.
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int EventDayCount
        {
            get
            {
                return _EventDayCount;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Like DayInt, set only from outside; the ActionItem constructor leaves it at 0.
                if (_EventDayCount != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("EventDayCount", _EventDayCount, value);
                    }
                    EntityChanged = true;
                    _EventDayCount = value;
                    _EventDayCountChanged = true;
                    OnPropertyChanged("EventDayCount");

                }
            }
        }
        public bool EventDayCountChanged()
        {
            return _EventDayCountChanged;
        }

        /// <summary>
        /// Gets or Sets the value ActionResult.
        /// </summary>
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = false)]
        [DefaultValue(typeof(int), "0")]
        public int ActionResult
        {
            get
            {
                return _ActionResult;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // The setter accepts any int. The ActionItem constructor uses only 0 (no result),
                // 1 (success) and 2 (failure).
                if (_ActionResult != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ActionResult", _ActionResult, value);
                    }
                    EntityChanged = true;
                    _ActionResult = value;
                    _ActionResultChanged = true;
                    OnPropertyChanged("ActionResult");

                }
            }
        }
        public bool ActionResultChanged()
        {
            return _ActionResultChanged;
        }

        /// <summary>
        /// Gets or Sets the value EventLogID.
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(EventLog), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int EventLogID
        {
            get
            {
                return _EventLogID;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // The column allows null and uses SetNull on delete, while the property is a plain
                // int. When loading, 0 represents a database null.
                if (_EventLogID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("EventLogID", _EventLogID, value);
                    }
                    EntityChanged = true;
                    _EventLogID = value;
                    _EventLogIDChanged = true;
                    OnPropertyChanged("EventLogID");

                }
            }
        }
        public bool EventLogIDChanged()
        {
            return _EventLogIDChanged;
        }

        /// <summary>
        /// Gets or Sets the value AlarmID.
        /// </summary>
        [DataColumn(ColIndex = 9, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Alarm), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int AlarmID
        {
            get
            {
                return _AlarmID;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (_AlarmID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("AlarmID", _AlarmID, value);
                    }
                    EntityChanged = true;
                    _AlarmID = value;
                    _AlarmIDChanged = true;
                    // A new AlarmID resets the Alarm refresh stamp. An ID of 0 drops the cached
                    // Alarm, because the getter only loads for positive IDs.
                    _AlarmUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                    {
                        _Alarm = null;
                    }
                    OnPropertyChanged("AlarmID");
                }
            }
        }
        public bool AlarmIDChanged()
        {
            return _AlarmIDChanged;
        }
        /// <summary>
        /// Links to the AlarmID column with a foreign data type of Alarm
        /// </summary>
        [ForeignKey("AlarmID", typeof(Alarm))]
        public Alarm Alarm
        {
            get
            {
                DateTime updatedTime = this._AlarmUpdatedTime;
                // Same reload rule as ActionType: a DataStore must be attached, the ID must be
                // positive and the change check must return true, or the cached Alarm is returned.
                if (this.DataStore != null && this._AlarmID > 0 && this.CheckEntityChangedTime<Alarm>(ref updatedTime) == true)
                {
                    _Alarm = this.DataStore.FindEntityByID<Alarm>(_AlarmID);
                    this._AlarmUpdatedTime = updatedTime;
                }
                return _Alarm;
            }
            set
            {
                // Caches the object first, then routes through AlarmID. A null value sets the ID
                // to 0, which clears the cache again.
                _Alarm = value;
                AlarmID = value == null ? 0 : value.ID;
            }
        }
        /// <summary>
        /// Gets or Sets the value TargetName.
        /// </summary>
        [DataColumn(ColIndex = 10, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public string TargetName
        {
            get
            {
                return _TargetName;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // The column holds up to 50 characters, the value of MaxLengthTargetName.
                if (_TargetName != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("TargetName", _TargetName, value);
                    }
                    EntityChanged = true;
                    _TargetName = value;
                    _TargetNameChanged = true;
                    OnPropertyChanged("TargetName");

                }
            }
        }
        public bool TargetNameChanged()
        {
            return _TargetNameChanged;
        }

        /// <summary>
        /// Gets or Sets the value LogDescription.
        /// </summary>
        [DataColumn(ColIndex = 11, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 255)]
        public string LogDescription
        {
            get
            {
                return _LogDescription;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // The column holds up to 255 characters, the value of MaxLengthLogDescription.
                if (_LogDescription != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("LogDescription", _LogDescription, value);
                    }
                    EntityChanged = true;
                    _LogDescription = value;
                    _LogDescriptionChanged = true;
                    OnPropertyChanged("LogDescription");

                }
            }
        }
        public bool LogDescriptionChanged()
        {
            return _LogDescriptionChanged;
        }

        /// <summary>
        /// Gets or Sets the value ActionBehaviorXml.
        /// </summary>
        [DataColumn(ColIndex = 12, SqlDataType = SqlDbType.NVarChar, AllowNull = true)]
        public string ActionBehaviorXml
        {
            get
            {
                return _ActionBehaviorXml;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // Stored as NVarChar with no FieldLength, unlike ActionLogXml, which is declared
                // SqlDbType.Xml.
                if (_ActionBehaviorXml != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ActionBehaviorXml", _ActionBehaviorXml, value);
                    }
                    EntityChanged = true;
                    _ActionBehaviorXml = value;
                    _ActionBehaviorXmlChanged = true;
                    OnPropertyChanged("ActionBehaviorXml");

                }
            }
        }
        public bool ActionBehaviorXmlChanged()
        {
            return _ActionBehaviorXmlChanged;
        }

        /// <summary>
        /// Gets or Sets the value UserID.
        /// </summary>
        [DataColumn(ColIndex = 13, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                // A nullable column with no ForeignType, unlike the other ID columns; 0 means no
                // user.
                if (_UserID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("UserID", _UserID, value);
                    }
                    EntityChanged = true;
                    _UserID = value;
                    _UserIDChanged = true;
                    OnPropertyChanged("UserID");

                }
            }
        }
        public bool UserIDChanged()
        {
            return _UserIDChanged;
        }

        /// <summary>
        ///  Gets or Sets the value PreRecord
        /// </summary>
        [DataColumn(ColIndex = 14, SqlDataType = SqlDbType.Int, AllowNull = false)]
        [DefaultValue(typeof(int), "0")]
        public int PreRecord
        {
            get { return _PreRecord; }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (_PreRecord != value)
                {
                    // With no braces, only TrackFieldValueChange depends on
                    // IsTrackingFieldChanges. The lines after it run on every real change.
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("PreRecord", _PreRecord, value);
                    EntityChanged = true;
                    _PreRecord = value;
                    _PreRecordChanged = true;
                    OnPropertyChanged("PreRecord");
                }
            }
        }
        public bool PreRecordChanged()
        {
            return _PreRecordChanged;
        }

        /// <summary>
        ///  Gets or Sets the value PostRecord
        /// </summary>
        [DataColumn(ColIndex = 15, SqlDataType = SqlDbType.Int, AllowNull = false)]
        [DefaultValue(typeof(int), "0")]
        public int PostRecord
        {
            get { return _PostRecord; }
            set
            {
                if (IsEditable == false)
                {
                    throw new InvalidOperationException("Can't edit item.");
                }
                if (_PostRecord != value)
                {
                    // As in PreRecord, only the tracking call is conditional; the flag, store and
                    // event follow on every real change.
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("PostRecord", _PostRecord, value);
                    EntityChanged = true;
                    _PostRecord = value;
                    _PostRecordChanged = true;
                    OnPropertyChanged("PostRecord");
                }
            }
        }
        /// <summary>
        /// True only after the PostRecord setter stored a different value since the last
        /// ResetChangeFlags.
        /// </summary>
        public bool PostRecordChanged()
        {
            return _PostRecordChanged;
        }

        #endregion
        #region public methods
        /// <summary>
        /// Compares column values only. It does not compare ActionLogEntity, the cached ActionType
        /// or Alarm objects, the change flags or EntityChanged. A null or non-ActionLog argument
        /// gives false.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            ActionLog aActionLog = obj as ActionLog;
            if (aActionLog != null)
            {
                // Strings use ==, so null and string.Empty differ, and a record with TargetName
                // null does not equal one with an empty TargetName. LogDateTime compares ticks and
                // ignores Kind.
                if (this.ActionLogID == aActionLog.ActionLogID &&
                    this.ActionTypeID == aActionLog.ActionTypeID &&
                    this.ActionLogXmlType == aActionLog.ActionLogXmlType &&
                    this.ActionLogXml == aActionLog.ActionLogXml &&
                    this.LogDateTime == aActionLog.LogDateTime &&
                    this.DayInt == aActionLog.DayInt &&
                    this.EventDayCount == aActionLog.EventDayCount &&
                    this.ActionResult == aActionLog.ActionResult &&
                    this.EventLogID == aActionLog.EventLogID &&
                    this.AlarmID == aActionLog.AlarmID &&
                    this.TargetName == aActionLog.TargetName &&
                    this.LogDescription == aActionLog.LogDescription &&
                    this.ActionBehaviorXml == aActionLog.ActionBehaviorXml &&
                    this.UserID == aActionLog.UserID &&
                    this.PreRecord == aActionLog.PreRecord &&
                    this.PostRecord == aActionLog.PostRecord)
                {
                    // Custom fields are compared only when asked and only after every column has
                    // matched.
                    if (includeCustomFields)
                    {
                        return AreCustomFieldsEqual(obj);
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
