using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Controls.DrawingControl.DrawShapes;

namespace Teldalia.Client.Shared.Controls.DrawingControl.DrawTools
{
    /// <summary>
    /// A tool that draws a new figure: it is added, selected, in the drawing control's appearances
    /// and on its area, once the control can take one more.
    /// </summary>
    public abstract class ToolDraw : ToolObject
    {
        protected DrawObject newObject;

        protected ToolDraw(DrawingControl owner)
            : base(owner)
        {
        }

        protected abstract DrawObject CreateObject();

        protected bool StartObject(List<Point> startPoints)
        {
            if (!owner.CanAddDrawObject) return false;
            newObject = CreateObject();
            newObject.OptionNormalAppearance = (OptionAppearance)owner.OptionNormalAppearance.Clone();
            newObject.OptionSelectAppearance = (OptionAppearance)owner.OptionSelectAppearance.Clone();
            newObject.ParentSize = owner.DrawAreaControlSize;
            newObject.LoadFromPoints(startPoints);
            owner.GraphicsList.UnselectAll();
            newObject.Selected = true;
            owner.GraphicsList.Add(newObject);
            EndDraw = false;
            owner.DrawAreaControlCapture = true;
            owner.InvalidateDrawAreaControl(false);
            return true;
        }

        protected void FinishObject()
        {
            if (newObject == null) return;
            DrawObject finished = newObject;
            newObject = null;
            EndDraw = true;
            owner.DrawAreaControlCapture = false;
            finished.Normalize();
            owner.InvalidateDrawAreaControl(false);
            OnAddedObject(finished);
        }

        public override void End()
        {
            FinishObject();
            base.End();
        }
    }

    /// <summary>
    /// Drags a rectangle from corner to corner.
    /// </summary>
    public class ToolRectangle : ToolDraw
    {
        public ToolRectangle(DrawingControl owner)
            : base(owner)
        {
        }

        protected override DrawObject CreateObject()
        {
            return new DrawRectangle(owner);
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            StartObject(new List<Point> { e.Location, e.Location });
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            owner.DrawAreaControlCursor = Cursors.Cross;
            if (e.Button != MouseButtons.Left || newObject == null) return;
            newObject.MoveHandleTo(e.Location, 3);
            owner.InvalidateDrawAreaControl(false);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            FinishObject();
        }
    }

    public class ToolEllipse : ToolRectangle
    {
        public ToolEllipse(DrawingControl owner)
            : base(owner)
        {
        }

        protected override DrawObject CreateObject()
        {
            return new DrawEllipse(owner);
        }
    }

    /// <summary>
    /// Drags a line from its start to its end.
    /// </summary>
    public class ToolLine : ToolRectangle
    {
        public ToolLine(DrawingControl owner)
            : base(owner)
        {
        }

        protected override DrawObject CreateObject()
        {
            return new DrawLine(owner);
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            owner.DrawAreaControlCursor = Cursors.Cross;
            if (e.Button != MouseButtons.Left || newObject == null) return;
            newObject.MoveHandleTo(e.Location, 2);
            owner.InvalidateDrawAreaControl(false);
        }
    }

    /// <summary>
    /// Draws free-hand while the button is held.
    /// </summary>
    public class ToolPen : ToolRectangle
    {
        public ToolPen(DrawingControl owner)
            : base(owner)
        {
        }

        protected override DrawObject CreateObject()
        {
            return new DrawPen(owner);
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            StartObject(new List<Point> { e.Location });
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            owner.DrawAreaControlCursor = Cursors.Cross;
            if (e.Button != MouseButtons.Left || newObject == null) return;
            ((DrawPolyline)newObject).AddPoint(e.Location);
            owner.InvalidateDrawAreaControl(false);
        }
    }

    /// <summary>
    /// Each click adds a point, the last point follows the mouse, and a double click ends the
    /// line.
    /// </summary>
    public class ToolPolyline : ToolDraw
    {
        public ToolPolyline(DrawingControl owner)
            : base(owner)
        {
        }

        protected override DrawObject CreateObject()
        {
            return new DrawPolyline(owner);
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            if (newObject == null)
                StartObject(new List<Point> { e.Location, e.Location });
            else
                ((DrawPolyline)newObject).AddPoint(e.Location);
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            owner.DrawAreaControlCursor = Cursors.Cross;
            if (newObject == null) return;
            DrawPolyline line = (DrawPolyline)newObject;
            line.MoveHandleTo(e.Location, line.PointCount);
            owner.InvalidateDrawAreaControl(false);
        }

        /// <summary>
        /// The double click's own point (added by its second press) is dropped.
        /// </summary>
        public override void OnMouseDblClick(MouseEventArgs e)
        {
            if (newObject == null) return;
            DrawPolyline line = (DrawPolyline)newObject;
            if (line.PointCount > 2) line.RemoveLastPoint();
            FinishObject();
        }

        /// <summary>
        /// Drops a figure not finished.
        /// </summary>
        public void Clear()
        {
            if (newObject == null) return;
            for (int i = 0; i < owner.GraphicsList.Count; i++)
            {
                if (owner.GraphicsList[i] == newObject)
                {
                    owner.GraphicsList.RemoveAt(i);
                    break;
                }
            }
            newObject = null;
            EndDraw = true;
            owner.DrawAreaControlCapture = false;
            owner.InvalidateDrawAreaControl(false);
        }
    }

    public class ToolPolygon : ToolPolyline
    {
        public ToolPolygon(DrawingControl owner)
            : base(owner)
        {
        }

        protected override DrawObject CreateObject()
        {
            return new DrawPolygon(owner);
        }
    }
}
