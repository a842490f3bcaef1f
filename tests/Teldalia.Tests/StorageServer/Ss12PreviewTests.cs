using System;
using System.Drawing;
using Teldalia.Servers.StorageServer.DataObjects;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS12: the storage server keeps one scaled preview thumbnail a camera and asks for a new one
    // only when it is missing or old.
    public class Ss12PreviewTests
    {
        [Fact]
        public void PreviewIsScaledKeptAndRefreshedWhenMissing()
        {
            var store = new SSDataStore(new SSDataService(new SSLocalDataStore()));

            using (var frame = new Bitmap(640, 480))
                store.UpdatePreviewImage(7, frame, new Size(160, 120));

            Assert.True(store.ExistPreviewImage(7));
            Assert.Equal(new Size(160, 120), store.GetPreviewImage(7).Size);
            Assert.False(store.NeedUpdatePreviewImage(7, TimeSpan.FromMinutes(5)));
            Assert.True(store.NeedUpdatePreviewImage(8, TimeSpan.FromMinutes(5)));
        }
    }
}
