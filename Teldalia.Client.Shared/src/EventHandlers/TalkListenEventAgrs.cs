using System;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Client.Shared.EventHandlers
{
    public delegate void TalkListenEventHandler(object sender, TalkListenEventAgrs e);
    public delegate void StartAudioEventHandler(object sender, TalkListenEventAgrs e);

    /// <summary>
    /// A failed talk (audio out) or listen (audio in) request with the engine's error code.
    /// </summary>
    public class TalkListenEventAgrs : EventArgs
    {
        private int _sessionID;
        private int _deviceID;
        private Errors.Code _errorCode;

        public TalkListenEventAgrs(int sessionID, int deviceID, Errors.Code errorCode)
        {
            _sessionID = sessionID;
            _deviceID = deviceID;
            _errorCode = errorCode;
        }

        public int SessionID { get { return _sessionID; } }
        public int DeviceID { get { return _deviceID; } }
        public Errors.Code ErrorCode { get { return _errorCode; } }

        /// <summary>
        /// The text shown to the user for the talk errors; any other code is shown by its name.
        /// </summary>
        public string GetErrorMessage()
        {
            switch (_errorCode)
            {
                case Errors.Code.ERR_TALK_ALREADY_OPENED_BY_OTHER:
                    return Properties.Resources.TalkErrorAlreadyOpenedByOther;
                case Errors.Code.ERR_TALK_ALREADY_OPENED_BY_SELF:
                    return Properties.Resources.TalkErrorAlredyOpenedBySelf;
                case Errors.Code.ERR_TALK_NOT_OPENED:
                    return Properties.Resources.TalkErrorNotOpened;
                case Errors.Code.ERR_TALK_CAPS_NOTSUPPORTED:
                    return Properties.Resources.TalkErrorNotSupported;
                case Errors.Code.ERR_TALK_WAVEFORMAT_ERROR:
                    return Properties.Resources.TalkErrorWaveFormatError;
                case Errors.Code.ERR_TALK_CANNOT_CONNECT_TALK:
                    return Properties.Resources.TalkErrorConnotConnect;
                default:
                    return _errorCode.ToString();
            }
        }
    }
}
