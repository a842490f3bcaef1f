/*
 * Serializable container for a computer's name and server type, its network, CPU and disk
 * thresholds, and a list of StatRecord snapshots.
 */
using System;
using System.Collections.Generic;

namespace Teldalia.Common.Watchdog
{
    [Serializable]
    public class WatchdogStats
    {
        private string computerName;
        private string serverType;
        private int networkThreshold;
        private int cPUThreshold;
        private int diskThreshold;

        #region property
        public string ComputerName
        {
            get { return computerName; }
            set { computerName = value; }
        }
        public string ServerType
        {
            get { return serverType; }
            set { serverType = value; }
        }
        /// <summary>
        /// Starts as an empty list. The setter replaces it whole and accepts null, which the getter
        /// then returns.
        /// </summary>
        private List<StatRecord> stats = new List<StatRecord>();
        public List<StatRecord> StatRecords
        {
            get { return stats; }
            set { stats = value; }
        }
        public int NetworkThreshold
        {
            get { return networkThreshold; }
            set { networkThreshold = value; }
        }
        public int CPUThreshold
        {
            get { return cPUThreshold; }
            set { cPUThreshold = value; }
        }
        public int DiskThreshold
        {
            get { return diskThreshold; }
            set { diskThreshold = value; }
        }
        #endregion
    }
}
