/*
 * Handles the IMSP commands sent by mobile field-officer (SmartPolice) clients: location reports,
 * smart-alarm requests, alarm completion and camera PTZ control. The three handlers
 * OnSetSmartPoliceInfo, OnRequestSmartAlarm and OnCompletedSmartAlarm check the login, deserialize
 * the XML content and pass the payload to SessionNotifyGIS. SessionNotifyGIS chooses a branch by
 * the payload's runtime type, finds the officer record by MobileRegisterKey, updates it through
 * ServerDataStore.UpdateCustomField, reports events or dispatches assign-alarm actions, and sends
 * its own reply. CheckedAssignSmartPolice pushes an unsolicited alarm response to a user who
 * already has an alarm assigned. UpdateGetawayCarInfo rewrites the recognition XML stored on an
 * event log inside a transaction.
 */
using System;
using System.Data;
using System.Xml.Serialization;

using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Actions;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.InteropServer.Interfaces;
using Teldalia.InteropServer.Services;
using Teldalia.InteropServer.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Security;
using Teldalia.Common.Protocols.SmartCenter.IMSP;
using Teldalia.Common.Protocols.SmartCenter.Recognition;
using Teldalia.InteropServer.Security;

namespace Teldalia.InteropServer.InteropService
{
    // IMSP Protocol는 IMSP(Interoperation Message Serial Protocol) Protocol 규격을 따른다.
    // 또한, Command 처리 규격은 Interface IServerProtocol을 따른다.
    public partial class IMSPProtocol : IServerProtocol
    {
        /// <summary>
        /// Sends the reply for every outcome it handles itself and returns true only on success.
        /// The payload type must match one of three classes exactly, because GetType() is compared
        /// with ==, so a derived type falls through to the InvalidContent reply at the end. Callers
        /// ignore the bool, so the reply sent here is the only report the client gets.
        /// </summary>
        private bool SessionNotifyGIS(IMSPCommand command, object info, IMSPCommandType cmdType)
        {
            // Reused as the XML text of whichever event gets reported, so each branch overwrites
            // it before use.
            string content = string.Empty;
            if (info.GetType() == typeof(IMSPSmartPoliceInfo))
            {
                MakeContents<IMSPSmartPoliceInfo>(info as IMSPSmartPoliceInfo, EventEncodingType);
                IMSPSmartPoliceInfo smartPoliceInfo = info as IMSPSmartPoliceInfo;
                // A null result means no officer is registered under this mobile key, and the
                // request is answered with RequestDataNotFound.
                SmartPolice user = FindSmartPolice(smartPoliceInfo.MobileRegisterKey);
                if (user is null)
                {
                    OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                    return false;
                }
                else
                {
                    // The store is written only when the position actually moved. Repeated reports
                    // of the same coordinates leave LocationUpdateTime unchanged and cost no
                    // database update.
                    if (user.Latitude != smartPoliceInfo.Latitude || user.Longitude != smartPoliceInfo.Longitude)
                    {
                        user.Latitude = smartPoliceInfo.Latitude;
                        user.Longitude = smartPoliceInfo.Longitude;
                        user.LocationAddress = smartPoliceInfo.LocationAddress;
                        user.LocationUpdateTime = DateTime.Now;
                        user.LocationAddress = smartPoliceInfo.LocationAddress;
                        // Changes are persisted only when the store is a ServerDataStore; with any
                        // other store they stay on the in-memory entity.
                        if (DataStore is ServerDataStore) (DataStore as ServerDataStore).UpdateCustomField(user);
                    }
                }
                OnDataSend(command, IMSPErrorCode.OK);
                return true;
            }
            else if (info.GetType() == typeof(IMSPRequestSmartAlarm))
            {
                IMSPRequestSmartAlarm requestSmartAlarm = info as IMSPRequestSmartAlarm;
                SmartPolice user = FindSmartPolice(requestSmartAlarm.MobileRegisterKey);
                if (user is null)
                {
                    OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                    return false;
                }
                else
                {
                    // Finds the entity-list entry with the same ID as the found officer. An
                    // officer with an active alarm (EventLogID > 0) sending Complete only gets the
                    // device recorded and an OK reply, without a CompletedMobileAlarm event. For
                    // example, EventLogID 57 with Complete returns at the OK reply below, while
                    // EventLogID -1 with Complete breaks out and reaches the Complete case of the
                    // switch.
                    foreach (SmartPolice smartPolice in DataStore.GetEntityList<SmartPolice>())
                    {
                        if (user.ID == smartPolice.ID)
                        {
                            if (user.EventLogID > 0 && requestSmartAlarm.CommandType == IMSPRequestSmartAlarm.RequestCommandType.Complete)
                            {
                                user.DeviceID = requestSmartAlarm.DeviceID;
                                if (DataStore is ServerDataStore) (DataStore as ServerDataStore).UpdateCustomField(user);
                                OnDataSend(command, IMSPErrorCode.OK);
                                return true;
                            }
                            // Breaking here ends the search after the matching ID, whether or not
                            // the early-complete path applied.
                            break;
                        }
                    }
                }
                // The serialized request is the event payload for the Complete case; the other
                // cases build their own XML into the same variable.
                Utilities.SerializeXml<IMSPRequestSmartAlarm>(requestSmartAlarm, out content);
                switch (requestSmartAlarm.CommandType)
                {
                    case IMSPRequestSmartAlarm.RequestCommandType.Complete:
                        {
                            //EventLog
                            EventService.ReportEvent(EventTypeEnum.CompletedMobileAlarm, EventSourceType.User, this.LoginUser.UserID, content, DateTime.Now);
                            OnDataSend(command, IMSPErrorCode.OK);
                            return true;
                        }
                    case IMSPRequestSmartAlarm.RequestCommandType.RequestLiveVideo:
                        {
                            // The live-video permission is checked only when a login user is set.
                            if (this.loginUser != null && !this.loginUser.HasSystemPermission(PermissionsEnum.ReadLiveVideo))
                            {
                                OnDataSend(command, IMSPErrorCode.PermissionDenied, true);
                                return false;
                            }
                            Device device = null;
                            device = DataStore.FindEntityByID<Device>(requestSmartAlarm.DeviceID);
                            if (device is null)
                            {
                                OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                                return false;
                            }
                            // Device-level rights are checked separately from the system
                            // permission above, so a user may hold ReadLiveVideo and still be
                            // refused for this device.
                            UserPermissionManager userPermissionManager = new UserPermissionManager(this.loginUser, DataStore);
                            if (!userPermissionManager.IsDevicePermitted(device, true))
                            {
                                OnDataSend(command, IMSPErrorCode.PermissionDenied, true);
                                userPermissionManager = null;
                                return false;
                            }
                            userPermissionManager = null;
                            string rtspUrl = string.Empty;
                            int searchSessionID = 0;
                            try
                            {
                                SessionInfo sessionInfo = SessionManager.FindSession(SessionID);
                                // Registers a playback stream for the requested recording window
                                // and fills searchSessionID through ref. An empty URL is taken to
                                // mean nothing could be streamed, and the client gets
                                // RequestDataNotFound.
                                rtspUrl = RTSPServerManager.Instance.AddStreamSearch(loginUser.UserID, requestSmartAlarm.DeviceID, requestSmartAlarm.RecordStartTime, requestSmartAlarm.RecordEndTime, sessionInfo, ref searchSessionID);
                                if (rtspUrl == string.Empty)
                                {
                                    OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                                    return false;
                                }

                                // The search-complete event records the device, the time window
                                // and the officer's last stored location, plus the comment and
                                // event kind from the request.
                                Utilities.SerializeXml<IMSPEventLogXML>(new IMSPEventLogXML(device.DeviceID, device.DeviceName, requestSmartAlarm.RecordStartTime, requestSmartAlarm.RecordEndTime)
                                {
                                    Latitude = user.Latitude,
                                    Longitude = user.Longitude,
                                    LocationAddress = user.LocationAddress,
                                    Comment = requestSmartAlarm.Comment,
                                    EventKind = requestSmartAlarm.EventKind
                                }, out content);
                                EventService.ReportEvent(EventTypeEnum.SYS_SMART_POLICE_SEARCH_COMPLETE, EventSourceType.User, this.LoginUser.UserID, content, DateTime.Now);

                                IMSPResponseSmartAlarm responseSmartAlarm = new IMSPResponseSmartAlarm();
                                responseSmartAlarm.DeviceID = requestSmartAlarm.DeviceID;
                                responseSmartAlarm.MediaURL = rtspUrl;
                                responseSmartAlarm.DeviceName = device.DeviceName;
                                responseSmartAlarm.SearchSessionID = searchSessionID;

                                // The response is encoded with the encoding of the incoming
                                // command rather than EventEncodingType, so it matches what the
                                // client sent.
                                string responseContent = MakeContents<IMSPResponseSmartAlarm>(responseSmartAlarm, command.ContentEncodingTypeEnum);

                                OnDataSend(command, IMSPErrorCode.OK, responseContent);

                                return true;
                            }
                            catch
                            {
                                // Any exception during stream setup, event reporting or encoding
                                // is answered as RequestDataNotFound, with nothing logged.
                                OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                                return false;
                            }
                        }
                    case IMSPRequestSmartAlarm.RequestCommandType.UploadStreamStop:
                        {
                            // Stopping an upload needs a camera linked to the officer; without one
                            // the request is answered with RequestDataNotFound.
                            if (user.Camera is null)
                            {
                                OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                                return false;
                            }

                            // Start and end are both the current UTC time, so the stop event
                            // records a single instant instead of a window.
                            Utilities.SerializeXml<IMSPEventLogXML>(new IMSPEventLogXML(user.Camera.DeviceID, user.Camera.Device.DeviceName, SmartPolice.UtcDateTimeNow(), SmartPolice.UtcDateTimeNow())
                            {
                                Latitude = user.Latitude,
                                Longitude = user.Longitude,
                                LocationAddress = user.LocationAddress,
                                Comment = requestSmartAlarm.Comment,
                                EventKind = requestSmartAlarm.EventKind
                            }, out content);
                            // The progress state is set before the event is reported, so whatever
                            // handles SysSmartPoliceStop already sees UploadStreamStop on the
                            // entity.
                            user.ProgressType = SmartPolice.SmartPoliceProgressType.UploadStreamStop;
                            (DataStore as ServerDataStore).UpdateCustomField(user);
                            EventService.ReportEvent(EventTypeEnum.SysSmartPoliceStop, EventSourceType.User, this.LoginUser.UserID, content, DateTime.Now);
                            OnDataSend(command, IMSPErrorCode.OK);
                            return true;
                        }
                    case IMSPRequestSmartAlarm.RequestCommandType.SNoParticipation:
                        {
                            try
                            {
                                // Builds an AssignAlarm action addressed to the officer as a
                                // SmartPolice user. The action runs with an EventMessage carrying
                                // the officer's current alarm, and then the officer's assignment
                                // is cleared.
                                Teldalia.Common.Entities.ActionItem actionItem = new ActionItem();
                                ActionType actionType = DataStore.FindEntityByID<ActionType>((int)ActionTypeEnum.AssignAlarm);
                                actionItem.DataStore = DataStore;
                                actionItem.ActionTypeID = actionType.ID;
                                actionItem.UserID = user.UserID;

                                ActionAssignAlarm actionAssignAlarm = new ActionAssignAlarm();
                                actionAssignAlarm.FromUser = new ActionAssignUser();
                                actionAssignAlarm.FromUser.SessionID = string.Empty;
                                actionAssignAlarm.FromUser.Address = Utilities.GetLocalAddress();
                                actionAssignAlarm.FromUser.UserID = this.LoginUser.UserID;
                                actionAssignAlarm.FromUser.UserType = ActionAssignAlarm.ActionAssignUserType.Server;
                                actionAssignAlarm.ToUser = new ActionAssignUser();
                                actionAssignAlarm.ToUser.UserType = ActionAssignAlarm.ActionAssignUserType.SmartPolice;
                                actionAssignAlarm.AlarmUser = new ActionAssignUser();
                                actionAssignAlarm.AssignEventInformation = new AssignEventInformation();
                                // EventLogID must be read here, before the reset below sets it to
                                // -1; moving the reset earlier would dispatch the action for log
                                // -1.
                                actionAssignAlarm.AssignEventInformation.EventLogID = user.EventLogID;
                                actionItem.SerializeBehaviorByActionBase(actionAssignAlarm);

                                EventMessage eventMessage = new EventMessage();
                                eventMessage.EventLogID = user.EventLogID;
                                eventMessage.EventType = EventTypeEnum.SysSmartPoliceStop;

                                // The officer's assignment fields are cleared and persisted
                                // whether or not EventService exists to dispatch the action.
                                user.ProgressType = SmartPolice.SmartPoliceProgressType.Unassigned;
                                user.EventLogID = -1;
                                user.DeviceID = -1;
                                user.AlarmCheckID = -1;
                                user.EventType = EventTypeEnum.Unknown;
                                if (DataStore is ServerDataStore) (DataStore as ServerDataStore).UpdateCustomField(user);

                                if (EventService != null)
                                {
                                    EventService.DispatchAction(actionItem, eventMessage);
                                    // The image set queued for deletion is the one for the
                                    // EventLogID sent in the request, not the officer's stored
                                    // value, which has just been reset.
                                    MobileServiceManager.AddDeleteImageSet(requestSmartAlarm.EventLogID);
                                    InfoWrite(command, "DispatchAction, ActionTime = {0}, ActionName = {1}", DateTime.Now, actionAssignAlarm.CommandType);
                                }
                                // Releases the announce registration for the device named in the
                                // request.
                                RTSPServerManager.Instance.RemoveAnnouceDeviceID(requestSmartAlarm.DeviceID);
                                OnDataSend(command, IMSPErrorCode.OK);
                                return true;
                            }
                            catch (Exception ex)
                            {
                                // Only logged here. The break below leaves the switch with no
                                // reply sent, so control reaches the InvalidContent reply at the
                                // end of the method.
                                ErrorWrite(command, "Error raised when stop upload stream. the error is {0}", ex);
                            }
                            break;
                        }
                    default:
                        // Unknown command types also fall through to the InvalidContent reply at
                        // the end of the method.
                        break;
                }
            }
            else if (info.GetType() == typeof(IMSPCompletedSmartAlarm))
            {
                MakeContents<IMSPCompletedSmartAlarm>(info as IMSPCompletedSmartAlarm, EventEncodingType);

                IMSPCompletedSmartAlarm completedSmartAlarm = info as IMSPCompletedSmartAlarm;
                SmartPolice user = FindSmartPolice(completedSmartAlarm.MobileRegisterKey);
                if (user is null)
                {
                    OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                    return false;
                }
                // Sends the completion to mobile client sessions. When TransferAlarmAddress is
                // empty, every non-server mobile session receives one; otherwise only the session
                // whose ID equals it does. A non-server session is cast to ClientSession here.
                foreach (Session session in remoteAdapter.SecurityService.GetSessions())
                {
                    if (session.IsServerSession == false)
                    {
                        if ((session as ClientSession).ClientApplicationType == ClientApplicationType.Mobile)
                        {
                            if (string.IsNullOrEmpty(TransferAlarmAddress) || session.SessionID == TransferAlarmAddress)
                            {
                                Teldalia.Common.Entities.ActionItem actionItem = new ActionItem();
                                ActionType actionType = DataStore.FindEntityByID<ActionType>((int)ActionTypeEnum.AssignAlarm);
                                actionItem.DataStore = DataStore;
                                actionItem.ActionTypeID = actionType.ID;
                                actionItem.UserID = (session as ClientSession).User.ID;

                                ActionAssignAlarm actionAssignAlarm = new ActionAssignAlarm();
                                // ResolveType False, Ignore and Wait map to UnsolveAlarm,
                                // IgnoreAlarm and Wait. Any other value leaves CommandType at the
                                // default of a new ActionAssignAlarm.
                                if (completedSmartAlarm.ResolveType == SmartPoliceResolveType.False)
                                {
                                    actionAssignAlarm.CommandType = ActionAssignAlarm.SendCommandType.UnsolveAlarm;
                                }
                                else if (completedSmartAlarm.ResolveType == SmartPoliceResolveType.Ignore)
                                {
                                    actionAssignAlarm.CommandType = ActionAssignAlarm.SendCommandType.IgnoreAlarm;
                                }
                                else if (completedSmartAlarm.ResolveType == SmartPoliceResolveType.Wait)
                                {
                                    actionAssignAlarm.CommandType = ActionAssignAlarm.SendCommandType.Wait;
                                }
                                actionAssignAlarm.FromUser = new ActionAssignUser();
                                actionAssignAlarm.FromUser.SessionID = string.Empty;
                                actionAssignAlarm.FromUser.Address = Utilities.GetLocalAddress();
                                actionAssignAlarm.FromUser.UserID = this.LoginUser.UserID;
                                actionAssignAlarm.FromUser.UserType = ActionAssignAlarm.ActionAssignUserType.Server;
                                actionAssignAlarm.ToUser = new ActionAssignUser();
                                // Unlike the no-participation action, this one targets a specific
                                // remote client session by ID, address and user ID.
                                actionAssignAlarm.ToUser.SessionID = session.SessionID;
                                actionAssignAlarm.ToUser.Address = session.Address;
                                actionAssignAlarm.ToUser.UserID = (session as ClientSession).User.UserID;
                                actionAssignAlarm.ToUser.UserType = ActionAssignAlarm.ActionAssignUserType.RemoteClient;
                                actionAssignAlarm.AlarmUser = new ActionAssignUser();
                                actionAssignAlarm.AssignEventInformation = new AssignEventInformation();
                                actionAssignAlarm.AssignEventInformation.EventLogID = completedSmartAlarm.EventLogID;
                                actionAssignAlarm.Message = completedSmartAlarm.Comment;
                                actionItem.SerializeBehaviorByActionBase(actionAssignAlarm);

                                EventMessage eventMessage = new EventMessage();
                                eventMessage.EventLogID = completedSmartAlarm.EventLogID;

                                // The reset runs inside the loop, once for each matching session.
                                // If no session matches, the officer keeps its alarm fields, yet
                                // the client still receives OK below.
                                user.ProgressType = SmartPolice.SmartPoliceProgressType.Complete;
                                user.EventLogID = -1;
                                user.DeviceID = -1;
                                user.AlarmCheckID = -1;
                                user.EventType = EventTypeEnum.Unknown;
                                if (DataStore is ServerDataStore) (DataStore as ServerDataStore).UpdateCustomField(user);

                                if (EventService != null)
                                {
                                    EventService.DispatchAction(actionItem, eventMessage);
                                    MobileServiceManager.AddDeleteImageSet(completedSmartAlarm.EventLogID);
                                    InfoWrite(command, "DispatchAction, ActionTime = {0}, ActionName = {1}", DateTime.Now, actionAssignAlarm.CommandType);
                                }
                            }
                        }
                    }
                }
                OnDataSend(command, IMSPErrorCode.OK);
                return true;
            }
            // Reached for unrecognised payload types, unknown request command types, and a failed
            // no-participation step.
            OnDataSend(command, IMSPErrorCode.InvalidContent);
            return false;
        }

