/*
 * Serializable set of SOS event search filters. Most fields are nullable or strings, so any of
 * them can be left unset, and the date fields bound a day range and a time-of-day range.
 * MaxResultCount starts at 1000 unless the caller changes it.
 */
using System;

namespace Teldalia.Common.EventSystem
{
    [Serializable]
    public class GISSOSEventSearchCriteria
    {
        public Nullable<int> SOSEmergencyNumber;
        public string SOSTerminalNumber;
        public Nullable<DateTime> SOSCallTime;
        public string ParentName;
        public string SOSUserName;
        public string InformationLink;
        public Nullable<bool> SOSUserSex;
        public Nullable<int> SOSYearOfBirth;
        public string SOSGroup;
        public string SOSLocationCity;
        public string SOSLocationGu;
        public string SOSLocationDong;
        public Nullable<bool> IsMountainOfAddress;
        public Nullable<int> SOSAddressBunji;
        public Nullable<int> SOSAddressHo;
        public string ParentContactNumber;
        public Nullable<double> SOSLatitude;
        public Nullable<double> SOSLongitude;
        public Nullable<DateTime> SOSResultTime;
        public Nullable<int> GISSafetyStateID;
        public Nullable<DateTime> EventStartDay;
        public Nullable<DateTime> EventEndDay;
        public Nullable<DateTime> EventStartTimeOfDay;
        public Nullable<DateTime> EventEndTimeOfDay;

        /// <summary>
        /// A plain public field with an initializer, so a new instance carries 1000 until it is
        /// overwritten.
        /// </summary>
        public int MaxResultCount = 1000;
    }
}
