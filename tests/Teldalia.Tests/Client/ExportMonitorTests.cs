using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Teldalia.Client.ExportMonitor;
using Teldalia.Client.Shared.Export;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Protocols.Export;
using Xunit;
using static Teldalia.Tests.Client.MessagePump;

namespace Teldalia.Tests.Client
{
    // The Export Monitor (Teldalia.Client.ExportMonitor), EM5: a VES file goes up to an FTP server on 127.0.0.1 into its
    // request's folder, and its upload is reported complete.
    public class ExportMonitorTests
    {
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

        // The download (FileDownloader) connects to each storage server in turn with one
        // SyncTCPClient from its worker thread and waits for the outcome: after a refused
        // connection, the next attempt is reported too.
        [Fact]
        public void DownloadClientReportsTheAttemptAfterARefusedOne()
        {
            SyncTCPClient client = new SyncTCPClient();
            AutoResetEvent failed = new AutoResetEvent(false);
            client.ClientConnectFail += (sender, e) => failed.Set();
            int port = FreePort();

            Assert.True(Task.Run(() =>
                client.Connect(IPAddress.Loopback, port, typeof(ExportClientProtocol)) && failed.WaitOne(30000) &&
                client.Connect(IPAddress.Loopback, port, typeof(ExportClientProtocol)) && failed.WaitOne(30000)).Result);
        }

        // EM5: a VES web host set with the https scheme is asked, over TLS, at that host and port.
        [Fact]
        public void VesStatusGoesToAnHttpsHostAsSet()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                ExportTaskItem taskItem = new ExportTaskItem(ExportFormat.Archive, "127.0.0.1", 0, DateTime.Now, DateTime.Now, DateTime.MinValue)
                {
                    veshost = new VESHostInfo { VesWebHost = "https://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port },
                    EncryptItem = new VESItem { EncryptID = "7" }
                };
                object request = Activator.CreateInstance(typeof(ExportActionHandler).Assembly.GetType("Teldalia.Client.ExportMonitor.VESHttpRequest"));
                Task.Run(() => request.GetType().GetMethod("SetVesStatus", new[] { typeof(ExportTaskItem), typeof(VESItem), typeof(VESStatus) })
                    .Invoke(request, new object[] { taskItem, taskItem.EncryptItem, VESStatus.Processing }));

                Task<TcpClient> accepted = listener.AcceptTcpClientAsync();
                Assert.True(accepted.Wait(30000), "nothing reached the listener; the host became " + taskItem.veshost.VesWebHost);
                using (TcpClient client = accepted.Result)
                    Assert.Equal(0x16, client.GetStream().ReadByte());   // a TLS handshake record
            }
            finally
            {
                listener.Stop();
            }
        }

        private static int FreePort()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        // EM5: a VES archive task taken by the action handler tells the VES web host (a listener on
        // 127.0.0.1) the status of its request as its download begins (Processing, 1) and as its
        // last upload ends (Complete, 2); its download, with no Media Control Server to log in to,
        // fails, after which the upload ends with no file (and no FTP server).
        [Fact]
        public void VesTaskReportsTheStartOfItsDownloadAndTheEndOfItsUpload()
        {
            string root = Path.Combine(Path.GetTempPath(), "teldalia-em5-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            List<string> statuses = new List<string>();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + FreePort() + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        lock (statuses) statuses.Add(context.Request.QueryString["req_status"]);
                        context.Response.OutputStream.Write(Encoding.ASCII.GetBytes("OK"), 0, 2);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }   // the listener stopped
            }) { IsBackground = true }.Start();
            ExportActionHandler handler = new ExportActionHandler();
            ExportMonitorForm form = new ExportMonitorForm();
            try
            {
                // as ExportMonitorApp joins its window to the handler, and a client subscribes
                handler.SynchronizationContext = SynchronizationContext.Current;
                form.LoadData(handler);
                handler.SetNotifyEventReciever(new RemoteNotifyEventReceiver());
                ArchiveFormatOption option = new ArchiveFormatOption();
                option.CameraDevices.Add(new Device { DeviceID = 2, DeviceName = "Camera1", StorageServerID = 1 });
                handler.AddExportTask(new ExportTaskItem(ExportFormat.Archive, "127.0.0.1", FreePort(), DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(-4), DateTime.MinValue)
                {
                    TaskOwner = new User { UserName = "admin" },
                    ExportOwnerName = "admin",
                    ExportOption = option,
                    ExportPath = root,
                    IsVES = true,
                    veshost = new VESHostInfo { VesWebHost = listener.Prefixes.Single().TrimEnd('/'), VesFtpHost = "127.0.0.1", VesFtpPort = FreePort(), VesFtpID = "ves", VesFtpPW = "ves-pw" },
                    EncryptItem = new VESItem { EncryptID = "7" }
                });

                PumpUntil(() => { lock (statuses) return statuses.Count >= 2; }, 60000);
                lock (statuses)
                    Assert.Equal(new[] { "1", "2" }, statuses);
            }
            finally
            {
                handler.Dispose();
                form.Dispose();
                listener.Stop();
                listener.Close();
                Directory.Delete(root, true);
            }
        }
    }
}
