/*
 * Presentation model for an alarm-manager page. It creates list, search and live-filter child
 * models, plus a thumbnails model only when the module type is AlarmThumbnails, registers them in
 * a dictionary and subscribes to their events. Live events from Connection are not received until
 * a 3-second Windows Forms timer ticks once. After that, each event is filtered by ADSB type and
 * sent to the list, and also to the thumbnails when it matches the current live filter and has an
 * alarm camera. A detail request from the list opens a new AlarmDetails module, which this page
 * tracks through RelatedAlarmDetailPM until that module raises Disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.EventSystem;
using Teldalia.Client.Shared;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using System.Windows.Forms;
using Teldalia.Client.Shared.Commands;
using Teldalia.Common;


namespace Teldalia.Client.PresentationModel.AlarmManager
{
    public class PmodAlarmGeneral : PmodAlarmPageBase, IClientModulePM
    {
        #region - private EventHandler -
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }
        #endregion

        #region - Public EventHandler-
        public event EventHandler ChangedSelectedAlarm;

        /// <summary>
        /// The event instance, not this model, is passed as sender.
        /// </summary>
        private void OnChangedSelectedAlarm(Teldalia.Common.EventSystem.EventInstance evt)
        {
            if (ChangedSelectedAlarm != null)
                ChangedSelectedAlarm(evt, EventArgs.Empty);
        }

        public event ShowPlayerOption ShowPlayerOption;
        #endregion

        #region - private fields -
        private int _moduleCount;
        private AlarmCommands _alarmCommands = new AlarmCommands();

        #region - Child FormControl Model -
        private PmodAlarmDetail _pmodAlarmDetail;
        private PmodAlarmThumbnails _pmodAlarmThumbnails;
        private PmodAlarmList _pmodAlarmList;
        private PmodAlarmSearch _pmodAlarmSearch;
        private PmodLiveFilters _modelLiveFilters;

        /// <summary>
        /// Null until a live filter is applied, and set back to null by FilterReset.
        /// Connection_EventFired passes whatever value this holds, null included, to
        /// Filter.IsEventFilterMatch.
        /// </summary>
        private IList<FilterSetting> _currentFilter;
        #endregion

        #region - PM For child module Dictionary -
        /// <summary>
        /// Holds a Thumbnails entry only when the module type is AlarmThumbnails, and always holds
        /// AlarmList, LiveFilters and SearchAlarms.
        /// </summary>
        Dictionary<AlarmChildModuleType, IPresentationModel> _dicChildPmods = new Dictionary<AlarmChildModuleType, IPresentationModel>();
        #endregion

        /// <summary>
        /// alarm event delay timer.
        /// </summary>
        Timer _alarmEventDelaytimer = new Timer();

        /// <summary>
        /// Read when a detail module is opened, to decide whether that module should also go full
        /// screen.
        /// </summary>
        bool _isFullScreen = false;
        #endregion

        #region - Constructor -
        public PmodAlarmGeneral(int count, PmodRemoteClient model, ClientModuleType clientType)
            : base(model, clientType)
        {

            // For example, count 2 gives a title ending in " - 2", while a count of 1 or less adds
            // no suffix.
            string strCountDisplay = count > 1 ? " - " + count.ToString() : "";
            this.Title = Global.GetClientModuleTypeDisplayName(clientType) + strCountDisplay;
            this._alarmCommands = new AlarmCommands();

            // initialize
            this.InitControl(model, count);

        }
        #endregion

        #region - Public Property -
        public ICommandsModel CommandsModel
        {
            get { return this._alarmCommands; }
        }

        public string Title { get; private set; }
        public int Count
        {
            get { return _moduleCount; }
        }

        public ClientModuleType ClientModuleType
        {
            get { return base.ClientModuleType; }
        }

        public IClientModulePM RelatedAlarmDetailPM
        {
            get { return this._pmodAlarmDetail; }
            // Moves the Disposed subscription from the old detail model to the new one, so a
            // detail model that is closed can clear this reference. A value that is not a
            // PmodAlarmDetail is stored as null.
            set
            {
                if (this._pmodAlarmDetail != null) this._pmodAlarmDetail.Disposed -= pmodAlarmDetail_Disposed;
                this._pmodAlarmDetail = value as PmodAlarmDetail;
                if (this._pmodAlarmDetail != null) this._pmodAlarmDetail.Disposed += pmodAlarmDetail_Disposed;
            }
        }

        public bool IsFullScreen
        {
            get { return this._isFullScreen; }
            set { this._isFullScreen = value; }
        }


        #endregion

        #region - Initialize -

        /// <summary>
        /// The children must exist before the four setting methods attach handlers to them. The
        /// thumbnails model is created only for AlarmThumbnails, and PmodAlarmThumbnailsSetting
        /// returns early for every other type.
        /// </summary>
        private void InitControl(PmodRemoteClient model, int count)
        {
            this._moduleCount = count;
            
            if (ClientModuleType == ClientModuleType.AlarmThumbnails)
            {
                this._pmodAlarmThumbnails = new PmodAlarmThumbnails(model);
            }
            this._pmodAlarmList = new PmodAlarmList(model, ClientModuleType);
            this._pmodAlarmSearch = new PmodAlarmSearch(model, ClientModuleType);
            this._modelLiveFilters = new PmodLiveFilters(model, ClientModuleType);
            
            if (ClientModuleType == ClientModuleType.AlarmThumbnails)
            {
                this._dicChildPmods.Add(AlarmChildModuleType.Thumbnails, _pmodAlarmThumbnails);
            }

            this._dicChildPmods.Add(AlarmChildModuleType.AlarmList, _pmodAlarmList);
            this._dicChildPmods.Add(AlarmChildModuleType.LiveFilters, _modelLiveFilters);
            this._dicChildPmods.Add(AlarmChildModuleType.SearchAlarms, _pmodAlarmSearch);

            this.PmodAlarmListSetting();
            this.PmodAlarmThumbnailsSetting();
            this.PmodAlarmSearchSetting();
            this.PmodAlarmLiveFilterSetting();


            // set 3-sec timer to prevent alarm event skip at client initialization phase
            this._alarmEventDelaytimer.Interval = 3000;
            this._alarmEventDelaytimer.Tick += new EventHandler(OnTimer);
            // Connection_EventFired is not subscribed here. It is attached only when this timer
            // ticks, about 3000 ms later.
            this._alarmEventDelaytimer.Start();

        }


        // alarm event delay timer
        void OnTimer(object sender, EventArgs e)
        {
            // Subscribes and then stops the timer, so the subscription happens only once. If
            // Dispose runs before the first tick, the timer is stopped and disposed and no
            // subscription is made.
            Connection.EventFired += new EventHandler<EventFiredArgs>(Connection_EventFired);
            this._alarmEventDelaytimer.Stop();
        }


        /// <summary>
        /// 이벤트 수신 받음
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Connection_EventFired(object sender, EventFiredArgs e)
        {
            // Ignores events that have no event log, and events that arrive after Dispose has
            // cleared the dictionary.
            if (e.EventInstance.EventLog == null || this._dicChildPmods == null)
            {
                return;
            }

            // An ADSBAlarmManager page accepts only ADSB events, and every other module type
            // rejects ADSB events.
            if (this.ClientModuleType == ClientModuleType.ADSBAlarmManager)
            {
                if (e.EventInstance.EventType != EventTypeEnum.ADSB) return;
            }
            else
            {
                if (e.EventInstance.EventType == EventTypeEnum.ADSB) return;
            }


            // AlarmManager filter results matching
            if (Filter.IsEventFilterMatch(e.EventInstance, _currentFilter))
            {
                if (e.EventInstance.AlarmCamera != null)
                {
                    if (this.ClientModuleType == ClientModuleType.AlarmThumbnails)
                    {
                        this._pmodAlarmThumbnails.AddNewAlarm(e.EventInstance);
                    }
                }
            }
            this._pmodAlarmList.AddNewAlarm(e.EventInstance);

        }

        #endregion

        #region - Child Setting -

        private void PmodAlarmListSetting()
        {
            this._pmodAlarmList.ShowDetailAlarmEvent += pmodAlarmList_ShowDetailAlarmEvent;
            this._pmodAlarmList.ChangedSelectedAlarms += PmodAlarmGeneral_ChangedSelectedAlarms;

        }

        private void PmodAlarmThumbnailsSetting()
        {
            if (ClientModuleType != ClientModuleType.AlarmThumbnails) return;
            this._pmodAlarmThumbnails.ChangedSelectedThumbnail += PmodAlarmGeneral_ChangedSelectedThumbnail;
        }

        private void PmodAlarmSearchSetting()
        {
            this._pmodAlarmSearch.AlarmSearchRequested += PmodAlarmGeneral_AlarmSearchResult;
        }

        private void PmodAlarmLiveFilterSetting()
        {
            this._modelLiveFilters.FilterChanged += modelLiveFilters_FilterChanged;
            this._modelLiveFilters.FilterReset += modelLiveFilters_FilterReset;
        }
        #endregion

        #region - public methods -
        public IPresentationModel GetPresentationModelForChild(AlarmChildModuleType type)
        {
            if (!this._dicChildPmods.ContainsKey(type)) return null;

            return this._dicChildPmods[type];
        }

        /// <summary>
        /// Expects a "WxH" string with a lowercase x; for example, "4x3" gives 4 and 3. A string
        /// with no x throws IndexOutOfRangeException and non-numeric parts throw FormatException.
        /// The thumbnails model exists only for AlarmThumbnails pages. The size is applied first
        /// and then saved to user settings.
        /// </summary>
        public void SetTileSize(string tileSize)
        {
            string[] tileSizes = tileSize.Split(new char[] { 'x' });
            this._pmodAlarmThumbnails.SetTileSizeChange(Convert.ToInt32(tileSizes[0]), Convert.ToInt32(tileSizes[1]));
            this.DataModel.UserSettings.SetSettingValue(UserSettingNames.AlarmManagerTileSize, tileSize);
        }
        #endregion


        #region - Release Pmod CollectionChanged -
        public override void Dispose()
        {
            // Unsubscribes from Connection first so that no live event reaches the children after
            // their references are set to null. The child models are released but their Dispose is
            // not called here.
            Connection.EventFired -= Connection_EventFired;
            if (this._pmodAlarmDetail != null) this._pmodAlarmDetail.Disposed -= pmodAlarmDetail_Disposed;

            this._pmodAlarmDetail = null;
            this._pmodAlarmThumbnails = null;
            this._pmodAlarmList = null;
            this._pmodAlarmSearch = null;
            this._modelLiveFilters = null;
            this._dicChildPmods = null;
            this._alarmCommands = null;

            this._alarmEventDelaytimer.Stop();
            this._alarmEventDelaytimer.Dispose();
            this._alarmEventDelaytimer = null;

            this._currentFilter = null;
        }
        #endregion

        /// <summary>
        /// When a filter is set, sends an empty filter list to the list and sets _currentFilter to
        /// null. When _currentFilter is already null it does nothing.
        /// </summary>
        private void modelLiveFilters_FilterReset(object sender, EventArgs e)
        {
            if (this._currentFilter != null && this._currentFilter != new List<FilterSetting>())
            {
                this._pmodAlarmList.SetLiveFilter(new List<FilterSetting>());
                this._currentFilter = null;
            }
        }

        private void modelLiveFilters_FilterChanged(object sender, ChangedFilterArgs e)
        {
            // Stores the reference from the event arguments and passes the same list to the list
            // model. Later live events are matched against it.
            this._currentFilter = e.Filters;

            this._pmodAlarmList.SetLiveFilter(this._currentFilter);
        }

        private void pmodAlarmList_ShowDetailAlarmEvent(List<EventInstance> data)
        {
            // Opens a new AlarmDetails module and stores it through the setter, which subscribes
            // to its Disposed event. If the result is not a PmodAlarmDetail, the method returns.
            this.RelatedAlarmDetailPM = this.ClientMainModel.OpenNewClientModule(ClientModuleType.AlarmDetails, data) as PmodAlarmDetail;

            if (this.RelatedAlarmDetailPM == null) return;

            this._pmodAlarmDetail.LoadData(data);
            this._pmodAlarmDetail.SetFilters(this._currentFilter);
            // When this page is full screen and the new detail module is not, focuses the main
            // control and sends FullScreen to the detail module's own commands model.
            if (this.IsFullScreen && !this._pmodAlarmDetail.IsFullScreen)
            {
                this.CommandsModel.ExecuteCommand(this, CommandEnum.FocusMainControl, null);
                this._pmodAlarmDetail.CommandsModel.ExecuteCommand(this, CommandEnum.FullScreen, null);
            }
        }

        /// <summary>
        /// Raises ChangedSelectedAlarm only for alarm events that have both an event log and an
        /// AlarmCamera.
        /// </summary>
        void PmodAlarmGeneral_ChangedSelectedAlarms(object sender, EventFiredArgs e)
        {
            EventInstance evt = e.EventInstance;
            if (evt == null || evt.EventLog == null) return;
            if (!evt.IsAlarmEvent) return;
            if (evt.AlarmCamera != null)
            {
                this.OnChangedSelectedAlarm(evt);
            }
        }

        void PmodAlarmGeneral_ChangedSelectedThumbnail(object sender, EventFiredArgs e)
        {
            // Moves the list's focus to the alarm picked in the thumbnails.
            this._pmodAlarmList.ListFocusChange(e.EventInstance);
        }

        void PmodAlarmGeneral_AlarmSearchResult(EventSearchCriteria Criteria)
        {
            this._pmodAlarmList.ShowSearchResults(Criteria);
        }

        private void PmodAlarmGeneral_ShowOption(bool enable)
        {
            if (ShowPlayerOption != null) ShowPlayerOption(enable);
        }

        void pmodAlarmDetail_Disposed(object sender, EventArgs e)
        {
            // Goes through the setter, which removes this handler from the detail model that is
            // being disposed.
            this.RelatedAlarmDetailPM = null;
        }
    }


}
