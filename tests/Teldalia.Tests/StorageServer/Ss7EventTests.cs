using System;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Events;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.SubSystems;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS7: motion of camera 1 (device 2) that the video engine reports to the hardware sub system
    // matches the sample's event; the event service runs its relay action on this server (relay 1,
    // device 50, switches on) and forwards the event to the Media Control Server, which logs it.
    [Collection("SS")]
    public class Ss7EventTests
    {
        private readonly SsServerFixture ss;

        public Ss7EventTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        [Fact]
        public void MotionSwitchesTheRelayOnAndIsForwarded()
        {
            SSDataStore store;
            SSServerProxy proxy = ss.LocalSystem(out store);
            Relay relay = store.FindEntityByID<Relay>(50);
            relay.IsRelayOn = false;
            DateTime since = DateTime.UtcNow.AddSeconds(-5);

            SsServerFixture.FireDeviceEvent(proxy, (int)EventOfDevice.EventIDs.Motion, "DeviceID", 2, "State", 1);

            for (int i = 0; i < 50 && !relay.IsRelayOn; i++)
                Thread.Sleep(200);
            Assert.True(relay.IsRelayOn);
            Assert.NotEmpty(ss.McsLog(EventTypeEnum.MotionDetected, 2, since));
        }

        // Motion of the fixed camera (device 72), which no event of the sample names, runs no
        // action; it is still forwarded.
        [Fact]
        public void MotionNoEventNamesRunsNoAction()
        {
            SSDataStore store;
            SSServerProxy proxy = ss.LocalSystem(out store);
            Relay relay = store.FindEntityByID<Relay>(50);
            relay.IsRelayOn = false;
            DateTime since = DateTime.UtcNow.AddSeconds(-5);

            SsServerFixture.FireDeviceEvent(proxy, (int)EventOfDevice.EventIDs.Motion, "DeviceID", 72, "State", 1);

            Assert.NotEmpty(ss.McsLog(EventTypeEnum.MotionDetected, 72, since));
            Thread.Sleep(1000);
            Assert.False(relay.IsRelayOn);
        }
    }
}
