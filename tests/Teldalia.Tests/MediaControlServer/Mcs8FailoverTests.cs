using System;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Servers.MediaControlServer.Properties;
using Teldalia.Servers.MediaControlServer.Services;
using Teldalia.Tests.StorageServer;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // The storage server sample (a running storage server 1) with Teldalia.Servers.MediaControlServer/Sample/ss-failover.sql: a
    // storage server 80 that is down, backed up by storage server 1.
    public class Mcs8SsFailoverFixture : IDisposable
    {
        public readonly SsServerFixture Servers;

        public Mcs8SsFailoverFixture()
        {
            SampleRows.Load(SsServerFixture.RepoPath("Teldalia.Servers.StorageServer", "Sample", "storage-server.sql"),
                SsServerFixture.RepoPath("Teldalia.Servers.MediaControlServer", "Sample", "ss-failover.sql"));
            Servers = new SsServerFixture();
        }

        public void Dispose()
        {
            Servers.Dispose();
            using (IDbDataService db = McsServerFixture.OpenDbDataService())
            {
                foreach (FailoverHistory history in db.GetSafeEntityList<FailoverHistory>(false).Where(h => h.FailedSSID == 80).ToList())
                {
                    foreach (FailoverDevice device in db.GetSafeEntityList<FailoverDevice>(false).Where(d => d.FailoverHistoryID == history.ID).ToList())
                        db.DeleteEntity<FailoverDevice>(device.ID);
                    db.DeleteEntity<FailoverHistory>(history.ID);
                }
                db.DeleteEntity<Server>(80);
            }
        }
    }

    [CollectionDefinition("MCS8 storage failover")]
    public class Mcs8SsFailoverCollection : ICollectionFixture<Mcs8SsFailoverFixture>
    {
    }

    // MCS8: the gateway fails to register storage server 80; once it has been down longer than
    // its check duration (one minute), the gateway has the backup of its failover order (the
    // running storage server) take over its cameras through the backup's CaptainService.rem, and
    // logs the failover with the devices taken over once the backup has accepted.
    [Collection("MCS8 storage failover")]
    public class Mcs8SsFailoverTests
    {
        private readonly Mcs8SsFailoverFixture fixture;

        public Mcs8SsFailoverTests(Mcs8SsFailoverFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void BackupStorageServerTakesOverTheCamerasOfAServerThatIsDown()
        {
            FailoverHistory history = null;
            DateTime until = DateTime.Now.AddSeconds(180);
            using (IDbDataService db = McsServerFixture.OpenDbDataService())
            {
                while (history == null && DateTime.Now < until)
                {
                    Thread.Sleep(2000);
                    history = db.GetSafeEntityList<FailoverHistory>(false).FirstOrDefault(h => h.FailedSSID == 80);
                }
                Assert.True(history != null, "No failover of storage server 80 was logged:\n" + fixture.Servers.Output);
                Assert.Equal(1, history.FailoverSSID);
                Assert.Contains(db.GetSafeEntityList<FailoverDevice>(false), d => d.FailoverHistoryID == history.ID && d.DeviceID == 80);
            }
        }
    }

    // The Media Control Server's service manager started in-process as a standby (Teldalia.Servers.MediaControlServer
    // Sample/standby.sql: this machine's record is no gateway, the gateway is record 81 whose ports
    // nothing answers) on port 8738. Its gateway watch, which would take over, waits behind the
    // FailoverBRANELOR licence check; the test calls the takeover in-process as the watch does.
    public class Mcs8StandbyFixture : IDisposable
    {
        public readonly BranelorServiceManager Manager = new BranelorServiceManager();

        public Mcs8StandbyFixture()
        {
            SampleRows.Load(SsServerFixture.RepoPath("Teldalia.Servers.MediaControlServer", "Sample", "standby.sql"));
            // Its store loads each list on its own thread, in this process that holds many stores:
            // a pool past the provider's 100, as McsServerFixture.OpenDbDataService gives its own.
            Settings.Default["TeldaliaConnectionString"] = ((string)Settings.Default["TeldaliaConnectionString"]).Replace(McsServerFixture.DefaultDatabase, McsServerFixture.Database) + ";MaxPoolSize=1000";
            try
            {
                Manager.StartServices();
            }
            catch (Exception)
            {
                RestoreRows();
                throw;
            }
        }

        // "localhost", not 127.0.0.1: the remoting pool keeps its connections to this in-process
        // server, which the server process of the other MCS tests must not inherit.
        public T Connect<T>(string serviceName) where T : IRemoteService
        {
            return Remoting.ActivateRemotedService<T>("localhost", McsServerFixture.Port, serviceName);
        }

        public bool IsServed<T>(string serviceName) where T : IRemoteService
        {
            try
            {
                return Connect<T>(serviceName).IsAlive();
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Dispose()
        {
            Manager.StopGatewayServices();
            RemotingServices.Disconnect(Manager.CaptainService);
            RemotingServices.Disconnect(Manager.DataService);
            IChannel channel = ChannelServices.GetChannel("MediaControlServerFailover");
            if (channel != null)
                ChannelServices.UnregisterChannel(channel);
            RestoreRows();
        }

        // This machine's record is the gateway again, as the other MCS tests need it.
        private static void RestoreRows()
        {
            using (IDbDataService db = McsServerFixture.OpenDbDataService())
            {
                db.UpdateEntityField<Server>(1, EntityField.Server_IsGatewayBRANELOR, true);
                db.DeleteEntity<Server>(81);
            }
        }
    }

    [CollectionDefinition("MCS8 standby")]
    public class Mcs8StandbyCollection : ICollectionFixture<Mcs8StandbyFixture>
    {
    }

    // MCS8: a standby serves no gateway services; when it takes over as the gateway it serves
    // them, and a gateway registering with its CaptainService.rem makes it give them up again.
    [Collection("MCS8 standby")]
    public class Mcs8StandbyTests
    {
        private readonly Mcs8StandbyFixture standby;

        public Mcs8StandbyTests(Mcs8StandbyFixture standby)
        {
            this.standby = standby;
        }

        [Fact]
        public void StandbyTakesOverAsGatewayAndHandsBack()
        {
            Assert.False(standby.IsServed<ISecurityService>("SecurityService.rem"));

            standby.Manager.CaptainService.StartBranelorFailover();
            Assert.True(standby.IsServed<ISecurityService>("SecurityService.rem"), "No gateway services after the takeover");
            Assert.True(standby.IsServed<IBranelorEventService>("BranelorEventService.rem"));

            Server own = standby.Connect<IBranelorDataService>("DataService.rem").BranelorServerRecord;
            Server gateway;
            using (IDbDataService db = McsServerFixture.OpenDbDataService())
                gateway = db.GetSafeEntityList<Server>(false).First(s => s.ID == 81);
            standby.Connect<IBranelorCaptainService>("CaptainService.rem").RegisterGatewayBRANELOR(gateway, own, "key");
            Assert.False(standby.IsServed<ISecurityService>("SecurityService.rem"));
        }
    }

    // MCS8: the gateway answers on its failover check port (8798) the probe through which a
    // standby sees it alive; a standby takes over when the probe fails.
    [Collection("MCS")]
    public class Mcs8GatewayCheckTests
    {
        public Mcs8GatewayCheckTests(McsServerFixture mcs)
        {
        }

        [Fact]
        public void GatewayAnswersTheStandbysCheck()
        {
            var gateway = (BRANELORFailoverService)Activator.GetObject(typeof(BRANELORFailoverService),
                "tcp://" + McsServerFixture.Host + ":8798/" + typeof(BRANELORFailoverService).Name);
            Assert.True(gateway.IsAlive());
        }
    }
}
