using System;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Events;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Library.VideoAnalysis;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.SubSystems;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS13: the local system's start turns on object tracking of the sample's PTZ camera (device
    // 71) for the fixed camera with video analysis (device 72); an object the analysis of the fixed
    // camera finds is taken by the camera tracker, which follows it once it moves. Traffic-flow
    // analysis turns the video signal of a camera coming back into a traffic-flow event, which is
    // forwarded to the Media Control Server.
    [Collection("SS")]
    public class Ss13TrackingTests
    {
        private readonly SsServerFixture ss;

        public Ss13TrackingTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        private static void FireObject(SSServerProxy proxy, UDPVCA5.VCAStatusEnum status, int boxX)
        {
            SsServerFixture.FireDeviceEvent(proxy, (int)EventOfDevice.EventIDs.Event,
                "DeviceID", 72, "EventType", (int)EventTypeEnum.VAObjectEntered, "EventClass", (int)EventOfDevice.Event.EventClassEnum.UDPVCA,
                "VCA.Id", 1, "VCA.EventType", (int)UDPVCA5.VCAEventTypeEnum.Zone, "VCA.Status", (int)status,
                "VCA.Object.Id", 7, "VCA.Object.Height", 50, "VCA.Object.Speed", 5, "VCA.Object.ClassName", "Person", "VCA.Object.Area", 3200,
                "VCA.Object.Box.X", boxX, "VCA.Object.Box.Y", 100, "VCA.Object.Box.W", 40, "VCA.Object.Box.H", 80,
                "VCA.Rule.Id", 1, "VCA.Rule.Name", "Zone 1", "VCA.Zone.Id", 1, "VCA.Zone.Name", "Zone 1");
        }

        [Fact]
        public void ObjectOfTheFixedCameraIsTrackedByThePtzCamera()
        {
            SSDataStore store;
            SSServerProxy proxy = ss.LocalSystem(out store);
            Camera ptz = store.FindEntityByID<Camera>(71);
            Assert.True(ptz.PtzIsStartObjectTracking);

            FireObject(proxy, UDPVCA5.VCAStatusEnum.Start, 100);
            Assert.True(ptz.isTRKObject(7));

            FireObject(proxy, UDPVCA5.VCAStatusEnum.Update, 120);
            for (int i = 0; i < 25 && !ptz.TrkObjectsList[0].bStart; i++)
                Thread.Sleep(200);
            Assert.True(ptz.TrkObjectsList[0].bStart);

            proxy.LookupSubSystem<ISSHardwareSubSystem>().PTZStopObjectTracking(71, 0);
            Assert.False(ptz.PtzIsStartObjectTracking);
        }

        // An aux-off of 1 on the PTZ camera (its source connected in the engine) while auxes 21
        // and 3 are on leaves both on.
        [Fact]
        public void AuxOffKeepsTheOtherAuxesOfThePtzCamera()
        {
            SSDataStore store;
            var hardware = ss.LocalSystem(out store).LookupSubSystem<ISSHardwareSubSystem>();
            Camera ptz = store.FindEntityByID<Camera>(71);
            Assert.True(VideoCore.Device.StartSource(1).Context.IsSucceed());
            try
            {
                ptz.PtzActiveAuxiliary = "21,3,1,";
                Assert.True(hardware.PTZAuxOff(71, 1, null, "").Context.IsSucceed());
                Assert.Equal("21,3,", ptz.PtzActiveAuxiliary);
            }
            finally
            {
                ptz.PtzActiveAuxiliary = "";
                VideoCore.Device.StopSource(1);
            }
        }

        [Fact]
        public void VideoOfACameraComingBackIsATrafficFlowEvent()
        {
            SSDataStore store;
            SSServerProxy proxy = ss.LocalSystem(out store);
            DateTime since = DateTime.UtcNow.AddSeconds(-5);

            SsServerFixture.FireDeviceEvent(proxy, (int)EventOfDevice.EventIDs.VideoLoss, "DeviceID", 2, "State", 0);

            Assert.NotEmpty(ss.McsLog(EventTypeEnum.TrafficNoneInformation, 2, since));
        }
    }
}
