/*
 * Serializable filter set for log searches, with public fields for a date range, a daily time
 * window, event types, devices, user, server, site and time zone. Unlike EventSearchCriteria,
 * MaxResultCount has no default here, so the parameterless constructor leaves it at 0. The full
 * constructor never sets LastEventLogID, which likewise stays 0 unless assigned.
 */
using System; 
 

namespace Teldalia.Common.EventSystem
{
    [Serializable()]
    public class LogSearchCriteria
    { 
        public int MaxResultCount;
        public DateTime? EventStartDay;
        public DateTime? EventEndDay;
        public DateTime? EventStartTimeOfDay;
        public DateTime? EventEndTimeOfDay;
        public int[] EventTypeIDs;
        public int[] DeviceIDs;
        public string DeviceName;
        public string UserName;
        public string ServerName;
        public string ServerHostName;
        
        public string SiteName;

        public string TimeZone;

        public int LastEventLogID;

        public LogSearchCriteria()
        {             
        }

        /// <summary>
        /// Argument eventStartTime goes to EventStartDay and eventEndTime goes to EventEndDay. The
        /// time-of-day arguments map to the fields of the same name.
        /// </summary>
        public LogSearchCriteria(int maxResultCount, DateTime? eventStartTime, DateTime? eventEndTime, DateTime? eventStartTimeOfDay, DateTime? eventEndTimeOfDay, int[] eventTypeIDs, int[] deviceIDs, string deviceName, string userName, string serverName, string serverHostName, string siteName, string timeZone)
        {
            this.MaxResultCount = maxResultCount;
            this.EventStartDay = eventStartTime;
            this.EventEndDay = eventEndTime;
            this.EventStartTimeOfDay = eventStartTimeOfDay;
            this.EventEndTimeOfDay = eventEndTimeOfDay;
            this.EventTypeIDs = eventTypeIDs;
            this.DeviceIDs = deviceIDs;
            this.DeviceName = deviceName;
            this.UserName = userName;
            this.ServerName = serverName;
            this.ServerHostName = serverHostName;
            this.SiteName = siteName;
            this.TimeZone = timeZone;
        }
    }
}
