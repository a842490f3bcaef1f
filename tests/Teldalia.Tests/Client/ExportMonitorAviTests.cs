using System;
using System.Collections.Generic;
using System.IO;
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
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.SubSystems;
using Teldalia.Tests.MediaControlServer;
using Teldalia.Tests.StorageServer;
using Xunit;

namespace Teldalia.Tests.Client
{
    // EM2: an AVI export task taken by the Export Monitor's action handler plays the recorded span
    // of camera 1 (device 2) back and writes its frames, at their size, into the camera's AVI.
    // The storage server process streams nothing behind its licence check, so, as in the display
    // tests, the playback goes below it: the stream downloader's connection is the monitor's
    // login to the fixture's Media Control Server with its video manager on the engine of this
    // process, where the recording was made; it is handed to the downloader as its Connect does.
    [Collection("SS")]
    public class ExportMonitorAviTests
    {
        private const int CameraDeviceID = 2;

        private readonly SsServerFixture ss;

        public ExportMonitorAviTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        private static void Join(StreamDownloader downloader, BRANELORConnection connection)
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(StreamDownloader).GetField("branelorConnection", flags).SetValue(downloader, connection);
            connection.VideoManager.StreamVideoDataCaptured += (StreamVideoDataEventHandler)Delegate.CreateDelegate(typeof(StreamVideoDataEventHandler), downloader,
                typeof(StreamDownloader).GetMethod("VideoManager_StreamVideoDataCaptured", flags));
            connection.VideoManager.StreamStatusChanged += (StreamStatusEventHandler)Delegate.CreateDelegate(typeof(StreamStatusEventHandler), downloader,
                typeof(StreamDownloader).GetMethod("VideoManager_StreamStatusChanged", flags));
        }

        [Fact]
        public void RecordedSpanIsWrittenAsTheCamerasAvi()
        {
            SSDataStore store;
            SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            ss.LocalSystem(out store);
            DateTime start = recorded, end = recorded.AddSeconds(2);
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em2-" + Guid.NewGuid().ToString("N"));

            BRANELORConnection connection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ExportMonitor, SsServerFixture.Host, McsServerFixture.Port,
                McsServerFixture.AdminName, "", McsServerFixture.PasswordHash(""), false);
            VideoManager video = new VideoManager(connection.Data, null, connection.EventService);
            typeof(BRANELORConnection).GetField("videoManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, video);
            video.StartVideoServices();

            // the playback frames of the camera within the span, as the engine raises them
            List<DateTime> played = new List<DateTime>();
            VideoAdapterBase.OnStreamHandler onStream = (proxyID, session, device, width, height, time, type, size, data, play) =>
            {
                DateTime at = BasicTypes.StringToDateTime(time);
                if (device == CameraDeviceID && play != BasicTypes.PlayCommand.Live && at >= start && at <= end)
                    lock (played) played.Add(at);
            };
            VideoAdapterCOM.Instance.OnStream += onStream;
            ExportActionHandler handler = new ExportActionHandler();
            ExportMonitorForm form = new ExportMonitorForm();
            try
            {
                // as ExportMonitorApp joins its window to the handler
                handler.SynchronizationContext = SynchronizationContext.Current;
                form.LoadData(handler);
                Join((StreamDownloader)typeof(ExportActionHandler).GetField("streamDownloader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(handler), connection);

                // as the Remote Client's export form sends it
                Device camera = connection.Data.FindEntityByID<Device>(CameraDeviceID);
                AviFormatOption option = new AviFormatOption { CameraDevice = camera, PrefixFileName = camera.DeviceName };
                option.AviExportFileNames.Add(camera.ID, camera.DeviceName);
                User admin = new User { UserName = McsServerFixture.AdminName, Password = McsServerFixture.PasswordHash("") };
                handler.AddExportTask(new ExportTaskItem(ExportFormat.Avi, SsServerFixture.Host, McsServerFixture.Port, start, end, DateTime.MinValue)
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

                string avi = Assert.Single(Directory.GetFiles(exportPath, "*.avi", SearchOption.AllDirectories));
                using (BinaryReader reader = new BinaryReader(File.OpenRead(avi)))
                {
                    Assert.Equal("RIFF", Encoding.ASCII.GetString(reader.ReadBytes(4)));
                    reader.ReadBytes(4);
                    Assert.Equal("AVI ", Encoding.ASCII.GetString(reader.ReadBytes(4)));
                    reader.ReadBytes(12);
                    Assert.Equal("avih", Encoding.ASCII.GetString(reader.ReadBytes(4)));
                    reader.ReadBytes(4 + 4 * 4);
                    int frames = reader.ReadInt32();
                    reader.ReadBytes(4 * 3);
                    Assert.Equal(320, reader.ReadInt32());
                    Assert.Equal(240, reader.ReadInt32());
                    lock (played)
                    {
                        Assert.True(played.Count > 5, "frames played: " + played.Count);
                        // the frame the engine raises as the download stops may miss the file, or
                        // lie just past the span's end
                        Assert.InRange(frames, played.Count - 1, played.Count + 1);
                    }
                }
            }
            finally
            {
                VideoAdapterCOM.Instance.OnStream -= onStream;
                handler.Dispose();
                form.Dispose();
                connection.Dispose();
                if (Directory.Exists(exportPath)) Directory.Delete(exportPath, true);
            }
        }
    }
}
