using System;
using System.Threading;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.SubSystems;
using Teldalia.Servers.StorageServer.SubSystems.Handlers;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS11: while camera 1 records on the sample volume, the recording health check reads the
    // recording statistics of the video engine every interval and keeps the latest.
    [Collection("SS")]
    public class Ss11HealthCheckTests
    {
        private readonly SsServerFixture ss;

        public Ss11HealthCheckTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        [Fact]
        public void HealthCheckGathersTheRecordingStatistics()
        {
            SSDataStore store = ss.LoadMirror();
            SSServerProxy proxy = SsServerFixture.ServerProxy();
            var hardware = new SSHardwareSubSystem();
            var recording = new SSRecordingSubSystem();
            hardware.Initialize(proxy, store);
            recording.Initialize(proxy, store);
            hardware.LoadDevices(store.GetCurrentStorageServer());
            Assert.True(recording.InitializeFileSystem());
            Assert.True(recording.StartNormalRecording(2, 1));

            var healthCheck = new SSHealthCheck();
            healthCheck.StartHealthCheck(store, 1);
            try
            {
                DateTime until = DateTime.Now.AddSeconds(15);
                while (healthCheck.Data == null && DateTime.Now < until)
                    Thread.Sleep(200);

                var statistics = healthCheck.Data as RecordingStatistics;
                Assert.NotNull(statistics);
                Assert.Contains(statistics.Devices, d => d.DeviceID == 2 && d.IsContinousRecording);
                Assert.Contains(statistics.Storages, s => s.StorageID == 1);
            }
            finally
            {
                healthCheck.StopHealthCheck();
                recording.StopNormalRecording(2, 1);
            }
        }
    }
}
