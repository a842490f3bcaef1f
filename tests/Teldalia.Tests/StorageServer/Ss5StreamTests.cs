using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Events;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.Services.VideoService;
using Teldalia.Servers.StorageServer.SubSystems;
using Xunit;
using StorageServerEntity = Teldalia.Common.Entities.StorageServer;

namespace Teldalia.Tests.StorageServer
{
    // SS5: once the streaming server runs on the storage server's streaming address and port, a
    // remote client's playback session (the command handler of the storage server's video
    // service) is opened, and the Media Control Server told under the client's own session ID
    // where to fetch it; it plays back the recording of camera 1 (device 2): its frames reach the
    // session from the sought time on; talk-back opens on the encoder's speaker (device 51) for a
    // talk session.
    [Collection("SS")]
    public class Ss5StreamTests
    {
        private readonly SsServerFixture ss;

        public Ss5StreamTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        private static CommandContext Execute(SSCommandHandler handler, SSRemoteBRANELOR branelor, SSRemoteHost host,
            CoreService.StreamingCommands command, IVideoParameters output, params object[] values)
        {
            IVideoParameters input = new VideoParametersNET();
            for (int i = 0; i < values.Length; i += 2)
                input.SetValue((string)values[i], values[i + 1]);
            return handler.ExecuteCommand(branelor, host, (int)CoreService.Services.CONTROL_STREAMING, (int)command, input, ref output);
        }

        // The Media Control Server's side: it takes the events the storage server forwards.
        private class MediaControlServerCallback : MarshalByRefObject, IVideoCallback
        {
            public readonly List<IVideoParameters> SessionsOpened = new List<IVideoParameters>();
            public void OnAsyncResult(int ProxyID, CommandContext Context, IVideoParameters ResultParameters) { }
            public void OnFiredEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
            {
                if (ServiceID == CoreServiceStreaming.ServiceID && EventID == EventOfStreaming.SessionOpened.EVENT_ID)
                    lock (SessionsOpened) SessionsOpened.Add(InputParameters);
            }
            public void OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, BasicTypes.PlayCommand PlayCommand) { }
        }

        [Fact]
        public void RecordedCameraPlaysBackToTheRemoteSession()
        {
            SSDataStore store;
            SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);

            // As SSServerProxy.StartStreamingServer does once the server services run.
            StorageServerEntity storageServer = store.GetCurrentStorageServer();
            Assert.True(VideoCore.Server.StartTCPServer(storageServer.StreamingAddress, storageServer.TCPLivePort).Context.IsSucceed());

            var handler = new SSCommandHandler(proxy, null, store);
            // The Media Control Server's connection as SSServerProxy.Initialize sets it up (the
            // proxy is not initialized here; see SsServerFixture.ServerProxy).
            var branelor = new SSRemoteBRANELOR(store);
            typeof(SSServerProxy).GetField("_remoteBRANELOR", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(proxy, branelor);
            var mediaControlServer = new MediaControlServerCallback();
            branelor.VideoCallback = mediaControlServer;
            // As SSServerProxy hands the engine's events to its command handler.
            VideoAdapterBase.OnFiredEventHandler onEvent = (proxyID, serviceID, eventID, input, output) => handler.HandleOnEvent(proxyID, serviceID, eventID, input, ref output);
            VideoAdapterCOM.Instance.OnFireEvent += onEvent;
            SSRemoteHost host = proxy.RegisterRemoteHost(null, "ss5-client", "127.0.0.1");
            var frames = new List<Tuple<int, DateTime, BasicTypes.PlayCommand>>();
            VideoAdapterBase.OnStreamHandler onStream = (proxyID, session, device, width, height, time, type, size, data, play) =>
            {
                if (device == 2)
                    lock (frames) frames.Add(Tuple.Create(session, BasicTypes.StringToDateTime(time), play));
            };
            VideoAdapterCOM.Instance.OnStream += onStream;
            try
            {
                IVideoParameters output = new VideoParametersNET();
                Assert.True(Execute(handler, branelor, host, CoreService.StreamingCommands.CreateSession, output,
                    "SessionID", 5, "SessionType", (int)BasicTypes.SessionType.Playback).IsSucceed());
                int streamSessionID = output.GetAsInteger("StreamSessionID");
                Assert.True(Execute(handler, branelor, host, CoreService.StreamingCommands.AddChannel, output, "SessionID", 5, "DeviceID", 2).IsSucceed());
                Thread.Sleep(500);
                lock (mediaControlServer.SessionsOpened)
                {
                    IVideoParameters opened = Assert.Single(mediaControlServer.SessionsOpened);
                    Assert.Equal("ss5-client", opened.GetAsString("@RemoteID"));
                    Assert.Equal(5, opened.GetAsInteger("SessionID"));
                    Assert.Equal(storageServer.TCPLivePort, new EventOfStreaming.SessionOpened(opened).Port);
                }
                Assert.True(Execute(handler, branelor, host, CoreService.StreamingCommands.SeekPlayback, output,
                    "SessionID", 5, "TimeOfSeek", BasicTypes.DateTimeToString(recorded.AddSeconds(0.5))).IsSucceed());
                Assert.True(Execute(handler, branelor, host, CoreService.StreamingCommands.StartPlayback, output, "SessionID", 5).IsSucceed());
                Thread.Sleep(1500);

                lock (frames)
                {
                    Assert.Contains(frames, f => f.Item1 == streamSessionID && f.Item3 == BasicTypes.PlayCommand.SeekTime);
                    var played = frames.Where(f => f.Item1 == streamSessionID && f.Item3 == BasicTypes.PlayCommand.PlayFWD).ToList();
                    Assert.NotEmpty(played);
                    Assert.All(played, f => Assert.InRange(f.Item2, recorded, recorded.AddSeconds(3)));
                }
                Assert.True(Execute(handler, branelor, host, CoreService.StreamingCommands.DeleteSession, output, "SessionID", 5).IsSucceed());

                Assert.True(Execute(handler, branelor, host, CoreService.StreamingCommands.CreateSession, output,
                    "SessionID", 6, "SessionType", (int)BasicTypes.SessionType.Talk).IsSucceed());
                Assert.True(Execute(handler, branelor, host, CoreService.StreamingCommands.StartTalkListener, output, "SessionID", 6, "DeviceID", 51).IsSucceed());
                Assert.Equal("ss5-client", store.GetEntityList<Audio>().Find(EntityField.Audio_DeviceID, 51).TalkSessionID);
                Assert.True(Execute(handler, branelor, host, CoreService.StreamingCommands.StopTalkListener, output, "SessionID", 6, "DeviceID", 51).IsSucceed());
            }
            finally
            {
                VideoAdapterCOM.Instance.OnStream -= onStream;
                VideoAdapterCOM.Instance.OnFireEvent -= onEvent;
            }
        }
    }
}
