using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    /// <summary>
    /// Preview of an auto-radar sequence group: its points in their order, drawn as the route the
    /// radar follows (longitude across, latitude up, fitted to the window), and listed beside it.
    /// </summary>
    public class FormPreviewAutoRadar : Form
    {
        private readonly GISClientConfiguration gisConfiguration;
        private readonly Panel panelRoute = new Panel();
        private readonly ListBox listPoints = new ListBox();
        private readonly List<GISRadarSequence> points = new List<GISRadarSequence>();

        public FormPreviewAutoRadar(GISClientConfiguration gisConfiguration)
        {
            this.gisConfiguration = gisConfiguration;
            Text = "Auto Radar";
            ClientSize = new Size(560, 360);
            ShowInTaskbar = false;
            listPoints.Dock = DockStyle.Right;
            listPoints.Width = 200;
            panelRoute.Dock = DockStyle.Fill;
            panelRoute.BackColor = Color.White;
            panelRoute.Paint += panelRoute_Paint;
            panelRoute.Resize += delegate { panelRoute.Invalidate(); };
            Controls.Add(panelRoute);
            Controls.Add(listPoints);
        }

        public void LoadData(GISRadarSequenceGroup group)
        {
            Text = group.SequenceGroupName;
            points.Clear();
            points.AddRange(group.GISRadarSequences);
            points.Sort((a, b) => a.Sequence.CompareTo(b.Sequence));
            listPoints.Items.Clear();
            for (int i = 0; i < points.Count; i++)
            {
                listPoints.Items.Add(string.Format("{0}. {1:F6}, {2:F6}", i + 1, points[i].Latitude, points[i].Longitude));
            }
            panelRoute.Invalidate();
        }

        private void panelRoute_Paint(object sender, PaintEventArgs e)
        {
            if (points.Count == 0)
            {
                return;
            }
            double minLat = double.MaxValue, maxLat = double.MinValue, minLon = double.MaxValue, maxLon = double.MinValue;
            foreach (GISRadarSequence point in points)
            {
                minLat = Math.Min(minLat, point.Latitude);
                maxLat = Math.Max(maxLat, point.Latitude);
                minLon = Math.Min(minLon, point.Longitude);
                maxLon = Math.Max(maxLon, point.Longitude);
            }
            const int margin = 20;
            double width = Math.Max(maxLon - minLon, 1e-9);
            double height = Math.Max(maxLat - minLat, 1e-9);
            double scale = Math.Min((panelRoute.Width - 2 * margin) / width, (panelRoute.Height - 2 * margin) / height);
            PointF[] route = new PointF[points.Count];
            for (int i = 0; i < points.Count; i++)
            {
                route[i] = new PointF((float)(margin + (points[i].Longitude - minLon) * scale),
                                      (float)(panelRoute.Height - margin - (points[i].Latitude - minLat) * scale));
            }
            if (route.Length > 1)
            {
                e.Graphics.DrawLines(Pens.Red, route);
            }
            for (int i = 0; i < route.Length; i++)
            {
                e.Graphics.FillEllipse(Brushes.Blue, route[i].X - 3, route[i].Y - 3, 6, 6);
                e.Graphics.DrawString((i + 1).ToString(), Font, Brushes.Black, route[i].X + 4, route[i].Y - 4);
            }
        }
    }
}
