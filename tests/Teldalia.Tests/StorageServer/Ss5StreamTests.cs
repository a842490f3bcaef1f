using System;
using System.Collections.Generic;
using System.Threading;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Services.VideoService;
using Teldalia.Servers.StorageServer.SubSystems;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    [Collection("SS")]
    public class Ss5StreamTests
    {
        private readonly SsServerFixture ss;

        public Ss5StreamTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        [Fact]
        public void PlaybackOfTheRecordedCamera()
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
            Thread.Sleep(3000);
            recording.StopNormalRecording(2, 1);

            var st = store.GetCurrentStorageServer();
            VideoCore.Server.StartTCPServer(st.StreamingAddress, st.TCPLivePort);

            var handler = new SSCommandHandler(proxy, null, store);
            var branelor = new SSRemoteBRANELOR(store);
            SSRemoteHost host = proxy.RegisterRemoteHost(null, "client-1", "127.0.0.1");

            var frames = new List<string>();
            VideoAdapterBase.OnStreamHandler onStream = (p, s, d, w, h, t, ty, sz, data, pc) => { lock (frames) frames.Add(s + "/" + d + "/" + t + "/" + pc); };
            VideoAdapterCOM.Instance.OnStream += onStream;
            try
            {
                IVideoParameters input = new VideoParametersNET();
                input.SetValue("SessionID", 7);
                input.SetValue("SessionType", (int)BasicTypes.SessionType.Playback);
                IVideoParameters output = new VideoParametersNET();
                CommandContext c = handler.ExecuteCommand(branelor, host, 2, (int)CoreService.StreamingCommands.CreateSession, input, ref output);
                Console.WriteLine("create " + c.State + " " + output.GetAsInteger("StreamSessionID"));

                input = new VideoParametersNET(); input.SetValue("SessionID", 7); input.SetValue("DeviceID", 2);
                output = new VideoParametersNET();
                c = handler.ExecuteCommand(branelor, host, 2, (int)CoreService.StreamingCommands.AddChannel, input, ref output);
                Console.WriteLine("add " + c.State);
                input = new VideoParametersNET(); input.SetValue("SessionID", 7); input.SetValue("TimeOfSeek", BasicTypes.DateTimeToString(from.AddSeconds(1)));
                c = handler.ExecuteCommand(branelor, host, 2, (int)CoreService.StreamingCommands.SeekPlayback, input, ref output);
                Console.WriteLine("seek " + c.State);
                input = new VideoParametersNET(); input.SetValue("SessionID", 7);
                c = handler.ExecuteCommand(branelor, host, 2, (int)CoreService.StreamingCommands.StartPlayback, input, ref output);
                Console.WriteLine("play " + c.State);
                Thread.Sleep(3000);
                lock (frames) foreach (var f in frames) Console.WriteLine(f);
            }
            finally
            {
                VideoAdapterCOM.Instance.OnStream -= onStream;
            }
        }
    }
}
