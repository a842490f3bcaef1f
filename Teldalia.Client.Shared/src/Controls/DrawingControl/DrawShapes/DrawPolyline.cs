using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Teldalia.Client.Shared.Controls.DrawingControl.DrawShapes
{
    /// <summary>
    /// An open line through its points; each point is a handle.
    /// </summary>
    public class DrawPolyline : DrawObject
    {
        public DrawPolyline()
        {
        }

        public DrawPolyline(IDrawingControl owner)
            : base(owner)
        {
        }

        public override DrawToolType DrawToolType { get { return DrawToolType.Polyline; } }

        public void AddPoint(Point point)
        {
            points.Add(point);
        }

        public int PointCount { get { return points.Count; } }

        public void RemoveLastPoint()
        {
            if (points.Count > 0) points.RemoveAt(points.Count - 1);
        }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath path = new GraphicsPath();
            if (points.Count > 1) path.AddLines(points.ToArray());
            else if (points.Count == 1) path.AddRectangle(new Rectangle(points[0], new Size(1, 1)));
            return path;
        }
    }

    /// <summary>
    /// A line between two points.
    /// </summary>
    public class DrawLine : DrawPolyline
    {
        public DrawLine()
        {
        }

        public DrawLine(IDrawingControl owner)
            : base(owner)
        {
        }

        public override DrawToolType DrawToolType { get { return DrawToolType.Line; } }
    }

    /// <summary>
    /// A free-hand line; it has no handles and is only moved.
    /// </summary>
    public class DrawPen : DrawPolyline
    {
        public DrawPen()
        {
        }

        public DrawPen(IDrawingControl owner)
            : base(owner)
        {
        }

        public override DrawToolType DrawToolType { get { return DrawToolType.Pen; } }

        public override int HandleCount { get { return 0; } }
    }

    /// <summary>
    /// A closed figure through its points, filled.
    /// </summary>
    public class DrawPolygon : DrawPolyline
    {
        public DrawPolygon()
        {
        }

        public DrawPolygon(IDrawingControl owner)
            : base(owner)
        {
        }

        public override DrawToolType DrawToolType { get { return DrawToolType.Polygon; } }

        protected override bool IsClosed { get { return true; } }

        protected override bool PointInObject(Point point)
        {
            using (GraphicsPath path = CreatePath())
                return path.IsVisible(point) || base.PointInObject(point);
        }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath path = base.CreatePath();
            if (points.Count > 2) path.CloseFigure();
            return path;
        }
    }
}
