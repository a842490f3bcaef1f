/*
 * Turns raw bytes received on one connection into parsed commands, sends each to a handler chosen
 * by its category, and forwards stream, record and event packets to subscribers of child sessions.
 * OnReceive collects incoming bytes in a 1 MiB circular buffer and parses as many complete
 * commands as are queued. Each command goes to OnCommand, which checks that the server and data
 * store are ready, picks a category from the upper 16 bits of the command value, and calls one
 * per-category switch. ReportEvent and OnDisconnected reach the data store, the database service
 * and the event reporter through RemoteAdapter, so it must be set before data arrives. Stop tears
 * down the general and smart police parts, then detaches this child session's handlers from the
 * shared OpenAPIServiceManager session found by the parent's SessionID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.InteropServer.Interfaces;
using Teldalia.InteropServer.Services;
using Teldalia.InteropServer.Streams;
using Teldalia.InteropServer.Streams.Data;

namespace Teldalia.InteropServer.InteropService
{
    public partial class IMSPProtocol : IServerProtocol
    {
        /// <summary>
        /// Starts unsignaled (false), so any wait on it blocks until some other code sets it.
        /// </summary>
        private ManualResetEvent _searchSignalEvent = new ManualResetEvent(false);
        /// <summary>
        /// Receive buffer of 1048576 bytes (1 MiB). OnReceive appends every received block here and
        /// keeps a partial command here until the rest of its bytes arrive.
        /// </summary>
        private CircularQueue<byte> queue = new CircularQueue<byte>(1048576);
        /// <summary>
        /// Per-session settings held as strings. The constructor seeds UseKeepAlive, and the
        /// UseKeepAlive property converts it back to a bool on each read.
        /// </summary>
        private IMSPOptionInfos options = new IMSPOptionInfos();

        private string prevCommand = string.Empty;

        /// <summary>
        /// LastCommandTime starts at construction, so it holds a valid time before the first
        /// command. UseKeepAlive defaults to true until the option is changed.
        /// </summary>
        public IMSPProtocol()
        {
            this.lastCommandTime = DateTime.Now;
            this.TransferAlarmAddress = string.Empty;
            this.options.SetOption("UseKeepAlive", SettingConverter.FromBool(true));
        }

        public RemoteServiceAdapter RemoteAdapter
        {
            get { return remoteAdapter; }
            set { remoteAdapter = value; }
        }

        public RemoteWatchdogAdapter WatchdogAdapter
        {
            get { return watchdogAdapter; }
            set { watchdogAdapter = value; }
        }

        public IPEndPoint EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }

        public DateTime LastCommandTime
        {
            get { return lastCommandTime; }
        }

        public bool DependOnServerSession
        {
            get { return dependOnServerSession; }
            set { dependOnServerSession = value; }
        }

        /// <summary>
        /// Is processing data packet
        /// </summary>
        public bool IsDispatching
        {
            get { return dispatching; }
        }

        /// <summary>
        /// Protocol session id
        /// </summary>
        public Guid SessionID
        {
            get { return sessionID; }
        }

        public int StreamSessionID
        {
            get { return streamSessionID; }
        }

        public IServerProtocol Parent
        {
            get { return parentSession; }
            set { parentSession = value; }
        }

        public User LoginUser
        {
            get
            {
                // A child session returns its parent's user, repeating up the chain of parents
                // until a session without a parent returns its own field. IsLoggedIn looks only at
                // this session's own field, so a child can report a LoginUser while IsLoggedIn is
                // false.
                if(parentSession != null)
                {
                    return ((IMSPProtocol)parentSession).LoginUser;
                }

                return loginUser;
            }
        }

        /// <summary>
        /// Host table record
        /// </summary>
        public Host CurrentHost { get; set; }

        public string TransferAlarmAddress { get; set; }

        public SortedBindingList<ServerChannel> ServerChannels
        {
            // Fetched from the adapter's data store on every read. Reading it when RemoteAdapter
            // is null throws NullReferenceException.
            get { return this.remoteAdapter.DataStore.GetEntityList<ServerChannel>(); }
        }

        public bool UseKeepAlive
        {
            // The stored string is converted back to a bool on every read, so a SetOption that
            // changes it takes effect on the next read.
            get { return SettingConverter.ToBool(this.options.GetOption("UseKeepAlive")); }
        }

        /// <summary>
        /// Whether protocol has a login user.
        /// </summary>
        protected bool IsLoggedIn
        {
            // Checks only this instance's own field, not the parent's, unlike LoginUser.
            get { return loginUser != null; }
        }

        /// <summary>
        /// DataStore for access entity
        /// </summary>
        protected IDataStore DataStore
        {
            // This and the three service properties below read through remoteAdapter each time.
            // None of them caches a value, so replacing RemoteAdapter changes them at once.
            get { return remoteAdapter.DataStore; }
        }

        /// <summary>
        /// DbDataService for access DB
        /// </summary>
        protected IDbDataService DbDataService
        {
            get { return remoteAdapter.DbDataService; }
        }

        protected Teldalia.Common.VideoSystem.Services.CoreServiceDevice VideoDeviceService
        {
            get { return remoteAdapter.VideoDeviceService; }
        }

        protected Common.Interfaces.IBranelorEventService EventService
        {
            get { return remoteAdapter.EventService; }
        }

        #region ReportEvent Methods

        /// <summary>
        /// Report an event with current UTC time
        /// </summary>
        /// <param name="eventType">Event type</param>
        protected void ReportEvent(EventTypeEnum eventType)
        {
            // Device ID 0 means no device is recorded on the log row, because ReportEvent sets
            // DeviceID only for positive values. The error code returned is discarded.
            ReportEvent(eventType, 0, DateTime.UtcNow, String.Empty);
        }

        /// <summary>
        /// Report an event with description and current UTC time
        /// </summary>
        /// <param name="eventType">Event type</param>
        /// <param name="description">Event description</param>
        protected void ReportEvent(EventTypeEnum eventType, string description)
        {
            ReportEvent(eventType, 0, DateTime.UtcNow, description);
        }

        /// <summary>
        /// Report an event, and save event log into EndPointLog table if it is event type disabled.
        /// And default event log will be provide if event type is not a disabled type.
        /// </summary>
        /// <param name="eventType">Event type</param>
        /// <param name="deviceID">Event device id</param>
        /// <param name="eventTime">Event logtime</param>
        /// <param name="description">Event description</param>
        /// <returns>OK or error type</returns>
        protected IMSPErrorCode ReportEvent(EventTypeEnum eventType, int deviceID, DateTime eventTime, string description)
        {
            // Report only if server is ready
            if (!remoteAdapter.IsConnected)
            {
                // Returns before any log row is written or event reported, and nothing is logged
                // locally in this case.
                return IMSPErrorCode.MainServerNotReady;
            }

            try
            {
                EndPointLog endPointLog = null;
                // With an empty description the text is "Host: " followed by the host's address.
                // Otherwise the description follows on a second line after "\r\n". A log row
                // written below replaces this text.
                string hostInfo = string.IsNullOrEmpty(description) ? String.Format("Host: {0}", CurrentHost.NetAddress) : String.Format("Host: {0}\r\n{1}", CurrentHost.NetAddress, description);

                // Add EndPointLog
                EventType type = DataStore.GetEntityList<EventType>().Find(EntityField.EventType_EventTypeID, (int)eventType);

                // Event types not logged by default get their own EndPointLog row here. An
                // exception from the lookup, from reading loginUser, from the insert or from the
                // report is caught below and turned into InternalServerError.
                if (!type.LogByDefault)
                {
                    endPointLog = new EndPointLog();
                    endPointLog.HostID = CurrentHost.ID;
                    // Needs a logged-in session. A null loginUser throws here and the call ends as
                    // InternalServerError without reporting.
                    endPointLog.UserID = loginUser.ID;
                    endPointLog.EventTypeID = (int)eventType;

                    // Zero or a negative ID leaves DeviceID at the entity's default.
                    if (deviceID > 0)
                    {
                        endPointLog.DeviceID = deviceID;
                    }

                    endPointLog.EventDateTime = eventTime;
                    endPointLog.Description = description;
                    endPointLog.LogDateTime = DateTime.UtcNow;
                    DbDataService.AddEntity<EndPointLog>(endPointLog);

                    // Once a row has been written, the reported text points at it, as
                    // "@EndPointLog: " plus its ID, then "\r\n" and the description, instead of
                    // the host address. The ID is read after AddEntity has run.
                    hostInfo = string.Format("@{0}: {1}\r\n{2}", typeof(EndPointLog).Name, endPointLog.ID, description);
                }

                // Report Event
                this.remoteAdapter.EventReporter.ReportEvent(eventType, EventSourceType.User, loginUser.ID, hostInfo, eventTime, true);
            }
            catch (Exception e)
            {
                LogWriter.ErrorWrite("Error occured when report event. the exception is : {0}", e);
                // The event is not reported when any earlier step fails, and the caller gets only
                // this code.
                return IMSPErrorCode.InternalServerError;
            }

            // Reached only after the optional log row and the report both succeeded.
            return IMSPErrorCode.OK;
        }
        #endregion

        protected string MakeContents<T>(T content, IMSPConentEncodingType encodingType)
            where T : class
        {
            string contents;
            // Failed XML serialization yields an empty string rather than an exception.
            if (!Utilities.SerializeXml(content, out contents)) return string.Empty;

            // Base64 and UTF16 both encode the XML as UTF-16 little-endian bytes before Base64,
            // and UTF8 uses UTF-8 bytes. For the text "A", UTF-16 gives bytes 41 00 and the string
            // "QQA=", while UTF-8 gives "QQ==". Any other encoding type returns the XML text
            // unchanged.
            switch (encodingType)
            {
                case IMSPConentEncodingType.Base64:
                case IMSPConentEncodingType.UTF16:
                    return Convert.ToBase64String(Encoding.Unicode.GetBytes(contents));
                case IMSPConentEncodingType.UTF8:
                    return Convert.ToBase64String(Encoding.UTF8.GetBytes(contents));
                default:
                    break;
            }

            return contents;
        }

        /// <summary>
        /// Write log message with [ERROR] type in each session.
        /// </summary>
        /// <param name="command">IMSP command</param>
        /// <param name="format">Message format</param>
        /// <param name="args">Parameters of message format</param>
        protected void ErrorWrite(IMSPCommand command, string format, params object[] args)
        {
        }

        /// <summary>
        /// Write log message with [ERROR] type in each session.
        /// </summary>
        /// <param name="command">IMSP command</param>
        /// <param name="format">Message format</param>
        /// <param name="args">Parameters of message format</param>
        protected void ErrorWrite(IMSPCommandType command, string format, params object[] args)
        {
            // The result reads "[command] message (session ID)". For example, command KeepAlive,
            // format "x {0}" and arg 5 give "[KeepAlive] x 5 (<guid>)". A format that refers to
            // more arguments than are given throws FormatException from String.Format.
            LogWriter.ErrorWrite("[{0}] {1} ({2})", command, String.Format(format, args), SessionID);
        }

        /// <summary>
        /// Write log message with [INFO] type in each session.
        /// </summary>
        /// <param name="command">IMSP command</param>
        /// <param name="format">Message format</param>
        /// <param name="args">Parameters of message format</param>
        protected void InfoWrite(IMSPCommand command, string format, params object[] args)
        {
        }

        /// <summary>
        /// Write log message with [INFO] type in each session.
        /// </summary>
        /// <param name="command">IMSP command</param>
        /// <param name="format">Message format</param>
        /// <param name="args">Parameters of message format</param>
        protected void InfoWrite(IMSPCommandType command, string format, params object[] args)
        {
            // Same layout as ErrorWrite, written at info level.
            LogWriter.InfoWrite("[{0}] {1} ({2})", command, String.Format(format, args), SessionID);
        }

        /// <summary>
        /// Write log message with [DEBUG] type in each session.
        /// </summary>
        /// <param name="command">IMSP command</param>
        /// <param name="format">Message format</param>
        /// <param name="args">Parameters of message format</param>
        protected void DebugWrite(IMSPCommand command, string format, params object[] args)
        {
        }

        /// <summary>
        /// Write log message with [DEBUG] type in each session.
        /// </summary>
        /// <param name="command">IMSP command</param>
        /// <param name="format">Message format</param>
        /// <param name="args">Parameters of message format</param>
        protected void DebugWrite(IMSPCommandType command, string format, params object[] args)
        {
            // Same layout as ErrorWrite, written at debug level.
            LogWriter.DebugWrite("[{0}] {1} ({2})", command, String.Format(format, args), SessionID);
        }


        /// <summary>
        /// Event entry for command checking
        /// </summary>
        /// <param name="command">Received command</param>
        protected void OnCommand(IMSPCommand command)
        {
            // Read once so every handler in this dispatch gets the same store instance. Reading
            // the property dereferences remoteAdapter, so RemoteAdapter must be set before any
            // command arrives.
            IDataStore dataStore = DataStore;

            // Service unavailable if depend session is not ready
            if (dependOnServerSession && !remoteAdapter.IsConnected)
            {
                // Checked only when DependOnServerSession is set, so other sessions keep
                // dispatching while the adapter is disconnected. This check runs before the data
                // store check, so a dependent session reports MainServerNotReady even when the
                // store is also missing.
                OnDataSend(command, IMSPErrorCode.MainServerNotReady, true);
                return;
            }

            // Service unavailable if data store is not ready
            if (dataStore == null)
            {
                // Both rejections above return before the try block, so they neither set
                // dispatching nor update lastCommandTime.
                OnDataSend(command, IMSPErrorCode.DataStoreNotReady);

                return;
            }

            // IsDispatching is true only while a handler runs. The finally block clears it and
            // stamps lastCommandTime even when a handler throws or the Application case returns
            // early.
            dispatching = true;
            try
            {
                // Application commands get no reply but still count as activity through the
                // finally block.
                if (command.CommandEnum == IMSPCommandType.Application) return;
                // The upper 16 bits of the command value select the category. A value of
                // 0x00020005 shifts to 2, which selects the category whose value is 2. Categories
                // not listed fall to default and get no reply.
                switch ((IMSPCommandCategory)Convert.ToUInt16(((int)command.CommandEnum) >> 16))
                {
                    // check General command
                    case IMSPCommandCategory.General:
                        OnGeneralCommand(dataStore, command);
                        break;

                    // check Data command
                    case IMSPCommandCategory.Data:
                        OnDataCommand(dataStore, command);
                        break;

                    // check Camera command
                    case IMSPCommandCategory.Camera:
                        OnCameraCommand(dataStore, command);
                        break;

                    // check SmartPolice command
                    case IMSPCommandCategory.SmartPolice:
                        OnSmartPoliceCommand(dataStore, command);
                        break;
                    case IMSPCommandCategory.OpenAPI:
                        OnOpenAPICommand(dataStore, command);
                        break;
                    default:
                        break;

                }
            }
            finally
            {
                lastCommandTime = DateTime.Now;

                dispatching = false;
            }
        }

        /// <summary>
        /// General Command
        /// Message Packet Frequency: Unlimited
        /// </summary>
        protected bool OnGeneralCommand(IDataStore dataStore, IMSPCommand command)
        {
            // KeepAlive is answered here. Every other type returns its handler's result, and that
            // bool is ignored by OnCommand. Unlisted types return true without a reply.
            switch (command.CommandEnum)
            {
                case IMSPCommandType.KeepAlive:
                    // Replies OK at once without touching the data store, so it works even before
                    // login.
                    OnDataSend(command, IMSPErrorCode.OK);
                    return true;

                case IMSPCommandType.Login:
                    return OnLogin(dataStore, command);

                case IMSPCommandType.ReportEvent:
                    return OnReportEvent(dataStore, command);

                case IMSPCommandType.RequestEvent:
                    return OnRequestEvent(dataStore, command);

                case IMSPCommandType.LoginSession:
                    return OnLoginSession(dataStore, command);

                case IMSPCommandType.ChangePassword:
                    return OnChangePassword(dataStore, command);

                case IMSPCommandType.GetOption:
                    return OnGetOption(dataStore, command);

                case IMSPCommandType.SetOption:
                    return OnSetOption(dataStore, command);
                default:
                    break;

            }

            // Reached only for unlisted types, which are ignored silently.
            return true;
        }


        /// <summary>
        /// Data Command
        /// Message Packet Frequency: Maximum Three packet per a Second for burst
        /// </summary>
        protected bool OnDataCommand(IDataStore dataStore, IMSPCommand command)
        {
            // Nothing in this switch limits how often packets arrive; each command goes straight
            // to its handler.
            switch (command.CommandEnum)
            {

                case IMSPCommandType.GetIPDevices:
                    return OnGetIPDevices(dataStore, command);

                case IMSPCommandType.GetIPDevice:
                    return OnGetIPDevice(dataStore, command);

                case IMSPCommandType.GetServers:
                    return OnGetServers(dataStore, command);

                case IMSPCommandType.GetCameras:
                    return OnGetCameras(dataStore, command);

                case IMSPCommandType.GetCameraStatus:
                    return OnGetCameraStatus(dataStore, command);

                case IMSPCommandType.GetMarkers:
                    return OnGetMarkers(dataStore, command);

                case IMSPCommandType.UpdateUser:
                    return OnUpdateUser(dataStore, command);

                default:
                    break;

            }

            // Unlisted data commands are ignored without a reply.
            return true;
        }

        /// <summary>
        /// Camera Command
        /// Message Packet Frequency: Maximum One packet per a Second
        /// </summary>
        protected bool OnCameraCommand(IDataStore dataStore, IMSPCommand command)
        {
            // PresetMove is the only camera command routed here. Any other camera command returns
            // true without a reply.
            switch (command.CommandEnum)
            {
                case IMSPCommandType.PresetMove:
                    return OnPresetMove(dataStore, command);

                default:
                    break;

            }

            return true;
        }

        /// <summary>
        /// Smart Police Command
        /// </summary>
        protected bool OnSmartPoliceCommand(IDataStore dataStore, IMSPCommand command)
        {
            // Routes each listed smart police command to its handler, whose bool is returned
            // unchanged.
            switch (command.CommandEnum)
            {
                case IMSPCommandType.SetSmartPoliceInfo:
                    return OnSetSmartPoliceInfo(dataStore, command);

                case IMSPCommandType.RequestSmartAlarm:
                    return OnRequestSmartAlarm(dataStore, command);

                case IMSPCommandType.CompletedSmartAlarm:
                    return OnCompletedSmartAlarm(dataStore, command);

                case IMSPCommandType.PTZCommand:
                    return OnPTZCommandSmartAlarm(dataStore, command);

                case IMSPCommandType.RestartServer:
                    return OnRestartServer(dataStore, command);

                case IMSPCommandType.SetGcmNotifyInfo:
                    return OnSetGcmNotifyInfo(dataStore, command);

                case IMSPCommandType.StandbySmartPolice:
                    return OnStandbySmartPolice(dataStore, command);

                case IMSPCommandType.RequestSessionInfo:
                    return OnRequestSessionInfo(dataStore, command);

                case IMSPCommandType.RequestAssignedDevice:
                    return OnRequestAssignedDevice(dataStore, command);

                case IMSPCommandType.RequestEventLog:
                    return OnRequestEventLog(dataStore, command);

                case IMSPCommandType.RequestEventLogInfo:
                    return OnRequestEventLogInfo(dataStore, command);

                case IMSPCommandType.RequestDeviceLocation:
                    return OnRequestDeviceLocation(dataStore, command);

                case IMSPCommandType.SearchCommand:
                    return OnSearchCommand(dataStore, command);

                case IMSPCommandType.AssignGetawayCar:
                    return OnAssignGetawayCar(dataStore, command);
                default:
                    break;
            }

            // Unlisted smart police commands are ignored without a reply.
            return true;
        }



        protected bool OnOpenAPICommand(IDataStore dataStore, IMSPCommand command)
        {
            // Routes each listed OpenAPI command to its handler and returns that handler's bool.
            // NHealthCheckData goes to OnHealthCheckData.
            switch (command.CommandEnum)
            {
                case IMSPCommandType.NStartVideo:
                    return OnNStartVideo(dataStore, command);
                
                case IMSPCommandType.NStopVideo:
                    return OnNStopVideo(dataStore, command);
                
                case IMSPCommandType.NServerConnectionInfo:
                    return OnNServerConnectionInfo(dataStore, command);
                case IMSPCommandType.NDeviceInfo:
                    return OnNDeviceInfo(dataStore, command);
                case IMSPCommandType.NCameraInfo:
                    return OnNCameraInfo(dataStore, command);
                case IMSPCommandType.NHealthCheckData:
                    return OnHealthCheckData(dataStore, command);
                case IMSPCommandType.NPTZCommand:
                    return OnNPTZCommand(dataStore, command);
                case IMSPCommandType.NStartSearch:
                    return OnNStartSearch(dataStore, command);
                case IMSPCommandType.NStopSearch:
                    return OnNStopSearch(dataStore, command);
                case IMSPCommandType.NSearchCommand:
                    return OnNSearchCommand(dataStore, command);
                case IMSPCommandType.NCameraStatus:
                    return OnNCameraStatus(dataStore, command);
                case IMSPCommandType.NGetRecordData:
                    return OnNGetRecordData(dataStore, command);
                case IMSPCommandType.NStartMultiVideo:
                    return OnNStartMultiVideo(dataStore, command);
                case IMSPCommandType.NStopMultiVideo:
                    return OnNStopMultiVideo(dataStore, command);
                case IMSPCommandType.NRelayStatus:
                    return OnNRelayStatus(dataStore, command);
                case IMSPCommandType.NSetRelay:
                    return OnNSetRelay(dataStore, command);
                case IMSPCommandType.NStartAudioIn:
                    return OnNStartAudioIn(dataStore, command);
                case IMSPCommandType.NStopAudioIn:
                    return OnNStopAudioIn(dataStore, command);
                case IMSPCommandType.NStartAudioOut:
                    return OnNStartAudioOut(dataStore, command);
                case IMSPCommandType.NStopAudioOut:
                    return OnNStopAudioIn(dataStore, command);
                default:
                    break;
            }

            // Unlisted OpenAPI commands are ignored without a reply.
            return true;
        }



        /// <summary>
        /// Event entry of received data
        /// </summary>
        /// <param name="recvBuffer">Receive data buffer</param>
        /// <param name="recvSize">Receive data size</param>
        public bool OnReceive(byte[] recvBuffer, int recvSize)
        {
            // When the new block would not fit, just enough queued bytes are removed to make room.
            // For example, with a Count of 1048000 and recvSize 1000, the free space is 576 bytes,
            // so 424 bytes are removed and Count reaches exactly 1048576 after Enqueue.
            if (queue.Count + recvSize > queue.Capacity)
            {
                queue.Remove(recvSize - (queue.Capacity - queue.Count));
            }

            queue.Enqueue(recvBuffer, 0, recvSize);
            int parsedSize = 0;
            IMSPCommand command = null;
            IMSPErrorCode errCode = IMSPErrorCode.OK;

            try
            {
                while (true)
                {
                    // A null peek ends the loop with true.
                    byte[] peekedData = queue.Peek();

                    if (peekedData == null)
                    {
                        break;
                    }

                    // Parse is given the queue's current Count as the number of available bytes.
                    // It reports how many bytes it consumed and the command it built.
                    errCode = IMSPCommand.Parse(peekedData, queue.Count, out parsedSize, out command);

                    if (errCode == IMSPErrorCode.OK)
                    {
                        if (parsedSize > 0)
                        {
                            // The frame is removed before dispatch, so a handler that throws
                            // cannot make the same bytes parse again on the next receive.
                            queue.Remove(parsedSize);
                            // Several complete commands in one receive are dispatched one after
                            // another, in arrival order, on the calling thread.
                            OnCommand(command);
                        }
                        else
                        {
                            // Not parsed yet (waiting more data)
                            return true;
                        }
                    }
                    else if (errCode < IMSPErrorCode.OK)
                    {
                        // Drop wrong data
                        queue.Remove(parsedSize);
                        // The bytes Parse reports as consumed are dropped, and an error reply
                        // built from whatever command Parse returned is sent. The loop then tries
                        // to parse the next frame.
                        OnDataSend(command, errCode);
                    }
                    else
                    {
                        // Drop wrong data
                        queue.Remove(parsedSize);
                        OnDataSend(command, errCode);
                    }
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged. Bytes not yet removed stay queued for the
                // next call, and the caller gets false.
                LogWriter.WarningWrite(e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Event entry of disconnection
        /// </summary>
        public void OnDisconnected()
        {
            // Sessions that never logged in leave no trace on disconnect.
            if (loginUser == null) return;

            // The in-memory host is always marked disconnected. It is saved only for non-system
            // users with a positive host ID and only when smart police is turned off.
            CurrentHost.IsConnected = false;
            if (!loginUser.IsSystemUser && CurrentHost.ID > 0)
            {
                if (!this.remoteAdapter.DataStore.SystemSettings.General_UseSmartPolice)
                {
                    // The result is not checked, so the host update and the log row below still
                    // run when the main server is disconnected.
                    ReportEvent(EventTypeEnum.UserLoggedOff);

                    try
                    {
                        // A failure here is logged and does not stop the log row below from being
                        // written.
                        DataStore.UpdateEntity<Host>(CurrentHost);

                        if (DataStore is Teldalia.InteropServer.Data.ServerDataStore)
                        {
                            ((Teldalia.InteropServer.Data.ServerDataStore)DataStore).UpdateCustomField(CurrentHost);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception from updating the host or its custom field is logged here,
                        // and the method continues to the log row.
                        LogWriter.ErrorWrite("Error occured when update host info. the exception is : {0}", e);
                    }

                    EndPointLog log = new EndPointLog();
                    log.EventTypeID = (int)EventTypeEnum.UserLoggedOff;
                    log.HostID = CurrentHost.ID;
                    log.UserID = loginUser.ID;
                    log.EventDateTime = DateTime.UtcNow;
                    log.LogDateTime = DateTime.UtcNow;
                    log.Description = loginUser.UserName;
                    // This insert is outside the try block, so its exceptions reach the caller of
                    // OnDisconnected. The description holds the user name.
                    DbDataService.AddEntity<EndPointLog>(log);
                }
            }
        }

        public void Start(Guid session)
        {
            // Only stores the ID. Every session-scoped log line and the OpenAPI lookups of child
            // sessions use this value.
            sessionID = session;
        }

        public void Stop()
        {
            try
            {
                // General and smart police teardown runs first. An exception from either skips the
                // OpenAPI cleanup below because they share one try block.
                StopGeneral();
                StopSmartPolice();

                // Only child sessions touch the shared manager, and each finds the master session
                // by the parent's SessionID.
                if (this.Parent != null)
                {
                    // Live and playback streams detach OnStreamPacketQueue, Event sessions detach
                    // OnRecordDataQueue, and a Master child removes the whole master session.
                    if (currentSessionType == IMSPChildSessionType.LiveSession || currentSessionType == IMSPChildSessionType.PlayBackSession)
                    {
                        OpenAPIServiceManager.OpenAPIServiceSession session = OpenAPIServiceManager.Instance.ServiceSessionManager.FindMasterSession(this.Parent.SessionID);
                        if (session != null)
                        {
                            OpenAPIServiceManager.OpenAPIServiceStream stream = session.FindStreamSession(this.currentSessionType, this.StreamSessionID);
                            if (stream != null && stream.CoreDataStream != null)
                            {
                                // Removing a newly built delegate works because delegate equality
                                // compares target and method, so the handler added earlier for
                                // this instance is removed.
                                stream.CoreDataStream.StreamPacketQueue -= new StreamPacketHandler(OnStreamPacketQueue);
                            }
                        }
                    }
                    else if (currentSessionType == IMSPChildSessionType.Event)
                    {
                        OpenAPIServiceManager.OpenAPIServiceSession session = OpenAPIServiceManager.Instance.ServiceSessionManager.FindMasterSession(this.Parent.SessionID);
                        if (session != null)
                        {
                            OpenAPIServiceManager.OpenAPIServiceStream stream = session.FindStreamSession(this.currentSessionType, this.StreamSessionID);
                            if (stream != null && stream.CoreDataStream != null)
                            {
                                stream.CoreDataStream.RecordDataQueue -= new RecordDataPacketHandler(OnRecordDataQueue);
                            }
                        }
                    }
                    else if (currentSessionType == IMSPChildSessionType.Master)
                    {
                        OpenAPIServiceManager.Instance.ServiceSessionManager.RemoveMasterSession(this.Parent.SessionID);
                    }
                }
            }
            catch (Exception e)
            {
                // Every exception during teardown is logged here and Stop itself does not throw.
                LogWriter.ErrorWrite("Error raised when unsubscribe EventFired event. the error is {0}", e);
            }
        }

        #region Time Functions

        /// <summary>
        /// Sequential layout with Unicode strings: each 32-character ByValTStr takes 64 bytes and
        /// keeps its last character for the terminator, so names hold at most 31 characters. Field
        /// order and sizes set the marshaled layout, so reordering fields changes it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            struct TimeZoneInformation
            {
                 [MarshalAs(UnmanagedType.I4)] public int bias;
		 [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string standardName;
		        public SystemTime standardDate;
		 [MarshalAs(UnmanagedType.I4)] public int standardBias;
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
                public string daylightName;
                public SystemTime daylightDate;
                [MarshalAs(UnmanagedType.I4)]
                public int daylightBias;
            }


            /// <summary>
            /// Eight 16-bit fields, 16 bytes in all. C# structs use sequential layout by default,
            /// so this nests inline inside TimeZoneInformation in declaration order.
            /// </summary>
            private struct SystemTime
            {
                public short year;
                public short month;
                public short dayOfWeek;
                public short day;
                public short hour;
                public short minute;
                public short second;
                public short milliseconds;
            }
           
        #endregion //Time Functions


        #region IServerProtocol

        public event EventHandler RemoveQueue
        {
            // Custom accessors store handlers in removeQueue, which OnStreamStopped raises.
            add { removeQueue += value; }
            remove { removeQueue -= value; }
        }

        private void OnStreamStopped(object sender, EventArgs e)
        {
            if (removeQueue != null)
            {
                // Stream stops are passed on only for live and playback sessions. For other
                // session types they are dropped.
                if (currentSessionType == IMSPChildSessionType.LiveSession || currentSessionType == IMSPChildSessionType.PlayBackSession)
                {
                    removeQueue(sender, e);
                }
            }
        }

        public event EventHandler PlayPause
        {
            add { playPause += value; }
            remove { playPause -= value; }
        }

        private void OnPlayPause(object sender, EventArgs e)
        {
            if(this.playPause != null)
            {
                if (currentSessionType == IMSPChildSessionType.LiveSession || currentSessionType == IMSPChildSessionType.PlayBackSession)
                {
                    // The paused flag travels as the sender object and is converted with
                    // Convert.ToBoolean, which gives false for null. Subscribers then receive that
                    // bool as their sender.
                    var isPaused = Convert.ToBoolean(sender);
                    this.playPause(isPaused, e);
                }
            }
        }
        
        /// <summary>
        /// Event entry of data command
        /// </summary>
        /// <param name="serverDataPacket">Data packet</param>
        protected void OnStreamPacketQueue(IServerStreamPacketBase serverDataPacket)
        {
            // Only StreamPacket instances are forwarded. Any other packet type becomes null and is
            // ignored.
            var serverStreamPacket = serverDataPacket as StreamPacket;
            if (streamPacketQueue != null && this.Parent != null && serverStreamPacket != null)
            {
                OpenAPIServiceManager.OpenAPIServiceSession session = OpenAPIServiceManager.Instance.ServiceSessionManager.FindMasterSession(this.Parent.SessionID);
                if (session == null)
                    return;
                OpenAPIServiceManager.OpenAPIServiceStream stream = session.FindStreamSession(this.currentSessionType, this.StreamSessionID);
                if(stream == null)
                    return;
                // The packet's device ID and stream number must match a device registered in this
                // child's stream. Packets for other devices are dropped without logging.
                OpenAPIServiceManager.OpenAPIDeviceItem device = stream.FindDeviceInfo(serverStreamPacket.DeviceID, serverStreamPacket.StreamNo);
                if(device != null)
                {
                    // Converts the 1-based ChannelNo to a 0-based frame channel, so ChannelNo 3
                    // becomes channel 2. The packet object is changed in place before it is
                    // forwarded.
                    serverStreamPacket.FrameInfo.channel = (byte)Convert.ToInt32(device.ChannelNo - 1);
                    // streamPacketQueue is read a second time just before the call. A subscriber can detach
                    // between the two checks.
                    if(this.streamPacketQueue != null)
                    {
                        this.streamPacketQueue(serverStreamPacket);
                    }
                }
            }
        }

        /// <summary>
        /// Event entry of event data
        /// </summary>
        /// <param name="serverEventPacket">Event packet</param>
        protected void OnEventDataQueue(IServerStreamPacketBase serverEventPacket)
        {
            // Only Task child sessions forward event packets, and they pass them unchanged.
            if (serverEventPacket != null && this.Parent != null && this.currentSessionType == IMSPChildSessionType.Task && streamPacketQueue != null)
            {
                this.streamPacketQueue(serverEventPacket);
            }
        }

        /// <summary>
        /// Event entry of record data
        /// </summary>
        /// <param name="serverDataPacket">Record data packet</param>
        protected void OnRecordDataQueue(IServerStreamPacketBase serverDataPacket)
        {
            var recordPacket = serverDataPacket as RecordDataPacket;
            try
            {
                // Record data, too, is forwarded only for Task child sessions.
                if (streamPacketQueue != null && this.Parent != null && this.currentSessionType == IMSPChildSessionType.Task)
                {
                    // The channel is found by device ID in the shared data store, not in the
                    // stream's device list.
                    ServerChannel channel = this.RemoteAdapter.DataStore.FindEntity<ServerChannel>("DeviceID", recordPacket.DeviceID);
                    if (channel != null)
                    {
                        // ChannelNo 1 becomes 0. Without a matching channel, the value 255 below
                        // marks the packet as having no channel.
                        recordPacket.RecordStatusInfo.channel = (byte)Convert.ToInt32(channel.ChannelNo - 1);
                    }
                    else
                    {
                        recordPacket.RecordStatusInfo.channel = Convert.ToByte(255);
                    }

                    if (this.streamPacketQueue != null)
                    {
                        this.streamPacketQueue(recordPacket);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged here and not passed back to the code that raised the record
                // data event.
                LogWriter.ErrorWrite("Error occured when forward record data. the exception is : {0}", e);
            }
        }

        #endregion
    }
}
