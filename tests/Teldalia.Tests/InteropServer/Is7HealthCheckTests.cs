using System;
using System.Threading;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.InteropServer
{
    // IS7: with device health checks and DSI switched on, the Interop Server's health-check
    // manager takes the recorder assigned to it (sample device 91), tries to open its health
    // check and reports the recorder, which nothing answers for, as disconnected in the health
    // data the watchdog reads through Watcher.rem.
    [Collection("Interop")]
    public class Is7HealthCheckTests
    {
        public Is7HealthCheckTests(InteropServerFixture fixture)
        {
        }

        [Fact]
        public void UnreachableRecorderIsReportedDisconnected()
        {
            IMonitorProxy watcher = Remoting.ActivateRemotedService<IMonitorProxy>(
                InteropServerProcess.Host, InteropServerProcess.RemotingPort, "Watcher.rem");

            HealthCheckData recorder = null;
            for (DateTime until = DateTime.Now.AddSeconds(60); recorder == null && DateTime.Now < until; Thread.Sleep(1000))
            {
                HealthCheckDatas datas = watcher.GetHealthData(string.Empty) as HealthCheckDatas;
                if (datas != null)
                    recorder = datas.Find(data => data.DeviceID == 91);
            }

            Assert.True(recorder != null, "No health data of the recorder:\n" + InteropServerProcess.Output);
            Assert.Equal(HCConnectionStatus.Disconnected, recorder.ConnectionStatus);
            // The lost connection is a failure of the recorder itself, listed under its own ID.
            recorder.UpdateFailures(TimeSpan.Zero);
            Assert.Equal(new[] { 91 }, recorder.GetFailureDevices(FailureType.Connection).ToArray());
        }
    }
}
