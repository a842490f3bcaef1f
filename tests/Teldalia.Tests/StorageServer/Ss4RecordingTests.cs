using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Exceptions;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.SubSystems;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS4: with the mirrored configuration the recording sub system opens the volume of the
    // sample (/tmp/teldalia/recording) in the video engine and records camera 1 (device 2) on its
    // always-on recording schedule, keeping it the sample's 30 days; recording by hand sits behind
    // the licence check.
    [Collection("SS")]
    public class Ss4RecordingTests
    {
        private readonly SsServerFixture ss;

        public Ss4RecordingTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        [Fact]
        public void ScheduledAndManualRecordingOfTheCamera()
        {
            SSDataStore store = ss.LoadMirror();
            SSServerProxy proxy = SsServerFixture.ServerProxy();
            var hardware = new SSHardwareSubSystem();
            var recording = new SSRecordingSubSystem();
            Assert.True(hardware.Initialize(proxy, store));
            Assert.True(recording.Initialize(proxy, store));
            hardware.LoadDevices(store.GetCurrentStorageServer());

            Assert.True(recording.InitializeFileSystem());

            Assert.True(recording.StartNormalRecording(2, 1));
            Assert.True(recording.IsNormalRecordStarted(2, 1));
            // A RecordStop of camera 1's schedule with no source event leaves the recording on.
            ActionItem stop = new ActionItem();
            stop.ActionTypeID = (int)ActionTypeEnum.StopRecording;
            stop.DeviceID = 2;
            stop.RecordingScheduleID = 1;
            Assert.False(recording.OnExecuteAction(new ActionMessage(stop, null), ActionGroupEnum.Recording));
            Assert.True(recording.IsNormalRecordStarted(2, 1));
            // Manual recording asks the licence first, which refuses the camera.
            Assert.Throws<LicenseException>(() => recording.StartManualRecording(2, 60, 0));
            Assert.True(recording.StopNormalRecording(2, 1));
            Assert.False(recording.IsNormalRecordStarted(2, 1));
        }

        // A user without a role has the device's default rights: live view, but no instant
        // recording. Starting or stopping an instant recording of camera 1 is refused to him.
        [Fact]
        public void InstantRecordingNeedsTheInstantRecordingRight()
        {
            SSDataStore store = ss.LoadMirror();
            var recording = new SSRecordingSubSystem();
            Assert.True(recording.Initialize(SsServerFixture.ServerProxy(), store));
            User viewer = new User { ID = 9001, DataStore = store };
            var host = new SSRemoteHost(viewer, 1, "viewer-host", "127.0.0.1");
            Assert.True(host.HasDevicePermission(PermissionsEnum.Device_AccessDevice, 2));

            Assert.Equal(VideoSystemExceptionCode.PermissionDenind,
                Assert.Throws<VideoSystemException>(() => recording.StartManualRecording(2, 60, 0, host)).ExceptionCode);
            Assert.Equal(VideoSystemExceptionCode.PermissionDenind,
                Assert.Throws<VideoSystemException>(() => recording.StopManualRecording(2, host)).ExceptionCode);
        }
    }
}
