using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

using Teldalia.Common.Generic;
using Teldalia.Common.Watchdog;
using Teldalia.Watchdog.Properties;

namespace Teldalia.Watchdog.Services
{
	/// <summary>
	/// Polls this machine's CPU and network utilization on a worker thread: each pass adds a
	/// MachineStatRecord to the watched machine, refreshes the utilization of its watched
	/// processes and raises InformationUpdated. On start it enters the Teldalia servers into the
	/// machine's process list.
	/// </summary>
	public class ResourceMonitor
	{
		#region Fields

		private static readonly WatchableServiceType[] serviceTypes = new WatchableServiceType[]
			{
				WatchableServiceType.MediaControlServer,
				WatchableServiceType.StorageServer,
				WatchableServiceType.InteropServer,
				WatchableServiceType.LPRServer
			};

		private WatchedMachine machineInfo;

		private int resourcePollingInterval = 10000;

		private SimpleThreadPool monitorThread = new SimpleThreadPool("ResourceMonitorThread", 1);

		private PerformanceCounter cpuCounter;

		private long lastNetworkBytes = -1;
		private DateTime lastNetworkTime;

		public event EventHandler InformationUpdated;

		#endregion Fields

		#region Constructor

		public ResourceMonitor()
		{
			try
			{
				// The setting counts seconds, as GatewayMonitor reads it.
				resourcePollingInterval = Settings.Default.ResourcePollingFrequencyMS * 1000;
			}
			catch { }
		}

		#endregion Constructor

		#region Public Methods

		public void Start(WatchedMachine info)
		{
			machineInfo = info;

			foreach (WatchableServiceType serviceType in serviceTypes)
			{
				if (info.FindProcess(serviceType) == null)
				{
					TeldaliaProcess process = new TeldaliaProcess(info.IP, serviceType);
					process.IsMonitored = true;
					process.IsAutoRestart = true;
					info.AddWatchedProcess(process);
				}
			}

			this.monitorThread.Start();
			this.monitorThread.QueueUserWorkItem(new WaitCallback(ResourceMonitorProc), this);
		}

		public void Stop()
		{
			this.monitorThread.Stop();
		}

		#endregion Public Methods

		#region Monitoring

		private void ResourceMonitorProc(object objState)
		{
			try
			{
				MachineStatRecord record = new MachineStatRecord(machineInfo, GetCpuUtilization(), GetNetworkUtilization());
				machineInfo.MachineStats.Add(record);

				int maxCount = 10;
				try
				{
					maxCount = Settings.Default.MaxStatRecords;
				}
				catch { }
				while (machineInfo.MachineStats.Count > maxCount)
				{
					machineInfo.MachineStats.RemoveAt(0);
				}

				foreach (WatchedProcess process in machineInfo.GetWatchedProcesses())
				{
					try
					{
						process.UpdateUtilitizations();
					}
					catch (Exception x)
					{
						LogWriter.DebugWrite(GetType(), "Can't update utilization of '{0}'. the error is {1}", process.ProcessName, x.Message);
					}
				}

				OnInformationUpdated();
			}
			catch (Exception x)
			{
				LogWriter.WriteLogEntry(x);
			}

			this.monitorThread.QueueUserWorkItem(new WaitCallback(ResourceMonitorProc), this, resourcePollingInterval);
		}

		/// <summary>
		/// Percent of all processors in use since the previous pass (0 on the first pass).
		/// </summary>
		private double GetCpuUtilization()
		{
			if (cpuCounter == null)
			{
				cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
			}

			return cpuCounter.NextValue();
		}

		/// <summary>
		/// Percent of the link speed that the machine's interface carried since the previous pass,
		/// sent and received together; -1 when no interface is found or on the first pass.
		/// </summary>
		private double GetNetworkUtilization()
		{
			NetworkInterface networkInterface = machineInfo.NetworkInterface;
			if (networkInterface == null)
			{
				networkInterface = FindNetworkInterface(machineInfo.IP);
				machineInfo.NetworkInterface = networkInterface;
				lastNetworkBytes = -1;
			}

			if (networkInterface == null)
			{
				return -1;
			}

			IPv4InterfaceStatistics statistics = networkInterface.GetIPv4Statistics();
			long bytes = statistics.BytesReceived + statistics.BytesSent;
			DateTime now = DateTime.Now;

			double utilization = -1;
			double seconds = now.Subtract(lastNetworkTime).TotalSeconds;
			if (lastNetworkBytes >= 0 && seconds > 0 && networkInterface.Speed > 0)
			{
				utilization = (bytes - lastNetworkBytes) * 8 / seconds / networkInterface.Speed * 100;
			}

			lastNetworkBytes = bytes;
			lastNetworkTime = now;

			return utilization;
		}

		/// <summary>
		/// The interface that holds the given address, or else the first one that is up and not
		/// the loopback.
		/// </summary>
		private static NetworkInterface FindNetworkInterface(string ip)
		{
			NetworkInterface firstUp = null;
			foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (!string.IsNullOrEmpty(ip))
				{
					foreach (UnicastIPAddressInformation address in item.GetIPProperties().UnicastAddresses)
					{
						if (address.Address.AddressFamily == AddressFamily.InterNetwork && address.Address.ToString() == ip)
						{
							return item;
						}
					}
				}

				if (firstUp == null && item.OperationalStatus == OperationalStatus.Up &&
					item.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				{
					firstUp = item;
				}
			}

			return firstUp;
		}

		#endregion Monitoring

		#region Event Methods

		protected void OnInformationUpdated()
		{
			if (InformationUpdated == null)
				return;

			InformationUpdated(this, EventArgs.Empty);
		}

		#endregion Event Methods
	}
}
