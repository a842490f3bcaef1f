/*
 * Polls watchdog health for the storage servers, turns it into connection failures per server and
 * connection or recording failures per camera, and posts each change to a configured report URL as
 * a form. Start queues UpdateHealthDataProc on a one-thread pool, and each run queues the next
 * one. Each run marks servers online or offline, caches storage-server statistics in
 * dicHealthDatas, drops cached entries for servers that no longer exist, and then lets
 * UpdateFailures compare the statistics with dicDeviceFailures. Each of the three dictionaries is
 * locked on itself. Changes to this server's health settings restart the cycle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net;
using System.IO;

using Teldalia.Common.Entities;
using Teldalia.Common.Watchdog;
using Teldalia.Common.Data;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Generic;
using Teldalia.InteropServer.Services;
using Teldalia.InteropServer.Data;

namespace Teldalia.InteropServer.HealthCheck
{
    // health check manager으로부터 관리되어져야할 server 들의 health 정보를 watchdog로부터 얻어서 보관하고
    // 보관된 health 정보로부터 failure 정보를 추출 해낸다.
    //
    // 현재는 Recording server 에 대한 health 만 관리하고, 추후 다른 종류의 watchable service 들에 대한 health 관리도
    // 지원할 수 있도록 확장하여야 한다.
    public class ServerHealthCheckManager : IDisposable
    {
        #region [ Fields ]

        private RemoteServiceAdapter    remoteAdapter;
        private RemoteWatchdogAdapter   watchdogAdapter;

        /// <summary>
        /// Set only by Start and cleared by Stop. The polling loop checks the pool's own IsStarted
        /// instead, so a pass that is running stops at the next server once Stop is called.
        /// </summary>
        private bool                    isStarted = false;
        private DateTime                lastHealthDataUpdated;

        // health data를 보관하는 dictionary
        // Server ID를 key로 하고 Server가 보유하고 있는 health 데이터 목록을 값으로 한다.
        // 각 health 데이터는 category명을 key로 가진다.
        private Dictionary<int, Dictionary<string, IHealthData>> dicHealthDatas = new Dictionary<int, Dictionary<string, IHealthData>>();

        // 장비 failure 정보
        // key : failure type( DeviceFailureType )
        // value : 해당 failure가 있는 장비의 ID를 key로 하고 장비를 값으로 가지는 dictionary
        private Dictionary<DeviceFailureType, Dictionary<int, Device>> dicDeviceFailures = new Dictionary<DeviceFailureType, Dictionary<int, Device>>();

        // server failure 정보
        // key : failure type( ServerFailureType )
        // value : 해당 failure가 있는 server의 ID를 key로 하고 server를 값으로 가지는 dictionary
        private Dictionary<ServerFailureType, Dictionary<int, Server>> dicServerFailures = new Dictionary<ServerFailureType, Dictionary<int, Server>>();



        // health data를 갱신하는 worker
        private SimpleThreadPool        checkWorkers = new SimpleThreadPool("ServerHealthCheckWorkers", 1);

        // failure 보고용
        private int                     refreshInterval = 60;
        /// <summary>
        /// This field and refreshInterval are reread from the server settings at the start of every
        /// cycle. A null or empty URL makes both SendFailureInfo overloads return without posting.
        /// </summary>
        private string                  reportUrl = string.Empty;

        #endregion


        // constructor
        public ServerHealthCheckManager(RemoteServiceAdapter remote, RemoteWatchdogAdapter watchdog)
        {
            // DataStore reads through this adapter. When the adapter switches stores, the handler
            // subscribes to the new store's ServerSetting changes.
            remoteAdapter = remote;
            remoteAdapter.DataStoreChanged += new EventHandler(remoteAdapter_DataStoreChanged);

            // ServerSetting데이터가 변경되면 해당 설정값에 대한 worker event를 발생시키도록 처리한다.
            DataStore.GetDataChangeByEntity<ServerSetting>().DataChanged += new EntityListChangeHandler(DataStore_DataChanged);

            watchdogAdapter = watchdog;
        }


        #region [ Properties ]

        // property start

        public bool IsStarted
        {
            get { return isStarted; }
        }

        protected ServerDataStore DataStore
        {
            // Not cached, so every access returns the store the adapter holds right now.
            get { return remoteAdapter.DataStore; }
        }

        // property end

        #endregion


        #region [ Core ]

        // watchdog로부터 health data 정보를 얻어온다.
        // hash에 저장하기 위한 key를 얼마로 설정할지는 caller에서 결정한다.
        private IHealthData GetHealthDataProc(IWatchdogMonitor watchdog, Server server)
        {
            // Uses the empty category. That is the key under which UpdateFailures looks for
            // storage statistics.
            return GetHealthDataProc(watchdog, string.Empty, server);
        }

        /// <summary>
        /// The enum's name becomes the category string.
        /// </summary>
        private IHealthData GetHealthDataProc(IWatchdogMonitor watchdog, Enum category, Server server)
        {
            return GetHealthDataProc(watchdog, category.ToString(), server);
        }

        /// <summary>
        /// Returns the watchdog's data for the server's IP under the matching service type. Returns
        /// null when there is no watchdog, when the server is neither a storage nor a media control
        /// server, or when the call throws.
        /// </summary>
        private IHealthData GetHealthDataProc(IWatchdogMonitor watchdog, string category, Server server)
        {
            if (watchdog == null) return null;

            // 현재 id는 RecordingServer의 경우만 수집중이다.
            if (server.ServerType != ServerType.StorageServer && server.ServerType != ServerType.MediaControlServer)
                return null;

            // The type check above means the switch sees only these two server types.
            try
            {
                switch (server.ServerType)
                {
                    case ServerType.StorageServer:
                        // Storage servers and the Media Control Server are queried under their own
                        // service types, both keyed by the server IP.
                        return watchdog.GetHealthData(WatchableServiceType.StorageServer, category, server.IP);

                    case ServerType.MediaControlServer:
                        return watchdog.GetHealthData(WatchableServiceType.MediaControlServer, category, server.IP);
                }
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, so the caller sees null, the same as "no
                // data", and the polling cycle goes on.
                LogWriter.ErrorWrite("Error raised while communicate with watchdog. the error is {0}", e);
            }

            return null;
        }

        protected void AddHealthData(Server server, IHealthData newData)
        {
            AddHealthData(server, string.Empty, newData);
        }

        protected void AddHealthData(Server server, Enum category, IHealthData newData)
        {
            AddHealthData(server, category.ToString(), newData);
        }

        /// <summary>
        /// Creates the server's inner dictionary on first use. A later call with the same server
        /// and category replaces the stored data, so each slot holds only the latest sample.
        /// </summary>
        protected void AddHealthData(Server server, string category, IHealthData newData)
        {
            lock (dicHealthDatas)
            {
                if (dicHealthDatas.ContainsKey(server.ID) == false)
                {
                    dicHealthDatas[server.ID] = new Dictionary<string, IHealthData>();
                }

                dicHealthDatas[server.ID][category] = newData;
            }
        }

        /// <summary>
        /// Copies the keys under the lock, so callers can iterate the copy while the worker changes
        /// the cache.
        /// </summary>
        protected List<int> GetHealthServers()
        {
            List<int> servers = new List<int>();

            lock (dicHealthDatas)
            {
                foreach (int serverID in dicHealthDatas.Keys)
                {
                    servers.Add(serverID);
                }
            }

            return servers;
        }

        /// <summary>
        /// One server can fail in several failure types, so an ID is added only once. For example,
        /// Connection holding {3, 5} gives the list [3, 5].
        /// </summary>
        protected List<int> GetFailureServers()
        {
            List<int> servers = new List<int>();

            lock (dicServerFailures)
            {
                foreach (ServerFailureType failureType in dicServerFailures.Keys)
                {
                    foreach (int serverID in dicServerFailures[failureType].Keys)
                    {
                        if (servers.Contains(serverID) == false)
                        {
                            servers.Add(serverID);
                        }
                    }
                }

                return servers;
            }
        }

        /// <summary>
        /// Runs one polling cycle on the pool thread. The outer finally always queues the next
        /// cycle, even after an early return or an exception. The cycle therefore keeps repeating
        /// until the pool is stopped and its items are cleared.
        /// </summary>
        private void UpdateHealthDataProc(object objState)
        {
            // 아래 루틴에서 exception을 발생시켜도 thread 에서 계속 health 정보를 가져올 수 있도록 try/finally를 쌓는다.
            try
            {
                try
                {
                    // An early return here still reaches the finally, so the next attempt is
                    // queued after refreshInterval seconds.
                    IWatchdogMonitor watchdog = watchdogAdapter.WatchdogMonitor;
                    if (watchdog == null) return;

                    Server server = DataStore.FindEntityByID<Server>(remoteAdapter.ServerID);
                    if (server == null) return;

                    // failure 보고용 정보를 읽어온다.
                    using (ServerSettingsManager settings = new ServerSettingsManager(DataStore, server))
                    {
                        // Reading these settings every cycle lets interval and URL changes take
                        // effect without a restart. The new interval already applies to the
                        // requeue in the finally block of this cycle.
                        refreshInterval = settings.InteropServer_FailureRefreshInterval;
                        reportUrl = settings.InteropServer_FailureReportUrl;
                    }

                    // Becomes true only when at least one storage server returned data. It decides
                    // whether UpdateFailures runs.
                    bool health = false;


                    // A disconnected server is marked failed only after its connection state has
                    // been stale for more than one minute. For example, a server that went offline
                    // 30 s ago leaves the failure table unchanged this cycle.
                    foreach (Server s in DataStore.GetEntityList<Server>())
                    {
                        // 갱신을 계속 하지 못하도록 worker가 종료되었으면 종료한다.
                        if (checkWorkers.IsStarted == false)
                            break;

                        // 해당 server와의 연결 상태가 오프라인이면 failure 정보에 추가한다.
                        if (s.IsConnected == false)
                        {
                            // connection timeout 확인
                            if (DateTime.UtcNow - s.LastUpdatedIsConnectedTime > TimeSpan.FromMinutes(1))
                                UpdateServerFailure(ServerFailureType.Connection, s, false);
                        }
                        else
                        {
                            // Reporting recovery for a server that has no Connection entry does
                            // nothing and sends nothing, so calling this every cycle is cheap.
                            UpdateServerFailure(ServerFailureType.Connection, s, true);

                            if (s.ServerType == ServerType.StorageServer)
                            {
                                IHealthData healthData = null;

                                // Only online storage servers are polled, under the empty
                                // category. Media control servers pass the check in
                                // GetHealthDataProc but are never requested here.
                                healthData = GetHealthDataProc(watchdog, s);

                                if (healthData != null)
                                {
                                    AddHealthData(s, healthData);
                                    health = true;
                                }
                            }
                        }
                    }

                    // remove invalid cached data
                    List<int> invalidList = new List<int>();

                    // Any cached health for a server ID that the store no longer lists is dropped,
                    // so UpdateFailures stops reading it.
                    lock (dicHealthDatas)
                    {
                        // health 정보에 해당 서버 정보가 없으면 삭제대상에 추가
                        foreach (int serverID in dicHealthDatas.Keys)
                        {
                            if (DataStore.GetEntityList<Server>().FindByID(serverID) == null)
                                invalidList.Add(serverID);
                        }

                        // 삭제대상에 잡힌 것들은 health 정보에서 삭제.
                        foreach (int serverID in invalidList)
                        {
                            dicHealthDatas.Remove(serverID);

                            LogWriter.DebugWrite("Remove health information for server({0}).", serverID);
                        }
                    }

                    lock (dicServerFailures)
                    {
                        // The list is reused for the failure table. IDs are collected first and
                        // removed afterwards, because removing keys while enumerating the
                        // dictionary would throw.
                        invalidList.Clear();

                        // failure 정보에 해당 서버 정보가 없으면 삭제대상에 추가
                        foreach (ServerFailureType failureType in dicServerFailures.Keys)
                        {
                            foreach (int serverID in dicServerFailures[failureType].Keys)
                            {
                                if (DataStore.GetEntityList<Server>().FindByID(serverID) == null)
                                {
                                    if(invalidList.Contains(serverID) == false)
                                        invalidList.Add(serverID);
                                }
                            }
                        }

                        // A deleted server's entries are removed from every failure type. This
                        // only logs and posts no recovery report.
                        foreach(int serverID in invalidList)
                        {
                            foreach (ServerFailureType failureType in dicServerFailures.Keys)
                            {
                                if(dicServerFailures[failureType].ContainsKey(serverID))
                                {
                                    LogWriter.DebugWrite("Remove {0} failure information for '{1}' server.", failureType, dicServerFailures[failureType][serverID].ServerName);
                                    dicServerFailures[failureType].Remove(serverID);
                                }
                            }
                        }
                    }

                    // health 정보 갱신.
                    if (health)
                    {
                        // Local time, set only when this cycle fetched data. Failures are
                        // rechecked on every such update, not only for devices whose data changed.
                        lastHealthDataUpdated = DateTime.Now;
                        UpdateFailures();
                    }

                    // failure 정보 갱신

                    // health 정보를 기준으로 하여 failure 를 갱신시키면 health를 얻어보지 못하여 갱신되지 못하는 장비의
                    // failure 정보 변경시에 문제가 발생하므로 health 가 갱신될때마다 failure를 검사하는 것으로 변경
                }

                catch (Exception ex)
                {
                    LogWriter.ErrorWrite("Error raised while update health data. the error is {0}", ex);
                }
            }

            finally
            {
                // The delay is in milliseconds. For example, refreshInterval 60 gives 60000, so
                // the next cycle starts one minute after this one ends.
                checkWorkers.QueueUserWorkItem(new WaitCallback(this.UpdateHealthDataProc),
                                    objState,
                                    "UpdateHealthData",
                                    refreshInterval * 1000);
            }
        }

        /// <summary>
        /// Lists each device ID that has at least one failure type recorded, with no duplicates.
        /// </summary>
        protected List<int> GetFailureDevices()
        {
            List<int> devices = new List<int>();

            lock (dicDeviceFailures)
            {
                foreach (DeviceFailureType category in dicDeviceFailures.Keys)
                {
                    foreach (int deviceID in dicDeviceFailures[category].Keys)
                    {
                        if (devices.Contains(deviceID) == false)
                        {
                            devices.Add(deviceID);
                        }
                    }
                }
            }

            return devices;
        }

        /// <summary>
        /// The reports list starts with every device that currently has a failure. A device is
        /// taken off the list when any storage server's statistics mention it. Devices left on the
        /// list at the end had no statistics this time, and their failure entries are dropped
        /// without a report. The nested UpdateDeviceFailure calls lock dicDeviceFailures again on
        /// the same thread, which Monitor allows.
        /// </summary>
        protected void UpdateFailures()
        {
            lock (dicDeviceFailures)
            {
                // find reported failure list 
                List<int> reports = GetFailureDevices();

                // 관리되고 있는 health data를 탐색
                foreach (int serverID in dicHealthDatas.Keys)
                {
                    // 해당 server에 대한 리소스 정보가 존재하는지
                    Server server = DataStore.FindEntityByID<Server>(serverID);
                    // A cached server ID with no entity in the store is skipped.
                    if (server == null) continue;
                    ServerType type = server.ServerType;

                    if (type == ServerType.StorageServer &&
                        dicHealthDatas[serverID].ContainsKey(string.Empty))
                    {
                        // Only the empty-category entry is read, which is where
                        // UpdateHealthDataProc stores storage statistics.
                        RecordingStatistics statistics = dicHealthDatas[serverID][string.Empty] as RecordingStatistics;

                        foreach (RecordingDeviceStatistics device in statistics.Devices)
                        {
                            Device targetDevice = DataStore.FindEntityByID<Device>(device.DeviceID);


                            // A device counts only if it exists, is a camera and is assigned to
                            // this storage server. A device that fails these checks stays in
                            // reports unless another server's statistics include it.
                            if (targetDevice == null) continue;
                            if (targetDevice.IsCamera == false) continue;
                            if (targetDevice.StorageServerID != server.StorageServer.ID) continue;

                            // remove report list
                            if (reports.Contains(targetDevice.ID))
                                reports.Remove(targetDevice.ID);
                                
                            // 장비에서 발생한 rule에 대해서 up/down 을 판단하여 failure 정보를 update시킨다.
                            if (device.IsRecordSignalLossWarning)
                            {
                                // 녹화 중 signal loss 이면
                                // connection error 를 발생시킨다.
                                UpdateDeviceFailure(DeviceFailureType.Connection, targetDevice);
                            }
                            else if (server.StorageServer.RecordingStorages.Count > 0 && (device.IsWriteFailWarning || device.IsWritingPerformanceWarning))
                            {
                                // - write fail    : 즉 녹화중 저장이 안되면
                                // - write perform : 녹화중 저장에 실패하였으면
                                // recording error 를 발생시킨다.
                                UpdateDeviceFailure(DeviceFailureType.Recording, targetDevice);
                            }

                            // 나머지는 정상으로 판단한다.
                            else
                            {
                                // connection/recording failure 가 있으면 failure 정보제거
                                UpdateDeviceFailure(DeviceFailureType.Connection, targetDevice, true);
                                // Signal loss takes priority. A device with both signal loss and a
                                // write warning gets a Connection failure, and any Recording entry
                                // it already has stays as it is. Write warnings count only when
                                // the server has at least one recording storage. Otherwise both
                                // failure types are cleared.
                                UpdateDeviceFailure(DeviceFailureType.Recording, targetDevice, true);
                            }
                        }
                    }
                }

                // remove destroied device from report list
                foreach (int deviceID in reports)
                {
                    // Removes each failure type for devices that no statistics covered this cycle.
                    // This only logs and does not post a recovery report.
                    foreach (DeviceFailureType failureType in dicDeviceFailures.Keys)
                    {
                        if (dicDeviceFailures[failureType].ContainsKey(deviceID))
                        {
                            LogWriter.DebugWrite("Remove {0} failure information for '{1}' device.", failureType, dicDeviceFailures[failureType][deviceID].DeviceName);
                            dicDeviceFailures[failureType].Remove(deviceID);
                        }
                    }
                }
            }
        }

        protected void UpdateDeviceFailure(DeviceFailureType type, Device entity)
        {
            UpdateDeviceFailure(type, entity, false);
        }

        /// <summary>
        /// Posts a report only when the state actually changes. The early returns cover recovering
        /// a device with no entry and failing a device that is already recorded, so repeated calls
        /// with the same state send nothing.
        /// </summary>
        protected void UpdateDeviceFailure(DeviceFailureType type, Device entity, bool isRecovered)
        {
            lock (dicDeviceFailures)
            {
                if (isRecovered)
                {
                    if (dicDeviceFailures.ContainsKey(type) == false)
                        return;

                    if (dicDeviceFailures[type].ContainsKey(entity.ID) == false)
                        return;

                    dicDeviceFailures[type].Remove(entity.ID);
                    LogWriter.DebugWrite("'{0}' device recovered from {1}.", entity.DeviceName, type);
                }
                else
                {
                    // The per-type dictionary is created the first time a device fails in that
                    // type.
                    if (dicDeviceFailures.ContainsKey(type))
                    {
                        if (dicDeviceFailures[type].ContainsKey(entity.ID))
                            return;
                    }
                    else
                    {
                        dicDeviceFailures[type] = new Dictionary<int, Device>();
                    }

                    dicDeviceFailures[type][entity.ID] = entity;
                    LogWriter.DebugWrite("'{0}' device '{1}' failure detected.", entity.DeviceName, type);
                }
            }

            // Called outside this method's lock. With isRecovered false the form posts
            // IsError=True, and with isRecovered true it posts IsError=False.
            SendFailureInfo(type, entity, isRecovered);
        }

        /// <summary>
        /// Works like UpdateDeviceFailure, for servers. It is the only place that adds or recovers
        /// server failures, and only UpdateHealthDataProc calls it.
        /// </summary>
        protected void UpdateServerFailure(ServerFailureType type, Server entity, bool isRecovered)
        {
            lock (dicServerFailures)
            {
                if (isRecovered)
                {
                    if (dicServerFailures.ContainsKey(type) == false)
                        return;

                    if (dicServerFailures[type].ContainsKey(entity.ID) == false)
                        return;

                    dicServerFailures[type].Remove(entity.ID);
                    LogWriter.DebugWrite("'{0}' server recovered from {1}.", entity.ServerName, type);
                }
                else
                {
                    if (dicServerFailures.ContainsKey(type))
                    {
                        if (dicServerFailures[type].ContainsKey(entity.ID))
                            return;
                    }
                    else
                    {
                        dicServerFailures[type] = new Dictionary<int, Server>();
                    }

                    dicServerFailures[type][entity.ID] = entity;
                    LogWriter.DebugWrite("'{0}' server '{1}' failure detected.", entity.ServerName, type);
                }
            }

            SendFailureInfo(type, entity, isRecovered);
        }

        /// <summary>
        /// Sends on to the typed overload that matches the entity's EntityType. Any other entity
        /// type sends nothing.
        /// </summary>
        protected void SendFailureInfo(DeviceFailureType type, TeldaliaBase entity, bool isRecovered)
        {
            switch (entity.EntityType)
            {
                case EntityType.Device:
                    SendFailureInfo(type, entity as Device, isRecovered);
                    break;

                case EntityType.Server:
                    SendFailureInfo(type, entity as Server, isRecovered);
                    break;
            }
        }

        /// <summary>
        /// Builds a form body such as
        /// IsError=True&amp;ErrorType=Camera&amp;DeviceID=12&amp;...&amp;ErrorCode=Connection&amp;ErrorDesc=.
        /// ErrorCode is the enum name and ErrorDesc is always empty.
        /// </summary>
        protected void SendFailureInfo(DeviceFailureType type, Device device, bool isRecovered)
        {
            if (string.IsNullOrEmpty(reportUrl))
                return;

            // The text values are URL encoded, so names containing '&' or '=' stay in one form
            // field.
            string eventMessage = string.Format("IsError={0}", !isRecovered);
            eventMessage += string.Format("&ErrorType=Camera");
            eventMessage += string.Format("&DeviceID={0}", device.ID);
            // Each free-text value goes through Convert.ToString, which turns null into an empty
            // string, and is then URL-encoded.
            eventMessage += string.Format("&DeviceCode={0}", WebUtility.UrlEncode(Convert.ToString(device.DeviceCode)));
            eventMessage += string.Format("&DeviceNo={0}", WebUtility.UrlEncode(Convert.ToString(device.Camera.CameraCode)));
            eventMessage += string.Format("&DeviceName={0}", WebUtility.UrlEncode(Convert.ToString(device.DeviceName)));
            eventMessage += string.Format("&DeviceIP={0}", WebUtility.UrlEncode(Convert.ToString(device.Address)));
            eventMessage += string.Format("&Manufacturer={0}", WebUtility.UrlEncode(Convert.ToString(device.Manufacturer.Name)));
            eventMessage += string.Format("&ErrorCode={0}", type);
            eventMessage += string.Format("&ErrorDesc={0}", "");

            // A failed post is only logged. The failure table has already been changed and is not
            // rolled back.
            try
            {
                SendHttpPost(reportUrl, eventMessage);
            }
            catch(Exception e)
            {
                LogWriter.ErrorWrite("Error raised when report failure to CMS. the error is {0}", e);
            }
        }

        protected void SendFailureInfo(ServerFailureType type, Server server, bool isRecovered)
        {
            if (string.IsNullOrEmpty(reportUrl))
                return;

            // Uses the same field names as the camera message. ErrorType is the server type's
            // name, DeviceID holds the server ID, and DeviceCode and DeviceNo are sent empty.
            string eventMessage = string.Format("IsError={0}", !isRecovered);
            eventMessage += string.Format("&ErrorType={0}", server.ServerType);
            eventMessage += string.Format("&DeviceID={0}", server.ID);
            eventMessage += string.Format("&DeviceCode=");
            eventMessage += string.Format("&DeviceNo=");
            eventMessage += string.Format("&DeviceName={0}", WebUtility.UrlEncode(Convert.ToString(server.ServerName)));
            eventMessage += string.Format("&DeviceIP={0}", WebUtility.UrlEncode(Convert.ToString(server.IP)));
            eventMessage += string.Format("&ErrorCode={0}", type);
            eventMessage += string.Format("&ErrorDesc={0}", "");

            try
            {
                SendHttpPost(reportUrl, eventMessage);
            }
            catch (Exception e)
            {
                LogWriter.ErrorWrite("Error raised when report failure to CMS. the error is {0}", e);
            }
        }

        /// <summary>
        /// Posts the form body as UTF-8 bytes and returns the response body with whitespace
        /// trimmed. Network and HTTP errors are thrown to the caller.
        /// </summary>
        protected string SendHttpPost(string uri, string parameters)
        {
            WebRequest webRequest = WebRequest.Create(uri);
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Method = "POST";
            byte[] bytes = Encoding.UTF8.GetBytes(parameters);
            // The length is the encoded byte count, not the string length, so values with
            // multi-byte characters are still counted correctly.
            webRequest.ContentLength = bytes.Length;

            using (System.IO.Stream os = webRequest.GetRequestStream())
            {
                os.Write(bytes, 0, bytes.Length);
            }

            // The request stream must be written and closed before the response is requested.
            WebResponse webResponse = webRequest.GetResponse();
            if (webResponse == null)
                return string.Empty;

            string webContent = string.Empty;
            using (StreamReader stIn = new StreamReader(webResponse.GetResponseStream()))
            {
                webContent = stIn.ReadToEnd().Trim();
            }

            return webContent;
        }
        #endregion

        #region [ 외부 조작 method ]

        // 관리대상서버의 failure 감시 service 를 시작한다.
        // (main service thread에 의해서만 호출되도록 보장되므로 worker life-cycle 관리는 별도 lock을 사용하지 않는다.)
        public void Start()
        {
            // A second Start does nothing while the service is running.
            if (isStarted)
                return;

            Server interopServer = DataStore.FindEntityByID<Server>(remoteAdapter.ServerID);
            if (interopServer == null) return;

            using(ServerSettingsManager settings = new ServerSettingsManager(DataStore, interopServer))
            {
                // If this server is missing from the store or failure support is off, the method
                // returns with isStarted still false, so a later Start or Restart tries again.
                if (settings.InteropServer_SupportFailureServer == false)
                    return;
            }

            isStarted = true;

            checkWorkers.Start();
            // The first cycle is queued with no delay. Every later cycle queues itself from its
            // finally block.
            checkWorkers.QueueUserWorkItem(new WaitCallback(this.UpdateHealthDataProc), this, "UpdateHealthData", 0);

            LogWriter.InfoWrite("HealthCheck service started for server.");
        }

        // worker를 종료하고 원더링되고 있는 job들을 정리한다.(결과는 버려진다)
        // (main service thread에 의해서만 호출되도록 보장되므로 worker life-cycle 관리는 별도 lock을 사용하지 않는다.)
        public void Stop()
        {
            // The flag is cleared before the pool stops, so IsStarted reports false while shutdown
            // is in progress.
            isStarted = false;

            checkWorkers.Stop();
            // Queued cycles are dropped, which ends the self-rescheduling chain. Collected health
            // and failure tables are kept.
            checkWorkers.ClearWorkItems();

            LogWriter.InfoWrite("HealthCheck service stopped for server.");
        }

        /// <summary>
        /// Start reads the support setting again, so turning failure support off leaves the manager
        /// stopped after a restart.
        /// </summary>
        public void Restart()
        {
            Stop();
            Start();
        }

        #endregion


        #region [ IDisposable ]

        /// <summary>
        /// Unsubscribes from the adapter and the current store's setting changes, then stops the
        /// worker.
        /// </summary>
        public void Dispose()
        {
            remoteAdapter.DataStoreChanged -= new EventHandler(remoteAdapter_DataStoreChanged);

            if (DataStore != null)
            {
                // dispose 가 호출되는 시점에 이미 data store가 server context 로 부터 사라져 있을 수 있다.
                try
                {
                    // Removing with a new delegate works because delegate equality compares target
                    // and method.
                    DataStore.GetDataChangeByEntity<ServerSetting>().DataChanged -= new EntityListChangeHandler(DataStore_DataChanged);
                } catch {}
            }

            Stop();
        }

        #endregion


        #region [ Event handler ]

        /// <summary>
        /// The handler subscribes to the new store, because handlers registered on the old store do
        /// not follow the adapter to it.
        /// </summary>
        private void remoteAdapter_DataStoreChanged(object sender, EventArgs e)
        {
            DataStore.GetDataChangeByEntity<ServerSetting>().DataChanged += new EntityListChangeHandler(DataStore_DataChanged);
        }

        /// <summary>
        /// Only additions and updates of ServerSetting are examined. Deletions are ignored, so
        /// removing a setting never triggers a restart.
        /// </summary>
        private void DataStore_DataChanged(object sender, System.Type entityType, EntityListChangedEventArgs e)
        {
            switch (e.DataChangeType)
            {
                case TypeOfDataChange.DataAdded:
                case TypeOfDataChange.DataUpdated:
                    {
                        // 변경된 entity들 중 현재 서버의 health check 관련 설정이 변경된 것이 있으면
                        // health check manager 를 재시작시킨다.
                        bool healthChanged = false;
                        string healthCheckAttribute = ServerSettingsManager.GetAttributeName(InteropServerSettingNames.HealthCheckPollingInterval, ServerSettingKeys.InteropServer);
                        string supportFailureAttribute = ServerSettingsManager.GetAttributeName(InteropServerSettingNames.SupportFailureServer, ServerSettingKeys.InteropServer);

                        // Changed entities are used when the event carries them. Otherwise each ID
                        // in UpdateChanges is looked up in the store. The loop stops at the first
                        // setting that belongs to this server and has the polling interval or
                        // failure support attribute.
                        if (e.ChangedEntities != null)
                        {
                            foreach (TeldaliaBase s in e.ChangedEntities)
                            {
                                ServerSetting setting = s as ServerSetting;
                                if (setting.ServerID == remoteAdapter.ServerID)
                                {
                                    if (setting.Attribute == healthCheckAttribute ||
                                        setting.Attribute == supportFailureAttribute)
                                    {
                                        healthChanged = true;
                                        break;
                                    }
                                }
                            }
                        }

                        else if (e.UpdateChanges != null)
                        {
                            foreach (int entityID in e.UpdateChanges.Keys)
                            {
                                ServerSetting setting = DataStore.FindEntityByID<ServerSetting>(entityID);
                                if (setting.ServerID == remoteAdapter.ServerID)
                                {
                                    if (setting.Attribute == healthCheckAttribute ||
                                        setting.Attribute == supportFailureAttribute)
                                    {
                                        healthChanged = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (healthChanged)
                        {
                            LogWriter.InfoWrite("The setting of health check for server changed. try restart.");
                            // Restarting applies the new support flag. When the flag is off, the
                            // manager stays stopped.
                            this.Restart();
                        }
                    }
                    break;

                case TypeOfDataChange.DataDeleted:
                    break;
            }
        }

        #endregion
    }
}