        /// <summary>
        /// Rounds a direction in degrees to the nearest of eight 45-degree steps, with each
        /// boundary belonging to the lower range. For example, 100 gives 90, 110 gives 90 and 111
        /// gives 135. Values above 340 or at most 20 give 0, which also covers negative input and
        /// anything above 360, such as 1000.
        /// </summary>
        private int GetPTZDegree(int param)
        {
            int retValue = 0;
            if (param > 340 || param <= 20) { retValue = 0; }
            else if (param > 20 && param <= 70) { retValue = 45; }
            else if (param > 70 && param <= 110) { retValue = 90; }
            else if (param > 110 && param <= 160) { retValue = 135; }
            else if (param > 160 && param <= 200) { retValue = 180; }
            else if (param > 200 && param <= 250) { retValue = 225; }
            else if (param > 250 && param <= 290) { retValue = 270; }
            else if (param > 290 && param <= 340) { retValue = 315; }
            return retValue;
        }

        /// <summary>
        /// Does nothing unless the user's officer record has an active alarm (EventLogID &gt; 0).
        /// Otherwise it builds a ResponseSmartAlarm with a live stream for the assigned device, the
        /// alarm time, category and image link, and pushes it as an event message rather than as a
        /// reply to a command.
        /// </summary>
        private void CheckedAssignSmartPolice(User user)
        {
            if (user.SmartPolice.EventLogID > 0)
            {
                //1. IMSPResponseSmartAlarm(Server -> Client)
                IMSPResponseSmartAlarm response = new IMSPResponseSmartAlarm();
                string streamURL = string.Empty;
                DateTime alarmOccurTime = DateTime.Now;
                string alarmCategoryName = string.Empty;

                Teldalia.Common.Entities.Device device = null;
                device = DataStore.FindEntityByID<Teldalia.Common.Entities.Device>(user.SmartPolice.DeviceID);
                if (device != null)
                {
                    // A live stream URL is produced only when the assigned device exists;
                    // otherwise MediaURL stays empty and DeviceID is left unset.
                    streamURL = RTSPServerManager.Instance.AddStreamLive(user.SmartPolice.DeviceID, 0, 0);
                    response.DeviceID = user.SmartPolice.DeviceID;
                }

                response.EventLogID = user.SmartPolice.EventLogID;
                if (user.SmartPolice.EventLogID > 0)
                {
                    EventLog eventLog = DataStore.FindEntityInDB<EventLog>(user.SmartPolice.EventLogID);
                    if (eventLog != null)
                    {
                        // The stored log time is converted to local time. When no log is found,
                        // the time taken at method start is used instead.
                        alarmOccurTime = eventLog.LogDateTime.ToLocalTime();
                    }
                    alarmCategoryName = GetAlarmCategoryName(user.SmartPolice.AlarmCheckID);
                }

                response.MobileRegisterKey = user.SmartPolice.MobileRegisterKey;
                response.MediaURL = streamURL;
                response.ImageURL = string.Empty;
                response.AlarmType = (Int32)user.SmartPolice.EventType;
                response.DeviceName = device != null ? device.DeviceName : string.Empty;
                response.Description = string.Empty;
                // Formatted as a 24-hour timestamp without time zone; for example, 2:05:09 PM
                // becomes 14:05:09 in the time part.
                response.AlarmTime = alarmOccurTime.ToString("yyyy-MM-dd HH:mm:ss");
                response.AlarmCategory = alarmCategoryName;
                response.AllowDisplay = true;

                // An image link is fetched only for smart alarms, triggered alarms and
                // face-recognition detections; every other alarm type keeps the empty ImageURL.
                if (response.AlarmType == (Int32)EventTypeEnum.SmartAlarm || response.AlarmType == (Int32)EventTypeEnum.AlarmTriggered || response.AlarmType == (Int32)EventTypeEnum.FaceRecognitionDetected)
                {
                    DownloadImage downloadImage = new DownloadImage(remoteAdapter.DataServiceAdapter, response.EventLogID);
                    response.ImageURL = downloadImage.ImageURL;
                }
                LogWriter.InfoWrite("StreamURL = " + streamURL);

                string content = string.Empty;
                content = MakeContents<IMSPResponseSmartAlarm>(response, EventEncodingType);
                if (content != string.Empty)
                {
                    string xmlContent = string.Empty;
                    Utilities.SerializeXml<IMSPResponseSmartAlarm>(response, out xmlContent);
                    LogWriter.InfoWrite(String.Format("OnDataSend = {0}", IMSPCommandType.ResponseSmartAlarm.ToString()));
                    content = MakeContents<IMSPResponseSmartAlarm>(response, EventEncodingType);
                    // Uses the overload that takes a field type and command type, so the message
                    // goes out as a ResponseSmartAlarm notification encoded with
                    // EventEncodingType.
                    OnDataSend(EventFieldType, IMSPCommandType.ResponseSmartAlarm, content, EventEncodingType);
                }
            }
        }

