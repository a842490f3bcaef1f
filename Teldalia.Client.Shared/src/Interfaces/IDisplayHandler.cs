/*
 * Manages video displays. OpenDisplay takes a session and a window handle and returns an int, and
 * the other members identify a display by an int displayID. Device channels are assigned to and
 * unassigned from displays. The handler also controls zoom, live pause, DirectDraw use, on-screen
 * text and metadata rendering for each display. Events fire before a stream is displayed, while it
 * is being prepared, and when the zoom rate changes.
 */
using System.Drawing;

using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IDisplayHandler
    {
        event StreamDisplayEventHandler BeforeDisplayStream;
        event DisplayZoomRateEventHandler DisplayZoomRateChanged;
        event BeforeStreamDisplayEventHandler PrepareDisplayStream;

        void AssignChannelToDisplay(int sessionID, int displayID, int deviceID);
        /// <summary>
        /// Same as the overload above, with an added choice of whether an overlay is used.
        /// </summary>
        void AssignChannelToDisplay(int sessionID, int displayID, int deviceID, bool useOverlay);
        bool ChangeVideoResolution(int displayID, StreamResolution resolution);

        /// <summary>
        /// Unassigns either by display ID alone or by a session and device pair.
        /// </summary>
        void UnassignChannelFromDisplay(int displayID);
        void UnassignChannelFromDisplay(int sessionID, int deviceID);
        /// <summary>
        /// The three OpenDisplay overloads differ only in how the background images are given: one
        /// shared image file ID; enum values for the closed, no-signal and hidden states; or three
        /// separate IDs for those states.
        /// </summary>
        int OpenDisplay(int sessionID, global::System.IntPtr wndHandle, bool renderEvent, int imageFileID);
        int OpenDisplay(int sessionID, global::System.IntPtr wndHandle, bool renderEvent, VideoManagerBackgroundImage closedImageFile, VideoManagerBackgroundImage noSignalImageFile, VideoManagerBackgroundImage hiddenImageFile);
        int OpenDisplay(int sessionID, global::System.IntPtr wndHandle, bool renderEvent, int closedImageFile, int noSignalImageFile, int hiddenImageFile);

        void CloseDisplay(int displayID);
        /// <summary>
        /// Takes a session ID rather than a display ID, unlike CloseDisplay.
        /// </summary>
        void AllCloseDisplay(int sessionID);
        void EnableRenderEvent(int displayID, bool enable);

        /// <summary>
        /// Fills channelinfo through the ref parameter, and the returned CommandResult reports the
        /// outcome.
        /// </summary>
        CommandResult GetChannelInfo(int displayID, int channelNo, ref ChannelInfo channelinfo);

        /// <summary>
        /// NeedResizeImageForDisplay and ResizeImageForDisplay form a pair: the first tests a
        /// bitmap and the second produces the resized one.
        /// </summary>
        bool NeedResizeImageForDisplay(Bitmap srcImage);
        Bitmap ResizeImageForDisplay(Bitmap srcBitmap);
        Image GetPicture(VideoManagerBackgroundImage type);

        CommandResult ZoomToActualSize(int displayID, int channelNo);

        /// <summary>
        /// Zoom is set per display and channel. GetDigitalZoomPercent and GetDisplayZoomCenterPoint
        /// read a display's zoom state, and ResetDigitalZoom clears it.
        /// </summary>
        CommandResult ZoomToPercent(int displayID, int channelNo, int ZoomPercent);
        int GetDigitalZoomPercent(int displayID);
        Point GetDisplayZoomCenterPoint(int displayID);
        void ChangeDigitalZoomTo(int srcDisplayID, int dstDisplayID);
        void SetDigitalZoom(int displayID, int percent, int centerX, int centerY);
        void ResetDigitalZoom(int displayID);

        /// <summary>
        /// PauseLiveDisplay and ResumeLiveDisplay work as a pair, and IsLiveDisplayPaused reports
        /// which state a display is in.
        /// </summary>
        void PauseLiveDisplay(int displayID);
        void ResumeLiveDisplay(int displayID);
        bool IsLiveDisplayPaused(int displayID);
        CommandResult SetUseDirectDraw(int displayID, bool useDirectDraw);
        CommandResult SetUseDirectDraw(int displayID, bool useDirectDraw, bool hideGdiState);
        /// <summary>
        /// Applies the DirectDraw choice to every display in a single call, with no displayID.
        /// </summary>
        CommandResult SetUseDirectDrawForAllDisplay(bool useDirectDraw);
        /// <summary>
        /// Sets which OSD kinds are visible for a display kind. The second overload also takes a
        /// colour.
        /// </summary>
        CommandResult SetOSDVisible(OSDDisplayKind displayType, OSDKind visibleOSDMask);
        CommandResult SetOSDVisible(OSDDisplayKind displayType, OSDKind visibleOSDMask, Color color);
        CommandResult SetCustomOSD(int displayID, int channelNo, OSDKind osdKind, CustomOSDProperty osdProperty);
        CommandResult ResetCustomOSD(int displayID, int channelNo);

        CommandResult EnableOSD(int DisplayID, bool IsEnable);
        CommandResult SetOSDFont(int DisplayID, Font font);
        /// <summary>
        /// The OSD language can be given as a LangaugeID, a CultureInfo or a text value.
        /// </summary>
        void SetOSDLanguage(LangaugeID languageID);
        void SetOSDLanguage(System.Globalization.CultureInfo languageInfo);
        void SetOSDLanguage(string langaugeText);
        void EnableMetaRender(int displayID, bool enable, MetaRenderFlags flags);

        /// <summary>
        /// ActiveCamera의 Moving Type을 설정한다.
        /// 여러 장비가 호출하는 경우 Conflict 발생 가능.
        /// </summary>
        /// <param name="deviceID"></param>
        /// <param name="stateText"></param>
        void SetPanTiltState(int deviceID, string stateText);
    }
}
