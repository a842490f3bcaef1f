/*
 * Bridges the smart-center (mobile police) features of the GIS client with the server connection.
 * The constructor subscribes to connection events, connection actions, executed commands and
 * SmartPolice data changes, and Dispose removes the same four handlers. Incoming IMSP,
 * walkie-talkie and transfer traffic is turned into EventActionHandlerArgs, sorted into standby or
 * not by IsStandbyAlarm, added to the standby list on the captured synchronization context and
 * re-raised to subscribers. Outgoing assignments are built as ActionItems carrying a serialized
 * ActionAssignAlarm and sent through the event service. After a new incident card is sent, its
 * event instance is queued and a three-second timer moves one queued card per tick out of standby
 * while a wait form is shown.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using System.Windows.Forms;
using Teldalia.Common.VideoSystem.Events;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared;
using Teldalia.Common.EventSystem;
using System.Threading;
using Teldalia.Common;
using System.Windows.Forms.VisualStyles;
using Teldalia.Common.Actions;
using Teldalia.Client.Shared.EventHandlers;
using System.ComponentModel;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.HelperClass.GIS;
using Teldalia.Common.Protocols.SmartCenter.IMSP;
using Teldalia.Common.Security;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.PresentationModel.Properties;

namespace Teldalia.Client.PresentationModel.GISModule
{
    /// <summary>
    /// Each instance holds its own processing and standby lists, selection and new-card queue.
    /// Everything else it uses, such as connection, data model, configuration and local mobile
    /// data, is reached through the parent GIS presentation model.
    /// </summary>
    public class PmodSmartCenter : IDisposable
    {
        /// <summary>
        /// The parent model. Every public property except the lists and counters delegates to it,
        /// and Dispose checks it for null before unsubscribing.
        /// </summary>
        private PmodGISModule _pmodGISModule;
        /// <summary>
        /// Captured when the constructor runs and used with Send, which blocks until the callback
        /// has run on that context. The constructor therefore has to run on a thread that has a
        /// context, because _context.Send is called without a null check.
        /// </summary>
        private SynchronizationContext _context;
        private IncidentData _selectedIncidentData;

        /// <summary>
        /// Filled by callers through the ProcessingList property, which hands out this same
        /// instance. In this class it is only read, by IsStandbyAlarm, to find a card already held
        /// by the sending smart police.
        /// </summary>
        private List<IncidentData> _processingList = new List<IncidentData>();
        /// <summary>
        /// Entries are appended on the captured context by OnEventActionHandlerReceived.
        /// MoveProcessingCard later gives an entry its final event instance, or removes an entry
        /// that has no event instance.
        /// </summary>
        private List<IncidentData> _standByList = new List<IncidentData>();
        private int _totalCameraCount;
        private int _totalSmartPoliceCount;

        // 새로운 사건카드 생성 시, 타이머를 이용하여 대기창을 보여줌
        private Form _waitForm;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread that owns the message loop. It is
        /// started by SendNewEventInstance and stopped by its own handler once the queue is empty.
        /// </summary>
        private System.Windows.Forms.Timer _newProcessingCardTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// A FIFO queue of event instances whose new cards have been sent but not yet moved out of
        /// standby. Both the adding side and the tick handler lock on the list itself.
        /// </summary>
        private List<EventInstance> _newProcessingCardList = new List<EventInstance>();

        /// <summary>
        /// Registers four handlers. Dispose removes them by building equal delegates, which match
        /// because they have the same target and method.
        /// </summary>
        public PmodSmartCenter(PmodGISModule pmodGISModule)
        {
            // Must be read here, on the creating thread, because the event callbacks later arrive
            // on whatever thread the connection raises them on.
            _context = SynchronizationContext.Current;
            _pmodGISModule = pmodGISModule;
            MainPresentationModel.Connection.EventFired += new EventHandler<EventFiredArgs>(Connection_EventFired);
            MainPresentationModel.Connection.ActionFired += new EventHandler<ActionFiredArgs>(Connection_ActionFired);
            MainPresentationModel.CommandsModel.CommandExecuted += new Teldalia.Client.Shared.EventHandlers.CommandEventHandler(CommandsModel_CommandExecuted);

            ((IDataChangeNotification)_pmodGISModule.Connection.Data).GetDataChangeByEntity<SmartPolice>().DataChanged += new EntityListChangeHandler(PmodGISAlarmList_DataChanged);

            // 3 * 1000 = 3000 ms, so a queued card is moved three seconds after sending at the
            // earliest, and then one more card every three seconds.
            _newProcessingCardTimer.Interval = 3 * 1000;
            _newProcessingCardTimer.Tick += new EventHandler(_newProcessingCardTimer_Tick);
        }

        #region public properties

        public ICommandsModel CommandsModel
        {
            get { return _pmodGISModule.CommandsModel; }
        }

        public BRANELORConnection Connection
        {
            get { return _pmodGISModule.Connection; }
        }

        /// <summary>
        /// Uses "as", so this is null when the connection's data object is some other type. Most
        /// methods here dereference it without checking.
        /// </summary>
        public DataModel DataModel
        {
            get
            {
                return _pmodGISModule.Connection.Data as DataModel;
            }
        }

        public PmodGISModule MainPresentationModel
        {
            get
            {
                return _pmodGISModule;
            }
        }
         

        public GISClientConfiguration Configuration
        {
            get { return _pmodGISModule.Configuration; }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers' additions and removals are what
        /// IsStandbyAlarm sees.
        /// </summary>
        public List<IncidentData> ProcessingList
        {
            get
            {
                return _processingList;
            }
        }

        /// <summary>
        /// Also the live list. Reading it off the UI thread races with the adds marshalled through
        /// _context.Send.
        /// </summary>
        public List<IncidentData> StandByList
        {
            get
            {
                return _standByList;
            }
        }

        /// <summary>
        /// The setter raises ChangedSelectedIncidentData on every assignment, including when the
        /// same value is assigned again.
        /// </summary>
        public IncidentData SelectedIncidentData
        {
            get
            {
                return _selectedIncidentData;
            }
            set
            {
                _selectedIncidentData = value;
                OnChangedSelectedIncidentData();
            }
        }

        public int TotalCameraCount
        {
            get { return _totalCameraCount; }
            set { _totalCameraCount = value; }
        }

        public int TotalSmartPoliceCount
        {
            get { return _totalSmartPoliceCount; }
            set { _totalSmartPoliceCount = value; }
        }

        #endregion

        #region public Functions

        /// <summary>
        /// 사건카드에 할당된 임무카드의 장비 정보
        /// </summary>
        /// <param name="deviceID"></param>
        /// <returns></returns>
        public Device FindDevice(int deviceID)
        {
            // Only an ID lookup in the in-memory data model. A missing ID yields whatever
            // FindEntityByID returns for no match.
            return DataModel.FindEntityByID<Device>(deviceID);
        }

        /// <summary>
        /// 추가한 스마트폴리스 찾기 MobileRegisterKey로 취합.
        /// </summary>
        /// <param name="mobileRegisterKey"></param>
        /// <returns></returns>
        public SmartPolice FindSmartPolice(string mobileRegisterKey)
        {
            // Linear scan that returns the first entity whose key is equal by string ==. That
            // comparison is ordinal and case-sensitive, and a null key matches an entity whose key
            // is also null.
            foreach (SmartPolice signalPoint in DataModel.GetEntityList<SmartPolice>())
            {
                if (signalPoint.MobileRegisterKey == mobileRegisterKey)
                    return signalPoint;
            }

            return null;
        }

        /// <summary>
        /// (-1, -1) is the "no position" result for a null device, a non-camera device, or a camera
        /// with no marker.
        /// </summary>
        public MapPoint FindMapPoint(Device device)
        {
            if (device == null || !device.IsCamera)
                return new MapPoint(-1, -1);

            foreach (Marker marker in DataModel.GetEntityList<Marker>())
            {
                if (marker.Device == null)
                    continue;

                // Markers are matched by network endpoint (address, port and channel) rather than
                // by ID. A camera stored as a separate device record with the same endpoint still
                // gets the marker's latitude and longitude, and the first matching marker in list
                // order wins.
                if ((marker.Device.Address == device.Address) && (marker.Device.Port == device.Port) && (marker.Device.ChannelNo == device.ChannelNo))
                    return new MapPoint(marker.Latitude, marker.Longitude);
            }

            return new MapPoint(-1, -1);
        }

        /// <summary>
        /// Maps a device to the device that actually sits on a map marker. device must be non-null
        /// whenever a marker has a device, because both comparisons dereference it.
        /// </summary>
        public Device GetRealMarkerDevice(Device device)
        {
            Device realMarkerDevice = null;
            foreach (Marker marker in DataModel.GetEntityList<Marker>())
            {
                if (marker.Device == null)
                    continue;

                // An exact ID match on any marker ends the search at once and returns the caller's
                // own instance.
                if (marker.Device.DeviceID == device.DeviceID)
                    return device;

                if ((marker.Device.Address == device.Address) && (marker.Device.Port == device.Port) && (marker.Device.ChannelNo == device.ChannelNo))
                    realMarkerDevice = marker.Device;
            }

            if (realMarkerDevice != null)
                return realMarkerDevice;

            return device;
        }

        /// <summary>
        /// Smart Polic Custom Table Update Field 
        /// </summary>
        /// <param name="smartPolice"></param>
        /// <param name="progressType"></param>
        public void UpdateSmartPoliceCustomEntity(SmartPolice smartPolice, SmartPolice.SmartPoliceProgressType progressType)
        {
            // A null smart police is ignored, which IsStandbyAlarm relies on when the sending user
            // has no smart police.
            if (smartPolice != null)
            {
                // The in-memory value is set first, and then only the custom fields are pushed
                // through the remote adapter. If the server reports this back as a SmartPolice
                // update containing ProgressType, PmodGISAlarmList_DataChanged raises
                // ChangedMobileEvent.
                smartPolice.ProgressType = progressType;
                ((IRemoteDataServiceAdapter)DataModel.DataService).UpdateCustomField(smartPolice);
            }
        }

        /// <summary>
        /// The clone is written inside a transaction, so the caller's instance is left untouched.
        /// Failures are logged and passed on to the caller.
        /// </summary>
        public void SaveChanges(AlarmCheck alarmcheck)
        {
            // The transaction works on a clone built by alarmcheck.Clone().
            AlarmCheck saveAlarmCheck = new AlarmCheck();
            saveAlarmCheck = alarmcheck.Clone();

            try
            {
                using (TransactionTask transactionTask = new TransactionTask(DataModel))
                {
                    transactionTask.UpdateEntity<AlarmCheck>(saveAlarmCheck);
                    transactionTask.Commit();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                // A bare throw rethrows the same exception with its original stack trace after it
                // has been logged.
                throw;
            }
        }

        /// <summary>
        /// 스마트 폴리스로 알람데이타 보내기
        /// </summary>
        /// <param name="incidentData"></param>
        /// <param name="smartPolice"></param>
        /// <param name="eventInstance"></param>
        /// <param name="device"></param>
        /// <param name="message"></param>
        /// <param name="eventKind"></param>
        public void SendMobileAlarmData(IncidentData incidentData, SmartPolice smartPolice, EventInstance eventInstance, Device device, string message, string eventKind)
        {
            // Without a smart police or an event instance nothing is sent and no progress type
            // changes.
            if (smartPolice == null || eventInstance == null)
                return;

            // May stay null. In that case the device ID sent in the assignment information is -1.
            Device targetDevice = device;

            //device 가 dummy device 일 경우
            if (device != null && device.DeviceModel.DeviceTypeEnum != DeviceTypeEnum.GPS && device != null)
                targetDevice = GetRealMarkerDevice(device);

            // Unless the incident already is a mobile video request, the police is marked
            // RequestVideo before the assignment is built. This line reads incidentData.AlarmType,
            // so incidentData must be non-null.
            if (incidentData.AlarmType != IncidentData.IncidentDataAlarmType.Mobile_RequestVideo)
            {
                UpdateSmartPoliceCustomEntity(smartPolice, SmartPolice.SmartPoliceProgressType.RequestVideo);
            }

            //액션아이템 할당
            ActionItem actionItem = new ActionItem();
            // The ActionType is looked up with the enum's integer value used as the entity ID. If
            // no such entity exists, actionType.ID throws.
            ActionType actionType = DataModel.FindEntityByID<ActionType>((int)ActionTypeEnum.ASSIGN_MISSION);
            actionItem.DataStore = DataModel;
            actionItem.ActionTypeID = actionType.ID;
            // The action is filed under the smart police's user, unlike SendNewEventInstance,
            // which files its action under the operator.
            actionItem.UserID = smartPolice.UserID;

            ActionAssignAlarm actionAssignAlarm = new ActionAssignAlarm();
            // Transfer is the default. An emergency notification becomes Command and a VOD request
            // becomes Initial. On the receiving side, Connection_ActionFired builds an event
            // instance only for Initial and forwards Transfer or Command with no event instance.
            actionAssignAlarm.CommandType = ActionAssignAlarm.SendCommandType.Transfer;

            if (eventInstance.EventType == EventTypeEnum.IMSPEmergencyNotificationAlarm)
            {
                actionAssignAlarm.CommandType = ActionAssignAlarm.SendCommandType.Command;
            }
            else if (eventInstance.EventType == EventTypeEnum.IMSPRequestVOD)
            {
                actionAssignAlarm.CommandType = ActionAssignAlarm.SendCommandType.Initial;

                if (incidentData != null && incidentData.IMSPRequestSmartAlarm != null)
                {
                    // The requested recording window and device are copied onto the police entity
                    // and pushed as custom fields, so the mobile side can read what to play.
                    smartPolice.RecordStartTime = incidentData.IMSPRequestSmartAlarm.RecordStartTime;
                    smartPolice.RecordEndTime = incidentData.IMSPRequestSmartAlarm.RecordEndTime;
                    smartPolice.DeviceID = incidentData.IMSPRequestSmartAlarm.DeviceID;

                    ((IRemoteDataServiceAdapter)DataModel.DataService).UpdateCustomField(smartPolice);
                }
            }

            // The sender is this client (its session, local address and user). The recipient
            // carries only the police's user ID, with empty session and address.
            actionAssignAlarm.NewFromUser(Connection.GetSessionID(), Utilities.GetLocalAddress(), Connection.User.UserID, ActionAssignAlarm.ActionAssignUserType.ClientUser);
            actionAssignAlarm.NewToUser(string.Empty, string.Empty, smartPolice.UserID, ActionAssignAlarm.ActionAssignUserType.SmartPolice);
            actionAssignAlarm.AlarmUser = eventInstance.AlarmUser;
            // -1 stands for each part that is absent: no alarm action log, no alarm check, or no
            // target device.
            actionAssignAlarm.NewAssignEventInformation(eventInstance.EventLog.EventLogID, eventInstance.AlarmActionLog == null ? -1 : eventInstance.AlarmActionLog.ActionLogID, eventInstance.AlarmCheck == null ? -1 : eventInstance.AlarmCheck.AlarmCheckID, targetDevice == null ? -1 : targetDevice.DeviceID, eventInstance.EventIDDisplay);
            actionAssignAlarm.Message = message;
            actionAssignAlarm.EventKind = eventKind;
            // The assignment travels serialized inside the ActionItem's behavior.
            // Connection_ActionFired reads it back from ActionBehaviorXml.
            actionItem.SerializeBehaviorByActionBase(actionAssignAlarm);

            // The accompanying event message carries only the event log ID and event type.
            EventMessage eventMessageReportAction = new EventMessage();
            eventMessageReportAction.EventLogID = eventInstance.EventLog.EventLogID;
            eventMessageReportAction.EventType = eventInstance.EventType;
            // DispatchAction logs and swallows any exception, so the progress update below still
            // runs when sending fails.
            DispatchAction(actionItem, eventMessageReportAction);

            UpdateSmartPoliceCustomEntity(smartPolice, SmartPolice.SmartPoliceProgressType.RequestVideo);
        }

        /// <summary>
        /// 새로운 사건카드를 메신져에 전송
        /// </summary>
        /// <param name="incidentData"></param>
        /// <param name="commandType"></param>
        public void SendNewEventInstance(IncidentData incidentData, ActionAssignAlarm.SendCommandType commandType)
        {
            Device device = incidentData.Device;
            if (incidentData.Device != null)
            {
                Device markerDevice = GetRealMarkerDevice(incidentData.Device);
            }

            // For Initial commands the police's progress type is left as it is. A null
            // incidentData.SmartPolice is harmless because the update method ignores null.
            if (commandType != ActionAssignAlarm.SendCommandType.Initial)
            {
                // 상황전파의 경우, 이후 Vod 닫는 이벤트 정지 등 연속적인 다른 명령을 방해함.
                UpdateSmartPoliceCustomEntity(incidentData.SmartPolice, SmartPolice.SmartPoliceProgressType.RequestVideo);
            }

            //액션아이템 할당
            ActionItem actionItem = new ActionItem();
            // This action is ASSIGN_ALARM, filed under the logged-in operator, rather than
            // ASSIGN_MISSION under a police user.
            ActionType actionType = DataModel.FindEntityByID<ActionType>((int)ActionTypeEnum.ASSIGN_ALARM);
            actionItem.DataStore = DataModel;
            actionItem.ActionTypeID = actionType.ID;
            actionItem.UserID = Connection.User.UserID;
            // An alarm is attached from an existing ASSIGN_MISSION action item. A card tied to a
            // smart police uses that police's alarm. Otherwise a controller or client-user alarm
            // user gets the operator's own alarm. Other user types leave Alarm unset.
            if (incidentData.SmartPolice != null)
            {
                // Each FindAlarm call rescans every ActionItem in the data model. The matching
                // item's Alarm is cloned for the outgoing action, and its ID is copied as well.
                if (FindAlarm(incidentData.SmartPolice) != null)
                {
                    actionItem.Alarm = FindAlarm(incidentData.SmartPolice).Clone();
                    actionItem.AlarmID = FindAlarm(incidentData.SmartPolice).ID;
                }
            }
            else if (incidentData.EventInstance != null && incidentData.EventInstance.AlarmUser != null)
            {
                if (incidentData.EventInstance.AlarmUser.UserType == ActionAssignAlarm.ActionAssignUserType.Controller
                    || incidentData.EventInstance.AlarmUser.UserType == ActionAssignAlarm.ActionAssignUserType.ClientUser)
                {
                    if (FindAlarm(Connection.User.UserID) == null)
                    {
                        // Creates the operator's ASSIGN_MISSION alarm and action item first. The
                        // next line relies on them being visible in the data model after the
                        // commit. SaveActionItem only logs its failures, so if it fails FindAlarm
                        // returns null and Clone throws.
                        SaveActionItem(Connection.User.UserID);
                        actionItem.Alarm = FindAlarm(Connection.User.UserID).Clone();
                        actionItem.AlarmID = FindAlarm(Connection.User.UserID).ID;
                    }
                    else
                    {
                        actionItem.Alarm = FindAlarm(Connection.User.UserID).Clone();
                        actionItem.AlarmID = FindAlarm(Connection.User.UserID).ID;
                    }
                }
            }

            ActionAssignAlarm actionAssignAlarm = new ActionAssignAlarm();
            // The command type is chosen by the caller. Initial skips the progress update at the
            // top of this method.
            actionAssignAlarm.CommandType = commandType;

            actionAssignAlarm.NewFromUser(Connection.GetSessionID(), Utilities.GetLocalAddress(), Connection.User.UserID, ActionAssignAlarm.ActionAssignUserType.ClientUser);
            // Sender and recipient are both the current operator at this client's session and
            // address.
            actionAssignAlarm.NewToUser(string.Empty, string.Empty, Connection.User.UserID, ActionAssignAlarm.ActionAssignUserType.ClientUser);

            // incidentData.EventInstance and its EventLog must be non-null from here on.
            actionAssignAlarm.AlarmUser = incidentData.EventInstance.AlarmUser;
            // Zero is passed for the action log and alarm check IDs, whereas SendMobileAlarmData
            // uses -1 for absent values.
            actionAssignAlarm.NewAssignEventInformation(incidentData.EventInstance.EventLog.EventLogID, 0, 0, incidentData.DeviceID, incidentData.EventInstance.EventIDDisplay);
            actionAssignAlarm.Message = string.Empty;

            // On a serialization failure this is an empty string, and Connection_ActionFired drops
            // any action whose behavior XML is empty.
            actionItem.ActionBehaviorXml = ActionAssignAlarmSerializeXml(actionAssignAlarm);

            //Action 전송
            EventMessage eventMessage = new EventMessage(incidentData.EventInstance.EventType, EventSourceType.Device, incidentData.DeviceID,
                                                         incidentData.EventInstance.EventLog.LogDescription, null);
            eventMessage.EventLogID = incidentData.EventInstance.EventLog.EventLogID;
            // The validation key is computed from the new message's ID.
            eventMessage.ValidationKey = Utilities.GetValidationKey(eventMessage.MessageID);
            DispatchAction(actionItem, eventMessage);

            // Keeps what was sent on the incident so later steps can read the same assignment and
            // action item.
            incidentData.ActionAssignAlarm = actionAssignAlarm;
            incidentData.ActionItem = actionItem;

            // The tick handler dequeues under the same lock.
            lock (_newProcessingCardList)
            {
                _newProcessingCardList.Add(incidentData.EventInstance);
            }

            // From here on the timer ticks every three seconds until it finds the queue empty.
            _newProcessingCardTimer.Start();
            // Only one wait form exists at a time. Example: two cards sent within three seconds
            // share one form. The first tick closes the form and moves the first card, the second
            // tick moves the second card, and the third tick finds the queue empty and stops the
            // timer.
            if (_waitForm == null)
            {
                _waitForm = WaitingFormCreater.AsyncCreate(WaitingFormStyle.WaitMobileEventMessage, Resources.SmartCenter_WaitingNewIncident,
                                                     Resources.SmartCenter_CreateNewIncident);
            }
        }

        #region 스마트폴리스 

        /// <summary>
        /// Only acts when receiveEVent is false. With true the call does nothing at all.
        /// </summary>
        public void UpdateSmartPoliceDevice(SmartPolice smartPolice, Device device, bool receiveEVent)
        {
            // The DataChanged handler is detached around the write, so any SmartPolice change
            // notification raised during it is not handled here. The finally block reattaches it
            // even when the update throws.
            if (receiveEVent == false)
            {
                ((IDataChangeNotification)_pmodGISModule.Connection.Data).GetDataChangeByEntity<SmartPolice>().DataChanged -= new EntityListChangeHandler(PmodGISAlarmList_DataChanged);

                try
                {
                    // device must be non-null.
                    smartPolice.DeviceID = device.DeviceID;
                    ((IRemoteDataServiceAdapter)DataModel.DataService).UpdateCustomField(smartPolice);
                }
                finally
                {
                    ((IDataChangeNotification)_pmodGISModule.Connection.Data).GetDataChangeByEntity<SmartPolice>().DataChanged += new EntityListChangeHandler(PmodGISAlarmList_DataChanged);
                }
            }
        }

        /// <summary>
        /// Returns the other police entities sharing the target's EventIDDisplay, leaving the
        /// target out by ID. The list is empty, never null, when there are none.
        /// </summary>
        public List<SmartPolice> GetAssignSmartPolice(SmartPolice targetSmartPolice)
        {
            List<SmartPolice> smartPolices = new List<SmartPolice>();
            foreach (SmartPolice sp in DataModel.GetEntityList<SmartPolice>())
            {
                if (sp.ID != targetSmartPolice.ID && sp.EventIDDisplay == targetSmartPolice.EventIDDisplay)
                    smartPolices.Add(sp);
            }

            return smartPolices;
        }

        #endregion

        #region private Functions

        /// <summary>
        /// Any dispatch failure is logged and swallowed, so callers cannot tell whether the action
        /// was sent.
        /// </summary>
        public void DispatchAction(ActionItem actionItem, EventMessage eventMessage)
        {
            try
            {
                _pmodGISModule.Connection.EventService.DispatchAction(actionItem, eventMessage);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Returns an empty string instead of throwing when serialization fails.
        /// </summary>
        public string ActionAssignAlarmSerializeXml(ActionAssignAlarm actionAssignAlarm)
        {
            try
            {
                String serializeXml = string.Empty;
                Utilities.SerializeXml<ActionAssignAlarm>(actionAssignAlarm, out serializeXml);

                return serializeXml;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Matches the SendOrPostCallback signature used by _context.Send. Any object that is not
        /// an EventInstance is ignored.
        /// </summary>
        private void RegisterNewEvent(Object e)
        {
            if (e is EventInstance)
                RegisterNewEvent(e as EventInstance);
        }

        /// <summary>
        /// Only picks the sound to play. Transfer and double-click always play the transfer sound.
        /// Emergency notifications and smart-alarm requests play their own sounds only when the
        /// instance is not an alarm event. Every other type plays nothing.
        /// </summary>
        private void RegisterNewEvent(EventInstance eventInstance)
        {
            if (eventInstance.EventType == EventTypeEnum.MiddlewareTransfer || eventInstance.EventType == EventTypeEnum.AlarmDoubleClick)
            {
                _pmodGISModule.PlayTransferAlarm();
                return;
            }

            if (eventInstance.EventType == EventTypeEnum.IMSPEmergencyNotificationAlarm)
            {
                if (!eventInstance.IsAlarmEvent)
                    _pmodGISModule.PlayMobileEmergencyNotificationAlarm();

                return;
            }

            if (eventInstance.EventType == EventTypeEnum.IMSPRequestSmartAlarm)
            {
                if (!eventInstance.IsAlarmEvent)
                    _pmodGISModule.PlayRequestSmartPolice();

                return;
            }
        }

        /// <summary>
        /// Returns the Alarm of the first ASSIGN_MISSION action item filed under this police's
        /// user. That Alarm may itself be null. Null smart police gives null.
        /// </summary>
        private Alarm FindAlarm(SmartPolice smartPolice)
        {
            if (smartPolice == null)
                return null;

            foreach (ActionItem actionItem in DataModel.GetEntityList<ActionItem>())
            {
                if (actionItem.UserID == smartPolice.UserID && actionItem.ActionTypeEnum == ActionTypeEnum.ASSIGN_MISSION)
                    return actionItem.Alarm;
            }

            return null;
        }

        /// <summary>
        /// Same search by raw user ID. SendNewEventInstance uses it with the operator's ID.
        /// </summary>
        private Alarm FindAlarm(int userID)
        {
            foreach (ActionItem actionItem in DataModel.GetEntityList<ActionItem>())
            {
                if (actionItem.UserID == userID && actionItem.ActionTypeEnum == ActionTypeEnum.ASSIGN_MISSION)
                    return actionItem.Alarm;
            }

            return null;
        }

        /// <summary>
        /// Creates, in one transaction, an Alarm named after ASSIGN_MISSION with priority 1 and
        /// category 0, plus an ASSIGN_MISSION ActionItem for the user pointing at it. Failures are
        /// logged and not rethrown.
        /// </summary>
        private void SaveActionItem(int userID)
        {
            try
            {
                using (TransactionTask transactionTask = new TransactionTask(DataModel))
                {
                    Alarm alarm = new Alarm();
                    alarm.AlarmName = ActionTypeEnum.ASSIGN_MISSION.ToString();
                    alarm.AlarmPriorityID = 1;
                    alarm.AlarmCategoryID = 0;
                    transactionTask.AddEntity<Alarm>(alarm);

                    ActionItem actionItem = new ActionItem();
                    actionItem.ActionTypeID = GetAssignActionType();
                    actionItem.UserID = userID;
                    // Takes alarm.ID as it stands after AddEntity inside the same transaction.
                    actionItem.AlarmID = alarm.ID;
                    transactionTask.AddEntity<ActionItem>(actionItem);

                    transactionTask.Commit();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Returns the ActionTypeID of the first ASSIGN_MISSION type found, or 0 when none exists.
        /// </summary>
        private int GetAssignActionType()
        {
            foreach (ActionType actionType in DataModel.GetEntityList<ActionType>())
            {
                if (actionType.ActionTypeEnum == ActionTypeEnum.ASSIGN_MISSION)
                    return actionType.ActionTypeID;
            }
            return 0;
        }

        
        /// <summary>
        /// 서버에서 송수신하는 닐티미디어 이벤트를 감지
        /// </summary>
        /// <param name="eventInstance"></param>
        /// <returns></returns>
        private bool IsAlarm(EventInstance eventInstance)
        {
            // With no configuration, or with AlarmIgnore set, every event is treated as not an
            // alarm.
            if (_pmodGISModule.Configuration == null)
                return false;

            if (_pmodGISModule.Configuration != null &&
                _pmodGISModule.Configuration.AlarmIgnore) 
                return false;
           
            // Only in SmartCenter mode, and only for the seven listed event types, is an event an
            // alarm. Connection_EventFired drops every other event, including device alarm events
            // of other types.
            if (_pmodGISModule.Configuration.SmartCenter)
            {
                if (eventInstance.EventType == EventTypeEnum.MiddlewareTransfer || 
                    eventInstance.EventType == EventTypeEnum.AlarmDoubleClick ||
                    eventInstance.EventType == EventTypeEnum.SystemChangedAlarm ||
                    eventInstance.EventType == EventTypeEnum.IMSPRequestSmartAlarm ||
                    eventInstance.EventType == EventTypeEnum.IMSPEmergencyNotificationAlarm ||
                    eventInstance.EventType == EventTypeEnum.IMSPRequestVOD ||
                    eventInstance.EventType == EventTypeEnum.TransferWalkieTalkieAlarm
                   )
                    return true;
            }
            return false;
        }

        private EventLog GetEventLog(int eventLogID)
        {
            // These three lookups go through FindEntityInDB by ID. Connection_ActionFired uses
            // them to rebuild an event instance from the IDs in a received assignment.
            return DataModel.FindEntityInDB<EventLog>(eventLogID);
        }

        private ActionLog GetActionLog(int actionLogID)
        {
            return DataModel.FindEntityInDB<ActionLog>(actionLogID);
        }

        private AlarmCheck GetAlarmCheck(int alarmCheckID)
        {
            return DataModel.FindEntityInDB<AlarmCheck>(alarmCheckID);
        }

        /// <summary>
        /// 대기중인 사건카드 확인
        /// Transfer 된 스마트폴라스를 ProcessingList 에서 찾음
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool IsStandbyAlarm(EventActionHandlerArgs e)
        {
            try
            {
                //스마트 폴리스 접속 신호의 경우
                if (e.IsMobileRequestAlarm)
                    return true;

                //Transfer or AlarmDoubleClick 
                User fromUser = null;
                SmartPolice processTransferSmartPolice = null;

                if (e.ActionAssignAlarm.FromUser != null)
                {
                    // The sending user's smart police is looked up through the user entity. It
                    // stays null when the user is unknown or has none, and the progress updates
                    // below then do nothing.
                    fromUser = DataModel.FindEntityByID<User>(e.ActionAssignAlarm.FromUser.UserID);

                    if (fromUser != null)
                    {
                        processTransferSmartPolice = fromUser.SmartPolice;
                    }
                }

                //Initial 의 경우, 목록 파악 후, 분석 정보를 제공하고 카드는 보류
                if (e.ActionAssignAlarm.CommandType == ActionAssignAlarm.SendCommandType.Initial)
                {
                    UpdateSmartPoliceCustomEntity(processTransferSmartPolice, SmartPolice.SmartPoliceProgressType.RequestVideo);
                    return true;
                }

                //TransferList 또는 대기사건카드 추가 의 경우, 상황정보만 갱신
                if (e.ActionAssignAlarm.CommandType == ActionAssignAlarm.SendCommandType.TransferList)
                {
                    UpdateSmartPoliceCustomEntity(processTransferSmartPolice, SmartPolice.SmartPoliceProgressType.TransferFinished);
                    return false;
                }

                // 운영자 등록 사건카드 감지(SWF 게시)
                if (e.ActionAssignAlarm.FromUser.UserType == ActionAssignAlarm.ActionAssignUserType.SmartPolice)
                {
                    bool isAccepted = false;
                    // Every processing card owned by the same police is updated, because the loop
                    // does not stop at the first match.
                    foreach (IncidentData incidentData in _processingList)
                    {
                        if (incidentData.SmartPolice != null && incidentData.SmartPolice.ID == processTransferSmartPolice.ID)
                        {
                            // Only a positive device ID replaces the card's device. Zero or -1
                            // leaves it unchanged.
                            if (e.ActionItem.DeviceID > 0)
                            {
                                incidentData.Device = DataModel.FindEntityByID<Device>(e.ActionItem.DeviceID);
                            }
                            isAccepted = true;
                        }
                    }

                    if (isAccepted)
                        return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }
        }

        /// <summary>
        /// First police whose UserID matches, or null.
        /// </summary>
        private SmartPolice FindSmartPolice(int userID)
        {
            foreach (SmartPolice smartPolice in DataModel.GetEntityList<SmartPolice>())
            {
                if (smartPolice.UserID == userID)
                {
                    return smartPolice;
                }
            }

            return null;
        }

        /// <summary>
        /// Turns a walkie-talkie or system-changed event into an Initial ASSIGN_MISSION addressed
        /// to this client itself. If it comes back through ActionFired, it passes the recipient
        /// checks there, and because AlarmUser.Address is filled it reaches the Initial branch that
        /// builds the card.
        /// </summary>
        private void TransAlarmForAlarm(EventInstance eventInstance, ActionAssignAlarm.ActionAssignUserType userType)
        {
            ActionItem actionItem = new ActionItem();
            ActionType actionType = DataModel.FindEntityByID<ActionType>((int)ActionTypeEnum.ASSIGN_MISSION);
            actionItem.DataStore = DataModel;
            actionItem.ActionTypeID = actionType.ID;

            //모바일 에 의한 User 가 없을 때 액션 정책을 위하여 Action 의 UserID는 Mobile User 로 할 당
            actionItem.UserID = eventInstance.UserID;

            ActionAssignAlarm actionAssignAlarm = new ActionAssignAlarm();
            // 의도한 사건카드로의 민원대응 카드 변환 작업 완료
            actionAssignAlarm.CommandType = ActionAssignAlarm.SendCommandType.Initial;
            // Looks up the client session of the event's user. When none is found, the sender's
            // session ID and address stay unset.
            Session session = GetSessionID(eventInstance.UserID);
            actionAssignAlarm.FromUser = new ActionAssignUser();

            if (session != null)
                actionAssignAlarm.FromUser.SessionID = session.SessionID;

            if (session != null)
                actionAssignAlarm.FromUser.Address = session.Address;
            actionAssignAlarm.FromUser.UserID = eventInstance.UserID;
            // The sender is marked as a controller, whatever application the event came from.
            actionAssignAlarm.FromUser.UserType = ActionAssignAlarm.ActionAssignUserType.Controller;

            actionAssignAlarm.ToUser = new ActionAssignUser();
            actionAssignAlarm.ToUser.SessionID = Connection.GetSessionID();
            actionAssignAlarm.ToUser.Address = Utilities.GetLocalAddress();
            actionAssignAlarm.ToUser.UserID = Connection.User.UserID;
            actionAssignAlarm.ToUser.UserType = ActionAssignAlarm.ActionAssignUserType.ClientUser;

            actionAssignAlarm.AlarmUser = new ActionAssignUser();
            actionAssignAlarm.AlarmUser.UserID = eventInstance.UserID;
            actionAssignAlarm.AlarmUser.SessionID = Connection.GetSessionID();
            actionAssignAlarm.AlarmUser.Address = Utilities.GetLocalAddress();
            actionAssignAlarm.AlarmUser.UserID = Connection.User.UserID;
            actionAssignAlarm.AlarmUser.UserType = userType;

            // Only the event log, device and display ID are filled. The action log and alarm check
            // IDs keep their defaults.
            actionAssignAlarm.AssignEventInformation = new AssignEventInformation();
            actionAssignAlarm.AssignEventInformation.EventLogID = eventInstance.EventLog.EventLogID;
            actionAssignAlarm.AssignEventInformation.DeviceID = eventInstance.DeviceID;
            actionAssignAlarm.AssignEventInformation.EventIDDisplay = eventInstance.EventIDDisplay;
            actionAssignAlarm.Message = string.Empty;
            actionItem.SerializeBehaviorByActionBase(actionAssignAlarm);

            EventMessage eventMessageReportAction = new EventMessage();
            eventMessageReportAction.EventLogID = eventInstance.EventLog.EventLogID;
            eventMessageReportAction.EventType = eventInstance.EventType;
            // Sent straight through the event service rather than through DispatchAction, so a
            // failure here is not caught and reaches Connection_EventFired's caller.
            Connection.EventService.DispatchAction(actionItem, eventMessageReportAction);

            // Only system-changed events play this sound here. Connection_ActionFired later skips
            // the transfer sound for both of these event types.
            if (eventInstance.EventType == EventTypeEnum.SystemChangedAlarm)
            {
                _pmodGISModule.PlayGetawayCarAlarm();
            }
        }

        /// <summary>
        /// Returns the first ClientSession whose RelatedEntityID equals userID, or null.
        /// </summary>
        private Session GetSessionID(int userID)
        {
            List<Session> sessions = Connection.GetSessions();
            foreach (Session session in sessions)
            {
                if ((session is ClientSession) && ((session as ClientSession).RelatedEntityID == userID))
                    return session;
            }

            return null;
        }

        /// <summary>
        /// Records a police unit in the shared local data the first time it is seen, and saves that
        /// data by binary serialization on every call, even when the unit was already present.
        /// Errors are logged only.
        /// </summary>
        private void SaveMobileLocation(SmartPolice smartPolice)
        {
            try
            {
                // Locks the shared local-data object itself, so other code taking the same lock is
                // kept out while the list is read, changed and saved.
                lock (_pmodGISModule.SmartCenterLocalData)
                {
                    SmartPoliceLocalData findedSmartPolice = _pmodGISModule.SmartCenterLocalData.FindSmartPoliceLocalData(smartPolice);
                    if (findedSmartPolice == null)
                    {
                        // The list may start out null and is created on first use.
                        if (_pmodGISModule.SmartCenterLocalData.SmartPolices == null)
                            _pmodGISModule.SmartCenterLocalData.SmartPolices = new List<SmartPoliceLocalData>();

                        _pmodGISModule.SmartCenterLocalData.SmartPolices.Add(new SmartPoliceLocalData(smartPolice));
                    }

                    _pmodGISModule.SmartCenterLocalData.SaveOptionsBinarySerialize();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Matches on SessionID. Connection_EventFired passes a mobile register key here, so it
        /// finds a session whose ID equals that key.
        /// </summary>
        private Session FindSession(string sessionID)
        {
            foreach (Session onlineSession in Connection.GetSessions())
            {
                if (onlineSession.SessionID == sessionID)
                {
                    return onlineSession;
                }
            }

            return null;
        }
        #endregion
        #endregion

        #region event handler

        /// <summary>
        /// Runs on the connection's calling thread. Work that touches UI or the standby list is
        /// marshalled through _context.Send.
        /// </summary>
        private void Connection_EventFired(object sender, EventFiredArgs e)
        {
            //무전기사건, 돌발상황 유입
            if (e.EventInstance.EventType == EventTypeEnum.TransferWalkieTalkieAlarm ||
                e.EventInstance.EventType == EventTypeEnum.SystemChangedAlarm)
            {
                // Walkie-talkie events are sent with a Controller alarm user and system-changed
                // events with ClientSendCard. Neither goes on to the filtering below.
                TransAlarmForAlarm(e.EventInstance, e.EventInstance.EventType == EventTypeEnum.TransferWalkieTalkieAlarm ? ActionAssignAlarm.ActionAssignUserType.Controller : ActionAssignAlarm.ActionAssignUserType.ClientSendCard);
                return;
            }

            if (e.EventInstance.EventType == EventTypeEnum.IMSPRequestSmartAlarm ||
                e.EventInstance.EventType == EventTypeEnum.IMSPEmergencyNotificationAlarm ||
                e.EventInstance.EventType == EventTypeEnum.IMSPRequestVOD ||
                e.EventInstance.EventType == EventTypeEnum.MiddlewareTransfer ||
                e.EventInstance.EventType == EventTypeEnum.AlarmDoubleClick ||
                e.EventInstance.IsAlarmEvent)
            {
                //		'FORT TEST ONLY USE'경우 기기 이벤트는 제외
                if (!IsAlarm(e.EventInstance))
                    return;

                if (e.EventInstance.EventType == EventTypeEnum.IMSPRequestSmartAlarm || 
                    e.EventInstance.EventType == EventTypeEnum.IMSPEmergencyNotificationAlarm || 
                    e.EventInstance.EventType == EventTypeEnum.IMSPRequestVOD)
                {
                    // Only non-alarm IMSP traffic gets the mobile-request handling below. Alarm
                    // events of these types fall straight through to RegisterNewEvent.
                    if (!e.EventInstance.IsAlarmEvent)
                    {
                        IMSPRequestSmartAlarm imspRequestSmartAlarm = null;
                        SmartPolice smartPolice = null;

                        if (e.EventInstance.EventType == EventTypeEnum.IMSPRequestSmartAlarm)
                        {
                            // Smart-alarm requests carry their own serialized request, including
                            // the mobile register key that identifies the police unit.
                            Utilities.DeserializeXml<IMSPRequestSmartAlarm>(e.EventInstance.EventLog.EventLogXml, out imspRequestSmartAlarm);
                            smartPolice = FindSmartPolice(imspRequestSmartAlarm.MobileRegisterKey);
                        }
                        else if (e.EventInstance.EventType == EventTypeEnum.IMSPEmergencyNotificationAlarm || e.EventInstance.EventType == EventTypeEnum.IMSPRequestVOD)
                        {
                            IMSPEventLogXML imspEventLogXML = null;
                            // Emergency and VOD events carry a generic IMSP log, so a request
                            // object is built from it here. The police unit is found by the
                            // event's user ID instead of by a key.
                            Utilities.DeserializeXml<IMSPEventLogXML>(e.EventInstance.EventLog.EventLogXml, out imspEventLogXML);

                            smartPolice = FindSmartPolice(e.EventInstance.UserID);
                            imspRequestSmartAlarm = new IMSPRequestSmartAlarm();
                            imspRequestSmartAlarm.CommandType = IMSPRequestSmartAlarm.RequestCommandType.Search;

                            if (e.EventInstance.EventType == EventTypeEnum.IMSPEmergencyNotificationAlarm)
                                imspRequestSmartAlarm.CommandType = IMSPRequestSmartAlarm.RequestCommandType.Emergency;

                            if (smartPolice != null)
                                imspRequestSmartAlarm.MobileRegisterKey = smartPolice.MobileRegisterKey;
                            imspRequestSmartAlarm.DeviceID = imspEventLogXML.DeviceID;
                            imspRequestSmartAlarm.EventLogID = imspEventLogXML.EventLogID;
                            imspRequestSmartAlarm.RecordStartTime = imspEventLogXML.RecordStartTime;
                            imspRequestSmartAlarm.RecordEndTime = imspEventLogXML.RecordEndTime;
                            imspRequestSmartAlarm.EventKind = imspEventLogXML.EventKind;
                            imspRequestSmartAlarm.Comment = imspEventLogXML.Comment;

                            if (e.EventInstance.EventType == EventTypeEnum.IMSPRequestVOD)
                            {
                                string caption = string.Empty;
                                if (smartPolice != null)
                                    caption = smartPolice.DisplayName;

                                // Example: a police display name of P1 gives "<resource text>,
                                // P1(start~end)", with both times converted from mobile time to
                                // local time. The caption is empty when no police unit was found.
                                string message = string.Format("{0}, {1}({2}~{3})", Resources.SmartCenter_RequestSearchVideo, caption,
                                                                                   SmartPolice.ConvertToMobileTime(imspRequestSmartAlarm.RecordStartTime).ToLocalTime().ToString(),
                                                                                   SmartPolice.ConvertToMobileTime(imspRequestSmartAlarm.RecordEndTime).ToLocalTime().ToString());
                                CommandsModel.ExecuteCommand(this, CommandEnum.SmartCenterOpenImspRequestVOD, message);
                                // A VOD request only opens the viewer command. No card, no alarm
                                // user and no sound follow.
                                return;
                            }
                        }

                        // Who raised the alarm: the police unit when known. Otherwise it is the
                        // user of the session matching the register key, typed ClientUser for a
                        // SmartCenter client or Controller for a GIS client. For other application
                        // types the user type keeps its default.
                        e.EventInstance.AlarmUser = new ActionAssignUser();
                        e.EventInstance.AlarmUser.Address = string.Empty;

                        if (smartPolice != null)
                        {
                            e.EventInstance.AlarmUser.UserID = smartPolice.UserID;
                            e.EventInstance.AlarmUser.UserType = ActionAssignAlarm.ActionAssignUserType.SmartPolice;
                        }
                        else
                        {
                            Session findedSession = FindSession(imspRequestSmartAlarm.MobileRegisterKey);
                            if (findedSession != null && findedSession is ClientSession)
                            {
                                e.EventInstance.AlarmUser.UserID = (findedSession as ClientSession).User.UserID;


                                if ((findedSession as ClientSession).ClientApplicationType == ClientApplicationType.SmartCenter)
                                {
                                    e.EventInstance.AlarmUser.UserType = ActionAssignAlarm.ActionAssignUserType.ClientUser;
                                }

                                if ((findedSession as ClientSession).ClientApplicationType == ClientApplicationType.GIS)
                                {
                                    e.EventInstance.AlarmUser.UserType = ActionAssignAlarm.ActionAssignUserType.Controller;
                                }
                            }
                        }

                        // The session is always this client's own, whichever user was found.
                        e.EventInstance.AlarmUser.SessionID = Connection.GetSessionID();

                        // Classifies the request and may add a standby card before subscribers see
                        // it.
                        OnEventActionHandlerReceived(new EventActionHandlerArgs(e.EventInstance, imspRequestSmartAlarm));

                        // Both follow-ups are configuration switches and need a known police unit.
                        // The popup also needs the unit to have a camera.
                        if (Configuration.IsMobileAlarmMove && smartPolice != null)
                            CommandsModel.ExecuteCommand(this, CommandEnum.MoveMarkerPosition, new MapPoint(smartPolice.Latitude, smartPolice.Longitude));

                        if (Configuration.IsMobileAlarmAutoPopup && smartPolice != null && smartPolice.Camera != null)
                            CommandsModel.ExecuteCommand(this, CommandEnum.SmartCenterOpenMobileEventCH, smartPolice.Camera.DeviceID);

                        // Without a police unit the event ends here, so no sound is played for it.
                        if (smartPolice == null)
                            return;
                    }
                }

                // Blocks this thread until the sound selection has run on the captured context.
                _context.Send(RegisterNewEvent, e.EventInstance);
                return;
            }

        }

        /// <summary>
        /// Handles only ASSIGN_MISSION actions that carry behavior XML and are addressed to this
        /// user at this session. Anything else returns early, and every exception is logged and
        /// swallowed.
        /// </summary>
        private void Connection_ActionFired(object sender, ActionFiredArgs e)
        {
            if (e.ActionItem.ActionTypeEnum != ActionTypeEnum.ASSIGN_MISSION)
                return;

            try
            {
                if (string.IsNullOrEmpty(e.ActionItem.ActionBehaviorXml))
                    return;

                ActionAssignAlarm actionAssignAlarm = null;
                Utilities.DeserializeXml<ActionAssignAlarm>(e.ActionItem.ActionBehaviorXml, out actionAssignAlarm);

                if (actionAssignAlarm == null)
                    return;

                //받는사람 체크
                if (actionAssignAlarm.ToUser.UserID != Connection.User.UserID)
                    return;

                if (actionAssignAlarm.ToUser != null && actionAssignAlarm.ToUser.SessionID != Connection.GetSessionID())
                    return;

                //전파, 해당 사건카드의 내용을 로딩후 기기 별표 표시
                if (actionAssignAlarm.CommandType == ActionAssignAlarm.SendCommandType.Initial)
                {
                    //목록 재파악은 GIS 에서 Searching 의 AlarmMessageSearching Handler 참고.
                    if (actionAssignAlarm.AlarmUser == null || string.IsNullOrEmpty(actionAssignAlarm.AlarmUser.Address))
                        return;

                    // Rebuilds the event instance from the IDs carried in the assignment, marks it
                    // as transferred and attaches the sender's alarm user and message.
                    EventInstance eventInstance = new EventInstance(GetEventLog(actionAssignAlarm.AssignEventInformation.EventLogID),
                                                                    GetActionLog(actionAssignAlarm.AssignEventInformation.ActionLogID),
                                                                    GetAlarmCheck(actionAssignAlarm.AssignEventInformation.AlarmCheckID));
                    eventInstance.SetDataStore(DataModel);
                    eventInstance.TransferField = true;
                    eventInstance.AlarmUser = actionAssignAlarm.AlarmUser;

                    eventInstance.Message = actionAssignAlarm.Message;

                    // Plays any sound, then classifies and raises the card. Initial always counts
                    // as standby in IsStandbyAlarm.
                    _context.Send(RegisterNewEvent, eventInstance);
                    OnEventActionHandlerReceived( new EventActionHandlerArgs(eventInstance, e.ActionItem, actionAssignAlarm));

                    // The generic transfer sound is skipped for system-changed and walkie-talkie
                    // cards.
                    if ( eventInstance.EventType != EventTypeEnum.SystemChangedAlarm
                        && eventInstance.EventType != EventTypeEnum.TransferWalkieTalkieAlarm)
                        _pmodGISModule.PlayTransferAlarm();
                }

                if (actionAssignAlarm.CommandType == ActionAssignAlarm.SendCommandType.Transfer ||
                    actionAssignAlarm.CommandType == ActionAssignAlarm.SendCommandType.TransferList ||
                    actionAssignAlarm.CommandType == ActionAssignAlarm.SendCommandType.Command)
                {
                    // These assignments refer to existing cards, so they are raised with no event
                    // instance and IsStandbyAlarm decides what to do with them.
                    OnEventActionHandlerReceived(new EventActionHandlerArgs(null, e.ActionItem, actionAssignAlarm));
                }

                if (actionAssignAlarm.CommandType == ActionAssignAlarm.SendCommandType.RelayStop)
                {
                    // Relay stop has its own event, whose sender is the assignment itself.
                    OnRelayStopEvent(actionAssignAlarm);
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Each tick first closes the wait form and clears the reference. A failure to close is
        /// only logged.
        /// </summary>
        private void _newProcessingCardTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                WaitingFormCreater.Close(_waitForm);
                _waitForm = null;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            // An empty queue stops the timer, so the next SendNewEventInstance has to start it
            // again.
            if (_newProcessingCardList.Count == 0)
            {
                _newProcessingCardTimer.Stop();
                return;
            }

            EventInstance eventInstance;
            lock (_newProcessingCardList)
            {
                // Moves one card per tick, oldest first, while holding the queue lock.
                eventInstance = _newProcessingCardList[0];
                _newProcessingCardList.RemoveAt(0);
                MoveProcessingCard(eventInstance);
            }
        }

        /// <summary>
        /// Completes a standby card for the event. It attaches the first action log found for the
        /// event log, and that log's first alarm check, then raises NewIncidentCardEvent.
        /// </summary>
        private void MoveProcessingCard(EventInstance moveEventInstance)
        {
            ActionLog actionLog = null;
            AlarmCheck alarmCheck = null;

            SortedBindingList<ActionLog> actionLogs = Connection.Data.GetFilteredEntityList<ActionLog>(new EntityFilterCriteria(EntityField.EventLogID, moveEventInstance.EventLog.EventLogID));
            if (actionLogs != null && actionLogs.Count > 0)
            {
                actionLog = actionLogs[0];

                SortedBindingList<AlarmCheck> alarmChecks = Connection.Data.GetFilteredEntityList<AlarmCheck>(new EntityFilterCriteria(EntityField.ActionLogID, actionLog.ActionLogID));
                if (alarmChecks != null && alarmChecks.Count > 0)
                    alarmCheck = alarmChecks[0];
            }

            IncidentData moveIncidentData = null;
            foreach (IncidentData incidentData in _standByList)
            {
                // Entries without an event instance are not matched. The last such entry seen is
                // removed after the loop.
                if (incidentData.EventInstance == null)
                {
                    moveIncidentData = incidentData;
                    continue;
                }

                if (incidentData.EventInstance.EventLog.EventLogID == moveEventInstance.EventLog.EventLogID)
                {
                    // The incoming instance replaces the old one, but the alarm user recorded on
                    // the standby entry is kept.
                    ActionAssignUser alarmUser = incidentData.EventInstance.AlarmUser;
                    incidentData.EventInstance = moveEventInstance;
                    incidentData.EventInstance.AlarmUser = alarmUser;

                    // The logs are attached only when an alarm check was found as well.
                    if (alarmCheck != null)
                    {
                        incidentData.EventInstance.SetActionLog(actionLog);
                        incidentData.EventInstance.SetAlarmCheck(alarmCheck);
                    }

                    // A category chosen while the card was in standby (ID above 0) is copied onto
                    // the alarm check together with its note, the current time and the current
                    // operator.
                    if (incidentData.PreAlarmCatoryID > 0 && incidentData.EventInstance.AlarmCheck != null)
                    {
                        incidentData.EventInstance.AlarmCheck.AlarmCategoryID = incidentData.PreAlarmCatoryID;
                        incidentData.EventInstance.AlarmCheck.AlarmCategory = DataModel.FindEntityByID<AlarmCategory>(incidentData.PreAlarmCatoryID);
                        incidentData.EventInstance.AlarmCheck.Notes = incidentData.PreAlarmNote;
                        incidentData.EventInstance.AlarmCheck.CheckDateTime = DateTime.Now;
                        incidentData.EventInstance.AlarmCheck.CheckTimeOfDay = DateTime.Now;

                        incidentData.EventInstance.AlarmCheck.UserID = Connection.User.UserID;
                        incidentData.EventInstance.AlarmCheck.User = Connection.User;
                    }

                    // Only the first matching entry is raised. That entry stays in _standByList.
                    OnNewIncidentCardEvent(incidentData);
                    break;
                }
            }

            if (moveIncidentData != null)
            {
                _standByList.Remove(moveIncidentData);
            }
        }

        /// <summary>
        /// Reacts only to SmartPolice updates. Each changed entity that still exists can raise one
        /// ChangedMobileEvent for a connection change and one for a progress change, and a change
        /// to either coordinate saves the local mobile data.
        /// </summary>
        private void PmodGISAlarmList_DataChanged(object sender, System.Type entityType, EntityListChangedEventArgs e)
        {
            if (e.EntityType != EntityTypeEnum.SmartPolice)
                return;

            if (e.DataChangeType != TypeOfDataChange.Updated)
                return;

            foreach (int entityID in e.UpdateChanges.Keys)
            {
                SmartPolice smartPolice = DataModel.FindEntityByID<SmartPolice>(entityID);
                if (smartPolice != null)
                {
                    if (e.UpdateChanges[entityID].ContainsKey("IsConnected"))
                    {
                        OnChangedMobileEvent(new ChangedMobileHandlerArgs(smartPolice, ChangedMobileHandlerArgs.ChangedMobileType.IsConnected));
                    }

                    if (e.UpdateChanges[entityID].ContainsKey("ProgressType"))
                    {
                        OnChangedMobileEvent(new ChangedMobileHandlerArgs(smartPolice, ChangedMobileHandlerArgs.ChangedMobileType.ProgressType));
                    }

                    if (e.UpdateChanges[entityID].ContainsKey("Latitude") || e.UpdateChanges[entityID].ContainsKey("Longitude"))
                    {
                        SaveMobileLocation(smartPolice);
                    }
                }
            }
        }

        /// <summary>
        /// 비디오 또는 다운로드 중지 커맨드 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommandsModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            // StopVideoViewer is accepted and does nothing. StopRelayDown reports an IMSP
            // smart-alarm event only when the command value is a Device. Every other command is
            // ignored.
            switch ( e.Command )
            {
                case CommandEnum.StopVideoViewer:
                    break;
                case CommandEnum.StopRelayDown:
                    {
                        if (e.Value is Device)
                        {
                            IMSPRequestSmartAlarm requestSmartAlarm = new IMSPRequestSmartAlarm();
                            // The register key field carries this client's session ID instead of a
                            // mobile key.
                            requestSmartAlarm.MobileRegisterKey = Connection.GetSessionID();
                            requestSmartAlarm.DeviceID = (e.Value as Device).DeviceID;
                            requestSmartAlarm.RequestTime = DateTime.Now;

                            string serializeXml = string.Empty;
                            Utilities.SerializeXml<IMSPRequestSmartAlarm>(requestSmartAlarm, out serializeXml);

                            // Reported as a user-sourced event under the operator, with the
                            // serialized request as its payload and the current time.
                            Connection.EventService.ReportEvent(EventTypeEnum.IMSPRequestSmartAlarm, EventSourceType.User,
                                                                Connection.User.UserID, serializeXml, DateTime.Now);
                            return;
                        }

                        break;
                    }
            }
        }
        #endregion

        #region EventActionHandler

        public event EventActionHandler EventActionHandlerReceived;

        private void OnEventActionHandlerReceived(EventActionHandlerArgs e)
        {
            // The standby decision is stored on the args, so subscribers can read it.
            e.IsStandbyAlarm = IsStandbyAlarm(e);
            if (e.IsStandbyAlarm)
            {
                IncidentData standByData = new IncidentData(this.Connection, e.EventInstance, e.ActionItem, e.ActionAssignAlarm, e.IMSPRequestSmartAlarm);
                // The add runs synchronously on the captured context before subscribers are
                // notified, so handlers already find the new standby card in the list.
                _context.Send(delegate(object state) { _standByList.Add(standByData); }, null);
            }
            
            if (EventActionHandlerReceived != null)
                EventActionHandlerReceived(this, e);
        }

        #endregion EventActionHandler

        #region ChangedSelectedProcessingCard

        /// <summary>
        /// Raised with this instance as sender and no data. Handlers read SelectedIncidentData
        /// themselves.
        /// </summary>
        public event EventHandler ChangedSelectedIncidentData;
        private void OnChangedSelectedIncidentData()
        {
            if (ChangedSelectedIncidentData != null)
                ChangedSelectedIncidentData(this, EventArgs.Empty);
        }

        #endregion ChangedSelectedProcessingCard

        #region ChangedCameraHandler

        public event ChangedCameraHandler ChangedCameraHandlerEvent;
        /// <summary>
        /// Public, so other components raise camera changes through this model. Nothing in this
        /// class calls it.
        /// </summary>
        public void OnChangedCameraHandlerEvent(ChangedCameraHandlerArgs e)
        {
            if (ChangedCameraHandlerEvent != null)
            {
                ChangedCameraHandlerEvent(this, e);
            }
        }
        #endregion ChangedCameraHandler

        #region NewIncidentCardHandler
        public event EventHandler NewIncidentCardEvent;
        /// <summary>
        /// The sender passed to handlers is the IncidentData, not this model, so subscribers cast
        /// the sender to get the card.
        /// </summary>
        public void OnNewIncidentCardEvent(IncidentData incidentData)
        {
            if (NewIncidentCardEvent != null)
            {
                NewIncidentCardEvent(incidentData, EventArgs.Empty);
            }
        }
        #endregion NewIncidentCardHandler

        #region ChengedMobileHandler

        public event ChangedMobileHandler ChangedMobileEvent;
        private void OnChangedMobileEvent(ChangedMobileHandlerArgs e)
        {
            if (ChangedMobileEvent != null)
            {
                ChangedMobileEvent(this, e);
            }
        }
        #endregion ChengedMobileHandler

        #region RelayStopHandler
        public event EventHandler RelayStopEvent;
        /// <summary>
        /// The sender passed to handlers is the received ActionAssignAlarm.
        /// </summary>
        private void OnRelayStopEvent(ActionAssignAlarm assignAlarm)
        {
            if (RelayStopEvent != null)
            {
                RelayStopEvent(assignAlarm, EventArgs.Empty);
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Detaches the four handlers attached by the constructor and UpdateSmartPoliceDevice. The
        /// timer and any open wait form are left as they are.
        /// </summary>
        public void Dispose()
        {
            if (_pmodGISModule != null)
            {
                MainPresentationModel.Connection.EventFired -= new EventHandler<EventFiredArgs>(Connection_EventFired);
                MainPresentationModel.Connection.ActionFired -= new EventHandler<ActionFiredArgs>(Connection_ActionFired);

                ((IDataChangeNotification)_pmodGISModule.Connection.Data).GetDataChangeByEntity<SmartPolice>().DataChanged -= new EntityListChangeHandler(PmodGISAlarmList_DataChanged);

                MainPresentationModel.CommandsModel.CommandExecuted -= new Teldalia.Client.Shared.EventHandlers.CommandEventHandler(CommandsModel_CommandExecuted);
            }
        }
        #endregion Dispose
    }
}
