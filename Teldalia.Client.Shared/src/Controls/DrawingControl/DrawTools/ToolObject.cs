using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.DrawingControl.DrawShapes;

namespace Teldalia.Client.Shared.Controls.DrawingControl.DrawTools
{
    /// <summary>
    /// A tool of the drawing control: it takes the mouse on the draw area. A tool that draws raises
    /// AddedObject (sender: the new figure) when a figure is finished; the pointer raises
    /// MovedObject (sender: the list of figures moved) and ResizedObject (sender: the figure).
    /// EndDraw is false while a figure is being drawn.
    /// </summary>
    public abstract class ToolObject
    {
        protected readonly DrawingControl owner;
        private bool endDraw = true;

        public event EventHandler AddedObject;
        public event EventHandler MovedObject;
        public event EventHandler ResizedObject;

        protected ToolObject(DrawingControl owner)
        {
            this.owner = owner;
        }

        public bool EndDraw
        {
            get { return endDraw; }
            protected set { endDraw = value; }
        }

        public virtual void OnMouseDown(MouseEventArgs e)
        {
        }

        public virtual void OnMouseMove(MouseEventArgs e)
        {
        }

        public virtual void OnMouseUp(MouseEventArgs e)
        {
        }

        public virtual void OnMouseDblClick(MouseEventArgs e)
        {
        }

        /// <summary>
        /// Finishes a figure still being drawn (the draw area lost the input).
        /// </summary>
        public virtual void End()
        {
            endDraw = true;
        }

        protected void OnAddedObject(DrawObject drawObject)
        {
            if (AddedObject != null) AddedObject(drawObject, EventArgs.Empty);
        }

        protected void OnMovedObject(List<DrawObject> drawObjects)
        {
            if (MovedObject != null) MovedObject(drawObjects, EventArgs.Empty);
        }

        protected void OnResizedObject(DrawObject drawObject)
        {
            if (ResizedObject != null) ResizedObject(drawObject, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Selects figures (a click; with Ctrl one more), moves the selected ones by dragging and
    /// resizes one by dragging its handle.
    /// </summary>
    public class ToolPointer : ToolObject
    {
        private enum SelectionMode { None, Move, Size }

        private SelectionMode mode = SelectionMode.None;
        private DrawObject resizedObject;
        private int resizedHandle;
        private Point lastPoint;
        private bool changed;

        public ToolPointer(DrawingControl owner)
            : base(owner)
        {
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            GraphicsList list = owner.GraphicsList;
            mode = SelectionMode.None;
            changed = false;
            lastPoint = e.Location;

            foreach (DrawObject o in list.Selection)
            {
                int handle = o.HitTest(e.Location);
                if (handle > 0)
                {
                    mode = SelectionMode.Size;
                    resizedObject = o;
                    resizedHandle = handle;
                    break;
                }
            }
            if (mode == SelectionMode.None)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    DrawObject o = list[i];
                    if (o.HitTest(e.Location) != 0) continue;
                    if (!o.Selected)
                    {
                        if ((Control.ModifierKeys & Keys.Control) == 0) list.UnselectAll();
                        o.Selected = true;
                    }
                    mode = SelectionMode.Move;
                    break;
                }
            }
            if (mode == SelectionMode.None)
                list.UnselectAll();
            owner.DrawAreaControlCapture = mode != SelectionMode.None;
            owner.InvalidateDrawAreaControl(false);
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.None)
            {
                Cursor cursor = Cursors.Default;
                for (int i = 0; i < owner.GraphicsList.Count; i++)
                {
                    int handle = owner.GraphicsList[i].HitTest(e.Location);
                    if (handle > 0) { cursor = owner.GraphicsList[i].GetHandleCursor(handle); break; }
                    if (handle == 0) { cursor = Cursors.SizeAll; break; }
                }
                owner.DrawAreaControlCursor = cursor;
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            int deltaX = e.X - lastPoint.X, deltaY = e.Y - lastPoint.Y;
            lastPoint = e.Location;
            if (mode == SelectionMode.Move)
            {
                foreach (DrawObject o in owner.GraphicsList.Selection) o.Move(deltaX, deltaY);
                changed |= deltaX != 0 || deltaY != 0;
            }
            else if (mode == SelectionMode.Size)
            {
                resizedObject.MoveHandleTo(e.Location, resizedHandle);
                changed = true;
            }
            owner.InvalidateDrawAreaControl(false);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            owner.DrawAreaControlCapture = false;
            if (changed && mode == SelectionMode.Move)
                OnMovedObject(new List<DrawObject>(owner.GraphicsList.Selection));
            else if (changed && mode == SelectionMode.Size)
            {
                resizedObject.Normalize();
                OnResizedObject(resizedObject);
            }
            mode = SelectionMode.None;
            resizedObject = null;
            owner.InvalidateDrawAreaControl(false);
        }
    }
}
