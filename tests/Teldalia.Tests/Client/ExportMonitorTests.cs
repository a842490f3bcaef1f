using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Teldalia.Client.ExportMonitor;
using Teldalia.Client.Shared.Export;
using Teldalia.Common.Entities;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.Client
{
    // The Export Monitor (007): EM1 a task sent from this process through ExportMonitorHandler
    // reaches the running ExportMonitor.exe over its IPC service and is queued there; EM5 a VES
    // file goes up to an FTP server on 127.0.0.1 into its request's folder.
    [Collection("Client")]
    public class ExportMonitorTests
    {
        private readonly ClientServerFixture fixture;

        public ExportMonitorTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void TaskSentFromAnotherProcessIsQueuedInTheRunningMonitor()
        {
            string exe = Teldalia.Tests.StorageServer.SsServerFixture.RepoPath("007_TeldaliaClientExportMonitor", "bin", "Debug", "net48", "ExportMonitor.exe");
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(exe) };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process monitor = Process.Start(psi);
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em1-" + Guid.NewGuid().ToString("N"));
            try
            {
                DateTime until = DateTime.Now.AddSeconds(60);
                while (!ExportMonitorHandler.IsExportMonitorAlive() && DateTime.Now < until)
                    Thread.Sleep(200);
                Assert.True(ExportMonitorHandler.IsExportMonitorAlive());

                // an AVI export of camera 1 (device 2) of the sample storage server, as the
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
                    Assert.False(handler.HasExportTasks());
                    Assert.True(handler.AddExportTask(task));
                    Assert.True(handler.HasExportTasks());

                    handler.ExitProgram();
                }
                Assert.True(monitor.WaitForExit(30000));
            }
            finally
            {
                if (!monitor.HasExited) monitor.Kill();
                if (Directory.Exists(exportPath)) Directory.Delete(exportPath, true);
            }
        }

        [Fact]
        public void VesFileIsUploadedIntoItsRequestFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), "teldalia-em5-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            string file = Path.Combine(Path.GetTempPath(), "teldalia-em5-" + Guid.NewGuid().ToString("N") + ".vf1");
            File.WriteAllBytes(file, new byte[200000]);
            using (LoopbackFtpServer server = new LoopbackFtpServer(root, "ves", "ves-pw"))
            {
                VESHostInfo host = new VESHostInfo { VesFtpHost = "127.0.0.1", VesFtpPort = server.Port, VesFtpID = "ves", VesFtpPW = "ves-pw" };
                VESFtpUploader uploader = new VESFtpUploader(host);
                try
                {
                    ManualResetEvent completed = new ManualResetEvent(false);
                    VESUploadItem uploaded = null;
                    uploader.UploadCompleted += item => { uploaded = item; completed.Set(); };

                    VESUploadItem upload = new VESUploadItem { RequestNo = 7, FileName = file, OriginFileName = "camera1.vf1" };
                    uploader.AddUploadFile(upload);

                    Assert.True(completed.WaitOne(30000));
                    Assert.Same(upload, uploaded);
                    string remote = Path.Combine(root, "videodata", "7", Path.GetFileName(file));
                    Assert.Equal(200000, new FileInfo(remote).Length);
                    Assert.False(File.Exists(file));
                    Assert.Equal(100, upload.ProgressPercent);
                }
                finally
                {
                    uploader.Disconnect();
                    Directory.Delete(root, true);
                }
            }
        }
    }
}
