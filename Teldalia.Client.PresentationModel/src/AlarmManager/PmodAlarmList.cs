using System;
using System.Collections.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;

namespace Teldalia.Client.PresentationModel.AlarmManager
{
    /// <summary>
    /// Model of the alarm list page of an alarm screen. New alarms that pass the live filter go to
    /// the view as EventFired; focusing an alarm selects it (ChangedSelectedAlarms); the detail
    /// screen's save and report buttons and a search of the search page are passed to the view.
    /// Each raise is skipped when nobody is subscribed.
    /// </summary>
    public class PmodAlarmList : PmodAlarmPageBase
    {
        #region Fields

        private IList<FilterSetting> liveFilter = new List<FilterSetting>();

        #endregion

        #region Events

        public event EventHandler<EventFiredArgs> EventFired;

        public event EventHandler<EventFiredArgs> ChangedSelectedAlarms;

        /// <summary>
        /// The sender is the list of the selected alarms.
        /// </summary>
        public event EventHandler ChangedMultiSelectedAlarms;

        public event ShowDetailAlarmHandler ShowDetailAlarmEvent;

        public event ShowSearchResultHandler ShowSearchResult;

        public event AlarmDetailsfilterEvent LiveFilterChanged;

        public event EventHandler AlarmDetailSave;

        public event EventHandler Report;

        #endregion

        #region Constructor

        public PmodAlarmList(PmodRemoteClient model, ClientModuleType clientType)
            : base(model, clientType)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// An alarm that fails the live filter is not shown; an empty filter lets every alarm in.
        /// </summary>
        public void AddNewAlarm(EventInstance eventInstance)
        {
            if (!Filter.IsEventFilterMatch(eventInstance, this.liveFilter))
                return;

            if (EventFired != null)
                EventFired(this, new EventFiredArgs(eventInstance));
        }

        public void SetLiveFilter(IList<FilterSetting> filters)
        {
            this.liveFilter = filters ?? new List<FilterSetting>();

            if (LiveFilterChanged != null)
                LiveFilterChanged(this.liveFilter);
        }

        public void ListFocusChange(EventInstance eventInstance)
        {
            if (ChangedSelectedAlarms != null)
                ChangedSelectedAlarms(this, new EventFiredArgs(eventInstance));
        }

        public void ShowSearchResults(EventSearchCriteria criteria)
        {
            if (ShowSearchResult != null)
                ShowSearchResult(criteria);
        }

        public void SetAlarmDetailSave()
        {
            if (AlarmDetailSave != null)
                AlarmDetailSave(this, EventArgs.Empty);
        }

        public void SetReport()
        {
            if (Report != null)
                Report(this, EventArgs.Empty);
        }

        #endregion

        #region Public/Interface overrides

        public override void Dispose()
        {
        }

        #endregion
    }
}
