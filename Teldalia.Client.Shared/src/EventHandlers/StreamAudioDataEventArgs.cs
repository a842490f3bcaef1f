using System;
using Teldalia.Common.VideoSystem.Events;

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void StreamAudioDataEventHandler(object sender, StreamAudioDataEventArgs e);

    /// <summary>
    /// One captured audio frame of a session's device with its PCM wave format.
    /// </summary>
    public class StreamAudioDataEventArgs : EventArgs
    {
        private int _sessionID;
        private int _deviceID;
        private DateTime _streamTime;
        private byte[] _streamData;
        private EventOfStreaming.PCMWAVEFORMAT _waveFormat;

        public StreamAudioDataEventArgs(int sessionID, int deviceID, DateTime streamTime, byte[] streamData, EventOfStreaming.PCMWAVEFORMAT waveFormat)
        {
            _sessionID = sessionID;
            _deviceID = deviceID;
            _streamTime = streamTime;
            _streamData = streamData;
            _waveFormat = waveFormat;
        }

        public int SessionID { get { return _sessionID; } }
        public int DeviceID { get { return _deviceID; } }
        public DateTime StreamTime { get { return _streamTime; } }
        public byte[] StreamData { get { return _streamData; } }
        public EventOfStreaming.PCMWAVEFORMAT WaveFormat { get { return _waveFormat; } }
    }
}
