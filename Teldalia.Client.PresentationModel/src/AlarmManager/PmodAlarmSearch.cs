using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.AlarmManager.FilterControl;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;


namespace Teldalia.Client.PresentationModel.AlarmManager
{
    /// <summary>
    /// Search page model. It exposes the data model's lookup lists for binding and builds the
    /// filter-type choices for alarm searches. The search itself is carried out by whoever handles
    /// AlarmSearchRequested.
    /// </summary>
    public class PmodAlarmSearch : PmodAlarmPageBase
    {
        #region Events
        /// <summary>
        /// This event is thrown when the Search() method is called.
        /// </summary>
        public event AlarmSearchHandler AlarmSearchRequested;
        /// <summary>
        /// Raises AlarmSearchRequested with the given criteria. Does nothing when nobody is
        /// subscribed.
        /// </summary>
        protected void OnAlarmSearchRequested(EventSearchCriteria criteria)
        {
            if (AlarmSearchRequested != null)
                AlarmSearchRequested(criteria);
        }
        #endregion Events

        #region Fields
        /// <summary>
        /// These empty lists only serve until the constructor replaces them with the lists the data
        /// model returns.
        /// </summary>
        private SortedBindingList<EventType> eventTypeList = new SortedBindingList<EventType>();
        private SortedBindingList<AlarmPriority> alarmPriorityList = new SortedBindingList<AlarmPriority>();
        private SortedBindingList<Site> siteList = new SortedBindingList<Site>();
        private SortedBindingList<AlarmStatus> alarmStatusList = new SortedBindingList<AlarmStatus>();
        private SortedBindingList<CustomGroup> customGroupList = new SortedBindingList<CustomGroup>();
        private SortedBindingList<Device> deviceList = new SortedBindingList<Device>();
        private SortedBindingList<Alarm> alarmsList = new SortedBindingList<Alarm>();
        private List<FilterSettingType> selectedFilterType = new List<FilterSettingType>();
        #endregion Fields

        #region Constructor
        public PmodAlarmSearch(IRemoteClientPM model, ClientModuleType clientType)
            : base((PmodRemoteClient)model, clientType)
        {
            // The lists must be loaded before InitializeFilterItems, which reads them through the
            // properties below.
            InitGetDataList();
            InitializeFilterItems();
        }
        #endregion Constructor

        #region Private Methods
        private void InitGetDataList()
        {
            eventTypeList = DataModel.GetEntityList<EventType>();            
            alarmPriorityList = DataModel.AlarmPriorities;
            siteList = DataModel.Sites;
            alarmStatusList = DataModel.AlarmStatuses;
            customGroupList = DataModel.CustomGroups;
            deviceList = DataModel.Devices;
            alarmsList = DataModel.Alarms;
        }
        #endregion Private Methods

        #region Properties

        public List<FilterControlModel> FilterItems { get; private set; }

        public SortedBindingList<EventType> EventTypeList
        {
            get { return eventTypeList; }
        }

        public SortedBindingList<AlarmPriority> AlarmPriorityList
        {
            get { return alarmPriorityList; }
        }

        public SortedBindingList<Site> SiteList
        {
            get { return siteList; }
        }

        public SortedBindingList<AlarmStatus> AlarmStatusList
        {
            get { return alarmStatusList; }
        }

        public SortedBindingList<CustomGroup> CustomGroupList
        {
            get { return customGroupList; }
        }

        public SortedBindingList<Device> DeviceList
        {
            get { return deviceList; }
        }

        public SortedBindingList<Alarm> AlarmsList
        {
            get { return alarmsList; }
        }


        #endregion Properties

        #region Methods
        /// <summary>
        /// Drops the list references. After this, every list property returns null and
        /// InitializeFilterItems would throw.
        /// </summary>
        public override void Dispose()
        {
            eventTypeList = null;
            alarmPriorityList = null;
            siteList = null;
            alarmStatusList = null;
            customGroupList = null;
            deviceList = null;
            alarmsList = null;
            selectedFilterType = null;
        }
        /// <summary>
        /// This method returns the ID of the alarm priority with the specified alarm priority name.
        /// </summary>
        /// <param name="priorityName">The name of the alarm priority.</param>
        /// <returns>The matching alarm priority ID or 0 if no match is found.</returns>
        public int GetAlarmPriorityID(string priorityName)
        {
            // Scans the whole list without stopping, so when names repeat the last match wins.
            // Returns 0 when nothing matches. The comparison is ordinal and case-sensitive.
            int id = 0;
            foreach (AlarmPriority item in AlarmPriorityList)
            {
                if (item.AlarmPriorityName == priorityName)
                {
                    id = item.AlarmPriorityID;
                }
            }
            return id;
        }

