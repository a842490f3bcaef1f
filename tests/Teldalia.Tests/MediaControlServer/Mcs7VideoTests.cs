using System;
using Teldalia.Common.Client;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Interfaces;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS7: a client registers its video callback with BRANELORVideoService.rem; core commands
    // are answered by the media control server, device commands are routed to the storage
    // server of the device (none holds device 999999 here, so that one is refused).
    [Collection("MCS")]
    public class Mcs7VideoTests
    {
        private readonly McsServerFixture mcs;

        public Mcs7VideoTests(McsServerFixture mcs)
        {
            this.mcs = mcs;
        }

        private class Callback : MarshalByRefObject, IVideoCallback
        {
            public void OnAsyncResult(int ProxyID, CommandContext Context, IVideoParameters ResultParameters) { }
            public void OnFiredEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters) { }
            public void OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, BasicTypes.PlayCommand PlayCommand) { }
        }

        [Fact]
        public void CoreCommandAnsweredDeviceCommandRouted()
        {
            mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
            IMCSVideoService video = mcs.Connect<IMCSVideoService>("BRANELORVideoService.rem");
            video.RegisterCallback(new Callback());

            IVideoParameters input = new VideoParametersNET();
            input.SetValue("ServiceID", CoreServiceDevice.ServiceID);
            input.SetValue("EventID", 0);
            input.SetValue("OnOff", true);
            IVideoParameters output = new VideoParametersNET();
            CommandContext context = video.ControlService(0, CoreService.ServiceID, (int)CoreService.CommandIDs.EnableEvent, input, ref output, 0, 0);
            Assert.Equal(CommandContext.ContextState.Success, context.State);

            IVideoParameters ptz = new VideoParametersNET();
            ptz.SetValue("DeviceID", 999999);
            Assert.Throws<VideoSystemException>(() => video.ControlService(0, CoreServiceDevice.ServiceID, (int)CoreServiceDevice.CommandIDs.ControlPanTilt, ptz, ref output, 0, 0));
        }

        [Fact]
        public void PlaybackTaskIsDeleted()
        {
            mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
            IMCSVideoService video = mcs.Connect<IMCSVideoService>("BRANELORVideoService.rem");
            video.RegisterCallback(new Callback());

            IVideoParameters input = new VideoParametersNET();
            input.SetValue("SessionID", 7);
            input.SetValue("SessionType", (int)BasicTypes.SessionType.Playback);
            input.SetValue("TaskID", 3);
            IVideoParameters output = new VideoParametersNET();
            foreach (CoreServiceStreaming.CommandIDs command in new[] { CoreServiceStreaming.CommandIDs.OpenSession, CoreServiceStreaming.CommandIDs.CreateTask, CoreServiceStreaming.CommandIDs.DeleteTask })
                Assert.Equal(CommandContext.ContextState.Success, video.ControlService(0, CoreServiceStreaming.ServiceID, (int)command, input, ref output, 0, 0).State);
        }
    }
}
