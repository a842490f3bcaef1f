using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Library;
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
    [Collection("SS")]
    public class Ss6ControlServiceTests
    {
        private readonly SsServerFixture ss;

        public Ss6ControlServiceTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        private class Callback : MarshalByRefObject, IVideoCallback
        {
            public List<string> Events = new List<string>();
            public void OnAsyncResult(int ProxyID, CommandContext Context, IVideoParameters ResultParameters) { lock (Events) Events.Add("result " + Context.CommandID); }
            public void OnFiredEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters) { lock (Events) Events.Add("event " + ServiceID + "/" + EventID); }
            public void OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, BasicTypes.PlayCommand PlayCommand) { }
        }

        private static CommandContext Call(SSVideoService service, int remoteID, int serviceID, int commandID, IVideoParameters output, params object[] values)
        {
            IVideoParameters input = new VideoParametersNET();
            input.SetValue("@RemoteID", remoteID);
            for (int i = 0; i < values.Length; i += 2) input.SetValue((string)values[i], values[i + 1]);
            try
            {
                CommandContext c = service.ControlService(0, serviceID, commandID, input, ref output, 0, 0);
                Console.WriteLine(serviceID + "/" + commandID + " -> " + c.State);
                return c;
            }
            catch (Exception e) { Console.WriteLine(serviceID + "/" + commandID + " !! " + e.GetType().Name + " " + e.Message); return null; }
        }

        [Fact]
        public void Explore()
        {
            SSDataStore store = ss.LoadMirror();
            SSServerProxy proxy = SsServerFixture.ServerProxy();
            var hardware = new SSHardwareSubSystem();
            var recording = new SSRecordingSubSystem();
            Assert.True(hardware.Initialize(proxy, store));
            Assert.True(recording.Initialize(proxy, store));
            proxy.AddSubSystem(hardware);
            proxy.AddSubSystem(recording);
            hardware.LoadDevices(store.GetCurrentStorageServer());
            Assert.True(recording.InitializeFileSystem());
            DateTime from = DateTime.UtcNow;
            Assert.True(recording.StartNormalRecording(2, 1));
            Thread.Sleep(1500);
            recording.StopNormalRecording(2, 1);

            typeof(SSServerProxy).GetField("_remoteBRANELOR", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(proxy, new SSRemoteBRANELOR(store));
            typeof(SSServerProxy).GetField("_commandHandler", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(proxy, new SSCommandHandler(proxy, null, store));
            var service = new SSVideoService(store, null, proxy);
            var callback = new Callback();
            service.RegisterCallback(callback);
            int remoteID = service.RegisterRemoteHost("client-6", "127.0.0.1", 0);
            Console.WriteLine("remote " + remoteID);

            IVideoParameters output = new VideoParametersNET();
            Call(service, remoteID, 255, 2, output, "StorageInfoKind", (int)CoreServiceVideoSystem.StorageInfoEnum.LocalDiskInfo);
            Console.WriteLine(output.IsContainValue("StorageInformations") ? output.GetAsString("StorageInformations") : "none");
            output = new VideoParametersNET();
            Call(service, remoteID, 255, 4, output, "DeviceID", 2, "StartTime", BasicTypes.DateTimeToString(from.AddMinutes(-1)), "EndTime", BasicTypes.DateTimeToString(DateTime.UtcNow.AddMinutes(1)), "RecordFileType", (int)BasicTypes.RecordFileType.Video);
            Console.WriteLine(output.IsContainValue("FileInformations") ? output.GetAsString("FileInformations") : "none");
            output = new VideoParametersNET();
            Call(service, remoteID, 1, 402, output, "DeviceID", 2, "Command", "GotoPreset", "PresetNo", 1);
            Call(service, remoteID, 1, 401, output, "DeviceID", 2, "State", "On");
            Call(service, remoteID, 1, 401, output, "DeviceID", 50, "State", "On");
            Console.WriteLine("relay on: " + store.GetEntityList<Teldalia.Common.Entities.Relay>().FindByID(50).IsRelayOn);
            Call(service, remoteID, 1, 208, output, "SourceID", 1);
            Call(service, remoteID, 4, (int)CoreService.RecordingCommands.StartManualRecording, output, "DeviceID", 2, "ManualRecordingTime", 60, "RecordFPS", 0);
            Call(service, remoteID, 2, 101, output, "SessionID", 3, "SessionType", 0);
            Call(service, remoteID, 2, 102, output, "SessionID", 3);
            Thread.Sleep(1000);
            lock (callback.Events) foreach (var e in callback.Events) Console.WriteLine(e);
        }
    }
}
