/*
 * Renders a map image with device and map-link markers into an off-screen bitmap and shows it in
 * pictureBox1 inside a scrollable container, with zoom, panning, marker dragging, context menus
 * and blinking alarm markers. LoadData sets the image, the marker list (camMarkerList) and the
 * connection, and SetPictureBox is the redraw path most state changes end in. The mouse handlers
 * hit-test markers with the same scale factors (xp, yp) and centering margins (xpForCenter,
 * ypForCenter) that SetPictureBox and MarkerBlink compute, and GetConvertMarkerPoint maps screen
 * points back to image coordinates. Alarm events from the connection flag matching markers and
 * start markerTimer, whose ticks count blinks and redraw. Edits, drops and selections are reported
 * to the host through events, and UnInitialize, run from Dispose, detaches handlers and releases
 * drawing objects.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Imaging;

using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Interfaces;

using Teldalia.Client.Shared.Controls.Maps;
using Teldalia.Client.Shared.Controls.Maps.Common;
using Teldalia.Client.Shared.Controls.Maps.ImageMap;

using Teldalia.Client.Shared.Controls.Maps.URLMap;
using Teldalia.SharedResources;
using Teldalia.Client.Shared.Forms;
using System.ComponentModel;
using Teldalia.Common.EventSystem;

namespace Teldalia.Client.Shared.Controls.Maps.ImageMap
{
    /// <summary>
    /// Functions for Maps
    /// </summary>
    public partial class ImageMapController : UserControl
    {

        #region Fields

        /// <summary>
        /// Mode passed to LoadData. It switches features on and off: the fit button shows only in
        /// AlarmDetail, ChannelView turns a press-and-move into a drag of the whole control,
        /// DetailedView ignores drops, ConfigManager draws the lock banner, and ViewerMode raises
        /// OpenMapEvent on left click.
        /// </summary>
        private ModeType CurrentType;
        /// <summary>
        /// Backing field of SelectedMap; write it through the property so ChangedSelectedMap is
        /// raised when the map really changes.
        /// </summary>
        private Map selectedMap;
        /// <summary>
        /// Zoom in steps of ten percent: the scale factor is 1 + 0.1 * zoomLevel. SetZoomIn and
        /// SetZoomOut keep it between -5 and 10, giving factors 0.5 to 2.0; the ZoomLevel setter
        /// writes any value it is given.
        /// </summary>
        private int zoomLevel;
        /// <summary>
        /// Backing field of MapImage. Several handlers redraw only when it is non-null, so with no
        /// image loaded resizing and locking do not repaint.
        /// </summary>
        private Image m_imgback;
        /// <summary>
        /// Last user icon built by form_MarkerChanged from an uploaded file; exposed to the host
        /// through SelectedUsericon.
        /// </summary>
        private UserIcon usericon;
        /// <summary>
        /// The bitmap currently assigned to pictureBox1.Image. SetPictureBox replaces it on each
        /// redraw and disposes the previous one only after the picture box holds the new one.
        /// </summary>
        private Bitmap originImage;
        private Point mouseLocation;
        private int scaledxpForCenter;
        private int scaledypForCenter;
        private int prevZoomLevel;
        /// <summary>
        /// True while a press on empty map area is panning. Set in pictureBox1_MouseDown and
        /// cleared in pictureBox1_MouseUp; while it is set, further presses on the picture box are
        /// ignored.
        /// </summary>
        private bool isTouchScrolling;
        /// <summary>
        /// True between a non-right button press and its release. Marker dragging and panning
        /// require it, and SetLock clears it so a drag in progress ends when the lock changes.
        /// </summary>
        private bool bIsDown;
        /// <summary>
        /// Set by the key handlers while Ctrl is held; the wheel handlers zoom only when it is
        /// true.
        /// </summary>
        private bool isPressedCtrl;
        /// <summary>
        /// Marker entry last hit by a press or right click. Menu handlers, ShowDisplay and several
        /// events dereference it, so they expect a prior hit.
        /// </summary>
        private CamMarkerInfo selectedMarker;
        /// <summary>
        /// Connection captured by the first LoadData call. It is subscribed once; later LoadData
        /// calls with another connection keep using this one for events, DataService and popups.
        /// </summary>
        private IMCSConnecter branelorConnecter;
        /// <summary>
        /// Lock state. While locked, drops, AddMarker and marker dragging are disabled, pressing a
        /// camera marker opens its display, and alarm events are processed; while unlocked, alarm
        /// events clear every alarm flag.
        /// </summary>
        private bool isLock;
        /// <summary>
        /// Left margin used when the image is narrower than the control, e.g. a 400-wide image in
        /// an 800-wide control gives 200. Zero means the image is stretched to the control width,
        /// which switches the coordinate math to scaling by xp.
        /// </summary>
        private float xpForCenter;
        /// <summary>
        /// Top margin, same rule as xpForCenter for the vertical axis: a 300-high image in a
        /// 600-high control gives 150, otherwise 0.
        /// </summary>
        private float ypForCenter;
        /// <summary>
        /// UI context captured in the constructor; BranelorConnect_EventFired uses its Send to run
        /// TimerStart synchronously on it.
        /// </summary>
        private System.Threading.SynchronizationContext context;
        /// <summary>
        /// Drop position in pictureBox1 client coordinates, written by the drag-drop handlers and
        /// read by AddMarker when it builds the dropped marker.
        /// </summary>
        private Point DragPoint;

        /// <summary>
        /// Pixel size of the loaded map image. Starting at 1x1 keeps the Width / BackImgSize.Width
        /// divisions finite before any image loads; if a later load fails, the previous size is
        /// kept.
        /// </summary>
        private Size BackImgSize = new Size(1, 1);
        private Size ScaledImgSize = new Size(1, 1);
        /// <summary>
        /// Scale factor computed by the last SetPictureBox call (1 + 0.1 * zoomLevel).
        /// GetConvertMarkerPoint divides by it, so conversions use the factor of the last redraw,
        /// not the current zoomLevel.
        /// </summary>
        private float zoomingValue = 1f;
        private Point startCursorPos = new Point();
        private Point mouseClickPoint = new Point();
        /// <summary>
        /// When true, a locked press on a camera marker also opens a PopUpLivePlay window; the host
        /// can turn this off through UsePopupDisplay.
        /// </summary>
        private bool usePopupDisplay = true;
        /// <summary>
        /// One CamMarkerInfo per marker of the current map, holding its live position, rotation,
        /// alarm and selection state. UnInitialize sets it to null, and the alarm and timer
        /// handlers check for that.
        /// </summary>
        private List<CamMarkerInfo> camMarkerList = new List<CamMarkerInfo>();
        /// <summary>
        /// Drives alarm blinking; each 500 ms tick advances the blink count of every alarmed marker
        /// and redraws.
        /// </summary>
        private System.Windows.Forms.Timer markerTimer = new System.Windows.Forms.Timer();
        private Pen selectPen = new Pen(Color.LightGoldenrodYellow);
        /// <summary>
        /// Translucent fills (alpha 100 of 255) for the outer and inner alarm halos drawn around
        /// blinking markers without a user icon.
        /// </summary>
        private SolidBrush alarmFillColor = new SolidBrush(Color.FromArgb(100, Color.OrangeRed));
        private SolidBrush alarmFillColor2 = new SolidBrush(Color.FromArgb(100, Color.DarkRed));
        private SolidBrush mouseOverFillColor = new SolidBrush(Color.FromArgb(100, Color.Gold));
        private SolidBrush selectPanColor = new SolidBrush(Color.Blue);
        /// <summary>
        /// Live-play popups currently open, at most one per DeviceID; entries are removed when
        /// their form is disposed.
        /// </summary>
        private List<PopUpLivePlay> popupForms = new List<PopUpLivePlay>();

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the designer components first, then wires runtime handlers; the control must
        /// exist before handlers are attached to its children.
        /// </summary>
        public ImageMapController()
        {
            InitializeComponent();
            // In the designer the control stops after InitializeComponent, so no handlers, timer
            // or drawing setup run there.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;


            this.DoubleBuffered = true;
            // Captured here for BranelorConnect_EventFired, so the control must be constructed on the
            // UI thread it will live on.
            context = System.Threading.SynchronizationContext.Current;

            // Ctrl tracking is wired on both the scroll container and the control itself, because
            // keyboard focus can sit on either.
            teldaliaScrollableControl1.KeyUp += new KeyEventHandler(teldaliaScrollableControl1_KeyUp);
            teldaliaScrollableControl1.KeyDown += new KeyEventHandler(teldaliaScrollableControl1_KeyDown);

            this.MouseDown += new MouseEventHandler(ImageMapController_MouseDown);
            this.MouseMove += new MouseEventHandler(ImageMapController_MouseMove);
            this.MouseUp += new MouseEventHandler(ImageMapController_MouseUp);

            teldaliaScrollableControl1.Resize += new EventHandler(teldaliaScrollableControl1_Resize);

            // Wheel, press, move, release and click are handled on pictureBox1 as well as on the
            // control, since the picture box covers the control and receives most mouse input.
            pictureBox1.MouseWheel += new MouseEventHandler(pictureBox1_MouseWheel);
            pictureBox1.MouseMove += new MouseEventHandler(pictureBox1_MouseMove);
            pictureBox1.Click += new EventHandler(pictureBox1_Click);
            pictureBox1.MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
            pictureBox1.MouseUp += new MouseEventHandler(pictureBox1_MouseUp);
            pictureBox1.QueryContinueDrag += new QueryContinueDragEventHandler(pictureBox1_QueryContinueDrag);

            this.QueryContinueDrag += new QueryContinueDragEventHandler(ImageMapController_QueryContinueDrag);
            this.MouseWheel += new MouseEventHandler(ImageMapController_MouseWheel);
			this.Click+=new EventHandler(ImageMapController_Click);
			this.DragDrop+=new DragEventHandler(ImageMapController_DragDrop);
			this.KeyUp+=new KeyEventHandler(ImageMapController_KeyUp);
			this.Resize+=new EventHandler(ImageMapController_Resize);
			this.DragEnter+=new DragEventHandler(ImageMapController_DragEnter);
			this.KeyDown+=new KeyEventHandler(ImageMapController_KeyDown);

			// Repaints the whole control on resize; the Resize handler also rebuilds the map
			// bitmap when an image is loaded.
			this.ResizeRedraw = true;

            // With AlarmMaxCount 10, an alarm blinks about ten ticks: OnTimer raises BlinkCount
            // from 0 to 9 over nine ticks and clears the alarm on the tenth, roughly five seconds.
            markerTimer.Interval = 500;
            markerTimer.Tick += new System.EventHandler(OnTimer);           

            // Selectable lets the control take focus, which SetPictureBox requests, so the key
            // events that arm Ctrl+wheel zoom can reach it.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.Selectable, true);
        }
        /// <summary>
        /// Number of timer ticks an alarm blinks; OnTimer stops counting at AlarmMaxCount - 1 and
        /// MarkerBlink ends the alarm once BlinkCount exceeds that value.
        /// </summary>
        protected int AlarmMaxCount = 10;
        #endregion

        #region Methods

        /// <summary>
        /// Loads the map with its own marker collection.
        /// </summary>
        public void LoadData(IMCSConnecter connection, Map map, ModeType type)
        {
            LoadData(connection, map, map.Markers, type);
        }

        /// <summary>
        /// Loads the map and then preselects the entry whose DeviceID matches the given marker. If
        /// none matches, selectedMarker keeps whatever it held before.
        /// </summary>
        public void LoadData(IMCSConnecter connection, Map map, Marker marker, ModeType type)
        {
            LoadData(connection, map, map.Markers, type);

            foreach (CamMarkerInfo camInfo in camMarkerList)
            {
                if (camInfo.Marker.DeviceID == marker.DeviceID)
                {
                    selectedMarker = camInfo;
                    break;
                }
            }
        }
        //Load the data
        public void LoadData(IMCSConnecter connection, Map map, IList markers, ModeType type)
        {
            // Assigning through MapImage disposes the previously loaded image.
            MapImage = null;
            this.CurrentType = type;
            zoomLevel = 0;
            AutoScroll = true;
            if (type == ModeType.AlarmDetail)
            {
                m_btnFit.Visible = true;
            }
            else
            {
                m_btnFit.Visible = false;
            }

            //레이아웃 관련 이미지 로딩
            if (map.SharedFile == null || map.SharedFile.IsInvalid || System.IO.File.Exists(map.LocalImagePath) == false)
            {
                MapImage = null;
            }
            else
            {
                try
                {
                    // On a load failure the shared file is reported invalid through the data
                    // service and the map shows the error text.
                    MapImage = Image.FromFile(map.LocalImagePath);
                    if (MapImage == null)
                    {
                        LogWriter.WriteLogEntry(string.Format("Can't get image from file : {0}", map.LocalImagePath));
                        connection.Data.InvalidateSharedFile(map.SharedFile);
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(string.Format("Can't get image from file : {0}", map.LocalImagePath));
                    LogWriter.WriteLogEntry(ex);

                    connection.Data.InvalidateSharedFile(map.SharedFile);
                }
            }

            // BackImgSize changes only when an image loaded, so after a failed load the scale
            // factors still use the previous map's size.
            if (MapImage != null)
            {
                BackImgSize.Width = MapImage.Width;
                BackImgSize.Height = MapImage.Height;
            }

            //레이아웃에 대한 좌표 정보 마커 정보 로딩
            SelectedMap = map;
            // Old entries are disposed before the new marker list is built, so nothing from the
            // previous map remains selectable.
            ClearMarkerList();
            foreach (Marker marker in markers)
            {
                AddMarkerList(marker);
            }

            // The event subscription happens once; a second LoadData does not add a second
            // handler, which would process each alarm twice.
            if (branelorConnecter == null)
            {
                this.branelorConnecter = connection;
                branelorConnecter.EventFired += new EventHandler<EventFiredArgs>(this.BranelorConnect_EventFired);
            }
            // Remote clients are always locked: they can view and open displays but not move or
            // add markers.
            if (branelorConnecter.ClientApplicationType == ClientApplicationType.RemoteClient)
            {
                this.SetLock(true);
            }

            // Reset any panning offset before the first redraw of the new map.
            pictureBox1.Left = 0;
            pictureBox1.Top = 0;

            SetPictureBox();
        }

        /// <summary>
        /// Does nothing when the state is unchanged; otherwise ends any press in progress and
        /// redraws, which adds or removes the lock banner in ConfigManager mode.
        /// </summary>
        public void SetLock(bool enable)
        {
            if (IsLock != enable)
            {

                isLock = enable;

                bIsDown = false;

                if (m_imgback != null) SetPictureBox();
            }
        }
        
        /// <summary>
        /// Creates a Marker for a dropped Device or Map at DragPoint, or at the last press point
        /// for a non-drag map link, and either updates the matching entry or adds a new one.
        /// Ignored while locked.
        /// </summary>
        public void AddMarker(object objectMarker, bool isDrag)
        {
            if (IsLock) return;

            // Ratio of control size to image size. Example: control 800x600, image 1600x1200 gives
            // xp = yp = 0.5, so DragPoint (100, 50) first maps to image point (200, 100).
            float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
            float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

            Marker marker = new Marker();
            marker.Map = this.SelectedMap;
            marker.MapID = SelectedMap.ID;
            marker.RelatedEntity = objectMarker;
            marker.Rotation = 0;
            marker.PointX = (int)(DragPoint.X / xp);
            marker.PointY = (int)(DragPoint.Y / yp);

            if (objectMarker is Device)
            {
                Device device = objectMarker as Device;
                marker.DeviceID = device.DeviceID;
                marker.Device = device;

                // For devices the rough division above is replaced by GetConvertMarkerPoint, which
                // also handles centering margins and zoom.
                Point newPoint = GetConvertMarkerPoint(DragPoint.X, DragPoint.Y);
                marker.PointX = newPoint.X;
                marker.PointY = newPoint.Y;
            }
            else if (objectMarker is Map)
            {
                Map linkMap = objectMarker as Map;
                marker.TargetMap = linkMap;
                marker.TargetMapID = linkMap.MapID;

                // When isDrag is false the point comes from mouseClickPoint, the press recorded
                // before the context menu opened, so a link added from the map menu lands where
                // the user right-clicked.
                if (isDrag)
                {
                    Point newPoint = GetConvertMarkerPoint(DragPoint.X, DragPoint.Y);
                    marker.PointX = newPoint.X;
                    marker.PointY = newPoint.Y;
                }
                else
                {
                    Point newPoint = GetConvertMarkerPoint(mouseClickPoint.X, mouseClickPoint.Y);
                    marker.PointX = newPoint.X;
                    marker.PointY = newPoint.Y;
                }
            }
            
            // An entry counts as a duplicate when both DeviceID and TargetMapID match; it is
            // updated in place, so one device or one map link appears only once on the map.
            bool found = false;
            foreach (CamMarkerInfo camInfo in camMarkerList)
            {
                if ((camInfo.Marker.DeviceID == marker.DeviceID) && (camInfo.Marker.TargetMapID == marker.TargetMapID))
                {
                    camInfo.Marker = marker;
                    camInfo.CamPoint = new Point(marker.PointX, marker.PointY);
                    found = true;
                    break;
                }
            }
            if (found == false)
            {
                AddMarkerList(marker);
            }
            
            // Tells the host the marker set changed; this control does not persist the marker
            // itself.
            OnChangedEvent();

            if (m_imgback != null) SetPictureBox();
        }

        //Sets the background image
        public void SetBgImage(string imagePath)
        {
            if (imagePath == null)
            {
                if (this.MapImage != null) this.MapImage.Dispose();
                MapImage = null;
                return;
            }

            if (System.IO.File.Exists(imagePath))
            {
                try
                {
                    MapImage = Image.FromFile(imagePath);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
                if (MapImage != null)
                {
                    BackImgSize.Width = MapImage.Width;
                    BackImgSize.Height = MapImage.Height;
                }
            }

            if (m_imgback != null) SetPictureBox();
        }

        /// <summary>
        /// Each step adds ten percent; at level 10 (factor 2.0) further calls do nothing. Any zoom
        /// change enables the "original state" menu item.
        /// </summary>
        public void SetZoomIn()
        {
            if (zoomLevel == 10) return;
            if (toolStripOriginalState.Enabled == false) toolStripOriginalState.Enabled = true;
            zoomLevel = zoomLevel + 1;
            SetPictureBox();
        }

        /// <summary>
        /// Each step removes ten percent; at level -5 (factor 0.5) further calls do nothing.
        /// </summary>
        public void SetZoomOut()
        {
            if (zoomLevel == -5) return; 
            if (toolStripOriginalState.Enabled == false) toolStripOriginalState.Enabled = true;
            zoomLevel = zoomLevel - 1;
            SetPictureBox();
        }

        /// <summary>
        /// Resets zoom and pan to level 0 at the origin and disables the "original state" item
        /// again. Skipped when the picture box is hidden.
        /// </summary>
        public void ReturnToState()
        {
            if (!pictureBox1.Visible) return;
            if (toolStripOriginalState.Enabled == true) toolStripOriginalState.Enabled = false;
            zoomLevel = 0;
            pictureBox1.Left = 0;
            pictureBox1.Top = 0;
            SetPictureBox();
        }

        public void SetBlinkTime(int interval)
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// Read-only; change it with SetLock so the press state is reset and the banner redrawn.
        /// </summary>
        public bool IsLock
        {
            get { return this.isLock; }
        }

        public bool UsePopupDisplay { set { usePopupDisplay = value; } }

        /// <summary>
        /// Dereferences branelorConnecter, so it is usable only after LoadData has set a
        /// connection.
        /// </summary>
        IClientDataService DataService { get { return branelorConnecter.Data; } }

        /// <summary>
        /// Returns the underlying Marker of the current entry, or null when nothing is selected.
        /// </summary>
        public Marker SelectedMarker
        {
            get
            {
                if (selectedMarker == null || selectedMarker.Marker == null) return null;

                return selectedMarker.Marker;
            }
        }

        //Zoom Level must be between -5 and +10. 
        //0 No Zoom. 
        public int ZoomLevel
        {
            get
            {
                return this.zoomLevel;
            }
            set
            {
                if (zoomLevel != value)
                {
                    this.zoomLevel = value;
                    SetPictureBox();
                }
            }
        }

        public UserIcon SelectedUsericon
        {
            get
            {
                return usericon;
            }
        }

        /// <summary>
        /// The map is replaced when the new value is null, no map is set yet, or the IDs differ; a
        /// different instance with the same ID is not stored. The event is raised only for a
        /// non-null new map.
        /// </summary>
        public Map SelectedMap
        {
            get
            {
                return selectedMap;
            }
            set
            {
                if (value == null || selectedMap == null ||
                    selectedMap.ID != value.ID)
                {
                    selectedMap = value;
                    if (selectedMap != null)
                    {
                        OnChangedSelectedMap();
                    }
                }
            }
        }

        //MapLayout
        protected Image MapImage
        {
            get
            {
                return this.m_imgback;
            }
            set
            {
                if (this.m_imgback != null)
                {
                    this.m_imgback.Dispose();
                    this.m_imgback = null;
                }
                this.m_imgback = value;
            }
        }
        #endregion

        #region Private Methods


        private Point SetMarkerCoordinates(Point point)
        {
            Point mousePos=new Point();
           
                int xp = (this.Width - m_imgback.Width) / 2; //how much space on either side of the image
                int yp = (this.Height - m_imgback.Height) / 2;//how much space on top and bottom


                //if the window is larger than the picture
                if ((xp > 0) && (yp > 0))
                {


                    mousePos.X = point.X;
                    mousePos.X -= xp;
                    mousePos.Y = point.Y;
                    mousePos.Y -= yp;
                }
                //if window is smaller than the picture in both dimensions
                else if ((xp < 0) && (yp < 0))
                {

                    return new Point(-1, -1);
                }
                else if ((xp < 0) && (yp > 0))
                {

                    mousePos.X = point.X;
                    mousePos.Y = point.Y;
                    mousePos.Y -= yp;
                }
                if (yp < 0)
                {

                    mousePos.X = point.X;
                    mousePos.X -= xp;
                    mousePos.Y = point.Y;
                }

            return mousePos;
        }

        /// <summary>
        /// Copies rotation and position from the Marker into a new entry. Later dragging and
        /// turning change only the entry's CamPoint and Rotation; the Marker's PointX, PointY and
        /// Rotation are not updated here.
        /// </summary>
        private void AddMarkerList(Marker marker)
        {
            if (this.camMarkerList != null)
            {
                //find point
                CamMarkerInfo info = new CamMarkerInfo();

                info.ParentMap = marker.Map;
                info.Marker = marker;
                info.Rotation = marker.Rotation;
                info.CamPoint = new Point(marker.PointX, marker.PointY);

                this.camMarkerList.Add(info);
            }
        }

        /// <summary>
        /// Disposes every entry and empties the list; the list object itself is kept so later loads
        /// reuse it.
        /// </summary>
        private void ClearMarkerList()
        {            
            if (this.camMarkerList != null)
            {
                foreach (CamMarkerInfo value in this.camMarkerList)
                {
                    if (value != null)
                    {
                        value.Dispose();
                    }
                }
                this.camMarkerList.Clear();
            }
        }


        /// <summary>
        /// Maps the angle set by the turn menu items (90 right, 180 down, 270 left, 360 up) to the
        /// transform applied to the icon. Any value other than these five leaves the icon
        /// untransformed.
        /// </summary>
        private RotateFlipType GetRotationObject(int rotation)
        {
            RotateFlipType returnValue = RotateFlipType.RotateNoneFlipNone;

            switch (rotation)
            {
                case 0:
                    returnValue = RotateFlipType.RotateNoneFlipNone;
                    break;
                case 90:
                    returnValue = RotateFlipType.Rotate90FlipX;
                    break;
                case 180:
                    returnValue = RotateFlipType.RotateNoneFlipX;
                    break;
                case 270:
                    returnValue = RotateFlipType.Rotate270FlipX;
                    break;
                case 360:
                    returnValue = RotateFlipType.Rotate180FlipX;
                    break;
            }

            return returnValue;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Do not draw anything on background.
            //if setting to BackColor, It is not clear.
            //Just do nothing.
        }

        /// <summary>
        /// Draws every marker onto the map bitmap. Icons are loaded from file on every call,
        /// transformed for the entry's rotation, drawn with a label below them, and the images this
        /// method created are disposed before the next marker.
        /// </summary>
        private void MarkerBlink(Graphics g, float xp, float yp)
        {
            Image imgFlag = null;
            bool newFlag = false;

            if (this.camMarkerList == null) return;

            lock (this.camMarkerList)
            {
                // Vertical offset of the label below the icon: 15 px, raised to 20 once a map-link
                // default icon is drawn; it is not reset for later markers in the same pass.
                int offsetIconCenter = 15;

                foreach (CamMarkerInfo objCam in this.camMarkerList)
                {
                    Point newp;
                    // Placement follows how SetPictureBox drew the image. Example: a 400x1200
                    // image in an 800x600 control is centered horizontally (xpForCenter 200) but
                    // squeezed vertically (yp 0.5), so point (10, 400) is drawn at (210, 200): the
                    // X offset is added unscaled and Y is scaled.
                    if (xpForCenter > 0 && ypForCenter == 0)
                    {
                        newp = new Point((int)(objCam.CamPoint.X + xpForCenter), (int)((objCam.CamPoint.Y + ypForCenter) * yp));
                    }
                    else if (ypForCenter > 0 && xpForCenter == 0)
                    {
                        newp = new Point((int)((objCam.CamPoint.X + xpForCenter) * xp), (int)(objCam.CamPoint.Y + ypForCenter));
                    }
                    else if (xpForCenter > 0 && ypForCenter > 0)
                    {
                        // Image smaller than the control on both axes: it is drawn unscaled and
                        // centered, so the margins are simply added. Example: 400x300 in 800x600
                        // gives margins 200 and 150, so point (10, 20) lands at (210, 170).
                        newp = new Point((int)(objCam.CamPoint.X + xpForCenter), (int)(objCam.CamPoint.Y + ypForCenter));
                    }
                    else
                    {
                        // Image at least as large as the control on both axes: it is stretched to
                        // the control, so points are scaled. Example: 1600x1200 in 800x600 puts
                        // point (400, 200) at (200, 100).
                        newp = new Point((int)(objCam.CamPoint.X * xp), (int)(objCam.CamPoint.Y * yp));
                    }

                    // Alarmed markers with a user icon draw that icon steadily; without one they
                    // alternate each tick, the normal default icon on even BlinkCount and the
                    // alarm look on odd BlinkCount.
                    if (objCam.AlarmEvent == true)
                    {
                        if (objCam.Marker.UserIcon != null)
                        {
                            try
                            {
                                imgFlag = Image.FromFile(objCam.Marker.UserIcon.SharedFile.LocalPath);
                                newFlag = true;
                            }
                            catch
                            {
                                LogWriter.WriteLogEntry(string.Format("Image File Error( {0} )", objCam.Marker.UserIcon.SharedFile.LocalPath));
                            }
                        }
                        else
                        {                            
                            if (objCam.BlinkCount % 2 == 0)
                            {
                                imgFlag = new Bitmap(Image.FromFile(GetDefaultMarkerImage(objCam.Marker.RelatedEntity)));
                                newFlag = true;
                            }
                            else
                            {
                                // On odd ticks cameras use the shared alarm camera image, which
                                // this method must not dispose, so newFlag stays false for it;
                                // other devices reuse their default icon.
                                ITeldaliaTreeNode treeNode = objCam.Marker.RelatedEntity as ITeldaliaTreeNode;
                                if (treeNode.GetNodeType() == TeldaliaNodeType.IPCamera || treeNode.GetNodeType() == TeldaliaNodeType.AnalogCamera)
                                {
                                    imgFlag = SharedResources.SharedResources.Map_AlarmCamera;
                                }
                                else
                                {
                                    imgFlag = new Bitmap(Image.FromFile(GetDefaultMarkerImage(objCam.Marker.RelatedEntity)));
                                    newFlag = true;
                                }

                                //Also fill an ellipse so the shape doesn't matter if no usericon(red color)
                                int iconWidth = 100;
                                int xPosT = newp.X + imgFlag.Width / 2;
                                int yPosT = newp.Y + imgFlag.Height / 2;

                                Point lpr = new Point(xPosT - iconWidth / 2, yPosT - iconWidth / 2);
                                g.FillEllipse(alarmFillColor, new Rectangle(lpr.X, lpr.Y, iconWidth, iconWidth));

                                lpr = new Point(xPosT - iconWidth / 4, yPosT - iconWidth / 4);
                                g.FillEllipse(alarmFillColor2, new Rectangle(lpr.X, lpr.Y, iconWidth / 2, iconWidth / 2));
                            }
                        }
                        if (imgFlag != null)
                            imgFlag.RotateFlip(GetRotationObject(objCam.Rotation));

                        // Safety end of the alarm: after more than AlarmMaxCount - 1 blinks the
                        // entry is reset, and StopTimer stops the timer once no other entry is
                        // alarmed.
                        if (objCam.BlinkCount > AlarmMaxCount - 1)
                        {
                            objCam.AlarmEvent = false;
                            objCam.BlinkCount = 0;
                            StopTimer(-1);
                        }

                    }
                    else
                    {
                        if (objCam.Marker.UserIcon != null)
                        {
                            if (System.IO.File.Exists(objCam.Marker.UserIcon.SharedFile.LocalPath) == true)
                            {
                                try
                                {
                                    imgFlag = Image.FromFile(objCam.Marker.UserIcon.SharedFile.LocalPath);
                                    newFlag = true;
                                }
                                catch (Exception ex) { LogWriter.WriteLogEntry(ex); }
                            }
                        }
                        else if (System.IO.File.Exists(GetDefaultMarkerImage(objCam.Marker.RelatedEntity)) == true)
                        {
                            imgFlag = Image.FromFile(GetDefaultMarkerImage(objCam.Marker.RelatedEntity));
                            newFlag = true;

                            // For map-link markers the hit box size is taken from the icon
                            // actually drawn, since the press and tooltip hit tests read iconWidth
                            // and iconHeight from the entry.
                            if (objCam.Marker.TargetMap != null)
                            {
                                objCam.iconWidth = imgFlag.Width;
                                objCam.iconHeight = imgFlag.Height;

                                offsetIconCenter = 20;
                            }

                        }

                        if (imgFlag != null)
                            imgFlag.RotateFlip(GetRotationObject(objCam.Rotation));


                    }

                    if (imgFlag != null)
                    {
                        //draw the mouse over highlight.
                        if (objCam.IsMouseOver == true)
                        {
                            // Hover highlight: a crosshair and a 32 px circle centered on the
                            // icon, scaled by the zoom factor. Example: zoomLevel 3 gives p = 1.3,
                            // so the circle is 42 px wide (32 * 1.3 = 41.6, rounded).
                            float p = Convert.ToSingle(1 + (0.1 * zoomLevel));
                            int xPos = newp.X + imgFlag.Width / 2;
                            int yPos = newp.Y + imgFlag.Height / 2;
                            if (zoomLevel != 0)
                            {
                                g.DrawLine(selectPen, Convert.ToInt32(xPos - 16*p), yPos, Convert.ToInt32(xPos + 16*p), yPos);
                                g.DrawLine(selectPen, xPos, Convert.ToInt32(yPos - 16*p), xPos, Convert.ToInt32(yPos + 16*p));
                                g.FillEllipse(mouseOverFillColor, new Rectangle(Convert.ToInt32(xPos - 16*p), Convert.ToInt32(yPos - 16*p), Convert.ToInt32(32*p), Convert.ToInt32(32*p)));
                            }                            
                            else
                            {
                                g.DrawLine(selectPen, xPos - 16, yPos, xPos + 16, yPos);
                                g.DrawLine(selectPen, xPos, yPos - 16, xPos, yPos + 16);
                                g.FillEllipse(mouseOverFillColor, new Rectangle(xPos - 16, yPos - 16, 32, 32));
                            }
                        }

                        // The selected device's label is drawn in the selection brush instead of
                        // the entry's current text color; the comparison is by DeviceID.
                        bool selected = false;
                        if (selectedMarker != null && objCam.Marker.DeviceID == selectedMarker.Marker.DeviceID)
                            selected = true;

                        using (Bitmap flagBitmap = new Bitmap(imgFlag,imgFlag.Width,imgFlag.Height)) g.DrawImage(flagBitmap, newp); //need to redraw the image since we are using a gillegal bitmap
                        g.DrawString(GetStringLimit(objCam.CameraName), objCam.MarkerFont, selected ? selectPanColor : objCam.CurrentTextColor, new PointF(newp.X, newp.Y + offsetIconCenter));
                    }

                    // newFlag marks images this pass created from files, which are disposed here;
                    // shared resource images are left alone.
                    if ((newFlag == true) && (imgFlag != null))
                    {
                        imgFlag.Dispose();
                    }
                    imgFlag = null;
                    newFlag = false;
                }
            }

            if ((newFlag == true) && (imgFlag != null))
            {
                imgFlag.Dispose();
            }
        }
       
        /// <summary>
        /// Handles activation of the selected marker. A marker without a device opens its target
        /// map when it links to another map; a non-camera device does nothing; a camera raises
        /// ShowDisplayEvent and, when locked with popups enabled, opens a live popup.
        /// </summary>
        private void ShowDisplay()
        {
            if (selectedMarker.Marker.Device == null)
            {
                // TargetMap is dereferenced once TargetMapID is positive, so a linked marker needs
                // its TargetMap loaded.
                if (selectedMarker.Marker.TargetMapID > 0 && SelectedMap.ID != selectedMarker.Marker.TargetMap.ID)
                {
                    OnShowMapLinkedEvent();
                }
                return;
            }

            if (selectedMarker.Marker.MarkerType != MarkerType.Camera)
                return;

            OnShowDisplayEvent();
            if (IsLock && usePopupDisplay)
            {
                imagePage_ShowDisplayEvent(selectedMarker.Marker.Device);
            }
        }
        
        /// <summary>
        /// Chooses the default icon file for the node type of the related entity. Returns an empty
        /// string when the entity is not a tree node or its type has no icon; the path may name a
        /// file that does not exist, so the steady drawing path checks File.Exists before loading
        /// it.
        /// </summary>
        private string GetDefaultMarkerImage(object relatedObject)
        {
            string strImagePath = "";

            ITeldaliaTreeNode nodeObj = relatedObject as ITeldaliaTreeNode;
            if (nodeObj == null)
                return strImagePath;

            if (nodeObj.GetNodeType() == TeldaliaNodeType.IPCamera ||
                nodeObj.GetNodeType() == TeldaliaNodeType.AnalogCamera)
            {
                strImagePath = Global.ImageFolderPath + "\\" + "Map_Camera.png";
            }
            else if (nodeObj.GetNodeType() == TeldaliaNodeType.VideoServer)
            {
                strImagePath = Global.ImageFolderPath + "\\" + "Map_VideoServer.png";
            }
            else if (nodeObj.GetNodeType() == TeldaliaNodeType.Map ||
                nodeObj.GetNodeType() == TeldaliaNodeType.True3DMap ||
                nodeObj.GetNodeType() == TeldaliaNodeType.ImageMap ||
                nodeObj.GetNodeType() == TeldaliaNodeType.URLMap)
            {
                strImagePath = Global.ImageFolderPath + "\\" + "Map_maplink.png";
            }
            else if (nodeObj.GetNodeType() == TeldaliaNodeType.Sensor)
            {
                strImagePath = Global.ImageFolderPath + "\\" + "Map_Sensor.png";
            }
            else if (nodeObj.GetNodeType() == TeldaliaNodeType.AudioIn ||
                nodeObj.GetNodeType() == TeldaliaNodeType.AudioIn)
            {
                strImagePath = Global.ImageFolderPath + "\\" + "Map_Audio.png";
            }
            else if (nodeObj.GetNodeType() == TeldaliaNodeType.Relay)
            {
                strImagePath = Global.ImageFolderPath + "\\" + "Map_Relay.png";
            }
            else
            {
                strImagePath = "";
            }

            if (System.IO.File.Exists(strImagePath) == false)
            {
                string debugMessage = "The icon file does not exist: " + strImagePath;
            }
            if (strImagePath.Length > 0 && System.IO.File.Exists(strImagePath) == true)
            {
                return strImagePath;
            }

            return strImagePath;
        }
   
        /// <summary>
        /// Hover hit test used while locked: finds the first marker whose icon box contains the
        /// pointer, marks it hovered, shows its tooltip and redraws; markers left by the pointer
        /// are unhovered and redrawn.
        /// </summary>
        private void ShowToolTip(System.Windows.Forms.MouseEventArgs e)
        {
            bool find = false;

            // Same scale factors as SetPictureBox; the four branches below mirror MarkerBlink's
            // placement cases so the hit box sits on the drawn icon.
            float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
            float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

            int mouseLocationX;
            int mouseLocationY;
            int destinationX;
            int destinationY;

            foreach (CamMarkerInfo objCam in this.camMarkerList)
            {
                // The box starts 5 image units up and left of the marker point and extends by the
                // icon size. Example: centered layout with margins 200 and 150, point (100, 80)
                // and a 32 px icon gives X from 295 to 327 and Y from 225 to 257.
                mouseLocationX = (int)((objCam.CamPoint.X - 5) * xp);
                destinationX = (int)(mouseLocationX + objCam.iconWidth);
                mouseLocationY = (int)((objCam.CamPoint.Y - 5) * yp);
                destinationY = (int)(mouseLocationY + objCam.iconHeight);

                if ((xpForCenter > 0 && ypForCenter == 0))
                {
                    mouseLocationX = (int)(objCam.CamPoint.X - 5 + xpForCenter);
                    destinationX = (int)(mouseLocationX + objCam.iconWidth);
                    mouseLocationY = (int)((objCam.CamPoint.Y - 5 + ypForCenter) * yp);
                    destinationY = (int)(mouseLocationY + objCam.iconHeight);

                }
                else if ((ypForCenter > 0 && xpForCenter == 0))
                {
                    mouseLocationX = (int)((objCam.CamPoint.X - 5 + xpForCenter) * xp);
                    destinationX = (int)(mouseLocationX + objCam.iconWidth);
                    mouseLocationY = (int)(objCam.CamPoint.Y - 5 + ypForCenter);
                    destinationY = (int)(mouseLocationY + objCam.iconHeight);
                }
                else if ((xpForCenter == 0 && ypForCenter == 0))
                {
                    mouseLocationX = (int)((objCam.CamPoint.X - 5) * xp);
                    destinationX = (int)(mouseLocationX + objCam.iconWidth);
                    mouseLocationY = (int)((objCam.CamPoint.Y - 5) * yp);
                    destinationY = (int)(mouseLocationY + objCam.iconHeight);
                }
                else
                {
                    mouseLocationX = (int)(objCam.CamPoint.X - 5 + xpForCenter);
                    destinationX = (int)(mouseLocationX + objCam.iconWidth);
                    mouseLocationY = (int)(objCam.CamPoint.Y - 5 + ypForCenter);
                    destinationY = (int)(mouseLocationY + objCam.iconHeight);
                }

                // When zoomed the box is scaled by the zoom factor, matching the enlarged bitmap.
                // Example: zoomLevel 2 gives p = 1.2, so a box starting at 295 starts at 354 and
                // is 38.4 px wide.
                if (zoomLevel != 0)
                {
                    float p = Convert.ToSingle(1 + (0.1 * zoomLevel));

                    mouseLocationX = Convert.ToInt32(mouseLocationX * p);
                    destinationX = (int)(mouseLocationX + objCam.iconWidth * p);
                    mouseLocationY = Convert.ToInt32(mouseLocationY * p);
                    destinationY = (int)(mouseLocationY + objCam.iconHeight * p);
                }



                // Bounds are exclusive here; the press handlers use inclusive bounds, so a pointer
                // exactly on the edge selects but shows no tooltip.
                if ((e.X > mouseLocationX && e.X < destinationX) && (e.Y > mouseLocationY && e.Y < destinationY))
                {
                    find = true;
                    objCam.IsMouseOver = true;
                    toolTipController1.ShowHint(objCam.NetAddress, objCam.CameraName, this.pictureBox1.PointToScreen(new Point(e.X,e.Y)));

                    // The first hit ends the loop, so entries after it keep their previous hover
                    // flag. The redraw runs on every move over a marker, which keeps the highlight
                    // in place.
                    if (m_imgback == null) break;
                    SetPictureBox();
                    break;
                }
                else
                {
                    bool prevValue = objCam.IsMouseOver;
                    objCam.IsMouseOver = false;
                    // Redraws only when the hover state actually changed, so moving over empty map
                    // does not rebuild the bitmap.
                    if (prevValue && m_imgback != null) SetPictureBox();
                }
            }


            //Hide the tool tip.
            if (!find)
                toolTipController1.HideHint();
        }

        /// <summary>
        /// Stops the blink timer once no entry has AlarmEvent set; while any marker is still
        /// alarmed the timer keeps running.
        /// </summary>
        private void StopTimer(int index)
        {
            bool run = false;
            foreach (CamMarkerInfo objCam in this.camMarkerList)
            {
                if (objCam.AlarmEvent)
                {
                    run = true;
                }
            }
            if (!run)
            {
                markerTimer.Stop();
            }
        }

        /// <summary>
        /// Runs from Dispose before base.Dispose. It unsubscribes from the connection so no further
        /// alarms arrive. It nulls camMarkerList, which BranelorConnect_EventFired checks, and nulls
        /// markerTimer, which TimerStart checks.
        /// </summary>
        private void UnInitialize()
        {
            // The timer is stopped, disposed and set to null; TimerStart checks for null, so a
            // late alarm cannot restart it.
            if (markerTimer != null)
            {
                if (markerTimer.Enabled == true) markerTimer.Stop();
                markerTimer.Dispose();
                markerTimer = null;
            }

            this.MouseDown -= new MouseEventHandler(ImageMapController_MouseDown);
            this.MouseMove -= new MouseEventHandler(ImageMapController_MouseMove);
            this.MouseUp -= new MouseEventHandler(ImageMapController_MouseUp);
            this.MouseWheel -= new MouseEventHandler(ImageMapController_MouseWheel);
			this.Click-=new EventHandler(ImageMapController_Click);

            pictureBox1.MouseWheel -= new MouseEventHandler(pictureBox1_MouseWheel);
            pictureBox1.MouseDown -= new MouseEventHandler(pictureBox1_MouseDown);
            pictureBox1.MouseMove -= new MouseEventHandler(pictureBox1_MouseMove);
            pictureBox1.MouseUp -= new MouseEventHandler(pictureBox1_MouseUp);
            teldaliaScrollableControl1.KeyUp -= new KeyEventHandler(teldaliaScrollableControl1_KeyUp);
            teldaliaScrollableControl1.KeyDown -= new KeyEventHandler(teldaliaScrollableControl1_KeyDown);
            teldaliaScrollableControl1.Resize -= new EventHandler(teldaliaScrollableControl1_Resize);
            pictureBox1.Click -= new EventHandler(pictureBox1_Click);

			this.DragDrop-=new DragEventHandler(ImageMapController_DragDrop);
			this.KeyUp-=new KeyEventHandler(ImageMapController_KeyUp);
			this.Resize-=new EventHandler(ImageMapController_Resize);
			this.DragEnter-=new DragEventHandler(ImageMapController_DragEnter);
			this.KeyDown-=new KeyEventHandler(ImageMapController_KeyDown);


            // Unsubscribing here stops the connection from calling back into a disposed control.
            if (branelorConnecter != null)
            {
                branelorConnecter.EventFired -= new EventHandler<EventFiredArgs>(this.BranelorConnect_EventFired);
            }
            
            if (MapImage != null)
            {
                MapImage.Dispose();
            }
            MapImage = null;

            ClearMarkerList();
            // After this, camMarkerList is null; the alarm handler and OnTimer return early on
            // that.
            camMarkerList = null;
            //clear
            SelectedMap = null;
            selectedMarker = null;

            branelorConnecter = null;            

            // clear draw object
            if (selectPen != null)
            {
                selectPen.Dispose();
                selectPen = null;
            }
            if (alarmFillColor != null)
            {
                alarmFillColor.Dispose();
                alarmFillColor = null;
            }
            if (alarmFillColor2 != null)
            {
                alarmFillColor2.Dispose();
                alarmFillColor2 = null;
            }
            if (selectPanColor != null)
            {
                selectPanColor.Dispose();
                selectPanColor = null;
            }
            if (mouseOverFillColor != null)
            {
                mouseOverFillColor.Dispose();
                mouseOverFillColor = null;
            }

            // The picture box is disposed here before base.Dispose runs; Dispose calls
            // UnInitialize whatever the disposing flag is.
            pictureBox1.Dispose();

            this.AllowDrop = false;
        }
        
        /// <summary>
        /// Opens a modal window showing either the current map (fit button) or the selected
        /// marker's target map, sized to half the primary screen. Image maps get a new
        /// ImageMapController in ViewerMode on the same connection; URL maps get a URLMapController
        /// navigated to the map name.
        /// </summary>
        private void ShowPopupMap(bool isFit)
        {
            PopupForm form = new PopupForm();
            form.MaximizeBox = true;
            form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            form.Text = Teldalia.Client.Shared.Properties.Resources.MapView;
            form.Size = new Size(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2);
            form.StartPosition = FormStartPosition.CenterParent;

            Map linkMap = null;
            if (isFit)
            {
                linkMap = SelectedMap;
            }
            else
            {
                linkMap = selectedMarker.Marker.TargetMap;
                Marker marker = selectedMarker.Marker;
            }

            // Without a map to show, the form is disposed without being displayed.
            if (linkMap == null)
            {
                form.Dispose();
                return;
            }

            if (linkMap.GetNodeType() == TeldaliaNodeType.ImageMap)
            {
                ImageMapController imageMap = new ImageMapController();
                imageMap.LoadData(branelorConnecter, linkMap, ModeType.ViewerMode);

                form.LoadConfigPage(imageMap);
            }
            else if (linkMap.GetNodeType() == TeldaliaNodeType.True3DMap)
            {
                Global.NotYetImplemented();
            }
            else if (linkMap.GetNodeType() == TeldaliaNodeType.URLMap)
            {
                URLMapController imageMap = new URLMapController();
                imageMap.Navigate(linkMap.MapName);

                form.LoadConfigPage(imageMap);
            }

            // ShowDialog blocks until the popup closes. The form is disposed whatever the result.
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Cuts a label so its counted length fits GISCommonUtility.LimitLength, removing one
        /// character at a time and then appending "...". Example with a limit of 10: "Entrance
        /// Camera" (count 15) becomes "Entrance C..."; text already within the limit is returned
        /// unchanged.
        /// </summary>
        private string GetStringLimit(string dataText)
        {
            if (GetStringLength(dataText) <= GISCommonUtility.LimitLength) return dataText;

            do
            {
                dataText = dataText.Substring(0, dataText.Length - 1);

            } while (GetStringLength(dataText) > GISCommonUtility.LimitLength);

            return dataText + "...";
        }

        /// <summary>
        /// Counts the non-zero bytes of the UTF-16 encoding. Each ASCII character counts 1 (e.g.
        /// "Cam" is 43 00 61 00 6D 00, count 3); other characters count 1 or 2 depending on their
        /// bytes.
        /// </summary>
        private int GetStringLength(string dataText)
        {
            int nCounter = 0;
            foreach (byte unicodeData in System.Text.Encoding.Unicode.GetBytes(dataText))
            {
                if (unicodeData != 0)
                    nCounter++;
            }

            return nCounter;
        }   

        /// <summary>
        /// Turns a point in displayed pixels into map-image coordinates, the inverse of
        /// MarkerBlink's placement. Positive zoom is divided out first; at negative levels the
        /// point is used as given.
        /// </summary>
        private Point GetConvertMarkerPoint(int pointX, int pointY)
        {
            Point retPoint;

            float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
            float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

            // Example: zoomLevel 5 gives zoomingValue 1.5, so (300, 150) becomes (200, 100) before
            // the layout cases are applied.
            if (zoomLevel > 0)//try to zoom
            {
                pointX = Convert.ToInt32(pointX / zoomingValue);
                pointY = Convert.ToInt32(pointY / zoomingValue);
            }

            // Guards the divisions below when the control has zero width or height, which would
            // make the ratio zero.
            if (xp == 0)
                xp = 1;

            if (yp == 0)
                yp = 1;

            if ((xpForCenter > 0 && ypForCenter == 0))
            {
                retPoint = new Point((int)(pointX - xpForCenter), (int)((pointY) / yp));
            }
            else if ((ypForCenter > 0 && xpForCenter == 0))
            {
                retPoint = new Point((int)((pointX) / xp), (int)(pointY - ypForCenter));
            }
            else if ((xpForCenter > 0 && ypForCenter > 0))
            {
                // Centered on both axes: subtract the margins. Example: margins 100 and 50 turn
                // (200, 100) into (100, 50). In the stretched case the point is divided by the
                // ratio instead: with xp = 0.5, (200, 100) becomes (400, 200).
                retPoint = new Point((int)(pointX - xpForCenter), (int)(pointY - ypForCenter));
            }
            else
            {
                retPoint = new Point((int)(pointX / xp), (int)(pointY / yp));
            }

            return retPoint;
        }
        #endregion

        #region : Event functions :
        /// <summary>
        /// Called by the connection, possibly on another thread. After marshaling to the UI thread
        /// it flags every marker whose device, or whose linked map's device, matches the alarm,
        /// starts the blink timer and raises AlarmEventCall for each match.
        /// </summary>
        private void BranelorConnect_EventFired(object sender, EventFiredArgs e)
        {
            // Events arriving during or after disposal are dropped; camMarkerList is null once
            // UnInitialize has run.
            if (this.Disposing) return;

            if (camMarkerList == null) return;

            // BeginInvoke re-enters this method on the UI thread without blocking the caller; all
            // marker state is touched only there.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<EventFiredArgs>(this.BranelorConnect_EventFired), sender, e);
                return;
            }

            // While unlocked, or when there is neither an event log nor a map, alarms are not
            // shown: every flag is cleared and nothing blinks.
            if ((e.EventInstance.EventLog == null && SelectedMap == null) || isLock == false)
            {
                foreach (CamMarkerInfo info in this.camMarkerList)
                {
                    info.AlarmEvent = false;
                }
                return;
            }

            if (e.EventInstance.IsAlarmEvent == false || camMarkerList == null) return;
           
            int position = 0;
            foreach (CamMarkerInfo cam in this.camMarkerList)
            {
                // A marker matches when its DeviceID equals the event log's device, the event's
                // device, or the parent of the event's device, so an alarm on a child device
                // lights its parent's marker.
                if ((e.EventInstance.EventLog != null && cam.Marker.DeviceID == e.EventInstance.EventLog.DeviceID) ||
                    (cam.Marker.DeviceID == e.EventInstance.DeviceID) ||
                    ((e.EventInstance.Device != null) && e.EventInstance.Device.ParentDevice != null && cam.Marker.DeviceID == e.EventInstance.Device.ParentDeviceID))
                {
                    {
                        cam.AlarmEvent = true;
                        cam.BlinkCount = 0;
                        // BlinkCount is reset so a repeated alarm restarts the full blink cycle;
                        // Send runs TimerStart synchronously on the captured UI context.
                        context.Send(new System.Threading.SendOrPostCallback(TimerStart), position);
                        OnAlarmEventCall();
                    }
                }

                // A map-link marker also blinks when any marker on its target map matches the
                // event log's device, making alarms on linked maps visible here.
                if (cam.Marker.TargetMap != null)
                {
                    foreach (Marker marker in cam.Marker.TargetMap.Markers)
                    {
                        if (e.EventInstance.EventLog != null && marker.DeviceID == e.EventInstance.EventLog.DeviceID)
                        {
                            cam.AlarmEvent = true;
                            cam.BlinkCount = 0;
                            context.Send(new System.Threading.SendOrPostCallback(TimerStart), position);
                            OnAlarmEventCall();
                        }
                    }
                }
                position++;
            }
        }

        //Make it thread safe to prevent intermittent timer failure.
        private void TimerStart(object e)
        {
            // Starts the timer only when it exists and is idle, so repeated alarms during a blink
            // do not restart it.
            if (markerTimer != null && markerTimer.Enabled == false)
                markerTimer.Start();
        }

        /// <summary>
        /// Ends a marker drag on the control surface and reports each selected entry's current
        /// position and rotation to the host, with the device or target map as the related entity.
        /// The selection flags stay set until the next press.
        /// </summary>
        private void ImageMapController_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (IsLock) return;
            if (e.Button == MouseButtons.Right) return;

            bIsDown = false;

            float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
            float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

            if (xp == 0)
                xp = 1;

            if (yp == 0)
                yp = 1;

            foreach (CamMarkerInfo cam in this.camMarkerList)
            {
                if (cam.CamSelect == true)
                {
                    int xPos = e.X;
                    int yPos = e.Y;

                    if (e.X > this.Width-16)
                        xPos = this.Width;
                    if (e.Y > this.Height-16)
                        yPos = this.Height;

                    if (cam.Marker.TargetMap == null)
                    {
                        OnMarkerChangedEvent(cam.Marker.Device, cam.CamPoint, cam.Rotation);
                    }
                    else
                    {
                        OnMarkerChangedEvent(cam.Marker.TargetMap, cam.CamPoint, cam.Rotation);
                    }
                }
            }

            // Update forces the repaint now rather than waiting for the message queue.
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Locked: only hover tooltips. Unlocked with a press in progress: in ChannelView the press
        /// becomes a drag-and-drop of the control, otherwise selected markers follow the pointer.
        /// </summary>
        private void ImageMapController_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (IsLock)
            {
                ShowToolTip(e);
                return;
            }

            if (!bIsDown) return;
            if (e.Button == MouseButtons.Right) return;

            if (CurrentType == ModeType.ChannelView)
            {
                // The drag starts once the pointer moves at least 10 px from the press on either
                // axis, e.g. press (50, 50), move to (61, 52).
                if (Math.Abs(mouseClickPoint.X - e.X) >= 10 || Math.Abs(mouseClickPoint.Y - e.Y) >= 10)
                {
                    this.DoDragDrop(this, DragDropEffects.Copy);
                }
            }
            else
            {
                foreach (CamMarkerInfo cam in this.camMarkerList)
                {
                    if (cam.CamSelect == true)
                    {
                        int xPos = e.X;
                        int yPos = e.Y;

                        // Keeps the dragged marker inside the control, leaving room for a 16 px
                        // icon. Example: width 800 clamps x = 900 to 784, and x = -5 to 0.
                        if (e.X > this.Width-16)
                            xPos = this.Width-16;
                        else if (e.X < 0)
                            xPos = 0;

                        if (e.Y > this.Height-16)
                            yPos = this.Height-16;
                        else if (e.Y < 0)
                            yPos = 0;
                       
                        cam.CamPoint = GetConvertMarkerPoint(xPos,yPos);
                    }
                }
            }

            this.Invalidate();
            this.Update();
        }
        
        private void ImageMapController_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only Ctrl+wheel zooms; a positive delta (wheel away from the user) zooms in,
            // anything else zooms out one step.
            if (!isPressedCtrl) return;

            if (e.Delta > 0)
            {
                SetZoomIn();
            }
            else
            {
                SetZoomOut();
            }
        }

        private void pictureBox1_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!isPressedCtrl) return;

            if (e.Delta > 0)
            {
                SetZoomIn();
            }
            else
            {
                SetZoomOut();
            }

        }

        /// <summary>
        /// Press on the control surface: raises MapSelected, records the point for context menu
        /// actions, then for non-right buttons starts a press and selects the first marker whose
        /// box contains the point.
        /// </summary>
        private void ImageMapController_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            OnMapSelected();

            // Recorded before the right-button return so the map menu's "add link" and AddMarker
            // use the right-click position.
            mouseClickPoint = new Point(e.X, e.Y);

            if (e.Button == MouseButtons.Right) return;
            bIsDown = true;

            bool find = false;

            float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
            float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

            if (xp == 0)
                xp = 1;

            if (yp == 0)
                yp = 1;

            try
            {
                int mouseLocationX;
                int mouseLocationY;
                int destinationX;
                int destinationY;

                foreach (CamMarkerInfo cam in this.camMarkerList)
                {
                    mouseLocationX = (int)((cam.CamPoint.X - 5) * xp);
                    destinationX = (int)(mouseLocationX + cam.iconWidth);
                    mouseLocationY = (int)((cam.CamPoint.Y - 5) * yp);
                    destinationY = (int)(mouseLocationY + cam.iconHeight);

                    if ((xpForCenter > 0 && ypForCenter == 0))
                    {
                        mouseLocationX = (int)(cam.CamPoint.X - 5 + xpForCenter);
                        destinationX = (int)(mouseLocationX + cam.iconWidth);
                        mouseLocationY = (int)((cam.CamPoint.Y - 5 + ypForCenter) * yp);
                        destinationY = (int)(mouseLocationY + cam.iconHeight);

                    }
                    else if ((ypForCenter > 0 && xpForCenter == 0))
                    {
                        mouseLocationX = (int)((cam.CamPoint.X - 5 + xpForCenter) * xp);
                        destinationX = (int)(mouseLocationX + cam.iconWidth);
                        mouseLocationY = (int)(cam.CamPoint.Y - 5 + ypForCenter);
                        destinationY = (int)(mouseLocationY + cam.iconHeight);
                    }
                    else if ((xpForCenter == 0 && ypForCenter == 0))
                    {
                        mouseLocationX = (int)((cam.CamPoint.X - 5) * xp);
                        destinationX = (int)(mouseLocationX + cam.iconWidth);
                        mouseLocationY = (int)((cam.CamPoint.Y - 5) * yp);
                        destinationY = (int)(mouseLocationY + cam.iconHeight);
                    }
                    else
                    {
                        mouseLocationX = (int)(cam.CamPoint.X - 5 + xpForCenter);
                        destinationX = (int)(mouseLocationX + cam.iconWidth);
                        mouseLocationY = (int)(cam.CamPoint.Y - 5 + ypForCenter);
                        destinationY = (int)(mouseLocationY + cam.iconHeight);
                    }

                    // Zoomed hit boxes are scaled by the zoom factor like the drawn bitmap; the
                    // centering offsets are added only when ScaledImgSize exceeds 1.
                    if (zoomLevel != 0)
                    {
                        float p = Convert.ToSingle(1 + (0.1 * zoomLevel));

                        mouseLocationX = Convert.ToInt32(mouseLocationX * p);
                        if(ScaledImgSize.Width > 1)
                            mouseLocationX = mouseLocationX + scaledxpForCenter;
                        destinationX = (int)(mouseLocationX + cam.iconWidth * p);
                        mouseLocationY = Convert.ToInt32(mouseLocationY * p);
                        if (ScaledImgSize.Height > 1)
                            mouseLocationY = mouseLocationY + scaledypForCenter;
                        destinationY = (int)(mouseLocationY + cam.iconHeight * p);
                    }


 
                    // Inclusive bounds. Only the first hit becomes selected; overlapping markers
                    // further in the list are deselected. When nothing is hit every entry is
                    // deselected but selectedMarker keeps its previous value.
                    if ((e.X >= mouseLocationX && e.X <= destinationX) && (e.Y >= mouseLocationY && e.Y <= destinationY))
                    {
                        if (find == false)
                        {
                            selectedMarker = cam;
                            OnChangedSelectedMarker();
                            // Locked presses activate the marker at once (display or linked map)
                            // instead of starting a drag.
                            if (IsLock)
                            {
                                ShowDisplay();
                            }
                            cam.CamSelect = true;
                            find = true;
                        }
                        else
                        {
                            cam.CamSelect = false;
                        }
                    }
                    else
                    {
                        cam.CamSelect = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex.ToString());
            }
        }

        
        /// <summary>
        /// Converts the drop's screen position into picture box coordinates, keeps it in DragPoint
        /// for a later AddMarker call, and hands the converted map point to the host via
        /// DragDropDevice. Drops are ignored in DetailedView.
        /// </summary>
        private void ImageMapController_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (CurrentType == ModeType.DetailedView) return;

            DragPoint = this.pictureBox1.PointToClient(new Point(e.X, e.Y));
           
            float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
            float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

            float xpos;
            float ypos;            

            if ((xpForCenter > 0 || ypForCenter > 0))
            {
                xpos = DragPoint.X ;
                ypos = DragPoint.Y ;

            }            
            else
            {
                xpos = DragPoint.X / xp;
                ypos = DragPoint.Y / yp;
            }
            
            OnDragDropDevice(GetConvertMarkerPoint(DragPoint.X, DragPoint.Y));
        }

        private void ImageMapController_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
        {
            
        }

        /// <summary>
        /// Opens a modal information dialog for the selected marker.
        /// </summary>
        private void MenuItemProperties_Click(object sender, EventArgs e)
        {
            if (selectedMarker == null && selectedMarker.Marker != null)
                return;

            PopupMapInformation popupForm = new PopupMapInformation(selectedMarker.Marker);
            popupForm.StartPosition = FormStartPosition.CenterParent;
            popupForm.ShowDialog();
        }

        private void MenuItemDisplay_Click(object sender, EventArgs e)
        {
            ShowDisplay();
        }

        /// <summary>
        /// Accepting with Copy is what allows the drop; in DetailedView or while locked the effect
        /// is left unchanged and no drop is accepted.
        /// </summary>
        private void ImageMapController_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (CurrentType == ModeType.DetailedView) return;


            if (isLock) return;
                                  
            e.Effect = System.Windows.Forms.DragDropEffects.Copy;
        }

        /// <summary>
        /// For a mouse click WinForms passes MouseEventArgs as the Click argument, which is what
        /// gives the button and position used here.
        /// </summary>
        private void ImageMapController_Click(object sender, System.EventArgs e)
        {
            MouseEventArgs mouseArgs = e as MouseEventArgs;

            if (mouseArgs.Button == MouseButtons.Right)
            {
                float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
                float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

                bool find = false;
                int mouseLocationX;
                int mouseLocationY;
                int destinationX;
                int destinationY;

                foreach (CamMarkerInfo objCam in this.camMarkerList)
                {
                    mouseLocationX = (int)((objCam.CamPoint.X - 5) * xp);
                    destinationX = (int)(mouseLocationX + objCam.iconWidth);
                    mouseLocationY = (int)((objCam.CamPoint.Y - 5) * yp);
                    destinationY = (int)(mouseLocationY + objCam.iconHeight);

                    if (xpForCenter > 0 && ypForCenter == 0)
                    {
                        mouseLocationX = (int)(objCam.CamPoint.X - 5 + xpForCenter);
                        destinationX = (int)(mouseLocationX + objCam.iconWidth);
                        mouseLocationY = (int)((objCam.CamPoint.Y - 5 + ypForCenter) * yp);
                        destinationY = (int)(mouseLocationY + objCam.iconHeight);
                    }
                    else if (ypForCenter > 0 && xpForCenter == 0)
                    {
                        mouseLocationX = (int)((objCam.CamPoint.X - 5 + xpForCenter) * xp);
                        destinationX = (int)(mouseLocationX + objCam.iconWidth);
                        mouseLocationY = (int)(objCam.CamPoint.Y - 5 + ypForCenter);
                        destinationY = (int)(mouseLocationY + objCam.iconHeight);
                    }
                    else if (xpForCenter == 0 && ypForCenter == 0)
                    {
                        mouseLocationX = (int)((objCam.CamPoint.X - 5) * xp);
                        destinationX = (int)(mouseLocationX + objCam.iconWidth);
                        mouseLocationY = (int)((objCam.CamPoint.Y - 5) * yp);
                        destinationY = (int)(mouseLocationY + objCam.iconHeight);
                    }
                    else
                    {
                        mouseLocationX = (int)(objCam.CamPoint.X - 5 + xpForCenter);
                        destinationX = (int)(mouseLocationX + objCam.iconWidth);
                        mouseLocationY = (int)(objCam.CamPoint.Y - 5 + ypForCenter);
                        destinationY = (int)(mouseLocationY + objCam.iconHeight);
                    }

                    // Menu choice for a hit marker: a locked device marker gets the
                    // properties/display menu, an unlocked device marker the turn/option/delete
                    // menu, a map link in ConfigManager the marker menu only when unlocked, and a
                    // map link elsewhere the new-tab menu. Each overlapping hit opens its menu in
                    // turn.
                    if ((mouseArgs.X > mouseLocationX && mouseArgs.X < destinationX) && (mouseArgs.Y > mouseLocationY && mouseArgs.Y < destinationY))
                    {
                        find = true;
                        selectedMarker = objCam;

                        OnChangedSelectedMarker();

                        if ((IsLock && (objCam.Marker.TargetMapID == 0)))
                        {
                            menuRClickEdit.Show(this.PointToScreen(mouseArgs.Location));
                        }
                        else if (objCam.Marker.TargetMapID == 0)
                        {
                            menuMarker.Show(this.PointToScreen(mouseArgs.Location));
                        }
                        else if (CurrentType == ModeType.ConfigManager)
                        {
                            if (!IsLock)
                            {
                                menuMarker.Show(this.PointToScreen(mouseArgs.Location));
                            }
                        }
                        else
                        {
                            menuNewMapTab.Show(this.PointToScreen(mouseArgs.Location));
                        }
                    }
                }

                // Right click on empty map: unlocked and outside ChannelView shows the zoom/link
                // menu; MapSelected is raised in every case.
                if (!find)
                {
                    if (!IsLock && CurrentType != ModeType.ChannelView)
                    {
                        menuMapLink.Show(this.PointToScreen(mouseArgs.Location));
                    }
                    OnMapSelected();
                }
            }
        }
        
        private Rectangle GetMarkerRectangle(int index)
        {
            CamMarkerInfo objCam = this.camMarkerList[index];

            float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
            float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

            Point newp = new Point();

            if (xpForCenter > 0 || ypForCenter > 0)
            {
                newp = new Point((int)(objCam.CamPoint.X + xpForCenter), (int)(objCam.CamPoint.Y + ypForCenter));
            }
            else
            {
                newp = new Point((int)(objCam.CamPoint.X * xp), (int)(objCam.CamPoint.Y * yp));
            }

            int xPosT = newp.X + (int)objCam.iconWidth / 2;
            int yPosT = newp.Y + (int)objCam.iconHeight / 2;

            return new Rectangle(xPosT - AlarmMaxCount / 2, yPosT - AlarmMaxCount / 2, AlarmMaxCount + 1, AlarmMaxCount + 1);
        }

        /// <summary>
        /// Each tick advances BlinkCount of every alarmed marker still below AlarmMaxCount - 1 and
        /// ends alarms that reached it, then redraws without taking focus and stops the timer once
        /// nothing is alarmed.
        /// </summary>
        private void OnTimer(Object sender, EventArgs e)
        {
            System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
            // The index comes from the timer's Tag; Convert.ToInt32 turns a null Tag into 0.
            int markerIndex = Convert.ToInt32(timer.Tag);

            if (camMarkerList == null || camMarkerList.Count <= markerIndex) return;

            if (camMarkerList.Count == 0)
            {
                StopTimer(markerIndex);
                return;
            }
            bool valid = false;
            foreach (CamMarkerInfo camInfo in camMarkerList)
            {
                if (camInfo.AlarmEvent == true && camInfo.BlinkCount < AlarmMaxCount - 1)
                {
                    valid = true;
                    camInfo.BlinkCount++;
                }
                else
                {
                    // An alarm ending on this tick still counts as valid, so one last redraw
                    // replaces the blinking look with the normal icon.
                    if (camInfo.AlarmEvent)
                    {
                        valid = true;                        
                    }

                    camInfo.AlarmEvent = false;
                    camInfo.BlinkCount = 0; 
                }
            }            
            if (valid && m_imgback != null) SetPictureBox(false);
            StopTimer(markerIndex);
        }
        
        //Sets the Picture box displaying the map with the Markers
        public void SetPictureBox()
        {
            SetPictureBox(true);
        }

        /// <summary>
        /// Builds a control-sized 24 bpp bitmap, paints the map image and markers into it, scales
        /// it for zoom, assigns it to pictureBox1 and adds the lock banner. Any exception is logged
        /// and the previously displayed image stays.
        /// </summary>
        private void SetPictureBox(bool takeFocus)
        {
            try
            {
                // Taking focus here is what lets the control receive the key events that set
                // isPressedCtrl for Ctrl+wheel zoom. A blink tick redraws without taking it.
                if (takeFocus) this.Focus();
                if (this.teldaliaScrollableControl1.Visible == false) this.teldaliaScrollableControl1.Visible = true;
                if (pictureBox1.Visible == false) pictureBox1.Visible = true;
           
                this.BackColor = Color.Transparent;
                if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                    return;

                Bitmap myBitmap =null;
            
                // Stored for GetConvertMarkerPoint. Example: zoomLevel -2 gives 0.8, zoomLevel 4
                // gives 1.4.
                zoomingValue = Convert.ToSingle(1 + (0.1 * zoomLevel));
                pictureBox1.Size = this.Size;

                float xp =0; 
                float yp = 0; 

                    pictureBox1.Dock = DockStyle.None;
                    myBitmap = new Bitmap(this.Width , this.Height, PixelFormat.Format24bppRgb);

                    xp = this.Width / Convert.ToSingle(BackImgSize.Width);
                    yp = this.Height / Convert.ToSingle(BackImgSize.Height);

                    // Margins are reset each redraw and set again below only for axes where the
                    // image is smaller than the control, so a stale margin never survives a
                    // resize.
                    ScaledImgSize.Width = 1;
                    ScaledImgSize.Height = 1;
                    xpForCenter = 0;
                    ypForCenter = 0;

                if (xp == 0)
                    xp = 1;

                if (yp == 0)
                    yp = 1;

                Graphics gr = null;
                try
                {
                    gr = Graphics.FromImage(myBitmap);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }

                gr.Clear(Color.Black);
                // Speed-oriented settings, since this runs on every pointer move during drags and
                // every blink tick.
                gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                gr.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;

                if (m_imgback != null)
                {

                    int destWidth = 0;
                    int destHeight = 0;

                    // Per axis, an image smaller than the control is drawn at its own size with a
                    // centering margin; a larger one is stretched to the control. Example:
                    // 400x1200 in 800x600 is drawn 400 wide at x = 200 and squeezed to 600 high.
                    if (m_imgback.Width < this.Width)
                    {
                        xpForCenter = (this.Width - m_imgback.Width) / 2;
                        destWidth = m_imgback.Width;
                    }
                    else
                    {
                        destWidth = myBitmap.Width;
                    }
                    if (m_imgback.Height < this.Height)
                    {
                        ypForCenter = (this.Height - m_imgback.Height) / 2;
                        destHeight = m_imgback.Height;
                    }
                    else
                    {
                        destHeight = myBitmap.Height;
                    }

                    if (xpForCenter > 0 || ypForCenter > 0)
                    {
                        gr.DrawImage(m_imgback, xpForCenter, ypForCenter,destWidth,destHeight);
                    }
                    else
                    {
                        // Here both margins are zero, so this stretches the image over the whole
                        // bitmap.
                        gr.DrawImage(m_imgback, xpForCenter, ypForCenter, myBitmap.Width,myBitmap.Height);
                    }
                }
                else
                {
                    // if image is null, only String is displayed.
                    Font tahoma = new Font("Tahoma", 12, FontStyle.Bold);
                    SolidBrush b = new SolidBrush(Color.Yellow);
                    gr.DrawString(Teldalia.Client.Shared.Properties.Resources.ImageMap_ImageError, tahoma, b, 0, 0);

                    b.Dispose();
                    tahoma.Dispose();
                }

                MarkerBlink(gr, xp, yp);
                gr.Dispose();

                //지도 확대라면
                Size oldOriginImgSize = new Size(0, 0);                
                // Zoomed: the finished bitmap is scaled as a whole, so markers and labels scale
                // with the map, and the picture box grows to the new size inside the scroll
                // container.
                if (zoomLevel != 0)
                {
                    Size zoomRegionSize = new Size(Convert.ToInt32(myBitmap.Width * zoomingValue),
                        Convert.ToInt32(myBitmap.Height * zoomingValue));                    
                    Bitmap newOrigImage = new Bitmap(myBitmap, zoomRegionSize);

                    if (originImage != null)
                    {
                        oldOriginImgSize = originImage.Size;
                    }
                    scaledxpForCenter = 0;
                    scaledypForCenter = 0;
                    Bitmap prevOriginImage = originImage;
                    originImage = new Bitmap(newOrigImage);
                    pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
                    // The new image is assigned before the previous one is disposed, so the
                    // picture box never paints a disposed bitmap.
                    pictureBox1.Image = originImage;
                    if (prevOriginImage != null) prevOriginImage.Dispose();
                    //지도확대 상태로 변화시 중앙으로 이동 처리
                    if (oldOriginImgSize.Height < originImage.Height || oldOriginImgSize.Width < originImage.Width)
                    {
                        pictureBox1.Left -= (originImage.Width - oldOriginImgSize.Width) / 2;
                        pictureBox1.Top -= (originImage.Height- oldOriginImgSize.Height) / 2;
                    }
                    //지도 축소 상태로 변화시 중앙으로 이동 처리                    
                    else if (oldOriginImgSize.Height > originImage.Height || oldOriginImgSize.Width > originImage.Width)
                    {
                        pictureBox1.Left -= (originImage.Width - oldOriginImgSize.Width) / 2;
                        pictureBox1.Top -= (originImage.Height - oldOriginImgSize.Height) / 2;
                    }
                    newOrigImage.Dispose();
                    prevZoomLevel = zoomLevel;
                } 
                else
                {
                    // At zoom 0 the bitmap is shown 1:1 at the origin and panning offsets are
                    // discarded.
                    teldaliaScrollableControl1.AutoScroll = false;
                    if (originImage != null && CurrentType != ModeType.ViewerMode)
                    {
                        oldOriginImgSize = originImage.Size;
                    }                    
                    Bitmap prevOriginImage = originImage;
                    originImage = new Bitmap(myBitmap);
                    pictureBox1.Image = originImage;
                    if (prevOriginImage != null) prevOriginImage.Dispose();
                    pictureBox1.Left = 0;
                    pictureBox1.Top = 0;
                }

                // The lock banner is drawn onto the displayed bitmap after zooming; its font is
                // scaled by zoomingValue so it keeps a similar on-screen size relative to the map.
                if (CurrentType == ModeType.ConfigManager && IsLock)
                {
                    Graphics gr2 = null;
                    try
                    {
                        gr2 = Graphics.FromImage(originImage);
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                    gr2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    gr2.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                    gr2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    gr2.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;

                    Font font = new Font("Tahoma", 24 * zoomingValue, FontStyle.Bold);
                    RectangleF rect = new RectangleF(0, 2, this.Width, 50 * zoomingValue);
                    using (SolidBrush brush = new SolidBrush(Color.Yellow))
                    {
                        // Four yellow copies shifted by one pixel form an outline, then
                        // translucent red text (alpha 150) is drawn over them so the banner stays
                        // readable on any map.
                        gr2.DrawString(Teldalia.Client.Shared.Properties.Resources.ImageMap_Lock, font, brush, new RectangleF(rect.X - 1, rect.Y, rect.Width, rect.Height));
                        gr2.DrawString(Teldalia.Client.Shared.Properties.Resources.ImageMap_Lock, font, brush, new RectangleF(rect.X + 1, rect.Y, rect.Width, rect.Height));
                        gr2.DrawString(Teldalia.Client.Shared.Properties.Resources.ImageMap_Lock, font, brush, new RectangleF(rect.X, rect.Y - 1, rect.Width, rect.Height));
                        gr2.DrawString(Teldalia.Client.Shared.Properties.Resources.ImageMap_Lock, font, brush, new RectangleF(rect.X, rect.Y + 1, rect.Width, rect.Height));
                    }
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(150, Color.Red)))
                    {
                       gr2.DrawString(Teldalia.Client.Shared.Properties.Resources.ImageMap_Lock, font, brush,  rect);
                    }

                    font.Dispose();
                    gr2.Dispose();
                }

                // Refresh repaints synchronously; the working bitmap can then be disposed because
                // the picture box holds its own copy.
                pictureBox1.Refresh();
                myBitmap.Dispose();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// When the host subscribes to ShowMapLink it handles the link (in the current tab,
        /// isNewTab false); only without a subscriber does the control open its own modal popup.
        /// </summary>
        protected void OnShowMapLinkedEvent()
        {
            if (OnShowMapLink(new MapLinkArgs(selectedMarker.Marker.TargetMap, selectedMarker.Marker, false)) == true)
                return;

            ShowPopupMap(false);
        }
  
        /// <summary>
        /// Opens at most one live-play window per device: an open one for the same DeviceID is
        /// focused instead. New windows are tracked in popupForms and shown modeless, owned by the
        /// containing form.
        /// </summary>
        private void imagePage_ShowDisplayEvent(Device device)
        {
            if (device == null) return;

            foreach (PopUpLivePlay form in this.popupForms)
            {
                if (form.SelectedDevice.DeviceID == device.DeviceID)
                {
                    form.Focus();
                    return;
                }
            }
            PopUpLivePlay popupform = new PopUpLivePlay(branelorConnecter, device);
            this.popupForms.Add(popupform);
            popupform.Disposed += new EventHandler(liveplay_Disposed);
            popupform.Focus();

            popupform.StartPosition = FormStartPosition.CenterScreen;
			popupform.Show(this.FindForm());
        }

        /// <summary>
        /// Removes the disposed popup's entry. The loop breaks right after Remove, since continuing
        /// a foreach over a modified list throws.
        /// </summary>
        void liveplay_Disposed(object sender, EventArgs e)
        {
            PopUpLivePlay popup = sender as PopUpLivePlay;
            if (popup.SelectedDevice == null)
                return;

            foreach (PopUpLivePlay form in this.popupForms)
            {
                if (form.SelectedDevice.DeviceID == popup.SelectedDevice.DeviceID)
                {
                    this.popupForms.Remove(form);
                    break;
                }
            }
        }
        #endregion

        #region : ContextMenu Event functions :
        /// <summary>
        /// Opens the modal icon chooser; the upload and event happen in form_MarkerChanged when the
        /// dialog reports a change.
        /// </summary>
        private void toolStripMarkerChanged_Click(object sender, EventArgs e)
        {
            MarkerIconChanged imgForm = new MarkerIconChanged();
            imgForm.MarkerChanged += new EventHandler(form_MarkerChanged);
            imgForm.StartPosition = FormStartPosition.CenterScreen;
            imgForm.ShowDialog();
            
        }

        /// <summary>
        /// Opens the modal marker options dialog; its result is applied by
        /// markerOption_ChangedMarkerOption.
        /// </summary>
        private void toolStripMarkerOption_Click(object sender, EventArgs e)
        {
            MarkerOption form = new MarkerOption();
            form.ChangedMarkerOption += new EventHandler(markerOption_ChangedMarkerOption);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
        }

        /// <summary>
        /// Applies the chosen font and text colors to the selected entry only; the Marker object is
        /// not changed here.
        /// </summary>
        void markerOption_ChangedMarkerOption(object sender, EventArgs e)
        {
            if (selectedMarker == null || selectedMarker.Marker == null) return;

            MarkerOption markerOption = sender as MarkerOption;

            selectedMarker.MarkerFont = markerOption.MarkerFont;
            selectedMarker.MarkerTextColor = new SolidBrush(markerOption.MarkerColor);
            selectedMarker.BlinkTextColor = new SolidBrush(markerOption.BlinkColor);
        }

        /// <summary>
        /// Uploads the chosen file as a map shared file without waiting, builds a UserIcon from its
        /// ID for SelectedUsericon, and tells the host only when a marker is selected. The icon is
        /// built even without a selection.
        /// </summary>
        private void form_MarkerChanged(object sender, EventArgs e)
        {
            MarkerIconChanged imgForm = sender as MarkerIconChanged;

            SharedFile image = SharedFile.Create(SharedTypeEnum.Map, imgForm.ImagePath);
            branelorConnecter.Data.UploadSharedFileAsync(image);                
            usericon = new UserIcon(image.SharedFileID, imgForm.ImageType);
            
            if (selectedMarker == null || selectedMarker.Marker == null) return;

            OnChangedMarkerImage();    
        }

        /// <summary>
        /// Both "delete" menu items land here. After confirmation the host is told first, while
        /// selectedMarker still holds the Marker that OnRemoveMarkerEvent reads, then the entry is
        /// removed, disposed, cleared and the map redrawn.
        /// </summary>
        private void toolStripMarkerDeleted_Click(object sender, EventArgs e)
        {
            if (CustomMessageBox.Show(Teldalia.Client.Shared.Properties.Resources.Map_MarkerDelete, Teldalia.Client.Shared.Properties.Resources.Map_MarkerDelete, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == CustomDialogResult.No) return;

            for (int i = 0; i < this.camMarkerList.Count; i++)
            {
                if (camMarkerList[i].Marker.MarkerID == selectedMarker.Marker.MarkerID)
                {
                    break;
                }
            }

            OnRemoveMarkerEvent();
            camMarkerList.Remove(selectedMarker);
            selectedMarker.Dispose();
            selectedMarker = null;

            SetPictureBox();
        }


        /// <summary>
        /// The turn handlers match entries by Device reference, so every entry for the same device
        /// object gets the new angle, and the host is told once per entry. They do not redraw.
        /// </summary>
        private void toolStripTurnDown_Click(object sender, EventArgs e)
        {
            foreach (CamMarkerInfo cam in this.camMarkerList)
            {
                if (cam.Marker.Device == selectedMarker.Marker.Device)
                {
                    cam.Rotation = 180;
                    OnMarkerChangedEvent(cam.Marker.Device, cam.CamPoint, cam.Rotation);
                }
            }
        }

        private void toolStripTurnUp_Click(object sender, EventArgs e)
        {
            foreach (CamMarkerInfo cam in this.camMarkerList)
            {
                if (cam.Marker.Device == selectedMarker.Marker.Device)
                {
                    cam.Rotation = 360;
                    OnMarkerChangedEvent(cam.Marker.Device, cam.CamPoint, cam.Rotation);
                }
            }
        }

        private void toolStripTurnLeft_Click(object sender, EventArgs e)
        {
            foreach (CamMarkerInfo cam in this.camMarkerList)
            {
                if (cam.Marker.Device == selectedMarker.Marker.Device)
                {
                    cam.Rotation = 270;
                    OnMarkerChangedEvent(cam.Marker.Device, cam.CamPoint, cam.Rotation);
                }
            }
        }

        private void toolStripTurnRight_Click(object sender, EventArgs e)
        {
            foreach (CamMarkerInfo cam in this.camMarkerList)
            {
                if (selectedMarker != null && cam.Marker.Device == selectedMarker.Marker.Device)
                {
                    cam.Rotation = 90;
                    OnMarkerChangedEvent(cam.Marker.Device, cam.CamPoint, cam.Rotation);
                }
            }
        }

        /// <summary>
        /// Uses the right-click point recorded at press time, converts it to map coordinates and
        /// asks the host to add a linked map there.
        /// </summary>
        private void toolStripMapLink_Click(object sender, EventArgs e)
        {
            float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
            float yp = this.Height / Convert.ToSingle(BackImgSize.Height);            

            float xpos ;
            float ypos ;
            if (xpForCenter > 0 || ypForCenter > 0)
            {
                xpos = mouseClickPoint.X ;
                ypos = mouseClickPoint.Y ;

            }
            else
            {
                xpos = mouseClickPoint.X / xp;
                ypos = mouseClickPoint.Y / yp;

            }

            OnAddLinkedMapEvent(GetConvertMarkerPoint(mouseClickPoint.X, mouseClickPoint.Y));
        }

        /// <summary>
        /// The fit button, visible only in AlarmDetail mode, shows the whole current map in a popup
        /// window.
        /// </summary>
        private void m_btnFit_Click(object sender, EventArgs e)
        {
            ShowPopupMap(true);
        }

        /// <summary>
        /// Raised by the menu strip's Click; asks the host to open the selected marker's target map
        /// in a new tab.
        /// </summary>
        private void menuNewMapTab_Click(object sender, EventArgs e)
        {
            OnShowMapLink(new MapLinkArgs(selectedMarker.Marker.TargetMap,selectedMarker.Marker, true));
        }

        #endregion

        #region Event Related To Parent Window

        public event EventHandler ChangedSelectedMap;
        /// <summary>
        /// The sender is the newly selected Map, not this control.
        /// </summary>
        protected void OnChangedSelectedMap()
        {
            if (ChangedSelectedMap != null)
            {
                ChangedSelectedMap(this.selectedMap, EventArgs.Empty);
            }
        }

        public event ShowDisplayHandler ShowDisplayEvent;
        /// <summary>
        /// Passes the selected marker's device, so it requires a current selection.
        /// </summary>
        protected void OnShowDisplayEvent()
        {
            if (ShowDisplayEvent != null)
            {
                ShowDisplayEvent(selectedMarker.Marker.Device);
            }
        }

        public event EventHandler ChangedEvent;
        protected void OnChangedEvent()
        {
            if (ChangedEvent != null)
            {
                ChangedEvent(this, EventArgs.Empty);
            }
        }

        public event DragDropDevice DragDropDevice;
        protected void OnDragDropDevice(Point point)
        {
            if (DragDropDevice != null)
            {
                DragDropDevice(point);
            }
        }

        public event AddLinkedMap AddLinkedMapEvent;
        protected void OnAddLinkedMapEvent(Point point)
        {
            if (AddLinkedMapEvent != null)
            {
                AddLinkedMapEvent(point);
            }
        }

        public event MarkerChanged MarkerChangedEvent;
        protected void OnMarkerChangedEvent(object relatedEntity, Point MarkerPoint, int Rotation)
        {
            if (MarkerChangedEvent != null)
            {
                MarkerChangedEvent(relatedEntity, MarkerPoint, Rotation);
            }
        }

        //삭제 이벤트
        public event RemoveMarker RemoveMarkerEvent;
        /// <summary>
        /// Reads selectedMarker, so it must be raised before the selection is cleared.
        /// </summary>
        protected void OnRemoveMarkerEvent()
        {
            if (RemoveMarkerEvent != null)
            {
                RemoveMarkerEvent(this.selectedMarker.Marker);
            }
        }

        public event EventHandler ChangedMarkerImage;
        protected void OnChangedMarkerImage()
        {
            if (ChangedMarkerImage != null)
            {
                ChangedMarkerImage(this, EventArgs.Empty);
            }
        }


        public event ShowMapLinkHandler ShowMapLink;
        /// <summary>
        /// Returns true whenever a handler is attached, which is how OnShowMapLinkedEvent decides
        /// whether to fall back to its own popup.
        /// </summary>
        bool OnShowMapLink(MapLinkArgs mapArgs)
        {
            if (ShowMapLink != null)
            {
                ShowMapLink(mapArgs);
                return true;
            }
            return false;
        }

        public event EventHandler AlarmEventCall;
        private void OnAlarmEventCall()
        {
            if (AlarmEventCall != null)
            {
                AlarmEventCall(this, EventArgs.Empty);
            }
        }

        public event EventHandler ChangedSelectedMarker;
        /// <summary>
        /// The sender is the selected CamMarkerInfo entry rather than this control.
        /// </summary>
        protected void OnChangedSelectedMarker()
        {
            if (ChangedSelectedMarker != null)
            {
                ChangedSelectedMarker(selectedMarker, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Press on the picture box, the usual target since it covers the map. Same marker hit test
        /// as the control's handler, but a non-right press that hits no marker starts panning from
        /// the pressed point.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A press arriving while a pan is active is ignored.
            if (isTouchScrolling) return;

            OnMapSelected();

            this.mouseClickPoint = new Point(e.X, e.Y);

            if (e.Button == MouseButtons.Right) return;
            bIsDown = true;

            bool find = false;

            float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
            float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

            if (xp == 0)
                xp = 1;

            if (yp == 0)
                yp = 1;

            try
            {
                int mouseLocationX;
                int mouseLocationY;
                int destinationX;
                int destinationY;

                foreach (CamMarkerInfo cam in this.camMarkerList)
                {
                    mouseLocationX = (int)((cam.CamPoint.X - 5) * xp);
                    destinationX = (int)(mouseLocationX + cam.iconWidth);
                    mouseLocationY = (int)((cam.CamPoint.Y - 5) * yp);
                    destinationY = (int)(mouseLocationY + cam.iconHeight);

                    if ((xpForCenter > 0 && ypForCenter == 0))
                    {
                        mouseLocationX = (int)(cam.CamPoint.X - 5 + xpForCenter);
                        destinationX = (int)(mouseLocationX + cam.iconWidth);
                        mouseLocationY = (int)((cam.CamPoint.Y - 5 + ypForCenter) * yp);
                        destinationY = (int)(mouseLocationY + cam.iconHeight);

                    }
                    else if ((ypForCenter > 0 && xpForCenter == 0))
                    {
                        mouseLocationX = (int)((cam.CamPoint.X - 5 + xpForCenter) * xp);
                        destinationX = (int)(mouseLocationX + cam.iconWidth);
                        mouseLocationY = (int)(cam.CamPoint.Y - 5 + ypForCenter);
                        destinationY = (int)(mouseLocationY + cam.iconHeight);
                    }
                    else if ((xpForCenter == 0 && ypForCenter == 0))
                    {
                        mouseLocationX = (int)((cam.CamPoint.X - 5) * xp);
                        destinationX = (int)(mouseLocationX + cam.iconWidth);
                        mouseLocationY = (int)((cam.CamPoint.Y - 5) * yp);
                        destinationY = (int)(mouseLocationY + cam.iconHeight);
                    }
                    else
                    {
                        mouseLocationX = (int)(cam.CamPoint.X - 5 + xpForCenter);
                        destinationX = (int)(mouseLocationX + cam.iconWidth);
                        mouseLocationY = (int)(cam.CamPoint.Y - 5 + ypForCenter);
                        destinationY = (int)(mouseLocationY + cam.iconHeight);
                    }

                    if (zoomLevel != 0)
                    {
                        float p = Convert.ToSingle(1 + (0.1 * zoomLevel));

                        mouseLocationX = Convert.ToInt32(mouseLocationX * p);
                        if(ScaledImgSize.Width > 1)
                            mouseLocationX = mouseLocationX + scaledxpForCenter;
                        destinationX = (int)(mouseLocationX + cam.iconWidth * p);
                        mouseLocationY = Convert.ToInt32(mouseLocationY * p);
                        if (ScaledImgSize.Height > 1)
                            mouseLocationY = mouseLocationY + scaledypForCenter;
                        destinationY = (int)(mouseLocationY + cam.iconHeight * p);
                    }



                    if ((e.X >= mouseLocationX && e.X <= destinationX) && (e.Y >= mouseLocationY && e.Y <= destinationY))
                    {
                        if (find == false)
                        {
                            selectedMarker = cam;
                            OnChangedSelectedMarker();
                            if (IsLock)
                            {
                                ShowDisplay();
                            }
                            cam.CamSelect = true;
                            find = true;
                        }
                        else
                        {
                            cam.CamSelect = false;
                        }
                    }
                    else
                    {
                        cam.CamSelect = false;
                    }
                }
                //Pan
                if (!find)
                {
                    // isTouchScrolling is false at this point and right presses already returned,
                    // so any other press on empty area starts a pan.
                    if (e.Button == MouseButtons.Left || isTouchScrolling == false)
                    {
                        isTouchScrolling = true;
                        startCursorPos = e.Location;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ends panning and any marker drag, reports each selected entry's position to the host,
        /// then rebuilds the bitmap so the final positions show.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (isTouchScrolling)
                isTouchScrolling = false;

            if (e.Button == MouseButtons.Right) return;

            bIsDown = false;

            float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
            float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

            if (xp == 0)
                xp = 1;

            if (yp == 0)
                yp = 1;

            foreach (CamMarkerInfo cam in this.camMarkerList)
            {
                if (cam.CamSelect == true)
                {
                    int xPos = e.X;
                    int yPos = e.Y;

                    if (e.X > this.Width - 16)
                        xPos = this.Width;
                    if (e.Y > this.Height - 16)
                        yPos = this.Height;

                    if (cam.Marker.TargetMap == null)
                    {
                        OnMarkerChangedEvent(cam.Marker.Device, cam.CamPoint, cam.Rotation);
                    }
                    else
                    {
                        OnMarkerChangedEvent(cam.Marker.TargetMap, cam.CamPoint, cam.Rotation);
                    }
                }
            }

            SetPictureBox();
        }

        private void pictureBox1_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
        {
            base.OnQueryContinueDrag(e);
        }

        /// <summary>
        /// Move over the picture box: ChannelView turns a 10 px move from the press point into a
        /// drag of the control; otherwise an active pan moves the picture box, then tooltips while
        /// locked, then marker dragging, with a redraw on each move during a drag.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (CurrentType == ModeType.ChannelView)
            {
                if (Math.Abs(mouseClickPoint.X - e.X) >= 10 || Math.Abs(mouseClickPoint.Y - e.Y) >= 10)
                {
                    this.DoDragDrop(this, DragDropEffects.Copy);
                }
                return;
            }
            else
            {
                if (isTouchScrolling)
                {
                    if (e.Button == MouseButtons.Left && bIsDown)
                    {
                        // Panning is refused where there is nothing to scroll: ConfigManager needs
                        // zoom above 0, ViewerMode any non-zero zoom; other modes pan at any
                        // level.
                        if (CurrentType == ModeType.ConfigManager && this.zoomLevel <= 0)
                            return;
                        else if (CurrentType == ModeType.ViewerMode && this.zoomLevel == 0)
                            return;
                        
                        // Panning moves pictureBox1 inside teldaliaScrollableControl1 rather than
                        // scrolling. Its scroll bars are hidden on resize.
                        pictureBox1.Left += e.Location.X - startCursorPos.X;
                        pictureBox1.Top += e.Location.Y - startCursorPos.Y;                        

                        // The new position becomes the reference, so each move shifts the map only
                        // by the distance since the previous event.
                        startCursorPos = e.Location;
                        return;
                    }
                   
                }

                if (IsLock)
                {
                    ShowToolTip(e);
                    return;
                }

                if (!bIsDown) return;
                if (e.Button == MouseButtons.Right) return;

                foreach (CamMarkerInfo cam in this.camMarkerList)
                {
                    if (cam.CamSelect == true)
                    {
                        int xPos = e.X;
                        int yPos = e.Y;

                        // Same clamping as the control's move handler: x and y stay between 0 and
                        // size minus 16.
                        if (e.X > this.Width - 16)
                            xPos = this.Width - 16;
                        else if (e.X < 0)
                            xPos = 0;

                        if (e.Y > this.Height - 16)
                            yPos = this.Height - 16;
                        else if (e.Y < 0)
                            yPos = 0;

                        cam.CamPoint = GetConvertMarkerPoint(xPos, yPos);
                    }
                }
            }
            SetPictureBox();
        }

        private void teldaliaScrollableControl1_Resize(object sender, EventArgs e)
        {
            // The container's scroll bars are hidden on every resize; the picture box is moved
            // directly instead.
            this.teldaliaScrollableControl1.HorizontalScroll.Visible = false;
            this.teldaliaScrollableControl1.VerticalScroll.Visible = false;
        }

        /// <summary>
        /// Right click on the picture box: the same marker menu choice as the control's click
        /// handler. On empty map the "add link" item and its separator appear only while unlocked.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            MouseEventArgs mouseArgs = e as MouseEventArgs;

            if (mouseArgs.Button == MouseButtons.Right)
            {
                float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
                float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

                bool find = false;
                int mouseLocationX;
                int mouseLocationY;
                int destinationX;
                int destinationY;

                foreach (CamMarkerInfo objCam in this.camMarkerList)
                {
                    mouseLocationX = (int)((objCam.CamPoint.X - 5) * xp);
                    destinationX = (int)(mouseLocationX + objCam.iconWidth);
                    mouseLocationY = (int)((objCam.CamPoint.Y - 5) * yp);
                    destinationY = (int)(mouseLocationY + objCam.iconHeight);

                    if (xpForCenter > 0 && ypForCenter == 0)
                    {
                        mouseLocationX = (int)(objCam.CamPoint.X - 5 + xpForCenter);
                        destinationX = (int)(mouseLocationX + objCam.iconWidth);
                        mouseLocationY = (int)((objCam.CamPoint.Y - 5 + ypForCenter) * yp);
                        destinationY = (int)(mouseLocationY + objCam.iconHeight);
                    }
                    else if (ypForCenter > 0 && xpForCenter == 0)
                    {
                        mouseLocationX = (int)((objCam.CamPoint.X - 5 + xpForCenter) * xp);
                        destinationX = (int)(mouseLocationX + objCam.iconWidth);
                        mouseLocationY = (int)(objCam.CamPoint.Y - 5 + ypForCenter);
                        destinationY = (int)(mouseLocationY + objCam.iconHeight);
                    }
                    else if (xpForCenter == 0 && ypForCenter == 0)
                    {
                        mouseLocationX = (int)((objCam.CamPoint.X - 5) * xp);
                        destinationX = (int)(mouseLocationX + objCam.iconWidth);
                        mouseLocationY = (int)((objCam.CamPoint.Y - 5) * yp);
                        destinationY = (int)(mouseLocationY + objCam.iconHeight);
                    }
                    else
                    {
                        mouseLocationX = (int)(objCam.CamPoint.X - 5 + xpForCenter);
                        destinationX = (int)(mouseLocationX + objCam.iconWidth);
                        mouseLocationY = (int)(objCam.CamPoint.Y - 5 + ypForCenter);
                        destinationY = (int)(mouseLocationY + objCam.iconHeight);
                    }

                    if ((mouseArgs.X > mouseLocationX && mouseArgs.X < destinationX) && (mouseArgs.Y > mouseLocationY && mouseArgs.Y < destinationY))
                    {
                        find = true;
                        selectedMarker = objCam;

                        OnChangedSelectedMarker();

                        if ((IsLock && (objCam.Marker.TargetMapID == 0)))
                        {
                            menuRClickEdit.Show(this.pictureBox1.PointToScreen(mouseArgs.Location));
                        }
                        else if (objCam.Marker.TargetMapID == 0)
                        {
                            menuMarker.Show(this.pictureBox1.PointToScreen(mouseArgs.Location));
                        }
                        else if (CurrentType == ModeType.ConfigManager)
                        {
                            if (!IsLock)
                            {
                                menuMarker.Show(this.pictureBox1.PointToScreen(mouseArgs.Location));
                            }
                        }
                        else
                        {
                            menuNewMapTab.Show(this.pictureBox1.PointToScreen(mouseArgs.Location));
                        }
                    }
                }
                if (!find)
                {
                    if (!IsLock)
                    {
                        this.toolStripMapLink.Visible = true;
                        this.toolStripSeparator3.Visible = true;
                    }
                    else
                    {
                        this.toolStripMapLink.Visible = false;
                        this.toolStripSeparator3.Visible = false;
                    }

                    
                    if (CurrentType != ModeType.ChannelView)
                    {
                        menuMapLink.Show(this.pictureBox1.PointToScreen(mouseArgs.Location));
                    }
                    else
                    {
                        // In ChannelView no menu is shown; the click is passed on as a MouseClick
                        // of the control so the host can handle it.
                        base.OnMouseClick(e as MouseEventArgs);
                    }

                }
            }

            // Left click raises OpenMapEvent in ViewerMode, and MapSelected in every mode.
            if (mouseArgs.Button == MouseButtons.Left)
            {
                if (CurrentType == ModeType.ViewerMode)
                {
                    OnOpenMapEvent();
                }
                OnMapSelected();
                
            }
        }

        /// <summary>
        /// Rebuilds the bitmap at the new control size; with no image loaded nothing is redrawn.
        /// </summary>
        private void ImageMapController_Resize(object sender, System.EventArgs e)
        {
            if (m_imgback != null) SetPictureBox();
        }

        private void teldaliaScrollableControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl is armed for the wheel handlers when the key event's modifiers include it; any
            // other key event clears it.
            if ((e.Modifiers & System.Windows.Forms.Keys.Control) == Keys.Control)
                isPressedCtrl = true; 
            else 
                isPressedCtrl = false; 
                       
        }
        
        private void ImageMapController_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if ((e.Modifiers & System.Windows.Forms.Keys.Control) == Keys.Control)
                isPressedCtrl = true;
			else 
				isPressedCtrl = false; 
        }
        
        /// <summary>
        /// Releasing any key clears the flag, so Ctrl+wheel zoom needs Ctrl held with no other key
        /// released meanwhile.
        /// </summary>
        private void ImageMapController_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            isPressedCtrl= false; 
        }
        
        private void teldaliaScrollableControl1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            isPressedCtrl= false; 
        }

        private void toolStripZoomIn_Click_1(object sender, EventArgs e)
        {
            SetZoomIn();
        }

        private void toolStripZoomOut_Click(object sender, EventArgs e)
        {
            SetZoomOut();
        }

        private void toolStripOriginalState_Click(object sender, EventArgs e)
        {
            ReturnToState();
        }

        /// <summary>
        /// Same acceptance rule as the control's DragEnter: Copy unless in DetailedView or locked.
        /// </summary>
        private void pictureBox1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (CurrentType == ModeType.DetailedView) return;

            if (isLock) return;

            e.Effect = System.Windows.Forms.DragDropEffects.Copy;
        }

        /// <summary>
        /// Same as the control's drop handler; the drop point is converted to picture box
        /// coordinates before being stored in DragPoint.
        /// </summary>
        private void pictureBox1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if (CurrentType == ModeType.DetailedView) return;

            DragPoint = this.pictureBox1.PointToClient(new Point(e.X, e.Y));

            float xp = this.Width / Convert.ToSingle(BackImgSize.Width);
            float yp = this.Height / Convert.ToSingle(BackImgSize.Height);

            float xpos;
            float ypos;

            if ((xpForCenter > 0 || ypForCenter > 0))
            {
                xpos = DragPoint.X;
                ypos = DragPoint.Y;

            }
            else
            {
                xpos = DragPoint.X / xp;
                ypos = DragPoint.Y / yp;
            }

            OnDragDropDevice(GetConvertMarkerPoint(DragPoint.X, DragPoint.Y));
        }
     
        /// <summary>
        /// In ViewerMode the hand cursor shows that a left click opens the map.
        /// </summary>
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            if (CurrentType == ModeType.ViewerMode)
            {
                this.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        private void toolStripStop_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Operating modes for LoadData; see CurrentType for what each one switches on or off.
        /// </summary>
        public enum ModeType
        {
            ConfigManager = 0,
            ViewerMode = 1,
            AlarmDetail = 2,
            DetailedView = 3,
            ChannelView = 4,
            PreviewView = 5,
        }

        /// <summary>
        /// Signature of the ShowMapLink event; MapLinkArgs carries the target map, the marker and
        /// whether a new tab is wanted.
        /// </summary>
        public delegate void ShowMapLinkHandler(MapLinkArgs mapArgs);

        #endregion
    }

}
