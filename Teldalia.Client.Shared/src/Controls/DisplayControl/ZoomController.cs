using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    /// <summary>
    /// Digital zoom of the selected tile of a display control: ZoomPercent (the part of the picture
    /// shown, 100 the whole of it and lower a narrower part) around a centre in the picture, set
    /// through the video manager; the wheel over the tile zooms when ChangeZoomUseMouseWheel is set
    /// (turned forward, in), and dragging a zoomed tile moves the centre unless LockZoom is set.
    /// ZoomChanged reports each change.
    /// </summary>
    public class ZoomController : Component
    {
        private const int MinimumPercent = 10, MaximumPercent = 100, WheelStep = 10;

        private IVideoManager videoManager;
        private IDisplayControl displayControl;
        private int zoomPercent = 100;
        private Point center;
        private Point dragPoint;
        private bool dragging;

        public event ZoomControllerEventHandler ZoomChanged;

        public ZoomController()
        {
            Enabled = true;
            ChangeZoomUseMouseWheel = true;
            TrackerLineColor = Color.Yellow;
        }

        public ZoomController(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        public bool Enabled { get; set; }
        public bool LockZoom { get; set; }
        public bool UseAsTracker { get; set; }
        public Color TrackerLineColor { get; set; }
        public bool ChangeZoomUseMouseWheel { get; set; }
        public bool AutoFocus { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDisplayControl DisplayControl
        {
            get { return displayControl; }
            set
            {
                if (displayControl == value) return;
                Unhook();
                displayControl = value;
                Hook();
            }
        }

        /// <summary>
        /// Whether there is a tile showing a camera to zoom.
        /// </summary>
        [Browsable(false)]
        public bool CanUseZoomControl
        {
            get
            {
                return Enabled && videoManager != null && displayControl != null && displayControl.SelectedTile != null
                    && displayControl.SelectedTile.HasAssignedCamera && displayControl.SelectedTile.DisplayID > 0;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ZoomPercent
        {
            get { return zoomPercent; }
            set { SetZoom(value, 0, 0); }
        }

        public void InitializeController(IVideoManager videoManager)
        {
            this.videoManager = videoManager;
        }

        public void InitializeController(IVideoManager videoManager, IDisplayControl displayControl)
        {
            InitializeController(videoManager);
            DisplayControl = displayControl;
        }

        public void Uninitialize()
        {
            Unhook();
            videoManager = null;
        }

        /// <summary>
        /// Zooms to the percent (kept within 10..100) with the centre moved by (moveX, moveY)
        /// pixels of the picture; at 100 the zoom is reset.
        /// </summary>
        public void SetZoom(int percent, int moveX, int moveY)
        {
            percent = Math.Max(MinimumPercent, Math.Min(MaximumPercent, percent));
            if (!CanUseZoomControl)
            {
                zoomPercent = percent;
                return;
            }
            TileBinding tb = displayControl.SelectedTile;
            if (center.IsEmpty || zoomPercent == MaximumPercent)
                center = new Point(tb.Width / 2, tb.Height / 2);
            center.Offset(moveX, moveY);
            center = new Point(Math.Max(0, Math.Min(tb.Width, center.X)), Math.Max(0, Math.Min(tb.Height, center.Y)));
            zoomPercent = percent;
            if (percent == MaximumPercent)
            {
                videoManager.ResetDigitalZoom(tb.DisplayID);
                center = Point.Empty;
            }
            else
                videoManager.SetDigitalZoom(tb.DisplayID, percent, center.X, center.Y);
            if (ZoomChanged != null)
                ZoomChanged(this, new ZoomControllerEventArgs(zoomPercent, center.X, center.Y));
        }

        private void Hook()
        {
            if (displayControl == null) return;
            displayControl.TileMouseDown += displayControl_TileMouseDown;
            displayControl.TileMouseMove += displayControl_TileMouseMove;
            displayControl.TileMouseUp += displayControl_TileMouseUp;
            displayControl.SelectedTileChanged += displayControl_SelectedTileChanged;
            displayControl.Control.MouseWheel += control_MouseWheel;
        }

        private void Unhook()
        {
            if (displayControl == null) return;
            displayControl.TileMouseDown -= displayControl_TileMouseDown;
            displayControl.TileMouseMove -= displayControl_TileMouseMove;
            displayControl.TileMouseUp -= displayControl_TileMouseUp;
            displayControl.SelectedTileChanged -= displayControl_SelectedTileChanged;
            displayControl.Control.MouseWheel -= control_MouseWheel;
        }

        /// <summary>
        /// Another tile starts at its own zoom (none).
        /// </summary>
        private void displayControl_SelectedTileChanged(IDisplayControl control, TileBinding tileBinding)
        {
            zoomPercent = MaximumPercent;
            center = Point.Empty;
        }

        private void displayControl_TileMouseDown(object sender, TileBinding tileBinding, MouseEventArgs e)
        {
            if (AutoFocus && tileBinding.DisplayTile != null) tileBinding.DisplayTile.Focus();
            dragging = e.Button == MouseButtons.Left && !LockZoom && zoomPercent < MaximumPercent;
            dragPoint = e.Location;
        }

        private void displayControl_TileMouseMove(object sender, TileBinding tileBinding, MouseEventArgs e)
        {
            if (!dragging || tileBinding != displayControl.SelectedTile) return;
            // the picture follows the mouse: the centre moves the other way, scaled by the zoom
            int moveX = (dragPoint.X - e.X) * zoomPercent / 100;
            int moveY = (dragPoint.Y - e.Y) * zoomPercent / 100;
            if (moveX == 0 && moveY == 0) return;
            dragPoint = e.Location;
            SetZoom(zoomPercent, moveX, moveY);
        }

        private void displayControl_TileMouseUp(object sender, TileBinding tileBinding, MouseEventArgs e)
        {
            dragging = false;
        }

        private void control_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!ChangeZoomUseMouseWheel || LockZoom) return;
            SetZoom(zoomPercent - Math.Sign(e.Delta) * WheelStep, 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Unhook();
            base.Dispose(disposing);
        }
    }
}
