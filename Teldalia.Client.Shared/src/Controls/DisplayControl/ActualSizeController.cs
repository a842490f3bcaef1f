using System;
using System.ComponentModel;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    /// <summary>
    /// The picture size of the selected tile of a display control: ResizeRate is the percent of
    /// the picture's own size it is shown at (100 is its actual size); ResetResize fits it to the
    /// tile again. ResizeRateChanged reports each change.
    /// </summary>
    public class ActualSizeController : Component
    {
        private IVideoManager videoManager;
        private IDisplayControl displayControl;
        private int resizeRate;

        public event EventHandler ResizeRateChanged;

        public ActualSizeController()
        {
        }

        public ActualSizeController(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDisplayControl DisplayControl
        {
            get { return displayControl; }
            set
            {
                if (displayControl == value) return;
                if (displayControl != null) displayControl.SelectedTileChanged -= displayControl_SelectedTileChanged;
                displayControl = value;
                if (displayControl != null) displayControl.SelectedTileChanged += displayControl_SelectedTileChanged;
            }
        }

        /// <summary>
        /// 0 while the picture fits the tile.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ResizeRate
        {
            get { return resizeRate; }
            set
            {
                if (resizeRate == value) return;
                resizeRate = value;
                TileBinding tb = SelectedTile;
                if (tb != null)
                {
                    if (value == 100) videoManager.ZoomToActualSize(tb.DisplayID, 0);
                    else if (value > 0) videoManager.ZoomToPercent(tb.DisplayID, 0, value);
                }
                if (ResizeRateChanged != null) ResizeRateChanged(this, EventArgs.Empty);
            }
        }

        public void InitializeController(IVideoManager videoManager)
        {
            this.videoManager = videoManager;
        }

        /// <summary>
        /// The picture fits its tile again.
        /// </summary>
        public void ResetResize()
        {
            TileBinding tb = SelectedTile;
            if (tb != null)
                videoManager.ZoomToPercent(tb.DisplayID, 0, 0);
            if (resizeRate == 0) return;
            resizeRate = 0;
            if (ResizeRateChanged != null) ResizeRateChanged(this, EventArgs.Empty);
        }

        private TileBinding SelectedTile
        {
            get
            {
                if (videoManager == null || displayControl == null) return null;
                TileBinding tb = displayControl.SelectedTile;
                return tb != null && tb.DisplayID > 0 ? tb : null;
            }
        }

        private void displayControl_SelectedTileChanged(IDisplayControl control, TileBinding tileBinding)
        {
            ResetResize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) DisplayControl = null;
            base.Dispose(disposing);
        }
    }
}
