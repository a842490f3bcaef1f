using System;
using System.Threading;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS2: an entity added through DataService.rem is stored, read back, and announced to a
    // subscribed change receiver; deleting it removes it again.
    [Collection("MCS")]
    public class Mcs2DataTests
    {
        private readonly McsServerFixture mcs;

        public Mcs2DataTests(McsServerFixture mcs)
        {
            this.mcs = mcs;
        }

        [Fact]
        public void AddedEntityIsStoredAndAnnounced()
        {
            mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
            IBranelorDataService data = mcs.Connect<IBranelorDataService>("DataService.rem");
            ManualResetEvent announced = new ManualResetEvent(false);
            RemoteDataChangeReceiver receiver = new RemoteDataChangeReceiver();
            receiver.DataChanged += (sender, type, e) => { if (type == typeof(Site)) announced.Set(); };
            data.SubscribeToChanges(receiver);

            Site site = new Site();
            site.Name = "MCS2 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            int id = data.AddEntity(site);

            Assert.True(announced.WaitOne(10000));
            Assert.Equal(site.Name, data.FindEntityInDB<Site>(id).Name);

            data.DeleteEntity<Site>(id);
            Assert.Null(data.FindEntityByID<Site>(id));
        }
    }
}
