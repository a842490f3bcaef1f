using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.GraphControl
{
    /// <summary>
    /// Scrolling line graph: each named line keeps the values pushed to it, drawn from the right
    /// edge leftwards LineInterval pixels apart, scaled between MinPeekMagnitude and
    /// MaxPeekMagnitude (widened to the values seen when AutoAdjustPeek is set). UpdateGraph
    /// redraws; MaxLabel and MinLabel are written at the top and bottom left.
    /// </summary>
    public class LineGraph : Control
    {
        /// <summary>
        /// The values of one line, newest last.
        /// </summary>
        public class LineHandle : List<long>
        {
            public Color Color { get; set; }
        }

        private readonly Dictionary<string, LineHandle> lines = new Dictionary<string, LineHandle>();

        public bool AutoAdjustPeek { get; set; }
        public Color GridColor { get; set; }
        public ushort GridSize { get; set; }
        public bool HighQuality { get; set; }
        public ushort LineInterval { get; set; }
        public string MaxLabel { get; set; }
        public string MinLabel { get; set; }
        public long MaxPeekMagnitude { get; set; }
        public long MinPeekMagnitude { get; set; }
        public bool ShowGrid { get; set; }
        public bool ShowLabels { get; set; }
        public Color TextColor { get; set; }

        public LineGraph()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            this.LineInterval = 5;
            this.GridSize = 5;
            this.MaxPeekMagnitude = 100;
        }

        public void AddLine(string name, Color color)
        {
            this.lines[name] = new LineHandle { Color = color };
        }

        public LineHandle GetLineHandle(string name)
        {
            LineHandle line;
            return this.lines.TryGetValue(name, out line) ? line : null;
        }

        public void Push(long value, string name)
        {
            LineHandle line = this.GetLineHandle(name);
            if (line == null)
                return;
            line.Add(value);
            // Only as many values as fit across the control are kept.
            int keep = this.Width / System.Math.Max(1, (int)this.LineInterval) + 2;
            if (line.Count > keep)
                line.RemoveRange(0, line.Count - keep);
            if (this.AutoAdjustPeek)
            {
                if (value > this.MaxPeekMagnitude) this.MaxPeekMagnitude = value;
                if (value < this.MinPeekMagnitude) this.MinPeekMagnitude = value;
            }
        }

        public void UpdateGraph()
        {
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (this.HighQuality)
                g.SmoothingMode = SmoothingMode.AntiAlias;
            if (this.ShowGrid && this.GridSize > 0)
            {
                using (Pen grid = new Pen(this.GridColor))
                {
                    for (int x = this.Width - 1; x >= 0; x -= this.GridSize) g.DrawLine(grid, x, 0, x, this.Height);
                    for (int y = this.Height - 1; y >= 0; y -= this.GridSize) g.DrawLine(grid, 0, y, this.Width, y);
                }
            }
            long range = System.Math.Max(1, this.MaxPeekMagnitude - this.MinPeekMagnitude);
            foreach (LineHandle line in this.lines.Values)
            {
                if (line.Count < 2)
                    continue;
                PointF[] points = new PointF[line.Count];
                for (int i = 0; i < line.Count; i++)
                {
                    float x = this.Width - 1 - (line.Count - 1 - i) * this.LineInterval;
                    float y = this.Height - 1 - (float)(line[i] - this.MinPeekMagnitude) * (this.Height - 1) / range;
                    points[i] = new PointF(x, y);
                }
                using (Pen pen = new Pen(line.Color))
                    g.DrawLines(pen, points);
            }
            if (this.ShowLabels)
            {
                using (Brush text = new SolidBrush(this.TextColor))
                {
                    g.DrawString(this.MaxLabel, this.Font, text, 0, 0);
                    g.DrawString(this.MinLabel, this.Font, text, 0, this.Height - this.Font.Height);
                }
            }
        }
    }
}
