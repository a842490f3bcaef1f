/*
 * Keeps a TCP connection to an IMSP server alive from a background thread, logs in over it, and
 * turns the server's text messages into .NET events for the map client. LoadData stores the
 * connection, configuration, local smart-center data and server endpoint, then starts the thread.
 * Every five seconds the thread reconnects when the socket is down, or resends the login while no
 * session reply has arrived. Outgoing requests are serialized to XML and wrapped in an IMSP/1.0
 * header by SendData; incoming bytes arrive through a chain of asynchronous receives into one
 * shared buffer and are matched against known tags in Parse. The socket field, isLogin and
 * _isExist are shared between the thread, the receive callbacks and public callers, and Disconnect
 * clears the socket and login state so the loop rebuilds both.
 */
#region

using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Protocols.SmartCenter.IMSP;

#endregion

namespace Teldalia.Client.Shared.HelperClass.GIS
{
    public class IMSPClient : IDisposable
    {
        #region CommandType enum

        /// <summary>
        /// Each member's name, via ToString, becomes the value of the Command header line written
        /// by SendData, so renaming a member changes what is sent to the server.
        /// </summary>
        private enum CommandType
        {
            Login,
            SetSmartPoliceInfo,
            ResponseSmartAlarm,
            CloseSmartAlarm,
            RestartServer,
            SetOption,
            RequestSessionInfo
        }

        #endregion

        #region

        /// <summary>
        /// Replaced by ConnectToServer on each connect attempt and set to null by Disconnect;
        /// Connected, Send and ReceiveCallBack all test it for null first.
        /// </summary>
        private Socket _clientSocket;
        private BRANELORConnection _connection;
        private Thread _connectThread;

        private Teldalia.Common.Client.GISClientConfiguration _configuration;
        private Teldalia.Common.Client.GISClientSmartCenter _smartCenterLocalData;

        /// <summary>
        /// One buffer is reused for every BeginReceive and is also passed as the async state, so
        /// ReceiveCallBack reads this same array. A message longer than 2048 bytes arrives over
        /// more than one callback, and each piece is handed to Parse on its own.
        /// </summary>
        private byte[] _byteReceiveMsg = new byte[2048];
        /// <summary>
        /// Set only by Dispose; once true, the connect loop exits on its next pass and
        /// ReceiveCallBack returns without starting another receive.
        /// </summary>
        private bool _isExist;
        /// <summary>
        /// Becomes true only when a reply containing &lt;/SessionInfo&gt; is parsed, and Disconnect
        /// clears it. While it is false on a connected socket, the connect loop sends Login again
        /// on each pass.
        /// </summary>
        private bool isLogin;
        private int _port;
        private string _serverAddress = string.Empty;
        /// <summary>
        /// Sent as the client type in the login message. LoadData replaces it with the first
        /// HostType named GISMapClient or GISClient found in the connection data.
        /// </summary>
        private string _clientType = "GISMapClient";
        /// <summary>
        /// Limits connect-failure logging to one entry every two minutes; starting at MinValue lets
        /// the first failure be logged at once.
        /// </summary>
        private DateTime _lastLogDateTime = DateTime.MinValue;

        #region Constructors and Destructors

        public IMSPClient()
        {
            
        }

        #endregion
        #endregion

        #region

        /// <summary>
        /// True only when a socket exists and reports itself connected; ConnectThread uses this to
        /// choose between reconnecting and logging in.
        /// </summary>
        public bool Connected
        {
            get
            {
                if (_clientSocket == null)
                {
                    return false;
                }

                return _clientSocket.Connected;
            }
        }

        #endregion

        #region

