using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    /// <summary>
    /// A tiled video display, the base of LiveView and SearchView. The layout (LayoutString, "base
    /// size;" then "size,x,y;" for each larger tile) is laid out on every page; each tile is a
    /// DisplayTile window bound by a TileBinding, opened as a display of the video manager, and
    /// shows the camera assigned to it from this control's stream session.
    /// </summary>
    public class DisplayControl : UserControl, IDisplayControl
    {
        #region Fields

        private IMCSConnecter connection;
        private VideoManager videoManager;
        private IClientDataService dataService;
        private ICameraHandler cameraHandler;
        private int streamSessionID = -1;
        private bool isInitialized;
        private bool ownsSession;

        private Layout layout = new Layout(1);
        private ViewLayout viewLayout;
        private readonly SortedBindingList<TileBinding> tileBindings = new SortedBindingList<TileBinding>();
        private TileBinding selectedTile;
        private int currentPage = 1;
        private int maximumChannel = 64;
        private bool allowPaging = true;
        private bool allowStretching = true;
        private bool allowDrag;
        private bool fixedLayout;
        private bool isLocked;
        private bool isMultiView = true;
        private bool isSuspended;
        private int tileMargin = 2;
        private Color selectionColor = Color.Orange;

        #endregion

        #region Events

        public event TileEventHandler TileClick;
        public event TileEventHandler TileDoubleClick;
        public event TileMouseEventHandler TileRightClick;
        public event TileDragEventHandler TileItemDropping;
        public event TileDragEventHandler TileItemDropped;
        public event TileDragEventHandler TileDragStarted;
        public event TileCancelEventHandler BeforeTileDrag;
        public event TileMouseEventHandler TileMouseDown;
        public event TileMouseEventHandler TileMouseMove;
        public event TileMouseEventHandler TileMouseUp;
        public event TileEventHandler TileMouseLeave;
        public event TileEventHandler TileResize;
        public event EventHandler DragDropStopVideo;
        public event TileEventHandler DisplayPaused;
        public event TileEventHandler DisplayResumed;
        public event ViewLayoutClosingHandler ViewLayoutClosing;
        public event ViewLayoutUpdateHandler ViewLayoutUpdated;
        public event EventHandler LayoutChanged;
        public event EventHandler MultiViewChanged;
        public event TileChangeHandler SelectedTileChanged;
        public event TileChangeHandler TileAssignmentChanged;
        public event EventHandler TileSwitched;
        public event TileChangeHandler StreamStarted;
        public event EventHandler CurrentPageChanged;
        public event AssignmentChangedEventHandler ChannelAssignmentChanged;
        public event StreamDisplayEventHandler BeforeDisplayStream;
        public event BeforeStreamDisplayEventHandler QueryRedrawOverlay;
        public event StreamVideoDataEventHandler StreamVideoDataCaptured;
        public event DisplayZoomRateEventHandler DisplayZoomRateChanged;
        public event EventHandler SelectionColorChanged;
        public event EventHandler AllowStretchingChanged;
        public event EventHandler FixedLayoutChanged;
        public event EventHandler LockTilesChanged;

        #endregion

        #region Constructors

        public DisplayControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
            NormalBackgroundImage = VideoManagerBackgroundImage.Normal;
            NoSignalBackgroundImage = VideoManagerBackgroundImage.NoSignal;
            HiddenBackgroundImage = VideoManagerBackgroundImage.Hidden;
            LoadingBackgroundImage = VideoManagerBackgroundImage.Loading;
            BuildTiles(null);
        }

        #endregion

        #region Properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMCSConnecter Connection { get { return connection; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VideoManager VideoManager { get { return videoManager; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IClientDataService DataService { get { return dataService; } }

        [Browsable(false)]
        public bool IsInitialized { get { return isInitialized; } }

        [Browsable(false)]
        public int StreamSessionID { get { return streamSessionID; } }

        public IDisplayControlPopupHandler PopupHandler { get; set; }

        public VideoManagerBackgroundImage NormalBackgroundImage { get; set; }
        public VideoManagerBackgroundImage NoSignalBackgroundImage { get; set; }
        public VideoManagerBackgroundImage HiddenBackgroundImage { get; set; }
        public VideoManagerBackgroundImage LoadingBackgroundImage { get; set; }

        /// <summary>
        /// Whether the tiles ask the engine for a render event before each frame they draw.
        /// </summary>
        public bool EnableRender { get; set; }

        /// <summary>
        /// Decoded frames of each started camera are also captured and raised with
        /// StreamVideoDataCaptured.
        /// </summary>
        public bool CaptureStreamData { get; set; }

        /// <summary>
        /// Streams stop while the control is hidden and start again when it is shown.
        /// </summary>
        public bool AutoSuspendStreaming { get; set; }

        public bool CombineMouseEvent { get; set; }
        public bool UseDelay { get; set; }
        public bool AllowViewSwitching { get; set; }
        public bool ShowAnalyticsInformation { get; set; }

        [Browsable(false)]
        public bool IsTileSwitching { get; private set; }
        [Browsable(false)]
        public bool IsStoppingAllVideo { get; private set; }

        public Color SelectionColor
        {
            get { return selectionColor; }
            set
            {
                if (selectionColor == value) return;
                selectionColor = value;
                Invalidate();
                if (SelectionColorChanged != null) SelectionColorChanged(this, EventArgs.Empty);
            }
        }

        public bool AllowStretching
        {
            get { return allowStretching; }
            set
            {
                if (allowStretching == value) return;
                allowStretching = value;
                if (AllowStretchingChanged != null) AllowStretchingChanged(this, EventArgs.Empty);
            }
        }

        public bool AllowDrag
        {
            get { return allowDrag; }
            set
            {
                allowDrag = value;
                foreach (TileBinding tb in tileBindings) tb.AllowDrag = value && !isLocked;
            }
        }

        public bool AllowPaging
        {
            get { return allowPaging; }
            set
            {
                if (allowPaging == value) return;
                allowPaging = value;
                BuildTiles(null);
            }
        }

        /// <summary>
        /// The number of channels that the pages hold together.
        /// </summary>
        public int MaximumChannel
        {
            get { return maximumChannel; }
            set
            {
                if (maximumChannel == value) return;
                maximumChannel = value;
                BuildTiles(null);
            }
        }

        public int BaseSize
        {
            get { return layout.BaseSize; }
            set
            {
                if (value < 1 || (layout.BaseSize == value && layout.IsStandardLayout)) return;
                UpdateDisplayLayout(new Layout(value), true);
            }
        }

        [Browsable(false)]
        public Layout Layout { get { return layout; } }

        public string LayoutString
        {
            get { return layout.GetLayoutString(); }
            set
            {
                Layout parsed = ParseLayoutString(value);
                if (parsed != null && parsed.GetLayoutString() != layout.GetLayoutString())
                    UpdateDisplayLayout(parsed, true);
            }
        }

        public bool FixedLayout
        {
            get { return fixedLayout; }
            set
            {
                if (fixedLayout == value) return;
                fixedLayout = value;
                if (FixedLayoutChanged != null) FixedLayoutChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Locked tiles can be neither dragged nor dropped on.
        /// </summary>
        public bool IsLocked
        {
            get { return isLocked; }
            set
            {
                if (isLocked == value) return;
                isLocked = value;
                foreach (TileBinding tb in tileBindings) tb.AllowDrag = allowDrag && !isLocked;
                if (LockTilesChanged != null) LockTilesChanged(this, EventArgs.Empty);
            }
        }

        public int TileMargin
        {
            get { return tileMargin; }
            set
            {
                tileMargin = Math.Max(0, value);
                ArrangeTiles();
            }
        }

        [Browsable(false)]
        public ViewLayout ViewLayout { get { return viewLayout; } }

        [Browsable(false)]
        public Control Control { get { return this; } }

        /// <summary>
        /// True shows the tiles of the current page; false shows the selected tile alone, filling
        /// the control.
        /// </summary>
        [Browsable(false)]
        public bool IsMultiView
        {
            get { return isMultiView; }
            set
            {
                if (isMultiView == value || (!value && selectedTile == null)) return;
                isMultiView = value;
                ArrangeTiles();
                if (MultiViewChanged != null) MultiViewChanged(this, EventArgs.Empty);
            }
        }

        private int TilesPerPage { get { return Math.Max(1, layout.Tiles.Count); } }

        [Browsable(false)]
        public int TotalPage
        {
            get { return Math.Max(1, tileBindings.Count / TilesPerPage); }
        }

        /// <summary>
        /// 1-based.
        /// </summary>
        public int CurrentPage
        {
            get { return currentPage; }
            set
            {
                int page = Math.Max(1, Math.Min(value, TotalPage));
                if (currentPage == page) return;
                currentPage = page;
                isMultiView = true;
                if (selectedTile != null && PageOf(selectedTile) != currentPage)
                    SelectedTile = tileBindings[(currentPage - 1) * TilesPerPage];
                ArrangeTiles();
                if (CurrentPageChanged != null) CurrentPageChanged(this, EventArgs.Empty);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TileBinding SelectedTile
        {
            get { return selectedTile; }
            set
            {
                if (selectedTile == value) return;
                selectedTile = value;
                if (value != null && PageOf(value) != currentPage)
                    CurrentPage = PageOf(value);
                if (cameraHandler != null) cameraHandler.SetActiveCameraTile(value);
                Invalidate();
                OnSelectedTileChanged(value);
            }
        }

        [Browsable(false)]
        public SortedBindingList<TileBinding> TileBindings { get { return tileBindings; } }

        /// <summary>
        /// The display of the selected tile (0 with none).
        /// </summary>
        [Browsable(false)]
        public int DisplayID
        {
            get { return selectedTile != null ? selectedTile.DisplayID : 0; }
        }

        /// <summary>
        /// The number of tiles that show a camera.
        /// </summary>
        [Browsable(false)]
        public int AssignedCount
        {
            get
            {
                int count = 0;
                foreach (TileBinding tb in tileBindings)
                    if (tb.HasAssignedCamera) count++;
                return count;
            }
        }

        #endregion

        #region Init && Uninit

        public bool InitDisplayControl(IMCSConnecter connection)
        {
            return InitDisplayControl(connection, -1, true, true);
        }

        public bool InitDisplayControl(IMCSConnecter connection, bool registerCameraHandler)
        {
            return InitDisplayControl(connection, -1, registerCameraHandler, true);
        }

        public bool InitDisplayControl(IMCSConnecter connection, bool registerCameraHandler, bool loadFirstFrameWithStartVideo)
        {
            return InitDisplayControl(connection, -1, registerCameraHandler, loadFirstFrameWithStartVideo);
        }

        /// <summary>
        /// Opens the stream session of the control (a sessionID of -1 opens a new one, another
        /// value is taken as given), opens a display on each tile and, with registerCameraHandler,
        /// lets the camera handler of the session's kind follow the selected tile.
        /// </summary>
        public virtual bool InitDisplayControl(IMCSConnecter connection, int sessionID, bool registerCameraHandler, bool loadFirstFrameWithStartVideo)
        {
            if (isInitialized) UninitDisplayControl();

            this.connection = connection;
            this.videoManager = (VideoManager)connection.VideoManager;
            this.dataService = connection.Data;

            streamSessionID = OpenStreamSession(sessionID, loadFirstFrameWithStartVideo);
            ownsSession = sessionID < 0 || sessionID != streamSessionID;
            if (streamSessionID < 0)
                return false;

            videoManager.BeforeDisplayStream += videoManager_BeforeDisplayStream;
            videoManager.PrepareDisplayStream += videoManager_PrepareDisplayStream;
            videoManager.DisplayZoomRateChanged += videoManager_DisplayZoomRateChanged;
            videoManager.StreamVideoDataCaptured += videoManager_StreamVideoDataCaptured;

            isInitialized = true;
            foreach (TileBinding tb in tileBindings)
                OpenTileDisplay(tb);

            if (registerCameraHandler)
            {
                cameraHandler = videoManager.IsLiveSession(streamSessionID) ? videoManager.LiveCameraHandler : videoManager.SearchCameraHandler;
                if (cameraHandler != null)
                {
                    cameraHandler.RegisterDisplayControl(this);
                    cameraHandler.SetActiveCameraTile(selectedTile);
                }
            }
            return true;
        }

        /// <summary>
        /// Opens the stream session that the tiles show; each kind of display opens its own.
        /// </summary>
        protected virtual int OpenStreamSession(int id, bool loadFirstFrameWhenStartVideo)
        {
            return id;
        }

        public virtual void UninitDisplayControl()
        {
            if (!isInitialized) return;
            StopAllVideo();
            foreach (TileBinding tb in tileBindings)
                CloseTileDisplay(tb);
            if (cameraHandler != null)
            {
                cameraHandler.UnregisterDisplayControl(this);
                cameraHandler = null;
            }
            videoManager.BeforeDisplayStream -= videoManager_BeforeDisplayStream;
            videoManager.PrepareDisplayStream -= videoManager_PrepareDisplayStream;
            videoManager.DisplayZoomRateChanged -= videoManager_DisplayZoomRateChanged;
            videoManager.StreamVideoDataCaptured -= videoManager_StreamVideoDataCaptured;
            // The shared live session stays open for the other live displays.
            if (ownsSession && !videoManager.IsLiveSession(streamSessionID))
                videoManager.CloseSession(streamSessionID);
            isInitialized = false;
            streamSessionID = -1;
        }

        #endregion

        #region Layout

        /// <summary>
        /// "4;" is a 4x4 grid; "3;2,1,1;" is a 3x3 grid whose tile at (1,1) spans 2x2 cells.
        /// </summary>
        private static Layout ParseLayoutString(string layoutString)
        {
            if (string.IsNullOrEmpty(layoutString)) return null;
            string[] parts = layoutString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            int baseSize;
            if (parts.Length == 0 || !int.TryParse(parts[0], out baseSize) || baseSize < 1) return null;
            Layout parsed = new Layout();
            parsed.BaseSize = baseSize;
            for (int i = 1; i < parts.Length; i++)
            {
                string[] values = parts[i].Split(',');
                if (values.Length != 3) return null;
                parsed.LayoutTiles.Add(new LayoutTile(0, int.Parse(values[0]), int.Parse(values[1]), int.Parse(values[2])));
            }
            parsed.InitializeTiles();
            return parsed;
        }

        public void UpdateDisplayLayout(ViewLayout viewLayout)
        {
            if (viewLayout == null) return;
            viewLayout.Layout = layout.LayoutID > 0 ? layout : viewLayout.Layout;
            viewLayout.TileAssignments.Clear();
            foreach (TileBinding tb in tileBindings)
            {
                if (!tb.HasAssignedCamera) continue;
                TileAssignment ta = new TileAssignment();
                ta.Position = tb.Position;
                ta.Page = PageOf(tb);
                ta.Camera = tb.AssignedCamera;
                viewLayout.TileAssignments.Add(ta);
            }
            if (ViewLayoutUpdated != null) ViewLayoutUpdated(this, viewLayout);
        }

        /// <summary>
        /// Lays the tiles out anew; with preserveBindings the cameras shown stay on the tiles, in
        /// channel order, as far as there are tiles, and the others are stopped.
        /// </summary>
        public void UpdateDisplayLayout(Layout layout, bool preserveBindings)
        {
            if (layout == null) return;
            if (!layout.IsInitialized) layout.InitializeTiles();
            List<Camera> cameras = new List<Camera>();
            foreach (TileBinding tb in tileBindings)
                cameras.Add(tb.HasAssignedCamera ? tb.AssignedCamera : null);
            this.layout = layout;
            BuildTiles(preserveBindings ? cameras : null);
            if (LayoutChanged != null) LayoutChanged(this, EventArgs.Empty);
        }

        private int PageOf(TileBinding tb)
        {
            int index = tileBindings.IndexOf(tb);
            return index < 0 ? 0 : index / TilesPerPage + 1;
        }

        /// <summary>
        /// Makes the tiles of every page for the layout: the cameras given are started again on
        /// them in order, and the previous tiles are stopped and closed.
        /// </summary>
        private void BuildTiles(List<Camera> cameras)
        {
            if (!layout.IsInitialized) layout.InitializeTiles();
            int pages = allowPaging ? Math.Max(1, (maximumChannel + TilesPerPage - 1) / TilesPerPage) : 1;

            SuspendLayout();
            List<TileBinding> old = new List<TileBinding>(tileBindings);
            foreach (TileBinding tb in old)
            {
                if (tb.HasAssignedCamera) StopVideoInTile(tb, false);
                CloseTileDisplay(tb);
                Control tile = tb.DisplayTile;
                tb.CloseTile();
                if (tile != null) tile.Dispose();
            }
            tileBindings.Clear();
            selectedTile = null;

            for (int page = 0; page < pages; page++)
            {
                foreach (LayoutTile lt in layout.Tiles)
                {
                    DisplayTile tile = new DisplayTile();
                    TileBinding tb = new TileBinding(tile);
                    tile.DragData = tb;
                    tb.DisplayControl = this;
                    tb.LayoutTile = lt;
                    tb.TileAssignment.Page = page + 1;
                    tb.AllowDrag = allowDrag && !isLocked;
                    HookTile(tb);
                    tileBindings.Add(tb);
                    Controls.Add(tile);
                    if (isInitialized) OpenTileDisplay(tb);
                }
            }
            currentPage = 1;
            isMultiView = true;
            ArrangeTiles();
            ResumeLayout();

            if (cameras != null && isInitialized)
            {
                int index = 0;
                foreach (Camera camera in cameras)
                {
                    if (index >= tileBindings.Count) break;
                    if (camera != null) StartVideoInTile(tileBindings[index], camera, false);
                    index++;
                }
            }
            SelectedTile = tileBindings.Count > 0 ? tileBindings[0] : null;
        }

        /// <summary>
        /// Places the tiles of the current page in the layout grid (or the selected tile alone
        /// over the whole control) and hides the others.
        /// </summary>
        private void ArrangeTiles()
        {
            if (tileBindings.Count == 0) return;
            Rectangle area = ClientRectangle;
            int baseSize = Math.Max(1, layout.BaseSize);
            float cellWidth = (float)area.Width / baseSize;
            float cellHeight = (float)area.Height / baseSize;
            int firstOfPage = (currentPage - 1) * TilesPerPage;

            for (int i = 0; i < tileBindings.Count; i++)
            {
                TileBinding tb = tileBindings[i];
                bool onPage = i >= firstOfPage && i < firstOfPage + TilesPerPage;
                if (!isMultiView)
                {
                    tb.Visible = tb == selectedTile;
                    if (tb.Visible)
                        tb.SetTileRect(new Point(tileMargin, tileMargin), new Size(Math.Max(1, area.Width - 2 * tileMargin), Math.Max(1, area.Height - 2 * tileMargin)));
                    continue;
                }
                tb.Visible = onPage;
                if (!onPage) continue;
                LayoutTile lt = tb.LayoutTile;
                int left = (int)((lt.PositionX - 1) * cellWidth) + tileMargin;
                int top = (int)((lt.PositionY - 1) * cellHeight) + tileMargin;
                int right = (int)((lt.PositionX - 1 + lt.RelativeSize) * cellWidth) - tileMargin;
                int bottom = (int)((lt.PositionY - 1 + lt.RelativeSize) * cellHeight) - tileMargin;
                tb.SetTileRect(new Point(left, top), new Size(Math.Max(1, right - left), Math.Max(1, bottom - top)));
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ArrangeTiles();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!AutoSuspendStreaming || !isInitialized) return;
            if (Visible) ResumeVideoStream();
            else SuspendVideoStream();
        }

        /// <summary>
        /// The selected tile is framed in SelectionColor in the margin around it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (selectedTile == null || !selectedTile.Visible || tileMargin <= 0) return;
            Rectangle frame = selectedTile.TileRectangle;
            frame.Inflate(tileMargin - 1, tileMargin - 1);
            using (Pen pen = new Pen(selectionColor, tileMargin))
                e.Graphics.DrawRectangle(pen, frame);
        }

        #endregion

        #region Tile displays

        private void OpenTileDisplay(TileBinding tb)
        {
            if (tb.DisplayID > 0 || tb.DisplayTile == null) return;
            tb.DisplayID = videoManager.OpenDisplay(streamSessionID, tb.Handle, EnableRender,
                NormalBackgroundImage, NoSignalBackgroundImage, HiddenBackgroundImage);
        }

        private void CloseTileDisplay(TileBinding tb)
        {
            if (tb.DisplayID <= 0 || videoManager == null) return;
            videoManager.CloseDisplay(tb.DisplayID);
            tb.DisplayID = 0;
        }

        private void StartVideoInTile(TileBinding tb, Camera camera, bool useOverlay)
        {
            if (tb.HasAssignedCamera)
                StopVideoInTile(tb, false);

            TileAssignment assignment = new TileAssignment();
            assignment.DataStore = camera.DataStore;
            assignment.Position = tb.Position;
            assignment.Page = PageOf(tb);
            assignment.Camera = camera;
            tb.TileAssignment = assignment;

            Device device = camera.Device;
            if (!videoManager.IsVideoStreamStarted(streamSessionID, device))
                videoManager.StartVideo(streamSessionID, device);
            if (CaptureStreamData)
                videoManager.StartCaptureStream(streamSessionID, device, Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.RGB24);
            videoManager.AssignChannelToDisplay(streamSessionID, tb.DisplayID, device.DeviceID, useOverlay);

            tb.Invalidate();
            OnTileAssignmentChanged(tb, AssignmentChangeType.Add, device.DeviceID);
            if (StreamStarted != null) StreamStarted(this, tb);
        }

        /// <summary>
        /// Unassigns the tile; the camera's stream stops once no other tile shows it.
        /// </summary>
        private void StopVideoInTile(TileBinding tb, bool raiseEvents)
        {
            if (!tb.HasAssignedCamera) return;
            Camera camera = tb.AssignedCamera;
            int deviceID = camera != null ? camera.DeviceID : 0;
            if (tb.DisplayID > 0)
                videoManager.UnassignChannelFromDisplay(tb.DisplayID);
            tb.TileAssignment = new TileAssignment();
            if (deviceID > 0 && !IsAssignedDevice(deviceID))
            {
                if (CaptureStreamData)
                    videoManager.StopCaptureStream(streamSessionID, deviceID, Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.RGB24);
                videoManager.StopVideo(streamSessionID, deviceID);
            }
            tb.Invalidate();
            if (raiseEvents)
                OnTileAssignmentChanged(tb, AssignmentChangeType.Remove, deviceID);
        }

        private void OnTileAssignmentChanged(TileBinding tb, AssignmentChangeType changeType, int deviceID)
        {
            if (TileAssignmentChanged != null) TileAssignmentChanged(this, tb);
            if (ChannelAssignmentChanged != null)
                ChannelAssignmentChanged(this, new AssignmentChangedEventArgs(new List<AssignmentChangedInfo>
                    { new AssignmentChangedInfo(changeType, tileBindings.IndexOf(tb), deviceID) }));
        }

        #endregion

        #region Monitor CURD

        public void OpenCameraGroup(SortedBindingList<Camera> cameras)
        {
            StopAllVideo();
            int index = 0;
            foreach (Camera camera in cameras)
            {
                if (index >= tileBindings.Count) break;
                StartVideoInTile(tileBindings[index++], camera, false);
            }
        }

        public void OpenDeviceGroup(SortedBindingList<Device> devices)
        {
            SortedBindingList<Camera> cameras = new SortedBindingList<Camera>();
            foreach (Device device in devices)
            {
                if (device.IsCamera && device.Camera != null) cameras.Add(device.Camera);
                else foreach (Camera camera in device.GetChildCameras()) cameras.Add(camera);
            }
            OpenCameraGroup(cameras);
        }

        /// <summary>
        /// Closes the view shown (its handlers decide whether it is saved first), lays out the
        /// view's layout and starts each camera assigned to it on its page and position.
        /// </summary>
        public void OpenViewLayout(ViewLayout viewLayout)
        {
            if (this.viewLayout != null && ViewLayoutClosing != null)
            {
                bool saveChanges = false;
                ViewLayoutClosing(this, this.viewLayout, ref saveChanges);
                if (saveChanges) UpdateDisplayLayout(this.viewLayout);
            }
            StopAllVideo();
            this.viewLayout = viewLayout;
            if (viewLayout == null) return;
            if (viewLayout.Layout != null)
                UpdateDisplayLayout(viewLayout.Layout, false);
            foreach (TileAssignment ta in viewLayout.TileAssignments)
            {
                if (ta.Camera == null) continue;
                foreach (TileBinding tb in tileBindings)
                {
                    if (PageOf(tb) == Math.Max(1, ta.Page) && tb.Position == ta.Position)
                    {
                        StartVideoInTile(tb, ta.Camera, false);
                        break;
                    }
                }
            }
        }

        public void StartVideoInNextTile(Camera camera, bool selectTile)
        {
            if (camera == null || tileBindings.Count == 0) return;
            int start = selectedTile != null ? tileBindings.IndexOf(selectedTile) : 0;
            TileBinding target = null;
            for (int i = 0; i < tileBindings.Count && target == null; i++)
            {
                TileBinding tb = tileBindings[(start + i) % tileBindings.Count];
                if (!tb.HasAssignedCamera) target = tb;
            }
            if (target == null) target = selectedTile ?? tileBindings[0];
            StartVideoInTile(target, camera, false);
            if (selectTile) SelectedTile = target;
        }

        public bool StartVideoInSpecifiedTile(Camera camera, Point position, bool selectTile)
        {
            return StartVideoInSpecifiedTile(camera, position, selectTile, false);
        }

        public bool StartVideoInSpecifiedTileWithOverlay(Camera camera, Point position, bool selectTile)
        {
            return StartVideoInSpecifiedTile(camera, position, selectTile, true);
        }

        private bool StartVideoInSpecifiedTile(Camera camera, Point position, bool selectTile, bool useOverlay)
        {
            if (camera == null || !isInitialized) return false;
            TileBinding tb = GetTileBinding(position);
            if (tb == null) return false;
            StartVideoInTile(tb, camera, useOverlay);
            if (selectTile) SelectedTile = tb;
            return true;
        }

        /// <summary>
        /// The tile at the layout position on the current page.
        /// </summary>
        private TileBinding GetTileBinding(Point position)
        {
            foreach (TileBinding tb in tileBindings)
                if (PageOf(tb) == currentPage && tb.Position == position) return tb;
            return null;
        }

        public TileBinding GetTileBindingByChannelIndex(int channelIndex)
        {
            return channelIndex >= 0 && channelIndex < tileBindings.Count ? tileBindings[channelIndex] : null;
        }

        public void StopVideoByTilePosition(Point position)
        {
            TileBinding tb = GetTileBinding(position);
            if (tb != null) StopVideoInTile(tb, true);
        }

        public void StopVideoByTileBinding(TileBinding tb)
        {
            if (tb != null) StopVideoInTile(tb, true);
        }

        public void StopVideoByAssignedCamera(Camera camera)
        {
            if (camera == null) return;
            foreach (TileBinding tb in tileBindings)
                if (tb.HasAssignedCamera && tb.TileAssignment.CameraID == camera.CameraID) StopVideoInTile(tb, true);
        }

        public void StopVideoByAssignedDeviceID(int cameraID)
        {
            foreach (TileBinding tb in tileBindings)
                if (tb.HasAssignedCamera && tb.AssignedCamera != null && tb.AssignedCamera.DeviceID == cameraID) StopVideoInTile(tb, true);
        }

        public void StopVideoByAssignedCameras(IList<Camera> cameras)
        {
            foreach (Camera camera in cameras) StopVideoByAssignedCamera(camera);
        }

        public void StopVideoByAssignedCameras(IList<Device> devices)
        {
            foreach (Device device in devices) StopVideoByAssignedDeviceID(device.DeviceID);
        }

        /// <summary>
        /// objParam: a TileBinding, a Camera, a Device, a tile position or a list of cameras or
        /// devices.
        /// </summary>
        public void StopVideo(object objParam)
        {
            if (objParam is TileBinding) StopVideoByTileBinding((TileBinding)objParam);
            else if (objParam is Camera) StopVideoByAssignedCamera((Camera)objParam);
            else if (objParam is Device) StopVideoByAssignedDeviceID(((Device)objParam).DeviceID);
            else if (objParam is Point) StopVideoByTilePosition((Point)objParam);
            else if (objParam is IList<Camera>) StopVideoByAssignedCameras((IList<Camera>)objParam);
            else if (objParam is IList<Device>) StopVideoByAssignedCameras((IList<Device>)objParam);
        }

        public void StopAllVideo()
        {
            IsStoppingAllVideo = true;
            try
            {
                foreach (TileBinding tb in tileBindings)
                    StopVideoInTile(tb, true);
            }
            finally
            {
                IsStoppingAllVideo = false;
            }
        }

        public void SetTileAssignment(TileBinding tb, Camera camera)
        {
            if (tb == null) return;
            if (camera == null) StopVideoInTile(tb, true);
            else StartVideoInTile(tb, camera, false);
        }

        /// <summary>
        /// Streams stop with the tiles left as they are, until ResumeVideoStream.
        /// </summary>
        public void SuspendVideoStream()
        {
            if (isSuspended || !isInitialized) return;
            isSuspended = true;
            foreach (Camera camera in GetAllAssignedCameras())
                videoManager.StopVideo(streamSessionID, camera.DeviceID);
        }

        public void ResumeVideoStream()
        {
            if (!isSuspended || !isInitialized) return;
            isSuspended = false;
            foreach (Camera camera in GetAllAssignedCameras())
                videoManager.StartVideo(streamSessionID, camera.Device);
        }

        public bool CanSaveImageForSelectedTile()
        {
            return isInitialized && selectedTile != null && selectedTile.HasAssignedCamera;
        }

        public Bitmap SaveImageForSelectedTile(out DateTime imageTime)
        {
            return SaveImage(selectedTile, out imageTime);
        }

        /// <summary>
        /// The picture the tile shows now, or null when it shows none.
        /// </summary>
        public virtual Bitmap SaveImage(TileBinding tb, out DateTime imageTime)
        {
            imageTime = DateTime.Now;
            if (!isInitialized || tb == null || !tb.HasAssignedCamera || tb.AssignedCamera == null) return null;
            return videoManager.CaptureToBitmap(streamSessionID, tb.AssignedCamera.DeviceID);
        }

        #endregion

        #region Queries

        public SortedBindingList<Camera> GetAssignedCameraOnTile()
        {
            SortedBindingList<Camera> cameras = new SortedBindingList<Camera>();
            foreach (TileBinding tb in tileBindings)
                if (tb.Visible && tb.HasAssignedCamera && tb.AssignedCamera != null) cameras.Add(tb.AssignedCamera);
            return cameras;
        }

        public SortedBindingList<Camera> GetAllAssignedCameras()
        {
            SortedBindingList<Camera> cameras = new SortedBindingList<Camera>();
            foreach (TileBinding tb in tileBindings)
                if (tb.HasAssignedCamera && tb.AssignedCamera != null && !cameras.Contains(tb.AssignedCamera)) cameras.Add(tb.AssignedCamera);
            return cameras;
        }

        public Camera GetAssignedCamera(TileBinding tile)
        {
            return tile != null ? tile.AssignedCamera : null;
        }

        public bool IsExistAssignedCameraOnTileBindings()
        {
            return AssignedCount > 0;
        }

        public bool IsAssignedCamera(int cameraID)
        {
            foreach (TileBinding tb in tileBindings)
                if (tb.HasAssignedCamera && tb.TileAssignment.CameraID == cameraID) return true;
            return false;
        }

        public bool IsAssignedDevice(int deviceID)
        {
            foreach (TileBinding tb in tileBindings)
                if (tb.HasAssignedCamera && tb.AssignedCamera != null && tb.AssignedCamera.DeviceID == deviceID) return true;
            return false;
        }

        /// <summary>
        /// Selects the first tile showing the camera.
        /// </summary>
        public void SelectTile(Camera camera)
        {
            foreach (TileBinding tb in tileBindings)
            {
                if (tb.HasAssignedCamera && camera != null && tb.TileAssignment.CameraID == camera.CameraID)
                {
                    SelectedTile = tb;
                    return;
                }
            }
        }

        public bool SelectNextTile(bool onCurPage)
        {
            return SelectTileBy(1, onCurPage);
        }

        public bool SelectPreviousTile(bool onCurPage)
        {
            return SelectTileBy(-1, onCurPage);
        }

        private bool SelectTileBy(int step, bool onCurPage)
        {
            if (tileBindings.Count == 0) return false;
            int first = onCurPage ? (currentPage - 1) * TilesPerPage : 0;
            int count = onCurPage ? Math.Min(TilesPerPage, tileBindings.Count - first) : tileBindings.Count;
            int index = selectedTile != null ? tileBindings.IndexOf(selectedTile) - first : -step;
            if (index < -1 || index > count) index = -step;
            index = ((index + step) % count + count) % count;
            SelectedTile = tileBindings[first + index];
            return true;
        }

        #endregion

        #region Tile events

        private void HookTile(TileBinding tb)
        {
            tb.TileClick += delegate (object sender, EventArgs e)
            {
                SelectedTile = tb;
                if (TileClick != null) TileClick(this, tb, e);
            };
            tb.TileDoubleClick += delegate (object sender, EventArgs e)
            {
                if (TileDoubleClick != null) TileDoubleClick(this, tb, e);
            };
            tb.TileRightClick += delegate (object sender, MouseEventArgs e)
            {
                SelectedTile = tb;
                if (TileRightClick != null) TileRightClick(this, tb, e);
                if (PopupHandler != null) PopupHandler.DisplayContextMenu(tb, tb.DisplayTile.PointToScreen(e.Location));
            };
            tb.TileMouseDown += delegate (object sender, MouseEventArgs e)
            {
                SelectedTile = tb;
                if (TileMouseDown != null) TileMouseDown(this, tb, e);
            };
            tb.TileMouseMove += delegate (object sender, MouseEventArgs e)
            {
                if (TileMouseMove != null) TileMouseMove(this, tb, e);
            };
            tb.TileMouseUp += delegate (object sender, MouseEventArgs e)
            {
                if (TileMouseUp != null) TileMouseUp(this, tb, e);
                // the tile's release is the display's as well (a hotspot starts on it)
                OnMouseUp(e);
            };
            tb.TileMouseLeave += delegate (object sender, EventArgs e)
            {
                if (TileMouseLeave != null) TileMouseLeave(this, tb, e);
            };
            tb.TileResize += delegate (object sender, EventArgs e)
            {
                if (TileResize != null) TileResize(this, tb, e);
            };
            tb.TileDragStarted += delegate (object sender, DragEventArgs e)
            {
                if (BeforeTileDrag != null)
                {
                    CancelEventArgs cancel = new CancelEventArgs();
                    BeforeTileDrag(this, tb, cancel);
                    if (cancel.Cancel) return;
                }
                if (TileDragStarted != null) TileDragStarted(this, tb, e);
            };
            tb.TileItemDropped += delegate (object sender, DragEventArgs e)
            {
                OnTileItemDropped(tb, e);
            };
        }

        /// <summary>
        /// A tile of this control dropped on another swaps their cameras; a camera or a device
        /// dropped on a tile starts there.
        /// </summary>
        private void OnTileItemDropped(TileBinding target, DragEventArgs e)
        {
            if (isLocked) return;
            if (TileItemDropping != null) TileItemDropping(this, target, e);
            TileBinding source = e.Data.GetData(typeof(TileBinding)) as TileBinding;
            if (source != null && tileBindings.Contains(source))
            {
                if (source != target)
                {
                    IsTileSwitching = true;
                    try
                    {
                        Camera sourceCamera = source.HasAssignedCamera ? source.AssignedCamera : null;
                        Camera targetCamera = target.HasAssignedCamera ? target.AssignedCamera : null;
                        SetTileAssignment(target, sourceCamera);
                        SetTileAssignment(source, targetCamera);
                        SelectedTile = target;
                    }
                    finally
                    {
                        IsTileSwitching = false;
                    }
                    if (TileSwitched != null) TileSwitched(this, EventArgs.Empty);
                }
            }
            else
            {
                Camera camera = e.Data.GetData(typeof(Camera)) as Camera;
                Device device = e.Data.GetData(typeof(Device)) as Device;
                // A node dragged from a tree carries its record in its tag, as the modules' drop handlers read it
                // (one that a TileItemDropping handler refused, setting the effect to None, stays out).
                DevExpress.XtraTreeList.Nodes.TreeListNode node = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;
                if (device == null && node != null && node.Tag is TeldaliaTreeList.TreeNodeExtendedData && e.Effect != DragDropEffects.None) device = ((TeldaliaTreeList.TreeNodeExtendedData)node.Tag).CustomData as Device;
                if (camera == null && device != null && device.IsCamera) camera = device.Camera;
                if (camera != null)
                {
                    StartVideoInTile(target, camera, false);
                    SelectedTile = target;
                }
            }
            if (TileItemDropped != null) TileItemDropped(this, target, e);
        }

        /// <summary>
        /// A tile dragged out of the control stops its video.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            TileBinding source = drgevent.Data.GetData(typeof(TileBinding)) as TileBinding;
            if (source == null || !tileBindings.Contains(source) || isLocked) return;
            StopVideoByTileBinding(source);
            if (DragDropStopVideo != null) DragDropStopVideo(this, EventArgs.Empty);
        }

        protected void OnSelectedTileChanged(TileBinding tb)
        {
            if (SelectedTileChanged != null) SelectedTileChanged(this, tb);
        }

        protected void OnDisplayPaused(TileBinding tb)
        {
            if (DisplayPaused != null) DisplayPaused(this, tb, EventArgs.Empty);
        }

        protected void OnDisplayResumed(TileBinding tb)
        {
            if (DisplayResumed != null) DisplayResumed(this, tb, EventArgs.Empty);
        }

        #endregion

        #region Video manager events

        private bool IsOwnDisplay(int displayID)
        {
            foreach (TileBinding tb in tileBindings)
                if (tb.DisplayID == displayID) return true;
            return false;
        }

        private void videoManager_BeforeDisplayStream(object sender, StreamDisplayEventArgs e)
        {
            if (BeforeDisplayStream != null && IsOwnDisplay(e.DisplayID)) BeforeDisplayStream(this, e);
        }

        private void videoManager_PrepareDisplayStream(object sender, BeforeStreamDisplayEventArgs e)
        {
            if (QueryRedrawOverlay != null && IsOwnDisplay(e.DisplayID)) QueryRedrawOverlay(this, e);
        }

        private void videoManager_DisplayZoomRateChanged(object sender, DisplayZoomRateEventArgs e)
        {
            if (DisplayZoomRateChanged != null) DisplayZoomRateChanged(this, e);
        }

        private void videoManager_StreamVideoDataCaptured(object sender, StreamVideoDataEventArgs e)
        {
            if (StreamVideoDataCaptured != null && e.SessionID == streamSessionID) StreamVideoDataCaptured(this, e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && isInitialized)
            {
                try { UninitDisplayControl(); }
                catch (Exception ex) { LogWriter.WriteLogEntry(ex); }
            }
            base.Dispose(disposing);
        }
    }
}
