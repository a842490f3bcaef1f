/*
 * Holds one tile slot of a display control: an optional DisplayTile control, the LayoutTile that
 * places it, and the TileAssignment naming its camera. Most geometry, visibility and drawing
 * members go to the control when one is attached, and otherwise fall back to stored fields, empty
 * values or the owning IDisplayControl. Built with a control, it subscribes to that control's
 * click, drag, mouse, resize and paint events and raises matching Tile* events with the binding,
 * not the control, as sender. Its focus events only repaint. CloseTile detaches the control, and
 * from then on the binding acts like an empty slot.
 */
using Teldalia.Common.Entities;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    public class TileBinding
    {
        private int displayID;
        /// <summary>
        /// Kept in step by the AllowDrag and Visible setters, but read only when no control is
        /// attached, for example after CloseTile.
        /// </summary>
        private bool allowDrag;
        private bool visible;

        private DisplayTile displayTile;
        private LayoutTile layoutTile;
        /// <summary>
        /// Starts as an empty assignment so the camera properties and the LayoutTile setter have an
        /// object to work on before any assignment arrives; the setter may still replace it with
        /// null.
        /// </summary>
        private TileAssignment tileAssignment = new TileAssignment();
        /// <summary>
        /// Set at construction and each time TileAssignment is replaced; changing fields of the
        /// current assignment leaves it alone.
        /// </summary>
        private DateTime lastUpdated;

        /// <summary>
        /// Owner of the slot; ParentControl casts it to Control, so an owner that is not a Control
        /// makes that cast throw.
        /// </summary>
        private IDisplayControl parentDisplayControl;

        public TileBinding()
        {
            // No control and no event wiring, so every control-backed member returns its fallback.
            lastUpdated = DateTime.Now;
        }

        public TileBinding(DisplayTile control)
        {
            this.displayTile = control;
            this.lastUpdated = DateTime.Now;
            // Handlers are wired only when a control is given; a null control gives the same state
            // as the parameterless constructor.
            if (control != null)
            {
                this.InitHandler();
            }
        }

        /// <summary>
        /// Falls back through ParentControl: the tile's handle, else the owner's handle, else
        /// IntPtr.Zero when neither exists.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                if (this.ParentControl != null)
                {
                    return this.ParentControl.Handle;
                }
                return IntPtr.Zero;
            }
        }

        public int DisplayID
        {
            get
            {
                return this.displayID;
            }
            set
            {
                this.displayID = value;
            }
        }

        /// <summary>
        /// The setter writes both the control and the field, so the value survives in the field
        /// once the control is closed.
        /// </summary>
        public bool AllowDrag
        {
            get
            {
                if (this.displayTile != null)
                {
                    return this.displayTile.AllowDrag;
                }
                return this.allowDrag;
            }
            set
            {
                if (this.displayTile != null)
                {
                    this.displayTile.AllowDrag = value;
                }
                this.allowDrag = value;
            }
        }

        public bool Visible
        {
            get
            {
                if (this.displayTile != null)
                {
                    return this.displayTile.Visible;
                }
                return this.visible;
            }
            set
            {
                if (this.displayTile != null)
                {
                    this.displayTile.Visible = value;
                }
                this.visible = value;
            }
        }

        /// <summary>
        /// Reads the layout tile without a null check, so LayoutTile must be set before this is
        /// read; unlike the other geometry members it has no fallback.
        /// </summary>
        public Point Position
        {
            get
            {
                return this.layoutTile.Position;
            }
        }

        /// <summary>
        /// The control's location in its parent's coordinates, unlike Position, which comes from
        /// the layout tile.
        /// </summary>
        public Point Location
        {
            get
            {
                if (this.displayTile != null)
                {
                    return this.displayTile.Location;
                }
                return Point.Empty;
            }
        }

        public Size Size
        {
            get
            {
                if (this.displayTile != null)
                {
                    return this.displayTile.Size;
                }
                return Size.Empty;
            }
        }

        public int Width
        {
            get
            {
                if (this.displayTile != null)
                {
                    return this.displayTile.Width;
                }
                return 0;
            }
        }

        public int Height
        {
            get
            {
                if (this.displayTile != null)
                {
                    return this.displayTile.Height;
                }
                return 0;
            }
        }

        /// <summary>
        /// Built from Location and Size, so it is in the parent's coordinates: location (10,20) and
        /// size 320x240 give a rectangle spanning (10,20) to (330,260). ClientRectangle below
        /// starts at (0,0) instead.
        /// </summary>
        public Rectangle TileRectangle
        {
            get
            {
                if (this.displayTile != null)
                {
                    return new Rectangle(this.displayTile.Location, this.displayTile.Size);
                }
                return Rectangle.Empty;
            }
        }

        public Rectangle ClientRectangle
        {
            get
            {
                if (this.displayTile != null)
                {
                    return this.displayTile.ClientRectangle;
                }
                return Rectangle.Empty;
            }
        }
		
		public Rectangle DisplayRectangle
        {
            get
            {
                if (this.displayTile != null)
                {
                    return this.displayTile.DisplayRectangle;
                }
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// Size is set before Location inside one SuspendLayout block, and the finally ensures
        /// layout resumes even if a setter throws; with no control the call does nothing.
        /// </summary>
        public void SetTileRect(Point position, Size size)
        {
            if (this.displayTile != null)
            {
                this.displayTile.SuspendLayout();
                try
                {
                    this.displayTile.Size = size;
                    this.displayTile.Location = position;
                }
                finally
                {
                    this.displayTile.ResumeLayout();
                }
            }
        }

        public Control DisplayTile
        {
            get
            {
                return this.displayTile;
            }
        }

        /// <summary>
        /// Without a control the setter discards the value; nothing is stored for later.
        /// </summary>
        public Image BackgroundImage
        {
            get
            {
                if (this.displayTile != null)
                {
                    return this.displayTile.BackgroundImage;
                }
                return null;
            }
            set
            {
                if (this.displayTile != null)
                {
                    this.displayTile.BackgroundImage = value;
                }
            }
        }

        /// <summary>
        /// Returns the tile control itself when one is attached; only without one does it return
        /// the owner, and null when there is no owner either.
        /// </summary>
        public Control ParentControl
        {
            get
            {
                if (this.displayTile != null)
                {
                    return this.displayTile;
                }
                return (Control)this.parentDisplayControl;
            }
        }

        public LayoutTile LayoutTile
        {
            get
            {
                return this.layoutTile;
            }
            // The layout position is copied into the current assignment only at this moment; an
            // assignment set afterwards does not receive it.
            set
            {
                this.layoutTile = value;
                if (this.layoutTile != null && this.TileAssignment != null)
                {
                    this.TileAssignment.Position = this.layoutTile.Position;
                }
            }
        }

        public TileAssignment TileAssignment
        {
            get { return this.tileAssignment; }
            set
            {
                this.tileAssignment = value;
                this.lastUpdated = DateTime.Now;
            }
        }

        public Camera AssignedCamera
        {
            get
            {
                if (this.tileAssignment == null)
                    return null;
                return tileAssignment.Camera;
            }
        }

        /// <summary>
        /// Decided by CameraID alone: a null assignment or an ID of zero or less, such as 0, gives
        /// false.
        /// </summary>
        public bool HasAssignedCamera
        {
            get
            {
                if (this.tileAssignment == null || this.tileAssignment.CameraID <= 0)
                    return false;
                return true;
            }
        }

        public DateTime LastUpdated
        {
            get { return this.lastUpdated; }
            set { this.lastUpdated = value; }
        }

        public IDisplayControl DisplayControl
        {
            get
            {
                return this.parentDisplayControl;
            }
            set
            {
                this.parentDisplayControl = value;
            }
        }

        /// <summary>
        /// Turns off drop, hides the control, removes it from its parent and drops the reference; a
        /// second call finds no control and does nothing.
        /// </summary>
        public void CloseTile()
        {
            if (this.displayTile != null)
            {
                this.displayTile.AllowDrop = false;
                this.displayTile.Visible = false;
                this.displayTile.Parent = null;
                this.displayTile = null;
            }
        }

        public Form FindForm()
        {
            if (ParentControl != null)
            {
                return ParentControl.FindForm();
            }
            return null;
        }

        /// <summary>
        /// Passing false invalidates only the control, not its children; with no control it goes to
        /// the owner, which must then exist.
        /// </summary>
        public void Invalidate()
        {
            if (this.displayTile != null)
            {
                this.displayTile.Invalidate(false);
            }
            else
            {
                this.ParentControl.Invalidate(false);
            }
        }

        /// <summary>
        /// Has no fallback, so a control must be attached when this is read.
        /// </summary>
        public bool Focused
        {
            get 
            {
                return displayTile.Focused;
            }
        }

        #region Events
        /// <summary>
        /// Runs only from the constructor that takes a control, so each binding subscribes once.
        /// </summary>
        private void InitHandler()
        {
            if (this.displayTile != null)
            {
                this.displayTile.Click += tile_Click;
                this.displayTile.DoubleClick += tile_DoubleClick;
                this.displayTile.RightClick += tile_RightClick;
                this.displayTile.ItemDropped += tile_ItemDropped;
                this.displayTile.DragStarted += tile_DragStarted;
                this.displayTile.MouseDown += tile_MouseDown;
                this.displayTile.MouseMove += tile_MouseMove;
                this.displayTile.MouseLeave += tile_MouseLeave;
                this.displayTile.MouseUp += tile_MouseUp;
                this.displayTile.Resize += tile_Resize;
                this.displayTile.Paint += tile_Paint;
                this.displayTile.LostFocus += displayTile_LostFocus;
                this.displayTile.GotFocus += displayTile_GotFocus;
            }
        }

        /// <summary>
        /// Focus changes only repaint, so paint handlers can draw according to the new Focused
        /// state.
        /// </summary>
        void displayTile_LostFocus(object sender, EventArgs e)
        {
            ParentControl.Invalidate();
        }

        void displayTile_GotFocus(object sender, EventArgs e)
        {
            ParentControl.Invalidate();
        }

        /// <summary>
        /// Each On* method raises its event only when it has subscribers, passing the binding as
        /// sender and the original event data unchanged.
        /// </summary>
        public event System.EventHandler TileClick;
        protected void OnTileClick(EventArgs e)
        {
            if (this.TileClick != null)
            {
                this.TileClick(this, e);
            }
        }

        public event System.EventHandler TileDoubleClick;
        protected void OnTileDoubleClick(EventArgs e)
        {
            if (this.TileDoubleClick != null)
            {
                this.TileDoubleClick(this, e);
            }
        }

        public event System.Windows.Forms.MouseEventHandler TileRightClick;
        protected void OnTileRightClick(MouseEventArgs e)
        {
            if (this.TileRightClick != null)
            {
                this.TileRightClick(this, e);
            }
        }

        public event System.Windows.Forms.DragEventHandler TileItemDropped;
        protected void OnTileItemDropped(DragEventArgs e)
        {
            if (this.TileItemDropped != null)
            {
                this.TileItemDropped(this, e);
            }
        }

        public event System.Windows.Forms.DragEventHandler TileDragStarted;
        protected void OnTileDragStarted(DragEventArgs e)
        {
            if (this.TileDragStarted != null)
            {
                this.TileDragStarted(this, e);
            }
        }

        public event System.Windows.Forms.MouseEventHandler TileMouseDown;
        protected void OnTileMouseDown(MouseEventArgs e)
        {
            if (this.TileMouseDown != null)
            {
                this.TileMouseDown(this, e);
            }
        }

        public event System.Windows.Forms.MouseEventHandler TileMouseMove;
        protected void OnTileMouseMove(MouseEventArgs e)
        {
            if (this.TileMouseMove != null)
            {
                this.TileMouseMove(this, e);
            }
        }

        public event System.Windows.Forms.MouseEventHandler TileMouseUp;
        protected void OnTileMouseUp(MouseEventArgs e)
        {
            if (this.TileMouseUp != null)
            {
                this.TileMouseUp(this, e);
            }
        }

        public event System.EventHandler TileMouseLeave;
        protected void OnTileMouseLeave(EventArgs e)
        {
            if (this.TileMouseLeave != null)
            {
                this.TileMouseLeave(this, e);
            }
        }

        public event System.EventHandler TileResize;
        protected void OnTileResize(EventArgs e)
        {
            if (this.TileResize != null)
            {
                this.TileResize(this, e);
            }
        }

        public event System.Windows.Forms.PaintEventHandler TilePaint;
        protected void OnTilePaint(PaintEventArgs e)
        {
            if (this.TilePaint != null)
            {
                this.TilePaint(this, e);
            }
        }


        #endregion Events

        #region Event handlers
        /// <summary>
        /// Each handler forwards the control's event data to the matching On* method.
        /// </summary>
        void tile_ItemDropped(object sender, DragEventArgs e)
        {
            OnTileItemDropped(e);
        }

        void tile_DragStarted(object sender, DragEventArgs e)
        {
            OnTileDragStarted(e);
        }

        void tile_RightClick(object sender, MouseEventArgs e)
        {
            OnTileRightClick(e);
        }

        void tile_Click(object sender, EventArgs e)
        {
            OnTileClick(e);
        }

        void tile_DoubleClick(object sender, EventArgs e)
        {
            OnTileDoubleClick(e);
        }

        void tile_MouseDown(object sender, MouseEventArgs e)
        {
            OnTileMouseDown(e);
        }

        void tile_MouseMove(object sender, MouseEventArgs e)
        {
            OnTileMouseMove(e);
        }

        void tile_MouseLeave(object sender, EventArgs e)
        {
            OnTileMouseLeave(e);
        }

        void tile_MouseUp(object sender, MouseEventArgs e)
        {
            OnTileMouseUp(e);
        }

        void tile_Resize(object sender, EventArgs e)
        {
            OnTileResize(e);
        }

        void tile_Paint(object sender, PaintEventArgs e)
        {
            OnTilePaint(e);
        }

        #endregion Event handlers
    }
}
