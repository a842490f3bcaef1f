using System.IO;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.Generic;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS2: the configuration mirrored from the Media Control Server is kept in the local cache file
    // and read back by a storage server that starts without it.
    [Collection("SS")]
    public class Ss2OfflineCacheTests
    {
        [Fact]
        public void CacheFileRestoresTheServerIdentity()
        {
            var store = new SSDataStore(new SSDataService(new SSLocalDataStore()));
            store.ThisServerID = 2;
            store.GatewayServerID = 1;
            store.SaveToFileCache();

            try
            {
                var restarted = new SSDataStore(new SSDataService(new SSLocalDataStore()));

                Assert.True(restarted.LoadFromFileCache());
                Assert.Equal(2, restarted.ThisServerID);
                Assert.Equal(1, restarted.GatewayServerID);
            }
            finally
            {
                File.Delete(Global.StorageLocalCacheFilename);
            }
        }
    }
}