        /// <summary>
        /// This method returns the ID of the device with the specified device name.
        /// </summary>
        /// <param name="deviceName">The name of the device.</param>
        /// <returns>The matching device ID or 0 if no match is found.</returns>
        public int GetDeviceID(string deviceName)
        {
            int id = 0;
            string DisplayName;
            // Reads DataModel.Devices directly rather than DeviceList.
            foreach (Device item in DataModel.Devices)
            {
                // Only the text after the last backslash is compared, so "North\Gate 3" matches a
                // device named "Gate 3". A name without a backslash is used whole, because
                // LastIndexOf returns -1 and the substring starts at 0. deviceName must not be
                // null.
                DisplayName = deviceName.Substring(deviceName.LastIndexOf(@"\", StringComparison.Ordinal) + 1);
                if (item.DeviceName == DisplayName)
                {
                    id = item.DeviceID;
                }
            }
            return id;
        }

        /// <summary>
        /// This method returns the ID of the site with the specified site name.
        /// </summary>
        /// <param name="siteName">The name of the site.</param>
        /// <returns>The matching site ID or 0 if no match is found.</returns>
        public int GetSiteID(string siteName)
        {
            // As with the other lookups, the last matching name wins and 0 means no match.
            int id = 0;
            foreach (Site item in SiteList)
            {
                if (item.Name == siteName)
                {
                    id = item.SiteID;
                }
            }
            return id;
        }

        /// <summary>
        /// This method returns the ID of the group with the specified group name.
        /// </summary>
        /// <param name="groupName">The name of the group.</param>
        /// <returns>The matching group ID or 0 if no match is found.</returns>
        public int GetGroupID(string groupName)
        {
            // As with the other lookups, the last matching name wins and 0 means no match.
            int id = 0;
            foreach (CustomGroup item in CustomGroupList)
            {
                if (item.Name == groupName)
                {
                    id = item.CustomGroupID;
                }
            }
            return id;
        }

        /// <summary>
        /// This method returns the ID of the alarm status with the specified status name.
        /// </summary>
        /// <param name="statusName">The name of the status.</param>
        /// <returns>The matching alarm status ID or 0 if no match is found.</returns>
        public int GetAlarmSTatusID(string statusName)
        {
            // As with the other lookups, the last matching name wins and 0 means no match.
            int id = 0;
            foreach (AlarmStatus item in AlarmStatusList)
            {
                if (item.AlarmStatusName == statusName)
                {
                    id = item.AlarmStatusID;
                }
            }
            return id;
        }

        /// <summary>
        /// Retrieves the ID of the event type with the specified name.
        /// </summary>
        /// <param name="eventTypeName">Name of the event type.</param>
        /// <returns>The ID of the event type.</returns>
        public int GetEventTypeID(string eventTypeName)
        {
            int id = 0;
            foreach (EventType item in EventTypeList)
            {
                if (item.EventTypeName == eventTypeName)
                {
                    id = item.EventTypeID;
                    // Unlike the other lookups, this stops at the first match, so with duplicate
                    // names the earliest in list order wins. Returns 0 when nothing matches.
                    break;
                }
            }
            return id;
        }

        /// <summary>
        /// This methdo is called when the Search button has been pressed in the UI.
        /// </summary>
        public void PerformSearch(EventSearchCriteria Criteria)
        {
            // Handlers run synchronously, so this returns only after every subscriber has handled
            // the criteria.
            OnAlarmSearchRequested(Criteria);
        }


        /// <summary>
        /// Initializes the FilterItems property
        /// </summary>
        public void InitializeFilterItems()
        {
            // Builds a fresh list on every call, so previously created FilterControlModel
            // instances and their check states are discarded.
            FilterItems = new List<FilterControlModel>();

            //Setup Site
            List<FilterControlItem> sites = new List<FilterControlItem>();
            foreach (Site site in SiteList.Sort("Name"))
            {
                // Sites belonging to a video-wall custom group are left out of the choices. Sites
                // with no group are kept.
                if (site.CustomGroup == null || site.CustomGroup.GroupType != CustomGroupType.VideoPresenter)
                {
                    sites.Add(new FilterControlItem(site, site.Name, site.ID));
                }
            }
            FilterItems.Add(new FilterControlModel(FilterSettingType.Site, Resources.Site, false, sites, this.DataModel));

            //Setup Status
            List<FilterControlItem> status = new List<FilterControlItem>();
            foreach (AlarmStatus state in AlarmStatusList)
            {
                status.Add(new FilterControlItem(state, state.AlarmStatusName, state.ID));
            }
            FilterItems.Add(new FilterControlModel(FilterSettingType.Status, Resources.Status, false, status, this.DataModel));

            //Setup Custom Groups
            List<FilterControlItem> customGroups = new List<FilterControlItem>();
            foreach (CustomGroup group in CustomGroupList.Sort("Name"))
            {
                customGroups.Add(new FilterControlItem(group, group.Name, group.ID));
            }
            FilterItems.Add(new FilterControlModel(FilterSettingType.CustomGroup, Resources.CustomGroup, true, customGroups, this.DataModel));

            //Setup Priority
            List<FilterControlItem> priority = new List<FilterControlItem>();
            foreach (AlarmPriority pri in AlarmPriorityList)
            {
                priority.Add(new FilterControlItem(pri, pri.AlarmPriorityName, pri.ID));
            }
            FilterItems.Add(new FilterControlModel(FilterSettingType.AlarmPriority, Resources.Priority, false, priority, this.DataModel));

            //Setup Device
            List<FilterControlItem> devices = new List<FilterControlItem>();
            foreach (Device device in DeviceList)
            {
                devices.Add(new FilterControlItem(device, device.DisplayText, device.ID));
            }
            FilterItems.Add(new FilterControlModel(FilterSettingType.Device, Resources.Device, true, devices, this.DataModel));

            // Sorting uses FilterControlModel's own ordering. The "select filter type" placeholder
            // is inserted afterwards so it is always at index 0.
            FilterItems.Sort();
            FilterItems.Insert(0, new FilterControlModel(FilterSettingType.None, Resources.SelectFilterType, false, new List<FilterControlItem>(), this.DataModel));
        }

        /// <summary>
        /// Calls the view to launch the alarm search screen.
        /// </summary>
        public void ShowSearch()
        {
            Global.NotYetImplemented();
        }

        #endregion Methods

    }
}
