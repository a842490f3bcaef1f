/*
 * Defines the contract for a tiled video display and, in ISearchView, a variant that adds
 * playback, along with enums for assignment change kinds and absolute move modes.
 * InitDisplayControl, which takes an IMCSConnecter, is paired with UninitDisplayControl. In
 * between, callers drive the display through layout, assignment, stop and selection methods.
 * Changes come back through the events, for example ChannelAssignmentChanged carrying
 * AssignmentChangedEventArgs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.EventHandlers;
using System.Drawing;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    /// <summary>
    /// Add is 0 and Remove is 1; each AssignmentChangedInfo holds one of these.
    /// </summary>
    public enum AssignmentChangeType
    {
        Add = 0,
        Remove,
    }

    /// <summary>
    /// None (0) is the default value, and Software and Hardware follow as 1 and 2.
    /// </summary>
    public enum AbsoluteMoveType
    {
        None = 0,
        Software,
        Hardware,
    }

    /// <summary>
    /// Subscribers get tile-level click, mouse, drag, pause, layout and stream events. Callers
    /// assign cameras to tiles, stop video by tile, camera or device, switch layouts and move the
    /// selection. Control exposes the WinForms control for hosting.
    /// </summary>
    public interface IDisplayControl
    {
        #region Event

        event TileEventHandler TileClick;
        event TileEventHandler TileDoubleClick;
        event TileMouseEventHandler TileRightClick;
        event TileDragEventHandler TileItemDropping;
        event TileDragEventHandler TileItemDropped;
        event TileDragEventHandler TileDragStarted;
        /// <summary>
        /// The handler gets CancelEventArgs, so a subscriber can set Cancel before the drag
        /// proceeds.
        /// </summary>
        event TileCancelEventHandler BeforeTileDrag;
        event TileMouseEventHandler TileMouseDown;
        event TileMouseEventHandler TileMouseMove;
        event TileMouseEventHandler TileMouseUp;
        event TileEventHandler TileMouseLeave;
        event TileEventHandler TileResize;
        event EventHandler DragDropStopVideo;
        event TileEventHandler DisplayPaused;
        event TileEventHandler DisplayResumed;
        /// <summary>
        /// The handler receives saveChanges by ref, so a subscriber can change the value the raiser
        /// reads back as the layout closes.
        /// </summary>
        event ViewLayoutClosingHandler ViewLayoutClosing;
        event ViewLayoutUpdateHandler ViewLayoutUpdated;
        event EventHandler LayoutChanged;
        event EventHandler MultiViewChanged;
        event TileChangeHandler SelectedTileChanged;
        event TileChangeHandler TileAssignmentChanged;
        event EventHandler TileSwitched;
        event TileChangeHandler StreamStarted;
        event EventHandler CurrentPageChanged;
        event AssignmentChangedEventHandler ChannelAssignmentChanged;
        event StreamDisplayEventHandler BeforeDisplayStream;
        event BeforeStreamDisplayEventHandler QueryRedrawOverlay;
        event StreamVideoDataEventHandler  StreamVideoDataCaptured;
        event DisplayZoomRateEventHandler DisplayZoomRateChanged;
        event EventHandler SelectionColorChanged;
        event EventHandler AllowStretchingChanged;
        event EventHandler FixedLayoutChanged;

        #endregion

        #region Display Stretch

        bool AllowStretching { get; set; }
        int BaseSize { get; set; }

        #endregion

        #region Init && Uninit

        bool InitDisplayControl(IMCSConnecter connection);
        /// <summary>
        /// The longer overload also takes a session ID and flags for registering the camera handler
        /// and loading the first frame when video starts. Both overloads return a bool.
        /// </summary>
        bool InitDisplayControl(IMCSConnecter connection, int sessionID, bool registerCameraHandler, bool loadFirstFrameWithStartVideo);
        void UninitDisplayControl();

        #endregion

        void UpdateDisplayLayout(ViewLayout viewLayout);
        /// <summary>
        /// This overload takes a bare Layout and a preserveBindings flag instead of a ViewLayout.
        /// </summary>
        void UpdateDisplayLayout(Layout layout, bool preserveBindings);

        // Layout
        Layout Layout { get; }
        string LayoutString { get; }
        bool FixedLayout { get; set; }

        // Lock
        bool IsLocked { get; set; }

        #region Monitor CURD

        void OpenCameraGroup(SortedBindingList<Camera> cameras);

        void OpenDeviceGroup(SortedBindingList<Device> devices);

        void OpenViewLayout(ViewLayout viewLayout);

        void StartVideoInNextTile(Camera camera, bool selectTile);

        /// <summary>
        /// Unlike StartVideoInNextTile, this one targets a tile by Point and returns a bool.
        /// </summary>
        bool StartVideoInSpecifiedTile(Camera camera, Point position, bool selectTile);

        void StopVideoByTilePosition(Point position);

        void StopVideoByTileBinding(TileBinding tb);

        void StopVideoByAssignedCamera(Camera camera);

        void StopVideoByAssignedDeviceID(int cameraID);

        void StopVideoByAssignedCameras(IList<Camera> cameras);

        /// <summary>
        /// The overloads are told apart only by element type: one takes a list of Camera, the other
        /// a list of Device.
        /// </summary>
        void StopVideoByAssignedCameras(IList<Device> devices);

        /// <summary>
        /// The parameter is an untyped object, so which argument kinds are accepted rests with the
        /// implementation.
        /// </summary>
        void StopVideo(object objParam);

        void StopAllVideo();

        void SetTileAssignment(TileBinding tb, Camera camera);

        /// <summary>
        /// Returns the bitmap and passes the image's time back through the out parameter.
        /// </summary>
        Bitmap SaveImageForSelectedTile(out DateTime imageTime);

        #endregion

        SortedBindingList<Camera> GetAssignedCameraOnTile();

        SortedBindingList<Camera> GetAllAssignedCameras();

        Camera GetAssignedCamera(TileBinding tile);

        bool IsExistAssignedCameraOnTileBindings();

        bool IsAssignedCamera(int cameraID);

        bool IsAssignedDevice(int deviceID);

        /// <summary>
        /// Both selection methods take onCurPage and return a bool.
        /// </summary>
        bool SelectNextTile(bool onCurPage);

        bool SelectPreviousTile(bool onCurPage);

        #region Properties

        TileBinding SelectedTile { get; set; }

        SortedBindingList<TileBinding> TileBindings { get; }

        int TileMargin { get; set; }

        ViewLayout ViewLayout { get; }

        #endregion

        Control Control { get; }

        bool IsMultiView { get; set; }   // read multi view is created.

        bool Visible { get; set; }   // read display is visible.

        int StreamSessionID { get; }
    }

    /// <summary>
    /// Adds playback on top of the display: seeking to a time in a given direction, forward and
    /// backward play, stop, and stream time, stop and error events.
    /// </summary>
    public interface ISearchView : IDisplayControl
    {
        int SeekTime(DateTime time, bool isSeekForward);

        void PlayForward();

        void StopPlay();

        void PlayBackward();

        event StreamStatusEventHandler StreamTimeChanged;

        event StreamStatusEventHandler StreamStopped;

        event StreamStatusEventHandler StreamErrorRaised;
    }
}
