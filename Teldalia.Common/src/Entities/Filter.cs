/*
 * Maps the Filters table to an entity holding a description, optional UserID and FilterData, a
 * string that holds a list of FilterSetting objects in XML form. GetFilterSettings and
 * SetFilterDate convert between that string and the list, and the static IsEventFilterMatch tests
 * an EventInstance against such a list: every setting must pass, and within a setting one matching
 * value is enough. Loading from a data reader, remoting serialization, per-field change flags and
 * lazy lookup of the User from DataStore keep one shared set of fields and flags. FilterSetting is
 * the element type and needs its public parameterless constructor for XML deserialization.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.EventSystem;
using System.ComponentModel;

namespace Teldalia.Common.Entities {
    [Serializable()]
    [TableName("Filters")]
    public class Filter : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {

        /// <summary>
        /// Matches text such as "2.05:30" and yields the named groups Days "2", Hours "05" and
        /// Minutes "30".
        /// </summary>
        public const string TimeFilterRegEx = "(?<Days>\\d+)\\.(?<Hours>\\d+)\\:(?<Minutes>\\d+)";
        public const string TypeName = "Filter";
        /// <summary>
        /// Matches the FieldLength of 100 declared on the Description column.
        /// </summary>
        public const int MaxLengthDescription = 100;

        private int _FilterID;
        private bool _FilterIDChanged;
        private bool _DescriptionChanged;
        private bool _FilterDataChanged;
        private int _UserID;
        private bool _UserIDChanged;
        [NonSerialized()] private User _User;

        /// <summary>
        /// Reads the User getter, so it may trigger a DataStore lookup; it is true only when a User
        /// object is found or assigned, not just because UserID is non-zero.
        /// </summary>
        public bool IsUserFilter => User != null;

        public List<FilterSetting> GetFilterSettings()
        {
            var serializer = new XmlSerializer(typeof(List<FilterSetting>));

            var reader = new StringReader(FilterData);

            try
            {
                // Any failure to deserialize, including the empty string that FilterData holds by
                // default (XML with no root element), gives an empty list instead of an exception.
                return serializer.Deserialize(reader) as List<FilterSetting>;
            }
            catch
            {
                return new List<FilterSetting>();
            }
        }

        /// <summary>
        /// The list passes through XmlSerializer for List&lt;FilterSetting&gt;, so another IList
        /// type such as an array fails and comes out as the generic exception. The result is stored
        /// through the FilterData setter, so IsEditable and change tracking apply.
        /// </summary>
        public void SetFilterDate(IList<FilterSetting> filters)
        {
            if (filters == null)
                throw new ArgumentException("Filter list is null", "filters");

            var serializer = new XmlSerializer(typeof(List<FilterSetting>));

            var writer = new StringWriter();
            
            try
            {
                serializer.Serialize(writer, filters);
            }
            catch
            {
                throw new Exception("Unable to serialize filters.");
            }
            FilterData = writer.ToString();
        }

        public static bool IsEventFilterMatch(EventInstance eventInstance, IList<FilterSetting> filterSettings)
        {
            // Stays false unless an IncludeNonAlarmEvent setting has TextData exactly "true"
            // (case-sensitive); such a setting built from the string "true" fits this.
            var includeNonAlarm = false;
            if (filterSettings != null)
                foreach (var setting in filterSettings)
                {
                    // Settings are ANDed: the first one that fails returns false. Types with no
                    // case here are ignored, and a null list applies only the alarm-event check
                    // below.
                    switch (setting.FilterSettingType)
                    {
                        case FilterSettingType.Alarm:
                            // A missing Alarm gives id 0, which makes IsFilterItemMatch skip the
                            // numeric comparison and match on the name only.
                            var alarmId = eventInstance.Alarm == null ? 0 : eventInstance.Alarm.ID;
                            if (!IsFilterItemMatch(setting, eventInstance.AlarmName, alarmId))
                                return false;
                            break;
                        case FilterSettingType.AlarmPriority:
                            // Enum-based settings (priority, event type, status) pass exactMatch,
                            // so a name value must equal the whole display text, while alarm,
                            // device, site and custom-group names match as substrings.
                            if (!IsFilterItemMatch(setting, eventInstance.PriorityDisplay, (int) eventInstance.AlarmPriority, true))
                                return false;
                            break;
                        case FilterSettingType.Device:
                            var deviceId = eventInstance.Device == null ? 0 : eventInstance.Device.ID;
                            if (!IsFilterItemMatch(setting, eventInstance.DeviceName, deviceId))
                                return false;
                            break;
                        case FilterSettingType.EventType:
                            if (!IsFilterItemMatch(setting, eventInstance.EventTypeDisplay, (int) eventInstance.EventType, true))
                                return false;
                            break;
                        case FilterSettingType.Site:
                            var siteId = eventInstance.Site == null ? 0 : eventInstance.Site.ID;
                            if (!IsFilterItemMatch(setting, eventInstance.SiteName, siteId))
                                return false;
                            break;
                        case FilterSettingType.CustomGroup:
                            if (!IsFilterItemMatch(setting, eventInstance.CustomGroupName, eventInstance.CustomGroupID))
                                return false;
                            break;
                        case FilterSettingType.Status:
                            if (!IsFilterItemMatch(setting, eventInstance.StatusDisplay, (int) eventInstance.AlarmStatus, true))
                                return false;
                            break;
                        case FilterSettingType.IncludeNonAlarmEvent:
                            if (setting.TextData == "true")
                                includeNonAlarm = true;
                            break;
                    }
                }

            // Runs after the loop, so a non-alarm event still has to pass every other setting
            // before this rejects it when no IncludeNonAlarmEvent "true" setting was seen.
            if (!includeNonAlarm && (!eventInstance.IsAlarmEvent))
                return false;
            return true;
        }



        /// <summary>
        /// True while the event's local time plus window is still after currentTime: an event at
        /// 10:00 with a one-hour window is in at 10:59 and out at 11:00. currentTime is compared as
        /// given, and a sum past DateTime.MaxValue throws ArgumentOutOfRangeException.
        /// </summary>
        public static bool EventTimeInWindow(EventInstance eventInstance, TimeSpan window, DateTime currentTime)
        {
            return !(eventInstance.EventLocalDateTime + window <= currentTime);
        }


        private static bool IsFilterItemMatch(FilterSetting filter, string value, int id, bool exactMatch = false)
        {
            // Non-empty TextData wins and Values is ignored; because the string constructor of
            // FilterSetting fills both, such settings match by case-insensitive substring even
            // when exactMatch is true.
            if (!string.IsNullOrEmpty(filter.TextData))
            {
                return value.IndexOf(filter.TextData, StringComparison.OrdinalIgnoreCase) >= 0;
            }

            if (filter.Values.Count > 0)
            {
                foreach (var checkID in filter.Values)
                {
                    int settingId;
                    // With a known id (above 0), an entry that parses as an integer is decided by
                    // ID alone and never falls back to text: id 12 against Values ["5", "12"]
                    // fails on "5" and matches on "12".
                    if (id > 0 && int.TryParse(checkID, out settingId))
                    {
                        if (settingId != id) continue;
                        return true;
                    }

                    // Text entries, and numeric entries when id is 0, are compared with the
                    // display value, either in full or as a substring, ignoring case.
                    if (exactMatch)
                    {
                        if (!checkID.Equals(value, StringComparison.OrdinalIgnoreCase)) continue;
                        return true;
                    }
                    else
                    {
                        if (value.IndexOf(checkID, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            // A setting with no TextData and no Values places no restriction and always matches.
            return true;
        }


        public override EntityType EntityType
        { 
            get { return EntityType.Filter;} 
        }

        /// <summary>
        /// Empty by default, which GetFilterSettings turns into an empty list.
        /// </summary>
        private string _Description = String.Empty;
        private string _FilterData = String.Empty;

        /// <summary>
        /// Set back to DateTime.MinValue when UserID changes or ResetRelatedRefreshTimes runs, so
        /// the next User read is not checked against a stale time.
        /// </summary>
        private DateTime _UserUpdatedTime = DateTime.MinValue;


        /// <summary>
        /// Constructor
        /// </summary>
        public Filter()
            : base()
        {
            CustomConstructor();
        }


        /// <summary>
        /// Constructor - to set all non-nullable fields
        /// </summary>
        public Filter(
            string __Description, 
            string __FilterData, 
            int? __UserID)
            : base()
        {
            
            CustomConstructor();

            _Description = __Description;
            _FilterData = __FilterData;
            // A null UserID becomes 0, which means no user, and the User getter then skips the
            // lookup.
            _UserID = __UserID.GetValueOrDefault();

        }

        /// <summary>
        /// Constructor for de-serialization (entity passes across .NET remoting calls)
        /// </summary>
        public Filter(SerializationInfo info, StreamingContext context)
            : base()
        {

            // Entries are copied into a dictionary so each field can be tested by name, because
            // GetObjectData leaves out default values.
            var infoDict = new Dictionary<string, object>();
            foreach (var entry in info)
                infoDict[entry.Name] = entry.Value;

            try
            {
                // A missing key or a failed conversion leaves the field at its default without an
                // error.
                if (infoDict.ContainsKey("FilterID"))
                    _FilterID = (int)Convert.ChangeType(infoDict["FilterID"], typeof(int));
            }
            catch
            {

            }
            
            try
            {
                if (infoDict.ContainsKey("Description"))
                    _Description = (string)Convert.ChangeType(infoDict["Description"], typeof(string));
            }
            catch
            {

            }
            
            try
            {
                if (infoDict.ContainsKey("FilterData"))
                    _FilterData = (string)Convert.ChangeType(infoDict["FilterData"], typeof(string));
            }
            catch
            {

            }
            
            try
            {
                if (infoDict.ContainsKey("UserID"))
                    _UserID = (int)Convert.ChangeType(infoDict["UserID"], typeof(int));
            }
            catch
            {

            }
            
            // Runs before ResetChangeFlags, so the restored entity starts with its per-field flags
            // cleared.
            RestoreCustomObjectData(infoDict);

            ResetChangeFlags();
            // EntityChanged is always written by GetObjectData, so unlike the other fields it is
            // read without a key check. It is read after ResetChangeFlags, which would clear it.
            EntityChanged = (bool) Convert.ChangeType(infoDict["EntityChanged"], typeof(bool));

        }

        /// <summary>
        /// Method to get object data when serialized by .NET remoting
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            // Zero IDs and empty strings are left out, and the deserializing constructor then
            // keeps its matching defaults.
            if (_FilterID != 0)
                info.AddValue("FilterID", _FilterID);
            if (_Description != string.Empty)
                info.AddValue("Description", _Description);
            if (_FilterData != string.Empty)
                info.AddValue("FilterData", _FilterData);
            if (_UserID != 0)
                info.AddValue("UserID", _UserID);
            info.AddValue("EntityChanged", EntityChanged);

            GetCustomObjectData(info, context);

        }

        
        /// <summary>
        /// Bypasses the setters, so no flags, tracking or notices fire. Description and FilterData
        /// are cast without a DBNull check, so a null column throws inside its try and the field
        /// keeps its current value, while a null UserID becomes 0.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            
            try
            {
                _FilterID = (int)dr["FilterID"];
            }
            catch
            {
            }
            
            try
            {
                _Description = (string)dr["Description"];
            }
            catch
            {
            }
            
            try
            {
                _FilterData = (string)dr["FilterData"];
            }
            catch
            {
            }
            
            try
            {
                _UserID = dr["UserID"] == DBNull.Value ? 0 : (int)dr["UserID"];
            }
            catch
            {
            }

            // call custom load from reader
            CustomLoadFromReader();

        }
        
        public override void ResetRelatedRefreshTimes()
        {
            _UserUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }
        
        /// <summary>
        /// Get/ set ID (unique identifer) field
        /// </summary>
        public override int ID
        {
            get { return _FilterID; }
            set
            {
                // Only an unassigned ID (zero or below) can be set once; any later set throws, and
                // unlike the FilterID setter this skips IsEditable and the change flags.
                if (_FilterID <= 0)
                {
                    _FilterID = value;
                    OnIdChanged(value);
                }
                else
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Filter", "attempt to change ID value");
            }
        }
        
        /// <summary>
        /// Hides the base Clone to give a typed result; the cast throws if base.Clone returns an
        /// object of another type.
        /// </summary>
        public new Filter Clone()
        {
            return (Filter)base.Clone();
        }

        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            // call custom
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _FilterIDChanged = false;
            _DescriptionChanged = false;
            _FilterDataChanged = false;
            _UserIDChanged = false;
        }

        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int FilterID
        {
            get
            {
                return _FilterID;
            }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                // Assigning the current value does nothing, so the flags mark only real changes.
                if (_FilterID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FilterID", _FilterID, value);
                    EntityChanged = true;
                    _FilterID = value;
                    _FilterIDChanged = true;
                    OnPropertyChanged("FilterID");
                }
            }
        }

        public bool FilterIDChanged()
        {
            return _FilterIDChanged;
        }

        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 100)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_Description != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Description", _Description, value);
                    EntityChanged = true;
                    _Description = value;
                    _DescriptionChanged = true;
                    OnPropertyChanged("Description");
                }
            }
        }

        public bool DescriptionChanged()
        {
            return _DescriptionChanged;
        }

        /// <summary>
        /// No FieldLength is given, unlike Description, since this column holds the whole XML text
        /// of the settings.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = false)]
        public string FilterData
        {
            get
            {
                return _FilterData;
            }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_FilterData != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FilterData", _FilterData, value);
                    EntityChanged = true;
                    _FilterData = value;
                    _FilterDataChanged = true;
                    OnPropertyChanged("FilterData");
                }
            }
        }

        public bool FilterDataChanged()
        {
            return _FilterDataChanged;
        }

        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_UserID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("UserID", _UserID, value);
                    EntityChanged = true;
                    _UserID = value;
                    _UserIDChanged = true;
                    // Clearing the refresh time makes the next User read check again; a value of 0
                    // also drops the cached User.
                    _UserUpdatedTime = DateTime.MinValue;
                    if (value == 0) _User = null;
                    OnPropertyChanged("UserID");
                }
            }
        }

        public bool UserIDChanged()
        {
            return _UserIDChanged;
        }

        /// <summary>
        /// Foreign key field for EntityType: User, Name: User
        /// </summary>
        [ForeignKey("UserID", typeof(User))]
        public User User {
            get {
                
                var updatedTime = _UserUpdatedTime;
                
                // With no DataStore or a UserID of 0 or below, the getter returns whatever _User
                // already holds; the updated time is saved only after FindEntityByID returns.
                if (DataStore != null && _UserID > 0 && this.CheckEntityChangedTime<User>(ref updatedTime))
                {
                    _User = DataStore.FindEntityByID<User>(_UserID);
                    
                    _UserUpdatedTime = updatedTime;
                }
                
                return _User;
                
            }
            set {
                // _User is set before UserID because the UserID setter clears it when the new ID
                // is 0.
                _User = value;
                UserID = value == null ? 0 : value.ID;
            }
        }
        
        /// <summary>
        /// FilterData is compared as raw text, so two filters with the same settings in differently
        /// formatted XML count as different.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            var item = obj as Filter;
            if (item != null)
            {
                
                if (FilterID == item.FilterID 
                    && Description == item.Description
                    && FilterData == item.FilterData
                    && UserID == item.UserID)
                {
                    if (!includeCustomFields)
                        return true;
                    return AreCustomFieldsEqual(obj);
                }
                
                return false;
                
            }
            return false;
        }
        
    }
    
    /// <summary>
    /// XmlSerializer writes the public properties of this class, and GetFilterSettings and
    /// SetFilterDate depend on that format.
    /// </summary>
    [Serializable]
    public class FilterSetting
    {
        public string TextData { get; set; }
        public List<string> Values { get; set; }
        public FilterSettingType FilterSettingType { get; set; }

        /// <summary>
        /// TextData is set to empty so matching uses the Values entries; the list passed in is
        /// stored as given, not copied.
        /// </summary>
        public FilterSetting(FilterSettingType settingType, List<string> values)
        {
            TextData = string.Empty;
            Values = values;
            FilterSettingType = settingType;
        }

        /// <summary>
        /// Puts the one value into both TextData and Values, so IsFilterItemMatch decides by
        /// substring on TextData and never reaches Values.
        /// </summary>
        public FilterSetting(FilterSettingType settingType, string value)
        {
            TextData = value;
            Values = new List<string>();
            Values.Add(value);
            FilterSettingType = settingType;
        }

        /// <summary>
        /// Needed by XmlSerializer to deserialize; it leaves TextData and Values null until the XML
        /// fills them.
        /// </summary>
        public FilterSetting()
        {
        }
    }
}