        /// <summary>
        /// Follows the chain AlarmCheck → AlarmCategory → name resource ID → ResourceText rows, and
        /// returns the text of the row with language ID 2. Any missing link, or no row for that
        /// language, yields an empty string.
        /// </summary>
        private string GetAlarmCategoryName(int alarmCheckID)
        {
            AlarmCheck alarmCheck = DataStore.FindEntityInDB<AlarmCheck>(alarmCheckID);
            if (alarmCheck != null && alarmCheck.AlarmCategory != null)
            {
                SortedBindingList<ResourceText> resourceValues = DataStore.GetEntityList<ResourceText>().Filter(EntityField.ResourceText_ResourceID, alarmCheck.AlarmCategory.CategoryNameResID);
                if (resourceValues != null && resourceValues.Count > 0)
                {
                    ResourceText resourceText = resourceValues.Find(EntityField.ResourceText_LanguageID, 2);        // 2:ko-KR
                    if (resourceText != null)
                    {
                        return resourceText.Text;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Records who processed a getaway-car recognition and with what status. The event log is
        /// read from the database, its XML is parsed as a RecognitionLogXml, the processing fields
        /// are stamped, and the XML is written back. A missing log or unparseable XML makes it
        /// return silently, and exceptions are logged but not sent to the client.
        /// </summary>
        private void UpdateGetawayCarInfo(User user, IMSPAssignGetawayCar assignGetawayCar, IMSPCommand command)
        {
            try
            {
                EventLog eventLog = DataStore.FindEntityInDB<EventLog>(assignGetawayCar.EventLogID);
                if (eventLog == null)
                    return;
                Teldalia.Common.Protocols.SmartCenter.Recognition.RecognitionLogXml recognitionXml = null;
                Utilities.DeserializeXml<Teldalia.Common.Protocols.SmartCenter.Recognition.RecognitionLogXml>(eventLog.EventLogXml, out recognitionXml);
                if (recognitionXml == null)
                    return;

                recognitionXml.ProcessingUserName = assignGetawayCar.UserName;
                recognitionXml.ProcessingStatus = assignGetawayCar.ProcessingStatus;
                // The processing time is stored in UTC, matching the other SmartPolice timestamps.
                recognitionXml.ProcessingDateTime = SmartPolice.UtcDateTimeNow();
                string xml = string.Empty;
                Utilities.SerializeXml<RecognitionLogXml>(recognitionXml, out xml);

                eventLog.EventLogXml = xml;
                // The update is written through a TransactionTask over the same store and
                // committed before the task is disposed.
                using (TransactionTask tt = new TransactionTask(DataStore as ITransactionalDataStore))
                {
                    tt.UpdateEntity<EventLog>(eventLog);
                    tt.Commit();
                }
            }
            catch (Exception ex)
            {
                ErrorWrite(command, "Update Getaway-Car Error. The error is : {0}", ex);
            }
        }
      
        /// <summary>
        /// Unlike the two handlers below, this one does not test ContentLength first, so any
        /// content goes straight to the deserializer. After a successful parse it returns true even
        /// when SessionNotifyGIS reported an error, because that method has already sent its own
        /// reply.
        /// </summary>
        protected bool OnSetSmartPoliceInfo(IDataStore dataStore, IMSPCommand command)
        {
            if (!IsLoggedIn)
            {
                OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                return false;
            }
            IMSPSmartPoliceInfo info = null;
            if(!Utilities.DeserializeXml<IMSPSmartPoliceInfo>(command.DecodingContent(), out info))
            {
                OnDataSend(command, IMSPErrorCode.InvalidContent, true);
                return false;
            }

            try
            {
                SessionNotifyGIS(command, info, command.CommandEnum);
            }
            catch (Exception ex)
            {
                ErrorWrite(command, "Mobile Info Notify error. The error is : {0}", ex);
                // An exception escaping SessionNotifyGIS is answered as RequestDataNotFound and
                // logged with the command.
                OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                return false;
            }
            return true;
        }

        protected bool OnRequestSmartAlarm(IDataStore dataStore, IMSPCommand command)
        {
            if (!IsLoggedIn)
            {
                OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                return false;
            }
            // A command with no content gets no reply at all and still returns true.
            if (command.ContentLength > 0)
            {
                IMSPRequestSmartAlarm requestSmartAlarm = null;
                if (!Utilities.DeserializeXml<IMSPRequestSmartAlarm>(command.DecodingContent(), out requestSmartAlarm))
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, true);
                    return false;
                }

                try
                {
                    // The bool result is not used; SessionNotifyGIS has already sent the matching
                    // reply for its outcome.
                    SessionNotifyGIS(command, requestSmartAlarm, command.CommandEnum);
                }
                catch (Exception ex)
                {
                    ErrorWrite(command, "Mobile Info Notify error. The error is : {0}", ex);
                    OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                    return false;
                }
            }
            return true;
        }

        protected bool OnCompletedSmartAlarm(IDataStore dataStore, IMSPCommand command)
        {
            if (!IsLoggedIn)
            {
                OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                return false;
            }
            // As in OnRequestSmartAlarm, zero-length content is accepted silently, with no reply
            // and a return value of true.
            if (command.ContentLength > 0)
            {
                IMSPCompletedSmartAlarm completedSmartAlarm = null;
                if (!Utilities.DeserializeXml<IMSPCompletedSmartAlarm>(command.DecodingContent(), out completedSmartAlarm))
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, true);
                    return false;
                }

                try
                {
                    SessionNotifyGIS(command, completedSmartAlarm, command.CommandEnum);
                }
                catch (Exception ex)
                {
                    ErrorWrite(command, "Mobile Info Notify error. The error is : {0}", ex);
                    OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Runs a PTZ command from a mobile client on one device after checking that the device
        /// exists and that the login user may use it. Any command other than the five handled still
        /// gets an OK reply without a device call.
        /// </summary>
        protected bool OnPTZCommandSmartAlarm(IDataStore dataStore, IMSPCommand command)
        {
            if (!IsLoggedIn)
            {
                OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                return false;
            }

            if (command.ContentLength > 0)
            {
                IMSPPTZCommand PTZcommandSmartAlarm = null;
                if (!Utilities.DeserializeXml<IMSPPTZCommand>(command.DecodingContent(), out PTZcommandSmartAlarm))
                {
                    OnDataSend(command, IMSPErrorCode.InvalidContent, true);
                    return false;
                }

                try
                {
                    Teldalia.Common.Entities.Device device = DataStore.FindEntityByID<Teldalia.Common.Entities.Device>(PTZcommandSmartAlarm.DeviceID);
                    if (device == null)
                    {
                        InfoWrite(command, "Device Not Found.(Device ID:{0}", PTZcommandSmartAlarm.DeviceID);
                        OnDataSend(command, IMSPErrorCode.RequestDataNotFound, true);
                        return false;
                    }
                    UserPermissionManager userPermissionManager = new UserPermissionManager(this.loginUser, DataStore);
                    if (!userPermissionManager.IsDevicePermitted(device, true))
                    {
                        OnDataSend(command, IMSPErrorCode.PermissionDenied, true);
                        userPermissionManager = null;
                        return false;
                    }
                    userPermissionManager = null;
                    if (PTZcommandSmartAlarm.PTZCommand == PTZCommand.Move)
                    {
                        // For Move, CommandParam is rounded to one of eight directions by
                        // GetPTZDegree, and CommandParam2 is passed on unchanged. For example,
                        // CommandParam 200 becomes 180.
                        remoteAdapter.VideoManager.RemoteDeviceService.PanTiltMove(0, device.DeviceID, GetPTZDegree(PTZcommandSmartAlarm.CommandParam), PTZcommandSmartAlarm.CommandParam2);
                    }
                    else if (PTZcommandSmartAlarm.PTZCommand == PTZCommand.Stop)
                    {
                        remoteAdapter.VideoManager.RemoteDeviceService.PanTiltStop(0, device.DeviceID);
                    }
                    else if (PTZcommandSmartAlarm.PTZCommand == PTZCommand.ZoomIn)
                    {
                        remoteAdapter.VideoManager.RemoteDeviceService.PanTiltZoomIn(0, device.DeviceID, PTZcommandSmartAlarm.CommandParam2);
                    }
                    else if (PTZcommandSmartAlarm.PTZCommand == PTZCommand.ZoomOut)
                    {
                        remoteAdapter.VideoManager.RemoteDeviceService.PanTiltZoomOut(0, device.DeviceID, PTZcommandSmartAlarm.CommandParam2);
                    }
                    else if (PTZcommandSmartAlarm.PTZCommand == PTZCommand.GotoPreset)
                    {
                        // For GotoPreset, CommandParam is passed unrounded as the preset argument,
                        // unlike Move.
                        remoteAdapter.VideoManager.RemoteDeviceService.PanTiltGotoPreset(0, device.DeviceID, PTZcommandSmartAlarm.CommandParam);
                    }

                    OnDataSend(command, IMSPErrorCode.OK);
                }
                catch (Exception ex)
                {
                    ErrorWrite(command, "Mobile Info Notify error. The error is : {0}", ex);
                    // A failure in the lookup or in any device call is logged and answered as
                    // RequestDataNotFound.
                    OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                    return false;
                }
            }
            return true;
        }
    }
}
