/*
 * Presentation model for one alarm-details module. It takes a list of alarm event instances, makes
 * the first one the current selection, and sets up four child models (check, live, detail list and
 * advanced information) that it keeps in a dictionary keyed by child type. When the detail list
 * reports a new selection, the handler works out the device, pushes the device and the event to
 * the live, advanced-information and check children, and then sets SelectedEventData, which raises
 * SelectedEventDataChanged. The constructor runs InitControl before LoadData because LoadData's
 * child setup reads the dictionary entries that InitControl adds. Save and report commands arrive
 * through the AlarmCommands model and are forwarded to the detail list.
 */
using System;
using System.Collections.Generic;

using Teldalia.Common.EventSystem;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.Commands;


namespace Teldalia.Client.PresentationModel.AlarmManager
{
    public class PmodAlarmDetail : PmodAlarmPageBase, IClientModulePM
    {
		#region Public Event

		/// <summary>
		/// Raised only when SelectedEventData is given a value that differs from the current one,
		/// because the setter returns early on an equal value.
		/// </summary>
		public event EventHandler SelectedEventDataChanged;
		private void OnSelectedEventDataChanged()
		{
			if (this.SelectedEventDataChanged == null) return;
			this.SelectedEventDataChanged(this, EventArgs.Empty);
		}
		// Load once
		public event EventHandler LoadDataEvent;
		/// <summary>
		/// Raised by LoadData after all four children are set up. Later LoadData calls do nothing,
		/// so this is raised only for the first one.
		/// </summary>
		protected void OnLoadDataEvent()
		{
			if (this.LoadDataEvent != null)
			{
				this.LoadDataEvent(this, EventArgs.Empty);
			}
		}

		// Object is disposed
		public event EventHandler Disposed;
		/// <summary>
		/// Raised as the last step of Dispose. PmodAlarmGeneral handles it to drop its reference to
		/// this detail model.
		/// </summary>
		private void OnDisposed()
		{
			if (this.Disposed == null)
				return;

			this.Disposed(this, EventArgs.Empty);
		}

		public event EventHandler EventInstanceFromAlarmManager;
		/// <summary>
		/// The event instance, not this model, is passed as sender, so handlers must cast sender to
		/// EventInstance.
		/// </summary>
		private void OnEventInstanceFromAlarmManager(EventInstance eventInstance)
		{
			if (this.EventInstanceFromAlarmManager != null)
			{
				this.EventInstanceFromAlarmManager(eventInstance, EventArgs.Empty);
			}
		}

		#endregion


        #region Private Fields

        /// <summary>
        /// Set by InitControl from the constructor's count and exposed read-only through Count.
        /// </summary>
        private int moduleCount;
		private AlarmCommands alarmCommands = new AlarmCommands();

		#region - Child FormControl Model -
		PmodAlarmCheck pmodAlarmCheck;
		PmodAlarmLive pmodAlarmLive;
		PmodAlarmList pmodAlarmList;
		PmodAdvancedInformations pmodAdvancedInformations;

        private IList<FilterSetting> currentFilter = new List<FilterSetting>();
		#endregion

		#region - PM For child module Dictionary -
		/// <summary>
		/// InitControl adds exactly four entries. Every lookup below uses the indexer and casts to
		/// the concrete child type, so asking for a key that is not stored throws
		/// KeyNotFoundException. Dispose sets this to null, and the null checks in the setting
		/// methods test for that.
		/// </summary>
		Dictionary<AlarmChildModuleType, IPresentationModel> dicChildPmods = new Dictionary<AlarmChildModuleType, IPresentationModel>();
		#endregion

		/// <summary>
		/// 선택된 알람 커넥션
		/// </summary>
		List<EventInstance> recordDataByDetail;
		Device selectedDevice;
		EventInstance selectedEventData;
		private bool isFullScreen;

		#endregion

		/// <summary>
		/// count is the number of open detail modules; alarmData must hold at least one element,
		/// because LoadData reads alarmData[0] and its device.
		/// </summary>
		public PmodAlarmDetail(int count, PmodRemoteClient model,
			List<EventInstance> alarmData)
			: base(model)
        {
			// For example, count 3 gives a title ending in " - 3", while a count of 1 or less adds
			// no suffix.
			string strCountDisplay = count > 1 ? " - " + count.ToString() : "";
			this.Title = Global.GetClientModuleTypeDisplayName(ClientModuleType.AlarmDetails) + strCountDisplay;
			this.alarmCommands = new AlarmCommands();
			// initialize
			this.InitControl(model, count);
			this.LoadData(alarmData);
		}

