using Teldalia.Common.Entities;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.SubSystems;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS3: the hardware sub system makes the stored encoder a source of the video engine (the
    // TeldaliaCoreLibrary stand-in) and adds its camera; starting a source sits behind the licence
    // check, which refuses it.
    [Collection("SS")]
    public class Ss3DevicesTests
    {
        private readonly SsServerFixture ss;

        public Ss3DevicesTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        [Fact]
        public void StoredEncoderBecomesASourceWithItsCamera()
        {
            SSDataStore store = ss.LoadMirror();
            var hardware = new SSHardwareSubSystem();
            Assert.True(hardware.Initialize(SsServerFixture.ServerProxy(), store));

            hardware.LoadDevices(store.GetCurrentStorageServer());

            Assert.True(store.IsSourceDevice(1));
            Assert.False(hardware.AddCamera(store.FindEntityByID<Camera>(1)));
            Assert.False(hardware.StartSource(1));
        }
    }
}
