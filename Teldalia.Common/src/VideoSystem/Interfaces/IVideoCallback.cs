using System;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Common.VideoSystem.Interfaces
{
    /// <summary>
    /// Receives what a video service sends back: results of asynchronous commands, fired events
    /// and stream frames.
    /// </summary>
    public interface IVideoCallback
    {
        void OnAsyncResult(int ProxyID, CommandContext Context, IVideoParameters ResultParameters);
        void OnFiredEvent(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters);
        void OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, BasicTypes.PlayCommand PlayCommand);
    }
}
