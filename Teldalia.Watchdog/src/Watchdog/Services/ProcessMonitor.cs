/*
 * Polls the watched processes of one machine on a small thread pool, reports each process's
 * status, and restarts processes that stay failed too long. Start stores the machine and queues
 * ResourceMonitorProc. That method runs one CheckLocalProcesses pass and then queues itself again.
 * Each pass gets a status from the shared server status for Teldalia services, or from a by-name
 * running check for external executables. Once IsNeedProcessRestart finds a failure streak of 30
 * seconds, the pass queues RestartProcessProc, which kills the process and starts it again. The
 * streak start times in procFailStartTimes are shared by the polling pass and the restart work
 * items, so every access takes a lock on that dictionary.
 */
using System;
using System.IO;
using System.Threading;
using System.ServiceProcess;
using System.Diagnostics;

using Teldalia.Common;
using Teldalia.Common.Generic;
using Teldalia.Common.Watchdog;
using Teldalia.Common.Entities;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Watchdog.Properties;
using System.Collections.Generic;
using Teldalia.Common.Data;

namespace Teldalia.Watchdog.Services
{
	public class ProcessMonitor
	{
		#region Fields

		/// <summary>
		/// Set by Start. Each polling pass reads it, and the public StartProcess and StopProcess
		/// overloads pass it on.
		/// </summary>
		private WatchedMachine machineInfo;

		// Process Time

		private Dictionary<string, DateTime> processStatusFailTimes = new Dictionary<string, DateTime>();

		/// <summary>
		/// Maps ProcessID to the time the current failure streak was first seen. An entry is
		/// removed when the process reports healthy, or when a restart begins, so the next failure
		/// starts a fresh 30 second wait.
		/// </summary>
		private Dictionary<string, DateTime> procFailStartTimes = new Dictionary<string, DateTime>();

		/// <summary>
		/// Seconds a process must have been failing, counted from its entry in procFailStartTimes,
		/// before it is restarted.
		/// </summary>
		const int SERVICE_STOP_COUNTS = 30;

		/// <summary>
		/// Milliseconds between polls. The 10000 default (10 s) is replaced by the setting in the
		/// constructor.
		/// </summary>
		private int processPollingInterval = 10000;
		/// <summary>
		/// Runs both the self-rescheduling polling loop and the queued restart work items.
		/// </summary>
		private SimpleThreadPool monitorThread = new SimpleThreadPool("ProcessMonitorThread", 3);
		public event EventHandler InformationUpdated;
		/// <summary>
		/// Polling work items are queued under guidMonitor, and restart work items under
		/// guidHandleError.
		/// </summary>
		private Guid guidMonitor = new Guid("55E9DE80-B698-40d0-A3DA-D9B2F13B9F42");
		private Guid guidHandleError = new Guid("9AC6B51C-F29B-4788-929A-ACF34874C8AE");

		/// <summary>
		/// Processes whose ProcessName is in this list are never restarted automatically.
		/// </summary>
		private List<string> manualStartProcesses = new List<string>();
		#endregion Fields

		#region Constructor

