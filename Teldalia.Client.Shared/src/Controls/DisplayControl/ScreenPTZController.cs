/*
 * A Windows Forms component that attaches to a DisplayControl and turns mouse gestures on the
 * selected video tile into pan, tilt and zoom requests sent through an IVideoManager, and draws
 * feedback over the tile. InitializeController sets the DisplayControl, which attaches the mouse,
 * paint and tile handlers, and then subscribes to the manager's BeforeDisplayStream; IsInitialized
 * requires both. AbsoluteMoveType picks the gesture: in None a press-and-drag makes commandTimer
 * send repeated Move commands until release, in Software a dragged rectangle is sent on release as
 * an instant or area-zoom move, and in Hardware a click sends one AbsoluteMove. The press point,
 * current point and pressed flag are shared by the mouse handlers, the three timers and the
 * drawing methods. The overlay is drawn both in the control's Paint event and onto the device
 * context the manager passes before each video frame.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using PTZCommand = Teldalia.Client.Shared.Interfaces.PTZCommand;
using System.Drawing.Drawing2D;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    /// <summary>
    /// Disposing the component, directly or through its container, raises Disposed, which runs
    /// Uninitialize so no handler stays attached to the display control or the manager.
    /// </summary>
    public class ScreenPTZController : Component
    {
        /// <summary>
        /// Local on/off flag; the Enabled getter also reports false whenever the manager has
        /// one-click move turned off.
        /// </summary>
        private bool controlEnabled = true;
        /// <summary>
        /// Progress of the click animation in steps of 10, advanced by clickTimer;
        /// DrawAnimationCircle draws nothing at 0 and DrawHardware draws nothing at 100 or more.
        /// </summary>
        private int animationPerc = 100;
        private DisplayControl targetDisplayControl;
        private IVideoManager videoManager;
        /// <summary>
        /// Set on press in None and Software modes and cleared on release; DrawNormal, DrawSoftware
        /// and the drag tracking in TileMouseMove run only while it is set.
        /// </summary>
        private bool isMouseDown;
        private bool useMouseWheel = true;
        private int dotRadius = 4;
        /// <summary>
        /// Latest drag point in tile coordinates, already passed through AdjustPoint, so in
        /// Software mode it keeps the tile's aspect ratio.
        /// </summary>
        private System.Drawing.Point currentMousePosition;
        /// <summary>
        /// Press point; the origin of the drag line, the zoom rectangle, the animation circle and
        /// the direction and speed sent by commandTimer.
        /// </summary>
        private System.Drawing.Point firstMousePosition;
        private Color foregroundColor1 = Color.Yellow;
        private Color foregroundColor2 = Color.LightGray;
        private AbsoluteMoveType absoluteMoveType;

        /// <summary>
        /// Updated on every tile mouse move while enabled, pressed or not; read only by
        /// DrawCenterLine.
        /// </summary>
        private System.Drawing.Point currentMouseMovePosition = new System.Drawing.Point();

        /// <summary>
        /// Remembers whether DisplayControl.AllowDrag was on at press time, because the press turns
        /// it off and the release must restore it.
        /// </summary>
        private bool allowedDragDisplayControl;
        private bool useControlShiftKey;
        private bool isIgnoreCursor;
        /// <summary>
        /// True when the drag goes downward (current Y at or below the press Y); set while painting
        /// in DrawSoftware and passed to InstantMove on release.
        /// </summary>
        private bool bZoomin;
        /// <summary>
        /// In Software mode, true when the gesture is a click rather than a rectangle, so Draw adds
        /// the animation circle; clickTimer clears it when the animation ends.
        /// </summary>
        private bool bAnimateCircle;
        /// <summary>
        /// Center of the display control in its parent's coordinates, taken once from Left, Top,
        /// Width and Height when the control is attached.
        /// </summary>
        private System.Drawing.Point center;
        private Camera selectedCamera;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// clickTimer ticks every 30 ms to animate the click circle, commandTimer every 1000 ms to
        /// repeat Move in None mode, and zoomTimer fires once 500 ms after a wheel zoom to send
        /// Stop.
        /// </summary>
        private System.Windows.Forms.Timer clickTimer;
        private System.Windows.Forms.Timer commandTimer;
        private System.Windows.Forms.Timer zoomTimer;

        /// <summary>
        /// -1 means no recognition zone has been drawn yet. DrawOutsideZone requires positive
        /// values before it uses them.
        /// </summary>
        private int recognitionZoneX = -1;
        private int recognitionZoneY = -1;
        private int recognitionZoneWidth = -1;
        private int recognitionZoneHeight = -1;
        #region Constructors

        /// <summary>
        /// Creates the timers and hooks Disposed so disposal detaches every handler.
        /// </summary>
        public ScreenPTZController()
        {
            this.InitializeComponent();
            this.Disposed += new EventHandler(ScreenPTZController_Disposed);
        }

        /// <summary>
        /// Adding to the container first means the container's disposal also disposes this
        /// component and so runs Uninitialize.
        /// </summary>
        public ScreenPTZController(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            this.Disposed += new EventHandler(ScreenPTZController_Disposed);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Radius of the filled dot drawn at the press point; the cursor ring derives its radius
        /// from it.
        /// </summary>
        public int DotRadius
        {
            get { return this.dotRadius; }
            set
            {
                if (this.dotRadius == value)
                    return;
                this.dotRadius = value;
            }
        }

        /// <summary>
        /// Device of the camera on the selected tile, or null when no control is attached, no tile
        /// is selected or the tile has no camera.
        /// </summary>
        public Device SelectedDevice
        {
            get
            {
                if (this.DisplayControl == null)
                    return null;

                if (this.DisplayControl.SelectedTile != null && this.DisplayControl.SelectedTile.HasAssignedCamera)
                {    
                    return this.DisplayControl.SelectedTile.AssignedCamera.Device;
                }

                return null;
            }
        }

        [Browsable(false)]
        protected int MouseCircleRadius
        {
            // Two pixels wider than the dot, so the ring around the cursor never covers it:
            // dotRadius 4 gives a ring of radius 6.
            get { return dotRadius + 2; }
        }

        public Color ForegroundColor1
        {
            get { return this.foregroundColor1; }
            set
            {
                if (this.foregroundColor1 == value)
                    return;
                this.foregroundColor1 = value;
            }
        }

        public Color ForegroundColor2
        {
            get { return this.foregroundColor2; }
            set
            {
                if (this.foregroundColor2 == value)
                    return;
                this.foregroundColor2 = value;
            }
        }

        /// <summary>
        /// When true, the mouse move handlers leave the display control's cursor alone.
        /// </summary>
        public bool IsIgnoreCursor
        {
            set { this.isIgnoreCursor = value; }
        }

        /// <summary>
        /// Assigning another control detaches the handlers from the old one before attaching them
        /// to the new one; assigning the same instance does nothing, and null is not accepted
        /// because InitializeDisplayControl dereferences the value right after detaching.
        /// </summary>
        public DisplayControl DisplayControl
        {
            get { return this.targetDisplayControl; }
            set
            {
                if (this.targetDisplayControl == value)
                    return;
                this.InitializeDisplayControl(value);
            }
        }

        protected TileBinding SelectedTileBinding
        {
            get
            {
                if (this.DisplayControl == null)
                    return null;
                return this.DisplayControl.SelectedTile;
            }
        }

        protected Rectangle SelectedTileRectangle
        {
            get
            {
                // Falls back to the whole control's display rectangle when no tile is selected, so
                // DisplayControl itself must be set.
                return this.SelectedTileBinding == null ? this.DisplayControl.DisplayRectangle : this.SelectedTileBinding.DisplayRectangle;
            }
        }

        public bool CanUseControl
        {
            get
            {
                // Software mode only needs a camera on the selected tile; the other modes also
                // require that camera to have PTZ enabled.
                return this.IsInitialized && this.Enabled && (this.SelectedTileBinding != null && this.SelectedTileBinding.HasAssignedCamera) && (this.absoluteMoveType == AbsoluteMoveType.Software || this.SelectedTileBinding.AssignedCamera.PTZEnabled);
            }
        }

        public bool IsInitialized
        {
            get { return this.DisplayControl != null && this.VideoManager != null; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool Enabled
        {
            // The manager's one-click setting overrides the local flag; without a manager only the
            // local flag counts.
            get
            {
                if (this.videoManager != null)
                {
                    if (!this.videoManager.IsEnableOneClickMove)
                        return false;

                    return this.controlEnabled;
                }
                return this.controlEnabled;
            }
            set
            {
                // With a manager attached, the flag is forced off while one-click move is
                // disabled, and each camera tile gets its readiness and status refreshed; this
                // path needs DisplayControl to be set.
                if (this.videoManager != null)
                {
                    if (!this.videoManager.IsEnableOneClickMove)
                        this.controlEnabled = false;
                    else
                        this.controlEnabled = value;

                    foreach (TileBinding tileBinding in this.DisplayControl.TileBindings)
                    {
                        if (tileBinding.AssignedCamera != null)
                        {
                            // A camera is ready for one-click moves only when it has a calibration
                            // setting, the new value is true and the manager allows one-click
                            // move.
                            if (tileBinding.AssignedCamera.PTZCalibrationSetting != null && value != false && this.videoManager.IsEnableOneClickMove)
                            {
                                tileBinding.AssignedCamera.IsReadyToMoveOneClick = true;
                            }
                            else
                            {
                                tileBinding.AssignedCamera.IsReadyToMoveOneClick = false;
                            }

                            // The camera's status text is pushed to the manager for every tile
                            // with a camera, whether or not its readiness changed.
                            this.videoManager.SetPanTiltState(tileBinding.AssignedCamera.DeviceID, tileBinding.AssignedCamera.PtzStatusText);
                        }
                    }
                }

                // In every path the stored flag ends equal to value; the getter still reports
                // false while the manager has one-click move off.
                if (this.controlEnabled == value)
                    return;
                this.controlEnabled = value;
            }
        }

        private bool _enableTarget;

        /// <summary>
        /// Turning this on enables render events for the selected tile's display so
        /// BeforeDisplayStream fires and the recognition overlay can be drawn; turning it off
        /// disables them only when Enabled is also false, since the gesture overlay needs the same
        /// events.
        /// </summary>
        public bool EnabledTarget
        {
            get { return this._enableTarget; }
            set
            {
                this._enableTarget = value;
                if (this.IsInitialized == false)
                    return;
                if (value == true)
                {
                    if (this.SelectedTileBinding != null)
                        this.VideoManager.EnableRenderEvent(this.SelectedTileBinding.DisplayID, true);
                }
                else if (this.Enabled == false && this.SelectedTileBinding != null)
                {
                    this.VideoManager.EnableRenderEvent(this.SelectedTileBinding.DisplayID, false);
                }
            }
        }

        /// <summary>
        /// Chooses the gesture mode; targetDisplayControl_SelectedTileChanged overwrites it each
        /// time a tile with a camera is selected.
        /// </summary>
        [DefaultValue(typeof(AbsoluteMoveType), "None")]
        public AbsoluteMoveType AbsoluteMoveType
        {
            get { return absoluteMoveType; }
            set { absoluteMoveType = value; }
        }

        protected bool UseAbsoluteMove
        {
            get { return AbsoluteMoveType != AbsoluteMoveType.None; }
        }

        /// <summary>
        /// Assign this to true if want to use control+shift key to drag mouse. Default value is false.
        /// </summary>
        public bool UseControlShiftKey
        {
            get { return useControlShiftKey; }
            set { useControlShiftKey = value; }
        }

        /// <summary>
        /// indicates how many milleseconds each timer_tick event will be fired.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int PTZCommandInterval
        {
            // Reads and writes commandTimer directly, so in None mode it is the period between
            // repeated Move commands; InitializeComponent sets it to 1000.
            get { return commandTimer.Interval; }
            set { commandTimer.Interval = value; }
        }

        protected IVideoManager VideoManager
        {
            get { return videoManager; }
        }

        [DefaultValue(true)]
        public bool UseMouseWheel
        {
            get { return useMouseWheel; }
            set { useMouseWheel = value; }
        }

        /// <summary>
        /// Decides whether a Software-mode release uses PanTiltAreaZoomMove instead of InstantMove.
        /// Without the connection's hardware-area-zoom capability, only a fixed set of device type
        /// and model ID pairs counts; with it, the camera's own IsHardwareAreaZoom flag decides.
        /// Any exception while reading these yields false.
        /// </summary>
        private bool IsHardwareAreaZoomMove
        {
            get
            {
                if (this.SelectedDevice == null)
                {
                    return false;
                }
                try
                {
                    if (!Global.BRANELORConnection.Capabilty.IsSupportHardwareAreaZoom)
                    {
                        int deviceTypeID = this.SelectedDevice.NetworkDeviceModel.DSIDeviceTypeID;

                        int deviceModelID = this.SelectedDevice.NetworkDeviceModel.DSIDeviceModelID;
                        if (deviceTypeID == (int)ushort.MaxValue && deviceModelID == 1)
                            return true;
                        if (deviceTypeID == (int)ushort.MaxValue && deviceModelID == 5)
                            return true;
                        if (deviceTypeID == (int)ushort.MaxValue && deviceModelID == 28)
                            return true;
                        if (deviceTypeID == 4121 && deviceModelID == 4097)
                            return true;
                    }
                    else
                        return this.SelectedDevice.Camera.IsHardwareAreaZoom;
                }
                catch
                {
                }
                return false;
            }
        }
        #endregion

        #region Initialize Controller
        /// <summary>
        /// Detaching first keeps a handler from being attached twice when the same control is set
        /// again after another.
        /// </summary>
        private void InitializeDisplayControl(DisplayControl displayControl)
        {
            this.UninitializeDisplayControl();
            this.targetDisplayControl = displayControl;
            // recover DisplayControl
            this.targetDisplayControl.Cursor = Cursors.Default;

            // Computed only here, so later moves or resizes of the control do not change it.
            this.center = new System.Drawing.Point(this.targetDisplayControl.Left + this.targetDisplayControl.Width / 2,
                this.targetDisplayControl.Top + this.targetDisplayControl.Height / 2);

            this.targetDisplayControl.CombineMouseEvent = false;
            this.targetDisplayControl.Paint += new PaintEventHandler(this.targetDisplayControl_Paint);
            this.targetDisplayControl.TileMouseDown += new TileMouseEventHandler(this.targetDisplayControl_TileMouseDown);
            this.targetDisplayControl.TileMouseUp += new TileMouseEventHandler(this.targetDisplayControl_TileMouseUp);
            this.targetDisplayControl.TileMouseMove += new TileMouseEventHandler(this.targetDisplayControl_TileMouseMove);
            this.targetDisplayControl.MouseMove += new MouseEventHandler(this.targetDisplayControl_MouseMove);
            this.targetDisplayControl.MouseWheel += new MouseEventHandler(this.targetDisplayControl_MouseWheel);
            this.targetDisplayControl.SelectedTileChanged += new TileChangeHandler(this.targetDisplayControl_SelectedTileChanged);
            this.targetDisplayControl.TileAssignmentChanged += new TileChangeHandler(this.targetDisplayControl_TileAssignmentChanged);
        }

        /// <summary>
        /// Removing a freshly created delegate works because delegates compare equal when they wrap
        /// the same target and method.
        /// </summary>
        private void UninitializeDisplayControl()
        {
            if (this.targetDisplayControl != null)
            {
                this.targetDisplayControl.Paint -= new PaintEventHandler(this.targetDisplayControl_Paint);
                this.targetDisplayControl.TileMouseDown -= new TileMouseEventHandler(this.targetDisplayControl_TileMouseDown);
                this.targetDisplayControl.TileMouseUp -= new TileMouseEventHandler(this.targetDisplayControl_TileMouseUp);
                this.targetDisplayControl.TileMouseMove -= new TileMouseEventHandler(this.targetDisplayControl_TileMouseMove);
                this.targetDisplayControl.MouseMove -= new MouseEventHandler(this.targetDisplayControl_MouseMove);
                this.targetDisplayControl.MouseWheel -= new MouseEventHandler(this.targetDisplayControl_MouseWheel);
                this.targetDisplayControl.SelectedTileChanged -= new TileChangeHandler(this.targetDisplayControl_SelectedTileChanged);
                this.targetDisplayControl.TileAssignmentChanged -= new TileChangeHandler(this.targetDisplayControl_TileAssignmentChanged);
            }
        }

        /// <summary>
        /// Returns the drag direction as a compass-style angle snapped to 45 degrees: 0 up, 90
        /// right, 180 down, 270 left. An empty last point gives 0.
        /// </summary>
        private int GetDirection(Point firstPoint, Point lastPoint)
        {
            int direction = 0;

            if (lastPoint != Point.Empty)
            {
                double x, y;

                x = lastPoint.X - firstPoint.X;
                // Screen Y grows downward, so it is flipped to get an ordinary upward Y.
                y = firstPoint.Y - lastPoint.Y;

                if (x > 0f)
                {
                    // 57.2957... is degrees per radian. For x < 0 half a turn is added so the
                    // angle covers the left half; for example x = -1, y = 1 gives -45 + 180 = 135.
                    direction = (int)(Math.Atan(y / x) * 57.29577951308232);
                }
                else if (x < 0f)
                {
                    direction = (int)((Math.Atan(y / x) + Math.PI) * 57.29577951308232);
                }
                else
                {
                    // A vertical drag has no slope: straight up is 90 and straight down is 270.
                    direction = (y > 0) ? 90 : 270;
                }

                // Turns the counterclockwise-from-east angle into clockwise-from-north: 0 becomes
                // 90 (right), 90 becomes 0 (up), 135 becomes 315 (up-left); the extra 360 keeps
                // the value positive before the modulo.
                direction = (360 - direction + 90 + 360) % 360;
            }

            // Rounds to the nearest multiple of 45, so 100 gives 90 and 338 gives 360 rather than
            // 0.
            direction = Convert.ToInt16(direction / 45.0f) * 45;

            return direction;
        }

        /// <summary>
        /// Maps drag length to a speed from 1 to 7, measured as a percentage of half the selected
        /// tile's width. With a 640-pixel tile and a 200-pixel drag: 200 * 100 / 320 = 62, which
        /// gives speed 6. With no selected tile it returns 4.
        /// </summary>
        private int GetSpeed(Point firstPoint, Point lastPoint)
        {
            int speed = 4;

            double distance = Math.Pow((lastPoint.X - firstPoint.X), 2) + Math.Pow((lastPoint.Y - firstPoint.Y), 2);

            if (distance < 0)
                distance = -distance;

            int length = (int)Math.Pow(distance, 0.5);
            if (this.DisplayControl.SelectedTile == null)
                return 4;
            int lengthRatio = (length * 100) / (this.DisplayControl.SelectedTile.Width / 2);



            if (lengthRatio > 80)
            {
                speed = 7;
            }
            else if (lengthRatio <= 80 && lengthRatio > 60)
            {
                speed = 6;
            }
            else if (lengthRatio <= 60 && lengthRatio > 50)
            {
                speed = 5;
            }
            else if (lengthRatio <= 50 && lengthRatio > 30)
            {
                speed = 4;
            }
            else if (lengthRatio <= 30 && lengthRatio > 20)
            {
                speed = 3;
            }
            else if (lengthRatio <= 20 && lengthRatio > 10)
            {
                speed = 2;
            }
            else
            {
                speed = 1;
            }

            return speed;
        }
        #endregion

        #region Drawing

        /// <summary>
        /// Draws nothing while disabled; otherwise draws the overlay for the current mode, adding
        /// the click circle in Software mode only for a click without a rectangle.
        /// </summary>
        private void Draw(Graphics g)
        {
            if (!this.Enabled)
                return;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            switch (this.AbsoluteMoveType)
            {
                case AbsoluteMoveType.None:
                    this.DrawNormal(g);
                    break;
                case AbsoluteMoveType.Software:
                    this.DrawSoftware(g);
                    if (!bAnimateCircle)
                        break;
                    this.DrawAnimationCircle(g);
                    break;
                case AbsoluteMoveType.Hardware:
                    this.DrawHardware(g);
                    break;
            }
        }

        private void DrawCenterLine(Graphics g)
        {
            if (!this.Enabled)
                return;

            int x = this.center.X - this.currentMouseMovePosition.X;
            int y = this.center.Y - this.currentMouseMovePosition.Y;

            double distance = Math.Sqrt(x * x + y * y);

            int radius = 4;  // 화살표의 옆길이가 8
            int space = 6;  // 시작선이 원과 얼마나 떨어졌는지의 간격변수
            if (distance > (radius + space))
            {
                double ratio = space / distance;

                System.Drawing.Point newPoint = this.currentMouseMovePosition;
                newPoint.Offset((int)(ratio * x), (int)(ratio * y));

                Color lineColor = Color.Yellow;
                using (Pen lineRenderer = new Pen(lineColor, 1.2f))
                {
                    g.DrawLine(lineRenderer, this.center, newPoint);
                    Point point = this.currentMouseMovePosition;
                    point.Offset(-5, -5);
                    g.DrawEllipse(lineRenderer, new Rectangle(point, new System.Drawing.Size(10, 10)));
                }
                
            }
        }

        /// <summary>
        /// While pressed, draws the dot and cursor ring, and a line from the dot to the ring's edge
        /// once the cursor is past dot plus ring radius (10 pixels by default). For a 30-pixel drag
        /// to the right, ratio is 6 / 30, so the line stops 6 pixels short of the cursor, on the
        /// ring.
        /// </summary>
        private void DrawNormal(Graphics g)
        {
            if (!this.isMouseDown)
                return;
            this.DrawClickCircle(g);
            int x = this.firstMousePosition.X - this.currentMousePosition.X;
            int y = this.firstMousePosition.Y - this.currentMousePosition.Y;
            double hypotenuse = Math.Sqrt(x * x + y * y);
            if (hypotenuse > this.dotRadius + this.MouseCircleRadius)
            {
                double ratio = this.MouseCircleRadius / hypotenuse;
                Point point = this.currentMousePosition;
                point.Offset((int)(ratio * x), (int)(ratio * y));
                using (Pen linePen = new Pen(this.foregroundColor1, 1.5f))
                    g.DrawLine(linePen, this.firstMousePosition, point);
            }
            this.DrawAnimationCircle(g);
        }

        /// <summary>
        /// Draws the zoom rectangle between the press point and the current point, normalising the
        /// corners so a drag in any direction gives a valid rectangle; the first colour marks a
        /// downward (zoom-in) drag and the second an upward one.
        /// </summary>
        private void DrawSoftware(Graphics g)
        {
            if (!this.isMouseDown)
                return;

            using (Pen mousePen = new Pen(this.firstMousePosition.Y <= this.currentMousePosition.Y ? this.foregroundColor1 : this.ForegroundColor2, 2f))
            {
                this.bZoomin = this.firstMousePosition.Y <= this.currentMousePosition.Y;

                int x1;
                int x2;
                if (this.firstMousePosition.X <= this.currentMousePosition.X)
                {
                    x1 = this.firstMousePosition.X;
                    x2 = this.currentMousePosition.X;
                }
                else
                {
                    x1 = this.currentMousePosition.X;
                    x2 = this.firstMousePosition.X;
                }

                int y1;
                int y2;
                if (this.firstMousePosition.Y <= this.currentMousePosition.Y)
                {
                    y1 = this.firstMousePosition.Y;
                    y2 = this.currentMousePosition.Y;
                }
                else
                {
                    y1 = this.currentMousePosition.Y;
                    y2 = this.firstMousePosition.Y;
                }

                // A zero-size drag draws no rectangle and switches to the click animation instead.
                if (x1 == x2 && y1 == y2)
                    this.bAnimateCircle = true;
                else
                {
                    this.bAnimateCircle = false;
                    g.DrawRectangle(mousePen, Rectangle.FromLTRB(x1, y1, x2, y2));
                }
            }
        }


        /// <summary>
        /// Draws only while the click animation is running: the timer is on and the progress is
        /// below 100.
        /// </summary>
        private void DrawHardware(Graphics g)
        {
            if (animationPerc >= 100 || !this.clickTimer.Enabled)
                return;
            DrawClickCircle(g);
            DrawAnimationCircle(g);
        }

        /// <summary>
        /// Each rectangle's corner is moved up and left by the radius so the circle is centred on
        /// its point: the filled dot on the press point and the ring on the current point.
        /// </summary>
        private void DrawClickCircle(Graphics g)
        {
            Point point1 = this.firstMousePosition;
            point1.Offset(-this.dotRadius, -this.dotRadius);
            Point point2 = this.currentMousePosition;
            point2.Offset(-this.MouseCircleRadius, -this.MouseCircleRadius);
            using (Brush dotBrush = new SolidBrush(this.foregroundColor1))
                g.FillEllipse(dotBrush, new Rectangle(point1, new System.Drawing.Size(this.dotRadius * 2, this.dotRadius * 2)));
            using (Pen lineRenderer = new Pen(this.foregroundColor1))
                g.DrawEllipse(lineRenderer, new Rectangle(point2, new System.Drawing.Size(this.MouseCircleRadius * 2, this.MouseCircleRadius * 2)));
        }

        /// <summary>
        /// The circle shrinks as the animation advances: size = (120 - progress) * 20 / 100, so 10
        /// gives 22 pixels, 50 gives 14 and 100 gives 4.
        /// </summary>
        private void DrawAnimationCircle(Graphics g)
        {
            if (animationPerc <= 0) return;

            var size = (120 - animationPerc) * 20 / 100;

            Point point = this.firstMousePosition;
            point.Offset(-size, -size);
            using (Pen linePen = new Pen(this.foregroundColor1, 2f))
                g.DrawEllipse(linePen, new Rectangle(point, new System.Drawing.Size(size * 2, size * 2)));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets point to border of target rectangle if it does not contain the specified point 
        /// in order to keep the sizeratio of current point to start point
        /// </summary>
        private Point AdjustPoint(Point point)
        {
            // Keeps the point inside the tile: negative coordinates go to 0 and coordinates past
            // the tile rectangle's Right or Bottom go to that edge.
            Point adjustedPoint = point;
            if (point.X < 0)
            {
                adjustedPoint.X = 0;
            }
            else if (point.X > SelectedTileRectangle.Right)
            {
                adjustedPoint.X = SelectedTileRectangle.Right;
            }

            if (point.Y < 0)
            {
                adjustedPoint.Y = 0;
            }
            else if (point.Y > SelectedTileRectangle.Bottom)
            {
                adjustedPoint.Y = SelectedTileRectangle.Bottom;
            }

            // In Software mode the rectangle is forced to the tile's aspect ratio. With a 640x360
            // tile, press (100,100) and point (260,300): dx = 160, ty = 360 * 160 / 640 = 90,
            // which fits, so Y becomes 190 and the rectangle is 160x90.
            if (this.AbsoluteMoveType == AbsoluteMoveType.Software)
            {
                Rectangle displayRectangle = SelectedTileRectangle;
                int dx = Math.Abs(adjustedPoint.X - firstMousePosition.X);
                int dy = Math.Abs(adjustedPoint.Y - firstMousePosition.Y);
                int ty = (displayRectangle.Height * dx) / SelectedTileRectangle.Width;

                if (firstMousePosition.Y <= adjustedPoint.Y && firstMousePosition.Y + ty <= SelectedTileRectangle.Height)
                {
                    adjustedPoint.Y = firstMousePosition.Y + ty;
                }
                else if (firstMousePosition.Y > adjustedPoint.Y && firstMousePosition.Y - ty >= 0)
                {
                    adjustedPoint.Y = firstMousePosition.Y - ty;
                }
                else
                {
                    // When the height derived from the width would leave the tile, the width is
                    // derived from the height instead.
                    int tx = (displayRectangle.Width * dy) / SelectedTileRectangle.Height;

                    if (firstMousePosition.X <= adjustedPoint.X && firstMousePosition.X + tx <= SelectedTileRectangle.Width)
                        adjustedPoint.X = firstMousePosition.X + tx;
                    else if (firstMousePosition.X > adjustedPoint.X && firstMousePosition.X - tx >= 0)
                        adjustedPoint.X = firstMousePosition.X - tx;
                    else
                        adjustedPoint = currentMousePosition;
                }
            }

            return adjustedPoint;
        }

        private void DrawRecognition(Graphics g)
        {
            // 이미지 출력 완료시에 출력되기 때문에 더블체크를 이곳에서도 수행
            if (this.SelectedTileBinding == null)
                return;

            if (this.SelectedTileBinding.AssignedCamera == null)
                return;

            // Draws nothing unless the device has a connection or a local live connection.
            Device d = this.SelectedTileBinding.AssignedCamera.Device;
            if (d.IsConnected == false && d.IsLocalConnected(ConnectionType.Live) == false)
                return;
            
            // Coordinates are relative to the tile, so the overlay is centred on the tile's own
            // centre.
            int centerX = this.SelectedTileBinding.Width / 2;
            int centerY = this.SelectedTileBinding.Height / 2;


            // 인식영역을 표시한다.
            DrawRecognitionZone(g, centerX, centerY);

            // 줌 지수상승 모드로 인식 아웃사이트 컨트롤 표지
            DrawOutsideZone(g, centerX, centerY);
        }


        /// <summary>
        /// Draws a dashed, semi-transparent yellow box centred on the tile, covering 250 x 50
        /// source-video pixels scaled to the tile, and stores its size and top-left corner.
        /// </summary>
        private void DrawRecognitionZone(Graphics g, int centerX, int centerY)
        {

            // Returns while the video size is unknown, because the rates below divide by it.
            if (SelectedDevice.Camera.VideoWidth == 0 || SelectedDevice.Camera.VideoHeight == 0)
            {
                return;
            }

            using (SolidBrush cotCodiBrush = new SolidBrush(Color.FromArgb(100, 255, 255, 0)))
            {
                // With 1920x1080 video on a 640x360 tile: 250 / 1920 * 640 gives width 83, and 50
                // / 1080 * 360 gives height 17.
                double widthRate = Convert.ToDouble(25000.0 / SelectedDevice.Camera.VideoWidth / 100.0);
                double heightRate = Convert.ToDouble(5000.0 / SelectedDevice.Camera.VideoHeight / 100.0);
                recognitionZoneWidth = Convert.ToInt32((double)SelectedTileBinding.Width * widthRate);
                recognitionZoneHeight = Convert.ToInt32((double)SelectedTileBinding.Height * heightRate);

                using (Pen cotCodPen = new Pen(cotCodiBrush, (float)0.1))
                {
                    cotCodPen.DashStyle = DashStyle.Dash;
                    g.DrawRectangle(cotCodPen, centerX - (recognitionZoneWidth / 2), centerY - (recognitionZoneHeight / 2), recognitionZoneWidth, recognitionZoneHeight);
                   
                    // The top-left corner is kept for DrawOutsideZone, which switches from fixed
                    // marker offsets to computed ones once these values are positive.
                    recognitionZoneX = centerX - (recognitionZoneWidth / 2);
                    recognitionZoneY = centerY - (recognitionZoneHeight / 2);
                }
            }
        }

        /// <summary>
        /// Draws a centre cross and four corner brackets 110 x 40 pixels from the centre, or, once
        /// a recognition zone has been stored, at half-extents of 325 x 150 source pixels scaled to
        /// the tile.
        /// </summary>
        private void DrawOutsideZone(Graphics g, int centerX, int centerY)
        {
            int crossSize = 7;
            int xWidth = 110;
            int yHeight = 40;
            
            // When the video size is unknown it is read from the manager's channel info and stored
            // on the camera, so later DrawRecognitionZone calls can use it.
            if (SelectedDevice.Camera.VideoWidth == 0 || SelectedDevice.Camera.VideoHeight == 0)
            {
                if (this.DisplayControl.SelectedTile != null)
                {
                    ChannelInfo info = new ChannelInfo();
                    videoManager.GetChannelInfo(this.DisplayControl.SelectedTile.DisplayID, 0, ref info);
                    SelectedDevice.Camera.VideoWidth = info.ImageSize.Width;
                    SelectedDevice.Camera.VideoHeight = info.ImageSize.Height;
                }
            }

            if (recognitionZoneX > 0 && recognitionZoneY > 0 && recognitionZoneWidth > 0 && recognitionZoneHeight > 0)
            {
                
                // With 1920x1080 video on a 640x360 tile: 325 / 1920 * 640 gives 108, and 150 /
                // 1080 * 360 gives 50.
                double widthRate = Convert.ToDouble(32500.0 / SelectedDevice.Camera.VideoWidth / 100.0);
                xWidth = Convert.ToInt32((double)SelectedTileBinding.Width * widthRate);
                double heightRate = Convert.ToDouble(15000.0 / SelectedDevice.Camera.VideoHeight / 100.0);
                yHeight = Convert.ToInt32((double)SelectedTileBinding.Height * heightRate);
            }


            // Each mark is drawn twice: a black bar three pixels thick and one pixel longer on
            // each end, then a one-pixel yellow bar on top, so the marks stay visible on bright
            // and dark video.
            using (SolidBrush bgOutCodiBrush = new SolidBrush(Color.Black))
            {
                g.FillRectangle(bgOutCodiBrush, centerX-crossSize-1, centerY-1, (crossSize*2)+2, 3); //-
                g.FillRectangle(bgOutCodiBrush, centerX-1, centerY-crossSize-1, 3, (crossSize*2)+2); //|

                g.FillRectangle(bgOutCodiBrush, centerX - xWidth-1, centerY - yHeight - 1, 10, 3);
                g.FillRectangle(bgOutCodiBrush, centerX - xWidth-1, centerY - yHeight-1, 3, 10);

                g.FillRectangle(bgOutCodiBrush, centerX + xWidth-1-10, centerY - yHeight-1, 10, 3);
                g.FillRectangle(bgOutCodiBrush, centerX + xWidth-1, centerY - yHeight-1, 3, 10);

                g.FillRectangle(bgOutCodiBrush, centerX - xWidth-1, centerY + yHeight-1, 10, 3);
                g.FillRectangle(bgOutCodiBrush, centerX - xWidth-1, centerY + yHeight-1-10, 3, 10);

                g.FillRectangle(bgOutCodiBrush, centerX + xWidth-1-10, centerY + yHeight-1, 10, 3);
                g.FillRectangle(bgOutCodiBrush, centerX + xWidth-1, centerY + yHeight-1-10, 3, 10);


            }

            using (SolidBrush fgOutCodiBrush = new SolidBrush(Color.Yellow))
            {
                g.FillRectangle(fgOutCodiBrush, centerX - crossSize, centerY, crossSize * 2, 1);
                g.FillRectangle(fgOutCodiBrush, centerX, centerY - crossSize, 1, crossSize * 2);

                g.FillRectangle(fgOutCodiBrush, centerX - xWidth, centerY - yHeight, 10, 1);
                g.FillRectangle(fgOutCodiBrush, centerX - xWidth, centerY - yHeight, 1, 10);

                g.FillRectangle(fgOutCodiBrush, centerX + xWidth - 10, centerY - yHeight, 10, 1);
                g.FillRectangle(fgOutCodiBrush, centerX + xWidth, centerY - yHeight, 1, 10);

                g.FillRectangle(fgOutCodiBrush, centerX - xWidth, centerY + yHeight, 10, 1);
                g.FillRectangle(fgOutCodiBrush, centerX - xWidth, centerY + yHeight - 10, 1, 10);

                g.FillRectangle(fgOutCodiBrush, centerX + xWidth - 10, centerY + yHeight, 10, 1);
                g.FillRectangle(fgOutCodiBrush, centerX + xWidth, centerY + yHeight - 10, 1, 10);
                
            }
        }
        #endregion



        #region Public Methods

        /// <summary>
        /// Keeps the current DisplayControl; the setter's equality check keeps its handlers from
        /// being attached again.
        /// </summary>
        public void InitializeController(IVideoManager manager)
        {
            this.InitializeController(manager, this.DisplayControl);
        }

        /// <summary>
        /// The display control is set before the manager, and each call adds one
        /// BeforeDisplayStream subscription.
        /// </summary>
        public void InitializeController(IVideoManager manager, DisplayControl displayControl)
        {
            this.DisplayControl = displayControl;
            this.videoManager = manager;
            this.videoManager.BeforeDisplayStream += new StreamDisplayEventHandler(this.videoManager_BeforeDisplayStream);
        }

        /// <summary>
        /// Detaches from both the manager and the display control; the fields keep their values.
        /// </summary>
        public void Uninitialize()
        {
            if (this.videoManager != null)
            {
                this.videoManager.BeforeDisplayStream -= new StreamDisplayEventHandler(this.videoManager_BeforeDisplayStream);
            }
            this.UninitializeDisplayControl();
        }
        #endregion



        #region Event Handlers
        /// <summary>
        /// Drawing errors are logged instead of escaping the control's paint.
        /// </summary>
        private void targetDisplayControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                this.Draw(e.Graphics);
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Starts a gesture on a left press. It goes ahead when EnabledTarget is on, or when the
        /// controller is enabled and usable, and, if UseControlShiftKey is set, only while exactly
        /// Control and Shift are held.
        /// </summary>
        private void targetDisplayControl_TileMouseDown(object sender, TileBinding tile, MouseEventArgs e)
        {
            if (!this.EnabledTarget && (!this.Enabled || !this.CanUseControl))
                return;
            if (this.UseControlShiftKey && Control.ModifierKeys != (Keys.Shift | Keys.Control))
                return;
            if (e.Button != MouseButtons.Left)
                return;

            // Tile dragging is switched off for the length of the gesture so the drag moves the
            // camera instead of the tile.
            if (this.DisplayControl.AllowDrag)
            {
                this.allowedDragDisplayControl = true;
                this.DisplayControl.AllowDrag = false;
            }
            else
            {
                this.allowedDragDisplayControl = false;
            }

            // Turns on render events so BeforeDisplayStream draws the overlay during the gesture;
            // this assumes a tile is selected.
            this.VideoManager.EnableRenderEvent(this.SelectedTileBinding.DisplayID, true);

            this.firstMousePosition = e.Location;
            this.currentMousePosition = e.Location;
            switch (this.AbsoluteMoveType)
            {
                case AbsoluteMoveType.None:
                    this.isMouseDown = true;
                    this.animationPerc = 0;
                    this.clickTimer.Start();
                    break;
                case AbsoluteMoveType.Software:
                    this.isMouseDown = true;
                    this.clickTimer.Start();
                    break;
                case AbsoluteMoveType.Hardware:
                    this.animationPerc = 0;
                    this.clickTimer.Start();
                    // Hardware mode sends one AbsoluteMove with the tile size and click position
                    // and does not set isMouseDown.
                    this.PTZCommandFired(PTZCommand.AbsoluteMove, this.SelectedTileBinding.Size, e.Location, this.AbsoluteMoveType == AbsoluteMoveType.Hardware);
                    break;
            }

        }

        private void targetDisplayControl_TileMouseUp(object sender, TileBinding tile, MouseEventArgs e)
        {
            // A release without a tracked press is ignored.
            if (!this.isMouseDown)
            {   
                return;
            }
                

            // Restores tile dragging if the press turned it off.
            if (this.allowedDragDisplayControl)
            {
                this.DisplayControl.AllowDrag = true;
            }
                

            this.isMouseDown = false;            
            switch (this.AbsoluteMoveType)
            {
                case AbsoluteMoveType.None:
                    // Stops the repeated Move commands; Stop is sent only if the cursor moved,
                    // since a plain click never started commandTimer.
                    this.commandTimer.Stop();
                    if (this.currentMousePosition != this.firstMousePosition)
                    {
                        this.PTZCommandFired(PTZCommand.Stop);
                        break;
                    }
                    else break;
                case AbsoluteMoveType.Software:
                    #region Software Absolute Move
                    // Software mode stops here without moving when the controller is off, no tile
                    // or camera is selected, or the right button was released.
                    if (!this.controlEnabled || this.DisplayControl.SelectedTile == null || e.Button == MouseButtons.Right || this.SelectedTileBinding.AssignedCamera == null)
                    {
                        return;
                    }
                        

                    // The channel info supplies the render size for InstantMove and the image size
                    // for PanTiltAreaZoomMove; without a manager it stays empty.
                    ChannelInfo info = new ChannelInfo();
                    if (this.videoManager != null)
                    {
                        info = new ChannelInfo();
                        this.videoManager.GetChannelInfo(this.DisplayControl.SelectedTile.DisplayID, 0, ref info);
                    }

                    // A release within 10 pixels of the press horizontally counts as a click and
                    // shows the click circle.
                    if (Math.Abs(currentMousePosition.X > firstMousePosition.X ? currentMousePosition.X - firstMousePosition.X : firstMousePosition.X - currentMousePosition.X) > 10)
                        this.bAnimateCircle = false;
                    else
                        this.bAnimateCircle = true;

                    if (!this.IsHardwareAreaZoomMove)
                    {
                        // Passes the tile size, end point, start point, render size and zoom
                        // direction to the manager.
                        this.videoManager.InstantMove(this.SelectedTileBinding.AssignedCamera.DeviceID, new Size(this.DisplayControl.SelectedTile.Width, this.DisplayControl.SelectedTile.Height), this.currentMousePosition, this.firstMousePosition, info.RenderSize, this.bZoomin);
                        break;
                    }

                    
                    // Tolerances stay 0 when the camera has no calibration setting or the lookup
                    // throws.
                    int panTolerance = 0;
                    int tiltTolerance = 0;
                    try
                    {
                        PTZCalibrationSetting mapping = Global.BRANELORConnection.Data.FindEntity<PTZCalibrationSetting>(Utilities.GetPropertyNameFromEntityField(EntityField.PTZCalibrationSetting_CameraID), SelectedTileBinding.AssignedCamera.CameraID);
                        if (mapping != null)
                        {
                            panTolerance = mapping.TolerancePan;
                            tiltTolerance = mapping.ToleranceTilt;
                        }
                    }
                    catch { }

                    // Sends the press and release points with the tile size and source image size,
                    // together with fixed arguments and the calibration tolerances.
                    this.videoManager.PanTiltAreaZoomMove(0, 
                        SelectedTileBinding.AssignedCamera.DeviceID, 0, 
                        firstMousePosition.X, firstMousePosition.Y, currentMousePosition.X, currentMousePosition.Y,
                        SelectedTileBinding.Width, SelectedTileBinding.Height,
                        info.ImageSize.Width, info.ImageSize.Height,
                        1, 250, 50, panTolerance, tiltTolerance, 0, 0, 0, 100);
                    break;
                #endregion
                // Hardware mode has nothing to do on release.
                default:
                    return;
            }
        }

        /// <summary>
        /// Sets the cursor and, during a gesture, tracks the drag point.
        /// </summary>
        private void targetDisplayControl_TileMouseMove(object sender, TileBinding tile, MouseEventArgs e)
        {
            if (!this.Enabled)
            {
                if (this.isIgnoreCursor)
                    return;
                // While disabled the cursor goes back to the default unless IsIgnoreCursor is set.
                this.targetDisplayControl.Cursor = Cursors.Default;
            }
            else
            {
                // The cross cursor shows only over tiles that have a camera.
                if (!this.isIgnoreCursor)
                    this.targetDisplayControl.Cursor = this.targetDisplayControl.GetAssignedCamera(tile) == null ? Cursors.Default : Cursors.Cross;
                this.currentMouseMovePosition = e.Location;
                if (!this.isMouseDown)
                    return;

                // If the form is no longer the foreground window, a mouse-up is simulated so the
                // gesture and any movement end.
                if (this.targetDisplayControl.FindForm().Handle != API.GetForegroundWindow())
                {
                    this.targetDisplayControl_TileMouseUp(sender, tile, e);
                    return;
                }

                // Moving onto another tile also ends the gesture.
                if (tile != this.SelectedTileBinding)
                {
                    this.targetDisplayControl_TileMouseUp(sender, tile, e);
                    return;
                }

                // get adjusted point (for software absolute move)
                this.currentMousePosition = this.AdjustPoint(e.Location);

                // for optical absolute move
                if (this.firstMousePosition != this.currentMousePosition 
                    && this.AbsoluteMoveType == AbsoluteMoveType.None
                    && !this.commandTimer.Enabled)
                {
                    // In None mode the first movement away from the press point starts the
                    // repeating Move commands, which then run at PTZCommandInterval until release.
                    this.commandTimer.Start();
                }
            }
        }

        /// <summary>
        /// On the control's own mouse move the cursor goes back to the default unless
        /// IsIgnoreCursor is set.
        /// </summary>
        private void targetDisplayControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isIgnoreCursor)
                return;
            this.targetDisplayControl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Zooms with the wheel. Software mode passes the raw delta to InstantZoom; the other modes
        /// send ZoomOut for a negative delta and ZoomIn otherwise, zero included, each at speed 4.
        /// </summary>
        private void targetDisplayControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!this.Enabled || !this.CanUseControl || !this.UseMouseWheel)
                return;
            switch (this.AbsoluteMoveType)
            {
                case AbsoluteMoveType.Software:
                    this.videoManager.InstantZoom(this.SelectedTileBinding.AssignedCamera.DeviceID, e.Delta);
                    return;
                default:
                    int wheelSign = Math.Sign(e.Delta);
                    if (wheelSign < 0)
                        this.PTZCommandFired(PTZCommand.ZoomOut, 4);
                    else
                        this.PTZCommandFired(PTZCommand.ZoomIn, 4);
                    // Restarting the timer means Stop is sent 500 ms after the last wheel notch,
                    // not after the first.
                    this.zoomTimer.Stop();
                    this.zoomTimer.Start();
                    break;
            }
        }

        /// <summary>
        /// Chooses the mode for the newly selected tile; a tile without a camera leaves the
        /// previous mode in place, and Hardware is never chosen here.
        /// </summary>
        private void targetDisplayControl_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            if (this.targetDisplayControl.SelectedTile == null)
                return;
            this.selectedCamera = this.targetDisplayControl.SelectedTile.AssignedCamera;

            if (this.selectedCamera == null)
                return;

            // Without the hardware-area-zoom capability, Software needs both Enabled and a
            // calibration setting; with it, either hardware area zoom or a calibration setting is
            // enough.
            if (!Global.BRANELORConnection.Capabilty.IsSupportHardwareAreaZoom)
                this.AbsoluteMoveType = !(!this.Enabled || !(this.selectedCamera.PTZCalibrationSetting != null)) ? AbsoluteMoveType.Software : AbsoluteMoveType.None;
            else if (this.selectedCamera.IsHardwareAreaZoom || this.selectedCamera.PTZCalibrationSetting != null)
                this.AbsoluteMoveType = AbsoluteMoveType.Software;
            else
                this.AbsoluteMoveType = AbsoluteMoveType.None;

        }

        /// <summary>
        /// Refreshes one-click readiness and status for the selected tile's camera under the same
        /// rule the Enabled setter uses.
        /// </summary>
        private void targetDisplayControl_TileAssignmentChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {  
            if (displayControl.SelectedTile != null && displayControl.SelectedTile.AssignedCamera != null)
            {
                if (this.Enabled && displayControl.SelectedTile.AssignedCamera.PTZCalibrationSetting != null && this.videoManager != null && this.videoManager.IsEnableOneClickMove)
                {
                    displayControl.SelectedTile.AssignedCamera.IsReadyToMoveOneClick = true;                    
                }
                else
                {
                    displayControl.SelectedTile.AssignedCamera.IsReadyToMoveOneClick = false;
                }

                if (this.videoManager != null)
                {
                    this.videoManager.SetPanTiltState(displayControl.SelectedTile.AssignedCamera.DeviceID, displayControl.SelectedTile.AssignedCamera.PtzStatusText);
                }
            }   
        }

        /// <summary>
        /// Sends the command to the selected tile's camera, passing the arguments unchanged:
        /// direction and speed for Move, a speed for zoom, and tile size, point and flag for
        /// AbsoluteMove. A selected tile must exist.
        /// </summary>
        private void PTZCommandFired(PTZCommand command, params object[] args)
        {
            
            if (this.SelectedTileBinding.AssignedCamera == null)
                return;
            
            int deviceID = this.SelectedTileBinding.AssignedCamera.DeviceID;
            this.VideoManager.ExecutePTZCommand(deviceID, command, args);
        }

        /// <summary>
        /// Draws onto the device context the manager supplies before showing a frame, so the
        /// overlay appears over the video; frames for other displays are ignored.
        /// </summary>
        private void videoManager_BeforeDisplayStream(object sender, StreamDisplayEventArgs e)
        {
            if (e.DisplayID != this.DisplayControl.DisplayID)
                return;
            using (Graphics graphics = Graphics.FromHdcInternal(e.DCHandle))
                this.Draw(graphics);

            // PTZ Control Zone (Screen Output)
            if (this.EnabledTarget)
            {
                // The recognition overlay is drawn on a second Graphics for the same device
                // context, only when EnabledTarget is on.
                using (Graphics graphics = Graphics.FromHdcInternal(e.DCHandle))
                    this.DrawRecognition(graphics);
            }
        }

        private void ScreenPTZController_Disposed(object sender, EventArgs e)
        {
            this.Uninitialize();
        }

        /// <summary>
        /// Adds 10 per 30 ms tick, so the animation reaches 100 after ten ticks, about 300 ms; the
        /// next tick stops the timer, resets progress to 0 and clears the click-circle flag.
        /// </summary>
        private void clickTimer_Tick(object sender, EventArgs e)
        {
            if (this.animationPerc < 100)
            {
                this.animationPerc += 10;
            }
            else
            {
                this.clickTimer.Stop();
                this.animationPerc = 0;
                this.bAnimateCircle = false;
            }
            // Invalidating children as well repaints the tiles, so the next animation frame
            // appears.
            this.DisplayControl.Invalidate(true);
        }

        /// <summary>
        /// Sends Stop while the cursor is back on the press point and otherwise a Move from the
        /// press point to the cursor; a drag 200 pixels straight right on a 640-pixel tile sends
        /// direction 90 and speed 6.
        /// </summary>
        private void commandTimer_Tick(object sender, EventArgs e)
        {
            if (this.firstMousePosition == this.currentMousePosition)
            {
                this.PTZCommandFired(PTZCommand.Stop);
            }
            else
            {
                this.PTZCommandFired(PTZCommand.Move, this.GetDirection(this.firstMousePosition, this.currentMousePosition)
                    , this.GetSpeed(this.firstMousePosition, this.currentMousePosition));
            }
        }

        /// <summary>
        /// One-shot: stops itself and ends the wheel zoom.
        /// </summary>
        private void zoomTimer_Tick(object sender, EventArgs e)
        {
            this.zoomTimer.Stop();
            this.PTZCommandFired(PTZCommand.Stop);
        }
        #endregion

        /// <summary>
        /// Disposing the components container also disposes the three timers created in it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timers are created inside the components container so Dispose releases them;
        /// commandTimer's interval can be changed later through PTZCommandInterval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.clickTimer = new System.Windows.Forms.Timer(this.components);
            this.commandTimer = new System.Windows.Forms.Timer(this.components);
            this.zoomTimer = new System.Windows.Forms.Timer(this.components);
            this.clickTimer.Interval = 30;
            this.clickTimer.Tick += new EventHandler(this.clickTimer_Tick);
            this.commandTimer.Interval = 1000;
            this.commandTimer.Tick += new EventHandler(this.commandTimer_Tick);
            this.zoomTimer.Interval = 500;
            this.zoomTimer.Tick += new EventHandler(this.zoomTimer_Tick);
        }
    }
}
