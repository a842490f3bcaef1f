/*
 * Runs the monitoring service for one machine. It starts a resource monitor and a process monitor
 * against a single WatchedMachine, then relays their updates to a registered gateway and to remote
 * event subscribers. It also exposes process, power and report commands. Once RegisterGateway has
 * stored a gateway, most commands that take an IP forward to the WatchdogMonitor of the machine
 * the gateway returns for that IP; without a gateway they act on the local machine. StartMonitor
 * must run before anything that reads watchedMachine, because that object is created there. Health
 * queries reach watched processes through remoting proxies cached per service type in a dictionary
 * locked on itself and emptied by StopMonitor.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.BroadcastEngine;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Org.Mentalis.Utilities;
using Teldalia.Common.FileIO;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Net;
using Teldalia.Common.Watchdog;
using Teldalia.Servers.Common.Interfaces;

#endregion

namespace Teldalia.Watchdog.Services
{
	/// <summary>
	/// Watchdog이 수행하는 모든 기능을 담당하는 class
	/// </summary>
	public class WatchdogMonitor : MarshalByRefForever, IWatchdogMonitor, IRemoteService, IDisposable
	{
		#region Constants and Fields

		/// <summary>
		/// 모니터 관련 이벤트 Divers
		/// </summary>
		private readonly Dispatcher eventDispatcher = new Dispatcher(typeof(IMonitorEventReceiver));

		/// <summary>
		/// WatchDog Version
		/// </summary>
		private const double ServiceVersion = 1.0;

		/// <summary>
		/// Gateway Service
		/// </summary>
		private WatchdogGateway gateway;

		/// <summary>
		/// 감시 툴의 Resource를 감지하는 Agent
		/// </summary>
		private readonly ResourceMonitor resourceMonitor = new ResourceMonitor();

		/// <summary>
		/// 감시 툴의 Service를 감지하는 Agent
		/// </summary>
		private readonly ProcessMonitor processMonitor = new ProcessMonitor();

		/// <summary>
		/// 감시받는 서버
		/// </summary>
		private WatchedMachine watchedMachine;

		/// <summary>
		/// 감시받는 서버에 remote 연결을 하기 위한 Client Tcp Channel.
		/// </summary>
		private ClientTcpChannel channel;

		/// <summary>
		/// Monitor의 서비스 상태
		/// </summary>
		private bool isStarted;
		
		/// <summary>
		/// Process Handling Timeout
		/// </summary>
		private int connectTimeoutSec = 5;

		/// <summary>
		/// Monitor Proxy dictionary
		/// </summary>
		private Dictionary<WatchableServiceType, IMonitorProxy> dicMonitorProxies = new Dictionary<WatchableServiceType, IMonitorProxy>();

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Constructor
		/// </summary>
		public WatchdogMonitor()
		{
			// The channel is created once and shared by every proxy connection; Dispose disposes
			// it and sets it to null, so ConnectService must not be called after Dispose.
			this.channel = new ClientTcpChannel();
			// Both handlers read watchedMachine, which exists only after StartMonitor has created
			// it and passed it to the monitors' Start calls.
			resourceMonitor.InformationUpdated += this.resourceMonitor_InformationUpdated;
			processMonitor.InformationUpdated += this.processMonitor_InformationUpdated;
		}

		#endregion

		#region Events

		/// <summary>
		/// Backing delegate for BranelorStarted; add and remove are marked Synchronized, so they
		/// lock on this instance and concurrent subscribers cannot lose each other's handlers.
		/// </summary>
		private VoidDelegate branelorStartedHandler;
		public event VoidDelegate BranelorStarted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				branelorStartedHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				branelorStartedHandler -= value;
			}
		}
		/// <summary>
		/// Invokes the handlers in subscription order and does nothing when there are none; an
		/// exception from one handler stops the rest and propagates to the caller of
		/// NotifyBranelorStartup.
		/// </summary>
		protected void OnBranelorStarted()
		{
			if ( branelorStartedHandler != null )
				branelorStartedHandler();
		}

		/// <summary>
		/// Sent after the server refreshes its resource monitoring data
		/// </summary>
		protected void OnResourceInfoUpdated()
		{
			((IMonitorEventReceiver)this.eventDispatcher.TransparentProxy).OnResourceInfoUpdated();
		}

		/// <summary>
		/// Sent after the server refreshes its process monitoring data
		/// </summary>
		protected void OnProcessInfoUpdated()
		{
			((IMonitorEventReceiver)this.eventDispatcher.TransparentProxy).OnProcessInfoUpdated();
		}

		/// <summary>
		/// 이벤트 발생시 eventReceiver에 알려준다
		/// </summary>
		/// <param name="eventReceiver">The client that is listening to server events.</param>
		public void SubscribeToMonitorEvents(IMonitorEventReceiver eventReceiver)
		{
			// The receiver must derive from MarshalByRefObject or the cast throws
			// InvalidCastException; once added, it is among the targets of calls made through the
			// dispatcher's transparent proxy, such as OnResourceInfoUpdated.
			this.eventDispatcher.Add((MarshalByRefObject)eventReceiver);
		}

		/// <summary>
		/// Remove an event subciber.
		/// </summary>
		/// <param name="eventReceiver">The client that is listening to server events.</param>
		public void RemoveSubscribeToMonitorEvents(IMonitorEventReceiver eventReceiver)
		{
			// The same cast rule as subscribing applies; after removal this receiver gets no
			// further dispatcher calls.
			this.eventDispatcher.Remove((MarshalByRefObject)eventReceiver);
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets WatchedMachine.
		/// </summary>
		public WatchedMachine WatchedMachine
		{
			get
			{
				// Only inside an incoming remote call are both a current message and a security
				// session present. In that case the IP is overwritten with the local end of the
				// caller's connection, so a remote caller sees the address by which it reached
				// this machine. A local call returns the last stored IP, which is the empty string
				// from StartMonitor until something sets it.
				if (GenuineUtility.CurrentMessage != null && GenuineUtility.CurrentInvocationSecuritySession != null)
				{
					watchedMachine.IP = ((IPEndPoint)GenuineUtility.CurrentRemoteHost.LocalPhysicalAddress).Address.ToString();
				}

				return watchedMachine;
			}
		}

		public SmtpInfo SmtpSettings
		{
			get
			{
				// Any failure reading the stored setting yields null rather than an exception, so
				// callers must accept a null SmtpInfo.
				try
				{
					return WatchdogSettings.Default.SmtpSettings;
				}
				catch
				{
					return null;
				}
			}
			set
			{
				// Errors while storing are swallowed, so this setter never throws; RegisterGateway
				// relies on it when copying the gateway's settings.
				try
				{
					WatchdogSettings.Default.SmtpSettings = value;
				}
				catch
				{
				}
			}
		}

		#endregion

        #region Properties

        /// <summary>
        /// Builds the remoting URI from the channel's URL prefix, address, port and service name,
        /// then activates a proxy of type T. It passes connectTimeoutSec, initialised to 5, as the
        /// activation timeout.
        /// </summary>
        protected T ConnectService<T>(string address, int port, string serviceName) where T : IRemoteService
        {
            string strUri;
            T proxy;

            strUri = Remoting.GetUri(this.channel.Channel.UrlPrefix, address, port, serviceName);
            proxy = Remoting.ActivateRemotedService<T>(strUri, null, this.connectTimeoutSec);

            return proxy;
        }


        #endregion

		#region Public Methods

		public void StartMonitor()
		{
			// Sets the flag that GetHealthData tests under the proxy lock. A fresh WatchedMachine
			// with an empty IP and this machine's name then replaces any earlier one, and it keeps
			// a back-reference to this monitor so code holding the machine, like the forwarding
			// methods here, can call back into it.
			this.isStarted = true;
			this.watchedMachine = new WatchedMachine(string.Empty, Environment.MachineName);
			this.watchedMachine.WatchdogMonitor = this;
			// Both monitors receive the same machine object, so their updates and the handlers
			// below all read and write one shared record.
			this.resourceMonitor.Start(this.watchedMachine);
			this.processMonitor.Start(this.watchedMachine);
		}
		
		public void StopMonitor()
		{
			// Clearing the flag makes later GetHealthData calls return null instead of reusing or
			// creating proxies.
			this.isStarted = false;
			resourceMonitor.Stop();
			processMonitor.Stop();

			// Every cached proxy is released under the dictionary lock; a failure on one is
			// ignored so the rest are still released, and the cache is cleared in all cases.
			lock (dicMonitorProxies)
			{
				foreach (IMonitorProxy proxy in dicMonitorProxies.Values)
				{
					try
					{
						// Disconnect proxy.
						this.channel.ReleaseHostResources((MarshalByRefObject)proxy, new Exception("Fail disconnect monitor proxy service."));
					}
					catch
					{
					}
				}

				dicMonitorProxies.Clear();
			}
		}

		public void Dispose()
		{
			// Proxies are released before the channel is disposed; a second Dispose finds channel
			// null and only repeats the stop, which then has no proxies to release.
			StopMonitor();

			if (this.channel != null)
			{
				this.channel.Dispose();
				this.channel = null;
			}
		}

		public void RegisterGateway(string monitorIP, WatchdogGateway gatewayService)
		{
			// From here on, every overload that takes an IP forwards through this gateway instead
			// of acting locally, and the update handlers begin reporting to it. The gateway's SMTP
			// settings are copied through the SmtpSettings setter, which ignores failures.
			gateway = gatewayService;
			SmtpSettings = gatewayService.SmtpSettings;

			// Inside a remote call, the caller's address is logged and the machine IP becomes the
			// local end of that connection; the update handlers then report under this IP. Called
			// locally, the IP is left unchanged.
			if (GenuineUtility.CurrentMessage != null && GenuineUtility.CurrentInvocationSecuritySession != null)
			{
				LogWriter.DebugWrite(GetType(), "Registered gateway from {0}", ((IPEndPoint)GenuineUtility.CurrentRemoteHost.PhysicalAddress).Address.ToString());

				watchedMachine.IP = ((IPEndPoint)GenuineUtility.CurrentRemoteHost.LocalPhysicalAddress).Address.ToString();
			}
		}

		public void SetMonitorSettings(WatchedMachine machine, MonitorUpdateMode mode)
		{
		}

		/// <summary>
		/// Is Alive.
		/// </summary>
		/// <param name="processIP"></param>
		/// <returns></returns>
		public bool IsAlive(string processIP)
		{
			// With a gateway, the IP selects another machine's monitor, and any exception from the
			// lookup or the remote call, a null machine included, gives false. Without a gateway
			// the local IsAlive answers, which is always true.
			if (gateway != null)
			{
				try
				{
					WatchedMachine wm = gateway.GetWatchedMachineByIP(processIP);
					if (wm.WatchdogMonitor == null)
						return false;
					return wm.WatchdogMonitor.IsAlive();
				}
				catch
				{
					return false;
				}
			}
			else
			{
				return this.IsAlive();
			}
		}

        #region Start/Stop Service

        /// <summary>
		/// Process Start
		/// </summary>
        public bool StartProcess(string processName)
        {
            // An unknown name gives false without touching the process monitor; the lookup is the
            // exact, case-sensitive comparison in GetProcessByName.
            WatchedProcess process = GetProcessByName(processName);

            if (process == null)
                return false;

            return StartProcess(process);
        }

		public bool StartProcess(WatchedProcess process, string processIP)
		{
            // The request is logged before forwarding. With a gateway, the start runs on the
            // monitor of the machine registered for processIP; otherwise it runs here through
            // StartProcess(WatchedProcess).
            WatchdogLogWriter.LogWriter(string.Format("AdminTool에서 서비스 시작 요청 ProcessName = {0}, processIP = {1}",
                                process.ProcessName, processIP));

			if (gateway != null)
			{
				WatchedMachine machine = gateway.GetWatchedMachineByIP(processIP);

				return machine.WatchdogMonitor.StartProcess(process);
			}
			else
			{
				return StartProcess(process);
			}
		}

        /// <summary>
        /// Process Start
        /// </summary>
        public bool StartProcess(WatchedProcess process)
        {
            // User에 의해 시작된 것
            process.IsUserStopped = false;

            // The process monitor's result is returned unchanged; IsUserStopped stays false even
            // when the start fails.
            return processMonitor.StartProcess(process);
        }

		public bool StopProcess(WatchedProcess process, string processIP)
		{
            // Logged, then routed like the StartProcess overload: to the gateway's machine for
            // processIP when a gateway exists, else handled locally.
            WatchdogLogWriter.LogWriter(string.Format("서비스 중지 요청 ProcessName = {0}, processIP = {1}",
                                process.ProcessName, processIP));

			if (gateway != null)
			{
				WatchedMachine machine = gateway.GetWatchedMachineByIP(processIP);

				return machine.WatchdogMonitor.StopProcess(process);
			}
			else
			{
				return StopProcess(process);
			}
		}

        /// <summary>
        /// Stop a running process.
        /// </summary>
        public bool StopProcess(string processName)
        {
            // Returns false for a name not in the watched list; otherwise the process is marked
            // user-stopped through StopProcess(WatchedProcess).
            WatchedProcess process = GetProcessByName(processName);

            if (process == null)
                return false;

            return StopProcess(process);
        }

        /// <summary>
        /// Stop a running process.
        /// </summary>
        public bool StopProcess(WatchedProcess process)
        {
            // 유저에 의해 중지됨을 셋팅해 줌
            process.IsUserStopped = true;

            // IsUserStopped stays true even when the process monitor reports failure.
            return processMonitor.StopProcess(process);
        }
		
		#endregion

        /// <summary>
        /// Server 혹은 Component가 다운되었을 때 자동으로 시작되는 Flag 설정.
        /// </summary>
        /// <param name="isAutoStart">자동 시작 유무</param>
        /// <param name="process">WatchedProcess</param>
        /// <param name="processIP">Process IP</param>
        public void SetAutoRestart(bool isAutoStart, WatchedProcess process, string processIP)
        {
            // Exceptions from the lookup or the remote call are logged and not rethrown, so the
            // caller gets no sign of failure.
            try
            {
                if (gateway != null)
                {
                    WatchedMachine machine = gateway.GetWatchedMachineByIP(processIP);
                    machine.WatchdogMonitor.SetAutoRestart(isAutoStart, process);
                }
                else
                    this.SetAutoRestart(isAutoStart, process);
            }
            catch (Exception exc)
            {
                WatchdogLogWriter.LogWriter(exc.Message);
            }
        }

        public void SetAutoRestart(bool isAutoStart, WatchedProcess process)
        {
            try
            {
                // Every watched process whose ProcessName equals the given one is updated, not
                // only the first. With a gateway, each change is pushed under that process's own
                // IP: two entries sharing a name both get the flag and cause two gateway updates.
                // Errors are logged and stop the loop.
                foreach (WatchedProcess p in watchedMachine.GetWatchedProcesses())
                {
                    if (p.ProcessName == process.ProcessName)
                    {
                        p.IsAutoRestart = isAutoStart;

                        if (gateway != null)
                        {
                            gateway.UpdateWatchedProcess(p.IP, p);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                WatchdogLogWriter.LogWriter(exc.Message);
            }
        }

		#region Reboot Server

        /// <summary>
        /// 서버 리부팅 (LocalMachine)
        /// </summary>
		public void ReBootServer()
		{
			LogWriter.WriteLogEntry("ReBootServer");
			// shutdown.exe -r requests a Windows restart; Process.Start returns once the command
			// is launched, without waiting for it.
			Process.Start("shutdown.exe", "-r");
		}

        /// <summary>
        /// 특정 IP의 서버를 리부팅
        /// </summary>
        /// <param name="processIP"></param>
        public void ReBootServer(string processIP)
        {
            try
            {
                // Lookup and remote-call errors are logged and swallowed here, whereas the IP
                // overloads of PowerOffServer, LogOffServer and RestartMachine let them reach the
                // caller.
                LogWriter.WriteLogEntry(String.Format("RebootServer = {0}", processIP));

                if (gateway != null)
                {
                    WatchedMachine machine = gateway.GetWatchedMachineByIP(processIP);
                    machine.WatchdogMonitor.ReBootServer();
                }
                else
                    this.ReBootServer();
            }
            catch (Exception exc)
            {
                WatchdogLogWriter.LogWriter(exc.Message);
            }
        }

		#endregion

        #region 서버 종료 함수

        /// <summary>
        /// 서버 종료 (LocalMachine)
        /// </summary>
        public void PowerOffServer()
        {
            LogWriter.WriteLogEntry("PowerOffServer");
            // The -s switch of shutdown.exe powers the machine off.
            Process.Start("shutdown.exe", "-s");
        }

        /// <summary>
        /// 특정 IP의 서버 종료
        /// </summary>
        /// <param name="processIP"></param>
        public void PowerOffServer(string processIP)
        {
            LogWriter.WriteLogEntry(String.Format("PowerOff Server = {0}", processIP));

            // There is no try/catch here, so a failing gateway lookup or remote call propagates to
            // the caller.
            if (gateway != null)
            {
                WatchedMachine machine = gateway.GetWatchedMachineByIP(processIP);
                machine.WatchdogMonitor.PowerOffServer();
            }
            else
                this.PowerOffServer();
        }
        #endregion

        #region 로그오프 함수

        /// <summary>
        /// 로그오프 (LocalMachine)
        /// </summary>
        public void LogOffServer()
        {
            LogWriter.WriteLogEntry("LogOffServer");
            // The -l switch of shutdown.exe logs off the current session.
            Process.Start("shutdown.exe", "-l");
        }

        /// <summary>
        /// 특정 IP의 로그오프
        /// </summary>
        /// <param name="processIP"></param>
        public void LogOffServer(string processIP)
        {
            LogWriter.WriteLogEntry(String.Format("LogOff Server = {0}", processIP));

            if (gateway != null)
            {
                WatchedMachine machine = gateway.GetWatchedMachineByIP(processIP);
                machine.WatchdogMonitor.LogOffServer();
            }
            else
                this.LogOffServer();
        }
        #endregion

		#region RestartProcess

        /// <summary>
        /// Restart Process
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        public bool RestartProcess(string processName)
        {
            WatchdogLogWriter.LogWriter(string.Format("WatchDog RestartProcess - Datime: {0}, Process: {1}",
                                                        DateTime.Now, processName));

            // The && short-circuits: if the stop fails, including for an unknown name, the start
            // is never attempted and false is returned. Each step resolves the name again through
            // GetProcessByName.
            return (StopProcess(processName) && StartProcess(processName));
        }

        #endregion

        #region RestartMachine

        /// <summary>
        /// Restart Machine
        /// </summary>
        public void RestartMachine()
        {
            // Reboots through WindowsController with RestartOptions.Reboot rather than through
            // shutdown.exe, and writes no log entry, unlike ReBootServer.
            WindowsController.ExitWindows(RestartOptions.Reboot, false);
        }

        public void RestartMachine(string processIP)
        {
            // Same forwarding rule as the other IP overloads, with no exception handling.
            if (gateway != null)
            {
                WatchedMachine machine = gateway.GetWatchedMachineByIP(processIP);
                machine.WatchdogMonitor.RestartMachine();
            }
            else
                this.RestartMachine();
        }

        #endregion

        #region CreateSystemReport

        /// <summary>
        /// Report 생성.
        /// Report 파일 Path, Report 내용, 로그 파일 목록
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public ReportResult CreateSystemReport(string ip)
        {
            try
            {
                // Any exception from the lookup or from building the remote report is logged and
                // turned into a null result.
                if (this.gateway != null)
                {
                    WatchedMachine wm = gateway.GetWatchedMachineByIP(ip);
                    return wm.WatchdogMonitor.CreateSystemReport();
                }
                else
                    return this.CreateSystemReport();
            }
            catch (Exception exc)
            {
                WatchdogLogWriter.LogWriter("CreateSystemReport : " + exc.Message);
                return null;
            }
        }

        public ReportResult CreateSystemReport()
        {
            // The name embeds the current time as yyyy-MM-dd HHmmss, so reports made in different
            // seconds get distinct files, while two made within the same second share one name.
            string reportFileName = Path.Combine(GlobalProperties.WatchdogReportFolder, String.Format("Watchdog Report {0:yyyy-MM-dd HHmmss}.txt", DateTime.Now));

            StringBuilder report = new StringBuilder();

            try
            {
                // Windows OS 정보 수집
                using (ManagementObjectSearcher osSearcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_OperatingSystem"))
                using (ManagementObjectCollection osResults = osSearcher.Get())
                {
                    // Only the first Win32_OperatingSystem instance is written because of the
                    // break; with no instance, the header and OS lines are missing entirely.
                    foreach (ManagementObject obj in osResults)
                    {
                        report.AppendLine("System Information File");
                        report.AppendLine("------------------------------------------");
                        report.AppendLine("Created: " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString());
                    
                        // WMI returns Name as '|'-separated parts, and only the first part is
                        // reported; a name without '|' is kept whole.
                        string name = Convert.ToString(obj["name"]);
                        string[] split = name.Split('|');

                        report.AppendLine("OS: " + split[0]);
                        report.AppendLine("BootDevice: " + obj["BootDevice"]);
                        report.AppendLine("CSDVersion: " + obj["CSDVersion"]);
                        report.AppendLine("Computer Name: " + obj["CSName"]); // 컴퓨터명
                        report.AppendLine("FreePhysicalMemory: " + obj["FreePhysicalMemory"]);
                        report.AppendLine("FreeSpaceInPagingFiles: " + obj["FreeSpaceInPagingFiles"]);  //페이징 파일의 공간(kbyte)
                        report.AppendLine("FreeVirtualMemory: " + obj["FreeVirtualMemory"]); //사용가능한 제한된 크기의 메모리
                        report.AppendLine("OSLanguage: " + obj["OSLanguage"]);  //언어
                        report.AppendLine("Status: " + obj["Status"]);
                        report.AppendLine("TotalSwapSpaceSize: " + obj["TotalSwapSpaceSize"]);
                        report.AppendLine("TotalVisibleMemorySize: " + obj["TotalVisibleMemorySize"]);
                        report.AppendLine("Version: " + obj["Version"]);
                        report.AppendLine("WindowsDirectory: " + obj["WindowsDirectory"]); //Windows 설치폴더

                        break;
                    }
                }

                try
                {
                    // The SQL Server line appears only for a non-empty value; an error reading it
                    // is logged and the report continues.
                    if (!string.IsNullOrEmpty(watchedMachine.SqlServerVersion))
                        report.AppendLine("SQL Server Version(s): " + watchedMachine.SqlServerVersion);
                }
                catch (Exception)
                {
                    WatchdogLogWriter.LogWriter("Read SQL Server Error");
                }

                // 서비스 현재 상태 (실행/중지 등)
                try
                {
                    // Each watched process adds one 'ProcessID: status' line, after a header that
                    // is written only when the list is non-empty.
                    SortedBindingList<WatchedProcess> processes = watchedMachine.GetWatchedProcesses();
                    
                    if (processes.Count > 0)
                    {
                        report.AppendLine("");
                        report.AppendLine("Watched Process Information");
                        report.AppendLine("--------------------------------------");

                        foreach (WatchedProcess process in processes)
                        {
                            report.AppendLine(process.ProcessID + ": " + process.CurrentStatusString);
                        }
                    }
                }
                catch (Exception exc)
                {
                    WatchdogLogWriter.LogWriter("Read Watched Processes Error : " + exc.Message);
                }

                report.AppendLine("");
                report.AppendLine("Current System Status");
                report.AppendLine("-----------------------------------");
                // These statistics are read outside any inner try. An exception here jumps to the
                // outer handler, which logs it and still returns the text built so far, but the
                // report file is not written.
                report.AppendLine("Avg. CPU Utilization: " + this.watchedMachine.AverageCpuUtilization);
                report.AppendLine("Avg. Network Utilization: " + this.watchedMachine.AverageNetworkUtilization);
                report.AppendLine("Current CPU Utilization: " + this.watchedMachine.CurrentMachineStat.CpuUtilization);
                report.AppendLine("Current Network Utilization: " + this.watchedMachine.CurrentMachineStat.NetworkUtilization);
                report.AppendLine("");
                report.AppendLine("File System Information");
                report.AppendLine("------------------------------------------");

                try
                {
                    // The listing and the file write share one try, so the file is written only
                    // when the listing succeeds. A failure is logged and the returned result still
                    // carries the intended path.
                    report.Append(DirectoryLister.GetDirectoryListing(GlobalProperties.StartupFolder));

                    // Watchdog Report File 생성
                    Utilities.CreateDirectory(reportFileName);
                    // StreamWriter replaces any existing file of that name; the file holds the
                    // same text that is returned in ReportResult.
                    using (TextWriter writer = new StreamWriter(reportFileName))
                    {
                        writer.Write(report.ToString());
                        writer.Close();
                    }
                }
                catch (Exception exc)
                {
                    WatchdogLogWriter.LogWriter("Read GetDirectoryListing Error " + exc.Message);
                }
            }
            catch (ManagementException mexc)
            {
                // A WMI failure is the only case that returns null; other exceptions fall through
                // to a result with partial text.
                WatchdogLogWriter.LogWriter(mexc.Message);
                return null;
            }
            catch (Exception exc)
            {
                WatchdogLogWriter.LogWriter(exc.Message);
            }

            // Log files from GetLogFiles are collected and attached even when the report file
            // could not be written.
            return new ReportResult(reportFileName, report.ToString(), this.GetLogFiles());
        }

		/// <summary>
		/// Is Proxy Alive.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private bool IsProxyAlive(WatchableServiceType type)
		{
			// Gives false when no proxy is cached for the type or when its IsAlive call throws;
			// otherwise it gives the proxy's own answer. GetHealthData calls this while already
			// holding the same lock, which works because a C# lock can be re-entered by the thread
			// that holds it.
			bool result = false;

			try
			{
				lock (dicMonitorProxies)
				{
					if (dicMonitorProxies.ContainsKey(type))
					{
						result = dicMonitorProxies[type].IsAlive();
					}
					else
						return false;
				}
			}
			catch
			{
			}

			return result;
		}

		private string GetFilteredNetstatOutput()
		{
            const string FILTER_STRING = ":{0} :{1} :{2} :{3} :{4} :{5}";

			string net_output = String.Empty;

			try
			{
				using (Process processNT = new Process())
				{
					try
					{
						ProcessStartInfo procInfo = processNT.StartInfo;
						procInfo.UseShellExecute = false;
						procInfo.CreateNoWindow = true;
						procInfo.RedirectStandardOutput = true;
						procInfo.FileName = "cmd";
						procInfo.Arguments = "/C \"netstat -a | findstr \"" + string.Format(FILTER_STRING, 
                                7000, 
                                7001,
                                8734,
                                8738,
                                8735,
                                8736) + "\"\"";
                       
						processNT.Start();

						net_output = processNT.StandardOutput.ReadToEnd();

						processNT.WaitForExit(10000);
					}
					catch (Exception exc)
					{
						WatchdogLogWriter.LogWriter(exc.Message);
					}
				}
			}
			catch (Exception exc)
			{
				WatchdogLogWriter.LogWriter(exc.Message);
			}

			return net_output;
		}

		/// <summary>
		/// 수집할 로그 파일 목록 Get
		/// </summary>
		/// <returns></returns>
		private List<string> GetLogFiles()
		{
			// Two lists are kept: full paths to return, and bare file names used to avoid adding a
			// service's log a second time.
			List<string> logFiles = new List<string>();
			List<string> logFilesName = new List<string>();

			try
			{
				DirectoryInfo logFileInfo = new DirectoryInfo(LogWriter.CurrentLogFolder);

				foreach (FileInfo logFile in logFileInfo.GetFiles())
				{
					// Matches on the extension's ending, so '.log' is taken and '.txt' is skipped.
					if (logFile.Extension.EndsWith("log"))
					{
						logFiles.Add(logFile.FullName);
						logFilesName.Add(logFile.Name);
					}
				}

				// For each watched process of type WatchableService, the log file name its service
				// app would use is checked against the names gathered above. Only when that name
				// is absent is the app's most recent log file added, and an empty path means none
				// was found. Any exception ends collection and returns what was gathered so far.
				foreach (WatchedProcess watchedProcess in watchedMachine.GetWatchedProcesses())
				{
					if (watchedProcess.ProcessType == WatchedProcessType.WatchableService)
					{
						var type = ((TeldaliaProcess)watchedProcess).WatchableServiceType;
						var serviceApp = WatchdogUtil.GetServiceAppName(type);
						var logFileName = LogWriter.GetLogFileNameForApp(serviceApp);

						// 현재 로그에 해당 로그 파일이 존재하지 않는다면 추가한다.
						if (!logFilesName.Contains(logFileName))
						{
							string filePath = Utilities.GetMostRecentLogFile(serviceApp);

							if (filePath != string.Empty)
							{
								logFiles.Add(filePath);
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				WatchdogLogWriter.LogWriter(exc.Message);
			}

			return logFiles;
		}
		#endregion

        #region GetHealthData

		/// <summary>
		/// 감시중인 프로세스에 연결하여 상태정보를 조회한다
		/// </summary>
		public IHealthData GetHealthData(WatchableServiceType serviceType, string category, string processIP)
		{
			// Unlike most forwarding overloads, an unknown machine or a machine without a monitor
			// yields null here rather than an exception.
			if (gateway != null)
			{
				WatchedMachine machine = gateway.GetWatchedMachineByIP(processIP);

				if (machine == null || machine.WatchdogMonitor == null)
				{
					return null;
				}

				return machine.WatchdogMonitor.GetHealthData(serviceType, category);
			}
			else
				return GetHealthData(serviceType, category);
		}

		public IHealthData GetHealthData(WatchableServiceType serviceType)
		{
			// An empty category is passed through unchanged to the proxy's GetHealthData.
			return GetHealthData(serviceType, string.Empty);
		}

		/// <summary>
		/// 감시중인 프로세스에 연결하여 상태정보를 조회한다
		/// </summary>
		public IHealthData GetHealthData(WatchableServiceType serviceType, string category)
		{
			const string WatcherProxy = @"Watcher.rem";

			string localIP;
			int port;
			string serviceName;

			try
			{
				// Returns null without contacting anything when no watched process has this
				// service type or when no OS process runs under its ProcessName.
				WatchedProcess process = watchedMachine.FindProcess(serviceType);

				if (process == null)
				{
					return null;
				}

				string winProcessName = process.ProcessName;

				if (Process.GetProcessesByName(winProcessName).Length <= 0)
				{
					return null;
				}

				LogWriter.DebugWrite(GetType(), "'{0}' host request health data for '{1}'.", 
					((IPEndPoint)GenuineUtility.CurrentRemoteHost.PhysicalAddress).Address, serviceType);

				IMonitorProxy monitorProxy = null;

				lock (dicMonitorProxies)
				{
					#region Check Proxy Monitor

					// Tested under the lock, so a stopped monitor neither uses nor caches proxies.
					if (isStarted == false)
						return null;

					// Proxy Monitor가 살아 있는지 TEST
					if (IsProxyAlive(serviceType))
					{
						// A cached proxy that answers IsAlive is reused. The lock stays held
						// during this remote call, so other health queries wait until it returns.
						return dicMonitorProxies[serviceType].GetHealthData(category);
					}

					// A cached proxy that failed the liveness test is removed and its host
					// resources are released, ignoring errors, so the code below reconnects.
					if (dicMonitorProxies.ContainsKey(serviceType))
					{
						monitorProxy = dicMonitorProxies[serviceType];
						dicMonitorProxies.Remove(serviceType);
					}

					try
					{
						if (monitorProxy != null)
						{
							// Disconnect proxy.
							this.channel.ReleaseHostResources((MarshalByRefObject)monitorProxy, new Exception("Fail disconnect monitor proxy."));
						}
					}
					catch
					{
					}
				}

				#endregion

				// 처음 연결 시도
				// Get remote url
				WatchdogUtil.GetProcessRemotingInfo(serviceType, out localIP, out port, out serviceName);
				
				// The connection is made outside the lock. The address and port come from
				// WatchdogUtil for this service type, and the object name is always Watcher.rem.
				monitorProxy = this.ConnectService<IMonitorProxy>(localIP, port, WatcherProxy);
				
				lock (dicMonitorProxies)
				{
					// Indexer assignment adds or replaces, so a proxy stored meanwhile by another
					// caller for the same type is replaced by this one.
					dicMonitorProxies[serviceType] = monitorProxy;
				}

				LogWriter.InfoWrite(GetType(), "'{0}' proxy monitor connected.", serviceType);

				// Any failure in lookup, connection or the remote call is logged and ends in null.
				return monitorProxy.GetHealthData(category);

			}
			catch (Exception exc)
			{
				LogWriter.ErrorWrite(GetType(), "Error raised when get health data to {0}. The error is {1}.", serviceType, exc);
			}

			return null;
		}

		/// <summary>
		/// 해당 종류의 프로세스를 찾는다
		/// </summary>
		public TeldaliaProcess FindProcess(WatchableServiceType type)
		{
			// Returns the first watchable-service process with the given type, or null; the cast
			// is reached only after the ProcessType test has passed.
			foreach (WatchedProcess process in watchedMachine.GetWatchedProcesses())
			{
				if ((process.ProcessType == WatchedProcessType.WatchableService
						&& ((TeldaliaProcess)process).WatchableServiceType == type))
				{
					return process as TeldaliaProcess;
				}
			}

			return null;
		}
		#endregion
		#endregion

		#region Private Methods

		/// <summary>
		/// Uses string equality, so case matters, and the first match wins; errors while listing
		/// are logged and give null, the same as a miss.
		/// </summary>
		private WatchedProcess GetProcessByName(string processName)
		{
			try
			{
				foreach (WatchedProcess process in watchedMachine.GetWatchedProcesses())
				{
					if (process.ProcessName == processName)
						return process;
				}

				return null;
			}
			catch (Exception exc)
			{
				WatchdogLogWriter.LogWriter(exc.Message);
				return null;
			}
		}

		private void UpdateWatchedProcess(WatchedProcess watchedProcess)
		{
			// Nothing is reported without a gateway. With one, the whole machine record is sent
			// under the machine's IP, and any failure is logged.
			if (gateway == null)
			{
				return;
			}

			try
			{
				gateway.UpdateMachineStatistics(watchedMachine.IP, watchedMachine);
			}
			catch (Exception exc)
			{
				WatchdogLogWriter.LogWriter(exc.Message);
			}
		}

		private void UpdateServiceStatus(WatchedProcess process)
		{
			try
			{
				// Processes without status info are left untouched.
				if (process.CurrentStatusInfo == null)
				{
					return;
				}

                if (process.CurrentStatus == ProcessStatus.Running)
                {
                    // A running process gets its Windows process ID only once, from the first OS
                    // process sharing its name, so with two instances the ID may belong to either.
                    // Any status other than Running clears the ID, so it is looked up again after
                    // the next start.
                    if (process.WinProcessID == null)
                    {
                        Process[] processes = System.Diagnostics.Process.GetProcessesByName(process.ProcessName);

                        if (processes != null && processes.Length > 0)
                        {
                            process.WinProcessID = processes[0].Id;
                        }
                    }
                }
                else
                {
                    process.WinProcessID = null;
                }
			}
			catch (Exception exc)
			{
				WatchdogLogWriter.LogWriter(exc.Message);
			}
        }
        #endregion

        /// <summary>
        /// Raises the BranelorStarted event.
        /// </summary>
        public void NotifyBranelorStartup()
        {
            OnBranelorStarted();
        }

        #region IRemoteService 멤버

        /// <summary>
        /// Gets a value indicating whether is alive.
        /// </summary>
        /// <returns></returns>
        public bool IsAlive()
        {
            // Always true: any call that reaches this monitor finds it alive, and an unreachable
            // one fails the call instead, which IsAlive(string) turns into false.
            return true;
        }

        /// <summary>
        /// Get Version Infomation
        /// </summary>
        /// <returns></returns>
        public double GetVersion()
        {
            return ServiceVersion;
        }

        #endregion

        #region Server Event


        /// <summary>
        /// ResourceMonitor 이벤트 핸들러
        /// </summary>
        private void resourceMonitor_InformationUpdated(object sender, EventArgs e)
        {
            try
            {
                // The latest statistics record is the last entry of MachineStats. An empty list
                // throws here, and the catch then skips both the gateway report and the subscriber
                // notification.
                MachineStatRecord machineStat = watchedMachine.MachineStats[watchedMachine.MachineStats.Count - 1];

                if (gateway != null)
                {
                    gateway.ReportMachineStatistics(watchedMachine.IP, machineStat);

                    // With a gateway, the machine statistics are sent first, then
                    // UpdateWatchedProcess runs once per watched process; subscribers are notified
                    // whether or not a gateway exists.
                    foreach (WatchedProcess process in this.watchedMachine.GetWatchedProcesses())
                    {
                        this.UpdateWatchedProcess(process);
                    }
                }

                this.OnResourceInfoUpdated();
            }
            catch (Exception exc)
            {
                WatchdogLogWriter.LogWriter(exc);
            }
        }

        /// <summary>
        /// ProcessMonitor 이벤트 핸들러
        /// </summary>
        private void processMonitor_InformationUpdated(object sender, EventArgs e)
        {
            try
            {
                // Runs only with a gateway. Each process's Windows ID is refreshed before its
                // status is reported under the machine IP, and an exception from the gateway on
                // one process stops reporting for the remaining ones.
                if (gateway != null)
                {
                    foreach (WatchedProcess process in watchedMachine.GetWatchedProcesses())
                    {
                        UpdateServiceStatus(process);
                        gateway.ReportProcessStatus(watchedMachine.IP, process.ProcessName, process.CurrentStatusInfo);
                    }
                }
            }
            catch (Exception exc)
            {
                WatchdogLogWriter.LogWriter(exc);
            }
        }
        #endregion
    }
}