        /// <summary>
        /// Each pass first checks _isExist and leaves the loop when it is set. With an address set,
        /// a disconnected socket triggers ConnectToServer, followed by ConnectEvent or
        /// DisconnectEvent; a connected socket that is not yet logged in gets another Login. Any
        /// exception closes the socket through Disconnect, so the next pass reconnects. The
        /// five-second sleep paces both the reconnect attempts and the login resends.
        /// </summary>
        private void ConnectThread()
        {
            while (true)
            {
                try
                {
                    if (_isExist)
                    {
                        break;
                    }

                    if (!String.IsNullOrEmpty(_serverAddress))
                    {
                        if (!Connected)
                        {
                            if (!String.IsNullOrEmpty(_serverAddress))
                            {
                                // ConnectToServer already sends Login on success, so the isLogin
                                // branch only acts on later passes, while no session reply has
                                // come back.
                                if (ConnectToServer(_serverAddress, _port))
                                {
                                    OnConnectEvent();
                                }
                                else
                                {
                                    OnDisconnectEvent();
                                }
                            }
                        }
                        else if (!isLogin)
                        {
                            Login();
                        }
                    }
                }
                catch (Exception)
                {
                    Disconnect();
                }
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Builds the login XML from the connection user's name, the configured mobile server
        /// password and _clientType. LoadData must have set _connection and _configuration before
        /// this runs.
        /// </summary>
        private void Login()
        {
            var xml = string.Empty;
            Utilities.SerializeXml(new IMSPLoginInfo(_connection.User.UserName, _configuration.MobileServerPassword, _clientType), out xml);

            SendData(xml, CommandType.Login);
        }

        /// <summary>
        /// Called from Parse after each successful login; it sends a single option that sets
        /// UseKeepAlive to false.
        /// </summary>
        private void SetOption()
        {
            var imspOptionInfos = new IMSPOptionInfos();
            var option = new IMSPOption();
            option.Name = "UseKeepAlive";
            option.Value = "false";
            imspOptionInfos.Options.Add(option);

            var xml = string.Empty;
            Utilities.SerializeXml(imspOptionInfos, out xml);

            SendData(xml, CommandType.SetOption);
        }

        /// <summary>
        /// Frames a message as an IMSP/1.0 header block with Command, ContentEncoding and
        /// ContentLength lines, then the XML after 'Content: ', ended by a blank line.
        /// ContentLength is the XML's character count rather than its byte count; for example, a
        /// 120-character XML gives 'ContentLength: 120'. The text is encoded with Encoding.Default,
        /// and Send drops it without error when no socket is connected.
        /// </summary>
        private void SendData(string xml, CommandType commandType)
        {
            string data = string.Empty;
            data = "IMSP/1.0\r\n";
            data += "Command: " + commandType.ToString() + "\r\n";
            data += "ContentEncoding: None\r\n";
            data += "ContentLength: " + xml.Length + "\r\n";
            data += "Content: " + xml + "\r\n\r\n";

            Send(Encoding.Default.GetBytes(data));
        }

        /// <summary>
        /// Completes one asynchronous receive and, after parsing, starts the next, so there is only
        /// ever one receive pending per socket. A zero-length read means the peer closed the
        /// connection, so it disconnects. Any exception from EndReceive, parsing or re-arming is
        /// logged and also disconnects. Once the socket is null or disposal has begun, it returns
        /// without starting another receive.
        /// </summary>
        private void ReceiveCallBack(IAsyncResult ar)
        {
            if (_clientSocket == null || _isExist)
            {
                return;
            }
            try
            {
                var byteSendMsg = (byte[])ar.AsyncState;
                var length = _clientSocket.EndReceive(ar);
                if (length > 0)
                {
                    try
                    {
                        ReceiveData(byteSendMsg, length);
                        _clientSocket.BeginReceive(_byteReceiveMsg, 0, _byteReceiveMsg.Length, SocketFlags.None,
                                                   ReceiveCallBack, _byteReceiveMsg);
                    }
                    catch (Exception ex1)
                    {
                        LogWriter.WriteLogEntry(ex1);

                        Disconnect();
                    }
                }
                else
                {
                    Disconnect();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);

                Disconnect();
            }
        }

        /// <summary>
        /// Decodes only the received byte count, using Encoding.Default, the same encoding SendData
        /// uses.
        /// </summary>
        private void ReceiveData(byte[] receiveData, int receiveSize)
        {
            Parse(Encoding.Default.GetString(receiveData, 0, receiveSize));
        }

        /// <summary>
        /// Chooses a single handler by searching the decoded text for known closing tags or
        /// markers, in the order written below. The first match wins, so a chunk that holds several
        /// messages is handled only by the earliest branch that matches. For plain XML replies, the
        /// payload starts at the first '&lt;?xml' and is ContentLength characters long. Any
        /// exception is logged and the chunk is dropped.
        /// </summary>
        private void Parse(string receiveData)
        {
            try
            {
                // A SessionInfo reply marks the login as done, reports 'Success' through
                // IMSPMessageEvent, and then sends the option message.
                if (receiveData.LastIndexOf("</SessionInfo>", StringComparison.Ordinal) > 0)
                {
                    isLogin = true;
                    OnIMSPMessageEvent("Success");

                    SetOption();
                }
                else if (receiveData.LastIndexOf("</SmartPoliceInfo>", StringComparison.Ordinal) > 0)
                {
                    IMSPSmartPoliceInfo imspSmartPoliceInfo = null;

                    // For example, a header of 'ContentLength: 350' makes the slice the 350
                    // characters starting at '<?xml'.
                    int i = ContentLength(receiveData);
                        
                    var xml = receiveData.Substring(receiveData.IndexOf("<?xml", StringComparison.Ordinal), i);

                    Utilities.DeserializeXml(xml, out imspSmartPoliceInfo);
                    if (imspSmartPoliceInfo != null)
                    {
                        SaveSmartPoliceLocalData(imspSmartPoliceInfo);
                    }
                }
                else if (receiveData.LastIndexOf("</RequestSmartAlarm>", StringComparison.Ordinal) > 0)
                {

                    IMSPRequestSmartAlarm imspRequestSmartAlarm = null;

                    int i = ContentLength(receiveData);

                    var xml = receiveData.Substring(receiveData.IndexOf("<?xml", StringComparison.Ordinal), i);
                    
                    Utilities.DeserializeXml(xml, out imspRequestSmartAlarm);
                    if (imspRequestSmartAlarm != null)
                    {
                        ReportAlarm(imspRequestSmartAlarm);
                    }
                } else if (receiveData.LastIndexOf("</CompletedSmartAlarm>", StringComparison.Ordinal) > 0)
                {
                    IMSPCompletedSmartAlarm imspCompletedSmartAlarm = null;

                    int i = ContentLength(receiveData);

                    var xml = receiveData.Substring(receiveData.IndexOf("<?xml", StringComparison.Ordinal), i);

                    Utilities.DeserializeXml(xml, out imspCompletedSmartAlarm);
                    if (imspCompletedSmartAlarm != null)
                    {
                        OnCompletedSmartAlarm(imspCompletedSmartAlarm);
                    }
                }
                else if (receiveData.LastIndexOf("405 AuthorizeFail", StringComparison.Ordinal) > 0)
                {
                    OnIMSPMessageEvent("LoginFail");
                }
                else if (receiveData.LastIndexOf("</ResponseSessionInfo>", StringComparison.Ordinal) > 0)
                {

                    IMSPResponseSessionInfo imspResponseSessionInfo = null;

                    int i = ContentLength(receiveData);

                    var xml = receiveData.Substring(receiveData.IndexOf("<?xml", StringComparison.Ordinal),
                                                    i);
                    Utilities.DeserializeXml(xml, out imspResponseSessionInfo);
                    if (imspResponseSessionInfo != null)
                    {
                        OnResponseSessionInfo(imspResponseSessionInfo);
                    }
                }
                else if (receiveData.LastIndexOf("ResponseSessionInfo", StringComparison.Ordinal) > 0)
                {
                    var xml = receiveData.Substring(receiveData.IndexOf("Content: ", StringComparison.Ordinal) + 9);
                    xml = Encoding.Unicode.GetString(Convert.FromBase64String(xml));

                    if (xml.LastIndexOf("</ResponseSessionInfo>", StringComparison.Ordinal) > 0)
                    {
                        IMSPResponseSessionInfo imspResponseSessionInfo = null;
                        Utilities.DeserializeXml(xml, out imspResponseSessionInfo);
                        if (imspResponseSessionInfo != null)
                        {
                            OnResponseSessionInfo(imspResponseSessionInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Reads the number on the 'ContentLength: ' header line. It slices the text from the label
        /// onward, takes the characters between the label and the first CRLF, and converts them;
        /// for example, 'ContentLength: 42\r\n' gives 42. Any failure is logged and returns 0,
        /// which gives callers a zero-length slice.
        /// </summary>
        private int ContentLength(string xml)
        {
            try
            {
                var contentLengthText = xml.Substring(xml.IndexOf("ContentLength: ", StringComparison.Ordinal));
                if (string.IsNullOrEmpty(contentLengthText))
                {
                    return 0;
                }
                var lineEnd = contentLengthText.IndexOf("\r\n");
                var lengthDigits = contentLengthText.Substring("ContentLength: ".Length, (lineEnd - "ContentLength: ".Length));
                return Convert.ToInt32(lengthDigits);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            return 0;
        }

        /// <summary>
        /// Records the latest reported position of the SmartPolice entity whose MobileRegisterKey
        /// matches, and ignores keys with no match. An existing entry found by
        /// FindSmartPoliceLocalData is removed before the new one is appended, so that entry is
        /// replaced rather than duplicated. The whole store is saved after each update, and the
        /// update runs inside a lock on the store object.
        /// </summary>
        private void SaveSmartPoliceLocalData(IMSPSmartPoliceInfo data)
        {
            if (data == null || _smartCenterLocalData == null)
            {
                return;
            }

            lock (_smartCenterLocalData)
            {
                SmartPolice smartPolice = FindSmartPolice(data.MobileRegisterKey);
                if (smartPolice == null)
                {
                    return;
                }

                SmartPoliceLocalData find = _smartCenterLocalData.FindSmartPoliceLocalData(smartPolice);
                if (find == null)
                {
                    if (_smartCenterLocalData.SmartPolices == null)
                    {
                        _smartCenterLocalData.SmartPolices = new System.Collections.Generic.List<SmartPoliceLocalData>();
                    }
                    _smartCenterLocalData.SmartPolices.Add(new SmartPoliceLocalData(smartPolice, data.Latitude, data.Longitude));
                }
                else
                {
                    _smartCenterLocalData.SmartPolices.Remove(find);
                    _smartCenterLocalData.SmartPolices.Add(new SmartPoliceLocalData(smartPolice, data.Latitude, data.Longitude));
                }

                _smartCenterLocalData.SaveOptionsBinarySerialize();
            }
        }

        /// <summary>
        /// Scans every SmartPolice entity in the connection data and returns the first whose
        /// MobileRegisterKey equals the key, or null if none does.
        /// </summary>
        private SmartPolice FindSmartPolice(string registerKey)
        {
            foreach (SmartPolice smartPolice in _connection.Data.GetEntityList<SmartPolice>())
            {
                if (smartPolice.MobileRegisterKey == registerKey)
                {
                    return smartPolice;
                }
            }
            return null;
        }

        /// <summary>
        /// Raises ShowRequestVideoEvent, with the request itself as the sender, only when the
        /// request's register key belongs to a known SmartPolice.
        /// </summary>
        private void ReportAlarm(IMSPRequestSmartAlarm data)
        {
            SmartPolice smartPolice = FindSmartPolice(data.MobileRegisterKey);
            if (smartPolice == null)
            {
                return;
            }
            OnShowRequestVideoEvent(data);
        }
        #endregion

        #region

        /// <summary>
        /// Must be called before any send, because Login and the senders use the connection and
        /// configuration it stores; it also sets the endpoint and starts the reconnect thread. If
        /// no HostType is named GISMapClient or GISClient, the previous client type stays.
        /// </summary>
        public void LoadData(BRANELORConnection connection, GISClientConfiguration configuration, GISClientSmartCenter smartCenterLocalData, string ipaddress, int port)
        {
            _connection = connection;

            _configuration = configuration;
            _smartCenterLocalData = smartCenterLocalData;

            _serverAddress = ipaddress;
            _port = port;

            foreach (var hostType in _connection.Data.GetEntityList<HostType>())
            {
                if (hostType.Name == "GISMapClient" || hostType.Name == "GISClient")
                {
                    _clientType = hostType.Name;
                    break;
                }
            }

            StartConnectThread();
        }


        /// <summary>
        /// The endpoint fields are overwritten before the early-return check, so the connect thread
        /// uses the new values on later passes. It returns false without trying when the address is
        /// empty or a socket is already connected. Otherwise it opens a new IPv4 TCP socket, starts
        /// receiving and sends Login. Connect errors are caught and logged at most once every two
        /// minutes. The result depends on whether the socket ended up connected, and a socket that
        /// did not connect is closed.
        /// </summary>
        public bool ConnectToServer(string ipaddress, int port)
        {
            _serverAddress = ipaddress;
            _port = port;

            if (String.IsNullOrEmpty(ipaddress) || _clientSocket != null && _clientSocket.Connected)
            {
                return false;
            }

            _clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                _clientSocket.Connect(ipaddress, port);
                _clientSocket.BeginReceive(_byteReceiveMsg, 0, _byteReceiveMsg.Length, SocketFlags.None, ReceiveCallBack,
                                           _byteReceiveMsg);
                Login();
            }
            catch (Exception ex)
            {
                if (_lastLogDateTime.AddMinutes(2) <= DateTime.Now)
                {
                    _lastLogDateTime = DateTime.Now;
                    LogWriter.WriteLogEntry(ex);
                }
            }

            if (!_clientSocket.Connected)
            {
                _clientSocket.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts the loop only once; later calls do nothing while the thread field is set. The
        /// thread is a background thread, so it does not keep the process alive.
        /// </summary>
        public void StartConnectThread()
        {
            if (_connectThread != null)
            {
                return;
            }

            _connectThread = new Thread(ConnectThread);
            _connectThread.IsBackground = true;
            _connectThread.Start();
        }

        /// <summary>
        /// Sends synchronously. It does nothing when there is no connected socket, and any send
        /// error disconnects.
        /// </summary>
        public void Send(byte[] bytePSendData)
        {
            if (_clientSocket == null || !_clientSocket.Connected)
            {
                return;
            }
            try
            {
                _clientSocket.Send(bytePSendData);
            }
            catch
            {
                Disconnect();
            }
        }

        /// <summary>
        /// Clears the login flag, closes and drops the socket, and always raises DisconnectEvent,
        /// even when no socket existed. The connect loop, ReceiveCallBack, Send and Dispose all
        /// call it, so it can run on any of those threads.
        /// </summary>
        public void Disconnect()
        {
            isLogin = false;
            try
            {
                if (_clientSocket != null)
                {
                    _clientSocket.Close();
                    _clientSocket = null;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }

            OnDisconnectEvent();
        }

        /// <summary>
        /// Replies to a mobile alarm with an event instance; the overload below builds the same
        /// reply from a device instead.
        /// </summary>
        public void SendMobileAlarmData(SmartPolice smartPolice, IMSPRequestSmartAlarm requestAlarm, EventInstance eventInstance, string description, bool allowDisplay)
        {
            string xml = string.Empty;
            Utilities.SerializeXml(new IMSPResponseSmartAlarm(_connection.Data, smartPolice, eventInstance, description, allowDisplay), out xml);
            SendData(xml, CommandType.ResponseSmartAlarm);
        }

        public void SendMobileAlarmData(SmartPolice smartPolice, Device device, string description, bool allowDisplay)
        {
            string xml = string.Empty;
            Utilities.SerializeXml(new IMSPResponseSmartAlarm(_connection.Data, smartPolice, device, description, allowDisplay), out xml);
            SendData(xml, CommandType.ResponseSmartAlarm);
        }

        /// <summary>
        /// Tells the server to close the alarm for the given mobile register key, with a comment.
        /// </summary>
        public void SendMobileCloseData(string mobileRegisterKey, string comment)
        {
            string xml = string.Empty;
            Utilities.SerializeXml(new IMSPCloseSmartAlarm(mobileRegisterKey, comment), out xml);
            SendData(xml, CommandType.CloseSmartAlarm);
        }

        public void SendRequestSessionInfo(string sessionID, string userName)
        {
            var xml = string.Empty;
            Utilities.SerializeXml(new IMSPRequestSessionInfo(sessionID, userName), out xml);
            SendData(xml, CommandType.RequestSessionInfo);
        }

        /// <summary>
        /// Sends the given user id, name and password in a RestartServer command.
        /// </summary>
        public void RestartMobileServer(int userID, string userName, string userPassword)
        {

            var imspRestartServer = new IMSPRestartServer();
            imspRestartServer.UserID = userID;
            imspRestartServer.UserName = userName;
            imspRestartServer.UserPassword = userPassword;

            var xml = string.Empty;
            Utilities.SerializeXml(imspRestartServer, out xml);
            SendData(xml, CommandType.RestartServer);
        }
        #endregion

        #region Events

        public event EventHandler ReceiveEvent;

        private void OnReceiveEvent(string bytePSendData)
        {
            try
            {
                if (ReceiveEvent != null)
                {
                    ReceiveEvent(this, EventArgs.Empty);
                }
            }
            catch
            {
                Disconnect();
            }
        }

        public event EventHandler ConnectEvent;

        private void OnConnectEvent()
        {
            if (ConnectEvent != null)
            {
                ConnectEvent(this, EventArgs.Empty);
            }
        }

        public event EventHandler DisconnectEvent;

        private void OnDisconnectEvent()
        {
            if (DisconnectEvent != null)
            {
                DisconnectEvent(this, EventArgs.Empty);
            }
        }

        public event EventHandler ChangedSelectedData;

        private void OnChangedSelectedData()
        {
            if (ChangedSelectedData != null)
            {
                ChangedSelectedData(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handlers receive the message text ('Success' or 'LoginFail') as the sender argument, not
        /// this client; the data events below pass their payload object as the sender in the same
        /// way.
        /// </summary>
        public event EventHandler IMSPMessageEvent;

        private void OnIMSPMessageEvent(string message)
        {
            if (IMSPMessageEvent != null)
            {
                IMSPMessageEvent(message, EventArgs.Empty);
            }
        }

        public event EventHandler ShowRequestVideoEvent;

        private void OnShowRequestVideoEvent(IMSPRequestSmartAlarm data)
        {
            if (ShowRequestVideoEvent != null)
            {
                ShowRequestVideoEvent(data, EventArgs.Empty);
            }
        }

        public event EventHandler CompletedSmartAlarmEvent;

        private void OnCompletedSmartAlarm(IMSPCompletedSmartAlarm data)
        {
            if (CompletedSmartAlarmEvent != null)
            {
                CompletedSmartAlarmEvent(data, EventArgs.Empty);
            }
        }

        public event EventHandler ResponseSessionInfo;

        private void OnResponseSessionInfo(IMSPResponseSessionInfo data)
        {
            if (ResponseSessionInfo != null)
            {
                ResponseSessionInfo(data, EventArgs.Empty);
            }
        }
        #endregion

        #region Implement IDisposable interface
        /// <summary>
        /// Aborts the connect thread, sets _isExist so a running receive callback stops, then
        /// disconnects, which still raises DisconnectEvent.
        /// </summary>
        public void Dispose()
        {
            if (_connectThread != null)
            {
                _connectThread.Abort();
                _connectThread = null;
            }
            _isExist = true;
            Disconnect();
        }
        #endregion
    }

}
