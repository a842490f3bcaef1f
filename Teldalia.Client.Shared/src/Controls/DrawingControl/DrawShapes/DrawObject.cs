using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;

namespace Teldalia.Client.Shared.Controls.DrawingControl.DrawShapes
{
    /// <summary>
    /// A figure drawn over a video area: its points in pixels of the area it was drawn on
    /// (ParentSize), its title and its appearance when normal and when selected. HitTest answers -1
    /// outside, 0 on the figure and a handle number (1 on) on a handle; handles move single points.
    /// Figures are saved to a serialization stream and to XML ("Figure" elements).
    /// </summary>
    public abstract class DrawObject
    {
        private const int TrackerSize = 6;
        private static int lastID;

        private readonly int id = ++lastID;
        private IDrawingControl owner;
        protected List<Point> points = new List<Point>();
        private Size parentSize;

        protected DrawObject()
        {
            OptionNormalAppearance = new OptionAppearance();
            OptionSelectAppearance = new OptionAppearance();
            ObjectTitle = string.Empty;
        }

        protected DrawObject(IDrawingControl owner)
            : this()
        {
            this.owner = owner;
        }

        #region Properties

        public int ID { get { return id; } }

        public IDrawingControl Owner { get { return owner; } }

        public bool Selected { get; set; }

        public string ObjectTitle { get; set; }

        public bool ShowTitle { get; set; }

        public OptionAppearance OptionNormalAppearance { get; set; }

        public OptionAppearance OptionSelectAppearance { get; set; }

        public abstract DrawToolType DrawToolType { get; }

        /// <summary>
        /// The figure's points, as a new list.
        /// </summary>
        public virtual List<Point> Points { get { return new List<Point>(points); } }

        /// <summary>
        /// The size of the area the points belong to: a new size scales the points to it.
        /// </summary>
        public Size ParentSize
        {
            get { return parentSize; }
            set
            {
                if (!parentSize.IsEmpty && !value.IsEmpty && parentSize != value)
                {
                    for (int i = 0; i < points.Count; i++)
                        points[i] = new Point(points[i].X * value.Width / parentSize.Width, points[i].Y * value.Height / parentSize.Height);
                }
                parentSize = value;
            }
        }

        public virtual int HandleCount { get { return points.Count; } }

        protected OptionAppearance Appearance { get { return Selected ? OptionSelectAppearance : OptionNormalAppearance; } }

        #endregion

        #region Geometry

        public virtual void LoadFromPoints(List<Point> newPoints)
        {
            points = new List<Point>(newPoints);
        }

        public virtual Point GetHandle(int handleNumber)
        {
            return points[handleNumber - 1];
        }

        public virtual Cursor GetHandleCursor(int handleNumber)
        {
            return Cursors.SizeAll;
        }

        public virtual void MoveHandleTo(Point point, int handleNumber)
        {
            if (handleNumber >= 1 && handleNumber <= points.Count)
                points[handleNumber - 1] = point;
        }

        public virtual void Move(int deltaX, int deltaY)
        {
            for (int i = 0; i < points.Count; i++)
                points[i] = new Point(points[i].X + deltaX, points[i].Y + deltaY);
        }

        /// <summary>
        /// Brings the points into a regular form once a figure is drawn or resized.
        /// </summary>
        public virtual void Normalize()
        {
        }

        /// <summary>
        /// The outline of the figure.
        /// </summary>
        protected abstract GraphicsPath CreatePath();

        /// <summary>
        /// Whether a point lies on the figure: inside a closed one, near the line of an open one.
        /// </summary>
        protected virtual bool PointInObject(Point point)
        {
            using (GraphicsPath path = CreatePath())
            using (Pen pen = new Pen(Color.Black, Math.Max(7, OptionNormalAppearance.PenWidth + 4)))
                return path.IsOutlineVisible(point, pen);
        }

        public int HitTest(Point point)
        {
            if (Selected)
            {
                for (int i = 1; i <= HandleCount; i++)
                    if (GetHandleRectangle(i).Contains(point)) return i;
            }
            return PointInObject(point) ? 0 : -1;
        }

        public bool IntersectsWith(Rectangle rectangle)
        {
            using (GraphicsPath path = CreatePath())
                return rectangle.IntersectsWith(Rectangle.Round(path.GetBounds()));
        }

        private Rectangle GetHandleRectangle(int handleNumber)
        {
            Point point = GetHandle(handleNumber);
            return new Rectangle(point.X - TrackerSize / 2, point.Y - TrackerSize / 2, TrackerSize, TrackerSize);
        }

        #endregion

        #region Drawing

