/*
 * Holds per-machine CPU and network warning thresholds, both starting at 0. Setting either
 * threshold through its property stamps LastModified with the current UTC time.
 */
using System;

namespace Teldalia.Common.Watchdog
{
    [Serializable]
    public class MachineSettings
    {
        int cpuWarningThreshold = 0;
        int networkWarningThreshold = 0;

        public MachineSettings() { }

        public int CpuWarningThreshold
        {
            get { return cpuWarningThreshold; }
            set 
            { 
                cpuWarningThreshold = value;
                this.LastModified = DateTime.UtcNow;
            }
        }

        public int NetworkWarningThreshold
        {
            get { return networkWarningThreshold; }
            set 
            { 
                networkWarningThreshold = value;
                this.LastModified = DateTime.UtcNow;
            }
        }

        public DateTime LastModified
        {
            get;
            set;
        }

        /// <summary>
        /// Writes the backing fields instead of the properties, so the clone keeps this instance's
        /// LastModified rather than getting a fresh timestamp.
        /// </summary>
        public MachineSettings Clone()
        {
            MachineSettings settings = new MachineSettings();
            settings.cpuWarningThreshold = this.CpuWarningThreshold;
            settings.networkWarningThreshold = this.NetworkWarningThreshold;
            settings.LastModified = this.LastModified;

            return settings;
        }

        /// <summary>
        /// Like Clone, this copies the fields directly, so LastModified ends up equal to the
        /// source's value, not to the time of the copy.
        /// </summary>
        public void CopyValues(MachineSettings source)
        {
            this.cpuWarningThreshold = source.cpuWarningThreshold;
            this.networkWarningThreshold = source.networkWarningThreshold;
            this.LastModified = source.LastModified;
        }
    }
}
