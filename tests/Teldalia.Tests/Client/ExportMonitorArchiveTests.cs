using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Teldalia.Client.ExportMonitor;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Export;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.Services;
using Teldalia.Servers.StorageServer.SubSystems;
using Teldalia.Tests.MediaControlServer;
using Teldalia.Tests.StorageServer;
using Xunit;

namespace Teldalia.Tests.Client
{
    // EM3: an archive task of camera 1 (device 2) under the storage server, taken by the Export
    // Monitor's action handler, finds the camera's record files, readies the export and downloads
    // them from the storage server's export file server (8736) into the export folder, with the
    // Backup Viewer copied beside them. The storage server's video service, which answers the
    // search and the ready command, is published only behind its licence check: the monitor's
    // video manager reaches one made on the storage server's local system in this process, where
    // the recording was made, through a route that answers as the Media Control Server's video
    // service does (the client's host registered with it, a pending context, the result through
    // the client's callback).
    [Collection("SS")]
    public class ExportMonitorArchiveTests
    {
        private const int CameraDeviceID = 2;

        private readonly SsServerFixture ss;

        public ExportMonitorArchiveTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        private class McsRoute : MarshalByRefObject, IVideoService, IVideoCallback
        {
            private readonly SSVideoService storageServer;
            private readonly int remoteID;
            private IVideoCallback client;

            public McsRoute(SSVideoService storageServer)
            {
                this.storageServer = storageServer;
                storageServer.RegisterCallback(this);
                remoteID = storageServer.RegisterRemoteHost("em3-export-monitor", SsServerFixture.Host, 0);
            }

            public void RegisterCallback(IVideoCallback callback)
            {
                client = callback;
            }

            public CommandContext ControlService(int proxyID, int serviceID, int commandID, IVideoParameters input, ref IVideoParameters output, int executeMode, int lifeTime)
            {
                CommandContext pending = CommandContext.NewPendingContext(serviceID, commandID);
                IVideoParameters result = new VideoParametersNET();
                IVideoParameters routed = input.Clone();
                routed.SetValue("@RemoteID", remoteID);
                CommandContext done = storageServer.ControlService(proxyID, serviceID, commandID, routed, ref result, executeMode, lifeTime);
                CommandContext answer = pending.Clone();
                answer.State = done.State;
                ThreadPool.QueueUserWorkItem(delegate { client.OnAsyncResult(proxyID, answer, result); });
                return pending;
            }

            public void OnAsyncResult(int proxyID, CommandContext context, IVideoParameters resultParameters) { }
            public void OnFiredEvent(int proxyID, int serviceID, int eventID, IVideoParameters input, IVideoParameters output) { }
            public void OnStream(int proxyID, int sessionID, int deviceID, int width, int height, string streamTime, int streamType, int streamSize, IntPtr streamData, BasicTypes.PlayCommand playCommand) { }
        }

        // As FileDownloader's worker joins its login: the video manager's search and ready
        // results reach the downloader.
        internal static void Join(FileDownloader downloader, BRANELORConnection connection)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(FileDownloader).GetField("branelorConnection", flags).SetValue(downloader, connection);
            VideoManager video = (VideoManager)connection.VideoManager;
            video.StartRemoteService();
            video.FindRecordDataFinished += (RecordDataEventHandler)Delegate.CreateDelegate(typeof(RecordDataEventHandler), downloader,
                typeof(FileDownloader).GetMethod("VideoManager_FindRecordDataFinished", flags));
            video.ReadyExportFinished += (GeneralVideoServiceEventHandler)Delegate.CreateDelegate(typeof(GeneralVideoServiceEventHandler), downloader,
                typeof(FileDownloader).GetMethod("VideoManager_ReadyExportFinished", flags));
        }

