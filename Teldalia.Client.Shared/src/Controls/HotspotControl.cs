/*
 * Shows one camera in either a live or a search view, lets the user zoom and move a tracker over
 * it, and reports each zoom change or stop through HotspotCommandFired. InitializeControl picks
 * the view by mode, initializes it and the zoom controller, and hooks painting of the first tile;
 * UnInitializeControl removes those hooks and also runs on dispose. SetActiveDisplay records a
 * camera, and video plays only once the hotspot has been activated by a click or ActivateHotspot;
 * until then the tile shows a prompt. The Stop button clears the video and drops activation again.
 * Two timers recolor the tracker by focus and repeat zooming while a zoom button is held.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Properties;

namespace Teldalia.Client.Shared.Controls
{
    public partial class HotspotControl : DevExpress.XtraEditors.XtraUserControl, IHotspotControl
    {
        /// <summary>
        /// Raised for zoom changes and for the Stop button; for ResetZoom and HotspotStop the three
        /// numbers are all zero.
        /// </summary>
        public event HotspotCommandHandler HotspotCommandFired;

        /// <summary>
        /// With no subscribers the call does nothing.
        /// </summary>
        protected void OnHotspotCommandFired(HotspotCommand command, int zoomPercent, int centerX, int centerY)
        {
            if (HotspotCommandFired != null)
            {
                HotspotCommandFired(command, zoomPercent, centerX, centerY);
            }
        }

        private IVideoManager videoManager;

        /// <summary>
        /// Applied to the tracker line by timerFocusCheck_Tick, the first while this control holds
        /// focus and the second otherwise.
        /// </summary>
        private Color activeTrackerColor = System.Drawing.Color.Yellow;
        private Color inactiveTrackerColor = System.Drawing.Color.LightGray;

        private Camera activeCamera;
        private int activeDisplayID;
        /// <summary>
        /// Set true by ActivateHotspotCore and false by the Stop button; while false,
        /// SetActiveDisplay only records the camera and the tile paints the start prompt.
        /// </summary>
        private bool startImmediately = false;
        /// <summary>
        /// Chooses which view the DisplayControl property returns; set in InitializeControl.
        /// </summary>
        private HotspotMode hotspotMode;

        public HotspotControl()
        {
            this.InitializeComponent();

            // Double-buffered user painting, used together with the empty OnPaintBackground so the
            // background and content are drawn in one buffered pass.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Called from Dispose only when disposing is true, before the designer components are
        /// disposed, so neither timer ticks against views that are being unhooked.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.timerZoom.Stop();
            this.timerFocusCheck.Stop();

            this.UnInitializeControl();
        }

        /// <summary>
        /// Returns false when the view fails to initialize; in that case the zoom controller and
        /// tile paint are not wired and IsInitialized keeps its previous value.
        /// </summary>
        public bool InitializeControl(IMCSConnecter connecter, HotspotMode mode, int sessionID)
        {
            videoManager = connecter.VideoManager;

            this.hotspotMode = mode;
            // Only Live and Search change visibility; any other mode leaves both views as they
            // were.
            switch (this.hotspotMode)
            {
                case HotspotMode.Live:
                    this.liveView.Visible = true;
                    this.liveView.BringToFront();
                    this.searchView.Visible = false;
                    break;
                case HotspotMode.Search:
                    this.searchView.Visible = true;
                    this.searchView.BringToFront();
                    this.liveView.Visible = false;
                    break;
            }

            if (this.DisplayControl.InitDisplayControl(connecter, sessionID, false, false) == false)
            {
                return false;
            }

            // 초기화
            this.zoomController1.DisplayControl = this.DisplayControl;
            // Repoints the zoom controller from the designer's liveView binding to the chosen
            // view, so in Search mode zooming acts on searchView.
            this.zoomController1.InitializeController(connecter.VideoManager);
            // Call UnInitializeControl (or ReInitializeControl) before initializing again, because
            // a second subscription would make each zoom change raise its command twice.
            this.zoomController1.ZoomChanged += new ZoomControllerEventHandler(zoomController1_ZoomChanged);

            // Only the first tile gets the start prompt, so the view must have at least one tile
            // binding at this point.
            this.DisplayControl.TileBindings[0].TilePaint += new PaintEventHandler(DisplayTile_Paint);

            this.isInitialized = true;

            return true;
        }

        /// <summary>
        /// The bool from InitializeControl is discarded; check IsInitialized afterwards to learn
        /// whether it succeeded.
        /// </summary>
        public void ReInitializeControl(IMCSConnecter connection, HotspotMode mode, int sessionID)
        {
            this.UnInitializeControl();
            this.InitializeControl(connection, mode, sessionID);
        }

        /// <summary>
        /// Removing handlers with new delegate instances works because delegates compare equal by
        /// target and method.
        /// </summary>
        public void UnInitializeControl()
        {
            this.zoomController1.Uninitialize();
            this.zoomController1.ZoomChanged -= new ZoomControllerEventHandler(zoomController1_ZoomChanged);

            // Guards the index so this can run when the view has no tile bindings.
            if (this.DisplayControl.TileBindings.Count > 0)
            {
                this.DisplayControl.TileBindings[0].TilePaint -= new PaintEventHandler(DisplayTile_Paint);
            }

            this.DisplayControl.UninitDisplayControl();
            this.isInitialized = false;
        }

        /// <summary>
        /// 현제 핫스팟에서 사용 중인 디스플레이 컨트롤을 반환합니다.
        /// </summary>
        protected DisplayControl.DisplayControl DisplayControl
        {
            get
            {
                // Any mode other than Live yields searchView.
                if (this.hotspotMode == HotspotMode.Live)
                    return this.liveView;
                return this.searchView;
            }
        }

        #region IHotspotControl 멤버

        [Browsable(false)]
        public bool IsInitialized
        {
            get
            {
                return isInitialized;
            }
        }

        /// <summary>
        /// Remembered so each timerZoom tick keeps zooming the way the pressed button started.
        /// </summary>
        private enum ZoomDirection { In, Out }
        private ZoomDirection curZoomDirection;

        private bool isInitialized = false;

        #endregion

        [DefaultValue(false)]
        [Description("Gets or sets whether the zoom area is focused when the mouse cursor hovers over it.")]
        public bool AutoFocusZoomArea
        {
            get
            {
                // Passed straight through to the zoom controller; this control keeps no copy.
                return this.zoomController1.AutoFocus;
            }
            set
            {
                this.zoomController1.AutoFocus = value;
            }
        }

        [DefaultValue("Yellow")]
        [Description("Gets or sets active line color of tracker.")]
        public Color ActiveTrackerColor
        {
            get { return this.activeTrackerColor; }
            set
            {
                if (this.activeTrackerColor == value)
                    return;

                // Takes effect at the next focus-check tick, and that timer runs only after video
                // has been started.
                activeTrackerColor = value;
            }
        }

        [DefaultValue("LightGray")]
        [Description("Gets or sets inactive line color of tracker.")]
        public Color InactiveTrackerColor
        {
            get { return this.inactiveTrackerColor; }
            set
            {
                if (this.inactiveTrackerColor == value)
                    return;

                inactiveTrackerColor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool IsNeedActivate
        {
            get
            {
                // True until the hotspot has been activated, and again after the Stop button.
                return !this.startImmediately;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool IsRunningHotspot
        {
            get
            {
                // Running means the current view has at least one camera assigned to a tile.
                if (this.DisplayControl == null || this.DisplayControl.GetAssignedCameraOnTile().Count <= 0)
                {
                    return false;
                }

                return true;
            }
        }

        [Browsable(false)]
        public int StreamSessionID
        {
            get { return this.DisplayControl.StreamSessionID; }
        }

        #region Base Methods
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            int w = 0;
            int h = 0;

            if (this.Width > this.Height)
            {
                h = this.Height - this.layoutControls.Height - this.panView.Margin.Top - this.panView.Margin.Bottom;
                // Keeps the tiles at 4:3, limited by the height when the control is wider than
                // tall and by the width when that would be too wide, e.g. a height of 400 with a
                // 40-pixel button row and margins of 3 and 3 gives 354 by 472. Integer division
                // drops any remainder.
                w = (4 * h) / 3;
                if (w > this.Width - this.panView.Margin.Left - this.panView.Margin.Right)
                {
                    w = this.Width - this.panView.Margin.Left - this.panView.Margin.Right;
                    h = (w * 3) / 4;
                }
            }
            else
            {
                // When the control is as tall as or taller than it is wide, width decides: a width
                // of 300 with margins of 3 and 3 gives 294 by 220, since 882 / 4 truncates.
                w = this.Width - this.panView.Margin.Left - this.panView.Margin.Right;
                h = (w * 3) / 4;
            }

            // Both views get the same size so switching modes keeps the layout.
            this.liveView.Size = new Size(w, h);
            this.searchView.Size = new Size(w, h);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Called once at mouse-down and then on every timerZoom tick.
        /// </summary>
        private void RepeatZoom()
        {
            if (this.curZoomDirection == ZoomDirection.In)
            {
                this.ZoomIn();
                return;
            }

            this.ZoomOut();
        }
        #endregion

        #region IHotspotControl 멤버

        public void SetActiveDisplay(int displayID, Camera camera)
        {
            this.activeDisplayID = displayID;
            this.activeCamera = camera;

            // A null camera stops any playing video; the recorded display ID is then also reset by
            // ClearHotspot if something was playing.
            if (this.activeCamera == null)
            {
                this.ClearHotspot();
                return;
            }

            // Without prior activation the camera is only stored and starts later through
            // ActivateHotspotCore.
            if (startImmediately)
            {
                StartFullVideo();
            }
        }

        public Camera GetActiveCamera()
        {
            return this.activeCamera;
        }

        public int GetActiveDisplayID()
        {
            return this.activeDisplayID;
        }

        public void ClearHotspot()
        {
            // Does nothing when no camera is assigned; activeCamera is kept, so a later click
            // starts the same camera again.
            if (this.DisplayControl.AssignedCount > 0)
            {
                this.timerFocusCheck.Stop();
                this.zoomController1.ZoomPercent = 100;
                this.DisplayControl.StopAllVideo();

                this.activeDisplayID = 0;
            }
        }

        public void ActivateHotspot()
        {
            this.ActivateHotspotCore();
        }

        public void ZoomIn()
        {
            // Lowers ZoomPercent by 5, e.g. 100 to 95; no bound is checked here.
            this.zoomController1.ZoomPercent -= 5;
        }

        public void ZoomOut()
        {
            this.zoomController1.ZoomPercent += 5;
        }

        public void Pause()
        {
            // Only the live view can pause; in Search mode this has no effect.
            if (this.DisplayControl is Controls.DisplayControl.LiveView)
            {
                Controls.DisplayControl.LiveView liveView = this.DisplayControl as Controls.DisplayControl.LiveView;
                liveView.PauseDisplay();
            }
        }

        public void Resume()
        {
            if (this.DisplayControl is Controls.DisplayControl.LiveView)
            {
                Controls.DisplayControl.LiveView liveView = this.DisplayControl as Controls.DisplayControl.LiveView;
                liveView.ResumeDisplay();
            }
        }

        public void TrackerMoveUp()
        {
            // Keeps the current zoom and shifts the tracker by 5 along one axis; negative Y moves
            // up and negative X moves left.
            this.zoomController1.SetZoom(this.zoomController1.ZoomPercent, 0, -5);
        }

        public void TrackerMoveDown()
        {
            this.zoomController1.SetZoom(this.zoomController1.ZoomPercent, 0, 5);
        }

        public void TrackerMoveLeft()
        {
            this.zoomController1.SetZoom(this.zoomController1.ZoomPercent, -5, 0);
        }

        public void TrackerMoveRight()
        {
            this.zoomController1.SetZoom(this.zoomController1.ZoomPercent, 5, 0);
        }
        #endregion

        #region 핫스팟 기능

        private void StartFullVideo()
        {
            if (this.activeCamera != null)
            {
                // Starts the focus timer that keeps the tracker color in step with focus while
                // video plays.
                this.timerFocusCheck.Start();

                this.DisplayControl.StartVideoInSpecifiedTileWithOverlay(this.activeCamera, new Point(1, 1), true);

                // Each newly started camera begins unzoomed.
                this.zoomController1.ZoomPercent = 100;
            }
        }

        private void ActivateHotspotCore()
        {
            // With no camera nothing changes, so startImmediately stays false and the prompt stays
            // visible.
            if (this.activeCamera != null)
            {
                this.startImmediately = true;
                StartFullVideo();
            }
        }
        #endregion

        #region Event Handlers
        private void DisplayControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicks activate only when nothing is playing, so clicking running video does not
            // restart it.
            if (this.DisplayControl.AssignedCount <= 0)
            {
                this.ActivateHotspotCore();
            }
        }

        private void HotspotControl_Click(object sender, EventArgs e)
        {
            if (this.DisplayControl.AssignedCount <= 0)
            {
                this.ActivateHotspotCore();
            }
        }

        private void DisplayTile_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                DisplayControl.TileBinding tile = sender as DisplayControl.TileBinding;
                // Once activated, the tile paints no prompt, even when no video is shown.
                if (this.startImmediately == false)
                {
                    using (SolidBrush brush = new SolidBrush(Color.White))
                    {
                        Rectangle rect = tile.DisplayRectangle;
                        // Insets the text 2 pixels from each tile edge.
                        rect.Inflate(-2, -2);
                        e.Graphics.DrawString(Resources.StartHotspotByClick, this.Font, brush, rect);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while painting are logged and not rethrown.
                LogWriter.WriteLogEntry(ex);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // The background is drawn here rather than in OnPaintBackground, so it lands in the
            // same buffered paint as the content.
            base.OnPaintBackground(e);

            base.OnPaint(e);
        }
        #endregion

        private void btnZoomOut_MouseDown(object sender, MouseEventArgs e)
        {
            // When the controller reports zoom is unavailable, the press neither zooms nor starts
            // repeating.
            if (!this.zoomController1.CanUseZoomControl)
                return;

            this.curZoomDirection = ZoomDirection.Out;
            RepeatZoom();
            // The first step happens at once; the timer then repeats it until mouse-up.
            this.timerZoom.Start();
        }

        private void btnZoomOut_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.zoomController1.CanUseZoomControl)
                return;

            this.timerZoom.Stop();
        }

        private void btnZoomIn_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.zoomController1.CanUseZoomControl)
                return;

            this.curZoomDirection = ZoomDirection.In;
            RepeatZoom();
            this.timerZoom.Start();
        }

        private void btnZoomIn_MouseUp(object sender, MouseEventArgs e)
        {
            if (!this.zoomController1.CanUseZoomControl)
                return;

            this.timerZoom.Stop();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.zoomController1.ZoomPercent = 100;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Dropping activation makes the tile show the start prompt again and stops
            // SetActiveDisplay from starting video.
            this.startImmediately = false;
            this.ClearHotspot();

            OnHotspotCommandFired(HotspotCommand.HotspotStop, 0, 0, 0);
        }

        private void zoomController1_ZoomChanged(object sender, ZoomControllerEventArgs e)
        {
            // 100 percent is reported as ResetZoom with zeros; any other value, e.g. 95 around a
            // center of (320, 240), is sent as SetHotspotZoom with those numbers.
            if (e.ZoomPercent == 100)
            {
                OnHotspotCommandFired(HotspotCommand.ResetZoom, 0, 0, 0);
            }
            else
            {
                OnHotspotCommandFired(HotspotCommand.SetHotspotZoom, e.ZoomPercent, e.CenterPosition.X, e.CenterPosition.Y);
            }
        }

        private void timerFocusCheck_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms from StartFullVideo until ClearHotspot or dispose stops it; skips
            // while the view is not initialized.
            if (!DisplayControl.IsInitialized) return;

            if (this.ContainsFocus)
            {
                this.zoomController1.TrackerLineColor = activeTrackerColor;
            }
            else
            {
                this.zoomController1.TrackerLineColor = inactiveTrackerColor;
            }
        }

        private void timerZoom_Tick(object sender, EventArgs e)
        {
            // Keeps repeating the zoom step chosen at mouse-down while the view is initialized.
            if (!DisplayControl.IsInitialized) return;

            this.RepeatZoom();
        }
    }
}
