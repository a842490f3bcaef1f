using System;

namespace Teldalia.Common.Watchdog
{
    /// <remarks>
    /// It is important to maintain a serializable object here so it can be called remotely.
    /// </remarks>
    [Serializable]
    public class MachineStatRecord
    {
        #region Constructors

        /// <summary>
        /// Used only by Clone.
        /// </summary>
        private MachineStatRecord() {}

        /// <exception cref="ArgumentNullException"><paramref name="watchedMachine"/> is <see langword="null"/></exception>
        public MachineStatRecord(WatchedMachine watchedMachine, double cpuUsage, double networkUsage)
        {
            //cannot use ip from hostentry because the host may have multiple ips
            this.MachineName = watchedMachine.Name;
            // The IP comes from the watched machine record.
            this.IP = watchedMachine.IP;
            this.CpuUtilization = cpuUsage;
            this.NetworkUtilization = networkUsage;
            // Local time.
            this.Timestamp = DateTime.Now;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the host's ip.
        /// </summary>
        public string IP
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the host's cpu percent utilization.
        /// </summary>
        public double CpuUtilization
        {
            get;
            set;
        }

        public double NetworkUtilization
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the host's memory usage.  Megabytes.
        /// </summary>
        public double MemoryUtilization
        {
            get;
            set;
        }

        public DateTime Timestamp
        {
            get;
            set;
        }

        public string MachineName { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// MemoryUtilization is not copied, so the clone has 0.
        /// </summary>
        public MachineStatRecord Clone()
        {
            MachineStatRecord stat = new MachineStatRecord();
            stat.MachineName = this.MachineName;
            stat.IP = this.IP;
            stat.CpuUtilization = this.CpuUtilization;
            stat.NetworkUtilization = this.NetworkUtilization;
            stat.Timestamp = this.Timestamp;

            return stat;
        }
        #endregion
    }
}
