using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Teldalia.Client.Shared.Export;
using Teldalia.Common.Entities;
using Teldalia.Tests.MediaControlServer;
using Teldalia.Tests.StorageServer;
using Xunit;

namespace Teldalia.Tests.Client
{
    // EM1: the running ExportMonitor.exe takes an export task that another process hands it
    // through ExportMonitorHandler over its IPC service, and queues it. (Asked to exit while a
    // task runs, the monitor asks its user first: the test ends it itself.)
    [Collection("Client")]
    public class ExportMonitorIpcTests
    {
        private readonly ClientServerFixture fixture;

        public ExportMonitorIpcTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // A call on the monitor's service, which must answer within 20 s.
        private static T Within<T>(Func<T> call)
        {
            Task<T> task = Task.Run(call);
            Assert.True(task.Wait(20000), "The Export Monitor did not answer");
            return task.Result;
        }

        [Fact]
        public void TaskFromAnotherProcessIsQueuedInTheRunningMonitor()
        {
            string exe = SsServerFixture.RepoPath("Teldalia.Client.ExportMonitor", "bin", "Debug", "net48", "ExportMonitor.exe");
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(exe) };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process monitor = Process.Start(psi);
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em1-" + Guid.NewGuid().ToString("N"));
            try
            {
                DateTime until = DateTime.Now.AddSeconds(60);
                while (!ExportMonitorHandler.IsExportMonitorAlive() && DateTime.Now < until)
                    Thread.Sleep(200);
                Assert.True(ExportMonitorHandler.IsExportMonitorAlive());

                // an AVI export of camera 1 (device 2) of the storage-server sample, as the
                // Remote Client's export form sends it
                User admin = new User { UserName = McsServerFixture.AdminName, Password = McsServerFixture.PasswordHash("") };
                Device camera = new Device { DeviceID = 2, DeviceName = "Camera1" };
                AviFormatOption option = new AviFormatOption { CameraDevice = camera, PrefixFileName = "Camera1" };
                option.AviExportFileNames.Add(camera.ID, camera.DeviceName);
                DateTime start = DateTime.Now.AddMinutes(-5);
                ExportTaskItem task = new ExportTaskItem(ExportFormat.Avi, McsServerFixture.Host, McsServerFixture.Port, start, start.AddMinutes(1), DateTime.MinValue)
                {
                    TaskOwner = admin,
                    ExportOwnerName = admin.UserName,
                    ExportOption = option,
                    ExportPath = exportPath
                };

                using (ExportMonitorHandler handler = new ExportMonitorHandler())
                {
                    Assert.False(Within(() => handler.HasExportTasks()));
                    Assert.True(Within(() => handler.AddExportTask(task)));
                    Assert.True(Within(() => handler.HasExportTasks()));
                }
            }
            finally
            {
                if (!monitor.HasExited) monitor.Kill();
                monitor.WaitForExit(10000);
                if (Directory.Exists(exportPath)) Directory.Delete(exportPath, true);
            }
        }
    }
}