        [Fact]
        public void ArchiveIsDownloadedWithTheBackupViewerBesideIt()
        {
            SSDataStore store;
            SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            SSServerProxy local = ss.LocalSystem(out store);
            SSVideoService storageServer = new SSVideoService(store, null, local);
            Assert.True(storageServer.RegisterToken(null));
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em3-" + Guid.NewGuid().ToString("N"));

            BRANELORConnection connection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ExportMonitor, SsServerFixture.Host, McsServerFixture.Port,
                McsServerFixture.AdminName, "", McsServerFixture.PasswordHash(""), false);
            typeof(BRANELORConnection).GetField("videoManager", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(connection, new VideoManager(connection.Data, new McsRoute(storageServer), connection.EventService));
            ExportActionHandler handler = new ExportActionHandler();
            ExportMonitorForm form = new ExportMonitorForm();
            try
            {
                handler.SynchronizationContext = SynchronizationContext.Current;
                form.LoadData(handler);
                Join((FileDownloader)typeof(ExportActionHandler).GetField("fileDownloader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(handler), connection);

                // as the Remote Client's export form sends it
                Device camera = connection.Data.FindEntityByID<Device>(CameraDeviceID);
                ArchiveFormatOption option = new ArchiveFormatOption { IncludeViewer = true };
                option.CameraDevices.Add(camera);
                User admin = new User { UserName = McsServerFixture.AdminName, Password = McsServerFixture.PasswordHash("") };
                handler.AddExportTask(new ExportTaskItem(ExportFormat.Archive, SsServerFixture.Host, McsServerFixture.Port, recorded.AddSeconds(-1), recorded.AddSeconds(3), DateTime.MinValue)
                {
                    TaskOwner = admin,
                    ExportOwnerName = admin.UserName,
                    ExportOption = option,
                    ExportPath = exportPath
                });
                ExportTaskStatusDetailItem row = Assert.Single(handler.DicExportTaskStatusDetailItems[admin.UserName]);

                DateTime until = DateTime.Now.AddSeconds(30);
                while (handler.HasExportTasks() && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal(ExportTaskResult.Success, row.TaskResult);

                // the record file, under the camera's folder, and the viewer beside them
                string saved = Assert.Single(Directory.GetFiles(exportPath, "*.rec", SearchOption.AllDirectories));
                string original = Directory.GetFiles("/tmp/teldalia/recording", Path.GetFileName(saved), SearchOption.AllDirectories).Single();
                Assert.Equal(File.ReadAllBytes(original), File.ReadAllBytes(saved));
                string cameraFolder = Assert.Single(Directory.GetDirectories(exportPath));
                Assert.StartsWith(string.Format("{0:D8}-", CameraDeviceID), Path.GetFileName(cameraFolder));
                Assert.StartsWith(cameraFolder + "/", saved);
                Assert.True(File.Exists(Path.Combine(cameraFolder, "BackupViewer.exe")));
            }
            finally
            {
                handler.Dispose();
                form.Dispose();
                connection.Dispose();
                if (Directory.Exists(exportPath)) Directory.Delete(exportPath, true);
            }
        }

        // EM3: a record file downloaded again into an export folder where an earlier, longer
        // download of the same name lies holds only the new bytes.
        [Fact]
        public void DownloadOverALongerFileKeepsOnlyTheNewBytes()
        {
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em3-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(exportPath);
            try
            {
                File.WriteAllBytes(Path.Combine(exportPath, "clip.rec"), new byte[100]);
                var target = new Teldalia.Common.Protocols.Export.SaveFileInformation("/tmp/teldalia/recording/clip.rec", 0, exportPath);
                target.FileOpen();
                target.FileWrite(new byte[] { 1, 2, 3 }, 0, 3);
                target.FileClose();

                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(target.TargetFileName));
            }
            finally
            {
                Directory.Delete(exportPath, true);
            }
        }

        // EM4: an EXE task of camera 1, taken by the action handler as one row of the camera's
        // encoder, plays the recorded span back into a backup package (the Backup Viewer's
        // ExeViewerMaker) and appends the export information after it: the owner read back from
        // the end of the file, and the package's map, read past it, with the camera's channel and
        // its frames verified.
        [Fact]
        public void ExePackageHoldsTheCameraAndEndsWithTheExportInformation()
        {
            SSDataStore store;
            SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            ss.LocalSystem(out store);
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em4-" + Guid.NewGuid().ToString("N"));

            BRANELORConnection connection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ExportMonitor, SsServerFixture.Host, McsServerFixture.Port,
                McsServerFixture.AdminName, "", McsServerFixture.PasswordHash(""), false);
            VideoManager video = new VideoManager(connection.Data, null, connection.EventService);
            typeof(BRANELORConnection).GetField("videoManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, video);
            video.StartVideoServices();
            ExportActionHandler handler = new ExportActionHandler();
            ExportMonitorForm form = new ExportMonitorForm();
            try
            {
                handler.SynchronizationContext = SynchronizationContext.Current;
                form.LoadData(handler);
                const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                StreamDownloaderEx downloader = (StreamDownloaderEx)typeof(ExportActionHandler).GetField("streamDownloaderEx", flags).GetValue(handler);
                typeof(StreamDownloader).GetField("branelorConnection", flags).SetValue(downloader, connection);
                video.StreamVideoDataCaptured += (StreamVideoDataEventHandler)Delegate.CreateDelegate(typeof(StreamVideoDataEventHandler), downloader,
                    typeof(StreamDownloader).GetMethod("VideoManager_StreamVideoDataCaptured", flags));
                video.StreamStatusChanged += (StreamStatusEventHandler)Delegate.CreateDelegate(typeof(StreamStatusEventHandler), downloader,
                    typeof(StreamDownloader).GetMethod("VideoManager_StreamStatusChanged", flags));

                Device camera = connection.Data.FindEntityByID<Device>(CameraDeviceID);
                ExeFormatOption option = new ExeFormatOption { FileName = "em4" };
                option.CameraDevices.Add(camera);
                User admin = new User { UserName = McsServerFixture.AdminName, Password = McsServerFixture.PasswordHash("") };
                handler.AddExportTask(new ExportTaskItem(ExportFormat.Exe, SsServerFixture.Host, McsServerFixture.Port, recorded, recorded.AddSeconds(2), DateTime.MinValue)
                {
                    TaskOwner = admin,
                    ExportOwnerName = admin.UserName,
                    ExportOption = option,
                    ExportPath = exportPath
                });
                ExportTaskStatusDetailItem row = Assert.Single(handler.DicExportTaskStatusDetailItems[admin.UserName]);
                Assert.Equal(camera.ParentDeviceID, row.Device.ID);

                DateTime until = DateTime.Now.AddSeconds(30);
                while (handler.HasExportTasks() && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.Equal(ExportTaskResult.Success, row.TaskResult);

                string package = Path.Combine(exportPath, "em4.exe");
                byte[] file = File.ReadAllBytes(package);
                Assert.Equal("[EXINFO]", Encoding.ASCII.GetString(file, file.Length - 8, 8));
                int length = BitConverter.ToInt32(file, file.Length - 12);
                string[] info = Encoding.UTF8.GetString(Convert.FromBase64String(Encoding.ASCII.GetString(file, file.Length - 12 - length, length))).Split(',');
                Assert.Equal(admin.DisplayText, info[1]);

                ExeBackupFileMap map = new ExeBackupFileMap();
                using (FileStream stream = File.OpenRead(package))
                {
                    stream.Position = stream.Length;
                    Assert.True(map.Read(stream));
                    ExeBackupFileMap.DataItem item = map.GetDataItem(0);
                    Assert.True(item.llSize > 0);
                    Assert.True(map.VerifyData(stream, item));
                    ExeBackupFileMap.FileItem table = map.GetFileItem("ChannelTable.dat");
                    byte[] buffer = new byte[table.dwSize];
                    stream.Position = table.llPosition;
                    stream.Read(buffer, 0, buffer.Length);
                    Assert.Contains(camera.DeviceName, Encoding.Default.GetString(buffer));
                }
            }
            finally
            {
                handler.Dispose();
                form.Dispose();
                connection.Dispose();
                if (Directory.Exists(exportPath)) Directory.Delete(exportPath, true);
            }
        }
    }
}
