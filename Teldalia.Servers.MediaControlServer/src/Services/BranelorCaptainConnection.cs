/*
 * Keeps this server's link to one remote captain server: it registers a gateway with the captain
 * over remoting, times how long the captain has been unreachable, and records storage-server
 * failover. RegisterGatewayBRANELOR is called again and again, and each call runs one step of an
 * escalating check: a remoting connect, then a probe of the captain's port, then a ping. The next
 * step and the failure seen so far are kept in _NextConnectCheck and _FailReason.
 * CheckFailoverStart reads that failure reason, GetFailoverConnections chooses the target servers,
 * and LogFailStartTo and LogFailoverStop write one history record per failover server. A
 * successful connect clears all of the failure state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Remoting;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Servers.MediaControlServer.Data;

namespace Teldalia.Servers.MediaControlServer.Services
{
    class BranelorCaptainConnection
    {
        BranelorDataStore _dataStore = null;
        Server _server = null;
        ConnectionState _state;
        /// <summary>
        /// Deepest check that has failed since the last successful connect. None means no failure,
        /// Remoting means the connect call failed, Port means the port probe failed, and Ping means
        /// the ping failed. Once it is Ping, a failed port probe does not lower it again.
        /// </summary>
        ConnectionCheckMode _FailReason;
        /// <summary>
        /// Next check RegisterGatewayBRANELOR runs; it always starts at Remoting and every successful
        /// connect resets it to Remoting.
        /// </summary>
        ConnectionCheckMode _NextConnectCheck = ConnectionCheckMode.Remoting;
        /// <summary>
        /// Counts consecutive failed pings and is reset by a good ping or a good connect. Every
        /// fifth failure sends the next call back to the port probe.
        /// </summary>
        int _PingFailCount;
        /// <summary>
        /// Time the current outage was first counted by CheckFailoverStart. MinValue means the
        /// clock has not started. LogFailStartTo also stores this value as the start time of the
        /// history record.
        /// </summary>
        DateTime _FailStartTime = DateTime.MinValue;
        /// <summary>
        /// Time of the last logged connect failure, used to write at most one log entry every 15
        /// minutes. MinValue lets the first failure be logged.
        /// </summary>
        DateTime _ConnectFailTimes = DateTime.MinValue;
        string _Uri;
        int _RemoteHostUniqueIdentifier;
        int _LocalHostUniqueIdentifier;
        /// <summary>
        /// History records keyed by failover server ID. Access goes through SetFailoverHistory and
        /// GetFailoverHistory, which lock the dictionary.
        /// </summary>
        Dictionary<int, FailedOverInfo> _FailoverServers = new Dictionary<int, FailedOverInfo>();
        /// <summary>
        /// Non-null only after a successful connect and until Disconnect. The Start and Stop
        /// failover calls check it before casting it to the captain interface.
        /// </summary>
        IServerConnectionService _ConnectionService = null;
        /// <summary>
        /// Filled by ActivateRemotedService during a connect and passed back to DisconnectService.
        /// </summary>
        RemotingInfo _ConnectionServiceInfo;
        public ConnectionState State { get { return _state; ; } }
        public Server Server { get { return _server; } }

        public BranelorCaptainConnection(BranelorDataStore dataStore, Server server)
        {
            _dataStore = dataStore;
            _server = server;
        }

        /// <summary>
        /// Runs one step per call and returns false at the first failure, so later steps happen on
        /// later calls. A check that passes can carry on within the same call. With failover
        /// enabled and the captain down, call 1 fails the connect and moves to Port, call 2 fails
        /// the port probe and moves to Ping, and call 3 fails the ping and sets the reason to Ping.
        /// Once a ping passes, the next step is the connect again, or the port probe if the reason
        /// is not Ping.
        /// </summary>
        public bool RegisterGatewayBRANELOR(Server gatewayBRANELOR, string securityKey)
        {
            // The finally block turns any result other than Connected back into NotConnected. Only
            // ConnectCaptainService sets Connected.
            _state = ConnectionState.Connecting;
            try
            {
                while (true)
                {
                    switch (_NextConnectCheck)
                    {
                        case ConnectionCheckMode.None:
                        case ConnectionCheckMode.Remoting:
                            if (ConnectCaptainService(gatewayBRANELOR, securityKey))
                            {
                                _FailReason = ConnectionCheckMode.None;
                                return true;
                            }
                            else
                            {
                                //Connect failed because the service is down or the captain is not reachable.
                                if (_FailReason == ConnectionCheckMode.None)
                                    _FailReason = ConnectionCheckMode.Remoting;
                                // If the server never starts failover, the port and ping checks
                                // are skipped and every call just retries the connect.
                                if (_server.FailoverStartOn == FailStartReasonType.None)
                                    _NextConnectCheck = ConnectionCheckMode.Remoting;
                                else
                                    _NextConnectCheck = ConnectionCheckMode.Port;
                            }
                            return false;
                        case ConnectionCheckMode.Port:
                            if (CheckRemotingPort())
                            {
                                _NextConnectCheck = ConnectionCheckMode.Remoting;
                                // A port that answers means the connect is worth trying again, so
                                // the loop goes straight back to the Remoting case.
                                continue;
                            }
                            else
                            {
                                if (_FailReason != ConnectionCheckMode.Ping)
                                    _FailReason = ConnectionCheckMode.Port;
                                _NextConnectCheck = ConnectionCheckMode.Ping;
                            }
                            return false;
                        case ConnectionCheckMode.Ping:
                            if (CheckPing())
                            {
                                if (_FailReason == ConnectionCheckMode.Ping)
                                    _NextConnectCheck = ConnectionCheckMode.Remoting;
                                else
                                    _NextConnectCheck = ConnectionCheckMode.Port;
                            }
                            else
                            {
                                _FailReason = ConnectionCheckMode.Ping;
                                return false;
                            }
                            // Leaves the switch but not the loop, so the check chosen above runs
                            // in this same call.
                            break;
                        default:
                            return false;
                    }
                }
            }
            finally
            {
                // Any failed step leaves the state as NotConnected, even a step where the service
                // was never contacted.
                if (_state != ConnectionState.Connected)
                    _state = ConnectionState.NotConnected;
            }
        }

        /// <summary>
        /// Errors from the remote disconnect are ignored, so the local state is always cleared. The
        /// failure fields and the next check are kept as they are.
        /// </summary>
        public void Disconnect()
        {
            if (_ConnectionService != null)            
            {
                try 
                {
                    Remoting.DisconnectService(ref _ConnectionServiceInfo, new Exception("Can't disconnect captain service."));
                }
                catch { }
            }
            _ConnectionService = null;
            _state = ConnectionState.NotConnected;
        }

        /// <summary>
        /// Returns false when there is no service, and also when IsAlive throws. The exception is
        /// logged first.
        /// </summary>
        public bool CheckServiceAvaliable()
        {
            bool result = false;
            try
            {
                if (_ConnectionService != null)
                    result = ((IRemoteService)_ConnectionService).IsAlive();
            }
            catch (Exception e) 
            {
                LogWriter.WriteLogEntry(e);
            }
            return result;
        }

        /// <summary>
        /// FailoverCheckDuration is in minutes, and zero is treated as one minute. With a duration
        /// of 2, the first qualifying call starts the clock and returns false, and a call made more
        /// than 120 seconds later returns true. While the captain is connected it returns false and
        /// leaves the clock alone. A failure reason that does not qualify resets the clock.
        /// </summary>
        public bool CheckFailoverStart()
        {
            bool result = false;
            int failoverCheckIntervalSeconds = _server.FailoverCheckDuration*60;
            if (failoverCheckIntervalSeconds == 0)
                failoverCheckIntervalSeconds = 60;
            if (State != ConnectionState.Connected)
            {
                switch (_server.FailoverStartOn)
                {
                    case FailStartReasonType.All: //Failover trigger ALL Use ping, remoting and port checking
                        // Any failed check counts, so even a captain service that is down while
                        // the host still answers pings starts failover.
                        if (_FailReason == ConnectionCheckMode.Remoting ||
                            _FailReason == ConnectionCheckMode.Port ||
                            _FailReason == ConnectionCheckMode.Ping)
                            result = true;
                        break;
                    // Only a ping failure counts, which means the whole host is unreachable and
                    // not just the captain service.
                    case FailStartReasonType.CaptainAndNetwork: //Failover trigger on captain fail or used for delay failover BRANELOR which lack of remoting ability, just check ping
                        if (_FailReason == ConnectionCheckMode.Ping)
                            result = true;
                        break;
                    case FailStartReasonType.MediaDevice: //When media devices connection lost, failover the media devices.
                        result = false;
                        break;
                    case FailStartReasonType.None: //Don't check, this server never start failover
                        result = false;
                        break;
                }

                if (result)
                {
                    if (_FailStartTime == DateTime.MinValue)
                    {
                        result = false;
                        _FailStartTime = DateTime.Now;
                    }
                    else
                        result = DateTime.Now.Subtract(_FailStartTime).TotalSeconds > failoverCheckIntervalSeconds;
                }
                else
                    _FailStartTime = DateTime.MinValue;
            }
            return result;
        }

        /// <summary>
        /// Returns false when there is no connection or the remote call throws.
        /// </summary>
        public bool StartSSFailover(int failedServerID)
        {
            if (State == ConnectionState.Connected && (_ConnectionService != null))
            {
                ISSCaptainService service = (ISSCaptainService)_ConnectionService;
                try
                {
                    return service.StartSSFailover(failedServerID);
                }
                catch (Exception e) { LogWriter.WriteLogEntry(e); }
            }
            return false;
        }

        /// <summary>
        /// Unlike StartSSFailover, it returns true when there is no connection and also after the
        /// remote call throws and the error is logged.
        /// </summary>
        public bool StopSSFailover(int failedServerID)
        {
            if (State == ConnectionState.Connected && (_ConnectionService != null))
            {
                ISSCaptainService service = (ISSCaptainService)_ConnectionService;
                try
                {
                    return service.StopSSFailover(failedServerID);
                }
                catch (Exception e) { LogWriter.WriteLogEntry(e); }
            } 
            return true;
        }

        /// <summary>
        /// Writes one history row and one FailoverDevice row per device in a single transaction.
        /// Errors are logged and not rethrown.
        /// </summary>
        public void LogFailStartTo(Server failoverServer, List<Device> failoverDevices)
        {
            using (TransactionTask trans = new TransactionTask(_dataStore))
            {
                try
                {
                    FailoverHistory failHisotry = new FailoverHistory();
                    failHisotry.FailoverStartTime = _FailStartTime;
                    failHisotry.FailoverActiveTime = DateTime.Now;
                    // Turns the last failed check into the trigger type that would have allowed
                    // it: a connect or port failure maps to All, a ping failure to
                    // CaptainAndNetwork, and anything else to None.
                    switch (_FailReason)
                    {
                        case ConnectionCheckMode.Remoting:
                            failHisotry.FailoverStartReason = FailStartReasonType.All;
                            break;
                        case ConnectionCheckMode.Port:
                            failHisotry.FailoverStartReason = FailStartReasonType.All;
                            break;
                        case ConnectionCheckMode.Ping:
                            failHisotry.FailoverStartReason = FailStartReasonType.CaptainAndNetwork;
                            break;
                        default:
                            failHisotry.FailoverStartReason = FailStartReasonType.None;
                            break;

                    }
                    failHisotry.FailedSSID = _server.StorageServer.ID;
                    failHisotry.FailoverSSID = failoverServer.StorageServer.ID;
                    // AddEntity returns the new ID. The device rows below point to this ID.
                    failHisotry.FailoverHistoryID = trans.AddEntity(failHisotry);
                    // Keeps the record in memory by failover server ID so LogFailoverStop can
                    // update the same row later. A later start for the same server replaces it.
                    SetFailoverHistory(failoverServer.ID, failHisotry);
                    foreach (Device d in failoverDevices)
                    {
                        FailoverDevice fd = new FailoverDevice();
                        fd.DeviceID = d.ID;
                        fd.FailoverHistoryID = failHisotry.FailoverHistoryID;
                        trans.AddEntity(fd);
                    }
                    trans.Commit();
                }
                catch (Exception e) { Teldalia.Common.Generic.LogWriter.WriteLogEntry(e); }
            }
        }

        /// <summary>
        /// Does nothing unless this instance logged the start for that failover server. The cached
        /// record is not removed afterwards.
        /// </summary>
        public void LogFailoverStop(Server failoverServer, FailStopReasonType stopReason)
        {
            using (TransactionTask trans = new TransactionTask(_dataStore))
            {
                try
                {
                    FailoverHistory failHistory = GetFailoverHistory(failoverServer.ID);
                    if (failHistory != null)
                    {
                        failHistory.FailoverStopTime = DateTime.Now;
                        failHistory.FailoverStopReason = stopReason;
                        trans.UpdateEntity(failHistory);
                        trans.Commit();
                    }
                }
                catch (Exception e) { Teldalia.Common.Generic.LogWriter.WriteLogEntry(e); }
            }
        }

        /// <summary>
        /// Returns the devices to move, grouped by the Server ID of the target storage server. The
        /// result is empty if nothing qualifies.
        /// </summary>
        public Dictionary<int, List<Device>> GetFailoverConnections()
        {

            int failoverServerID = 0;
            // The failover rows of this storage server are sorted by Sequence. The first one whose
            // target exists and is connected becomes the default target, and it is stored by
            // storage server ID.
            var ssfailovers = _dataStore.GetEntityList<SSFailover>().Filter(EntityField.SSFailover_StorageServerID, _server.StorageServer.ID).Sort(EntityField.SSFailover_Sequence);
            //Setup the default failover server first.
            foreach (SSFailover f in ssfailovers)
            {
                StorageServer failoverSS = _dataStore.FindEntityByID<StorageServer>(f.FailoverSSID);
                if (failoverSS != null && failoverSS.Server.IsConnected)
                {
                    failoverServerID = failoverSS.ID;
                    break;
                }
            }
            //Loop the media devices to find out the actual failover server.
            Dictionary<int, List<Device>> failoverD = new Dictionary<int, List<Device>>();
            foreach (Device d in _server.StorageServer.Devices)
            {
                // Only IP devices whose FailoverServerID is zero are considered.
                if (d.IsIPDevice && (d.FailoverServerID == 0))
                {
                    // A row bound to this device ID takes priority over the default. The search
                    // covers every SSFailover row, not just this server's rows.
                    SSFailover ssf = _dataStore.GetEntityList<SSFailover>().Find(EntityField.SSFailover_DeviceID, d.ID);
                    int failoverSSID = 0;
                    if (ssf != null)
                        failoverSSID = ssf.FailoverSSID;
                    else
                    {
                        // With no device row and no connected default, the device is skipped.
                        if (failoverServerID == 0)
                            continue;
                        failoverSSID = failoverServerID;
                    }
                    StorageServer failoverSS = _dataStore.FindEntityByID<StorageServer>(failoverSSID);
                    // A target that is missing or disconnected drops the device. The code does not
                    // fall back to the default target here.
                    if (failoverSS != null && failoverSS.Server.IsConnected)
                    {
                        List<Device> devices = null;
                        if (!failoverD.ContainsKey(failoverSS.ServerID))
                        {
                            devices = new List<Device>();
                            failoverD.Add(failoverSS.ServerID, devices);
                        }
                        else
                            devices = failoverD[failoverSS.ServerID];
                        devices.Add(d);
                    }
                }
            }
            return failoverD;
        }

        /// <summary>
        /// Stores the identity of the captain's remote host so IsSameRemoteHost can compare a later
        /// connection with it.
        /// </summary>
        public void UpdateRemoteHost(Belikov.GenuineChannels.TransportContext.HostInformation remoteHostInfo)
        {
            _Uri = remoteHostInfo.Uri;
            _RemoteHostUniqueIdentifier = remoteHostInfo.RemoteHostUniqueIdentifier;
            _LocalHostUniqueIdentifier = remoteHostInfo.LocalHostUniqueIdentifier;
        }

        public bool IsSameRemoteHost(string uri, int remoteID, int localID)
        {
            return (Utilities.IsSameHostConnection(_Uri, _RemoteHostUniqueIdentifier, _LocalHostUniqueIdentifier, uri, remoteID, localID));
        }

        #region Private Methods

        /// <summary>
        /// Wraps the activation, the liveness check, the registration and the host lookup in a
        /// timeout of 5. A timeout or any exception goes to the catch block. If IsAlive returns
        /// false, the method returns false without logging anything.
        /// </summary>
        private bool ConnectCaptainService(Server gatewayBRANELOR, string securityKey)
        {
            IServerConnectionService remoteConServer = null;
            Belikov.GenuineChannels.TransportContext.HostInformation remoteHostInfo = null;
            try
            {
                int timeout = 5;
                Remoting.ExecuteWithCustomTimeout(timeout, () =>
                {
                    //Get the server connection service.
                    remoteConServer = Remoting.ActivateRemotedService<IServerConnectionService>(_server.Address,
                        _server.Port, "CaptainService.rem", out _ConnectionServiceInfo);
                    // Registration is only attempted when IsAlive returns true. Otherwise the
                    // service is dropped and the connect counts as failed.
                    if (!((IRemoteService)remoteConServer).IsAlive())
                    {
                        remoteConServer = null;
                        return;
                    }
                    remoteConServer.RegisterGatewayBRANELOR(gatewayBRANELOR, _server, securityKey);
                    remoteHostInfo = Belikov.GenuineChannels.GenuineUtility.FetchHostInformationFromMbr((MarshalByRefObject)(object)remoteConServer);
                });
                if (remoteConServer != null)
                {
                    _state = ConnectionState.Connected;
                    _ConnectionService = remoteConServer;
                    // Clears all failure tracking so the next outage starts its clock and its
                    // checks from the beginning.
                    _FailStartTime = DateTime.MinValue;
                    _FailReason = ConnectionCheckMode.None;
                    _NextConnectCheck = ConnectionCheckMode.Remoting;
                    _PingFailCount = 0;
                    if (remoteHostInfo != null)
                        UpdateRemoteHost(remoteHostInfo);
                    return true;
                }
            }
            catch
            {
                bool logException = true;
                // If the last logged failure was less than 15 minutes ago, this one is not logged.
                // The timestamp is updated even when verbose logging is off.
                logException = DateTime.Now.Subtract(_ConnectFailTimes).TotalMinutes >= 15;
                if (logException)
                {
                    _ConnectFailTimes = DateTime.Now;
                    if (Properties.Settings.Default.VerboseLogs)
                        Teldalia.Common.Generic.LogWriter.WriteLogEntry(null,
                            String.Format("Failed to register with {0} at {1} on port {2}",
                            _server.ServerType, _server.Address, _server.Port),
                            null, LogType.Error, false, true);
                }
            }
            return false;
        }

        private String FailoverCheckingURL(Server server)
        {
            if (server == null)
                return String.Empty;
            return String.Format("tcp://{0}:{1}/{2}", server.Address,
                8798, typeof(BRANELORFailoverService).Name);
        }

        /// <summary>
        /// Checks only that the captain's address and port accept a connection. It does not
        /// activate the remote service.
        /// </summary>
        private bool CheckRemotingPort()
        {
            return Utilities.IsServerAvailable(_server.Address, _server.Port, 5000);
        }

        /// <summary>
        /// A failed ping adds to _PingFailCount. On failures 5, 10, 15 and so on, it sets the next
        /// check to Port, and the caller does not overwrite that choice. An exception returns false
        /// and does not add to the count.
        /// </summary>
        private bool CheckPing()
        {
            try
            {
                System.Net.NetworkInformation.IPStatus status = _server.CheckPingStatus();
                if (status == System.Net.NetworkInformation.IPStatus.Success)
                {
                    _PingFailCount = 0;
                    return true;
                }
                else
                {
                    _PingFailCount++;
                    if (_PingFailCount % 5 == 0)
                        _NextConnectCheck = ConnectionCheckMode.Port;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Creates the server's FailedOverInfo the first time and reuses it afterwards, replacing
        /// only its history.
        /// </summary>
        private void SetFailoverHistory(int serverID, FailoverHistory failoverHistory)
        {
            lock (_FailoverServers)
            {
                FailedOverInfo info = null;
                if (!_FailoverServers.ContainsKey(serverID))
                    _FailoverServers.Add(serverID, info = new FailedOverInfo());
                else
                    info = _FailoverServers[serverID];
                info.FailoverHistory = failoverHistory;
            }
        }

        /// <summary>
        /// Returns null for a server with no start logged by this instance.
        /// </summary>
        private FailoverHistory GetFailoverHistory(int serverID)
        {
            lock (_FailoverServers)
            {
                if (_FailoverServers.ContainsKey(serverID))
                    return _FailoverServers[serverID].FailoverHistory;
                return null;
            }
        }

        #endregion
    }
}
