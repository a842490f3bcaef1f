using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Teldalia.Client.Shared.Controls.ResourceControl
{
    /// <summary>
    /// Progress bar drawn by hand: the filled part (Position within PositionMin..PositionMax) in a
    /// gradient from ColorBarBorder to ColorBarCenter and back, cut into steps of SteepWidth with
    /// SteepDistance gaps when SteepDistance is above 0, an optional frame (LineRectangle) and the
    /// control's Text centred over it in ColorText with a faint shadow of TextShadowAlpha.
    /// </summary>
    public class TeldaliaProgressBar : Control
    {
        public enum GradientMode { Vertical }

        int position, positionMin = 0, positionMax = 100;

        public TeldaliaProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            ColorBackGround = Color.White;
            ColorBarBorder = Color.LimeGreen;
            ColorBarCenter = Color.LimeGreen;
            ColorText = Color.Black;
            ColorLineRectangle = Color.Transparent;
            SteepWidth = 3;
        }

        public int Position { get { return position; } set { position = Math.Max(positionMin, Math.Min(positionMax, value)); Invalidate(); } }
        public int PositionMin { get { return positionMin; } set { positionMin = value; Position = position; } }
        public int PositionMax { get { return positionMax; } set { positionMax = value; Position = position; } }
        public Color ColorBackGround { get; set; }
        public Color ColorBarBorder { get; set; }
        public Color ColorBarCenter { get; set; }
        public Color ColorText { get; set; }
        public Color ColorLineRectangle { get; set; }
        public bool LineRectangle { get; set; }
        public bool DrawInnerRect { get; set; }
        public bool DrawInnerRectBolder { get; set; }
        public GradientMode GradientStyle { get; set; }
        public int SteepWidth { get; set; }
        public int SteepDistance { get; set; }
        public short TextShadowAlpha { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            if (BackgroundImage == null)
                using (Brush b = new SolidBrush(ColorBackGround)) g.FillRectangle(b, r);
            else
                base.OnPaintBackground(e);
            Rectangle inner = DrawInnerRect ? Rectangle.Inflate(r, -2, -2) : r;
            int range = Math.Max(1, positionMax - positionMin);
            int filled = (int)((long)(position - positionMin) * inner.Width / range);
            if (filled > 0 && inner.Height > 0)
            {
                Rectangle bar = new Rectangle(inner.X, inner.Y, filled, inner.Height);
                using (LinearGradientBrush b = new LinearGradientBrush(inner, ColorBarBorder, ColorBarCenter, LinearGradientMode.Vertical))
                {
                    ColorBlend blend = new ColorBlend();
                    blend.Colors = new[] { ColorBarBorder, ColorBarCenter, ColorBarBorder };
                    blend.Positions = new[] { 0f, 0.5f, 1f };
                    b.InterpolationColors = blend;
                    if (SteepDistance > 0 && SteepWidth > 0)
                        for (int x = bar.X; x < bar.Right; x += SteepWidth + SteepDistance)
                            g.FillRectangle(b, x, bar.Y, Math.Min(SteepWidth, bar.Right - x), bar.Height);
                    else
                        g.FillRectangle(b, bar);
                }
                if (DrawInnerRect && DrawInnerRectBolder)
                    using (Pen p = new Pen(ColorBarBorder)) g.DrawRectangle(p, bar.X, bar.Y, bar.Width - 1, bar.Height - 1);
            }
            if (LineRectangle && ColorLineRectangle != Color.Empty && ColorLineRectangle != Color.Transparent)
                using (Pen p = new Pen(ColorLineRectangle)) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
            if (string.IsNullOrEmpty(Text)) return;
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            if (TextShadowAlpha > 0)
                TextRenderer.DrawText(g, Text, Font, new Rectangle(r.X + 1, r.Y + 1, r.Width, r.Height), Color.FromArgb(Math.Min(255, (int)TextShadowAlpha), Color.Black), flags);
            TextRenderer.DrawText(g, Text, Font, r, ColorText, flags);
        }
    }
}
