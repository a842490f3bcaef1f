using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Properties;

namespace Teldalia.Client.Shared.Controls.ResourceControl
{
    /// <summary>
    /// A scrolling chart of the last samples (one pixel column each, newest at the right), as
    /// sticks or a line; the vertical scale starts at InitialHeight and grows to the largest
    /// sample shown. CurrentString names the last sample.
    /// </summary>
    public class PageDataChart : UserControl
    {
        public enum NetData
        {
            Received,
            Sent
        }

        private readonly List<float> samples = new List<float>();
        private string currentString = string.Empty;

        public PageDataChart()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.ChartType = ChartType.Line;
            this.LineColor = Color.LimeGreen;
            this.GridColor = Color.Gainsboro;
            this.TextColor = Color.Black;
            this.InitialHeight = 100;
        }

        public ChartType ChartType { get; set; }
        public Color LineColor { get; set; }
        public Color GridColor { get; set; }
        /// <summary>Distance of the grid lines in pixels; 0 draws none.</summary>
        public int GridPixels { get; set; }
        public int InitialHeight { get; set; }
        public bool LineRectangle { get; set; }
        public Color ColorLineRectangle { get; set; }
        public bool DrawInnerRect { get; set; }
        public Color TextColor { get; set; }
        public bool TextShadow { get; set; }

        public string CurrentString
        {
            get { return this.currentString; }
        }

        /// <summary>
        /// Adds a sample (bytes per second) and names it, as received or sent data, in
        /// CurrentString.
        /// </summary>
        public void UpdateChart(float value, NetData netData)
        {
            this.samples.Add(value);
            if (this.samples.Count > Math.Max(1, this.Width))
                this.samples.RemoveRange(0, this.samples.Count - Math.Max(1, this.Width));
            this.currentString = (netData == NetData.Received ? Resources.ResourceNetworkReceived : Resources.ResourceNetworkSend)
                + string.Format(" {0:N1}KB/s", value / 1024);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int width = this.ClientSize.Width, height = this.ClientSize.Height;
            if (this.GridPixels > 0)
                using (Pen grid = new Pen(this.GridColor))
                {
                    for (int x = width - 1; x >= 0; x -= this.GridPixels) g.DrawLine(grid, x, 0, x, height);
                    for (int y = height - 1; y >= 0; y -= this.GridPixels) g.DrawLine(grid, 0, y, width, y);
                }
            float top = this.InitialHeight;
            foreach (float sample in this.samples) top = Math.Max(top, sample);
            using (Pen pen = new Pen(this.LineColor))
            {
                PointF previous = PointF.Empty;
                for (int i = 0; i < this.samples.Count; i++)
                {
                    float x = width - this.samples.Count + i;
                    float y = height - 1 - this.samples[i] / top * (height - 1);
                    if (this.ChartType == ChartType.Stick)
                        g.DrawLine(pen, x, height - 1, x, y);
                    else if (i > 0)
                        g.DrawLine(pen, previous, new PointF(x, y));
                    previous = new PointF(x, y);
                }
            }
            if (this.DrawInnerRect)
                using (Pen inner = new Pen(this.GridColor)) g.DrawRectangle(inner, 1, 1, width - 3, height - 3);
            if (this.LineRectangle)
                using (Pen border = new Pen(this.ColorLineRectangle)) g.DrawRectangle(border, 0, 0, width - 1, height - 1);
            if (this.currentString.Length > 0)
            {
                if (this.TextShadow)
                    TextRenderer.DrawText(g, this.currentString, this.Font, new Point(3, 3), Color.Gray);
                TextRenderer.DrawText(g, this.currentString, this.Font, new Point(2, 2), this.TextColor);
            }
        }
    }
}
