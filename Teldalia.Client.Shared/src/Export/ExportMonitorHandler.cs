using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Client side of the Export Monitor's IPC service: finds the running Export Monitor through the
    /// interop information it saves in the Proc folder (ExportMonitorService.rem over an IPC
    /// channel), starts it when asked and hands it export tasks.
    /// </summary>
    public class ExportMonitorHandler : IDisposable
    {
        private const string ServiceName = "ExportMonitorService";
        /// <summary>
        /// How long RunExportMonitor waits for the started monitor to publish its service.
        /// </summary>
        private const int StartTimeoutMilliseconds = 30000;

        private static readonly object channelLock = new object();
        private IExportMonitorService service;

        public ExportMonitorHandler()
        {
        }

        private static AppInteropRemoting FindServiceItem()
        {
            AppInteropInfo info = AppInteropInfo.LoadFrom(GlobalProperties.ProcFolder, ClientApplicationType.ExportMonitor);
            if (info.ProcessId < 0) return null;

            try
            {
                Process process = Process.GetProcessById(info.ProcessId);
                if (process.HasExited) return null;
            }
            catch (Exception)
            {
                // The process that saved the information has ended.
                return null;
            }

            return info.FindInteropItem(ServiceName) as AppInteropRemoting;
        }

        /// <summary>
        /// True while the Export Monitor that saved its interop information still runs.
        /// </summary>
        public static bool IsExportMonitorAlive()
        {
            return FindServiceItem() != null;
        }

        /// <summary>
        /// Starts ExportMonitor.exe and waits until its service is published.
        /// </summary>
        public static bool RunExportMonitor()
        {
            string path = GlobalProperties.ExportMonitorPath;
            if (!File.Exists(path))
            {
                LogWriter.WriteLogEntry(string.Format("Export Monitor not found : {0}", path));
                return false;
            }

            try
            {
                Process.Start(new ProcessStartInfo(path) { WorkingDirectory = Path.GetDirectoryName(path) });
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }

            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < StartTimeoutMilliseconds)
            {
                if (IsExportMonitorAlive()) return true;
                Thread.Sleep(200);
            }

            return false;
        }

        private static void RegisterClientChannel()
        {
            lock (channelLock)
            {
                foreach (IChannel channel in ChannelServices.RegisteredChannels)
                {
                    if (channel is IpcChannel || channel is IpcClientChannel) return;
                }

                ChannelServices.RegisterChannel(new IpcClientChannel(), false);
            }
        }

        /// <summary>
        /// The monitor's service, connected on first use; throws when no monitor runs.
        /// </summary>
        protected IExportMonitorService Service
        {
            get
            {
                if (service != null) return service;

                AppInteropRemoting item = FindServiceItem();
                if (item == null)
                    throw new InvalidOperationException("Export Monitor is not running");

                RegisterClientChannel();
                service = (IExportMonitorService)Activator.GetObject(typeof(IExportMonitorService), item.URL);
                return service;
            }
        }

        /// <summary>
        /// Makes the call on the monitor's service; false when it could not be reached.
        /// </summary>
        private bool Call(Action<IExportMonitorService> call)
        {
            try
            {
                call(this.Service);
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                service = null;
                return false;
            }
        }

        /// <summary>
        /// Sends the task to the Export Monitor; false when it could not be reached.
        /// </summary>
        public bool AddExportTask(ExportTaskItem taskItem)
        {
            return Call(s => s.AddExportTask(taskItem));
        }

        public bool HasExportTasks()
        {
            bool hasTasks = false;
            return Call(s => hasTasks = s.HasExportTasks()) && hasTasks;
        }

        public void ExitProgram()
        {
            Call(s => s.ExitProgram());
        }

        public void Show()
        {
            Call(s => s.Show());
        }

        public void Dispose()
        {
            service = null;
        }
    }
}