		public ICommandsModel CommandsModel
		{
			get { return this.alarmCommands; }
		}

		public string Title { get; private set; }
		public int Count
		{
			get { return moduleCount; }
		}

		public List<EventInstance> RecordDataByDetail
		{
			get { return recordDataByDetail; }
			set { }
		}

        public Device SelectedDevice
        {
            get
            {
                // Falls back to the event-log device of the first record when no device is set.
                // This throws if recordDataByDetail is null or empty, for example after Dispose.
                if (this.selectedDevice == null)
                {
                    this.selectedDevice = recordDataByDetail[0].EventLog.Device;
                }
                return this.selectedDevice;
            }
            set
            {
                this.selectedDevice = value;
            }
        }

		public EventInstance SelectedEventData
		{
			get { return this.selectedEventData; }
			set
			{
				// Assigning the current value again does not raise SelectedEventDataChanged.
				if (this.selectedEventData == value) return;

				this.selectedEventData = value;
				this.OnSelectedEventDataChanged();

			}
		}

        public List<EventInstance> SelectedMultiEventData {get;set;}


		public bool IsFullScreen
		{
			get { return this.isFullScreen; }
			set { this.isFullScreen = value; }
		}
		#region - Initialize -

		/// <summary>
		/// The dictionary holds separate child instances from the four fields. Settings, selection
		/// updates and new alarms all go to the dictionary instances.
		/// </summary>
		private void InitControl(PmodRemoteClient model, int count)
		{
			this.moduleCount = count;
			this.pmodAlarmCheck = new PmodAlarmCheck(model);
			this.pmodAlarmLive = new PmodAlarmLive(model);
			this.pmodAlarmList = new PmodAlarmList(model, ClientModuleType.AlarmDetails);
			this.pmodAdvancedInformations = new PmodAdvancedInformations(model);
			this.dicChildPmods.Add(AlarmChildModuleType.AlarmCheck, new PmodAlarmCheck(this.ClientMainModel));
			this.dicChildPmods.Add(AlarmChildModuleType.AlarmLive, new PmodAlarmLive(this.ClientMainModel));
			this.dicChildPmods.Add(AlarmChildModuleType.AlarmDetailList, new PmodAlarmList(this.RemoteClientMainModel, ClientModuleType.AlarmDetails));
			this.dicChildPmods.Add(AlarmChildModuleType.AdvancedInformation, new PmodAdvancedInformations(this.ClientMainModel));

            // This subscription routes AlarmSave and AlarmReport commands run on CommandsModel to
            // CommandsModel_CommandExecuted.
            this.CommandsModel.CommandExecuted += new Client.Shared.EventHandlers.CommandEventHandler(CommandsModel_CommandExecuted);
		}
		#endregion

        /// <summary>
        /// Handles single selection from the detail list and prefers the AlarmCamera device over
        /// the event-log device. selectedDevice is assigned first so that SelectedDevice returns it
        /// instead of using the first-record fallback. SelectedEventData is set last, so
        /// SelectedEventDataChanged is raised only after the children are updated.
        /// </summary>
        private void PmodAlarmDetail_ChangedSelectedAlarms(object sender, EventFiredArgs e)
        {
            if (e == null || e.EventInstance == null) return;

            EventInstance data = e.EventInstance;
            if (data.AlarmCamera != null)
            {
                this.selectedDevice = data.AlarmCamera.Device;
            }
            else
            {
                this.selectedDevice = data.EventLog.Device;
            }

            ((PmodAlarmLive)this.dicChildPmods[AlarmChildModuleType.AlarmLive]).LiveCamera(this.SelectedDevice);
            ((PmodAdvancedInformations)this.dicChildPmods[AlarmChildModuleType.AdvancedInformation]).SelectedDevice = this.SelectedDevice;
            ((PmodAdvancedInformations)this.dicChildPmods[AlarmChildModuleType.AdvancedInformation]).SelectedEventInstance = data;
            ((PmodAlarmCheck)this.dicChildPmods[AlarmChildModuleType.AlarmCheck]).SelectedAlarm(data);

            this.SelectedEventData = data;
        }

