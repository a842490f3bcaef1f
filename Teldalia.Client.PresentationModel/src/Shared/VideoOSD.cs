using System;
using System.Drawing;

namespace Teldalia.Client.PresentationModel.Shared
{
    /// <summary>
    /// Draws the on-screen display of an exported frame: the camera name at the top left and the
    /// stream time at the bottom left, in white with a black outline so it reads on any picture.
    /// </summary>
    public class VideoOSD : IDisposable
    {
        readonly Font font = new Font("Tahoma", 10, FontStyle.Bold);

        public void DrawNameOSD(Graphics g, RectangleF area, string name)
        {
            DrawText(g, name, new PointF(area.Left + 4, area.Top + 4));
        }

        public void DrawTimeOSD(Graphics g, RectangleF area, string time)
        {
            DrawText(g, time, new PointF(area.Left + 4, area.Bottom - font.GetHeight(g) - 4));
        }

        void DrawText(Graphics g, string text, PointF point)
        {
            for (int dx = -1; dx <= 1; dx++)
                for (int dy = -1; dy <= 1; dy++)
                    if (dx != 0 || dy != 0)
                        g.DrawString(text, font, Brushes.Black, point.X + dx, point.Y + dy);
            g.DrawString(text, font, Brushes.White, point);
        }

        public void Dispose()
        {
            font.Dispose();
        }
    }
}
