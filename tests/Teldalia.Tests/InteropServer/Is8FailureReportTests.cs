using System;
using System.Runtime.Remoting;
using System.Threading;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.InteropServer
{
    // IS8: the Interop Server's server health check finds the storage server of the Media Control
    // Server fixture (a record on a port where nothing answers) disconnected and reports the
    // failure by HTTP to the failure-report URL of its settings (the test's listener); once the
    // storage server is connected, its recovery is reported.
    [Collection("Interop")]
    public class Is8FailureReportTests
    {
        private readonly InteropServerFixture fixture;

        public Is8FailureReportTests(InteropServerFixture fixture)
        {
            this.fixture = fixture;
        }

        private string WaitForReport(bool isError)
        {
            string device = "&DeviceID=" + fixture.Mcs.StorageServerID + "&";
            return fixture.WaitForRequest("/failure", body => body.StartsWith("IsError=" + isError + "&") && body.Contains(device), 150);
        }

        // The storage server's captain service, played here on the port of its record.
        private class StorageCaptain : MarshalByRefObject, ISSCaptainService
        {
            public readonly ManualResetEvent Registered = new ManualResetEvent(false);

            public bool IsAlive() { return true; }
            public double GetVersion() { return 1.0; }
            public bool StartSSFailover(int serverID) { return true; }
            public bool StopSSFailover(int serverID) { return true; }
            public void RegisterGatewayBRANELOR(Server branelorServerRecord, Server remoteServer, string securityKey) { Registered.Set(); }
            public override object InitializeLifetimeService() { return null; }
        }

        [Fact]
        public void DisconnectedStorageServerIsReportedThenRecovered()
        {
            string failure = WaitForReport(true);
            Assert.True(failure != null, "No failure report reached the listener:\n" + InteropServerProcess.Output);
            Assert.StartsWith("IsError=True&ErrorType=StorageServer", failure);
            Assert.Contains("&ErrorCode=Connection", failure);

            StorageCaptain captain = new StorageCaptain();
            var channel = Remoting.RegisterServerChannel(fixture.Mcs.StoragePort, "Is8StorageServer");
            RemotingServices.Marshal(captain, "CaptainService.rem");
            try
            {
                fixture.Mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
                fixture.Mcs.Connect<IBranelorCaptainService>("CaptainService.rem").RequestGatewayRegistration(fixture.Mcs.StorageServerID);
                Assert.True(captain.Registered.WaitOne(60000));

                string report = WaitForReport(false);
                Assert.True(report != null, "No recovery report reached the listener:\n" + InteropServerProcess.Output);
                Assert.Contains("&ErrorCode=Connection", report);
            }
            finally
            {
                RemotingServices.Disconnect(captain);
                Remoting.UnregisterChannel(channel);
            }
        }
    }
}
