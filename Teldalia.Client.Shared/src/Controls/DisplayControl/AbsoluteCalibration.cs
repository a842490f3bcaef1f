/*
 * Runs a dialog that calibrates an absolute pan/tilt/zoom camera by watching its own live video.
 * The user reads the current position, which arrives asynchronously in
 * VideoManager_AbsolutePTZCommandEvent, and sends the camera to zoom 1. Starting calibration arms
 * the tile, and the next mouse up launches CalibrationProc on a worker thread. That worker uses
 * image matching to measure how many pan and tilt units move the picture by a known fraction of
 * its width and height, then steps the zoom while recording zoom-ratio/zoom-value pairs in
 * zoomLevelList, and may save the result. btnInterpolation_Click turns those pairs into a dense
 * cubic Hermite table (interpolationList), and the one-click test uses that table to turn a
 * dragged rectangle into an absolute move. The UI thread and the worker threads share sAbsInfo,
 * the mouse points and the bool mode flags, with label and button updates marshalled back through
 * Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Teldalia.Client.Shared.ExtractFeature;
using Emgu.CV.UI;
using Teldalia.Common.Generic;
using System.Threading;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.Properties;
using ChannelInfo = Teldalia.Common.VideoSystem.Types.BasicTypes.ChannelInfo;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    public partial class AbsoluteCalibration : CustomXtraForm
    {
        /// <summary>
        /// Set only by LoadData. The videoManager getter dereferences it, so LoadData must run
        /// before anything that touches videoManager, the overlays or the PTZ commands.
        /// </summary>
        private BRANELORConnection _connection;
        /// <summary>
        /// DeviceID addresses every PTZ command and filters incoming position events, and Camera
        /// supplies the video stream and any stored calibration setting.
        /// </summary>
        private Device _device;
        /// <summary>
        /// Reads through the connection on every access, so it always reflects the connection's
        /// current manager rather than a cached one.
        /// </summary>
        protected IVideoManager videoManager
        {
            get
            {
                return _connection.VideoManager;
            }
            set
            {
                videoManager = value;
            }
        }

        /// <summary>
        /// Queries channel info for channel 0 of liveView1's display on each read and yields 0
        /// while there is no manager.
        /// </summary>
        private int width
        {
            get
            {
                if (videoManager == null)
                {
                    return 0;
                }
                ChannelInfo info = new ChannelInfo();
                videoManager.GetChannelInfo(liveView1.DisplayID, 0, ref info);
                return info.DisplaySize.Width;
            }
        }

        private int height
        {
            get
            {
                if (videoManager == null)
                {
                    return 0;
                }
                ChannelInfo info = new ChannelInfo();
                videoManager.GetChannelInfo(liveView1.DisplayID, 0, ref info);
                return info.DisplaySize.Height;
            }
        }
        /// <summary>
        /// Queries channel info again on each read and yields 0 when there is no manager; otherwise
        /// it is the render height divided by the display height.
        /// </summary>
        private double renderRatio
        {
            get
            {
                if (videoManager == null)
                {
                    return 0;
                }
                ChannelInfo info = new ChannelInfo();
                videoManager.GetChannelInfo(liveView1.DisplayID, 0, ref info);
                return info.RenderSize.Height / info.DisplaySize.Height;
            }
        }

        /// <summary>
        /// Wraps Panlabel directly, so it must be set on the UI thread; the worker threads reach it
        /// only through SetPTZPositionOnLabel under Invoke.
        /// </summary>
        public string PanText
        {
            get { return Panlabel.Text; }
            set { Panlabel.Text = value; }
        }
        public string TiltText
        {
            get { return Tiltlabel.Text; }
            set { Tiltlabel.Text = value; }
        }
        public string ZoomText
        {
            get { return Zoomlabel.Text; }
            set { Zoomlabel.Text = value; }
        }

        /// <summary>
        /// The 65536 values mark a position that has not been read. That is one above the 0..65535
        /// range, and SetPTZPositionOnLabel reports it as a failed read.
        /// </summary>
        public class sAbsoluteCalibration
        {
            public double fZoom;
            public double fPan;
            public double fTilt;
            public double fFocus;
            public bool bPanDirection;
            public bool bTiltDirection;

            public sAbsoluteCalibration()
            {
                this.fZoom = 65536;
                this.fPan = 65536;
                this.fTilt = 65536;
                this.fFocus = 65536;
                this.bPanDirection = false;
                this.bTiltDirection = false;
            }
        }
        /// <summary>
        /// The one current position shared by all threads. The UI event handler, PTZMoveProc,
        /// CalibrationProc and the button handlers all read and write it, and every absolute move
        /// sends these values converted to int.
        /// </summary>
        private sAbsoluteCalibration sAbsInfo = new sAbsoluteCalibration();

        /// <summary>
        /// Handed to the renderer once by videoManager_PrepareDisplayStream, which then resets it
        /// to false.
        /// </summary>
        bool redraw;
        /// <summary>
        /// True only when SetPTZPositionOnLabel found valid pan, tilt and zoom, or after the user
        /// agreed to move anyway. It gates the mouse-driven move thread and the move-line overlay.
        /// </summary>
        bool bGetPosition;

        /// <summary>
        /// Set when calibration is armed, and cleared by the stop button or by CalibrationProc's
        /// finally block. While it is true, mouse move tracks a half-size box and mouse up starts
        /// the worker.
        /// </summary>
        bool bStartCalibration;
        /// <summary>
        /// Toggled by the step-4 button. While it is true, dragging in the tile draws a rectangle
        /// that becomes a zoom and recentre command.
        /// </summary>
        bool bOneClickTEST;

        /// <summary>
        /// Corner where a test drag starts. It follows the cursor while no drag is active and is
        /// fixed on mouse down.
        /// </summary>
        private Point mouseOneClickTestPoint = new Point();
        /// <summary>
        /// Centre of the dragged box, computed by DrawOneClickRectangle and turned into a pan/tilt
        /// offset on mouse up.
        /// </summary>
        private Point mouseOneClickTestCenterPoint = new Point();
        /// <summary>
        /// Target for PTZMoveProc: its distance from the tile centre sets the move speed. In
        /// calibration mode it becomes the clamped point whose surroundings are tracked.
        /// </summary>
        private Point mouseMovePoint = new Point();
        /// <summary>
        /// Copy of the clamped calibration click. Its distance from the tile centre is the pixel
        /// span used to scale fMaxPan and fMaxTilt.
        /// </summary>
        private Point mouseCalibrationPoint = new Point();
        /// <summary>
        /// Computed once in LoadData from the tile size at that moment, so it does not follow later
        /// resizes.
        /// </summary>
        private Point CenterPoint = new Point();
        /// <summary>
        /// Rectangle drawn by the overlays: the half-size calibration box, or the drag box in test
        /// mode.
        /// </summary>
        private Rectangle drawRect = Rectangle.Empty;
        /// <summary>
        /// Loop condition of PTZMoveProc. Mouse up and form closing clear it, which lets the thread
        /// finish after its current sleep.
        /// </summary>
        private bool bRunningPTZMove;
        /// <summary>
        /// True when the test drag goes rightwards, which zooms in. A leftward drag zooms out.
        /// </summary>
        private bool bZoomIn;
        private bool bDrawRectClickTest;
        /// <summary>
        /// Tile width divided by drag width, e.g. 640 / 160 = 4. It is the factor applied to the
        /// zoom level on mouse up.
        /// </summary>
        private double fZoomPercentage;

        private Thread hMoveThread;
        private Thread hCalibrationThread;

        /// <summary>
        /// Measured points, keyed by zoom ratio times ten (10 = 1x, 15 = 1.5x, 20 = 2x), with the
        /// absolute zoom value as the value. SortedList keeps the keys ascending and its Add throws
        /// on an existing key, hence the ContainsKey checks before every Add.
        /// </summary>
        private SortedList<int, double> zoomLevelList = new SortedList<int, double>();
        /// <summary>
        /// Dense table built by btnInterpolation_Click, with one entry per integer key from the
        /// first to the last key of zoomLevelList. GetZoomLevel and GetZoomValue search it.
        /// </summary>
        private SortedList<int, double> interpolationList = new SortedList<int, double>();

        /// <summary>
        /// While centring, it sums the signed pan steps. After convergence it is rescaled to pan
        /// units per quarter (or, on the doubled path, per half) of the tile width at 1x.
        /// </summary>
        double fMaxPan;
        double fMaxTilt;

        /// <summary>
        /// Set together with bPaintAll by UpdateCalibrationInfomation; together they choose which
        /// curves panel1_Paint draws.
        /// </summary>
        bool bPaintInterpolation;
        bool bPaintAll;

        ImageViewer show = new ImageViewer();

        /// <summary>
        /// UI-thread timer whose 500 ms ticks, set up in Load, refresh the elapsed-time label while
        /// calibration runs.
        /// </summary>
        private System.Windows.Forms.Timer _waitingTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Reset at each calibration start so the label counts from that click.
        /// </summary>
        private System.DateTime _startTime = System.DateTime.Now;

        /// <summary>
        /// Only builds the controls; LoadData must be called with a connection and device before
        /// the form is used.
        /// </summary>
        public AbsoluteCalibration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the connection and device, starts the camera in tile (1,1) and subscribes the
        /// overlay, position and mouse handlers. Removing the AbsolutePTZCommandEvent handler
        /// before adding it means a repeated call leaves one subscription for that event.
        /// </summary>
        public void LoadData(BRANELORConnection connection, Device device)
        {
            this._connection = connection;
            this._device = device;
            this.liveView1.InitDisplayControl(this._connection);
            this.liveView1.StartVideoInSpecifiedTile(this._device.Camera, new System.Drawing.Point(1, 1), true);
            this.videoManager.AbsolutePTZCommandEvent -= new EventHandlers.AbsolutePTZCommandEventHandler(VideoManager_AbsolutePTZCommandEvent);
            this.videoManager.AbsolutePTZCommandEvent += new EventHandlers.AbsolutePTZCommandEventHandler(VideoManager_AbsolutePTZCommandEvent);
            this.videoManager.BeforeDisplayStream += new EventHandlers.StreamDisplayEventHandler(videoManager_BeforeDisplayStream);
            this.videoManager.PrepareDisplayStream += new EventHandlers.BeforeStreamDisplayEventHandler(videoManager_PrepareDisplayStream);
            liveView1.TileMouseMove += new TileMouseEventHandler(liveView1_TileMouseMove);
            liveView1.TileMouseDown += new TileMouseEventHandler(liveView1_TileMouseDown);
            liveView1.TileMouseUp += new TileMouseEventHandler(liveView1_TileMouseUp);
            liveView1.TileMouseLeave += new TileEventHandler(liveView1_TileMouseLeave);
            // Render events make BeforeDisplayStream fire for this display, which is where every
            // overlay is drawn.
            videoManager.EnableRenderEvent(liveView1.DisplayID, true);

            // The tile centre is the zero point for both PTZMoveProc speeds and the one-click
            // offsets.
            CenterPoint.X = liveView1.Width / 2;
            CenterPoint.Y = liveView1.Height / 2;
            mouseMovePoint = CenterPoint;
        }

        /// <summary>
        /// Called only at the end of a successful CalibrationProc, so it hops to the UI thread
        /// first. It stops the timer and spinner, then runs the interpolation immediately, so
        /// interpolationList is rebuilt from the new measurements before the completion message
        /// shows.
        /// </summary>
        private void EndCalibration()
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(EndCalibration));
                return;
            }

            _waitingTimer.Stop();
            loadingCircle.Visible = false;
            loadingCircle.Active = false;

            btnInterpolation.Enabled = true;

            loadingCircle.Visible = false;
            loadingCircle.Active = false;
            _waitingTimer.Stop();
            btnInterpolation_Click(this, EventArgs.Empty);
            CustomMessageBox.Show(Resources.CalibrationCompleted);
        }

        /// <summary>
        /// Grows or shrinks the form by 300 px and sets the panel to 320 or 25 px. The early
        /// returns on the current height make repeated calls harmless, so expanding twice does not
        /// grow the form twice.
        /// </summary>
        private void UpdateCalibrationInfomation(bool isShow)
        {
            if (isShow)
            {
                if (panelControlBackGround.Height == 320)
                    return;
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + 300);
                this.panelControlBackGround.Height = 320;
                bPaintInterpolation = true;
                bPaintAll = true;
            }
            else
            {
                if (panelControlBackGround.Height == 25)
                    return;
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - 300);
                this.panelControlBackGround.Height = 25;
                bPaintInterpolation = false;
                bPaintAll = false;
            }
        }

        /// <summary>
        /// Runs on its own thread from mouse down until bRunningPTZMove clears. Every 500 ms it
        /// nudges pan and tilt in proportion to the cursor's offset from the tile centre, scaled by
        /// the speed slider. Example: width 800, cursor X 600, speed 1000 gives (600 - 400) / 400 *
        /// 1000 = 500 pan units per step, while a cursor at the centre moves nothing.
        /// </summary>
        private void PTZMoveProc()
        {
            while (bRunningPTZMove)
            {
                int nWidth = liveView1.Width;
                int nHeight = liveView1.Height;
                int nSpeed = PTZSpeedSliderBar.Value;

                // Multiplying by 1.0 first makes the divisions floating point, so offsets are
                // fractions of half the tile from -1 to 1 before the speed is applied.
                double fPanValue = 1.0 * (mouseMovePoint.X - liveView1.Width / 2) / (liveView1.Width / 2) * nSpeed;
                double fTiltValue = 1.0 * (mouseMovePoint.Y - liveView1.Height / 2) / (liveView1.Height / 2) * nSpeed;

                // The direction boxes flip the sign for cameras whose axes run opposite to screen
                // coordinates.
                if (chkPanDirection.Checked)
                {
                    fPanValue = -fPanValue;
                }

                if (chkTiltDirection.Checked)
                {
                    fTiltValue = -fTiltValue;
                }

                // The int cast truncates toward zero, so a step such as 0.9 units is dropped.
                sAbsInfo.fPan = sAbsInfo.fPan + (int)fPanValue;
                sAbsInfo.fTilt = sAbsInfo.fTilt + (int)fTiltValue;

                //PAN is Range(0 ~ 65535) and must be positive value
                //TILT is same
                if (sAbsInfo.fPan > 0 )
                {
                    // Positive pan wraps, e.g. 70000 becomes 4465. Otherwise 65535 is added, so
                    // -300 becomes 65235, and a pan of exactly 0 also takes this branch and
                    // becomes 65535.
                    sAbsInfo.fPan = sAbsInfo.fPan % 65535;
                }
                else
                {
                    sAbsInfo.fPan = sAbsInfo.fPan + 65535;
                }

                // Tilt is clamped to its ends instead of wrapped.
                if (sAbsInfo.fTilt < 0)
                {
                    sAbsInfo.fTilt = 0;
                }

                if (sAbsInfo.fTilt > 65535)
                {
                    sAbsInfo.fTilt = 65535;
                }

                // The labels belong to the UI thread, so this worker thread updates them through
                // Invoke.
                if (Panlabel.InvokeRequired)
                {
                    SetPositionTextCallback callback = new SetPositionTextCallback(SetPTZPositionOnLabel);
                    this.Invoke(callback);
                }
                else
                    SetPTZPositionOnLabel();

                // The command is sent every cycle even when the step was zero, and the 500 ms
                // sleep paces how often the camera is commanded.
                videoManager.ExecutePTZAbsoluteMoveTo(_device.DeviceID, (int)sAbsInfo.fPan, (int)sAbsInfo.fTilt, (int)sAbsInfo.fZoom, (int)sAbsInfo.fFocus);
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Maps an absolute zoom value to a ratio key. It scans for the first entry whose value
        /// reaches fZoom and returns the key just before it, or the first key, or the last key if
        /// no value reaches fZoom; it returns -1 when no interpolation exists. Example with {10:1,
        /// 11:300, 12:650}: 500 gives 11, 1 gives 10, and 700 gives 12.
        /// </summary>
        private int GetZoomLevel(double fZoom)
        {
            int index;

            if (interpolationList.Count == 0)
                return -1;

            for (index = 0; index < interpolationList.Count; index++)
            {
                if (interpolationList.Values[index] >= fZoom)
                {
                    if (index >= 1)
                        return interpolationList.Keys[index - 1];
                    else
                        return interpolationList.Keys[index];
                }
            }

            return interpolationList.Keys[interpolationList.Count - 1];
        }

        /// <summary>
        /// Inverse lookup: finds the first key reaching nZoomLevel and returns the value one entry
        /// earlier. With {10:1, 11:300, 12:650}, a level of 12 yields 300, and anything past the
        /// last key yields 650.
        /// </summary>
        private double GetZoomValue(int nZoomLevel)
        {
            int index;

            if (interpolationList.Count == 0)
                return -1;

            for (index = 0; index < interpolationList.Count; index++)
            {
                if (interpolationList.Keys[index] >= nZoomLevel)
                {
                    if (index >= 1)
                        return interpolationList.Values[index - 1];
                    else
                        return interpolationList.Values[index];
                }
            }

            return interpolationList.Values[interpolationList.Count - 1];
        }

        /// <summary>
        /// Visualises PTZMoveProc: the line from the tile centre to the cursor shows the direction
        /// and relative speed of the move.
        /// </summary>
        private void DrawPTZMoveLine(Graphics g)
        {
            Color lineColor = new Color();
            lineColor = Color.YellowGreen;

            Pen m_Pep = new Pen(lineColor, 2);
            m_Pep.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            g.DrawLine(m_Pep, CenterPoint, mouseMovePoint);
            m_Pep.Dispose();
        }

        /// <summary>
        /// Draws the half-size calibration box, a small dotted cross at its centre (X + W/4 is half
        /// the box width) and a gold cross spanning the middle half of the tile, which is where
        /// mouse up clamps the click. On a 640x480 tile the box is 320x240, its vertical tick runs
        /// from Y+90 to Y+150, and the gold horizontal line spans X 160 to 480.
        /// </summary>
        private void DrawZoomBox(Graphics g)
        {
            Color lineColor = new Color();
            lineColor = Color.LightCyan;

            Pen m_Pep = new Pen(lineColor, 2);
            m_Pep.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            g.DrawRectangle(m_Pep, drawRect);

            m_Pep.Width = 1;
            m_Pep.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            g.DrawLine(m_Pep,
                new Point(drawRect.X + liveView1.Width / 4, drawRect.Y + liveView1.Height / 16 * 3),
                new Point(drawRect.X + liveView1.Width / 4, drawRect.Y + liveView1.Height / 16 * 5)
                );

            g.DrawLine(m_Pep,
                new Point(drawRect.X + liveView1.Width / 16 * 3, drawRect.Y + liveView1.Height / 4),
                new Point(drawRect.X + liveView1.Width / 16 * 5, drawRect.Y + liveView1.Height / 4)
                );


            Color crossHelpLineColor = new Color();
            crossHelpLineColor = Color.Gold;

            Pen m_crossLine = new Pen(crossHelpLineColor, 1);
            m_crossLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;


            g.DrawLine(m_crossLine,
            new Point(liveView1.Width / 2, liveView1.Height / 4),
            new Point(liveView1.Width / 2, liveView1.Height / 4 * 3)
            );

            g.DrawLine(m_crossLine,
                new Point(liveView1.Width / 4, liveView1.Height / 2),
                new Point(liveView1.Width / 4 * 3, liveView1.Height / 2)
                );
            m_Pep.Dispose();
            m_crossLine.Dispose();
        }

        /// <summary>
        /// Full-length crosshair shown while the calibration worker runs; the tracked feature is
        /// being driven to this centre.
        /// </summary>
        private void DrawCrossHelpLine(Graphics g)
        {
            Color crossHelpLineColor = new Color();
            crossHelpLineColor = Color.LightCyan;


            using (Pen m_crossLine = new Pen(crossHelpLineColor, 1))
            {
                m_crossLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                g.DrawLine(m_crossLine,
    0,
    liveView1.Height / 2,
    liveView1.Width,
    liveView1.Height / 2
    );

                g.DrawLine(m_crossLine,
                    liveView1.Width / 2,
                    0,
                    liveView1.Width / 2,
                    liveView1.Height
                    );
            }
        }

        /// <summary>
        /// Outline of the test drag rectangle computed by DrawOneClickRectangle.
        /// </summary>
        private void DrawClickBox(Graphics g)
        {
            Color lineColor = new Color();
            lineColor = Color.LightGoldenrodYellow;

            Pen m_Pep = new Pen(lineColor, 2);
            m_Pep.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            g.DrawRectangle(m_Pep, drawRect);
            m_Pep.Dispose();
        }

        /// <summary>
        /// Returns a rectangle of half the tile size centred on sPoint, shifted so it never leaves
        /// the tile. Example on 640x480: point (100, 400) gives (0, 240, 320, 240), and point (300,
        /// 200) gives (140, 80, 320, 240).
        /// </summary>
        private Rectangle GetDrawRectangle(Point sPoint)
        {
            int nWidth = liveView1.Width;
            int nHeight = liveView1.Height;
            int nX = 0;
            int nY = 0;

            if (sPoint.X <= nWidth / 4)
            {
                nX = 0;
            }
            else if (sPoint.X >= nWidth / 4 * 3)
            {
                nX = nWidth / 2;
            }
            else
            {
                nX = sPoint.X - nWidth / 4;
            }

            if (sPoint.Y <= nHeight / 4)
            {
                nY = 0;
            }
            else if (sPoint.Y >= nHeight / 4 * 3)
            {
                nY = nHeight / 2;
            }
            else
            {
                nY = sPoint.Y - nHeight / 4;
            }

            Rectangle drawRectangle = new Rectangle(new Point(nX, nY), new Size(nWidth / 2, nHeight / 2));

            return drawRectangle;
        }

        /// <summary>
        /// Only the horizontal drag distance matters: the height follows the tile's aspect ratio,
        /// and the drag direction picks zoom in (box extends down-right) or zoom out (box extends
        /// up-left). Example on 640x480 with anchor (100, 100): cursor X 260 gives width 160,
        /// height 120, centre (180, 160) and factor 4. Cursor X 20 gives rectangle (20, 40, 80,
        /// 60), centre (60, 70) and factor 8.
        /// </summary>
        private Rectangle DrawOneClickRectangle(Point sPoint)
        {
            int nWidth = liveView1.Width;
            int nHeight = liveView1.Height;
            double nRatio = (double)liveView1.Height / liveView1.Width;
            
            int nDrawLineWidth = sPoint.X - mouseOneClickTestPoint.X;
            if (nDrawLineWidth < 0)
            {
                bZoomIn = false;
            }
            else
            {
                bZoomIn = true;
            }

            // Clips the drag so the box cannot extend past the tile's left or right edge.
            if (nDrawLineWidth + mouseOneClickTestPoint.X > nWidth)
            {
                nDrawLineWidth = nWidth - mouseOneClickTestPoint.X;
            }

            if (nDrawLineWidth + mouseOneClickTestPoint.X < 0)
            {
                nDrawLineWidth = -mouseOneClickTestPoint.X;
            }

            mouseOneClickTestCenterPoint.X = mouseOneClickTestPoint.X + nDrawLineWidth / 2;
            nDrawLineWidth = Math.Abs(nDrawLineWidth);

            int nDrawLineHeight = Convert.ToInt32(nDrawLineWidth * nRatio);
            mouseOneClickTestCenterPoint.Y = bZoomIn ? mouseOneClickTestPoint.Y + nDrawLineHeight / 2 : mouseOneClickTestPoint.Y - nDrawLineHeight / 2;
            // A zero-width drag yields factor 1.0 instead of dividing by zero, so a simple click
            // leaves the zoom level unchanged.
            this.fZoomPercentage = nDrawLineWidth == 0 ? 1.0 : (double)nWidth / (double)nDrawLineWidth;

            Rectangle drawRectangle;

            if (bZoomIn)
            {
                drawRectangle = new Rectangle(new Point(mouseOneClickTestPoint.X, mouseOneClickTestPoint.Y), new Size(nDrawLineWidth, nDrawLineHeight));
            }
            else
            {
                drawRectangle = new Rectangle(new Point(mouseOneClickTestPoint.X - nDrawLineWidth, mouseOneClickTestPoint.Y - nDrawLineHeight),
                    new Size(nDrawLineWidth, nDrawLineHeight));
            }

            return drawRectangle;
        }

        /// <summary>
        /// Parameterless callback used to marshal label and button updates from worker threads
        /// through Invoke.
        /// </summary>
        private delegate void SetPositionTextCallback();

        /// <summary>
        /// Puts the step-3 caption in line with bStartCalibration. CalibrationProc reaches it
        /// through Invoke after clearing the flag.
        /// </summary>
        private void SetCalibrationBtnText()
        {
            if (!bStartCalibration)
            {
                btnCalibration.Text = "  3. " + Teldalia.Client.Shared.Properties.Resources.CalibrationStart;
                return;
            }

            if (bStartCalibration)
            {
                btnCalibration.Text = "  3. " + Teldalia.Client.Shared.Properties.Resources.CalibrationStop;
                return;
            }
        }

        /// <summary>
        /// Writes each axis as a number, or as a failure text when it still holds the 65536 unread
        /// marker. bGetPosition ends up true only when pan, tilt and zoom are all read; focus is
        /// not checked.
        /// </summary>
        private void SetPTZPositionOnLabel()
        {
            bGetPosition = true;

            if (sAbsInfo.fPan != 65536.0)
            {
                PanText = sAbsInfo.fPan.ToString();
            }
            else
            {
                PanText = Teldalia.Client.Shared.Properties.Resources.CalibrationFailGetPosition;
                bGetPosition = false;
            }

            if (sAbsInfo.fTilt != 65536.0)
            {
                TiltText = sAbsInfo.fTilt.ToString();
            }
            else
            {
                TiltText = Teldalia.Client.Shared.Properties.Resources.CalibrationFailGetPosition;
                bGetPosition = false;
            }


            if (sAbsInfo.fZoom != 65536.0)
            {
                ZoomText = sAbsInfo.fZoom.ToString();
            }
            else
            {
                ZoomText = Teldalia.Client.Shared.Properties.Resources.CalibrationFailGetPosition;
                bGetPosition = false;
            }
        }

        /// <summary>
        /// Computes one tangent per point for cubic Hermite interpolation. The x values must be
        /// strictly increasing, which the SortedList keys guarantee, and nSize must be at least 2,
        /// because sections[pointCount - 2] is read.
        /// </summary>
        private void EstimateTangents(ref double[] x, ref double[] y, ref double[] m, int nSize)
        {
            int pointCount = nSize;
            double[] sections = new double[pointCount];

            for (int i = 0; i < pointCount - 1; i++)
            {
                // Slope of each straight segment between neighbouring points. A SortedList has
                // unique keys, so no denominator is zero.
                sections[i] = (y[i + 1] - y[i]) / (x[i + 1] - x[i]);
            }

            //start and end slopes are set using sections
            m[0] = sections[0];
            m[pointCount - 1] = sections[pointCount - 2];

            //slopes at all non-end nodes are averages of section slopes
            for (int i = 1; i < pointCount - 1; i++)
            {
                m[i] = (sections[i - 1] + sections[i]) / 2.0;
            }

            //slopes are adjusted for Point placement. If magnitude of vector <alpha,beta> is >3,
            //vector tau=<A,B> is defined, where alpha=3A/tau, beta=3B/tau
            for (int i = 0; i < pointCount - 1; i++)
            {
                // A flat segment forces both end tangents to zero, so the curve cannot bulge above
                // or below two equal values.
                if (sections[i] == 0.0)
                {
                    m[i] = m[i + 1] = 0;
                }
                else
                {
                    double alpha = m[i] / sections[i];
                    double beta = m[i + 1] / sections[i];
                    double temp = alpha * alpha + beta * beta;

                    // Keeping alpha squared plus beta squared at most 9 keeps the curve monotone
                    // on the segment. Example: section 100, m[i] 400 and m[i+1] 100 give 17, which
                    // is scaled by 300 / sqrt(17) to about 291 and 72.8.
                    if (temp > 9)
                    {
                        double tempSQRT = 3 * sections[i] / Math.Sqrt(temp);
                        m[i] = tempSQRT * alpha;
                        m[i + 1] = tempSQRT * beta;
                    }
                }// END else
            }// END for
        }

        /// <summary>
        /// Every matching step works in 640x480 grey pixels, whatever the tile size. The bitmap and
        /// full-size image are disposed here, and the resized frame belongs to the caller, who must
        /// Dispose it.
        /// </summary>
        private Image<Gray, byte> GrabFrame(out DateTime dt)
        {
            using (Bitmap bmp = liveView1.SaveImageForSelectedTile(out dt))
            using (Image<Gray, byte> frame = new Image<Gray, byte>(bmp))
            {
                return frame.Resize(640, 480, Emgu.CV.CvEnum.INTER.CV_INTER_LINEAR);
            }
        }

        /// <summary>
        /// Converts the result to a new bitmap, so the caller may dispose its image right after the
        /// call. The previous picture is disposed only after it has been replaced, and nothing is
        /// shown while the layout group is collapsed.
        /// </summary>
        private void ShowMatchImage(Image<Bgr, byte> result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<Image<Bgr, byte>>(ShowMatchImage), result);
                return;
            }

            if (dataLayoutControl1.Root.Expanded)
            {
                Image oldImage = pictureBox1.Image;
                pictureBox1.Image = result.ToBitmap();
                pictureBox1.Invalidate();
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
            }
        }

        /// <summary>
        /// Worker started by mouse up in calibration mode, in three phases. First it re-centres the
        /// clicked feature with pan/tilt steps while summing them into fMaxPan and fMaxTilt. Then
        /// it zooms in stepwise and records ratio/value pairs in zoomLevelList. Last it offers to
        /// save a PTZCalibrationSetting, then either shows the failure or calls EndCalibration.
        /// </summary>
        private void CalibrationProc()
        {
            DateTime dt = DateTime.MinValue;
            // The first frame is the reference from which the tracked template is cut.
            Image<Gray, byte> emguImage = GrabFrame(out dt);
            string failMessage = null;

            try
            {
                // Maps the tile click into the 640x480 frame: on an 800x600 tile, (600, 450)
                // becomes (480, 360).
                Point ptImgCenter = mouseMovePoint;
                ptImgCenter.X = (int)(ptImgCenter.X * 640.0 / liveView1.Width);
                ptImgCenter.Y = (int)(ptImgCenter.Y * 480.0 / liveView1.Height);
                Rectangle rectImgRect = GetDrawRectangle(ptImgCenter);

                // Adaptive step in PTZ units, starting at 50. It grows by 10 when the picture did
                // not move and shrinks by 10, never below 20, when it jumped.
                int nTempPosition = 50;
                int nPan;
                int nTilt;
                int nLenX = 0;
                int nLenY = 0;
                int nPrevPanPosition = 0;
                int nPrevTiltPosition = 0;
                bool bFinish = false;

                // Cuts a 320x240 template centred on the click. Mouse up clamps clicks to the
                // middle half of the tile, so on a 640x480 tile the extreme click (160, 120) gives
                // the cut (0, 0, 320, 240).
                using (Image<Gray, byte> emguROI = emguImage.Copy(
                    new Rectangle(ptImgCenter.X - 160, ptImgCenter.Y - 120, 320, 240)))
                {
                    while (true)
                    {
                        // The code reads a returned (320, 240) as the template sitting in the
                        // frame centre and (0, 0) as no match.
                        Image<Bgr, byte> emguResult = DrawMatches.FindPanTiltValue(emguROI, emguImage, out nLenX, out nLenY);
                        ShowMatchImage(emguResult);
                        emguResult.Dispose();

                        // On no match, it rescales by the click's distance from the centre and
                        // leaves the loop without the doubling used on convergence.
                        if (nLenX == 0 && nLenY == 0)
                        {
                            fMaxPan = Math.Abs(fMaxPan * (liveView1.Width / 4) / Math.Abs(liveView1.Width / 2 - mouseCalibrationPoint.X));
                            fMaxTilt = Math.Abs(fMaxTilt * (liveView1.Height / 4) / Math.Abs(liveView1.Height / 2 - mouseCalibrationPoint.Y));
                            break;
                        }

                        // Converts the match position into an offset from the frame centre; e.g. a
                        // returned X of 400 becomes -80.
                        nLenX = 320 - nLenX;
                        nLenY = 240 - nLenY;

                        // 오차 범위 1픽셀 이내면 Stop
                        if (Math.Abs(nLenX) < 2 && Math.Abs(nLenY) < 2)
                        {
                            // Convergence needs two consecutive frames within one pixel. Then the
                            // summed pan, which moved a point |W/2 - clickX| pixels to the centre,
                            // is rescaled to a quarter width and doubled. Example: W 640, click X
                            // 480, sum 400 gives 400 * 160 / 160 = 400, then 800 per half width.
                            if (bFinish)
                            {
                                fMaxPan = Math.Abs(fMaxPan * (liveView1.Width / 4) / Math.Abs(liveView1.Width / 2 - mouseCalibrationPoint.X));
                                fMaxTilt = Math.Abs(fMaxTilt * (liveView1.Height / 4) / Math.Abs(liveView1.Height / 2 - mouseCalibrationPoint.Y));
                                fMaxPan *= 2;
                                fMaxTilt *= 2;
                                break;
                            }
                            bFinish = true;
                            Thread.Sleep(0);
                        }
                        else
                        {
                            bFinish = false;

                            // Tilt takes twice the pan step each iteration.
                            nPan = nTempPosition;
                            nTilt = nTempPosition * 2;

                            //ptzA,B 반전
                            if (chkPanDirection.Checked)
                            {
                                nPan = -nPan;
                            }

                            if (chkTiltDirection.Checked)
                            {
                                nTilt = -nTilt;
                            }

                            // A positive offset means the feature sits left of (or above) the
                            // centre. The step and the fMaxPan sum move together, so the sum ends
                            // as the net signed pan applied.
                            if (nLenX > 0)
                            {
                                sAbsInfo.fPan = sAbsInfo.fPan - nPan;
                                fMaxPan = fMaxPan - nPan;
                            }
                            else if (nLenX < 0)
                            {
                                sAbsInfo.fPan = sAbsInfo.fPan + nPan;
                                fMaxPan = fMaxPan + nPan;
                            }

                            // Wraps pan into the range 0 to 65534: -100 becomes 65435 and 65600
                            // becomes 65.
                            if (sAbsInfo.fPan < 0)
                            {
                                sAbsInfo.fPan = sAbsInfo.fPan + 65535;
                            }
                            sAbsInfo.fPan = sAbsInfo.fPan % 65535;


                            if (nLenY > 0)
                            {
                                sAbsInfo.fTilt = sAbsInfo.fTilt - nTilt;
                                fMaxTilt = fMaxTilt - nTilt;
                            }
                            else if (nLenY < 0)
                            {
                                sAbsInfo.fTilt = sAbsInfo.fTilt + nTilt;
                                fMaxTilt = fMaxTilt + nTilt;
                            }

                            if (sAbsInfo.fTilt < 0)
                            {
                                sAbsInfo.fTilt = 0;
                            }

                            if (sAbsInfo.fTilt > 65535)
                            {
                                sAbsInfo.fTilt = 65535;
                            }

                            // Convert.ToInt32 rounds pan and tilt to the nearest integer, ties to
                            // even, while zoom and focus are truncated by the casts.
                            videoManager.ExecutePTZAbsoluteMoveTo(_device.DeviceID, Convert.ToInt32(sAbsInfo.fPan), Convert.ToInt32(sAbsInfo.fTilt), (int)sAbsInfo.fZoom, (int)sAbsInfo.fFocus);

                            if (Panlabel.InvokeRequired)
                            {
                                SetPositionTextCallback callback = new SetPositionTextCallback(SetPTZPositionOnLabel);
                                this.Invoke(callback);
                            }
                            else
                                SetPTZPositionOnLabel();

                            // Gives the camera time to finish the move before the next frame is
                            // matched.
                            Thread.Sleep(500);

                            emguImage.Dispose();
                            emguImage = GrabFrame(out dt);

                            // Compares with the previous offsets: offsets (40, 30) twice in a row
                            // mean no movement, so the step rises to 60, while (40, 30) followed
                            // by (10, 30) changed by 30 > 2, so the step drops by 10.
                            if (nPrevPanPosition == nLenX && nPrevTiltPosition == nLenY)
                            {
                                nTempPosition += 10;
                            }
                            else if (Math.Abs(Math.Abs(nPrevPanPosition) - Math.Abs(nLenX)) > 2 || Math.Abs(Math.Abs(nPrevTiltPosition) - Math.Abs(nLenY)) > 2)
                            {
                                if (nTempPosition > 20)
                                {
                                    nTempPosition -= 10;
                                }
                            }

                            nPrevPanPosition = nLenX;
                            nPrevTiltPosition = nLenY;
                        }
                    }
                }

                // With dScaleRatio 2, the template is the centre half of the frame, (160, 120,
                // 320, 240) on 640x480, which is how the view should look once the zoom has
                // doubled.
                emguImage.Dispose();
                emguImage = GrabFrame(out dt);
                /////////////////////Zoom/////////////////////
                double dCoefficient = 1;
                double dScale = 2;

                double dScaleRatio = dScale / dCoefficient;

                Image<Gray, byte> emguRatioROI = emguImage.Copy(
                        new Rectangle(
                        Convert.ToInt32(emguImage.Width / (dScaleRatio * 2)),
                        Convert.ToInt32(emguImage.Height / (dScaleRatio * 2)),
                        Convert.ToInt32(emguImage.Width / dScaleRatio),
                        Convert.ToInt32(emguImage.Height / dScaleRatio))).Resize(320, 240, Emgu.CV.CvEnum.INTER.CV_INTER_LINEAR);

                // Ratio reached so far as a whole multiple: 1, 2, 4, 8. Keys are recorded as ratio
                // times ten, so doubling yields 20, 40, 80 and the 1.5x marks yield 15, 30, 60.
                int nCoefficient = 1;
                int nLenZoom;
                nPrevPanPosition = 0;

                nTempPosition = 50;
                bFinish = false;

                // Reused here as the previous zoom score, seeded with 50.
                nPrevPanPosition = nTempPosition;

                int nRetryCnt = 0;

                while (true)
                {
                    // The code treats the score as percent-like: 0 or negative means no match,
                    // above 75 passes the 1.5x mark, and 99 or more means the doubled view has
                    // been reached.
                    Image<Bgr, byte> emguZoomResult = DrawMatches.FindZoomValue(emguRatioROI, emguImage, out nLenZoom);

                    // Same adaptive step as in the pan phase, keyed on the zoom score: an
                    // unchanged score grows the step, and a jump of more than 2 at a score of at
                    // least 50 shrinks it while it is above 20.
                    if (nPrevPanPosition == nLenZoom && nLenZoom != 50)
                    {
                        nTempPosition += 10;
                    }
                    else if (Math.Abs(Math.Abs(nLenZoom) - Math.Abs(nPrevPanPosition)) > 2 && nLenZoom >= 50 && nTempPosition > 20)
                    {
                        nTempPosition -= 10;
                    }

                    nPrevPanPosition = nLenZoom;

                    ShowMatchImage(emguZoomResult);
                    emguZoomResult.Dispose();

                    // 0 값이 나온 경우 음수 값이 나오면 잠시 기다려보도록 한다.
                    // 카메라의 동작 상태를 기다림.
                    if (nLenZoom == 0)
                    {
                        // Each failed match waits 3 s and grabs a new frame. A good score resets
                        // the count, so 11 failures in a row (about 33 s) end the zoom phase with
                        // the points gathered so far.
                        nRetryCnt++;
                        System.Threading.Thread.Sleep(3000);

                        if (nRetryCnt > 10)
                        {
                            break;
                        }
                        emguImage.Dispose();
                        emguImage = GrabFrame(out dt);
                        continue;
                    }
                    else if (nLenZoom < 0)
                    {
                        nRetryCnt++;
                        System.Threading.Thread.Sleep(3000);
                        if (nRetryCnt > 10)
                        {
                            break;
                        }
                        emguImage.Dispose();
                        emguImage = GrabFrame(out dt);
                        continue;
                    }
                    else
                    {
                        // OK 값이 나온 경우 0으로 Reset해준다.
                        nRetryCnt = 0;
                    }

                    // Doubles the ratio, records it against the current zoom value, and cuts a
                    // fresh centre template from the current frame so the next doubling is
                    // measured from here. The zoom is not moved in this pass; the frame is matched
                    // again with the new template.
                    if (Math.Abs(nLenZoom) >= 99)
                    {
                        nCoefficient = Convert.ToInt32(nCoefficient * dScaleRatio);
                        nLenZoom = 0;

                        if (!zoomLevelList.ContainsKey(Convert.ToInt32(nCoefficient * 10)))
                        {
                            zoomLevelList.Add(Convert.ToInt32(nCoefficient * 10), sAbsInfo.fZoom);
                            panel1.Invalidate();
                        }

                        emguRatioROI.Dispose();
                        emguRatioROI = emguImage.Copy(
                            new Rectangle(
                            Convert.ToInt32(emguImage.Width / (dScaleRatio * 2)),
                            Convert.ToInt32(emguImage.Height / (dScaleRatio * 2)),
                            Convert.ToInt32(emguImage.Width / dScaleRatio), Convert.ToInt32(emguImage.Height / dScaleRatio))).Resize(320, 240, Emgu.CV.CvEnum.INTER.CV_INTER_LINEAR);

                        // 2배수 체크 다시 하도록끔

                        bFinish = false;

                        continue;

                    }
                    else if (Math.Abs(nLenZoom) > 75 && !bFinish)
                    {
                        if (!zoomLevelList.ContainsKey(Convert.ToInt32(nCoefficient * 15.0)))
                        {
                            zoomLevelList.Add(Convert.ToInt32(nCoefficient * 15), sAbsInfo.fZoom);
                            panel1.Invalidate();
                        }
                        bFinish = true;

                        continue;
                    }
                    else
                    {
                        // Otherwise zooms in by one adaptive step, sends the move, waits 2 s and
                        // matches a new frame.
                        sAbsInfo.fZoom += nTempPosition;

                        // At the zoom limit it records a fractional ratio from the last score and
                        // stops. Example: multiple 4 and score 60 give round(4 * 2 * 0.6 * 10) =
                        // 48.
                        if (sAbsInfo.fZoom >= 65535)
                        {
                            sAbsInfo.fZoom = 65535;
                            if (!zoomLevelList.ContainsKey(Convert.ToInt32(Math.Round((nCoefficient * (dScaleRatio * (nLenZoom / 100.0))) * 10, 0))))
                            {
                                zoomLevelList.Add(Convert.ToInt32(Math.Round((nCoefficient * (dScaleRatio * (nLenZoom / 100.0))) * 10, 0)), sAbsInfo.fZoom);
                                panel1.Invalidate();
                            }
                            break;
                        }

                        videoManager.ExecutePTZAbsoluteMoveTo(_device.DeviceID, Convert.ToInt32(sAbsInfo.fPan), Convert.ToInt32(sAbsInfo.fTilt), (int)sAbsInfo.fZoom, (int)sAbsInfo.fFocus);

                        if (Panlabel.InvokeRequired)
                        {
                            SetPositionTextCallback callback = new SetPositionTextCallback(SetPTZPositionOnLabel);
                            this.Invoke(callback);
                        }
                        else
                            SetPTZPositionOnLabel();

                        Thread.Sleep(2000);

                        emguImage.Dispose();
                        emguImage = GrabFrame(out dt);
                    }
                }

                // Resends the final position and refreshes the labels after the zoom loop ends.
                videoManager.ExecutePTZAbsoluteMoveTo(_device.DeviceID, Convert.ToInt32(sAbsInfo.fPan), Convert.ToInt32(sAbsInfo.fTilt), (int)sAbsInfo.fZoom, (int)sAbsInfo.fFocus);

                if (Panlabel.InvokeRequired)
                {
                    SetPositionTextCallback callback = new SetPositionTextCallback(SetPTZPositionOnLabel);
                    this.Invoke(callback);
                }
                else
                    SetPTZPositionOnLabel();

                Thread.Sleep(2000);
                videoManager.EnableRenderEvent(liveView1.DisplayID, true);
            }
            catch (Exception ex)
            {
                if (!(ex is ThreadAbortException))
                {
                    failMessage = ex.Message;
                }
                bStartCalibration = false;
                videoManager.EnableRenderEvent(liveView1.DisplayID, true);
                GC.Collect();
            }
            finally
            {
                // Starts from a clone of the stored setting, or a new one. The checked direction
                // boxes store negative maximums, so the sign carries the axis direction.
                PTZCalibrationSetting oPTZCalibrationSetting =
                    _device.Camera.PTZCalibrationSetting != null ? _device.Camera.PTZCalibrationSetting.Clone() : new PTZCalibrationSetting();
                oPTZCalibrationSetting.MaxPanValue = (int)fMaxPan;
                oPTZCalibrationSetting.MaxTiltValue = (int)fMaxTilt;
                if (chkPanDirection.Checked)
                {
                    oPTZCalibrationSetting.MaxPanValue = -(int)fMaxPan;
                }

                if (chkTiltDirection.Checked)
                {
                    oPTZCalibrationSetting.MaxTiltValue = -(int)fMaxTilt;
                }

                oPTZCalibrationSetting.CameraID = _device.Camera.CameraID;

                if (failMessage == null && CustomMessageBox.Show(Teldalia.Client.Shared.Properties.Resources.SaveCalibration,
                    Teldalia.Client.Shared.Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == CustomDialogResult.Yes)
                {
                    // A setting with ID 0 or below is added. Otherwise it is updated and its old
                    // zoom rows are deleted from a separate list filled from the entity's
                    // collection, before the new rows are added.
                    using (var transaction = new TransactionTask(_connection.Data))
                    {
                        if (oPTZCalibrationSetting.ID <= 0)
                        {
                            transaction.AddEntity<PTZCalibrationSetting>(oPTZCalibrationSetting);
                        }
                        else
                        {
                            transaction.UpdateEntity<PTZCalibrationSetting>(oPTZCalibrationSetting);
                            SortedBindingList<PTZCalibrationZoomSetting> ptzCalibrationZoomSettings = new SortedBindingList<PTZCalibrationZoomSetting>();

                            ptzCalibrationZoomSettings.AddList(oPTZCalibrationSetting.PTZCalibrationZoomSettings);

                            foreach (var zoomSetting in ptzCalibrationZoomSettings)
                            {
                                transaction.DeleteEntity<PTZCalibrationZoomSetting>(zoomSetting.ID);
                            }
                        }

                        if (zoomLevelList.Values[zoomLevelList.Count - 1] != 65565)
                        {
                            // Extrapolates a full-zoom point through the origin: last key 40 at
                            // value 30000 gives 40 * 65535 / 30000, about 87, so (87, 65535) is
                            // added. When the last value is already 65535 the key equals itself,
                            // so nothing is added.
                            int nZoomValue = Convert.ToInt32(zoomLevelList.Keys[zoomLevelList.Count - 1] * 65535 / zoomLevelList.Values[zoomLevelList.Count - 1]);

                            if (!zoomLevelList.ContainsKey(nZoomValue))
                            {
                                zoomLevelList.Add(nZoomValue, 65535);
                                panel1.Invalidate();
                            }

                        }

                        // Each measured pair becomes one zoom row: ZoomRatio is the key (ratio
                        // times ten) and ZoomValue is the truncated zoom value.
                        for (int i = 0; i < zoomLevelList.Count; i++)
                        {
                            PTZCalibrationZoomSetting zoomSetting = new PTZCalibrationZoomSetting();
                            zoomSetting.PTZCalibrationSettingID = oPTZCalibrationSetting.ID;
                            zoomSetting.ZoomRatio = zoomLevelList.Keys[i];
                            zoomSetting.ZoomValue = (int)zoomLevelList.Values[i];
                            transaction.AddEntity<PTZCalibrationZoomSetting>(zoomSetting);
                        }

                        transaction.Commit();
                    }
                }

                // The flag is cleared on every path, and the button caption is updated on the UI
                // thread.
                emguImage.Dispose();

                bStartCalibration = false;

                if (btnCalibration.InvokeRequired)
                {
                    SetPositionTextCallback callback = new SetPositionTextCallback(SetCalibrationBtnText);
                    this.Invoke(callback);
                }
                else
                    SetCalibrationBtnText();
            }

            // A failure message replaces the completion path, so the interpolation is not rebuilt
            // after an error.
            if (failMessage != null)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    _waitingTimer.Stop();
                    loadingCircle.Visible = false;
                    loadingCircle.Active = false;
                    CustomMessageBox.Show(failMessage);
                }));
                return;
            }

            EndCalibration();
        }

        /// <summary>
        /// Only this dialog's display is affected. The pending redraw request is handed over once
        /// and then cleared.
        /// </summary>
        void videoManager_PrepareDisplayStream(object sender, EventHandlers.BeforeStreamDisplayEventArgs e)
        {
            if (e.DisplayID != liveView1.DisplayID)
            {
                return;
            }

            e.Redraw = redraw;
            redraw = false;
        }

        /// <summary>
        /// Draws the overlays with GDI+ straight onto the renderer's device context for each frame.
        /// The move line appears only outside calibration; during calibration the crosshair shows
        /// while the worker runs and the zoom box before it starts; the drag box shows only while a
        /// test drag is active.
        /// </summary>
        void videoManager_BeforeDisplayStream(object sender, EventHandlers.StreamDisplayEventArgs e)
        {
            if (e.DisplayID != liveView1.DisplayID)
            {
                return;
            }

            using (Graphics g = Graphics.FromHdcInternal(e.DCHandle))
            {
                if (bGetPosition && !bStartCalibration)
                {
                    DrawPTZMoveLine(g);
                }

                if (bStartCalibration)
                {
                    if (hCalibrationThread != null && hCalibrationThread.IsAlive)
                    {
                        DrawCrossHelpLine(g);
                    }
                    else
                    {
                        DrawZoomBox(g);
                    }
                }

                if (bDrawRectClickTest && bOneClickTEST)
                {
                    DrawClickBox(g);
                }
            }

        }

        /// <summary>
        /// Returning the target to the centre makes a running PTZMoveProc compute zero steps.
        /// </summary>
        void liveView1_TileMouseLeave(object sender, TileBinding tileBinding, EventArgs e)
        {
            mouseMovePoint = CenterPoint;
        }

        /// <summary>
        /// Routes the cursor by mode: the calibration box, the test drag, or the live move target.
        /// The final block keeps the test anchor following the cursor whenever no drag is active,
        /// whatever the mode.
        /// </summary>
        void liveView1_TileMouseMove(object sender, TileBinding tileBinding, MouseEventArgs e)
        {
            if (bStartCalibration)
            {
                drawRect = GetDrawRectangle(e.Location);
            }
            else if (bOneClickTEST)
            {
                if (bDrawRectClickTest)
                {
                    drawRect = DrawOneClickRectangle(e.Location);
                }
                else
                {
                    mouseOneClickTestPoint = e.Location;
                }
            }
            else
            {
                mouseMovePoint = e.Location;
            }

            if (!bDrawRectClickTest)
            {
                mouseOneClickTestPoint = e.Location;
            }
        }

        /// <summary>
        /// Outside calibration, with a known position, each press starts a fresh PTZMoveProc and
        /// aborts any earlier thread first. In test mode the press also fixes the drag anchor, so
        /// both can begin together.
        /// </summary>
        void liveView1_TileMouseDown(object sender, TileBinding tileBinding, MouseEventArgs e)
        {
            if (!bStartCalibration)
            {
                if (bGetPosition)
                {
                    if (hMoveThread != null)
                    {
                        if (hMoveThread.IsAlive)
                        {
                            hMoveThread.Abort();
                        }

                        hMoveThread = null;
                    }

                    hMoveThread = new Thread(new ThreadStart(this.PTZMoveProc));
                    // The flag is set before Start so the new thread's loop does not exit at once.
                    bRunningPTZMove = true;
                    hMoveThread.Start();
                }
            }

            if (bOneClickTEST)
            {
                bDrawRectClickTest = true;
                mouseOneClickTestPoint = e.Location;
            }
        }

        /// <summary>
        /// In calibration mode, ignores releases while a worker runs, clamps the release to the
        /// middle half of the tile (160 to 480 in X on a 640-wide tile), and starts the spinner,
        /// the timer and CalibrationProc. In test mode it turns the drag into one absolute move;
        /// otherwise it stops the move thread.
        /// </summary>
        void liveView1_TileMouseUp(object sender, TileBinding tileBinding, MouseEventArgs e)
        {
            if (bStartCalibration)
            {
                if (hCalibrationThread != null)
                {
                    if (hCalibrationThread.IsAlive)
                    {
                        return;
                    }
                }

                mouseMovePoint = e.Location;

                if (mouseMovePoint.X < liveView1.Width / 4)
                {
                    mouseMovePoint.X = liveView1.Width / 4;
                }

                if (mouseMovePoint.X > liveView1.Width / 4 * 3)
                {
                    mouseMovePoint.X = liveView1.Width / 4 * 3;
                }

                if (mouseMovePoint.Y < liveView1.Height / 4)
                {
                    mouseMovePoint.Y = liveView1.Height / 4;
                }

                if (mouseMovePoint.Y > liveView1.Height / 4 * 3)
                {
                    mouseMovePoint.Y = liveView1.Height / 4 * 3;
                }

                mouseCalibrationPoint = mouseMovePoint;

                // Expanding the group fires GroupExpandChanged, which enlarges the form, and
                // ShowMatchImage only draws while the group is expanded.
                dataLayoutControl1.Root.Expanded = true;

                loadingCircle.Visible = true;
                loadingCircle.Active = true;
                lblPastTime.Visible = true;
                _startTime = System.DateTime.Now;
                _waitingTimer.Start();

                hCalibrationThread = new Thread(new ThreadStart(this.CalibrationProc));
                hCalibrationThread.Start();

                return;
            }

            if (bOneClickTEST)
            {
                bDrawRectClickTest = false;
                // Current ratio times ten from the interpolated table; -1 means interpolation has
                // not been run, and the release is then ignored.
                double nZoom = GetZoomLevel(sAbsInfo.fZoom);
                if (nZoom == -1)
                {
                    return;
                }

                // The offset of the box centre from the tile centre, as a fraction of half the
                // tile, times the half-width calibration divided by the zoom ratio. Example: W
                // 640, fMaxPan 800, level 20 and centre X 480 give 800 / 2 * (-160 / 320) = -200,
                // so pan grows by 200.
                double fNewPan = fMaxPan / (nZoom / 10) * ((double)(liveView1.Width / 2 - mouseOneClickTestCenterPoint.X) / ((double)(liveView1.Width / 2)));
                double fNewTilt = fMaxTilt / (nZoom / 10) * ((double)(liveView1.Height / 2 - mouseOneClickTestCenterPoint.Y) / ((double)(liveView1.Height / 2)));

                if (chkPanDirection.Checked)
                {
                    fNewPan = -fNewPan;
                }

                if (chkTiltDirection.Checked)
                {
                    fNewTilt = -fNewTilt;
                }

                sAbsInfo.fPan = sAbsInfo.fPan - fNewPan;
                sAbsInfo.fTilt = sAbsInfo.fTilt - fNewTilt;

                // Example: level 20 with factor 4 becomes 80 when zooming in and 5 when zooming
                // out; GetZoomValue then maps 5 to the first stored value.
                if (bZoomIn)
                {
                    nZoom *= fZoomPercentage;
                }
                else
                {
                    nZoom = nZoom / fZoomPercentage;
                }

                sAbsInfo.fZoom = GetZoomValue(Convert.ToInt32(nZoom));
                videoManager.ExecutePTZAbsoluteMoveTo(_device.DeviceID, (int)sAbsInfo.fPan, (int)sAbsInfo.fTilt, (int)sAbsInfo.fZoom, (int)sAbsInfo.fFocus);
                bRunningPTZMove = false;

                if (Panlabel.InvokeRequired)
                {
                    SetPositionTextCallback callback = new SetPositionTextCallback(SetPTZPositionOnLabel);
                    this.Invoke(callback);
                }
                else
                    SetPTZPositionOnLabel();

                return;
            }

            bRunningPTZMove = false;
        }

        /// <summary>
        /// Only requests the position; the reply arrives later through
        /// VideoManager_AbsolutePTZCommandEvent, which fills sAbsInfo and the labels. The step-2
        /// button is enabled here.
        /// </summary>
        private void btnGetPTZPosition_Click(object sender, EventArgs e)
        {
            btnMovePosition.Enabled = true;
            this.videoManager.ExecutePTZCommand(_device.DeviceID, PTZCommand.GetPosXY, new object[0]);
        }

        /// <summary>
        /// Starting only arms calibration after confirmation; the worker begins at the next mouse
        /// up in the tile. The list is seeded with (10, 1), meaning 1x at zoom value 1, which
        /// matches the zoom that btnMovePosition sends.
        /// </summary>
        private void btnCalibration_Click(object sender, EventArgs e)
        {
            CustomDialogResult sRcl = CustomDialogResult.No;

            if (!bStartCalibration)
            {
                sRcl = CustomMessageBox.Show(Teldalia.Client.Shared.Properties.Resources.CalibrationStartAsk,
                    this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (sRcl != CustomDialogResult.Yes)
                    return;

                btnCalibration.Text = "  3. " + Teldalia.Client.Shared.Properties.Resources.CalibrationStop;

                bStartCalibration = true;
                zoomLevelList.Clear();
                zoomLevelList.Add(10, 1);
                fMaxPan = 0;
                fMaxTilt = 0;
            }
            else
            {
                sRcl = CustomMessageBox.Show(Teldalia.Client.Shared.Properties.Resources.CalibrationStopAsk,
                    this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (sRcl == CustomDialogResult.Yes)
                {
                    // Stopping aborts a running worker and restores the caption, spinner, timer
                    // and render events; the points measured so far stay in zoomLevelList.
                    if (hCalibrationThread != null && hCalibrationThread.IsAlive)
                    {
                        hCalibrationThread.Abort();
                        hCalibrationThread = null;
                    }
                    btnCalibration.Text = "  3. " + Teldalia.Client.Shared.Properties.Resources.CalibrationStart;

                    bStartCalibration = false;
                    loadingCircle.Active = false;
                    _waitingTimer.Stop();
                    videoManager.EnableRenderEvent(liveView1.DisplayID, true);
                }
            }
        }

        /// <summary>
        /// Enables step 3. If no position was read, confirming treats the camera as being at pan 0,
        /// tilt 0, focus 0. Zoom is always reset to 1 so calibration starts from the seeded 1x
        /// point.
        /// </summary>
        private void btnMovePosition_Click(object sender, EventArgs e)
        {
            btnCalibration.Enabled = true;
            if (!bGetPosition)
            {
                CustomDialogResult sRcl = CustomDialogResult.No;
                sRcl = CustomMessageBox.Show(Teldalia.Client.Shared.Properties.Resources.CalibrationMoveAnyway,
                    btnMovePosition.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (sRcl != CustomDialogResult.Yes)
                    return;

                bGetPosition = true;


                sAbsInfo.fPan = 0;
                sAbsInfo.fTilt = 0;
                sAbsInfo.fZoom = 1;
                sAbsInfo.fFocus = 0;
                SetPTZPositionOnLabel();
            }

            sAbsInfo.fZoom = 1;
            ZoomText = sAbsInfo.fZoom.ToString();
            videoManager.ExecutePTZAbsoluteMoveTo(_device.DeviceID, (int)sAbsInfo.fPan, (int)sAbsInfo.fTilt, (int)sAbsInfo.fZoom, (int)sAbsInfo.fFocus);
        }

        /// <summary>
        /// Marshals to the UI thread and ignores other devices. A missing result parameter falls
        /// back to 65536, so that axis is shown as not read.
        /// </summary>
        void VideoManager_AbsolutePTZCommandEvent(object sender, EventHandlers.AbsolutePTZCommandEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandlers.AbsolutePTZCommandEventHandler(this.VideoManager_AbsolutePTZCommandEvent), sender, e);
                return;
            }

            if (e.DeviceID != this._device.DeviceID)
            {
                return;
            }

            sAbsInfo.fPan = SafeParameter.AsInteger(e.ResultParameters, "AbsoluteX", 65536);
            sAbsInfo.fTilt = SafeParameter.AsInteger(e.ResultParameters, "AbsoluteY", 65536);
            sAbsInfo.fZoom = SafeParameter.AsInteger(e.ResultParameters, "AbsoluteZ", 65536);
            sAbsInfo.fFocus = SafeParameter.AsInteger(e.ResultParameters, "AbsoluteF", 65536);
            SetPTZPositionOnLabel();
        }

        /// <summary>
        /// Appends the same extrapolated full-zoom point as the save path, builds Hermite tangents,
        /// then samples every segment nStage times. Keys are rounded and duplicates skipped, so
        /// interpolationList holds one value per integer key from the first key to the last.
        /// </summary>
        private void btnInterpolation_Click(object sender, EventArgs e)
        {
            btnOneClickTEST.Enabled = true;
            if (zoomLevelList.Count == 0)
            {
                return;
            }

            interpolationList.Clear();

            if (zoomLevelList.Values[zoomLevelList.Count - 1] != 65565)
            {
                int nZoomValue = Convert.ToInt32(zoomLevelList.Keys[zoomLevelList.Count - 1] * 65535 / zoomLevelList.Values[zoomLevelList.Count - 1]);

                if (!zoomLevelList.ContainsKey(nZoomValue))
                {
                    zoomLevelList.Add(nZoomValue, 65535);
                    panel1.Invalidate();
                }
            }

            using (new PerformanceChecker("Interpolation"))
            {
                int nSize = zoomLevelList.Count;

                // Fewer than two points cannot form a segment, and EstimateTangents needs at least
                // two.
                if (nSize < 2)
                {
                    return;
                }

                double[] dPos = new double[nSize];
                double[] dValue = new double[nSize];
                double[] dTan = new double[nSize];
                for (int i = 0; i < nSize; i++)
                {
                    dTan[i] = 0;
                }

                for (int i = 0; i < nSize; i++)
                {
                    dPos[i] = zoomLevelList.Keys[i];
                    dValue[i] = zoomLevelList.Values[i];
                }

                EstimateTangents(ref dPos, ref dValue, ref dTan, nSize);

                //find how large transition interval is 
                int nStage = zoomLevelList.Keys[zoomLevelList.Count - 1] - zoomLevelList.Keys[0];

                //add first node actual clicked as actual position
                interpolationList.Add(zoomLevelList.Keys[0], zoomLevelList.Values[0]);

                //unit step-size, used as x or u for commodon 0~1(u)
                try
                {
                    for (int i = 0; i < nSize - 1; i++)
                    {
                        // The segment width scales the tangents, because the Hermite basis runs
                        // over u from 0 to 1.
                        double dIzm = dPos[i + 1] - dPos[i];
                        for (int j = 1; j <= nStage; j++)
                        {
                            double myU = (double)j / nStage;
                            double temp = (double)myU * myU;

                            //H00: 2t^3-3t^2+1
                            double H00 = 2.0 * temp * myU - 3.0 * temp + 1.0;
                            //H10: t^3-2t^2+t
                            double H10 = temp * myU - temp * 2.0 + myU;
                            //H01: -2t^3+3t^2
                            double H01 = -2.0 * temp * myU + 3.0 * temp;
                            //H11: t^3-t^2
                            double H11 = temp * myU - 1.0 * temp;

                            double dHermiteValue = H00 * dValue[i] + H10 * dIzm * dTan[i] + H01 * dValue[i + 1] + H11 * dIzm * dTan[i + 1];

                            // nStage spans all keys, so each sample advances at most one key and
                            // every integer key in a segment is reached. Example with keys 10, 20,
                            // 40 and 87: nStage is 77, and each segment is sampled 77 times.
                            if (!interpolationList.ContainsKey(Convert.ToInt32(dPos[i] + myU * dIzm + 0.5)))
                            {
                                interpolationList.Add(Convert.ToInt32(dPos[i] + myU * dIzm + 0.5), Convert.ToInt32(dHermiteValue + 0.5));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    //Do Nothing
                }
            }

            panel1.Invalidate();
        }

        /// <summary>
        /// Toggles test mode and swaps the step-4 caption; an active drag is not cancelled here.
        /// </summary>
        private void btnOneClickTEST_Click(object sender, EventArgs e)
        {
            if (!bOneClickTEST)
            {
                btnOneClickTEST.Text = "  4. " + Teldalia.Client.Shared.Properties.Resources.CalibrationMoveTestStop;
                bOneClickTEST = true;
            }
            else
            {
                btnOneClickTEST.Text = "  4. " + Teldalia.Client.Shared.Properties.Resources.CalibrationMoveTestStart;
                bOneClickTEST = false;
            }
        }

        /// <summary>
        /// Draws axis lines, then the measured points in red with X scaled so the last ratio meets
        /// the right edge, and the interpolated table in blue spaced evenly by index. Both plot the
        /// value as a fraction of 65535 of the height, upward. Example: panel width 300 and last
        /// key 87 give about 34.5 px per 1x, so key 20 lands at about 69.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            double nWidth = panel1.Width;
            double nHeight = panel1.Height;

            SolidBrush brush = new SolidBrush(Color.Aquamarine);

            using(Pen pen = new Pen(Color.GreenYellow, 1))
            {
                e.Graphics.DrawLine(pen, new Point(1, 1), new Point(1, panel1.Height - 1));
                e.Graphics.DrawLine(pen, new Point(1, panel1.Height - 1), new Point(panel1.Width - 1, panel1.Height - 1));
            }

            using (Pen pen = new Pen(Color.Red, 1))
            using (Pen bluePen = new Pen(Color.Blue, 1))
            {
                // bPaintAll draws both curves; otherwise bPaintInterpolation chooses between the
                // red and the blue one.
                if (bPaintAll)
                {
                    if (zoomLevelList.Count <= 0)
                        return;

                    double nMax100 = zoomLevelList.Keys[zoomLevelList.Count - 1] / 10.0;
                    double nMax100ZoomValue = (double)zoomLevelList.Values[zoomLevelList.Count - 1];

                    double nRatioWidth = nWidth / nMax100;
                    double nRatioHeight = nHeight / nMax100ZoomValue;

                    for (int i = 0; i < zoomLevelList.Count - 1; i++)
                    {
                        g.DrawLine(pen,
                            Convert.ToInt32(zoomLevelList.Keys[i] / 10.0 * nRatioWidth),
                            Convert.ToInt32(nHeight - zoomLevelList.Values[i] / 65535.0 * nHeight),
                            Convert.ToInt32(zoomLevelList.Keys[i + 1] / 10.0 * nRatioWidth),
                            Convert.ToInt32(nHeight - zoomLevelList.Values[i + 1] / 65535.0 * nHeight));
                    }

                    if (interpolationList.Count <= 0)
                        return;

                    double nMax100Inter = interpolationList.Keys[interpolationList.Count - 1] / 10;
                    double nMax100ZoomValueInter = (double)interpolationList.Values[interpolationList.Count - 1];

                    nRatioWidth = (double)nWidth / (interpolationList.Count - 1);
                    nRatioHeight = nHeight / nMax100ZoomValueInter;

                    for (int i = 0; i < interpolationList.Count - 1; i++)
                    {
                        g.DrawLine(bluePen,
                                Convert.ToInt32(nRatioWidth * i),
                                Convert.ToInt32(nHeight - interpolationList.Values[i] / 65535.0 * nHeight),
                                Convert.ToInt32(nRatioWidth * (i + 1)),
                                Convert.ToInt32(nHeight - interpolationList.Values[i + 1] / 65535.0 * nHeight));
                    }
                }
                else if (!bPaintInterpolation)
                {
                    if (zoomLevelList.Count <= 0)
                        return;

                    double nMax100 = zoomLevelList.Keys[zoomLevelList.Count - 1] / 10.0;
                    double nMax100ZoomValue = (double)zoomLevelList.Values[zoomLevelList.Count - 1];

                    double nRatioWidth = nWidth / nMax100;
                    double nRatioHeight = nHeight / nMax100ZoomValue;

                    for (int i = 0; i < zoomLevelList.Count - 1; i++)
                    {
                        g.DrawLine(pen,
                            Convert.ToInt32(zoomLevelList.Keys[i] / 10.0 * nRatioWidth),
                            Convert.ToInt32(nHeight - zoomLevelList.Values[i] / 65535.0 * nHeight),
                            Convert.ToInt32(zoomLevelList.Keys[i + 1] / 10.0 * nRatioWidth),
                            Convert.ToInt32(nHeight - zoomLevelList.Values[i + 1] / 65535.0 * nHeight));
                    }
                }
                else
                {
                    if (interpolationList.Count <= 0)
                        return;

                    double nMax100Inter = interpolationList.Keys[interpolationList.Count - 1] / 10;
                    double nMax100ZoomValueInter = (double)interpolationList.Values[interpolationList.Count - 1];

                    double nRatioWidth = (double)nWidth / (interpolationList.Count - 1);
                    double nRatioHeight = nHeight / nMax100ZoomValueInter;

                    for (int i = 0; i < interpolationList.Count - 1; i++)
                    {
                        g.DrawLine(bluePen,
                                Convert.ToInt32(nRatioWidth * i),
                                Convert.ToInt32(nHeight - interpolationList.Values[i] / 65535.0 * nHeight),
                                Convert.ToInt32(nRatioWidth * (i + 1)),
                                Convert.ToInt32(nHeight - interpolationList.Values[i + 1] / 65535.0 * nHeight));
                    }
                }
            }
        }

        /// <summary>
        /// Ties expanding or collapsing the layout group to resizing the form.
        /// </summary>
        private void dataLayoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            this.UpdateCalibrationInfomation(e.Group.Expanded);
        }

        /// <summary>
        /// Sets the 500 ms tick, collapses the information panel, then subscribes to group changes,
        /// so that initial collapse is done by a direct call.
        /// </summary>
        private void AbsoluteCalibration_Load(object sender, EventArgs e)
        {
            _waitingTimer.Tick += _waitingTimer_Tick;
            _waitingTimer.Interval = 500;
            this.UpdateCalibrationInfomation(false);
            this.dataLayoutControl1.GroupExpandChanged += dataLayoutControl1_GroupExpandChanged;
        }

        /// <summary>
        /// Shows the time since _startTime as hh:mm:ss; Hours leaves out whole days.
        /// </summary>
        void _waitingTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                DateTime now = DateTime.Now;
                TimeSpan past = now - _startTime;
                lblPastTime.Text = string.Format("{0:d2}:{1:d2}:{2:d2}", past.Hours, past.Minutes, past.Seconds);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stops the move loop, aborts both workers, unsubscribes the video manager handlers, and
        /// turns off render events so no overlay is drawn after the form closes.
        /// </summary>
        private void AbsoluteCalibration_FormClosing(object sender, FormClosingEventArgs e)
        {
            bRunningPTZMove = false;
            if (hMoveThread != null)
            {
                if (hMoveThread.IsAlive)
                {
                    hMoveThread.Abort();
                }

                hMoveThread = null;
            }

            if (hCalibrationThread != null)
            {
                if (hCalibrationThread.IsAlive)
                {
                    hCalibrationThread.Abort();
                }

                hCalibrationThread = null;
            }

            if (videoManager != null)
            {
                videoManager.AbsolutePTZCommandEvent -= new EventHandlers.AbsolutePTZCommandEventHandler(VideoManager_AbsolutePTZCommandEvent);
                videoManager.BeforeDisplayStream -= new EventHandlers.StreamDisplayEventHandler(videoManager_BeforeDisplayStream);
                videoManager.PrepareDisplayStream -= new EventHandlers.BeforeStreamDisplayEventHandler(videoManager_PrepareDisplayStream);
                videoManager.EnableRenderEvent(liveView1.DisplayID, false);
            }
            liveView1.TileMouseMove -= new TileMouseEventHandler(liveView1_TileMouseMove);
            liveView1.TileMouseDown -= new TileMouseEventHandler(liveView1_TileMouseDown);
            liveView1.TileMouseUp -= new TileMouseEventHandler(liveView1_TileMouseUp);
        }

        private void simpleButton6_Click(object sender, EventArgs e)
        {

        }

        private void simpleButton7_Click(object sender, EventArgs e)
        {

        }
    }
}