        /// <summary>
        /// The detail list sends the selected items as sender. If sender is not a
        /// List&lt;EventInstance&gt;, the cast gives null and that null is passed to
        /// MultiSelectedAlarm.
        /// </summary>
        private void PmodAlarmDetail_ChangedMultiSelectedAlarms(object sender, EventArgs e)
        {
            ((PmodAlarmCheck)this.dicChildPmods[AlarmChildModuleType.AlarmCheck]).MultiSelectedAlarm(sender as List<EventInstance>);
        }

		#region - Child Setting -

		/// <summary>
		/// Removing each handler before adding it keeps it attached exactly once, even if this
		/// method runs more than once.
		/// </summary>
		private void PmodAlarmListSetting()
		{
            ((PmodAlarmList)this.dicChildPmods[AlarmChildModuleType.AlarmDetailList]).ChangedSelectedAlarms -= PmodAlarmDetail_ChangedSelectedAlarms;
            ((PmodAlarmList)this.dicChildPmods[AlarmChildModuleType.AlarmDetailList]).ChangedSelectedAlarms += PmodAlarmDetail_ChangedSelectedAlarms;

            ((PmodAlarmList)this.dicChildPmods[AlarmChildModuleType.AlarmDetailList]).ChangedMultiSelectedAlarms -= new EventHandler(PmodAlarmDetail_ChangedMultiSelectedAlarms);
            ((PmodAlarmList)this.dicChildPmods[AlarmChildModuleType.AlarmDetailList]).ChangedMultiSelectedAlarms += new EventHandler(PmodAlarmDetail_ChangedMultiSelectedAlarms);
		}

		private void PmodAdvancedInformationsSetting()
		{
			if (this.dicChildPmods == null) return;
			((PmodAdvancedInformations)this.dicChildPmods[AlarmChildModuleType.AdvancedInformation]).SelectedDevice = this.SelectedDevice;
		}

		private void PmodAlarmLiveSetting()
		{
			if (this.dicChildPmods == null) return;
			((PmodAlarmLive)this.dicChildPmods[AlarmChildModuleType.AlarmLive]).LiveCamera(this.SelectedDevice);

		}

		/// <summary>
		/// Selects the first record, which matches the SelectedEventData that LoadData sets up
		/// first.
		/// </summary>
		private void PmodAlarmCheckSetting()
		{
			if (this.dicChildPmods == null) return;
			((PmodAlarmCheck)this.dicChildPmods[AlarmChildModuleType.AlarmCheck]).SelectedAlarm(this.recordDataByDetail[0]);
		}

		private void SetAlarmSave()
		{
			if (this.dicChildPmods == null) return;
			((PmodAlarmList)this.dicChildPmods[AlarmChildModuleType.AlarmDetailList]).SetAlarmDetailSave();
		}

		private void SetReport()
		{
			if (this.dicChildPmods == null) return;
			((PmodAlarmList)this.dicChildPmods[AlarmChildModuleType.AlarmDetailList]).SetReport();
		}

		#endregion

		/// <summary>
		/// Does its work only while recordDataByDetail is null, so later calls are ignored even if
		/// they pass different data. alarmData must be a non-empty list: an empty one throws
		/// ArgumentOutOfRangeException at alarmData[0]. The device and selection are set before the
		/// children are set up because those methods read SelectedDevice and recordDataByDetail.
		/// </summary>
		public void LoadData(List<EventInstance> alarmData)
		{
			if (this.recordDataByDetail == null)
			{
				this.recordDataByDetail = alarmData;
				// Like the selection handler, this prefers the AlarmCamera device and falls back to the event-log device.
				this.selectedDevice = alarmData[0].AlarmCamera != null ? alarmData[0].AlarmCamera.Device : alarmData[0].EventLog.Device;
				this.SelectedEventData = alarmData[0];

				#region - Init Child -

				this.PmodAlarmListSetting();
				
				this.PmodAdvancedInformationsSetting();
				
				this.PmodAlarmLiveSetting();
				
				this.PmodAlarmCheckSetting();
				
				#endregion

				// Listeners run after the children are set up, and before this module becomes the
				// active module.
				this.OnLoadDataEvent();

                this.ClientMainModel.ChangeActiveModule(this);
			}
		}

