/*
 * Collects alarm events that arrive over the connection, filters them by client configuration, and
 * keeps them in size-capped in-memory stores for the GIS alarm list. The constructor subscribes to
 * the connection's event notifications. For the smart-center variant it also subscribes to action
 * notifications and SmartPolice data changes, and Dispose removes all of these. An incoming event
 * passes through Connection_EventFired and IsAlarm, then a synchronous Send to the captured
 * SynchronizationContext into RegisterNewEvent. That method files it in a dictionary keyed by
 * display ID and in a pending list that GetNewReceivedEvents drains. Assign-alarm actions
 * addressed to this user and session go through the same registration, while request-alarm actions
 * become time-keyed video requests announced through ShowRequestVideoEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Teldalia.Common.Actions;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Protocols.SmartCenter.IMSP;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.PresentationModel.GISModule
{
    public class PmodGISAlarmList
    {
        /// <summary>
        /// Selects the filtering branch in IsAlarm and decides whether the constructor adds the
        /// smart-center subscriptions.
        /// </summary>
        public enum AlarmListType
        {
            GeneralAlarm,
            SmartCenterAlarm,
        }

        #region Member variables

        /// <summary>
        /// One cap shared by three stores, each trimmed slightly differently: the received-event
        /// dictionary settles at 1001 entries, while the pending list and the request dictionary
        /// settle at 1000.
        /// </summary>
        private const int MAX_LIST_COUNT = 1000;

        //ACS클라이언트에 뿌려지는 모든 이벤트들을 모아놓은 리스트, 중복체크와 통신에서 필요한 자료를 관리하는 용도로 사용된다.
        private Dictionary<string, EventInstance> dicAllReceivedEvents = new Dictionary<string, EventInstance>();
        //새로 발생해서, 알람리스트에 표출되어야할 이벤트 리스트
        private List<EventInstance> _newReceivedEvents = new List<EventInstance>();

        /// <summary>
        /// Owning module; supplies the connection, data model, configuration and the smart-center
        /// display and sound calls.
        /// </summary>
        private PmodGISModule _pmodGISModule;

        /// <summary>
        /// Context captured at construction; every handler that registers an event calls Send on
        /// it, so registration runs on that context's thread.
        /// </summary>
        private SynchronizationContext _context;

        /// <summary>
        /// Fixed for the instance's lifetime; Uninitialize relies on it to remove the same
        /// subscriptions the constructor added.
        /// </summary>
        private AlarmListType _alarmListType;

        /// <summary>
        /// Sorted binding list handed out through TodaySearchResults for data binding.
        /// </summary>
        private SortedBindingList<EventInstance> _todaySearchResults = new SortedBindingList<EventInstance>();

        //상황실 알람으로부터 오는 영상요청 결과를 관리하는 변수
        private Dictionary<DateTime, IMSPRequestSmartAlarm> _requestSmartAlarms = new Dictionary<DateTime, IMSPRequestSmartAlarm>();

        #endregion

        #region Constructor

        /// <summary>
        /// Construct this on a thread that has a SynchronizationContext, such as the Windows Forms
        /// UI thread, because the handlers call _context.Send. Removing each handler before adding
        /// it keeps this instance subscribed at most once.
        /// </summary>
        public PmodGISAlarmList(PmodGISModule pmodGISModule, AlarmListType alarmType)
        {
            // Captured here rather than at use, because the connection handlers run on other
            // threads where Current differs.
            _context = SynchronizationContext.Current;
            _pmodGISModule = pmodGISModule;
            _alarmListType = alarmType;

            //데이터리스너 등록
            _pmodGISModule.Connection.EventFired -= new EventHandler<EventFiredArgs>(Connection_EventFired);
            _pmodGISModule.Connection.EventFired += new EventHandler<EventFiredArgs>(Connection_EventFired);

            // Only a SmartCenterAlarm list listens for assign-alarm actions and SmartPolice
            // position changes. A GeneralAlarm list sees connection events only.
            if (_alarmListType == AlarmListType.SmartCenterAlarm)
            {
                //상황실 전용 알람이 필요하면, 아래의 이벤트 등록

                ((IDataChangeNotification)_pmodGISModule.Connection.Data).GetDataChangeByEntity<SmartPolice>().DataChanged -= new EntityListChangeHandler(PmodGISAlarmList_DataChanged);
                ((IDataChangeNotification)_pmodGISModule.Connection.Data).GetDataChangeByEntity<SmartPolice>().DataChanged += new EntityListChangeHandler(PmodGISAlarmList_DataChanged);

                _pmodGISModule.Connection.ActionFired -= new EventHandler<ActionFiredArgs>(Connection_ActionFired);
                _pmodGISModule.Connection.ActionFired += new EventHandler<ActionFiredArgs>(Connection_ActionFired);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Exposes the shared cap so callers can size their own views to match.
        /// </summary>
        public int MaxListCount
        {
            get { return MAX_LIST_COUNT; }
        }

        public ICommandsModel CommandsModel
        {
            get { return _pmodGISModule.CommandsModel; }
        }

        public BRANELORConnection Connection
        {
            get { return _pmodGISModule.Connection; }
        }

        /// <summary>
        /// Uses "as", so this is null when the connection's data store is some other type. Every
        /// lookup below that goes through DataModel depends on it being a DataModel.
        /// </summary>
        public DataModel DataModel
        {
            get { return _pmodGISModule.Connection.Data as DataModel; }
        }

        public SortedBindingList<EventInstance> TodaySearchResults
        {
            get { return _todaySearchResults; }
        }

        public PmodGISModule MainPresentationModel
        {
            get { return _pmodGISModule; }
        }

        public GISClientConfiguration Configuration
        {
            get { return _pmodGISModule.Configuration; }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Cross thread context Send로 통신해서 받은 이벤트 데이타를 1000건(MAX_LIST_COUNT)만 보관하도록 한다. 
        /// 그리고 1000건이 넘어가면 한건을 삭제한다.
        /// </summary>
        /// <param name="e"></param>
        private void RegisterNewEvent(object e)
        {
            // This overload matches the SendOrPostCallback signature that
            // SynchronizationContext.Send needs. Any argument that is not an EventInstance is
            // ignored.
            if (e is EventInstance)
                RegisterNewEvent(e as EventInstance);
        }

        private void RegisterNewEvent(EventInstance eventInstance)
        {
            // An event whose EventIDDisplay is already stored is dropped completely. The same
            // event delivered twice therefore reaches the pending list only once and triggers the
            // smart-center alert only once.
            if (dicAllReceivedEvents.ContainsKey(eventInstance.EventIDDisplay))
                return;

            lock (dicAllReceivedEvents)
            {
                // The event is stored before the size check, so the check counts it. With 1001
                // entries, adding a 1002nd makes the count exceed 1001, one key is removed, and
                // the count returns to 1001.
                dicAllReceivedEvents.Add(eventInstance.EventIDDisplay, eventInstance);
                if (dicAllReceivedEvents.Count > MAX_LIST_COUNT + 1)
                {
                    //1000건이상이 되면 전부 다 삭제하지 않고, 
                    //맨 처음에 들어온 이벤트만 한건을 삭제 하는데...
                    //이 경우 몮주 후에 영상이 필요할 경우 이벤트 정보를 얻어 올 수 가 업슴.

                    ArrayList keys = new ArrayList(dicAllReceivedEvents.Keys);
                    if (keys.Count > 0)
                        dicAllReceivedEvents.Remove((string)keys[0]);
                }
            }

            // The pending list is a plain FIFO. If nobody calls GetNewReceivedEvents, adding the
            // 1001st event drops the entry at index 0, so only the newest 1000 wait to be
            // displayed.
            lock (_newReceivedEvents)
            {
                _newReceivedEvents.Add(eventInstance);

                if (_newReceivedEvents.Count > MAX_LIST_COUNT)
                    _newReceivedEvents.RemoveAt(0);
            }

            //전송 이벤트 수신에 대해서, 알람을 출력하고, 특정 함수를 호출해 준다.(상위 개능으로 전달하기 위해서)
            if (eventInstance.EventType == EventTypeEnum.LicenseManagerLPREvent ||
                eventInstance.EventType == EventTypeEnum.FaceRecognitionEvent)
            {
                // LPR and face-recognition events trigger the module's smart-center display and
                // transfer alarm sound as soon as they are registered. This holds for events from
                // Connection_EventFired and for those rebuilt from assign-alarm actions.
                MainPresentationModel.OnShowSmartCenterEvent();
                MainPresentationModel.PlayTransferAlarm();
            }
        }

        /// <summary>
        /// 알람리스트(특히, SmartCenter에서 사용하는 모듈의 알람 )로 표출할지 여부를 판단 한다.
        /// </summary>
        /// <param name="eventInstance"></param>
        /// <returns></returns>
        private bool IsAlarm(EventInstance eventInstance)
        {
            // With no configuration loaded, nothing counts as an alarm, and with AlarmIgnore set,
            // every event is rejected before the list-type checks.
            if (Configuration == null)
            {
                return false;
            }

            if (Configuration != null)
            {
                //알람 수신 무시의 경우(감리와 같은 프로그램에서의 경우)
                if (Configuration.AlarmIgnore)
                    return false;
            }

            // For the general list, each event type with its own enable flag passes only while
            // that flag is on. Any type not named below passes unconditionally.
            if (_alarmListType == AlarmListType.GeneralAlarm)
            {
                //-----------------------------------
                //모션
                if (eventInstance.EventType == EventTypeEnum.MotionDetected)
                {
                    if (Configuration.EnableMotionDetected == false)
                        return false;
                }

                //-----------------------------------
                //VA관련 처리
                if (eventInstance.EventType == EventTypeEnum.VA_ObjectPresence)
                {
                    if (Configuration.EnableVAObjectPresense == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_ObjectEntered)
                {
                    if (Configuration.EnableVAObjectEntered == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_ObjectExited)
                {
                    if (Configuration.EnableVAObjectExited == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_ObjectAppear)
                {
                    if (Configuration.EnableVAObjectAppear == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_ObjectDisappear)
                {
                    if (Configuration.EnableVAObjectDisappear == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_ObjectStopped)
                {
                    if (Configuration.EnableVAObjectStopped == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_Dwell)
                {
                    if (Configuration.EnableVADwell == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_DirectionViolation)
                {
                    if (Configuration.EnableVADirectionViolation == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_Speed)
                {
                    if (Configuration.EnableVASpeed == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_Tailgating)
                {
                    if (Configuration.EnableVATailgating == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_CameraTamper)
                {
                    if (Configuration.EnableVACameraTamper == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_Crashing)
                {
                    if (Configuration.EnableVACrashing == false)
                        return false;
                }

                if (eventInstance.EventType == EventTypeEnum.VA_Falling)
                {
                    if (Configuration.EnableVAFalling == false)
                        return false;
                }

                //-----------------------------------
                //LPR서버 알람의 경우
                if (eventInstance.EventType == EventTypeEnum.LicenseManagerLPREvent)
                {
                    if (Configuration.EnableLPRServer == false)
                        return false;
                }

                //-----------------------------------
                //얼굴인식 서버 알람의 경우
                if (eventInstance.EventType == EventTypeEnum.FaceRecognitionEvent)
                {
                    if (Configuration.EnableFaceRecognitionServer == false)
                        return false;
                }

                //-----------------------------------
                //상황실 알람
                if (eventInstance.EventType == EventTypeEnum.LicenseManagerLPREvent && Configuration.SmartCenter)
                    return false;
                if (eventInstance.EventType == EventTypeEnum.FaceRecognitionEvent && Configuration.SmartCenter)
                    return false;

                // LPR and face events reach this return only when SmartCenter is off, because the
                // two checks just above reject them when it is on. For example, a face event with
                // EnableFaceRecognitionServer and SmartCenter both true returns false here but
                // true in the smart-center branch below.
                return true;
            }

            // The smart-center list accepts only LPR and face-recognition events, and only while
            // SmartCenter is on. Every other combination falls through to false.
            if (Configuration.SmartCenter)
            {
                //상황실 전용 알람
                if (eventInstance.EventType == EventTypeEnum.LicenseManagerLPREvent)
                    return true;
                if (eventInstance.EventType == EventTypeEnum.FaceRecognitionEvent)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// EventLogID를 기반으로 EventLog
        /// </summary>
        /// <param name="eventLogID"></param>
        /// <returns></returns>
        private EventLog GetEventLog(int eventLogID)
        {
            // Queries the data model with an ID filter and returns the first match, or null when
            // none exists. GetActionLog and GetAlarmCheck follow the same pattern, and together
            // the three rebuild an assigned event in Connection_ActionFired.
            SortedBindingList<EventLog> results = DataModel.GetFilteredEntityList<EventLog>(
                new EntityFilterCriteria(EventLog.TBL.EventLogID, eventLogID));
            if (results.Count > 0)
                return results[0];
            else
                return null;
        }

        /// <summary>
        /// ActionLogID를 기반으로 ActionLog
        /// </summary>
        /// <param name="actionLogID"></param>
        /// <returns></returns>
        private ActionLog GetActionLog(int actionLogID)
        {
            // First ActionLog with this ID, or null.
            SortedBindingList<ActionLog> results = DataModel.GetFilteredEntityList<ActionLog>(
                new EntityFilterCriteria(ActionLog.TBL.ActionLogID, actionLogID));
            if (results.Count > 0)
                return results[0];
            else
                return null;
        }

        /// <summary>
        /// 이벤트 알람을 점검(삭제, 확인, 미확인)하는 용도의 객체 가져오기
        /// </summary>
        /// <param name="alarmCheckID"></param>
        /// <returns></returns>
        private AlarmCheck GetAlarmCheck(int alarmCheckID)
        {
            // First AlarmCheck with this ID, or null. AlarmStatusSave later updates this kind of
            // object through EventInstance.AlarmCheck.
            SortedBindingList<AlarmCheck> results = DataModel.GetFilteredEntityList<AlarmCheck>(
                new EntityFilterCriteria(AlarmCheck.TBL.AlarmCheckID, alarmCheckID));
            if (results.Count > 0)
                return results[0];
            else
                return null;
        }

        /// <summary>
        /// 상황실에 등록되는 스마트폰으로 부터 영상요청이 와서, 스마트폰으로 영상을 보내줄 경우
        /// 어떤 방식으로 처리할 지 정해준다.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="assignAlarm"></param>
        private void RequestAlarmAlarm(ActionFiredArgs e, ActionAssignAlarm assignAlarm)
        {
            // Any exception raised while building or storing the request is logged by the catch
            // below. In that case no ShowRequestVideoEvent is raised, although the caller still
            // calls OnShowSmartCenterEvent.
            try
            {
                lock (_requestSmartAlarms)
                {
                    //이벤트 발생을 유발한 User를 가져온다.
                    User user = DataModel.FindEntityByID<User>(assignAlarm.FromUser.UserID);

                    SmartPolice smartPolice = user.SmartPolice;
                    // A user without a SmartPolice record produces no stored request and no video
                    // event.
                    if (smartPolice == null)
                        return;

                    IMSPRequestSmartAlarm imsp = new IMSPRequestSmartAlarm();

                    imsp.MobileRegisterKey = smartPolice.MobileRegisterKey;
                    imsp.DeviceID = e.ActionItem.DeviceID;

                    // The request time is truncated to whole seconds and becomes the dictionary
                    // key. Two requests 0.3 s apart within the same second map to the same key, so
                    // the second Add throws, the catch logs it, and that request is dropped.
                    // FindIMSPRequestSmartAlarm needs this exact truncated value.
                    DateTime dateTimeKey = DateTime.Now;
                    imsp.RequestTime = new DateTime(dateTimeKey.Year, dateTimeKey.Month, dateTimeKey.Day,
                                        dateTimeKey.Hour, dateTimeKey.Minute, dateTimeKey.Second, 0);
                    _requestSmartAlarms.Add(imsp.RequestTime, imsp);

                    //스마트폰 영상 요청후 생성되는 데이타가 MAX_LIST_COUNT(1000건)를 넘어가면 한건을 삭제한다.
                    if (_requestSmartAlarms.Count > MAX_LIST_COUNT)
                    {
                        // When the count goes past 1000, the first key in enumeration order is
                        // removed. Convert.ToDateTime unboxes the key taken from the ArrayList.
                        ArrayList keys = new ArrayList(_requestSmartAlarms.Keys);
                        if (keys.Count > 0)
                            _requestSmartAlarms.Remove(Convert.ToDateTime(keys[0]));
                    }

                    // The request is raised as the event's sender while the lock is still held.
                    // Because Monitor locks are reentrant, a handler on this thread can still call
                    // FindIMSPRequestSmartAlarm or RemoveIMSPRequestSmartAlarm. Handlers running
                    // on other threads block until this method returns.
                    OnShowRequestVideoEvent(imsp);
                }
            }
            catch(Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
            }
        }

        /// <summary>
        /// 스마트폰에서 알람완료 요청이 왔을 경우
        /// </summary>
        /// <param name="e"></param>
        private void CompleteAlarmFromMobile(ActionFiredArgs e)
        {
            // Forwards the whole ActionFiredArgs as the sender of CompletedSmartAlarmEvent, so
            // subscribers cast the sender to get the action.
            OnCompletedSmartAlarmEvent(e);
        }

        private void CompleteAlarmFromClient(ActionFiredArgs e, ActionAssignAlarm assignAlarm)
        {
        }

        /// <summary>
        /// Mirrors the constructor's subscriptions. Removing a freshly created delegate works
        /// because delegate equality compares target and method, so it matches the one added
        /// earlier.
        /// </summary>
        private void Uninitialize()
        {
            //데이타 리스닝 제거
            if (_pmodGISModule != null)
            {
                _pmodGISModule.Connection.EventFired -= new EventHandler<EventFiredArgs>(Connection_EventFired);

                if (_alarmListType == AlarmListType.SmartCenterAlarm)
                {
                    ((IDataChangeNotification)_pmodGISModule.Connection.Data).GetDataChangeByEntity<SmartPolice>().DataChanged -= new EntityListChangeHandler(PmodGISAlarmList_DataChanged);
                    _pmodGISModule.Connection.ActionFired -= new EventHandler<ActionFiredArgs>(Connection_ActionFired);
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must be called explicitly; until it is, the connection's event lists keep referencing
        /// this instance through its handlers.
        /// </summary>
        public void Dispose()
        {
            Uninitialize();
        }

        /// <summary>
        /// 알람상태의 값을 저장하면서 동시에 서버에 알람상태의 값을 저장 한다.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="statusID"></param>
        public void AlarmStatusSave(EventInstance data, int statusID)
        {
            // An unknown status ID leaves everything unchanged. Otherwise both the navigation
            // property and the ID are set so they agree before the update goes to the data model.
            // The event's AlarmCheck must be non-null.
            AlarmStatus status = _pmodGISModule.DataModel.FindEntityByID<AlarmStatus>(statusID);
            if (status != null)
            {
                data.AlarmCheck.AlarmStatus = status;
                data.AlarmCheck.AlarmStatusID = statusID;
                _pmodGISModule.DataModel.UpdateEntity<AlarmCheck>(data.AlarmCheck);
            }
        }

        /// <summary>
        /// 새로운 이벤트 리스트를 가져온다. 이 리스트는 통신을 통해서 받은 이벤트 리스트로 구성되며
        /// 리스트 구성 후에는 리스트를 초기화한다.
        /// </summary>
        /// <returns></returns>
        public List<EventInstance> GetNewReceivedEvents()
        {
            // The copy and the clear happen under one lock, so an event registered concurrently
            // lands in exactly one batch: this one or the next. It is never lost or returned
            // twice. Each call returns only what arrived since the previous call.
            List<EventInstance> list = new List<EventInstance>();

            lock (_newReceivedEvents)
            {
                list.AddRange(_newReceivedEvents.ToArray());
                _newReceivedEvents.Clear();
            }

            return list;
        }

        /// <summary>
        /// 이벤트 ID를 이용해서, 이벤트의 객체를 검색
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EventInstance FindEventInstance(string id)
        {
            // Finds only events still in the capped dictionary, so ones trimmed by
            // RegisterNewEvent or removed by RemoveEventInstance return null.
            lock (dicAllReceivedEvents)
            {
                if (dicAllReceivedEvents.ContainsKey(id))
                {
                    return dicAllReceivedEvents[id];
                }
            }

            return null;
        }

        /// <summary>
        /// EventLog을 이용해서, 이벤트의 객체를 검색 (영상 인출의 경우)
        /// </summary>
        /// <param name="eventLogID"></param>
        /// <returns></returns>
        public EventInstance FindEventInstance(int eventLogID)
        {
            // Performs a linear scan over all stored events. It attaches the DataModel to any
            // entry that lacks a data store before reading that entry's EventLog.
            lock (dicAllReceivedEvents)
            {
                try
                {
                    foreach (string key in dicAllReceivedEvents.Keys)
                    {
                        if (dicAllReceivedEvents[key].DataStore == null)
                        {
                            dicAllReceivedEvents[key].SetDataStore(DataModel);
                        }

                        if (dicAllReceivedEvents[key].EventLog.EventLogID == eventLogID)
                        {
                            return dicAllReceivedEvents[key];
                        }
                    }
                }
                catch (Exception e)
                {
                    // An exception from any entry is logged and ends the scan, so later entries
                    // are never checked and the method returns null.
                    LogWriter.WriteLogEntry(e);
                }
                
                return null;
            }
        }

        /// <summary>
        /// 모든 갱신간으한 이벤트 정보를 가져온다.
        /// </summary>
        /// <returns></returns>
        public List<EventInstance> GetAllReceivedEvents()
        {
            // Copies the values under the lock so callers can iterate the result without holding
            // it while new events arrive. The result holds at most 1001 events.
            List<EventInstance> results = new List<EventInstance>();

            lock (dicAllReceivedEvents)
            {
                ArrayList list = new ArrayList(dicAllReceivedEvents.Values);
                EventInstance[] eventLogs = (EventInstance[])list.ToArray(typeof(EventInstance));
                results.AddRange(eventLogs);
            }

            return results;
        }

        /// <summary>
        /// 목록에서 특정 이벤트 삭제
        /// </summary>
        /// <param name="eventInstance"></param>
        public void RemoveEventInstance(EventInstance eventInstance)
        {
            // Only the dictionary is affected, so an event still waiting in the pending list will
            // be returned by GetNewReceivedEvents. Once removed, a later delivery with the same
            // EventIDDisplay is registered again as new.
            lock (dicAllReceivedEvents)
            {
                if (dicAllReceivedEvents.ContainsKey(eventInstance.EventIDDisplay))
                    dicAllReceivedEvents.Remove(eventInstance.EventIDDisplay);
            }
        }

        /// <summary>
        /// The key must equal the stored request time exactly, to the whole second with zero
        /// milliseconds. A time with milliseconds or an earlier or later second returns null.
        /// </summary>
        public IMSPRequestSmartAlarm FindIMSPRequestSmartAlarm(DateTime dateTime)
        {
            lock (_requestSmartAlarms)
            {
                if (_requestSmartAlarms.ContainsKey(dateTime))
                {
                    return _requestSmartAlarms[dateTime];
                }

                return null;
            }
        }

        /// <summary>
        /// Missing keys are ignored, so removing twice is harmless.
        /// </summary>
        public void RemoveIMSPRequestSmartAlarm(DateTime dateTime)
        {
            lock (_requestSmartAlarms)
            {
                if (_requestSmartAlarms.ContainsKey(dateTime))
                {
                    _requestSmartAlarms.Remove(dateTime);
                }
            }
        }

        /// <summary>
        /// 해당 이벤트 알람 내용을 미확인 상태로 전환
        /// </summary>
        /// <param name="eventInstance"></param>
        public void UnresolveAlarm(EventInstance eventInstance)
        {
            // Null is ignored, and LPR and face-recognition events are never reset from here.
            if (eventInstance != null)
            {
                if (eventInstance.EventType == EventTypeEnum.LicenseManagerLPREvent ||
                    eventInstance.EventType == EventTypeEnum.FaceRecognitionEvent)
                    return;

                ActionItem actionItem = new ActionItem();
                // The action type is looked up by the fixed ID 411, and its ID becomes the item's
                // ActionTypeID. The alarm's user becomes the item's UserID.
                ActionType actionType = DataModel.FindEntityByID<ActionType>(411);

                actionItem.DataStore = DataModel;
                actionItem.ActionTypeID = actionType.ID;
                actionItem.UserID = eventInstance.AlarmUser.UserID;

                // Builds a ResetAlarm assignment from this client (RealClient, with its session,
                // local address and user) to the event's alarm user (Client). It carries the log,
                // action, check, device and display IDs a receiver needs to rebuild the event.
                // AlarmUser, EventLog, AlarmActionLog and AlarmCheck must all be set.
                ActionAssignAlarm actionAssignAlarm = new ActionAssignAlarm();
                actionAssignAlarm.CommandType = ActionAssignAlarm.SendCommandType.ResetAlarm;
                actionAssignAlarm.FromUser = new ActionAssignUser();
                actionAssignAlarm.FromUser.SessionID = Connection.GetSessionID();
                actionAssignAlarm.FromUser.Address = Utilities.GetLocalAddress();
                actionAssignAlarm.FromUser.UserID = Connection.User.UserID;
                actionAssignAlarm.FromUser.UserType = ActionAssignAlarm.ActionAssignUserType.RealClient;
                actionAssignAlarm.ToUser = eventInstance.AlarmUser;
                actionAssignAlarm.ToUser.UserType = ActionAssignAlarm.ActionAssignUserType.Client;
                actionAssignAlarm.AlarmUser = eventInstance.AlarmUser;
                actionAssignAlarm.AssignEventInformation = new AssignEventInformation();
                actionAssignAlarm.AssignEventInformation.EventLogID = eventInstance.EventLog.EventLogID;
                actionAssignAlarm.AssignEventInformation.ActionLogID = eventInstance.AlarmActionLog.ActionLogID;
                actionAssignAlarm.AssignEventInformation.AlarmCheckID = eventInstance.AlarmCheck.AlarmCheckID;
                actionAssignAlarm.AssignEventInformation.DeviceID = eventInstance.DeviceID;
                actionAssignAlarm.AssignEventInformation.EventIDDisplay = eventInstance.EventIDDisplay;

                // The assignment is serialized into the action item. Connection_ActionFired on the
                // receiving side deserializes it from ActionBehaviorXml.
                actionItem.SerializeBehaviorByActionBase(actionAssignAlarm);

                EventMessage eventMessage = new EventMessage();
                eventMessage.EventLogID = eventInstance.EventLog.EventLogID;
                eventMessage.EventType = eventInstance.EventType;

                // The accompanying event message carries the event log ID and type alongside the
                // action.
                Connection.EventService.DispatchAction(actionItem, eventMessage);
            }
        }

        #endregion
        #region Event handler

        /// <summary>
        /// Runs on the connection's thread. Events that are not alarm events, or that IsAlarm
        /// rejects for this list type, are discarded before any shared state is touched.
        /// </summary>
        private void Connection_EventFired(object sender, EventFiredArgs e)
        {
            if (e.EventInstance.IsAlarmEvent == false)
                return;

            if (IsAlarm(e.EventInstance) == false)
                return;

            // Send blocks until RegisterNewEvent has finished on the captured context's thread.
            // All changes to the event stores therefore happen on that thread while the connection
            // thread waits.
            _context.Send(RegisterNewEvent, e.EventInstance);
        }

        /// <summary>
        /// 상황실 처리를 위해서 액션을 가져오는 부분
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Connection_ActionFired(object sender, ActionFiredArgs e)
        {
            // Only assign-alarm actions are handled here. Every other action type is ignored.
            if (e.ActionItem.ActionTypeEnum != ActionTypeEnumType.AssignAlarmAction)
                return;

            try
            {
                if (string.IsNullOrEmpty(e.ActionItem.ActionBehaviorXml))
                    return;

                ActionAssignAlarm assignAlarm = null;
                // Actions whose XML is empty or does not deserialize into an assignment are
                // skipped silently.
                Utilities.DeserializeXml<ActionAssignAlarm>(e.ActionItem.ActionBehaviorXml, out assignAlarm);
                if (assignAlarm == null)
                    return;

                // The action must target this logged-in user and this exact session. Another
                // session of the same user ignores it.
                if (assignAlarm.ToUser.UserID != Connection.User.UserID)
                    return;

                if (assignAlarm.ToUser != null && assignAlarm.ToUser.SessionID != Connection.GetSessionID())
                    return;

                if (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.AssignAlarm)
                {
                    // An assignment without an alarm user address is not shown.
                    if (assignAlarm.AlarmUser == null || string.IsNullOrEmpty(assignAlarm.AlarmUser.Address))
                    {
                        return;
                    }

                    // The event is rebuilt from three ID lookups, and any of them may come back
                    // null. Setting the data store lets the instance resolve related data through
                    // the same DataModel.
                    EventInstance eventInstance = new EventInstance(GetEventLog(assignAlarm.AssignEventInformation.EventLogID),
                                                               GetActionLog(assignAlarm.AssignEventInformation.ActionLogID),
                                                               GetAlarmCheck(assignAlarm.AssignEventInformation.AlarmCheckID));
                    eventInstance.SetDataStore(DataModel);

                    //☞ 목록에 나오지 않도록 표시 하기 위해서, 원본 이벤트 발생 단말로 부터 전달 받은 경우 임으로 이 필드를 true로 설정해 두고,
                    //	추후 추가 작업에 대비 해서 사용 합니다.
                    eventInstance.TransferField = true;

                    //☞ 전달 받은 알람정보를 설정 해 줍니다.
                    eventInstance.AlarmUser = assignAlarm.AlarmUser;
                    eventInstance.Message = assignAlarm.Message;

                    // The rebuilt event skips IsAlarm but goes through the same registration as
                    // connection events, including the duplicate check on EventIDDisplay.
                    _context.Send(RegisterNewEvent, eventInstance);

                    MainPresentationModel.OnShowSmartCenterEvent();
                    MainPresentationModel.PlayTransferAlarm();
                }
                else if (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.RequestAlarm)
                {
                    // A request creates a stored video request and raises ShowRequestVideoEvent.
                    // The smart-center display is then shown even when no request was stored.
                    RequestAlarmAlarm(e, assignAlarm);

                    MainPresentationModel.OnShowSmartCenterEvent();
                }
                //모바일과 클라이언트에서 상황 종료를 선택했다면..
                else if (assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.ResetAlarm ||
                        assignAlarm.CommandType == ActionAssignAlarm.SendCommandType.CompleteAlarm)
                {
                    // Reset and complete are handled alike and are routed by the sender's user
                    // type: Mobile raises CompletedSmartAlarmEvent and Client goes to
                    // CompleteAlarmFromClient. Any other user type does nothing.
                    if (assignAlarm.FromUser.UserType == ActionAssignAlarm.ActionAssignUserType.Mobile)
                    {
                        CompleteAlarmFromMobile(e);
                        return;
                    }
                    else if (assignAlarm.FromUser.UserType == ActionAssignAlarm.ActionAssignUserType.Client)
                    {
                        CompleteAlarmFromClient(e, assignAlarm);
                        return;
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures in deserializing or rebuilding an action are logged so one bad action
                // does not break the subscription.
                LogWriter.WriteLogEntry(exception);
            }
        }

        /// <summary>
        /// Reacts only to SmartPolice updates. Inserts, deletes and other entity types return
        /// immediately.
        /// </summary>
        private void PmodGISAlarmList_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            if (e.EntityType != EntityTypeEnum.SmartPolice)
                return;

            if (e.DataChangeType != TypeOfDataChange.DataUpdated)
                return;

            // The request lock serializes this handler with RequestAlarmAlarm and the request
            // lookup methods. The inner lock on SmartCenterLocalData guards the module's shared
            // local list.
            lock (_requestSmartAlarms)
            {
                foreach (int id in e.UpdateChanges.Keys)
                {
                    SmartPolice smartPolice = DataModel.FindEntityByID<SmartPolice>(id);
                    if (smartPolice != null)
                    {
                        // Only latitude or longitude changes matter. Updates to any other
                        // SmartPolice field are ignored.
                        if (e.UpdateChanges[id].ContainsKey("Latitude") ||
                            e.UpdateChanges[id].ContainsKey("Longitude"))
                        {
                            lock (MainPresentationModel.SmartCenterLocalData)
                            {
                                // A SmartPolice with no local entry gets one, with the list
                                // created first if it does not exist yet. The local data is then
                                // saved for every position change, including changes to an entry
                                // that already existed.
                                SmartPoliceLocalData smartPoliceLocalData = MainPresentationModel.SmartCenterLocalData.FindSmartPoliceLocalData(smartPolice);
                                if (smartPoliceLocalData == null)
                                {
                                    if (MainPresentationModel.SmartCenterLocalData.SmartPolices == null)
                                        MainPresentationModel.SmartCenterLocalData.SmartPolices = new List<SmartPoliceLocalData>();
                                    MainPresentationModel.SmartCenterLocalData.SmartPolices.Add(new SmartPoliceLocalData(smartPolice, false));
                                }

                                MainPresentationModel.SmartCenterLocalData.SaveOptionsBinarySerialize();
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Event declaration

        /// <summary>
        /// 과거 이벤트 조회에 대한 처리를 완료후 실행되는 이벤트
        /// </summary>
        public event EventHandler CompletedSmartCenterSearch;

        /// <summary>
        /// 과거 이벤트 조회에 대한 처리를 완료후 실행되는 이벤트
        /// </summary>
        /// <param name="results"></param>
		private void OnCompletedSmartCenterSearch(object results)
        {
            // The results object is passed as the sender, so subscribers cast the sender rather
            // than reading the event arguments.
            if (CompletedSmartCenterSearch != null)
                CompletedSmartCenterSearch(results, EventArgs.Empty);
        }

        /// <summary>
        /// 상황실(모바일셔틀)전용 단말에서 메시지 수신시 영상 표시를 요청시 발생하는 이벤트
        /// </summary>
        public event EventHandler ShowRequestVideoEvent;

        /// <summary>
        /// 상황실(모바일셔틀)전용 단말에서 메시지 수신시 영상 표시를 요청시 발생하는 이벤트
        /// </summary>
        /// <param name="data"></param>
        private void OnShowRequestVideoEvent(object data)
        {
            // The IMSPRequestSmartAlarm built in RequestAlarmAlarm arrives as the sender. Its
            // RequestTime is the key for FindIMSPRequestSmartAlarm and
            // RemoveIMSPRequestSmartAlarm.
            if (ShowRequestVideoEvent != null)
                ShowRequestVideoEvent(data, EventArgs.Empty);
        }

        /// <summary>
        /// 상황실 모바일 단말에서 이벤트 확인 완료 요청 발생시 발생하는 이벤트
        /// </summary>
        public event EventHandler CompletedSmartAlarmEvent;

        /// <summary>
        /// 상황실 모바일 단말에서 이벤트 확인 완료 요청 발생시 발생하는 이벤트
        /// </summary>
        /// <param name="data"></param>
        private void OnCompletedSmartAlarmEvent(object data)
        {
            // The mobile completion's ActionFiredArgs arrives as the sender, and the event
            // arguments are always empty.
            if (CompletedSmartAlarmEvent != null)
                CompletedSmartAlarmEvent(data, EventArgs.Empty);
        }

        #endregion
    }
}
