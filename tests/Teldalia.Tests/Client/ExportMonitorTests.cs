using System;
using System.IO;
using System.Threading;
using Teldalia.Client.ExportMonitor;
using Teldalia.Client.Shared.Export;
using Xunit;

namespace Teldalia.Tests.Client
{
    // The Export Monitor (007), EM5: a VES file goes up to an FTP server on 127.0.0.1 into its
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
    }
}
