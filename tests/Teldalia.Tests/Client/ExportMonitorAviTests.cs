using System;
using System.Collections.Generic;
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
    // EM2: an AVI export task of two cameras taken by the Export Monitor's action handler plays
    // the recorded span of camera 1 (device 2) and of the PTZ camera (device 71) back and writes
    // each camera's frames, at their size, into that camera's own AVI, named as the export form
    // names it.
    // The storage server process streams nothing behind its licence check, so, as in the display
    // tests, the playback goes below it: the stream downloader's connection is the monitor's
    // login to the fixture's Media Control Server with its video manager on the engine of this
    // process, where the recording was made; it is handed to the downloader as its Connect does.
    [Collection("SS")]
    public class ExportMonitorAviTests
    {
        private static readonly int[] CameraDeviceIDs = { 2, 71 };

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
        public void RecordedSpanIsWrittenAsEachCamerasAvi()
        {
            SSDataStore store;
            SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy, CameraDeviceIDs[1]);
            ss.LocalSystem(out store);
            DateTime start = recorded, end = recorded.AddSeconds(4);
            string exportPath = Path.Combine(Path.GetTempPath(), "teldalia-em2-" + Guid.NewGuid().ToString("N"));

            BRANELORConnection connection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ExportMonitor, SsServerFixture.Host, McsServerFixture.Port,
                McsServerFixture.AdminName, "", McsServerFixture.PasswordHash(""), false);
            VideoManager video = new VideoManager(connection.Data, null, connection.EventService);
            typeof(BRANELORConnection).GetField("videoManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, video);
            video.StartVideoServices();

            // the playback frames of each camera within the span, as the engine raises them
            Dictionary<int, int> played = CameraDeviceIDs.ToDictionary(id => id, id => 0);
            VideoAdapterBase.OnStreamHandler onStream = (proxyID, session, device, width, height, time, type, size, data, play) =>
            {
                DateTime at = BasicTypes.StringToDateTime(time);
                if (played.ContainsKey(device) && play != BasicTypes.PlayCommand.Live && at >= start && at <= end)
                    lock (played) played[device]++;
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
                AviFormatOption option = new AviFormatOption();
                foreach (int id in CameraDeviceIDs)
                {
                    Device camera = connection.Data.FindEntityByID<Device>(id);
                    option.CameraDevices.Add(camera);
                    option.AviExportFileNames.Add(camera.ID, camera.DeviceName + ".avi");
                }
                option.PrefixFileName = option.CameraDevice.DeviceName;
                User admin = new User { UserName = McsServerFixture.AdminName, Password = McsServerFixture.PasswordHash("") };
                handler.AddExportTask(new ExportTaskItem(ExportFormat.Avi, SsServerFixture.Host, McsServerFixture.Port, start, end, DateTime.MinValue)
                {
                    TaskOwner = admin,
                    ExportOwnerName = admin.UserName,
                    ExportOption = option,
                    ExportPath = exportPath
                });
                List<ExportTaskStatusDetailItem> rows = handler.DicExportTaskStatusDetailItems[admin.UserName].ToList();
                Assert.Equal(2, rows.Count);

                DateTime until = DateTime.Now.AddSeconds(30);
                while (handler.HasExportTasks() && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.All(rows, row => Assert.Equal(ExportTaskResult.Success, row.TaskResult));

                Assert.Equal(2, Directory.GetFiles(exportPath, "*.avi", SearchOption.AllDirectories).Length);
                foreach (int id in CameraDeviceIDs)
                using (BinaryReader reader = new BinaryReader(File.OpenRead(Path.Combine(exportPath, connection.Data.FindEntityByID<Device>(id).DeviceName + ".avi"))))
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
                        Assert.True(played[id] > 5, "frames played: " + played[id]);
                        // the frame the engine raises as the download stops may miss the file, or
                        // lie just past the span's end
                        Assert.InRange(frames, played[id] - 1, played[id] + 1);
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
