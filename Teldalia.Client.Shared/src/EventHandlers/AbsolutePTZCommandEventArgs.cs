using System;
using Teldalia.Common.VideoSystem.Interfaces;

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void AbsolutePTZCommandEventHandler(object sender, AbsolutePTZCommandEventArgs e);

    /// <summary>
    /// The absolute pan, tilt, zoom and focus position a camera reported, as the engine's result
    /// parameters (AbsoluteX, AbsoluteY, AbsoluteZ, AbsoluteF).
    /// </summary>
    public class AbsolutePTZCommandEventArgs : EventArgs
    {
        private int _deviceID;
        private IVideoParameters _resultParameters;

        public AbsolutePTZCommandEventArgs(int deviceID, IVideoParameters resultParameters)
        {
            _deviceID = deviceID;
            _resultParameters = resultParameters;
        }

        public int DeviceID { get { return _deviceID; } }
        public IVideoParameters ResultParameters { get { return _resultParameters; } }
    }
}
