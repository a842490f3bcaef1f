/*
 * Keeps an editable copy of one camera device's recording setup so a configuration page can change
 * it and then commit it or throw it away. The setup is the device's recording schedules, alarms,
 * action items, events and event actions. Load and ReloadData clone each entity list from the
 * shared data model. Selecting a schedule through CurrentRecordingSchedule fills the per-schedule
 * trigger and alarm-action lists the page binds to. UpdateRecordingSchedule and the Add/Remove
 * methods turn each UI toggle into added or removed Event, ActionItem and EventAction clones, and
 * ListChanged handlers on the clone lists raise HasChanges. SaveChangesCore writes everything in
 * one transaction, CancelChanges reloads, and CopyRecordingSchedulesTo applies the selected
 * camera's schedules to other cameras before saving on a thread-pool thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using License = Teldalia.Common.Entities.License;
using Teldalia.Common.VideoSystem.Events;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms.ReportMessage;
using System.Threading;
using Teldalia.Client.PresentationModel.Properties;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.Interfaces;
using Teldalia.Client.Shared.Forms;

namespace Teldalia.Client.PresentationModel.ConfigManager
{
    /// <summary>
    /// Presentation model behind the recording tab. Every edit lands on cloned entities held in the
    /// SortedBindingList fields below, never on the data model's own objects, until SaveChangesCore
    /// commits them. Its members fall into the IEditableItem and IMacroActionContainer regions.
    /// </summary>
    public class PmodRecording : PmodPageBase, IEditableItem, IMacroActionContainer
    {

        #region Event

        public event EventHandler CopyRecordingSuccessed;
        /// <summary>
        /// Each On... raiser in this region returns early when nothing is subscribed and otherwise
        /// raises its event with this instance as sender and empty arguments.
        /// </summary>
        private void OnCopyRecordingSuccessed()
        {
            if (CopyRecordingSuccessed == null)
                return;
            CopyRecordingSuccessed(this, EventArgs.Empty);
        }

        public event EventHandler SaveChangesStarted;
        private void OnSaveChangesStarted()
        {
            if (SaveChangesStarted == null)
                return;
            this.SaveChangesStarted(this, EventArgs.Empty);
        }

        public event EventHandler SaveChangesFinished;
        private void OnSaveChangesFinished()
        {
            if (SaveChangesFinished == null)
                return;
            this.SaveChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler CancelChangesFinished;
        private void OnCancelChangesFinished()
        {
            if (CancelChangesFinished == null)
                return;
            this.CancelChangesFinished(this, EventArgs.Empty);
        }

        public event EventHandler RecordingScheduleViewChanged;
        /// <summary>
        /// Stays silent until a device has been selected. Load calls ReloadData before
        /// SelectedDevice is assigned, so view rebuilds during the first load never reach
        /// subscribers.
        /// </summary>
        private void OnRecordingScheduleViewChanged()
        {
            if (!IsInitialized)
                return;
            if (RecordingScheduleViewChanged == null)
                return;
            this.RecordingScheduleViewChanged(this, EventArgs.Empty);
        }

        public event EventHandler NewAlarmAdded;
        private void OnNewAlarmAdded()
        {
            if (this.NewAlarmAdded == null)
                return;
            this.NewAlarmAdded(this, EventArgs.Empty);
        }

        public event EventHandler RecordingAlarmActionsUpdated;
        private void OnRecordingAlarmActionsUpdated()
        {
            if (this.RecordingAlarmActionsUpdated == null)
                return;
            this.RecordingAlarmActionsUpdated(this, EventArgs.Empty);
        }

        public event EventHandler RecordingScheduleSelectChanged;
        private void OnRecordingScheduleSelectChanged()
        {
            if (RecordingScheduleSelectChanged == null)
                return;
            RecordingScheduleSelectChanged(this, EventArgs.Empty);
        }

        public event EventHandler RecordingScheduleUpdated;
        private void OnRecordingScheduleUpdated()
        {
            if (RecordingScheduleUpdated == null)
                return;
            RecordingScheduleUpdated(this, EventArgs.Empty);
        }
        #endregion
        /// <summary>
        /// Every cloned list gets DataModel as its DataStore. The constructor also collects the
        /// event types flagged IsNonVCACameraEvent into motionEventTypes; the VA applicability
        /// check, HasVAInput and the per-schedule VA list all iterate that fixed set.
        /// </summary>
        public PmodRecording(PmodConfigManager model)
            : base(model)
        {
            clonedRecordingSchedules.DataStore = DataModel;
            clonedAlarms.DataStore = DataModel;
            clonedEvents.DataStore = DataModel;
            clonedEventActions.DataStore = DataModel;
            clonedActionItems.DataStore = DataModel;

            foreach (EventType eventType in DataModel.GetEntityList<EventType>())
            {
                if (eventType.IsNonVCACameraEvent)
                {
                    motionEventTypes.Add(eventType);
                }
            }

            motionEventsForCurrentRecordingSchedule.DataStore = DataModel;
            motionTriggersForCurrentRecordingSchedule.DataStore = DataModel;
            sensorTriggersForCurrentRecordingSchedule.DataStore = DataModel;
            otherCameraTriggersForCurrentRecordingSchedule.DataStore = DataModel;
        }

        #region Entity Properties and Related Property

        /// <summary>
        /// Holds the subset of clonedRecordingSchedules that belongs to the selected camera. It
        /// holds the same instances, so an edit made through either list shows in both.
        /// </summary>
        private SortedBindingList<RecordingSchedule> relatedRecordingSchedules = new SortedBindingList<RecordingSchedule>();
        /// <summary>
        /// Holds clones of every recording schedule in the data model, for all cameras. Copying
        /// needs this, because it adds or rewrites schedules on other cameras in the same save.
        /// </summary>
        private SortedBindingList<RecordingSchedule> clonedRecordingSchedules = new SortedBindingList<RecordingSchedule>();
        private SortedBindingList<ActionItem> clonedActionItems = new SortedBindingList<ActionItem>();
        private SortedBindingList<Alarm> clonedAlarms = new SortedBindingList<Alarm>();
        private SortedBindingList<Event> clonedEvents = new SortedBindingList<Event>();
        private SortedBindingList<EventAction> clonedEventActions = new SortedBindingList<EventAction>();

        //// related recording schedule view
        private SortedBindingList<RecordingSchedule> recordingScheduleView = new SortedBindingList<RecordingSchedule>();

        /// <summary>
        /// Casts the base SelectedEntity. Assigning anything but a Device there makes this getter
        /// throw InvalidCastException.
        /// </summary>
        public Device SelectedDevice
        {
            get { return (Device)SelectedEntity; }
            set { SelectedEntity = value; }
        }

        private Camera selectedCamera = null;
        /// <summary>
        /// Lazily cloned from the device's camera and then cached. Max-record-days and recompress
        /// edits go to this clone, and SaveChangesCore writes it back with UpdateEntity. ReloadData
        /// replaces the cached clone whenever a device is loaded.
        /// </summary>
        public Camera SelectedCamera
        {
            get
            {
                if (SelectedDevice == null)
                    return null;

                if (this.selectedCamera == null)
                    this.selectedCamera = this.SelectedDevice.Camera.Clone();

                return this.selectedCamera;
            }
        }

        /// <summary>
        /// Recomputed on every read from the current schedule's TriggerAlarm action item. It
        /// returns null when no schedule is selected or the schedule has no alarm.
        /// </summary>
        public Alarm SelectedAlarm
        {
            get
            {
                if (this.currentRecordingSchedule != null)
                    return GetAssociateAlarmForRecordingSchedule(this.currentRecordingSchedule);
                return null;
            }
        }

        private RecordingSchedule currentRecordingSchedule = null;
        public RecordingSchedule CurrentRecordingSchedule
        {
            get
            {
                return this.currentRecordingSchedule;
            }
            // The value must not be null, because SetCurrentRecordingSchedule reads its ID and
            // camera. The handler is detached from the old schedule first so its later property
            // changes no longer mark this page as changed.
            set
            {
                if (this.currentRecordingSchedule != value)
                {
                    if (this.currentRecordingSchedule != null)
                        this.currentRecordingSchedule.PropertyChanged -= new PropertyChangedEventHandler(currentRecordingSchedule_PropertyChanged);

                    // Rebuilds the trigger, VA and alarm-action lists before the select event is
                    // raised, so handlers of RecordingScheduleSelectChanged see the new schedule's
                    // data.
                    SetCurrentRecordingSchedule(value);
                    this.OnRecordingScheduleSelectChanged();

                    // From here on, any property change on the selected schedule sets HasChanges
                    // and raises RecordingScheduleUpdated through
                    // currentRecordingSchedule_PropertyChanged.
                    if (this.currentRecordingSchedule != null)
                        this.currentRecordingSchedule.PropertyChanged += new PropertyChangedEventHandler(currentRecordingSchedule_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Distinct devices owning a SensorAck event on the current schedule. The list instance is
        /// refilled in place by GetSensorTriggers and edited by AddSensorEvents and
        /// RemoveEventActionsForSensorRecording.
        /// </summary>
        private SortedBindingList<Device> sensorTriggersForCurrentRecordingSchedule = new SortedBindingList<Device>();
        /// <summary>
        /// Distinct devices owning an OtherCameraRecordingStart event on the current schedule,
        /// maintained like the sensor list.
        /// </summary>
        private SortedBindingList<Device> otherCameraTriggersForCurrentRecordingSchedule = new SortedBindingList<Device>();
        /// <summary>
        /// Distinct event types flagged IsNonVCACameraEvent among the current schedule's event
        /// actions. SetCurrentRecordingSchedule uses it to decide which VA types start checked.
        /// </summary>
        private SortedBindingList<EventType> motionTriggersForCurrentRecordingSchedule = new SortedBindingList<EventType>();
        /// <summary>
        /// Child action items of the current schedule's alarm, sorted by Sequence. Alarm creation,
        /// alarm removal and the alarm-action methods keep it in step with clonedActionItems.
        /// </summary>
        private SortedBindingList<ActionItem> actionItemsForCurrentRecordingSchedule = new SortedBindingList<ActionItem>();
        /// <summary>
        /// VA event types applicable to the current camera. Each type's IsAllowAlarm flag acts as
        /// its checkbox, and that flag lives on the shared EventType objects, so it is rewritten
        /// each time a schedule is selected.
        /// </summary>
        private SortedBindingList<EventType> motionEventsForCurrentRecordingSchedule = new SortedBindingList<EventType>();
        private SortedBindingList<EventType> motionEventTypes = new SortedBindingList<EventType>();
        /// <summary>
        /// Returns the live list, not a copy. ChangeAlarmActionSequence reorders it in place.
        /// </summary>
        public SortedBindingList<ActionItem> SelectedAlarmActions
        {
            get
            {
                return this.actionItemsForCurrentRecordingSchedule;
            }
        }

        public bool IsInitialized
        {
            get
            {
                if (SelectedDevice == null)
                    return false;
                return true;
            }
        }
        #endregion


        #region IEditableItem Members

        private bool hasChanges = false;
        /// <summary>
        /// The setter raises PropertyChanged only when the value actually changes, so repeated
        /// edits notify once.
        /// </summary>
        protected bool HasChanges
        {
            get
            {
                return this.hasChanges;
            }
            set
            {
                if (this.hasChanges == value)
                    return;
                this.hasChanges = value;
                OnPropertyChanged("HasChanges");
            }
        }

        public bool IsUnsavedChanges
        {
            get { return HasChanges; }
        }
        #endregion
        #region Related Data Source
        public SortedBindingList<AlarmPriority> AlarmPriorities
        {
            get { return this.DataModel.AlarmPriorities; }
        }

        public SortedBindingList<AlarmCategory> AlarmCategories
        {
            get { return this.DataModel.AlarmCategories; }
        }

        public SortedBindingList<RecordingSchedule> RelatedRecordingSchedules
        {
            get { return relatedRecordingSchedules; }
        }

        public SortedBindingList<RecordingSchedule> RecordingScheduleView
        {
            get { return recordingScheduleView; }
        }

        public SortedBindingList<Device> SensorTriggers
        {
            get { return this.sensorTriggersForCurrentRecordingSchedule; }
        }

        public SortedBindingList<Device> OtherCameraTriggers
        {
            get { return this.otherCameraTriggersForCurrentRecordingSchedule; }
        }

        List<RecordingCopyReportItem> resultMessages = new List<RecordingCopyReportItem>();
        public List<RecordingCopyReportItem> ResultMessages
        {
            get { return this.resultMessages; }
        }
        #endregion
        #region Editable Related Property
        /// <summary>
        /// These bounds are constants for the editor. Nothing in this class clamps schedule values
        /// to them. The defaults set in AddNewRecordingScheduleCore (pre-record 0, post-record 10,
        /// frame rate 10) fall inside them.
        /// </summary>
        public int MinimumPreRecord { get { return 0; } }
        public int MaximumPreRecord { get { return 120; } }
        public int MinimumPostRecord { get { return 5; } }
        public int MaximumPostRecord { get { return 120; } }
        public int MinimumIPS { get { return 1; } }
        public int MaximumIPS { get { return 30; } }
        /// <summary>
        /// A stored value of zero or below reads back as 30. For example, Unlimited mode stores -1,
        /// yet the editor shows 30.
        /// </summary>
        public int MaximumRecordDays
        {
            get
            {
                if (SelectedCamera.MaximumRecordDays <= 0)
                    return 30;
                return this.SelectedCamera.MaximumRecordDays;
            }
            // Writes to the cached camera clone only; the data model sees the value after
            // SaveChangesCore.
            set
            {
                this.SelectedCamera.MaximumRecordDays = value;
                this.OnPropertyChanged("MaximumRecordDays");
            }
        }

        public bool UseRecompress
        {
            get { return SelectedCamera.UseRecompress; }
            set
            {
                SelectedCamera.UseRecompress = value;
                OnPropertyChanged("UseRecompress");
            }
        }

        /// <summary>
        /// Set from the device's camera in ReloadData: IsRecordDayOverride gives Override, else a
        /// negative MaximumRecordDays gives Unlimited, else Inherited. For example, 0 with no
        /// override is Inherited.
        /// </summary>
        private MaxRecordingMode recordingMode;

        /// <summary>
        /// The three mode properties behave like radio buttons. Setting one to false does nothing;
        /// setting it to true switches the mode through ChangeMaxRecordDays.
        /// </summary>
        public bool IsRecordDaysUnlimited
        {
            get { return recordingMode == MaxRecordingMode.Unlimited; }
            set
            {
                if (!value)
                    return;
                ChangeMaxRecordDays(MaxRecordingMode.Unlimited);
            }
        }

        public bool IsRecordDaysSet
        {
            get { return recordingMode == MaxRecordingMode.Override; }
            set
            {
                if (!value)
                    return;
                ChangeMaxRecordDays(MaxRecordingMode.Override);
            }
        }

        public bool IsRecordDaysInherited
        {
            get { return recordingMode == MaxRecordingMode.Inherited; }
            set
            {
                if (!value)
                    return;
                ChangeMaxRecordDays(MaxRecordingMode.Inherited);
            }
        }


        /// <summary>
        /// Needs a selected schedule, because it reads currentRecordingSchedule directly. It is
        /// true when motion input is on but the camera's VA detection is disabled.
        /// </summary>
        public bool IsMotionWarning
        {
            get
            {
                return this.currentRecordingSchedule.HasMotionInput && this.SelectedCamera.VADetectType == VADetectType.Disable;
            }
        }

        /// <summary>
        /// True when sensor input is enabled but no sensor device has been attached to the current
        /// schedule.
        /// </summary>
        public bool IsSensorWarding
        {
            get
            {
                return this.currentRecordingSchedule.HasSensorInput && this.sensorTriggersForCurrentRecordingSchedule.Count == 0;
            }
        }

        /// <summary>
        /// True when other-camera input is enabled but the current schedule lists no triggering
        /// camera.
        /// </summary>
        public bool IsOtherCameraWarning
        {
            get
            {
                return this.currentRecordingSchedule.HasOtherCameraInput && this.otherCameraTriggersForCurrentRecordingSchedule.Count == 0;
            }
        }
        #endregion
        #region IMacroActionContainer Members

        /// <summary>
        /// Exposes every cloned action item across all schedules and alarms, not only the current
        /// schedule's.
        /// </summary>
        public SortedBindingList<ActionItem> ActionItems
        {
            get { return this.clonedActionItems; }
        }

        public SortedBindingList<ActionType> ActionTypes
        {
            get { return this.DataModel.ActionTypes; }
        }

        public SortedBindingList<ActionGroup> ActionGroups
        {
            get { return this.DataModel.ActionGroups; }
        }

        public SortedBindingList<EventType> VAEventTypes
        {
            get { return this.motionEventsForCurrentRecordingSchedule; }
        }

        #endregion
        private void MakeClonedRecordingSchedules()
        {
            MakeGenericClonedEntityList<RecordingSchedule>(clonedRecordingSchedules);
        }

        /// <summary>
        /// List-change events are off while the list is rebuilt, so bound controls get no per-item
        /// notifications. The camera's schedules are found by filtering the clones on camera ID.
        /// </summary>
        private void MakeRelatedRecordingSchedules(Camera camera)
        {
            this.relatedRecordingSchedules.RaiseListChangedEvents = false;
            this.relatedRecordingSchedules.Clear();
            this.relatedRecordingSchedules.AddRange(this.clonedRecordingSchedules.Filter(EntityField.RecordingSchedule_CameraID, camera.ID));
            this.relatedRecordingSchedules.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// The view is rebuilt from the given list, sorted by priority, and its change tracking is
        /// cleared so the rebuild is never counted as an edit. Only when raiseEvent is true are
        /// subscribers told through RecordingScheduleViewChanged.
        /// </summary>
        private void MakeRecordingScheduleView(SortedBindingList<RecordingSchedule> recordingSchedules, bool raiseEvent)
        {
            this.recordingScheduleView.RaiseListChangedEvents = false;
            this.recordingScheduleView.Clear();

            foreach (RecordingSchedule recordingSchedule in recordingSchedules)
                this.recordingScheduleView.Add(recordingSchedule);

            recordingScheduleView.Sort(EntityField.RecordingSchedule_Priority);
            recordingScheduleView.ClearChangeTrackingLists();
            this.recordingScheduleView.RaiseListChangedEvents = true;

            if (raiseEvent)
                this.OnRecordingScheduleViewChanged();
        }

        private void MakeClonedAlarms()
        {
            MakeGenericClonedEntityList<Alarm>(this.clonedAlarms);
        }

        private void MakeClonedActionItems()
        {
            MakeGenericClonedEntityList<ActionItem>(this.clonedActionItems);
        }

        private void MakeClonedEvents()
        {
            MakeGenericClonedEntityList<Event>(this.clonedEvents);
        }

        private void MakeClonedEventActions()
        {
            MakeGenericClonedEntityList<EventAction>(this.clonedEventActions);
        }

        /// <summary>
        /// Each data-model entity's state is copied into a new instance with UpdateEntityChanges,
        /// so edits never touch the data model's objects. Tracking is cleared after filling, so the
        /// loaded clones are not returned later by GetAddedItems, which SaveChangesCore relies on.
        /// </summary>
        private void MakeGenericClonedEntityList<T>(SortedBindingList<T> clonedList) where T : TeldaliaBase, new()
        {
            clonedList.RaiseListChangedEvents = false;

            clonedList.Clear();
            foreach (T entity in DataModel.GetEntityList<T>())
            {
                T cloneEntity = new T();
                cloneEntity.UpdateEntityChanges(entity, false);
                clonedList.Add(cloneEntity);
            }
            clonedList.ClearChangeTrackingLists();
            clonedList.RaiseListChangedEvents = true;
        }

        /// <summary>
        /// Set by CopyRecordingSchedulesTo and cleared by SaveChangesCore on both outcomes and by
        /// CancelChanges. While it is set, ReloadData does nothing and the ListChanged handlers do
        /// not set HasChanges.
        /// </summary>
        private bool isCopyRecording = false;
        /// <summary>
        /// The order matters here. Schedules are cloned before the camera's subset is filtered from
        /// them. The camera clone is replaced before the view is rebuilt. The view comes last
        /// because it is built from the related list.
        /// </summary>
        private void ReloadData(Device device, bool raiseEvent)
        {
            if (this.isCopyRecording)
                return;

            if (device.Camera.IsRecordDayOverride)
                this.recordingMode = MaxRecordingMode.Override;
            else if (device.Camera.MaximumRecordDays < 0)
                this.recordingMode = MaxRecordingMode.Unlimited;
            else
                this.recordingMode = MaxRecordingMode.Inherited;

            MakeClonedRecordingSchedules();
            MakeRelatedRecordingSchedules(device.Camera);
            MakeClonedActionItems();
            MakeClonedEvents();
            MakeClonedEventActions();
            MakeClonedAlarms();

            // Replaces the cached camera so SelectedCamera reflects the device just loaded instead
            // of a previous one.
            this.selectedCamera = device.Camera.Clone();
            MakeRecordingScheduleView(this.RelatedRecordingSchedules, raiseEvent);
        }
        /// <summary>
        /// Each Init method turns on change notification and list tracking for one clone list and
        /// hooks the ListChanged handler that sets HasChanges. Dispose unhooks the same handlers.
        /// </summary>
        private void InitRecordingSchedules()
        {
            this.clonedRecordingSchedules.EnableChangeNotification(true);
            this.clonedRecordingSchedules.EnableListChangeTracking(true);
            this.clonedRecordingSchedules.ListChanged += new ListChangedEventHandler(this.clonedRecordingSchedules_ListChanged);
        }
        private void InitAlarms()
        {
            this.clonedAlarms.EnableChangeNotification(true);
            this.clonedAlarms.EnableListChangeTracking(true);
            this.clonedAlarms.ListChanged += new ListChangedEventHandler(this.clonedAlarms_ListChanged);
        }

        private void InitActionItems()
        {
            this.clonedActionItems.EnableChangeNotification(true);
            this.clonedActionItems.EnableListChangeTracking(true);
            this.clonedActionItems.ListChanged += new ListChangedEventHandler(this.clonedActionItems_ListChanged);
        }
        private void InitEvents()
        {
            this.clonedEvents.EnableChangeNotification(true);
            this.clonedEvents.EnableListChangeTracking(true);
            this.clonedEvents.ListChanged += new ListChangedEventHandler(this.clonedEvents_ListChanged);
        }
        private void InitEventActions()
        {
            this.clonedEventActions.EnableChangeNotification(true);
            this.clonedEventActions.EnableListChangeTracking(true);
            this.clonedEventActions.ListChanged += new ListChangedEventHandler(this.clonedEventActions_ListChanged);
        }


        private void InitVAEventData()
        {
            this.motionEventsForCurrentRecordingSchedule.EnableChangeNotification(true);
            this.motionEventsForCurrentRecordingSchedule.EnableListChangeTracking(true);
            this.motionEventsForCurrentRecordingSchedule.ListChanged += new ListChangedEventHandler(this.vaEventTypeList_ListChanged);
        }
        /// <summary>
        /// Wires the five clone lists that SaveChangesCore writes.
        /// </summary>
        protected override void InitPmod()
        {
            InitRecordingSchedules();
            InitAlarms();
            InitActionItems();
            InitEvents();
            InitEventActions();
        }

        #region Save Process Related
        /// <summary>
        /// Holds the transaction open in SaveChangesCore, so CancelChanges can dispose it from
        /// another thread while a copy is being saved.
        /// </summary>
        private TransactionTask SaveChangeTransaction = null;

        /// <summary>
        /// Runs the task on a thread-pool thread. SaveChangesStarted is raised on that worker
        /// thread before the task starts, so its handlers run off the UI thread.
        /// </summary>
        protected void ExecuteAsyncTransactionTask(VoidDelegate task)
        {
            ThreadPool.QueueUserWorkItem(delegate(object objState)
            {
                OnSaveChangesStarted();
                task();
            }, this);

        }
        #endregion
        /// <summary>
        /// Links one trigger to one action for a schedule and does nothing if an identical link
        /// exists. For example, a sensor first wired to StartRecording and then to TriggerAlarm
        /// gets one shared Event with two EventActions, each with its own ActionItem.
        /// </summary>
        private void AddEventActionsCore(RecordingSchedule recordingSchedule, EventTypeEnum eventTypeEnum, TeldaliaBase eventRelatedEntity, ActionTypeEnum actionType, TeldaliaBase actionRelatedEntity)
        {
            EventAction selectedEventAction = GetExistRelatedEventAction(recordingSchedule, eventRelatedEntity, eventTypeEnum, actionType);
            if (selectedEventAction != null)
                return;

            Event currentEvent = null;
            EventType eventType = DataModel.EventTypes.FindByID((int)eventTypeEnum);

            EventAction eventAction = new EventAction();
            eventAction.RecordingScheduleID = recordingSchedule.ID;
            eventAction.RecordingSchedule = recordingSchedule;

            ActionItem actionItem = new ActionItem();
            actionItem.ActionTypeID = (int)actionType;
            actionItem.ActionEnabled = true;
            actionItem.RecordingScheduleID = recordingSchedule.ID;
            actionItem.RecordingSchedule = recordingSchedule;

            // Only Alarm and Device targets are recorded on the action item; any other entity type
            // leaves it untargeted.
            switch (actionRelatedEntity.EntityType)
            {
                case EntityType.Alarm:
                    actionItem.AlarmID = actionRelatedEntity.ID;
                    actionItem.Alarm = actionRelatedEntity as Alarm;
                    break;

                case EntityType.Device:
                    actionItem.DeviceID = actionRelatedEntity.ID;
                    actionItem.Device = actionRelatedEntity as Device;
                    break;
            }

            // These IDs may still be provisional. Before saving, SaveChangesCore re-reads EventID,
            // ActionItemID and RecordingScheduleID from the object references on added event
            // actions.
            eventAction.ActionItemID = actionItem.ID;
            eventAction.ActionItem = actionItem;

            this.clonedActionItems.Add(actionItem);

            SortedBindingList<Event> candidateList = null;

            // The event owner must be a Device or a Schedule. For any other type candidateList
            // stays null and the loop below throws.
            switch (eventRelatedEntity.EntityType)
            {
                case EntityType.Device:
                    candidateList = clonedEvents.Filter(EntityField.Event_DeviceID, eventRelatedEntity.ID);
                    break;

                case EntityType.Schedule:
                    candidateList = clonedEvents.Filter(EntityField.Event_ScheduleID, eventRelatedEntity.ID);
                    break;
            }

            // The first existing event with the same type for this owner is reused, so several
            // schedules and actions can share one Event.
            foreach (Event tempEvent in candidateList)
            {
                if (tempEvent.EventTypeID == eventType.ID)
                {
                    currentEvent = tempEvent;
                    break;
                }
            }

            if (currentEvent == null)
            {
                currentEvent = new Event();
                currentEvent.EventTypeID = eventType.ID;

                switch (eventRelatedEntity.EntityType)
                {
                    case EntityType.Device:
                        currentEvent.DeviceID = eventRelatedEntity.ID;
                        currentEvent.Device = eventRelatedEntity as Device;
                        break;

                    case EntityType.Schedule:
                        currentEvent.ScheduleID = eventRelatedEntity.ID;
                        currentEvent.Schedule = eventRelatedEntity as Schedule;
                        break;
                }

                this.clonedEvents.Add(currentEvent);
            }

            eventAction.EventID = currentEvent.EventID;
            eventAction.Event = currentEvent;

            this.clonedEventActions.Add(eventAction);
        }

        /// <summary>
        /// Before removing, it counts how many event actions point at the same Event. For example,
        /// a sensor Event used by StartRecording and TriggerAlarm gives a count of 2, so the first
        /// removal keeps the Event and the second removes it.
        /// </summary>
        private void RemoveEventActionsCore(RecordingSchedule recordingSchedule, EventAction eventAction)
        {
            bool needRemoveEvent = true;

            if (this.clonedEventActions.Filter(EntityField.EventAction_EventID, eventAction.EventID).Count > 1)
            {
                needRemoveEvent = false;
            }

            this.clonedEventActions.Remove(eventAction);

            // Each removal loop stops right after Remove, so the list is never enumerated again
            // after it changed.
            foreach (EventAction tempEventAction in this.clonedEventActions)
            {
                if (tempEventAction.EventActionID == eventAction.EventActionID)
                {
                    this.clonedEventActions.Remove(tempEventAction);
                    break;
                }
            }

            foreach (ActionItem actionItem in this.clonedActionItems)
            {
                if (actionItem.ActionItemID == eventAction.ActionItemID)
                {
                    this.clonedActionItems.Remove(actionItem);

                    // The item is also dropped from the current alarm-action list when it appears
                    // there.
                    if (!this.actionItemsForCurrentRecordingSchedule.Contains(actionItem))
                        break;
                    this.actionItemsForCurrentRecordingSchedule.Remove(actionItem);

                    break;
                }
            }

            if (needRemoveEvent)
            {
                foreach (Event currentEvent in this.clonedEvents)
                {
                    if (currentEvent.EventID == eventAction.EventID)
                    {
                        this.clonedEvents.Remove(currentEvent);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new List, so callers can remove the returned event actions from
        /// clonedEventActions while they iterate. Entries with no ActionItem or Event are skipped,
        /// and both the event type and the action type must be in their lists.
        /// </summary>
        private List<EventAction> GetEventActionsBy(RecordingSchedule recordingSchedule, List<EventTypeEnum> eventTypes, List<ActionTypeEnum> actionTypes)
        {
            List<EventAction> resultEventActions = new List<EventAction>();
            foreach (EventAction tempEventAction in this.clonedEventActions.Filter(EntityField.EventAction_RecordingScheduleID, recordingSchedule.ID))
            {
                if (tempEventAction.ActionItem == null)
                    continue;

                if (!actionTypes.Contains(tempEventAction.ActionItem.ActionTypeEnum))
                    continue;

                if (tempEventAction.Event == null)
                    continue;

                if (!eventTypes.Contains(tempEventAction.Event.EventTypeEnum))
                    continue;

                resultEventActions.Add(tempEventAction);
            }
            return resultEventActions;
        }

        private List<EventAction> GetEventActionsBy(RecordingSchedule recordingSchedule, EventTypeEnum eventType, ActionTypeEnum actionType)
        {
            return GetEventActionsBy(recordingSchedule, new List<EventTypeEnum>(new EventTypeEnum[] { eventType }), new List<ActionTypeEnum>(new ActionTypeEnum[] { actionType }));
        }

        /// <summary>
        /// The alarm is found through the first of the schedule's action items whose type is
        /// TriggerAlarm, and then looked up by AlarmID in clonedAlarms. A newly created alarm is
        /// therefore found only after some TriggerAlarm action item points at it.
        /// </summary>
        private Alarm GetAssociateAlarmForRecordingSchedule(RecordingSchedule recordingSchedule)
        {
            SortedBindingList<ActionItem> actionItems = clonedActionItems.Filter(EntityField.ActionItem_RecordingScheduleID, recordingSchedule.ID);
            ActionItem alarmActionItem = actionItems.Find(EntityField.ActionItem_ActionTypeID, (int)ActionTypeEnum.TriggerAlarm);
            if (alarmActionItem != null)
            {
                return clonedAlarms.FindByID(alarmActionItem.AlarmID);
            }
            return null;
        }

        #region Full Recording Schedule Element Related Methods

        private RecordingSchedule AddNewRecordingScheduleCore(Schedule schedule)
        {
            return AddNewRecordingScheduleCore(schedule, this.SelectedCamera);
        }
        /// <summary>
        /// The new schedule gets fixed defaults: frame rate 10, post-record 10 and pre-record 0,
        /// and it copies IsDefault from the master schedule. It is added to both the clone list and
        /// the related list; the caller sets Priority.
        /// </summary>
        private RecordingSchedule AddNewRecordingScheduleCore(Schedule schedule, Camera camera)
        {
            RecordingSchedule recordingSchedule = null;

            recordingSchedule = new RecordingSchedule();
            recordingSchedule.CameraID = camera.ID;
            recordingSchedule.ScheduleID = schedule.ID;
            recordingSchedule.FrameRateMJPEG = 10;
            recordingSchedule.PostRecord = 10;
            recordingSchedule.PreRecord = 0;
            recordingSchedule.IsDefault = schedule.IsDefault;

            clonedRecordingSchedules.Add(recordingSchedule);
            RelatedRecordingSchedules.Add(recordingSchedule);
            return recordingSchedule;
        }

        /// <summary>
        /// Returns null when the target camera already has a schedule for the same master schedule.
        /// Otherwise it adds one with a priority from the target's ascending-sorted list and copies
        /// the source settings with no preset target alarm.
        /// </summary>
        private RecordingSchedule AddNewRecordingScheduleBy(RecordingSchedule sourceRecordingSchedule, Device targetDevice, CopyScheduleOption copyOption)
        {
            SortedBindingList<RecordingSchedule> relatedRecordingSchedules = clonedRecordingSchedules.Filter(EntityField.RecordingSchedule_CameraID, targetDevice.Camera.ID);
            relatedRecordingSchedules.Sort(EntityField.RecordingSchedule_Priority, ListSortDirection.Ascending);
            if (relatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, sourceRecordingSchedule.ScheduleID) != null)
                return null;

            int nextPriority = GetNextPriorityOfRecordingSchedule(relatedRecordingSchedules, sourceRecordingSchedule.Schedule);
            RecordingSchedule targetRecordingSchedule = AddNewRecordingScheduleCore(sourceRecordingSchedule.Schedule, targetDevice.Camera);
            targetRecordingSchedule.Priority = nextPriority;
            CopyRecordingSchedule(sourceRecordingSchedule, targetRecordingSchedule, null, copyOption);
            return targetRecordingSchedule;
        }

        /// <summary>
        /// With no option, the flags are left as they are and the triggers follow the target's own
        /// flags. With an option, any copy method other than Overwrite copies all three flag
        /// groups, while Overwrite copies only the included groups.
        /// </summary>
        private void CopyRecordingSchedule(RecordingSchedule sourceSchedule, RecordingSchedule targetSchedule, Alarm targetAlarm, CopyScheduleOption copyOption)
        {
            Alarm sourceAlarm;

            if (copyOption != null)
            {
                if (copyOption.CopyMethodType != CopyMethodType.Overwrite ||
                    copyOption.IncludeContinuousRecordingSettings)
                {
                    targetSchedule.IsContinuousRecord = sourceSchedule.IsContinuousRecord;
                    targetSchedule.ConserveSpaceContinuous = sourceSchedule.ConserveSpaceContinuous;
                    targetSchedule.FrameRateMJPEG = sourceSchedule.FrameRateMJPEG;
                }

                if (copyOption.CopyMethodType != CopyMethodType.Overwrite ||
                    copyOption.IncludeEventRecordingSettings)
                {
                    targetSchedule.HasMotionInput = sourceSchedule.HasMotionInput;
                    targetSchedule.HasSensorInput = sourceSchedule.HasSensorInput;
                    targetSchedule.HasMetadataInput = sourceSchedule.HasMetadataInput;
                    targetSchedule.HasOtherCameraInput = sourceSchedule.HasOtherCameraInput;
                    targetSchedule.ConserveSpaceEvent = sourceSchedule.ConserveSpaceEvent;
                    targetSchedule.PreRecord = sourceSchedule.PreRecord;
                    targetSchedule.PostRecord = sourceSchedule.PostRecord;
                }

                if (copyOption.CopyMethodType != CopyMethodType.Overwrite ||
                    copyOption.IncludeAlarmSettings)
                {
                    targetSchedule.RaiseAlarm = sourceSchedule.RaiseAlarm;

                    if (targetSchedule.RaiseAlarm)
                    {
                        sourceAlarm = GetAssociateAlarmForRecordingSchedule(sourceSchedule);
                        if (sourceAlarm != null &&
                            targetAlarm == null)
                        {
                            targetAlarm = AddNewAlarmCore(targetSchedule.Camera.Device, sourceAlarm, copyOption.IsSmartAlarmTriggerCopy);
                        }
                    }
                }
            }

            // The triggers, unlike the flags, need the matching Include option even for
            // non-Overwrite methods. For example, a non-Overwrite copy without event settings
            // copies HasMotionInput but adds no VA event actions.
            bool isContinuousCopy = (copyOption == null) ? targetSchedule.IsContinuousRecord : (copyOption.IncludeContinuousRecordingSettings && targetSchedule.IsContinuousRecord);
            bool isVaInput = (copyOption == null) ? targetSchedule.HasMotionInput : (copyOption.IncludeEventRecordingSettings && targetSchedule.HasMotionInput);
            bool isSensorInput = (copyOption == null) ? targetSchedule.HasSensorInput : (copyOption.IncludeEventRecordingSettings && targetSchedule.HasSensorInput);
            bool isMetadataInput = (copyOption == null) ? targetSchedule.HasMetadataInput : (copyOption.IncludeEventRecordingSettings && targetSchedule.HasMetadataInput);
            bool isOtherCamerainput = (copyOption == null) ? targetSchedule.HasOtherCameraInput : (copyOption.IncludeEventRecordingSettings && targetSchedule.HasOtherCameraInput);
            List<EventTypeEnum> applicableVaEventTypes;
            SortedBindingList<EventType> willCopyEventType;
            if (isVaInput)
            {
                // Uses the target camera's own VADetectType, so source VA types that the target
                // cannot detect are dropped rather than copied.
                applicableVaEventTypes = GetApplicableVAEventTypes(targetSchedule.Camera.Device, true);

                willCopyEventType = GetMotionTriggers(sourceSchedule, null, null);
                foreach (EventType eventType in willCopyEventType)
                {
                    if (applicableVaEventTypes.Contains(eventType.EventTypeEnum))
                    {
                        AddEventActionsCore(targetSchedule, eventType.EventTypeEnum, targetSchedule.Camera.Device, ActionTypeEnum.StartRecording, targetSchedule.Camera.Device);

                        if (targetSchedule.RaiseAlarm)
                            AddEventActionsCore(targetSchedule, eventType.EventTypeEnum, targetSchedule.Camera.Device, ActionTypeEnum.TriggerAlarm, targetAlarm);
                    }
                }
            }

            // With smart sensor copy, a source sensor under the source IP device is swapped for
            // the target IP device's sensor with the same ChannelNo. For example, channel 2 maps
            // to the target's channel 2 sensor; when none matches, the original sensor is kept.
            if (isSensorInput)
            {
                Device sourceIPDevice = sourceSchedule.Camera.Device.GetIPDevice();
                Device targetIPDevice = targetSchedule.Camera.Device.GetIPDevice();
                Device currentDevice;

                foreach (Device sensor in this.GetCurrentSensorTriggers(sourceSchedule))
                {
                    currentDevice = sensor;

                    if (copyOption.IsSmartSensorCopy && sensor.ParentDeviceID == sourceIPDevice.ID)
                    {
                        // 추가 되는 시스템에 센서가 포함된 디바이스가 존재하는지.
                        // 채널번호가 같은지.

                        foreach (Sensor targetSensor in targetIPDevice.GetChildSensors())
                        {
                            if (targetSensor.ChannelNo == sensor.ChannelNo &&
                                targetSensor.Device != null)
                            {
                                currentDevice = targetSensor.Device;
                                break;
                            }
                        }
                    }

                    AddEventActionsForSensorRecording(targetSchedule, targetSchedule.Camera.Device, currentDevice, targetAlarm);
                }
            }

            // AddEventActionsForMetadataRecording owns the event by the target camera itself, so
            // for several group members the second and later calls find the existing link and add
            // nothing.
            if (isMetadataInput)
            {
                foreach (MetadataGroupMember metadataGroupMember in this.DataModel.MetadataGroupMembers.Filter(EntityField.MetadataGroupMember_CameraID, sourceSchedule.CameraID))
                {
                    AddEventActionsForMetadataRecording(targetSchedule, targetSchedule.Camera.Device, metadataGroupMember.Device, targetAlarm);
                }
            }

            // Other-camera triggers only start recording; no alarm action is copied for them.
            if (isOtherCamerainput)
            {
                foreach (Device cameraDevice in this.GetCurrentOtherCameraTriggers(sourceSchedule))
                {
                    AddEventActionsForOtherRecording(targetSchedule, targetSchedule.Camera.Device, cameraDevice);
                }
            }
        }

        /// <summary>
        /// A non-default schedule is removed from the lists. A default schedule stays and only has
        /// its inputs and RaiseAlarm cleared. In both cases its alarm and all its event actions are
        /// removed afterwards.
        /// </summary>
        private void RemoveRecordingScheduleCore(RecordingSchedule removeRecordingSchedule)
        {
            if (!removeRecordingSchedule.IsDefault)
            {
                clonedRecordingSchedules.Remove(removeRecordingSchedule);
                RelatedRecordingSchedules.Remove(removeRecordingSchedule);
            }
            else
            {
                removeRecordingSchedule.RaiseAlarm = false;
                removeRecordingSchedule.HasMotionInput = false;
                removeRecordingSchedule.HasSensorInput = false;
                removeRecordingSchedule.HasOtherCameraInput = false;
                removeRecordingSchedule.HasMetadataInput = false;
            }

            Alarm relatedAlarm = GetAssociateAlarmForRecordingSchedule(removeRecordingSchedule);
            if (relatedAlarm != null)
                RemoveAlarmCore(relatedAlarm);

            // The loop walks the list that Filter returned, while RemoveEventActionsCore removes
            // entries from clonedEventActions.
            SortedBindingList<EventAction> relatedActions = clonedEventActions.Filter(EntityField.EventAction_RecordingScheduleID, removeRecordingSchedule.ID);
            foreach (EventAction eventAction in relatedActions)
            {
                RemoveEventActionsCore(removeRecordingSchedule, eventAction);
            }
        }

        private void AddEventActionsForContinuousRecording(RecordingSchedule recordingSchedule, Device device, Alarm alarm)
        {
        }

        /// <summary>
        /// Continuous recording is represented by DeviceSignalLoss and Startup events wired to
        /// Start or Stop recording actions.
        /// </summary>
        private void RemoveEventActionsForContinuousRecording(RecordingSchedule recordingSchedule)
        {
            List<EventAction> relatedEventActions = GetEventActionsBy(recordingSchedule,
                                                                        new List<EventTypeEnum>(new EventTypeEnum[] { EventTypeEnum.DeviceSignalLoss, EventTypeEnum.Startup }),
                                                                        new List<ActionTypeEnum>(new ActionTypeEnum[] { ActionTypeEnum.StartRecording, ActionTypeEnum.StopRecording }));

            foreach (EventAction eventAction in relatedEventActions)
            {
                RemoveEventActionsCore(recordingSchedule, eventAction);
            }
        }

        /// <summary>
        /// The TriggerAlarm links are removed only while RaiseAlarm is still true, so callers must
        /// call this before clearing RaiseAlarm.
        /// </summary>
        private void RemoveEventActionsForMotionRecording(RecordingSchedule recordingSchedule)
        {
            List<EventAction> relatedEventActions = GetEventActionsBy(recordingSchedule, EventTypeEnum.VAObjectAppear, ActionTypeEnum.StartRecording);

            foreach (EventAction eventAction in relatedEventActions)
                RemoveEventActionsCore(recordingSchedule, eventAction);

            if (recordingSchedule.RaiseAlarm)
            {
                relatedEventActions = GetEventActionsBy(recordingSchedule, EventTypeEnum.VAObjectAppear, ActionTypeEnum.TriggerAlarm);

                foreach (EventAction eventAction in relatedEventActions)
                    RemoveEventActionsCore(recordingSchedule, eventAction);
            }
        }

        /// <summary>
        /// The camera owns the event and is also the recording target. The alarm link is added only
        /// when the schedule raises alarms.
        /// </summary>
        private void AddEventActionsForVideoAnalysisRecording(RecordingSchedule recordingSchedule, Device device, EventTypeEnum eventType, Alarm alarm)
        {
            AddEventActionsCore(recordingSchedule, eventType, device, ActionTypeEnum.StartRecording, device);

            if (recordingSchedule.RaiseAlarm)
            {
                AddEventActionsCore(recordingSchedule, eventType, device, ActionTypeEnum.TriggerAlarm, alarm);
            }
        }

        /// <summary>
        /// As with the motion helper, TriggerAlarm links go only while RaiseAlarm is true.
        /// </summary>
        private void RemoveEventActionsForVideoAnalysisRecording(RecordingSchedule recordingSchedule, EventTypeEnum eventType)
        {
            List<EventAction> relatedEventActions;

            relatedEventActions = GetEventActionsBy(recordingSchedule, eventType, ActionTypeEnum.StartRecording);
            foreach (EventAction eventAction in relatedEventActions)
                RemoveEventActionsCore(recordingSchedule, eventAction);

            if (recordingSchedule.RaiseAlarm)
            {
                relatedEventActions = GetEventActionsBy(recordingSchedule, eventType, ActionTypeEnum.TriggerAlarm);

                foreach (EventAction eventAction in relatedEventActions)
                    RemoveEventActionsCore(recordingSchedule, eventAction);
            }
        }

        /// <summary>
        /// The sensor owns the SensorAck event, and the camera device is the StartRecording target.
        /// </summary>
        private void AddEventActionsForSensorRecording(RecordingSchedule recordingSchedule, Device device, Device sensor, Alarm alarm)
        {
            AddEventActionsCore(recordingSchedule, EventTypeEnum.SensorAck, sensor, ActionTypeEnum.StartRecording, device);

            if (recordingSchedule.RaiseAlarm)
            {
                AddEventActionsCore(recordingSchedule, EventTypeEnum.SensorAck, sensor, ActionTypeEnum.TriggerAlarm, alarm);
            }
        }

        /// <summary>
        /// A null sensor means all sensors on the schedule. Matching devices leave the current
        /// trigger list through the alarm branch or through the final Remove of the given sensor.
        /// </summary>
        private void RemoveEventActionsForSensorRecording(RecordingSchedule recordingSchedule, Device sensorInput)
        {
            List<EventAction> relatedEventActions;

            relatedEventActions = GetEventActionsBy(recordingSchedule, EventTypeEnum.SensorAck, ActionTypeEnum.StartRecording);

            foreach (EventAction eventAction in relatedEventActions)
                if (sensorInput == null || sensorInput.DeviceID == eventAction.Event.DeviceID)
                    RemoveEventActionsCore(recordingSchedule, eventAction);

            Device device;
            if (recordingSchedule.RaiseAlarm)
            {
                relatedEventActions = GetEventActionsBy(recordingSchedule, EventTypeEnum.SensorAck, ActionTypeEnum.TriggerAlarm);

                foreach (EventAction eventAction in relatedEventActions)
                {
                    if (sensorInput == null || sensorInput.DeviceID == eventAction.Event.DeviceID)
                    {
                        RemoveEventActionsCore(recordingSchedule, eventAction);
                        device = sensorTriggersForCurrentRecordingSchedule.FindByID(eventAction.Event.DeviceID);
                        if (device != null)
                            sensorTriggersForCurrentRecordingSchedule.Remove(device);
                    }
                }
            }


            if (sensorInput != null)
                sensorTriggersForCurrentRecordingSchedule.Remove(sensorInput);
        }

        /// <summary>
        /// The event is owned by the camera device itself rather than by the metadata group, so one
        /// link per schedule and action type results.
        /// </summary>
        private void AddEventActionsForMetadataRecording(RecordingSchedule recordingSchedule, Device device, Device metadataGroup, Alarm alarm)
        {
            AddEventActionsCore(recordingSchedule, EventTypeEnum.MetadataReceived, device, ActionTypeEnum.StartRecording, device);

            if (recordingSchedule.RaiseAlarm)
            {
                AddEventActionsCore(recordingSchedule, EventTypeEnum.MetadataReceived, device, ActionTypeEnum.TriggerAlarm, alarm);
            }
        }

        private void RemoveEventActionsForMetadataRecording(RecordingSchedule recordingSchedule)
        {
            List<EventAction> relatedEventActions = GetEventActionsBy(recordingSchedule, EventTypeEnum.MetadataReceived, ActionTypeEnum.StartRecording);
            foreach (EventAction eventAction in relatedEventActions)
                RemoveEventActionsCore(recordingSchedule, eventAction);

            if (recordingSchedule.RaiseAlarm)
            {
                relatedEventActions = GetEventActionsBy(recordingSchedule, EventTypeEnum.MetadataReceived, ActionTypeEnum.TriggerAlarm);

                foreach (EventAction eventAction in relatedEventActions)
                    RemoveEventActionsCore(recordingSchedule, eventAction);
            }
        }

        /// <summary>
        /// The other camera owns the event, and the selected camera is the recording target.
        /// </summary>
        private void AddEventActionsForOtherRecording(RecordingSchedule recordingSchedule, Device device, Device cameraDevice)
        {
            AddEventActionsCore(recordingSchedule, EventTypeEnum.OtherCameraRecordingStart, cameraDevice, ActionTypeEnum.StartRecording, device);
        }

        /// <summary>
        /// A null camera removes every other-camera link, and each removed camera also leaves the
        /// current trigger list.
        /// </summary>
        private void RemoveEventActionsForOtherRecording(RecordingSchedule recordingSchedule, Device otherCameraInput)
        {
            List<EventAction> relatedEventActions = GetEventActionsBy(recordingSchedule, EventTypeEnum.OtherCameraRecordingStart, ActionTypeEnum.StartRecording);

            Device device;
            foreach (EventAction eventAction in relatedEventActions)
            {
                if (otherCameraInput == null || eventAction.Event.DeviceID == otherCameraInput.DeviceID)
                {
                    RemoveEventActionsCore(recordingSchedule, eventAction);
                    device = otherCameraTriggersForCurrentRecordingSchedule.FindByID(eventAction.Event.DeviceID);
                    if (device != null)
                        otherCameraTriggersForCurrentRecordingSchedule.Remove(device);
                }
            }
        }

        /// <summary>
        /// A match needs the same runtime type and ID for the event's related entity, plus the same
        /// event type and action type. This guards AddEventActionsCore against duplicates.
        /// </summary>
        private EventAction GetExistRelatedEventAction(RecordingSchedule recordingSchedule, TeldaliaBase eventOwner, EventTypeEnum eventType, ActionTypeEnum actionType)
        {
            SortedBindingList<EventAction> relatedEventActions = this.clonedEventActions.Filter(EntityField.EventAction_RecordingScheduleID, recordingSchedule.ID);

            foreach (EventAction eventAction in relatedEventActions)
            {
                if (eventAction.Event != null)
                {
                    if (eventAction.Event.RelatedEntity.GetType() == eventOwner.GetType() &&
                        eventAction.Event.RelatedEntity.ID == eventOwner.ID &&
                        eventAction.Event.EventTypeEnum == eventType &&
                        eventAction.ActionItem != null &&
                        eventAction.ActionItem.ActionTypeEnum == actionType)
                        return eventAction;
                }
            }
            return null;
        }
        #endregion
        #region Full Alarm Element Related Methods

        private Alarm AddNewAlarmCore(Device device)
        {
            return AddNewAlarmCore(device, null, false);
        }

        /// <summary>
        /// The current schedule's alarm is read before the new one is added; a schedule must be
        /// selected for this. The notice at the end fires when that alarm equals sourceAlarm, which
        /// includes null against null, as when a fresh alarm is made for a schedule with none.
        /// </summary>
        private Alarm AddNewAlarmCore(Device device, Alarm sourceAlarm, bool IsSmartCopy)
        {
            Alarm relatedAssociatedAlarm = GetAssociateAlarmForRecordingSchedule(this.currentRecordingSchedule);

            Alarm alarm = new Alarm();
            alarm.AlarmID = TeldaliaBase.GetNextTempID();

            // A ko-KR current culture gets a Korean name format; otherwise the name is "Alarm of"
            // plus the device name.
            Language lang = this.DataModel.Languages.Find(EntityField.Language_CultureName, GlobalProperties.CurrentLanguageCode);
            //우선은 한국어만.
            if (lang != null && lang.CultureName == "ko-KR")
                alarm.AlarmName = string.Format("{0} 알람", device.DeviceName);
            else
                alarm.AlarmName = string.Format("Alarm of {0}", device.DeviceName);

            // Names are cut to their first 40 characters. For example, a 55-character result keeps
            // only the first 40.
            if (alarm.AlarmName.Length > 40)
                alarm.AlarmName = alarm.AlarmName.Substring(0, 40);

            alarm.CameraID = device.Camera.ID;
            alarm.Camera = device.Camera;
            if (sourceAlarm == null)
            {
                // Without a source alarm, the first priority and category entries are used, so
                // both lists must be non-empty.
                alarm.AlarmPriorityID = this.AlarmPriorities[0].ID;
                alarm.AlarmCategoryID = this.AlarmCategories[0].ID;
            }
            else
            {
                alarm.AlarmPriorityID = sourceAlarm.AlarmPriorityID;
                alarm.AlarmCategoryID = sourceAlarm.AlarmCategoryID;
                alarm.Instructions = sourceAlarm.Instructions;

                Device sourceIPDevice = sourceAlarm.Camera.Device.GetIPDevice();
                Device targetIPDevice = device.GetIPDevice();

                // The source alarm's child actions are cloned and re-parented to the new alarm,
                // each with a fresh temporary ID.
                foreach (ActionItem item in sourceAlarm.ChildActions)
                {
                    ActionItem cloneItem = item.Clone();

                    // Smart copy remaps only device targets that sit under the source IP device.
                    // The target IP device's child with the same node type, or any camera child
                    // when both are cameras, and the same ChannelNo takes over. Without a match
                    // the clone keeps its original DeviceID.
                    if (IsSmartCopy &&
                        item.TargetType == ActionTargetType.Device &&
                        item.TargetDevice != null)
                    {
                        // 대상 Device 가 소속된 IP Device ID
                        Device itemTargetIPDevice = item.TargetDevice.GetIPDevice();

                        if (sourceIPDevice.ID == itemTargetIPDevice.ID)
                        {
                            // Single Camera 일 경우 Parent가 Null
                            Device sourceItemDevice = item.TargetDevice;

                            // 타겟 디바이스 찾기
                            foreach (Device childDevice in targetIPDevice.Children)
                            {
                                TeldaliaNodeType sourceNodeType = sourceItemDevice.GetNodeType();
                                TeldaliaNodeType childNodeType = childDevice.GetNodeType();

                                if (sourceNodeType == childNodeType ||
                                    (sourceItemDevice.IsCamera &&
                                     childDevice.IsCamera))
                                {
                                    if (sourceItemDevice.ChannelNo == childDevice.ChannelNo)
                                    {
                                        cloneItem.DeviceID = childDevice.DeviceID;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    cloneItem.ActionItemID = TeldaliaBase.GetNextTempID();
                    cloneItem.ParentAlarmID = alarm.ID;
                    cloneItem.ParentAlarm = alarm;
                    this.clonedActionItems.Add(cloneItem);
                }
            }
            this.clonedAlarms.Add(alarm);

            if (relatedAssociatedAlarm == sourceAlarm)
                OnRecordingAlarmActionsUpdated();

            return alarm;
        }

        /// <summary>
        /// The child items are collected first and removed afterwards, because clonedActionItems
        /// cannot be changed while it is being enumerated. The current alarm-action list is pruned
        /// only when the removed alarm belongs to the current schedule.
        /// </summary>
        private void RemoveAlarmCore(Alarm sourceAlarm)
        {
            Alarm relatedAssociatedAlarm = GetAssociateAlarmForRecordingSchedule(this.currentRecordingSchedule);

            List<ActionItem> relatedItems = new List<ActionItem>();
            foreach (ActionItem item in this.clonedActionItems)
            {
                if (item.ParentAlarmID == sourceAlarm.ID)
                {
                    relatedItems.Add(item);
                }
            }
            foreach (ActionItem item in relatedItems)
            {
                this.clonedActionItems.Remove(item);
                if (relatedAssociatedAlarm == sourceAlarm)
                    this.actionItemsForCurrentRecordingSchedule.Remove(item);
            }

            this.clonedAlarms.Remove(sourceAlarm);

            if (relatedAssociatedAlarm == sourceAlarm)
                OnRecordingAlarmActionsUpdated();
        }

        #endregion
        #region Full RecordingSchedule View and Prioroy Chnage Related Methods
        /// <summary>
        /// An empty list gives 100 for a default schedule and 50 for any other. Otherwise the
        /// result is one below the first entry of the same kind. For example, non-default
        /// priorities sorted ascending as 49, 50 give 48.
        /// </summary>
        private int GetNextPriorityOfRecordingSchedule(SortedBindingList<RecordingSchedule> recordingSchedules, Schedule schedule)
        {
            int nextPriority = 0;
            if (recordingSchedules.Count <= 0)
            {
                if (schedule.IsDefault)
                    nextPriority = 100;
                else
                    nextPriority = 50;
            }
            else
            {
                if (schedule.IsDefault)
                {
                    SortedBindingList<RecordingSchedule> typedRecordingSchedules = recordingSchedules.Filter(EntityField.RecordingSchedule_IsDefault, true);

                    if (typedRecordingSchedules.Count <= 0)
                        nextPriority = 100;
                    else
                        nextPriority = typedRecordingSchedules[0].Priority - 1;
                }
                else
                {
                    SortedBindingList<RecordingSchedule> typedRecordingSchedules = recordingSchedules.Filter(EntityField.RecordingSchedule_IsDefault, false);

                    if (typedRecordingSchedules.Count <= 0)
                        nextPriority = 50;
                    else
                        nextPriority = typedRecordingSchedules[0].Priority - 1;
                }
            }
            return nextPriority;
        }
        #endregion

        #region Full UI Change Reflect to Event Action Methods

        #region Motion : Check Input Related

        /// <summary>
        /// Only StartRecording actions count. A schedule with just TriggerAlarm links for VA types
        /// reports no VA input.
        /// </summary>
        public bool HasVAInput(RecordingSchedule recordingSchedule)
        {
            List<EventAction> eventActions;
            foreach (EventType eventType in this.motionEventTypes)
            {
                eventActions = GetEventActionsBy(recordingSchedule, eventType.EventTypeEnum,
                                                 ActionTypeEnum.StartRecording);
                if (eventActions.Count > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// When resultSets is given, that list instance is cleared and refilled, so controls bound
        /// to it update in place. Every event action in the set must have an Event, because its
        /// EventType is read without a null check.
        /// </summary>
        private SortedBindingList<EventType> GetMotionTriggers(RecordingSchedule recordingSchedule, SortedBindingList<EventAction> eventActionSet, SortedBindingList<EventType> resultSets)
        {
            SortedBindingList<EventAction> relatedEventActions;
            if (eventActionSet == null)
            {
                relatedEventActions = clonedEventActions.Filter(EntityField.EventAction_RecordingScheduleID, recordingSchedule.ID);
            }
            else
            {
                relatedEventActions = eventActionSet;
            }

            SortedBindingList<EventType> relatedResult;
            if (resultSets == null)
            {
                relatedResult = new SortedBindingList<EventType>();
            }
            else
            {
                relatedResult = resultSets;
            }
            relatedResult.Clear();

            foreach (EventAction eventAction in relatedEventActions)
            {
                if (eventAction.Event.EventType.IsNonVCACameraEvent && !relatedResult.Contains(eventAction.Event.EventType))
                {
                    relatedResult.Add(eventAction.Event.EventType);
                }
            }

            return relatedResult;
        }

        /// <summary>
        /// The current schedule uses the maintained list, which includes in-place edits; any other
        /// schedule gets a freshly computed list.
        /// </summary>
        private SortedBindingList<EventType> GetCurrentMotionTriggers(RecordingSchedule recordingSchedule)
        {
            if (recordingSchedule == this.currentRecordingSchedule)
            {
                return this.motionTriggersForCurrentRecordingSchedule;
            }
            else
            {
                return this.GetMotionTriggers(recordingSchedule, null, null);
            }
        }

        /// <summary>
        /// Collects distinct devices owning OtherCameraRecordingStart events and reuses resultSets
        /// like GetMotionTriggers.
        /// </summary>
        private SortedBindingList<Device> GetOtherCameraTriggers(RecordingSchedule recordingSchedule, SortedBindingList<EventAction> eventActionSet, SortedBindingList<Device> resultSets)
        {
            SortedBindingList<EventAction> relatedEventActions;
            if (eventActionSet == null)
            {
                relatedEventActions = clonedEventActions.Filter(EntityField.EventAction_RecordingScheduleID, recordingSchedule.ID);
            }
            else
            {
                relatedEventActions = eventActionSet;
            }

            SortedBindingList<Device> relatedResults;
            if (resultSets == null)
            {
                relatedResults = new SortedBindingList<Device>();
            }
            else
            {
                relatedResults = resultSets;
            }
            relatedResults.Clear();

            Device relatedDevice;
            foreach (EventAction eventAction in relatedEventActions)
            {
                if (eventAction.Event.EventType.EventTypeEnum == EventTypeEnum.OtherCameraRecordingStart)
                {
                    relatedDevice = eventAction.Event.Device;

                    if (!relatedResults.Contains(relatedDevice))
                        relatedResults.Add(relatedDevice);
                }
            }

            return relatedResults;
        }

        private SortedBindingList<Device> GetCurrentOtherCameraTriggers(RecordingSchedule recordingSchedule)
        {
            if (recordingSchedule == this.currentRecordingSchedule)
            {
                return this.otherCameraTriggersForCurrentRecordingSchedule;
            }
            else
            {
                return this.GetOtherCameraTriggers(recordingSchedule, null, null);
            }
        }

        /// <summary>
        /// Collects distinct devices owning SensorAck events and reuses resultSets like
        /// GetMotionTriggers.
        /// </summary>
        private SortedBindingList<Device> GetSensorTriggers(RecordingSchedule recordingSchedule, SortedBindingList<EventAction> eventActionSet, SortedBindingList<Device> resultSets)
        {
            SortedBindingList<EventAction> relatedEventActions;
            if (eventActionSet == null)
            {
                relatedEventActions = clonedEventActions.Filter(EntityField.EventAction_RecordingScheduleID, recordingSchedule.ID);
            }
            else
            {
                relatedEventActions = eventActionSet;
            }

            SortedBindingList<Device> relatedResults;
            if (resultSets == null)
            {
                relatedResults = new SortedBindingList<Device>();
            }
            else
            {
                relatedResults = resultSets;
            }
            relatedResults.Clear();

            Device relatedDevice;
            foreach (EventAction eventAction in relatedEventActions)
            {
                if (eventAction.Event.EventType.EventTypeEnum == EventTypeEnum.SensorAck)
                {
                    relatedDevice = eventAction.Event.Device;
                    if (!relatedResults.Contains(relatedDevice))
                    {
                        relatedResults.Add(relatedDevice);
                    }
                }
            }

            return relatedResults;
        }

        private SortedBindingList<Device> GetCurrentSensorTriggers(RecordingSchedule recordingSchedule)
        {
            if (recordingSchedule == this.currentRecordingSchedule)
            {
                return this.sensorTriggersForCurrentRecordingSchedule;
            }
            else
            {
                return GetSensorTriggers(recordingSchedule, null, null);
            }
        }

        /// <summary>
        /// LPR, smart-police and RiverEye types depend only on their system settings and skip every
        /// other check. Traffic and UDP VA types need device or license support. Recognition-group
        /// types need the recognition server, and types that allow no custom log setting and do not
        /// log by default are dropped.
        /// </summary>
        List<EventTypeEnum> GetApplicableVAEventTypes(Device device, bool checkVADetectType)
        {
            List<EventTypeEnum> applicableEventTypes = new List<EventTypeEnum>();

            bool checkSupportIVCP = device.Camera.CheckSupportIVCP();

            foreach (EventType eventType in this.motionEventTypes)
            {
                //차량 번호 인식의 경우 옵션 적용
                switch (eventType.EventTypeEnum)
                {
                    case EventTypeEnum.LPRDetection:
                    case EventTypeEnum.ManualLPRLog:
                        if (!this.DataModel.SystemSettings.General_UseLPRDetection)
                            continue;
                        applicableEventTypes.Add(eventType.EventTypeEnum);
                        continue;
                    case EventTypeEnum.SHZoneSwervingStop:
                    case EventTypeEnum.SHZoneNumberShown:
                        if (!this.DataModel.SystemSettings.General_UseSmartPolice)
                            continue;
                        applicableEventTypes.Add(eventType.EventTypeEnum);
                        continue;
                    case EventTypeEnum.RiverEyeVideoAnalysis:
                        if (!this.DataModel.SystemSettings.General_UseRiverEye)
                            continue;
                        applicableEventTypes.Add(eventType.EventTypeEnum);
                        continue;
                }

                if (eventType.IsTrafficEvent)
                {
                    if (!device.IsSupportTrafficEvent)
                        continue;
                }
                //VA as a Service Event Log
                else if (eventType.IsUDPVideoAnalysisEvent && (!device.StorageServer.SupportsVCADectectionLicense && !device.NetworkDeviceModel.SupportVideoAnalysis))
                {
                    continue;
                }

                //VA as a Service Event Recognition License Check
                //Recognition Server가 아닌 경우 Recognition Event 작동 불가
                if (!this.DataModel.SystemSettings.General_UseRecognitionServer && eventType.EventGroupID == 14) // Recognition database = 14
                {
                    continue;
                }

                //EventType EventGroup에 LogByDefault값을 AllowCustomLogSetting 속성이 false이면 적용 불가능
                if (eventType.AllowCustomLogSetting == false && eventType.LogByDefault == false)
                {
                    continue;
                }

                //VADetectType을 기준으로 감지된 이벤트만 표시
                if (checkVADetectType)
                {
                    //IVCP라면 VADetectType 값이 무시 됨
                    if (!checkSupportIVCP || !eventType.IsUDPVideoAnalysisEvent)
                    {
                        switch (device.Camera.VADetectType)
                        {
                            case VADetectType.Disable:
                                continue;

                            case VADetectType.SoftwareMotion:
                                if (eventType.EventTypeEnum != EventTypeEnum.VAObjectAppear)
                                    continue;
                                break;

                            case VADetectType.Hardware:
                                if (eventType.EventTypeEnum != EventTypeEnum.VAObjectAppear)
                                    continue;
                                break;

                            case VADetectType.UDPVCAPCOpen:
                                if (!eventType.IsUDPVideoAnalysisEvent)
                                    continue;
                                break;
                        }
                    }
                }

                applicableEventTypes.Add(eventType.EventTypeEnum);
            }

            return applicableEventTypes;
        }


        /// <summary>
        /// The shared lists are refilled in place from one filtered set of event actions. VA types
        /// are listed without the detect-type filter, each starting checked when the schedule
        /// already has a trigger of that type. For example, a schedule with a VAObjectAppear action
        /// shows that type checked.
        /// </summary>
        void SetCurrentRecordingSchedule(RecordingSchedule recordingSchedule)
        {
            this.currentRecordingSchedule = recordingSchedule;

            SortedBindingList<EventAction> relatedEventActions = this.clonedEventActions.Filter(EntityField.EventAction_RecordingScheduleID, recordingSchedule.ID);
            Device device = recordingSchedule.Camera.Device;

            // init motion cameras
            this.motionEventsForCurrentRecordingSchedule.Clear();

            GetMotionTriggers(recordingSchedule, relatedEventActions, motionTriggersForCurrentRecordingSchedule);
            GetSensorTriggers(recordingSchedule, relatedEventActions, sensorTriggersForCurrentRecordingSchedule);
            GetOtherCameraTriggers(recordingSchedule, relatedEventActions, otherCameraTriggersForCurrentRecordingSchedule);

            List<EventTypeEnum> applicableVaEventTypes = GetApplicableVAEventTypes(recordingSchedule.Camera.Device, false);
            foreach (EventType eventType in this.motionEventTypes)
            {
                if (applicableVaEventTypes.Contains(eventType.EventTypeEnum))
                {
                    eventType.IsAllowAlarm = false;
                    foreach (EventType item in motionTriggersForCurrentRecordingSchedule)
                    {
                        if (item.EventTypeID == eventType.EventTypeID)
                        {
                            eventType.IsAllowAlarm = true;
                            break;
                        }
                    }
                    motionEventsForCurrentRecordingSchedule.Add(eventType);
                }
            }

            // init alarm action items
            Alarm associateAlarm = GetAssociateAlarmForRecordingSchedule(this.currentRecordingSchedule);
            // The list is cleared even when the schedule has no alarm, so a previous schedule's
            // actions never linger.
            this.actionItemsForCurrentRecordingSchedule.Clear();
            if (associateAlarm != null)
            {
                foreach (ActionItem actionItem in this.clonedActionItems)
                {
                    if (actionItem.ParentAlarmID == associateAlarm.ID)
                    {
                        this.actionItemsForCurrentRecordingSchedule.Add(actionItem);
                    }
                }

                this.actionItemsForCurrentRecordingSchedule.Sort(EntityField.ActionItem_Sequence);
            }
        }

        #endregion

        #region Motion Visibility Check/Select Related Methods
        /// <summary>
        /// Each VA type is checked exactly when the camera reports it active, and each flip goes
        /// through UpdateRecordingSchedule to add or drop its event actions. HasChanges and the
        /// change notice happen once, and only when something flipped.
        /// </summary>
        public void SelectDefaultVAEvents()
        {
            bool anyChanged = false;
            List<EventTypeEnum> selectedVaEvents = SelectedCamera.GetActivedVAEventTypes();

            foreach (EventType eventType in this.motionEventsForCurrentRecordingSchedule)
            {
                bool isAllowAlarm = selectedVaEvents.Contains(eventType.EventTypeEnum);

                if (eventType.IsAllowAlarm != isAllowAlarm)
                {
                    anyChanged = true;
                    eventType.IsAllowAlarm = isAllowAlarm;
                    this.UpdateRecordingSchedule(this.currentRecordingSchedule, EntityField.RecordingSchedule_HasMotionInput, eventType);

                    // Checked under RaiseAlarm after the motion update, since that update can
                    // clear RaiseAlarm when no event input remains.
                    if (this.currentRecordingSchedule.RaiseAlarm)
                        this.UpdateRecordingSchedule(this.currentRecordingSchedule, EntityField.RecordingSchedule_RaiseAlarm, eventType);
                }
            }

            if (anyChanged)
            {
                HasChanges = true;
                OnEditableDataChanged();
            }
        }

        /// <summary>
        /// Checks every unchecked VA type and wires its actions the same way; already-checked types
        /// are left alone.
        /// </summary>
        public void SelectAllVAEvents()
        {
            bool anyChanged = false;
            foreach (EventType eventType in this.motionEventsForCurrentRecordingSchedule)
            {
                if (eventType.IsAllowAlarm == false)
                {
                    anyChanged = true;
                    eventType.IsAllowAlarm = true;

                    this.UpdateRecordingSchedule(this.currentRecordingSchedule, EntityField.RecordingSchedule_HasMotionInput, eventType);

                    if (this.currentRecordingSchedule.RaiseAlarm)
                        this.UpdateRecordingSchedule(this.currentRecordingSchedule, EntityField.RecordingSchedule_RaiseAlarm, eventType);
                }
            }

            if (anyChanged)
            {
                HasChanges = true;
                OnEditableDataChanged();
            }
        }

        /// <summary>
        /// Unchecks every checked VA type and removes its actions. Its alarm links go first,
        /// because the motion update removes them while RaiseAlarm is still set.
        /// </summary>
        public void DeselectAllVAEvents()
        {
            bool anyChanged = false;
            foreach (EventType eventType in this.motionEventsForCurrentRecordingSchedule)
            {
                if (eventType.IsAllowAlarm)
                {
                    anyChanged = true;
                    eventType.IsAllowAlarm = false;

                    this.UpdateRecordingSchedule(this.currentRecordingSchedule, EntityField.RecordingSchedule_HasMotionInput, eventType);

                    if (this.currentRecordingSchedule.RaiseAlarm)
                        this.UpdateRecordingSchedule(this.currentRecordingSchedule, EntityField.RecordingSchedule_RaiseAlarm, eventType);
                }
            }

            if (anyChanged)
            {
                HasChanges = true;
                OnEditableDataChanged();
            }
        }
        #endregion
        #region Common Related Methods


        /// <summary>
        /// Reloads with events raised and then runs ViewRecordingScheduleChanged for the selected
        /// device through the command model.
        /// </summary>
        public void SelectedDeviceReload()
        {
            this.ReloadData(this.SelectedDevice, true);
            this.CommandModel.ExecuteCommand(this, CommandEnum.ViewRecordingScheduleChanged, SelectedDevice);
        }
        /// <summary>
        /// Unlimited stores -1 and Inherited stores 30. Override keeps a positive value and turns
        /// zero or below into 30; for example, 90 stays 90 while 0 becomes 30. Only Override sets
        /// IsRecordDayOverride. Listeners get one "RecordingModeChanged" notice rather than the
        /// three property names.
        /// </summary>
        protected void ChangeMaxRecordDays(MaxRecordingMode mode)
        {
            if (this.recordingMode == mode)
                return;

            this.recordingMode = mode;

            this.SelectedCamera.IsRecordDayOverride = this.recordingMode == MaxRecordingMode.Override;

            if (this.recordingMode == MaxRecordingMode.Unlimited)
            {
                this.SelectedCamera.MaximumRecordDays = -1;
            }
            else if (this.recordingMode == MaxRecordingMode.Inherited)
            {
                this.SelectedCamera.MaximumRecordDays = 30;
            }
            else if (this.recordingMode == MaxRecordingMode.Override && this.SelectedCamera.MaximumRecordDays <= 0)
            {
                this.SelectedCamera.MaximumRecordDays = 30;
            }
            OnPropertyChanged("RecordingModeChanged");
        }

        #endregion
        #endregion
        #region Public Methods

        /// <summary>
        /// Lists are saved parent first: schedules, alarms, action items, events, event actions,
        /// then the camera clone, all committed together. Success clears HasChanges and the copy
        /// flag. A failure is logged, returns false and leaves HasChanges set. SaveChangesFinished
        /// is raised either way.
        /// </summary>
        protected bool SaveChangesCore()
        {
            bool returnValue = false;
            try
            {
                using (TransactionTask transaction = new TransactionTask(DataModel))
                {
                    this.SaveChangeTransaction = transaction;

                    transaction.SaveEntityList<RecordingSchedule>(clonedRecordingSchedules);

                    transaction.SaveEntityList<Alarm>(clonedAlarms);

                    // Added action items re-read their alarm, parent-alarm and schedule IDs from
                    // the references after those lists have been saved, replacing any provisional
                    // ID copied when the item was built.
                    foreach (ActionItem actionItem in clonedActionItems.GetAddedItems())
                    {
                        if (actionItem.Alarm != null)
                            actionItem.AlarmID = actionItem.Alarm.ID;

                        if (actionItem.ParentAlarm != null)
                            actionItem.ParentAlarmID = actionItem.ParentAlarm.ID;

                        if (actionItem.RecordingSchedule != null)
                            actionItem.RecordingScheduleID = actionItem.RecordingSchedule.ID;
                    }
                    transaction.SaveEntityList<ActionItem>(clonedActionItems);

                    transaction.SaveEntityList<Event>(clonedEvents);

                    // Added event actions do the same for their event, action item and schedule
                    // once those lists are saved.
                    foreach (EventAction eventAction in clonedEventActions.GetAddedItems())
                    {
                        if (eventAction.Event != null)
                            eventAction.EventID = eventAction.Event.EventID;

                        if (eventAction.ActionItem != null)
                            eventAction.ActionItemID = eventAction.ActionItem.ID;

                        if (eventAction.RecordingSchedule != null)
                            eventAction.RecordingScheduleID = eventAction.RecordingSchedule.ID;
                    }

                    transaction.SaveEntityList<EventAction>(clonedEventActions);

                    transaction.UpdateEntity<Camera>(this.selectedCamera);
                    transaction.Commit();
                }
                this.isCopyRecording = false;
                HasChanges = false;
                returnValue = true;
                OnSaveChangesFinished();
            }
            catch (Exception ex)
            {
                returnValue = false;
                isCopyRecording = false;
                OnSaveChangesFinished();
                LogWriter.WriteLogEntry(ex);
            }

            return returnValue;
        }

        public void SaveChanges()
        {
            SaveChangesCore();
        }

        /// <summary>
        /// Recording Tab CancelChanges
        /// - Issue
        /// Recording Copy는 데이터모델에 대한 Transaction을 시작하면서 데이터를 DataModel객체로 옮긴 후 DataModel의 데이터에 대해서 Transaction을 종료하는 과정을 거치는데
        /// 이런 상황에서 다른 페이지같이 CancelChanges() 매서드를 호출하게 되면 DataModel의 데이터만 이전 상태로 리로드하게 된다.
        /// 이로 인해 DataModel과 Recording Tab의 데이터간에 불일치가 발생한다.
        /// - Fixed
        /// Copy Job을 실행하고 있는 상태에서 CancelChanges() 호출 시 기존에 수행 중이던 전체 SaveChanges() Job은 취소하도록 수정함.
        /// </summary>
        public void CancelChanges()
        {
            // The lock pairs with the check in CopyRecordingSchedulesTo, so a copy cancelled
            // before it queues its save stops there.
            lock (this)
            {
                isCopyRecording = false;
            }

            // Disposes a transaction that a background copy save may still hold open, then reloads
            // everything from the data model.
            if (this.SaveChangeTransaction != null)
            {
                this.SaveChangeTransaction.Dispose();
                this.SaveChangeTransaction = null;
            }

            this.ReloadData(this.SelectedDevice, true);

            // HasChanges is left set while the base reports a new item being added.
            if (IsAddingNew == false)
                HasChanges = false;
            OnCancelChangesFinished();
        }

        #region IEditableItem 멤버 Load/IsSaveOK
        /// <summary>
        /// Anything but a Device throws. The data is reloaded without events before SelectedDevice
        /// is assigned, so IsInitialized is false during that reload.
        /// </summary>
        public void Load(object objEntity)
        {
            Device selectedDevice = objEntity as Device;

            if (selectedDevice == null)
            {
                throw new Exception("Not selected entity");
            }
            HasChanges = false;
            ReloadData(selectedDevice, false);
            SelectedDevice = selectedDevice;
        }

        public bool IsSaveOK()
        {
            List<ValidationError> validationErrors = new List<ValidationError>();

            if (validationErrors.Count > 0)
            {
                OnValidationError(validationErrors);
                return false;
            }

            return true;
        }
        #endregion
       
        /// <summary>
        /// The five clone-list handlers are detached before the lists are emptied, so clearing them
        /// cannot set HasChanges.
        /// </summary>
        public override void Dispose()
        {
            this.clonedRecordingSchedules.ListChanged -= new ListChangedEventHandler(this.clonedRecordingSchedules_ListChanged);
            this.clonedAlarms.ListChanged -= new ListChangedEventHandler(this.clonedAlarms_ListChanged);
            this.clonedEvents.ListChanged -= new ListChangedEventHandler(this.clonedEvents_ListChanged);
            this.clonedActionItems.ListChanged -= new ListChangedEventHandler(this.clonedActionItems_ListChanged);
            this.clonedEventActions.ListChanged -= new ListChangedEventHandler(this.clonedEventActions_ListChanged);

            this.clonedRecordingSchedules.Clear();
            this.relatedRecordingSchedules.Clear();
            this.recordingScheduleView.Clear();

            this.clonedAlarms.Clear();
            this.clonedEvents.Clear();
            this.clonedEventActions.Clear();
        }
        #endregion
        #region Actuator Method
        /// <summary>
        /// Returns the master schedules of ScheduleType.Schedule that the selected camera does not
        /// use yet. Removals happen on the filtered result only.
        /// </summary>
        public SortedBindingList<Schedule> GetAssignableSchedules()
        {
            SortedBindingList<Schedule> schedules = this.DataModel.Schedules.Filter(EntityField.Schedule_ScheduleType, ScheduleType.Schedule);

            Schedule schedule;
            foreach (RecordingSchedule recordingSchedule in RelatedRecordingSchedules)
            {
                schedule = schedules.Find(EntityField.Schedule_ScheduleID, recordingSchedule.ScheduleID);
                if (schedule != null)
                    schedules.Remove(schedule);
            }
            return schedules;
        }

        /// <summary>
        /// Returns null if the camera already uses this master schedule. Otherwise the priority
        /// comes from the current view, and the view is rebuilt with its change event.
        /// </summary>
        public RecordingSchedule AddNewRecordingSchedule(Schedule masterSchedule)
        {
            if (this.RelatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, masterSchedule.ID) != null)
                return null;

            int nextPriority = GetNextPriorityOfRecordingSchedule(this.RecordingScheduleView, masterSchedule);
            RecordingSchedule newRecordingSchedule = AddNewRecordingScheduleCore(masterSchedule);
            newRecordingSchedule.Priority = nextPriority;
            MakeRecordingScheduleView(this.RelatedRecordingSchedules, true);
            return newRecordingSchedule;
        }

        /// <summary>
        /// The view drops the schedule even when it is a default one kept in the underlying lists;
        /// the next view rebuild shows it again.
        /// </summary>
        public void RemoveRecordingSchedules(RecordingSchedule removeRecordingSchedule)
        {
            RemoveRecordingScheduleCore(removeRecordingSchedule);
            this.RecordingScheduleView.Remove(removeRecordingSchedule);
        }

        /// <summary>
        /// A null sensor is ignored; otherwise only that sensor's links on the current schedule are
        /// removed.
        /// </summary>
        public void RemoveSensorEvents(Device sensor)
        {
            if (sensor == null)
                return;
            RemoveEventActionsForSensorRecording(this.currentRecordingSchedule, sensor);
        }

        /// <summary>
        /// Only sensor devices not yet on the current schedule are wired, using the current
        /// schedule's alarm. The returned list holds just the devices added in this call.
        /// </summary>
        public List<Device> AddSensorEvents(SortedBindingList<ITeldaliaTreeNode> sensorTreeNodes)
        {
            List<Device> results = new List<Device>();
            foreach (ITeldaliaTreeNode treeNode in sensorTreeNodes)
            {
                Device sensor = treeNode as Device;
                if (sensor == null ||
                      sensor.IsSensor == false)
                    continue;

                if (!this.sensorTriggersForCurrentRecordingSchedule.Contains(sensor))
                {
                    this.AddEventActionsForSensorRecording(this.currentRecordingSchedule, this.SelectedDevice, sensor, this.GetAssociateAlarmForRecordingSchedule(this.currentRecordingSchedule));
                    sensorTriggersForCurrentRecordingSchedule.Add(sensor);
                    results.Add(sensor);
                }
            }
            return results;
        }

        /// <summary>
        /// Only camera devices not yet on the current schedule are wired as other-camera triggers;
        /// the returned list holds the ones added.
        /// </summary>
        public List<Device> AddOtherCameraEvents(SortedBindingList<ITeldaliaTreeNode> cameraTreeNodes)
        {
            List<Device> results = new List<Device>();
            foreach (ITeldaliaTreeNode treeNode in cameraTreeNodes)
            {
                Device cameraDevice = treeNode as Device;
                if (cameraDevice == null ||
                        cameraDevice.IsCamera == false)
                    continue;

                if (!this.otherCameraTriggersForCurrentRecordingSchedule.Contains(cameraDevice))
                {
                    this.AddEventActionsForOtherRecording(this.currentRecordingSchedule, this.SelectedDevice, cameraDevice);
                    otherCameraTriggersForCurrentRecordingSchedule.Add(cameraDevice);
                    results.Add(cameraDevice);
                }
            }
            return results;
        }

        public void RemoveOtherCameraEvents(Device cameraDevice)
        {
            if (cameraDevice == null)
                return;
            RemoveEventActionsForOtherRecording(this.currentRecordingSchedule, cameraDevice);
        }

        /// <summary>
        /// The schedule swaps priority values with its neighbour in the view, and the view is
        /// re-sorted. For example, moving the second entry up swaps it with the first and returns
        /// 0. A missing schedule or an edge position returns -1.
        /// </summary>
        public int ChangeRecordingSchedulePriority(RecordingSchedule recordingSchedule, bool withUpper)
        {
            if (recordingSchedule == null)
                return -1;

            int currentIndex = this.RecordingScheduleView.IndexOf(recordingSchedule);
            int tempPriority = 0;
            int targetIndex = 0;
            RecordingSchedule targetRecordingSchedule = null;

            if (currentIndex < 0)
                return -1;

            if (withUpper)
            {
                if (currentIndex == 0)
                    return -1;

                targetIndex = currentIndex - 1;
                targetRecordingSchedule = this.RecordingScheduleView[targetIndex];
            }
            else
            {
                if (currentIndex + 1 >= this.RecordingScheduleView.Count)
                    return -1;
                targetIndex = currentIndex + 1;
                targetRecordingSchedule = this.RecordingScheduleView[targetIndex];

            }


            tempPriority = targetRecordingSchedule.Priority;
            targetRecordingSchedule.Priority = recordingSchedule.Priority;
            recordingSchedule.Priority = tempPriority;
            MakeRecordingScheduleView(this.RelatedRecordingSchedules, true);

            return targetIndex;
        }

        /// <summary>
        /// The item joins the clone list only when absent, but it is always appended to the current
        /// alarm-action list.
        /// </summary>
        public void AddNewAlarmActionItem(ActionItem actionItem)
        {
            if (!clonedActionItems.Contains(actionItem))
            {
                this.clonedActionItems.Add(actionItem);
            }
            this.actionItemsForCurrentRecordingSchedule.Add(actionItem);
        }

        public void RemoveAlarmActionItem(ActionItem actionItem)
        {
            if (!clonedActionItems.Contains(actionItem))
                return;

            clonedActionItems.Remove(actionItem);
            actionItemsForCurrentRecordingSchedule.Remove(actionItem);
        }

        /// <summary>
        /// Both list positions and Sequence values are swapped. The lower index is inserted first,
        /// so the second insert lands at the right position.
        /// </summary>
        public void ChangeAlarmActionSequence(ActionItem actionItem, bool withUpper)
        {
            if (actionItem == null)
                return;

            int currentIndex = this.SelectedAlarmActions.IndexOf(actionItem);
            int tempSequence = 0;
            int targetIndex = 0;
            ActionItem targetActionItem = null;

            if (currentIndex < 0)
                return;

            if (withUpper)
            {
                if (currentIndex == 0)
                    return;

                targetIndex = currentIndex - 1;
                targetActionItem = this.SelectedAlarmActions[targetIndex];

                this.SelectedAlarmActions.Remove(targetActionItem);
                this.SelectedAlarmActions.Remove(actionItem);

                this.SelectedAlarmActions.Insert(targetIndex, actionItem);
                this.SelectedAlarmActions.Insert(currentIndex, targetActionItem);
            }
            else
            {
                if (currentIndex + 1 >= this.SelectedAlarmActions.Count)
                    return;

                targetIndex = currentIndex + 1;
                targetActionItem = this.SelectedAlarmActions[targetIndex];

                this.SelectedAlarmActions.Remove(targetActionItem);
                this.SelectedAlarmActions.Remove(actionItem);

                this.SelectedAlarmActions.Insert(currentIndex, targetActionItem);
                this.SelectedAlarmActions.Insert(targetIndex, actionItem);
            }

            tempSequence = targetActionItem.Sequence;
            targetActionItem.Sequence = actionItem.Sequence;
            actionItem.Sequence = tempSequence;
        }

        public void UpdateRecordingSchedule(RecordingSchedule recordingSchedule, EntityField entityField)
        {
            this.UpdateRecordingSchedule(this.SelectedDevice, recordingSchedule, entityField, null);
        }
        public void UpdateRecordingSchedule(RecordingSchedule recordingSchedule, EntityField entityField, EventType eventType)
        {
            this.UpdateRecordingSchedule(this.SelectedDevice, recordingSchedule, entityField, eventType);
        }

        public void UpdateRecordingSchedule(Device device, RecordingSchedule recordingSchedule, EntityField entityField)
        {
            this.UpdateRecordingSchedule(device, recordingSchedule, entityField, null);
        }

        /// <summary>
        /// Callers set the schedule property first; this method then makes the event actions match
        /// the new value. Motion and alarm handling reads motionEventsForCurrentRecordingSchedule,
        /// so those branches follow the checkboxes of the current schedule.
        /// </summary>
        void UpdateRecordingSchedule(Device device, RecordingSchedule recordingSchedule, EntityField entityField, EventType eventType)
        {
            Alarm alarm = GetAssociateAlarmForRecordingSchedule(recordingSchedule);
            // A new alarm is told of once its trigger actions tie it to the schedule.
            bool alarmAdded = false;

            switch (entityField)
            {
                case EntityField.RecordingSchedule_RaiseAlarm:
                    // Turning alarms on creates the alarm when missing and adds a TriggerAlarm
                    // link for every checked VA type, every sensor and every metadata input. Links
                    // that already exist are skipped by AddEventActionsCore.
                    if (recordingSchedule.RaiseAlarm)
                    {
                        if (alarm == null)
                        {
                            alarm = AddNewAlarmCore(device);
                            alarmAdded = true;
                        }

                        if (recordingSchedule.HasMotionInput)
                        {
                            foreach (EventType currentEventType in this.motionEventsForCurrentRecordingSchedule)
                            {
                                if (currentEventType.IsAllowAlarm)
                                {
                                    AddEventActionsCore(recordingSchedule, currentEventType.EventTypeEnum, device, ActionTypeEnum.TriggerAlarm, alarm);
                                }
                            }
                        }

                        if (recordingSchedule.HasSensorInput)
                        {
                            foreach (Device sensorInput in this.GetCurrentSensorTriggers(recordingSchedule))
                            {
                                AddEventActionsCore(recordingSchedule, EventTypeEnum.SensorAck, sensorInput, ActionTypeEnum.TriggerAlarm, alarm);
                            }
                        }

                        if (recordingSchedule.HasMetadataInput)
                        {
                            // The metadata members are filtered by this camera, so each member's
                            // camera device is this device and matches the owner used by
                            // AddEventActionsForMetadataRecording.
                            foreach (MetadataGroupMember metadataInput in this.DataModel.MetadataGroupMembers.Filter(EntityField.MetadataGroupMember_CameraID, device.Camera.ID))
                            {
                                AddEventActionsCore(recordingSchedule, EventTypeEnum.MetadataReceived, metadataInput.Camera.Device, ActionTypeEnum.TriggerAlarm, alarm);
                            }
                        }
                    }
                    else
                    {
                        // RaiseAlarm is already false here, so the RemoveEventActionsFor helpers
                        // would skip the alarm links; GetEventActionsBy is called directly
                        // instead.
                        if (alarm != null)
                            RemoveAlarmCore(alarm);

                        if (recordingSchedule.HasMotionInput)
                        {
                            foreach (EventType currentEventType in this.motionEventsForCurrentRecordingSchedule)
                            {
                                List<EventAction> eventActions = GetEventActionsBy(recordingSchedule, currentEventType.EventTypeEnum, ActionTypeEnum.TriggerAlarm);
                                foreach (EventAction eventAction in eventActions)
                                {
                                    RemoveEventActionsCore(recordingSchedule, eventAction);
                                }
                            }
                        }

                        if (recordingSchedule.HasSensorInput)
                        {
                            List<EventAction> eventActions = GetEventActionsBy(recordingSchedule, EventTypeEnum.SensorAck, ActionTypeEnum.TriggerAlarm);
                            foreach (EventAction eventAction in eventActions)
                            {
                                RemoveEventActionsCore(recordingSchedule, eventAction);
                            }
                        }

                        if (recordingSchedule.HasMetadataInput)
                        {
                            List<EventAction> eventActions = GetEventActionsBy(recordingSchedule, EventTypeEnum.MetadataReceived, ActionTypeEnum.TriggerAlarm);
                            foreach (EventAction eventAction in eventActions)
                            {
                                RemoveEventActionsCore(recordingSchedule, eventAction);
                            }
                        }
                    }

                    break;
                case EntityField.RecordingSchedule_IsContinuousRecord:
                    // Turning continuous recording on clears ConserveSpaceEvent. Turning it off
                    // removes the continuous links and clears ConserveSpaceContinuous.
                    if (recordingSchedule.IsContinuousRecord)
                    {
                        AddEventActionsForContinuousRecording(recordingSchedule, device, alarm);
                        recordingSchedule.ConserveSpaceEvent = false;
                    }
                    else
                    {
                        RemoveEventActionsForContinuousRecording(recordingSchedule);
                        recordingSchedule.ConserveSpaceContinuous = false;
                    }

                    break;
                case EntityField.RecordingSchedule_HasMotionInput:
                    {
                        // Without an event type, only switching motion off matters: every checked
                        // type loses its links and is unchecked while RaiseAlarm still holds, so
                        // its alarm links go too.
                        if (eventType == null)
                        {
                            if (recordingSchedule.HasMotionInput == false)
                            {
                                foreach (EventType currentEventType in this.motionEventsForCurrentRecordingSchedule)
                                {
                                    if (currentEventType.IsAllowAlarm)
                                    {
                                        this.RemoveEventActionsForVideoAnalysisRecording(recordingSchedule, currentEventType.EventTypeEnum);
                                        currentEventType.IsAllowAlarm = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A single checked type creates the alarm when needed before its links
                            // are added.
                            if (eventType.IsAllowAlarm)
                            {
                                if (alarm == null && recordingSchedule.RaiseAlarm)
                                {
                                    alarm = AddNewAlarmCore(device);
                                    alarmAdded = true;
                                }
                                AddEventActionsForVideoAnalysisRecording(recordingSchedule, device, eventType.EventTypeEnum, alarm);
                            }
                            else
                            {
                                RemoveEventActionsForVideoAnalysisRecording(recordingSchedule, eventType.EventTypeEnum);
                            }
                        }

                        // Motion counts only if a VA type actually starts recording. With no event
                        // input left, RaiseAlarm is cleared, and without other-camera input
                        // ConserveSpaceEvent is cleared too; for example, motion on with no types
                        // checked and no sensors clears RaiseAlarm.
                        if ((recordingSchedule.HasMotionInput && HasVAInput(recordingSchedule)) ||
                             recordingSchedule.HasSensorInput ||
                             recordingSchedule.HasMetadataInput)
                            break;

                        recordingSchedule.RaiseAlarm = false;

                        if (recordingSchedule.HasOtherCameraInput)
                            break;

                        recordingSchedule.ConserveSpaceEvent = false;
                        break;
                    }

                case EntityField.RecordingSchedule_HasSensorInput:
                    {
                        // Switching sensor input off removes every sensor link before the input
                        // checks below.
                        if (recordingSchedule.HasSensorInput == false)
                        {
                            RemoveEventActionsForSensorRecording(recordingSchedule, null);
                        }

                        if ((recordingSchedule.HasMotionInput && HasVAInput(recordingSchedule)) ||
                             recordingSchedule.HasSensorInput ||
                             recordingSchedule.HasMetadataInput)
                            break;

                        recordingSchedule.RaiseAlarm = false;

                        if (recordingSchedule.HasOtherCameraInput)
                            break;

                        recordingSchedule.ConserveSpaceEvent = false;
                        break;
                    }

                case EntityField.RecordingSchedule_HasMetadataInput:
                    {
                        if (recordingSchedule.HasMetadataInput == false)
                        {
                            RemoveEventActionsForMetadataRecording(recordingSchedule);
                        }

                        // Here motion input counts from its flag alone, without the HasVAInput
                        // check used in the motion and sensor branches.
                        if (recordingSchedule.HasMotionInput ||
                             recordingSchedule.HasSensorInput ||
                             recordingSchedule.HasMetadataInput)
                            break;

                        recordingSchedule.RaiseAlarm = false;

                        if (recordingSchedule.HasOtherCameraInput)
                            break;

                        recordingSchedule.ConserveSpaceEvent = false;

                        break;
                    }

                case EntityField.RecordingSchedule_HasOtherCameraInput:
                    {
                        // Other-camera input never touches RaiseAlarm. ConserveSpaceEvent is
                        // cleared only when no input of any kind remains.
                        if (recordingSchedule.HasOtherCameraInput == false)
                        {
                            RemoveEventActionsForOtherRecording(recordingSchedule, null);
                        }

                        if (recordingSchedule.HasMotionInput ||
                             recordingSchedule.HasSensorInput ||
                             recordingSchedule.HasMetadataInput ||
                             recordingSchedule.HasOtherCameraInput)
                            break;
                        recordingSchedule.ConserveSpaceEvent = false;

                        break;
                    }
            }

            if (alarmAdded)
                OnNewAlarmAdded();
        }
        #endregion

        #region COPYING
        /// <summary>
        /// Copies the selected camera's schedules to each target camera. Overwrite first removes
        /// every schedule of each target. A missing schedule is added and an existing one is
        /// updated, and each step leaves a report item in resultMessages. The save then runs in the
        /// background unless CancelChanges intervened.
        /// </summary>
        public void CopyRecordingSchedulesTo(CopyScheduleOption copyOption)
        {
            this.SaveChangeTransaction = null;
            this.isCopyRecording = true;
            this.resultMessages.Clear();

            List<Schedule> relatedSchedules = new List<Schedule>();
            // With the overwrite method all of the selected camera's schedules are copied;
            // otherwise the option's own list is used.
            if (copyOption.IsOverwriteMethod)
            {
                foreach (RecordingSchedule recordingSchedule in RelatedRecordingSchedules)
                {
                    relatedSchedules.Add(recordingSchedule.Schedule);
                }
            }
            else
            {
                relatedSchedules = copyOption.RelatedSchedules;
            }

            if (copyOption.CopyMethodType == CopyMethodType.Overwrite)
            {

                foreach (Device targetDevice in copyOption.TargetDevices)
                {
                    if (targetDevice.Camera == null)
                        continue;

                    SortedBindingList<RecordingSchedule> currentRecordingSchedules = clonedRecordingSchedules.Filter(EntityField.RecordingSchedule_CameraID, targetDevice.Camera.ID);

                    foreach (RecordingSchedule recordingSchedule in currentRecordingSchedules)
                    {
                        RemoveRecordingSchedules(recordingSchedule);
                    }
                }
            }

            foreach (Device targetDevice in copyOption.TargetDevices)
            {
                if (targetDevice.Camera == null)
                    continue;

                SortedBindingList<RecordingSchedule> targetRecordingSchedules = clonedRecordingSchedules.Filter(EntityField.RecordingSchedule_CameraID, targetDevice.Camera.ID);

                targetRecordingSchedules.Sort(EntityField.RecordingSchedule_Priority, ListSortDirection.Ascending);

                foreach (Schedule schedule in relatedSchedules)
                {

                    // Each copied master schedule must exist on the selected camera, because the
                    // source is looked up in RelatedRecordingSchedules.
                    RecordingSchedule sourceRecordingSchedule = RelatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, schedule.ID);
                    RecordingSchedule targetRecordingSchedule = targetRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, schedule.ID);

                    if (targetRecordingSchedule == null)
                    {
                        //VA 없을 경우에 대하여 Message 추가,
                        bool isVaInput = (copyOption == null) ? sourceRecordingSchedule.HasMotionInput : (copyOption.IncludeEventRecordingSettings && sourceRecordingSchedule.HasMotionInput);

                        // Only a warning results; the schedule is still created on a camera whose
                        // VA detection is disabled.
                        if (isVaInput && targetDevice.Camera.VADetectType == VADetectType.Disable)
                        {
                            this.resultMessages.Add(new RecordingCopyReportItem(ReportItemType.Warning, Resources.MsgRecScheduleNoMotion, targetDevice, schedule));
                        }

                        targetRecordingSchedule = AddNewRecordingScheduleBy(sourceRecordingSchedule, targetDevice, copyOption);
                        this.resultMessages.Add(new RecordingCopyReportItem(ReportItemType.Information, Resources.MsgRecordingScheduleAdded, targetDevice, schedule));
                    }
                    else
                    {
                        CopyRecordingSchedule(sourceRecordingSchedule, targetRecordingSchedule, null, copyOption);
                        this.resultMessages.Add(new RecordingCopyReportItem(ReportItemType.Information, Resources.MsgUpdatedRecSchedule, targetDevice, schedule));
                    }

                    // The target takes the source's priority, replacing the one chosen when it was
                    // added, so copied schedules keep the source's order.
                    targetRecordingSchedule.Priority = sourceRecordingSchedule.Priority;
                }
            }

            // If CancelChanges cleared the flag during the copy, no save is queued and the edits
            // remain until the reload done by CancelChanges.
            lock (this)
            {
                if (!this.isCopyRecording)
                    return;
            }

            ExecuteAsyncTransactionTask(delegate
            {
                // CopyRecordingSuccessed is raised on the worker thread, and only when the save
                // committed.
                if (SaveChangesCore())
                    OnCopyRecordingSuccessed();
            });
        }
        #endregion
        #region Save Handler
        /// <summary>
        /// Each clone-list handler ignores changes before a device is selected and during a copy;
        /// otherwise it sets HasChanges and raises the editable-data notice.
        /// </summary>
        private void clonedRecordingSchedules_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (SelectedDevice == null || this.isCopyRecording)
                return;

            HasChanges = true;
            OnEditableDataChanged();
        }
        private void clonedAlarms_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (SelectedDevice == null || this.isCopyRecording)
                return;

            HasChanges = true;
            OnEditableDataChanged();
        }
        private void clonedEvents_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (SelectedDevice == null || this.isCopyRecording)
                return;

            HasChanges = true;
            OnEditableDataChanged();
        }
        private void clonedEventActions_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (SelectedDevice == null || this.isCopyRecording)
                return;

            HasChanges = true;
            OnEditableDataChanged();
        }
        private void clonedActionItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (SelectedDevice == null || this.isCopyRecording)
                return;

            HasChanges = true;
            OnEditableDataChanged();
        }

        void vaEventTypeList_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (SelectedDevice == null || this.isCopyRecording)
                return;

            HasChanges = true;
            OnEditableDataChanged();
        }
        /// <summary>
        /// Unlike the list handlers, this one has no device or copy check: any property change on
        /// the selected schedule marks changes and raises RecordingScheduleUpdated.
        /// </summary>
        void currentRecordingSchedule_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            HasChanges = true;
            OnEditableDataChanged();
            OnRecordingScheduleUpdated();
        }
        #endregion

    }
}
