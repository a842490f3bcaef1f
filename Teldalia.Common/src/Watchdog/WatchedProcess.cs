/*
 * Abstract base for a monitored process. Subclasses supply identity and cloning, while the base
 * keeps a status history capped at ten on each report, the current status, restart rules, service
 * details, and sampled CPU and memory figures. ReportStatus appends to the history and trims it to
 * the newest ten entries. Copy moves settings, rules and optionally status into another instance,
 * and subclasses use it to build clones. UpdateUtilitizations refreshes service information before
 * sampling the running process by ProcessName.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ServiceProcess;
using Teldalia.Common.Generic;


namespace Teldalia.Common.Watchdog
{
    [Serializable()]
    public abstract class WatchedProcess
    {
        #region Variables

        /// <summary>
        /// Created on the first sample that finds a running process and reused afterwards, so each
        /// later NextValue call measures against the previous sample.
        /// </summary>
        private PerformanceCounter cpuCounter;

        /// <summary>
        /// Oldest entries come first. ReportStatus keeps the list to ten entries, while
        /// AddStatusHistory appends without trimming.
        /// </summary>
        private List<ProcessStatusInfo> statusHistory = new List<ProcessStatusInfo>();
        private SortedBindingList<RestartRule> restartRules = new SortedBindingList<RestartRule>();
        private ProcessStatusInfo curStatus;
        #endregion

        #region Constructors

        /// <summary>
        /// IsAutoRestart is set here because the DefaultValue attribute on it only describes a
        /// default and assigns nothing.
        /// </summary>
        protected WatchedProcess() { IsAutoRestart = true; }

        #endregion

        #region Properties
        public abstract WatchedProcessType ProcessType { get; }

        public abstract string ProcessID { get; }
        
        public abstract string ProcessName { get; }        

        public string IP
        {
            get;
            set;
        }

        #region Status Management

        public abstract WatchedProcess Clone(bool includeStatusData);

        /// <summary>
        /// A read-only wrapper over the live list, not a copy, so it reflects entries added later.
        /// </summary>
        public ReadOnlyCollection<ProcessStatusInfo> StatusHistory
        {
            get
            {
                return new ReadOnlyCollection<ProcessStatusInfo>(statusHistory);
            }

        }

        public void AddStatusHistory(IList<ProcessStatusInfo> history)
        {
            lock (statusHistory)
            {
                statusHistory.AddRange(history);
            }
        }

        public void ReportStatus(ProcessStatusInfo currentStatus)
        {
            lock (statusHistory)
            {
                statusHistory.Add(currentStatus);
            }
            // curStatus is set outside the lock; the trim that follows takes the lock again on its
            // own.
            this.curStatus = currentStatus;

            RemoveOldStatusHistory(10);  //keep the last 10 status records in statusHistory
        }

        /// <summary>
        /// Removes from index 0, the oldest end. With 12 entries and a limit of 10, the two
        /// earliest reports are removed.
        /// </summary>
        private void RemoveOldStatusHistory(int maxRecords)
        {
            // The count is read inside the lock. A zero or negative result deletes nothing.
            lock (statusHistory)
            {
                int recordsToDelete = this.statusHistory.Count - maxRecords;
                for (int i = 0; i < recordsToDelete; i++)
                {
                    statusHistory.RemoveAt(0);
                }
            }
        }

        public ProcessStatusInfo CurrentStatusInfo
        {
            get { return curStatus; }
        }

        public ProcessStatus CurrentStatus
        {
            get
            {
                if (curStatus != null)
                {
                    return curStatus.Status;
                }
                else
                {
                    // Before any status has been reported, the status is Undefined.
                    return ProcessStatus.Undefined;
                }
            }            
        }


        public string CurrentStatusString
        {
            get
            {
                // An unmonitored process shows the NotMonitored text, whatever its last reported
                // status.
                if (this.IsMonitored)
                {
                    return Utilities.GetProcessStatusDisplay(CurrentStatus);
                }
                else
                {
                    return Utilities.GetProcessStatusDisplay(ProcessStatus.NotMonitored);
                }
            }
        }


        public bool IsMonitored
        {
            get;
            set;
        }

        public bool IsInErrorResolution
        {
            get;
            set;
        }

        [DefaultValue(true)]
        public bool IsAutoRestart
        {
            get;
            set;
        }

        public bool IsUserStopped
        {
            get;
            set;
        }

        public double CpuUtilization
        {
            get;
            set;
        }

        public double MemoryUtilization
        {
            get;
            set;
        }

        /// <summary>
        /// Determines if the current process is a windows service
        /// </summary>
        public bool IsWindowsService
        {
            get;
            set;
        }

        public bool IsServiceInstalled
        {
            get;
            set;
        }

        public ServiceStartMode ServiceStartMode
        {
            get;
            set;
        }

        public virtual string ServiceName
        {
            get;
            set;
        }

        public string Version
        {
            get;
            set;
        }

        public int? WinProcessID
        {
            get;
            set;
        }

        public SortedBindingList<RestartRule> RestartRules
        {
            get { return restartRules; }
        }
        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Copies flags, service details and utilization onto target. Restart rules are appended as
        /// the same RestartRule references, so target keeps any rules it already had and shares
        /// rule objects with this instance.
        /// </summary>
        public virtual void Copy(WatchedProcess target, bool includeStatusData)
        {
            target.IP = this.IP;
            target.IsMonitored = this.IsMonitored;
            target.IsInErrorResolution = this.IsInErrorResolution;
            target.IsWindowsService = this.IsWindowsService;
            target.IsServiceInstalled = this.IsServiceInstalled;
            target.ServiceName = this.ServiceName;
            target.Version = this.Version;
            target.WinProcessID = this.WinProcessID;
            target.CpuUtilization = this.CpuUtilization;
            target.MemoryUtilization = this.MemoryUtilization;
            target.IsAutoRestart = this.IsAutoRestart;

            foreach (RestartRule restartRule in RestartRules)
            {
                target.RestartRules.Add(restartRule);
            }

            // With status data, the whole history is appended and the current status is set
            // directly. Without it, only the current status is reported, which adds one history
            // entry and trims to ten.
            if (includeStatusData)
            {
                target.AddStatusHistory(this.StatusHistory);
                target.curStatus = this.curStatus;
            }
            else if (CurrentStatusInfo != null)
            {
                target.ReportStatus(CurrentStatusInfo);
            }
        }

        public virtual void UpdateUtilitizations()
        {
            // Service information is refreshed first, whether or not the process is running.
            this.UpdateServiceValues();

            // Processes are matched by ProcessName. When none is running, CpuUtilization and
            // MemoryUtilization keep their previous values.
            Process[] processes = Process.GetProcessesByName(this.ProcessName);
            if (processes.Length > 0)
            {
                if (cpuCounter == null)
                {
                    cpuCounter = new PerformanceCounter("process", "% Processor Time", this.ProcessName);
                }
                // NextValue on a rate counter returns 0 on its first call, so the first sample
                // after the counter is created reads as idle.
                CpuUtilization = cpuCounter.NextValue();
                // Integer division of the first matching process's working set by 1024 gives
                // kilobytes; 52,428,800 bytes becomes 51,200.
                MemoryUtilization = processes[0].WorkingSet64 / 1024;
            }
        }

        public virtual void UpdateServiceValues()
        {
            //local
            if (this.IsWindowsService)
            {
                this.IsServiceInstalled = Utilities.IsInstalledWindowsService(ServiceName);
                using (ServiceController svdog = new ServiceController(ServiceName))
                {
                    // When the service is not installed, the start mode is reported as Automatic
                    // without a query.
                    this.ServiceStartMode = this.IsServiceInstalled ? ServiceHelper.QueryStartMode(svdog) : ServiceStartMode.Automatic;
                }
            }
        }

        #endregion
    }
}
