/*
 * Declares the live-view stream handler contract on top of IStreamHandler: live and talk sessions,
 * PTZ control from mouse drags, wheel input, commands, area zoom and absolute positions, output
 * switching, per-device audio receive and send sessions with volume, and manual recording. Audio
 * start and talk failures surface through separate events.
 */
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;
using System.Drawing;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface ILiveStreamHandler : IStreamHandler
    {
        ICameraHandler LiveCameraHandler { get; }

        
        int OpenSessionForLive();
        int OpenSessionForTalk();


        bool IsEnableOneClickMove { get;}
        /// <summary>
        /// Takes both the display and render sizes plus the drag's first and last points, so an
        /// implementation can relate the on-screen drag to the rendered image; isZoomIn picks the
        /// zoom direction.
        /// </summary>
        void InstantMove(int deviceID, Size displaySize, Point firstMousePoint, Point lastMousePoint, Size renderSize, bool isZoomIn);
        void InstantZoom(int deviceID, int wheelDeltaValue);


        /// <summary>
        /// The params args let each PTZCommand take its own argument list, and the outcome comes
        /// back as a CommandResult.
        /// </summary>
        CommandResult ExecutePTZCommand(int deviceID, PTZCommand command, params object[] args);

        //!< PanTilt AreaZoom
        void PanTiltAreaZoomMove(int ProxyID, int DeviceID, int ZoomType,
                               int SPointX1, int SPointY1, int EPointX2, int EPointY2,
                               int TileWidth, int TileHeight, int ImageWidth, int ImageHeight);

        /// <summary>
        /// Adds correction inputs to the basic area zoom: a UseCorrectValue int flag, object size,
        /// pixel corrections, current pan/tilt/zoom positions and ObjectExpansion.
        /// </summary>
        void PanTiltAreaZoomMove(int ProxyID, int DeviceID, int ZoomType,
                               int SPointX1, int SPointY1, int EPointX2, int EPointY2,
                               int TileWidth, int TileHeight, int ImageWidth, int ImageHeight,
                               int UseCorrectValue, int ObjectWidth, int ObjectHeight,
                               int CorrectPixelX, int CorrectPixelY, int PanPosition, int TiltPosition, int ZoomPosition, int ObjectExpansion);

        void ExecutePTZAbsoluteMoveTo(int deviceID, int panPos, int tiltPos, int zoomPos, int focusPos);


        event AbsolutePTZCommandEventHandler AbsolutePTZCommandEvent;

        void ControlOutput(int deviceID, bool isOn);

        //!< 오디오 수신
        bool IsExistAudioIn { get; }
        int StartAudioIn(Device audioDevice);
        void StopAudioIn(Device audioDevice);
        void StopAllAudioIn();
        bool IsExistAudioInDevice(Device audioDevice);
        /// <summary>
        /// Audio-in session IDs are looked up per Device; RemoveAllAudioInSessionID is separate
        /// from StopAllAudioIn, so stopping sessions and clearing IDs are distinct calls.
        /// </summary>
        int GetAudioInSessionID(Device audioDevice);
        void RemoveAllAudioInSessionID();
        void SetVolume(int sessionID, int deviceID, int percent);
        event StartAudioEventHandler StartAudioErrorEvent;

        //!< 오디오 송신
        bool IsExistAudioOut { get; }
        int StartAudioOut(Device mikeDevice);
        void StopAudioOut(Device mikeDevice);
        void StopAllAudioOut();
        bool IsExistAudioOutDevice(Device mikeDevice);
        int GetAudioOutSessionID(Device mikeDevice);
        void RemoveAllAudioOutSessionID();
        event TalkListenEventHandler TalkListenErrorEvent;

        bool StartManualRecording(int deviceID);
        bool StopManualRecording(int deviceID);
    }
}
