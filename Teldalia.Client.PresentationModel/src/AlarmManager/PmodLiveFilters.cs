/*
 * Holds the state of the live alarm filter: it builds the selectable filter categories from the
 * data model, keeps the saved filters split into general and user-owned lists, and turns checked
 * items into FilterSetting lists. Settings flow from FilterItems through GetFilterSetting into
 * CurrentFilterSettings, which SetFilterSettings and SetSelectedFilter publish through
 * FilterChanged, while ResetFilter clears the state and raises FilterReset. Saving, editing or
 * deleting a filter writes through DataModel and then reloads GeneralFilters and UserFilters. The
 * constructor loads both before any other call can use them.
 */
using System;
using System.Collections.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.AlarmManager.FilterControl;
using Teldalia.Client.PresentationModel.Properties;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Client.PresentationModel.AlarmManager
{
    public class PmodLiveFilters : PmodAlarmPageBase
    {
        #region Events
        /// <summary>
        /// FilterChanged carries CurrentFilterSettings as they stand at the moment it is raised.
        /// </summary>
        public event ChangedFilterEventHandler FilterChanged;
        public event EventHandler FilterReset;

        /// <summary>
        /// Raised only by ShowFilter, with this model as sender.
        /// </summary>
        public event EventHandler ShowLiveFilter;
        #endregion Events

        #region Properties
        /// <summary>
        /// SetCurrentFilter and SetSelectedFilter replace this list, but EditExistingFilter,
        /// SetFilterSettings and ResetFilter clear and refill it in place, so a list handed to
        /// SetCurrentFilter can be emptied by those later calls.
        /// </summary>
        public List<FilterSetting> CurrentFilterSettings { get; private set; }

        public List<FilterControlModel> FilterItems { get; private set; }

        /// <summary>
        /// Null until SetSelectedFilter runs, and ResetFilter returns it to null; saving or editing
        /// a filter leaves it unchanged.
        /// </summary>
        public Filter SelectedFilter { get; private set; }

        public SortedBindingList<Filter> GeneralFilters { get; private set; }

        public SortedBindingList<Filter> UserFilters { get; private set; }

        /// <summary>
        /// Kept outside FilterItems and stored in a filter as its own IncludeNonAlarmEvent setting
        /// with the text "true".
        /// </summary>
        public bool IncludeNonAlarmEvents { get; set; }
        #endregion Properties

        #region Constructor
        public PmodLiveFilters(IRemoteClientPM model, ClientModuleType clientType)
            : base((PmodRemoteClient)model, clientType)
        {
            CurrentFilterSettings = new List<FilterSetting>();
            SelectedFilter = null;
            IncludeNonAlarmEvents = false;

            // Both calls read DataModel and Connection from the base class, so the base
            // constructor must have set them up first.
            InitializeFilterList();
            InitializeFilterItems();
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// Public so the categories can be rebuilt. Site, custom group and alarm entries are sorted
        /// by name, event types by EventTypeName, and statuses, priorities and devices keep data
        /// model order. Custom group and device are created with true and are the two types
        /// GetFilterSetting also accepts as text.
        /// </summary>
        public void InitializeFilterItems()
        {
            FilterItems = new List<FilterControlModel>();

            //Setup Site
            List<FilterControlItem> sites = new List<FilterControlItem>();
            foreach (Site site in DataModel.Sites.Sort("Name"))
            {
                sites.Add(new FilterControlItem(site, site.Name, site.ID));
            }
            FilterItems.Add(new FilterControlModel(FilterSettingType.Site, Resources.Site, false, sites, this.DataModel));

            //Setup Status
            List<FilterControlItem> status = new List<FilterControlItem>();
            foreach (AlarmStatus state in DataModel.AlarmStatuses)
            {
                status.Add(new FilterControlItem(state, state.AlarmStatusName, state.ID));
            }
            FilterItems.Add(new FilterControlModel(FilterSettingType.Status, Resources.Status, false, status, this.DataModel));

            //Setup Custom Groups
            List<FilterControlItem> customGroups = new List<FilterControlItem>();
            foreach (CustomGroup group in DataModel.CustomGroups.Sort("Name"))
            {
                customGroups.Add(new FilterControlItem(group, group.Name, group.ID));
            }
            FilterItems.Add(new FilterControlModel(FilterSettingType.CustomGroup, Resources.CustomGroup, true, customGroups, this.DataModel));

            // On a ghost connection no event type category is added, so FilterItems has one entry
            // fewer and no EventType setting can come from it.
            if (!Connection.IsConnectionGhost)
            {
                //Setup Event Type
                List<EventType> EventTypes = Global.BRANELORConnection.EventService.GetLogEventTypes();
                List<FilterControlItem> events = new List<FilterControlItem>();
                // An event type is listed only if the service list holds an entry with the same ID
                // that is logged by default or allows a custom log setting and is not in the
                // system log. Example: data model IDs 1, 2, 3; service returns 2 (LogByDefault,
                // not in system log) and 3 (InSystemLog), so only 2 is listed.
                foreach (EventType evt in DataModel.EventTypes.Sort("EventTypeName"))
                {
                    foreach (EventType customEvent in EventTypes)
                    {
                        if (customEvent.LogByDefault || customEvent.AllowCustomLogSetting)
                        {
                            if (!customEvent.InSystemLog)
                            {
                                if (evt.ID == customEvent.ID)//BRANELOR-3552: to remove event type from log if it's not in use
                                    events.Add(new FilterControlItem(evt, evt.EventTypeName, evt.EventTypeID));
                            }
                        }
                    }
                }
                FilterItems.Add(new FilterControlModel(FilterSettingType.EventType, Resources.Event, false, events, this.DataModel));
            }

            //Setup Alarm
            List<FilterControlItem> alarms = new List<FilterControlItem>();
            foreach (Alarm alarm in DataModel.Alarms.Sort("Name"))
            {
                alarms.Add(new FilterControlItem(alarm, alarm.Name, alarm.ID));
            }
            FilterItems.Add(new FilterControlModel(FilterSettingType.Alarm, Resources.Alarm, false, alarms, this.DataModel));

            //Setup Priority
            List<FilterControlItem> priority = new List<FilterControlItem>();
            foreach (AlarmPriority pri in DataModel.AlarmPriorities)
            {
                priority.Add(new FilterControlItem(pri, pri.AlarmPriorityName, pri.ID));
            }
            FilterItems.Add(new FilterControlModel(FilterSettingType.AlarmPriority, Resources.Priority, false, priority, this.DataModel));

            //Setup Device
            List<FilterControlItem> devices = new List<FilterControlItem>();
            foreach (Device device in DataModel.Devices)
            {
                devices.Add(new FilterControlItem(device, device.DisplayText, device.ID));
            }
            FilterItems.Add(new FilterControlModel(FilterSettingType.Device, Resources.Device, true, devices, this.DataModel));

            // Sorting before the insert keeps the None placeholder at index 0 whatever order the
            // sort gives the real categories.
            FilterItems.Sort();
            FilterItems.Insert(0, new FilterControlModel(FilterSettingType.None, Resources.SelectFilterType, false, new List<FilterControlItem>(), this.DataModel));
        }

        private void InitializeFilterList()
        {
            // General filters are those whose IsUserFilter is false, user filters those owned by
            // the connected user; this runs again after every save, edit or delete so both
            // properties follow the data model.
            GeneralFilters = DataModel.Filters.Filter("IsUserFilter", false, FilterType.Equals);
            UserFilters = DataModel.Filters.Filter(EntityField.User_UserID, Connection.User.UserID);
        }

        /// <summary>
        /// Stores the reference as given and raises no event.
        /// </summary>
        public void SetCurrentFilter(List<FilterSetting> filters)
        {
            CurrentFilterSettings = filters;
        }

        public void ResetFilter()
        {
            // Clears the selection and the non-alarm flag as well as the settings, so a later
            // SaveNewFilter or SetFilterSettings starts from nothing but what is checked in
            // FilterItems.
            SelectedFilter = null;
            CurrentFilterSettings.Clear();
            IncludeNonAlarmEvents = false;

            OnResetFilter();
        }

        public void DeleteFilter(Filter filter)
        {
            // Deletes by ID only, then reloads the lists so the removed filter disappears from
            // them.
            DataModel.DeleteEntity<Filter>(filter.ID);
            InitializeFilterList();
        }

        public void SetSelectedFilter(Filter filter)
        {
            SelectedFilter = filter;
            // Reset before the loop so a filter without an IncludeNonAlarmEvent setting turns the
            // flag off.
            IncludeNonAlarmEvents = false;

            CurrentFilterSettings = filter.GetFilterSettings();
            foreach (FilterSetting setting in CurrentFilterSettings)
            {
                switch (setting.FilterSettingType)
                { 
                    // Only this setting type is inspected here; its text is compared to "true"
                    // ignoring case, and all other settings stay in CurrentFilterSettings for
                    // listeners.
                    case FilterSettingType.IncludeNonAlarmEvent:
                        IncludeNonAlarmEvents = setting.TextData.Equals("true", StringComparison.OrdinalIgnoreCase);
                        break;
                }
            }

            OnChangedFilter();
        }

        public void SaveNewFilter(string name, bool userOnly)
        {
            Filter filter = new Filter();
            // Settings come from displayed filter items, plus IncludeNonAlarmEvents when on. An
            // item with nothing checked and no text produces no setting.
            List<FilterSetting> FilterSettings = new List<FilterSetting>();
            FilterSetting fs;

            foreach (FilterControlModel item in FilterItems)
            {
                if (item.IsDisplayed)
                {
                    fs = GetFilterSetting(item);
                    if (fs != null)
                    {
                        FilterSettings.Add(fs);
                    }
                }
            }

            if (IncludeNonAlarmEvents)
            {
                FilterSettings.Add(new FilterSetting(FilterSettingType.IncludeNonAlarmEvent, "true"));
            }

            // The given name becomes the Description; when userOnly is false UserID is not set
            // here.
            filter.Description = name;
            filter.SetFilterDate(FilterSettings);
            if (userOnly)
            {
                filter.UserID = Connection.User.UserID;
            }

            DataModel.AddEntity<Filter>(filter);

            // CurrentFilterSettings is not touched by saving; only the saved filter lists are
            // reloaded.
            InitializeFilterList();
        }

        public void EditExistingFilter(Filter filter)
        {
            Filter editedFilter = new Filter();
            // Changes go into a clone, so the Filter instance passed in is not modified by this
            // method.
            editedFilter = filter.Clone();

            CurrentFilterSettings.Clear();
            FilterSetting fs;

            // Same rebuild as SetFilterSettings, but FilterChanged is not raised here.
            foreach (FilterControlModel item in FilterItems)
            {
                if (item.IsDisplayed)
                {
                    fs = GetFilterSetting(item);
                    if (fs != null)
                    {
                        CurrentFilterSettings.Add(fs);
                    }
                }
            }

            if (IncludeNonAlarmEvents)
            {
                CurrentFilterSettings.Add(new FilterSetting(FilterSettingType.IncludeNonAlarmEvent, "true"));
            }

            editedFilter.SetFilterDate(CurrentFilterSettings);

            // Any exception from the update or commit is written to the log and not rethrown, and
            // the filter lists are reloaded either way.
            try
            {
                using (TransactionTask t = new TransactionTask(this.DataModel))
                {
                    t.UpdateEntity<Filter>(editedFilter);
                    t.Commit();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            InitializeFilterList();
        }

        public void SetFilterSettings()
        {
            // Cleared in place, so anyone holding this list from an earlier FilterChanged sees it
            // change.
            CurrentFilterSettings.Clear();
            FilterSetting fs;

            foreach (FilterControlModel item in FilterItems)
            {
                if (item.IsDisplayed)
                {
                    fs = GetFilterSetting(item);
                    if (fs != null)
                    {
                        CurrentFilterSettings.Add(fs);
                    }
                }
            }

            if (IncludeNonAlarmEvents)
            {
                CurrentFilterSettings.Add(new FilterSetting(FilterSettingType.IncludeNonAlarmEvent, "true"));
            }

            OnChangedFilter();
        }

        public void ShowFilter()
        {
            if (ShowLiveFilter != null)
                ShowLiveFilter(this, new EventArgs());
        }

        /// <summary>
        /// Holds nothing to release; event handlers and lists are left as they are.
        /// </summary>
        public override void Dispose()
        {
        }

        #endregion Methods

        #region Private Methods
        /// <summary>
        /// Returns null when the item yields nothing, and for any type not listed, including None.
        /// Custom group and device prefer typed text over checked items: a device item with text
        /// entered and two items checked gives one text setting only.
        /// </summary>
        private FilterSetting GetFilterSetting(FilterControlModel item)
        {
            List<string> values = GetCheckedValues(item.Items);
            switch (item.FilterType)
            {
                case FilterSettingType.Site:
                case FilterSettingType.Status:
                case FilterSettingType.EventType:
                case FilterSettingType.Alarm:
                case FilterSettingType.AlarmPriority:
                    // Checked-only types need at least one checked entry; with none, no setting is
                    // produced.
                    if (values.Count > 0)
                    {
                        return new FilterSetting(item.FilterType, values);
                    }
                    break;
                case FilterSettingType.CustomGroup:
                case FilterSettingType.Device:
                    if (item.HasTextFilterData)
                    {
                        return new FilterSetting(item.FilterType, item.TextData);
                    }
                    else if (values.Count > 0)
                    {
                        return new FilterSetting(item.FilterType, values);
                    }
                    break;
            }

            return null;
        }

        /// <summary>
        /// Returns the Id of each checked item as a string, in list order; an empty list gives an
        /// empty result.
        /// </summary>
        private List<string> GetCheckedValues(List<FilterControlItem> list)
        {
            List<string> values = new List<string>();
            foreach (FilterControlItem setting in list)
            {
                if (setting.IsChecked)
                {
                    values.Add(setting.Id.ToString());
                }
            }
            return values;
        }

        protected virtual void OnChangedFilter()
        {
            if (FilterChanged != null)
                FilterChanged(this, new ChangedFilterArgs(CurrentFilterSettings));
        }

        protected virtual void OnResetFilter()
        {
            // Sends null instead of an EventArgs instance, so handlers must not read the argument.
            if (FilterReset != null)
                FilterReset(this, null);
        }
        #endregion Private Methods
    }
}
