/*
 * Polls a mobile alarm web service on two thread-pool timers, one for emergency reports and one
 * for disaster reports. Each side first logs in with a JSON POST and keeps the returned Set-Cookie
 * header, then POSTs for its alarm list and URL-decodes and deserializes the reply. The first
 * successful fetch fills a sorted binding list and raises a refresh event. Later fetches merge by
 * id, copy status and type name, drop entries whose status is "99" or "98", and raise a "new"
 * event and command for additions. All list changes run through the SynchronizationContext
 * captured at construction. Polling runs only between StartService and StoptService or Dispose.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.HelperClass.JSon;
using Teldalia.Client.Shared.HelperClass.JSon.JSonWebAlarm;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using JSonWebLogin=Teldalia.Client.Shared.HelperClass.JSon.JSonWebLogin;

namespace Teldalia.Client.PresentationModel.GISModule
{
    public class PmodGISMobileAlarmList : IDisposable
    {
        private PmodGISModule _pmodGISModule;

        /// <summary>
        /// Captured in the constructor; if the object is built on a thread with no context this is
        /// null and list updates run directly on the timer thread.
        /// </summary>
        private SynchronizationContext _context;

        #region Emergency and Disaster query timer variables
        private Timer _emergencyTimer;
        private Timer _declareTimer;
        #endregion

        #region Emergency and Disaster List Data
        private SortedBindingList<List> _emergencyList;
        private SortedBindingList<List> _declareList;
        #endregion

        /// <summary>
        /// Handed to the timer in milliseconds, so 3000 means three seconds; it is also the first
        /// delay of the disaster timer.
        /// </summary>
        private int _emergencyInterval = 3000;
        /// <summary>
        /// Emergency interval seconds
        /// </summary>
        public int EmergencyInterval
        {
            get { return _emergencyInterval; }
            set { _emergencyInterval = value; }
        }

        /// <summary>
        /// Period of the disaster timer in milliseconds (20000 is twenty seconds); changes after
        /// StartService take effect only when the timers are recreated.
        /// </summary>
        private int _declareInterval = 20000;
        /// <summary>
        /// Declare Interval Seconds
        /// </summary>
        public int DeclareInterval
        {
            get { return _declareInterval; }
            set { _declareInterval = value; }
        }
        #region Emergency and Disaster client list

        /// <summary>
        /// Replaced with a new instance at each login, and that instance is reused for the list
        /// requests that follow.
        /// </summary>
        private WebClient _webClientEmergency = new WebClient();
        private WebClient _webClientDeclare = new WebClient();

        /// <summary>
        /// Hold the Set-Cookie header from the last login; they are sent as the Cookie header on
        /// every list request.
        /// </summary>
        private string _cookieEmergency = String.Empty;
        private string _cookieDeclare = String.Empty;

        /// <summary>
        /// Set true only by a login whose Status is "200" and set false by any failed login; a
        /// fetch is attempted only while the flag is true.
        /// </summary>
        private bool _isConnectedEmergency = false;
        private bool _isConnectedDeclare = false;

        // application에서 JSON DATA를 비동기로 요청하기 위해 추가 함.
        private bool _isJSonLoginEmergencyPending = false;
        /// <summary>
        /// Checked at each tick so that a slow login or fetch is not started again by an
        /// overlapping timer callback; each is cleared on both success and failure.
        /// </summary>
        private bool _isJSonLoginDeclarePending = false;
        private bool _isJSonEmergencyPending = false;
        private bool _isJSonDeclarePending = false;
        #endregion

        #region Emergency and Disaster data

        /// <summary>
        /// Null until the first login reply; while null or not "200", every tick tries to log in
        /// again before fetching.
        /// </summary>
        private JSonWebLogin.JSonWebLogin _jsonEmergencyLogin;
        private JSonWebLogin.JSonWebLogin _jsonDeclareLogin;

        private JSonWebAlarm _jSonEmergencyAlarm;
        private JSonWebAlarm _jSonDeclareAlarm;
        #endregion

        #region Event Handler
        public event EventHandler RefreshEmergencyEvent;

        public void OnRefreshEmergencyEvent()
        {
            if (RefreshEmergencyEvent != null)
                RefreshEmergencyEvent(this, EventArgs.Empty);
        }
        public event EventHandler RefreshDisasterEvent;

        public void OnRefreshDisasterEvent()
        {
            if (RefreshDisasterEvent != null)
                RefreshDisasterEvent(this, EventArgs.Empty);
        }
        public event EventHandler NewEmergencyEvent;

        /// <summary>
        /// The new items are passed as the event's sender, not this object, and the same list is
        /// also sent as the GISActiveEmergencyListModule command.
        /// </summary>
        private void OnNewEmergencyEvent(List<List> newEmergencyList)
        {
            if (NewEmergencyEvent != null)
                NewEmergencyEvent(newEmergencyList, EventArgs.Empty);

            CommandsModel.ExecuteCommand(this, CommandEnum.GISActiveEmergencyListModule, newEmergencyList);
        }
        public event EventHandler NewDisasterEvent;

        private void OnNewDisasterEvent(List<List> newDisasterList)
        {
            if (NewDisasterEvent != null)
                NewDisasterEvent(newDisasterList, EventArgs.Empty);

            // Disaster additions use the same command value as emergency additions.
            CommandsModel.ExecuteCommand(this, CommandEnum.GISActiveEmergencyListModule, newDisasterList);
        }
        #endregion

        /// <summary>
        /// Must be created on the thread that owns the bound lists, because that thread's
        /// SynchronizationContext is what RunOnContext later posts to.
        /// </summary>
        public PmodGISMobileAlarmList(PmodGISModule pmodGISModule)
        {
            _context = SynchronizationContext.Current;
            _pmodGISModule = pmodGISModule;
        }

        public ICommandsModel CommandsModel
        {
            get { return _pmodGISModule.CommandsModel; }
        }

        public BRANELORConnection Connection
        {
            get { return _pmodGISModule.Connection; }
        }

        public DataModel DataModel
        {
            // The "as" cast yields null when the connection data is not a DataModel.
            get { return _pmodGISModule.Connection.Data as DataModel; }
        }
        public PmodGISModule MainPresentationModel
        {
            get { return _pmodGISModule; }
        }

        public GISClientConfiguration Configuration
        {
            get { return _pmodGISModule.Configuration; }
        }

        /// <summary>
        /// 모바일 경보 푸쉬 업데이트 서비스 로그인 주소
        /// </summary>
        private string GetLoginURL
        {
            get
            {
                // Returns an empty string when configuration is missing or the service is off; new
                // Uri then throws, the login catch logs it, and the next tick tries again.
                if (Configuration == null || !Configuration.MobileNotifyService)
                    return string.Empty;

                return string.Format("{0}/accident/json_user.php", Configuration.MobileNotifyServiceURL);
            }
        }

        /// <summary>
        /// 모바일 경보 푸쉬 업데이트 서비스 Post로 전송하는 로그인 파라미터
        /// </summary>
        private string GetLoginParam
        {
            get
            {
                if (Configuration == null || !Configuration.MobileNotifyService)
                    return string.Empty;

                // Builds a JSON object with userid and userpw taken from configuration, for
                // example {"userid":"a","userpw":"b"}.
                return "{\"userid\":\"" + Configuration.MobileNotifyServiceID + "\",\"userpw\":\"" + Configuration.MobileNotifyServicePW + "\"}";
            }
        }

        /// <summary>
        /// Emergency JSon Data 서비스의 URL
        /// </summary>
        private string GetEmergencyListURL
        {
            get
            {
                if (Configuration == null || !Configuration.MobileNotifyService)
                    return string.Empty;

                // Only this single page is requested on each tick.
                return string.Format("{0}/accident/json_urgent.php?pageSize=1000", Configuration.MobileNotifyServiceURL);
            }
        }

        /// <summary>
        /// Declare JSon Data 서비스의 URL
        /// </summary>
        private string GetDisasterListURL
        {
            get
            {
                if (Configuration == null || !Configuration.MobileNotifyService)
                    return string.Empty;

                return string.Format("{0}/accident/json_accident.php?pageSize=1000", Configuration.MobileNotifyServiceURL);
            }
        }

        /// <summary>
        /// 모바일 경보 푸쉬 JSon 서비스와 연결 상태
        /// </summary>
        public bool IsConnected
        {
            // True only when both the emergency and the disaster logins have succeeded.
            get { return _isConnectedEmergency && _isConnectedDeclare; }
        }

        /// <summary>
        /// 모바일 긴급보고 List
        /// </summary>
        public SortedBindingList<List> EmergencyList
        {
            // Null until the first emergency fetch completes.
            get { return _emergencyList; }
        }
        public SortedBindingList<List> DisasterList
        {
            get { return _declareList; }
        }

        public void StartService()
        {
            // First tick after _emergencyInterval milliseconds, then once every
            // _emergencyInterval.
            _emergencyTimer = new Timer(OnEmergencyTimer, null, _emergencyInterval, _emergencyInterval);
            // The first disaster tick also waits _emergencyInterval; with the defaults it fires at
            // 3 s and then every 20 s.
            _declareTimer = new Timer(OnDisasterTimer, null, _emergencyInterval, _declareInterval);
        }

        public void StoptService()
        {
            // Disposes and clears both timers, so a second call does nothing; a callback already
            // running may still finish.
            if (_emergencyTimer != null)
            {
                _emergencyTimer.Dispose();
                _emergencyTimer = null;
            }

            if (_declareTimer != null)
            {
                _declareTimer.Dispose();
                _declareTimer = null;
            }
        }

        /// <summary>
        /// Logs the emergency side in and returns true only when the decoded reply has Status
        /// "200". A non-"200" reply or any exception leaves the side disconnected, and the
        /// exception is logged.
        /// </summary>
        private bool OnEmergencyLogin()
        {
            try
            {
                _isJSonLoginEmergencyPending = true;

                _webClientEmergency = new WebClient();
                _webClientEmergency.Headers[HttpRequestHeader.ContentType] = "application/json";
                string responseLogin = _webClientEmergency.UploadString(new Uri(GetLoginURL), "POST", GetLoginParam);

                if (_webClientEmergency.ResponseHeaders != null)
                    _cookieEmergency = _webClientEmergency.ResponseHeaders.Get("Set-Cookie");

                // The reply is URL-decoded before it is deserialized.
                _jsonEmergencyLogin = JSonCommonUtility.DeserializeObject<JSonWebLogin.JSonWebLogin>(JSonCommonUtility.ConvertToUrlDecode(responseLogin));

                // A non-"200" status falls through to the failure path below, and the stored reply
                // keeps the next tick trying to log in.
                if (_jsonEmergencyLogin.Status == "200")
                {
                    _isJSonLoginEmergencyPending = false;
                    _isConnectedEmergency = true;

                    return true;
                }
            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
            }
            _isJSonLoginEmergencyPending = false;
            _isConnectedEmergency = false;

            return false;
        }

        /// <summary>
        /// Same steps as OnEmergencyLogin for the disaster side, using its own client, cookie and
        /// flags.
        /// </summary>
        private bool OnDisasterLogin()
        {
            try
            {
                _isJSonLoginDeclarePending = true;

                _webClientDeclare = new WebClient();
                _webClientDeclare.Headers[HttpRequestHeader.ContentType] = "application/json";
                string responseLogin = _webClientDeclare.UploadString(new Uri(GetLoginURL), "POST", GetLoginParam);

                _cookieDeclare = _webClientDeclare.ResponseHeaders.Get("Set-Cookie");

                _jsonDeclareLogin = JSonCommonUtility.DeserializeObject<JSonWebLogin.JSonWebLogin>(JSonCommonUtility.ConvertToUrlDecode(responseLogin));

                if (_jsonDeclareLogin.Status == "200")
                {
                    _isJSonLoginDeclarePending = false;
                    _isConnectedDeclare = true;

                    return true;
                }
            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
            }

            _isJSonLoginDeclarePending = false;
            _isConnectedDeclare = false;

            return false;
        }

        /// <summary>
        /// Fetches the emergency list with the login client and merges it on the captured context;
        /// exceptions are logged and the list is left as it was.
        /// </summary>
        private void GetEmergencyAlarm(String cookie)
        {
            try
            {
                _isJSonEmergencyPending = true;

                if (!string.IsNullOrEmpty(cookie))
                    _webClientEmergency.Headers[HttpRequestHeader.Cookie] = cookie;
                // UploadString with no method argument sends a POST, here with an empty body.
                string responseEmergencyData = _webClientEmergency.UploadString(GetEmergencyListURL, string.Empty);
                // The reply is expected to start with '%'; otherwise the leading text up to the
                // first "7B" is turned into a single '%'.
                if(responseEmergencyData.Length>0 && responseEmergencyData.Substring(0, 1) != "%")
                {
                    // % 문자열로 치환 % 문자 이전까지는 전부 제거 한다.
                    // 앞에 문자열 중에 BOM 문자열이 있다.
                    int convert;
                    convert = responseEmergencyData.IndexOf("7B", StringComparison.Ordinal);
                    responseEmergencyData = responseEmergencyData.Replace((responseEmergencyData.Substring(0, convert)), "%");
                }

                _jSonEmergencyAlarm = JSonCommonUtility.DeserializeObject<JSonWebAlarm>(JSonCommonUtility.ConvertToUrlDecode(responseEmergencyData));

                // Send blocks this timer thread until the list work finishes on the owning thread.
                RunOnContext(delegate
                {
                    // 첫번째 data query
                    if (_emergencyList == null)
                    {
                        // First fetch: the list is created, filled, stripped of status "99" and
                        // "98" entries, and a refresh event is raised instead of a "new" event.
                        _emergencyList = new SortedBindingList<List>();
                        _emergencyList.AddRange(_jSonEmergencyAlarm.Data.List);
                        RemoveCompleteData(_emergencyList);
                        OnRefreshEmergencyEvent();
                    }
                    else
                    {
                        CheckEmergencyData();
                    }
                });

            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
            }
            // Cleared even after an exception, so the next tick can fetch again.
            _isJSonEmergencyPending = false;
        }

        /// <summary>
        /// Same steps as GetEmergencyAlarm for the disaster list, with its own client, cookie and
        /// pending flag.
        /// </summary>
        private void GetDisasterAlarm(String cookie)
        {
            try
            {
                _isJSonDeclarePending = true;

                if (!string.IsNullOrEmpty(cookie))
                    _webClientDeclare.Headers[HttpRequestHeader.Cookie] = cookie;
                string responseDisasterData = _webClientDeclare.UploadString(GetDisasterListURL, string.Empty); ;
                if (responseDisasterData.Length > 0 && responseDisasterData.Substring(0, 1) != "%")
                {
                    // % 문자열로 치환 % 문자 이전까지는 전부 제거 한다.
                    // 앞에 문자열 중에 BOM 문자열이 있다.
                    int convert;
                    convert = responseDisasterData.IndexOf("7B", StringComparison.Ordinal);
                    responseDisasterData = responseDisasterData.Replace((responseDisasterData.Substring(0, convert)), "%");
                }

                _jSonDeclareAlarm = JSonCommonUtility.DeserializeObject<JSonWebAlarm>(JSonCommonUtility.ConvertToUrlDecode(responseDisasterData));

                RunOnContext(delegate
                {
                    // 첫번째 data query
                    if (_declareList == null)
                    {
                        _declareList = new SortedBindingList<List>();
                        _declareList.AddRange(_jSonDeclareAlarm.Data.List);
                        RemoveCompleteData(_declareList);
                        OnRefreshDisasterEvent();
                    }
                    else
                    {
                        CheckDisasterData();
                    }
                });

            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
            }
            _isJSonDeclarePending = false;
        }


        /// <summary>
        /// Timer callbacks can overlap on pool threads, so each tick skips work while a login or
        /// fetch is still pending. It logs in when needed and fetches only after a successful
        /// login.
        /// </summary>
        private void OnEmergencyTimer(object sender)
        {
            if (_isJSonLoginEmergencyPending)
                return;

            if (_jsonEmergencyLogin == null || _jsonEmergencyLogin.Status != "200")
            {
                if (!OnEmergencyLogin())
                    return;
            }

            if (_isConnectedEmergency && !_isJSonEmergencyPending)
            {
                GetEmergencyAlarm(_cookieEmergency);
            }
        }

        private void OnDisasterTimer(object sender)
        {
            if (_isJSonLoginDeclarePending)
                return;

            if (_jsonDeclareLogin == null || _jsonDeclareLogin.Status != "200")
            {
                if (!OnDisasterLogin())
                    return;
            }

            if (_isConnectedDeclare && !_isJSonDeclarePending)
            {
                GetDisasterAlarm(_cookieDeclare);
            }
        }

        /// <summary>
        /// Merges the latest emergency fetch into the bound list by Uid, keeping items that are no
        /// longer returned. An empty fetch changes nothing. Example: the list holds Uid 5 with
        /// status "10", and the fetch has Uid 5 with "99" and Uid 7 with "10". Item 5 is updated
        /// and marked, item 7 is added, then 5 is removed and the new event carries [7].
        /// </summary>
        private void CheckEmergencyData()
        {
            List<List> addList = new List<List>();
            List<List> removeList = new List<List>();
            // load 데이터의 개수 분 체크
            for (int i = 0; i < _jSonEmergencyAlarm.Data.List.Length; i++)
            {
                // 현재 로딩된 리스트 중 체크
                bool result = false;
                foreach (List temp in _emergencyList)
                {
                    // 리스트 중 같은 번호가 존재 하나 확인
                    if (temp.Uid == _jSonEmergencyAlarm.Data.List[i].Uid)
                    {
                        temp.Status = _jSonEmergencyAlarm.Data.List[i].Status;
                        temp.Atype_nm = _jSonEmergencyAlarm.Data.List[i].Atype_nm;
                        result = true;
                    }

                    // Every pass of the outer loop checks every list item, so an item with status
                    // "99" or "98" can be queued for removal more than once.
                    if(temp.Status == "99")
                    {
                        removeList.Add(temp);
                    }
                    else if(temp.Status == "98")
                    {
                        removeList.Add(temp);
                    }
                }

                // 현재 로딩된 리스트에 해당 번호가 존재하지 않을 경우 사고 코드가 99, 98이 아니면 리스트에 추가
                if (result == false && _jSonEmergencyAlarm.Data.List[i].Status != "99" && _jSonEmergencyAlarm.Data.List[i].Status != "98")
                {
                    // Added right away, so later passes of the outer loop also scan it.
                    _emergencyList.Add(_jSonEmergencyAlarm.Data.List[i]);
                    addList.Add(_jSonEmergencyAlarm.Data.List[i]);
                }
            }
            // 갱신 후 99, 98상태 데이터 삭제
            RemoveCompleteData(_emergencyList, removeList);

            if (addList.Count > 0)
            {
                // 데이터를 갱신 후 추가 되는 요소가 있으면,
                OnNewEmergencyEvent(addList);
            }
        }

        /// <summary>
        /// Same merge as CheckEmergencyData, but items are matched on Aid rather than Uid.
        /// </summary>
        private void CheckDisasterData()
        {
            List<List> addList = new List<List>();
            List<List> removeList = new List<List>();
            // load 데이터의 개수 분 체크
            for (int i = 0; i < _jSonDeclareAlarm.Data.List.Length; i++)
            {
                // 현재 로딩된 리스트 중 체크
                bool result = false;
                foreach (List temp in _declareList)
                {
                    // 리스트 중 같은 번호가 존재 하나 확인
                    if (temp.Aid == _jSonDeclareAlarm.Data.List[i].Aid)
                    {
                        temp.Status = _jSonDeclareAlarm.Data.List[i].Status;
                        temp.Atype_nm = _jSonDeclareAlarm.Data.List[i].Atype_nm;
                        result = true;
                    }

                    if(temp.Status == "99")
                    {
                        removeList.Add(temp);
                    }
                    if(temp.Status == "98")
                    {
                        removeList.Add(temp);
                    }
                }

                // 현재 로딩된 리스트에 해당 번호가 존재하지 않을 경우 사고 코드가 99, 98이 아니면 리스트에 추가
                if (result == false && _jSonDeclareAlarm.Data.List[i].Status != "99" && _jSonDeclareAlarm.Data.List[i].Status != "98")
                {
                    _declareList.Add(_jSonDeclareAlarm.Data.List[i]);
                    addList.Add(_jSonDeclareAlarm.Data.List[i]);
                }                
            }
            // 갱신 후 99, 98상태 데이터 삭제
            RemoveCompleteData(_declareList, removeList);

            if (addList.Count > 0)
            {
                // 데이터를 갱신 후 추가 되는 요소가 있으면,
                OnNewDisasterEvent(addList);
            }
        }

        /// <summary>
        /// Removes each queued item from the bound list.
        /// </summary>
        private void RemoveCompleteData(SortedBindingList<List> originalData, List<List> removeList)
        {
            foreach (List temp in removeList)
            {                
                originalData.Remove(temp);
            }
        }


        /// <summary>
        /// Matching items are collected first and removed in a second loop, since removing inside
        /// the foreach would change the collection being enumerated.
        /// </summary>
        private void RemoveCompleteData(SortedBindingList<List> originalData)
        {
            // completed and canceled E 리스트 처리
            List<List> removeList = new List<List>();
            foreach (List temp in originalData)
            {
                if (temp.Status == "99")
                {
                    removeList.Add(temp);
                }
                else if (temp.Status == "98")
                {
                    removeList.Add(temp);
                }
            }
            foreach (List temp in removeList)
            {
                originalData.Remove(temp);
            }
        }

        /// <summary>
        /// Runs the callback synchronously on the captured context, or inline on the calling thread
        /// when no context was captured.
        /// </summary>
        private void RunOnContext(SendOrPostCallback callback)
        {
            if (_context != null)
                _context.Send(callback, null);
            else
                callback(null);
        }

        #region Dispose

        /// <summary>
        /// Only stops the timers.
        /// </summary>
        public void Dispose()
        {
            StoptService();
        }
        #endregion
    }
}
