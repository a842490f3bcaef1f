using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.VisualBasic.Devices;

namespace Teldalia.Client.Shared.Controls.ResourceControl
{
    /// <summary>
    /// Samples this machine's resources: the processor time of a process, the physical memory and
    /// the bytes each second all network interfaces receive or send.
    /// </summary>
    public class SystemResourse
    {
        public enum NetData
        {
            Received,
            Sent
        }

        private readonly ComputerInfo computerInfo = new ComputerInfo();
        private readonly Dictionary<string, PerformanceCounter> processCounters = new Dictionary<string, PerformanceCounter>();
        private readonly List<PerformanceCounter> receivedCounters = new List<PerformanceCounter>();
        private readonly List<PerformanceCounter> sentCounters = new List<PerformanceCounter>();

        public SystemResourse()
        {
            PerformanceCounterCategory network = new PerformanceCounterCategory("Network Interface");
            foreach (string instance in network.GetInstanceNames())
            {
                this.receivedCounters.Add(new PerformanceCounter("Network Interface", "Bytes Received/sec", instance));
                this.sentCounters.Add(new PerformanceCounter("Network Interface", "Bytes Sent/sec", instance));
            }
        }

        /// <summary>
        /// Percent of one processor the process used since the last call for it (0 the first
        /// time).
        /// </summary>
        public float GetProcessorData(string processName)
        {
            PerformanceCounter counter;
            if (!this.processCounters.TryGetValue(processName, out counter))
            {
                counter = new PerformanceCounter("Process", "% Processor Time", processName);
                this.processCounters.Add(processName, counter);
            }
            return counter.NextValue();
        }

        /// <summary>Physical memory in bytes.</summary>
        public double GetTotalMemoryVData()
        {
            return this.computerInfo.TotalPhysicalMemory;
        }

        /// <summary>Physical memory in use, in MB.</summary>
        public string GetMemoryVData()
        {
            return string.Format("{0:N0}MB", (this.computerInfo.TotalPhysicalMemory - this.computerInfo.AvailablePhysicalMemory) / 1024 / 1024);
        }

        /// <summary>Physical memory in use, in percent.</summary>
        public string GetMemoryPData()
        {
            ulong total = this.computerInfo.TotalPhysicalMemory;
            if (total == 0)
                return "0%";
            return string.Format("{0}%", (total - this.computerInfo.AvailablePhysicalMemory) * 100 / total);
        }

        /// <summary>Bytes each second over all network interfaces.</summary>
        public float GetNetData(NetData netData)
        {
            float sum = 0;
            foreach (PerformanceCounter counter in netData == NetData.Received ? this.receivedCounters : this.sentCounters)
                sum += counter.NextValue();
            return sum;
        }
    }
}
