/*
 * Bundles the filters for an event search into one serializable object with public fields. How
 * null or empty fields are treated is up to the code that reads the object. It holds two date
 * groups, the event day and time of day and the check day and time of day, plus ID arrays, name
 * filters and a block of search-engine fields for object size, speed, zone and colour. The
 * parameterless constructor leaves everything at its default except IncludeNonAlarmEvents, which
 * is true, and MaxResultCount, which is 1000.
 */
using System; 

namespace Teldalia.Common.EventSystem
{
    [Serializable()]
    public class EventSearchCriteria
    {
        /// <summary>
        /// This constant is only the starting value of MaxResultCount. Nothing in this class stops
        /// a caller from assigning a larger or smaller count.
        /// </summary>
        public const int MAX_SEARCH_RESULTS = 1000;

        public int RequestUserID;

        public string GeneralSearch;
        /// <summary>
        /// The ID filters are nullable so that "not set" stays distinct from an ID of 0.
        /// </summary>
        public long? EventID;
        public long? StartEventID; 
        public long? EndEventID;
        /// <summary>
        /// The parameterless constructor keeps this true. The long constructor always overwrites it
        /// with its argument.
        /// </summary>
        public bool IncludeNonAlarmEvents = true;
        /// <summary>
        /// The day fields and the time-of-day fields are separate DateTime? values, so a date range
        /// and a daily time window can each be set or left null independently.
        /// </summary>
        public DateTime? EventStartDay;
        public DateTime? EventEndDay;
        public DateTime? EventStartTimeOfDay;
        public DateTime? EventEndTimeOfDay;
        
        /// <summary>
        /// Each array filter can be left null. Nothing here tells a null array apart from an empty
        /// one.
        /// </summary>
        public int[] EventTypeIDs;
        
        public int[] DeviceIDs;
        public string DeviceName;
        public int[] CustomGroupIDs;
        
        public int[] UserIDs;
        public string UserName;
        
        public int[] ActionTakenIDs;

        public int[] AlarmPriorityIDs;
        public int[] AlarmStatusIDs;
        public int[] AlarmCategoryIDs;
        
        public int[] SiteIDs;

        public DateTime? CheckStartDay;
        public DateTime? CheckEndDay;
        public DateTime? CheckStartTimeOfDay;
        public DateTime? CheckEndTimeOfDay;

        public string Notes;

        public string TimeZone;

        public bool? IsSystemLog;
        public bool? IsAlarmLog;

        /// <summary>
        /// Plain int with no constructor argument, so it stays 0 unless a caller assigns it after
        /// construction.
        /// </summary>
        public int LastEventLogID;

        /// <summary>
        /// Set from the constant at declaration, so a criteria object built with either constructor
        /// starts at 1000.
        /// </summary>
        public int MaxResultCount = MAX_SEARCH_RESULTS;

        public bool IsBRANELORSearch;

        //검색엔진 용
        public bool IsVASetting;
        /// <summary>
        /// The numeric search-engine filters are nullable, so each one can be left unset. Height
        /// and speed each come as a start and end pair.
        /// </summary>
        public int? ObjectID;
        public string ObjectName;

        public int? ObjectHeight;
        public int? ObjectHeightEnd;
        public int? ObjectSpeed;
        public int? ObjectSpeedEnd;
        public string ZoneName;

        /// <summary>
        /// One nullable value per colour, so a search can constrain any subset of colours and leave
        /// the rest null.
        /// </summary>
        public int? ColorBlack;
        public int? ColorBrown;
        public int? ColorGray;
        public int? ColorBlue;
        public int? ColorGreen;
        public int? ColorCyan;
        public int? ColorRed;
        public int? ColorPink;
        public int? ColorYellow;
        public int? ColorWhite;

        public string ObjRecoName;
        public string RecognitionObjectName;

        /// <summary>
        /// All fields stay at their declared defaults: zero, false or null, except
        /// IncludeNonAlarmEvents (true) and MaxResultCount (1000).
        /// </summary>
        public EventSearchCriteria()
        {             
        }

        /// <summary>
        /// Sets only the listed filters. RequestUserID, LastEventLogID, IsBRANELORSearch and the search
        /// engine fields keep their defaults (0, false or null), and MaxResultCount stays 1000.
        /// Argument eventStartTime fills EventStartDay and checkStartTime fills CheckStartDay, and
        /// the end values map the same way.
        /// </summary>
        public EventSearchCriteria(string generalSearch, long? eventID, long? startEventID, long? endEventID, bool includeNonAlarmEvents, DateTime? eventStartTime, DateTime? eventEndTime, DateTime? eventStartTimeOfDay, DateTime? eventEndTimeOfDay, int[] eventTypeIDs, int[] deviceIDs, string deviceName, int[] customGroupIDs, int[] userIDs, string userName, int[] actionTakenIDs, int[] alarmPriorityIDs, int[] alarmStatusIDs, int[] alarmCategoryIDs, int[] siteIDs, DateTime? checkStartTime, DateTime? checkEndTime, DateTime? checkStartTimeOfDay, DateTime? checkEndTimeOfDay, string notes, string timeZone, bool? isSystemLog, bool? isAlarmLog)
        {
            this.GeneralSearch = generalSearch;
            this.EventID = eventID;
            this.StartEventID = startEventID;
            this.EndEventID = endEventID;
            this.IncludeNonAlarmEvents = includeNonAlarmEvents;
            this.EventStartDay = eventStartTime;
            this.EventEndDay = eventEndTime;
            this.EventStartTimeOfDay = eventStartTimeOfDay;
            this.EventEndTimeOfDay = eventEndTimeOfDay;
            this.EventTypeIDs = eventTypeIDs;
            this.DeviceIDs = deviceIDs;
            this.DeviceName = deviceName;
            this.CustomGroupIDs = customGroupIDs;
            this.UserIDs = userIDs;
            this.UserName = userName;
            this.ActionTakenIDs = actionTakenIDs;
            this.AlarmPriorityIDs = alarmPriorityIDs;
            this.AlarmStatusIDs = alarmStatusIDs;
            this.AlarmCategoryIDs = alarmCategoryIDs;
            this.SiteIDs = siteIDs;
            this.CheckStartDay = checkStartTime;
            this.CheckEndDay = checkEndTime;
            this.CheckStartTimeOfDay = checkStartTimeOfDay;
            this.CheckEndTimeOfDay = checkEndTimeOfDay;
            this.Notes = notes;
            this.TimeZone = timeZone;
            this.IsSystemLog = isSystemLog;
            this.IsAlarmLog = isAlarmLog;
        }
    }
}
