using System;
using System.Reflection;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Services;
using Teldalia.Servers.StorageServer.Services.VideoService;
using Teldalia.Servers.StorageServer.SubSystems;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS6: a client registered through the storage server's video service, as the Media Control
    // Server registers one, lists the storage server's disks with the recording volume, finds the
    // recorded file of camera 1 (device 2) and switches the encoder's relay (device 50) on; PTZ
    // of the camera sits behind the licence check, which refuses it.
    [Collection("SS")]
    public class Ss6ControlServiceTests
    {
        private readonly SsServerFixture ss;

        public Ss6ControlServiceTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        // The Media Control Server's side of the video service: it takes events and results.
        private class MediaControlServerCallback : MarshalByRefObject, IVideoCallback
        {
            public void OnAsyncResult(int ProxyID, CommandContext Context, IVideoParameters ResultParameters) { }
            public void OnFiredEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters) { }
            public void OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, BasicTypes.PlayCommand PlayCommand) { }
        }

        private static IVideoParameters Call(SSVideoService service, int remoteID, int serviceID, int commandID, params object[] values)
        {
            IVideoParameters input = new VideoParametersNET();
            input.SetValue("@RemoteID", remoteID);
            for (int i = 0; i < values.Length; i += 2)
                input.SetValue((string)values[i], values[i + 1]);
            IVideoParameters output = new VideoParametersNET();
            Assert.True(service.ControlService(0, serviceID, commandID, input, ref output, 0, 0).IsSucceed());
            return output;
        }

        [Fact]
        public void RemoteCallsReachTheStorageServer()
        {
            SSDataStore store;
            SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            // What SSServerProxy.Initialize sets up for its video service (the proxy is not
            // initialized here; see SsServerFixture.ServerProxy).
            typeof(SSServerProxy).GetField("_remoteBRANELOR", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(proxy, new SSRemoteBRANELOR(store));
            typeof(SSServerProxy).GetField("_commandHandler", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(proxy, new SSCommandHandler(proxy, null, store));

            var service = new SSVideoService(store, null, proxy);
            Assert.True(service.RegisterToken(null));
            service.RegisterCallback(new MediaControlServerCallback());
            int remoteID = service.RegisterRemoteHost("ss6-client", "127.0.0.1", 0);
            Assert.NotEqual(0, remoteID);

            string disks = Call(service, remoteID, 255, (int)CoreServiceVideoSystem.CommandIDs.GetStorageConfiguration,
                "StorageInfoKind", (int)CoreServiceVideoSystem.StorageInfoEnum.LocalDiskInfo).GetAsString("StorageInformations");
            Assert.True(disks.Contains("/tmp/teldalia/recording"), disks);

            string files = Call(service, remoteID, 255, (int)CoreServiceVideoSystem.CommandIDs.FindRecordData, "DeviceID", 2,
                "StartTime", BasicTypes.DateTimeToString(recorded.AddMinutes(-1)), "EndTime", BasicTypes.DateTimeToString(DateTime.UtcNow),
                "RecordFileType", (int)BasicTypes.RecordFileType.Video).GetAsString("FileInformations");
            Assert.Contains(recorded.ToString("yyyyMMddHHmm"), files);

            Call(service, remoteID, 1, (int)VideoCommandCode.ControlOutput, "DeviceID", 50, "State", "On");
            Assert.True(store.GetEntityList<Relay>().Find(EntityField.Relay_DeviceID, 50).IsRelayOn);

            Assert.Throws<LicenseException>(() => Call(service, remoteID, 1, (int)VideoCommandCode.ControlPTZ, "DeviceID", 2, "Command", "GotoPreset", "PresetNo", 1));
        }
    }
}
