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
    // test on loopback port 8734) when asked through its own CaptainService.rem, handing over
    // its server record and security key.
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
            var channel = Remoting.RegisterServerChannel(8734, "Mcs8StorageServer");
            RemotingServices.Marshal(captain, "CaptainService.rem");
            try
            {
                mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
                IBranelorDataService data = mcs.Connect<IBranelorDataService>("DataService.rem");
                Server storage = new Server();
                storage.ServerType = ServerType.StorageServer;
                storage.HostName = "localhost";
                storage.IP = "127.0.0.1";
                storage.Port = 8734;
                storage.Enabled = true;
                int id = data.AddEntity(storage);

                mcs.Connect<IBranelorCaptainService>("CaptainService.rem").RequestGatewayRegistration(id);

                Assert.True(captain.Registered.WaitOne(30000));
                Assert.Equal(data.BranelorServerRecord.ServerID, captain.Gateway.ServerID);
                Assert.False(string.IsNullOrEmpty(captain.SecurityKey));
                data.DeleteEntity<Server>(id);
            }
            finally
            {
                RemotingServices.Disconnect(captain);
                Remoting.UnregisterChannel(channel);
            }
        }
    }
}
