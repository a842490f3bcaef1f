using System;
using System.Drawing;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    /// <summary>
    /// The window of one tile of a DisplayControl: the video engine draws the tile's video into its
    /// handle. A right click, the start of a drag (with AllowDrag) and a drop on the tile are raised
    /// as their own events; TileBinding re-raises them with itself as sender.
    /// </summary>
    public class DisplayTile : Control
    {
        private bool allowDrag;
        private Point mouseDownPoint;
        private bool mouseDown;

        public event MouseEventHandler RightClick;
        public event DragEventHandler ItemDropped;
        public event DragEventHandler DragStarted;

        public DisplayTile()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.Black;
            AllowDrop = true;
        }

        public bool AllowDrag
        {
            get { return allowDrag; }
            set { allowDrag = value; }
        }

        /// <summary>
        /// The data that a drag started from this tile carries (its TileBinding).
        /// </summary>
        public object DragData { get; set; }

        /// <summary>
        /// Set while a drawing control draws on this tile (its DrawAreaControl): a drag over the
        /// tile is the drawing's, and the tile starts none.
        /// </summary>
        public bool IsDrawArea { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            mouseDown = e.Button == MouseButtons.Left;
            mouseDownPoint = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!mouseDown || !allowDrag || DragData == null || IsDrawArea)
                return;
            Size dragSize = SystemInformation.DragSize;
            if (Math.Abs(e.X - mouseDownPoint.X) < dragSize.Width && Math.Abs(e.Y - mouseDownPoint.Y) < dragSize.Height)
                return;
            mouseDown = false;
            DataObject data = new DataObject(DragData);
            DragEventArgs args = new DragEventArgs(data, 0, e.X, e.Y, DragDropEffects.Move | DragDropEffects.Copy, DragDropEffects.None);
            if (DragStarted != null)
                DragStarted(this, args);
            DoDragDrop(data, DragDropEffects.Move | DragDropEffects.Copy);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mouseDown = false;
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && RightClick != null)
                RightClick(this, e);
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            drgevent.Effect = drgevent.AllowedEffect & (DragDropEffects.Move | DragDropEffects.Copy);
            base.OnDragEnter(drgevent);
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            if (ItemDropped != null)
                ItemDropped(this, drgevent);
        }
    }
}
