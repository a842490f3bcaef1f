using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Teldalia.Client.Shared.Controls
{
    /// <summary>
    /// Group box drawn as a rounded rectangle with an optional shadow, gradient background, image
    /// and title bar. With PaintGroupBox off only the title (GroupTitle) and border are drawn over
    /// the plain background.
    /// </summary>
    public class TeldaliaGroupBox : Panel
    {
        public enum GroupBoxGradientMode { None, Vertical, BackwardDiagonal }

        readonly AppearanceObject appearance = new AppearanceObject();
        string groupTitle = "";

        public TeldaliaGroupBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BorderColor = Color.Black; BorderThickness = 1F; RoundCorners = 5;
            ShadowColor = Color.DarkGray; ShadowThickness = 3;
            BackgroundColor = Color.White; BackgroundGradientColor = Color.White;
            CustomGroupBoxColor = Color.White; DisabledForeColor = Color.DarkGray;
            TitleStringFormat = new StringFormat();
            TitleStringMargin = new Padding(5);
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public string GroupTitle { get { return groupTitle; } set { groupTitle = value ?? ""; Invalidate(); } }
        public Image GroupImage { get; set; }
        public bool PaintGroupBox { get; set; }
        public int RoundCorners { get; set; }
        public Color BorderColor { get; set; }
        public float BorderThickness { get; set; }
        public bool ShadowControl { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowThickness { get; set; }
        public Color BackgroundColor { get; set; }
        public Color BackgroundGradientColor { get; set; }
        public GroupBoxGradientMode BackgroundGradientMode { get; set; }
        public Color CustomGroupBoxColor { get; set; }
        public Color DisabledForeColor { get; set; }
        public bool FixTopPositionOfBody { get; set; }
        public bool ShowTitleGroupBox { get; set; }
        public bool ShowTitleGroupBoxBackground { get; set; }
        public StringFormat TitleStringFormat { get; set; }
        public Padding TitleStringMargin { get; set; }

        static GraphicsPath RoundRect(RectangleF r, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            float d = System.Math.Max(1, radius * 2);
            if (radius <= 0) { path.AddRectangle(r); return path; }
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int shadow = ShadowControl ? ShadowThickness : 0;
            Font font = appearance.Options.UseFont && appearance.Font != null ? appearance.Font : Font;
            Color fore = !Enabled ? DisabledForeColor : appearance.Options.UseForeColor ? appearance.ForeColor : ForeColor;
            SizeF title = groupTitle.Length > 0 ? g.MeasureString(groupTitle, font) : SizeF.Empty;
            float top = FixTopPositionOfBody || title.IsEmpty ? 0 : title.Height / 2;
            RectangleF body = new RectangleF(0, top, Width - 1 - shadow, Height - 1 - shadow - top);
            if (body.Width <= 0 || body.Height <= 0) return;
            if (shadow > 0)
                using (GraphicsPath sp = RoundRect(new RectangleF(body.X + shadow, body.Y + shadow, body.Width, body.Height), RoundCorners))
                using (Brush b = new SolidBrush(ShadowColor)) g.FillPath(b, sp);
            using (GraphicsPath path = RoundRect(body, RoundCorners))
            {
                if (PaintGroupBox)
                {
                    Brush b = BackgroundGradientMode == GroupBoxGradientMode.None ? (Brush)new SolidBrush(BackgroundColor)
                        : new LinearGradientBrush(body, BackgroundColor, BackgroundGradientColor,
                            BackgroundGradientMode == GroupBoxGradientMode.Vertical ? LinearGradientMode.Vertical : LinearGradientMode.BackwardDiagonal);
                    using (b) g.FillPath(b, path);
                }
                using (Pen p = new Pen(BorderColor, BorderThickness)) g.DrawPath(p, path);
            }
            float x = TitleStringMargin.Left + RoundCorners;
            if (GroupImage != null)
            {
                g.DrawImage(GroupImage, x, top - GroupImage.Height / 2f + TitleStringMargin.Top);
                x += GroupImage.Width + TitleStringMargin.Left;
            }
            if (title.IsEmpty) return;
            RectangleF tr = new RectangleF(x, TitleStringMargin.Top, title.Width, title.Height);
            if (ShowTitleGroupBox || !FixTopPositionOfBody)
                using (Brush b = new SolidBrush(ShowTitleGroupBoxBackground ? CustomGroupBoxColor : (PaintGroupBox ? BackgroundColor : BackColor)))
                    g.FillRectangle(b, tr);
            using (Brush b = new SolidBrush(fore)) g.DrawString(groupTitle, font, b, tr, TitleStringFormat);
        }
    }
}
