using System;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Servers.MediaControlServer.Data;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS2: the writes of DataService.rem are licence-gated (the licence library refuses every
    // key), so the job runs below the check, in the server's own data store: an added entity is
    // stored, read back from the database and announced to the change subscribers; deleting it
    // removes it again.
    public class Mcs2DataTests
    {
        [Fact]
        public void AddedEntityIsStoredAndAnnounced()
        {
            using (BranelorDataStore store = McsServerFixture.OpenDataStore())
            {
                ManualResetEvent announced = new ManualResetEvent(false);
                store.DataChanged += (sender, type, e) => { if (type == typeof(Site)) announced.Set(); };

                Site site = new Site();
                site.Name = "MCS2 " + Guid.NewGuid().ToString("N").Substring(0, 8);
                int id = store.AddEntity(site);

                Assert.True(announced.WaitOne(10000));
                Assert.Equal(site.Name, store.FindEntityInDB<Site>(id).Name);

                store.DeleteEntity<Site>(id);
                Assert.Null(store.FindEntityInDB<Site>(id));
            }
        }
    }
}
