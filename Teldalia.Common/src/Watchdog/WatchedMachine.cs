/*
 * Models one monitored machine: its hardware and software description, the processes watched on
 * it, its drives, a history of machine-wide utilization records, settings and restart rules.
 * Scalar setters raise PropertyChanged only when the value really changes, and changing IP also
 * pushes the new address into every watched process. Methods that change or search the process
 * list lock on that list object, which is why it is cleared and refilled in place rather than
 * replaced. Clone and Copy build a snapshot of this machine, while UpdateLiveData and
 * UpdateMachineStats merge only newer status entries and stat records from a source machine into
 * this one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Teldalia.Common.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using System.Net.NetworkInformation;

namespace Teldalia.Common.Watchdog
{
    [Serializable]
    public class WatchedMachine : INotifyPropertyChanged
    {
        /// <summary>
        /// Excluded from binary serialization; it acts as a cached interface that the IP setter
        /// resets to null, so it never outlives a change of address.
        /// </summary>
        [NonSerialized]
        private NetworkInterface _networkInterface = null;

        private string _ip;
        private string _name;
        private string _os;
        private int _processorCount;
        private string _processorDescription;
        private string _graphicCard;
        private string _mainbord;
        private long _totalMemory;
        private string _sqlServerVersion;

        /// <summary>
        /// This list object is also the lock for every process-list operation, so the field is only
        /// ever cleared and refilled, never reassigned, to keep one lock identity.
        /// </summary>
        private SortedBindingList<WatchedProcess> _watchedProcesses = new SortedBindingList<WatchedProcess>();
        private SortedBindingList<WatchedDrive> _drives = new SortedBindingList<WatchedDrive>();
        private SortedBindingList<MachineStatRecord> _machineStats = new SortedBindingList<MachineStatRecord>();
        private MachineSettings _settings = new MachineSettings();
        private SortedBindingList<RestartRule> _restartRules = new SortedBindingList<RestartRule>();
        /// <summary>
        /// Kept out of serialization so that subscribers are not serialized along with the machine.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChangedHandler;

        public WatchedMachine(string hostName)
        {
            _name = hostName;
        }

        public WatchedMachine(string ip, string hostName)
        {
            _ip = ip;
            _name = hostName;
        }

        /// <summary>
        /// Used by Clone, which leaves every field at its initializer default until Copy fills it.
        /// </summary>
        private WatchedMachine()
        {

        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks on this object, so concurrent subscribe
            // and unsubscribe calls cannot lose a handler during the delegate combine.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                propertyChangedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                propertyChangedHandler -= value;
            }
        }

        protected void OnPropertyChanged(string propName)
        {
            // With no subscribers it returns before any event args are created.
            if (propertyChangedHandler == null) return;
            propertyChangedHandler(this, new PropertyChangedEventArgs(propName));
        }

        // Properties

        public string IP
        {
            get
            {
                return _ip;
            }
            set
            {
                // String inequality compares contents, so assigning an equal address raises no
                // event and leaves the processes and cached interface untouched.
                if (_ip != value)
                {
                    _ip = value;
                    // Every watched process is given the new address under the list lock, so the
                    // machine and its processes stay in step.
                    lock (_watchedProcesses)
                    {
                        foreach (WatchedProcess process in _watchedProcesses) process.IP = value;
                    }
                    // The cached interface belonged to the old address and is dropped, so a caller
                    // has to assign a fresh one.
                    _networkInterface = null;
                    OnPropertyChanged("IP");
                }
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public string OS
        {
            get
            {
                return _os;
            }
            set
            {
                if (_os != value)
                {
                    _os = value;
                    OnPropertyChanged("OS");
                }
            }
        }

        public int ProcessorCount
        {
            get
            {
                return _processorCount;
            }
            set
            {
                if (_processorCount != value)
                {
                    _processorCount = value;
                    OnPropertyChanged("ProcessorCount");
                }

            }
        }

        public string ProcessorDescription
        {
            get
            {
                return _processorDescription;
            }
            set
            {
                if (_processorDescription != value)
                {
                    _processorDescription = value;
                    OnPropertyChanged("ProcessorDescription");
                }
            }
        }

        public string GraphicCard
        {
            get
            {
                return _graphicCard;
            }
            set
            {
                if (_graphicCard != value)
                {
                    _graphicCard = value;
                    OnPropertyChanged("GraphicCard");
                }
            }
        }

        public string MainBoard
        {
            get
            {
                return _mainbord;
            }
            set
            {
                if (_mainbord != value)
                {
                    _mainbord = value;
                    OnPropertyChanged("MainBoard");
                }
            }
        }

        public long TotalMemory
        {
            get
            {
                return _totalMemory;
            }
            set
            {
                if (_totalMemory != value)
                {
                    _totalMemory = value;
                    OnPropertyChanged("TotalMemory");
                }
            }
        }

        public string SqlServerVersion
        {
            get
            {
                return _sqlServerVersion;
            }
            set
            {
                if (_sqlServerVersion != value)
                {
                    _sqlServerVersion = value;
                    OnPropertyChanged("SqlServerVersion");
                }
            }
        }

        public IWatchdogMonitor WatchdogMonitor { get; set; }

        /// <summary>
        /// Returns the live list itself, unlike GetWatchedProcesses, which hands back a new list
        /// built under the lock; Copy and UpdateLiveData still read through this property.
        /// </summary>
        [Obsolete("Don't use this property.Will be remove.")]
        public SortedBindingList<WatchedProcess> WatchedProcesses
        {
            get
            {
                return _watchedProcesses;
            }
        }

        public SortedBindingList<WatchedDrive> Drives
        {
            get
            {
                return _drives;
            }
            set
            {
                _drives = value;
            }
        }

        public SortedBindingList<MachineStatRecord> MachineStats
        {
            get
            {
                return _machineStats;
            }
        }

        /// <summary>
        /// Scans every record for the latest Timestamp; because the comparison is strict, the first
        /// of equal timestamps wins, e.g. 10:00, 10:05, 10:05 yields the first 10:05 record. It
        /// returns null on an empty list and also when every timestamp is DateTime.MinValue.
        /// </summary>
        public MachineStatRecord CurrentMachineStat
        {
            get
            {
                DateTime maxTimestamp = DateTime.MinValue;
                MachineStatRecord current = null;
                foreach (MachineStatRecord record in _machineStats)
                {
                    if (record.Timestamp > maxTimestamp)
                    {
                        maxTimestamp = record.Timestamp;
                        current = record;
                    }
                }

                return current;
            }
        }

        public bool HasMachineStats
        {
            get
            {
                return _machineStats.Count > 0;
            }
        }

        public double CurrentCpuUtilization
        {
            get
            {
                // An empty history reports 0 rather than looking up a latest record; the two
                // properties below follow the same rule.
                if (!HasMachineStats)
                {
                    return 0;
                }

                return CurrentMachineStat.CpuUtilization;
            }
        }

        public double CurrentMemoryUtilization
        {
            get
            {
                if (!HasMachineStats)
                {
                    return 0;
                }

                return CurrentMachineStat.MemoryUtilization;
            }
        }

        public double CurrentNetworkUtilization
        {
            get
            {
                if (!HasMachineStats)
                {
                    return 0;
                }
                return CurrentMachineStat.NetworkUtilization;
            }
        }

        public MachineSettings Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                _settings = value;
            }
        }

        public SortedBindingList<RestartRule> RestartRules
        {
            get
            {
                return _restartRules;
            }
        }

        [XmlIgnore]
        public NetworkInterface NetworkInterface
        {
            get
            {
                return _networkInterface;
            }
            set
            {
                _networkInterface = value;
            }
        }

        // Calulated Properties

        public double AverageCpuUtilization
        {
            get
            {
                double total = 0;
                foreach (MachineStatRecord record in _machineStats)
                {
                    total += record.CpuUtilization;
                }

                // A plain mean over all records, with 0 for an empty history; e.g. 20, 40 and 60
                // give 40.
                return _machineStats.Count > 0 ? (total / _machineStats.Count) : 0;
            }
        }

        public double AverageNetworkUtilization
        {
            get
            {
                double total = 0;
                foreach (MachineStatRecord record in _machineStats)
                {
                    // Negative readings are left out of the total but still counted in the
                    // divisor, so 30, -1 and 60 give 90 / 3 = 30.
                    if (record.NetworkUtilization >= 0)
                        total += record.NetworkUtilization;
                }

                return _machineStats.Count > 0 ? (total / _machineStats.Count) : 0;
            }
        }

        public double AverageMemoryUtilization
        {
            get
            {
                double total = 0;
                foreach (MachineStatRecord record in _machineStats)
                {
                    total += record.MemoryUtilization;
                }

                return _machineStats.Count > 0 ? (total / _machineStats.Count) : 0;
            }
        }

        // Methods

        public SortedBindingList<WatchedProcess> GetWatchedProcesses()
        {
            // Builds a new list object from the contents under the lock, so callers can enumerate
            // the result without holding the lock.
            SortedBindingList<WatchedProcess> list = null;
            lock (_watchedProcesses)
            {
                list = new SortedBindingList<WatchedProcess>(_watchedProcesses);
            }

            return list;
        }

        public void SetWatchedProcesses(SortedBindingList<WatchedProcess> processes)
        {
            lock (_watchedProcesses)
            {
                // Clearing and adding in place keeps the lock object intact; passing null just
                // empties the list.
                _watchedProcesses.Clear();
                if (processes != null)
                    _watchedProcesses.AddRange(processes);
            }
        }

        /// <summary>
        /// This is required, so every change in the processes list is notify the binding list
        /// </summary>
        /// <param name="process"></param>
        public void AddWatchedProcess(WatchedProcess process)
        {
            lock (_watchedProcesses)
            {
                _watchedProcesses.Add(process);
            }
        }

        public void ClearWatchedProcess()
        {
            lock (_watchedProcesses)
            {
                _watchedProcesses.Clear();
            }
        }

        public WatchedMachine Clone(bool includeStatHistory)
        {
            // The fresh instance has no PropertyChanged subscribers, so the setter calls made by
            // Copy raise no events on it.
            WatchedMachine clone = new WatchedMachine();
            Copy(clone, includeStatHistory);

            return clone;
        }

        /// <summary>
        /// Values are assigned through the setters, so on an existing target each changed value
        /// raises PropertyChanged, and setting IP first rewrites the target's current processes
        /// before their list is replaced.
        /// </summary>
        public void Copy(WatchedMachine target, bool includeStatHistory)
        {
            target.IP = this.IP;
            target.Name = this.Name;
            target.OS = this.OS;
            target.ProcessorCount = this.ProcessorCount;
            target.ProcessorDescription = this.ProcessorDescription;
            target.TotalMemory = this.TotalMemory;
            target.SqlServerVersion = this.SqlServerVersion;
            // The monitor is shared by reference between source and target, while the settings on
            // the next line are cloned so that edits on one side do not reach the other.
            target.WatchdogMonitor = WatchdogMonitor;
            target.GraphicCard = this.GraphicCard;
            target.MainBoard = this.MainBoard;

            target.Settings = Settings.Clone();

            SortedBindingList<WatchedProcess> targetWatchedProcesses = new SortedBindingList<WatchedProcess>();
            lock (WatchedProcesses)
            {
                foreach (WatchedProcess process in _watchedProcesses)
                {
                    // Non-service processes are always kept; Windows services are kept only when
                    // IsServiceInstalled is true.
                    if (!process.IsWindowsService || process.IsServiceInstalled)
                    {
                        WatchedProcess clone = process.Clone(includeStatHistory);
                        targetWatchedProcesses.Add(clone);
                    }
                }

                // The target's list is replaced while this machine's lock is still held, so the
                // target's lock is taken nested inside this one.
                target.SetWatchedProcesses(targetWatchedProcesses);
            }

            target.Drives.Clear();
            foreach (WatchedDrive drive in Drives)
            {
                // Null drive entries are skipped rather than copied.
                if (drive != null) target.Drives.Add(drive.Clone());
            }

            // Existing stats on the target are always discarded first, so the result holds either
            // the full cloned history or at most one record.
            target.MachineStats.Clear();
            if (includeStatHistory)
            {
                foreach (MachineStatRecord record in MachineStats)
                {
                    target.MachineStats.Add(record.Clone());
                }
            }
            else
            {
                if (MachineStats.Count > 0)
                {
                    // Without history only the latest record is added, and it is the same object
                    // as in this machine's list, not a clone.
                    target.MachineStats.Add(CurrentMachineStat);
                }
            }
        }

        /// <summary>
        /// Processes present in the target but absent from the source are left in place; the merge
        /// only adds processes or appends status entries.
        /// </summary>
        public void UpdateLiveData(WatchedMachine sourceMachine)
        {
            foreach (WatchedProcess sourceProcess in sourceMachine.WatchedProcesses)
            {
                if (!sourceProcess.IsWindowsService || sourceProcess.IsServiceInstalled)
                {
                    WatchedProcess targetProcess = null;

                    lock (_watchedProcesses)
                    {
                        // The lookup and any add of a missing process happen under the lock, while
                        // the status merge below runs after the lock is released.
                        targetProcess = _watchedProcesses.Find("ProcessID", sourceProcess.ProcessID);
                        if (targetProcess == null)
                        {
                            // A process seen for the first time is cloned with its full status
                            // history.
                            _watchedProcesses.Add(sourceProcess.Clone(true));
                        }
                    }
                    if (targetProcess != null)
                    {
                        // Only entries strictly newer than the target's current status are
                        // applied; e.g. with the current status at 10:02 and a source history of
                        // 10:00, 10:02 and 10:04, only 10:04 is reported.
                        DateTime maxTimestamp = targetProcess.CurrentStatusInfo == null ? DateTime.MinValue : targetProcess.CurrentStatusInfo.Timestamp;
                        List<ProcessStatusInfo> targetStatusUpdates = new List<ProcessStatusInfo>();
                        foreach (ProcessStatusInfo sourceStatus in sourceProcess.StatusHistory)
                        {
                            if (sourceStatus.Timestamp > maxTimestamp) targetStatusUpdates.Add(sourceStatus);
                        }
                        // Reporting through ReportStatus, rather than copying the list, lets the
                        // target process update its own status state for each entry in history
                        // order.
                        foreach (ProcessStatusInfo statusUpdate in targetStatusUpdates)
                        {
                            targetProcess.ReportStatus(statusUpdate);
                        }
                    }
                }
            }

            UpdateMachineStats(sourceMachine);
        }

        public void UpdateMachineStats(WatchedMachine sourceMachine)
        {
            // The threshold is computed once before the loop, so records appended during the loop
            // do not raise it; records equal to the latest timestamp are skipped as duplicates.
            DateTime maxTimestamp = CurrentMachineStat == null ? DateTime.MinValue : CurrentMachineStat.Timestamp;

            foreach (MachineStatRecord sourceStat in sourceMachine.MachineStats)
            {
                if (sourceStat.Timestamp > maxTimestamp)
                {
                    // Each newer record is cloned, so this machine never shares stat objects with
                    // the source; unlike the process merge, this runs without a lock.
                    MachineStats.Add(sourceStat.Clone());
                }
            }
        }

        // Helper Methods

        public Dictionary<string, WatchedProcess> GetProcessesAs(string keyName)
        {
            Type type = typeof(WatchedProcess);
            Dictionary<string, WatchedProcess> list = new Dictionary<string, WatchedProcess>();

            // The key property is found by its public name on WatchedProcess; an unknown name
            // yields an empty dictionary rather than an exception.
            PropertyInfo p = type.GetProperty(keyName);
            if (p == null)
            {
                return list;
            }

            lock (_watchedProcesses)
            {
                foreach (WatchedProcess process in _watchedProcesses)
                {
                    // The value is cast to string, so the property has to be string-typed; a null
                    // value throws as a dictionary key, and when two processes share a key the
                    // later one overwrites the earlier one.
                    list[(string)p.GetValue(process, null)] = process;
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the first process in list order whose name matches exactly and case-sensitively,
        /// or null when none matches.
        /// </summary>
        public WatchedProcess FindProcess(string processName)
        {
            WatchedProcess process = null;

            lock (_watchedProcesses)
            {
                foreach (WatchedProcess process2 in _watchedProcesses)
                {
                    if (process2.ProcessName == processName)
                    {
                        process = process2;
                        break;
                    }
                }
            }

            return process;
        }

        /// <summary>
        /// Returns the first WatchableService entry of the requested service type in list order, or
        /// null when there is none.
        /// </summary>
        public WatchedProcess FindProcess(WatchableServiceType type)
        {
            WatchedProcess process = null;

            lock (_watchedProcesses)
            {
                foreach (WatchedProcess process2 in _watchedProcesses)
                {
                    // The cast relies on every WatchableService process being a TeldaliaProcess.
                    if (process2.ProcessType == WatchedProcessType.WatchableService &&
                        ((TeldaliaProcess)process2).WatchableServiceType == type)
                    {
                        process = process2;
                        break;
                    }
                }
            }

            return process;
        }

        /// <summary>
        /// Builds a new process of the same kind carrying only its identifying configuration, not
        /// its status; process types other than the two handled here produce null and nothing is
        /// added. Existing entries are not checked, so adding the same source twice creates two
        /// processes.
        /// </summary>
        public WatchedProcess AddProcess(WatchedProcess source)
        {
            WatchedProcess process = null;
            switch (source.ProcessType)
            {
                #region Teldalia
                case WatchedProcessType.WatchableService:
                    // The new service process takes this machine's IP, not the source's.
                    process = new TeldaliaProcess(IP, ((TeldaliaProcess)source).WatchableServiceType);
                    break;
                #endregion
                #region External
                case WatchedProcessType.ExternalExecutable:
                    // Only the executable path and command-line arguments are carried over; no IP
                    // is set here.
                    process = new ExternalProcess()
                    {
                        ExecutablePath = ((ExternalProcess)source).ExecutablePath,
                        CmdLineArgs = ((ExternalProcess)source).CmdLineArgs
                    };
                    break;
                #endregion
            }

            if (process != null)
            {
                lock (_watchedProcesses)
                {
                    _watchedProcesses.Add(process);
                }
            }

            return process;
        }
    }
}
