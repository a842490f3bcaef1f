/*
 * Keeps a registry of watched machines, keyed by IP, built from the Server entities in a
 * WatchdogDataStore, and links each machine to a remote WatchdogMonitor proxy. Construction queues
 * StartProc on a starter pool, which retries until the server data loads. It then loads the local
 * machine's monitored processes and the SMTP settings, and starts a loop that connects to each
 * machine's monitor on port 8735 and registers this gateway with it. Monitors call back through
 * the Update/Report methods to push settings, process state and statistics into the stored
 * machines, which the Get methods hand out. Server changes in the data store reload the registry
 * once startup has finished.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Belikov.GenuineChannels.TransportContext;

using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Watchdog;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using System.Runtime.Remoting.Lifetime;
using Teldalia.Common.Exceptions;
using System.Xml.Serialization;
using System.Configuration.Install;
using System.Security.AccessControl;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.ServiceProcess;
using Teldalia.Watchdog.Services;
using Teldalia.Watchdog.DataObjects;
using Teldalia.Common.Net;
using Teldalia.Common;

namespace Teldalia.Watchdog.Services
{
	/// <summary>
	/// Passed as itself to each monitor's RegisterGateway, so monitors call back into this same
	/// instance over remoting.
	/// </summary>
	public class WatchdogGateway : MarshalByRefForever, IWatchdogGateway
	{
        /// <summary>
        /// Value returned by GetVersion.
        /// </summary>
        private const double SERVICE_VERSION = 1.0;

        /// <summary>
        /// Set only when LoadServerData adds a machine whose address is local. It stays null if no
        /// Server entry is local.
        /// </summary>
        private WatchedMachine localMachine;
        /// <summary>
        /// Keyed by IP string. Any local address is stored under the loopback address, so
        /// FindWatchedMachine must normalize the same way to get a match.
        /// </summary>
        private Dictionary<string, WatchedMachine> watchedMachines = new Dictionary<string, WatchedMachine>();
        /// <summary>
        /// Remote monitor proxies, keyed by the same IP strings as watchedMachines. When
        /// LoadServerData takes both locks, it takes watchedMachines first and watchedMonitors
        /// second.
        /// </summary>
        private Dictionary<string, WatchdogMonitor> watchedMonitors = new Dictionary<string, WatchdogMonitor>();
        private WatchdogDataStore watchdogDataStore;
        private ClientTcpChannel channel;
        /// <summary>
        /// Runs the recurring registration sweep and the per-machine RegisterGatewayProc work
        /// items.
        /// </summary>
        private SimpleThreadPool threadPool = new SimpleThreadPool("MonitorServiceConnectThread", 0);
        /// <summary>
        /// Runs StartProc. It is stopped only by Stop(false).
        /// </summary>
        private SimpleThreadPool threadStarter = new SimpleThreadPool("GatewayStarter", 1);
        /// <summary>
        /// Passed to ActivateRemotedService for each monitor connection.
        /// </summary>
        private int connectTimeoutSec = 5;
        private int branelorServerID;
        /// <summary>
        /// Guarded by lockStart. It makes StartCore do its work once and makes the DataChanged
        /// handler ignore events until startup has finished.
        /// </summary>
        private bool isStarted = false;
        private object lockStart = new object();

        /// <summary>
        /// Start only queues work, so the constructor returns before any server data is loaded. A
        /// DataChanged event that arrives earlier returns at the isStarted check, and StartCore
        /// then reads the current data anyway.
        /// </summary>
        public WatchdogGateway(WatchdogDataStore _watchdogDataStore, int serverID)
		{
            channel = new ClientTcpChannel();
            this.watchdogDataStore = _watchdogDataStore;
            this.branelorServerID = serverID;
            Start();

            this.watchdogDataStore.DataChanged += new EntityListChangeHandler(watchdogDataStore_DataChanged);
        }

        /// <summary>
        /// Both accessors swallow every exception from the settings store: the getter then returns
        /// null and the setter discards the value.
        /// </summary>
        public Teldalia.Common.Net.SmtpInfo SmtpSettings
        {
            get
            {
                try
                {
                    return Teldalia.Watchdog.WatchdogSettings.Default.SmtpSettings;
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                try
                {
                    Teldalia.Watchdog.WatchdogSettings.Default.SmtpSettings = value;
                }
                catch
                {
                }
            }
        }

        public int ConnectTimeoutSec
        {
            get { return connectTimeoutSec; }
            set { connectTimeoutSec = value; }
        }

        /// <summary>
        /// Startup runs on the starter pool rather than the caller's thread, so a data store that
        /// is not reachable yet does not block construction.
        /// </summary>
        protected void Start()
        {
            threadStarter.Start();
            threadStarter.QueueUserWorkItem(new WaitCallback(StartProc));
        }

        /// <summary>
        /// Holding lockStart keeps this from overlapping Stop and the DataChanged reload. If the
        /// server load fails it returns false without setting isStarted, so StartProc tries again.
        /// The later steps log their own errors and do not stop the start.
        /// </summary>
        protected bool StartCore()
        {
            lock (lockStart)
            {
                if (isStarted)
                {
                    return true;
                }

                // isFirst is true here, so new machines are not queued one by one.
                // StartRegistrationProcs queues a sweep over all of them right afterwards.
                if (!LoadServerData(true))
                {
                    return false;
                }
                LoadExternalProcesses();
                LoadSmtpSettings();
                StartRegistrationProcs();

                isStarted = true;
                return true;
            }
        }

        /// <summary>
        /// restart=false also stops the starter pool, so no further start retries run. restart=true
        /// leaves it usable for a later Start.
        /// </summary>
        protected void Stop(bool restart)
        {
            lock (lockStart)
            {
                if (!restart)
                {
                    threadStarter.Stop();
                }
                StopRegistrationProcs();
                isStarted = false;
            }
        }

        /// <summary>
        /// On failure it re-queues itself with the same state and a delay argument of 5000, so
        /// startup keeps retrying until LoadServerData succeeds.
        /// </summary>
        private void StartProc(object obj)
        {
            if (!StartCore())
            {
                threadStarter.QueueUserWorkItem(new WaitCallback(StartProc), obj, 5000);
            }
        }

        /// <summary>
        /// The URI combines the client channel's URL prefix, the address, the port and the service
        /// name. The connect timeout is connectTimeoutSec.
        /// </summary>
        protected T ConnectService<T>(string address, int port, string serviceName) where T : IRemoteService
        {
            string uri = Teldalia.Common.Generic.Remoting.GetUri(channel.Channel.UrlPrefix, address, port, serviceName);
            return Teldalia.Common.Generic.Remoting.ActivateRemotedService<T>(uri, null, connectTimeoutSec);
        }

        /// <summary>
        /// Syncs watchedMachines with the Server list. It adds entries for new IPs and drops
        /// entries, with their monitors, for IPs no longer listed. Any exception, such as
        /// IPAddress.Parse rejecting a malformed IP, is logged and makes it return false.
        /// </summary>
        private bool LoadServerData(bool isFirst)
        {
            try
            {
                SortedBindingList<Server> serversList = watchdogDataStore.GetEntityList<Server>();

                lock (watchedMachines)
                {
                    // The copy starts with every known machine. Each server found below is removed
                    // from it, so whatever is left afterwards is a machine whose server entry is
                    // gone.
                    Dictionary<string, WatchedMachine> removeDic = new Dictionary<string,WatchedMachine>(watchedMachines); // duplicated dictionary

                    foreach (Server server in serversList)
                    {
                        bool isLocalMachine = false;
                        string ipaddress = server.IP; // ip address
                        // Servers with a null or empty IP are skipped entirely. They are neither
                        // added nor protected from removal.
                        if (!String.IsNullOrEmpty(ipaddress))
                        {
                            isLocalMachine = NetUtilities.IsLocalAddress(IPAddress.Parse(ipaddress).ToString());
                            if (isLocalMachine)  // check loop back
                            {
                                ipaddress = IPAddress.Loopback.ToString();
                            }

                            if (watchedMachines.ContainsKey(ipaddress))
                            {
                                removeDic.Remove(ipaddress);
                            }
                            else
                            {
                                // create machine
                                string hostName = server.HostName == "localhost" ? System.Environment.MachineName : server.HostName;
                                WatchedMachine watchedMachine = new WatchedMachine(ipaddress, hostName);
                                watchedMachines.Add(ipaddress, watchedMachine);

                                LogWriter.InfoWrite(GetType(), "'{0}({1})' watched machine added.", ipaddress, watchedMachine.Name);

                                if (isLocalMachine)
                                {
                                    this.localMachine = watchedMachine;
                                }

                                // On a reload, registration starts at once for each newly added
                                // machine instead of waiting for the next sweep.
                                if (!isFirst)
                                {
                                    threadPool.QueueUserWorkItem(new WaitCallback(RegisterGatewayProc), watchedMachine, ipaddress, 0);
                                }
                            }
                        }
                    }

                    // Takes the monitors lock inside the machines lock, so a removed machine and
                    // its monitor disappear together.
                    lock (watchedMonitors)
                    {
                        foreach (String ipaddress in removeDic.Keys)
                        {
                            LogWriter.InfoWrite(GetType(), "Remove '{0}' machine.", ipaddress);
                            watchedMachines.Remove(ipaddress);

                            if (watchedMonitors.ContainsKey(ipaddress))
                            {
                                try
                                {
                                    if (channel != null)
                                    {
                                        // Releases the channel's resources for the old proxy
                                        // before the entry is dropped. A failure is logged and the
                                        // entry is removed anyway.
                                        channel.ReleaseHostResources(watchedMonitors[ipaddress], new Exception("Fail disconnect service."));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogWriter.ErrorWrite(GetType(), "Error raised when release '{0}' monitor resources. the error is {1}", ipaddress, ex);
                                }
                                watchedMonitors.Remove(ipaddress);
                            }

                        } // end for remove duplicated
                    }
                } // end lock(watchedMachines)
            } // end try
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(),"Error raised when load server data. the error is {0}", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the local machine's process list from MonitoredProc entities whose Host is a
        /// local address. If localMachine is null, the first call throws, and the catch only logs
        /// the message.
        /// </summary>
        private void LoadExternalProcesses()
        {
            try
            {
                localMachine.ClearWatchedProcess();
                foreach (MonitoredProc entity in this.watchdogDataStore.GetEntityList<MonitoredProc>())
                {
                    if (Teldalia.Common.Generic.NetUtilities.IsLocalAddress(entity.Host))
                    {
                        ExternalProcess extProcess = new ExternalProcess(entity);
                        localMachine.AddWatchedProcess(extProcess);
                    }
                }
            }
            catch (Exception ex)
            {
                WatchdogLogWriter.LogWriter(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the current SmtpSettings unless the data store provides settings with a non-empty
        /// Host.
        /// </summary>
        private void LoadSmtpSettings()
        {
            try
            {
                SmtpInfo smtpInfo = watchdogDataStore.SmtpSettings;
                SmtpSettings = smtpInfo != null && !string.IsNullOrEmpty(smtpInfo.Host) ? smtpInfo : SmtpSettings;
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when load smtp settings. the error is {0}", ex);
            }
        }

        /// <summary>
        /// The sweep work item is queued with the name Registrations and delay 0, so the first pass
        /// runs as soon as the pool starts.
        /// </summary>
        private void StartRegistrationProcs()
        {
            threadPool.Start();
            threadPool.QueueUserWorkItem(new WaitCallback(RegisterGatewayProcs), this, "Registrations", 0);
            LogWriter.InfoWrite(GetType(),"Registration monitors started.");
        }

        /// <summary>
        /// The pool is stopped before the monitors are released. Release failures are ignored, and
        /// the dictionary is always cleared at the end.
        /// </summary>
        private void StopRegistrationProcs()
        {
            threadPool.Stop();
            foreach (WatchdogMonitor monitor in watchedMonitors.Values)
            {
                try
                {
                    if (channel != null)
                    {
                        channel.ReleaseHostResources(monitor, new Exception("Fail disconnect service."));
                    }
                }
                catch
                {
                }
            }
            watchedMonitors.Clear();
        }

        /// <summary>
        /// It snapshots the machines under the lock so that queuing work does not hold
        /// watchedMachines. It queues one RegisterGatewayProc per machine, then re-queues itself
        /// with delay 20000 whether or not the pass failed.
        /// </summary>
        private void RegisterGatewayProcs(object obj)
        {
            try
            {
                Dictionary<string, WatchedMachine> dupList = null;
                lock (watchedMachines)
                {
                    dupList = new Dictionary<string, WatchedMachine>(watchedMachines);
                }
                foreach (KeyValuePair<string, WatchedMachine> pair in dupList)
                {
                    threadPool.QueueUserWorkItem(new WaitCallback(RegisterGatewayProc), pair.Value, pair.Value.IP, 0);
                }
            }
            catch(Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when register gateway services. the error is {0}", ex);
            }

            threadPool.QueueUserWorkItem(new WaitCallback(RegisterGatewayProcs), obj, "Registrations", 20000);
        }

        /// <summary>
        /// Does nothing if the current monitor still answers. Otherwise it detaches the old proxy
        /// under the lock, releases it outside the lock, connects a new proxy, registers this
        /// gateway under the machine IP, and stores the proxy.
        /// </summary>
        private void RegisterGatewayProc(object machineObj)
        {
            WatchedMachine watchedMachine = (WatchedMachine)machineObj;
            if (IsMonitorAlive(watchedMachine))
            {
                return;
            }
            try
            {
                WatchdogMonitor watchdogMonitor = null;
                lock (watchedMonitors)
                {
                    if (watchedMonitors.ContainsKey(watchedMachine.IP))
                    {
                        watchdogMonitor = watchedMonitors[watchedMachine.IP];
                        watchedMonitors.Remove(watchedMachine.IP);
                    }
                }
                try
                {
                    if (channel != null && watchdogMonitor != null)
                    {
                        channel.ReleaseHostResources(watchdogMonitor, new Exception("Fail disconnect service."));
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.ErrorWrite(GetType(), "Error raised when release '{0}' monitor resources. the error is {1}", watchedMachine.IP, ex);
                }
                // A connect or register failure falls through to the empty catch, leaving no entry
                // for this IP. The next sweep tries again.
                watchdogMonitor = ConnectService<WatchdogMonitor>(watchedMachine.IP, 8735, "WatchdogMonitor.rem");
                watchdogMonitor.RegisterGateway(watchedMachine.IP, this);
                lock (watchedMonitors)
                {
                    watchedMonitors[watchedMachine.IP] = watchdogMonitor;
                }

                LogWriter.InfoWrite(GetType(), "'{0}' monitor service connected.", watchedMachine.IP);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns false when no monitor is stored or when the remote IsAlive call throws. The
        /// remote call runs while watchedMonitors is locked.
        /// </summary>
        private bool IsMonitorAlive(WatchedMachine machine)
        {
            bool isAlive = false;
            try
            {
                lock (watchedMonitors)
                {
                    if (!watchedMonitors.ContainsKey(machine.IP))
                    {
                        return false;
                    }
                    isAlive = watchedMonitors[machine.IP].IsAlive();
                }
            }
            catch
            {
            }
            return isAlive;
        }

        /// <summary>
        /// IPAddress.Parse throws on a malformed string. Callers wrapped in try/catch log it, while
        /// IsAliveWatchedMachineByIP lets it propagate.
        /// </summary>
        private WatchedMachine FindWatchedMachine(string ip)
        {
            lock (watchedMachines)
            {
                if (NetUtilities.IsLocalAddress(IPAddress.Parse(ip).ToString()))
                {
                    ip = IPAddress.Loopback.ToString();
                }

                if (!watchedMachines.ContainsKey(ip))
                {
                    return null;
                }
                return watchedMachines[ip];
            }
        }

        #region IWatchdogGateway 멤버

        #region IRemoteService 멤버

        /// <summary>
        /// Stops registration and the starter pool, then detaches the handler. A new delegate for
        /// the same instance method compares equal, so it removes the one added in the constructor.
        /// Nulling channel makes later release calls skip it.
        /// </summary>
        public void Dispose()
        {
            this.Stop(false);
            if (this.watchdogDataStore != null)
            {
                this.watchdogDataStore.DataChanged -= new EntityListChangeHandler(watchdogDataStore_DataChanged);
            }
            if (this.channel != null)
            {
                channel.Dispose();
                channel = null;
            }
        }

        #endregion

        /// <summary>
        /// Copies the settings, then merges processes by ProcessID. Processes not known yet are
        /// added, and for matched ones only IsMonitored is taken from the source. Stored processes
        /// missing from the source are left unchanged.
        /// </summary>
        public void UpdateMachineSettings(WatchedMachine sourceMachine)
        {
            try
            {
                WatchedMachine watchedMachine = FindWatchedMachine(sourceMachine.IP);
                if (watchedMachine == null)
                {
                    LogWriter.InfoWrite(GetType(), "Can't find '{0}' machine information.", sourceMachine.IP);
                    return;
                }

                watchedMachine.Settings.CopyValues(sourceMachine.Settings);

                Dictionary<string, WatchedProcess> processDic = watchedMachine.GetProcessesAs("ProcessID");
                foreach (WatchedProcess process in sourceMachine.GetWatchedProcesses())
                {
                    WatchedProcess findProcess = processDic.ContainsKey(process.ProcessID) ? processDic[process.ProcessID] : null;
                    if (findProcess == null)
                    {
                        findProcess = watchedMachine.AddProcess(process);
                        // Recording the added process means a repeated ProcessID later in the
                        // source list updates it instead of adding a duplicate.
                        processDic[process.ProcessID] = findProcess;
                    }
                    findProcess.IsMonitored = process.IsMonitored;
                }

                LogWriter.DebugWrite(GetType(), "'{0}' machine settings updated.", sourceMachine.IP);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when update settings. the error is {0}" , ex);
            }          
        }

        /// <summary>
        /// Matches by ProcessName and adds the process if none matches. It then calls Copy on the
        /// incoming process with the stored one as the first argument and false as the second.
        /// </summary>
        public void UpdateWatchedProcess(string monitorIP, WatchedProcess watchedProcess)
        {
            try
            {
                WatchedMachine watchedMachine = FindWatchedMachine(monitorIP);
                if (watchedMachine == null)
                {
                    LogWriter.InfoWrite(GetType(), "Can't find '{0}' machine information.", monitorIP);
                    return;
                }
                WatchedProcess destProcess = watchedMachine.FindProcess(watchedProcess.ProcessName);
                if (destProcess == null)
                {
                    destProcess = watchedMachine.AddProcess(watchedProcess);
                }
                watchedProcess.Copy(destProcess, false);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised update watched process. the error is {0}", ex);
            }
        }

        /// <summary>
        /// Overwrites the hardware and identity fields from the reported machine, then merges its
        /// processes by ProcessName, unlike UpdateMachineSettings, which matches by ProcessID.
        /// </summary>
        public void UpdateMachineStatistics(string monitorIP, WatchedMachine watchedMachine)
        {
            try
            {
                WatchedMachine findMachine = FindWatchedMachine(monitorIP);
                if (findMachine == null)
                {
                    LogWriter.InfoWrite(GetType(), "Can't find '{0}' machine information.", monitorIP);
                    return;
                }
                findMachine.OS = watchedMachine.OS;
                findMachine.Name = watchedMachine.Name;
                findMachine.ProcessorDescription = watchedMachine.ProcessorDescription;
                findMachine.WatchdogMonitor = watchedMachine.WatchdogMonitor;
                findMachine.GraphicCard = watchedMachine.GraphicCard;
                findMachine.MainBoard = watchedMachine.MainBoard;
                findMachine.Drives = watchedMachine.Drives;
                findMachine.ProcessorCount = watchedMachine.ProcessorCount;

                Dictionary<string, WatchedProcess> processDic = findMachine.GetProcessesAs("ProcessName");
                foreach (WatchedProcess process in watchedMachine.GetWatchedProcesses())
                {
                   WatchedProcess findProcess = processDic.ContainsKey(process.ProcessName) ? processDic[process.ProcessName] : null;
                   if (findProcess == null)
                   {
                       findProcess = findMachine.AddProcess(process);
                       processDic[process.ProcessName] = findProcess;
                   }
                   process.Copy(findProcess, false);
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when udpate statics. the error is {0}", ex);
            }
        }

        /// <summary>
        /// Appends the record, then drops the oldest entries from index 0 down to the cap. Example:
        /// with a cap of 10 and 13 records after the add, count is 3, so three removals leave 10.
        /// With a count of 0 or less, nothing is removed.
        /// </summary>
        public void ReportMachineStatistics(string monitorIP, MachineStatRecord machineStats)
        {
            try
            {
                WatchedMachine watchedMachine = FindWatchedMachine(monitorIP);
                if (watchedMachine == null)
                {
                    LogWriter.InfoWrite(GetType(), "Can't find '{0}' machine information.", monitorIP);
                    return;
                }
                watchedMachine.MachineStats.Add(machineStats);
                int maxCount = 10;
                try
                {
                    // If reading the setting throws, the cap stays at 10.
                    maxCount = Teldalia.Watchdog.Properties.Settings.Default.MaxStatRecords;
                }
                catch {}
                int count = watchedMachine.MachineStats.Count - maxCount;
                for (int i = 0; i < count; i++)
                {
                    watchedMachine.MachineStats.RemoveAt(0);
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(),"Error raised when report statics. the error is {0}", ex);
            }
        }

        /// <summary>
        /// Updates only when both the machine and a process of that name are known. Otherwise it
        /// logs and returns.
        /// </summary>
        public void ReportProcessStatus(string monitorIP, string processName, ProcessStatusInfo status)
        {
            try
            {
                WatchedMachine watchedMachine = FindWatchedMachine(monitorIP);
                if (watchedMachine == null)
                {
                    LogWriter.InfoWrite(GetType(), "Can't find '{0}' machine information.", monitorIP);
                    return;
                }
                WatchedProcess watchedProcess = watchedMachine.FindProcess(processName);
                if (watchedProcess == null)
                {
                    LogWriter.InfoWrite(GetType(), "Can't find '{0}' machine '{1}' process information.", monitorIP, processName);
                    return;
                }
                watchedProcess.ReportStatus(status);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when report process status. the error is {0}", ex);
            }
        }

        #endregion

        public bool IsAlive()
        {
            return true;
        }

        public double GetVersion()
        {
            return SERVICE_VERSION;
        }

        /// <summary>
        /// Flattens the processes of every machine into one list, built while watchedMachines is
        /// locked. On an error it logs and returns what it had collected so far.
        /// </summary>
        public SortedBindingList<WatchedProcess> GetWatchedProcessList()
        {
            SortedBindingList<WatchedProcess> externalMachineProcessList = new SortedBindingList<WatchedProcess>();
            try
            {
                lock (watchedMachines)
                {
                    foreach (WatchedMachine machine in watchedMachines.Values)
                    {
                        foreach (WatchedProcess process in machine.GetWatchedProcesses())
                        {
                            externalMachineProcessList.Add(process);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when get watched process list. the error is {0}", ex);
            }
            return externalMachineProcessList;
        }

        /// <summary>
        /// Builds a list of the stored machines while watchedMachines is locked.
        /// </summary>
        public SortedBindingList<WatchedMachine> GetWatchedMachineList()
        {
            SortedBindingList<WatchedMachine> externalMachineList = new SortedBindingList<WatchedMachine>();
            try
            {
                lock (watchedMachines)
                {
                    foreach (WatchedMachine ms in watchedMachines.Values)
                    {
                        externalMachineList.Add(ms);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when get machine list. the error is {0}", ex);
            }
            return externalMachineList;
        }

        /// <summary>
        /// Behaves the same as GetWatchedMachineList.
        /// </summary>
        public SortedBindingList<WatchedMachine> GetWatchedMachines()
        {
            SortedBindingList<WatchedMachine> result = new SortedBindingList<WatchedMachine>();
            try
            {
                lock (watchedMachines)
                {
                    foreach (WatchedMachine ms in watchedMachines.Values)
                    {
                        result.Add(ms);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when get machine list. the error is {0}", ex);
            }
            return result;
        }

        /// <summary>
        /// Dictionary.Add throws on a ProcessID that is already present. The catch then logs and
        /// returns the entries added before it.
        /// </summary>
        public Dictionary<string, WatchedProcess> GetWatchedProcessDictionary()
        {
            Dictionary<string, WatchedProcess> result = new Dictionary<string, WatchedProcess>();
            try
            {
                lock (watchedMachines)
                {
                    foreach (WatchedMachine ms in watchedMachines.Values)
                    {
                        foreach (WatchedProcess process in ms.GetWatchedProcesses())
                        {
                            result.Add(process.ProcessID, process);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when get machine list as dictionary. the error is {0}", ex);
            }
            return result;
        }

        /// <summary>
        /// Turns any lookup exception into a logged null.
        /// </summary>
        public WatchedMachine GetWatchedMachineByIP(string ip)
        {
            try
            {
                return FindWatchedMachine(ip);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when get machine information by ip the error is {0}" ,ex);
                return null;
            }
        }

        /// <summary>
        /// Has no try/catch, so a malformed IP from FindWatchedMachine reaches the caller. An
        /// unknown machine returns false.
        /// </summary>
        public bool IsAliveWatchedMachineByIP(string ip)
        {
            WatchedMachine machine = FindWatchedMachine(ip);
            if (machine == null)
            {
                LogWriter.InfoWrite(GetType(), "Can't find '{0}' machine information.", ip);
                return false;
            }
            return IsMonitorAlive(machine);
        }

        /// <summary>
        /// Reacts only to Server changes that are not state-only updates. It reloads under
        /// lockStart so that a reload cannot interleave with StartCore or Stop, and it skips the
        /// reload until startup has finished.
        /// </summary>
        void watchdogDataStore_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            if (e.EntityType != EntityType.Server)
            {
                return;
            }

            if (e.DataChangeType == TypeOfDataChange.DataUpdated && e.UpdateChanges != null && e.UpdateChanges.IsStateChangeOnly)
            {
                return;  // state change only.
            }
            lock (lockStart)
            {
                if (!isStarted)
                {
                    return;  // does not allow service is not loaded.
                }
                // isFirst is false, so machines added here get their own registration work item
                // right away.
                LoadServerData(false);
            }
        }
    }
}
