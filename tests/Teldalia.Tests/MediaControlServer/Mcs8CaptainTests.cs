using System;
using System.Runtime.Remoting;
using System.Threading;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS8: the gateway registers with a storage server's CaptainService.rem (here one of this
    // test, on the loopback port of the fixture's storage server record) when asked through its
    // own CaptainService.rem, handing over its server record and security key.
    [Collection("MCS")]
    public class Mcs8CaptainTests
    {
        private readonly McsServerFixture mcs;

        public Mcs8CaptainTests(McsServerFixture mcs)
        {
            this.mcs = mcs;
        }

        private class StorageCaptain : MarshalByRefObject, ISSCaptainService
        {
            public readonly ManualResetEvent Registered = new ManualResetEvent(false);
            public Server Gateway;
            public string SecurityKey;

            public bool IsAlive() { return true; }
            public double GetVersion() { return 1.0; }
            public bool StartSSFailover(int serverID) { return true; }
            public bool StopSSFailover(int serverID) { return true; }

            public void RegisterGatewayBRANELOR(Server branelorServerRecord, Server remoteServer, string securityKey)
            {
                Gateway = branelorServerRecord;
                SecurityKey = securityKey;
                Registered.Set();
            }

            public override object InitializeLifetimeService() { return null; }
        }

        [Fact]
        public void GatewayRegistersWithStorageServerCaptain()
        {
            StorageCaptain captain = new StorageCaptain();
            var channel = Remoting.RegisterServerChannel(mcs.StoragePort, "Mcs8StorageServer");
            RemotingServices.Marshal(captain, "CaptainService.rem");
            try
            {
                mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
                IBranelorDataService data = mcs.Connect<IBranelorDataService>("DataService.rem");
                mcs.Connect<IBranelorCaptainService>("CaptainService.rem").RequestGatewayRegistration(mcs.StorageServerID);

                Assert.True(captain.Registered.WaitOne(30000));
                Assert.Equal(data.BranelorServerRecord.ServerID, captain.Gateway.ServerID);
                Assert.False(string.IsNullOrEmpty(captain.SecurityKey));
            }
            finally
            {
                RemotingServices.Disconnect(captain);
                Remoting.UnregisterChannel(channel);
            }
        }
    }
}
