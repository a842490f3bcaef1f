using System;
using System.IO;
using System.Threading;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.InteropServer
{
    // IS6: a log file that a device drops into its folder of the upload path (named by its device
    // code) is moved into the file store and its lines land in the database as the device's log.
    [Collection("Interop")]
    public class Is6LogFileTests
    {
        public Is6LogFileTests(InteropServerFixture fixture)
        {
        }

        [Fact]
        public void UploadedLogFileLandsInTheDatabase()
        {
            string folder = Path.Combine(InteropServerFixture.UploadPath, "dev90");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "is6.log"), "2026-01-02 15:30:00,Video loss,CH1\n2026-01-02 15:31:00,Video restored,CH1\n");

            IDbDataService db = DbDataServiceFactory.GetDataService("Firebird",
                "DataSource=127.0.0.1;Port=3050;Database=" + McsServerFixture.Database + ";User=SYSDBA;Password=masterkey;Charset=UTF8", 60);
            db.InitializeDataService();
            using (db)
            {
                // The upload folder is scanned once a minute and a file is taken 10 seconds after it was written.
                SortedBindingList<EndPointLog> logs = null;
                for (DateTime until = DateTime.Now.AddSeconds(150); DateTime.Now < until; Thread.Sleep(2000))
                {
                    logs = db.GetFilteredEntityList<EndPointLog>(new[] { new EntityFilterCriteria(EntityField.EndPointLog_DeviceID, 90) }, null, null);
                    if (logs.Count >= 2)
                        break;
                }
                Assert.True(logs != null && logs.Count == 2, "The log lines did not land in the database:\n" + InteropServerProcess.Output);
                Assert.Contains(logs, log => log.Description == "Video loss,CH1");
                Assert.Contains(logs, log => log.Description == "Video restored,CH1");
                EndPointFile file = db.FindEntityByID<EndPointFile>(logs[0].EndPointFileID);
                Assert.NotNull(file);
                Assert.Equal("is6.log", file.FileName);
                // Moved out of the upload folder into the device's month folder of the store.
                Assert.False(File.Exists(Path.Combine(folder, "is6.log")));
                Assert.True(File.Exists(Path.Combine(InteropServerFixture.StorePath, file.FileServerPath.Replace('\\', '/'), "is6.log")));
                // Its record's full path names the stored file, which retention deletes.
                Assert.True(File.Exists(file.FullPath.Replace('\\', '/')), file.FullPath);
            }
        }
    }
}