		public IPresentationModel GetPresentationModelForChild(AlarmChildModuleType type)
		{
			// Returns null instead of throwing for a type this model did not register, such as
			// Thumbnails.
			if (!this.dicChildPmods.ContainsKey(type)) return null;

			return this.dicChildPmods[type];
		}

		public void SetSearch()
		{
			if (this.dicChildPmods == null) return;
			((PmodAlarmCheck)this.dicChildPmods[AlarmChildModuleType.AlarmCheck]).SetSearch();
		}


        public void SetFilters(IList<FilterSetting> filters)
        {
            // The filters are stored as given and may be null, because PmodAlarmGeneral passes its
            // own current filter, which FilterReset sets to null. There is no check on the
            // dictionary here, so calling this after Dispose throws.
            currentFilter = filters;
            ((PmodAlarmList)this.dicChildPmods[AlarmChildModuleType.AlarmDetailList]).SetLiveFilter(filters);

        }


		/// <summary>
		/// If the selected alarm's status ID is 1 and the user has System_EditAlarms, the method
		/// sets its AlarmCheck to the AlarmStatus entity with ID 2, records the current user ID,
		/// and saves it through DataModel.UpdateEntity. Without that permission it returns early
		/// and does not raise EventInstanceFromAlarmManager. AlarmCheck must be non-null.
		/// </summary>
		public void SetEventInstanceFromAlarmManager(EventInstance eventInstance)
		{
			this.SelectedEventData = eventInstance;

            if (this.SelectedEventData.AlarmCheck.AlarmStatusID == 1)
            {
                if (!Connection.User.HasSystemPermission(PermissionsEnum.System_EditAlarms)) return;
                AlarmStatus newAlarmStatus = ((IDataStore)Connection.Data).FindEntityByID<AlarmStatus>(2);
                if (newAlarmStatus != null)
                {
                    this.SelectedEventData.AlarmCheck.AlarmStatus = newAlarmStatus;
                    this.SelectedEventData.AlarmCheck.UserID = Connection.User.UserID;
                    this.DataModel.UpdateEntity(this.SelectedEventData.AlarmCheck);
                }
            }
			this.OnEventInstanceFromAlarmManager(this.SelectedEventData);
		}

		/// <summary>
		/// Releases references and then raises Disposed. After this, SelectedDevice and the methods
		/// that use the children throw if called.
		/// </summary>
		public override void Dispose()
		{
			this.pmodAlarmCheck = null;
			this.pmodAlarmLive = null;
			this.pmodAlarmList = null;
			this.pmodAdvancedInformations = null;
			this.dicChildPmods = null;

			this.recordDataByDetail = null;
			this.selectedDevice = null;
			this.selectedEventData = null;

			this.dicChildPmods = null;
			this.OnDisposed();
		}

		#region - Command Resived -

        void CommandsModel_CommandExecuted(object sender, Client.Shared.EventHandlers.CommandEventArgs e)
        {
            // Only AlarmSave and AlarmReport are handled; all other commands are ignored.
            switch (e.Command)
            {
				case CommandEnum.AlarmSave:
					this.SetAlarmSave();
					break;
				case CommandEnum.AlarmReport:
					this.SetReport();
					break;
            }
        }
		#endregion


		/// <summary>
		/// 이벤트 수신 받음
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void Connection_EventFired(object sender, EventFiredArgs e)
		{
			// Ignores events that have no event log, events that arrive after Dispose, and events
			// that arrive before a selection exists.
			if (e.EventInstance.EventLog == null || this.dicChildPmods == null) return;
			if (this.selectedEventData == null) return;

            // An event is added to the detail list only when its AlarmCameraSiteID matches the
            // current selection and it has an AlarmCamera. The addition is made while holding a
            // lock on the dictionary object.
            if (this.selectedEventData.AlarmCameraSiteID == e.EventInstance.AlarmCameraSiteID)
                if (e.EventInstance.AlarmCamera != null)
			lock (this.dicChildPmods)
			{
				((PmodAlarmList)this.dicChildPmods[AlarmChildModuleType.AlarmDetailList]).AddNewAlarm(e.EventInstance);
			}
		}
    }
}