        /// <summary>
        /// The outline in the appearance's pen, a closed figure filled with its hatch at its alpha,
        /// and the title at the first point when shown.
        /// </summary>
        public virtual void Draw(Graphics g)
        {
            if (points.Count == 0) return;
            OptionAppearance appearance = Appearance;
            using (GraphicsPath path = CreatePath())
            {
                if (IsClosed)
                {
                    Color fore = Color.FromArgb((int)(appearance.Alpha * 255), appearance.BrushColor);
                    using (HatchBrush brush = new HatchBrush(appearance.HatchStyle, fore, Color.Transparent))
                        g.FillPath(brush, path);
                }
                using (Pen pen = new Pen(appearance.Color, appearance.PenWidth))
                    g.DrawPath(pen, path);
            }
            if (ShowTitle && !string.IsNullOrEmpty(ObjectTitle))
            {
                using (Brush brush = new SolidBrush(appearance.Color))
                    g.DrawString(ObjectTitle, Control.DefaultFont, brush, points[0]);
            }
        }

        protected virtual bool IsClosed { get { return false; } }

        public virtual void DrawTracker(Graphics g)
        {
            using (Brush brush = new SolidBrush(Appearance.TrackerColor))
                for (int i = 1; i <= HandleCount; i++)
                    g.FillRectangle(brush, GetHandleRectangle(i));
        }

        #endregion

        #region Saving

        private const string EntryPoints = "Points";
        private const string EntryTitle = "Title";

        private static string PointsText(List<Point> list)
        {
            List<string> texts = new List<string>();
            foreach (Point point in list)
                texts.Add(point.X.ToString(CultureInfo.InvariantCulture) + "," + point.Y.ToString(CultureInfo.InvariantCulture));
            return string.Join(";", texts.ToArray());
        }

        private static List<Point> ParsePoints(string text)
        {
            List<Point> list = new List<Point>();
            foreach (string pair in text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] values = pair.Split(',');
                list.Add(new Point(int.Parse(values[0], CultureInfo.InvariantCulture), int.Parse(values[1], CultureInfo.InvariantCulture)));
            }
            return list;
        }

        public virtual void SaveToStream(SerializationInfo info, int orderNumber)
        {
            info.AddValue(EntryPoints + orderNumber.ToString(CultureInfo.InvariantCulture), PointsText(points));
            info.AddValue(EntryTitle + orderNumber.ToString(CultureInfo.InvariantCulture), ObjectTitle);
        }

        public virtual void LoadFromStream(SerializationInfo info, int orderNumber)
        {
            LoadFromPoints(ParsePoints(info.GetString(EntryPoints + orderNumber.ToString(CultureInfo.InvariantCulture))));
            ObjectTitle = info.GetString(EntryTitle + orderNumber.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Figure Type="Rectangle" (the class name after "Draw"), with its title, the area size
        /// and a Point element for each point.
        /// </summary>
        public virtual void MakeXMLNode(XmlDocument xmlDoc, XmlElement xmlParent)
        {
            XmlElement figure = xmlDoc.CreateElement("Figure");
            figure.SetAttribute("Type", GetType().Name.Substring("Draw".Length));
            figure.SetAttribute("Title", ObjectTitle);
            figure.SetAttribute("Width", parentSize.Width.ToString(CultureInfo.InvariantCulture));
            figure.SetAttribute("Height", parentSize.Height.ToString(CultureInfo.InvariantCulture));
            foreach (Point point in points)
            {
                XmlElement element = xmlDoc.CreateElement("Point");
                element.SetAttribute("X", point.X.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("Y", point.Y.ToString(CultureInfo.InvariantCulture));
                figure.AppendChild(element);
            }
            xmlParent.AppendChild(figure);
        }

        public virtual void LoadXMLNode(XmlElement xmlParent)
        {
            XmlElement figure = (XmlElement)xmlParent.GetElementsByTagName("Figure").Item(0);
            ObjectTitle = figure.GetAttribute("Title");
            List<Point> list = new List<Point>();
            foreach (XmlElement element in figure.GetElementsByTagName("Point"))
                list.Add(new Point(int.Parse(element.GetAttribute("X"), CultureInfo.InvariantCulture), int.Parse(element.GetAttribute("Y"), CultureInfo.InvariantCulture)));
            parentSize = Size.Empty;
            LoadFromPoints(list);
            int width, height;
            if (int.TryParse(figure.GetAttribute("Width"), out width) && int.TryParse(figure.GetAttribute("Height"), out height))
                parentSize = new Size(width, height);
        }

        public virtual void Dump()
        {
            System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} ID={1} Selected={2} Title={3} Points={4}",
                GetType().Name, id, Selected, ObjectTitle, PointsText(points)));
        }

        #endregion
    }
}
