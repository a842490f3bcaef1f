using System;
using System.Threading;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Watchdog;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Tests.MediaControlServer;
using Teldalia.Watchdog.DataObjects;
using Teldalia.Watchdog.Services;
using Xunit;

namespace Teldalia.Tests.Watchdog
{
    // WD4: the watchdog's gateway services, started the way WatchdogContext starts them once it
    // is connected to the Media Control Server, load the servers from its data service, register
    // with the watchdog monitor of each and gather the statistics that the monitors report.
    [Collection("MCS")]
    public class WatchdogGatewayTests
    {
        private readonly McsServerFixture mcs;

        public WatchdogGatewayTests(McsServerFixture mcs)
        {
            this.mcs = mcs;
        }

        [Fact]
        public void GatewayGathersStatisticsOfEachServer()
        {
            mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
            IBranelorDataService data = mcs.Connect<IBranelorDataService>("DataService.rem");

            using (var services = new LocalServiceManager())
            {
                services.StartBasicServices();
                services.StartGatewayServices(new WatchdogDataStore(new RemoteDataServiceAdapter(data), data), data.BranelorServerRecord.ID);
                IWatchdogGateway gateway = Remoting.ActivateRemotedService<IWatchdogGateway>("127.0.0.1", 8735, "WatchdogGateway.rem");

                WatchedMachine machine = null;
                for (DateTime end = DateTime.Now.AddSeconds(60); DateTime.Now < end; Thread.Sleep(1000))
                {
                    machine = gateway.GetWatchedMachineByIP(data.BranelorServerRecord.IP);
                    if (machine != null && machine.HasMachineStats)
                        break;
                }

                Assert.NotNull(machine);
                Assert.True(machine.HasMachineStats);
            }
        }
    }
}
