using System;
using System.Collections.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Protocols.SmartCenter.IMSP;
using Teldalia.Common.Security;
using Teldalia.InteropServer.Data;
using Teldalia.InteropServer.Interfaces;
using Teldalia.InteropServer.Security;

namespace Teldalia.InteropServer.InteropService
{
    /// <summary>
    /// The SmartPolice commands that OnSmartPoliceCommand dispatches and the other pieces do not
    /// hold.
    /// </summary>
    public partial class IMSPProtocol : IServerProtocol
    {
        /// <summary>
        /// Reads the content of a logged-in command; on failure the reply is already sent.
        /// </summary>
        private bool ReadContent<T>(IMSPCommand command, out T info) where T : class
        {
            info = null;
            if (!IsLoggedIn)
            {
                OnDataSend(command, IMSPErrorCode.Unauthorized, true);
                return false;
            }
            if (!Utilities.DeserializeXml<T>(command.DecodingContent(), out info))
            {
                OnDataSend(command, IMSPErrorCode.InvalidContent, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Restarts the whole server for a user whose name and password check out.
        /// </summary>
        protected bool OnRestartServer(IDataStore dataStore, IMSPCommand command)
        {
            IMSPRestartServer info;
            if (!ReadContent(command, out info)) return false;

            User user = dataStore.FindEntityByID<User>(info.UserID);
            if (user == null || user.UserName != info.UserName || TeldaliaEncryption.GetMd5Hash(info.UserPassword) != user.Password)
            {
                OnDataSend(command, IMSPErrorCode.AuthorizeFail, false);
                return false;
            }

            OnDataSend(command, IMSPErrorCode.OK);
            InfoWrite(command, "Server restart requested by {0}", user.UserName);
            remoteAdapter.RestartServer();
            return true;
        }

        /// <summary>
        /// Keeps the push key of the mobile (its MobileProjectKey); a mobile that allows no messages
        /// gets none.
        /// </summary>
        protected bool OnSetGcmNotifyInfo(IDataStore dataStore, IMSPCommand command)
        {
            IMSPSetGcmNotifyInfo info;
            if (!ReadContent(command, out info)) return false;

            SmartPolice smartPolice = FindSmartPolice(info.MobileRegisterKey);
            if (smartPolice == null)
            {
                OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                return false;
            }

            smartPolice.MobileProjectKey = info.AllowMessage != 0 ? info.GCMRegisterKey : string.Empty;
            if (DataStore is ServerDataStore) (DataStore as ServerDataStore).UpdateCustomField(smartPolice);

            OnDataSend(command, IMSPErrorCode.OK);
            return true;
        }

        /// <summary>
        /// The mobile goes on standby: its running assignment is dropped and it is logged off as a
        /// SmartPolice.
        /// </summary>
        protected bool OnStandbySmartPolice(IDataStore dataStore, IMSPCommand command)
        {
            IMSPStandbySmartPolice info;
            if (!ReadContent(command, out info)) return false;

            SmartPolice smartPolice = FindSmartPolice(info.MobileRegisterKey);
            if (smartPolice == null)
            {
                OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                return false;
            }

            smartPolice.ProgressType = SmartPolice.SmartPoliceProgressType.None;
            smartPolice.EventLogID = -1;
            smartPolice.DeviceID = -1;
            smartPolice.AlarmCheckID = -1;
            if (DataStore is ServerDataStore) (DataStore as ServerDataStore).UpdateCustomField(smartPolice);

            StopSmartPolice();
            OnDataSend(command, IMSPErrorCode.OK);
            return true;
        }

        /// <summary>
        /// Lists the mobile sessions of the Media Control Server.
        /// </summary>
        protected bool OnRequestSessionInfo(IDataStore dataStore, IMSPCommand command)
        {
            IMSPRequestSessionInfo info;
            if (!ReadContent(command, out info)) return false;

            IMSPResponseSessionInfo response = new IMSPResponseSessionInfo();
            response.MobileServerSessions = new List<MobileServerSession>();
            foreach (Session session in remoteAdapter.SecurityService.GetSessions())
            {
                if (session.IsServerSession) continue;
                ClientSession clientSession = session as ClientSession;
                if (clientSession == null || clientSession.ClientApplicationType != ClientApplicationType.Mobile) continue;

                MobileServerSession item = new MobileServerSession();
                item.SessionID = session.SessionID;
                item.SessionAddress = session.Address;
                item.SessionName = clientSession.User != null ? clientSession.User.UserName : string.Empty;
                response.MobileServerSessions.Add(item);
            }

            return SendResponse(command, response, IMSPCommandType.ResponseSessionInfo);
        }

        /// <summary>
        /// Answers with the camera assigned to the mobile and sends its open alarm again.
        /// </summary>
        protected bool OnRequestAssignedDevice(IDataStore dataStore, IMSPCommand command)
        {
            IMSPRequestAssignedDevice info;
            if (!ReadContent(command, out info)) return false;

            SmartPolice smartPolice = FindSmartPolice(info.MobileRegisterKey);
            if (smartPolice == null)
            {
                OnDataSend(command, IMSPErrorCode.RequestDataNotFound);
                return false;
            }

            IMSPResponseAssignedDevice response = new IMSPResponseAssignedDevice();
            response.DeviceID = smartPolice.DeviceID;
            bool result = SendResponse(command, response, IMSPCommandType.ResponseAssignedDevice);

            if (result) CheckedAssignSmartPolice(loginUser);
            return result;
        }

        /// <summary>
        /// Event log of a camera in a time range (yyyyMMddHHmmss, UTC), optionally of one event type.
        /// </summary>
        protected bool OnRequestEventLog(IDataStore dataStore, IMSPCommand command)
        {
            IMSPRequestEventLog info;
            if (!ReadContent(command, out info)) return false;

            List<EntityFilterCriteria> criteria = new List<EntityFilterCriteria>();
            if (info.DeviceID > 0)
                criteria.Add(new EntityFilterCriteria(EntityField.EventLog_DeviceID, info.DeviceID));
            if (info.EventTypeID > 0)
                criteria.Add(new EntityFilterCriteria(EntityField.EventLog_EventTypeID, info.EventTypeID));
            DateTime time;
            if (TryParseTime(info.StartTime, out time))
                criteria.Add(new EntityFilterCriteria(EntityField.EventLog_LogDateTime, time, DbComparison.GreaterOrEquals));
            if (TryParseTime(info.EndTime, out time))
                criteria.Add(new EntityFilterCriteria(EntityField.EventLog_LogDateTime, time, DbComparison.LessOrEquals));

            IMSPResponseEventLogs response = new IMSPResponseEventLogs();
            foreach (EventLog eventLog in DbDataService.GetFilteredEntityList<EventLog>(criteria.ToArray(), null, null))
            {
                Device device = dataStore.FindEntityByID<Device>(eventLog.DeviceID);
                IMSPEventLogXML item = new IMSPEventLogXML();
                item.EventLogID = eventLog.EventLogID;
                item.DeviceID = eventLog.DeviceID;
                item.DeviceName = device != null ? device.DeviceName : string.Empty;
                item.RecordStartTime = eventLog.LogDateTime.ToString("yyyyMMddHHmmss");
                item.EventKind = eventLog.EventTypeName;
                item.Summary = eventLog.LogDescription;
                response.EventLogs.Add(item);
            }

            return SendResponse(command, response, IMSPCommandType.ResponseEventLog);
        }

        /// <summary>
        /// The preview image of one logged event.
        /// </summary>
        protected bool OnRequestEventLogInfo(IDataStore dataStore, IMSPCommand command)
        {
            IMSPRequestEventLogInfo info;
            if (!ReadContent(command, out info)) return false;

            IMSPResponseEventLogInfo response = new IMSPResponseEventLogInfo();
            response.ImageURL = RTSPServerManager.Instance.GetPreviewImageData(info.EventLogID, info.DeviceID,
                info.RecordStartTime, info.RecordEndTime, SessionManager.FindSession(SessionID));

            return SendResponse(command, response, IMSPCommandType.ResponseEventLogInfo);
        }

        /// <summary>
        /// Where the mobiles are: the ones named, or all of them.
        /// </summary>
        protected bool OnRequestDeviceLocation(IDataStore dataStore, IMSPCommand command)
        {
            IMSPRequestDeviceLocation info;
            if (!ReadContent(command, out info)) return false;

            IMSPResponseDeviceLocation response = new IMSPResponseDeviceLocation();
            foreach (SmartPolice smartPolice in dataStore.GetEntityList<SmartPolice>())
            {
                if (info.LocationMode == IMSPRequestDeviceLocation.RequestLocationMode.MobileDevice
                    && (info.Devices == null || !info.Devices.Contains(smartPolice.ID)))
                    continue;

                response.DeviceLocations.Add(new IMSPDeviceLocation(smartPolice.ID, smartPolice.MobileName,
                    smartPolice.Latitude, smartPolice.Longitude));
            }

            return SendResponse(command, response, IMSPCommandType.ResponseDeviceLocation);
        }

        /// <summary>
        /// Playback control of a search stream (RTSP) the mobile opened.
        /// </summary>
        protected bool OnSearchCommand(IDataStore dataStore, IMSPCommand command)
        {
            IMSPSearchCommand info;
            if (!ReadContent(command, out info)) return false;

            if (!RTSPServerManager.Instance.SearchCommand(info))
            {
                OnDataSend(command, IMSPErrorCode.RequestedCommandExecutionFailed, false);
                return false;
            }

            OnDataSend(command, IMSPErrorCode.OK);
            return true;
        }

        /// <summary>
        /// Records who handles a recognized getaway car and how far it is.
        /// </summary>
        protected bool OnAssignGetawayCar(IDataStore dataStore, IMSPCommand command)
        {
            IMSPAssignGetawayCar info;
            if (!ReadContent(command, out info)) return false;

            UpdateGetawayCarInfo(loginUser, info, command);
            OnDataSend(command, IMSPErrorCode.OK);
            return true;
        }

        private bool SendResponse<T>(IMSPCommand command, T response, IMSPCommandType responseType) where T : class
        {
            string content = MakeContents<T>(response, command.ContentEncodingTypeEnum);
            if (string.IsNullOrEmpty(content))
            {
                OnDataSend(command, IMSPErrorCode.ResponseContentError);
                return false;
            }

            RaiseDataSend(IMSPCommand.MakePacket(command.MessageID, command.FieldTypeEnum, responseType,
                IMSPErrorCode.OK, command.ContentEncodingTypeEnum, content), false);
            return true;
        }

        private static bool TryParseTime(string text, out DateTime time)
        {
            return DateTime.TryParseExact(text, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out time);
        }
    }
}