		public ProcessMonitor()
		{
			// Any failure while reading settings is swallowed. If the split fails, the interval
			// already read is kept and the list stays as far as it was filled.
			try
			{
				// The setting is in seconds. For example, 5 becomes 5000 ms.
				processPollingInterval = Settings.Default.ProcessPollingFrequencySeconds * 1000;

				// manually started processes
				string[] processes = Settings.Default.ManualStartProcesses.Split(';');
				// A setting of "a;b" adds "a" and "b". An empty setting adds a single empty
				// string.
				foreach (string proc in processes)
					manualStartProcesses.Add(proc);
			}
			catch { }
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// The value is in milliseconds. ResourceMonitorProc reads it each time it reschedules, so
		/// a new value takes effect from the next queued poll.
		/// </summary>
		public int ProcessInterval
		{
			get { return processPollingInterval; }
			set
			{
				if (processPollingInterval == value)
					return;

				processPollingInterval = value;
			}
		}

		#endregion // Properties

		#region CheckLocalProcess

		/// <summary>
		/// Runs one polling pass and always reschedules itself, even after an exception, so the
		/// loop keeps going while the pool accepts work.
		/// </summary>
		private void ResourceMonitorProc(object objState)
		{
			bool bExceptionOccurred = false;
			try
			{
				// True when at least one restart was queued during this pass.
				bExceptionOccurred = CheckLocalProcesses(machineInfo) > 0;

				OnInformationUpdated();
			}
			catch (Exception x)
			{
				LogWriter.WriteLogEntry(x);
			}


			// Queued after the try/catch so a failing pass cannot end the loop. With a 10000 ms
			// interval and a restart pending, the next poll comes after 500 ms instead.
			this.monitorThread.QueueUserWorkItem(new WaitCallback(ResourceMonitorProc), this,
				guidMonitor, bExceptionOccurred ? 500 : processPollingInterval);
		}

		/// <summary>
		/// Returns how many restarts this pass queued. An exception for one process is logged, and
		/// the remaining processes are still checked.
		/// </summary>
		private int CheckLocalProcesses(WatchedMachine info)
		{
			string execFilePath = "";
			int iBadProcCnt = 0;
			foreach (WatchedProcess proc in info.GetWatchedProcesses())
			{
				try
				{
					// Services are checked only when they are installed and set to start
					// automatically.
					if (!proc.IsMonitored)
						continue;

					if (proc.IsWindowsService)
					{
						if (!proc.IsServiceInstalled || proc.ServiceStartMode != ServiceStartMode.Automatic)
							continue;
					}

					// The path is used only to fill in a missing Version. An empty path fails
					// File.Exists, so the version is then left unread.
					execFilePath = this.GetProcessFilePath(proc);

					// Get module status
					ProcessStatusInfo status = this.GetProcessStatus(proc);
					// Null when GetProcessStatus has no check for this process.
					if (status == null)
						continue;

					// Update proc information
					if (string.IsNullOrEmpty(proc.Version) && File.Exists(execFilePath))
						proc.Version = GetFileVersion(execFilePath);
					// Copies identity onto the status before it is reported.
					status.IP = proc.IP;
					status.ProcessID = proc.ProcessID;

					// Report process status to branelor
					proc.ReportStatus ( status );

					// Any status other than Stopped or Fail counts as healthy. It clears error
					// resolution and ends the failure streak.
					if (status.Status != ProcessStatus.Stopped && status.Status != ProcessStatus.Fail)
					{
						proc.IsInErrorResolution = false;
						lock ( procFailStartTimes )
						{
							if ( this.procFailStartTimes.ContainsKey ( proc.ProcessID ) )
								this.procFailStartTimes.Remove ( proc.ProcessID );
						}
						continue;
					}

					// Failing processes that are excluded from restart never get a streak entry,
					// so IsNeedProcessRestart is never reached for them.
					if ( this.manualStartProcesses.Contains ( proc.ProcessName ) || proc.IsAutoRestart == false ||  proc.IsUserStopped )
					{
						continue;
					}

					// filtering log
					bool logging = true;
					proc.IsInErrorResolution = true;
					// processStatusFailTimes holds when a failure was last logged for each
					// ProcessID. A first failure always logs, and later failures log again only
					// after more than 15 minutes. For example, a failure 10 minutes after the last
					// log is not logged, but one 16 minutes after it is. Entries are not cleared
					// on recovery.
					if (this.processStatusFailTimes.ContainsKey(status.ProcessID))
						logging = DateTime.Now.Subtract(processStatusFailTimes[status.ProcessID]).TotalMinutes > 15;

					// write log if needed
					if ( logging )
					{
						this.processStatusFailTimes[status.ProcessID] = DateTime.Now;
						string message = string.Format("Process {0} reported status of {1}.", proc.ProcessID, status.Status);

						if (status.StatusMessage != "")
							message += "  Message: " + status.StatusMessage;

						LogWriter.InfoWrite(GetType(), message);
					}

					// When the streak has reached the threshold, the restart runs on the pool and
					// is counted so the next poll comes sooner.
					if ( this.IsNeedProcessRestart(proc))
					{
						this.monitorThread.QueueUserWorkItem(
							new WaitCallback(this.RestartProcessProc),
							new RestartProcessParam(info, proc), this.guidHandleError);
						iBadProcCnt++;
					}
				}
				catch (Exception x)
				{
					LogWriter.ErrorWrite(GetType(), "Error raised when check local processes. the error is {0}", x);
				}
			}

			return iBadProcCnt;
		}

		/// <summary>
		/// Process types other than the two handled here get an empty path.
		/// </summary>
		private string GetProcessFilePath(WatchedProcess process)
		{
			switch (process.ProcessType)
			{
				case WatchedProcessType.WatchableService :
					return WatchdogUtil.GetServiceExecutablePath(((TeldaliaProcess)process).WatchableServiceType);
				case WatchedProcessType.ExternalExecutable :
					return ((ExternalProcess)process).ExecutablePath;
				default :
					return string.Empty;
			}
		}

		/// <summary>
		/// Teldalia processes report through LoadServerStatus. External processes are checked only
		/// by whether a process with their name is running.
		/// </summary>
		private ProcessStatusInfo GetProcessStatus(WatchedProcess process)
		{
			// Stays null for other process types, and for watchable services whose start mode is
			// not Automatic.
			ProcessStatusInfo status = null;

			switch (process.ProcessType)
			{
				case WatchedProcessType.WatchableService:
				{
					if (process.ServiceStartMode == ServiceStartMode.Automatic)
						status = this.LoadServerStatus(((TeldaliaProcess)process).WatchableServiceType);
				}
				break;
				case WatchedProcessType.ExternalExecutable:
				{
					status = new ProcessStatusInfo(ProcessStatus.Running);

					// External executables report only Running or Stopped, based on whether a
					// process with that name exists.
					if (!Utilities.IsProcessRunning(process.ProcessName))
					{
						status.Status = ProcessStatus.Stopped;
					}
				}
				break;
			}
			return status;
		}

		/// <summary>
		/// Returns an empty string when the version info cannot be read.
		/// </summary>
		private string GetFileVersion(string filePath)
		{
			FileVersionInfo fileInfo = null;

			try
			{
				fileInfo = FileVersionInfo.GetVersionInfo(filePath);
			}
			catch { }

			if(fileInfo == null)
				return string.Empty;

			return fileInfo.FileVersion;
		}

		/// <summary>
		/// Starts from Stopped, so an unhandled service type or an exception while loading yields
		/// Stopped.
		/// </summary>
		private ProcessStatusInfo LoadServerStatus(WatchableServiceType serviceType)
		{
			LocalServerProcessStatus serverStatus = null;
			ProcessStatus processStatus = ProcessStatus.Stopped;

			try
			{
				switch (serviceType)
				{
					case WatchableServiceType.MediaControlServer:
						serverStatus = LocalServerProcessStatus.LoadServerStatus(ServerType.MediaControlServer);
						break;
					case WatchableServiceType.StorageServer:
						serverStatus = LocalServerProcessStatus.LoadServerStatus(ServerType.StorageServer);
						break;
					case WatchableServiceType.InteropServer:
						serverStatus = LocalServerProcessStatus.LoadServerStatus(ServerType.InteropServer);
						break;
					case WatchableServiceType.LPRServer:
						serverStatus = LocalServerProcessStatus.LoadServerStatus(ServerType.LPRServer);
						break;
				}

				if (serverStatus != null)
				{
					// A record counts as stale after more than twice its UpdateInterval, measured
					// in seconds. With UpdateInterval 5, a record last updated 11 s ago is
					// reported as Fail.
					if ((DateTime.Now - serverStatus.LastUpdateTime).TotalSeconds > serverStatus.UpdateInterval * 2)
					{
						LogWriter.ErrorWrite(GetType(), "Can't load server status ('{0}')", serviceType);
						processStatus = ProcessStatus.Fail;
					}
					else
					{
						processStatus = serverStatus.ProcessStatus;
					}
				}
			}
			catch (Exception x)
			{
				LogWriter.ErrorWrite(this.GetType(), "Watchdog ProcessMonitor LoadServerStatus Error. the error is {0}", x);
			}

			// The status message is attached only when a record was loaded, even when that record
			// was stale.
			if (serverStatus != null)
				return new ProcessStatusInfo(processStatus, serverStatus.StatusMessage);
			else
				return new ProcessStatusInfo(processStatus);
		}

		/// <summary>
		/// Returns true once this process has been failing for 30 seconds or more.
		/// </summary>
		private bool IsNeedProcessRestart(WatchedProcess watchedProc)
		{
			// The first call for a process records the streak start. The elapsed time is truncated
			// to whole seconds. With a 10 s poll, calls at 0, 10, 20 and 30 s after the start
			// return true only at 30.
			int iBadProcCnt = 0;
			lock (this.procFailStartTimes)
			{
				if ( !this.procFailStartTimes.ContainsKey ( watchedProc.ProcessID ) )
					this.procFailStartTimes.Add ( watchedProc.ProcessID, DateTime.Now );

				iBadProcCnt = (int)DateTime.Now.Subtract(this.procFailStartTimes[watchedProc.ProcessID]).TotalSeconds;
			}
			return (iBadProcCnt >= Watchdog.Services.ProcessMonitor.SERVICE_STOP_COUNTS);
		}

        /// <summary>
        /// Removes the streak entry before killing and starting, so the next failure waits a full
        /// 30 seconds again.
        /// </summary>
        private void RestartProcessProc(object processObj)
        {
            RestartProcessParam restartParam = processObj as RestartProcessParam;
            WatchedProcess process = restartParam.Process;
            if (process == null)
                return;

            try
            {
                lock (this.procFailStartTimes)
                {
                    this.procFailStartTimes.Remove ( process.ProcessID );
                }
                this.KillProcessor(process);
                this.StartProcess(restartParam.WatchedMachine, process);
                LogWriter.InfoWrite(GetType(), "'{0}' process restarted.", process.ProcessName);
            }
            catch (Exception x)
            {
                LogWriter.ErrorWrite(GetType(), "Error raised when restart '{0}' process. the error is {1}",
                    process.ProcessName, x);
            }
        }

		/// <summary>
		/// Logs a resource snapshot, then kills every process with that name together with its
		/// children. It waits up to 2 s for each to exit and logs any that are still running.
		/// </summary>
		private void KillProcessor(object processObj)
		{
			WatchedProcess process = (WatchedProcess)processObj;

			this.PrintProcessResource(process);

            Utilities.IsProcessRunning(process.ProcessName);

            #region Kill all child process and process itself

            Process[] procs = System.Diagnostics.Process.GetProcessesByName(process.ProcessName);
            foreach (Process proc in procs)
            {
                LogWriter.InfoWrite(GetType(), "Kill '{0}' process.", proc.ProcessName);
                Utilities.KillProcessAndChildren(proc.Id);
                proc.WaitForExit(2000);

                if (proc.HasExited == false)
                    LogWriter.ErrorWrite(GetType(), "'{0}' process has not exited.", proc.ProcessName);
            }

            #endregion Kill all child process and process itself
        }

		/// <summary>
		/// Logs counters for the first process with that name only. Any error is swallowed, so
		/// logging never blocks the kill.
		/// </summary>
		private void PrintProcessResource(WatchedProcess process)
		{
			try
			{
#region Log process resource

				Process[] procs = Process.GetProcessesByName(process.ProcessName);

				if (procs.Length > 0)
				{
					string infoLog = "[#] RESOURCE CHECK OF KILL-PROCESS :  " +
						"HandleCount={0}, ThreadCount={1}, MemorySize={2}, WorkingSet={3}, " +
						"PagedMemorySize={4}, VirtualMemorySize={5}, PagedSystemMemorySize={6}, " +
						"PeakPagedMemorySize={7}, PeakVirtualMemorySize={8}\r\n";
					
					string resourceLog = string.Format
						( infoLog
						, procs[0].HandleCount
						, procs[0].Threads.Count
						, procs[0].PrivateMemorySize64
						, procs[0].WorkingSet64
						, procs[0].PagedMemorySize64
						, procs[0].VirtualMemorySize64
						, procs[0].PagedSystemMemorySize64
						, procs[0].PeakPagedMemorySize64
						, procs[0].PeakVirtualMemorySize64
						);

					LogWriter.WriteLogEntry(resourceLog, LogType.File);
				}
#endregion Log process resource
			}
			catch { }
		}

		/// <summary>
		/// Starts the process, through the service controller when it is an installed service.
		/// </summary>
		/// <returns>Whether it succeed or not.</returns>
		private bool StartProcess(WatchedMachine info, WatchedProcess process)
		{
			try
			{
				LogWriter.InfoWrite(GetType(), "Start process (Datime: {0}, Process: {1})",
					DateTime.Now, process.ProcessName);

				// An installed service that is not Disabled returns true whether it was started
				// here or was already starting or running. A Disabled service returns false.
				if (process.IsServiceInstalled)
				{
					ServiceController sc = new ServiceController(process.ServiceName);

					if (process.ServiceStartMode != ServiceStartMode.Disabled)
					{
						if( sc.Status != ServiceControllerStatus.StartPending &&
							sc.Status != ServiceControllerStatus.Running )
						{
							sc.Start ( );
						}

						return true;
					}
					else
						return false;
				}
				else
				{
					// Not running as a service: launches the executable directly. Command-line
					// arguments are used only for external executables.
					string exeFilePath = "";
					string cmdLineArg = "";

					if (process.ProcessType == WatchedProcessType.ExternalExecutable)
					{
						ExternalProcess exProcess = ((ExternalProcess)process);
						exeFilePath = exProcess.ExecutablePath;
						cmdLineArg = exProcess.CmdLineArgs;
					}
					else if (process.ProcessType == WatchedProcessType.WatchableService)
					{
						TeldaliaProcess spProcess = ((TeldaliaProcess)process);
						exeFilePath = WatchdogUtil.GetServiceExecutablePath(spProcess.WatchableServiceType);
					}

					Process proc = new Process();
					proc.StartInfo.FileName = exeFilePath;
					proc.StartInfo.Arguments = cmdLineArg;
                    return proc.Start();
				}
			}
			catch (Exception x)
			{
				LogWriter.ErrorWrite(GetType(), "Error raised when start '{0}' process. the error is {1}",
					process.ProcessName, x);
				return false;
			}
		}

		/// <summary>
		/// Stops by one of three routes: the service controller for installed services, the remote
		/// StopService call for other watchable services, or a kill. It then waits for the name to
		/// disappear and kills whatever is still running.
		/// </summary>
		private bool StopProcess(WatchedMachine info, WatchedProcess process)
		{
			try
			{
				bool bServiceStopped = false;

				LogWriter.InfoWrite(GetType(), "StopProcess (Datetime: {0}, Process: {1})",
					DateTime.Now, process.ProcessName);

				if (process.IsServiceInstalled)
				{
					try
					{
						// Set before the stop attempt, so it stays true even when the stop throws
						// and the process is killed instead.
						bServiceStopped = true;

						ServiceController sc = new ServiceController(process.ServiceName);
						if (sc.Status != ServiceControllerStatus.Stopped)
							sc.Stop();
					}
					catch (Exception x)
					{
						LogWriter.ErrorWrite(GetType(), "Error raised when stop '{0}' service. the error is {1}",
							process.ServiceName, x);
						this.KillProcessor(process);
					}
				}
				else
				{
					if (process.ProcessType == WatchedProcessType.WatchableService)
					{
						try
						{
							// The remote object is reached at the address and port that
							// WatchdogUtil returns for this service type.
							string remoteObjectName = "Watcher.rem";

							string address;
							int port;
							string protocolPrefix;
							WatchdogUtil.GetProcessRemotingInfo(((TeldaliaProcess)process).WatchableServiceType,
								out address, out port, out protocolPrefix);

							IMonitorProxy monitor = Teldalia.Common.Generic.Remoting.ActivateRemotedService<IMonitorProxy > ( address, port, remoteObjectName );
							if ( monitor != null )
							{
								monitor.StopService();
							}
						}
						catch (Exception sysException)
						{
							LogWriter.ErrorWrite(GetType(), "Failed to stop service {0}. Exception: {1}", process.ProcessName, sysException);
						}
					}
					else
					{
						this.KillProcessor(process);
					}
				}

				bool bStopped = !Utilities.IsProcessRunning(process.ProcessName, bServiceStopped);

				DateTime stopWaitStartTm = DateTime.Now;
				// Checks every 500 ms for up to 10 s. A process still present after that is
				// killed.
				while (DateTime.Now.Subtract(stopWaitStartTm).TotalSeconds < 10 && bStopped == false)
				{
					bStopped = !Utilities.IsProcessRunning(process.ProcessName, bServiceStopped);
					if (bStopped == false)
						Thread.Sleep(500);
				}

				if (bStopped == false)
					this.KillProcessor(process);

				// True means the stop sequence finished without an escaping exception, not that
				// the process is confirmed gone.
				return true;
			}
			catch (Exception x)
			{
				LogWriter.ErrorWrite(GetType(), "Error raised when stop '{0}' process. the error is {1}",
					process.ProcessName, x);
				return false;
			}
		}
		#endregion CheckLocalProcess

		#region Public Methods

		/// <summary>
		/// Starts the pool and queues the first polling pass. Later passes reschedule themselves
		/// from ResourceMonitorProc.
		/// </summary>
		public void Start(WatchedMachine info)
		{
			machineInfo = info;
			this.monitorThread.Start();
			this.monitorThread.QueueUserWorkItem(new WaitCallback(ResourceMonitorProc), this, this.guidMonitor);
		}

		/// <summary>
		/// Stops the pool that carries both the polling loop and the restarts.
		/// </summary>
		public void Stop()
		{
			this.monitorThread.Stop();
		}

		/// <summary>
		/// Starts target process.
		/// </summary>
		/// <param name="process">Process to start</param>
		/// <returns>Whether it succeed or not.</returns>
		public bool StartProcess(WatchedProcess process)
		{
			// Uses the machine stored by Start, which is null before Start has been called.
			return this.StartProcess(this.machineInfo, process);
		}

		/// <summary>
		/// Stops target process.
		/// </summary>
		/// <param name="process">Proccess to stop</param>
		/// <returns>Whether it succeed or not.</returns>
		public bool StopProcess(WatchedProcess process)
		{
			return this.StopProcess(this.machineInfo, process);
		}
		#endregion // Public Methdos

		#region Event Methods
		/// <summary>
		/// Raised after each polling pass on a pool thread. An exception in a handler is caught and
		/// logged by ResourceMonitorProc.
		/// </summary>
		protected void OnInformationUpdated()
		{
			if (InformationUpdated == null)
				return;

			InformationUpdated(this, EventArgs.Empty);
		}
		#endregion // Event Methods
	}

	/// <summary>
	/// Bundles the machine and the process into the single state object that a WaitCallback
	/// accepts.
	/// </summary>
	public class RestartProcessParam
	{
		private WatchedMachine _machineInfo;
		private WatchedProcess _process;

		public RestartProcessParam(WatchedMachine info, WatchedProcess proc)
		{
			_machineInfo = info;
			_process = proc;
		}

		public WatchedMachine WatchedMachine { get { return _machineInfo; } }
		public WatchedProcess Process { get { return _process; } }
	}
}
