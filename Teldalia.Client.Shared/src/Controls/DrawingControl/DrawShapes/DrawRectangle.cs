using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.DrawingControl.DrawShapes
{
    /// <summary>
    /// A rectangle: its points are the four corners from the top left, clockwise; a corner handle
    /// resizes it.
    /// </summary>
    public class DrawRectangle : DrawObject
    {
        protected Rectangle rectangle;

        public DrawRectangle()
        {
        }

        public DrawRectangle(IDrawingControl owner)
            : base(owner)
        {
        }

        public override DrawToolType DrawToolType { get { return DrawToolType.Rectangle; } }

        public Rectangle Rectangle { get { return rectangle; } }

        public override List<Point> Points
        {
            get
            {
                return new List<Point> { new Point(rectangle.Left, rectangle.Top), new Point(rectangle.Right, rectangle.Top),
                    new Point(rectangle.Right, rectangle.Bottom), new Point(rectangle.Left, rectangle.Bottom) };
            }
        }

        public override int HandleCount { get { return 4; } }

        /// <summary>
        /// The rectangle around the points.
        /// </summary>
        public override void LoadFromPoints(List<Point> newPoints)
        {
            if (newPoints.Count == 0) return;
            int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
            foreach (Point point in newPoints)
            {
                left = Math.Min(left, point.X);
                top = Math.Min(top, point.Y);
                right = Math.Max(right, point.X);
                bottom = Math.Max(bottom, point.Y);
            }
            rectangle = Rectangle.FromLTRB(left, top, right, bottom);
            SyncPoints();
        }

        private void SyncPoints()
        {
            points = Points;
        }

        public override Point GetHandle(int handleNumber)
        {
            return Points[handleNumber - 1];
        }

        public override Cursor GetHandleCursor(int handleNumber)
        {
            return handleNumber == 1 || handleNumber == 3 ? Cursors.SizeNWSE : Cursors.SizeNESW;
        }

        /// <summary>
        /// The corner follows the point, the opposite corner stays.
        /// </summary>
        public override void MoveHandleTo(Point point, int handleNumber)
        {
            int left = rectangle.Left, top = rectangle.Top, right = rectangle.Right, bottom = rectangle.Bottom;
            switch (handleNumber)
            {
                case 1: left = point.X; top = point.Y; break;
                case 2: right = point.X; top = point.Y; break;
                case 3: right = point.X; bottom = point.Y; break;
                case 4: left = point.X; bottom = point.Y; break;
            }
            rectangle = new Rectangle(left, top, right - left, bottom - top);
            SyncPoints();
        }

        public override void Move(int deltaX, int deltaY)
        {
            rectangle.Offset(deltaX, deltaY);
            SyncPoints();
        }

        /// <summary>
        /// A rectangle dragged past its opposite corner gets a positive width and height again.
        /// </summary>
        public override void Normalize()
        {
            rectangle = Rectangle.FromLTRB(Math.Min(rectangle.Left, rectangle.Right), Math.Min(rectangle.Top, rectangle.Bottom),
                Math.Max(rectangle.Left, rectangle.Right), Math.Max(rectangle.Top, rectangle.Bottom));
            SyncPoints();
        }

        protected override bool IsClosed { get { return true; } }

        protected override bool PointInObject(Point point)
        {
            using (GraphicsPath path = CreatePath())
                return path.IsVisible(point);
        }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(rectangle);
            return path;
        }
    }

    /// <summary>
    /// An ellipse in the rectangle of its points.
    /// </summary>
    public class DrawEllipse : DrawRectangle
    {
        public DrawEllipse()
        {
        }

        public DrawEllipse(IDrawingControl owner)
            : base(owner)
        {
        }

        public override DrawToolType DrawToolType { get { return DrawToolType.Ellipse; } }

        protected override GraphicsPath CreatePath()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(rectangle);
            return path;
        }
    }
}
