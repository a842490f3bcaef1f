/*
 * Serializable snapshot of one host's IP, timestamp, CPU and network utilization, plus per-drive
 * usage and local process flags keyed by string.
 */
using System;
using System.Collections.Generic;

namespace Teldalia.Common.Watchdog
{
    [Serializable]
    public class StatRecord
    {
        private string ip;
        private Int64 timeStamp;
        private int cpuUtilization;
        private double networkUtilization;

        /// <summary>
        /// Created once per instance. The DriveSpaceUsage property has no setter, so callers fill
        /// this dictionary in place rather than replacing it.
        /// </summary>
        private Dictionary<string, int> driveSpaceUsage = new Dictionary<string, int>();
        /// <summary>
        /// Unlike the drive dictionary, this one can be replaced whole through LocalProcesses; a
        /// null assigned there is returned as is.
        /// </summary>
        private Dictionary<string, Boolean> localProcesses = new Dictionary<string, Boolean>();
        #region property

        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }
        public Int64 TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }
        public int CpuUtilization
        {
            get { return cpuUtilization; }
            set { cpuUtilization = value; }
        }
        public double NetworkUtilization
        {
            get { return networkUtilization; }
            set { networkUtilization = value; }
        }
        public Dictionary<string, int> DriveSpaceUsage
        {
            get { return driveSpaceUsage; }
        }
        public Dictionary<string, bool> LocalProcesses
        {
            get { return localProcesses; }
            set { localProcesses = value; }
        }
        #endregion
    }
}
