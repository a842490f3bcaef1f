// TEMPORARY probe, not committed: stands in for the missing client VideoManager to surface other errors.
using System;
namespace Teldalia.Client.Shared
{
    public class VideoManager : IDisposable
    {
        public dynamic LocalVideoAdapter, RemoteDeviceService, RemoteStreamService;
        public event Teldalia.Client.Shared.EventHandlers.StreamStatusEventHandler StreamStatusChanged;
        public event Teldalia.Client.Shared.EventHandlers.TalkListenEventHandler TalkListenErrorEvent;
        public event Teldalia.Client.Shared.EventHandlers.StartAudioEventHandler StartAudioErrorEvent;
        public event Teldalia.Client.Shared.EventHandlers.SeekEventEventHandler SeekEventResultReceived;
        public dynamic CloseSession(params object[] a) { return null; }
        public dynamic ControlOutput(params object[] a) { return null; }
        public dynamic CreateDevice(params object[] a) { return null; }
        public dynamic CreateTransCodingStreamProfile(params object[] a) { return null; }
        public dynamic DeleteDevice(params object[] a) { return null; }
        public void Dispose() { }
        public dynamic GetNextSessionID(params object[] a) { return null; }
        public dynamic OpenSessionForSearch(params object[] a) { return null; }
        public dynamic PlayBackward(params object[] a) { return null; }
        public dynamic PlayForward(params object[] a) { return null; }
        public dynamic SeekTime(params object[] a) { return null; }
        public dynamic SeekTimeRange(params object[] a) { return null; }
        public dynamic SetSpeed(params object[] a) { return null; }
        public dynamic Skip(params object[] a) { return null; }
        public dynamic StartAudioIn(params object[] a) { return null; }
        public dynamic StartCaptureStream(params object[] a) { return null; }
        public dynamic StartTransCodingCaptureStream(params object[] a) { return null; }
        public dynamic StartVideo(params object[] a) { return null; }
        public dynamic StopAudioIn(params object[] a) { return null; }
        public dynamic StopCaptureStream(params object[] a) { return null; }
        public dynamic StopPlay(params object[] a) { return null; }
        public dynamic StopSource(params object[] a) { return null; }
        public dynamic StopTransCodingCaptureStream(params object[] a) { return null; }
        public dynamic StopVideo(params object[] a) { return null; }
    }
}
namespace Teldalia.Client.Shared.EventHandlers
{
    public class StreamStatusEventArgs : EventArgs { public dynamic Status, SessionID, DeviceID, Command, DateTime; }
    public delegate void StreamStatusEventHandler(object sender, StreamStatusEventArgs e);
    public class StreamAudioDataEventArgs : EventArgs { public dynamic SessionID, DeviceID, Data, Size; }
    public delegate void StreamAudioDataEventHandler(object sender, StreamAudioDataEventArgs e);
    public class TalkListenEventAgrs : EventArgs { public dynamic DeviceID, Error; }
    public delegate void TalkListenEventHandler(object sender, TalkListenEventAgrs e);
    public delegate void StartAudioEventHandler(object sender, TalkListenEventAgrs e);
    public class SeekEventEventArgs : EventArgs { public dynamic SessionID, DeviceID, Result, Time, Status; }
    public delegate void SeekEventEventHandler(object sender, SeekEventEventArgs e);
}
